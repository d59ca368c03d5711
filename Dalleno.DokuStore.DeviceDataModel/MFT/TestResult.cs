/*
 * Ties one result's identifier and its Job, Board and Circuit numbers to its individual
 * measurements. These are held in a list that starts empty, though the setter can replace it with
 * another list or with null.
 */
using System.Collections.Generic;

namespace Dalleno.DokuStore.DeviceDataModel.MFT
{
    public class TestResult
    {
        public string Identifier { get; set; }
        public int Job { get; set; }
        public int Board { get; set; }
        public int Circuit { get; set; }
        private List<IndividualTestResult> _individualTestResults = new List<IndividualTestResult>();
        public List<IndividualTestResult> IndividualTestResults { get { return _individualTestResults; } set { _individualTestResults = value; } }
    }
}

/*
 * Records one test of an asset: who tested it and when, any notes, the overall codes and the
 * individual measurements. The measurement list starts empty, while Asset stays null until it is
 * assigned.
 */
using System;
using System.Collections.Generic;

namespace Dalleno.DokuStore.DeviceDataModel.PAT400
{
    public class TestResult
    {
        public Asset Asset { get; set; }
        public Client Client { get; set; }
        public Location Location { get; set; }
        public DateTime TestDateTime { get; set; }
        public string TestPersonName { get; set; }
        public string UserNotes { get; set; }
        public int ResultTotal { get; set; }
        public int RepairCode { get; set; }
        private List<IndividualTestResult> _individualTestResults = new List<IndividualTestResult>();
        public List<IndividualTestResult> IndividualTestResults { get { return _individualTestResults; } set { _individualTestResults = value; } }
    }
}

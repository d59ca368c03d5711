/*
 * Carries a tester's model, serial number and parser error code alongside its test results, which
 * start as an empty list.
 */
using System.Collections.Generic;

namespace Dalleno.DokuStore.DeviceDataModel.PAT400
{
    public class PAT400DeviceData
    {
        public string PATModel { get; set; }
        public string PATSerialNumber { get; set; }
        public int ParserErrorCode { get; set; }
        private List<TestResult> _testResults = new List<TestResult>();
        public List<TestResult> TestResults { get { return _testResults; } set { _testResults = value; } }
    }
}

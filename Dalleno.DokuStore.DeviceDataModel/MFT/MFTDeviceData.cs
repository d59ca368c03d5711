/*
 * Carries a device's identifying strings and its test results; the list starts empty, so results
 * can be added to a new instance at once.
 */
using System.Collections.Generic;

namespace Dalleno.DokuStore.DeviceDataModel.MFT
{
    public class MFTDeviceData
    {
        public string MFTModel { get; set; }
        public string MFTSerialNumber { get; set; }
        public string MFTFirmware { get; set; }
        /// <summary>
        /// Stored separately; nothing keeps it equal to TestResults.Count.
        /// </summary>
        public int TestResultCount { get; set; }
        private List<TestResult> _testResults = new List<TestResult>();
        public List<TestResult> TestResults { get { return _testResults; } set { _testResults = value; } }
    }
}

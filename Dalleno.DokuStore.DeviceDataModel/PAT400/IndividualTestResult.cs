/*
 * Holds one measurement of a test. Its limit, unit and reading are kept as strings, and its Result
 * and SubType as ints.
 */
using System;

namespace Dalleno.DokuStore.DeviceDataModel.PAT400
{
    public class IndividualTestResult
    {
        public string TestType { get; set; }
        public int Index { get; set; }
        public int TestId { get; set; }
        public int TestRepetitionNumber { get; set; }
        public string Name { get; set; }
        public string TestLimit { get; set; }
        public int Result { get; set; }
        public string Unit { get; set; }
        public string Measurement { get; set; }
        public int SubType { get; set; }
    }
}

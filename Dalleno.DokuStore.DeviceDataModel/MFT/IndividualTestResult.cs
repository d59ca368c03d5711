/*
 * Holds one measurement within a test result as plain properties. Every reading is kept as a
 * string, so this class does no parsing, unit handling or range checking of its own.
 */
namespace Dalleno.DokuStore.DeviceDataModel.MFT
{
    public class IndividualTestResult
    {
        public int TestNo { get; set; }
        /// <summary>
        /// This is an int rather than ETestType, so nothing here limits it to the enum's values,
        /// and TestTypeName is a separate label that is not kept in step with it.
        /// </summary>
        public int TestType { get; set; }
        public string TestTypeName { get; set; }
        public string Phase { get; set; }
        public string Wire { get; set; }
        public string MeasuredResistance { get; set; }
        public string SetVoltage { get; set; }
        public string MeasuredVoltage_L_E { get; set; }
        public string MeasuredVoltage_N_E { get; set; }
        public string MeasuredVoltage_L_N { get; set; }
        public string MeasuredFrequency { get; set; }
        public string PFC { get; set; }
        public string ContactVoltage { get; set; }
        public string MeasuredTime { get; set; }
        public string RCDRating { get; set; }
        public string VoltageLimit { get; set; }
        public string MeasuredCurrent { get; set; }
    }
}

using System;

namespace Dalleno.DokuStore.DeviceDataParser.PAT400.CSV
{
    /// <summary>
    /// Zero-based field positions in one row of a portable appliance tester export read with
    /// CsvFileReader, 111 columns from 0 to 110. The positions are fixed and not looked up by
    /// header names, so a row with fewer fields makes any index past its end throw when read.
    /// Repeated tests use consecutive ranges. Bond measurements 1 to 10 are at 41 to 50, with their
    /// results at 51 to 60, so measurement k is at 40 + k and its result is at 50 + k. For example,
    /// bond measurement 3 is at 43 and its result is at 53. Continuity follows the same pattern,
    /// with measurement k at 61 + k and its result at 71 + k. Insulation, flash and each leakage
    /// type use four columns in the order voltage or type, passband, measurement and result. The VA
    /// test has no voltage column and so uses three. Inserting a column shifts every later
    /// constant.
    /// </summary>
    class CSVColumnIndexes
    {
        /// <summary>
        /// Instrument (Model)
        /// </summary>
        public const int PATModel = 0;

        /// <summary>
        /// Instrument serial number
        /// </summary>
        public const int PATSerialNumber = 1;

        /// <summary>
        /// Customer
        /// </summary>
        public const int ClientName = 2;

        /// <summary>
        /// Customer address line1
        /// </summary>
        public const int ClientAddress1 = 3;

        /// <summary>
        /// Customer address line2
        /// </summary>
        public const int ClientAddress2 = 4;

        /// <summary>
        /// Customer address line3
        /// </summary>
        public const int ClientAddress3 = 5;

        /// <summary>
        /// Customer address line4
        /// </summary>
        public const int ClientAddress4 = 6;

        /// <summary>
        /// Customer postcode
        /// </summary>
        public const int ClientPostcode = 7;

        /// <summary>
        /// Location customer name
        /// </summary>
        public const int LocationName = 8;

        /// <summary>
        /// Location customer address line1
        /// </summary>
        public const int LocationAddress1 = 9;

        /// <summary>
        /// Location customer address line2
        /// </summary>
        public const int LocationAddress2 = 10;

        /// <summary>
        /// Location customer address line3
        /// </summary>
        public const int LocationAddress3 = 11;

        /// <summary>
        /// Location customer address line4
        /// </summary>
        public const int LocationAddress4 = 12;

        /// <summary>
        /// Location customer postcode
        /// </summary>
        public const int LocationPostcode = 13;

        /// <summary>
        /// Group code
        /// </summary>
        public const int GroupCode = 14;

        /// <summary>
        /// Group voltage
        /// </summary>
        public const int GroupVoltage = 15;

        /// <summary>
        /// Group class
        /// </summary>
        public const int GroupClass = 16;

        /// <summary>
        /// Group description
        /// </summary>
        public const int GroupDescription = 17;

        /// <summary>
        /// Group extension lead flag
        /// </summary>
        public const int GroupExtensionLeadFlag = 18;

        /// <summary>
        /// Asset ID
        /// </summary>
        public const int AssetID = 19;

        /// <summary>
        /// Asset serial number
        /// </summary>
        public const int AssetSerialNumber = 20;

        /// <summary>
        /// Asset description
        /// </summary>
        public const int AssetDescription = 21;

        /// <summary>
        /// Asset fuse rating
        /// </summary>
        public const int AssetFuseRating = 22;

        /// <summary>
        /// Asset VA rating
        /// </summary>
        public const int AssetVARating = 23;

        /// <summary>
        /// Asset room ID
        /// </summary>
        public const int AssetRoomID = 24;

        /// <summary>
        /// Asset visual retest frequency
        /// </summary>
        public const int AssetVisualRetestFrequency = 25;

        /// <summary>
        /// Asset visual retest frequency unit
        /// </summary>
        public const int AssetVisualRetestFrequencyUnit = 26;

        /// <summary>
        /// Asset retest frequency
        /// </summary>
        public const int AssetRetestFrequency = 27;

        /// <summary>
        /// Test date
        /// </summary>
        public const int TestDate = 28;

        /// <summary>
        /// Test time
        /// </summary>
        public const int TestTime = 29;

        /// <summary>
        /// Visual inspection - Case
        /// </summary>
        public const int VisualCase = 30;

        /// <summary>
        /// Visual inspection - Plug
        /// </summary>
        public const int VisualPlug = 31;

        /// <summary>
        /// Visual inspection - Lead
        /// </summary>
        public const int VisualLead = 32;

        /// <summary>
        /// Visual inspection - Switch
        /// </summary>
        public const int VisualSwitch = 33;

        /// <summary>
        /// Visual inspection - Socket
        /// </summary>
        public const int VisualSocket = 34;

        /// <summary>
        /// Visual inspection - Environment
        /// </summary>
        public const int VisualEnvironment = 35;

        /// <summary>
        /// Visual inspection - Suitability
        /// </summary>
        public const int VisualSuitability = 36;

        /// <summary>
        /// Visual inspection - Other
        /// </summary>
        public const int VisualOther = 37;

        /// <summary>
        /// Visual inspection - Test result
        /// </summary>
        public const int VisualCheckResult = 38;

        /// <summary>
        /// Bond test - Test current
        /// </summary>
        public const int BondTestCurrent = 39;

        /// <summary>
        /// Bond test - Passband
        /// </summary>
        public const int BondPassband = 40;

        /// <summary>
        /// Bond test - Measurement 1
        /// </summary>
        public const int BondMeasurement1 = 41;

        /// <summary>
        /// Bond test - Measurement 2
        /// </summary>
        public const int BondMeasurement2 = 42;

        /// <summary>
        /// Bond test - Measurement 3
        /// </summary>
        public const int BondMeasurement3 = 43;

        /// <summary>
        /// Bond test - Measurement 4
        /// </summary>
        public const int BondMeasurement4 = 44;

        /// <summary>
        /// Bond test - Measurement 5
        /// </summary>
        public const int BondMeasurement5 = 45;

        /// <summary>
        /// Bond test - Measurement 6
        /// </summary>
        public const int BondMeasurement6 = 46;

        /// <summary>
        /// Bond test - Measurement 7
        /// </summary>
        public const int BondMeasurement7 = 47;

        /// <summary>
        /// Bond test - Measurement 8
        /// </summary>
        public const int BondMeasurement8 = 48;

        /// <summary>
        /// Bond test - Measurement 9
        /// </summary>
        public const int BondMeasurement9 = 49;

        /// <summary>
        /// Bond test - Measurement 10
        /// </summary>
        public const int BondMeasurement10 = 50;

        /// <summary>
        /// Bond test - Result 1
        /// </summary>
        public const int BondResult1 = 51;

        /// <summary>
        /// Bond test - Result 2
        /// </summary>
        public const int BondResult2 = 52;

        /// <summary>
        /// Bond test - Result 3
        /// </summary>
        public const int BondResult3 = 53;

        /// <summary>
        /// Bond test - Result 4
        /// </summary>
        public const int BondResult4 = 54;

        /// <summary>
        /// Bond test - Result 5
        /// </summary>
        public const int BondResult5 = 55;

        /// <summary>
        /// Bond test - Result 6
        /// </summary>
        public const int BondResult6 = 56;

        /// <summary>
        /// Bond test - Result 7
        /// </summary>
        public const int BondResult7 = 57;

        /// <summary>
        /// Bond test - Result 8
        /// </summary>
        public const int BondResult8 = 58;

        /// <summary>
        /// Bond test - Result 9
        /// </summary>
        public const int BondResult9 = 59;

        /// <summary>
        /// Bond test - Result 10
        /// </summary>
        public const int BondResult10 = 60;

        /// <summary>
        /// Continuity test - Passband
        /// </summary>
        public const int ContinuityPassband = 61;

        /// <summary>
        /// Continuity test - Measurement 1
        /// </summary>
        public const int ContinuityMeasurement1 = 62;

        /// <summary>
        /// Continuity test - Measurement 2
        /// </summary>
        public const int ContinuityMeasurement2 = 63;

        /// <summary>
        /// Continuity test - Measurement 3
        /// </summary>
        public const int ContinuityMeasurement3 = 64;

        /// <summary>
        /// Continuity test - Measurement 4
        /// </summary>
        public const int ContinuityMeasurement4 = 65;

        /// <summary>
        /// Continuity test - Measurement 5
        /// </summary>
        public const int ContinuityMeasurement5 = 66;

        /// <summary>
        /// Continuity test - Measurement 6
        /// </summary>
        public const int ContinuityMeasurement6 = 67;

        /// <summary>
        /// Continuity test - Measurement 7
        /// </summary>
        public const int ContinuityMeasurement7 = 68;

        /// <summary>
        /// Continuity test - Measurement 8
        /// </summary>
        public const int ContinuityMeasurement8 = 69;

        /// <summary>
        /// Continuity test - Measurement 9
        /// </summary>
        public const int ContinuityMeasurement9 = 70;

        /// <summary>
        /// Continuity test - Measurement 10
        /// </summary>
        public const int ContinuityMeasurement10 = 71;

        /// <summary>
        /// Continuity test - Result 1
        /// </summary>
        public const int ContinuityResult1 = 72;

        /// <summary>
        /// Continuity test - Result 2
        /// </summary>
        public const int ContinuityResult2 = 73;

        /// <summary>
        /// Continuity test - Result 3
        /// </summary>
        public const int ContinuityResult3 = 74;

        /// <summary>
        /// Continuity test - Result 4
        /// </summary>
        public const int ContinuityResult4 = 75;

        /// <summary>
        /// Continuity test - Result 5
        /// </summary>
        public const int ContinuityResult5 = 76;

        /// <summary>
        /// Continuity test - Result 6
        /// </summary>
        public const int ContinuityResult6 = 77;

        /// <summary>
        /// Continuity test - Result 7
        /// </summary>
        public const int ContinuityResult7 = 78;

        /// <summary>
        /// Continuity test - Result 8
        /// </summary>
        public const int ContinuityResult8 = 79;

        /// <summary>
        /// Continuity test - Result 9
        /// </summary>
        public const int ContinuityResult9 = 80;

        /// <summary>
        /// Continuity test - Result 10
        /// </summary>
        public const int ContinuityResult10 = 81;

        /// <summary>
        /// Insulation test - Test voltage
        /// </summary>
        public const int InsulationTestVoltage = 82;

        /// <summary>
        /// Insulation test - Passband
        /// </summary>
        public const int InsulationPassband = 83;

        /// <summary>
        /// Insulation test - Measurement
        /// </summary>
        public const int InsulationMeasurement = 84;

        /// <summary>
        /// Insulation test - Result
        /// </summary>
        public const int InsulationResult = 85;
        
        /// <summary>
        /// User leakage test type 1 - Test voltage
        /// </summary>
        public const int LeakageTestType1 = 86;

        /// <summary>
        /// User leakage test type 1 - Passband
        /// </summary>
        public const int LeakagePassband1 = 87;

        /// <summary>
        /// User leakage test type 1 - Measurement
        /// </summary>
        public const int LeakageMeasurement1 = 88;

        /// <summary>
        /// User leakage test type 1 - Result
        /// </summary>
        public const int LeakageResult1 = 89;

        /// <summary>
        /// User leakage test type 2 - Test voltage
        /// </summary>
        public const int LeakageTestType2 = 90;

        /// <summary>
        /// User leakage test type 2 - Passband
        /// </summary>
        public const int LeakagePassband2 = 91;

        /// <summary>
        /// User leakage test type 2 - Measurement
        /// </summary>
        public const int LeakageMeasurement2 = 92;

        /// <summary>
        /// User leakage test type 2 - Result
        /// </summary>
        public const int LeakageResult2 = 93;

        /// <summary>
        /// VA test - Passband
        /// </summary>
        public const int VAPassband = 94;

        /// <summary>
        /// VA test - Measurement
        /// </summary>
        public const int VAMeasurement = 95;

        /// <summary>
        /// VA test - Result
        /// </summary>
        public const int VAResult = 96;

        /// <summary>
        /// Flash test - Test voltage
        /// </summary>
        public const int FlashTestVoltage = 97;

        /// <summary>
        /// Flash test - Passband
        /// </summary>
        public const int FlashPassband = 98;

        /// <summary>
        /// Flash test - Measurement
        /// </summary>
        public const int FlashMeasurement = 99;

        /// <summary>
        /// Flash test - Result
        /// </summary>
        public const int FlashResult = 100;

        /// <summary>
        /// Polarity test
        /// </summary>
        public const int PolarityTest = 101;

        /// <summary>
        /// Polarity test - Result
        /// </summary>
        public const int PolarityResult = 102;

        /// <summary>
        /// RCD test - RCD test type
        /// </summary>
        public const int RCDTestType = 103;

        /// <summary>
        /// RCD test - Passband
        /// </summary>
        public const int RCDPassband = 104;

        /// <summary>
        /// RCD test - Measurement
        /// </summary>
        public const int RCDMeasurement = 105;

        /// <summary>
        /// RCD test - Result
        /// </summary>
        public const int RCDResult = 106;

        /// <summary>
        /// User notes
        /// </summary>
        public const int UserNotes = 107;

        /// <summary>
        /// Repair code
        /// </summary>
        public const int RepairCode = 108;

        /// <summary>
        /// Tested by
        /// </summary>
        public const int TestedBy = 109;

    /// <summary>
    /// Test overall status
    /// </summary>
        public const int TestOverallStatus = 110;
    }
}

/*
 * Writes short text exports to temporary files and checks what FileParser.GetDeviceData builds
 * from them. It covers the header fields, the grouping into one TestResult per job, board and
 * circuit, the mapping of test-type names to ETestType, and the splitting of an RCD Auto block
 * into separate readings. Parse and Header are shared with the report generator tests. A path that
 * does not exist gives null and error number 1.
 */
using System.IO;
using System.Linq;
using Dalleno.DokuStore.DeviceDataModel.MFT;
using Dalleno.DokuStore.DeviceDataParser.MFT.File;
using Xunit;

namespace Dalleno.DokuStore.Tests
{
    /// <summary>
    /// FileParser.GetDeviceData on small .asc exports.
    /// </summary>
    public class MFTParserTests
    {
        /// <summary>
        /// The tester and serial-number lines come back as MFTModel and MFTSerialNumber; each test
        /// text is appended directly after this header.
        /// </summary>
        internal const string Header =
            "# Tester = MFT1835\n" +
            "# Serial Number = 101845372\n" +
            "# Date = 18.03.2024 16:42:05\n" +
            "\n";

        /// <summary>
        /// Goes through a real file because GetDeviceData takes a path; the finally block deletes
        /// it even when parsing throws, so no temporary files pile up.
        /// </summary>
        internal static MFTDeviceData Parse(string text)
        {
            string fileName = TestPaths.WriteTempFile(".asc", text);
            try
            {
                return new FileParser().GetDeviceData(fileName);
            }
            finally
            {
                File.Delete(fileName);
            }
        }

        [Fact]
        public void GetDeviceData_AscFile_GroupsBlocksByJobBoardAndCircuit()
        {
            // Tests 1 and 2 share job 1, board 1 and circuit 1 and so fall into one TestResult,
            // while test 3 on board 2, circuit 4 forms a second.
            MFTDeviceData data = Parse(Header +
                "Job: 1\nTest Number: 1\nBoard Number: 1\nCircuit Number: 1\nTest Type: Voltage\nPhase: 1\n" +
                "Measured Voltage L-E: 231.4\nMeasured Voltage L-N: 230.8\nMeasured Voltage N-E: 0.6\nMeasured Frequency: 50.0\n\n" +
                "Job: 1\nTest Number: 2\nBoard Number: 1\nCircuit Number: 1\nTest Type: Continuity\nWire: PE\nPhase: 1\nMeasured Resistance: 0.45\n\n" +
                "Job: 1\nTest Number: 3\nBoard Number: 2\nCircuit Number: 4\nTest Type: Insulation\nWire: L-PE\nPhase: 2\nSet Voltage: 500\nMeasured Resistance: >999000000\n");

            Assert.Equal("MFT1835", data.MFTModel);
            Assert.Equal("101845372", data.MFTSerialNumber);
            // Identifier joins job, board and circuit with hyphens: job 1, board 2, circuit 4
            // gives 1-2-4.
            Assert.Equal(new[] { "1-1-1", "1-2-4" }, data.TestResults.Select(r => r.Identifier).ToArray());

            TestResult circuit = data.TestResults[0];
            Assert.Equal(new[] { 1, 2 }, circuit.IndividualTestResults.Select(i => i.TestNo).ToArray());
            IndividualTestResult voltage = circuit.IndividualTestResults[0];
            Assert.Equal((int)ETestType.Voltage, voltage.TestType);
            // Measured values stay strings exactly as written, so 50.0 keeps its trailing zero.
            Assert.Equal("231.4", voltage.MeasuredVoltage_L_E);
            Assert.Equal("230.8", voltage.MeasuredVoltage_L_N);
            Assert.Equal("0.6", voltage.MeasuredVoltage_N_E);
            Assert.Equal("50.0", voltage.MeasuredFrequency);
            IndividualTestResult continuity = circuit.IndividualTestResults[1];
            Assert.Equal((int)ETestType.Continuity, continuity.TestType);
            Assert.Equal("PE", continuity.Wire);
            Assert.Equal("0.45", continuity.MeasuredResistance);

            TestResult board2 = data.TestResults[1];
            Assert.Equal(2, board2.Board);
            Assert.Equal(4, board2.Circuit);
            IndividualTestResult insulation = Assert.Single(board2.IndividualTestResults);
            Assert.Equal((int)ETestType.Insulation, insulation.TestType);
            Assert.Equal("500", insulation.SetVoltage);
            // A value with a comparison sign is kept verbatim, not parsed as a number.
            Assert.Equal(">999000000", insulation.MeasuredResistance);
        }

        /// <summary>
        /// Each case is the text after "Test Type:"; TestType maps it to the enum, while
        /// TestTypeName must keep the full text, including suffixes such as the angle or pole
        /// count.
        /// </summary>
        [Theory]
        [InlineData("Earth, 3 Pole", ETestType.Earth)]
        [InlineData("Current Clamp", ETestType.CurrentClamp)]
        [InlineData("RCD Trip Time x1 0 degrees", ETestType.RCDTripTime)]
        [InlineData("RCD Ramp 0 degrees", ETestType.RCDRamp)]
        [InlineData("RCD 1/2 180 degrees", ETestType.RCD12)]
        [InlineData("Loop L-PE no trip", ETestType.Loop)]
        public void GetDeviceData_TestTypeName_GivesTestType(string testTypeName, ETestType expected)
        {
            MFTDeviceData data = Parse(Header +
                "Job: 1\nTest Number: 1\nBoard Number: 1\nCircuit Number: 1\nTest Type: " + testTypeName + "\nPhase: 1\n");

            IndividualTestResult itr = Assert.Single(data.TestResults[0].IndividualTestResults);
            Assert.Equal((int)expected, itr.TestType);
            Assert.Equal(testTypeName, itr.TestTypeName);
        }

        [Fact]
        public void GetDeviceData_RCDAutoBlock_SplitsIntoOneReadingPerTestType()
        {
            // One RCD Auto block carries further "Test Type:" lines, each followed by its own
            // Measured Time.
            MFTDeviceData data = Parse(Header +
                "Job: 1\nTest Number: 16\nBoard Number: 1\nCircuit Number: 4\nTest Type: RCD Auto\nPhase: 3\nRCD Rating: 0.03\nContact Voltage: 1.5\n" +
                "Test Type: RCD 1/2 0 degrees\nMeasured Time: >1999\n" +
                "Test Type: RCD Trip Time x1 0 degrees\nMeasured Time: 26.2\n");

            var readings = data.TestResults[0].IndividualTestResults;
            // The block's first reading keeps type RCDAuto, and each later Test Type line adds a
            // reading of its own type, in file order.
            Assert.Equal(new[] { (int)ETestType.RCDAuto, (int)ETestType.RCD12, (int)ETestType.RCDTripTime },
                readings.Select(r => r.TestType).ToArray());
            // The RCDAuto reading has no Measured Time line of its own, so its MeasuredTime stays
            // null.
            Assert.Equal(new[] { null, ">1999", "26.2" }, readings.Select(r => r.MeasuredTime).ToArray());
            // Test number, phase, contact voltage and RCD rating, given once at the top of the
            // block, are copied into every split reading.
            Assert.All(readings, r => Assert.Equal(16, r.TestNo));
            Assert.All(readings, r => Assert.Equal("3", r.Phase));
            Assert.All(readings, r => Assert.Equal("1.5", r.ContactVoltage));
            Assert.All(readings, r => Assert.Equal("0.03", r.RCDRating));
        }

        [Fact]
        public void GetDeviceData_RCDAutoAfterOtherTestOfSameCircuit_KeepsThatTestsValues()
        {
            // Test 14 sits on the same circuit as the RCD Auto block that follows, so all three
            // readings land in one TestResult.
            MFTDeviceData data = Parse(Header +
                "Job: 1\nTest Number: 14\nBoard Number: 1\nCircuit Number: 3\nTest Type: RCD Ramp 0 degrees\nPhase: 2\n" +
                "RCD Rating: 0.1\nMeasured Current: 0.021\nContact Voltage: 1.3\n\n" +
                "Job: 1\nTest Number: 15\nBoard Number: 1\nCircuit Number: 3\nTest Type: RCD Auto\nPhase: 2\nRCD Rating: 0.03\nContact Voltage: 1.5\n" +
                "Test Type: RCD Trip Time x1 0 degrees\nMeasured Time: 26.2\n");

            var readings = Assert.Single(data.TestResults).IndividualTestResults;
            Assert.Equal(3, readings.Count);
            // The earlier test keeps its 1.3 and 0.1 rather than taking the RCD Auto block's 1.5
            // and 0.03, which only its own readings carry.
            Assert.Equal("1.3", readings[0].ContactVoltage);
            Assert.Equal("0.1", readings[0].RCDRating);
            Assert.Equal("1.5", readings[2].ContactVoltage);
        }

        [Fact]
        public void GetDeviceData_MissingFile_ReturnsNullWithErrorNo1()
        {
            FileParser parser = new FileParser();

            // A fresh GUID in the name makes sure the path does not exist.
            Assert.Null(parser.GetDeviceData(Path.Combine(Path.GetTempPath(), "fehlt-" + System.Guid.NewGuid().ToString("N") + ".asc")));
            // ErrorNo holds the reason after a null result; a missing file gives 1.
            Assert.Equal(1, parser.ErrorNo);
        }
    }
}

/*
 * Tests DbFileParser on SQLite files built for each test. Schema creates the tables and fixed rows
 * for the device parameters, one test group, one client and one location. CreateDbFile adds the
 * schema version, one asset and one test result through parameters, plus each test's own
 * IndividualTestResult inserts. Parse runs the parser, then releases pooled connections and
 * deletes the file. The tests cover field mapping, visual checks from a failure bit code, rows
 * missing for an index, rejection of old schema versions and retest frequency codes.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Dalleno.DokuStore.DeviceDataModel.PAT400;
using Dalleno.DokuStore.DeviceDataParser.PAT400;
using Dalleno.DokuStore.DeviceDataParser.PAT400.DbFile;
using Xunit;

namespace Dalleno.DokuStore.Tests
{
    /// <summary>
    /// DbFileParser on small tester databases written here with the tables and columns its SELECTs read.
    /// </summary>
    public class PAT400DbParserTests
    {
        /// <summary>
        /// The fixed keys connect: location 2 belongs to client 1, and the asset added in
        /// CreateDbFile points at test group 3 and location 2.
        /// </summary>
        private const string Schema =
            "CREATE TABLE Schema (Name TEXT PRIMARY KEY, Value TEXT);" +
            "CREATE TABLE CurrentParameters (Name TEXT PRIMARY KEY, Value TEXT);" +
            "CREATE TABLE TestGroup (TestGroupIndex INTEGER PRIMARY KEY, TestGroupId TEXT, Class INTEGER, Description TEXT, VoltageOutput INTEGER);" +
            "CREATE TABLE Client (ClientIndex INTEGER PRIMARY KEY, ClientId TEXT, Address1 TEXT, Address2 TEXT, Address3 TEXT, Address4 TEXT, PostCode TEXT);" +
            "CREATE TABLE Location (LocationIndex INTEGER PRIMARY KEY, LocationId TEXT, ClientIndex INTEGER, Address1 TEXT, Address2 TEXT, Address3 TEXT, Address4 TEXT, PostCode TEXT);" +
            "CREATE TABLE Asset (AssetIndex INTEGER PRIMARY KEY, AssetId TEXT, Description TEXT, SerialNumber TEXT, TestGroupIndex INTEGER, LocationIndex INTEGER, RoomId TEXT, FuseRating INTEGER, LoadVARating INTEGER, RetestFrequency INTEGER, DateTimeAdded INTEGER);" +
            "CREATE TABLE TestResult (TestResultIndex INTEGER PRIMARY KEY, AssetIndex INTEGER, DateTime INTEGER, OverallResult INTEGER, RepairCode INTEGER, UserNotes TEXT, UserName TEXT);" +
            "CREATE TABLE IndividualTestResult (IndividualTestResultIndex INTEGER PRIMARY KEY, TestResultIndex INTEGER, IndividualTestIndex INTEGER, Number INTEGER, SubType INTEGER, Measurement TEXT, TestLimit REAL, Result INTEGER, VisualFailureCode INTEGER);" +
            "INSERT INTO CurrentParameters VALUES ('SerialNumber', 'PAT-4711'), ('Model', 'PAT400');" +
            "INSERT INTO TestGroup VALUES (3, 'G1', 9, 'Verlängerung', 230);" +
            "INSERT INTO Client VALUES (1, 'Bäckerei Schulz', 'Hauptstr. 1', NULL, NULL, NULL, '01067');" +
            "INSERT INTO Location VALUES (2, 'Filiale Nord', 1, 'Nordweg 5', NULL, NULL, NULL, '01099');";

        /// <summary>
        /// 2024-03-28 14:05:00 as seconds since 1970.
        /// </summary>
        private const long TestTime = 1711634700;

        private static string CreateDbFile(string version, int retestFrequency, string individualRows)
        {
            // A GUID in the name gives each test its own file; the .DB extension matches what the
            // parser is given.
            string fileName = Path.Combine(Path.GetTempPath(), "pat400-" + Guid.NewGuid().ToString("N") + ".DB");
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + fileName))
            {
                conn.Open();
                // Schema and the test's extra inserts run as one multi-statement batch before the
                // parameterized rows.
                using (SQLiteCommand cmd = new SQLiteCommand(Schema + individualRows, conn))
                {
                    cmd.ExecuteNonQuery();
                }
                // Asset 7 and test result 1, which points at it, are added with the version,
                // retest frequency and test time each test varies; both timestamps use TestTime.
                using (SQLiteCommand cmd = new SQLiteCommand(
                    "INSERT INTO Schema VALUES ('Version', @Version);" +
                    "INSERT INTO Asset VALUES (7, 'A-100', 'Wasserkocher / Bosch', 'SN-1', 3, 2, 'R12', 16, 2200, @RetestFrequency, @TestTime);" +
                    "INSERT INTO TestResult VALUES (1, 7, @TestTime, 1, 0, 'keine', 'Müller');", conn))
                {
                    cmd.Parameters.AddWithValue("@Version", version);
                    cmd.Parameters.AddWithValue("@RetestFrequency", retestFrequency);
                    cmd.Parameters.AddWithValue("@TestTime", TestTime);
                    cmd.ExecuteNonQuery();
                }
            }
            return fileName;
        }

        private static PAT400DeviceData Parse(string version, int retestFrequency, string individualRows)
        {
            string fileName = CreateDbFile(version, retestFrequency, individualRows);
            try
            {
                return new DbFileParser().Parse(fileName);
            }
            finally
            {
                // Clearing the connection pools closes pooled handles on the file, so the delete
                // that follows can remove it.
                SQLiteConnection.ClearAllPools();
                File.Delete(fileName);
            }
        }

        [Fact]
        public void Parse_TesterDatabase_ReadsDeviceResultAssetAndMeasurements()
        {
            // Row 1 is the visual row (IndividualTestIndex 1, failure code 0); row 2 is a
            // measurement of test 2, subtype 2, with limit 0.3.
            PAT400DeviceData data = Parse("1.04", 12,
                "INSERT INTO IndividualTestResult VALUES (1, 1, 1, 1, 0, NULL, NULL, 1, 0);" +
                "INSERT INTO IndividualTestResult VALUES (2, 1, 2, 1, 2, '0.07', 0.3, 1, NULL);");

            Assert.Equal(0, data.ParserErrorCode);
            Assert.Equal("PAT-4711", data.PATSerialNumber);
            Assert.Equal("PAT400", data.PATModel);
            TestResult result = Assert.Single(data.TestResults);
            Assert.Equal(new DateTime(2024, 3, 28, 14, 5, 0), result.TestDateTime);
            // OverallResult 1 of the test result becomes ResultTotal 1.
            Assert.Equal(1, result.ResultTotal);
            Assert.Equal("Müller", result.TestPersonName);
            Assert.Equal("Bäckerei Schulz", result.Client.Name);
            Assert.Equal("01067", result.Client.Postcode);
            Assert.Equal("Filiale Nord", result.Location.Name);
            Assert.Equal("A-100", result.Asset.Id);
            // "Wasserkocher / Bosch" is split at the slash into description and manufacturer.
            Assert.Equal("Wasserkocher", result.Asset.Description);
            Assert.Equal("Bosch", result.Asset.ManufacturerName);
            Assert.Equal("R12", result.Asset.Room);
            Assert.Equal(12, result.Asset.RetestFrequency);
            // Class 9 is an extension lead of class 1.
            Assert.Equal("1", result.Asset.TestGroup.Class);
            Assert.Equal("1", result.Asset.TestGroup.GroupExtensionLeadFlag);

            // Eight visual checks and their summary, then the measurement.
            Assert.Equal(10, result.IndividualTestResults.Count);
            Assert.All(result.IndividualTestResults.Take(9), v => Assert.Equal(1, v.Result));
            IndividualTestResult measurement = result.IndividualTestResults[9];
            Assert.Equal("M", measurement.TestType);
            Assert.Equal(2, measurement.TestId);
            Assert.Equal(2, measurement.SubType);
            Assert.Equal("0.07", measurement.Measurement);
            // The limit is written with a dot under the German culture too.
            Assert.Equal("0.3", measurement.TestLimit);
        }

        /// <summary>
        /// Code 4 is bit 2: check 3 fails, the other seven pass, and the summary fails.
        /// </summary>
        [Fact]
        public void Parse_VisualFailureCode_FailsOnlyItsOwnCheck()
        {
            // Result 2 marks the visual row as failed; failure code 4 has only bit 2 set.
            PAT400DeviceData data = Parse("1.04", 12,
                "INSERT INTO IndividualTestResult VALUES (1, 1, 1, 1, 0, NULL, NULL, 2, 4);");

            var visual = data.TestResults[0].IndividualTestResults;
            for (int check = 1; check <= 8; check++)
            {
                // Checks are numbered from 1 and stored from index 0, so check 3 sits at
                // visual[2].
                Assert.Equal(check == 3 ? 2 : 1, visual[check - 1].Result);
            }
            Assert.Equal(9, visual[8].Index);
            Assert.Equal(2, visual[8].Result);
        }

        [Fact]
        public void Parse_TestResultWithoutVisualRow_KeepsFirstMeasurement()
        {
            // Neither row has IndividualTestIndex 1, so all nine visual entries stay 0 and the two
            // measurements follow in insert order.
            PAT400DeviceData data = Parse("1.04", 12,
                "INSERT INTO IndividualTestResult VALUES (1, 1, 3, 1, 0, '0.11', 0.3, 1, NULL);" +
                "INSERT INTO IndividualTestResult VALUES (2, 1, 4, 1, 2, '>99.9', 1.0, 1, NULL);");

            var results = data.TestResults[0].IndividualTestResults;
            Assert.All(results.Take(9), v => Assert.Equal(0, v.Result));
            Assert.Equal(new[] { 3, 4 }, results.Skip(9).Select(r => r.TestId).ToArray());
            Assert.Equal("0.11", results[9].Measurement);
        }

        /// <summary>
        /// Result 2 names an asset without Asset row, result 3 an asset whose location has no row.
        /// </summary>
        [Fact]
        public void Parse_IndexWithoutRow_KeepsResultWithoutThatData()
        {
            // Asset 8 points at location 5, which has no row; test result 2 points at asset 99,
            // which has no row; both results have no DateTime.
            PAT400DeviceData data = Parse("1.04", 12,
                "INSERT INTO Asset VALUES (8, 'A-200', 'Toaster', 'SN-2', 3, 5, NULL, 10, 800, 12, NULL);" +
                "INSERT INTO TestResult VALUES (2, 99, NULL, 1, 0, NULL, NULL), (3, 8, NULL, 2, 0, NULL, NULL);");

            // All three results are kept in order; the one without an asset row has a null Asset.
            Assert.Equal(new[] { "A-100", null, "A-200" }, data.TestResults.Select(r => r.Asset == null ? null : r.Asset.Id).ToArray());
            Assert.Null(data.TestResults[1].Location);
            Assert.Null(data.TestResults[2].Location);
            Assert.Null(data.TestResults[2].Client);
            // A missing location also leaves Client null, but OverallResult 2 still becomes
            // ResultTotal 2.
            Assert.Equal(2, data.TestResults[2].ResultTotal);
        }

        [Fact]
        public void Parse_SchemaVersionBelow104_IsRejectedWithoutResults()
        {
            // Schema version "1.03" gives InvalidFirmwareVersion, and the test result is not read.
            PAT400DeviceData data = Parse("1.03", 12,
                "INSERT INTO IndividualTestResult VALUES (1, 1, 1, 1, 0, NULL, NULL, 1, 0);");

            Assert.Equal((int)ParserErrorCode.InvalidFirmwareVersion, data.ParserErrorCode);
            Assert.Empty(data.TestResults);
        }

        /// <summary>
        /// As asserted: code 24 gives retest 24 and visual 24 with unit "M"; code 205 gives retest
        /// 12 and visual 1 with unit "W".
        /// </summary>
        [Theory]
        [InlineData(24, 24, 24, "M")]
        [InlineData(205, 12, 1, "W")]
        public void Parse_RetestFrequencyCode_GivesRetestAndVisualIntervals(int code, int retest, int visual, string visualUnit)
        {
            PAT400DeviceData data = Parse("1.04", code,
                "INSERT INTO IndividualTestResult VALUES (1, 1, 1, 1, 0, NULL, NULL, 1, 0);");

            Asset asset = data.TestResults[0].Asset;
            Assert.Equal(retest, asset.RetestFrequency);
            Assert.Equal(visual, asset.VisualRetestFrequency);
            Assert.Equal(visualUnit, asset.VisualRetestFrequencyUnit);
        }
    }
}

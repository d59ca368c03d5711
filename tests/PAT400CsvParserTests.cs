/*
 * Tests CSVParser on export text built in memory. NewRow gives a 111-field row carrying device,
 * client, location, group, date and eight passed visual checks. Tests overwrite single fields at
 * the positions in Col, ToCsv joins the rows as the tester writes them, and Parse writes a temp
 * file, parses it and deletes it. The tests cover row reading across blank lines, totals and
 * measurements, refusal of short files, release of the file, and dot decimals under German
 * culture.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Dalleno.DokuStore.DeviceDataModel.PAT400;
using Dalleno.DokuStore.DeviceDataParser;
using Dalleno.DokuStore.DeviceDataParser.PAT400.CSV;
using Xunit;

namespace Dalleno.DokuStore.Tests
{
    /// <summary>
    /// CSVParser on small export files: a header of 111 names, data rows of 111 fields.
    /// </summary>
    public class PAT400CsvParserTests
    {
        /// <summary>
        /// Field positions of the export (CSVColumnIndexes in the parser, which is internal).
        /// </summary>
        private static class Col
        {
            public const int PATModel = 0;
            public const int PATSerialNumber = 1;
            public const int ClientName = 2;
            public const int LocationName = 8;
            public const int GroupCode = 14;
            public const int AssetID = 19;
            public const int AssetDescription = 21;
            public const int AssetRoomID = 24;
            public const int AssetRetestFrequency = 27;
            public const int TestDate = 28;
            public const int TestTime = 29;
            public const int VisualCase = 30;
            public const int VisualOther = 37;
            public const int VisualCheckResult = 38;
            public const int BondTestCurrent = 39;
            public const int BondPassband = 40;
            public const int BondMeasurement3 = 43;
            public const int BondResult3 = 53;
            public const int InsulationTestVoltage = 82;
            public const int InsulationPassband = 83;
            public const int InsulationMeasurement = 84;
            public const int InsulationResult = 85;
            public const int RepairCode = 108;
            public const int TestedBy = 109;
            public const int TestOverallStatus = 110;
        }

        private static string[] NewRow()
        {
            // Every field starts empty, so any field a test does not set reaches the parser as an
            // empty string.
            string[] row = Enumerable.Repeat("", 111).ToArray();
            row[Col.PATModel] = "PAT400";
            row[Col.PATSerialNumber] = "PAT-4711";
            row[Col.ClientName] = "Bäckerei Schulz";
            row[Col.LocationName] = "Filiale Nord";
            row[Col.GroupCode] = "G1";
            row[Col.TestDate] = "28.03.2024";
            // Fields 30 to 37 are the eight visual checks; together with the summary in field 38
            // they give the nine visual entries that the tests expect with Result 1.
            for (int i = Col.VisualCase; i <= Col.VisualOther; i++)
            {
                row[i] = "1";
            }
            row[Col.VisualCheckResult] = "OK";
            return row;
        }

        /// <summary>
        /// Joins the rows as the tester writes them; an empty last field is written as "".
        /// </summary>
        private static string ToCsv(params string[][] rows)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string[] row in rows)
            {
                // Fields holding a comma are quoted so they stay one field; embedded quotes are
                // not escaped.
                string[] fields = row.Select(f => f.Contains(",") ? "\"" + f + "\"" : f).ToArray();
                // For example, a row whose overall status is unset ends in ,"" rather than in a
                // bare comma.
                if (fields[fields.Length - 1] == "")
                {
                    fields[fields.Length - 1] = "\"\"";
                }
                // Rows end in CRLF, so the blank lines that a test adds with "\r\n" are empty
                // lines between the rows.
                sb.Append(string.Join(",", fields)).Append("\r\n");
            }
            return sb.ToString();
        }

        private static PAT400DeviceData Parse(string text)
        {
            string fileName = TestPaths.WriteTempFile(".csv", text);
            try
            {
                return new CSVParser().Parse(fileName);
            }
            finally
            {
                // Collecting and waiting for finalizers lets any file handle held by unreachable
                // objects be released before the delete; an IOException left after that is
                // ignored, so cleanup cannot fail a test whose data is already returned.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                try { File.Delete(fileName); } catch (IOException) { }
            }
        }

        private static string[] Header()
        {
            // The names run from Feld0 to Feld110, the same count as the data rows.
            return Enumerable.Range(0, 111).Select(i => "Feld" + i).ToArray();
        }

        [Fact]
        public void Parse_ExportFile_ReadsRowsAlsoAfterBlankLine()
        {
            string[] first = NewRow();
            first[Col.AssetID] = "A-100";
            first[Col.AssetDescription] = "Bohrmaschine / Makita";
            first[Col.AssetRoomID] = "R12";
            first[Col.AssetRetestFrequency] = "12";
            first[Col.TestTime] = "14:05";
            first[Col.BondTestCurrent] = "25";
            first[Col.BondPassband] = "0.30";
            first[Col.BondMeasurement3] = "0.12";
            first[Col.BondResult3] = "OK";
            first[Col.InsulationTestVoltage] = "500";
            first[Col.InsulationPassband] = "1.00";
            first[Col.InsulationMeasurement] = ">99.9";
            first[Col.InsulationResult] = "Fehlgeschlagen";
            first[Col.RepairCode] = "3";
            first[Col.TestedBy] = "Müller";
            first[Col.TestOverallStatus] = "Fehlgeschlagen";

            string[] second = NewRow();
            second[Col.AssetID] = "A-101";
            second[Col.TestOverallStatus] = "OK";

            string[] unfinished = NewRow();
            unfinished[Col.AssetID] = "A-102";

            string[] afterBlankLine = NewRow();
            afterBlankLine[Col.AssetID] = "A-103";

            // A blank line comes between the third and fourth data rows and one more at the end;
            // the parser must read past the first and still return four results.
            PAT400DeviceData data = Parse(ToCsv(Header(), first, second, unfinished) + "\r\n" + ToCsv(afterBlankLine) + "\r\n");

            Assert.Equal(0, data.ParserErrorCode);
            Assert.Equal("PAT400", data.PATModel);
            Assert.Equal("PAT-4711", data.PATSerialNumber);
            Assert.Equal(new[] { "A-100", "A-101", "A-102", "A-103" }, data.TestResults.Select(r => r.Asset.Id).ToArray());
            // The overall status maps as "Fehlgeschlagen" to 2, "OK" to 1 and empty to 0; A-102
            // and A-103 leave it empty.
            Assert.Equal(new[] { 2, 1, 0, 0 }, data.TestResults.Select(r => r.ResultTotal).ToArray());

            TestResult result = data.TestResults[0];
            // Date field "28.03.2024" and time field "14:05" are combined into one DateTime.
            Assert.Equal(new DateTime(2024, 3, 28, 14, 5, 0), result.TestDateTime);
            Assert.Equal("Bäckerei Schulz", result.Client.Name);
            // Rows with the same client name share one Client object, not equal copies.
            Assert.Same(result.Client, data.TestResults[1].Client);
            Assert.Equal("Filiale Nord", result.Location.Name);
            Assert.Equal("G1", result.Asset.TestGroup.Code);
            // "Bohrmaschine / Makita" is split at the slash into description and manufacturer,
            // with the spaces trimmed.
            Assert.Equal("Bohrmaschine", result.Asset.Description);
            Assert.Equal("Makita", result.Asset.ManufacturerName);
            Assert.Equal("R12", result.Asset.Room);
            Assert.Equal(12, result.Asset.RetestFrequency);
            Assert.Equal(3, result.RepairCode);
            Assert.Equal("Müller", result.TestPersonName);

            // 11 entries: eight visual checks and their summary, then the one bond measurement and
            // the insulation measurement that are filled.
            Assert.Equal(11, result.IndividualTestResults.Count);
            Assert.All(result.IndividualTestResults.Take(9), v => Assert.Equal(1, v.Result));
            IndividualTestResult bond = result.IndividualTestResults[9];
            // Bond measurement 3 (fields 43 and 53) comes out as SubType 2, and its "OK" result
            // comes out as 1.
            Assert.Equal(2, bond.TestId);
            Assert.Equal(2, bond.SubType);
            Assert.Equal("0.12", bond.Measurement);
            Assert.Equal("0.30", bond.TestLimit);
            Assert.Equal(1, bond.Result);
            IndividualTestResult insulation = result.IndividualTestResults[10];
            Assert.Equal(4, insulation.TestId);
            Assert.Equal(2, insulation.SubType);
            Assert.Equal(">99.9", insulation.Measurement);
            // "Fehlgeschlagen" in the insulation result becomes 2, while the insulation value is
            // kept as the raw text ">99.9".
            Assert.Equal(2, insulation.Result);
        }

        /// <summary>
        /// Rows are read up to column 110, so a file of 110 columns is refused like a shorter one.
        /// </summary>
        [Theory]
        [InlineData(109)]
        [InlineData(110)]
        public void Parse_FileShorterThan111Columns_GivesErrorCode1(int columns)
        {
            string[] shortHeader = Enumerable.Range(0, columns).Select(i => "Feld" + i).ToArray();

            // Data rows are cut to the same width as the header, so the file is short in both
            // header and rows.
            PAT400DeviceData data = Parse(ToCsv(shortHeader, NewRow().Take(columns).ToArray()));

            Assert.Equal(1, data.ParserErrorCode);
            Assert.Empty(data.TestResults);
        }

        [Fact]
        public void Parse_ExportFile_ClosesTheFile()
        {
            string fileName = TestPaths.WriteTempFile(".csv", ToCsv(Header(), NewRow()));
            try
            {
                Assert.Single(new CSVParser().Parse(fileName).TestResults);
                // Opening with FileShare.None throws an IOException if the parser still holds the
                // file, so getting here shows the file was released.
                using (new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
            }
            finally
            {
                File.Delete(fileName);
            }
        }

        /// <summary>
        /// The tester writes dot decimals; the tests run under the German culture (comma decimals).
        /// </summary>
        [Fact]
        public void StringConverter_DotDecimalUnderGermanCulture_ReadsTesterValue()
        {
            // This guards the premise: under a dot-decimal culture the two checks below would pass
            // without testing anything.
            Assert.Equal(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            Assert.Equal(0.25, StringConverter.GetDouble("0.25"));
            Assert.Equal(1.5, StringConverter.GetDouble("1.5"));
        }
    }
}

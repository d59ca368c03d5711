using Dalleno.DokuStore.DeviceDataModel.PAT400;
using Dalleno.DokuStore.DeviceDataParser.CSVReader;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalleno.DokuStore.DeviceDataParser.PAT400.CSV
{
    /// <summary>
    /// Maps one export file to PAT400DeviceData. The data columns are fixed by position, so any
    /// change to the export layout needs every index in this class updated.
    /// </summary>
    public class CSVParser
    {
        private IDictionary<String, Client> _clientDictionary;
        private IDictionary<String, Location> _locationDictionary;
        private IDictionary<String, TestGroup> _testGroupDictionary;

        public PAT400DeviceData Parse(String fileName)
        {
            Init();
            CsvFileReader csvFileReader = new CsvFileReader(fileName, ',');
            CsvRow csvRow = new CsvRow();
            PAT400DeviceData deviceData = new PAT400DeviceData();
            deviceData.TestResults = new List<TestResult>();
            int count = 0;
            while (csvFileReader.ReadRow(csvRow))
            {
                // The first row is the header. Its column count is the only format check, and a
                // short header stops parsing with error code 1 and no test results.
                if (count == 0)
                {
                    if (csvRow.Count < 111)
                    {
                        //unexpected csv file format
                        deviceData.ParserErrorCode = 1;
                        break;
                    }
                    // Counting the header row makes count 1 on the first data row, so model and
                    // serial are read from that row only.
                    count++;
                    continue;
                }

                if (count == 1)
                {
                    // Model and serial number are taken from the first data row only; later rows
                    // are assumed to come from the same tester.
                    deviceData.PATModel = csvRow[0];
                    deviceData.PATSerialNumber = csvRow[1];
                }

                // The record is added before its fields are filled, so an exception while parsing
                // this row leaves a partly filled record in the list.
                TestResult testResult = new TestResult();
                deviceData.TestResults.Add(testResult);

                testResult.Client = GetClient(csvRow);
                testResult.Location = GetLocation(csvRow);
                testResult.Asset = GetAsset(csvRow);
                if (testResult.Asset != null)
                {
                    testResult.Asset.TestGroup = GetTestGroup(csvRow);
                }
                // The test date is read for every row, including rows without an asset.
                testResult.TestDateTime = GetTestDateTime(csvRow);

                testResult.IndividualTestResults = new List<IndividualTestResult>();
                ExtractVisualTestResults(csvRow, testResult);
                ExtractMeasurementTestResults(csvRow, testResult);

                // Columns 107 to 110 hold notes, repair code, tester name and the overall verdict,
                // after the measurement block.
                testResult.UserNotes = csvRow[107];
                testResult.RepairCode = StringConverter.GetInt32(csvRow[108]);
                testResult.TestPersonName = csvRow[109];

                string resultTotal = csvRow[110];
                // The overall verdict is matched exactly and case-sensitively against the German
                // export text; any other value leaves ResultTotal at its default.
                if (resultTotal.Equals("OK"))
                {
                    testResult.ResultTotal = 1;
                }
                else if (resultTotal.Equals("Fehlgeschlagen"))
                {
                    testResult.ResultTotal = 2;
                }
                count++;
            }
            csvFileReader.Close();
            return deviceData;
        }

        /// <summary>
        /// Lookups are recreated on each Parse call, so clients, locations and test groups are
        /// shared between rows of one file but never across files.
        /// </summary>
        private void Init()
        {
            _clientDictionary = new Dictionary<string, Client>();
            _locationDictionary = new Dictionary<string, Location>();
            _testGroupDictionary = new Dictionary<string, TestGroup>();
        }

        /// <summary>
        /// Column 28 holds the date, parsed with the current culture. Column 29 holds an optional
        /// "HH:mm" time; seconds are always set to 0, so "14:05" on a date gives 14:05:00 on that
        /// day.
        /// </summary>
        private DateTime GetTestDateTime(CsvRow csvRow)
        {
            string dateString = csvRow[28];
            DateTime testDateTime = Convert.ToDateTime(dateString);
            string timeString = csvRow[29];
            if (!string.IsNullOrEmpty(timeString))
            {
                string[] timeParts = timeString.Split(new char[] { ':' });
                testDateTime = new DateTime(testDateTime.Year, testDateTime.Month, testDateTime.Day,
                    Convert.ToInt32(timeParts[0]), Convert.ToInt32(timeParts[1]), 0);
            }
            return testDateTime;
        }

        /// <summary>
        /// Rows naming the same client share one Client instance. Address fields come from the
        /// first row that names the client; later rows with different addresses do not change it.
        /// </summary>
        private Client GetClient(CsvRow csvRow)
        {
            string clientName = csvRow[2];
            if (string.IsNullOrEmpty(clientName))
            {
                return null;
            }
            Client client = null;
            _clientDictionary.TryGetValue(clientName, out client);
            if (client == null)
            {
                client = new Client();
                client.Name = clientName;
                client.Address1 = csvRow[3];
                client.Address2 = csvRow[4];
                client.Address3 = csvRow[5];
                client.Address4 = csvRow[6];
                client.Postcode = csvRow[7];
                _clientDictionary.Add(clientName, client);
            }

            return client;
        }

        /// <summary>
        /// Same rule as clients: one Location per name, with its address taken from the first row
        /// that names it.
        /// </summary>
        private Location GetLocation(CsvRow csvRow)
        {
            string locationName = csvRow[8];
            if (string.IsNullOrEmpty(locationName))
            {
                return null;
            }

            Location location = null;
            _locationDictionary.TryGetValue(locationName, out location);
            if (location == null)
            {
                location = new Location();
                location.Name = locationName;
                location.Address1 = csvRow[9];
                location.Address2 = csvRow[10];
                location.Address3 = csvRow[11];
                location.Address4 = csvRow[12];
                location.Postcode = csvRow[13];
                _locationDictionary.Add(locationName, location);
            }

            return location;
        }

        /// <summary>
        /// One TestGroup per code, with its details taken from the first row that carries the code.
        /// It is only attached when the row has an asset.
        /// </summary>
        private TestGroup GetTestGroup(CsvRow csvRow)
        {
            string testGroupCode = csvRow[14];
            if (string.IsNullOrEmpty(testGroupCode))
            {
                return null;
            }

            TestGroup testGroup = null;
            _testGroupDictionary.TryGetValue(testGroupCode, out testGroup);
            if (testGroup == null)
            {
                testGroup = new TestGroup();
                testGroup.Code = testGroupCode;
                testGroup.VoltageOutput = csvRow[15];
                testGroup.Class = csvRow[16];
                testGroup.Description = csvRow[17];
                testGroup.GroupExtensionLeadFlag = csvRow[18];
                _testGroupDictionary.Add(testGroupCode, testGroup);
            }

            return testGroup;
        }

        /// <summary>
        /// No asset ID means no asset, so the test group for that row is dropped as well. Each row
        /// gets its own Asset instance, even when IDs repeat.
        /// </summary>
        private Asset GetAsset(CsvRow csvRow)
        {
            string assetID = csvRow[19];
            if (string.IsNullOrEmpty(assetID))
            {
                return null;
            }

            Asset asset = new Asset();
            asset.Id = assetID;
            asset.SerialNumber = csvRow[20];
            string descriptionAndManufacturer = csvRow[21];
            // Column 21 holds "description / manufacturer". Only the text before the first slash
            // and the text after it are kept, so "Drill / Acme / X" gives the manufacturer "Acme".
            if (!string.IsNullOrEmpty(descriptionAndManufacturer) && descriptionAndManufacturer.Contains('/'))
            {
                string[] descriptionAndManufacturerParts = descriptionAndManufacturer.Split(new Char[] { '/' });
                asset.Description = descriptionAndManufacturerParts[0].Trim();
                if (descriptionAndManufacturerParts.Length > 1)
                {
                    asset.ManufacturerName = descriptionAndManufacturerParts[1].Trim();
                }
            }
            else
            {
                asset.Description = descriptionAndManufacturer;
            }
            asset.FuseRating = csvRow[22];
            asset.LoadVARating = csvRow[23];
            asset.Room = csvRow[24];
            asset.VisualRetestFrequency = StringConverter.GetInt32(csvRow[25]);
            asset.VisualRetestFrequencyUnit = csvRow[26];
            asset.RetestFrequency = StringConverter.GetInt32(csvRow[27]);

            return asset;
        }

        /// <summary>
        /// The nine visual entries are always added, in this fixed order, with Index running from 1
        /// to 9, because the measurement entries get their Index from the list count that follows.
        /// </summary>
        private void ExtractVisualTestResults(CsvRow csvRow, TestResult testResult)
        {
            IndividualTestResult result = null;

            result = new IndividualTestResult();
            result.TestType = "V";
            result.TestId = 1;
            result.Index = testResult.IndividualTestResults.Count + 1;
            result.Name = "VisualCase";
            result.Result = StringConverter.GetInt32(csvRow[30]);
            testResult.IndividualTestResults.Add(result);

            result = new IndividualTestResult();
            result.TestType = "V";
            result.TestId = 1;
            result.Index = testResult.IndividualTestResults.Count + 1;
            result.Name = "VisualPlug";
            result.Result = StringConverter.GetInt32(csvRow[31]);
            testResult.IndividualTestResults.Add(result);

            result = new IndividualTestResult();
            result.TestType = "V";
            result.TestId = 1;
            result.Index = testResult.IndividualTestResults.Count + 1;
            result.Name = "VisualLead";
            result.Result = StringConverter.GetInt32(csvRow[32]);
            testResult.IndividualTestResults.Add(result);

            result = new IndividualTestResult();
            result.TestType = "V";
            result.TestId = 1;
            result.Index = testResult.IndividualTestResults.Count + 1;
            result.Name = "VisualSwitch";
            result.Result = StringConverter.GetInt32(csvRow[33]);
            testResult.IndividualTestResults.Add(result);

            result = new IndividualTestResult();
            result.TestType = "V";
            result.TestId = 1;
            result.Index = testResult.IndividualTestResults.Count + 1;
            result.Name = "VisualSocket";
            result.Result = StringConverter.GetInt32(csvRow[34]);
            testResult.IndividualTestResults.Add(result);

            result = new IndividualTestResult();
            result.TestType = "V";
            result.TestId = 1;
            result.Index = testResult.IndividualTestResults.Count + 1;
            result.Name = "VisualEnvironment";
            result.Result = StringConverter.GetInt32(csvRow[35]);
            testResult.IndividualTestResults.Add(result);

            result = new IndividualTestResult();
            result.TestType = "V";
            result.TestId = 1;
            result.Index = testResult.IndividualTestResults.Count + 1;
            result.Name = "VisualSuitability";
            result.Result = StringConverter.GetInt32(csvRow[36]);
            testResult.IndividualTestResults.Add(result);

            result = new IndividualTestResult();
            result.TestType = "V";
            result.TestId = 1;
            result.Index = testResult.IndividualTestResults.Count + 1;
            result.Name = "VisualOther";
            result.Result = StringConverter.GetInt32(csvRow[37]);
            testResult.IndividualTestResults.Add(result);

            String resultText = csvRow[38];
            result = new IndividualTestResult();
            result.TestType = "V";
            result.TestId = 1;
            result.Index = testResult.IndividualTestResults.Count + 1;
            result.Name = "VisualCheckResult";
            // An empty overall visual verdict gives 0 (not recorded). Any text other than "OK",
            // ignoring case, counts as failed (2).
            if (string.IsNullOrEmpty(resultText))
            {
                result.Result = 0;
            } else if(resultText.ToUpper().Equals("OK")) {
                result.Result = 1;
            } else {
                result.Result = 2;
            }
            
            testResult.IndividualTestResults.Add(result);

        }

        /// <summary>
        /// Each measurement is added only when its verdict (or reading) column is non-empty, so
        /// Index values are contiguous but a test's position depends on which earlier tests were
        /// present.
        /// </summary>
        private void ExtractMeasurementTestResults(CsvRow csvRow, TestResult testResult)
        {
            IndividualTestResult result = null;
            String measurementText = null;
            int textResult = 0;

            // Only the first non-empty of the ten bond readings (columns 41 to 50) is kept, paired
            // with its verdict ten columns later (51 to 60); if all ten are empty, no bond result
            // is added.
            for (int i = 0; i < 10; i++)
            {
                measurementText = csvRow[41 + i];
                if (!string.IsNullOrEmpty(measurementText))
                {
                    textResult = GetResultForIndividualTestResult(csvRow[51 + i]);
                    break;
                }
            }
            if (!string.IsNullOrEmpty(measurementText))
            {
                result = new IndividualTestResult();
                result.TestType = "M";
                result.TestId = 2;
                result.Index = testResult.IndividualTestResults.Count + 1;
                result.Name = "BondTest";
                result.TestLimit = csvRow[40];
                // SubType is set here by substring match on column 39, then the exact-match block
                // below may set it again; the later assignment wins, so "25" ends as 2 even though
                // it contains neither "10" nor "20".
                if (csvRow[39].Contains("10"))
                {
                    result.SubType = 1;
                }
                else if (csvRow[39].Contains("20"))
                {
                    result.SubType = 2;
                }
                result.Measurement = measurementText;
                result.Result = textResult;
                // An exact "10" or "25" in column 39 decides the sub type over the substring match
                // above; any other value keeps what that match set.
                String bondTestSpecialType = csvRow[39];
                if (bondTestSpecialType != null)
                {
                    if (bondTestSpecialType.Equals("10"))
                    {
                        result.SubType = 1;
                    }
                    else if (bondTestSpecialType.Equals("25"))
                    {
                        result.SubType = 2;
                    }
                }
                testResult.IndividualTestResults.Add(result);
            }
            measurementText = null;
            textResult = 0;
            // Same first-non-empty scan for continuity: readings in columns 62 to 71, verdicts in
            // columns 72 to 81.
            for (int i = 0; i < 10; i++)
            {
                measurementText = csvRow[62 + i];
                if (!string.IsNullOrEmpty(measurementText))
                {
                    textResult = GetResultForIndividualTestResult(csvRow[72 + i]);
                    break;
                }
            }
            if (!string.IsNullOrEmpty(measurementText))
            {
                result = new IndividualTestResult();
                result.TestType = "M";
                result.TestId = 3;
                result.Index = testResult.IndividualTestResults.Count + 1;
                result.Name = "ContinuityTest";
                result.TestLimit = csvRow[61];
                result.Measurement = measurementText;
                result.Result = textResult;
                testResult.IndividualTestResults.Add(result);
            }

            if (!string.IsNullOrEmpty(csvRow[85]))
            {
                result = new IndividualTestResult();
                result.TestType = "M";
                result.TestId = 4;
                result.Index = testResult.IndividualTestResults.Count + 1;
                result.Name = "InsulationTest";
                result.TestLimit = csvRow[83];
                result.Measurement = csvRow[84];
                result.Result = GetResultForIndividualTestResult(csvRow[85]);
                String insulationSpecialType = csvRow[82];
                if (insulationSpecialType != null)
                {
                    if (insulationSpecialType.Equals("250"))
                    {
                        result.SubType = 1;
                    }
                    else if (insulationSpecialType.Equals("500"))
                    {
                        result.SubType = 2;
                    }
                }
                testResult.IndividualTestResults.Add(result);
            }

            if (!string.IsNullOrEmpty(csvRow[89]))
            {
                result = new IndividualTestResult();
                result.TestType = "M";
                // GetLeakageSubType sets the sub type first; the exact-case checks below override
                // it when they match. "BER" in the helper also matches texts that the "Berühr"
                // check does not.
                result.SubType = GetLeakageSubType(csvRow[86]);
                result.TestId = 5;
                result.Index = testResult.IndividualTestResults.Count + 1;
                result.Name = "LeakageTest1";
                result.TestLimit = csvRow[87];
                result.Measurement = csvRow[88];
                result.Result = GetResultForIndividualTestResult(csvRow[89]);
                String leakageType = csvRow[86];
                if (leakageType != null)
                {
                    if (leakageType.Contains("Diff"))
                    {
                        result.SubType = 1;
                    } else if(leakageType.Contains("Berühr")) {
                        result.SubType = 2;
                    } else if(leakageType.Contains("Ersatz")) {
                        result.SubType = 3;
                    }
                }

                testResult.IndividualTestResults.Add(result);
            }

            if (!string.IsNullOrEmpty(csvRow[93]))
            {
                result = new IndividualTestResult();
                result.TestType = "M";
                // Both leakage measurements share TestId 5 and are told apart by Name and Index.
                result.TestId = 5;
                result.SubType = GetLeakageSubType(csvRow[90]);
                result.Index = testResult.IndividualTestResults.Count + 1;
                result.Name = "LeakageTest2";
                result.TestLimit = csvRow[91];
                result.Measurement = csvRow[92];
                result.Result = GetResultForIndividualTestResult(csvRow[93]);
                String leakageType = csvRow[90];
                if (leakageType != null)
                {
                    if (leakageType.Contains("Diff"))
                    {
                        result.SubType = 1;
                    }
                    else if (leakageType.Contains("Berühr"))
                    {
                        result.SubType = 2;
                    }
                    else if (leakageType.Contains("Ersatz"))
                    {
                        result.SubType = 3;
                    }
                }
                
                testResult.IndividualTestResults.Add(result);
            }

            if (!string.IsNullOrEmpty(csvRow[96]))
            {
                result = new IndividualTestResult();
                result.TestType = "M";
                result.TestId = 6;
                result.Index = testResult.IndividualTestResults.Count + 1;
                result.Name = "VATest";
                result.TestLimit = csvRow[94];
                result.Measurement = csvRow[95];
                result.Result = GetResultForIndividualTestResult(csvRow[96]);

                testResult.IndividualTestResults.Add(result);
            }

            if (!string.IsNullOrEmpty(csvRow[100]))
            {
                result = new IndividualTestResult();
                result.TestType = "M";
                result.TestId = 7;
                result.Index = testResult.IndividualTestResults.Count + 1;
                result.Name = "FlashTest";
                result.TestLimit = csvRow[98];
                result.Measurement = csvRow[99];
                result.Result = GetResultForIndividualTestResult(csvRow[100]);
                String flashTestSpecialType = csvRow[97];
                if (flashTestSpecialType != null)
                {
                    if (flashTestSpecialType.Equals("1500"))
                    {
                        result.SubType = 1;
                    }
                    else if (flashTestSpecialType.Equals("3000"))
                    {
                        result.SubType = 2;
                    }
                }
                testResult.IndividualTestResults.Add(result);
            }

            if (!string.IsNullOrEmpty(csvRow[102]))
            {
                result = new IndividualTestResult();
                result.TestType = "M";
                result.TestId = 8;
                result.Index = testResult.IndividualTestResults.Count + 1;
                result.Name = "PolarityTest";
                result.Measurement = csvRow[101];
                result.Result = GetResultForIndividualTestResult(csvRow[102]);

                testResult.IndividualTestResults.Add(result);
            }

            if (!string.IsNullOrEmpty(csvRow[106]))
            {
                result = new IndividualTestResult();
                result.TestType = "M";
                result.TestId = 9;
                // GetRCDSubType gives the first value. The block below then applies a
                // case-sensitive "Voll" check that can differ from the helper's upper-case check.
                result.SubType = GetRCDSubType(csvRow[103]);
                result.Index = testResult.IndividualTestResults.Count + 1;
                result.Name = "RCDTest";
                result.TestLimit = csvRow[104];
                result.Measurement = csvRow[105];
                result.Result = GetResultForIndividualTestResult(csvRow[106]);
                String rcdTestSpecialType = csvRow[103];
                if (rcdTestSpecialType != null)
                {
                    if (rcdTestSpecialType.Contains("30"))
                    {
                        result.SubType = 1;
                    }
                    else if (rcdTestSpecialType.Equals("Voll"))
                    {
                        result.SubType = 2;
                    }
                }
                testResult.IndividualTestResults.Add(result);
            }
        }

        /// <summary>
        /// Anything other than "OK", ignoring case, is counted as failed (2). Callers only pass
        /// non-empty verdict text, but a null value would throw here.
        /// </summary>
        private int GetResultForIndividualTestResult(string resultText)
        {
            int result = 0;
            if (resultText.ToUpper().Equals("OK"))
            {
                result = 1;
            }
            else
            {
                result = 2;
            }

            return result;
        }

        /// <summary>
        /// Sub types: 1 differential, 2 touch ("BER"), 3 substitute; 0 when the text is empty or
        /// unknown. Matching ignores case, and the order matters, because the first match wins.
        /// </summary>
        private int GetLeakageSubType(String leakageTestType)
        {
            int subType = 0;
            if (string.IsNullOrEmpty(leakageTestType))
            {
                subType = 0;
            }
            else if (leakageTestType.ToUpper().Contains("DIFF"))
            {
                subType = 1;
            }
            else if (leakageTestType.ToUpper().Contains("BER"))
            {
                subType = 2;
            }
            else if (leakageTestType.ToUpper().Contains("ERSATZ"))
            {
                subType = 3;
            }
            return subType;
        }

        /// <summary>
        /// Sub types: 1 when the text contains "30", 2 when it contains "VOLL" ignoring case,
        /// otherwise 0. "30" is checked first, so it wins when both appear.
        /// </summary>
        private int GetRCDSubType(String rcdTestType)
        {
            int subType = 0;
            if (string.IsNullOrEmpty(rcdTestType))
            {
                subType = 0;
            }
            else if (rcdTestType.ToUpper().Contains("30"))
            {
                subType = 1;
            }
            else if (rcdTestType.ToUpper().Contains("VOLL"))
            {
                subType = 2;
            }
            return subType;
        }
    }
}

/*
 * Reads a PAT400 CSV export and turns it into one PAT400DeviceData holding a TestResult per data
 * row. Parse drives the loop: it checks the header row, reads the device model and serial from the
 * first data row, then has the Get helpers build the client, location, asset and test group for
 * each row. The Extract methods append visual and measurement results to the row's
 * IndividualTestResults. Parse calls Init before reading, so clients, locations and test groups
 * are shared within one file only.
 */
using Dalleno.DokuStore.DeviceDataModel.PAT400;
using Dalleno.DokuStore.DeviceDataParser.CSVReader;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalleno.DokuStore.DeviceDataParser.PAT400.CSV
{
    /// <summary>
    /// Stateful parser: the three lookup dictionaries live on the instance and are replaced at the
    /// start of every Parse call.
    /// </summary>
    public class CSVParser
    {
        /// <summary>
        /// Caches clients by name so every row naming the same client points at one Client object,
        /// whose address fields come from the first such row.
        /// </summary>
        private IDictionary<String, Client> _clientDictionary;
        /// <summary>
        /// Same caching as the client dictionary, keyed by location name; later rows with the same
        /// name but other address columns do not change the stored Location.
        /// </summary>
        private IDictionary<String, Location> _locationDictionary;
        /// <summary>
        /// Keyed by group code; the first row carrying a code fixes that TestGroup's voltage,
        /// class, description and extension lead flag.
        /// </summary>
        private IDictionary<String, TestGroup> _testGroupDictionary;

        /// <summary>
        /// Returns the parsed data even on a format error, in which case ParserErrorCode is 1 and
        /// TestResults is an empty list.
        /// </summary>
        public PAT400DeviceData Parse(String fileName)
        {
            // Must run before any Get helper, because those helpers read and write the
            // dictionaries that Init creates fresh here.
            Init();
            CsvFileReader csvFileReader = new CsvFileReader(fileName, ',');
            // One row object is passed to every ReadRow call, and each iteration reads all it
            // needs from it before the next call.
            CsvRow csvRow = new CsvRow();
            PAT400DeviceData deviceData = new PAT400DeviceData();
            deviceData.TestResults = new List<TestResult>();
            // Row counter: 0 means the header row and 1 means the first data row; it is only
            // increased for rows that are kept.
            int count = 0;
            while (csvFileReader.ReadRow(csvRow))
            {
                if (count == 0)
                {
                    // The header must have at least 111 columns for the CSVColumnIndexes lookups
                    // to be in range; a shorter header stops the loop with error code 1 and no
                    // results.
                    if (csvRow.Count < 111)
                    {
                        //unexpected csv file format
                        deviceData.ParserErrorCode = 1;
                        break;
                    }
                    count++;
                    // The header row is skipped, so it never becomes a TestResult.
                    continue;
                }

                // Model and serial number are taken only from the first data row and are not
                // checked against later rows.
                if (count == 1)
                {
                    deviceData.PATModel = csvRow[CSVColumnIndexes.PATModel];
                    deviceData.PATSerialNumber = csvRow[CSVColumnIndexes.PATSerialNumber];
                }

                TestResult testResult = new TestResult();
                // The result is added to the list before its fields are filled, so it is in the
                // list even if a later step for this row throws.
                deviceData.TestResults.Add(testResult);

                testResult.Client = GetClient(csvRow);
                testResult.Location = GetLocation(csvRow);
                testResult.Asset = GetAsset(csvRow);
                // The test group belongs to the asset, so a row with an empty asset ID keeps no
                // group even when its group code is filled.
                if (testResult.Asset != null)
                {
                    testResult.Asset.TestGroup = GetTestGroup(csvRow);
                }
                testResult.TestDateTime = GetTestDateTime(csvRow);

                // Starts an empty list for each row, so the Index values set in the Extract
                // methods count from 1 for every TestResult.
                testResult.IndividualTestResults = new List<IndividualTestResult>();
                // Visual results go first, so measurement entries always get Index values after
                // the nine visual ones.
                ExtractVisualTestResults(csvRow, testResult);
                ExtractMeasurementTestResults(csvRow, testResult);

                testResult.UserNotes = csvRow[CSVColumnIndexes.UserNotes];
                testResult.RepairCode = StringConverter.GetInt32(csvRow[CSVColumnIndexes.RepairCode]);
                testResult.TestPersonName = csvRow[CSVColumnIndexes.TestedBy];

                // The overall status compare is case-sensitive: "OK" gives 1, "Fehlgeschlagen"
                // gives 2, and any other text leaves ResultTotal unset.
                string resultTotal = csvRow[CSVColumnIndexes.TestOverallStatus];
                if (resultTotal.Equals("OK"))
                {
                    testResult.ResultTotal = 1;
                }
                else if (resultTotal.Equals("Fehlgeschlagen"))
                {
                    testResult.ResultTotal = 2;
                }
                // Only reached for data rows, which raises the counter past 1 so the model and
                // serial are not read again.
                count++;
            }
            // Reached after the last row and also after the break on a short header.
            csvFileReader.Close();
            return deviceData;
        }

        private void Init()
        {
            _clientDictionary = new Dictionary<string, Client>();
            _locationDictionary = new Dictionary<string, Location>();
            _testGroupDictionary = new Dictionary<string, TestGroup>();
        }

        /// <summary>
        /// Builds the test timestamp from two columns: the date column is parsed with
        /// Convert.ToDateTime under the current culture, and the time column, when present,
        /// replaces the time of day.
        /// </summary>
        private DateTime GetTestDateTime(CsvRow csvRow)
        {
            string dateString = csvRow[CSVColumnIndexes.TestDate];
            DateTime testDateTime = Convert.ToDateTime(dateString);
            string timeString = csvRow[CSVColumnIndexes.TestTime];
            if (!string.IsNullOrEmpty(timeString))
            {
                // Expects at least "hours:minutes"; only the first two parts are used and seconds
                // are set to 0. For example, "14:35:20" gives 14:35:00 on the parsed date.
                string[] timeParts = timeString.Split(new char[] { ':' });
                testDateTime = new DateTime(testDateTime.Year, testDateTime.Month, testDateTime.Day,
                    Convert.ToInt32(timeParts[0]), Convert.ToInt32(timeParts[1]), 0);
            }
            return testDateTime;
        }

        /// <summary>
        /// Returns null when the client name is empty; otherwise it returns the cached Client for
        /// that name, or creates one from the address columns of this row and caches it.
        /// </summary>
        private Client GetClient(CsvRow csvRow)
        {
            string clientName = csvRow[CSVColumnIndexes.ClientName];
            if (string.IsNullOrEmpty(clientName))
            {
                return null;
            }
            Client client = null;
            // On a missing key TryGetValue leaves client null, which sends control into the create
            // branch below.
            _clientDictionary.TryGetValue(clientName, out client);
            if (client == null)
            {
                client = new Client();
                client.Name = clientName;
                client.Address1 = csvRow[CSVColumnIndexes.ClientAddress1];
                client.Address2 = csvRow[CSVColumnIndexes.ClientAddress2];
                client.Address3 = csvRow[CSVColumnIndexes.ClientAddress3];
                client.Address4 = csvRow[CSVColumnIndexes.ClientAddress4];
                client.Postcode = csvRow[CSVColumnIndexes.ClientPostcode];
                _clientDictionary.Add(clientName, client);
            }

            return client;
        }

        /// <summary>
        /// Works like GetClient, but uses the location columns and the location dictionary; an
        /// empty location name gives null.
        /// </summary>
        private Location GetLocation(CsvRow csvRow)
        {
            string locationName = csvRow[CSVColumnIndexes.LocationName];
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
                location.Address1 = csvRow[CSVColumnIndexes.LocationAddress1];
                location.Address2 = csvRow[CSVColumnIndexes.LocationAddress2];
                location.Address3 = csvRow[CSVColumnIndexes.LocationAddress3];
                location.Address4 = csvRow[CSVColumnIndexes.LocationAddress4];
                location.Postcode = csvRow[CSVColumnIndexes.LocationPostcode];
                _locationDictionary.Add(locationName, location);
            }

            return location;
        }

        /// <summary>
        /// Returns null for an empty group code; otherwise it returns one shared TestGroup per
        /// code, filled from the first row that uses it.
        /// </summary>
        private TestGroup GetTestGroup(CsvRow csvRow)
        {
            string testGroupCode = csvRow[CSVColumnIndexes.GroupCode];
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
                testGroup.VoltageOutput = csvRow[CSVColumnIndexes.GroupVoltage];
                testGroup.Class = csvRow[CSVColumnIndexes.GroupClass];
                testGroup.Description = csvRow[CSVColumnIndexes.GroupDescription];
                testGroup.GroupExtensionLeadFlag = csvRow[CSVColumnIndexes.GroupExtensionLeadFlag];
                _testGroupDictionary.Add(testGroupCode, testGroup);
            }

            return testGroup;
        }

        /// <summary>
        /// Unlike clients, locations and groups, assets are not cached: every row with an asset ID
        /// gets its own new Asset, even if the ID repeats.
        /// </summary>
        private Asset GetAsset(CsvRow csvRow)
        {
            string assetID = csvRow[CSVColumnIndexes.AssetID];
            if (string.IsNullOrEmpty(assetID))
            {
                return null;
            }

            Asset asset = new Asset();
            asset.Id = assetID;
            asset.SerialNumber = csvRow[CSVColumnIndexes.AssetSerialNumber];
            string descriptionAndManufacturer = csvRow[CSVColumnIndexes.AssetDescription];
            // The description column may hold "description / manufacturer". For example, "Lamp /
            // Brand" gives Description "Lamp" and ManufacturerName "Brand"; any third part after a
            // second slash is dropped.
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
                // Without a slash the whole text, empty or not, becomes the description and
                // ManufacturerName stays unset.
                asset.Description = descriptionAndManufacturer;
            }
            asset.FuseRating = csvRow[CSVColumnIndexes.AssetFuseRating];
            asset.LoadVARating = csvRow[CSVColumnIndexes.AssetVARating];
            asset.Room = csvRow[CSVColumnIndexes.AssetRoomID];
            asset.VisualRetestFrequency = StringConverter.GetInt32(csvRow[CSVColumnIndexes.AssetVisualRetestFrequency]);
            asset.VisualRetestFrequencyUnit = csvRow[CSVColumnIndexes.AssetVisualRetestFrequencyUnit];
            asset.RetestFrequency = StringConverter.GetInt32(csvRow[CSVColumnIndexes.AssetRetestFrequency]);

            return asset;
        }

        /// <summary>
        /// Always appends nine visual entries, all with TestType "V" and TestId 1; Index runs 1 to
        /// 9 because the list is empty when Parse calls this.
        /// </summary>
        private void ExtractVisualTestResults(CsvRow csvRow, TestResult testResult)
        {
            IndividualTestResult result = null;

            result = new IndividualTestResult();
            result.TestType = "V";
            result.TestId = 1;
            // Index is the list count plus one, so it is the 1-based position of the entry in
            // IndividualTestResults.
            result.Index = testResult.IndividualTestResults.Count + 1;
            result.Name = "VisualCase";
            // The eight visual check columns are read as integers through StringConverter.GetInt32
            // rather than as OK text.
            result.Result = StringConverter.GetInt32(csvRow[CSVColumnIndexes.VisualCase]);
            testResult.IndividualTestResults.Add(result);

            result = new IndividualTestResult();
            result.TestType = "V";
            result.TestId = 1;
            result.Index = testResult.IndividualTestResults.Count + 1;
            result.Name = "VisualPlug";
            result.Result = StringConverter.GetInt32(csvRow[CSVColumnIndexes.VisualPlug]);
            testResult.IndividualTestResults.Add(result);

            result = new IndividualTestResult();
            result.TestType = "V";
            result.TestId = 1;
            result.Index = testResult.IndividualTestResults.Count + 1;
            result.Name = "VisualLead";
            result.Result = StringConverter.GetInt32(csvRow[CSVColumnIndexes.VisualLead]);
            testResult.IndividualTestResults.Add(result);

            result = new IndividualTestResult();
            result.TestType = "V";
            result.TestId = 1;
            result.Index = testResult.IndividualTestResults.Count + 1;
            result.Name = "VisualSwitch";
            result.Result = StringConverter.GetInt32(csvRow[CSVColumnIndexes.VisualSwitch]);
            testResult.IndividualTestResults.Add(result);

            result = new IndividualTestResult();
            result.TestType = "V";
            result.TestId = 1;
            result.Index = testResult.IndividualTestResults.Count + 1;
            result.Name = "VisualSocket";
            result.Result = StringConverter.GetInt32(csvRow[CSVColumnIndexes.VisualSocket]);
            testResult.IndividualTestResults.Add(result);

            result = new IndividualTestResult();
            result.TestType = "V";
            result.TestId = 1;
            result.Index = testResult.IndividualTestResults.Count + 1;
            result.Name = "VisualEnvironment";
            result.Result = StringConverter.GetInt32(csvRow[CSVColumnIndexes.VisualEnvironment]);
            testResult.IndividualTestResults.Add(result);

            result = new IndividualTestResult();
            result.TestType = "V";
            result.TestId = 1;
            result.Index = testResult.IndividualTestResults.Count + 1;
            result.Name = "VisualSuitability";
            result.Result = StringConverter.GetInt32(csvRow[CSVColumnIndexes.VisualSuitability]);
            testResult.IndividualTestResults.Add(result);

            result = new IndividualTestResult();
            result.TestType = "V";
            result.TestId = 1;
            result.Index = testResult.IndividualTestResults.Count + 1;
            result.Name = "VisualOther";
            result.Result = StringConverter.GetInt32(csvRow[CSVColumnIndexes.VisualOther]);
            testResult.IndividualTestResults.Add(result);

            // The summary visual result is text, unlike the eight checks above, so it is mapped by
            // hand.
            String resultText = csvRow[CSVColumnIndexes.VisualCheckResult];
            result = new IndividualTestResult();
            result.TestType = "V";
            result.TestId = 1;
            result.Index = testResult.IndividualTestResults.Count + 1;
            result.Name = "VisualCheckResult";
            // Empty gives 0, "OK" in any letter case gives 1, and any other text gives 2.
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
        /// Adds measurement entries in a fixed order (bond, continuity, insulation, leakage 1 and
        /// 2, VA, flash, polarity, RCD), each only when its column has data. Skipped tests leave no
        /// gap, so with no bond test the continuity entry gets Index 10.
        /// </summary>
        private void ExtractMeasurementTestResults(CsvRow csvRow, TestResult testResult)
        {
            IndividualTestResult result = null;
            String measurementText = null;
            int textResult = 0;

            // Assumes the ten bond measurement and result columns lie next to each other, so
            // adding i moves to the next pair. The first non-empty measurement wins, and its
            // matching result column gives the result.
            for (int i = 0; i < 10; i++)
            {
                measurementText = csvRow[CSVColumnIndexes.BondMeasurement1 + i];
                if (!string.IsNullOrEmpty(measurementText))
                {
                    textResult = GetResultForIndividualTestResult(csvRow[CSVColumnIndexes.BondResult1 + i]);
                    break;
                }
            }
            // If all ten bond columns are empty, measurementText holds the empty tenth value after
            // the loop, so no bond entry is added.
            if (!string.IsNullOrEmpty(measurementText))
            {
                result = new IndividualTestResult();
                result.TestType = "M";
                result.TestId = 2;
                result.Index = testResult.IndividualTestResults.Count + 1;
                result.Name = "BondTest";
                result.TestLimit = csvRow[CSVColumnIndexes.BondPassband];
                // Two checks on the bond current set SubType. For example, "20" gives 2 here and
                // is left alone below, "25" passes this block and gets 2 below, and "10" gets 1 in
                // both.
                if (csvRow[CSVColumnIndexes.BondTestCurrent].Contains("10"))
                {
                    result.SubType = 1;
                }
                else if (csvRow[CSVColumnIndexes.BondTestCurrent].Contains("20"))
                {
                    result.SubType = 2;
                }
                result.Measurement = measurementText;
                result.Result = textResult;
                String bondTestSpecialType = csvRow[CSVColumnIndexes.BondTestCurrent];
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
            // Both values are reset so nothing from the bond scan carries into the continuity
            // scan.
            measurementText = null;
            textResult = 0;
            // Same first-non-empty scan as for the bond test, over ten continuity measurement and
            // result columns.
            for (int i = 0; i < 10; i++)
            {
                measurementText = csvRow[CSVColumnIndexes.ContinuityMeasurement1 + i];
                if (!string.IsNullOrEmpty(measurementText))
                {
                    textResult = GetResultForIndividualTestResult(csvRow[CSVColumnIndexes.ContinuityResult1 + i]);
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
                result.TestLimit = csvRow[CSVColumnIndexes.ContinuityPassband];
                result.Measurement = measurementText;
                result.Result = textResult;
                testResult.IndividualTestResults.Add(result);
            }

            // The insulation entry depends on its result column being filled, not on the
            // measurement column; a test voltage of exactly "250" gives SubType 1 and "500" gives
            // 2.
            if (!string.IsNullOrEmpty(csvRow[CSVColumnIndexes.InsulationResult]))
            {
                result = new IndividualTestResult();
                result.TestType = "M";
                result.TestId = 4;
                result.Index = testResult.IndividualTestResults.Count + 1;
                result.Name = "InsulationTest";
                result.TestLimit = csvRow[CSVColumnIndexes.InsulationPassband];
                result.Measurement = csvRow[CSVColumnIndexes.InsulationMeasurement];
                result.Result = GetResultForIndividualTestResult(csvRow[CSVColumnIndexes.InsulationResult]);
                String insulationSpecialType = csvRow[CSVColumnIndexes.InsulationTestVoltage];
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

            if (!string.IsNullOrEmpty(csvRow[CSVColumnIndexes.LeakageResult1]))
            {
                result = new IndividualTestResult();
                result.TestType = "M";
                // SubType is set twice: first by GetLeakageSubType, which ignores letter case,
                // then by the case-sensitive checks below, which replace it only when they match.
                // For example, "DIFF" gets 1 from the helper and keeps it, since "Diff" is not
                // found.
                result.SubType = GetLeakageSubType(csvRow[CSVColumnIndexes.LeakageTestType1]);
                result.TestId = 5;
                result.Index = testResult.IndividualTestResults.Count + 1;
                result.Name = "LeakageTest1";
                result.TestLimit = csvRow[CSVColumnIndexes.LeakagePassband1];
                result.Measurement = csvRow[CSVColumnIndexes.LeakageMeasurement1];
                result.Result = GetResultForIndividualTestResult(csvRow[CSVColumnIndexes.LeakageResult1]);
                String leakageType = csvRow[CSVColumnIndexes.LeakageTestType1];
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

            // The second leakage test uses its own columns but the same TestId 5 and the same
            // two-step SubType logic as the first; only Name tells the two apart.
            if (!string.IsNullOrEmpty(csvRow[CSVColumnIndexes.LeakageResult2]))
            {
                result = new IndividualTestResult();
                result.TestType = "M";
                result.TestId = 5;
                result.SubType = GetLeakageSubType(csvRow[CSVColumnIndexes.LeakageTestType2]);
                result.Index = testResult.IndividualTestResults.Count + 1;
                result.Name = "LeakageTest2";
                result.TestLimit = csvRow[CSVColumnIndexes.LeakagePassband2];
                result.Measurement = csvRow[CSVColumnIndexes.LeakageMeasurement2];
                result.Result = GetResultForIndividualTestResult(csvRow[CSVColumnIndexes.LeakageResult2]);
                String leakageType = csvRow[CSVColumnIndexes.LeakageTestType2];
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

            // The VA test records limit, measurement and result but no SubType.
            if (!string.IsNullOrEmpty(csvRow[CSVColumnIndexes.VAResult]))
            {
                result = new IndividualTestResult();
                result.TestType = "M";
                result.TestId = 6;
                result.Index = testResult.IndividualTestResults.Count + 1;
                result.Name = "VATest";
                result.TestLimit = csvRow[CSVColumnIndexes.VAPassband];
                result.Measurement = csvRow[CSVColumnIndexes.VAMeasurement];
                result.Result = GetResultForIndividualTestResult(csvRow[CSVColumnIndexes.VAResult]);

                testResult.IndividualTestResults.Add(result);
            }

            // The flash test voltage must be exactly "1500" for SubType 1 or "3000" for 2; other
            // text leaves SubType unset.
            if (!string.IsNullOrEmpty(csvRow[CSVColumnIndexes.FlashResult]))
            {
                result = new IndividualTestResult();
                result.TestType = "M";
                result.TestId = 7;
                result.Index = testResult.IndividualTestResults.Count + 1;
                result.Name = "FlashTest";
                result.TestLimit = csvRow[CSVColumnIndexes.FlashPassband];
                result.Measurement = csvRow[CSVColumnIndexes.FlashMeasurement];
                result.Result = GetResultForIndividualTestResult(csvRow[CSVColumnIndexes.FlashResult]);
                String flashTestSpecialType = csvRow[CSVColumnIndexes.FlashTestVoltage];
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

            // The polarity test has no limit column; its measurement text comes from the polarity
            // test column.
            if (!string.IsNullOrEmpty(csvRow[CSVColumnIndexes.PolarityResult]))
            {
                result = new IndividualTestResult();
                result.TestType = "M";
                result.TestId = 8;
                result.Index = testResult.IndividualTestResults.Count + 1;
                result.Name = "PolarityTest";
                result.Measurement = csvRow[CSVColumnIndexes.PolarityTest];
                result.Result = GetResultForIndividualTestResult(csvRow[CSVColumnIndexes.PolarityResult]);

                testResult.IndividualTestResults.Add(result);
            }

            if (!string.IsNullOrEmpty(csvRow[CSVColumnIndexes.RCDResult]))
            {
                result = new IndividualTestResult();
                result.TestType = "M";
                result.TestId = 9;
                // As with leakage, SubType comes from GetRCDSubType first and may be replaced
                // below. For example, "voll" gets 2 from the helper and keeps it, because the
                // later check wants exactly "Voll".
                result.SubType = GetRCDSubType(csvRow[CSVColumnIndexes.RCDTestType]);
                result.Index = testResult.IndividualTestResults.Count + 1;
                result.Name = "RCDTest";
                result.TestLimit = csvRow[CSVColumnIndexes.RCDPassband];
                result.Measurement = csvRow[CSVColumnIndexes.RCDMeasurement];
                result.Result = GetResultForIndividualTestResult(csvRow[CSVColumnIndexes.RCDResult]);
                String rcdTestSpecialType = csvRow[CSVColumnIndexes.RCDTestType];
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
        /// Maps result text to 1 for "OK" in any letter case and to 2 for anything else, including
        /// "Fehlgeschlagen". Unlike the visual summary, there is no 0 case here.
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
        /// Returns 0 for empty text; otherwise it checks the upper-cased text for DIFF, then BER,
        /// then ERSATZ, and the first match decides, so text holding both "Diff" and "Ber" gives 1.
        /// No match also gives 0.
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
        /// Returns 0 for empty text, 1 when the text contains "30", and otherwise 2 when it
        /// contains "VOLL" in any letter case; "30" is checked first, so it wins when both appear.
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

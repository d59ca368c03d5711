/*
 * Reads a PAT400 SQLite database file into a PAT400DeviceData object. Parse opens the file, and
 * ReadDbData checks the Schema table's version. At 104 or above it reads the serial number and
 * model, then the test results; below that it only sets an error code. Test results are built in
 * two phases: the Load methods first read the TestGroup, Client, Location, Asset and
 * IndividualTestResult tables into dictionaries keyed by their index columns, then each TestResult
 * row is joined to them through the Get methods. Each result's list starts with nine visual
 * entries derived from a bit mask, followed by its measurement entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Text;

using Dalleno.DokuStore.DeviceDataModel.PAT400;

namespace Dalleno.DokuStore.DeviceDataParser.PAT400.DbFile
{
    /// <summary>
    /// Keeps the lookup tables of one parse in instance fields, and each GetTestResults call
    /// replaces all of them, so one instance must not run two Parse calls at the same time.
    /// </summary>
    public class DbFileParser
    {
        /// <summary>
        /// Keyed by TestResultIndex; each container holds that result's visual and measurement
        /// entries in list order. LoadIndividualTestResults fills it and GetIndividualTestResults
        /// reads it, so it must be loaded before the TestResult rows are read.
        /// </summary>
        private IDictionary<int, ITRContainer> _itrContainerDictionary;

        /// <summary>
        /// Each of these is keyed by its table's own index column. Two rows sharing a key make
        /// Dictionary.Add throw, and no catch surrounds the Load methods, so the exception leaves
        /// Parse.
        /// </summary>
        private IDictionary<int, TestGroup> _testGroupDictionary;
        /// <summary>
        /// Read by GetAsset, which links each asset's test group and location as results are built.
        /// </summary>
        private IDictionary<int, Asset> _assetDictionary;
        /// <summary>
        /// Read by GetLocation through an asset's LocationIndex.
        /// </summary>
        private IDictionary<int, Location> _locationDictionary;
        /// <summary>
        /// Read by GetClient through a location's ClientIndex.
        /// </summary>
        private IDictionary<int, Client> _clientDictionary;

        /// <summary>
        /// Builds a connection string from the file name and returns a new PAT400DeviceData filled
        /// by ReadDbData. When the version is too old, the result has ParserErrorCode set and no
        /// device or test data read.
        /// </summary>
        public PAT400DeviceData Parse(string dbFileName)
        {
            // Version=3 selects the SQLite 3 format in the System.Data.SQLite connection string;
            // the file name is inserted as it is.
            string connString = string.Format("Data Source={0};Version=3;", dbFileName);
            SQLiteConnection conn = new SQLiteConnection(connString);

            PAT400DeviceData deviceData = new PAT400DeviceData();
            ReadDbData(conn, deviceData);

            return deviceData;
        }

        /// <summary>
        /// Runs the whole read on one connection, then closes and disposes it. The version check
        /// comes first because the device and test queries run only for version 104 or higher.
        /// </summary>
        private void ReadDbData(SQLiteConnection conn, PAT400DeviceData deviceData)
        {
            try
            {
                conn.Open();
            }
            catch (Exception)
            { }

            // Example: a stored version "1.0.4" loses its dots and becomes 104, which passes;
            // "1.0.3" becomes 103 and sets InvalidFirmwareVersion. A missing row or a value that
            // doesn't parse yields 0 and also fails.
            int firmwareVersion = GetDatabaseVersion(conn);
            if (firmwareVersion >= 104)
            {
                GetDeviceInformation(conn, deviceData);
                GetTestResults(conn, deviceData);
            }
            else
            {
                // The enum is cast to int for the ParserErrorCode property; InvalidFirmwareVersion
                // has the value 1.
                deviceData.ParserErrorCode = (int)ParserErrorCode.InvalidFirmwareVersion;
            }
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Reads two name/value rows from CurrentParameters on one command by swapping CommandText.
        /// Convert.ToString turns a missing row (null) or a NULL value into an empty string, so an
        /// absent parameter gives "" rather than null.
        /// </summary>
        private void GetDeviceInformation(SQLiteConnection conn, PAT400DeviceData deviceData)
        {
            if (deviceData == null)
            {
                return;
            }

            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = conn;
            cmd.CommandText = "SELECT [Value] FROM CurrentParameters WHERE [Name] ='SerialNumber'";
            deviceData.PATSerialNumber = Convert.ToString(cmd.ExecuteScalar());

            cmd.CommandText = "SELECT [Value] FROM CurrentParameters WHERE [Name] ='Model'";
            deviceData.PATModel = Convert.ToString(cmd.ExecuteScalar());

            cmd.Dispose();
        }

        /// <summary>
        /// Returns the Schema version as an integer by removing every dot from the stored text and
        /// parsing the rest. Because only the dots are dropped, "1.10" gives 110 and compares above
        /// "1.0.4" (104).
        /// </summary>
        private int GetDatabaseVersion(SQLiteConnection conn)
        {
            int firmwareVersion = 0;

            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = conn;
            cmd.CommandText = "SELECT [Value] FROM Schema WHERE Name ='Version'";
            object result = cmd.ExecuteScalar();
            // ExecuteScalar returns null when no row matches. A NULL Value arrives as DBNull,
            // which Convert.ToString turns into "", which TryParse rejects.
            if (result!=null)
            {
                string strValue = Convert.ToString(result);
                strValue = strValue.Replace(".", "");
                // The return value of TryParse is ignored. On failure it sets firmwareVersion to 0
                // itself, which ReadDbData treats as too old.
                Int32.TryParse(strValue, out firmwareVersion);
            }

            return firmwareVersion;
        }

        /// <summary>
        /// Loads every lookup table first, then reads each TestResult row and joins it to them by
        /// index. The order among the five Load calls does not matter, since lookups happen only in
        /// the read loop below, but all of them must finish before it. Results are appended in the
        /// order the query returns them, as it has no ORDER BY.
        /// </summary>
        private void GetTestResults(SQLiteConnection conn, PAT400DeviceData deviceData)
        {
            if (deviceData == null)
            {
                return;
            }

            LoadTestGroups(conn);
            LoadClients(conn);
            LoadLocations(conn);
            LoadAssets(conn);
            LoadIndividualTestResults(conn);

            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = conn;
            cmd.CommandText = "SELECT TestResultIndex, AssetIndex, DateTime, OverallResult, RepairCode, UserNotes, UserName FROM TestResult";
            SQLiteDataReader dr = null;
            dr = cmd.ExecuteReader();
            TestResult testResult = null;
            while (dr.Read())
            {
                testResult = new TestResult();
                // Rows with a NULL TestResultIndex are dropped: the new TestResult is built but
                // never added.
                if (!dr.IsDBNull(0))
                {
                    int testResultIndex = dr.GetInt32(0);
                    // Attaches the entries grouped under this index. A result with no
                    // IndividualTestResult rows keeps whatever list TestResult starts with.
                    GetIndividualTestResults(testResultIndex, testResult);
                    if (!dr.IsDBNull(1))
                    {
                        int assetIndex = dr.GetInt32(1);
                        // Sets Asset, Location and Client on the result as far as the chain of
                        // indexes resolves; see GetAsset.
                        GetAsset(assetIndex, testResult);
                    }
                    if (!dr.IsDBNull(2))
                    {
                        // The DateTime column holds whole seconds since the Unix epoch, converted
                        // by TimeFromUnixTimestamp.
                        int unixTimestamp = dr.GetInt32(2);
                        testResult.TestDateTime = TimeFromUnixTimestamp(unixTimestamp);
                    }
                    // OverallResult and RepairCode are read with no NULL check, so every row that
                    // has a TestResultIndex is expected to carry both.
                    testResult.ResultTotal = dr.GetInt32(3);
                    testResult.RepairCode = dr.GetInt32(4);
                    if (!dr.IsDBNull(5))
                    {
                        testResult.UserNotes = dr.GetString(5);
                    }
                    if (!dr.IsDBNull(6))
                    {
                        testResult.TestPersonName = dr.GetString(6);
                    }
                    deviceData.TestResults.Add(testResult);
                }
            }
            dr.Close();
            dr.Dispose();
            cmd.Dispose();
        }

        /// <summary>
        /// Groups IndividualTestResult rows into one ITRContainer per TestResultIndex. A new
        /// container starts whenever the index changes. Grouping relies on the ORDER BY keeping
        /// each index's rows together and in IndividualTestIndex order, because an index seen again
        /// after another one would reach Dictionary.Add a second time and throw.
        /// </summary>
        private void LoadIndividualTestResults(SQLiteConnection conn)
        {
            _itrContainerDictionary = new Dictionary<int, ITRContainer>();
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = conn;
            StringBuilder cmdText = new StringBuilder();
            cmdText.Append("SELECT itr.IndividualTestIndex, itr.Measurement, itr.Number, itr.Result, itr.SubType, itr.TestLimit, itr.TestResultIndex, itr.VisualFailureCode FROM IndividualTestResult AS itr");
            cmdText.AppendFormat(" ORDER BY itr.TestResultIndex, itr.IndividualTestIndex");
            cmd.CommandText = cmdText.ToString();

            SQLiteDataReader dr = null;
            dr = cmd.ExecuteReader();
            ITRContainer itrContainer = null;
            // -1 forces a new container on the first row, provided no TestResultIndex is -1.
            int prevTestResultIndex = -1;
            // Measurement entries start at Index 10, so they follow the nine visual entries (Index
            // 1 to 9) that AddVisualTests puts first.
            int defaultIndex = 10;
            int counter = 0;
            while (dr.Read())
            {
                // The grouping key is read with no NULL check, so every row must set it.
                int testResultIndex = dr.GetInt32(6);
                if (prevTestResultIndex != testResultIndex)
                {
                    defaultIndex = 10;
                    counter = 0;
                    // Each group starts with an empty list, and AddVisualTests fills its first
                    // nine places on the group's first row.
                    itrContainer = new ITRContainer();
                    itrContainer.TestResultIndex = testResultIndex;
                    itrContainer.ITRList = new List<IndividualTestResult>();
                    _itrContainerDictionary.Add(testResultIndex, itrContainer);
                    prevTestResultIndex = testResultIndex;
                }
                int testIndex = dr.GetInt32(0);
                IndividualTestResult itr = new IndividualTestResult();
                // The first row of each test result produces the nine visual entries. If that
                // row's IndividualTestIndex is 1, its VisualFailureCode drives them. Otherwise the
                // visual checks count as skipped, and that row is read as a measurement as well.
                if (counter == 0)
                {
                    // VisualFailureCode is read only from a first row whose IndividualTestIndex is
                    // 1; this column is ignored in every other row.
                    if (testIndex == 1)
                    {
                        int visualFailureCode = dr.GetInt32(7);
                        AddVisualTests(itrContainer, visualFailureCode, false);
                    }
                    else
                    {
                        AddVisualTests(itrContainer, 0, true);
                    }
                }
                // Example: a group whose rows have IndividualTestIndex 1, 2 and 5 yields nine
                // visual entries from row 1's code, then row 2 as Index 10 and row 5 as Index 11.
                // Rows 2 and 5 alone yield nine skipped visual entries and the same two
                // measurements. A later row with index 1 is taken as a measurement.
                if (counter > 0 || testIndex != 1)
                {
                    if (!dr.IsDBNull(0))
                    {
                        itr.TestId = testIndex;
                    }
                    if (!dr.IsDBNull(1))
                    {
                        itr.Measurement = dr.GetString(1);
                    }
                    if (!dr.IsDBNull(2))
                    {
                        itr.TestRepetitionNumber = dr.GetInt32(2);
                    }
                    if (!dr.IsDBNull(3))
                    {
                        itr.Result = dr.GetInt32(3);
                    }
                    if (!dr.IsDBNull(4))
                    {
                        itr.SubType = dr.GetInt32(4);
                    }
                    if (!dr.IsDBNull(5))
                    {
                        // The en culture writes a dot as the decimal separator whatever the
                        // machine's culture, so 0.5 becomes "0.5", never "0,5".
                        itr.TestLimit = dr.GetDouble(5).ToString(new CultureInfo("en"));
                    }
                    if (!dr.IsDBNull(6))
                    {
                        itr.Index = defaultIndex;
                    }
                    itr.TestType = "M";
                    // Advances even when the Index above is not set, so numbering counts every
                    // measurement row of the group.
                    defaultIndex++;

                    // itrContainer is set here, because the first row of every group created it
                    // above.
                    itrContainer.ITRList.Add(itr);
                }

                counter++;
            }

            dr.Close();
            dr.Dispose();
            cmd.Dispose();
        }

        /// <summary>
        /// Looks up the container built by LoadIndividualTestResults and assigns its list itself,
        /// not a copy, so the result and the container share one List. The result is unchanged when
        /// testResult is null or there is no container.
        /// </summary>
        private void GetIndividualTestResults(int testResultIndex, TestResult testResult)
        {
            if (testResult == null)
            {
                return;
            }

            ITRContainer itrContainer = null;
            _itrContainerDictionary.TryGetValue(testResultIndex, out itrContainer);

            if (itrContainer != null)
            {
                testResult.IndividualTestResults = itrContainer.ITRList;
            }
        }

        /// <summary>
        /// Appends nine visual entries, each with TestId 1 and TestType "V": Index 1 to 8 are
        /// single checks and Index 9 is the summary. Results are 0 when skipped, otherwise 1 for
        /// pass and 2 for fail. Example: code 5 has bits 0 and 2 set, so checks 1 and 3 get 2, the
        /// other six get 1, and the summary gets 2.
        /// </summary>
        private void AddVisualTests(ITRContainer itrContainer, int visualFailureCode, bool visualTestsSkipped)
        {
            IndividualTestResult itr = null;

            for (int i = 1; i <= 8; i++)
            {
                itr = new IndividualTestResult();
                itr.TestId = 1;
                itr.TestType = "V";
                itr.Index = i;

                if (visualTestsSkipped)
                {
                    itr.Result = 0;
                }
                else
                {
                    itr.Result = GetResultForVisualFailureCode(visualFailureCode, i);
                }

                itrContainer.ITRList.Add(itr);
            }

            itr = new IndividualTestResult();
            itr.TestId = 1;
            itr.TestType = "V";
            itr.Index = 9;
            if (visualTestsSkipped)
            {
                // visual checks skipped
                itr.Result = 0;
            }
            else
            {
                if (visualFailureCode == 0)
                {
                    // all visual checks passed
                    itr.Result = 1;
                }
                else
                {
                    // one or more visual checks failed
                    itr.Result = 2;
                }
            }
            itrContainer.ITRList.Add(itr);
        }

        /// <summary>
        /// Masks one bit for check number index (1 to 8). AddVisualTests calls it only when the
        /// checks were not skipped.
        /// </summary>
        private int GetResultForVisualFailureCode(int visualFailureCode, int index)
        {
            // Each check is one bit: check 1 is bit 0, check 3 is bit 2 (code 4). A code with any
            // bits set gives the summary result 2.
            int result = visualFailureCode & (1 << (index - 1));
            // The masked value is the bit itself, such as 8 for check 4, so any nonzero value
            // means failed.
            if (result == 0)
            {
                // check passed
                return 1;
            }
            else
            {
                // check failed
                return 2;
            }
        }

        /// <summary>
        /// Reads every TestGroup row into _testGroupDictionary keyed by TestGroupIndex. Class and
        /// VoltageOutput are stored as decimal strings.
        /// </summary>
        private void LoadTestGroups(SQLiteConnection conn)
        {
            _testGroupDictionary = new Dictionary<int, TestGroup>();

            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = conn;
            cmd.CommandText = "SELECT Class, Description, TestGroupId, VoltageOutput, TestGroupIndex FROM TestGroup";
            SQLiteDataReader dr = null;
            dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                TestGroup testGroup = new TestGroup();
                if (!dr.IsDBNull(0))
                {
                    testGroup.Class = dr.GetInt32(0).ToString();
                }
                // Class 9 is stored as class 1 with GroupExtensionLeadFlag "1". A NULL Class
                // leaves Class unset, so this test does not match it.
                if (testGroup.Class == "9")
                {
                    testGroup.GroupExtensionLeadFlag = "1";
                    testGroup.Class = "1";
                }
                if (!dr.IsDBNull(1))
                {
                    testGroup.Description = dr.GetString(1);
                }
                if (!dr.IsDBNull(2))
                {
                    testGroup.Code = dr.GetString(2);
                }
                if (!dr.IsDBNull(3))
                {
                    testGroup.VoltageOutput = dr.GetInt32(3).ToString();
                }

                // The key is read with no NULL check.
                int testGroupIndex = dr.GetInt32(4);
                _testGroupDictionary.Add(testGroupIndex, testGroup);
            }
            dr.Close();
            dr.Dispose();
            cmd.Dispose();
        }

        /// <summary>
        /// Returns null for an index with no TestGroup row, and GetAsset then stores that null as
        /// the asset's TestGroup.
        /// </summary>
        private TestGroup GetTestGroup(int groupIndex)
        {
            TestGroup testGroup = null;
            _testGroupDictionary.TryGetValue(groupIndex, out testGroup);

            return testGroup;
        }

        /// <summary>
        /// Reads every Asset row into _assetDictionary keyed by AssetIndex. Unix-second timestamps
        /// become DateTime values, a description may carry a manufacturer after a slash, and
        /// SetRetestFrequency expands the retest code.
        /// </summary>
        private void LoadAssets(SQLiteConnection conn)
        {
            _assetDictionary = new Dictionary<int, Asset>();

            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = conn;
            cmd.CommandText = "SELECT AssetId, DateTimeAdded, Description, FuseRating, LoadVARating, LocationIndex, SerialNumber, TestGroupIndex, RoomId, RetestFrequency, AssetIndex FROM Asset";
            SQLiteDataReader dr = null;
            dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                Asset asset = new Asset();
                if (!dr.IsDBNull(0))
                {
                    asset.Id = dr.GetString(0);
                }
                if (!dr.IsDBNull(1))
                {
                    int unixTimestamp = dr.GetInt32(1);
                    asset.DateTimeAdded = TimeFromUnixTimestamp(unixTimestamp);
                }
                if (!dr.IsDBNull(2))
                {
                    string description = dr.GetString(2);
                    // "Kettle / Kitchen" gives Description "Kettle" and ManufacturerName
                    // "Kitchen". With more slashes, as in "A/B/C", only "A" and "B" are kept. A
                    // description with no slash is stored untrimmed.
                    if (description.Contains("/"))
                    {
                        string[] descriptionAndMaker = description.Split(new char[] { '/' });
                        asset.Description = descriptionAndMaker[0].Trim();
                        if (descriptionAndMaker.Length > 1)
                        {
                            asset.ManufacturerName = descriptionAndMaker[1].Trim();
                        }
                    }
                    else
                    {
                        asset.Description = description;
                    }
                }
                // Columns 3 to 7, 9 and 10 are read with no NULL check, so each Asset row must set
                // them. The two ratings become decimal strings.
                asset.FuseRating = dr.GetInt32(3).ToString();
                asset.LoadVARating = dr.GetInt32(4).ToString();
                asset.LocationIndex = dr.GetInt32(5);
                asset.SerialNumber = dr.GetString(6);
                asset.TestGroupIndex = dr.GetInt32(7);
                if (!dr.IsDBNull(8))
                {
                    asset.Room = dr.GetString(8);
                }
                int retestFrequency = dr.GetInt32(9);
                // The stored code sets RetestFrequency, VisualRetestFrequency and possibly the
                // visual unit on this asset.
                SetRetestFrequency(retestFrequency, asset);
                int assetIndex = dr.GetInt32(10);
                _assetDictionary.Add(assetIndex, asset);
            }
            dr.Close();
            dr.Dispose();
            cmd.Dispose();
        }

        /// <summary>
        /// Resolves asset to test group and asset to location to client. The test group is looked
        /// up again for every result that names this asset.
        /// </summary>
        private void GetAsset(int index, TestResult testResult)
        {
            Asset asset = null;
            _assetDictionary.TryGetValue(index, out asset);
            // An AssetIndex that has no Asset row leaves the result without asset, location and
            // client, as a NULL AssetIndex does. The same holds for a missing location in
            // GetLocation.
            if (asset == null)
            {
                return;
            }
            asset.TestGroup = GetTestGroup(asset.TestGroupIndex);

            // Runs before Asset is set. A missing location still leaves the asset on the result;
            // only Location and Client stay unset.
            GetLocation(asset.LocationIndex, testResult);
            testResult.Asset = asset;
        }

        /// <summary>
        /// Reads every Location row into _locationDictionary keyed by LocationIndex, with
        /// LocationId stored as Name. ClientIndex and the key are read with no NULL check.
        /// </summary>
        private void LoadLocations(SQLiteConnection conn)
        {
            _locationDictionary = new Dictionary<int, Location>();

            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = conn;
            cmd.CommandText = "SELECT LocationId, Address1, Address2, Address3, Address4, ClientIndex, PostCode, LocationIndex FROM Location";
            SQLiteDataReader dr = null;
            dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                Location location = new Location();
                if (!dr.IsDBNull(0))
                {
                    location.Name = dr.GetString(0);
                }
                if (!dr.IsDBNull(1))
                {
                    location.Address1 = dr.GetString(1);
                }
                if (!dr.IsDBNull(2))
                {
                    location.Address2 = dr.GetString(2);
                }
                if (!dr.IsDBNull(3))
                {
                    location.Address3 = dr.GetString(3);
                }
                if (!dr.IsDBNull(4))
                {
                    location.Address4 = dr.GetString(4);
                }
                location.ClientIndex = dr.GetInt32(5);
                if (!dr.IsDBNull(6))
                {
                    location.Postcode = dr.GetString(6);
                }
                int locationIndex = dr.GetInt32(7);
                _locationDictionary.Add(locationIndex, location);
            }
            dr.Close();
            dr.Dispose();
            cmd.Dispose();
        }

        /// <summary>
        /// Sets Client before Location. An unknown ClientIndex gives a null Client while Location
        /// is still set.
        /// </summary>
        private void GetLocation(int locationIndex, TestResult testResult)
        {
            Location location = null;
            _locationDictionary.TryGetValue(locationIndex, out location);
            if (location == null)
            {
                return;
            }
            testResult.Client = GetClient(location.ClientIndex);

            testResult.Location = location;
        }

        /// <summary>
        /// Reads every Client row into _clientDictionary keyed by ClientIndex, with ClientId stored
        /// as Name. Only the key is read with no NULL check.
        /// </summary>
        private void LoadClients(SQLiteConnection conn)
        {
            _clientDictionary = new Dictionary<int, Client>();

            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = conn;
            cmd.CommandText = "SELECT ClientId, Address1, Address2, Address3, Address4, PostCode, ClientIndex FROM Client";
            SQLiteDataReader dr = null;
            dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                Client client = new Client();
                if (!dr.IsDBNull(0))
                {
                    client.Name = dr.GetString(0);
                }
                if (!dr.IsDBNull(1))
                {
                    client.Address1 = dr.GetString(1);
                }
                if (!dr.IsDBNull(2))
                {
                    client.Address2 = dr.GetString(2);
                }
                if (!dr.IsDBNull(3))
                {
                    client.Address3 = dr.GetString(3);
                }
                if (!dr.IsDBNull(4))
                {
                    client.Address4 = dr.GetString(4);
                }
                if (!dr.IsDBNull(5))
                {
                    client.Postcode = dr.GetString(5);
                }
                int clientIndex = dr.GetInt32(6);
                _clientDictionary.Add(clientIndex, client);
            }
            dr.Close();
            dr.Dispose();
            cmd.Dispose();
        }

        /// <summary>
        /// Returns null for an index with no Client row.
        /// </summary>
        private Client GetClient(int clientIndex)
        {
            Client client = null;
            _clientDictionary.TryGetValue(clientIndex, out client);
            return client;
        }

        /// <summary>
        /// Counts whole seconds from the 1970 epoch start and adds them as 100-nanosecond ticks.
        /// Example: 86400 s × 10,000,000 gives 864,000,000,000 ticks, one day later. The result's
        /// Kind is Unspecified and no time zone is applied.
        /// </summary>
        private static DateTime TimeFromUnixTimestamp(int unixTimestamp)
        {
            DateTime dt = new DateTime(1970, 1, 1);
            // The long literal makes the product long. An int product would overflow for anything
            // above 214 seconds.
            long ticks = unixTimestamp * 10000000L;
            return new DateTime(dt.Ticks + ticks);
        }

        /// <summary>
        /// Expands a stored retest code. Codes up to 200 are used directly for both frequencies
        /// with unit "M". Codes 201 to 228 take a pair from the switch, and 201 to 207 also set the
        /// visual unit to "W", while 208 to 228 leave the unit unchanged. Codes above 228 change
        /// nothing.
        /// </summary>
        private void SetRetestFrequency(int frequency, Asset asset)
        {
            // Zero and negative codes take this branch too.
            if (frequency <= 200)
            {
                asset.RetestFrequency = frequency;
                asset.VisualRetestFrequency = frequency;
                asset.VisualRetestFrequencyUnit = "M";
            }
            else if (frequency > 200 && frequency < 208)
            {
                asset.VisualRetestFrequencyUnit = "W";
            }

            // Codes up to 200 match no case. Example: 216 gives RetestFrequency 12 and
            // VisualRetestFrequency 3 with the unit unchanged, while 205 gives 12 and 1 with unit
            // "W".
            switch (frequency)
            {
                case 201:
                    {
                        asset.RetestFrequency = 1;
                        asset.VisualRetestFrequency = 1;
                        break;
                    }
                case 202:
                    {
                        asset.RetestFrequency = 3;
                        asset.VisualRetestFrequency = 1;
                        break;
                    }
                case 203:
                    {
                        asset.RetestFrequency = 4;
                        asset.VisualRetestFrequency = 1;
                        break;
                    }
                case 204:
                    {
                        asset.RetestFrequency = 6;
                        asset.VisualRetestFrequency = 1;
                        break;
                    }
                case 205:
                    {
                        asset.RetestFrequency = 12;
                        asset.VisualRetestFrequency = 1;
                        break;
                    }
                case 206:
                    {
                        asset.RetestFrequency = 24;
                        asset.VisualRetestFrequency = 1;
                        break;
                    }
                case 207:
                    {
                        asset.RetestFrequency = 48;
                        asset.VisualRetestFrequency = 1;
                        break;
                    }
                // Codes 208 to 213 repeat the pairs of 202 to 207, but because they lie outside
                // 201 to 207 they leave the visual unit unchanged.
                case 208:
                    {
                        asset.RetestFrequency = 3;
                        asset.VisualRetestFrequency = 1;
                        break;
                    }
                case 209:
                    {
                        asset.RetestFrequency = 4;
                        asset.VisualRetestFrequency = 1;
                        break;
                    }
                case 210:
                    {
                        asset.RetestFrequency = 6;
                        asset.VisualRetestFrequency = 1;
                        break;
                    }
                case 211:
                    {
                        asset.RetestFrequency = 12;
                        asset.VisualRetestFrequency = 1;
                        break;
                    }
                case 212:
                    {
                        asset.RetestFrequency = 24;
                        asset.VisualRetestFrequency = 1;
                        break;
                    }
                case 213:
                    {
                        asset.RetestFrequency = 48;
                        asset.VisualRetestFrequency = 1;
                        break;
                    }
                // From here VisualRetestFrequency rises in steps: 3 for 214 to 218, 4 for 219 to
                // 222, 6 for 223 to 225, 12 for 226 and 227, and 24 for 228.
                case 214:
                    {
                        asset.RetestFrequency = 4;
                        asset.VisualRetestFrequency = 3;
                        break;
                    }
                case 215:
                    {
                        asset.RetestFrequency = 6;
                        asset.VisualRetestFrequency = 3;
                        break;
                    }
                case 216:
                    {
                        asset.RetestFrequency = 12;
                        asset.VisualRetestFrequency = 3;
                        break;
                    }
                case 217:
                    {
                        asset.RetestFrequency = 24;
                        asset.VisualRetestFrequency = 3;
                        break;
                    }
                case 218:
                    {
                        asset.RetestFrequency = 48;
                        asset.VisualRetestFrequency = 3;
                        break;
                    }
                case 219:
                    {
                        asset.RetestFrequency = 6;
                        asset.VisualRetestFrequency = 4;
                        break;
                    }
                case 220:
                    {
                        asset.RetestFrequency = 12;
                        asset.VisualRetestFrequency = 4;
                        break;
                    }
                case 221:
                    {
                        asset.RetestFrequency = 24;
                        asset.VisualRetestFrequency = 4;
                        break;
                    }
                case 222:
                    {
                        asset.RetestFrequency = 48;
                        asset.VisualRetestFrequency = 4;
                        break;
                    }
                case 223:
                    {
                        asset.RetestFrequency = 12;
                        asset.VisualRetestFrequency = 6;
                        break;
                    }
                case 224:
                    {
                        asset.RetestFrequency = 24;
                        asset.VisualRetestFrequency = 6;
                        break;
                    }
                case 225:
                    {
                        asset.RetestFrequency = 48;
                        asset.VisualRetestFrequency = 6;
                        break;
                    }
                case 226:
                    {
                        asset.RetestFrequency = 24;
                        asset.VisualRetestFrequency = 12;
                        break;
                    }
                case 227:
                    {
                        asset.RetestFrequency = 48;
                        asset.VisualRetestFrequency = 12;
                        break;
                    }
                case 228:
                    {
                        asset.RetestFrequency = 48;
                        asset.VisualRetestFrequency = 24;
                        break;
                    }
            }
        }
    }
}

/*
 * Checks PAT400ReportGenerator.CreateReport against four hand-built tester results covering two
 * customers and two testers, with each test inside its own TestDatabase. SaveMasterData stores a
 * service provider, one customer and one tester with a signature. As a result, results for
 * Bäckerei Schulz and Müller find database rows, while Metzgerei Wolf and Schmidt do not. Tests
 * that skip SaveMasterData check what the report takes from the tester data alone. AssetIds
 * reduces a report to the order and set of its results.
 */
using System;
using System.Data;
using System.Linq;
using Dalleno.DokuStore.DAL;
using Dalleno.DokuStore.DeviceDataModel.PAT400;
using Dalleno.DokuStore.Model;
using Dalleno.DokuStore.ReportGeneration.PAT400;
using Xunit;
using Report = Dalleno.DokuStore.ReportModel.PAT400;

namespace Dalleno.DokuStore.Tests
{
    /// <summary>
    /// PAT400ReportGenerator.CreateReport on tester data with master data from a fresh database.
    /// </summary>
    public class PAT400ReportGeneratorTests
    {
        /// <summary>
        /// Stored with tester Müller and compared against the report, so any non-empty array
        /// serves; Assert.Equal compares the two arrays element by element.
        /// </summary>
        private static readonly byte[] Signature = new byte[] { 9, 8, 7 };

        /// <summary>
        /// Every result gets a retest frequency of 12 and the same two individual tests: a visual
        /// test of type V and a type M measurement with subtype 2, whose value and limit use
        /// decimal points.
        /// </summary>
        private static TestResult NewResult(string assetId, string client, string location, string room, string tester, DateTime date, int total)
        {
            TestResult result = new TestResult();
            result.Asset = new Asset { Id = assetId, Room = room, RetestFrequency = 12 };
            result.Client = new Client { Name = client };
            result.Location = new Location { Name = location };
            result.TestPersonName = tester;
            result.TestDateTime = date;
            result.ResultTotal = total;
            result.IndividualTestResults.Add(new IndividualTestResult { TestType = "V", TestId = 1, Index = 1, Result = 1 });
            result.IndividualTestResults.Add(new IndividualTestResult { TestType = "M", TestId = 2, SubType = 2, Index = 10, Result = 1, Measurement = "0.07", TestLimit = "0.3" });
            return result;
        }

        /// <summary>
        /// Four results in fixed order: A1 and A2 for Bäckerei Schulz, A3 and A4 for Metzgerei
        /// Wolf. Only A2 has a total other than 1, A1 and A3 share tester Müller and room R1, and
        /// A4 is in room R3.
        /// </summary>
        private static PAT400DeviceData NewDeviceData()
        {
            PAT400DeviceData data = new PAT400DeviceData { PATModel = "PAT400", PATSerialNumber = "PAT-4711" };
            data.TestResults.Add(NewResult("A1", "Bäckerei Schulz", "Filiale Nord", "R1", "Müller", new DateTime(2024, 3, 1, 8, 0, 0), 1));
            data.TestResults.Add(NewResult("A2", "Bäckerei Schulz", "Filiale Süd", "R2", "Schmidt", new DateTime(2024, 3, 28, 14, 5, 0), 2));
            data.TestResults.Add(NewResult("A3", "Metzgerei Wolf", "Laden", "R1", "Müller", new DateTime(2024, 2, 28, 10, 0, 0), 1));
            data.TestResults.Add(NewResult("A4", "Metzgerei Wolf", "Laden", "R3", "Schmidt", new DateTime(2024, 3, 29, 9, 0, 0), 1));
            return data;
        }

        /// <summary>
        /// Saves the provider that becomes report.MyData, the customer Bäckerei Schulz and tester
        /// Müller with Signature; Schmidt and Metzgerei Wolf stay unknown to the database.
        /// </summary>
        private static void SaveMasterData()
        {
            CompanyDAL.Save(new Company { Name = "Elektro Meier", ClassId = ECompanyClass.ServiceProvider });
            CompanyDAL.Save(DALTests.NewCustomer("Bäckerei Schulz"));
            using (IDbConnection conn = DbProvider.Instance.GetConnection())
            {
                conn.Open();
                PersonDAL.Save(new Person { Name = "Müller", ClassId = EPersonClass.Tester, SignatureImage = Signature }, conn);
            }
        }

        /// <summary>
        /// Dereferences each result's Asset, so it throws NullReferenceException on a report that
        /// still holds a result without an asset.
        /// </summary>
        private static string[] AssetIds(Report.PAT400Report report)
        {
            return report.TestResults.Select(r => r.Asset.Id).ToArray();
        }

        [Fact]
        public void CreateReport_WithoutFilter_KeepsAllResultsWithMasterDataAndReportTexts()
        {
            using (new TestDatabase())
            {
                SaveMasterData();

                // An empty parameter sets no filter, so all four results must come back in input
                // order.
                Report.PAT400Report report = new PAT400ReportGenerator().CreateReport(NewDeviceData(), new PAT400ReportParameter());

                Assert.Equal(new[] { "A1", "A2", "A3", "A4" }, AssetIds(report));
                Assert.Equal("PAT-4711", report.PATSerialNumber);
                Assert.Equal("Elektro Meier", report.MyData.Name);

                Report.TestResult first = report.TestResults[0];
                // Only Bäckerei Schulz was saved, so A1 carries the customer number of the
                // customer from DALTests.NewCustomer, while A3 of Metzgerei Wolf gets none.
                Assert.Equal("4711", first.Client.CustomerNo);
                Assert.Null(report.TestResults[2].Client.CustomerNo);
                // A1 was tested by Müller, whose row holds the signature; A2's tester Schmidt has
                // no row, so that result shows the text that the document is valid without
                // signature.
                Assert.Equal(Signature, first.SignatureImage);
                Assert.False(first.ShowDocumentValidWithoutSignatureText);
                Assert.True(report.TestResults[1].ShowDocumentValidWithoutSignatureText);
                // The protocol number joins asset id and test date: A1 tested on 2024-03-01 gives
                // A1-20240301.
                Assert.Equal("A1-20240301", first.ProtocolNo);
                // Test time plus the 12-month retest frequency: 2024-03-01 08:00 becomes
                // 2025-03-01 08:00.
                Assert.Equal(new DateTime(2025, 3, 1, 8, 0, 0), first.Asset.NextTestDateTime);
                // ResultTotal 1 gives Bestanden; A2's total of 2 gives the repair text.
                Assert.Equal("Bestanden", first.ResultTotalText);
                Assert.Equal("Fehlerhaft, Reparatur erforderlich!", report.TestResults[1].ResultTotalText);

                // The visual test has no measured value, so its passed result is shown as Ja.
                Report.IndividualTestResult visual = first.IndividualTestResults[0];
                Assert.Equal("Sichtprüfung Gehäuse", visual.Name);
                Assert.Equal("Ja", visual.Measurement);
                Assert.True(visual.ResultOk);
                // The type M test with subtype 2 gets the 25A test parameter and the unit Ohm next
                // to its name.
                Report.IndividualTestResult bond = first.IndividualTestResults[1];
                Assert.Equal("HS Schutzleiter-Messung (Ohm)", bond.Name);
                Assert.Equal("25A", bond.TestParameter);
                Assert.Equal("Ohm", bond.Unit);
                // German culture: decimal comma.
                Assert.Equal("0,07", bond.Measurement);
                // The limit is converted to the decimal comma in the same way as the measurement.
                Assert.Equal("0,3", bond.TestLimit);
                Assert.True(bond.ResultOk);
            }
        }

        [Fact]
        public void CreateReport_ClientNotInDatabase_KeepsPostcodeFromTester()
        {
            // No master data is saved, so no client is found in the database and the report client
            // must come from the tester's client.
            using (new TestDatabase())
            {
                PAT400DeviceData data = NewDeviceData();
                // A postcode on the tester's client must reappear as ZipCode on the report client.
                data.TestResults[2].Client.Postcode = "70173";

                Report.PAT400Report report = new PAT400ReportGenerator().CreateReport(data, new PAT400ReportParameter());

                Assert.Equal("70173", report.TestResults[2].Client.ZipCode);
            }
        }

        [Fact]
        public void CreateReport_CustomerAndInspectorFilter_SetReportClientAndTesterFromDatabase()
        {
            using (new TestDatabase())
            {
                SaveMasterData();
                // A1 is the only Bäckerei Schulz result tested by Müller; A2 of the same customer
                // was tested by Schmidt.
                PAT400ReportParameter parameter = new PAT400ReportParameter { CustomerFilter = "Bäckerei Schulz", TestPersonFilter = "Müller" };

                Report.PAT400Report report = new PAT400ReportGenerator().CreateReport(NewDeviceData(), parameter);

                Assert.Equal(new[] { "A1" }, AssetIds(report));
                // With customer and tester filters, the report itself carries the database client
                // and tester, including the signature, so the report-level signature text is off.
                Assert.Equal("4711", report.Client.CustomerNo);
                Assert.Equal("Müller", report.TestPerson.Name);
                Assert.Equal(Signature, report.TestPerson.SignatureImage);
                Assert.False(report.ShowDocumentValidWithoutSignatureText);
            }
        }

        [Fact]
        public void CreateReport_ResultWithoutAssetRow_IsKeptAndNoCustomerLocationOrRoomMatchesIt()
        {
            using (new TestDatabase())
            {
                PAT400DeviceData data = NewDeviceData();
                // As the .DB parser leaves a result whose asset index has no Asset row.
                TestResult orphan = NewResult(null, null, null, null, "Müller", new DateTime(2024, 3, 2), 1);
                // NewResult always builds an asset, a client and a location, so they are nulled
                // afterwards to leave only the tester and the date.
                orphan.Asset = null;
                orphan.Client = null;
                orphan.Location = null;
                data.TestResults.Add(orphan);

                Report.PAT400Report report = new PAT400ReportGenerator().CreateReport(data, new PAT400ReportParameter());
                // Without a filter, the orphan is kept as the fifth result; Count and the index
                // are used because AssetIds would throw on its null Asset.
                Assert.Equal(5, report.TestResults.Count);
                Assert.Null(report.TestResults[4].Asset);

                // Filtering by customer, location and room must skip the orphan without failing on
                // its null references, and must also drop A4, which is in room R3.
                PAT400ReportParameter parameter = new PAT400ReportParameter { CustomerFilter = "Metzgerei Wolf", LocationFilter = "Laden", RoomIDFilter = "R1" };
                Assert.Equal(new[] { "A3" }, AssetIds(new PAT400ReportGenerator().CreateReport(data, parameter)));
            }
        }

        [Fact]
        public void CreateReport_TwiceFromSameDeviceData_BuildsBothAndLeavesDataUnchanged()
        {
            using (new TestDatabase())
            {
                PAT400DeviceData data = NewDeviceData();
                PAT400ReportGenerator generator = new PAT400ReportGenerator();

                // The filtered call runs first; if it removed results from data, the unfiltered
                // call afterwards would see fewer than four.
                Report.PAT400Report filtered = generator.CreateReport(data, new PAT400ReportParameter { NotPassedOnly = true });
                Report.PAT400Report all = generator.CreateReport(data, new PAT400ReportParameter());

                // Only A2 has a total other than 1, so it alone is not passed.
                Assert.Single(filtered.TestResults);
                Assert.Equal(4, all.TestResults.Count);
                // The report shows a decimal comma while the device data still holds 0.07, so the
                // reformatting works on report objects and leaves the input as it was.
                Assert.Equal("0,07", all.TestResults[1].IndividualTestResults[1].Measurement);
                Assert.Equal(4, data.TestResults.Count);
                Assert.Equal("0.07", data.TestResults[1].IndividualTestResults[1].Measurement);
            }
        }
    }
}

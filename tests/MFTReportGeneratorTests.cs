/*
 * Builds reports from seven shared test blocks and checks them against a project saved to the test
 * database. MFTReportGenerator.CreateReport turns device data and an MFTReportParameter into a
 * tree of jobs, distributions and circuits. It takes names and the wire from the parameter's
 * project and writes measured values and test names in German. Its five filters, where -1 means no
 * filter, drop tests and any node left empty. Other tests call one generator several times to show
 * that a run leaves nothing behind for the next, and map report attributes into numbered slots.
 * MFTProjectReportGenerator lists the structure of a project read back from the database, with
 * index labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalleno.DokuStore.DAL;
using Dalleno.DokuStore.DeviceDataModel.MFT;
using Dalleno.DokuStore.Model;
using Dalleno.DokuStore.ReportGeneration;
using Dalleno.DokuStore.ReportGeneration.MFT;
using Dalleno.DokuStore.ReportModel.MFT;
using Xunit;

namespace Dalleno.DokuStore.Tests
{
    /// <summary>
    /// MFTReportGenerator on a parsed .asc file with the installation tree from the database, and
    /// MFTProjectReportGenerator on a project read back from the database.
    /// </summary>
    public class MFTReportGeneratorTests
    {
        /// <summary>
        /// Seven tests: job 1 has board 1 with circuit 1 (tests 1 and 2) and circuit 2 (tests 3 and
        /// 4), plus board 2 circuit 1 (test 5); job 2 has board 1 circuit 1 (tests 6 and 7). The
        /// filter rows below follow from this layout.
        /// </summary>
        private const string AscBlocks =
            "Job: 1\nTest Number: 1\nBoard Number: 1\nCircuit Number: 1\nTest Type: Voltage\nPhase: 1\nMeasured Voltage L-E: 231.4\n\n" +
            "Job: 1\nTest Number: 2\nBoard Number: 1\nCircuit Number: 1\nTest Type: Insulation\nWire: L-PE\nPhase: 1\nSet Voltage: 500\nMeasured Resistance: >999000000\n\n" +
            "Job: 1\nTest Number: 3\nBoard Number: 1\nCircuit Number: 2\nTest Type: Continuity\nWire: PE\nPhase: 1\nMeasured Resistance: 0.45\n\n" +
            "Job: 1\nTest Number: 4\nBoard Number: 1\nCircuit Number: 2\nTest Type: Earth, 3 Pole\nMeasured Resistance: 23.60\nVoltage Limit: 50\n\n" +
            "Job: 1\nTest Number: 5\nBoard Number: 2\nCircuit Number: 1\nTest Type: Loop L-PE no trip\nWire: L-PE\nPhase: 2\nMeasured Resistance: 0.74\nPFC: 311\n\n" +
            "Job: 2\nTest Number: 6\nBoard Number: 1\nCircuit Number: 1\nTest Type: RCD Trip Time x1 0 degrees\nPhase: 1\nRCD Rating: 0.03\nMeasured Time: 24.8\nContact Voltage: 1.4\n\n" +
            "Job: 2\nTest Number: 7\nBoard Number: 1\nCircuit Number: 1\nTest Type: Earth, 2 Pole\nMeasured Resistance: 12.5\nVoltage Limit: 50\n";

        /// <summary>
        /// Sets every filter to -1 so that all tests reach the report; each call builds a new
        /// object because tests change its fields afterwards.
        /// </summary>
        private static MFTReportParameter NoFilter()
        {
            return new MFTReportParameter { FilterJob = -1, FilterDistribution = -1, FilterCircuit = -1, FilterTestNoStart = -1, FilterTestNoEnd = -1 };
        }

        private static IEnumerable<Circuit> Circuits(MFTReport report)
        {
            // Flattens the report into its circuits in report order: job, then distribution, then
            // circuit.
            return report.Jobs.SelectMany(j => j.Distributions).SelectMany(d => d.Circuits);
        }

        /// <summary>
        /// Saves a customer with one project holding NewJobTree(1, 1, 2); the report test finds
        /// database names only at job 1, distribution 1 and circuit 2, which the blocks all
        /// contain. The job's wire is the first German wire catalog item.
        /// </summary>
        private static Project SaveProject()
        {
            Company customer = DALTests.NewCustomer("Bäckerei Schulz");
            Project project = new Project { Name = "Neubau", LocationName = "Nordweg 5" };
            MFTJob job = DALTests.NewJobTree(1, 1, 2);
            job.WireItemId = SystemCatalogItemDAL.GetByCatalogId(ESystemCatalogID.Wire, LanguageID.German)[0].Id;
            project.Jobs.Add(job);
            customer.Projects.Add(project);
            CompanyDAL.Save(customer);
            return project;
        }

        [Fact]
        public void CreateReport_ParsedFile_BuildsJobDistributionCircuitTreeWithDatabaseNames()
        {
            using (new TestDatabase())
            {
                Project project = SaveProject();
                Company customer = CompanyDAL.GetByCustomerByName("Bäckerei Schulz");
                MFTReportParameter parameter = NoFilter();
                // The project object from SaveProject supplies the names; the customer is the copy
                // read back by name.
                parameter.Project = project;
                parameter.Customer = customer;
                parameter.TestPerson = new Person { Name = "Müller" };
                // ProtocolNo ends in -17, built from this counter.
                parameter.ProtocolNoCounter = 17;
                MFTDeviceData data = MFTParserTests.Parse(MFTParserTests.Header + AscBlocks);

                MFTReport report = new MFTReportGenerator().CreateReport(data, parameter);

                Assert.Equal("MFT1835", report.MFTModel);
                Assert.EndsWith("-17", report.ProtocolNo);
                Assert.Equal("Bäckerei Schulz", report.Customer.Name);
                Assert.Equal("Neubau", report.Project.Name);
                Assert.Equal("Müller", report.TestPerson.Name);
                // Job 2 of the file has no counterpart in the project, so it still appears in the
                // tree but its Name stays null.
                Assert.Equal(new[] { 1, 2 }, report.Jobs.Select(j => j.Index).ToArray());
                Job job = report.Jobs[0];
                Assert.Equal("Hauptverteilung", job.Name);
                Assert.Equal("NYM-J 3x1,5", job.Wire);
                Assert.Null(report.Jobs[1].Name);
                Assert.Equal(new[] { 1, 2 }, job.Distributions.Select(d => d.Index).ToArray());
                Assert.Equal("Keller", job.Distributions[0].Name);
                Assert.Equal(new[] { 1, 2 }, job.Distributions[0].Circuits.Select(c => c.Index).ToArray());
                // Circuit 1 has no database entry and so stays unnamed, while circuit 2 is named.
                Assert.Null(job.Distributions[0].Circuits[0].Name);
                Assert.Equal("Licht", job.Distributions[0].Circuits[1].Name);

                List<ReportModel.MFT.TestResult> first = job.Distributions[0].Circuits[0].TestResults;
                Assert.Equal(new[] { "Spannung", "Isolationswiderstand" }, first.Select(t => t.TestName).ToArray());
                // The raw >999000000 becomes >999 MOhm: the value is divided by 1,000,000 and the
                // comparison sign kept.
                Assert.Equal(">999 MOhm", first[1].MeasuredValue);
                List<ReportModel.MFT.TestResult> second = job.Distributions[0].Circuits[1].TestResults;
                // 0.45 is written with a decimal comma and the unit Ohm.
                Assert.Equal("0,45 Ohm", second[0].MeasuredValue);
                Assert.Equal("Erdungswiderstand, 3-polig", second[1].TestName);
                ReportModel.MFT.TestResult rcd = report.Jobs[1].Distributions[0].Circuits[0].TestResults[0];
                Assert.Equal("RCD Auslösezeit x1 0 °", rcd.TestName);
                // The rating of 0.03 is shown as 30 mA and phase 1 as L 1.
                Assert.Equal("RCD Nennwert:30 mA, L 1", rcd.TestParameter);
                // 23.60 from test 4 is chosen over 12.5 from test 7; the comparison is to three
                // decimal places.
                Assert.Equal(23.6, report.MaxEarthResistance, 3);
            }
        }

        /// <summary>
        /// Row 2 (job 1, board 1) keeps tests 1 to 4; row 3 adds circuit 2 and keeps 3 and 4; row 4
        /// keeps circuit 1 across all jobs and boards, giving 1, 2, 5, 6 and 7; row 5 keeps test
        /// numbers 2 to 4, both ends included.
        /// </summary>
        [Theory]
        [InlineData(1, -1, -1, -1, -1, new[] { 1, 2, 3, 4, 5 })]
        [InlineData(1, 1, -1, -1, -1, new[] { 1, 2, 3, 4 })]
        [InlineData(1, 1, 2, -1, -1, new[] { 3, 4 })]
        [InlineData(-1, -1, 1, -1, -1, new[] { 1, 2, 5, 6, 7 })]
        [InlineData(-1, -1, -1, 2, 4, new[] { 2, 3, 4 })]
        public void CreateReport_JobBoardCircuitAndTestNumberFilters_KeepOnlyMatchingTests(int job, int board, int circuit, int testNoStart, int testNoEnd, int[] expectedTests)
        {
            using (new TestDatabase())
            {
                MFTReportParameter parameter = new MFTReportParameter
                {
                    FilterJob = job,
                    FilterDistribution = board,
                    FilterCircuit = circuit,
                    FilterTestNoStart = testNoStart,
                    FilterTestNoEnd = testNoEnd
                };
                MFTDeviceData data = MFTParserTests.Parse(MFTParserTests.Header + AscBlocks);

                MFTReport report = new MFTReportGenerator().CreateReport(data, parameter);

                // TestIndex carries the file's test number, so the flattened order must equal
                // expectedTests.
                Assert.Equal(expectedTests, Circuits(report).SelectMany(c => c.TestResults).Select(t => t.TestIndex).ToArray());
                // Nodes left without tests are removed.
                Assert.All(Circuits(report), c => Assert.NotEmpty(c.TestResults));
            }
        }

        [Fact]
        public void CreateReport_TwiceFromSameDeviceData_GivesTheSameValues()
        {
            using (new TestDatabase())
            {
                MFTDeviceData data = MFTParserTests.Parse(MFTParserTests.Header + AscBlocks);
                MFTReportGenerator generator = new MFTReportGenerator();

                // A job-2-only run comes between two unfiltered runs on the same data object; the
                // insulation value and the earth maximum must come out the same both times, so no
                // run may alter the data or keep state for the next.
                MFTReport first = generator.CreateReport(data, NoFilter());
                MFTReportParameter onlyJob2 = NoFilter();
                onlyJob2.FilterJob = 2;
                generator.CreateReport(data, onlyJob2);
                MFTReport again = generator.CreateReport(data, NoFilter());

                Assert.Equal(">999 MOhm", Circuits(first).First().TestResults[1].MeasuredValue);
                Assert.Equal(">999 MOhm", Circuits(again).First().TestResults[1].MeasuredValue);
                Assert.Equal(first.MaxEarthResistance, again.MaxEarthResistance);
            }
        }

        [Fact]
        public void CreateReport_SecondReportWithoutProjectOrCustomer_ShowsNoNamesOfTheFirst()
        {
            using (new TestDatabase())
            {
                MFTDeviceData data = MFTParserTests.Parse(MFTParserTests.Header + AscBlocks);
                MFTReportGenerator generator = new MFTReportGenerator();
                MFTReportParameter withProject = NoFilter();
                withProject.Project = SaveProject();
                // The first run, with a project, fills in the names; the second, without one, must
                // not show them again.
                Assert.Equal("Hauptverteilung", generator.CreateReport(data, withProject).Jobs[0].Name);

                MFTReport again = generator.CreateReport(data, NoFilter());

                Assert.Null(again.Jobs[0].Name);
                Assert.Null(again.Jobs[0].Distributions[0].Name);
                Assert.All(Circuits(again), c => Assert.Null(c.Name));
            }
        }

        [Fact]
        public void CreateReport_Attributes_FillSlotsByIndexAndCheckState()
        {
            using (new TestDatabase())
            {
                MFTReportParameter parameter = NoFilter();
                // Only the checked norm with Index 2 appears, and it lands in slot 1 while slot 2
                // stays null, so norm slots are filled from checked entries in order, not by
                // Index.
                parameter.TestNormAttributes = new List<MFTReportAttribute>
                {
                    new MFTReportAttribute(EMFTReportAttributeType.TestNorm) { Index = 1, DisplayText = "DIN VDE 0100-600", CheckState = 0 },
                    new MFTReportAttribute(EMFTReportAttributeType.TestNorm) { Index = 2, DisplayText = "DIN VDE 0105-100", CheckState = 1 }
                };
                // Visual attributes go by Index: 3 with CheckState 1 sets OK, 16 with 0 sets
                // NotOK, and 1 with -1 sets neither flag.
                parameter.VisualTestAttributes = new List<MFTReportAttribute>
                {
                    new MFTReportAttribute(EMFTReportAttributeType.VisualTest) { Index = 3, DisplayText = "Brandabschottungen", CheckState = 1 },
                    new MFTReportAttribute(EMFTReportAttributeType.VisualTest) { Index = 16, DisplayText = "Dokumentation", CheckState = 0 },
                    new MFTReportAttribute(EMFTReportAttributeType.VisualTest) { Index = 1, DisplayText = "Auswahl", CheckState = -1 }
                };

                // Empty device data keeps parsed results out of the attribute mapping.
                MFTReport report = new MFTReportGenerator().CreateReport(new MFTDeviceData(), parameter);

                Assert.Equal("DIN VDE 0105-100", report.TestNormText1);
                Assert.True(report.TestNormChecked1);
                Assert.Null(report.TestNormText2);
                VisualTestAttributes visual = report.VisualTestAttributes;
                Assert.Equal("Brandabschottungen", visual.VisualTestAttributeName3);
                Assert.True(visual.VisualTestAttribute3_OK);
                Assert.False(visual.VisualTestAttribute3_NotOK);
                Assert.Equal("Dokumentation", visual.VisualTestAttributeName16);
                Assert.True(visual.VisualTestAttribute16_NotOK);
                Assert.False(visual.VisualTestAttribute1_OK);
                Assert.False(visual.VisualTestAttribute1_NotOK);
            }
        }

        [Fact]
        public void ProjectReport_CreateReport_ListsJobsDistributionsAndCircuitsWithIndexLabels()
        {
            using (new TestDatabase())
            {
                // The service-provider company comes back as the report's MyData, separate from
                // the customer.
                CompanyDAL.Save(new Company { Name = "Elektro Meier", ClassId = ECompanyClass.ServiceProvider });
                Company customer = DALTests.NewCustomer("Bäckerei Schulz");
                Project project = new Project { Name = "Neubau", LocationName = "Nordweg 5" };
                // Labels join two indices: NewJobTree(2, 3, 5) gives 2-3 for the distribution and
                // 3-5 for the circuit, and NewJobTree(4, 1, 1) gives 4-1.
                MFTJob job = DALTests.NewJobTree(2, 3, 5);
                // The second German fuse catalog item; its text shows up as the distribution's
                // Fuse.
                job.Distributions[0].FuseItemId = SystemCatalogItemDAL.GetByCatalogId(ESystemCatalogID.Fuse, LanguageID.German)[1].Id;
                project.Jobs.Add(job);
                project.Jobs.Add(DALTests.NewJobTree(4, 1, 1));
                customer.Projects.Add(project);
                CompanyDAL.Save(customer);
                // The report is built from the customer and project read back from the database,
                // not from the objects that were just saved.
                Company read = CompanyDAL.GetById(customer.Id);
                Project readProject = read.Projects[0];

                MFTProjectReport report = new MFTProjectReportGenerator().CreateReport(readProject, readProject.Jobs, read);

                Assert.Equal("Neubau", report.Name);
                Assert.Equal("Nordweg 5", report.LocationName);
                Assert.Equal("Elektro Meier", report.MyData.Name);
                Assert.Equal("4711", report.Customer.CustomerNo);
                Assert.Equal(new[] { 2, 4 }, report.Jobs.Select(j => j.Index).ToArray());
                Distribution distribution = Assert.Single(report.Jobs[0].Distributions);
                Assert.Equal("2-3", distribution.IndexString);
                Assert.Equal("Keller", distribution.Name);
                Assert.Equal("B16", distribution.Fuse);
                Circuit circuit = Assert.Single(distribution.Circuits);
                Assert.Equal("3-5", circuit.IndexString);
                Assert.Equal("Licht", circuit.Name);
                Assert.Equal("4-1", report.Jobs[1].Distributions[0].IndexString);
            }
        }
    }
}

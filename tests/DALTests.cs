/*
 * Checks each DAL by saving model objects into a fresh test database and reading them back,
 * through both the DAL methods and raw row counts. NewCustomer and NewJobTree build small, fixed
 * test objects and are shared with the customer screen tests. The tests cover customers with
 * persons, projects and installation trees, testers with large signature images, jobs with and
 * without a customer, branch deletes, schema columns and app info rows. Repeated saves are checked
 * for updating rows instead of adding new ones.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dalleno.DokuStore.DAL;
using Dalleno.DokuStore.Model;
using Xunit;

namespace Dalleno.DokuStore.Tests
{
    /// <summary>
    /// Save and read back through each DAL on a fresh database.
    /// </summary>
    public class DALTests
    {
        /// <summary>
        /// Fills the fields the tests read back: customer number "4711", zip "01067" and a
        /// three-byte logo.
        /// </summary>
        internal static Company NewCustomer(string name)
        {
            Company customer = new Company();
            customer.Name = name;
            customer.ClassId = ECompanyClass.Customer;
            customer.CustomerNo = "4711";
            customer.ZipCode = "01067";
            customer.City = "Dresden";
            customer.LogoImage = new byte[] { 1, 2, 3 };
            return customer;
        }

        internal static MFTJob NewJobTree(int jobIndex, int distributionIndex, int circuitIndex)
        {
            // Keys are built from the indexes; e.g. NewJobTree(2, 3, 5) gives job "J2",
            // distribution "UV3" and circuit "F5".
            MFTJob job = new MFTJob { Index = jobIndex, ObjectKey = "J" + jobIndex, Name = "Hauptverteilung" };
            MFTDistribution distribution = new MFTDistribution { Index = distributionIndex, ObjectKey = "UV" + distributionIndex, Name = "Keller" };
            // Each tree has exactly one distribution with one circuit.
            distribution.Circuits.Add(new MFTCircuit { Index = circuitIndex, ObjectKey = "F" + circuitIndex, Name = "Licht" });
            job.Distributions.Add(distribution);
            return job;
        }

        private static int CatalogItemId(ESystemCatalogID catalogId, string name)
        {
            // Single throws unless the German catalog holds exactly one item with that name.
            return SystemCatalogItemDAL.GetByCatalogId(catalogId, LanguageID.German).Single(i => i.Name == name).Id;
        }

        /// <summary>
        /// Counts rows in a table directly, to see duplicates that the DAL read methods might hide.
        /// </summary>
        private static long Count(string table)
        {
            using (IDbConnection conn = DbProvider.Instance.GetConnection())
            {
                conn.Open();
                // The table name is placed in brackets in the SQL text; only fixed table names are
                // passed in.
                using (IDbCommand cmd = DbProvider.Instance.GetCommand("SELECT COUNT(*) FROM [" + table + "]", conn))
                {
                    // The cast to long needs the provider to return COUNT as a 64-bit integer.
                    return (long)cmd.ExecuteScalar();
                }
            }
        }

        [Fact]
        public void CompanyDAL_SaveCustomerWithPersonsAndProjects_ReadsBack()
        {
            using (new TestDatabase())
            {
                Company customer = NewCustomer("Bäckerei Schulz");
                customer.Persons.Add(new Person { Name = "Frau Schulz", ClassId = EPersonClass.CustomerContactPerson, IsFacilityOperator = true });
                Project project = new Project { Name = "Neubau", LocationName = "Nordweg 5" };
                project.Jobs.Add(NewJobTree(1, 1, 1));
                customer.Projects.Add(project);

                // One save stores the customer with its persons, project and full job tree.
                CompanyDAL.Save(customer);

                Company read = CompanyDAL.GetByCustomerByName("Bäckerei Schulz");
                Assert.Equal(customer.Id, read.Id);
                Assert.Equal("01067", read.ZipCode);
                Assert.Equal("4711", read.CustomerNo);
                Assert.Equal(ECompanyClass.Customer, read.ClassId);
                Assert.Equal(new byte[] { 1, 2, 3 }, read.LogoImage);
                Person person = Assert.Single(read.Persons);
                Assert.Equal("Frau Schulz", person.Name);
                Assert.True(person.IsFacilityOperator);
                Project readProject = Assert.Single(read.Projects);
                Assert.Equal("Nordweg 5", readProject.LocationName);
                MFTJob job = Assert.Single(readProject.Jobs);
                // The job read back carries the customer's Id.
                Assert.Equal(customer.Id, job.CustomerId);
                Assert.Equal("Licht", job.Distributions[0].Circuits[0].Name);

                read.City = "Leipzig";
                // Saving the customer read back a second time must update, not add.
                CompanyDAL.Save(read);
                Assert.Equal("Leipzig", Assert.Single(CompanyDAL.GetList(ECompanyClass.Customer)).City);
                // One person and one circuit after two saves prove the children were updated, not
                // inserted again.
                Assert.Equal(1L, Count("Person"));
                Assert.Equal(1L, Count("MFTCircuit"));
            }
        }

        [Fact]
        public void PersonDAL_SaveTester_ReadsBackWithFullSignatureImage()
        {
            using (new TestDatabase())
            {
                // 10000 bytes with a repeating pattern, so a cut or reordered image fails the
                // comparison.
                byte[] signature = Enumerable.Range(0, 10000).Select(i => (byte)(i % 251)).ToArray();
                Person tester = new Person
                {
                    Name = "Müller",
                    ClassId = EPersonClass.Tester,
                    Gender = EPersonGender.Male,
                    QualificationInfo = "Elektrofachkraft",
                    NoSignatureText = true,
                    SignatureImage = signature
                };
                // A contact person with the same name, to show that the tester lookups skip it.
                Person contact = new Person { Name = "Müller", ClassId = EPersonClass.CustomerContactPerson, SignatureImage = new byte[0] };
                using (IDbConnection conn = DbProvider.Instance.GetConnection())
                {
                    conn.Open();
                    // PersonDAL.Save takes a connection that is already open.
                    PersonDAL.Save(tester, conn);
                    PersonDAL.Save(contact, conn);
                }

                // Finds the tester, not the contact person of the same name.
                Person read = PersonDAL.GetTestPersonByName("Müller");
                Assert.Equal(tester.Id, read.Id);
                Assert.Equal(EPersonGender.Male, read.Gender);
                Assert.Equal("Elektrofachkraft", read.QualificationInfo);
                Assert.True(read.NoSignatureText);
                Assert.Equal(signature, read.SignatureImage);
                Assert.Equal(tester.Id, Assert.Single(PersonDAL.GetTestPersons()).Id);
                // An empty signature reads back as empty; Assert.Empty also fails on null.
                Assert.Empty(PersonDAL.GetById(contact.Id).SignatureImage);

                PersonDAL.DeleteById(tester.Id);
                Assert.Null(PersonDAL.GetById(tester.Id));
            }
        }

        [Fact]
        public void MFTJobDAL_SaveJobTree_ReadsBackInIndexOrderWithCatalogNames()
        {
            using (new TestDatabase())
            {
                int wire = CatalogItemId(ESystemCatalogID.Wire, "NYM-J 3x2,5");
                int fuse = CatalogItemId(ESystemCatalogID.Fuse, "B16");
                MFTJob job = NewJobTree(1, 2, 2);
                // Only this job gets customer 5; the second job below has none, so
                // GetByCustomer(5) returns one job.
                job.CustomerId = 5;
                job.WireItemId = wire;
                MFTDistribution first = new MFTDistribution { Index = 1, Name = "Erdgeschoss", FuseItemId = fuse };
                // Added before the circuit with index 1, so reading back must sort the circuits.
                first.Circuits.Add(new MFTCircuit { Index = 3, Name = "Küche", RCDTypeItemId = CatalogItemId(ESystemCatalogID.RCDType, "Typ A 30 mA") });
                first.Circuits.Add(new MFTCircuit { Index = 1, Name = "Flur" });
                // The first distribution added was index 2 from NewJobTree; this one has index 1.
                job.Distributions.Add(first);

                MFTJobDAL.Save(new List<MFTJob> { job, NewJobTree(2, 1, 1) });

                List<MFTJob> jobs = MFTJobDAL.GetByCustomer(5);
                MFTJob read = Assert.Single(jobs);
                Assert.Equal("NYM-J 3x2,5", read.WireItemName);
                // Read back in index order: 1, then 2, though saved as 2, then 1.
                Assert.Equal(new[] { 1, 2 }, read.Distributions.Select(d => d.Index).ToArray());
                Assert.Equal("B16", read.Distributions[0].FuseItemName);
                // "Flur" (index 1) comes before "Küche" (index 3).
                Assert.Equal(new[] { "Flur", "Küche" }, read.Distributions[0].Circuits.Select(c => c.Name).ToArray());
                Assert.Equal("Typ A 30 mA", read.Distributions[0].Circuits[1].RCDTypeItemName);
                // Flur had no RCD type set, so its item Id reads back as 0.
                Assert.Equal(0, read.Distributions[0].Circuits[0].RCDTypeItemId);

                // A second save updates the tree and inserts only what is new.
                read.Name = "HV neu";
                // Distribution [1] is index 2, holding "Licht"; "Bad" is added after it with index
                // 3.
                read.Distributions[1].Circuits.Add(new MFTCircuit { Index = 3, Name = "Bad" });
                MFTJobDAL.Save(new List<MFTJob> { read });
                MFTJob again = Assert.Single(MFTJobDAL.GetByCustomer(5));
                Assert.Equal("HV neu", again.Name);
                Assert.Equal(new[] { "Licht", "Bad" }, again.Distributions[1].Circuits.Select(c => c.Name).ToArray());
                // Three circuits in this job plus one in the second job, then "Bad": 5 rows.
                Assert.Equal(5L, Count("MFTCircuit"));
            }
        }

        [Fact]
        public void MFTJobDAL_JobWithoutCustomer_ReadsBack()
        {
            using (new TestDatabase())
            {
                Project project = new Project { Name = "Ohne Kunde" };
                project.Jobs.Add(NewJobTree(1, 1, 1));
                using (IDbConnection conn = DbProvider.Instance.GetConnection())
                {
                    conn.Open();
                    // Jobs are saved through the project, which has no customer.
                    ProjectDAL.Save(project, conn);
                }

                MFTJob job = Assert.Single(MFTJobDAL.GetByProject(project.Id));
                // No customer is stored as 0.
                Assert.Equal(0, job.CustomerId);
                Assert.Equal(project.Id, job.ProjectId);
            }
        }

        [Fact]
        public void MFTDistributionAndCircuitDAL_DeleteById_RemoveOnlyThatBranch()
        {
            using (new TestDatabase())
            {
                MFTJob job = NewJobTree(1, 1, 1);
                job.CustomerId = 5;
                // The first distribution now holds "Licht" (index 1) and "Steckdosen" (index 2).
                job.Distributions[0].Circuits.Add(new MFTCircuit { Index = 2, Name = "Steckdosen" });
                MFTDistribution second = new MFTDistribution { Index = 2 };
                second.Circuits.Add(new MFTCircuit { Index = 1 });
                job.Distributions.Add(second);
                MFTJobDAL.Save(new List<MFTJob> { job });

                // Circuits[0] is "Licht".
                MFTCircuitDAL.DeleteById(job.Distributions[0].Circuits[0].Id);
                MFTDistributionDAL.DeleteById(second.Id);

                MFTDistribution left = Assert.Single(Assert.Single(MFTJobDAL.GetByCustomer(5)).Distributions);
                Assert.Equal("Steckdosen", Assert.Single(left.Circuits).Name);
                // One row left proves deleting the second distribution also removed its circuit.
                Assert.Equal(1L, Count("MFTCircuit"));
            }
        }

        [Fact]
        public void SchemaManager_AddColumn_AddsColumnOfTheGivenType()
        {
            using (new TestDatabase())
            {
                // Adds a column "Notice" of type TEXT to the Project table.
                SchemaManager.AddColumn("Project", "Notice", "TEXT", true);

                using (IDbConnection conn = DbProvider.Instance.GetConnection())
                {
                    conn.Open();
                    using (IDbCommand cmd = DbProvider.Instance.GetCommand("SELECT [type] FROM pragma_table_info('Project') WHERE [name] = 'Notice'", conn))
                    {
                        Assert.Equal("TEXT", cmd.ExecuteScalar());
                    }
                }
            }
        }

        [Fact]
        public void AppInfoDAL_SaveSameNameTwice_KeepsOneRowWithLastValue()
        {
            using (new TestDatabase())
            {
                AppInfoDAL.Save(new List<AppInfo> { new AppInfo { Name = "DbVersion", Value = "1" } });
                // "DbVersion" is saved again with a new value, next to a new "Demo" row.
                AppInfoDAL.Save(new List<AppInfo> { new AppInfo { Name = "DbVersion", Value = "2" }, new AppInfo { Name = "Demo", Value = "1" } });

                List<AppInfo> read = AppInfoDAL.LoadInfos();
                // Two rows, not three: the second save of "DbVersion" replaced its row.
                Assert.Equal(2, read.Count);
                Assert.Equal("2", read.Single(i => i.Name == "DbVersion").Value);
            }
        }
    }
}

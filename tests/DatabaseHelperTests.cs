/*
 * Checks the seed data that a TestDatabase scope exposes through the DAL classes: seven German
 * catalogs, test-reason items, sixteen visual-test report attributes and no stored settings.
 */
using Dalleno.DokuStore.DAL;
using Dalleno.DokuStore.Model;
using Xunit;

namespace Dalleno.DokuStore.Tests
{
    public class DatabaseHelperTests
    {
        [Fact]
        public void InitDatabase_NewFile_CreatesSchemaWithSeedRows()
        {
            using (new TestDatabase())
            {
                Assert.Equal(7, SystemCatalogDAL.GetList(LanguageID.German, false).Count);
                Assert.NotEmpty(SystemCatalogItemDAL.GetByCatalogId(ESystemCatalogID.TestReason, LanguageID.German));
                Assert.Equal(16, MFTReportAttributeDAL.GetList(EMFTReportAttributeType.VisualTest).Count);
                Assert.Empty(SettingsDAL.LoadSettings());
            }
        }
    }
}

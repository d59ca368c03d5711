/*
 * Runs the program's start path on a throwaway database: the main window opens the report wizard
 * on PAT400 demo data, and closing the wizard before saving must leave that choice in the stored
 * settings.
 */
using System;
using System.Linq;
using Dalleno.DokuStore.GUI;
using Dalleno.DokuStore.GUI.Services;
using Telerik.WinControls.UI;
using Xunit;

namespace Dalleno.DokuStore.Tests
{
    public class ProgramStartTests
    {
        /// <summary>
        /// Start path of Program.Main on a fresh database: schema created, settings loaded, main
        /// window with the report wizard on the PAT400 demo data; closing saves the settings.
        /// </summary>
        [Fact]
        public void Start_FreshDatabase_OpensMainFormWithWizardOnDemoData()
        {
            using (new TestDatabase())
            {
                AppSettingsManager.Instance.LoadSettings();
                using (MainForm mainForm = new MainForm())
                {
                    mainForm.Show();
                    // Single fails if showing the main window opened no wizard or more than one.
                    ReportGenerationForm wizard = mainForm.MdiChildren.OfType<ReportGenerationForm>().Single();
                    Assert.EndsWith(" [DEMO]", wizard.Text);
                    Assert.Equal("PAT400", FormAccess.Field<RadDropDownList>(wizard, "cboTestingDevice").Text);
                    Assert.True(FormAccess.Field<RadButton>(wizard, "btnNextPage").Enabled);
                    Assert.True(FormAccess.Field<RadButton>(wizard, "btnPrintReport").Enabled);
                    Assert.False(FormAccess.Field<RadButton>(wizard, "btnSelectImportFile").Enabled);
                    // Closing the wizard stores its device choice, so the settings saved below
                    // hold it.
                    wizard.Close();
                }
                AppSettingsManager.Instance.SaveSettings();
                // "2" is stored for PAT400; the exit test finds "1" after choosing MFT1835.
                Assert.Contains(DAL.SettingsDAL.LoadSettings(), s => s.SettingKey == "SelectedTestDeviceType" && s.SettingValue == "2");
            }
        }
    }
}

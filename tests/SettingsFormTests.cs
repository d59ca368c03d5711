/*
 * Drives the running MainForm through its settings dialog and checks that the saved values reach
 * the report wizard and the customer view. Each test starts on a fresh TestDatabase, loads the
 * settings, shows MainForm and opens SettingsForm through its menu handler. It then edits grids
 * and controls reached by field name through FormAccess and clicks Save or Cancel. The wizard is
 * MainForm's single ReportGenerationForm MDI child, already open right after start, and its check
 * boxes and combos are read back. A restart is simulated by disposing one MainForm, saving
 * AppSettingsManager's settings and starting a new MainForm, which loads them again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dalleno.DokuStore.DAL;
using Dalleno.DokuStore.GUI;
using Dalleno.DokuStore.GUI.Contracts;
using Dalleno.DokuStore.GUI.Services;
using Dalleno.DokuStore.GUI.ViewController;
using Dalleno.DokuStore.GUI.ViewModels;
using Dalleno.DokuStore.Model;
using Telerik.WinControls.UI;
using Xunit;

namespace Dalleno.DokuStore.Tests
{
    /// <summary>
    /// "Optionen > Einstellungen": SettingsForm opened from MainForm beside the report wizard.
    /// </summary>
    public class SettingsFormTests
    {
        private static MainForm StartProgram()
        {
            // Settings are loaded before MainForm is built, so the new form and its wizard start
            // from the persisted values.
            AppSettingsManager.Instance.LoadSettings();
            MainForm mainForm = new MainForm();
            mainForm.Show();
            return mainForm;
        }

        private static SettingsForm OpenSettings(MainForm mainForm)
        {
            FormAccess.Call(mainForm, "miSettings_Click", null, EventArgs.Empty);
            // Single throws if the menu handler opened no SettingsForm or more than one.
            return mainForm.MdiChildren.OfType<SettingsForm>().Single();
        }

        private static ReportGenerationForm Wizard(MainForm mainForm)
        {
            return mainForm.MdiChildren.OfType<ReportGenerationForm>().Single();
        }

        private static Dictionary<string, CheckState> WizardBoxes(ReportGenerationForm wizard, string container)
        {
            // Keys are the check box captions, so two boxes with the same text would make
            // ToDictionary throw.
            return FormAccess.Field<Control>(wizard, container).Controls.OfType<CheckBox>().ToDictionary(c => c.Text, c => c.CheckState);
        }

        [Fact]
        public void TestInterval_SavedAndAfterRestartWizardNextTestDateFollowsIt()
        {
            using (new TestDatabase())
            {
                using (MainForm mainForm = StartProgram())
                {
                    SettingsForm settings = OpenSettings(mainForm);
                    // On a fresh database the default interval is 4 years.
                    Assert.Equal(4, FormAccess.Field<RadSpinEditor>(settings, "txtMFTDefaultInterval").Value);
                    FormAccess.Field<RadSpinEditor>(settings, "txtMFTDefaultInterval").Value = 3;
                    FormAccess.Call(settings, "btnSave_Click", null, EventArgs.Empty);
                    Wizard(mainForm).Close();
                }
                // The settings are persisted only after the first MainForm is gone, and the next
                // StartProgram reloads them, which plays the part of a program restart.
                AppSettingsManager.Instance.SaveSettings();

                using (MainForm mainForm = StartProgram())
                {
                    ReportGenerationForm wizard = Wizard(mainForm);
                    // The wizard opens with today plus the saved interval of 3 years.
                    Assert.Equal(DateTime.Today.AddYears(3), FormAccess.Field<RadDateTimePicker>(wizard, "dtpMFTNextTestDate").Value.Date);
                    FormAccess.Field<RadDateTimePicker>(wizard, "dtpMFTTestDateEnd").Value = new DateTime(2016, 2, 29);
                    // Setting the test end date to 29 Feb 2016 and adding 3 years yields 28 Feb
                    // 2019, because 2019 has no leap day and the date is clamped to the month's
                    // end.
                    Assert.Equal(new DateTime(2019, 2, 28), FormAccess.Field<RadDateTimePicker>(wizard, "dtpMFTNextTestDate").Value.Date);
                }
            }
        }

        [Fact]
        public void NormsAndAttributes_FreeTextsAndAktivMarksSaved_WizardCheckBoxesFollow()
        {
            using (new TestDatabase())
            using (MainForm mainForm = StartProgram())
            {
                SettingsForm settings = OpenSettings(mainForm);
                RadGridView norms = FormAccess.Field<RadGridView>(settings, "grdMFTTestNorm");
                // Column 1 holds the description and column 2 the Aktiv mark. Row 5 is the first
                // free row after the five preset norms.
                norms.Rows[5].Cells[1].Value = "DIN VDE 0701-0702";
                RadGridView visual = FormAccess.Field<RadGridView>(settings, "grdMFTVisualTestAttributes");
                // Unticks a preset visual attribute, while row 14, the first free row after the 14
                // presets, gets a new ticked text.
                visual.Rows[1].Cells[2].Value = false;
                visual.Rows[14].Cells[1].Value = "Blitzschutz";
                visual.Rows[14].Cells[2].Value = true;
                RadGridView functional = FormAccess.Field<RadGridView>(settings, "grdMFTFunctionalTestAttributes");
                functional.Rows[2].Cells[2].Value = false;
                RadGridView equalization = FormAccess.Field<RadGridView>(settings, "grdMFTPotentialEqualizationAttributes");
                // The first potential-equalization preset is ticked by default.
                Assert.Equal(true, equalization.Rows[0].Cells[2].FormattedValue);
                equalization.Rows[1].Cells[2].Value = false;
                equalization.Rows[14].Cells[1].Value = "Schwimmbecken";
                equalization.Rows[14].Cells[2].Value = true;
                FormAccess.Call(settings, "btnSave_Click", null, EventArgs.Empty);

                ReportGenerationForm wizard = Wizard(mainForm);
                Assert.Contains("DIN VDE 0701-0702", WizardBoxes(wizard, "pnlMFTTestNorm").Keys);
                Dictionary<string, CheckState> boxes = WizardBoxes(wizard, "gbMFTVisualTestAttributes");
                Assert.Equal(CheckState.Unchecked, boxes["Trenn- und Schaltgeräte"]);
                Assert.Equal(CheckState.Checked, boxes["Blitzschutz"]);
                // 15 boxes means the 14 presets, unticked ones included, plus the one filled free
                // row; empty free rows produce no box.
                Assert.Equal(15, boxes.Count);
                Assert.Equal(CheckState.Unchecked, WizardBoxes(wizard, "gbMFTFunctionalTestAttributes")["Schalt- und Steuergeräte"]);
                boxes = WizardBoxes(wizard, "gbMFTPotentialEqualizationAttributes");
                Assert.Equal(CheckState.Checked, boxes["Hauptwasserleitung"]);
                Assert.Equal(CheckState.Unchecked, boxes["Hauptgasleitung"]);
                Assert.Equal(CheckState.Checked, boxes["Schwimmbecken"]);
            }
        }

        [Fact]
        public void NormsAndAttributes_FreeTextLeftUnticked_WizardShowsItUnticked()
        {
            using (new TestDatabase())
            using (MainForm mainForm = StartProgram())
            {
                SettingsForm settings = OpenSettings(mainForm);
                // Row 15 is a free row whose Aktiv cell is never set, so the saved text keeps an
                // unticked mark.
                FormAccess.Field<RadGridView>(settings, "grdMFTVisualTestAttributes").Rows[15].Cells[1].Value = "Erdung";
                FormAccess.Call(settings, "btnSave_Click", null, EventArgs.Empty);

                Assert.Equal(CheckState.Unchecked, WizardBoxes(Wizard(mainForm), "gbMFTVisualTestAttributes")["Erdung"]);
            }
        }

        /// <summary>The preset descriptions are locked; the free rows after them and the Aktiv marks stay editable.</summary>
        [Theory]
        [InlineData("grdMFTTestNorm", 5)]
        [InlineData("grdMFTVisualTestAttributes", 14)]
        [InlineData("grdMFTFunctionalTestAttributes", 7)]
        [InlineData("grdMFTPotentialEqualizationAttributes", 14)]
        public void NormsAndAttributes_PresetDescriptionsLocked(string gridName, int presetRows)
        {
            using (new TestDatabase())
            using (MainForm mainForm = StartProgram())
            {
                SettingsForm settings = OpenSettings(mainForm);
                RadGridView grid = FormAccess.Field<RadGridView>(settings, gridName);
                // The grid's grandparent container is shown so the grid is on screen when
                // BeginEdit is tried.
                grid.Parent.Parent.Show();
                grid.CurrentCell = grid.Rows[presetRows - 1].Cells[1];
                // The last preset row, presetRows - 1, refuses editing of its description, while
                // row presetRows, the first free row, accepts it.
                Assert.False(grid.BeginEdit(false));
                grid.CurrentCell = grid.Rows[presetRows].Cells[1];
                Assert.True(grid.BeginEdit(false));
                // The open editor is closed before the current cell moves to the Aktiv column.
                grid.EndEdit();
                // Grids with no third column have no Aktiv mark to check.
                if (grid.Columns.Count > 2)
                {
                    grid.CurrentCell = grid.Rows[0].Cells[2];
                    Assert.True(grid.BeginEdit(false));
                }
            }
        }

        /// <summary>Catalog edits are written on "Speichern" and dropped on "Abbrechen".</summary>
        [Theory]
        [InlineData("btnSave_Click", new[] { "Neuanlage", "Änderung", "Wiederholungsprüfung", "Sonderprüfung" })]
        [InlineData("btnCancel_Click", new[] { "Neuanlage", "Erweiterung", "Änderung", "Wiederholungsprüfung" })]
        public void SystemCatalogs_AddAndRemoveItems_WizardAndCustomerCombosShowThem(string button, string[] expectedReasons)
        {
            using (new TestDatabase())
            using (MainForm mainForm = StartProgram())
            {
                SettingsForm settings = OpenSettings(mainForm);
                RadDropDownList catalogs = FormAccess.Field<RadDropDownList>(settings, "cboSystemCatalogs");
                RadGridView items = FormAccess.Field<RadGridView>(settings, "grdSystemCatalogItems");
                // The Prüfgrund catalog starts with four items, so the added row lands at index 4,
                // and removing index 1 takes out Erweiterung. With Save this gives the first
                // expected list; with Cancel the original four remain.
                catalogs.SelectedIndex = catalogs.FindStringExact("Prüfgrund");
                FormAccess.Call(settings, "btnAddSystemCatalogItem_Click", null, EventArgs.Empty);
                items.Rows[4].Cells[0].Value = "Sonderprüfung";
                items.CurrentCell = items.Rows[1].Cells[0];
                FormAccess.Call(settings, "btnRemoveSystemCatalogItem_Click", null, EventArgs.Empty);
                // The Leitung catalog starts with three rows, so the added row is index 3.
                catalogs.SelectedIndex = catalogs.FindStringExact("Leitung");
                FormAccess.Call(settings, "btnAddSystemCatalogItem_Click", null, EventArgs.Empty);
                items.Rows[3].Cells[0].Value = "NYY-J 5x10";
                FormAccess.Call(settings, button, null, EventArgs.Empty);

                // Both Save and Cancel close and dispose the dialog.
                Assert.True(settings.IsDisposed);
                ComboBox reasons = FormAccess.Field<RadDropDownList>(Wizard(mainForm), "cboTestReason");
                Assert.Equal(expectedReasons, reasons.Items.Cast<SystemCatalogItem>().Select(i => i.Name));
                // A customer detail controller is built afresh after the button, so its wire combo
                // is filled from the catalog as saved or as left by Cancel.
                CustomerDetailViewController customer = new CustomerDetailViewController();
                customer.Init(new object[] { CompanyViewModel.CreateCustomer() });
                ComboBox wires = FormAccess.Field<RadDropDownList>(FormAccess.Field<ICustomerDetailView>(customer, "_view"), "cboMFTMappingWire");
                // The new wire type must appear only when the edits were saved.
                Assert.Equal(button == "btnSave_Click", wires.Items.Cast<SystemCatalogItem>().Any(i => i.Name == "NYY-J 5x10"));
            }
        }
    }
}

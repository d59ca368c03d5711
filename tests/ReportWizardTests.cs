/*
 * Drives the report wizard ReportGenerationForm, and in two tests the MainForm that hosts it,
 * through private controls and handlers reached with FormAccess. Each test runs inside its own
 * TestDatabase and starts from settings loaded by AppSettingsManager. OpenWizard stores the device
 * type before construction, so the wizard starts on that device's demo data. Printing blocks in
 * modal windows, so Print runs a timer that records and closes them while the click handler waits.
 * Report files are found through ReportFiles, cleared before each print and read back with
 * ReportFileService to compare with the wizard's data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dalleno.DokuStore.DAL;
using Dalleno.DokuStore.DeviceDataModel.PAT400;
using Dalleno.DokuStore.GUI;
using Dalleno.DokuStore.GUI.GlobalDefinitions;
using Dalleno.DokuStore.GUI.Services;
using Dalleno.DokuStore.Model;
using Dalleno.DokuStore.ReportModel.MFT;
using Dalleno.DokuStore.ReportModel.PAT400;
using Telerik.WinControls.UI;
using Xunit;

namespace Dalleno.DokuStore.Tests
{
    /// <summary>
    /// The report wizard's jobs on the demo data, driven through its own handlers. "Drucken" ends in
    /// the report stand-in's modal window (or a modal message box); Print closes each one as it opens.
    /// </summary>
    public class ReportWizardTests
    {
        /// <summary>
        /// The device setting is written before the form is constructed, so the new wizard starts
        /// on that device.
        /// </summary>
        private static ReportGenerationForm OpenWizard(ETestingDeviceModel device)
        {
            AppSettingsManager.Instance.LoadSettings();
            AppSettingsManager.Instance.SetValue("SelectedTestDeviceType", (int)device);
            ReportGenerationForm wizard = new ReportGenerationForm();
            wizard.Show();
            return wizard;
        }

        /// <summary>
        /// Shorthand for FormAccess.Field, reading a member of the form by its name.
        /// </summary>
        private static T F<T>(Form form, string name)
        {
            return FormAccess.Field<T>(form, name);
        }

        /// <summary>Presses "Drucken" and returns title and text of each modal window it opened.</summary>
        private static List<string> Print(ReportGenerationForm wizard)
        {
            List<string> shown = new List<string>();
            // A Windows Forms timer ticks on the UI thread; the modal window's own message loop
            // keeps dispatching these ticks while the click handler below is blocked inside it.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot because closing a form removes it from
                    // Application.OpenForms. Each entry is the title, a line break and the texts
                    // of the window's top-level controls joined together.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        shown.Add(dialog.Text + "\n" + string.Concat(dialog.Controls.Cast<Control>().Select(c => c.Text)));
                        dialog.Close();
                    }
                };
                timer.Start();
                // Returns once the last modal window is closed, and disposing the timer stops
                // further ticks; if nothing modal opens, the list stays empty.
                FormAccess.Call(wizard, "btnPrintReport_Click", wizard, EventArgs.Empty);
            }
            return shown;
        }

        /// <summary>The report files of a Reports folder, emptied before a test prints.</summary>
        private static string[] ReportFiles(string folder, bool clear = false)
        {
            // Folder names are relative to the dokuSTORE folder under the common documents folder.
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), "Dalleno\\dokuSTORE", folder);
            if (clear && Directory.Exists(path))
            {
                // With clear set, the folder is deleted with all its contents, so a later Single
                // sees only files written by the following print.
                Directory.Delete(path, true);
            }
            // Sorted by path so the order is stable; a missing folder yields an empty array
            // instead of an exception.
            return Directory.Exists(path) ? Directory.GetFiles(path).OrderBy(f => f).ToArray() : new string[0];
        }

        private static Color Pixel(Image image)
        {
            // Compares images by their centre pixel, because the picture box and the image list
            // hold different Image instances; the cast requires bitmaps.
            return ((Bitmap)image).GetPixel(image.Width / 2, image.Height / 2);
        }

        [Theory]
        [InlineData(ETestingDeviceModel.PAT400, 2, 0, "Data-PAT", "_DEMO_PAT400.DB")]
        [InlineData(ETestingDeviceModel.MFT1835, 6, 1, "Data-MFT", "_DEMO_MFT1835.asc")]
        public void ChooseTester_ReadsDemoFileBacksItUpAndOpensItsPages(ETestingDeviceModel device, int pageCount, int image, string dataFolder, string backupEnd)
        {
            using (new TestDatabase())
            {
                // Opens on the other device, so setting cboTestingDevice below is a real change
                // and loads the chosen device's demo file at that point.
                using (ReportGenerationForm wizard = OpenWizard(device == ETestingDeviceModel.PAT400 ? ETestingDeviceModel.MFT1835 : ETestingDeviceModel.PAT400))
                {
                    // Emptied after the start, which may back up both demo files (in the same second or not).
                    ReportFiles(dataFolder, true);
                    // Selecting the device reads its demo file and backs it up into the data
                    // folder that was just emptied.
                    F<RadDropDownList>(wizard, "cboTestingDevice").SelectedValue = device;

                    // Exactly one backup with the expected ending shows that the switch wrote one
                    // copy; with demo data, import and reading from the device stay disabled.
                    Assert.Single(ReportFiles(dataFolder), f => f.EndsWith(backupEnd));
                    Assert.False(F<RadButton>(wizard, "btnSelectImportFile").Enabled);
                    Assert.False(F<RadButton>(wizard, "btnReadDeviceData").Enabled);
                    ImageList images = F<ImageList>(wizard, "testingDeviceImageList");
                    // The device picture must equal this device's image list entry (0 for PAT400,
                    // 1 for MFT1835) and differ from the other entry.
                    Color shown = Pixel(F<PictureBox>(wizard, "picTestingDevice").Image);
                    Assert.Equal(Pixel(images.Images[image]), shown);
                    Assert.NotEqual(Pixel(images.Images[1 - image]), shown);

                    RadPageViewPage[] pages = { F<RadPageViewPage>(wizard, "tpGeneralData"), F<RadPageViewPage>(wizard, "tpFilter"),
                        F<RadPageViewPage>(wizard, "tpMFTParameter1"), F<RadPageViewPage>(wizard, "tpMFTParameter2"),
                        F<RadPageViewPage>(wizard, "tpMFTParameter3"), F<RadPageViewPage>(wizard, "tpMFTParameter4") };
                    // Pages after the first are enabled while their position is below pageCount:
                    // PAT400 (2) gives true,false,false,false,false, so only tpFilter is enabled,
                    // and MFT1835 (6) enables all five.
                    Assert.Equal(Enumerable.Range(1, 5).Select(i => i < pageCount), pages.Skip(1).Select(p => p.Enabled));

                    RadPageView pageView = F<RadPageView>(wizard, "MainPageView");
                    RadButton next = F<RadButton>(wizard, "btnNextPage");
                    RadButton prev = F<RadButton>(wizard, "btnPrevPage");
                    // Next walks through every enabled page and is disabled on the last one; for
                    // PAT400, a single click reaches tpFilter.
                    for (int i = 1; i < pageCount; i++)
                    {
                        Assert.True(next.Enabled);
                        next.PerformClick();
                        Assert.Same(pages[i], pageView.SelectedPage);
                    }
                    Assert.False(next.Enabled);
                    // Previous goes back one page, to tpGeneralData for PAT400 or tpMFTParameter3
                    // for MFT1835; on the first page it is disabled.
                    prev.PerformClick();
                    Assert.Same(pages[pageCount - 2], pageView.SelectedPage);
                    pageView.SelectedPage = pages[0];
                    Assert.False(prev.Enabled);
                    next.PerformClick();
                    Assert.Same(pages[1], pageView.SelectedPage);
                }
            }
        }

        [Theory]
        [InlineData("client")]
        [InlineData("location")]
        [InlineData("room")]
        [InlineData("inspector")]
        [InlineData("notPassed")]
        [InlineData("date")]
        public void PAT400Filters_ReportHoldsExactlyTheMatchingResults(string filter)
        {
            using (new TestDatabase())
            using (ReportGenerationForm wizard = OpenWizard(ETestingDeviceModel.PAT400))
            {
                // The demo data loaded at start is read from the wizard itself, so the
                // expectations follow whatever the demo file contains.
                PAT400DeviceData data = F<PAT400DeviceData>(wizard, "_pat400DeviceData");
                RadDropDownList client = F<RadDropDownList>(wizard, "cboClientFilter");
                RadDropDownList location = F<RadDropDownList>(wizard, "cboLocationFilter");
                RadDropDownList room = F<RadDropDownList>(wizard, "cboRoomFilter");
                RadDropDownList inspector = F<RadDropDownList>(wizard, "cboInspectorFilter");
                RadDateTimePicker from = F<RadDateTimePicker>(wizard, "dtpDateFilterStart");
                RadDateTimePicker to = F<RadDateTimePicker>(wizard, "dtpDateFilterEnd");
                // Both date bounds start unchecked, which means no date filter.
                Assert.False(from.Checked || to.Checked);
                // Filter lists start with the no-filter entry, followed by the distinct values in
                // order of first appearance in the data.
                Assert.Equal(new[] { "<kein Filter>" }.Concat(data.TestResults.Select(r => r.Client.Name).Distinct()), client.Items.Cast<object>().Select(client.GetItemText));
                Assert.Equal(new[] { "<kein Filter>" }.Concat(data.TestResults.Select(r => r.TestPersonName).Distinct()), inspector.Items.Cast<object>().Select(inspector.GetItemText));

                // The date case uses the calendar day of the sixth demo result.
                DateTime day = data.TestResults[5].TestDateTime.Date;
                // Fully qualified because ReportModel.PAT400 is imported too and also defines a
                // TestResult.
                Func<DeviceDataModel.PAT400.TestResult, bool> matches;
                switch (filter)
                {
                    // Each case picks a list entry by index and builds the expected predicate from
                    // the text shown, so the test depends on no fixed demo values.
                    case "client": client.SelectedIndex = 2; matches = r => r.Client.Name == client.Text; break;
                    case "location": location.SelectedIndex = 3; matches = r => r.Location.Name == location.Text; break;
                    case "room": room.SelectedIndex = 1; matches = r => r.Asset.Room == room.Text; break;
                    case "inspector": inspector.SelectedIndex = 2; matches = r => r.TestPersonName == inspector.Text; break;
                    case "notPassed": F<RadCheckBox>(wizard, "chkPATFilterNotPassedOnly").Checked = true; matches = r => r.ResultTotal != 1; break;
                    default:
                        // The start is later in the day than the end; the expectation of every
                        // result on that calendar day holds only if the bounds are compared by
                        // date, without time.
                        from.Value = day.AddHours(12); from.Checked = true;
                        to.Value = day.AddHours(1); to.Checked = true;
                        matches = r => r.TestDateTime.Date == day;
                        break;
                }
                // Empties the report data folder so Single below finds the one file of this print.
                ReportFiles(WorkingDirectories.PAT_REPORTDATA_PATH, true);
                Print(wizard);

                PAT400Report report = ReportFileService.LoadPAT400ReportData(ReportFiles(WorkingDirectories.PAT_REPORTDATA_PATH).Single());
                string[] expected = data.TestResults.Where(matches).Select(r => r.Asset.Id).ToArray();
                // A non-empty proper subset proves that the filter both matched something and
                // removed something.
                Assert.NotEmpty(expected);
                Assert.True(expected.Length < data.TestResults.Count);
                Assert.Equal(expected, report.TestResults.Select(r => r.Asset.Id));
            }
        }

        [Theory]
        [InlineData(ETestingDeviceModel.PAT400, true, 1, "PATEinzelReportAT_DE.mrt", "ÖVE E 8001")]
        [InlineData(ETestingDeviceModel.PAT400, false, 2, "PATSammelReportCH_DE.mrt", "NIV/NIN")]
        [InlineData(ETestingDeviceModel.MFT1835, true, 0, "MFTSammelReportDE_DE.mrt", "DIN VDE 0100-600")]
        public void ReportTypeAndCountry_ChooseTemplateAndTestNorms(ETestingDeviceModel device, bool individual, int country, string template, string firstNorm)
        {
            // Creates the template file named in each case in the program folder; finally deletes
            // it even when an assertion fails.
            string templateFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, template);
            File.WriteAllText(templateFile, "");
            try
            {
                using (new TestDatabase())
                using (ReportGenerationForm wizard = OpenWizard(ETestingDeviceModel.PAT400))
                {
                    // Report type and country are set while the wizard still shows PAT400 and the
                    // device is switched afterwards, so the template reflects how the switch
                    // treats those choices.
                    F<RadRadioButton>(wizard, individual ? "optIndividualReport" : "optListReport").Checked = true;
                    F<RadDropDownList>(wizard, "cboReportCountry").SelectedIndex = country;
                    F<RadDropDownList>(wizard, "cboTestingDevice").SelectedValue = device;

                    // Only PAT400 offers individual reports; the MFT1835 case asks for one yet
                    // expects the list template MFTSammelReportDE_DE.mrt.
                    Assert.Equal(device == ETestingDeviceModel.PAT400, F<RadRadioButton>(wizard, "optIndividualReport").Enabled);
                    // The first norm label follows the country index: 0 gives DIN VDE 0100-600, 1
                    // gives ÖVE E 8001, and 2 gives NIV/NIN.
                    Assert.Equal(firstNorm, F<RadPanel>(wizard, "pnlMFTTestNorm").Controls[0].Text);
                    // Printing opens one window whose title and first text name the chosen
                    // template.
                    Assert.StartsWith("Bericht - " + template + "\nVorlage: " + template, Print(wizard).Single());
                }
            }
            finally
            {
                File.Delete(templateFile);
            }
        }

        [Fact]
        public void MFTParameters_ReachTheReport()
        {
            using (new TestDatabase())
            {
                // Master data: the provider, a customer with a facility-operator contact and one
                // project, one tester, and an MFT default interval of 3.
                CompanyDAL.Save(new Company { Name = "Elektro Meier", ClassId = ECompanyClass.ServiceProvider });
                Company customer = DALTests.NewCustomer("Stadtwerke Esslingen");
                customer.Persons.Add(new Person { Name = "Frau Betreiber", ClassId = EPersonClass.CustomerContactPerson, IsFacilityOperator = true });
                customer.Projects.Add(new Project { Name = "Rathaus", LocationName = "Marktplatz 1" });
                CompanyDAL.Save(customer);
                using (IDbConnection conn = DbProvider.Instance.GetConnection())
                {
                    conn.Open();
                    PersonDAL.Save(new Person { Name = "Max Prüfer", ClassId = EPersonClass.Tester }, conn);
                }
                SettingsDAL.Save(new AppSetting { SettingKey = "MFTDefaultInterval", SettingValue = "3" });

                using (ReportGenerationForm wizard = OpenWizard(ETestingDeviceModel.MFT1835))
                {
                    // Choosing the single customer fills project and facility operator from its
                    // data, and the only tester is preselected.
                    F<RadMultiColumnComboBox>(wizard, "cboMFTCustomer").SelectedIndex = 0;
                    Assert.Equal("Rathaus", F<RadDropDownList>(wizard, "cboMFTProjects").Text);
                    Assert.Equal("Frau Betreiber", F<RadDropDownList>(wizard, "cboMFTFacilityOperator").Text);
                    Assert.Equal("Max Prüfer", F<RadDropDownList>(wizard, "cboMFTTestPerson").Text);
                    F<RadDateTimePicker>(wizard, "dtpMFTTestDateStart").Value = new DateTime(2024, 6, 20);
                    F<RadDateTimePicker>(wizard, "dtpMFTTestDateEnd").Value = new DateTime(2024, 6, 23);
                    RadDropDownList networkOperator = F<RadDropDownList>(wizard, "cboNetworkOperator");
                    networkOperator.Text = "Netze BW";
                    // The Validated handler is called directly because no focus change happens in
                    // the test; the typed name must then appear in the network operator catalog
                    // checked below.
                    FormAccess.Call(wizard, "cboNetworkOperator_Validated", networkOperator, EventArgs.Empty);
                    ((RadCheckBox)F<RadPanel>(wizard, "pnlMFTTestNorm").Controls[0]).Checked = true;
                    ((RadCheckBox)F<RadGroupBox>(wizard, "gbMFTVisualTestAttributes").Controls[2]).CheckState = CheckState.Indeterminate;
                    ((RadCheckBox)F<RadGroupBox>(wizard, "gbMFTFunctionalTestAttributes").Controls[1]).CheckState = CheckState.Unchecked;
                    ((RadCheckBox)F<RadGroupBox>(wizard, "gbMFTPotentialEqualizationAttributes").Controls[0]).CheckState = CheckState.Indeterminate;
                    // Entered with a decimal comma, the value must arrive as 1.5.
                    F<RadMaskedEditBox>(wizard, "txtMFTVoltageDropDetected").Text = "1,50";
                    F<RadCheckBox>(wizard, "chkEarthConductorOk").Checked = true;
                    F<RadRadioButton>(wizard, "optMFTTestResultFailed").Checked = true;
                    F<RadRadioButton>(wizard, "optMFTTestBadgeNo").Checked = true;
                    // Empties the MFT report data folder so the file of this print is the only
                    // one.
                    ReportFiles(WorkingDirectories.MFT_REPORTDATA_PATH, true);
                    Print(wizard);

                    MFTReport report = ReportFileService.LoadMFTReportData(ReportFiles(WorkingDirectories.MFT_REPORTDATA_PATH).Single());
                    Assert.Equal(new[] { "Stadtwerke Esslingen", "Rathaus", "Frau Betreiber", "Max Prüfer", "Elektro Meier" },
                        new[] { report.Customer.Name, report.Project.Name, report.ContactPerson.Name, report.TestPerson.Name, report.MyData.Name });
                    // The next test date is the end date plus the interval of 3 years: 2024-06-23
                    // becomes 2027-06-23.
                    Assert.Equal(new[] { new DateTime(2024, 6, 20), new DateTime(2024, 6, 23), new DateTime(2027, 6, 23) },
                        new[] { report.TestDateStart.Date, report.TestDateEnd.Date, report.NextTestDate.Date });
                    // The first three values are the wizard's defaults, untouched here; the
                    // network operator is the one typed above.
                    Assert.Equal(new[] { "Neuanlage", "TN-C-S", "230/400 V 50 Hz", "Netze BW" },
                        new[] { report.TestReason, report.NetworkConfiguration, report.ElectricalNetwork, report.NetworkOperator });
                    Assert.Contains(SystemCatalogItemDAL.GetByCatalogId(ESystemCatalogID.NetworkOperator, 1031), i => i.Name == "Netze BW");
                    Assert.True(report.TestNormChecked1);
                    Assert.False(report.TestNormChecked2);
                    // Indeterminate sets only NotOK, Unchecked sets neither flag, and the
                    // untouched attribute 4 stays OK; the failed result and the checked earth
                    // conductor give false and true.
                    Assert.Equal(new[] { false, true, true, false, false, true, false, true },
                        new[] { report.VisualTestAttributes.VisualTestAttribute3_OK, report.VisualTestAttributes.VisualTestAttribute3_NotOK,
                                report.VisualTestAttributes.VisualTestAttribute4_OK, report.FunctionalTestAttributes.FunctionalTestAttribute2_OK,
                                report.FunctionalTestAttributes.FunctionalTestAttribute2_NotOK, report.PotentialEqualizationAttributes.Attribute1_NotOK,
                                report.TestResultOk, report.EarthConductorOk });
                    Assert.False(report.TestBadgeYes);
                    Assert.Equal(1.5, report.VoltageDropDetected);
                }
            }
        }

        [Fact]
        public void Print_PAT400_SavesReportFileAndShowsReportWithDemoWatermark()
        {
            using (new TestDatabase())
            using (ReportGenerationForm wizard = OpenWizard(ETestingDeviceModel.PAT400))
            {
                ReportFiles(WorkingDirectories.PAT_REPORTDATA_PATH, true);
                // One print shows one report window and writes one file.
                string shown = Print(wizard).Single();

                string file = ReportFiles(WorkingDirectories.PAT_REPORTDATA_PATH).Single();
                Assert.Equal(ETestingDeviceModel.PAT400, ReportFileService.GetFileDeviceModel(file));
                PAT400Report report = ReportFileService.LoadPAT400ReportData(file);
                // No filter is set, so every demo result is in the saved report.
                Assert.Equal(F<PAT400DeviceData>(wizard, "_pat400DeviceData").TestResults.Count, report.TestResults.Count);
                // The report window shows the demo watermark and the serial number from the saved
                // data.
                Assert.Contains("Wasserzeichen: DEMO", shown);
                Assert.Contains("PATSerialNumber: " + report.PATSerialNumber, shown);
            }
        }

        [Theory]
        [InlineData(5, 2, false)]
        [InlineData(5, 5, true)]
        public void Print_MFT1835_CountsProtocolNumberAndRejectsTestNumberRangeEndingBelowStart(int start, int end, bool accepted)
        {
            using (new TestDatabase())
            using (ReportGenerationForm wizard = OpenWizard(ETestingDeviceModel.MFT1835))
            {
                ReportFiles(WorkingDirectories.MFT_REPORTDATA_PATH, true);
                // With end 2 below start 5, the range is rejected; with 5 to 5, only test number 5
                // is reported.
                F<RadSpinEditor>(wizard, "numMFTFilterTestNoStart").Value = start;
                F<RadSpinEditor>(wizard, "numMFTFilterTestNoEnd").Value = end;
                // Printing twice shows how the protocol counter moves from one print to the next.
                List<string> shown = Print(wizard);
                shown.AddRange(Print(wizard));

                string[] files = ReportFiles(WorkingDirectories.MFT_REPORTDATA_PATH);
                if (!accepted)
                {
                    // Each rejected print shows a Warnung box, writes no file and leaves the
                    // stored counter at 0.
                    Assert.Equal(new[] { "Warnung", "Warnung" }, shown.Select(s => s.Split('\n')[0]));
                    Assert.Empty(files);
                    Assert.Equal(0, AppSettingsManager.Instance.GetIntValue("MFTProtocolCounter", 0));
                    return;
                }
                Assert.All(shown, s => Assert.Contains("Wasserzeichen: DEMO", s));
                // The protocol number is today's date and a counter: the first print shows -1 and
                // the second saved file holds -2.
                Assert.Equal(ETestingDeviceModel.MFT1835, ReportFileService.GetFileDeviceModel(files.Last()));
                string day = DateTime.Now.ToString("yyyyMMdd");
                Assert.Equal(day + "-2", ReportFileService.LoadMFTReportData(files.Last()).ProtocolNo);
                Assert.Contains("ProtocolNo: " + day + "-1", shown[0]);
                var results = ReportFileService.LoadMFTReportData(files.Last()).Jobs.SelectMany(j => j.Distributions).SelectMany(d => d.Circuits).SelectMany(c => c.TestResults).ToList();
                Assert.NotEmpty(results);
                // Every test result in the saved report has test index 5, the only number in the
                // range.
                Assert.All(results, r => Assert.Equal(start, r.TestIndex));
            }
        }

        [Fact]
        public void CloseWizard_StoresDeviceAndCountryForNextStart()
        {
            using (new TestDatabase())
            {
                using (ReportGenerationForm wizard = OpenWizard(ETestingDeviceModel.PAT400))
                {
                    // Closing the wizard records device and country in the settings; saving and
                    // reloading them checks that they survive a restart.
                    F<RadDropDownList>(wizard, "cboTestingDevice").SelectedValue = ETestingDeviceModel.MFT1835;
                    F<RadDropDownList>(wizard, "cboReportCountry").SelectedIndex = 2;
                    wizard.Close();
                }
                AppSettingsManager.Instance.SaveSettings();
                AppSettingsManager.Instance.LoadSettings();
                // The new wizard is never shown, so its constructor alone must apply the stored
                // device and country, where index 2 is Schweiz.
                using (ReportGenerationForm wizard = new ReportGenerationForm())
                {
                    Assert.Equal(ETestingDeviceModel.MFT1835, F<RadDropDownList>(wizard, "cboTestingDevice").SelectedValue);
                    Assert.Equal("Schweiz", F<RadDropDownList>(wizard, "cboReportCountry").Text);
                }
            }
        }

        [Theory]
        [InlineData(ETestingDeviceModel.PAT400, "Reports-PAT")]
        [InlineData(ETestingDeviceModel.MFT1835, "Reports-MFT")]
        public void OpenReportFile_BehindDemoLock_PrintsTheSavedDataAgain(ETestingDeviceModel device, string folder)
        {
            using (new TestDatabase())
            {
                AppSettingsManager.Instance.LoadSettings();
                AppSettingsManager.Instance.SetValue("SelectedTestDeviceType", (int)device);
                // MainForm opens the report wizard itself as an MDI child, using the stored device
                // type.
                using (MainForm mainForm = new MainForm())
                {
                    mainForm.Show();
                    // The open-report-file menu item is disabled, so the test calls
                    // OpenReportFileData on the wizard directly.
                    Assert.False(F<RadMenuItem>(mainForm, "miOpenReportFile").Enabled);
                    ReportGenerationForm wizard = mainForm.MdiChildren.OfType<ReportGenerationForm>().Single();
                    ReportFiles(folder, true);
                    string first = Print(wizard).Single();

                    string file = ReportFiles(folder).Single();
                    Assert.Equal(device, ReportFileService.GetFileDeviceModel(file));
                    object data = device == ETestingDeviceModel.PAT400 ? (object)ReportFileService.LoadPAT400ReportData(file) : ReportFileService.LoadMFTReportData(file);
                    // The wizard is first switched to the other device, so the second print
                    // matches only if the file's data, not the wizard's current device, drives it.
                    F<RadDropDownList>(wizard, "cboTestingDevice").SelectedValue = device == ETestingDeviceModel.PAT400 ? ETestingDeviceModel.MFT1835 : ETestingDeviceModel.PAT400;
                    wizard.OpenReportFileData(file, data);

                    Assert.Equal(file, F<RadTextBox>(wizard, "txtImportFile").Text);
                    // A reopened report file disables page navigation; printing it again shows the
                    // same window text and writes no further file.
                    Assert.False(F<RadButton>(wizard, "btnNextPage").Enabled || F<RadButton>(wizard, "btnPrevPage").Enabled);
                    Assert.Equal(first, Print(wizard).Single());
                    Assert.Single(ReportFiles(folder));
                }
            }
        }

        [Fact]
        public void MdiChildClosed_WithoutWizard_LeavesReportWizardToOpenAgain()
        {
            using (new TestDatabase())
            {
                AppSettingsManager.Instance.LoadSettings();
                using (MainForm mainForm = new MainForm())
                {
                    mainForm.Show();
                    // The wizard is closed first, then MdiChildClosed is told about a different
                    // child; afterwards no wizard remains, and the menu handler must create and
                    // show a new one.
                    mainForm.MdiChildren.OfType<ReportGenerationForm>().Single().Close();
                    mainForm.MdiChildClosed("SETTINGS_FORM");
                    Assert.Empty(mainForm.MdiChildren.OfType<ReportGenerationForm>());

                    FormAccess.Call(mainForm, "miOpenReportWizard_Click", mainForm, EventArgs.Empty);
                    Assert.True(mainForm.MdiChildren.OfType<ReportGenerationForm>().Single().Visible);
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dalleno.DokuStore.GUI;
using Dalleno.DokuStore.GUI.Services;
using Dalleno.DokuStore.Model;
using Telerik.WinControls.UI;
using Xunit;

namespace Dalleno.DokuStore.Tests
{
    /// <summary>
    /// The menu jobs of the main window: about box, backup, help, update check and exit.
    /// </summary>
    public class MenuJobTests
    {
        /// <summary>Runs a menu job and returns the texts of the message boxes (Mono's) it opened, each closed at once.</summary>
        private static List<string> Messages(Action action)
        {
            List<string> shown = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        shown.Add(FormAccess.Field<string>(box, "msgbox_text"));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        [Fact]
        public void About_MenuClick_ShowsProgramNameAndVersion()
        {
            using (new TestDatabase())
            {
                AppSettingsManager.Instance.LoadSettings();
                using (MainForm mainForm = new MainForm())
                {
                    mainForm.Show();
                    FormAccess.Call(mainForm, "miAbout_Click", mainForm, EventArgs.Empty);

                    AboutBox aboutBox = mainForm.MdiChildren.OfType<AboutBox>().Single();
                    Assert.True(aboutBox.Visible);
                    string version = typeof(MainForm).Assembly.GetName().Version.ToString(3);
                    Assert.Contains(aboutBox.Controls.OfType<Label>(), l => l.Text.Contains("dokuSTORE") && l.Text.Contains("Version " + version));
                }
            }
        }

        [Fact]
        public void Backup_ChosenFolder_GetsCopyOfDatabase()
        {
            using (TestDatabase db = new TestDatabase())
            {
                DAL.SettingsDAL.Save(new AppSetting { SettingKey = "MFTProtocolCounter", SettingValue = "7" });
                string folder = Path.Combine(db.Folder, "Sicherung");
                Directory.CreateDirectory(folder);

                DataBackupService.CreateBackup(folder);

                string backup = Assert.Single(Directory.GetFiles(folder));
                Assert.EndsWith("DallenoDoku.s3db", backup);
                Assert.Equal(File.ReadAllBytes(db.FileName), File.ReadAllBytes(backup));
            }
        }

        /// <summary>
        /// MainForm answers any exception of CreateBackup with "Fehler bei der Datensicherung!".
        /// /proc takes no new files, not even from root.
        /// </summary>
        [Fact]
        public void Backup_FolderNotWritable_Throws()
        {
            using (new TestDatabase())
            {
                Assert.ThrowsAny<Exception>(() => DataBackupService.CreateBackup("/proc"));
            }
        }

        /// <summary>
        /// "? > Hilfe" finds the manual beside the program. Mono 6.8 cannot hand it to a viewer, so
        /// there the program says it could not be opened; it must never say it could not be found.
        /// </summary>
        [Fact]
        public void Help_MenuClick_FindsManualBesideProgram()
        {
            using (new TestDatabase())
            {
                AppSettingsManager.Instance.LoadSettings();
                using (MainForm mainForm = new MainForm())
                {
                    mainForm.Show();
                    // Under the test runner the program's folder is the runner's: the shipped manual goes there.
                    string manual = Path.Combine(Application.StartupPath, "dokuStoreManualDE.pdf");
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dokuStoreManualDE.pdf"), manual, true);
                    try
                    {
                        List<string> shown = Messages(() => FormAccess.Call(mainForm, "miHelp_Click", mainForm, EventArgs.Empty));

                        Assert.All(shown, s => Assert.Contains("konnte nicht geöffnet werden", s));
                    }
                    finally
                    {
                        File.Delete(manual);
                    }
                }
            }
        }

        /// <summary>
        /// With no update server the check fails; the user sees the program's own message.
        /// </summary>
        [Fact]
        public void CheckForUpdates_MenuClick_CheckFailsWithProgramsMessage()
        {
            using (new TestDatabase())
            {
                AppSettingsManager.Instance.LoadSettings();
                using (MainForm mainForm = new MainForm())
                {
                    mainForm.Show();

                    List<string> shown = Messages(() => FormAccess.Call(mainForm, "miCheckForUpdates_Click", mainForm, EventArgs.Empty));

                    Assert.Equal(new[] { "Suche nach Updates fehlgeschlagen" }, shown);
                }
            }
        }

        /// <summary>
        /// "Beenden" closes every window (the wizard stores its choices) and so ends the message
        /// loop of Program.Main, which then saves the settings. Should the click leave the window
        /// open, the test closes it, so the test fails instead of waiting.
        /// </summary>
        [Fact]
        public void Exit_MenuClick_ClosesWindowsAndSettingsAreSaved()
        {
            using (new TestDatabase())
            {
                AppSettingsManager.Instance.LoadSettings();
                MainForm mainForm = new MainForm();
                mainForm.Show();
                ReportGenerationForm wizard = mainForm.MdiChildren.OfType<ReportGenerationForm>().Single();
                FormAccess.Field<RadDropDownList>(wizard, "cboTestingDevice").SelectedValue = ETestingDeviceModel.MFT1835;
                bool closedByExit = false;

                using (Timer timer = new Timer { Interval = 50 })
                {
                    timer.Tick += (sender, e) =>
                    {
                        timer.Stop();
                        FormAccess.Call(mainForm, "miExitApplication_Click", mainForm, EventArgs.Empty);
                        closedByExit = mainForm.IsDisposed;
                        if (!closedByExit)
                        {
                            mainForm.Close();
                        }
                    };
                    timer.Start();
                    Application.Run(mainForm);
                }

                Assert.True(closedByExit);
                Assert.True(wizard.IsDisposed);
                AppSettingsManager.Instance.SaveSettings();
                Assert.Contains(DAL.SettingsDAL.LoadSettings(), s => s.SettingKey == "SelectedTestDeviceType" && s.SettingValue == "1");
            }
        }
    }
}

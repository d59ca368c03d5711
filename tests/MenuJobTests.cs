using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dalleno.DokuStore.GUI;
using Dalleno.DokuStore.GUI.Services;
using Dalleno.DokuStore.Model;
using Telerik.WinControls.UI;
using wyDay.Controls;
using Xunit;

namespace Dalleno.DokuStore.Tests
{
    /// <summary>
    /// The menu jobs of the main window: about box, backup, help, update check and exit.
    /// </summary>
    public class MenuJobTests
    {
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

                string backup = DataBackupService.CreateBackup(folder);

                Assert.Equal(folder, Path.GetDirectoryName(backup));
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
        /// miHelp_Click hands this file to the system's viewer (Process.Start).
        /// </summary>
        [Fact]
        public void Help_ManualShipsInProgramFolderAsOnePagePdf()
        {
            string manual = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "dokuStoreManualDE.pdf");

            string text = File.ReadAllText(manual);
            Assert.StartsWith("%PDF-", text);
            Assert.Contains("/Count 1", text);
        }

        /// <summary>
        /// The updater's failed check raises CheckingFailed before it shows the message; the
        /// program's handler, wired in the designer, replaces that message.
        /// </summary>
        [Fact]
        public void CheckForUpdates_CheckFails_ProgramReplacesMessage()
        {
            using (new TestDatabase())
            {
                AppSettingsManager.Instance.LoadSettings();
                using (MainForm mainForm = new MainForm())
                {
                    AutomaticUpdater updater = FormAccess.Field<AutomaticUpdater>(mainForm, "automaticUpdater1");
                    FailArgs args = new FailArgs { ErrorMessage = "Kein Update-Server erreichbar" };

                    FormAccess.Field<FailHandler>(updater, "CheckingFailed")(updater, args);

                    Assert.Equal("Suche nach Updates fehlgeschlagen", args.ErrorMessage);
                }
            }
        }

        /// <summary>
        /// "Beenden" closes every window (the wizard stores its choices); Program.Main then saves
        /// the settings.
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

                FormAccess.Call(mainForm, "miExitApplication_Click", mainForm, EventArgs.Empty);

                Assert.True(wizard.IsDisposed);
                Assert.True(mainForm.IsDisposed);
                AppSettingsManager.Instance.SaveSettings();
                Assert.Contains(DAL.SettingsDAL.LoadSettings(), s => s.SettingKey == "SelectedTestDeviceType" && s.SettingValue == "1");
            }
        }
    }
}

/*
 * Hosts the application's MDI window and routes menu commands to child forms, view controllers and
 * services. The constructor localizes the updater control, applies the theme and opens the report
 * wizard. At most one ReportGenerationForm is kept: it is found by an exact type match in
 * MdiChildren, and the new-report menu item is disabled while it is shown and re-enabled from its
 * FormClosed handler. Opening a report file detects the device model, loads the data and passes it
 * to that same wizard. MdiChildClosed takes a child form's name and, for the customer, company and
 * settings forms, refreshes the wizard's filter controls.
 */
using System;
using Telerik.WinControls.UI;

using Dalleno.DokuStore.DAL.DataManagers;
using System.IO;
using Dalleno.DokuStore.Model;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Dalleno.DokuStore.GUI.Events;
using Dalleno.DokuStore.GUI.ViewController;
using Dalleno.DokuStore.GUI.Contracts.View;
using Dalleno.DokuStore.GUI.Implementation.View;
using Dalleno.DokuStore.GUI.PresentationModel;
using Dalleno.DokuStore.GUI.Services;
using System.Windows.Forms;
using Dalleno.DokuStore.Model.Settings;
using Dalleno.DokuStore.GUI.Report;
using Dalleno.DokuStore.GUI.Service;
using Dalleno.DokuStore.GUI.Validation;
using Dalleno.DokuStore.ReportGeneration;
using Dalleno.DokuStore.Model.i18n;
using Dalleno.DokuStore.GUI.Auxiliary;
using System.Reflection.Emit;
using Dalleno.DokuStore.DeviceDataParser;
using Dalleno.DokuStore.DeviceDataModel;
using System.Xml.Schema;
using Dalleno.DokuStore.ReportModel;
using wyDay.Controls;
using System.Xml.Serialization;
using Dalleno.DokuStore.GUI.Resources;
using Dalleno.DokuStore.ReportModel.Extension;
using AutomaticUpdater = Dalleno.DokuStore.GUI.Resources.AutomaticUpdater;

namespace Dalleno.DokuStore.GUI {
    public partial class MainForm : RadForm, Contracts.IMainForm
    {
        public MainForm() 
        {
            // InitializeComponent must run first, because it creates automaticUpdater1 and the
            // menu items that the following steps access.
            this.InitializeComponent();
            
            this.SetAutomaticUpdaterTranslation();

            this.ChangeUITheme();

            // This must be true before ShowReportGenerationForm runs, because assigning MdiParent
            // to a form that is not an MDI container throws.
            this.IsMdiContainer = true; 

            // Nothing in this class enables the item again, so miOpenReportFile_Click can only run
            // once the item has been enabled from outside this class.
            this.miOpenReportFile.Enabled = false;

            this.ShowReportGenerationForm();
        }

        #region private methods
        /// <summary>
        /// Copies each localized text one-to-one into the updater control. Here the name
        /// AutomaticUpdater is the using alias for the resources class, not the wyDay control type.
        /// </summary>
        private void SetAutomaticUpdaterTranslation()
        {
            this.automaticUpdater1.Translation.AlreadyUpToDate = AutomaticUpdater.AlreadyUpToDate;
            this.automaticUpdater1.Translation.CancelCheckingMenu = AutomaticUpdater.CancelCheckingMenu;
            this.automaticUpdater1.Translation.CancelUpdatingMenu = AutomaticUpdater.CancelUpdatingMenu;
            this.automaticUpdater1.Translation.ChangesInVersion = AutomaticUpdater.ChangesInVersion;
            this.automaticUpdater1.Translation.CheckForUpdatesMenu = AutomaticUpdater.CheckForUpdatesMenu;
            this.automaticUpdater1.Translation.Checking = AutomaticUpdater.Checking;
            this.automaticUpdater1.Translation.CloseButton = AutomaticUpdater.CloseButton;
            this.automaticUpdater1.Translation.Downloading = AutomaticUpdater.Downloading;
            this.automaticUpdater1.Translation.DownloadUpdateMenu = AutomaticUpdater.DownloadUpdateMenu;
            this.automaticUpdater1.Translation.ErrorTitle = AutomaticUpdater.ErrorTitle;
            this.automaticUpdater1.Translation.Extracting = AutomaticUpdater.Extracting;
            this.automaticUpdater1.Translation.FailedToCheck = AutomaticUpdater.FailedToCheck;
            this.automaticUpdater1.Translation.FailedToDownload = AutomaticUpdater.FailedToDownload;
            this.automaticUpdater1.Translation.FailedToExtract = AutomaticUpdater.FailedToExtract;
            this.automaticUpdater1.Translation.HideMenu = AutomaticUpdater.HideMenu;
            this.automaticUpdater1.Translation.InstallOnNextStart = AutomaticUpdater.InstallOnNextStart;
            this.automaticUpdater1.Translation.InstallUpdateMenu = AutomaticUpdater.InstallUpdateMenu;
            this.automaticUpdater1.Translation.PrematureExitMessage = AutomaticUpdater.PrematureExitMessage;
            this.automaticUpdater1.Translation.PrematureExitTitle = AutomaticUpdater.PrematureExitTitle;
            this.automaticUpdater1.Translation.StopChecking = AutomaticUpdater.StopChecking;
            this.automaticUpdater1.Translation.StopDownloading = AutomaticUpdater.StopDownloading;
            this.automaticUpdater1.Translation.StopExtracting = AutomaticUpdater.StopExtracting;
            this.automaticUpdater1.Translation.SuccessfullyUpdated = AutomaticUpdater.SuccessfullyUpdated;
            this.automaticUpdater1.Translation.TryAgainLater = AutomaticUpdater.TryAgainLater;
            this.automaticUpdater1.Translation.TryAgainNow = AutomaticUpdater.TryAgainNow;
            this.automaticUpdater1.Translation.UpdateFailed = AutomaticUpdater.UpdateFailed;
            this.automaticUpdater1.Translation.UpdateNowButton = AutomaticUpdater.UpdateNowButton;
            this.automaticUpdater1.Translation.ViewChangesMenu = AutomaticUpdater.ViewChangesMenu;
            this.automaticUpdater1.Translation.ViewError = AutomaticUpdater.ViewError;
        }

        /// <summary>
        /// If a wizard is already an MDI child, the method returns without showing it again or
        /// bringing it to the front. Otherwise it creates and shows one and disables the menu item
        /// until the FormClosed handler runs.
        /// </summary>
        private void ShowReportGenerationForm()
        {
            bool form_existing = false;

            foreach( var child in this.MdiChildren )
            {
                if( child.GetType() == typeof( ReportGenerationForm ) )
                {
                    form_existing = true;
                    break;
                }
            }

            if( form_existing )
            {
                return;
            }

            ReportGenerationForm generationForm = this.GetReportGenerationForm();
            generationForm.Show();
            this.miOpenReportWizard.Enabled = false;
        }

        /// <summary>
        /// Returns the existing wizard or builds a new, unshown one, so callers must call Show
        /// themselves. The match is on the exact type, so a subclass of ReportGenerationForm would
        /// not be found and a second wizard would be created.
        /// </summary>
        private ReportGenerationForm GetReportGenerationForm()
        {
            ReportGenerationForm generationForm = null;

            foreach( var child in this.MdiChildren )
            {
                if( child.GetType() == typeof( ReportGenerationForm ) )
                {
                    generationForm = child as ReportGenerationForm;
                    break;
                }                
            }

            if( generationForm == null )
            {
                generationForm = new ReportGenerationForm();
                generationForm.Top = 20;
                generationForm.ShowIcon = false;
                generationForm.BringToFront();
                // Manual start position makes the form keep the Top value set above instead of a
                // position chosen by Windows.
                generationForm.StartPosition = FormStartPosition.Manual;
                generationForm.MdiParent = this;
                // The handler is attached only when the form is created, so each wizard instance
                // has exactly one subscription.
                generationForm.FormClosed += new FormClosedEventHandler( reportGenerationForm_FormClosed );
            }

            return generationForm;
        }

        private void reportGenerationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.miOpenReportWizard.Enabled = true;
        }
        #endregion

        #region gui event handlers

        private void miAbout_Click( object sender, EventArgs e )
        {
            // A new instance is created on every click, so several about boxes can be open at
            // once.
            AboutBox aboutBox = new AboutBox();
            aboutBox.MdiParent = this;
            aboutBox.Show();
        }

        private void miSettings_Click( object sender, EventArgs e )
        {
            SettingsForm settingsForm = new SettingsForm( this );
            settingsForm.MdiParent = this;
            settingsForm.Show();
        }

        private void miOpenReportWizard_Click( object sender, EventArgs e )
        {
            this.ShowReportGenerationForm();           
        }
        
        private void miExitApplication_Click( object sender, EventArgs e )
        {
            // Closes all open forms and ends the message loop.
            Application.Exit();
        }
        

        private void ChangeUITheme()
        {
            // The package is loaded from an embedded resource by its full name, so renaming the
            // resource or its namespace breaks the lookup. The theme name set on the next line
            // must match the name inside the package.
            ThemeResolutionService.LoadPackageResource( "Dalleno.DokuStore.GUI.Theme.Windows8_Jalvaro.tssp" );
            ThemeResolutionService.ApplicationThemeName = "Windows8_Jalvaro";
        }

        private void miManageCustomers_Click( object sender, EventArgs e )
        {            
            // A new controller is created on every click and gets this form both in Init and in
            // ShowView.
            CustomerListViewController viewCtrl = new CustomerListViewController();
            viewCtrl.Init( new object[] { this } );
            viewCtrl.ShowView( false, this );
        }

        private void miManageMyData_Click(object sender, EventArgs e)
        {            
            MyCompanyDataViewController viewCtrl = new MyCompanyDataViewController();
            viewCtrl.Init( new object[] { this } );
            viewCtrl.ShowView( false, this );
        }

        private void miCheckForUpdates_Click( object sender, EventArgs e )
        {
            // Starts a check on request, in addition to the daily schedule set by
            // DaysBetweenChecks = 1.
            this.automaticUpdater1.ForceCheckForUpdate( true );
        }

        private void automaticUpdater1_CheckingFailed( object sender, FailArgs e )
        {
            // Replaces whatever error text the updater produced with a fixed German message.
            e.ErrorMessage = "Suche nach Updates fehlgeschlagen";
        }

        private void miCreateBackup_Click( object sender, EventArgs e )
        {
            // Cancelling the dialog skips the backup entirely.
            FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
            folderBrowser.Description = "Pfad für Datensicherung wählen";
            folderBrowser.ShowNewFolderButton = true;

            if( folderBrowser.ShowDialog() == DialogResult.OK )
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    DataBackupService.CreateBackup( folderBrowser.SelectedPath );
                    // The cursor is reset in both branches because there is no finally block; any
                    // exception from CreateBackup shows a generic error and its details are
                    // discarded.
                    Cursor.Current = Cursors.Default;

                    RadMessageBox.Show( "Datensicherung erfolgreich!", "dokuSTORE", MessageBoxButtons.OK, RadMessageIcon.Info );
                }
                catch( Exception )
                {
                    Cursor.Current = Cursors.Default;
                    RadMessageBox.Show( "Fehler bei der Datensicherung!", "Fehler", MessageBoxButtons.OK, RadMessageIcon.Error );
                }
            }
        }
        #endregion

        private void miHelp_Click( object sender, EventArgs e )
        {
            // The manual is expected in the directory of the executable.
            string helpFileName = Path.Combine( Application.StartupPath, "dokuStoreManualDE.pdf" );

            // A missing file is reported with its full path before the viewer is started.
            if( !File.Exists( helpFileName ) )
            {
                RadMessageBox.Show( string.Format( "Die Hilfedatei '{0}' konnte nicht gefunden werden!", helpFileName ), "Fehler", MessageBoxButtons.OK, RadMessageIcon.Error );
                return;
            }

            try
            {
                // Opens the PDF with the shell's associated viewer; failures such as a missing PDF
                // viewer are caught below.
                System.Diagnostics.Process.Start( helpFileName );
            }
            catch( Exception )
            {
                RadMessageBox.Show( string.Format( "Die Hilfedatei '{0}' konnte nicht geöffnet werden!", helpFileName ), "Fehler", MessageBoxButtons.OK, RadMessageIcon.Error );
            }
        }

        private void miOpenReportFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDlg = new OpenFileDialog();

            openFileDlg.CheckPathExists = true;
            openFileDlg.CheckFileExists = true;
            openFileDlg.DefaultExt = ".xml";
            openFileDlg.Filter = "Reportdateien (*.xml) | *.xml";

            // Starts in the machine-wide shared documents folder, under Dalleno\dokuSTORE.
            string initialPath = Environment.GetFolderPath( Environment.SpecialFolder.CommonDocuments );
            // The folder is not checked here, so the dialog falls back to its default start folder
            // when it does not exist.
            initialPath = Path.Combine( initialPath, "Dalleno\\dokuSTORE" );

            openFileDlg.InitialDirectory = initialPath;


            if( openFileDlg.ShowDialog() != DialogResult.OK )
            {
                return;
            }

            // Prüfen ob Datei gültige XML-Berichstdatei ist
            ETestingDeviceModel deviceModel = ReportFileService.GetFileDeviceModel( openFileDlg.FileName );

            if( deviceModel == ETestingDeviceModel.None )
            {
                RadMessageBox.Show( "Ausgewählte Datei ist keine gültige Berichtsdatei!", "Fehler", MessageBoxButtons.OK, RadMessageIcon.Error );
                return;
            }

            // Datendatei laden
            object objReportDataDoc = null;

            try
            {
                // Only PAT400 uses its own loader; every other model, for example an MFT device,
                // is read with the MFT loader.
                if( deviceModel == ETestingDeviceModel.PAT400 )
                {
                    objReportDataDoc = ReportFileService.LoadPAT400ReportData( openFileDlg.FileName );
                }
                else
                {
                    objReportDataDoc = ReportFileService.LoadMFTReportData( openFileDlg.FileName );
                }
            }
            catch( Exception )
            {
                // A load failure ends the handler, so the wizard is never created or changed.
                RadMessageBox.Show( "Fehler beim Laden der Berichtsdatendatei!", "Fehler", MessageBoxButtons.OK, RadMessageIcon.Error );
                return;
            }


            // Verarbeitung des Berichtsdatendokument
            if( objReportDataDoc != null )
            {
                // Reuses the open wizard if there is one, so the file's data replaces what it
                // shows; otherwise a new wizard is created. Unlike ShowReportGenerationForm, this
                // path does not change miOpenReportWizard.
                ReportGenerationForm reportGenerationForm = this.GetReportGenerationForm();
                reportGenerationForm.OpenReportFileData( openFileDlg.FileName, objReportDataDoc );
                reportGenerationForm.Show();
            }
            else
            {
                RadMessageBox.Show( "Keine Daten vorhanden!", "dokuSTORE", MessageBoxButtons.OK, RadMessageIcon.Exclamation );
            }
        }

        /// <summary>
        /// Names are compared with case-sensitive Equals, so "SETTINGS_FORM" triggers a refresh but
        /// "Settings_Form" does not. A null formName throws a NullReferenceException on the first
        /// comparison.
        /// </summary>
        public void MdiChildClosed(string formName)
        {
            if (formName.Equals("CUSTOMERLIST_FORM") || 
                formName.Equals("MYCOMPANYDATA_FORM") ||
                formName.Equals("SETTINGS_FORM") )
            {
                // Only an open wizard is refreshed; none is created here.
                ReportGenerationForm reportGenerationForm = Array.Find( this.MdiChildren, child => child.GetType() == typeof( ReportGenerationForm ) ) as ReportGenerationForm;
                
                if (reportGenerationForm != null)
                {
                    reportGenerationForm.UpdateFilterControls();
                }
            }
        }        
    }
}

// Plain stand-in for an auto-update control, written for this project. There is no update server
// here, so every check fails: CheckingFailed is raised and its (possibly replaced) message is shown.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace wyDay.Controls
{
    public delegate void FailHandler(object sender, FailArgs e);

    public class FailArgs : EventArgs
    {
        public string ErrorMessage { get; set; }
    }

    /// <summary>Texts of the updater; set by the program; only ErrorTitle is shown (as the title of the failure message).</summary>
    public class UpdaterTranslation
    {
        public string AlreadyUpToDate { get; set; }
        public string CancelCheckingMenu { get; set; }
        public string CancelUpdatingMenu { get; set; }
        public string ChangesInVersion { get; set; }
        public string CheckForUpdatesMenu { get; set; }
        public string Checking { get; set; }
        public string CloseButton { get; set; }
        public string Downloading { get; set; }
        public string DownloadUpdateMenu { get; set; }
        public string ErrorTitle { get; set; }
        public string Extracting { get; set; }
        public string FailedToCheck { get; set; }
        public string FailedToDownload { get; set; }
        public string FailedToExtract { get; set; }
        public string HideMenu { get; set; }
        public string InstallOnNextStart { get; set; }
        public string InstallUpdateMenu { get; set; }
        public string PrematureExitMessage { get; set; }
        public string PrematureExitTitle { get; set; }
        public string StopChecking { get; set; }
        public string StopDownloading { get; set; }
        public string StopExtracting { get; set; }
        public string SuccessfullyUpdated { get; set; }
        public string TryAgainLater { get; set; }
        public string TryAgainNow { get; set; }
        public string UpdateFailed { get; set; }
        public string UpdateNowButton { get; set; }
        public string ViewChangesMenu { get; set; }
        public string ViewError { get; set; }
    }

    /// <summary>A small, invisible control that only answers a forced check with a failure.</summary>
    public class AutomaticUpdater : Control, ISupportInitialize
    {
        private readonly UpdaterTranslation _translation = new UpdaterTranslation();

        public AutomaticUpdater()
        {
            Visible = false;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UpdaterTranslation Translation { get { return _translation; } }

        public Form ContainerForm { get; set; }
        public int DaysBetweenChecks { get; set; }
        public string GUID { get; set; }
        public string wyUpdateCommandline { get; set; }

        public event FailHandler CheckingFailed;

        /// <summary>Always fails (no update server): raises CheckingFailed, then shows its message.</summary>
        public void ForceCheckForUpdate(bool recheck)
        {
            var args = new FailArgs { ErrorMessage = "Kein Update-Server erreichbar" };
            FailHandler handler = CheckingFailed;
            if (handler != null)
                handler(this, args);

            string title = string.IsNullOrEmpty(_translation.ErrorTitle) ? "Update" : _translation.ErrorTitle;
            if (ContainerForm != null && !ContainerForm.IsDisposed)
                MessageBox.Show(ContainerForm, args.ErrorMessage, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                MessageBox.Show(args.ErrorMessage, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

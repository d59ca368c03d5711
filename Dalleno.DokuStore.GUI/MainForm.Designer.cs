namespace Dalleno.DokuStore.GUI
{
    partial class MainForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mnuFile = new Telerik.WinControls.UI.RadMenuItem();
            this.miOpenReportWizard = new Telerik.WinControls.UI.RadMenuItem();
            this.miOpenReportFile = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem3 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.miCreateBackup = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem4 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.miExitApplication = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuMasterData = new Telerik.WinControls.UI.RadMenuItem();
            this.miManageMyData = new Telerik.WinControls.UI.RadMenuItem();
            this.miManageCustomers = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuOptions = new Telerik.WinControls.UI.RadMenuItem();
            this.miSettings = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem5 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem4 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem5 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem6 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem7 = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuHelp = new Telerik.WinControls.UI.RadMenuItem();
            this.miHelp = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem1 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.miCheckForUpdates = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem2 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.miAbout = new Telerik.WinControls.UI.RadMenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mainMenu = new Telerik.WinControls.UI.RadMenu();
            this.automaticUpdater1 = new wyDay.Controls.AutomaticUpdater();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainMenu)).BeginInit();
            this.mainMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.automaticUpdater1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuFile
            // 
            this.mnuFile.AccessibleDescription = "Datei";
            this.mnuFile.AccessibleName = "Datei";
            this.mnuFile.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.miOpenReportWizard,
            this.miOpenReportFile,
            this.radMenuSeparatorItem3,
            this.miCreateBackup,
            this.radMenuSeparatorItem4,
            this.miExitApplication});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "Datei";
            this.mnuFile.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // miOpenReportWizard
            // 
            this.miOpenReportWizard.AccessibleDescription = "Bericht erstellen...";
            this.miOpenReportWizard.AccessibleName = "Bericht erstellen...";
            this.miOpenReportWizard.Name = "miOpenReportWizard";
            this.miOpenReportWizard.Text = "Bericht erstellen...";
            this.miOpenReportWizard.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.miOpenReportWizard.Click += new System.EventHandler(this.miOpenReportWizard_Click);
            // 
            // miOpenReportFile
            // 
            this.miOpenReportFile.AccessibleDescription = "Berichtsdatei öffnen...";
            this.miOpenReportFile.AccessibleName = "Berichtsdatei öffnen...";
            this.miOpenReportFile.Name = "miOpenReportFile";
            this.miOpenReportFile.Text = "Berichtsdatei öffnen...";
            this.miOpenReportFile.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.miOpenReportFile.Click += new System.EventHandler(this.miOpenReportFile_Click);
            // 
            // radMenuSeparatorItem3
            // 
            this.radMenuSeparatorItem3.AccessibleDescription = "radMenuSeparatorItem3";
            this.radMenuSeparatorItem3.AccessibleName = "radMenuSeparatorItem3";
            this.radMenuSeparatorItem3.Name = "radMenuSeparatorItem3";
            this.radMenuSeparatorItem3.Text = "radMenuSeparatorItem3";
            this.radMenuSeparatorItem3.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // miCreateBackup
            // 
            this.miCreateBackup.AccessibleDescription = "Datensicherung";
            this.miCreateBackup.AccessibleName = "Datensicherung";
            this.miCreateBackup.Name = "miCreateBackup";
            this.miCreateBackup.Text = "Datensicherung";
            this.miCreateBackup.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.miCreateBackup.Click += new System.EventHandler(this.miCreateBackup_Click);
            // 
            // radMenuSeparatorItem4
            // 
            this.radMenuSeparatorItem4.AccessibleDescription = "radMenuSeparatorItem4";
            this.radMenuSeparatorItem4.AccessibleName = "radMenuSeparatorItem4";
            this.radMenuSeparatorItem4.Name = "radMenuSeparatorItem4";
            this.radMenuSeparatorItem4.Text = "radMenuSeparatorItem4";
            this.radMenuSeparatorItem4.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // miExitApplication
            // 
            this.miExitApplication.AccessibleDescription = "Beenden";
            this.miExitApplication.AccessibleName = "Beenden";
            this.miExitApplication.Name = "miExitApplication";
            this.miExitApplication.Text = "Beenden";
            this.miExitApplication.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.miExitApplication.Click += new System.EventHandler(this.miExitApplication_Click);
            // 
            // mnuMasterData
            // 
            this.mnuMasterData.AccessibleDescription = "Stammdaten";
            this.mnuMasterData.AccessibleName = "Stammdaten";
            this.mnuMasterData.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.miManageMyData,
            this.miManageCustomers});
            this.mnuMasterData.Name = "mnuMasterData";
            this.mnuMasterData.Text = "Stammdaten";
            this.mnuMasterData.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // miManageMyData
            // 
            this.miManageMyData.AccessibleDescription = "Firma";
            this.miManageMyData.AccessibleName = "Firma";
            this.miManageMyData.Name = "miManageMyData";
            this.miManageMyData.Text = "Firma, Prüfer";
            this.miManageMyData.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.miManageMyData.Click += new System.EventHandler(this.miManageMyData_Click);
            // 
            // miManageCustomers
            // 
            this.miManageCustomers.AccessibleDescription = "Kunden";
            this.miManageCustomers.AccessibleName = "Kunden";
            this.miManageCustomers.Name = "miManageCustomers";
            this.miManageCustomers.Text = "Kunden, Objekte, Anlagen";
            this.miManageCustomers.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.miManageCustomers.Click += new System.EventHandler(this.miManageCustomers_Click);
            // 
            // mnuOptions
            // 
            this.mnuOptions.AccessibleDescription = "Optionen";
            this.mnuOptions.AccessibleName = "Optionen";
            this.mnuOptions.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.miSettings,
            this.radMenuSeparatorItem5,
            this.radMenuItem4});
            this.mnuOptions.Name = "mnuOptions";
            this.mnuOptions.Text = "Optionen";
            this.mnuOptions.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // miSettings
            // 
            this.miSettings.AccessibleDescription = "Einstellungen";
            this.miSettings.AccessibleName = "Einstellungen";
            this.miSettings.Name = "miSettings";
            this.miSettings.Text = "Einstellungen";
            this.miSettings.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.miSettings.Click += new System.EventHandler(this.miSettings_Click);
            // 
            // radMenuSeparatorItem5
            // 
            this.radMenuSeparatorItem5.AccessibleDescription = "radMenuSeparatorItem5";
            this.radMenuSeparatorItem5.AccessibleName = "radMenuSeparatorItem5";
            this.radMenuSeparatorItem5.Name = "radMenuSeparatorItem5";
            this.radMenuSeparatorItem5.Text = "radMenuSeparatorItem5";
            this.radMenuSeparatorItem5.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radMenuItem4
            // 
            this.radMenuItem4.AccessibleDescription = "Sprache";
            this.radMenuItem4.AccessibleName = "Sprache";
            this.radMenuItem4.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem5,
            this.radMenuItem6,
            this.radMenuItem7});
            this.radMenuItem4.Name = "radMenuItem4";
            this.radMenuItem4.Text = "Sprache";
            this.radMenuItem4.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radMenuItem5
            // 
            this.radMenuItem5.AccessibleDescription = "Deutsch (DE)";
            this.radMenuItem5.AccessibleName = "Deutsch (DE)";
            this.radMenuItem5.IsChecked = true;
            this.radMenuItem5.Name = "radMenuItem5";
            this.radMenuItem5.Text = "Deutsch (DE)";
            this.radMenuItem5.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.radMenuItem5.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radMenuItem6
            // 
            this.radMenuItem6.AccessibleDescription = "Englisch (EN)";
            this.radMenuItem6.AccessibleName = "Englisch (EN)";
            this.radMenuItem6.Enabled = false;
            this.radMenuItem6.Name = "radMenuItem6";
            this.radMenuItem6.Text = "Englisch (EN)";
            this.radMenuItem6.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radMenuItem7
            // 
            this.radMenuItem7.AccessibleDescription = "Französisch (FR)";
            this.radMenuItem7.AccessibleName = "Französisch (FR)";
            this.radMenuItem7.Enabled = false;
            this.radMenuItem7.Name = "radMenuItem7";
            this.radMenuItem7.Text = "Französisch (FR)";
            this.radMenuItem7.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // mnuHelp
            // 
            this.mnuHelp.AccessibleDescription = "?";
            this.mnuHelp.AccessibleName = "?";
            this.mnuHelp.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.miHelp,
            this.radMenuSeparatorItem1,
            this.miCheckForUpdates,
            this.radMenuSeparatorItem2,
            this.miAbout});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Text = "?";
            this.mnuHelp.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // miHelp
            // 
            this.miHelp.AccessibleDescription = "Hilfe";
            this.miHelp.AccessibleName = "Hilfe";
            this.miHelp.Name = "miHelp";
            this.miHelp.Text = "Hilfe";
            this.miHelp.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.miHelp.Click += new System.EventHandler(this.miHelp_Click);
            // 
            // radMenuSeparatorItem1
            // 
            this.radMenuSeparatorItem1.AccessibleDescription = "radMenuSeparatorItem1";
            this.radMenuSeparatorItem1.AccessibleName = "radMenuSeparatorItem1";
            this.radMenuSeparatorItem1.Name = "radMenuSeparatorItem1";
            this.radMenuSeparatorItem1.Text = "radMenuSeparatorItem1";
            this.radMenuSeparatorItem1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // miCheckForUpdates
            // 
            this.miCheckForUpdates.AccessibleDescription = "Prüfe auf Updates";
            this.miCheckForUpdates.AccessibleName = "Prüfe auf Updates";
            this.miCheckForUpdates.Name = "miCheckForUpdates";
            this.miCheckForUpdates.Text = "Nach Updates suchen";
            this.miCheckForUpdates.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.miCheckForUpdates.Click += new System.EventHandler(this.miCheckForUpdates_Click);
            // 
            // radMenuSeparatorItem2
            // 
            this.radMenuSeparatorItem2.AccessibleDescription = "radMenuSeparatorItem2";
            this.radMenuSeparatorItem2.AccessibleName = "radMenuSeparatorItem2";
            this.radMenuSeparatorItem2.Name = "radMenuSeparatorItem2";
            this.radMenuSeparatorItem2.Text = "radMenuSeparatorItem2";
            this.radMenuSeparatorItem2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // miAbout
            // 
            this.miAbout.AccessibleDescription = "Über";
            this.miAbout.AccessibleName = "Über";
            this.miAbout.Name = "miAbout";
            this.miAbout.Text = "Über";
            this.miAbout.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(2, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(150, 20);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1016, 20);
            this.panel1.TabIndex = 4;
            // 
            // mainMenu
            // 
            this.mainMenu.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.mainMenu.Controls.Add( this.automaticUpdater1 );
            this.mainMenu.Dock = System.Windows.Forms.DockStyle.None;
            this.mainMenu.Items.AddRange( new Telerik.WinControls.RadItem[] {
            this.mnuFile,
            this.mnuMasterData,
            this.mnuOptions,
            this.mnuHelp} );
            this.mainMenu.Location = new System.Drawing.Point( 2, 20 );
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size( 1013, 20 );
            this.mainMenu.TabIndex = 1;
            this.mainMenu.Text = "radMenu1";
            // 
            // automaticUpdater1
            // 
            this.automaticUpdater1.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.automaticUpdater1.ContainerForm = this;
            this.automaticUpdater1.DaysBetweenChecks = 1;
            this.automaticUpdater1.GUID = "6be27145-9ee1-4319-847a-830d65cc2fd4";
            this.automaticUpdater1.Location = new System.Drawing.Point( 994, 1 );
            this.automaticUpdater1.Name = "automaticUpdater1";
            this.automaticUpdater1.Size = new System.Drawing.Size( 16, 16 );
            this.automaticUpdater1.TabIndex = 6;
            this.automaticUpdater1.wyUpdateCommandline = null;
            this.automaticUpdater1.CheckingFailed += new wyDay.Controls.FailHandler( this.automaticUpdater1_CheckingFailed );
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ( ( System.Drawing.Image )( resources.GetObject( "$this.BackgroundImage" ) ) );
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size( 1016, 770 );
            this.Controls.Add( this.pictureBox1 );
            this.Controls.Add( this.panel1 );
            this.Controls.Add( this.mainMenu );
            this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
            this.IsMdiContainer = true;
            this.Name = "MainForm";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "";
            this.ThemeName = "ControlDefault";
            ( ( System.ComponentModel.ISupportInitialize )( this.pictureBox1 ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.mainMenu ) ).EndInit();
            this.mainMenu.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize )( this.automaticUpdater1 ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion

        private Telerik.WinControls.UI.RadMenuItem mnuFile;
        private Telerik.WinControls.UI.RadMenuItem mnuMasterData;
        private Telerik.WinControls.UI.RadMenuItem mnuOptions;
        private Telerik.WinControls.UI.RadMenuItem mnuHelp;
        private Telerik.WinControls.UI.RadMenuItem miHelp;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem1;
        private Telerik.WinControls.UI.RadMenuItem miAbout;
        private Telerik.WinControls.UI.RadMenuItem miSettings;
        private Telerik.WinControls.UI.RadMenuItem miCreateBackup;
        private Telerik.WinControls.UI.RadMenuItem miOpenReportWizard;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem3;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem4;
        private Telerik.WinControls.UI.RadMenuItem miExitApplication;
        private Telerik.WinControls.UI.RadMenuItem miManageMyData;
        private Telerik.WinControls.UI.RadMenuItem miManageCustomers;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem5;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem4;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem5;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem6;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem7;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private Telerik.WinControls.UI.RadMenu mainMenu;
        private wyDay.Controls.AutomaticUpdater automaticUpdater1;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem2;
        private Telerik.WinControls.UI.RadMenuItem miCheckForUpdates;
        private Telerik.WinControls.UI.RadMenuItem miOpenReportFile;
    }
}

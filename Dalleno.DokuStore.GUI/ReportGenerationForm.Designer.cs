namespace Dalleno.DokuStore.GUI
{
    partial class ReportGenerationForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportGenerationForm));
            this.MainPageView = new Telerik.WinControls.UI.RadPageView();
            this.tpGeneralData = new Telerik.WinControls.UI.RadPageViewPage();
            this.lblSerialDataRecordsReadInfo = new Telerik.WinControls.UI.RadLabel();
            this.picTestingDevice = new System.Windows.Forms.PictureBox();
            this.btnReadDeviceData = new Telerik.WinControls.UI.RadButton();
            this.gbReportType = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel18 = new Telerik.WinControls.UI.RadLabel();
            this.cboReportCountry = new Telerik.WinControls.UI.RadDropDownList();
            this.optListReport = new Telerik.WinControls.UI.RadRadioButton();
            this.optIndividualReport = new Telerik.WinControls.UI.RadRadioButton();
            this.txtImportFile = new Telerik.WinControls.UI.RadTextBox();
            this.lblImportFile = new Telerik.WinControls.UI.RadLabel();
            this.btnSelectImportFile = new Telerik.WinControls.UI.RadButton();
            this.lblTestingDevice = new Telerik.WinControls.UI.RadLabel();
            this.cboTestingDevice = new Telerik.WinControls.UI.RadDropDownList();
            this.tpFilter = new Telerik.WinControls.UI.RadPageViewPage();
            this.pnlMFTReportFilter = new Telerik.WinControls.UI.RadPanel();
            this.radLabel16 = new Telerik.WinControls.UI.RadLabel();
            this.lblMFTFilterTestNo = new Telerik.WinControls.UI.RadLabel();
            this.numMFTFilterTestNoEnd = new Telerik.WinControls.UI.RadSpinEditor();
            this.numMFTFilterTestNoStart = new Telerik.WinControls.UI.RadSpinEditor();
            this.cboMFTFilterCircuit = new Telerik.WinControls.UI.RadDropDownList();
            this.lblMFTFilterCircuit = new Telerik.WinControls.UI.RadLabel();
            this.cboMFTFilterDistribution = new Telerik.WinControls.UI.RadDropDownList();
            this.lblMFTFilterDistribution = new Telerik.WinControls.UI.RadLabel();
            this.radLabel17 = new Telerik.WinControls.UI.RadLabel();
            this.cboMFTFilterJob = new Telerik.WinControls.UI.RadDropDownList();
            this.lblMFTFilterJob = new Telerik.WinControls.UI.RadLabel();
            this.pnlPAT400ReportFilter = new Telerik.WinControls.UI.RadPanel();
            this.chkPATFilterNotPassedOnly = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.cboInspectorFilter = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.cboRoomFilter = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.cboLocationFilter = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.cboClientFilter = new Telerik.WinControls.UI.RadDropDownList();
            this.lblCustomerFilter = new Telerik.WinControls.UI.RadLabel();
            this.dtpDateFilterEnd = new Telerik.WinControls.UI.RadDateTimePicker();
            this.dtpDateFilterStart = new Telerik.WinControls.UI.RadDateTimePicker();
            this.lblDateFilterEndLabel = new Telerik.WinControls.UI.RadLabel();
            this.lblDateFilterStartLabel = new Telerik.WinControls.UI.RadLabel();
            this.tpMFTParameter1 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPanel5 = new Telerik.WinControls.UI.RadPanel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.pnlMFTTestNorm = new Telerik.WinControls.UI.RadPanel();
            this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.dtpMFTTestDateEnd = new Telerik.WinControls.UI.RadDateTimePicker();
            this.lblMFTTestDate = new Telerik.WinControls.UI.RadLabel();
            this.dtpMFTTestDateStart = new Telerik.WinControls.UI.RadDateTimePicker();
            this.lblMFTTestPerson = new Telerik.WinControls.UI.RadLabel();
            this.cboMFTTestPerson = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.cboNetworkOperator = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.cboElectricalNetwork = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.cboNetworkConfiguration = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.cboTestReason = new Telerik.WinControls.UI.RadDropDownList();
            this.radPanel4 = new Telerik.WinControls.UI.RadPanel();
            this.cboMFTFacilityOperator = new Telerik.WinControls.UI.RadDropDownList();
            this.lblFacilityOperator = new Telerik.WinControls.UI.RadLabel();
            this.cboMFTCustomer = new Telerik.WinControls.UI.RadMultiColumnComboBox();
            this.lblMFTProject = new Telerik.WinControls.UI.RadLabel();
            this.cboMFTProjects = new Telerik.WinControls.UI.RadDropDownList();
            this.lblMFTCustomer = new Telerik.WinControls.UI.RadLabel();
            this.tpMFTParameter2 = new Telerik.WinControls.UI.RadPageViewPage();
            this.chkLegendNotAvailable1 = new Telerik.WinControls.UI.RadCheckBox();
            this.chkLegendNotOk1 = new Telerik.WinControls.UI.RadCheckBox();
            this.chkLegendOK1 = new Telerik.WinControls.UI.RadCheckBox();
            this.gbMFTFunctionalTestAttributes = new Telerik.WinControls.UI.RadGroupBox();
            this.gbMFTVisualTestAttributes = new Telerik.WinControls.UI.RadGroupBox();
            this.tpMFTParameter3 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radCheckBox1 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox2 = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBox3 = new Telerik.WinControls.UI.RadCheckBox();
            this.txtMFTVoltageDropDetected = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.radLabel15 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.chkEarthConductorOk = new Telerik.WinControls.UI.RadCheckBox();
            this.gbMFTPotentialEqualizationAttributes = new Telerik.WinControls.UI.RadGroupBox();
            this.tpMFTParameter4 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPanel3 = new Telerik.WinControls.UI.RadPanel();
            this.dtpMFTNextTestDate = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.optMFTTestBadgeNo = new Telerik.WinControls.UI.RadRadioButton();
            this.optMFTTestBadgeYes = new Telerik.WinControls.UI.RadRadioButton();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.optMFTTestResultFailed = new Telerik.WinControls.UI.RadRadioButton();
            this.optMFTTestResultOk = new Telerik.WinControls.UI.RadRadioButton();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.btnNextPage = new Telerik.WinControls.UI.RadButton();
            this.btnPrevPage = new Telerik.WinControls.UI.RadButton();
            this.btnPrintReport = new Telerik.WinControls.UI.RadButton();
            this.testingDeviceImageList = new System.Windows.Forms.ImageList(this.components);
            this.radMultiColumnComboBox1 = new Telerik.WinControls.UI.RadMultiColumnComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.MainPageView)).BeginInit();
            this.MainPageView.SuspendLayout();
            this.tpGeneralData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblSerialDataRecordsReadInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTestingDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReadDeviceData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbReportType)).BeginInit();
            this.gbReportType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReportCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optListReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optIndividualReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImportFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImportFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectImportFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTestingDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTestingDevice)).BeginInit();
            this.tpFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMFTReportFilter)).BeginInit();
            this.pnlMFTReportFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMFTFilterTestNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMFTFilterTestNoEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMFTFilterTestNoStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTFilterCircuit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMFTFilterCircuit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTFilterDistribution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMFTFilterDistribution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTFilterJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMFTFilterJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPAT400ReportFilter)).BeginInit();
            this.pnlPAT400ReportFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPATFilterNotPassedOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInspectorFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRoomFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocationFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClientFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCustomerFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateFilterEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateFilterStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateFilterEndLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateFilterStartLabel)).BeginInit();
            this.tpMFTParameter1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel5)).BeginInit();
            this.radPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMFTTestNorm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpMFTTestDateEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMFTTestDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpMFTTestDateStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMFTTestPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTTestPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNetworkOperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboElectricalNetwork)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNetworkConfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTestReason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel4)).BeginInit();
            this.radPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTFacilityOperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFacilityOperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTCustomer.EditorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTCustomer.EditorControl.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMFTProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTProjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMFTCustomer)).BeginInit();
            this.tpMFTParameter2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLegendNotAvailable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLegendNotOk1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLegendOK1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbMFTFunctionalTestAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbMFTVisualTestAttributes)).BeginInit();
            this.tpMFTParameter3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMFTVoltageDropDetected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEarthConductorOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbMFTPotentialEqualizationAttributes)).BeginInit();
            this.tpMFTParameter4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel3)).BeginInit();
            this.radPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpMFTNextTestDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
            this.radPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optMFTTestBadgeNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optMFTTestBadgeYes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optMFTTestResultFailed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optMFTTestResultOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNextPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrevPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrintReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMultiColumnComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMultiColumnComboBox1.EditorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMultiColumnComboBox1.EditorControl.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainPageView
            // 
            this.MainPageView.Controls.Add(this.tpGeneralData);
            this.MainPageView.Controls.Add(this.tpFilter);
            this.MainPageView.Controls.Add(this.tpMFTParameter1);
            this.MainPageView.Controls.Add(this.tpMFTParameter2);
            this.MainPageView.Controls.Add(this.tpMFTParameter3);
            this.MainPageView.Controls.Add(this.tpMFTParameter4);
            this.MainPageView.Location = new System.Drawing.Point(3, 3);
            this.MainPageView.Name = "MainPageView";
            this.MainPageView.SelectedPage = this.tpGeneralData;
            this.MainPageView.Size = new System.Drawing.Size(977, 433);
            this.MainPageView.TabIndex = 0;
            this.MainPageView.SelectedPageChanged += new System.EventHandler(this.MainPageView_SelectedPageChanged);
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.MainPageView.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.All;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.MainPageView.GetChildAt(0))).StripAlignment = Telerik.WinControls.UI.StripViewAlignment.Left;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.MainPageView.GetChildAt(0))).ItemContentOrientation = Telerik.WinControls.UI.PageViewContentOrientation.Horizontal;
            // 
            // tpGeneralData
            // 
            this.tpGeneralData.Controls.Add(this.lblSerialDataRecordsReadInfo);
            this.tpGeneralData.Controls.Add(this.picTestingDevice);
            this.tpGeneralData.Controls.Add(this.btnReadDeviceData);
            this.tpGeneralData.Controls.Add(this.gbReportType);
            this.tpGeneralData.Controls.Add(this.txtImportFile);
            this.tpGeneralData.Controls.Add(this.lblImportFile);
            this.tpGeneralData.Controls.Add(this.btnSelectImportFile);
            this.tpGeneralData.Controls.Add(this.lblTestingDevice);
            this.tpGeneralData.Controls.Add(this.cboTestingDevice);
            this.tpGeneralData.ItemSize = new System.Drawing.SizeF(171F, 28F);
            this.tpGeneralData.Location = new System.Drawing.Point(180, 10);
            this.tpGeneralData.Name = "tpGeneralData";
            this.tpGeneralData.Size = new System.Drawing.Size(786, 412);
            this.tpGeneralData.Text = "Start";
            // 
            // lblSerialDataRecordsReadInfo
            // 
            this.lblSerialDataRecordsReadInfo.Location = new System.Drawing.Point(285, 148);
            this.lblSerialDataRecordsReadInfo.Name = "lblSerialDataRecordsReadInfo";
            this.lblSerialDataRecordsReadInfo.Size = new System.Drawing.Size(111, 18);
            this.lblSerialDataRecordsReadInfo.TabIndex = 9;
            this.lblSerialDataRecordsReadInfo.Text = "x Datensätze gelesen";
            this.lblSerialDataRecordsReadInfo.Visible = false;
            // 
            // picTestingDevice
            // 
            this.picTestingDevice.Location = new System.Drawing.Point(262, 3);
            this.picTestingDevice.Name = "picTestingDevice";
            this.picTestingDevice.Size = new System.Drawing.Size(80, 80);
            this.picTestingDevice.TabIndex = 8;
            this.picTestingDevice.TabStop = false;
            // 
            // btnReadDeviceData
            // 
            this.btnReadDeviceData.Enabled = false;
            this.btnReadDeviceData.Location = new System.Drawing.Point(107, 142);
            this.btnReadDeviceData.Name = "btnReadDeviceData";
            this.btnReadDeviceData.Size = new System.Drawing.Size(160, 24);
            this.btnReadDeviceData.TabIndex = 7;
            this.btnReadDeviceData.Text = "Einlesen vom Prüfgerät";
            this.btnReadDeviceData.Click += new System.EventHandler(this.btnReadDeviceData_Click);
            // 
            // gbReportType
            // 
            this.gbReportType.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbReportType.Controls.Add(this.radLabel18);
            this.gbReportType.Controls.Add(this.cboReportCountry);
            this.gbReportType.Controls.Add(this.optListReport);
            this.gbReportType.Controls.Add(this.optIndividualReport);
            this.gbReportType.HeaderText = "Berichtsart";
            this.gbReportType.Location = new System.Drawing.Point(38, 211);
            this.gbReportType.Name = "gbReportType";
            this.gbReportType.Size = new System.Drawing.Size(524, 113);
            this.gbReportType.TabIndex = 5;
            this.gbReportType.Text = "Berichtsart";
            // 
            // radLabel18
            // 
            this.radLabel18.Location = new System.Drawing.Point(23, 34);
            this.radLabel18.Name = "radLabel18";
            this.radLabel18.Size = new System.Drawing.Size(77, 18);
            this.radLabel18.TabIndex = 3;
            this.radLabel18.Text = "Landesversion";
            // 
            // cboReportCountry
            // 
            radListDataItem1.Text = "Deutschland";
            radListDataItem2.Text = "Österreich";
            radListDataItem3.Text = "Schweiz";
            this.cboReportCountry.Items.Add(radListDataItem1);
            this.cboReportCountry.Items.Add(radListDataItem2);
            this.cboReportCountry.Items.Add(radListDataItem3);
            this.cboReportCountry.Location = new System.Drawing.Point(116, 32);
            this.cboReportCountry.Name = "cboReportCountry";
            this.cboReportCountry.Size = new System.Drawing.Size(171, 20);
            this.cboReportCountry.TabIndex = 2;
            this.cboReportCountry.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cboReportCountry_SelectedIndexChanged);
            // 
            // optListReport
            // 
            this.optListReport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.optListReport.Location = new System.Drawing.Point(23, 81);
            this.optListReport.Name = "optListReport";
            this.optListReport.Size = new System.Drawing.Size(95, 18);
            this.optListReport.TabIndex = 1;
            this.optListReport.Text = "Sammelbericht";
            this.optListReport.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // optIndividualReport
            // 
            this.optIndividualReport.Location = new System.Drawing.Point(203, 81);
            this.optIndividualReport.Name = "optIndividualReport";
            this.optIndividualReport.Size = new System.Drawing.Size(84, 18);
            this.optIndividualReport.TabIndex = 0;
            this.optIndividualReport.Text = "Einzelbericht";
            // 
            // txtImportFile
            // 
            this.txtImportFile.Location = new System.Drawing.Point(107, 105);
            this.txtImportFile.Name = "txtImportFile";
            this.txtImportFile.ReadOnly = true;
            this.txtImportFile.Size = new System.Drawing.Size(419, 20);
            this.txtImportFile.TabIndex = 4;
            // 
            // lblImportFile
            // 
            this.lblImportFile.Location = new System.Drawing.Point(38, 107);
            this.lblImportFile.Name = "lblImportFile";
            this.lblImportFile.Size = new System.Drawing.Size(32, 18);
            this.lblImportFile.TabIndex = 3;
            this.lblImportFile.Text = "Datei";
            // 
            // btnSelectImportFile
            // 
            this.btnSelectImportFile.Location = new System.Drawing.Point(532, 101);
            this.btnSelectImportFile.Name = "btnSelectImportFile";
            this.btnSelectImportFile.Size = new System.Drawing.Size(30, 24);
            this.btnSelectImportFile.TabIndex = 2;
            this.btnSelectImportFile.Text = "...";
            this.btnSelectImportFile.Click += new System.EventHandler(this.btnSelectImportFile_Click);
            // 
            // lblTestingDevice
            // 
            this.lblTestingDevice.Location = new System.Drawing.Point(38, 38);
            this.lblTestingDevice.Name = "lblTestingDevice";
            this.lblTestingDevice.Size = new System.Drawing.Size(53, 18);
            this.lblTestingDevice.TabIndex = 1;
            this.lblTestingDevice.Text = "Prüfgerät";
            // 
            // cboTestingDevice
            // 
            this.cboTestingDevice.Location = new System.Drawing.Point(107, 36);
            this.cboTestingDevice.Name = "cboTestingDevice";
            this.cboTestingDevice.Size = new System.Drawing.Size(124, 20);
            this.cboTestingDevice.TabIndex = 0;
            this.cboTestingDevice.SelectedValueChanged += new System.EventHandler(this.cboTestingDevice_SelectedValueChanged);
            // 
            // tpFilter
            // 
            this.tpFilter.Controls.Add(this.pnlPAT400ReportFilter);
            this.tpFilter.Controls.Add(this.pnlMFTReportFilter);
            this.tpFilter.ItemSize = new System.Drawing.SizeF(171F, 28F);
            this.tpFilter.Location = new System.Drawing.Point(180, 10);
            this.tpFilter.Name = "tpFilter";
            this.tpFilter.Size = new System.Drawing.Size(786, 412);
            this.tpFilter.Text = "Filter";
            // 
            // pnlMFTReportFilter
            // 
            this.pnlMFTReportFilter.Controls.Add(this.radLabel16);
            this.pnlMFTReportFilter.Controls.Add(this.lblMFTFilterTestNo);
            this.pnlMFTReportFilter.Controls.Add(this.numMFTFilterTestNoEnd);
            this.pnlMFTReportFilter.Controls.Add(this.numMFTFilterTestNoStart);
            this.pnlMFTReportFilter.Controls.Add(this.cboMFTFilterCircuit);
            this.pnlMFTReportFilter.Controls.Add(this.lblMFTFilterCircuit);
            this.pnlMFTReportFilter.Controls.Add(this.cboMFTFilterDistribution);
            this.pnlMFTReportFilter.Controls.Add(this.lblMFTFilterDistribution);
            this.pnlMFTReportFilter.Controls.Add(this.radLabel17);
            this.pnlMFTReportFilter.Controls.Add(this.cboMFTFilterJob);
            this.pnlMFTReportFilter.Controls.Add(this.lblMFTFilterJob);
            this.pnlMFTReportFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlMFTReportFilter.Name = "pnlMFTReportFilter";
            this.pnlMFTReportFilter.Size = new System.Drawing.Size(625, 397);
            this.pnlMFTReportFilter.TabIndex = 1;
            // 
            // radLabel16
            // 
            this.radLabel16.Location = new System.Drawing.Point(184, 182);
            this.radLabel16.Name = "radLabel16";
            this.radLabel16.Size = new System.Drawing.Size(20, 18);
            this.radLabel16.TabIndex = 34;
            this.radLabel16.Text = "bis";
            // 
            // lblMFTFilterTestNo
            // 
            this.lblMFTFilterTestNo.Location = new System.Drawing.Point(27, 182);
            this.lblMFTFilterTestNo.Name = "lblMFTFilterTestNo";
            this.lblMFTFilterTestNo.Size = new System.Drawing.Size(99, 18);
            this.lblMFTFilterTestNo.TabIndex = 33;
            this.lblMFTFilterTestNo.Text = "Messung Nr. (REC)";
            // 
            // numMFTFilterTestNoEnd
            // 
            this.numMFTFilterTestNoEnd.Location = new System.Drawing.Point(210, 182);
            this.numMFTFilterTestNoEnd.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numMFTFilterTestNoEnd.Name = "numMFTFilterTestNoEnd";
            this.numMFTFilterTestNoEnd.Size = new System.Drawing.Size(48, 20);
            this.numMFTFilterTestNoEnd.TabIndex = 32;
            this.numMFTFilterTestNoEnd.TabStop = false;
            // 
            // numMFTFilterTestNoStart
            // 
            this.numMFTFilterTestNoStart.Location = new System.Drawing.Point(130, 182);
            this.numMFTFilterTestNoStart.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numMFTFilterTestNoStart.Name = "numMFTFilterTestNoStart";
            this.numMFTFilterTestNoStart.Size = new System.Drawing.Size(48, 20);
            this.numMFTFilterTestNoStart.TabIndex = 31;
            this.numMFTFilterTestNoStart.TabStop = false;
            // 
            // cboMFTFilterCircuit
            // 
            this.cboMFTFilterCircuit.Location = new System.Drawing.Point(130, 139);
            this.cboMFTFilterCircuit.Name = "cboMFTFilterCircuit";
            this.cboMFTFilterCircuit.Size = new System.Drawing.Size(128, 20);
            this.cboMFTFilterCircuit.TabIndex = 30;
            // 
            // lblMFTFilterCircuit
            // 
            this.lblMFTFilterCircuit.Location = new System.Drawing.Point(27, 141);
            this.lblMFTFilterCircuit.Name = "lblMFTFilterCircuit";
            this.lblMFTFilterCircuit.Size = new System.Drawing.Size(86, 18);
            this.lblMFTFilterCircuit.TabIndex = 29;
            this.lblMFTFilterCircuit.Text = "Stromkreis (CIR)";
            // 
            // cboMFTFilterDistribution
            // 
            this.cboMFTFilterDistribution.Location = new System.Drawing.Point(130, 98);
            this.cboMFTFilterDistribution.Name = "cboMFTFilterDistribution";
            this.cboMFTFilterDistribution.Size = new System.Drawing.Size(128, 20);
            this.cboMFTFilterDistribution.TabIndex = 28;
            // 
            // lblMFTFilterDistribution
            // 
            this.lblMFTFilterDistribution.Location = new System.Drawing.Point(27, 100);
            this.lblMFTFilterDistribution.Name = "lblMFTFilterDistribution";
            this.lblMFTFilterDistribution.Size = new System.Drawing.Size(73, 18);
            this.lblMFTFilterDistribution.TabIndex = 27;
            this.lblMFTFilterDistribution.Text = "Verteiler (Db)";
            // 
            // radLabel17
            // 
            this.radLabel17.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel17.Location = new System.Drawing.Point(27, 15);
            this.radLabel17.Name = "radLabel17";
            this.radLabel17.Size = new System.Drawing.Size(115, 18);
            this.radLabel17.TabIndex = 26;
            this.radLabel17.Text = "Berichtsdaten filtern";
            // 
            // cboMFTFilterJob
            // 
            this.cboMFTFilterJob.Location = new System.Drawing.Point(130, 57);
            this.cboMFTFilterJob.Name = "cboMFTFilterJob";
            this.cboMFTFilterJob.Size = new System.Drawing.Size(128, 20);
            this.cboMFTFilterJob.TabIndex = 25;
            // 
            // lblMFTFilterJob
            // 
            this.lblMFTFilterJob.Location = new System.Drawing.Point(27, 59);
            this.lblMFTFilterJob.Name = "lblMFTFilterJob";
            this.lblMFTFilterJob.Size = new System.Drawing.Size(68, 18);
            this.lblMFTFilterJob.TabIndex = 24;
            this.lblMFTFilterJob.Text = "Anlage (Job)";
            // 
            // pnlPAT400ReportFilter
            // 
            this.pnlPAT400ReportFilter.Controls.Add(this.chkPATFilterNotPassedOnly);
            this.pnlPAT400ReportFilter.Controls.Add(this.radLabel4);
            this.pnlPAT400ReportFilter.Controls.Add(this.cboInspectorFilter);
            this.pnlPAT400ReportFilter.Controls.Add(this.radLabel3);
            this.pnlPAT400ReportFilter.Controls.Add(this.cboRoomFilter);
            this.pnlPAT400ReportFilter.Controls.Add(this.radLabel2);
            this.pnlPAT400ReportFilter.Controls.Add(this.cboLocationFilter);
            this.pnlPAT400ReportFilter.Controls.Add(this.radLabel1);
            this.pnlPAT400ReportFilter.Controls.Add(this.cboClientFilter);
            this.pnlPAT400ReportFilter.Controls.Add(this.lblCustomerFilter);
            this.pnlPAT400ReportFilter.Controls.Add(this.dtpDateFilterEnd);
            this.pnlPAT400ReportFilter.Controls.Add(this.dtpDateFilterStart);
            this.pnlPAT400ReportFilter.Controls.Add(this.lblDateFilterEndLabel);
            this.pnlPAT400ReportFilter.Controls.Add(this.lblDateFilterStartLabel);
            this.pnlPAT400ReportFilter.Location = new System.Drawing.Point(7, 6);
            this.pnlPAT400ReportFilter.Name = "pnlPAT400ReportFilter";
            this.pnlPAT400ReportFilter.Size = new System.Drawing.Size(625, 405);
            this.pnlPAT400ReportFilter.TabIndex = 0;
            // 
            // chkPATFilterNotPassedOnly
            // 
            this.chkPATFilterNotPassedOnly.Location = new System.Drawing.Point(100, 116);
            this.chkPATFilterNotPassedOnly.Name = "chkPATFilterNotPassedOnly";
            this.chkPATFilterNotPassedOnly.Size = new System.Drawing.Size(143, 18);
            this.chkPATFilterNotPassedOnly.TabIndex = 25;
            this.chkPATFilterNotPassedOnly.Text = "Prüfung nicht bestanden";
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel4.Location = new System.Drawing.Point(33, 24);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(115, 18);
            this.radLabel4.TabIndex = 24;
            this.radLabel4.Text = "Berichtsdaten filtern";
            // 
            // cboInspectorFilter
            // 
            this.cboInspectorFilter.Location = new System.Drawing.Point(100, 304);
            this.cboInspectorFilter.Name = "cboInspectorFilter";
            this.cboInspectorFilter.Size = new System.Drawing.Size(164, 20);
            this.cboInspectorFilter.TabIndex = 23;
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(33, 304);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(36, 18);
            this.radLabel3.TabIndex = 22;
            this.radLabel3.Text = "Prüfer";
            // 
            // cboRoomFilter
            // 
            this.cboRoomFilter.Location = new System.Drawing.Point(100, 216);
            this.cboRoomFilter.Name = "cboRoomFilter";
            this.cboRoomFilter.Size = new System.Drawing.Size(164, 20);
            this.cboRoomFilter.TabIndex = 21;
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(33, 218);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(35, 18);
            this.radLabel2.TabIndex = 20;
            this.radLabel2.Text = "Raum";
            // 
            // cboLocationFilter
            // 
            this.cboLocationFilter.Location = new System.Drawing.Point(100, 179);
            this.cboLocationFilter.Name = "cboLocationFilter";
            this.cboLocationFilter.Size = new System.Drawing.Size(164, 20);
            this.cboLocationFilter.TabIndex = 19;
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(33, 181);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(49, 18);
            this.radLabel1.TabIndex = 18;
            this.radLabel1.Text = "Standort";
            // 
            // cboClientFilter
            // 
            this.cboClientFilter.Location = new System.Drawing.Point(100, 143);
            this.cboClientFilter.Name = "cboClientFilter";
            this.cboClientFilter.Size = new System.Drawing.Size(164, 20);
            this.cboClientFilter.TabIndex = 17;
            // 
            // lblCustomerFilter
            // 
            this.lblCustomerFilter.Location = new System.Drawing.Point(33, 145);
            this.lblCustomerFilter.Name = "lblCustomerFilter";
            this.lblCustomerFilter.Size = new System.Drawing.Size(38, 18);
            this.lblCustomerFilter.TabIndex = 16;
            this.lblCustomerFilter.Text = "Kunde";
            // 
            // dtpDateFilterEnd
            // 
            this.dtpDateFilterEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDateFilterEnd.Location = new System.Drawing.Point(352, 80);
            this.dtpDateFilterEnd.Name = "dtpDateFilterEnd";
            this.dtpDateFilterEnd.ShowCheckBox = true;
            this.dtpDateFilterEnd.Size = new System.Drawing.Size(164, 20);
            this.dtpDateFilterEnd.TabIndex = 15;
            this.dtpDateFilterEnd.TabStop = false;
            this.dtpDateFilterEnd.Text = "28.03.2014";
            this.dtpDateFilterEnd.Value = new System.DateTime(2014, 3, 28, 15, 13, 41, 139);
            // 
            // dtpDateFilterStart
            // 
            this.dtpDateFilterStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDateFilterStart.Location = new System.Drawing.Point(100, 80);
            this.dtpDateFilterStart.Name = "dtpDateFilterStart";
            this.dtpDateFilterStart.ShowCheckBox = true;
            this.dtpDateFilterStart.Size = new System.Drawing.Size(164, 20);
            this.dtpDateFilterStart.TabIndex = 14;
            this.dtpDateFilterStart.TabStop = false;
            this.dtpDateFilterStart.Text = "28.03.2014";
            this.dtpDateFilterStart.Value = new System.DateTime(2014, 3, 28, 15, 13, 41, 139);
            // 
            // lblDateFilterEndLabel
            // 
            this.lblDateFilterEndLabel.Location = new System.Drawing.Point(326, 80);
            this.lblDateFilterEndLabel.Name = "lblDateFilterEndLabel";
            this.lblDateFilterEndLabel.Size = new System.Drawing.Size(20, 18);
            this.lblDateFilterEndLabel.TabIndex = 13;
            this.lblDateFilterEndLabel.Text = "bis";
            // 
            // lblDateFilterStartLabel
            // 
            this.lblDateFilterStartLabel.Location = new System.Drawing.Point(33, 80);
            this.lblDateFilterStartLabel.Name = "lblDateFilterStartLabel";
            this.lblDateFilterStartLabel.Size = new System.Drawing.Size(61, 18);
            this.lblDateFilterStartLabel.TabIndex = 12;
            this.lblDateFilterStartLabel.Text = "Datum von";
            // 
            // tpMFTParameter1
            // 
            this.tpMFTParameter1.Controls.Add(this.radPanel5);
            this.tpMFTParameter1.Controls.Add(this.radPanel4);
            this.tpMFTParameter1.ItemSize = new System.Drawing.SizeF(171F, 28F);
            this.tpMFTParameter1.Location = new System.Drawing.Point(180, 10);
            this.tpMFTParameter1.Name = "tpMFTParameter1";
            this.tpMFTParameter1.Size = new System.Drawing.Size(786, 412);
            this.tpMFTParameter1.Text = "Kunde, Anlage";
            // 
            // radPanel5
            // 
            this.radPanel5.Controls.Add(this.radLabel5);
            this.radPanel5.Controls.Add(this.pnlMFTTestNorm);
            this.radPanel5.Controls.Add(this.radLabel13);
            this.radPanel5.Controls.Add(this.dtpMFTTestDateEnd);
            this.radPanel5.Controls.Add(this.lblMFTTestDate);
            this.radPanel5.Controls.Add(this.dtpMFTTestDateStart);
            this.radPanel5.Controls.Add(this.lblMFTTestPerson);
            this.radPanel5.Controls.Add(this.cboMFTTestPerson);
            this.radPanel5.Controls.Add(this.radLabel9);
            this.radPanel5.Controls.Add(this.cboNetworkOperator);
            this.radPanel5.Controls.Add(this.radLabel8);
            this.radPanel5.Controls.Add(this.cboElectricalNetwork);
            this.radPanel5.Controls.Add(this.radLabel7);
            this.radPanel5.Controls.Add(this.cboNetworkConfiguration);
            this.radPanel5.Controls.Add(this.radLabel6);
            this.radPanel5.Controls.Add(this.cboTestReason);
            this.radPanel5.Location = new System.Drawing.Point(26, 96);
            this.radPanel5.Name = "radPanel5";
            this.radPanel5.Size = new System.Drawing.Size(757, 305);
            this.radPanel5.TabIndex = 20;
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(23, 86);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(100, 18);
            this.radLabel5.TabIndex = 37;
            this.radLabel5.Text = "Durchgeführt nach";
            // 
            // pnlMFTTestNorm
            // 
            this.pnlMFTTestNorm.Location = new System.Drawing.Point(148, 86);
            this.pnlMFTTestNorm.Name = "pnlMFTTestNorm";
            this.pnlMFTTestNorm.Size = new System.Drawing.Size(584, 91);
            this.pnlMFTTestNorm.TabIndex = 36;
            // 
            // radLabel13
            // 
            this.radLabel13.Location = new System.Drawing.Point(385, 21);
            this.radLabel13.Name = "radLabel13";
            this.radLabel13.Size = new System.Drawing.Size(20, 18);
            this.radLabel13.TabIndex = 34;
            this.radLabel13.Text = "bis";
            // 
            // dtpMFTTestDateEnd
            // 
            this.dtpMFTTestDateEnd.Location = new System.Drawing.Point(411, 19);
            this.dtpMFTTestDateEnd.Name = "dtpMFTTestDateEnd";
            this.dtpMFTTestDateEnd.Size = new System.Drawing.Size(187, 20);
            this.dtpMFTTestDateEnd.TabIndex = 33;
            this.dtpMFTTestDateEnd.TabStop = false;
            this.dtpMFTTestDateEnd.Text = "Montag, 23. Juni 2014";
            this.dtpMFTTestDateEnd.Value = new System.DateTime(2014, 6, 23, 12, 3, 53, 204);
            this.dtpMFTTestDateEnd.ValueChanged += new System.EventHandler(this.dtpMFTTestDateEnd_ValueChanged);
            // 
            // lblMFTTestDate
            // 
            this.lblMFTTestDate.Location = new System.Drawing.Point(24, 21);
            this.lblMFTTestDate.Name = "lblMFTTestDate";
            this.lblMFTTestDate.Size = new System.Drawing.Size(59, 18);
            this.lblMFTTestDate.TabIndex = 32;
            this.lblMFTTestDate.Text = "Prüfdatum";
            // 
            // dtpMFTTestDateStart
            // 
            this.dtpMFTTestDateStart.Location = new System.Drawing.Point(148, 19);
            this.dtpMFTTestDateStart.Name = "dtpMFTTestDateStart";
            this.dtpMFTTestDateStart.Size = new System.Drawing.Size(199, 20);
            this.dtpMFTTestDateStart.TabIndex = 31;
            this.dtpMFTTestDateStart.TabStop = false;
            this.dtpMFTTestDateStart.Text = "Montag, 23. Juni 2014";
            this.dtpMFTTestDateStart.Value = new System.DateTime(2014, 6, 23, 12, 3, 53, 204);
            this.dtpMFTTestDateStart.ValueChanged += new System.EventHandler(this.dtpMFTTestDateStart_ValueChanged);
            // 
            // lblMFTTestPerson
            // 
            this.lblMFTTestPerson.Location = new System.Drawing.Point(24, 47);
            this.lblMFTTestPerson.Name = "lblMFTTestPerson";
            this.lblMFTTestPerson.Size = new System.Drawing.Size(36, 18);
            this.lblMFTTestPerson.TabIndex = 30;
            this.lblMFTTestPerson.Text = "Prüfer";
            // 
            // cboMFTTestPerson
            // 
            this.cboMFTTestPerson.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboMFTTestPerson.Location = new System.Drawing.Point(148, 45);
            this.cboMFTTestPerson.Name = "cboMFTTestPerson";
            this.cboMFTTestPerson.Size = new System.Drawing.Size(199, 20);
            this.cboMFTTestPerson.TabIndex = 29;
            this.cboMFTTestPerson.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cboMFTTestPerson_SelectedIndexChanged);
            // 
            // radLabel9
            // 
            this.radLabel9.Location = new System.Drawing.Point(24, 274);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(75, 18);
            this.radLabel9.TabIndex = 28;
            this.radLabel9.Text = "Netzbetreiber";
            // 
            // cboNetworkOperator
            // 
            this.cboNetworkOperator.Location = new System.Drawing.Point(148, 272);
            this.cboNetworkOperator.Name = "cboNetworkOperator";
            this.cboNetworkOperator.Size = new System.Drawing.Size(199, 20);
            this.cboNetworkOperator.TabIndex = 27;
            this.cboNetworkOperator.Validated += new System.EventHandler(this.cboNetworkOperator_Validated);
            // 
            // radLabel8
            // 
            this.radLabel8.Location = new System.Drawing.Point(24, 248);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(30, 18);
            this.radLabel8.TabIndex = 26;
            this.radLabel8.Text = "Netz";
            // 
            // cboElectricalNetwork
            // 
            this.cboElectricalNetwork.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboElectricalNetwork.Location = new System.Drawing.Point(148, 246);
            this.cboElectricalNetwork.Name = "cboElectricalNetwork";
            this.cboElectricalNetwork.Size = new System.Drawing.Size(199, 20);
            this.cboElectricalNetwork.TabIndex = 25;
            // 
            // radLabel7
            // 
            this.radLabel7.Location = new System.Drawing.Point(24, 222);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(53, 18);
            this.radLabel7.TabIndex = 24;
            this.radLabel7.Text = "Netzform";
            // 
            // cboNetworkConfiguration
            // 
            this.cboNetworkConfiguration.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboNetworkConfiguration.Location = new System.Drawing.Point(147, 220);
            this.cboNetworkConfiguration.Name = "cboNetworkConfiguration";
            this.cboNetworkConfiguration.Size = new System.Drawing.Size(200, 20);
            this.cboNetworkConfiguration.TabIndex = 23;
            // 
            // radLabel6
            // 
            this.radLabel6.Location = new System.Drawing.Point(24, 196);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(100, 18);
            this.radLabel6.TabIndex = 22;
            this.radLabel6.Text = "Grund der Prüfung";
            // 
            // cboTestReason
            // 
            this.cboTestReason.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboTestReason.Location = new System.Drawing.Point(148, 194);
            this.cboTestReason.Name = "cboTestReason";
            this.cboTestReason.Size = new System.Drawing.Size(199, 20);
            this.cboTestReason.TabIndex = 21;
            // 
            // radPanel4
            // 
            this.radPanel4.Controls.Add(this.cboMFTFacilityOperator);
            this.radPanel4.Controls.Add(this.lblFacilityOperator);
            this.radPanel4.Controls.Add(this.cboMFTCustomer);
            this.radPanel4.Controls.Add(this.lblMFTProject);
            this.radPanel4.Controls.Add(this.cboMFTProjects);
            this.radPanel4.Controls.Add(this.lblMFTCustomer);
            this.radPanel4.Location = new System.Drawing.Point(25, 13);
            this.radPanel4.Name = "radPanel4";
            this.radPanel4.Size = new System.Drawing.Size(758, 77);
            this.radPanel4.TabIndex = 19;
            // 
            // cboMFTFacilityOperator
            // 
            this.cboMFTFacilityOperator.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboMFTFacilityOperator.Location = new System.Drawing.Point(488, 15);
            this.cboMFTFacilityOperator.Name = "cboMFTFacilityOperator";
            this.cboMFTFacilityOperator.Size = new System.Drawing.Size(245, 20);
            this.cboMFTFacilityOperator.TabIndex = 25;
            // 
            // lblFacilityOperator
            // 
            this.lblFacilityOperator.Location = new System.Drawing.Point(354, 17);
            this.lblFacilityOperator.Name = "lblFacilityOperator";
            this.lblFacilityOperator.Size = new System.Drawing.Size(128, 18);
            this.lblFacilityOperator.TabIndex = 24;
            this.lblFacilityOperator.Text = "Anlagenverantwortlicher";
            // 
            // cboMFTCustomer
            // 
            this.cboMFTCustomer.EditorControl.BackColor = System.Drawing.SystemColors.Window;
            this.cboMFTCustomer.EditorControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMFTCustomer.EditorControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboMFTCustomer.EditorControl.Location = new System.Drawing.Point(0, 0);
            this.cboMFTCustomer.EditorControl.MasterTemplate.AllowAddNewRow = false;
            this.cboMFTCustomer.EditorControl.MasterTemplate.AllowCellContextMenu = false;
            this.cboMFTCustomer.EditorControl.MasterTemplate.AllowColumnChooser = false;
            this.cboMFTCustomer.EditorControl.MasterTemplate.EnableGrouping = false;
            this.cboMFTCustomer.EditorControl.MasterTemplate.ShowFilteringRow = false;
            this.cboMFTCustomer.EditorControl.Name = "NestedRadGridView";
            this.cboMFTCustomer.EditorControl.ReadOnly = true;
            this.cboMFTCustomer.EditorControl.ShowGroupPanel = false;
            this.cboMFTCustomer.EditorControl.Size = new System.Drawing.Size(240, 150);
            this.cboMFTCustomer.EditorControl.TabIndex = 0;
            this.cboMFTCustomer.Location = new System.Drawing.Point(148, 15);
            this.cboMFTCustomer.Name = "cboMFTCustomer";
            this.cboMFTCustomer.Size = new System.Drawing.Size(200, 20);
            this.cboMFTCustomer.TabIndex = 21;
            this.cboMFTCustomer.TabStop = false;
            this.cboMFTCustomer.SelectedIndexChanged += new System.EventHandler(this.cboMFTCustomer_SelectedIndexChanged);
            // 
            // lblMFTProject
            // 
            this.lblMFTProject.Location = new System.Drawing.Point(24, 43);
            this.lblMFTProject.Name = "lblMFTProject";
            this.lblMFTProject.Size = new System.Drawing.Size(40, 18);
            this.lblMFTProject.TabIndex = 20;
            this.lblMFTProject.Text = "Objekt";
            // 
            // cboMFTProjects
            // 
            this.cboMFTProjects.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboMFTProjects.Location = new System.Drawing.Point(148, 43);
            this.cboMFTProjects.Name = "cboMFTProjects";
            this.cboMFTProjects.Size = new System.Drawing.Size(200, 20);
            this.cboMFTProjects.TabIndex = 19;
            // 
            // lblMFTCustomer
            // 
            this.lblMFTCustomer.Location = new System.Drawing.Point(24, 17);
            this.lblMFTCustomer.Name = "lblMFTCustomer";
            this.lblMFTCustomer.Size = new System.Drawing.Size(38, 18);
            this.lblMFTCustomer.TabIndex = 18;
            this.lblMFTCustomer.Text = "Kunde";
            // 
            // tpMFTParameter2
            // 
            this.tpMFTParameter2.Controls.Add(this.chkLegendNotAvailable1);
            this.tpMFTParameter2.Controls.Add(this.chkLegendNotOk1);
            this.tpMFTParameter2.Controls.Add(this.chkLegendOK1);
            this.tpMFTParameter2.Controls.Add(this.gbMFTFunctionalTestAttributes);
            this.tpMFTParameter2.Controls.Add(this.gbMFTVisualTestAttributes);
            this.tpMFTParameter2.ItemSize = new System.Drawing.SizeF(171F, 28F);
            this.tpMFTParameter2.Location = new System.Drawing.Point(180, 10);
            this.tpMFTParameter2.Name = "tpMFTParameter2";
            this.tpMFTParameter2.Size = new System.Drawing.Size(786, 412);
            this.tpMFTParameter2.Text = "Besichtigen, Erproben";
            // 
            // chkLegendNotAvailable1
            // 
            this.chkLegendNotAvailable1.Enabled = false;
            this.chkLegendNotAvailable1.Location = new System.Drawing.Point(262, 389);
            this.chkLegendNotAvailable1.Name = "chkLegendNotAvailable1";
            this.chkLegendNotAvailable1.Size = new System.Drawing.Size(143, 18);
            this.chkLegendNotAvailable1.TabIndex = 4;
            this.chkLegendNotAvailable1.Text = "nicht geprüft/vorhanden";
            // 
            // chkLegendNotOk1
            // 
            this.chkLegendNotOk1.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chkLegendNotOk1.Enabled = false;
            this.chkLegendNotOk1.IsThreeState = true;
            this.chkLegendNotOk1.Location = new System.Drawing.Point(117, 389);
            this.chkLegendNotOk1.Name = "chkLegendNotOk1";
            this.chkLegendNotOk1.Size = new System.Drawing.Size(105, 18);
            this.chkLegendNotOk1.TabIndex = 3;
            this.chkLegendNotOk1.Text = "nicht in Ordnung";
            this.chkLegendNotOk1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Indeterminate;
            // 
            // chkLegendOK1
            // 
            this.chkLegendOK1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLegendOK1.Enabled = false;
            this.chkLegendOK1.Location = new System.Drawing.Point(3, 389);
            this.chkLegendOK1.Name = "chkLegendOK1";
            this.chkLegendOK1.Size = new System.Drawing.Size(77, 18);
            this.chkLegendOK1.TabIndex = 2;
            this.chkLegendOK1.Text = "in Ordnung";
            this.chkLegendOK1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // gbMFTFunctionalTestAttributes
            // 
            this.gbMFTFunctionalTestAttributes.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbMFTFunctionalTestAttributes.HeaderText = "Erproben";
            this.gbMFTFunctionalTestAttributes.Location = new System.Drawing.Point(3, 244);
            this.gbMFTFunctionalTestAttributes.Name = "gbMFTFunctionalTestAttributes";
            this.gbMFTFunctionalTestAttributes.Size = new System.Drawing.Size(780, 134);
            this.gbMFTFunctionalTestAttributes.TabIndex = 1;
            this.gbMFTFunctionalTestAttributes.Text = "Erproben";
            // 
            // gbMFTVisualTestAttributes
            // 
            this.gbMFTVisualTestAttributes.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbMFTVisualTestAttributes.HeaderText = "Besichtigen";
            this.gbMFTVisualTestAttributes.Location = new System.Drawing.Point(3, 3);
            this.gbMFTVisualTestAttributes.Name = "gbMFTVisualTestAttributes";
            this.gbMFTVisualTestAttributes.Size = new System.Drawing.Size(780, 235);
            this.gbMFTVisualTestAttributes.TabIndex = 0;
            this.gbMFTVisualTestAttributes.Text = "Besichtigen";
            // 
            // tpMFTParameter3
            // 
            this.tpMFTParameter3.Controls.Add(this.radCheckBox1);
            this.tpMFTParameter3.Controls.Add(this.radCheckBox2);
            this.tpMFTParameter3.Controls.Add(this.radCheckBox3);
            this.tpMFTParameter3.Controls.Add(this.txtMFTVoltageDropDetected);
            this.tpMFTParameter3.Controls.Add(this.radLabel15);
            this.tpMFTParameter3.Controls.Add(this.radLabel14);
            this.tpMFTParameter3.Controls.Add(this.chkEarthConductorOk);
            this.tpMFTParameter3.Controls.Add(this.gbMFTPotentialEqualizationAttributes);
            this.tpMFTParameter3.ItemSize = new System.Drawing.SizeF(171F, 28F);
            this.tpMFTParameter3.Location = new System.Drawing.Point(180, 10);
            this.tpMFTParameter3.Name = "tpMFTParameter3";
            this.tpMFTParameter3.Size = new System.Drawing.Size(786, 412);
            this.tpMFTParameter3.Text = "Schutzleiter, Potentialausgleich";
            // 
            // radCheckBox1
            // 
            this.radCheckBox1.Enabled = false;
            this.radCheckBox1.Location = new System.Drawing.Point(262, 391);
            this.radCheckBox1.Name = "radCheckBox1";
            this.radCheckBox1.Size = new System.Drawing.Size(143, 18);
            this.radCheckBox1.TabIndex = 10;
            this.radCheckBox1.Text = "nicht geprüft/vorhanden";
            // 
            // radCheckBox2
            // 
            this.radCheckBox2.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.radCheckBox2.Enabled = false;
            this.radCheckBox2.IsThreeState = true;
            this.radCheckBox2.Location = new System.Drawing.Point(117, 391);
            this.radCheckBox2.Name = "radCheckBox2";
            this.radCheckBox2.Size = new System.Drawing.Size(105, 18);
            this.radCheckBox2.TabIndex = 9;
            this.radCheckBox2.Text = "nicht in Ordnung";
            this.radCheckBox2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Indeterminate;
            // 
            // radCheckBox3
            // 
            this.radCheckBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.radCheckBox3.Enabled = false;
            this.radCheckBox3.Location = new System.Drawing.Point(3, 391);
            this.radCheckBox3.Name = "radCheckBox3";
            this.radCheckBox3.Size = new System.Drawing.Size(77, 18);
            this.radCheckBox3.TabIndex = 8;
            this.radCheckBox3.Text = "in Ordnung";
            this.radCheckBox3.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // txtMFTVoltageDropDetected
            // 
            this.txtMFTVoltageDropDetected.Location = new System.Drawing.Point(172, 25);
            this.txtMFTVoltageDropDetected.Mask = "n2";
            this.txtMFTVoltageDropDetected.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.txtMFTVoltageDropDetected.Name = "txtMFTVoltageDropDetected";
            this.txtMFTVoltageDropDetected.Size = new System.Drawing.Size(34, 20);
            this.txtMFTVoltageDropDetected.TabIndex = 7;
            this.txtMFTVoltageDropDetected.TabStop = false;
            this.txtMFTVoltageDropDetected.Text = "0,00";
            // 
            // radLabel15
            // 
            this.radLabel15.Location = new System.Drawing.Point(16, 27);
            this.radLabel15.Name = "radLabel15";
            this.radLabel15.Size = new System.Drawing.Size(150, 18);
            this.radLabel15.TabIndex = 6;
            this.radLabel15.Text = "Spannungsfall nachgewiesen";
            // 
            // radLabel14
            // 
            this.radLabel14.Location = new System.Drawing.Point(212, 27);
            this.radLabel14.Name = "radLabel14";
            this.radLabel14.Size = new System.Drawing.Size(15, 18);
            this.radLabel14.TabIndex = 5;
            this.radLabel14.Text = "%";
            // 
            // chkEarthConductorOk
            // 
            this.chkEarthConductorOk.Location = new System.Drawing.Point(16, 75);
            this.chkEarthConductorOk.Name = "chkEarthConductorOk";
            this.chkEarthConductorOk.Size = new System.Drawing.Size(196, 18);
            this.chkEarthConductorOk.TabIndex = 3;
            this.chkEarthConductorOk.Text = "Durchgängigkeit des Schutzleiters  ";
            // 
            // gbMFTPotentialEqualizationAttributes
            // 
            this.gbMFTPotentialEqualizationAttributes.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbMFTPotentialEqualizationAttributes.HeaderText = "Durchgängigkeit Potentialausgleich nachgewiesen";
            this.gbMFTPotentialEqualizationAttributes.Location = new System.Drawing.Point(3, 131);
            this.gbMFTPotentialEqualizationAttributes.Name = "gbMFTPotentialEqualizationAttributes";
            this.gbMFTPotentialEqualizationAttributes.Size = new System.Drawing.Size(780, 245);
            this.gbMFTPotentialEqualizationAttributes.TabIndex = 0;
            this.gbMFTPotentialEqualizationAttributes.Text = "Durchgängigkeit Potentialausgleich nachgewiesen";
            // 
            // tpMFTParameter4
            // 
            this.tpMFTParameter4.Controls.Add(this.radPanel3);
            this.tpMFTParameter4.Controls.Add(this.radPanel2);
            this.tpMFTParameter4.Controls.Add(this.radPanel1);
            this.tpMFTParameter4.ItemSize = new System.Drawing.SizeF(171F, 28F);
            this.tpMFTParameter4.Location = new System.Drawing.Point(180, 10);
            this.tpMFTParameter4.Name = "tpMFTParameter4";
            this.tpMFTParameter4.Size = new System.Drawing.Size(786, 412);
            this.tpMFTParameter4.Text = "Prüfergebnis, Prüftermin";
            // 
            // radPanel3
            // 
            this.radPanel3.Controls.Add(this.dtpMFTNextTestDate);
            this.radPanel3.Controls.Add(this.radLabel12);
            this.radPanel3.Location = new System.Drawing.Point(25, 160);
            this.radPanel3.Name = "radPanel3";
            this.radPanel3.Size = new System.Drawing.Size(409, 67);
            this.radPanel3.TabIndex = 5;
            // 
            // dtpMFTNextTestDate
            // 
            this.dtpMFTNextTestDate.Location = new System.Drawing.Point(118, 13);
            this.dtpMFTNextTestDate.Name = "dtpMFTNextTestDate";
            this.dtpMFTNextTestDate.Size = new System.Drawing.Size(192, 20);
            this.dtpMFTNextTestDate.TabIndex = 4;
            this.dtpMFTNextTestDate.TabStop = false;
            this.dtpMFTNextTestDate.Text = "Dienstag, 24. Juni 2014";
            this.dtpMFTNextTestDate.Value = new System.DateTime(2014, 6, 24, 16, 20, 58, 566);
            // 
            // radLabel12
            // 
            this.radLabel12.Location = new System.Drawing.Point(3, 13);
            this.radLabel12.Name = "radLabel12";
            this.radLabel12.Size = new System.Drawing.Size(109, 18);
            this.radLabel12.TabIndex = 3;
            this.radLabel12.Text = "Nächster Prüftermin:";
            // 
            // radPanel2
            // 
            this.radPanel2.Controls.Add(this.optMFTTestBadgeNo);
            this.radPanel2.Controls.Add(this.optMFTTestBadgeYes);
            this.radPanel2.Controls.Add(this.radLabel11);
            this.radPanel2.Location = new System.Drawing.Point(25, 88);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(409, 66);
            this.radPanel2.TabIndex = 4;
            // 
            // optMFTTestBadgeNo
            // 
            this.optMFTTestBadgeNo.Location = new System.Drawing.Point(118, 36);
            this.optMFTTestBadgeNo.Name = "optMFTTestBadgeNo";
            this.optMFTTestBadgeNo.Size = new System.Drawing.Size(44, 18);
            this.optMFTTestBadgeNo.TabIndex = 4;
            this.optMFTTestBadgeNo.Text = "Nein";
            // 
            // optMFTTestBadgeYes
            // 
            this.optMFTTestBadgeYes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.optMFTTestBadgeYes.Location = new System.Drawing.Point(118, 12);
            this.optMFTTestBadgeYes.Name = "optMFTTestBadgeYes";
            this.optMFTTestBadgeYes.Size = new System.Drawing.Size(30, 18);
            this.optMFTTestBadgeYes.TabIndex = 3;
            this.optMFTTestBadgeYes.Text = "Ja";
            this.optMFTTestBadgeYes.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // radLabel11
            // 
            this.radLabel11.Location = new System.Drawing.Point(3, 12);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Size = new System.Drawing.Size(73, 18);
            this.radLabel11.TabIndex = 2;
            this.radLabel11.Text = "Prüf-Plakette:";
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.optMFTTestResultFailed);
            this.radPanel1.Controls.Add(this.optMFTTestResultOk);
            this.radPanel1.Controls.Add(this.radLabel10);
            this.radPanel1.Location = new System.Drawing.Point(25, 23);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(409, 59);
            this.radPanel1.TabIndex = 3;
            // 
            // optMFTTestResultFailed
            // 
            this.optMFTTestResultFailed.Location = new System.Drawing.Point(118, 27);
            this.optMFTTestResultFailed.Name = "optMFTTestResultFailed";
            this.optMFTTestResultFailed.Size = new System.Drawing.Size(116, 18);
            this.optMFTTestResultFailed.TabIndex = 3;
            this.optMFTTestResultFailed.Text = "Mängel festgestellt";
            // 
            // optMFTTestResultOk
            // 
            this.optMFTTestResultOk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.optMFTTestResultOk.Location = new System.Drawing.Point(118, 3);
            this.optMFTTestResultOk.Name = "optMFTTestResultOk";
            this.optMFTTestResultOk.Size = new System.Drawing.Size(146, 18);
            this.optMFTTestResultOk.TabIndex = 2;
            this.optMFTTestResultOk.Text = "Keine Mängel festgestellt";
            this.optMFTTestResultOk.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // radLabel10
            // 
            this.radLabel10.Location = new System.Drawing.Point(3, 3);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(72, 18);
            this.radLabel10.TabIndex = 1;
            this.radLabel10.Text = "Prüfergebnis:";
            // 
            // btnNextPage
            // 
            this.btnNextPage.Enabled = false;
            this.btnNextPage.Location = new System.Drawing.Point(856, 443);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(110, 24);
            this.btnNextPage.TabIndex = 1;
            this.btnNextPage.Text = "Weiter >>";
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnPrevPage
            // 
            this.btnPrevPage.Enabled = false;
            this.btnPrevPage.Location = new System.Drawing.Point(740, 443);
            this.btnPrevPage.Name = "btnPrevPage";
            this.btnPrevPage.Size = new System.Drawing.Size(110, 24);
            this.btnPrevPage.TabIndex = 2;
            this.btnPrevPage.Text = "<< Zurück";
            this.btnPrevPage.Click += new System.EventHandler(this.btnPrevPage_Click);
            // 
            // btnPrintReport
            // 
            this.btnPrintReport.Enabled = false;
            this.btnPrintReport.Location = new System.Drawing.Point(624, 443);
            this.btnPrintReport.Name = "btnPrintReport";
            this.btnPrintReport.Size = new System.Drawing.Size(110, 24);
            this.btnPrintReport.TabIndex = 3;
            this.btnPrintReport.Text = "Drucken";
            this.btnPrintReport.Click += new System.EventHandler(this.btnPrintReport_Click);
            // 
            // testingDeviceImageList
            // 
            this.testingDeviceImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("testingDeviceImageList.ImageStream")));
            this.testingDeviceImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.testingDeviceImageList.Images.SetKeyName(0, "PAT410.jpg");
            this.testingDeviceImageList.Images.SetKeyName(1, "MFT1835.jpg");
            // 
            // radMultiColumnComboBox1
            // 
            this.radMultiColumnComboBox1.EditorControl.BackColor = System.Drawing.SystemColors.Window;
            this.radMultiColumnComboBox1.EditorControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radMultiColumnComboBox1.EditorControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radMultiColumnComboBox1.EditorControl.Location = new System.Drawing.Point(0, 0);
            this.radMultiColumnComboBox1.EditorControl.MasterTemplate.AllowAddNewRow = false;
            this.radMultiColumnComboBox1.EditorControl.MasterTemplate.AllowCellContextMenu = false;
            this.radMultiColumnComboBox1.EditorControl.MasterTemplate.AllowColumnChooser = false;
            this.radMultiColumnComboBox1.EditorControl.MasterTemplate.EnableGrouping = false;
            this.radMultiColumnComboBox1.EditorControl.MasterTemplate.ShowFilteringRow = false;
            this.radMultiColumnComboBox1.EditorControl.Name = "NestedRadGridView";
            this.radMultiColumnComboBox1.EditorControl.ReadOnly = true;
            this.radMultiColumnComboBox1.EditorControl.ShowGroupPanel = false;
            this.radMultiColumnComboBox1.EditorControl.Size = new System.Drawing.Size(240, 150);
            this.radMultiColumnComboBox1.EditorControl.TabIndex = 0;
            this.radMultiColumnComboBox1.Location = new System.Drawing.Point(360, -22);
            this.radMultiColumnComboBox1.Name = "radMultiColumnComboBox1";
            this.radMultiColumnComboBox1.Size = new System.Drawing.Size(187, 20);
            this.radMultiColumnComboBox1.TabIndex = 24;
            this.radMultiColumnComboBox1.TabStop = false;
            // 
            // ReportGenerationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 479);
            this.Controls.Add(this.btnPrintReport);
            this.Controls.Add(this.btnPrevPage);
            this.Controls.Add(this.btnNextPage);
            this.Controls.Add(this.MainPageView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportGenerationForm";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.Text = "Bericht erstellen";
            this.ThemeName = "ControlDefault";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReportGenerationForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.MainPageView)).EndInit();
            this.MainPageView.ResumeLayout(false);
            this.tpGeneralData.ResumeLayout(false);
            this.tpGeneralData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblSerialDataRecordsReadInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTestingDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReadDeviceData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbReportType)).EndInit();
            this.gbReportType.ResumeLayout(false);
            this.gbReportType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReportCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optListReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optIndividualReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImportFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImportFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectImportFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTestingDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTestingDevice)).EndInit();
            this.tpFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMFTReportFilter)).EndInit();
            this.pnlMFTReportFilter.ResumeLayout(false);
            this.pnlMFTReportFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMFTFilterTestNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMFTFilterTestNoEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMFTFilterTestNoStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTFilterCircuit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMFTFilterCircuit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTFilterDistribution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMFTFilterDistribution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTFilterJob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMFTFilterJob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPAT400ReportFilter)).EndInit();
            this.pnlPAT400ReportFilter.ResumeLayout(false);
            this.pnlPAT400ReportFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPATFilterNotPassedOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInspectorFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRoomFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocationFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClientFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCustomerFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateFilterEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateFilterStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateFilterEndLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateFilterStartLabel)).EndInit();
            this.tpMFTParameter1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel5)).EndInit();
            this.radPanel5.ResumeLayout(false);
            this.radPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMFTTestNorm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpMFTTestDateEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMFTTestDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpMFTTestDateStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMFTTestPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTTestPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNetworkOperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboElectricalNetwork)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNetworkConfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTestReason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel4)).EndInit();
            this.radPanel4.ResumeLayout(false);
            this.radPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTFacilityOperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFacilityOperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTCustomer.EditorControl.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTCustomer.EditorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMFTProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTProjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMFTCustomer)).EndInit();
            this.tpMFTParameter2.ResumeLayout(false);
            this.tpMFTParameter2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLegendNotAvailable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLegendNotOk1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLegendOK1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbMFTFunctionalTestAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbMFTVisualTestAttributes)).EndInit();
            this.tpMFTParameter3.ResumeLayout(false);
            this.tpMFTParameter3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMFTVoltageDropDetected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEarthConductorOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbMFTPotentialEqualizationAttributes)).EndInit();
            this.tpMFTParameter4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel3)).EndInit();
            this.radPanel3.ResumeLayout(false);
            this.radPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpMFTNextTestDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
            this.radPanel2.ResumeLayout(false);
            this.radPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optMFTTestBadgeNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optMFTTestBadgeYes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optMFTTestResultFailed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optMFTTestResultOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNextPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrevPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrintReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMultiColumnComboBox1.EditorControl.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMultiColumnComboBox1.EditorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMultiColumnComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private Telerik.WinControls.UI.RadPageView MainPageView;
        private Telerik.WinControls.UI.RadPageViewPage tpGeneralData;
        private Telerik.WinControls.UI.RadPageViewPage tpFilter;
        private Telerik.WinControls.UI.RadButton btnNextPage;
        private Telerik.WinControls.UI.RadButton btnPrevPage;
        private Telerik.WinControls.UI.RadButton btnPrintReport;
        private Telerik.WinControls.UI.RadGroupBox gbReportType;
        private Telerik.WinControls.UI.RadTextBox txtImportFile;
        private Telerik.WinControls.UI.RadLabel lblImportFile;
        private Telerik.WinControls.UI.RadButton btnSelectImportFile;
        private Telerik.WinControls.UI.RadLabel lblTestingDevice;
        private Telerik.WinControls.UI.RadDropDownList cboTestingDevice;
        private Telerik.WinControls.UI.RadRadioButton optListReport;
        private Telerik.WinControls.UI.RadRadioButton optIndividualReport;
        private Telerik.WinControls.UI.RadPanel pnlPAT400ReportFilter;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadDropDownList cboInspectorFilter;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadDropDownList cboRoomFilter;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadDropDownList cboLocationFilter;
        private Telerik.WinControls.UI.RadDropDownList cboClientFilter;
        private Telerik.WinControls.UI.RadDateTimePicker dtpDateFilterEnd;
        private Telerik.WinControls.UI.RadDateTimePicker dtpDateFilterStart;
        private Telerik.WinControls.UI.RadLabel lblDateFilterEndLabel;
        private Telerik.WinControls.UI.RadLabel lblDateFilterStartLabel;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel lblCustomerFilter;
        private Telerik.WinControls.UI.RadButton btnReadDeviceData;
        private Telerik.WinControls.UI.RadPageViewPage tpMFTParameter1;
        private Telerik.WinControls.UI.RadPageViewPage tpMFTParameter2;
        private Telerik.WinControls.UI.RadGroupBox gbMFTVisualTestAttributes;
        private Telerik.WinControls.UI.RadGroupBox gbMFTFunctionalTestAttributes;
        private Telerik.WinControls.UI.RadPageViewPage tpMFTParameter3;
        private Telerik.WinControls.UI.RadCheckBox chkEarthConductorOk;
        private Telerik.WinControls.UI.RadGroupBox gbMFTPotentialEqualizationAttributes;
        private Telerik.WinControls.UI.RadPageViewPage tpMFTParameter4;
        private Telerik.WinControls.UI.RadPanel radPanel3;
        private Telerik.WinControls.UI.RadDateTimePicker dtpMFTNextTestDate;
        private Telerik.WinControls.UI.RadLabel radLabel12;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        private Telerik.WinControls.UI.RadRadioButton optMFTTestBadgeNo;
        private Telerik.WinControls.UI.RadRadioButton optMFTTestBadgeYes;
        private Telerik.WinControls.UI.RadLabel radLabel11;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadRadioButton optMFTTestResultFailed;
        private Telerik.WinControls.UI.RadRadioButton optMFTTestResultOk;
        private Telerik.WinControls.UI.RadLabel radLabel10;
        private Telerik.WinControls.UI.RadPanel radPanel5;
        private Telerik.WinControls.UI.RadLabel lblMFTTestDate;
        private Telerik.WinControls.UI.RadDateTimePicker dtpMFTTestDateStart;
        private Telerik.WinControls.UI.RadLabel lblMFTTestPerson;
        private Telerik.WinControls.UI.RadDropDownList cboMFTTestPerson;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadDropDownList cboNetworkOperator;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private Telerik.WinControls.UI.RadDropDownList cboElectricalNetwork;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadDropDownList cboNetworkConfiguration;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadDropDownList cboTestReason;
        private Telerik.WinControls.UI.RadPanel radPanel4;
        private Telerik.WinControls.UI.RadLabel lblMFTProject;
        private Telerik.WinControls.UI.RadDropDownList cboMFTProjects;
        private Telerik.WinControls.UI.RadLabel lblMFTCustomer;
        private Telerik.WinControls.UI.RadMultiColumnComboBox cboMFTCustomer;
        private Telerik.WinControls.UI.RadLabel radLabel13;
        private Telerik.WinControls.UI.RadDateTimePicker dtpMFTTestDateEnd;
        private Telerik.WinControls.UI.RadLabel radLabel15;
        private Telerik.WinControls.UI.RadLabel radLabel14;
        private Telerik.WinControls.UI.RadMaskedEditBox txtMFTVoltageDropDetected;
        private System.Windows.Forms.PictureBox picTestingDevice;
        private System.Windows.Forms.ImageList testingDeviceImageList;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadPanel pnlMFTTestNorm;
        private Telerik.WinControls.UI.RadLabel lblFacilityOperator;
        private Telerik.WinControls.UI.RadMultiColumnComboBox radMultiColumnComboBox1;
        private Telerik.WinControls.UI.RadDropDownList cboMFTFacilityOperator;
        private Telerik.WinControls.UI.RadLabel lblSerialDataRecordsReadInfo;
        private Telerik.WinControls.UI.RadPanel pnlMFTReportFilter;
        private Telerik.WinControls.UI.RadDropDownList cboMFTFilterCircuit;
        private Telerik.WinControls.UI.RadLabel lblMFTFilterCircuit;
        private Telerik.WinControls.UI.RadDropDownList cboMFTFilterDistribution;
        private Telerik.WinControls.UI.RadLabel lblMFTFilterDistribution;
        private Telerik.WinControls.UI.RadLabel radLabel17;
        private Telerik.WinControls.UI.RadDropDownList cboMFTFilterJob;
        private Telerik.WinControls.UI.RadLabel lblMFTFilterJob;
        private Telerik.WinControls.UI.RadCheckBox chkPATFilterNotPassedOnly;
        private Telerik.WinControls.UI.RadLabel radLabel16;
        private Telerik.WinControls.UI.RadLabel lblMFTFilterTestNo;
        private Telerik.WinControls.UI.RadSpinEditor numMFTFilterTestNoEnd;
        private Telerik.WinControls.UI.RadSpinEditor numMFTFilterTestNoStart;
        private Telerik.WinControls.UI.RadCheckBox chkLegendNotAvailable1;
        private Telerik.WinControls.UI.RadCheckBox chkLegendNotOk1;
        private Telerik.WinControls.UI.RadCheckBox chkLegendOK1;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox1;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox2;
        private Telerik.WinControls.UI.RadCheckBox radCheckBox3;
        private Telerik.WinControls.UI.RadLabel radLabel18;
        private Telerik.WinControls.UI.RadDropDownList cboReportCountry;
    }
}

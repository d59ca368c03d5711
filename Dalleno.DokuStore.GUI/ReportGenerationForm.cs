/*
 * Drives a step-by-step dialog that loads test data of a PAT400 or MFT1835 device, collects
 * filters and MFT protocol entries, and prints a Stimulsoft report. Data come from a demo file
 * loaded on every device change, from a chosen import file, or from the serial read dialog, or an
 * already saved report object is opened through OpenReportFileData. The fields
 * _reportGenerationParameter, _mftDeviceData, _pat400DeviceData and _reportDataFromFile are the
 * shared state: loads clear or replace the device data, parse, and enable the later pages and the
 * print button once data exist. On print, GenerateReport builds the report object from the filter
 * controls and the generated attribute check boxes, saves it as XML, picks a template by device,
 * report type and country, and shows it with a DEMO watermark. The Next and Back buttons walk
 * _tabPages, whose length depends on the device.
 */
using Dalleno.DokuStore.DAL;
using Dalleno.DokuStore.DeviceDataModel.MFT;
using Dalleno.DokuStore.DeviceDataModel.PAT400;
using Dalleno.DokuStore.DeviceDataParser.MFT.File;
using Dalleno.DokuStore.DeviceDataParser.PAT400;
using Dalleno.DokuStore.DeviceDataParser.PAT400.CSV;
using Dalleno.DokuStore.DeviceDataParser.PAT400.DbFile;
using Dalleno.DokuStore.GUI.DeviceUIData;
using Dalleno.DokuStore.GUI.Enums;
using Dalleno.DokuStore.GUI.Services;
using Dalleno.DokuStore.GUI.UIHelper;
using Dalleno.DokuStore.Model;
using Dalleno.DokuStore.ReportGeneration;
using Dalleno.DokuStore.ReportGeneration.MFT;
using Dalleno.DokuStore.ReportGeneration.PAT400;
using Dalleno.DokuStore.ReportModel.MFT;
using Dalleno.DokuStore.ReportModel.PAT400;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Dalleno.DokuStore.GUI
{
    /// <summary>
    /// Formular dient zur Generierung von Berichten.
    /// </summary>
    public partial class ReportGenerationForm : RadForm
    {
        /// <summary>
        /// Index der zuletzt angezeigten Tabpage
        /// </summary>
        private int _currentTabIndex;
        /// <summary>
        /// Array der im Lauf der Berichterstellung anzuzeigenden TabPages
        /// </summary>
        private RadPageViewPage[] _tabPages;
        /// <summary>
        /// Parameter zur Berichtserstellung
        /// </summary>
        private ReportGenerationParameter _reportGenerationParameter;
        /// <summary>
        /// Parameter (filter) zur Generierung eines PAT-Berichts 
        /// </summary>
        private PAT400ReportParameter _pat400ReportParameter;
        /// <summary>
        /// PAT400 Parsed device data
        /// </summary>
        private PAT400DeviceData _pat400DeviceData;
        /// <summary>
        /// Holds the value lists taken from the last PAT400 data parsed without an error code
        /// (clients, locations, rooms, inspectors); PreparePATFilterControl binds them to the
        /// filter combo boxes. It is created once and reused for every file.
        /// </summary>
        private PAT400DeviceUIData _pat400DeviceValues = new PAT400DeviceUIData();
        /// <summary>
        /// MFT1835 Parsed device data
        /// </summary>
        private MFTDeviceData _mftDeviceData;
        /// <summary>
        /// Data used to generat report from report data file
        /// </summary>
        private object _reportDataFromFile;

        /// <summary>
        /// Konstruktor der Klasse
        /// </summary>
        public ReportGenerationForm()
        {
            InitializeComponent();
            // Created before InitializeControls, because selecting a device there runs
            // cboTestingDevice_SelectedValueChanged, which writes DeviceModel and FileName into
            // this object.
            _reportGenerationParameter = new ReportGenerationParameter();
            InitializeControls();
        }

        /// <summary>
        /// Opens a report data file. Only the button "Drucken" is enabled all other controls are disabled.
        /// </summary>
        /// <param name="reportFile"></param>
        /// <param name="reportData"></param>
        public void OpenReportFileData(string reportFile, object reportData)
        {
            // Kept for btnPrintReport_Click and GenerateReport, which use it instead of parsed
            // device data whenever FileIsReportDataFile is true.
            _reportDataFromFile = reportData;

            // The device is inferred from the object's type: a PAT400Report means PAT400, any
            // other object is taken as MFT1835 data.
            if (reportData is PAT400Report)
            {
                _reportGenerationParameter.DeviceModel = ETestingDeviceModel.PAT400;
                
            }
            else
            {
                _reportGenerationParameter.DeviceModel = ETestingDeviceModel.MFT1835;
                
            }
            // Selecting the file's device first lets cboTestingDevice_SelectedValueChanged load the
            // demo data before they are cleared and the file's data are marked for printing.
            cboTestingDevice.SelectedValue = _reportGenerationParameter.DeviceModel;
            _mftDeviceData = null;
            _pat400DeviceData = null;
            // btnPrintReport_Click checks this flag first; while it is true neither the device
            // data nor the filter and protocol pages are used.
            _reportGenerationParameter.FileIsReportDataFile = true;

            // The filter and protocol pages are disabled because GenerateReport takes the stored
            // report object as it is; only Drucken stays usable.
            PrepareFormForOpenedReportFile();
            // Set last, because cboTestingDevice_SelectedValueChanged empties txtImportFile.
            txtImportFile.Text = reportFile;

        }

        /// <summary>
        /// Refills the MFT combo boxes and rebuilds all attribute check boxes from the database;
        /// ticks the user set on the protocol pages are replaced by the stored defaults, and test
        /// reason, network form and network go back to their first entry.
        /// </summary>
        public void UpdateFilterControls()
        {
            InitMFTFilterControls();
            ConfigureMFTTestNormAttributes();
            ConfigureMFTVisualAttributes();
            ConfigureMFTFunctionalAttributes();
            ConfigureMFTPotentialEqualizationAttributes();
        }

        private void PrepareFormForOpenedReportFile()
        {
            btnNextPage.Enabled          = false;
            btnPrevPage.Enabled          = false;
            btnPrintReport.Enabled       = true;
            
            tpFilter.Enabled = false;
            tpMFTParameter1.Enabled = false;
            tpMFTParameter2.Enabled = false;
            tpMFTParameter3.Enabled = false;
            tpMFTParameter4.Enabled = false;

            cboTestingDevice.SelectedValue = _reportGenerationParameter.DeviceModel;
        }

        /// <summary>
        /// Initialisiert Controls auf dem Formular
        /// </summary>
        private void InitializeControls()
        {
            // Runs first, so the demo restrictions on file selection and serial reading are in
            // place before the device handler below changes button states.
            InitFormForDemoVersion();
            // The device list must be bound before SelectedValue can be set to a device model.
            FillTestingDeviceComboBox();
            // The last used device is read from the settings as an int, defaulting to PAT400;
            // ReportGenerationForm_FormClosing writes it back.
            _reportGenerationParameter.DeviceModel = (ETestingDeviceModel)AppSettingsManager.Instance.GetIntValue("SelectedTestDeviceType", (int)ETestingDeviceModel.PAT400);
            // Selecting the device runs cboTestingDevice_SelectedValueChanged, which builds
            // _tabPages and loads the demo data of that device.
            cboTestingDevice.SelectedValue = _reportGenerationParameter.DeviceModel;
       
            // Settings store the country as index plus one, so the default 1 selects index 0
            // (Deutschland) and a stored 3 selects Schweiz. A changed index also rebuilds the test
            // norm boxes through cboReportCountry_SelectedIndexChanged.
            cboReportCountry.SelectedIndex = AppSettingsManager.Instance.GetIntValue("DefaultReportCountry", 1) - 1;
           
            // Setting the start date also sets the end date through
            // dtpMFTTestDateStart_ValueChanged, and that change in turn derives the next test
            // date.
            dtpMFTTestDateStart.Value = DateTime.Now;
            dtpMFTTestDateEnd.Value = DateTime.Now;

            // Runs before InitMFTFilterControls fills the same customer combo box.
            MFTUIHelper.ConfigureCustomerComboBox(cboMFTCustomer);
            InitMFTFilterControls();
            ConfigureMFTTestNormAttributes();
            ConfigureMFTVisualAttributes();
            ConfigureMFTFunctionalAttributes();
            ConfigureMFTPotentialEqualizationAttributes();

            // The dialog opens on the start page, whatever page the events above left selected.
            MainPageView.SelectedPage = tpGeneralData;
        }
        
        private void InitFormForDemoVersion()
        {
            // The title gets " [DEMO]" appended, matching the DEMO watermark PrintReport puts on
            // the report.
            this.Text = this.Text + " [DEMO]";

            // With both buttons off, data come from the demo file loaded per device or from an
            // opened report data file.
            btnSelectImportFile.Enabled = false;
            btnReadDeviceData.Enabled = false;
        }

        private void InitMFTFilterControls()
        {
            // GenerateReport later sends the selected position of each filter box, with index 0
            // meaning no filter.
            MFTUIHelper.FillMFTFilterJobComboBox(cboMFTFilterJob);
            MFTUIHelper.FillMFTFilterDistributionComboBox(cboMFTFilterDistribution);
            MFTUIHelper.FillMFTFilterCircuitComboBox(cboMFTFilterCircuit);
            MFTUIHelper.FillCustomerComboBox(cboMFTCustomer);
            
            MFTUIHelper.FillTestPersonComboBox(cboMFTTestPerson);
            // Fills the catalog lists before the three DropDownList boxes below are set to their
            // first entry.
            FillSystemCatalogComboBoxes();
            
            // Index 0 makes the first catalog entry the default value for the protocol.
            cboTestReason.SelectedIndex = 0;
            cboElectricalNetwork.SelectedIndex = 0;
            cboNetworkConfiguration.SelectedIndex = 0;
           
            
        }

        private void FillTestingDeviceComboBox()
        {
            // The order matters: PAT400 at index 0 and MFT1835 at index 1 match the image indexes
            // used in cboTestingDevice_SelectedValueChanged.
            List<TestingDevice > testingDevices = new List<TestingDevice>();
            testingDevices.Add(new TestingDevice());
            testingDevices[0].DeviceModel = ETestingDeviceModel.PAT400;
            testingDevices[0].Name = "PAT400";

            testingDevices.Add(new TestingDevice());
            testingDevices[1].DeviceModel = ETestingDeviceModel.MFT1835;
            testingDevices[1].Name = "MFT1835";
            
            // ValueMember makes SelectedValue an ETestingDeviceModel, which the selection handler
            // casts directly; DisplayMember shows the name.
            cboTestingDevice.ValueMember = "DeviceModel";
            cboTestingDevice.DisplayMember = "Name";
            cboTestingDevice.DataSource = testingDevices;
        }

        private void FillSystemCatalogComboBoxes()
        {
            cboTestReason.DisplayMember = "Name";
            // Catalog items are loaded in German; only Name is shown, and with no ValueMember the
            // items themselves are bound.
            cboTestReason.DataSource = Dalleno.DokuStore.DAL.SystemCatalogItemDAL.GetByCatalogId(ESystemCatalogID.TestReason, LanguageID.German);

            cboNetworkConfiguration.DisplayMember = "Name";
            cboNetworkConfiguration.DataSource = Dalleno.DokuStore.DAL.SystemCatalogItemDAL.GetByCatalogId(ESystemCatalogID.NetworkConfiguration, LanguageID.German);

            cboElectricalNetwork.DisplayMember = "Name";
            cboElectricalNetwork.DataSource = Dalleno.DokuStore.DAL.SystemCatalogItemDAL.GetByCatalogId(ESystemCatalogID.ElectricalNetwork, LanguageID.German);

            cboNetworkOperator.DisplayMember = "Name";
            // This is the only editable catalog box; names typed into it are saved and added to
            // this list by cboNetworkOperator_Validated, which expects the DataSource to be a
            // List<SystemCatalogItem>.
            cboNetworkOperator.DataSource = Dalleno.DokuStore.DAL.SystemCatalogItemDAL.GetByCatalogId(ESystemCatalogID.NetworkOperator, LanguageID.German);
        }

        /// <summary>
        /// Konfiguriert die Prüfnorm Einstellungen
        /// </summary>
        private void ConfigureMFTTestNormAttributes()
        {
            // Cleared first because this runs again on every country change and from
            // UpdateFilterControls. The Take methods read every RadCheckBox in the container, so
            // stale boxes would be reported as well.
            // The removed check boxes are disposed, so their window handles are released.
            foreach (Control control in pnlMFTTestNorm.Controls.Cast<Control>().ToList())
                control.Dispose();
            pnlMFTTestNorm.Controls.Clear();
            // Attribute rows come from the database; rows with an empty DisplayText are skipped
            // below and get no box.
            List<MFTReportAttribute> attributes = MFTReportAttributeDAL.GetList(EMFTReportAttributeType.TestNorm);

            // The country index is shifted by one, as in the settings: the first entry,
            // Deutschland, gives the value 1.
            EReportCountry reportCountry = (EReportCountry)(cboReportCountry.SelectedIndex + 1);

            // Layout: boxes stack 25 pixels apart from y 10, and after every third box x moves to
            // 300 and y back to 10. Example: the first three boxes sit at x 5 and y 10, 35 and 60;
            // the fourth starts at (300, 10).
            int x = 5;
            int y = 10;
            int cc = 0;
            foreach (Dalleno.DokuStore.Model.MFTReportAttribute reportAttribute in attributes)
            {
                if (!string.IsNullOrEmpty(reportAttribute.DisplayText))
                {
                    // A country-specific text may replace the stored one; an empty result skips
                    // the attribute.
                    string testCheckBoxText = GetMFTTestNormText(reportAttribute, reportCountry);
                    if (!string.IsNullOrEmpty(testCheckBoxText))
                    {
                        // Unlike the other attribute boxes these are two-state and start
                        // unchecked, whatever CheckState the row holds.
                        RadCheckBox radCheckBox = new RadCheckBox();
                        radCheckBox.Text = testCheckBoxText;
                        // Tag keeps the attribute index as an int; TakeMFTTestNormAttributes casts
                        // it back with (int).
                        radCheckBox.Tag = reportAttribute.Index;
                        radCheckBox.Location = new Point(x, y);
                        this.pnlMFTTestNorm.Controls.Add(radCheckBox);
                        cc++;
                        y = y + 25;

                        if ((cc % 3) == 0)
                        {
                            x = 300;
                            y = 10;
                        }
                    }
                }
            }

        }

        private string GetMFTTestNormText(Dalleno.DokuStore.Model.MFTReportAttribute reportAttribute, EReportCountry reportCountry)
        {
            // Only the attribute with Index 1 gets a country-specific norm name; every other
            // attribute, and any country not listed, keeps its stored DisplayText. Example: Index
            // 1 with Switzerland gives "NIV/NIN", Index 2 with any country gives its DisplayText.
            if (reportCountry == EReportCountry.Germany)
            {
                if (reportAttribute.Index == 1)
                {
                    return "DIN VDE 0100-600";
                }
            }
            else if (reportCountry == EReportCountry.Switzerland)
            {
                if (reportAttribute.Index == 1)
                {
                    return "NIV/NIN";
                }
            }
            else if (reportCountry == EReportCountry.Austria)
            {
                if (reportAttribute.Index == 1)
                {
                    return "ÖVE E 8001";
                }
            }

            return reportAttribute.DisplayText;
        }

        /// <summary>
        /// Konfiguriert die Überprüfung Besichtigen Attribute
        /// </summary>
        private void ConfigureMFTVisualAttributes()
        {
            // ToList copies the children first, because disposing a child control removes it from
            // the collection being enumerated.
            foreach (Control control in gbMFTVisualTestAttributes.Controls.Cast<Control>().ToList())
                control.Dispose();
            gbMFTVisualTestAttributes.Controls.Clear();
            List<MFTReportAttribute> attributes = MFTReportAttributeDAL.GetList(EMFTReportAttributeType.VisualTest);
            
            // Eight boxes per column from y 30 in 25-pixel steps: the eighth sits at y 205, and
            // the ninth starts the second column at (380, 30).
            int x = 15;
            int y = 30;
            int cc = 0;
            foreach (Dalleno.DokuStore.Model.MFTReportAttribute reportAttribute in attributes)
            {
                if (!string.IsNullOrEmpty(reportAttribute.DisplayText))
                {
                    RadCheckBox radCheckBox = new RadCheckBox();
                    // The three states follow the legend below the group: checked is in order,
                    // indeterminate is not in order, unchecked is not tested or not present.
                    radCheckBox.IsThreeState = true;
                    
                    radCheckBox.Text = reportAttribute.DisplayText;
                    radCheckBox.Tag = reportAttribute.Index;
                    
                    // Stored CheckState 1 maps to Checked, 0 to Indeterminate and any other value,
                    // such as -1, to Unchecked; TakeMFTVisualTestAttributes writes the inverse
                    // mapping back.
                    if (reportAttribute.CheckState == 1)
                    {
                        radCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                    else if (reportAttribute.CheckState == 0)
                    {
                        radCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
                    }
                    else
                    {                        
                        radCheckBox.CheckState = System.Windows.Forms.CheckState.Unchecked;
                    }
                    
                    radCheckBox.Location = new Point(x, y);
                    this.gbMFTVisualTestAttributes.Controls.Add(radCheckBox);
                    cc++;
                    y = y + 25;

                    if ((cc % 8) == 0) {
                        x = 380;
                        y = 30;
                    }
                }
            }
        }

        /// <summary>
        /// Konfiguriert die Überprüfung Erproben Attribute
        /// </summary>
        private void ConfigureMFTFunctionalAttributes()
        {
            // Cleared the same way as the visual group, so a rebuild does not add a second set of
            // boxes.
            foreach (Control control in gbMFTFunctionalTestAttributes.Controls.Cast<Control>().ToList())
                control.Dispose();
            gbMFTFunctionalTestAttributes.Controls.Clear();
            List<MFTReportAttribute> attributes = MFTReportAttributeDAL.GetList(EMFTReportAttributeType.FunctionalTest);


            // Four boxes per column here: y 30, 55, 80 and 105, then the fifth starts at (380,
            // 30), which fits the lower group's height of 134.
            int x = 15;
            int y = 30;
            int cc = 0;
            foreach (Dalleno.DokuStore.Model.MFTReportAttribute reportAttribute in attributes)
            {
                if (!string.IsNullOrEmpty(reportAttribute.DisplayText))
                {
                    RadCheckBox radCheckBox = new RadCheckBox();
                    radCheckBox.IsThreeState = true;

                    radCheckBox.Text = reportAttribute.DisplayText;
                    radCheckBox.Tag = reportAttribute.Index;
                    
                    // Same state mapping as the visual attributes: 1 Checked, 0 Indeterminate, any
                    // other value Unchecked.
                    if (reportAttribute.CheckState == 1)
                    {
                        radCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                    else if (reportAttribute.CheckState == 0)
                    {
                        radCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
                    }
                    else
                    {
                        radCheckBox.CheckState = System.Windows.Forms.CheckState.Unchecked;
                    }

                    radCheckBox.Location = new Point(x, y);
                    this.gbMFTFunctionalTestAttributes.Controls.Add(radCheckBox);
                    cc++;
                    y = y + 25;

                    if ((cc % 4) == 0){
                        x = 380;
                        y = 30;
                    }
                }
            }
        }

        /// <summary>
        /// Konfiguriert die Überprüfung Durchgängigkeit Potentialausgleich
        /// </summary>
        private void ConfigureMFTPotentialEqualizationAttributes()
        {
            foreach (Control control in gbMFTPotentialEqualizationAttributes.Controls.Cast<Control>().ToList())
                control.Dispose();
            gbMFTPotentialEqualizationAttributes.Controls.Clear();
            List<MFTReportAttribute> attributes = MFTReportAttributeDAL.GetList(EMFTReportAttributeType.PotentialEqualizationPass);

            // Eight per column as on the visual page; the group is 245 pixels high, so rows from y
            // 30 to 205 fit.
            int x = 15;
            int y = 30;
            int cc = 0;
            foreach (Dalleno.DokuStore.Model.MFTReportAttribute reportAttribute in attributes)
            {
                if (!string.IsNullOrEmpty(reportAttribute.DisplayText))
                {
                    RadCheckBox radCheckBox = new RadCheckBox();
                    radCheckBox.IsThreeState = true;

                    radCheckBox.Text = reportAttribute.DisplayText;
                    radCheckBox.Tag = reportAttribute.Index;
                   
                    if (reportAttribute.CheckState == 1)
                    {
                        radCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
                    }
                    else if (reportAttribute.CheckState == 0)
                    {
                        radCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
                    }
                    else
                    {
                        radCheckBox.CheckState = System.Windows.Forms.CheckState.Unchecked;
                    }

                    radCheckBox.Location = new Point(x, y);
                    this.gbMFTPotentialEqualizationAttributes.Controls.Add(radCheckBox);
                    cc++;
                    y = y + 25;

                    if ((cc % 8) == 0)
                    {
                        x = 380;
                        y = 30;
                    }
                }
            }
        }
        
        private void btnSelectImportFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.AddExtension = false;            
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.Multiselect = false;
            // The file filter follows the selected device: PAT400 accepts .csv and .db files,
            // MFT1835 only .asc files; ParsePAT400DeviceData picks its parser by the same
            // extensions.
            if (_reportGenerationParameter.DeviceModel == ETestingDeviceModel.PAT400)
            {
                openFileDialog.Filter = "Datendateien (*.csv, *.db)|*.csv;*.db";
            }
            else
            {
                openFileDialog.Filter = "Datendateien (*.asc)|*.asc;";
            }

            // Cancelling leaves the file name and the loaded data as they were; the state check
            // below then runs on whatever data are loaded.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtImportFile.Text = openFileDialog.FileName;
                _reportGenerationParameter.FileName = openFileDialog.FileName;
                // Choosing a device file ends report-file mode, so printing uses the parsed data
                // again.
                _reportGenerationParameter.FileIsReportDataFile = false;
                // The serial read count refers to earlier data and is hidden.
                lblSerialDataRecordsReadInfo.Visible = false;
                // Both data fields are cleared before parsing, so after a failed parse they stay
                // null and the pages are disabled below.
                _mftDeviceData = null;
                _pat400DeviceData = null;
                ParseDeviceData();
            }

            if (_mftDeviceData != null || _pat400DeviceData != null)
            {
                btnNextPage.Enabled = true;
                btnPrintReport.Enabled = true;
                EnableTabPages(_reportGenerationParameter.DeviceModel);
                
                if (_reportGenerationParameter.DeviceModel == ETestingDeviceModel.PAT400)
                {
                    // Only PAT400 needs its filter combo boxes refilled from the parsed values;
                    // the MFT filter boxes are filled in InitMFTFilterControls.
                    PreparePATFilterControl();
                }
            }
            else
            {
                btnNextPage.Enabled = false;
                btnPrintReport.Enabled = false;
                DisableTabPagesWhenNoDataExists();
            }
        }

        private void EnableTabPages(ETestingDeviceModel testDeviceModel)
        {
            // MFT1835 shows its own filter panel and all four protocol pages; PAT400 shows its
            // filter panel and has no protocol pages. Both panels share tpFilter, so one of them
            // is hidden.
            if (testDeviceModel == ETestingDeviceModel.MFT1835)
            {
                tpFilter.Enabled = true;
                pnlMFTReportFilter.Visible = true;
                pnlPAT400ReportFilter.Visible = false;
                tpMFTParameter1.Enabled = true;
                tpMFTParameter2.Enabled = true;
                tpMFTParameter3.Enabled = true;
                tpMFTParameter4.Enabled = true;
            }
            else
            {
                tpFilter.Enabled = true;
                pnlPAT400ReportFilter.Visible = true;
                pnlMFTReportFilter.Visible = false;
                tpMFTParameter1.Enabled = false;
                tpMFTParameter2.Enabled = false;
                tpMFTParameter3.Enabled = false;
                tpMFTParameter4.Enabled = false;
            }
        }

        private void DisableTabPagesWhenNoDataExists()
        {
            tpFilter.Enabled = false;
            tpMFTParameter1.Enabled = false;
            tpMFTParameter2.Enabled = false;
            tpMFTParameter3.Enabled = false;
            tpMFTParameter4.Enabled = false;
            
        }
       
        private void cboTestingDevice_SelectedValueChanged(object sender, EventArgs e)
        {
            // Changing the device discards the current file name and data; the demo file of the
            // new device is loaded below.
            txtImportFile.Text = "";
            _mftDeviceData = null;
            _pat400DeviceData = null;

            // The cast relies on ValueMember being DeviceModel, as set in
            // FillTestingDeviceComboBox.
            _reportGenerationParameter.DeviceModel = (ETestingDeviceModel)cboTestingDevice.SelectedValue;
            // _tabPages has to match the device before any Next or Back click uses it.
            FillTabPagesArray(_reportGenerationParameter.DeviceModel);
            if (_reportGenerationParameter.DeviceModel == ETestingDeviceModel.MFT1835)
            {
                // Image index 1 is the MFT1835 picture and index 0 the PAT410 picture, as keyed in
                // the image list.
                picTestingDevice.Image = testingDeviceImageList.Images[1];
                btnReadDeviceData.Enabled = true;
                // MFT1835 only offers the list report, so the individual option is disabled and
                // the list option checked; GenerateReport reads that option to choose the
                // template.
                optIndividualReport.Enabled = false;
                optListReport.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            else
            {

                picTestingDevice.Image = testingDeviceImageList.Images[0];
                btnReadDeviceData.Enabled = false;
                // For PAT400 the individual option is enabled again but not selected; the previous
                // choice stays.
                optIndividualReport.Enabled = true;

            }


            // All later pages and the serial read button are disabled until data are loaded; this
            // also turns off the read button enabled above for MFT1835.
            tpFilter.Enabled = false;
            tpMFTParameter1.Enabled = false;
            tpMFTParameter2.Enabled = false;
            tpMFTParameter3.Enabled = false;
            tpMFTParameter4.Enabled = false;
            btnReadDeviceData.Enabled = false;

            // Demo files live below Demodaten in the application folder, one subfolder per device,
            // for example Demodaten\MFT1835\DEMO_MFT1835.asc.
            string demoFilesDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Demodaten");

            if (_reportGenerationParameter.DeviceModel == ETestingDeviceModel.MFT1835)
            {
                string fileName = Path.Combine(demoFilesDirectory, "MFT1835");
                fileName = Path.Combine(fileName, "DEMO_MFT1835.asc");
                _reportGenerationParameter.FileName = fileName;
            }
            else
            {
                string fileName = Path.Combine(demoFilesDirectory, "PAT400");
                fileName = Path.Combine(fileName, "DEMO_PAT400.DB");
                _reportGenerationParameter.FileName = fileName;
            }

            // Demo data are device data, not a saved report, so printing goes through
            // GenerateReport with the filters.
            _reportGenerationParameter.FileIsReportDataFile = false;

            ParseDeviceData();
            if (_mftDeviceData != null || _pat400DeviceData != null)
            {
                btnNextPage.Enabled = true;
                btnPrintReport.Enabled = true;
                EnableTabPages(_reportGenerationParameter.DeviceModel);

                if (_reportGenerationParameter.DeviceModel == ETestingDeviceModel.PAT400)
                {
                    PreparePATFilterControl();
                }
            }
        }

        /// <summary>
        /// MFT1835 walks six pages, PAT400 only the start and filter pages;
        /// SetNextPrevButtonEnableStates uses the array length to disable Next on the last one.
        /// </summary>
        private void FillTabPagesArray(ETestingDeviceModel testingDeviceModel)
        {
            if (testingDeviceModel == ETestingDeviceModel.MFT1835)
            {
                _tabPages = new RadPageViewPage[6];
                _tabPages[0] = tpGeneralData;
                _tabPages[1] = tpFilter;
                _tabPages[2] = tpMFTParameter1;
                _tabPages[3] = tpMFTParameter2;
                _tabPages[4] = tpMFTParameter3;
                _tabPages[5] = tpMFTParameter4;
            }
            else
            {
                _tabPages = new RadPageViewPage[2];
                _tabPages[0] = tpGeneralData;
                _tabPages[1] = tpFilter;
            }
        }
        
        private void btnNextPage_Click(object sender, EventArgs e)
        {
            // The button states keep the index inside _tabPages: Next is disabled on the last page
            // and Back on the first.
            _currentTabIndex++;
            ChangeTabPage(_currentTabIndex);
        }
        private void btnPrevPage_Click(object sender, EventArgs e)
        {
            _currentTabIndex--;
            ChangeTabPage(_currentTabIndex);
        }

        private void ChangeTabPage(int tabPageIndex)
        {
            // Selecting the page also raises MainPageView_SelectedPageChanged, which looks the
            // page up in _tabPages and sets the index again.
            MainPageView.SelectedPage = _tabPages[_currentTabIndex];
            SetNextPrevButtonEnableStates();
        }

        private void SetNextPrevButtonEnableStates()
        {
            // Example for PAT400 with two pages: at index 0 Back is off and Next on; at index 1
            // Back is on and Next off.
            if (_currentTabIndex == 0)
            {
                btnPrevPage.Enabled = false;
            }
            else
            {
                btnPrevPage.Enabled = true;
            }
            if (_currentTabIndex == (_tabPages.Length -1))
            {
                btnNextPage.Enabled = false;
            }
            else
            {
                btnNextPage.Enabled = true;
            }
        }

        private void btnPrintReport_Click(object sender, EventArgs e)
        {
            // Outside report-file mode and with no data loaded, the file in FileName is parsed
            // again before printing; the button is disabled while that runs.
            if ((_reportGenerationParameter.FileIsReportDataFile == false) && ((_mftDeviceData == null) && (_pat400DeviceData == null)))
            {
                btnPrintReport.Enabled = false;
                ParseDeviceData();
                btnPrintReport.Enabled = true;
            } 
            // deviceData is true only when the loaded data match the selected device; for example
            // MFT1835 selected with only PAT400 data loaded counts as no data.
            bool deviceData = false;
            if (_reportGenerationParameter.FileIsReportDataFile == false)
            {
                if ((_reportGenerationParameter.DeviceModel == ETestingDeviceModel.PAT400)
                    && (_pat400DeviceData != null))                
                {
                    deviceData = true;
                }
                else if ((_reportGenerationParameter.DeviceModel == ETestingDeviceModel.MFT1835)
                    && (_mftDeviceData != null))                
                {
                    deviceData = true;
                }
            }
            else
            {
                // In report-file mode only the opened report object counts.
                if (_reportDataFromFile != null)
                {
                    deviceData = true;
                }
            }
            if (deviceData == true)
            {
                
                GenerateReport();
            }
            else {
                
                RadMessageBox.Show("Keine Daten vorhanden!", "Meldung", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
        }

        private void ParseDeviceData()
        {
            if (_reportGenerationParameter.DeviceModel == ETestingDeviceModel.PAT400)
            {
                ParsePAT400DeviceData();
            }
            else if (_reportGenerationParameter.DeviceModel == ETestingDeviceModel.MFT1835)
            {
                // An MFT1835 file is parsed only if a name is set; for PAT400 an empty name is
                // caught by the File.Exists check.
                if (!string.IsNullOrEmpty(_reportGenerationParameter.FileName))
                {
                    ParseMFTDeviceData();
                }
            }
        }

        private void ParsePAT400DeviceData()
        {
            // File.Exists gives false for a missing, empty or null name, so each of these shows
            // the not-found message and leaves the data null.
            if (!File.Exists(_reportGenerationParameter.FileName))
            {
                RadMessageBox.Show("Importdatei nicht gefunden!", "Fehler", MessageBoxButtons.OK,
                                   RadMessageIcon.Error);
                return;
            }
          
            FileInfo fileInfo = new FileInfo(_reportGenerationParameter.FileName);

            // The extension is compared in upper case, so .csv and .CSV, or .db and .DB, take the
            // same parser.
            if (fileInfo.Extension.ToUpper().Equals(".CSV"))
            {
                try
                {
                    // Each catch branch resets the wait cursor itself before returning with the
                    // data still null.
                    Cursor.Current = Cursors.WaitCursor;
                    CSVParser csvParser = new CSVParser();
                    _pat400DeviceData = csvParser.Parse(_reportGenerationParameter.FileName);
                    Cursor.Current = Cursors.Default;
                }
                catch (FormatException)
                {
                    // FormatException and IOException get their own messages; any other exception
                    // is reported as a general read error, which is why the general catch comes
                    // last.
                    RadMessageBox.Show("Importdatei hat das falsche Format!", "Fehler", MessageBoxButtons.OK,
                                       RadMessageIcon.Error);
                    Cursor.Current = Cursors.Default;
                    return;
                }
                catch (IOException)
                {
                    RadMessageBox.Show("Auf die Importdatei kann nicht zugegriffen werden!", "Fehler", MessageBoxButtons.OK,
                                       RadMessageIcon.Error);
                    Cursor.Current = Cursors.Default;
                    return;
                }
                catch (Exception)
                {
                    RadMessageBox.Show("Fehler beim Lesen der Importdatei!", "Fehler", MessageBoxButtons.OK,
                                       RadMessageIcon.Error);
                    Cursor.Current = Cursors.Default;
                    return;
                }
            }
            else if (fileInfo.Extension.ToUpper().Equals(".DB"))
            {
                Cursor.Current = Cursors.WaitCursor;
                DbFileParser dbParser = new DbFileParser();
                _pat400DeviceData = dbParser.Parse(_reportGenerationParameter.FileName);
                Cursor.Current = Cursors.Default;
            }

            // A parser can return data carrying an error code instead of throwing; only
            // ParserErrorCode.None keeps the data and extracts the filter values.
            if (_pat400DeviceData.ParserErrorCode == (int)ParserErrorCode.None)
            {                
                _pat400DeviceValues.ExtractValues(_pat400DeviceData);
            }
            else
            { 
                // The code is read before the data are dropped. Only an invalid firmware or
                // database version gets a message and returns before the backup; other codes end
                // with null data and no message.
                int errorCode = _pat400DeviceData.ParserErrorCode;
                _pat400DeviceData = null;

                if (errorCode == (int)ParserErrorCode.InvalidFirmwareVersion)
                {
                    RadMessageBox.Show("Ungültige Datenbank- bzw. Firmwareversion des PAT400!", "Fehler", MessageBoxButtons.OK,
                                       RadMessageIcon.Error);
                    return;
                }
                
            }

            // Reached after a parse without exception; the device file is backed up through
            // FileService even when an error code other than the firmware one dropped the data.
            FileService.BackupDeviceDataFile(_reportGenerationParameter.FileName, ETestingDeviceModel.PAT400);
            
        }

        private void ParseMFTDeviceData()
        {
            FileInfo fileInfo = new FileInfo(_reportGenerationParameter.FileName);

            try
            {
                // Reading or parsing errors give the same three messages as for PAT400; on any of
                // them _mftDeviceData keeps its previous value, which the callers have set to
                // null.
                FileParser parser = new FileParser();
                _mftDeviceData = parser.GetDeviceData(_reportGenerationParameter.FileName);
            }
            catch (FormatException)
            {
                RadMessageBox.Show("Importdatei hat das falsche Format!", "Fehler", MessageBoxButtons.OK,
                                   RadMessageIcon.Error);
                return;
            }
            catch (IOException)
            {
                RadMessageBox.Show("Auf die Importdatei kann nicht zugegriffen werden!", "Fehler", MessageBoxButtons.OK,
                                   RadMessageIcon.Error);
                return;
            }
            catch (Exception)
            {
                RadMessageBox.Show("Fehler beim Lesen der Importdatei!", "Fehler", MessageBoxButtons.OK,
                                   RadMessageIcon.Error);
                return;
            }

            // The backup only runs after GetDeviceData returned without an exception.
            FileService.BackupDeviceDataFile(_reportGenerationParameter.FileName, ETestingDeviceModel.MFT1835);
        }

        private bool ValidateFilterData()
        {
            bool validationOk = true;
            // Only MFT1835 has a check: an end test number below the start, for example start 10
            // and end 5, stops generation with a warning. PAT400 filters are not checked here.
            if (_reportGenerationParameter.DeviceModel == ETestingDeviceModel.MFT1835)
            {                
                // A 0 in a test number field means no bound and is sent as -1, so an end of 0
                // is not compared with the start.
                if (numMFTFilterTestNoEnd.Value > 0 && numMFTFilterTestNoEnd.Value < numMFTFilterTestNoStart.Value)
                {
                    validationOk = false;
                    RadMessageBox.Show("Endwert bei Filter 'Messung Nr. (REC)' ist kleiner als der Startwert. Es werden keine Daten selektiert!",
                        "Warnung", MessageBoxButtons.OK,
                                       RadMessageIcon.Exclamation);
                }
                
            }

            return validationOk;
        }

        private void GenerateReport()
        {
            // A failed check returns before a protocol number is drawn and before anything is
            // saved or shown.
            if (!ValidateFilterData())
            {
                return;
            }

            object reportData = null;
            string reportFileName = null;
            if (_reportGenerationParameter.FileIsReportDataFile == false)
            {

                if (_reportGenerationParameter.DeviceModel == ETestingDeviceModel.PAT400)
                {
                    // A fresh parameter object per print, so filters left unset keep the object's
                    // defaults.
                    _pat400ReportParameter = new PAT400ReportParameter();

                    // A date only counts when the picker's check box is ticked;
                    // PreparePATFilterControl unticks both after each load.
                    if (dtpDateFilterStart.Checked == true)
                    {
                        // The start is moved to 00:00:00 and the end below to 23:59:59 of the
                        // chosen day, so both days are included in full. Example: start and end on
                        // the same day cover that whole day, whatever time the pickers hold.
                        _pat400ReportParameter.TestDateFilterStart = new DateTime(dtpDateFilterStart.Value.Year, dtpDateFilterStart.Value.Month,
                                                                                  dtpDateFilterStart.Value.Day,
                                                                                  0, 0, 0);
                    }

                    if (dtpDateFilterEnd.Checked == true)
                    {
                        _pat400ReportParameter.TestDateFilterEnd = new DateTime(dtpDateFilterEnd.Value.Year, dtpDateFilterEnd.Value.Month, dtpDateFilterEnd.Value.Day,
                                                                                23, 59, 59);
                    }

                    if (chkPATFilterNotPassedOnly.Checked == true)
                    {
                        _pat400ReportParameter.NotPassedOnly = true;
                    }
                    else
                    {
                        _pat400ReportParameter.NotPassedOnly = false;
                    }

                    // Index 0 of each PAT400 filter box counts as no filter; any other entry
                    // filters by its displayed text.
                    if (cboClientFilter.SelectedIndex > 0)
                    {
                        _pat400ReportParameter.CustomerFilter = cboClientFilter.Text;
                    }

                    if (cboLocationFilter.SelectedIndex > 0)
                    {
                        _pat400ReportParameter.LocationFilter = cboLocationFilter.Text;
                    }

                    if (cboRoomFilter.SelectedIndex > 0)
                    {
                        _pat400ReportParameter.RoomIDFilter = cboRoomFilter.Text;
                    }

                    if (cboInspectorFilter.SelectedIndex > 0)
                    {
                        _pat400ReportParameter.TestPersonFilter = cboInspectorFilter.Text;
                    }                   

                    PAT400ReportGenerator reportGenerator = new PAT400ReportGenerator();
                    // The generator receives the parsed device data and the filters and returns
                    // the report object that is saved and printed below.
                    reportData = reportGenerator.CreateReport(_pat400DeviceData, _pat400ReportParameter);
                }
                else if (_reportGenerationParameter.DeviceModel == ETestingDeviceModel.MFT1835)
                {
                    MFTReportGenerator reportGenerator = new MFTReportGenerator();
                    MFTReportParameter mftReportParameter = new MFTReportParameter();

                    // Each MFT1835 print draws the next protocol number from
                    // SequentialNumberService, after the filter check has passed.
                    mftReportParameter.ProtocolNoCounter = SequentialNumberService.GetNextMFTProtocolCounter();
                    // The MFT filters are sent as the position in the combo box, not as text, and
                    // index 0 becomes -1. Example: the third entry gives FilterJob 2.
                    if (cboMFTFilterJob.SelectedIndex > 0)
                    {
                        mftReportParameter.FilterJob = (cboMFTFilterJob.SelectedIndex);
                    }
                    else {
                        mftReportParameter.FilterJob = -1; 
                    }
                    if (cboMFTFilterDistribution.SelectedIndex > 0)
                    {
                        mftReportParameter.FilterDistribution = (cboMFTFilterDistribution.SelectedIndex);
                    }
                    else
                    {
                        mftReportParameter.FilterDistribution = -1;
                    }
                    if (cboMFTFilterCircuit.SelectedIndex > 0)
                    {
                        mftReportParameter.FilterCircuit = (cboMFTFilterCircuit.SelectedIndex);
                    }
                    else
                    {
                        mftReportParameter.FilterCircuit = -1;
                    }
                    // A test number of 0 becomes -1, meaning no bound; the spin editors accept 0
                    // to 999.
                    if (numMFTFilterTestNoStart.Value > 0)
                    {
                        mftReportParameter.FilterTestNoStart = (Convert.ToInt32(numMFTFilterTestNoStart.Value));
                    }
                    else
                    {
                        mftReportParameter.FilterTestNoStart = -1;
                    }
                    if (numMFTFilterTestNoEnd.Value > 0)
                    {

                        mftReportParameter.FilterTestNoEnd = (Convert.ToInt32(numMFTFilterTestNoEnd.Value));
                    }
                    else
                    {
                        mftReportParameter.FilterTestNoEnd = -1;
                    }
                    // The customer combo box holds grid rows; the Company is the row's bound item.
                    // No row or no Company leaves Customer unset.
                    GridViewDataRowInfo selectedCustomer = (cboMFTCustomer.SelectedItem as GridViewDataRowInfo);
                    if (selectedCustomer != null)
                    {
                        if (selectedCustomer.DataBoundItem != null)
                        {
                            mftReportParameter.Customer = selectedCustomer.DataBoundItem as Company;
                        }

                    }

                    // The as casts give null when nothing is selected or the value is not of that
                    // type, so project, facility operator and test person may be null.
                    mftReportParameter.Project = cboMFTProjects.SelectedValue as Project;

                    mftReportParameter.FacilityOperator = cboMFTFacilityOperator.SelectedValue as Person;

                    // The test period is passed with the pickers' times as they are, unlike the
                    // PAT400 date filter.
                    mftReportParameter.TestDateStart = dtpMFTTestDateStart.Value;
                    mftReportParameter.TestDateEnd = dtpMFTTestDateEnd.Value;
                    mftReportParameter.TestPerson = cboMFTTestPerson.SelectedValue as Person;

                    // Catalog values are passed as the displayed text; for the network operator
                    // this can be a name just typed in.
                    mftReportParameter.TestReason = cboTestReason.Text;
                    mftReportParameter.NetworkConfiguration = cboNetworkConfiguration.Text;
                    mftReportParameter.ElectricalNetwork = cboElectricalNetwork.Text;
                    mftReportParameter.NetworkOperator = cboNetworkOperator.Text;
                    // TryParse uses the current culture, so with a comma decimal separator "2,50"
                    // gives 2.5; text that does not parse leaves 0.
                    double voltageDrop = 0.00;
                    if (!string.IsNullOrEmpty(txtMFTVoltageDropDetected.Text))
                    {
                        double.TryParse(txtMFTVoltageDropDetected.Text, out voltageDrop);                        
                    }
                    mftReportParameter.VoltageDropDetected = voltageDrop;
                    mftReportParameter.EarthConductorOk = chkEarthConductorOk.Checked;
                    // Only the Ok option is read; any other state counts as failed, and likewise
                    // only Ja counts for the badge below.
                    if (optMFTTestResultOk.CheckState == System.Windows.Forms.CheckState.Checked)
                    {
                        mftReportParameter.TestResultOk = true;
                    }
                    else
                    {
                        mftReportParameter.TestResultOk = false;
                    }
                    
                    if (optMFTTestBadgeYes.CheckState == System.Windows.Forms.CheckState.Checked)
                    {
                        mftReportParameter.TestBadgeYes = true;
                    }
                    else
                    {
                        mftReportParameter.TestBadgeYes = false;
                    }

                    mftReportParameter.NextTestDate = dtpMFTNextTestDate.Value;

                    // Each Take method reads the check boxes currently on its page, so the ticks
                    // the user set there go into the report.
                    TakeMFTTestNormAttributes(mftReportParameter);
                    TakeMFTVisualTestAttributes(mftReportParameter);
                    TakeMFTFunctionalTestAttributes(mftReportParameter);
                    TakeMFTPotentialEqualizationAttributes(mftReportParameter);


                    reportData = reportGenerator.CreateReport(_mftDeviceData, mftReportParameter);
                }

                // Only freshly generated data are saved; a report object opened from file is not
                // written again.
                if (reportData != null)
                {
                    SaveReportDataFile(reportData);
                }
            }
            else
            {
                reportData = _reportDataFromFile;
            }
            
            
            // Always overwritten below; anything but the list report maps to IndividualReport.
            EReportType reportType = EReportType.None;

            if (optListReport.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                reportType = EReportType.ListReport;
            }
            else
            {
                reportType = EReportType.IndividualReport;
            }


            // The template depends on device, report type and country; the service returns a name
            // that is resolved against the application folder.
            EReportCountry reportCountry = (EReportCountry)(cboReportCountry.SelectedIndex + 1);
            reportFileName = ReportTemplateService.GetReportTemplateFileName(_reportGenerationParameter.DeviceModel, reportType, reportCountry);
            reportFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, reportFileName);

            // PrintReport failures are caught here: OutOfMemoryException gets advice to narrow the
            // filters, anything else a general message, so the specific catch comes first.
            try
            {
                PrintReport(reportFileName, reportData);
            }
            catch (System.OutOfMemoryException)
            {
                RadMessageBox.Show("Bericht enthält zu viele Daten! Reduzieren Sie die Anzahl Datensätze durch setzen von Filtern!", "Fehler", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            catch (Exception)
            {
                RadMessageBox.Show("Unerwarteter Fehler beim Erstellen des Berichts!", "Fehler", MessageBoxButtons.OK,
                                       RadMessageIcon.Error);
            }
        }
        
        private void PrintReport(string reportFileName, object reportData)
        {
            // StiOptions settings are process-wide and set again on every print; of all exports
            // only Excel, Excel 2007 and PDF stay available in the viewer.
            StiOptions.Viewer.Windows.Exports.ShowBmp = false;
            StiOptions.Viewer.Windows.Exports.ShowCsv = false;
            StiOptions.Viewer.Windows.Exports.ShowData = false;
            StiOptions.Viewer.Windows.Exports.ShowDbf = false;
            StiOptions.Viewer.Windows.Exports.ShowDif = false;
            StiOptions.Viewer.Windows.Exports.ShowExcel = true;
            StiOptions.Viewer.Windows.Exports.ShowExcel2007 = true;
            StiOptions.Viewer.Windows.Exports.ShowExcelXml = false;
            StiOptions.Viewer.Windows.Exports.ShowGif = false;
            StiOptions.Viewer.Windows.Exports.ShowHtml = false;
            StiOptions.Viewer.Windows.Exports.ShowHtml5 = false;
            StiOptions.Viewer.Windows.Exports.ShowImage = false;
            StiOptions.Viewer.Windows.Exports.ShowJpeg = false;
            StiOptions.Viewer.Windows.Exports.ShowMetafile = false;
            StiOptions.Viewer.Windows.Exports.ShowMht = false;
            StiOptions.Viewer.Windows.Exports.ShowOds = false;
            StiOptions.Viewer.Windows.Exports.ShowOdt = false;
            StiOptions.Viewer.Windows.Exports.ShowPcx = false;
            StiOptions.Viewer.Windows.Exports.ShowPng = false;
            StiOptions.Viewer.Windows.Exports.ShowPpt2007 = false;
            StiOptions.Viewer.Windows.Exports.ShowRtf = false;
            StiOptions.Viewer.Windows.Exports.ShowSvg = false;
            StiOptions.Viewer.Windows.Exports.ShowSvgz = false;
            StiOptions.Viewer.Windows.Exports.ShowSylk = false;
            StiOptions.Viewer.Windows.Exports.ShowText = false;
            StiOptions.Viewer.Windows.Exports.ShowTiff = false;
            StiOptions.Viewer.Windows.Exports.ShowWord2007 = false;
            StiOptions.Viewer.Windows.Exports.ShowXml = false;
            StiOptions.Viewer.Windows.Exports.ShowXps = false;
            StiOptions.Viewer.Windows.Exports.ShowPdf = true;

            StiReport report = new StiReport();

            // When the template file is missing nothing is loaded and the report stays an empty
            // StiReport.
            if (System.IO.File.Exists(reportFileName))
            {
                report.Load(reportFileName);
            }

            // The DEMO watermark goes on the first page of the loaded template.
            report.Pages[0].Watermark.Text = "DEMO";
            report.Pages[0].Watermark.Enabled = true;

            report.ReportCacheMode = StiReportCacheMode.Auto;
            
            // The report object is registered as "ReportData", the name under which the template
            // reaches it.
            report.RegData("ReportData", reportData);
            // Show(true) opens the viewer as a dialog, so the report is disposed only after the
            // viewer is closed.
            report.Show(true);            
            report.Dispose();
            report = null;
        }

        /// <summary>
        /// Writes the report data as XML into Reports-PAT or Reports-MFT below the folder where
        /// "Berichtsdatei öffnen" starts; ReportFileService reads it back.
        /// </summary>
        private void SaveReportDataFile(object reportData)
        {            
            // PAT400Report objects go to the PAT report data folder, any other object to the MFT
            // folder.
            string folder = reportData is PAT400Report ? GlobalDefinitions.WorkingDirectories.PAT_REPORTDATA_PATH : GlobalDefinitions.WorkingDirectories.MFT_REPORTDATA_PATH;
            // Names are the local time plus the runtime type name; for example a PAT400Report
            // saved at 14:05:09 ends in _140509_PAT400Report.xml. A second save in the same second
            // overwrites the first.
            string fileName = Path.Combine(FileService.GetDataPath(folder), DateTime.Now.ToString("yyyyMMdd_HHmmss_") + reportData.GetType().Name + ".xml");
            using (StreamWriter sw = new StreamWriter(fileName, false, System.Text.Encoding.UTF8))
            {
                // XmlSerializer is built for the runtime type, so the file can be read back as the
                // same report class.
                new System.Xml.Serialization.XmlSerializer(reportData.GetType()).Serialize(sw, reportData);
            }
        }
        
        private void TakeMFTTestNormAttributes(MFTReportParameter reportParameter)
        {
            // A new list per print; the boxes were built by ConfigureMFTTestNormAttributes, which
            // put the attribute index in Tag.
            reportParameter.TestNormAttributes = new List<MFTReportAttribute>();

            foreach (Control control in this.pnlMFTTestNorm.Controls)
            {
                RadCheckBox checkBox = control as RadCheckBox;
                if (checkBox != null)
                {
                    Dalleno.DokuStore.Model.MFTReportAttribute reportAttribute = new MFTReportAttribute(EMFTReportAttributeType.TestNorm);
                    reportAttribute.DisplayText = checkBox.Text;
                    reportAttribute.Index = (int)checkBox.Tag;

                    // Test norm boxes are two-state: a ticked box gives CheckState 1, an unticked
                    // one keeps the value set by the MFTReportAttribute constructor.
                    if (checkBox.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                    {
                        reportAttribute.CheckState = 1;
                    }
                    reportParameter.TestNormAttributes.Add(reportAttribute);
                }
            }
        }

        private void TakeMFTVisualTestAttributes(MFTReportParameter reportParameter)
        {
            reportParameter.VisualTestAttributes = new List<MFTReportAttribute>();

            foreach (Control control in this.gbMFTVisualTestAttributes.Controls)
            {
                RadCheckBox checkBox = control as RadCheckBox;
                if (checkBox != null)
                {
                    Dalleno.DokuStore.Model.MFTReportAttribute reportAttribute = new MFTReportAttribute(EMFTReportAttributeType.VisualTest);
                    reportAttribute.DisplayText = checkBox.Text;
                    reportAttribute.Index = (int)checkBox.Tag;
                    // Reverse of the mapping in ConfigureMFTVisualAttributes: On gives 1, Off -1
                    // and Indeterminate 0, so a stored row shows again in the same state.
                    if (checkBox.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                    {
                        reportAttribute.CheckState = 1;
                    }
                    else if (checkBox.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off)
                    {
                        reportAttribute.CheckState = -1;
                    }
                    else
                    {
                        reportAttribute.CheckState = 0;
                    }

                    reportParameter.VisualTestAttributes.Add(reportAttribute);
                }
            }
        }

        private void TakeMFTFunctionalTestAttributes(MFTReportParameter reportParameter)
        {
            reportParameter.FunctionalTestAttributes = new List<MFTReportAttribute>();

            foreach (Control control in this.gbMFTFunctionalTestAttributes.Controls)
            {
                RadCheckBox checkBox = control as RadCheckBox;
                if (checkBox != null)
                {
                    Dalleno.DokuStore.Model.MFTReportAttribute reportAttribute = new MFTReportAttribute(EMFTReportAttributeType.FunctionalTest);
                    reportAttribute.DisplayText = checkBox.Text;
                    reportAttribute.Index = (int)checkBox.Tag;
                    // Same mapping as for the visual attributes: On 1, Off -1, Indeterminate 0.
                    if (checkBox.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                    {
                        reportAttribute.CheckState = 1;
                    }
                    else if (checkBox.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off)
                    {
                        reportAttribute.CheckState = -1;
                    }
                    else
                    {
                        reportAttribute.CheckState = 0;
                    }
                    reportParameter.FunctionalTestAttributes.Add(reportAttribute);
                }
            }
        }

        private void TakeMFTPotentialEqualizationAttributes(MFTReportParameter reportParameter)
        {
            reportParameter.PotentialEqualizationAttributes = new List<MFTReportAttribute>();

            foreach (Control control in this.gbMFTPotentialEqualizationAttributes.Controls)
            {
                RadCheckBox checkBox = control as RadCheckBox;
                if (checkBox != null)
                {
                    Dalleno.DokuStore.Model.MFTReportAttribute reportAttribute = new MFTReportAttribute(EMFTReportAttributeType.PotentialEqualizationPass);
                    reportAttribute.DisplayText = checkBox.Text;
                    reportAttribute.Index = (int)checkBox.Tag;
                    // Same mapping again: On 1, Off -1, Indeterminate 0.
                    if (checkBox.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                    {
                        reportAttribute.CheckState = 1;
                    }
                    else if (checkBox.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off)
                    {
                        reportAttribute.CheckState = -1;
                    }
                    else
                    {
                        reportAttribute.CheckState = 0;
                    }
                    reportParameter.PotentialEqualizationAttributes.Add(reportAttribute);
                }
            }
        }

        private void BackupOriginalDataFile(string originalFile, string backupDir)
        {

        }

        private void PreparePATFilterControl()
        {
            // Resets the PAT400 filters after each load: both date filters off and the not-passed
            // filter cleared.
            dtpDateFilterStart.Value = DateTime.Now;
            dtpDateFilterStart.Checked = false;
            dtpDateFilterEnd.Value = DateTime.Now;
            dtpDateFilterEnd.Checked = false;            
            chkPATFilterNotPassedOnly.Checked = false;                     

            // A list is bound only when it has entries; an empty list leaves the box with its
            // previous binding.
            if (_pat400DeviceValues.ClientList.Count > 0)
            {
                // DataSource is set to null first, so the list is bound anew even if it is the
                // same object as before.
                cboClientFilter.DataSource = null;
                cboClientFilter.DataSource = _pat400DeviceValues.ClientList;
            }
            if (_pat400DeviceValues.LocationList.Count > 0)
            {
                cboLocationFilter.DataSource = null;
                cboLocationFilter.DataSource = _pat400DeviceValues.LocationList;
            }

            if (_pat400DeviceValues.RoomList.Count > 0)
            {
                cboRoomFilter.DataSource = null;
                cboRoomFilter.DataSource = _pat400DeviceValues.RoomList;
            }

            if (_pat400DeviceValues.InspectorList.Count > 0)
            {
                cboInspectorFilter.DataSource = null;
                cboInspectorFilter.DataSource = _pat400DeviceValues.InspectorList;
            }
        }
        
        private void cboMFTCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing happens while no row is selected.
            GridViewDataRowInfo selectedCustomer = (cboMFTCustomer.SelectedItem as GridViewDataRowInfo);
            if (selectedCustomer == null)
            {
                return;
            }
            Company company = (selectedCustomer.DataBoundItem as Company);
            if (company != null)
            {
                // Projects and contact persons are loaded for the chosen company's Id;
                // GenerateReport reads the selected entries.
                cboMFTProjects.DisplayMember = "Name";
                cboMFTProjects.DataSource = ProjectDAL.GetByCustomer(company.Id);

                cboMFTFacilityOperator.DisplayMember = "Name";
                cboMFTFacilityOperator.DataSource = PersonDAL.GetContactPersonsByCompany(company.Id);
            }
        }

        private void dtpMFTTestDateStart_ValueChanged(object sender, EventArgs e)
        {
            // Copying the start date to the end also raises dtpMFTTestDateEnd_ValueChanged, so the
            // next test date follows the start date too.
            dtpMFTTestDateEnd.Value = dtpMFTTestDateStart.Value;
        }

        private void btnReadDeviceData_Click(object sender, EventArgs e)
        {
            // Reading from the device ends report-file mode.
            _reportGenerationParameter.FileIsReportDataFile = false;
            lblSerialDataRecordsReadInfo.Visible = false;
            // The dialog runs modally; its MftDeviceData is taken afterwards even when null, so
            // the previous MFT data are replaced either way.
            MFTSerialReadDialog mftSerialReadDialog = new MFTSerialReadDialog();
            mftSerialReadDialog.ShowDialog();
            _mftDeviceData = mftSerialReadDialog.MftDeviceData;
            
            if (mftSerialReadDialog.MftDeviceData != null)
            {
                // Shows the count; for example 25 results read gives "25 Datensätze gelesen".
                lblSerialDataRecordsReadInfo.Text = string.Format("{0} Datensätze gelesen", _mftDeviceData.TestResultCount);

                lblSerialDataRecordsReadInfo.Visible = true;
                btnPrintReport.Enabled = true;
                btnNextPage.Enabled = true;
                EnableTabPages(_reportGenerationParameter.DeviceModel);
            }
        }

        private void cboMFTTestPerson_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {

        }

        private void MainPageView_SelectedPageChanged(object sender, EventArgs e)
        {
            // Maps the selected page back to its position in _tabPages; a page outside the array
            // leaves the index unchanged.
            for (int i = 0; i < _tabPages.Length; i++)
            {
                if (_tabPages[i] == MainPageView.SelectedPage)
                {
                    _currentTabIndex = i;
                    break;
                }
            }

            SetNextPrevButtonEnableStates();
        }

        private void ReportGenerationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The device and the country, stored as index plus one, are restored by
            // InitializeControls on the next open.
            AppSettingsManager.Instance.SetValue("SelectedTestDeviceType", (int)_reportGenerationParameter.DeviceModel);
            AppSettingsManager.Instance.SetValue("DefaultReportCountry", cboReportCountry.SelectedIndex + 1);
        }

        private void cboNetworkOperator_Validated(object sender, EventArgs e)
        {
            // Runs when the network operator box is left; an empty text adds nothing.
            string networkOperatorName = cboNetworkOperator.Text;
            if (string.IsNullOrEmpty(networkOperatorName))
            {
                return;
            }
            List<SystemCatalogItem> itemList = (cboNetworkOperator.DataSource as List<SystemCatalogItem>);
            bool networkOperatornameExists = false;

            // The comparison is exact and case-sensitive, so a name that differs only in case is
            // saved as a new entry.
            foreach (SystemCatalogItem item in itemList)
            {
                if (item.Name.Equals (networkOperatorName))
                {
                    networkOperatornameExists = true;
                    break;
                }
            }
            if (networkOperatornameExists == false)
            {
                // A new name becomes a German network operator catalog item and is saved at once,
                // before any report is printed.
                SystemCatalogItem networkOperatorItem = new SystemCatalogItem(ESystemCatalogID.NetworkOperator, LanguageID.German);
                networkOperatorItem.Name = networkOperatorName;
                SystemCatalogItemDAL.Save(networkOperatorItem);
                
                List<SystemCatalogItem> networkOperatorsList = (cboNetworkOperator.DataSource as List<SystemCatalogItem>);
                // The item is added to the bound list and Rebind refreshes the box; then the new
                // item is selected and its name shown.
                networkOperatorsList.Add(networkOperatorItem);
                cboNetworkOperator.Rebind();
                cboNetworkOperator.SelectedValue = networkOperatorItem;
                cboNetworkOperator.Text = networkOperatorItem.Name;
            }
        }

        private void dtpMFTTestDateEnd_ValueChanged(object sender, EventArgs e)
        {
            // The interval setting is in years, default 4, turned into months: the end date plus
            // 48 months gives the next test date, on the same day of the month where that day
            // exists.
            int defaultTestIntervalInYears = AppSettingsManager.Instance.GetIntValue("MFTDefaultInterval", 4);
            dtpMFTNextTestDate.Value = dtpMFTTestDateEnd.Value.AddMonths(defaultTestIntervalInYears * 12);
        }

        private void cboReportCountry_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // Only the test norm boxes depend on the country, so only they are rebuilt, which also
            // resets their ticks.
            ConfigureMFTTestNormAttributes();
        }
    }
}

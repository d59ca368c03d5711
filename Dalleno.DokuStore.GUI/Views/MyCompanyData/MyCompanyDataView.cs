/*
 * A Telerik WinForms dialog for editing the company's own data and its list of test persons,
 * backed by a controller's view model. The constructor builds the controls, Init stores the
 * controller, and OnUpdateView("Initialized") then sets up the grid and binds every editor to
 * _controller.ViewModel.Company, so Init has to run before that update. Edits flow straight into
 * the bound view model. The add, remove and OK buttons only send state keys to the controller,
 * which can read the current grid row through GetSelectedTesterPerson. Logo and signature images
 * are loaded from disk here and written directly onto the view model.
 */
using Dalleno.DokuStore.GUI.Contracts;
using System;
using System.Windows.Forms;

namespace Dalleno.DokuStore.GUI.Views.MyCompanyData
{
    /// <summary>
    /// Default implementation of the company data view.
    /// </summary>
    public class MyCompanyDataView : Telerik.WinControls.UI.RadForm, IMyCompanyDataView
    {
        #region Attributes

        /// <summary>
        /// The view's controller.
        /// </summary>
        private IMyCompanyDataViewController _controller;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clicking this button sends "SaveCustomerAndClose" to the controller; the form does not
        /// close itself here.
        /// </summary>
        private Telerik.WinControls.UI.RadButton btnClose;
        /// <summary>
        /// The designer selects tpTestPersons, but ConfigureControls switches this to tpCompany on
        /// initialization.
        /// </summary>
        private Telerik.WinControls.UI.RadPageView radPageView1;
        private Telerik.WinControls.UI.RadPageViewPage tpCompany;
        private Telerik.WinControls.UI.RadPageViewPage tpTestPersons;
        private Telerik.WinControls.UI.RadButton btnRemoveTestPerson;
        private Telerik.WinControls.UI.RadButton btnAddNewTestPerson;
        /// <summary>
        /// Its columns are added in code by CreateTestPersonGridColumns, and its rows come from
        /// Company.Persons in BindData.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView grdTestPersons;
        /// <summary>
        /// Not data-bound: its Image is assigned by hand in BindData and again when a new logo file
        /// is chosen.
        /// </summary>
        private System.Windows.Forms.PictureBox pbLogo;
        /// <summary>
        /// Uses the EMail mask type, so the masked box checks the text against an e-mail pattern as
        /// it is typed.
        /// </summary>
        private Telerik.WinControls.UI.RadMaskedEditBox txtEMail;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadTextBoxControl txtNotice;
        private Telerik.WinControls.UI.RadLabel lblEMail;
        private Telerik.WinControls.UI.RadLabel lblFax;
        private Telerik.WinControls.UI.RadTextBoxControl txtFax;
        private Telerik.WinControls.UI.RadLabel lblPhone;
        private Telerik.WinControls.UI.RadTextBoxControl txtPhone;
        private Telerik.WinControls.UI.RadLabel lblCity;
        private Telerik.WinControls.UI.RadTextBoxControl txtCity;
        private Telerik.WinControls.UI.RadLabel lblZIPCode;
        private Telerik.WinControls.UI.RadTextBoxControl txtZIPCode;
        private Telerik.WinControls.UI.RadLabel lblAddress2;
        private Telerik.WinControls.UI.RadTextBoxControl txtAddress2;
        private Telerik.WinControls.UI.RadLabel lblAddress1;
        private Telerik.WinControls.UI.RadTextBoxControl txtAddress1;
        private Telerik.WinControls.UI.RadLabel lblName;
        private Telerik.WinControls.UI.RadTextBoxControl txtName;
        private Telerik.WinControls.UI.RadButton btnSelectLogoFile;

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MyCompanyDataView()
        {
            // Creates and lays out all controls. No data is bound until
            // OnUpdateView("Initialized") runs.
            InitializeComponent();
        }

        #endregion

        #region IView implementation

        /// <summary>
        /// Initializes the view with its controller.
        /// </summary>
        /// <param name="controller">The controller to use for the view.</param>
        public void Init(IController controller)
        {
            // The as cast leaves _controller null when the argument does not implement
            // IMyCompanyDataViewController. BindData and all three button handlers read
            // _controller.
            _controller = controller as IMyCompanyDataViewController;
        }

        /// <summary>
        /// Shows the view.
        /// </summary>
        /// <param name="modal">True if the view should be shown modal.</param>
        /// <param name="mdiParent">The parent form if the view should be shown in an MDI child.</param>
        public void ShowView(bool modal, System.Windows.Forms.Form mdiParent)
        {
            // A form that becomes an MDI child cannot also be shown with ShowDialog, so a modal
            // view gets no MDI parent.
            if (mdiParent != null && !modal)
            {
                MdiParent = mdiParent;
            }

            if (modal)
            {
                // ShowDialog blocks the caller until the form closes.
                ShowDialog();
            }
            else
            {
                Show();
            }
        }

        /// <summary>
        /// Closes the view.
        /// </summary>
        public void CloseView()
        {
            // Closing runs the usual form close sequence; Dispose below releases components.
            Close();
        }

        /// <summary>
        /// When the view should be updated (e.g. in case a new view model has been created).
        /// </summary>
        /// <param name="key">The key of the view state to update the view to.</param>
        public void OnUpdateView(string key)
        {
            // A null key and an empty key both raise ArgumentNullException.
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }

            // Only the exact, case-sensitive key "Initialized" has an effect; any other key is
            // ignored.
            if (key.Equals("Initialized"))
            {
                // The grid gets its settings and columns before BindData assigns its DataSource.
                ConfigureControls();
                BindData();
            }
        }
        #endregion

        #region IMyCompanyDataView implementation

        /// <summary>
        /// Returns the selected tester person's view model.
        /// </summary>
        /// <returns></returns>
        public GUI.ViewModels.PersonViewModel GetSelectedTesterPerson()
        {
            // With MultiSelect off and full-row selection, SelectedRows holds zero or one row.
            if (grdTestPersons.SelectedRows.Count == 0)
            {
                return null;
            }

            // Returns null when the row's bound item is not a PersonViewModel.
            return grdTestPersons.SelectedRows[0].DataBoundItem as ViewModels.PersonViewModel;
        }

        #endregion

        #region Auxilliary methods

        /// <summary>
        /// Configures UI elements.
        /// </summary>
        private void ConfigureControls()
        {
            InitTestPersonDataGrid();
            // Opens on the company page rather than the designer's default test-person page.
            radPageView1.SelectedPage = tpCompany;
        }
        /// <summary>
        /// Set up data bindings.
        /// </summary>
        private void BindData()
        {
            // Clear old data bindings
            txtName.DataBindings.Clear();
            // Create new data bindings
            txtName.DataBindings.Add("Text", _controller.ViewModel.Company, "Name");
            // Clear old data bindings
            txtAddress1.DataBindings.Clear();
            // Create new data bindings
            txtAddress1.DataBindings.Add("Text", _controller.ViewModel.Company, "Address1");
            // Clear old data bindings
            txtAddress2.DataBindings.Clear();
            // Create new data bindings
            txtAddress2.DataBindings.Add("Text", _controller.ViewModel.Company, "Address2");
            // Clear old data bindings
            txtZIPCode.DataBindings.Clear();
            // Create new data bindings
            txtZIPCode.DataBindings.Add("Text", _controller.ViewModel.Company, "ZipCode");
            // Clear old data bindings
            txtCity.DataBindings.Clear();
            // Create new data bindings
            txtCity.DataBindings.Add("Text", _controller.ViewModel.Company, "City");
            // Clear old data bindings
            txtPhone.DataBindings.Clear();
            // Create new data bindings
            txtPhone.DataBindings.Add("Text", _controller.ViewModel.Company, "Phone");
            // Clear old data bindings
            txtFax.DataBindings.Clear();
            // Create new data bindings
            txtFax.DataBindings.Add("Text", _controller.ViewModel.Company, "Fax");
            // Clear old data bindings
            txtEMail.DataBindings.Clear();
            // Create new data bindings
            txtEMail.DataBindings.Add("Text", _controller.ViewModel.Company, "EMail");
            // Clear old data bindings
            txtNotice.DataBindings.Clear();
            // Create new data bindings
            txtNotice.DataBindings.Add("Text", _controller.ViewModel.Company, "Notice");

            // Image bindings
            pbLogo.Image = _controller.ViewModel.Company.LogoImage;

            // Data grid bindings
            grdTestPersons.DataSource = _controller.ViewModel.Company.Persons;
        }

        /// <summary>
        /// Initializes and configures the test persons' data grid.
        /// </summary>
        private void InitTestPersonDataGrid()
        {
            // GridView behavioral settings
            grdTestPersons.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            // New persons cannot be typed into a blank grid row; they are added only through the
            // add button and the controller.
            grdTestPersons.AllowAddNewRow = false;
            grdTestPersons.AllowColumnChooser = false;
            grdTestPersons.AllowColumnReorder = false;
            // The Delete key cannot remove rows; removal goes through the remove button and the
            // controller.
            grdTestPersons.AllowDeleteRow = false;
            grdTestPersons.AllowDragToGroup = false;
            grdTestPersons.AllowDrop = false;
            // Cells stay editable, and edits are written back to the bound PersonViewModel
            // objects.
            grdTestPersons.AllowEditRow = true;
            grdTestPersons.AllowRowReorder = false;
            grdTestPersons.AllowRowResize = false;
            grdTestPersons.EnableAlternatingRowColor = true;

            // Hides the grouping panel, in line with AllowDragToGroup being off.
            grdTestPersons.ShowGroupPanel = false;
            // Single row selection keeps GetSelectedTesterPerson tied to one person; a selected
            // cell alone would leave SelectedRows empty.
            grdTestPersons.SelectionMode = Telerik.WinControls.UI.GridViewSelectionMode.FullRowSelect;
            grdTestPersons.MultiSelect = false;

            // Adds the columns only after the grid's behaviour settings are in place.
            CreateTestPersonGridColumns();
        }

        /// <summary>
        /// Creates test person data grid columns and sets up data bindings.
        /// </summary>
        private void CreateTestPersonGridColumns()
        {
            // The second argument is the PersonViewModel property the column binds to. The combo
            // box stores ItemValue and shows DisplayText from the gender mapping list.
            Telerik.WinControls.UI.GridViewComboBoxColumn genderColumn = new Telerik.WinControls.UI.GridViewComboBoxColumn("colTestPersonGender", "Gender");
            // An empty header keeps this narrow combo column untitled.
            genderColumn.HeaderText = "";
            genderColumn.DataSource = UIHelper.UIValueMappingProvider.GetPersonGenderMapping();
            genderColumn.ValueMember = "ItemValue";
            genderColumn.DisplayMember = "DisplayText";
            grdTestPersons.Columns.Add(genderColumn);

            // MaxLength 100 limits what can be typed into a name cell during editing.
            Telerik.WinControls.UI.GridViewTextBoxColumn nameColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn("colTestPersonName", "Name");
            nameColumn.HeaderText = "Name";
            nameColumn.MaxLength = 100;
            grdTestPersons.Columns.Add(nameColumn);

            // The nameColumn variable is reused; each assignment creates a new column instance
            // before it is added.
            nameColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn("colTestPersonPhone", "Phone");
            nameColumn.HeaderText = "Telefon";
            nameColumn.MaxLength = 50;
            grdTestPersons.Columns.Add(nameColumn);

            nameColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn("colTestPersonMobilePhone", "MobilePhone");
            nameColumn.HeaderText = "Mobil";
            nameColumn.MaxLength = 50;
            grdTestPersons.Columns.Add(nameColumn);

            nameColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn("colTestPersonEMail", "EMail");
            nameColumn.HeaderText = "eMail";
            nameColumn.MaxLength = 50;
            grdTestPersons.Columns.Add(nameColumn);

            nameColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn("colTestPersonQualificationInfo", "QualificationInfo");
            nameColumn.HeaderText = "Qualifikation";
            nameColumn.MaxLength = 100;
            grdTestPersons.Columns.Add(nameColumn);

            nameColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn("colTestPersonNotice", "Notice");
            nameColumn.HeaderText = "Notiz";
            nameColumn.MaxLength = 1000;
            grdTestPersons.Columns.Add(nameColumn);

            // The check box column binds to the person's NoSignatureText value.
            Telerik.WinControls.UI.GridViewCheckBoxColumn noSignatureTextColumn = new Telerik.WinControls.UI.GridViewCheckBoxColumn("colTestPersonNoSignatureText", "NoSignatureText");
            noSignatureTextColumn.HeaderText = "ohne Unterschrift";
            grdTestPersons.Columns.Add(noSignatureTextColumn);

            // The column name "colContactPersonSignature" is the value
            // grdTestPersons_CellDoubleClick tests for, so renaming it here also requires changing
            // that check.
            Telerik.WinControls.UI.GridViewImageColumn imgCol = new Telerik.WinControls.UI.GridViewImageColumn("colContactPersonSignature", "SignatureImage");
            imgCol.HeaderText = "Unterschrift";
            // Stretch fills the cell with the signature image whatever its aspect ratio.
            imgCol.ImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            grdTestPersons.Columns.Add(imgCol);
        }

        #endregion

        #region Events

        /// <summary>
        /// Add a new test person.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddNewTestPerson_Click(object sender, EventArgs e)
        {
            // The view adds nothing itself; the controller decides what to do with this state key.
            _controller.OnViewStateChanged("AddNewTestPerson");
        }
        /// <summary>
        /// Remove a test person.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemoveTestPerson_Click(object sender, EventArgs e)
        {
            // The controller can read the row to remove through GetSelectedTesterPerson.
            _controller.OnViewStateChanged("DeleteTestPerson");
        }

        /// <summary>
        /// Closes and saves the customer.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Sends the save-and-close key instead of closing the form directly.
            _controller.OnViewStateChanged("SaveCustomerAndClose");
        }

        /// <summary>
        /// Double-clicking a signature cell lets the user pick an image file for that row's person.
        /// </summary>
        private void grdTestPersons_CellDoubleClick(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            // Double-clicks on any other column are ignored by this handler.
            if (e.Column.Name.Equals("colContactPersonSignature"))
            {
                // The dialog sets no file filter, so any file can be chosen, and non-image files
                // reach Image.FromFile.
                OpenFileDialog openDlg = new OpenFileDialog();
                if (openDlg.ShowDialog() == DialogResult.OK)
                {
                    // Image.FromFile throws when the file is not a readable image; the signature
                    // then stays as it was. GDI+ keeps the file locked while the image exists.
                    try
                    {
                        System.Drawing.Image signatureImage = System.Drawing.Image.FromFile(openDlg.FileName);
                        // Uses the clicked row (e.Row), which may differ from the selected row.
                        ViewModels.PersonViewModel selectedTestPerson = e.Row.DataBoundItem as ViewModels.PersonViewModel;
                        // When the row is not bound to a PersonViewModel, the loaded image is not
                        // assigned to anything.
                        if (selectedTestPerson != null)
                        {
                            selectedTestPerson.SignatureImage = signatureImage;
                        }
                    }
                    catch (OutOfMemoryException)
                    {
                        // Image.FromFile raises OutOfMemoryException for a file whose format GDI+
                        // cannot read. This handler catches only that exception.
                        Telerik.WinControls.RadMessageBox.Show("Die gewählte Datei ist keine lesbare Bilddatei!", "Fehler", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                    }
                }
                // The dialog is disposed whether or not the user confirmed it.
                openDlg.Dispose();
            }
        }

        /// <summary>
        /// Select a logo image file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectLogoFile_Click(object sender, EventArgs e)
        {
            // Same load pattern as the signature handler, applied to the company logo.
            var openFileDialog = new OpenFileDialog();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // GDI+ keeps the chosen file locked for as long as this image exists.
                    var image = System.Drawing.Image.FromFile(openFileDialog.FileName);
                    // Stored on the view model so the controller sees the new logo when it saves.
                    _controller.ViewModel.Company.LogoImage = image;
                    // The picture box has no binding, so it must be refreshed by hand here to show
                    // the new logo.
                    pbLogo.Image = image;
                }
                catch (OutOfMemoryException)
                {
                    // Shown for files that are not images; the previous logo stays in place.
                    Telerik.WinControls.RadMessageBox.Show("Die gewählte Datei ist keine lesbare Bilddatei!", "Fehler", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                }
            }
            // The dialog is disposed after both the OK path and the cancel path.
            openFileDialog.Dispose();
        }
        #endregion

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class then disposes the form and its child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new Telerik.WinControls.UI.RadButton();
            this.radPageView1 = new Telerik.WinControls.UI.RadPageView();
            this.tpCompany = new Telerik.WinControls.UI.RadPageViewPage();
            this.btnSelectLogoFile = new Telerik.WinControls.UI.RadButton();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.txtEMail = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.txtNotice = new Telerik.WinControls.UI.RadTextBoxControl();
            this.lblEMail = new Telerik.WinControls.UI.RadLabel();
            this.lblFax = new Telerik.WinControls.UI.RadLabel();
            this.txtFax = new Telerik.WinControls.UI.RadTextBoxControl();
            this.lblPhone = new Telerik.WinControls.UI.RadLabel();
            this.txtPhone = new Telerik.WinControls.UI.RadTextBoxControl();
            this.lblCity = new Telerik.WinControls.UI.RadLabel();
            this.txtCity = new Telerik.WinControls.UI.RadTextBoxControl();
            this.lblZIPCode = new Telerik.WinControls.UI.RadLabel();
            this.txtZIPCode = new Telerik.WinControls.UI.RadTextBoxControl();
            this.lblAddress2 = new Telerik.WinControls.UI.RadLabel();
            this.txtAddress2 = new Telerik.WinControls.UI.RadTextBoxControl();
            this.lblAddress1 = new Telerik.WinControls.UI.RadLabel();
            this.txtAddress1 = new Telerik.WinControls.UI.RadTextBoxControl();
            this.lblName = new Telerik.WinControls.UI.RadLabel();
            this.txtName = new Telerik.WinControls.UI.RadTextBoxControl();
            this.tpTestPersons = new Telerik.WinControls.UI.RadPageViewPage();
            this.btnRemoveTestPerson = new Telerik.WinControls.UI.RadButton();
            this.btnAddNewTestPerson = new Telerik.WinControls.UI.RadButton();
            this.grdTestPersons = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).BeginInit();
            this.radPageView1.SuspendLayout();
            this.tpCompany.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectLogoFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZIPCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZIPCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddress2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddress1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            this.tpTestPersons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemoveTestPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddNewTestPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTestPersons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTestPersons.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(742, 407);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 24);
            this.btnClose.TabIndex = 30;
            this.btnClose.Text = "Ok";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // radPageView1
            // 
            this.radPageView1.Controls.Add(this.tpCompany);
            this.radPageView1.Controls.Add(this.tpTestPersons);
            this.radPageView1.Location = new System.Drawing.Point(12, 12);
            this.radPageView1.Name = "radPageView1";
            this.radPageView1.SelectedPage = this.tpTestPersons;
            this.radPageView1.Size = new System.Drawing.Size(849, 389);
            this.radPageView1.TabIndex = 31;
            // 
            // tpCompany
            // 
            this.tpCompany.Controls.Add(this.btnSelectLogoFile);
            this.tpCompany.Controls.Add(this.pbLogo);
            this.tpCompany.Controls.Add(this.txtEMail);
            this.tpCompany.Controls.Add(this.radLabel4);
            this.tpCompany.Controls.Add(this.txtNotice);
            this.tpCompany.Controls.Add(this.lblEMail);
            this.tpCompany.Controls.Add(this.lblFax);
            this.tpCompany.Controls.Add(this.txtFax);
            this.tpCompany.Controls.Add(this.lblPhone);
            this.tpCompany.Controls.Add(this.txtPhone);
            this.tpCompany.Controls.Add(this.lblCity);
            this.tpCompany.Controls.Add(this.txtCity);
            this.tpCompany.Controls.Add(this.lblZIPCode);
            this.tpCompany.Controls.Add(this.txtZIPCode);
            this.tpCompany.Controls.Add(this.lblAddress2);
            this.tpCompany.Controls.Add(this.txtAddress2);
            this.tpCompany.Controls.Add(this.lblAddress1);
            this.tpCompany.Controls.Add(this.txtAddress1);
            this.tpCompany.Controls.Add(this.lblName);
            this.tpCompany.Controls.Add(this.txtName);
            this.tpCompany.ItemSize = new System.Drawing.SizeF(44F, 28F);
            this.tpCompany.Location = new System.Drawing.Point(10, 37);
            this.tpCompany.Name = "tpCompany";
            this.tpCompany.Size = new System.Drawing.Size(828, 341);
            this.tpCompany.Text = "Firma";
            // 
            // btnSelectLogoFile
            // 
            this.btnSelectLogoFile.Location = new System.Drawing.Point(414, 158);
            this.btnSelectLogoFile.Name = "btnSelectLogoFile";
            this.btnSelectLogoFile.Size = new System.Drawing.Size(58, 24);
            this.btnSelectLogoFile.TabIndex = 72;
            this.btnSelectLogoFile.Text = "Logo";
            this.btnSelectLogoFile.Click += new System.EventHandler(this.btnSelectLogoFile_Click);
            // 
            // pbLogo
            // 
            this.pbLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbLogo.Location = new System.Drawing.Point(478, 158);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(269, 111);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLogo.TabIndex = 71;
            this.pbLogo.TabStop = false;
            // 
            // txtEMail
            // 
            this.txtEMail.Location = new System.Drawing.Point(478, 111);
            this.txtEMail.MaskType = Telerik.WinControls.UI.MaskType.EMail;
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Size = new System.Drawing.Size(275, 20);
            this.txtEMail.TabIndex = 15;
            this.txtEMail.TabStop = false;
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(18, 158);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(33, 18);
            this.radLabel4.TabIndex = 16;
            this.radLabel4.Text = "Notiz";
            // 
            // txtNotice
            // 
            this.txtNotice.Location = new System.Drawing.Point(104, 158);
            this.txtNotice.MaxLength = 1000;
            this.txtNotice.Multiline = true;
            this.txtNotice.Name = "txtNotice";
            this.txtNotice.Size = new System.Drawing.Size(275, 111);
            this.txtNotice.TabIndex = 17;
            // 
            // lblEMail
            // 
            this.lblEMail.Location = new System.Drawing.Point(392, 111);
            this.lblEMail.Name = "lblEMail";
            this.lblEMail.Size = new System.Drawing.Size(34, 18);
            this.lblEMail.TabIndex = 14;
            this.lblEMail.Text = "eMail";
            // 
            // lblFax
            // 
            this.lblFax.Location = new System.Drawing.Point(392, 85);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(23, 18);
            this.lblFax.TabIndex = 12;
            this.lblFax.Text = "Fax";
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(478, 83);
            this.txtFax.MaxLength = 50;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(275, 20);
            this.txtFax.TabIndex = 13;
            // 
            // lblPhone
            // 
            this.lblPhone.Location = new System.Drawing.Point(392, 59);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(43, 18);
            this.lblPhone.TabIndex = 10;
            this.lblPhone.Text = "Telefon";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(478, 57);
            this.txtPhone.MaxLength = 50;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(275, 20);
            this.txtPhone.TabIndex = 11;
            // 
            // lblCity
            // 
            this.lblCity.Location = new System.Drawing.Point(19, 131);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(22, 18);
            this.lblCity.TabIndex = 8;
            this.lblCity.Text = "Ort";
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(103, 131);
            this.txtCity.MaxLength = 50;
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(275, 20);
            this.txtCity.TabIndex = 9;
            // 
            // lblZIPCode
            // 
            this.lblZIPCode.Location = new System.Drawing.Point(17, 107);
            this.lblZIPCode.Name = "lblZIPCode";
            this.lblZIPCode.Size = new System.Drawing.Size(24, 18);
            this.lblZIPCode.TabIndex = 6;
            this.lblZIPCode.Text = "PLZ";
            // 
            // txtZIPCode
            // 
            this.txtZIPCode.Location = new System.Drawing.Point(103, 105);
            this.txtZIPCode.MaxLength = 12;
            this.txtZIPCode.Name = "txtZIPCode";
            this.txtZIPCode.Size = new System.Drawing.Size(94, 20);
            this.txtZIPCode.TabIndex = 7;
            // 
            // lblAddress2
            // 
            this.lblAddress2.Location = new System.Drawing.Point(18, 83);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(55, 18);
            this.lblAddress2.TabIndex = 4;
            this.lblAddress2.Text = "Adresse 2";
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(104, 81);
            this.txtAddress2.MaxLength = 50;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(275, 20);
            this.txtAddress2.TabIndex = 5;
            // 
            // lblAddress1
            // 
            this.lblAddress1.Location = new System.Drawing.Point(18, 57);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Size = new System.Drawing.Size(55, 18);
            this.lblAddress1.TabIndex = 2;
            this.lblAddress1.Text = "Adresse 1";
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(104, 55);
            this.txtAddress1.MaxLength = 50;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(275, 20);
            this.txtAddress1.TabIndex = 3;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(18, 31);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(70, 18);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Bezeichnung";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(104, 29);
            this.txtName.MaxLength = 100;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(649, 20);
            this.txtName.TabIndex = 1;
            // 
            // tpTestPersons
            // 
            this.tpTestPersons.Controls.Add(this.btnRemoveTestPerson);
            this.tpTestPersons.Controls.Add(this.btnAddNewTestPerson);
            this.tpTestPersons.Controls.Add(this.grdTestPersons);
            this.tpTestPersons.ItemSize = new System.Drawing.SizeF(46F, 28F);
            this.tpTestPersons.Location = new System.Drawing.Point(10, 37);
            this.tpTestPersons.Name = "tpTestPersons";
            this.tpTestPersons.Size = new System.Drawing.Size(828, 341);
            this.tpTestPersons.Text = "Prüfer";
            // 
            // btnRemoveTestPerson
            // 
            this.btnRemoveTestPerson.Location = new System.Drawing.Point(684, 15);
            this.btnRemoveTestPerson.Name = "btnRemoveTestPerson";
            this.btnRemoveTestPerson.Size = new System.Drawing.Size(110, 24);
            this.btnRemoveTestPerson.TabIndex = 58;
            this.btnRemoveTestPerson.Text = "Entfernen";
            this.btnRemoveTestPerson.Click += new System.EventHandler(this.btnRemoveTestPerson_Click);
            // 
            // btnAddNewTestPerson
            // 
            this.btnAddNewTestPerson.Location = new System.Drawing.Point(568, 15);
            this.btnAddNewTestPerson.Name = "btnAddNewTestPerson";
            this.btnAddNewTestPerson.Size = new System.Drawing.Size(110, 24);
            this.btnAddNewTestPerson.TabIndex = 57;
            this.btnAddNewTestPerson.Text = "Hinzufügen";
            this.btnAddNewTestPerson.Click += new System.EventHandler(this.btnAddNewTestPerson_Click);
            // 
            // grdTestPersons
            // 
            this.grdTestPersons.Location = new System.Drawing.Point(35, 45);
            this.grdTestPersons.Name = "grdTestPersons";
            this.grdTestPersons.Size = new System.Drawing.Size(759, 280);
            this.grdTestPersons.TabIndex = 56;
            this.grdTestPersons.Text = "radGridView1";
            this.grdTestPersons.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.grdTestPersons_CellDoubleClick);
            // 
            // MyCompanyDataView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(882, 441);
            this.Controls.Add(this.radPageView1);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MyCompanyDataView";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.Text = "Meine Daten";
            this.ThemeName = "ControlDefault";
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).EndInit();
            this.radPageView1.ResumeLayout(false);
            this.tpCompany.ResumeLayout(false);
            this.tpCompany.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectLogoFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZIPCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZIPCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddress2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAddress1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            this.tpTestPersons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnRemoveTestPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddNewTestPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTestPersons.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTestPersons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

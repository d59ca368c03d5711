/*
 * Edits one customer held in the controller's view model. Text boxes and two grids bind straight
 * to that customer, and user commands go back to the controller as string keys passed to
 * OnViewStateChanged. The controller calls Init first and then sends "Initialized" once; that
 * builds the grid columns, loads the three catalog lists from the DAL and binds the data. A fourth
 * page edits a three-level tree of jobs, distributions and circuits for the project picked in a
 * combo, and three fields carry the edit state between the Add, save, cancel and remove handlers.
 * Saving an item changes only view-model collections and the tree, while remove and typed catalog
 * entries go to the DAL at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Dalleno.DokuStore.GUI.Core;
using Dalleno.DokuStore.GUI.Contracts;
using Dalleno.DokuStore.DAL;
using Dalleno.DokuStore.Model;
using Dalleno.DokuStore.GUI.ViewModels;
using Dalleno.DokuStore.GUI.UIHelper;
using Dalleno.DokuStore.ReportGeneration;
using Stimulsoft.Report.Export;
using Dalleno.DokuStore.GUI.ObjectMapper;
using Telerik.WinControls.UI.Data;

namespace Dalleno.DokuStore.GUI.Views
{
    /// <summary>
    /// Customer detail view. The text fields and both grids are bound to the controller's view
    /// model, and the installation tree is edited through the fields below.
    /// </summary>
    public class CustomerForm : RadForm, ICustomerDetailView
    {
         #region Member fields

        /// <summary>
        /// Set once in Init. Every binding, handler and report reaches the customer through it, so
        /// anything that reads _controller.ViewModel throws until Init has run with a matching
        /// controller.
        /// </summary>
        private ICustomerDetailViewController _controller = null;
        /// <summary>
        /// The project whose jobs the tree shows. It stays null until a project is picked in the
        /// combo, and adding a job does nothing while it is null.
        /// </summary>
        private ProjectViewModel _currentSelectedProjectForMapping = null;
        /// <summary>
        /// The item the editor fields show. A new item has a null TreeNode until it is saved, and
        /// save uses that to tell new from edited.
        /// </summary>
        private MFTInstallationObjectViewModel _currentInstallationItem = null;
        /// <summary>
        /// The parent of a new item. Null means the new item is a job that goes straight into the
        /// project's Jobs.
        /// </summary>
        private MFTInstallationObjectViewModel _currentInstallationParentItem = null;

        #endregion


        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerForm"/> class.
        /// </summary>
        public CustomerForm()
        {
            // Builds the controls and wires the designer events. No data is bound here; that waits
            // until the controller sends "Initialized".
            this.InitializeComponent();
        }

        #endregion


        #region IView - implementation
        
        /// <summary>
        /// Inits the specified controller.
        /// </summary>
        /// <param name="controller">The controller.</param>
        public void Init(IController controller)
        {
            // The controller must implement ICustomerDetailViewController, because the as-cast
            // gives null otherwise and every later call goes through _controller.
            _controller = controller as ICustomerDetailViewController;
            // The editor fields stay disabled until an Add button or a tree selection loads an
            // item.
            this.SetInstallationMappingControlsEnableState(false);
        }

        /// <summary>
        /// Shows the view, either modal or modeless.
        /// </summary>
        /// <param name="modal">if set to <c>true</c> the view is shown as dialog.</param>
        /// <param name="mdiParent">The MDI parent.</param>
       public void ShowView(bool modal, Form mdiParent)
        {
            // A form that becomes an MDI child cannot also be shown with ShowDialog.
            if (mdiParent != null && !modal)
                this.MdiParent = mdiParent;

            // ShowDialog blocks until the form closes, so in the modal case ShowView returns only
            // after the user is done, while Show returns at once.
            if (modal)
                this.ShowDialog();
            else
                this.Show();
        }

        /// <summary>
        /// Closes the view.
        /// </summary>
        public void CloseView()
        {
            // For a form shown with ShowDialog, closing ends the dialog and the blocked ShowView
            // call returns.
            this.Close();
        }

        #endregion


        #region ICustomerView - implementation

        /// <summary>
        /// Occurs when update view called.
        /// </summary>
        /// <param name="key">The key.</param>
        public void OnUpdateView(string key)
        {
            // An empty key is rejected with the same exception as null.
            if (String.IsNullOrEmpty(key))
                throw new ArgumentNullException("key");

            // ConfigureControls appends grid columns on every call, so "Initialized" should arrive
            // only once per form. The columns must exist before BindCustomerData sets the grid
            // data sources.
            if (key.Equals("Initialized"))
            {
                this.ConfigureControls();
                // Runs after ConfigureControls, so the columns exist when the grids get their data
                // sources and the catalog combos are filled before any item can be loaded into
                // them.
                this.BindCustomerData();
            }
            else if (key.Equals("ProjectAdded"))
                cboProjectSelectForMapping.Rebind();
        }

        #endregion


        #region Private methods

        /// <summary>
        /// Called only from OnUpdateView for "Initialized". It sets the start page, builds both
        /// grids' columns and fills the four combos on the installation page, in that order.
        /// </summary>
        private void ConfigureControls() 
        {
            // The form always opens on the customer page, whatever page the designer selects.
            this.radPageView1.SelectedPage = this.tpCustomer;

            InitContactPersonDataGrid();
            InitProjectDataGrid();

            FillMappingComboBoxes();
        }

        /// <summary>
        /// Each binding targets the Customer object itself, so edits in a text box are written back
        /// to the matching Customer property by WinForms binding when the box validates, which is
        /// the default update mode.
        /// </summary>
        private void BindCustomerData()
        {
            // Clear must run before Add, because WinForms throws when two bindings target the same
            // "Text" property. Without it this method could not be called again.
            this.txtCustomerNo.DataBindings.Clear();
            this.txtCustomerNo.DataBindings.Add("Text", _controller.ViewModel.Customer, "CustomerNo");

            this.txtName.DataBindings.Clear();
            this.txtName.DataBindings.Add("Text", _controller.ViewModel.Customer, "Name");

            this.txtAddress1.DataBindings.Clear();
            this.txtAddress1.DataBindings.Add("Text", _controller.ViewModel.Customer, "Address1");

            this.txtAddress2.DataBindings.Clear();
            this.txtAddress2.DataBindings.Add("Text", _controller.ViewModel.Customer, "Address2");

            this.txtZIPCode.DataBindings.Clear();
            this.txtZIPCode.DataBindings.Add("Text", _controller.ViewModel.Customer, "ZipCode");

            this.txtCity.DataBindings.Clear();
            this.txtCity.DataBindings.Add("Text", _controller.ViewModel.Customer, "City");

            this.txtPhone.DataBindings.Clear();
            this.txtPhone.DataBindings.Add("Text", _controller.ViewModel.Customer, "Phone");

            this.txtFax.DataBindings.Clear();
            this.txtFax.DataBindings.Add("Text", _controller.ViewModel.Customer, "Fax");

            this.txtEMail.DataBindings.Clear();
            this.txtEMail.DataBindings.Add("Text", _controller.ViewModel.Customer, "EMail");

            this.txtNotice.DataBindings.Clear();
            this.txtNotice.DataBindings.Add("Text", _controller.ViewModel.Customer, "Notice");

            // The grid columns bind by field name, so "Gender", "Name", "Phone", "MobilePhone",
            // "EMail" and "Notice" must stay valid PersonViewModel properties.
            grdContactPersons.DataSource = _controller.ViewModel.Customer.Persons;
            // Projects is also the mapping combo's data source, so a name edited in this grid
            // changes the same ProjectViewModel the installation page shows.
            grdProjects.DataSource = _controller.ViewModel.Customer.Projects;

            // The combo and grdProjects share the same Projects collection.
            this.FillProjectSelectForMappingComboBox();
        }

        /// <summary>
        /// Rows can be edited in place but not added, deleted, reordered, resized or grouped here.
        /// Single full-row selection is what GetSelectedContactPerson relies on when it reads row
        /// 0.
        /// </summary>
        private void InitContactPersonDataGrid()
        {
            // Fill stretches the columns over the grid width, so the columns created below get no
            // fixed Width.
            this.grdContactPersons.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            this.grdContactPersons.AllowAddNewRow = false;
            this.grdContactPersons.AllowColumnChooser = false;
            this.grdContactPersons.AllowColumnReorder = false;
            this.grdContactPersons.AllowDeleteRow = false;
            this.grdContactPersons.AllowDragToGroup = false;
            this.grdContactPersons.AllowDrop = false;
            this.grdContactPersons.AllowEditRow = true;
            this.grdContactPersons.AllowRowReorder = false;
            this.grdContactPersons.AllowRowResize = false;
            this.grdContactPersons.EnableAlternatingRowColor = true;
            this.grdContactPersons.ShowGroupPanel = false;
            this.grdContactPersons.SelectionMode = GridViewSelectionMode.FullRowSelect;
            this.grdContactPersons.MultiSelect = false;

            // Columns are appended to the grid, not replaced, so this runs once per form.
            this.CreateContactPersonGridColumns();
        }

        /// <summary>
        /// In each constructor call the first argument is the column's unique name and the second
        /// is the bound property of PersonViewModel.
        /// </summary>
        private void CreateContactPersonGridColumns()
        {
            // The second argument is the bound field name. The combo shows DisplayText for the
            // stored ItemValue.
            GridViewComboBoxColumn genderColumn = new GridViewComboBoxColumn("colContactPersonGender", "Gender");
            genderColumn.HeaderText = "";
            // The mapping provider's list must expose the ItemValue and DisplayText members named
            // below, because the column looks them up by name.
            genderColumn.DataSource = UIValueMappingProvider.GetPersonGenderMapping();
            genderColumn.ValueMember = "ItemValue";
            genderColumn.DisplayMember = "DisplayText";
            this.grdContactPersons.Columns.Add(genderColumn);

            GridViewTextBoxColumn tbxNameColumn = new GridViewTextBoxColumn("colContactPersonName", "Name");
            tbxNameColumn.HeaderText = "Name";
            // MaxLength only limits what can be typed into the grid cell.
            tbxNameColumn.MaxLength = 100;
            this.grdContactPersons.Columns.Add(tbxNameColumn);

            // The variable is reused for each column; every assignment creates a new column
            // object, so the ones already added keep their settings.
            tbxNameColumn = new GridViewTextBoxColumn("colContactPersonPhone", "Phone");
            tbxNameColumn.HeaderText = "Telefon";
            tbxNameColumn.MaxLength = 50;
            this.grdContactPersons.Columns.Add(tbxNameColumn);

            tbxNameColumn = new GridViewTextBoxColumn("colContactPersonMobilePhone", "MobilePhone");
            tbxNameColumn.HeaderText = "Mobil";
            tbxNameColumn.MaxLength = 50;
            this.grdContactPersons.Columns.Add(tbxNameColumn);

            tbxNameColumn = new GridViewTextBoxColumn("colContactPersonEMail", "EMail");
            tbxNameColumn.HeaderText = "eMail";
            tbxNameColumn.MaxLength = 50;
            this.grdContactPersons.Columns.Add(tbxNameColumn);

            tbxNameColumn = new GridViewTextBoxColumn("colContactPersonNotice", "Notice");
            tbxNameColumn.HeaderText = "Notiz";
            tbxNameColumn.MaxLength = 1000;
            this.grdContactPersons.Columns.Add(tbxNameColumn);
        }

        /// <summary>
        /// Same grid settings as the contact-person grid; only the columns differ, and the
        /// single-row selection serves GetSelectedProject.
        /// </summary>
        private void InitProjectDataGrid()
        { 
            this.grdProjects.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            this.grdProjects.AllowAddNewRow = false;
            this.grdProjects.AllowColumnChooser = false;
            this.grdProjects.AllowColumnReorder = false;
            this.grdProjects.AllowDeleteRow = false;
            this.grdProjects.AllowDragToGroup = false;
            this.grdProjects.AllowDrop = false;
            this.grdProjects.AllowEditRow = true;
            this.grdProjects.AllowRowReorder = false;
            this.grdProjects.AllowRowResize = false;
            this.grdProjects.EnableAlternatingRowColor = true;
            this.grdProjects.ShowGroupPanel = false;
            this.grdProjects.SelectionMode =  GridViewSelectionMode.FullRowSelect;
            this.grdProjects.MultiSelect = false;

            this.CreateProjectGridColumns();
        }

        /// <summary>
        /// Name and LocationName must be properties of the ProjectViewModel objects in
        /// Customer.Projects, since the columns bind by those names.
        /// </summary>
        private void CreateProjectGridColumns()
        {
            GridViewTextBoxColumn tbxNameColumn = new GridViewTextBoxColumn("colProjectName", "Name");
            tbxNameColumn.HeaderText = "Name";
            tbxNameColumn.MaxLength = 50;
            this.grdProjects.Columns.Add(tbxNameColumn);

            tbxNameColumn = new GridViewTextBoxColumn("colProjectLocationName", "LocationName");
            tbxNameColumn.HeaderText = "Standort";
            tbxNameColumn.MaxLength = 50;
            this.grdProjects.Columns.Add(tbxNameColumn);
        }

        /// <summary>
        /// Fills the four combos on the installation page. The index list is built locally, and the
        /// wire, fuse and RCD lists are read once from SystemCatalogItemDAL, so entries added later
        /// appear only when the Validated handler appends them.
        /// </summary>
        private void FillMappingComboBoxes()
        {
            //Fill ComboBox for MFT Installation
            List<int> indexItems = new List<int>();
            // Offers the indices 0 to 255 inclusive, 256 values in all. DropDownList style allows
            // no free text here.
            for (int i = 0; i <= 255;i++ )
            {
                indexItems.Add(i);
            }
            this.cboMFTMappingIndex.DropDownStyle = RadDropDownStyle.DropDownList;
            // With a list of ints and no ValueMember, SelectedValue is the int itself.
            // BindInstallationItemToControl selects the item's Index this way, and
            // TakeInstallationItemValues converts it back.
            this.cboMFTMappingIndex.DataSource = indexItems;

            //Get Wire-Items
            this.cboMFTMappingWire.DropDownStyle = RadDropDownStyle.DropDown;
            // The handler passes the same LanguageID.German when it creates a new item, so this
            // value and that one should change together.
            this.cboMFTMappingWire.DataSource = Dalleno.DokuStore.DAL.SystemCatalogItemDAL.GetByCatalogId(Dalleno.DokuStore.Model.ESystemCatalogID.Wire, LanguageID.German);
            // Because ValueMember is "ID", SelectedValue is the catalog item's id. Bind and Take
            // compare it with WireItemId, FuseItemId and RCDTypeItemId.
            this.cboMFTMappingWire.ValueMember = "ID";
            // Name is both the shown text and the value the Validated handler compares with the
            // typed text to decide whether an entry is new.
            this.cboMFTMappingWire.DisplayMember = "Name";
            // The Tag holds the catalog id, so the one shared Validated handler knows which
            // catalog a typed value belongs to.
            this.cboMFTMappingWire.Tag = Dalleno.DokuStore.Model.ESystemCatalogID.Wire;
            // The handler is added each time this method runs, so a second run would make it fire
            // twice per validation.
            this.cboMFTMappingWire.Validated += new EventHandler(MFTMappingDropDown_Validated);

            //Get Fuse-Items
            this.cboMFTMappingFuse.DropDownStyle = RadDropDownStyle.DropDown;
            // Set up the same way as the wire combo, but for the Fuse catalog, with the Tag naming
            // that catalog for the Validated handler.
            this.cboMFTMappingFuse.DataSource = Dalleno.DokuStore.DAL.SystemCatalogItemDAL.GetByCatalogId(Dalleno.DokuStore.Model.ESystemCatalogID.Fuse, LanguageID.German);
            this.cboMFTMappingFuse.ValueMember = "ID";
            this.cboMFTMappingFuse.DisplayMember = "Name";
            this.cboMFTMappingFuse.Tag = Dalleno.DokuStore.Model.ESystemCatalogID.Fuse;
            this.cboMFTMappingFuse.Validated += new EventHandler(MFTMappingDropDown_Validated);

            //Get RCD-Items
            this.cboMFTMappingRCDType.DropDownStyle = RadDropDownStyle.DropDown;
            // Set up the same way as the wire combo, but for the RCDType catalog.
            this.cboMFTMappingRCDType.DataSource = Dalleno.DokuStore.DAL.SystemCatalogItemDAL.GetByCatalogId(Dalleno.DokuStore.Model.ESystemCatalogID.RCDType, LanguageID.German);
            this.cboMFTMappingRCDType.ValueMember = "ID";
            this.cboMFTMappingRCDType.DisplayMember = "Name";
            this.cboMFTMappingRCDType.Tag = Dalleno.DokuStore.Model.ESystemCatalogID.RCDType;
            this.cboMFTMappingRCDType.Validated += new EventHandler(MFTMappingDropDown_Validated);
        }
  
        /// <summary>
        /// Rebuilds the tree from scratch with three levels: job, distribution, circuit. Each view
        /// model gets a back-reference in TreeNode, and save and remove use it to find the node. A
        /// ChildItems entry of the wrong type throws InvalidCastException in the typed foreach.
        /// </summary>
        private void FillMappingTreeView(ProjectViewModel project)
        {
            // Clearing first means that picking another project replaces the tree instead of
            // adding to it.
            this.tvwMFTInstallations.Nodes.Clear();
 
            // Jobs appear in collection order, which is the same order GetNextMFTMappingIndex uses
            // to find the last item.
            foreach (MFTJobViewModel jobItem in project.Jobs)
            {
                RadTreeNode jobNode = new RadTreeNode();
                jobNode.Text = GetInstallationMappingTreeNodeText(jobItem);
                jobNode.Tag = jobItem;
                // A non-null TreeNode marks the job as existing, so a later save of it takes the
                // edit branch and only relabels this node.
                jobItem.TreeNode = jobNode;
               
                foreach(MFTDistributionViewModel distributionItem in jobItem.ChildItems)
                {
                    RadTreeNode distributionNode = new RadTreeNode(); 
                    distributionNode.Text = GetInstallationMappingTreeNodeText(distributionItem);
                    distributionNode.Tag = distributionItem;
                    distributionItem.TreeNode = distributionNode;
                    // The distribution node is added under its job node before the circuits are
                    // built, and because nodes are added by reference, circuits added afterwards
                    // still appear.
                    jobNode.Nodes.Add(distributionNode);

                    foreach (MFTCircuitViewModel circuitItem in distributionItem.ChildItems)
                    {
                        RadTreeNode circuitNode = new RadTreeNode();
                        circuitNode.Text = GetInstallationMappingTreeNodeText(circuitItem);
                        circuitNode.Tag = circuitItem;
                        circuitItem.TreeNode = circuitNode;
                        distributionNode.Nodes.Add(circuitNode);
                    }  
                }

                // The job node goes into the tree only after its whole subtree is built.
                this.tvwMFTInstallations.Nodes.Add(jobNode);
            }

        }

        private string GetInstallationMappingTreeNodeText(MFTInstallationObjectViewModel installationObjectViewModel)
        {
            // Node text is "Index-Key". For example, Index 3 and Key "F1" give "3-F1". Save
            // relabels nodes the same way.
            return $"{installationObjectViewModel.Index}-{installationObjectViewModel.Key}";
        }

 

        /// <summary>
        /// Only DisplayMember is set. The selection and print handlers therefore cast SelectedValue
        /// back to ProjectViewModel, and setting a ValueMember would break those casts.
        /// </summary>
        private void FillProjectSelectForMappingComboBox()
        {
           this.cboProjectSelectForMapping.DisplayMember = "Name";
           this.cboProjectSelectForMapping.DataSource = _controller.ViewModel.Customer.Projects;
        }

        /// <summary>
        /// Returns null when no row is selected or the row is not bound to a PersonViewModel.
        /// </summary>
        public PersonViewModel GetSelectedContactPerson()
        {
            // MultiSelect is off, so at most one row is selected and index 0 is that row.
            if (this.grdContactPersons.SelectedRows.Count == 0)
                return null;

            return this.grdContactPersons.SelectedRows[0].DataBoundItem as PersonViewModel;
        }

        /// <summary>
        /// Returns null when no row is selected or the row is not bound to a ProjectViewModel.
        /// </summary>
        public ProjectViewModel GetSelectedProject()
        {
            // Same single-row rule as the contact-person grid.
            if (this.grdProjects.SelectedRows.Count == 0)
                return null;

            return this.grdProjects.SelectedRows[0].DataBoundItem as ProjectViewModel;
        }

        #endregion


        # region UserInterface Event Handling

        /// <summary>
        /// Saving and closing is left to the controller; this handler does not close the form
        /// itself.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            _controller.OnViewStateChanged("SaveCustomerAndClose");
        }

        /// <summary>
        /// The grid's own add and delete are switched off, so rows change only through the
        /// controller.
        /// </summary>
        private void btnAddNewContactPerson_Click(object sender, EventArgs e)
        {
            // GetSelectedContactPerson is public, so the controller can read the chosen row when
            // it handles this key.
            this._controller.OnViewStateChanged("AddNewContactPerson");
        }

        private void btnRemoveContactPerson_Click(object sender, EventArgs e)
        {
            this._controller.OnViewStateChanged("DeleteContactPerson");
        }

        private void btnAddNewProject_Click(object sender, EventArgs e)
        {
            // The "ProjectAdded" update key rebinds the mapping combo so that the new project can
            // be picked there.
            this._controller.OnViewStateChanged("AddNewProject");
        }

        private void btnRemoveProject_Click(object sender, EventArgs e)
        {
            this._controller.OnViewStateChanged("DeleteProject");
        }

        private void btnAddMFTJob_Click(object sender, EventArgs e)
        {
           // With no project picked there is no Jobs collection to number against or add to, so
           // the click does nothing.
           if (_currentSelectedProjectForMapping == null)
               return;

           // Clear the parent before GetNextMFTMappingIndex, because a null parent makes it number
           // among the project's jobs.
           _currentInstallationParentItem = null;
           // The new job gets the customer's Id from the view model. It has no TreeNode yet, so
           // save treats it as an addition.
           _currentInstallationItem = new MFTJobViewModel(_controller.ViewModel.Customer.Id);
           // The numbering follows the selected project's Jobs. For example, jobs indexed 1 and 2
           // give the new job 3.
           _currentInstallationItem.Index = GetNextMFTMappingIndex();

           // BindInstallationItemToControl already enables the editor, so the next call only
           // repeats that.
           this.BindInstallationItemToControl();
           this.SetInstallationMappingControlsEnableState(true);
           // The tree stays locked until save or cancel, so a selection change cannot replace
           // _currentInstallationItem in the middle of an edit.
           this.tvwMFTInstallations.Enabled = false;

           //Set the Save button as the default action
           this.AcceptButton = this.btnSaveCurrentInstallationMapping;
        }

        /// <summary>
        /// The selected node is expected to be a job. This button is enabled only while a job node
        /// is selected.
        /// </summary>
        private void btnAddMFTDistribution_Click(object sender, EventArgs e)
        {
            // SelectedNode is read without a null check. The selection handler keeps this button
            // disabled whenever no node is selected.
            RadTreeNode selectedNode = this.tvwMFTInstallations.SelectedNode;
            _currentInstallationParentItem = selectedNode.Tag as MFTJobViewModel;
            // The new distribution is built from the parent job's Id.
            _currentInstallationItem = new MFTDistributionViewModel(_currentInstallationParentItem.Id);
            // The parent is set before numbering, so the index follows that job's ChildItems and
            // not the project's Jobs.
            _currentInstallationItem.Index = GetNextMFTMappingIndex();

            this.BindInstallationItemToControl();
            this.SetInstallationMappingControlsEnableState(true);
            this.tvwMFTInstallations.Enabled = false;

            //Set the Save button as the default action
            this.AcceptButton = this.btnSaveCurrentInstallationMapping;
        }

        private void btnAddMFTCircuit_Click(object sender, EventArgs e)
        {
            RadTreeNode selectedNode = this.tvwMFTInstallations.SelectedNode;

            // A distribution or a circuit enables this button; for a circuit the distribution is
            // taken from the circuit's parent node.
            if (selectedNode.Tag is MFTDistributionViewModel)
                _currentInstallationParentItem = selectedNode.Tag as MFTDistributionViewModel;
            else
                _currentInstallationParentItem = selectedNode.Parent.Tag as MFTDistributionViewModel; 

            // The new circuit is built from the distribution's Id. The parent stays in
            // _currentInstallationParentItem, so save knows where to attach it.
            _currentInstallationItem = new MFTCircuitViewModel(_currentInstallationParentItem.Id);
            // Numbering is among that distribution's circuits. For example, circuits indexed 1 and
            // 2 give 3, even when the selected node was circuit 1.
            _currentInstallationItem.Index = GetNextMFTMappingIndex();

            this.BindInstallationItemToControl();
            this.SetInstallationMappingControlsEnableState(true);
            this.tvwMFTInstallations.Enabled = false;


            //Set the Save button as the default action
            this.AcceptButton = this.btnSaveCurrentInstallationMapping;
        }
              
        /// <summary>
        /// A catalog id of 0 or less means "none" and shows as null, so the combo displays its
        /// NullText prompt.
        /// </summary>
        private void BindInstallationItemToControl()
        {
            // Loading an item always enables the editor, including for a plain tree selection.
            SetInstallationMappingControlsEnableState(true);

            // Index goes straight into the int list. The three catalog ids below go to combos
            // whose ValueMember is ID.
            this.cboMFTMappingIndex.SelectedValue = _currentInstallationItem.Index;
     
            // For example, WireItemId 0 clears the wire combo to its prompt, and WireItemId 7
            // selects the catalog item whose ID is 7.
            if (_currentInstallationItem.WireItemId > 0)
                this.cboMFTMappingWire.SelectedValue = _currentInstallationItem.WireItemId;
            else
                this.cboMFTMappingWire.SelectedValue = null;

            if (_currentInstallationItem.FuseItemId > 0)
                this.cboMFTMappingFuse.SelectedValue = _currentInstallationItem.FuseItemId;
            else
                this.cboMFTMappingFuse.SelectedValue = null;

            if (_currentInstallationItem.RCDTypeItemId > 0)
                this.cboMFTMappingRCDType.SelectedValue = _currentInstallationItem.RCDTypeItemId;
            else
                this.cboMFTMappingRCDType.SelectedValue = null;

            // Key and Name go into plain text boxes. They reach the view model again only through
            // TakeInstallationItemValues on save.
            this.txtMFTMappingKey.Text = _currentInstallationItem.Key;
            this.txtMFTMappingName.Text = _currentInstallationItem.Name;

            // Focus lands on Key, which together with Index makes up the node text.
            this.txtMFTMappingKey.Focus();
        }

        /// <summary>
        /// The next index is the last item's Index plus 1, not the largest one. For example,
        /// siblings indexed 1, 5, 2 give 3, and an empty collection gives 1.
        /// </summary>
        private int GetNextMFTMappingIndex()
        {
            int newIndex = 1;

            // A null parent means a new job, so numbering follows the selected project's Jobs.
            if (_currentInstallationParentItem == null)
            {
                if(_currentSelectedProjectForMapping.Jobs.Count > 0)
                {
                     // The position in the collection decides, not the size of the Index. For
                     // example, Jobs indexed 2 then 4 give 5, while 4 then 2 give 3.
                     MFTJobViewModel lastItemInCollection = _currentSelectedProjectForMapping.Jobs[_currentSelectedProjectForMapping.Jobs.Count - 1];
                     newIndex = lastItemInCollection.Index + 1;
                }
            }
            else
            {
                if(_currentInstallationParentItem.ChildItems.Count > 0)
                {
                    MFTInstallationObjectViewModel lastItemInCollection = _currentInstallationParentItem.ChildItems[_currentInstallationParentItem.ChildItems.Count - 1];
                    // The same last-item rule applies to children. For example, circuits indexed
                    // 3, 1 give 2.
                    newIndex = lastItemInCollection.Index + 1;
                }
            }

            return newIndex;
        }

        /// <summary>
        /// An empty combo is stored as 0, the same "none" value that BindInstallationItemToControl
        /// treats as empty.
        /// </summary>
        private void TakeInstallationItemValues()
        {
            // Convert.ToInt32 turns a null SelectedValue into 0, so when no index is selected the
            // item is stored with Index 0.
            _currentInstallationItem.Index = Convert.ToInt32(this.cboMFTMappingIndex.SelectedValue);
            // Text is taken as typed, so a blank field is stored as an empty string.
            _currentInstallationItem.Key = this.txtMFTMappingKey.Text;
            _currentInstallationItem.Name = this.txtMFTMappingName.Text;

            // SelectedValue is the catalog ID because ValueMember is "ID". For example, selecting
            // the wire with ID 12 stores WireItemId 12.
            if (this.cboMFTMappingWire.SelectedValue != null)
                _currentInstallationItem.WireItemId = Convert.ToInt32(this.cboMFTMappingWire.SelectedValue);
            else
                _currentInstallationItem.WireItemId = 0;

            if (this.cboMFTMappingFuse.SelectedValue != null)
                _currentInstallationItem.FuseItemId = Convert.ToInt32(this.cboMFTMappingFuse.SelectedValue);
            else
                _currentInstallationItem.FuseItemId = 0;

            if (this.cboMFTMappingRCDType.SelectedValue != null)
                _currentInstallationItem.RCDTypeItemId = Convert.ToInt32(this.cboMFTMappingRCDType.SelectedValue);
            else
                _currentInstallationItem.RCDTypeItemId = 0;
        }

        /// <summary>
        /// Takes the editor values into _currentInstallationItem, then clears and locks the editor
        /// and unlocks the tree. After that it either attaches a new item or relabels an existing
        /// one, depending on whether the item already has a TreeNode.
        /// </summary>
        private void btnSaveCurrentInstallationMapping_Click(object sender, EventArgs e)
        {
            // Values must be taken before the text boxes are cleared below. Otherwise Key and Name
            // would be saved as empty.
            TakeInstallationItemValues();
           
            // Only the two text boxes are cleared here. The combos keep showing the saved values
            // while disabled.
            this.txtMFTMappingKey.Text = "";
            this.txtMFTMappingName.Text = "";
     
            SetInstallationMappingControlsEnableState(false);
            // Unlocking the tree allows a new selection, which loads the chosen item through
            // BindInstallationItemToControl.
            this.tvwMFTInstallations.Enabled = true;

            // The node text is built after TakeInstallationItemValues, so it shows the edited
            // Index and Key.
            String nodeText = GetInstallationMappingTreeNodeText(_currentInstallationItem);
            RadTreeNode node = null;

            //New Item created
            if (_currentInstallationItem.TreeNode == null)
            {
                // The node is created with its final label. For example, Index 4 and Key "K2" give
                // "4-K2".
                node = new RadTreeNode(nodeText);
                // Tag and TreeNode link the node and the view model both ways. The selection
                // handler reads Tag, and save and remove read TreeNode.
                node.Tag = _currentInstallationItem;
                _currentInstallationItem.TreeNode = node;

                // The parent's TreeNode was set by FillMappingTreeView or by an earlier save of
                // that parent.
                if (_currentInstallationParentItem != null)
                {
                    // Only the view-model collections and the tree change here; no DAL call is
                    // made.
                    _currentInstallationParentItem.ChildItems.Add(_currentInstallationItem);
                    // The parent's node must already be in the tree for the new node to show. That
                    // holds because the parent was built by FillMappingTreeView or saved before
                    // this Add.
                    _currentInstallationParentItem.TreeNode.Nodes.Add(node);
                }
                else
                {
                    this._currentSelectedProjectForMapping.Jobs.Add((_currentInstallationItem as MFTJobViewModel));
                    // A job node goes at the tree's root after the existing jobs, matching its
                    // place at the end of Jobs.
                    this.tvwMFTInstallations.Nodes.Add(node);
                }
            }
            else //Existing Item --> edited
            {
                // The edited values are already on the view model, so only the label needs
                // refreshing.
                _currentInstallationItem.TreeNode.Text = nodeText;
            }
        }

        /// <summary>
        /// The tree's Enabled state is switched separately by the callers.
        /// </summary>
        private void SetInstallationMappingControlsEnableState(bool enabled)
        {
            // Switches the Save and Cancel buttons and the six editor fields. The Add and Remove
            // buttons and the tree are left as they are.
            this.btnSaveCurrentInstallationMapping.Enabled = enabled;
            this.btnCancelInstallationMappingEdit.Enabled = enabled;

            this.cboMFTMappingIndex.Enabled = enabled;
            this.txtMFTMappingKey.Enabled = enabled;
            this.txtMFTMappingName.Enabled = enabled;
            this.cboMFTMappingFuse.Enabled = enabled;
            this.cboMFTMappingRCDType.Enabled = enabled;
            this.cboMFTMappingWire.Enabled = enabled;
        }

   
        private void tvwMFTInstallations_SelectedNodeChanged(object sender, RadTreeViewEventArgs e)
        {
            // With no selection, both Add buttons are disabled and the text fields are cleared.
            if(this.tvwMFTInstallations.SelectedNode == null)
            {
                // With no node there is no job or distribution to add under.
                this.btnAddMFTDistribution.Enabled = false;
                this.btnAddMFTCircuit.Enabled = false;
                this.txtMFTMappingKey.Text = "";
                this.txtMFTMappingName.Text = "";
                return;
            }

            // A job node allows only a new distribution. A distribution or circuit node allows
            // only a new circuit, which the circuit button places under the distribution.
            if(this.tvwMFTInstallations.SelectedNode.Tag is MFTJobViewModel)
            {
                this.btnAddMFTDistribution.Enabled = true;
                this.btnAddMFTCircuit.Enabled = false;
            }
            else
            {
                this.btnAddMFTDistribution.Enabled = false;
                this.btnAddMFTCircuit.Enabled = true;
            }

            // _currentInstallationParentItem is left as it is. That is harmless, because an
            // existing item takes the edit branch on save, which does not read it.
            _currentInstallationItem = this.tvwMFTInstallations.SelectedNode.Tag as MFTInstallationObjectViewModel;
            // Loading the item enables the editor, so the user edits it in place. Because the item
            // has a TreeNode, save then takes the edit branch.
            BindInstallationItemToControl();
        }
 
        /// <summary>
        /// Changes are dropped because values reach the view model only on save. A new item from
        /// Add was never attached to a collection or to the tree.
        /// </summary>
        private void btnCancelInstallationMappingEdit_Click(object sender, EventArgs e)
        {
            // _currentInstallationItem still refers to the item that was being edited. A discarded
            // new item has no TreeNode, so remove ignores it.
            this.tvwMFTInstallations.Enabled = true;
            this.txtMFTMappingKey.Text = "";
            this.txtMFTMappingName.Text = "";
            // Clearing the catalog combos makes them show their NullText prompt again.
            this.cboMFTMappingWire.SelectedValue = null;
            this.cboMFTMappingFuse.SelectedValue = null;
            this.cboMFTMappingRCDType.SelectedValue = null;

            this.SetInstallationMappingControlsEnableState(false);
        }

        /// <summary>
        /// Text that does not match the selected item's Name is treated as a new catalog entry.
        /// Empty text never creates one.
        /// </summary>
        private void MFTMappingDropDown_Validated(object sender, EventArgs e)
        {
            bool isNewValue = false;

             // The sender is one of the three catalog combos, the only controls this handler is
             // attached to, each with its catalog id in Tag.
             RadDropDownList sourceControl = sender as RadDropDownList;
            
            // A null SelectedValue means no list item is chosen, for example when the typed text
            // matches no entry.
            if(sourceControl.SelectedValue == null)
            {
                isNewValue = true;
            }
            else
            {
                //Check if the Selected item has a new value
                Dalleno.DokuStore.Model.SystemCatalogItem selectedItem = sourceControl.SelectedItem.DataBoundItem as Dalleno.DokuStore.Model.SystemCatalogItem;
                // String.Equals is ordinal and case-sensitive, so "fuse" against "Fuse" counts as
                // a new value.
                if (!selectedItem.Name.Equals(sourceControl.Text))
                    isNewValue = true;
            }

            //If the Text is not blank, and its not selected in the ComboBox its new -> add it and append it to list
            if (isNewValue && !String.IsNullOrEmpty(sourceControl.Text))
            {
                string itemText = sourceControl.Text;
                // The Tag supplies the catalog for the new entry. For example, text typed into the
                // fuse combo becomes a Fuse catalog item in German.
                ESystemCatalogID catalogId = (ESystemCatalogID)sourceControl.Tag;
                SystemCatalogItem newItem = new Dalleno.DokuStore.Model.SystemCatalogItem(catalogId, LanguageID.German);
                newItem.Name = itemText;
                // The new item is written to the catalog at once, whether or not the customer is
                // later saved.
                Dalleno.DokuStore.DAL.SystemCatalogItemDAL.Save(newItem);
                // This relies on DataSource being the List<SystemCatalogItem> assigned in
                // FillMappingComboBoxes.
                List<SystemCatalogItem> bindingList = sourceControl.DataSource as List<SystemCatalogItem>;
                // Adding to the same list object the combo is bound to lets the combo find the new
                // item by its ID.
                bindingList.Add(newItem);
                // Rebind is needed so the appended item appears in the list.
                sourceControl.Rebind();
                // Selecting by newItem.Id makes that Id the combo's SelectedValue, so the next
                // save stores it as WireItemId, FuseItemId or RCDTypeItemId.
                sourceControl.SelectedValue = newItem.Id;
            }
        }

        /// <summary>
        /// Removes the node and the view model, and deletes stored items through the DAL at once.
        /// The item's children go with its node and view model, but only the item's own Id is
        /// passed to DeleteById.
        /// </summary>
        private void btnRemoveInstallationMapping_Click(object sender, EventArgs e)
        {
            // A new item not yet saved has no tree node and is in no collection, so there is
            // nothing to remove.
            if (_currentInstallationItem == null || _currentInstallationItem.TreeNode == null)
                return;

            // Each branch removes the item from the tree and from its owning collection, and only
            // a stored item (Id > 0) also reaches the DAL.
            if (_currentInstallationItem is MFTJobViewModel)
            {
                MFTJobViewModel currentItem = _currentInstallationItem as MFTJobViewModel;

                // Job nodes sit at the tree's root, so they are removed from the tree's own Nodes
                // and from the project's Jobs.
                this.tvwMFTInstallations.Nodes.Remove(_currentInstallationItem.TreeNode);
                this._currentSelectedProjectForMapping.Jobs.Remove(currentItem);

                // Only stored items (Id > 0) are deleted through the DAL, and that happens
                // immediately. Items with no Id existed only in the view model.
                if(currentItem.Id > 0)
                     MFTJobDAL.DeleteById(currentItem.Id);
            }
            else if(_currentInstallationItem is MFTDistributionViewModel)
            {
                MFTDistributionViewModel currentItem = _currentInstallationItem as MFTDistributionViewModel;
                // The parent must be read before the node is removed from its parent's Nodes.
                MFTJobViewModel parentItem = _currentInstallationItem.TreeNode.Parent.Tag as MFTJobViewModel;

                _currentInstallationItem.TreeNode.Parent.Nodes.Remove(_currentInstallationItem.TreeNode);
                // Removing the view model from the parent's ChildItems means later numbering under
                // that job no longer sees it.
                parentItem.ChildItems.Remove(currentItem);

                if (currentItem.Id > 0)
                    MFTDistributionDAL.DeleteById(currentItem.Id);
            }
            else if (_currentInstallationItem is MFTCircuitViewModel)
            {
                MFTCircuitViewModel currentItem = _currentInstallationItem as MFTCircuitViewModel;
                // The parent must be read before the node is removed from its parent's Nodes.
                MFTDistributionViewModel parentItem = _currentInstallationItem.TreeNode.Parent.Tag as MFTDistributionViewModel;

                _currentInstallationItem.TreeNode.Parent.Nodes.Remove(_currentInstallationItem.TreeNode);
                // Removed from the distribution's ChildItems, so the next circuit's index is taken
                // from whatever circuit is now last.
                parentItem.ChildItems.Remove(currentItem);

                if (currentItem.Id > 0)
                    MFTCircuitDAL.DeleteById(currentItem.Id);
            }
        }

        private void cboProjectSelectForMapping_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // With no ValueMember set, SelectedValue is the ProjectViewModel itself. A null
            // selection leaves the current tree in place.
            if (this.cboProjectSelectForMapping.SelectedValue == null)
                return;

            // The tree is rebuilt from the view model, so items that were saved on this page but
            // are not yet stored still appear, because they live in Jobs and ChildItems.
            _currentSelectedProjectForMapping = this.cboProjectSelectForMapping.SelectedValue as ProjectViewModel;
            this.FillMappingTreeView(_currentSelectedProjectForMapping);
        }
        #endregion

        /// <summary>
        /// Prints the legend for the project selected in the combo.
        /// </summary>
        private void btnPrintMFTProjectReport_Click(object sender, EventArgs e)
        {
   
            // SelectedValue is checked for null and then for the right type, and either failure
            // prints nothing.
            if (this.cboProjectSelectForMapping.SelectedValue == null)
                return;

            ProjectViewModel currentItem = this.cboProjectSelectForMapping.SelectedValue as ProjectViewModel;
            if (currentItem == null)
                return;

            // The view models are mapped to data-model objects, which are the types the report
            // generator takes.
            Dalleno.DokuStore.Model.Project project = ProjectMapper.ToDbModel(currentItem);
            Dalleno.DokuStore.Model.Company customer = CompanyMapper.ToDbModel(this._controller.ViewModel.Customer);
            // The jobs are loaded through MFTJobDAL.GetByProject and not from the tree, so the
            // report shows what the DAL returns for project.Id.
            List<Dalleno.DokuStore.Model.MFTJob> allMFTjobs = MFTJobDAL.GetByProject(project.Id);
            
            MFTProjectReportGenerator generator = new MFTProjectReportGenerator();
            // CreateReport receives the project, the jobs loaded from the DAL and the customer,
            // and returns the object the template reads as its data.
            Dalleno.DokuStore.ReportModel.MFT.MFTProjectReport reportData = generator.CreateReport(project, allMFTjobs, customer);

            // The template is looked up in the application's base directory.
            string reportFileName = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, @"MFTProjectReport_DE.mrt");
            // The report data is passed as a plain object, and the template decides how its fields
            // are read.
            this.PrintReport(reportFileName, reportData);

        }

        /// <summary>
        /// Prints the report.
        /// </summary>
        /// <param name="reportFileName">Name of the report file.</param>
        /// <param name="reportData">The report data.</param>
        private void PrintReport(string reportFileName, object reportData)
        {
            // StiOptions are static, so these settings hold for every viewer opened later in the
            // process. PDF is the only export left on.
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowBmp = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowCsv = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowData = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowDbf = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowDif = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowExcel = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowExcel2007 = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowExcelXml = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowGif = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowHtml = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowHtml5 = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowImage = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowJpeg = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowMetafile = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowMht = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowOds = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowOdt = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowPcx = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowPng = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowPpt2007 = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowRtf = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowSvg = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowSvgz = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowSylk = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowText = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowTiff = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowWord2007 = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowXml = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowXps = false;
            Stimulsoft.Report.StiOptions.Viewer.Windows.Exports.ShowPdf = true;

            // A new report object is created for each print, so nothing from an earlier print
            // carries over.
            Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();

            // If the template file is missing, the empty report is still shown and no error is
            // raised.
            if (System.IO.File.Exists(reportFileName))
                report.Load(reportFileName);

            // "ReportData" is the data source name that the .mrt template refers to.
            report.RegData("ReportData", reportData);

            // Show(true) is modal, so Dispose runs only after the viewer has closed.
            report.Show(true);

            // Dispose releases the report's resources once the modal viewer has returned.
            report.Dispose();
            report = null;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so in practice only
            // base.Dispose does any work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates every control, sets its layout and text, and wires the Click,
        /// SelectedIndexChanged and SelectedNodeChanged handlers. BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout bracket the setup so the properties apply together. The
        /// designer selects the installation page, but ConfigureControls switches to the customer
        /// page. Save, Cancel, both child Add buttons and the editor fields start disabled, the
        /// same state Init sets. The catalog combos' Validated handlers are not wired here;
        /// FillMappingComboBoxes wires them.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new Telerik.WinControls.UI.RadButton();
            this.radPageView1 = new Telerik.WinControls.UI.RadPageView();
            this.tpCustomer = new Telerik.WinControls.UI.RadPageViewPage();
            this.txtEMail = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.txtNotice = new Telerik.WinControls.UI.RadTextBoxControl();
            this.lblEMail = new Telerik.WinControls.UI.RadLabel();
            this.lblFax = new Telerik.WinControls.UI.RadLabel();
            this.txtFax = new Telerik.WinControls.UI.RadTextBoxControl();
            this.lblPhone = new Telerik.WinControls.UI.RadLabel();
            this.txtPhone = new Telerik.WinControls.UI.RadTextBoxControl();
            this.lblCustomerNo = new Telerik.WinControls.UI.RadLabel();
            this.txtCustomerNo = new Telerik.WinControls.UI.RadTextBoxControl();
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
            this.tpContactPersons = new Telerik.WinControls.UI.RadPageViewPage();
            this.btnRemoveContactPerson = new Telerik.WinControls.UI.RadButton();
            this.btnAddNewContactPerson = new Telerik.WinControls.UI.RadButton();
            this.grdContactPersons = new Telerik.WinControls.UI.RadGridView();
            this.tpMFTProjects = new Telerik.WinControls.UI.RadPageViewPage();
            this.btnRemoveProject = new Telerik.WinControls.UI.RadButton();
            this.btnAddNewProject = new Telerik.WinControls.UI.RadButton();
            this.grdProjects = new Telerik.WinControls.UI.RadGridView();
            this.tpInstallationMapping2 = new Telerik.WinControls.UI.RadPageViewPage();
            this.btnPrintMFTProjectReport = new Telerik.WinControls.UI.RadButton();
            this.cboProjectSelectForMapping = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.btnCancelInstallationMappingEdit = new Telerik.WinControls.UI.RadButton();
            this.btnSaveCurrentInstallationMapping = new Telerik.WinControls.UI.RadButton();
            this.btnAddMFTCircuit = new Telerik.WinControls.UI.RadButton();
            this.btnAddMFTDistribution = new Telerik.WinControls.UI.RadButton();
            this.cboMFTMappingRCDType = new Telerik.WinControls.UI.RadDropDownList();
            this.cboMFTMappingFuse = new Telerik.WinControls.UI.RadDropDownList();
            this.cboMFTMappingWire = new Telerik.WinControls.UI.RadDropDownList();
            this.cboMFTMappingIndex = new Telerik.WinControls.UI.RadDropDownList();
            this.txtMFTMappingName = new Telerik.WinControls.UI.RadTextBoxControl();
            this.txtMFTMappingKey = new Telerik.WinControls.UI.RadTextBoxControl();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.btnAddMFTJob = new Telerik.WinControls.UI.RadButton();
            this.btnRemoveInstallationMapping = new Telerik.WinControls.UI.RadButton();
            this.tvwMFTInstallations = new Telerik.WinControls.UI.RadTreeView();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).BeginInit();
            this.radPageView1.SuspendLayout();
            this.tpCustomer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCustomerNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerNo)).BeginInit();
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
            this.tpContactPersons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemoveContactPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddNewContactPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdContactPersons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdContactPersons.MasterTemplate)).BeginInit();
            this.tpMFTProjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemoveProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddNewProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdProjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdProjects.MasterTemplate)).BeginInit();
            this.tpInstallationMapping2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrintMFTProjectReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboProjectSelectForMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancelInstallationMappingEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveCurrentInstallationMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddMFTCircuit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddMFTDistribution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTMappingRCDType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTMappingFuse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTMappingWire)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTMappingIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMFTMappingName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMFTMappingKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddMFTJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemoveInstallationMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvwMFTInstallations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(737, 407);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 24);
            this.btnClose.TabIndex = 29;
            this.btnClose.Text = "Ok";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // radPageView1
            // 
            this.radPageView1.Controls.Add(this.tpCustomer);
            this.radPageView1.Controls.Add(this.tpContactPersons);
            this.radPageView1.Controls.Add(this.tpMFTProjects);
            this.radPageView1.Controls.Add(this.tpInstallationMapping2);
            this.radPageView1.Location = new System.Drawing.Point(12, 12);
            this.radPageView1.Name = "radPageView1";
            this.radPageView1.SelectedPage = this.tpInstallationMapping2;
            this.radPageView1.Size = new System.Drawing.Size(849, 389);
            this.radPageView1.TabIndex = 30;
            this.radPageView1.Text = "radPageView1";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView1.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.Scroll;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView1.GetChildAt(0))).ShowItemCloseButton = false;
            // 
            // tpCustomer
            // 
            this.tpCustomer.Controls.Add(this.txtEMail);
            this.tpCustomer.Controls.Add(this.radLabel4);
            this.tpCustomer.Controls.Add(this.txtNotice);
            this.tpCustomer.Controls.Add(this.lblEMail);
            this.tpCustomer.Controls.Add(this.lblFax);
            this.tpCustomer.Controls.Add(this.txtFax);
            this.tpCustomer.Controls.Add(this.lblPhone);
            this.tpCustomer.Controls.Add(this.txtPhone);
            this.tpCustomer.Controls.Add(this.lblCustomerNo);
            this.tpCustomer.Controls.Add(this.txtCustomerNo);
            this.tpCustomer.Controls.Add(this.lblCity);
            this.tpCustomer.Controls.Add(this.txtCity);
            this.tpCustomer.Controls.Add(this.lblZIPCode);
            this.tpCustomer.Controls.Add(this.txtZIPCode);
            this.tpCustomer.Controls.Add(this.lblAddress2);
            this.tpCustomer.Controls.Add(this.txtAddress2);
            this.tpCustomer.Controls.Add(this.lblAddress1);
            this.tpCustomer.Controls.Add(this.txtAddress1);
            this.tpCustomer.Controls.Add(this.lblName);
            this.tpCustomer.Controls.Add(this.txtName);
            this.tpCustomer.ItemSize = new System.Drawing.SizeF(48F, 28F);
            this.tpCustomer.Location = new System.Drawing.Point(10, 37);
            this.tpCustomer.Name = "tpCustomer";
            this.tpCustomer.Size = new System.Drawing.Size(828, 341);
            this.tpCustomer.Text = "Kunde";
            // 
            // txtEMail
            // 
            this.txtEMail.Location = new System.Drawing.Point(473, 126);
            this.txtEMail.MaskType = Telerik.WinControls.UI.MaskType.EMail;
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Size = new System.Drawing.Size(275, 20);
            this.txtEMail.TabIndex = 17;
            this.txtEMail.TabStop = false;
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(13, 173);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(33, 18);
            this.radLabel4.TabIndex = 18;
            this.radLabel4.Text = "Notiz";
            // 
            // txtNotice
            // 
            this.txtNotice.Location = new System.Drawing.Point(99, 173);
            this.txtNotice.MaxLength = 1000;
            this.txtNotice.Multiline = true;
            this.txtNotice.Name = "txtNotice";
            this.txtNotice.Size = new System.Drawing.Size(275, 111);
            this.txtNotice.TabIndex = 19;
            // 
            // lblEMail
            // 
            this.lblEMail.Location = new System.Drawing.Point(387, 126);
            this.lblEMail.Name = "lblEMail";
            this.lblEMail.Size = new System.Drawing.Size(34, 18);
            this.lblEMail.TabIndex = 16;
            this.lblEMail.Text = "eMail";
            // 
            // lblFax
            // 
            this.lblFax.Location = new System.Drawing.Point(387, 100);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(23, 18);
            this.lblFax.TabIndex = 14;
            this.lblFax.Text = "Fax";
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(473, 98);
            this.txtFax.MaxLength = 50;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(275, 20);
            this.txtFax.TabIndex = 15;
            // 
            // lblPhone
            // 
            this.lblPhone.Location = new System.Drawing.Point(387, 74);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(43, 18);
            this.lblPhone.TabIndex = 12;
            this.lblPhone.Text = "Telefon";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(473, 72);
            this.txtPhone.MaxLength = 50;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(275, 20);
            this.txtPhone.TabIndex = 13;
            // 
            // lblCustomerNo
            // 
            this.lblCustomerNo.Location = new System.Drawing.Point(13, 20);
            this.lblCustomerNo.Name = "lblCustomerNo";
            this.lblCustomerNo.Size = new System.Drawing.Size(64, 18);
            this.lblCustomerNo.TabIndex = 0;
            this.lblCustomerNo.Text = "Kunden-Nr.";
            // 
            // txtCustomerNo
            // 
            this.txtCustomerNo.Location = new System.Drawing.Point(99, 18);
            this.txtCustomerNo.MaxLength = 40;
            this.txtCustomerNo.Name = "txtCustomerNo";
            this.txtCustomerNo.Size = new System.Drawing.Size(275, 20);
            this.txtCustomerNo.TabIndex = 1;
            // 
            // lblCity
            // 
            this.lblCity.Location = new System.Drawing.Point(14, 146);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(22, 18);
            this.lblCity.TabIndex = 10;
            this.lblCity.Text = "Ort";
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(98, 146);
            this.txtCity.MaxLength = 50;
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(275, 20);
            this.txtCity.TabIndex = 11;
            // 
            // lblZIPCode
            // 
            this.lblZIPCode.Location = new System.Drawing.Point(12, 122);
            this.lblZIPCode.Name = "lblZIPCode";
            this.lblZIPCode.Size = new System.Drawing.Size(24, 18);
            this.lblZIPCode.TabIndex = 8;
            this.lblZIPCode.Text = "PLZ";
            // 
            // txtZIPCode
            // 
            this.txtZIPCode.Location = new System.Drawing.Point(98, 120);
            this.txtZIPCode.MaxLength = 12;
            this.txtZIPCode.Name = "txtZIPCode";
            this.txtZIPCode.Size = new System.Drawing.Size(94, 20);
            this.txtZIPCode.TabIndex = 9;
            // 
            // lblAddress2
            // 
            this.lblAddress2.Location = new System.Drawing.Point(13, 98);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(55, 18);
            this.lblAddress2.TabIndex = 6;
            this.lblAddress2.Text = "Adresse 2";
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(99, 96);
            this.txtAddress2.MaxLength = 50;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(275, 20);
            this.txtAddress2.TabIndex = 7;
            // 
            // lblAddress1
            // 
            this.lblAddress1.Location = new System.Drawing.Point(13, 72);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Size = new System.Drawing.Size(55, 18);
            this.lblAddress1.TabIndex = 4;
            this.lblAddress1.Text = "Adresse 1";
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(99, 70);
            this.txtAddress1.MaxLength = 50;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(275, 20);
            this.txtAddress1.TabIndex = 5;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(13, 46);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(70, 18);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Bezeichnung";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(99, 44);
            this.txtName.MaxLength = 100;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(649, 20);
            this.txtName.TabIndex = 3;
            // 
            // tpContactPersons
            // 
            this.tpContactPersons.Controls.Add(this.btnRemoveContactPerson);
            this.tpContactPersons.Controls.Add(this.btnAddNewContactPerson);
            this.tpContactPersons.Controls.Add(this.grdContactPersons);
            this.tpContactPersons.ItemSize = new System.Drawing.SizeF(99F, 28F);
            this.tpContactPersons.Location = new System.Drawing.Point(10, 37);
            this.tpContactPersons.Name = "tpContactPersons";
            this.tpContactPersons.Size = new System.Drawing.Size(828, 341);
            this.tpContactPersons.Text = "Ansprechpartner";
            // 
            // btnRemoveContactPerson
            // 
            this.btnRemoveContactPerson.Location = new System.Drawing.Point(715, 11);
            this.btnRemoveContactPerson.Name = "btnRemoveContactPerson";
            this.btnRemoveContactPerson.Size = new System.Drawing.Size(110, 24);
            this.btnRemoveContactPerson.TabIndex = 55;
            this.btnRemoveContactPerson.Text = "Entfernen";
            this.btnRemoveContactPerson.Click += new System.EventHandler(this.btnRemoveContactPerson_Click);
            // 
            // btnAddNewContactPerson
            // 
            this.btnAddNewContactPerson.Location = new System.Drawing.Point(599, 11);
            this.btnAddNewContactPerson.Name = "btnAddNewContactPerson";
            this.btnAddNewContactPerson.Size = new System.Drawing.Size(110, 24);
            this.btnAddNewContactPerson.TabIndex = 54;
            this.btnAddNewContactPerson.Text = "Hinzufügen";
            this.btnAddNewContactPerson.Click += new System.EventHandler(this.btnAddNewContactPerson_Click);
            // 
            // grdContactPersons
            // 
            this.grdContactPersons.Location = new System.Drawing.Point(3, 41);
            this.grdContactPersons.Name = "grdContactPersons";
            this.grdContactPersons.Size = new System.Drawing.Size(822, 297);
            this.grdContactPersons.TabIndex = 53;
            this.grdContactPersons.Text = "radGridView1";
            // 
            // tpMFTProjects
            // 
            this.tpMFTProjects.Controls.Add(this.btnRemoveProject);
            this.tpMFTProjects.Controls.Add(this.btnAddNewProject);
            this.tpMFTProjects.Controls.Add(this.grdProjects);
            this.tpMFTProjects.ItemSize = new System.Drawing.SizeF(50F, 28F);
            this.tpMFTProjects.Location = new System.Drawing.Point(10, 37);
            this.tpMFTProjects.Name = "tpMFTProjects";
            this.tpMFTProjects.Size = new System.Drawing.Size(828, 341);
            this.tpMFTProjects.Text = "Objekt";
            // 
            // btnRemoveProject
            // 
            this.btnRemoveProject.Location = new System.Drawing.Point(715, 15);
            this.btnRemoveProject.Name = "btnRemoveProject";
            this.btnRemoveProject.Size = new System.Drawing.Size(110, 24);
            this.btnRemoveProject.TabIndex = 58;
            this.btnRemoveProject.Text = "Entfernen";
            this.btnRemoveProject.Click += new System.EventHandler(this.btnRemoveProject_Click);
            // 
            // btnAddNewProject
            // 
            this.btnAddNewProject.Location = new System.Drawing.Point(599, 15);
            this.btnAddNewProject.Name = "btnAddNewProject";
            this.btnAddNewProject.Size = new System.Drawing.Size(110, 24);
            this.btnAddNewProject.TabIndex = 57;
            this.btnAddNewProject.Text = "Hinzufügen";
            this.btnAddNewProject.Click += new System.EventHandler(this.btnAddNewProject_Click);
            // 
            // grdProjects
            // 
            this.grdProjects.Location = new System.Drawing.Point(3, 41);
            this.grdProjects.Name = "grdProjects";
            this.grdProjects.Size = new System.Drawing.Size(822, 297);
            this.grdProjects.TabIndex = 56;
            this.grdProjects.Text = "radGridView1";
            // 
            // tpInstallationMapping2
            // 
            this.tpInstallationMapping2.Controls.Add(this.btnPrintMFTProjectReport);
            this.tpInstallationMapping2.Controls.Add(this.cboProjectSelectForMapping);
            this.tpInstallationMapping2.Controls.Add(this.radLabel8);
            this.tpInstallationMapping2.Controls.Add(this.btnCancelInstallationMappingEdit);
            this.tpInstallationMapping2.Controls.Add(this.btnSaveCurrentInstallationMapping);
            this.tpInstallationMapping2.Controls.Add(this.btnAddMFTCircuit);
            this.tpInstallationMapping2.Controls.Add(this.btnAddMFTDistribution);
            this.tpInstallationMapping2.Controls.Add(this.cboMFTMappingRCDType);
            this.tpInstallationMapping2.Controls.Add(this.cboMFTMappingFuse);
            this.tpInstallationMapping2.Controls.Add(this.cboMFTMappingWire);
            this.tpInstallationMapping2.Controls.Add(this.cboMFTMappingIndex);
            this.tpInstallationMapping2.Controls.Add(this.txtMFTMappingName);
            this.tpInstallationMapping2.Controls.Add(this.txtMFTMappingKey);
            this.tpInstallationMapping2.Controls.Add(this.radLabel7);
            this.tpInstallationMapping2.Controls.Add(this.radLabel6);
            this.tpInstallationMapping2.Controls.Add(this.radLabel5);
            this.tpInstallationMapping2.Controls.Add(this.radLabel3);
            this.tpInstallationMapping2.Controls.Add(this.radLabel2);
            this.tpInstallationMapping2.Controls.Add(this.radLabel1);
            this.tpInstallationMapping2.Controls.Add(this.btnAddMFTJob);
            this.tpInstallationMapping2.Controls.Add(this.btnRemoveInstallationMapping);
            this.tpInstallationMapping2.Controls.Add(this.tvwMFTInstallations);
            this.tpInstallationMapping2.ItemSize = new System.Drawing.SizeF(125F, 28F);
            this.tpInstallationMapping2.Location = new System.Drawing.Point(10, 37);
            this.tpInstallationMapping2.Name = "tpInstallationMapping2";
            this.tpInstallationMapping2.Size = new System.Drawing.Size(828, 341);
            this.tpInstallationMapping2.Text = "Anlagenkonfiguration";
            // 
            // btnPrintMFTProjectReport
            // 
            this.btnPrintMFTProjectReport.Location = new System.Drawing.Point(4, 317);
            this.btnPrintMFTProjectReport.Name = "btnPrintMFTProjectReport";
            this.btnPrintMFTProjectReport.Size = new System.Drawing.Size(105, 24);
            this.btnPrintMFTProjectReport.TabIndex = 21;
            this.btnPrintMFTProjectReport.Text = "Legende drucken";
            this.btnPrintMFTProjectReport.Click += new System.EventHandler(this.btnPrintMFTProjectReport_Click);
            // 
            // cboProjectSelectForMapping
            // 
            this.cboProjectSelectForMapping.Location = new System.Drawing.Point(67, 14);
            this.cboProjectSelectForMapping.Name = "cboProjectSelectForMapping";
            this.cboProjectSelectForMapping.Size = new System.Drawing.Size(278, 20);
            this.cboProjectSelectForMapping.TabIndex = 1;
            this.cboProjectSelectForMapping.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cboProjectSelectForMapping_SelectedIndexChanged);
            // 
            // radLabel8
            // 
            this.radLabel8.Location = new System.Drawing.Point(4, 16);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(40, 18);
            this.radLabel8.TabIndex = 0;
            this.radLabel8.Text = "Objekt";
            // 
            // btnCancelInstallationMappingEdit
            // 
            this.btnCancelInstallationMappingEdit.Enabled = false;
            this.btnCancelInstallationMappingEdit.Location = new System.Drawing.Point(651, 303);
            this.btnCancelInstallationMappingEdit.Name = "btnCancelInstallationMappingEdit";
            this.btnCancelInstallationMappingEdit.Size = new System.Drawing.Size(110, 24);
            this.btnCancelInstallationMappingEdit.TabIndex = 20;
            this.btnCancelInstallationMappingEdit.Text = "Abbrechen";
            this.btnCancelInstallationMappingEdit.Click += new System.EventHandler(this.btnCancelInstallationMappingEdit_Click);
            // 
            // btnSaveCurrentInstallationMapping
            // 
            this.btnSaveCurrentInstallationMapping.Enabled = false;
            this.btnSaveCurrentInstallationMapping.Location = new System.Drawing.Point(511, 303);
            this.btnSaveCurrentInstallationMapping.Name = "btnSaveCurrentInstallationMapping";
            this.btnSaveCurrentInstallationMapping.Size = new System.Drawing.Size(110, 24);
            this.btnSaveCurrentInstallationMapping.TabIndex = 19;
            this.btnSaveCurrentInstallationMapping.Text = "Speichern";
            this.btnSaveCurrentInstallationMapping.Click += new System.EventHandler(this.btnSaveCurrentInstallationMapping_Click);
            // 
            // btnAddMFTCircuit
            // 
            this.btnAddMFTCircuit.Enabled = false;
            this.btnAddMFTCircuit.Location = new System.Drawing.Point(222, 45);
            this.btnAddMFTCircuit.Name = "btnAddMFTCircuit";
            this.btnAddMFTCircuit.Size = new System.Drawing.Size(123, 24);
            this.btnAddMFTCircuit.TabIndex = 5;
            this.btnAddMFTCircuit.Text = "Neu Stromkreis (CIR)";
            this.btnAddMFTCircuit.Click += new System.EventHandler(this.btnAddMFTCircuit_Click);
            // 
            // btnAddMFTDistribution
            // 
            this.btnAddMFTDistribution.Enabled = false;
            this.btnAddMFTDistribution.Location = new System.Drawing.Point(115, 45);
            this.btnAddMFTDistribution.Name = "btnAddMFTDistribution";
            this.btnAddMFTDistribution.Size = new System.Drawing.Size(101, 24);
            this.btnAddMFTDistribution.TabIndex = 4;
            this.btnAddMFTDistribution.Text = "Neu Verteiler (DB)";
            this.btnAddMFTDistribution.Click += new System.EventHandler(this.btnAddMFTDistribution_Click);
            // 
            // cboMFTMappingRCDType
            // 
            this.cboMFTMappingRCDType.Enabled = false;
            this.cboMFTMappingRCDType.Location = new System.Drawing.Point(614, 260);
            this.cboMFTMappingRCDType.Name = "cboMFTMappingRCDType";
            this.cboMFTMappingRCDType.NullText = "<Bitte auswählen>";
            this.cboMFTMappingRCDType.Size = new System.Drawing.Size(125, 20);
            this.cboMFTMappingRCDType.TabIndex = 18;
            // 
            // cboMFTMappingFuse
            // 
            this.cboMFTMappingFuse.Enabled = false;
            this.cboMFTMappingFuse.Location = new System.Drawing.Point(614, 225);
            this.cboMFTMappingFuse.Name = "cboMFTMappingFuse";
            this.cboMFTMappingFuse.NullText = "<Bitte auswählen>";
            this.cboMFTMappingFuse.Size = new System.Drawing.Size(125, 20);
            this.cboMFTMappingFuse.TabIndex = 16;
            // 
            // cboMFTMappingWire
            // 
            this.cboMFTMappingWire.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboMFTMappingWire.Enabled = false;
            this.cboMFTMappingWire.Location = new System.Drawing.Point(614, 192);
            this.cboMFTMappingWire.Name = "cboMFTMappingWire";
            this.cboMFTMappingWire.NullText = "<Bitte auswählen>";
            this.cboMFTMappingWire.Size = new System.Drawing.Size(125, 20);
            this.cboMFTMappingWire.TabIndex = 14;
            // 
            // cboMFTMappingIndex
            // 
            this.cboMFTMappingIndex.Enabled = false;
            this.cboMFTMappingIndex.Location = new System.Drawing.Point(614, 84);
            this.cboMFTMappingIndex.Name = "cboMFTMappingIndex";
            this.cboMFTMappingIndex.Size = new System.Drawing.Size(75, 20);
            this.cboMFTMappingIndex.TabIndex = 8;
            // 
            // txtMFTMappingName
            // 
            this.txtMFTMappingName.Enabled = false;
            this.txtMFTMappingName.Location = new System.Drawing.Point(614, 155);
            this.txtMFTMappingName.Name = "txtMFTMappingName";
            this.txtMFTMappingName.Size = new System.Drawing.Size(125, 20);
            this.txtMFTMappingName.TabIndex = 12;
            // 
            // txtMFTMappingKey
            // 
            this.txtMFTMappingKey.Enabled = false;
            this.txtMFTMappingKey.Location = new System.Drawing.Point(614, 119);
            this.txtMFTMappingKey.Name = "txtMFTMappingKey";
            this.txtMFTMappingKey.Size = new System.Drawing.Size(125, 20);
            this.txtMFTMappingKey.TabIndex = 10;
            // 
            // radLabel7
            // 
            this.radLabel7.Location = new System.Drawing.Point(511, 260);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(28, 18);
            this.radLabel7.TabIndex = 17;
            this.radLabel7.Text = "RCD";
            // 
            // radLabel6
            // 
            this.radLabel6.Location = new System.Drawing.Point(511, 225);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(91, 18);
            this.radLabel6.TabIndex = 15;
            this.radLabel6.Text = "Überstromschutz";
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(511, 192);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(44, 18);
            this.radLabel5.TabIndex = 13;
            this.radLabel5.Text = "Leitung";
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(511, 157);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(74, 18);
            this.radLabel3.TabIndex = 11;
            this.radLabel3.Text = "Beschreibung";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(511, 121);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(70, 18);
            this.radLabel2.TabIndex = 9;
            this.radLabel2.Text = "Bezeichnung";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(511, 84);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(33, 18);
            this.radLabel1.TabIndex = 7;
            this.radLabel1.Text = "Index";
            // 
            // btnAddMFTJob
            // 
            this.btnAddMFTJob.Location = new System.Drawing.Point(4, 45);
            this.btnAddMFTJob.Name = "btnAddMFTJob";
            this.btnAddMFTJob.Size = new System.Drawing.Size(105, 24);
            this.btnAddMFTJob.TabIndex = 3;
            this.btnAddMFTJob.Text = "Neu Anlage (Job)";
            this.btnAddMFTJob.Click += new System.EventHandler(this.btnAddMFTJob_Click);
            // 
            // btnRemoveInstallationMapping
            // 
            this.btnRemoveInstallationMapping.Location = new System.Drawing.Point(371, 45);
            this.btnRemoveInstallationMapping.Name = "btnRemoveInstallationMapping";
            this.btnRemoveInstallationMapping.Size = new System.Drawing.Size(86, 24);
            this.btnRemoveInstallationMapping.TabIndex = 6;
            this.btnRemoveInstallationMapping.Text = "Entfernen";
            this.btnRemoveInstallationMapping.Click += new System.EventHandler(this.btnRemoveInstallationMapping_Click);
            // 
            // tvwMFTInstallations
            // 
            this.tvwMFTInstallations.Location = new System.Drawing.Point(3, 75);
            this.tvwMFTInstallations.Name = "tvwMFTInstallations";
            this.tvwMFTInstallations.Size = new System.Drawing.Size(454, 236);
            this.tvwMFTInstallations.SpacingBetweenNodes = -1;
            this.tvwMFTInstallations.TabIndex = 2;
            this.tvwMFTInstallations.Text = "radTreeView1";
            this.tvwMFTInstallations.SelectedNodeChanged += new Telerik.WinControls.UI.RadTreeView.RadTreeViewEventHandler(this.tvwMFTInstallations_SelectedNodeChanged);
            // 
            // CustomerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(873, 443);
            this.Controls.Add(this.radPageView1);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomerForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.Text = "Kunde";
            this.ThemeName = "ControlDefault";
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).EndInit();
            this.radPageView1.ResumeLayout(false);
            this.tpCustomer.ResumeLayout(false);
            this.tpCustomer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCustomerNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerNo)).EndInit();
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
            this.tpContactPersons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnRemoveContactPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddNewContactPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdContactPersons.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdContactPersons)).EndInit();
            this.tpMFTProjects.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnRemoveProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddNewProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdProjects.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdProjects)).EndInit();
            this.tpInstallationMapping2.ResumeLayout(false);
            this.tpInstallationMapping2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrintMFTProjectReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboProjectSelectForMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancelInstallationMappingEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveCurrentInstallationMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddMFTCircuit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddMFTDistribution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTMappingRCDType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTMappingFuse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTMappingWire)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMFTMappingIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMFTMappingName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMFTMappingKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddMFTJob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemoveInstallationMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvwMFTInstallations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Stays null because no component is added to it, which is why Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadButton btnClose;
        private Telerik.WinControls.UI.RadPageView radPageView1;
        private Telerik.WinControls.UI.RadPageViewPage tpCustomer;
        /// <summary>
        /// A masked box with the EMail mask type, bound to the customer's EMail like the plain text
        /// boxes.
        /// </summary>
        private Telerik.WinControls.UI.RadMaskedEditBox txtEMail;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadTextBoxControl txtNotice;
        private Telerik.WinControls.UI.RadLabel lblEMail;
        private Telerik.WinControls.UI.RadLabel lblFax;
        private Telerik.WinControls.UI.RadTextBoxControl txtFax;
        private Telerik.WinControls.UI.RadLabel lblPhone;
        private Telerik.WinControls.UI.RadTextBoxControl txtPhone;
        private Telerik.WinControls.UI.RadLabel lblCustomerNo;
        private Telerik.WinControls.UI.RadTextBoxControl txtCustomerNo;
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
        private Telerik.WinControls.UI.RadPageViewPage tpContactPersons;
        private Telerik.WinControls.UI.RadPageViewPage tpMFTProjects;
        private Telerik.WinControls.UI.RadGridView grdContactPersons;
        private Telerik.WinControls.UI.RadButton btnRemoveContactPerson;
        private Telerik.WinControls.UI.RadButton btnAddNewContactPerson;
        private Telerik.WinControls.UI.RadButton btnRemoveProject;
        private Telerik.WinControls.UI.RadButton btnAddNewProject;
        private Telerik.WinControls.UI.RadGridView grdProjects;
        private Telerik.WinControls.UI.RadPageViewPage tpInstallationMapping2;
        /// <summary>
        /// The three catalog combos use DropDown style, so text can be typed, and the Validated
        /// handler turns text that matches no entry into a new catalog item.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownList cboMFTMappingRCDType;
        private Telerik.WinControls.UI.RadDropDownList cboMFTMappingFuse;
        private Telerik.WinControls.UI.RadDropDownList cboMFTMappingWire;
        /// <summary>
        /// Holds the ints 0 to 255 once FillMappingComboBoxes has run, and SelectedValue is the int
        /// itself.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownList cboMFTMappingIndex;
        private Telerik.WinControls.UI.RadTextBoxControl txtMFTMappingName;
        private Telerik.WinControls.UI.RadTextBoxControl txtMFTMappingKey;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadButton btnAddMFTJob;
        private Telerik.WinControls.UI.RadButton btnRemoveInstallationMapping;
        /// <summary>
        /// Each node's Tag is its view model, and each view model's TreeNode points back to its
        /// node.
        /// </summary>
        private Telerik.WinControls.UI.RadTreeView tvwMFTInstallations;
        private Telerik.WinControls.UI.RadButton btnAddMFTCircuit;
        private Telerik.WinControls.UI.RadButton btnAddMFTDistribution;
        /// <summary>
        /// Becomes the form's AcceptButton when an Add button is clicked, so Enter saves the
        /// pending item.
        /// </summary>
        private Telerik.WinControls.UI.RadButton btnSaveCurrentInstallationMapping;
        private Telerik.WinControls.UI.RadButton btnCancelInstallationMappingEdit;
        /// <summary>
        /// Its items are the customer's ProjectViewModels, and with no ValueMember its
        /// SelectedValue is the project itself.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownList cboProjectSelectForMapping;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private Telerik.WinControls.UI.RadButton btnPrintMFTProjectReport;

    }
}

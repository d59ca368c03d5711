/*
 * A Telerik WinForms dialog shows customers in a read-only, filterable grid and passes every user
 * action to a controller as a command string. The constructor builds the controls, configures the
 * grid and adds six text columns. Init must then supply an ICustomerListViewController before any
 * button is pressed or any update arrives. The controller asks for a rebind by calling
 * OnUpdateView with "Initialized", which pulls Companies from its view model. It reads the current
 * row back through GetSelectedCustomer.
 */
namespace Dalleno.DokuStore.GUI.Views
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Telerik.WinControls.UI;

    using Dalleno.DokuStore.GUI.Contracts;
    using Dalleno.DokuStore.GUI.ViewModels;


    /// <summary>
    /// The public methods are how the controller reaches the form, and the click handlers are how
    /// the form reaches the controller; the two meet only in _controller.
    /// </summary>
    public class CustomerListForm : RadForm, ICustomerListView, IView
    {
        /// <summary>
        /// Stays null until Init runs, so a click or a rebind before then throws
        /// NullReferenceException.
        /// </summary>
        private ICustomerListViewController _controller;

        private IContainer components;
        private RadGridView grdCustomers;
        private RadButton btnAddCustomer;
        private RadButton btnRemoveCustomer;
        private RadButton btnEditCustomer;
        private RadButton btnClose;
        private RadButton btnDuplicateCustomer;


        #region Constructor

        
        public CustomerListForm()
        {           
            // InitializeComponent must run first because it creates the grid that the next two
            // calls configure.
            this.InitializeComponent();
            this.InitDataGrid();
            this.CreateGridColumns();
        }
        
        #endregion


        public void Init(IController controller)
        {
            // The cast yields null for any controller that is not an ICustomerListViewController;
            // every button handler would then throw.
            _controller = controller as ICustomerListViewController;
        }
       
        /// <summary>
        /// ShowView(true, mainForm) ignores mainForm and blocks until the dialog closes.
        /// ShowView(false, mainForm) opens a non-blocking MDI child. ShowView(false, null) opens a
        /// standalone window.
        /// </summary>
        public void ShowView(bool modal, Form mdiParent)
        {
            // A form that becomes an MDI child cannot also be shown with ShowDialog.
            if(mdiParent != null && !modal)
            {
                this.MdiParent = mdiParent;
            }

            if (modal)
            {
                // ShowDialog blocks until the form closes; Show returns at once.
                this.ShowDialog();
            }
            else
            {
                this.Show();
            }
        }
        
        /// <summary>
        /// Unlike btnClose_Click, this does not send "CloseView", so a controller that calls it is
        /// not called back.
        /// </summary>
        public void CloseView()
        {
            this.Close();
        }
      
        /// <summary>
        /// Only the "Initialized" key rebinds the grid; any other non-empty key is ignored. Both
        /// null and empty keys throw.
        /// </summary>
        public void OnUpdateView(string key)
        {
            if (String.IsNullOrEmpty(key))
                throw new ArgumentNullException("key");

            // string.Equals compares ordinally and case-sensitively, so "initialized" falls
            // through and nothing happens.
            if (key.Equals("Initialized"))
            {
                this.BindData();
            }
        }

        private void BindData()
        {                             
            // Clearing the source first makes the grid rebind even when the view model hands back
            // the same list instance as before.
            grdCustomers.DataSource = null;
            // Each item's CustomerNo, Name, Address1, Address2, ZipCode and City properties fill
            // the columns from CreateGridColumns. GetSelectedCustomer only returns items that are
            // CompanyViewModel instances.
            grdCustomers.DataSource = _controller.ViewModel.Companies;
        }
        

        #region Grid methods
        
        private void InitDataGrid()
        {
            // Fill spreads the columns over the grid width, so no horizontal scrolling is needed.
            this.grdCustomers.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;	

            // General grid initialization...
            this.grdCustomers.AllowAddNewRow = false;
            this.grdCustomers.AllowColumnChooser = false;
            this.grdCustomers.AllowColumnReorder = false;
            this.grdCustomers.AllowDeleteRow = false;
            this.grdCustomers.AllowDragToGroup = false;
            this.grdCustomers.AllowDrop = false;
            // The grid stays read-only; changes go through the edit action instead.
            this.grdCustomers.AllowEditRow = false;
            this.grdCustomers.AllowRowReorder = false;
            this.grdCustomers.AllowRowResize = false;
            this.grdCustomers.ShowGroupPanel = false;
            // Rows cannot be added, edited, deleted or reordered, so the filter row is the only
            // place in the grid where the user types.
            this.grdCustomers.EnableFiltering = true;
            this.grdCustomers.ShowFilteringRow = true;
            this.grdCustomers.EnableAlternatingRowColor = true;
            // Whole-row selection with MultiSelect off means a click selects exactly one customer,
            // which GetSelectedCustomer reads.
            this.grdCustomers.SelectionMode = GridViewSelectionMode.FullRowSelect;
            this.grdCustomers.MultiSelect = false;
        }

        private void CreateGridColumns()
        {
            // The second argument is the property of each item in Companies that the column shows;
            // the header text is set separately.
            this.grdCustomers.Columns.Add(new GridViewTextBoxColumn("colCustomerNo", "CustomerNo"));
            this.grdCustomers.Columns["colCustomerNo"].HeaderText = "Kunden-Nr.";

            this.grdCustomers.Columns.Add(new GridViewTextBoxColumn("colName", "Name"));
            this.grdCustomers.Columns["colName"].HeaderText = "Bezeichnung";

            this.grdCustomers.Columns.Add(new GridViewTextBoxColumn("colAddress1", "Address1"));
            this.grdCustomers.Columns["colAddress1"].HeaderText = "Adresse 1";

            this.grdCustomers.Columns.Add(new GridViewTextBoxColumn("colAddress2", "Address2"));
            this.grdCustomers.Columns["colAddress2"].HeaderText = "Adresse 2";

            this.grdCustomers.Columns.Add(new GridViewTextBoxColumn("colZipCode", "ZipCode"));
            this.grdCustomers.Columns["colZipCode"].HeaderText = "PLZ";

            this.grdCustomers.Columns.Add(new GridViewTextBoxColumn("colCity", "City"));
            this.grdCustomers.Columns["colCity"].HeaderText = "Ort";
        }

        /// <summary>
        /// MultiSelect is off, so at most one row is selected. Returns null when no row is selected
        /// or the row's item is not a CompanyViewModel.
        /// </summary>
        public CompanyViewModel GetSelectedCustomer()
        {
            if (this.grdCustomers.SelectedRows.Count == 0)
            {
                return null;
            }

            GridViewRowInfo rowInfo = this.grdCustomers.SelectedRows[0];

            return rowInfo.DataBoundItem as CompanyViewModel;
        }
        #endregion


        #region Action Event Handler

        /// <summary>
        /// None of these handlers checks for a selection. Edit, delete and duplicate depend on the
        /// controller calling GetSelectedCustomer and coping with a null result.
        /// </summary>
        private void btnAddCustomer_Click(object sender, EventArgs e)
        {
            _controller.OnViewStateChanged("AddNewCustomer");
        }

        private void btnRemoveCustomer_Click(object sender, EventArgs e)
        {
            _controller.OnViewStateChanged("DeleteCustomer");
        }

        private void btnEditCustomer_Click(object sender, EventArgs e)
        {
            _controller.OnViewStateChanged("EditCustomer");
        }

        private void btnDuplicateCustomer_Click(object sender, EventArgs e)
        {
            _controller.OnViewStateChanged("DuplicateCustomer");
        }

        /// <summary>
        /// A double-click does the same as the edit button.
        /// </summary>
        private void grdCustomers_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            // The event arguments are not inspected; the controller learns which customer was
            // meant only through GetSelectedCustomer.
            _controller.OnViewStateChanged("EditCustomer");               
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The controller is notified before the form closes, while the view still exists.
            _controller.OnViewStateChanged("CloseView");
            this.Close();
        }
        #endregion


        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so only the base disposal of the form
            // and its child controls runs.
            if(disposing && this.components != null)
                this.components.Dispose();

            base.Dispose(disposing);
        }
        #endregion            


        #region Designer

        /// <summary>
        /// BeginInit/EndInit bracket each control's property settings, and SuspendLayout holds
        /// layout until ResumeLayout at the end. The Click and CellDoubleClick subscriptions made
        /// here are the only link between the controls and the action handlers. ShowGroupPanel is
        /// set again in InitDataGrid, so the later value wins.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdCustomers = new RadGridView();
            this.btnAddCustomer = new RadButton();
            this.btnRemoveCustomer = new RadButton();
            this.btnEditCustomer = new RadButton();
            this.btnClose = new RadButton();
            this.btnDuplicateCustomer = new RadButton();
            ((ISupportInitialize)(this.grdCustomers)).BeginInit();
            ((ISupportInitialize)(this.grdCustomers.MasterTemplate)).BeginInit();
            ((ISupportInitialize)(this.btnAddCustomer)).BeginInit();
            ((ISupportInitialize)(this.btnRemoveCustomer)).BeginInit();
            ((ISupportInitialize)(this.btnEditCustomer)).BeginInit();
            ((ISupportInitialize)(this.btnClose)).BeginInit();
            ((ISupportInitialize)(this.btnDuplicateCustomer)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            this.grdCustomers.Location = new Point(3, 43);
            this.grdCustomers.Name = "grdCustomers";
            this.grdCustomers.ShowGroupPanel = false;
            this.grdCustomers.Size = new Size(675, 314);
            this.grdCustomers.TabIndex = 0;
            this.grdCustomers.Text = "radGridView1";
            this.grdCustomers.CellDoubleClick += new GridViewCellEventHandler(this.grdCustomers_CellDoubleClick);

            this.btnAddCustomer.Location = new Point(452, 13);
            this.btnAddCustomer.Name = "btnAddCustomer";
            this.btnAddCustomer.Size = new Size(110, 24);
            this.btnAddCustomer.TabIndex = 1;
            this.btnAddCustomer.Text = "Hinzufügen";
            this.btnAddCustomer.Click += new EventHandler(this.btnAddCustomer_Click);

            this.btnRemoveCustomer.Location = new Point(568, 13);
            this.btnRemoveCustomer.Name = "btnRemoveCustomer";
            this.btnRemoveCustomer.Size = new Size(110, 24);
            this.btnRemoveCustomer.TabIndex = 2;
            this.btnRemoveCustomer.Text = "Entfernen";
            this.btnRemoveCustomer.Click += new EventHandler(this.btnRemoveCustomer_Click);

            this.btnEditCustomer.Location = new Point(220, 13);
            this.btnEditCustomer.Name = "btnEditCustomer";
            this.btnEditCustomer.Size = new Size(110, 24);
            this.btnEditCustomer.TabIndex = 3;
            this.btnEditCustomer.Text = "Bearbeiten";
            this.btnEditCustomer.Click += new EventHandler(this.btnEditCustomer_Click);

            this.btnClose.Location = new Point(568, 373);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(110, 24);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Schliessen";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            this.btnDuplicateCustomer.Location = new Point(336, 13);
            this.btnDuplicateCustomer.Name = "btnDuplicateCustomer";
            this.btnDuplicateCustomer.Size = new Size(110, 24);
            this.btnDuplicateCustomer.TabIndex = 6;
            this.btnDuplicateCustomer.Text = "Duplizieren";
            this.btnDuplicateCustomer.Click += new EventHandler(this.btnDuplicateCustomer_Click);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(681, 411);
            this.Controls.Add(this.btnDuplicateCustomer);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnEditCustomer);
            this.Controls.Add(this.btnRemoveCustomer);
            this.Controls.Add(this.btnAddCustomer);
            this.Controls.Add(this.grdCustomers);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomerListForm";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.Text = "Kunden";
            this.ThemeName = "ControlDefault";
            ((ISupportInitialize)(this.grdCustomers.MasterTemplate)).EndInit();
            ((ISupportInitialize)(this.grdCustomers)).EndInit();
            ((ISupportInitialize)(this.btnAddCustomer)).EndInit();
            ((ISupportInitialize)(this.btnRemoveCustomer)).EndInit();
            ((ISupportInitialize)(this.btnEditCustomer)).EndInit();
            ((ISupportInitialize)(this.btnClose)).EndInit();
            ((ISupportInitialize)(this.btnDuplicateCustomer)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

/*
 * Shows the program's folders and lets the user edit the inspection defaults and the system
 * catalogs, then writes them back on save. SettingsForm_Load fills the path boxes and reads the
 * stored interval. It then builds the columns of each grid, and only after that creates the four
 * test view models and binds their TestAttributes lists. The system catalogs are mapped into view
 * models kept in _systemCatalogsList, which both the catalog combo box and the item grid work on.
 * btnSave_Click calls SaveChanges on every view model, stores the interval and closes, so it
 * depends on Load having run first.
 */
using Dalleno.DokuStore.DAL;
using Dalleno.DokuStore.GUI.Contracts;
using Dalleno.DokuStore.GUI.ObjectMapper;
using Dalleno.DokuStore.GUI.Services;
using Dalleno.DokuStore.GUI.ViewModels;
using Dalleno.DokuStore.Model;
using System;
using System.Collections.Generic;
using System.IO;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace Dalleno.DokuStore.GUI
{
  public partial class SettingsForm : RadForm
  {

    /// <summary>
    /// Notified with "SETTINGS_FORM" after a save; it may be null, which the save handler checks
    /// before calling it.
    /// </summary>
    private IMainForm _mainForm;
    /// <summary>
    /// The four test view models stay null until SettingsForm_Load creates them; each one is the
    /// data source of one grid and is saved in btnSave_Click.
    /// </summary>
    private MFTTestNormViewModel _testNormViewModel;
    private MFTVisualTestAttributeViewModel _visualTestAttributeViewModel;
    private MFTFunctionalTestAttributeViewModel _functionalTestAttributeViewModel;
    private MFTPotentialEqualityAttributeViewModel _potentialEqualityAttributeViewModel;
    /// <summary>
    /// Holds one view model per catalog, shared by the combo box, the item grid and
    /// SaveSystemCatalogChanges. Edits to one catalog therefore stay pending while another catalog
    /// is shown, and all of them are saved together.
    /// </summary>
    private List<SystemCatalogViewModel> _systemCatalogsList;

    /// <summary>
    /// Only stores the main form; all data is loaded later in SettingsForm_Load.
    /// </summary>
    public SettingsForm(IMainForm mainForm)
    {
      InitializeComponent();
      _mainForm = mainForm;
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
      // The view models are saved one after another with no try block, so an exception here stops
      // the handler before the interval is written and before the form closes.
      _testNormViewModel.SaveChanges();
      _visualTestAttributeViewModel.SaveChanges();
      _functionalTestAttributeViewModel.SaveChanges();
      _potentialEqualityAttributeViewModel.SaveChanges();
      SaveSystemCatalogChanges();
      // The spin editor holds a decimal, and Convert.ToInt32 rounds it to the nearest integer with
      // ties going to even, so 4.5 would be stored as 4. The designer caps the editor at 20.
      AppSettingsManager.Instance.SetValue("MFTDefaultInterval", Convert.ToInt32(txtMFTDefaultInterval.Value));
      // The main form is notified only on this save path; btnCancel_Click closes without doing so.
      Close();
      if (_mainForm != null)
      {
        _mainForm.MdiChildClosed("SETTINGS_FORM");
      }
    }

    private void SaveSystemCatalogChanges()
    {
      // Covers every catalog, not only the one currently selected in the combo box.
      foreach (SystemCatalogViewModel vm in _systemCatalogsList)
      {
        vm.SaveChanges();
      }
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      // Closes without calling any SaveChanges and without writing the interval.
      Close();
    }

    private void SettingsForm_Load(object sender, EventArgs e)
    {
      // The three path boxes are read-only in the designer and only display these folders.
      txtAppFolder.Text = AppDomain.CurrentDomain.BaseDirectory;
      var commonData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
      // Path.Combine appends the relative subfolder to the all-users application data folder.
      txtDatabaseFolder.Text = Path.Combine(commonData, @"Dalleno\dokuSTORE");
      var commonDocuments = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
      // The report data folder lies under the all-users documents folder.
      txtDeviceDataFolder.Text = Path.Combine(commonDocuments, @"Dalleno\dokuSTORE");

      // Reads the same key that btnSave_Click writes, with 4 passed as the second argument.
      txtMFTDefaultInterval.Value = AppSettingsManager.Instance.GetIntValue("MFTDefaultInterval", 4);

      //MFT Test Norm
      InitMFTTestNormDataGrid();

      //Besichtigung Attribute
      InitMFTVisualTestAttributesDataGrid();

      //Erproben Attribute
      InitMFTFunctionalTestAttributesDataGrid();

      //PotentialEquality Attribute
      InitMFTPotentialEqualityAttributesDataGrid();

      //Systemkataloge
      InitSystemCatalogItemsDataGrid();
      // The item grid columns are created just above, before the combo box is filled, so they
      // already exist whenever a catalog's items are bound.
      FillSystemCatalogComboBox();

      // Binding happens after the Init calls, so each grid already holds the columns whose field
      // names (Index, DisplayText, CheckStateBool) map to properties of the TestAttributes items.
      _testNormViewModel = new MFTTestNormViewModel();
      grdMFTTestNorm.DataSource = _testNormViewModel.TestAttributes;

      _visualTestAttributeViewModel = new MFTVisualTestAttributeViewModel();
      grdMFTVisualTestAttributes.DataSource = _visualTestAttributeViewModel.TestAttributes;

      _functionalTestAttributeViewModel = new MFTFunctionalTestAttributeViewModel();
      grdMFTFunctionalTestAttributes.DataSource = _functionalTestAttributeViewModel.TestAttributes;

      _potentialEqualityAttributeViewModel = new MFTPotentialEqualityAttributeViewModel();
      grdMFTPotentialEqualizationAttributes.DataSource = _potentialEqualityAttributeViewModel.TestAttributes;

      // The designer leaves the visual test page selected; this line puts the paths page in front
      // each time the form opens.
      radPageView1.SelectedPage = tpPaths;
    }

    private void InitMFTTestNormDataGrid()
    {
      // Rows can be edited but not added, deleted, reordered or resized. Columns cannot be
      // reordered either, which keeps the column index tested in grdMFTTestNorm_CellBeginEdit
      // fixed.
      grdMFTTestNorm.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
      grdMFTTestNorm.AllowAddNewRow = false;
      grdMFTTestNorm.AllowColumnChooser = false;
      grdMFTTestNorm.AllowColumnReorder = false;
      grdMFTTestNorm.AllowDeleteRow = false;
      grdMFTTestNorm.AllowDragToGroup = false;
      grdMFTTestNorm.AllowDrop = false;
      grdMFTTestNorm.AllowEditRow = true;
      grdMFTTestNorm.AllowRowReorder = false;
      grdMFTTestNorm.AllowRowResize = false;
      grdMFTTestNorm.EnableAlternatingRowColor = true;
      grdMFTTestNorm.ShowGroupPanel = false;
      grdMFTTestNorm.SelectionMode = GridViewSelectionMode.FullRowSelect;
      grdMFTTestNorm.MultiSelect = false;
      CreateMFTTestNormGridColumns();
    }

    private void CreateMFTTestNormGridColumns()
    {
      // The first argument is the column's name and the second the bound property. Index is
      // read-only, so only the description column can be edited.
      GridViewTextBoxColumn col = new GridViewTextBoxColumn("colMFTTestNormIndex", "Index");
      col.HeaderText = "Index";
      col.MaxWidth = 50;
      col.MinWidth = 30;
      col.ReadOnly = true;
      grdMFTTestNorm.Columns.Add(col);

      col = new GridViewTextBoxColumn("colMFTTestNormDisplayText", "DisplayText");
      col.HeaderText = "Beschreibung";
      // MaxLength 100 caps the text that can be typed into the description cell.
      col.MaxLength = 100;
      grdMFTTestNorm.Columns.Add(col);
    }

    private void InitMFTVisualTestAttributesDataGrid()
    {
      grdMFTVisualTestAttributes.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
      grdMFTVisualTestAttributes.AllowAddNewRow = false;
      grdMFTVisualTestAttributes.AllowColumnChooser = false;
      grdMFTVisualTestAttributes.AllowColumnReorder = false;
      grdMFTVisualTestAttributes.AllowDeleteRow = false;
      grdMFTVisualTestAttributes.AllowDragToGroup = false;
      grdMFTVisualTestAttributes.AllowDrop = false;
      grdMFTVisualTestAttributes.AllowEditRow = true;
      grdMFTVisualTestAttributes.AllowRowReorder = false;
      grdMFTVisualTestAttributes.AllowRowResize = false;
      grdMFTVisualTestAttributes.EnableAlternatingRowColor = true;
      grdMFTVisualTestAttributes.ShowGroupPanel = false;
      grdMFTVisualTestAttributes.SelectionMode = GridViewSelectionMode.FullRowSelect;
      grdMFTVisualTestAttributes.MultiSelect = false;
      CreateMFTVisualTestAttributesGridColumns();
    }


    private void CreateMFTVisualTestAttributesGridColumns()
    {
      GridViewTextBoxColumn col = new GridViewTextBoxColumn("colMFTVisualTestAttributeIndex", "Index");
      col.HeaderText = "Index";
      col.MaxWidth = 50;
      col.MinWidth = 30;
      col.ReadOnly = true;
      grdMFTVisualTestAttributes.Columns.Add(col);

      col = new GridViewTextBoxColumn("colMFTVisualTestAttributeDisplayText", "DisplayText");
      col.HeaderText = "Beschreibung";
      col.MaxLength = 100;
      grdMFTVisualTestAttributes.Columns.Add(col);

      // The check box column binds CheckStateBool as a two-state value, so each cell shows only
      // checked or unchecked.
      GridViewCheckBoxColumn chkCol = new GridViewCheckBoxColumn("colMFTVisualTestAttributeIsChecked", "CheckStateBool");
      chkCol.HeaderText = "Aktiv";
      chkCol.MaxWidth = 75;
      chkCol.MinWidth = 30;
      chkCol.ThreeState = false;
      grdMFTVisualTestAttributes.Columns.Add(chkCol);
    }

    private void InitMFTFunctionalTestAttributesDataGrid()
    {
      grdMFTFunctionalTestAttributes.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
      grdMFTFunctionalTestAttributes.AllowAddNewRow = false;
      grdMFTFunctionalTestAttributes.AllowColumnChooser = false;
      grdMFTFunctionalTestAttributes.AllowColumnReorder = false;
      grdMFTFunctionalTestAttributes.AllowDeleteRow = false;
      grdMFTFunctionalTestAttributes.AllowDragToGroup = false;
      grdMFTFunctionalTestAttributes.AllowDrop = false;
      grdMFTFunctionalTestAttributes.AllowEditRow = true;
      grdMFTFunctionalTestAttributes.AllowRowReorder = false;
      grdMFTFunctionalTestAttributes.AllowRowResize = false;
      grdMFTFunctionalTestAttributes.EnableAlternatingRowColor = true;
      grdMFTFunctionalTestAttributes.ShowGroupPanel = false;
      grdMFTFunctionalTestAttributes.SelectionMode = GridViewSelectionMode.FullRowSelect;
      grdMFTFunctionalTestAttributes.MultiSelect = false;
      CreateMFTFunctionalTestAttributesGridColumns();
    }

    private void CreateMFTFunctionalTestAttributesGridColumns()
    {
      GridViewTextBoxColumn col = new GridViewTextBoxColumn("colMFTFunctionalTestAttributeIndex", "Index");
      col.HeaderText = "Index";
      col.MaxWidth = 50;
      col.MinWidth = 30;
      col.ReadOnly = true;
      grdMFTFunctionalTestAttributes.Columns.Add(col);

      col = new GridViewTextBoxColumn("colMFTFunctionalTestAttributeDisplayText", "DisplayText");
      col.HeaderText = "Beschreibung";
      col.MaxLength = 100;
      grdMFTFunctionalTestAttributes.Columns.Add(col);

      GridViewCheckBoxColumn chkCol = new GridViewCheckBoxColumn("colMFTFunctionalTestAttributeIsChecked", "CheckStateBool");
      chkCol.HeaderText = "Aktiv";
      chkCol.MaxWidth = 75;
      chkCol.MinWidth = 30;
      chkCol.ThreeState = false;
      grdMFTFunctionalTestAttributes.Columns.Add(chkCol);
    }

    private void InitMFTPotentialEqualityAttributesDataGrid()
    {
      grdMFTPotentialEqualizationAttributes.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
      grdMFTPotentialEqualizationAttributes.AllowAddNewRow = false;
      grdMFTPotentialEqualizationAttributes.AllowColumnChooser = false;
      grdMFTPotentialEqualizationAttributes.AllowColumnReorder = false;
      grdMFTPotentialEqualizationAttributes.AllowDeleteRow = false;
      grdMFTPotentialEqualizationAttributes.AllowDragToGroup = false;
      grdMFTPotentialEqualizationAttributes.AllowDrop = false;
      grdMFTPotentialEqualizationAttributes.AllowEditRow = true;
      grdMFTPotentialEqualizationAttributes.AllowRowReorder = false;
      grdMFTPotentialEqualizationAttributes.AllowRowResize = false;
      grdMFTPotentialEqualizationAttributes.EnableAlternatingRowColor = true;
      grdMFTPotentialEqualizationAttributes.ShowGroupPanel = false;
      grdMFTPotentialEqualizationAttributes.SelectionMode = GridViewSelectionMode.FullRowSelect;
      grdMFTPotentialEqualizationAttributes.MultiSelect = false;
      CreateMFTPotentialEqualityAttributesGridColumns();
    }

    private void CreateMFTPotentialEqualityAttributesGridColumns()
    {
      GridViewTextBoxColumn col = new GridViewTextBoxColumn("colMFTPotentialEqualityAttributeIndex", "Index");
      col.HeaderText = "Index";
      col.MaxWidth = 50;
      col.MinWidth = 30;
      col.ReadOnly = true;
      grdMFTPotentialEqualizationAttributes.Columns.Add(col);

      col = new GridViewTextBoxColumn("colMFTPotentialEqualityAttributeDisplayText", "DisplayText");
      col.HeaderText = "Beschreibung";
      col.MaxLength = 100;
      grdMFTPotentialEqualizationAttributes.Columns.Add(col);

      GridViewCheckBoxColumn chkCol = new GridViewCheckBoxColumn("colMFTPotentialEqualityAttributeIsChecked", "CheckStateBool");
      chkCol.HeaderText = "Aktiv";
      chkCol.MaxWidth = 75;
      chkCol.MinWidth = 30;
      grdMFTPotentialEqualizationAttributes.Columns.Add(chkCol);
    }

    private void InitSystemCatalogItemsDataGrid()
    {
      grdSystemCatalogItems.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
      grdSystemCatalogItems.AllowAddNewRow = false;
      grdSystemCatalogItems.AllowColumnChooser = false;
      grdSystemCatalogItems.AllowColumnReorder = false;
      grdSystemCatalogItems.AllowDeleteRow = false;
      grdSystemCatalogItems.AllowDragToGroup = false;
      grdSystemCatalogItems.AllowDrop = false;
      grdSystemCatalogItems.AllowEditRow = true;
      grdSystemCatalogItems.AllowRowReorder = false;
      grdSystemCatalogItems.AllowRowResize = false;
      grdSystemCatalogItems.EnableAlternatingRowColor = true;
      grdSystemCatalogItems.ShowGroupPanel = false;
      grdSystemCatalogItems.SelectionMode = GridViewSelectionMode.FullRowSelect;
      grdSystemCatalogItems.MultiSelect = false;
      grdSystemCatalogItems.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
      CreateSystemCatalogItemsGridColumns();
    }

    private void CreateSystemCatalogItemsGridColumns()
    {
      // The single column binds each item's Name property and stays editable, so catalog entries
      // are renamed in place.
      GridViewTextBoxColumn col = new GridViewTextBoxColumn("colSystemCatalogItemName", "Name");
      col.HeaderText = "Text";
      col.MinWidth = 30;
      col.ReadOnly = false;
      grdSystemCatalogItems.Columns.Add(col);
    }

    private void FillSystemCatalogComboBox()
    {
      // DisplayMember shows each view model's Name. No ValueMember is set, and the handlers below
      // cast SelectedValue to SystemCatalogViewModel.
      cboSystemCatalogs.DisplayMember = "Name";
      // The list is requested for German, with true passed as the second argument.
      List<SystemCatalog> systemCatalogs = SystemCatalogDAL.GetList(LanguageID.German, true);
      _systemCatalogsList = new List<SystemCatalogViewModel>();
      foreach (SystemCatalog catalog in systemCatalogs)
      {
        // Each catalog is converted through SystemCatalogMapper; the new list replaces any earlier
        // one.
        SystemCatalogViewModel vm = SystemCatalogMapper.ToViewModel(catalog);
        _systemCatalogsList.Add(vm);
      }
      cboSystemCatalogs.DataSource = _systemCatalogsList;
    }

    private void cboSystemCatalogs_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
    {
      SystemCatalogViewModel vm = cboSystemCatalogs.SelectedValue as SystemCatalogViewModel;
      // Rebinding switches the grid to the chosen catalog's own Items list. Edits already made in
      // another catalog stay in that catalog's view model.
      grdSystemCatalogItems.DataSource = vm.Items;
    }

    private void btnAddSystemCatalogItem_Click(object sender, EventArgs e)
    {
      SystemCatalogViewModel vm = cboSystemCatalogs.SelectedValue as SystemCatalogViewModel;
      // The new item is created for the selected catalog and appended to its Items, the same list
      // the grid is bound to.
      SystemCatalogItemViewModel item = SystemCatalogItemViewModel.Create(vm);
      vm.Items.Add(item);
    }

    private void btnRemoveSystemCatalogItem_Click(object sender, EventArgs e)
    {
      // MultiSelect is off, so at most one row is selected, and row 0 is the one to remove.
      if (grdSystemCatalogItems.SelectedRows.Count == 0)
      {
        return;
      }
      SystemCatalogViewModel catVm = cboSystemCatalogs.SelectedValue as SystemCatalogViewModel;
      SystemCatalogItemViewModel itemVm = grdSystemCatalogItems.SelectedRows[0].DataBoundItem as SystemCatalogItemViewModel;
      if (itemVm != null)
      {
        // The item is recorded in ItemsToDelete before it leaves Items, so the catalog view model
        // still holds it after its grid row disappears.
        catVm.ItemsToDelete.Add(itemVm);
        catVm.Items.Remove(itemVm);
      }
    }

    private void grdMFTPotentialEqualizationAttributes_CellBeginEdit(object sender, GridViewCellCancelEventArgs e)
    {
      // Column 1 is the Beschreibung column, the second one added in
      // CreateMFTPotentialEqualityAttributesGridColumns. The descriptions of the first 14 rows
      // cannot be edited; rows from index 14 on stay editable. Column reordering is turned off,
      // which keeps this index stable.
      if (e.ColumnIndex == 1 && e.RowIndex < 14)
      {
        e.Cancel = true;
      }
    }

    private void grdMFTFunctionalTestAttributes_CellBeginEdit(object sender, GridViewCellCancelEventArgs e)
    {
      // Same rule as the other grids with a limit of 7: rows 0 to 6 keep their descriptions fixed
      // and row 7 onwards can be edited. The Aktiv check box in column 2 stays editable.
      if (e.ColumnIndex == 1 && e.RowIndex < 7)
      {
        e.Cancel = true;
      }
    }

    private void grdMFTVisualTestAttributes_CellBeginEdit(object sender, GridViewCellCancelEventArgs e)
    {
      // Locks the descriptions of rows 0 to 13; for example, RowIndex 13 is cancelled while
      // RowIndex 14 opens the editor.
      if (e.ColumnIndex == 1 && e.RowIndex < 14)
      {
        e.Cancel = true;
      }
    }

    private void grdMFTTestNorm_CellBeginEdit(object sender, GridViewCellCancelEventArgs e)
    {
      // With a limit of 5, rows 0 to 4 keep their descriptions fixed. The Index column needs no
      // check because it is already read-only.
      if (e.ColumnIndex == 1 && e.RowIndex < 5)
      {
        e.Cancel = true;
      }
    }
  }
}

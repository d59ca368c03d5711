// Stand-in replacement for the Telerik WinForms controls, written for this project on standard
// WinForms: the data grid, its template, columns, rows and event arguments.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    public enum GridViewAutoSizeColumnsMode
    {
        None,
        Fill
    }

    public enum GridViewSelectionMode
    {
        FullRowSelect,
        CellSelect
    }

    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);

    public delegate void GridViewCellCancelEventHandler(object sender, GridViewCellCancelEventArgs e);

    /// <summary>A grid row; DataBoundItem is the object it shows.</summary>
    public class GridViewRowInfo
    {
        internal GridViewRowInfo(object dataBoundItem)
        {
            DataBoundItem = dataBoundItem;
        }

        public object DataBoundItem { get; private set; }
    }

    public class GridViewDataRowInfo : GridViewRowInfo
    {
        internal GridViewDataRowInfo(object dataBoundItem)
            : base(dataBoundItem)
        {
        }
    }

    /// <summary>
    /// Holds only the row and a standard column in this stub; Telerik's arguments also give the
    /// cell's indexes and value, and their column is a Telerik column.
    /// </summary>
    public class GridViewCellEventArgs : EventArgs
    {
        internal GridViewCellEventArgs(GridViewRowInfo row, DataGridViewColumn column)
        {
            Row = row;
            Column = column;
        }

        public GridViewRowInfo Row { get; private set; }
        public DataGridViewColumn Column { get; private set; }
    }

    /// <summary>
    /// Holds only the indexes in this stub, whereas Telerik's arguments also give the row and
    /// column of the cell.
    /// </summary>
    public class GridViewCellCancelEventArgs : CancelEventArgs
    {
        internal GridViewCellCancelEventArgs(int rowIndex, int columnIndex)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }

        public int RowIndex { get; private set; }
        public int ColumnIndex { get; private set; }
    }

    /// <summary>Columns created in code; MaxWidth fixes the width of a column in a filled grid.</summary>
    internal interface IGridViewColumn
    {
        int MaxWidth { get; }
    }

    public class GridViewTextBoxColumn : DataGridViewTextBoxColumn, IGridViewColumn
    {
        public GridViewTextBoxColumn(string fieldName)
            : this(fieldName, fieldName)
        {
        }

        public GridViewTextBoxColumn(string uniqueName, string fieldName)
        {
            Name = uniqueName;
            DataPropertyName = fieldName;
            HeaderText = fieldName;
        }

        public int MaxLength
        {
            get { return MaxInputLength; }
            set { MaxInputLength = value; }
        }

        /// <summary>
        /// Not an upper limit here as in Telerik: in a filled grid a positive value becomes the
        /// column's fixed width, and outside Fill mode it is ignored.
        /// </summary>
        public int MaxWidth { get; set; }

        public int MinWidth
        {
            get { return MinimumWidth; }
            set { MinimumWidth = value; }
        }
    }

    public class GridViewCheckBoxColumn : DataGridViewCheckBoxColumn, IGridViewColumn
    {
        public GridViewCheckBoxColumn(string uniqueName, string fieldName)
        {
            Name = uniqueName;
            DataPropertyName = fieldName;
            HeaderText = fieldName;
        }

        public int MaxWidth { get; set; }

        public int MinWidth
        {
            get { return MinimumWidth; }
            set { MinimumWidth = value; }
        }
    }

    public class GridViewComboBoxColumn : DataGridViewComboBoxColumn, IGridViewColumn
    {
        public GridViewComboBoxColumn(string uniqueName, string fieldName)
        {
            CellTemplate = new GridViewComboBoxCell();
            Name = uniqueName;
            DataPropertyName = fieldName;
            HeaderText = fieldName;
            DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
        }

        public int MaxWidth { get; set; }
    }

    /// <summary>
    /// Shows the DisplayMember of the entry whose ValueMember is the cell value (empty when there is
    /// none) and stores the ValueMember of the chosen entry, not its shown text.
    /// </summary>
    internal class GridViewComboBoxCell : DataGridViewComboBoxCell
    {
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            object entry = Find(value, ValueMember);
            return entry != null ? Convert.ToString(Member(entry, DisplayMember)) : string.Empty;
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            object entry = Find(Convert.ToString(formattedValue), DisplayMember);
            return entry != null ? Member(entry, ValueMember) : base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        private object Find(object key, string member)
        {
            DataGridViewComboBoxColumn column = OwningColumn as DataGridViewComboBoxColumn;
            System.Collections.IList list = column != null ? column.DataSource as System.Collections.IList : null;
            if (list != null && key != null)
            {
                foreach (object entry in list)
                {
                    object entryKey = Member(entry, member);
                    if (key.Equals(key is string ? Convert.ToString(entryKey) : entryKey))
                    {
                        return entry;
                    }
                }
            }
            return null;
        }

        private static object Member(object entry, string member)
        {
            PropertyDescriptor property = string.IsNullOrEmpty(member) ? null : TypeDescriptor.GetProperties(entry).Find(member, true);
            return property != null ? property.GetValue(entry) : entry;
        }
    }

    public class GridViewImageColumn : DataGridViewImageColumn, IGridViewColumn
    {
        public GridViewImageColumn(string uniqueName, string fieldName)
        {
            Name = uniqueName;
            DataPropertyName = fieldName;
            HeaderText = fieldName;
            DefaultCellStyle.NullValue = null;
        }

        public new ImageLayout ImageLayout
        {
            get { return base.ImageLayout == DataGridViewImageCellLayout.Stretch ? ImageLayout.Stretch : base.ImageLayout == DataGridViewImageCellLayout.Zoom ? ImageLayout.Zoom : ImageLayout.None; }
            set { base.ImageLayout = value == ImageLayout.Stretch ? DataGridViewImageCellLayout.Stretch : value == ImageLayout.Zoom ? DataGridViewImageCellLayout.Zoom : DataGridViewImageCellLayout.Normal; }
        }

        public int MaxWidth { get; set; }
    }

    /// <summary>Grid-wide settings; the ones the standard grid has are passed on to it.</summary>
    public class GridViewTemplate : ISupportInitialize
    {
        private readonly RadGridView grid;

        internal GridViewTemplate(RadGridView grid)
        {
            this.grid = grid;
            AutoGenerateColumns = true;
        }

        public bool AllowAddNewRow
        {
            get { return grid.AllowUserToAddRows; }
            set { grid.AllowUserToAddRows = value; }
        }

        /// <summary>When columns were added in code, only those are shown.</summary>
        public bool AutoGenerateColumns { get; set; }

        /// <summary>
        /// These four are only stored in this stub, so no cell context menu, column chooser,
        /// grouping or filter row appears, unlike Telerik, where they turn those features on or
        /// off.
        /// </summary>
        public bool AllowCellContextMenu { get; set; }
        public bool AllowColumnChooser { get; set; }
        public bool EnableGrouping { get; set; }
        public bool ShowFilteringRow { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// Data grid bound by field name. SelectedRows lists the selected rows (none in cell selection,
    /// where only cells are selected); CellBeginEdit and CellDoubleClick report data cells only.
    /// </summary>
    public class RadGridView : DataGridView
    {
        private readonly GridViewTemplate masterTemplate;
        private readonly FilterDescriptorCollection filterDescriptors = new FilterDescriptorCollection();
        private GridViewAutoSizeColumnsMode autoSizeColumnsMode;

        public new event GridViewCellCancelEventHandler CellBeginEdit;
        public new event GridViewCellEventHandler CellDoubleClick;

        public RadGridView()
        {
            masterTemplate = new GridViewTemplate(this);
            BackgroundColor = SystemColors.Window;
            SelectionMode = GridViewSelectionMode.FullRowSelect;
        }

        public GridViewTemplate MasterTemplate
        {
            get { return masterTemplate; }
        }

        /// <summary>
        /// Descriptors added here never filter the rows in this stub, whereas Telerik's grid
        /// filters its rows by them when filtering is enabled.
        /// </summary>
        public FilterDescriptorCollection FilterDescriptors
        {
            get { return filterDescriptors; }
        }

        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                bool ownColumns = false;
                foreach (DataGridViewColumn column in Columns)
                {
                    ownColumns |= column is IGridViewColumn;
                }
                AutoGenerateColumns = masterTemplate.AutoGenerateColumns && !ownColumns;
                base.DataSource = value;
            }
        }

        public new GridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get { return autoSizeColumnsMode; }
            set
            {
                autoSizeColumnsMode = value;
                base.AutoSizeColumnsMode = value == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                foreach (DataGridViewColumn column in Columns)
                {
                    ApplyMaxWidth(column);
                }
            }
        }

        public new GridViewSelectionMode SelectionMode
        {
            get { return base.SelectionMode == DataGridViewSelectionMode.CellSelect ? GridViewSelectionMode.CellSelect : GridViewSelectionMode.FullRowSelect; }
            set { base.SelectionMode = value == GridViewSelectionMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect; }
        }

        /// <summary>
        /// Each read builds new row objects, so they are not the same objects across reads, unlike
        /// Telerik, whose grid returns its own row objects.
        /// </summary>
        public new ReadOnlyCollection<GridViewRowInfo> SelectedRows
        {
            get
            {
                List<GridViewRowInfo> rows = new List<GridViewRowInfo>();
                List<int> indexes = new List<int>();
                if (base.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    foreach (DataGridViewRow row in base.SelectedRows)
                    {
                        indexes.Add(row.Index);
                    }
                }
                indexes.Sort();
                foreach (int index in indexes)
                {
                    if (index >= 0 && !Rows[index].IsNewRow)
                    {
                        rows.Add(RowInfo(index));
                    }
                }
                return rows.AsReadOnly();
            }
        }

        public bool AllowAddNewRow
        {
            get { return masterTemplate.AllowAddNewRow; }
            set { masterTemplate.AllowAddNewRow = value; }
        }

        public bool AllowDeleteRow
        {
            get { return AllowUserToDeleteRows; }
            set { AllowUserToDeleteRows = value; }
        }

        public bool AllowEditRow
        {
            get { return !ReadOnly; }
            set { ReadOnly = !value; }
        }

        public bool AllowColumnReorder
        {
            get { return AllowUserToOrderColumns; }
            set { AllowUserToOrderColumns = value; }
        }

        public bool AllowRowResize
        {
            get { return AllowUserToResizeRows; }
            set { AllowUserToResizeRows = value; }
        }

        public bool AllowColumnChooser
        {
            get { return masterTemplate.AllowColumnChooser; }
            set { masterTemplate.AllowColumnChooser = value; }
        }

        public bool ShowFilteringRow
        {
            get { return masterTemplate.ShowFilteringRow; }
            set { masterTemplate.ShowFilteringRow = value; }
        }

        public bool EnableAlternatingRowColor
        {
            get { return !AlternatingRowsDefaultCellStyle.BackColor.IsEmpty; }
            set { AlternatingRowsDefaultCellStyle.BackColor = value ? Color.FromArgb(241, 245, 250) : Color.Empty; }
        }

        // Kept only: the standard grid has no grouping, row reordering or filter row.
        public bool AllowDragToGroup { get; set; }
        public bool AllowRowReorder { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool EnableFiltering { get; set; }

        private GridViewRowInfo RowInfo(int rowIndex)
        {
            return new GridViewDataRowInfo(Rows[rowIndex].DataBoundItem);
        }

        private void ApplyMaxWidth(DataGridViewColumn column)
        {
            IGridViewColumn gridViewColumn = column as IGridViewColumn;
            if (gridViewColumn != null && gridViewColumn.MaxWidth > 0 && autoSizeColumnsMode == GridViewAutoSizeColumnsMode.Fill)
            {
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                column.Width = gridViewColumn.MaxWidth;
            }
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            ApplyMaxWidth(e.Column);
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
            GridViewCellCancelEventHandler handler = CellBeginEdit;
            if (handler != null && !e.Cancel)
            {
                GridViewCellCancelEventArgs args = new GridViewCellCancelEventArgs(e.RowIndex, e.ColumnIndex);
                handler(this, args);
                e.Cancel = args.Cancel;
            }
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            GridViewCellEventHandler handler = CellDoubleClick;
            if (handler != null && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                handler(this, new GridViewCellEventArgs(RowInfo(e.RowIndex), Columns[e.ColumnIndex]));
            }
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            // A value the cell cannot show is left as it is instead of opening an error dialog.
            e.ThrowException = false;
            base.OnDataError(false, e);
        }
    }
}

// Stand-in replacement for the Telerik WinForms controls, written for this project on standard
// WinForms: drop-down list, multi-column combo box and the grid drop-down cell editor.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI.Data
{
    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);

    /// <summary>
    /// Carries no data in this stub, whereas Telerik's arguments give the new position, so handlers
    /// here read SelectedIndex instead.
    /// </summary>
    public class PositionChangedEventArgs : EventArgs
    {
    }
}

namespace Telerik.WinControls.UI
{
    public enum SizingMode
    {
        None,
        UpDownAndRightBottom
    }

    /// <summary>One entry of a drop-down list: its text, its value and the bound object it shows.</summary>
    public class RadListDataItem
    {
        public RadListDataItem()
        {
        }

        public RadListDataItem(string text, object value)
        {
            Text = text;
            Value = value;
        }

        internal RadListDataItem(string text, object value, object dataBoundItem)
            : this(text, value)
        {
            DataBoundItem = dataBoundItem;
        }

        public string Text { get; set; }
        public object Value { get; set; }
        public object DataBoundItem { get; private set; }

        public override string ToString()
        {
            return Text ?? string.Empty;
        }
    }

    /// <summary>
    /// Combo box with a drop-down list. SelectedValue is the ValueMember of the selected entry (the
    /// entry itself without ValueMember), SelectedItem wraps the selected entry, and
    /// SelectedIndexChanged and SelectedValueChanged are raised only when selection or value change.
    /// </summary>
    public class RadDropDownList : ComboBox, ISupportInitialize
    {
        private int lastIndex = -1;
        private object lastValue;
        private bool suppressEvents;
        private IBindingList boundList;

        public new event PositionChangedEventHandler SelectedIndexChanged;
        public new event EventHandler SelectedValueChanged;

        public RadDropDownList()
        {
            FormattingEnabled = true;
        }

        /// <summary>An entry whose display property is still empty shows empty, not as its type name.</summary>
        protected override void OnFormat(ListControlConvertEventArgs e)
        {
            base.OnFormat(e);
            if (!string.IsNullOrEmpty(DisplayMember) && (e.Value == null || e.Value == e.ListItem))
            {
                e.Value = string.Empty;
            }
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            if (boundList != null)
            {
                boundList.ListChanged -= BoundList_ListChanged;
            }
            boundList = DataSource as IBindingList;
            if (boundList != null)
            {
                boundList.ListChanged += BoundList_ListChanged;
            }
        }

        /// <summary>The combo box keeps the shown text of the selected entry; a renamed entry shows its new text.</summary>
        private void BoundList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex == SelectedIndex)
            {
                string text = GetItemText(Items[e.NewIndex]);
                if (FindStringExact(text) == e.NewIndex)
                {
                    Text = text;
                }
            }
        }

        public new RadDropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown; }
            set { base.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        /// <summary>Text meant for an empty selection; kept only.</summary>
        public string NullText { get; set; }

        /// <summary>
        /// When the entries are not RadListDataItem objects, each read builds a new wrapper around
        /// the selected entry, so two reads never return the same object, unlike Telerik, where the
        /// list keeps its items.
        /// </summary>
        public new RadListDataItem SelectedItem
        {
            get
            {
                int index = SelectedIndex;
                if (index < 0 || index >= Items.Count)
                {
                    return null;
                }
                object item = Items[index];
                return item as RadListDataItem ?? new RadListDataItem(GetItemText(item), ValueOf(item), item);
            }
        }

        public new object SelectedValue
        {
            get
            {
                int index = SelectedIndex;
                return index < 0 || index >= Items.Count ? null : ValueOf(Items[index]);
            }
            set
            {
                int found = -1;
                if (value != null)
                {
                    for (int i = 0; i < Items.Count; i++)
                    {
                        if (value.Equals(ValueOf(Items[i])))
                        {
                            found = i;
                            break;
                        }
                    }
                }
                // A bound list may move to its first entry when cleared once, so clearing is repeated;
                // the change events are raised once afterwards.
                suppressEvents = true;
                try
                {
                    SelectedIndex = found;
                    if (found == -1 && SelectedIndex != -1)
                    {
                        SelectedIndex = -1;
                    }
                }
                finally
                {
                    suppressEvents = false;
                }
                RaiseSelectionEvents();
            }
        }

        /// <summary>Reads the bound list again, for example after entries were added to it.</summary>
        public void Rebind()
        {
            if (DataManager != null)
            {
                DataManager.Refresh();
            }
        }

        private object ValueOf(object item)
        {
            RadListDataItem dataItem = item as RadListDataItem;
            if (dataItem != null)
            {
                return dataItem.Value;
            }
            if (string.IsNullOrEmpty(ValueMember) || item == null)
            {
                return item;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(ValueMember, true);
            return property != null ? property.GetValue(item) : null;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!suppressEvents)
            {
                RaiseSelectionEvents();
            }
        }

        private void RaiseSelectionEvents()
        {
            int index = SelectedIndex;
            object value = SelectedValue;
            if (index != lastIndex)
            {
                lastIndex = index;
                PositionChangedEventHandler indexHandler = SelectedIndexChanged;
                if (indexHandler != null)
                {
                    indexHandler(this, new PositionChangedEventArgs());
                }
            }
            if (!Equals(value, lastValue))
            {
                lastValue = value;
                EventHandler valueHandler = SelectedValueChanged;
                if (valueHandler != null)
                {
                    valueHandler(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Both do nothing in this stub, whereas Telerik's controls hold back layout and updates
        /// between BeginInit and EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Settings of the multi-column combo box and its drop-down.</summary>
    public class RadMultiColumnComboBoxElement : RadElement
    {
        private readonly RadMultiColumnComboBox owner;

        internal RadMultiColumnComboBoxElement(RadMultiColumnComboBox owner)
        {
            this.owner = owner;
        }

        public RadGridView EditorControl
        {
            get { return owner.EditorControl; }
        }

        public DataGridViewColumnCollection Columns
        {
            get { return owner.EditorControl.Columns; }
        }

        /// <summary>
        /// Only stored in this stub: the drop-down shows no sizing grip and never reads this value,
        /// unlike Telerik, whose UpDownAndRightBottom mode lets the user drag the drop-down larger.
        /// </summary>
        public SizingMode DropDownSizingMode { get; set; }
        public Size DropDownMinSize { get; set; }

        /// <summary>Kept only; the list itself selects by the typed first letters.</summary>
        public AutoCompleteMode AutoCompleteMode { get; set; }
    }

    /// <summary>
    /// Combo box whose drop-down shows one column per column of EditorControl (bound by field name).
    /// SelectedItem is the selected row; its DataBoundItem is the bound object.
    /// </summary>
    public class RadMultiColumnComboBox : ComboBox, ISupportInitialize
    {
        private readonly RadGridView editorControl = new RadGridView();
        private readonly RadMultiColumnComboBoxElement element;

        public RadMultiColumnComboBox()
        {
            element = new RadMultiColumnComboBoxElement(this);
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>Holds the columns and settings of the drop-down; it is not shown itself.</summary>
        public RadGridView EditorControl
        {
            get { return editorControl; }
        }

        public RadMultiColumnComboBoxElement MultiColumnComboBoxElement
        {
            get { return element; }
        }

        public bool AutoSizeDropDownToBestFit { get; set; }

        public new RadDropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown; }
            set { base.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        /// <summary>
        /// Each read builds a new row object around the selected entry, whereas in Telerik it is a
        /// row of the grid itself, so the same object comes back on every read.
        /// </summary>
        public new object SelectedItem
        {
            get
            {
                int index = SelectedIndex;
                return index < 0 || index >= Items.Count ? null : new GridViewDataRowInfo(Items[index]);
            }
        }

        protected override void OnDropDown(EventArgs e)
        {
            int width = Math.Max(Width, element.DropDownMinSize.Width);
            if (AutoSizeDropDownToBestFit)
            {
                int best = 0;
                using (Graphics graphics = CreateGraphics())
                {
                    foreach (object item in Items)
                    {
                        int rowWidth = 0;
                        foreach (string text in CellTexts(item))
                        {
                            rowWidth += TextRenderer.MeasureText(graphics, text, Font).Width + 8;
                        }
                        best = Math.Max(best, rowWidth);
                    }
                }
                width = Math.Max(width, best + SystemInformation.VerticalScrollBarWidth);
            }
            DropDownWidth = width;
            if (element.DropDownMinSize.Height > DropDownHeight)
            {
                DropDownHeight = element.DropDownMinSize.Height;
            }
            base.OnDropDown(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                object item = Items[e.Index];
                Color color = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor;
                string[] texts = (e.State & DrawItemState.ComboBoxEdit) != 0 ? new string[0] : CellTexts(item);
                if (texts.Length == 0)
                {
                    texts = new[] { GetItemText(item) };
                }
                int columnWidth = e.Bounds.Width / texts.Length;
                for (int i = 0; i < texts.Length; i++)
                {
                    Rectangle cell = new Rectangle(e.Bounds.X + i * columnWidth + 2, e.Bounds.Y, columnWidth - 4, e.Bounds.Height);
                    TextRenderer.DrawText(e.Graphics, texts[i], Font, cell, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        private string[] CellTexts(object item)
        {
            DataGridViewColumnCollection columns = editorControl.Columns;
            string[] texts = new string[columns.Count];
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
            for (int i = 0; i < columns.Count; i++)
            {
                PropertyDescriptor property = properties.Find(columns[i].DataPropertyName, true);
                object value = property != null ? property.GetValue(item) : null;
                texts[i] = value != null ? value.ToString() : string.Empty;
            }
            return texts;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Editor of a drop-down grid cell.</summary>
    public class RadDropDownListEditor : DataGridViewComboBoxEditingControl
    {
    }
}

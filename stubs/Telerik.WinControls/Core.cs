// Stand-in replacement for the Telerik WinForms controls, written for this project on standard
// WinForms: shared element types, enums, the message box and the theme service.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility
    {
        Visible,
        Hidden,
        Collapsed
    }

    public enum RadDropDownStyle
    {
        DropDown,
        DropDownList
    }

    public enum RadMessageIcon
    {
        None,
        Info,
        Question,
        Exclamation,
        Error
    }

    /// <summary>Base of the appearance elements a control exposes; they only keep their values.</summary>
    public class RadElement
    {
    }

    public class RootRadElement : RadElement
    {
        public bool ApplyShapeToControl { get; set; }
    }

    /// <summary>A menu entry; it is a standard menu item so it can sit in any menu strip.</summary>
    public class RadItem : ToolStripMenuItem
    {
        public ElementVisibility Visibility
        {
            get { return DisplayedItem.Available ? ElementVisibility.Visible : ElementVisibility.Collapsed; }
            set { DisplayedItem.Available = value == ElementVisibility.Visible; }
        }

        /// <summary>The item that is put into the menu for this entry.</summary>
        internal virtual ToolStripItem DisplayedItem
        {
            get { return this; }
        }
    }

    /// <summary>The entries of a menu or menu item.</summary>
    public class RadItemOwnerCollection
    {
        private readonly ToolStripItemCollection items;

        internal RadItemOwnerCollection(ToolStripItemCollection items)
        {
            this.items = items;
        }

        public void Add(RadItem item)
        {
            items.Add(item.DisplayedItem);
        }

        public void AddRange(RadItem[] newItems)
        {
            foreach (RadItem item in newItems)
            {
                Add(item);
            }
        }
    }

    public static class RadMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
        {
            return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton)
        {
            MessageBoxIcon boxIcon = MessageBoxIcon.None;
            switch (icon)
            {
                case RadMessageIcon.Info: boxIcon = MessageBoxIcon.Information; break;
                case RadMessageIcon.Question: boxIcon = MessageBoxIcon.Question; break;
                case RadMessageIcon.Exclamation: boxIcon = MessageBoxIcon.Exclamation; break;
                case RadMessageIcon.Error: boxIcon = MessageBoxIcon.Error; break;
            }
            return MessageBox.Show(text, caption, buttons, boxIcon, defaultButton);
        }
    }

    /// <summary>Keeps the theme settings; the standard controls are drawn by the system, so themes change nothing.</summary>
    public static class ThemeResolutionService
    {
        public static string ApplicationThemeName { get; set; }

        public static bool LoadPackageResource(string resourcePath)
        {
            return false;
        }
    }
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState
    {
        Off,
        On,
        Indeterminate
    }
}

namespace Telerik.WinControls.Data
{
    public enum FilterOperator
    {
        None,
        StartsWith
    }

    public class FilterDescriptor
    {
        public FilterDescriptor(string propertyName, FilterOperator filterOperator, object value)
        {
            PropertyName = propertyName;
            Operator = filterOperator;
            Value = value;
        }

        public string PropertyName { get; set; }
        public FilterOperator Operator { get; set; }
        public object Value { get; set; }
    }

    public class FilterDescriptorCollection : Collection<FilterDescriptor>
    {
    }
}

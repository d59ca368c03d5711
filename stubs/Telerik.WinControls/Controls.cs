// Stand-in replacement for the Telerik WinForms controls, written for this project on standard
// WinForms: form, buttons, labels, text and number editors, check and radio buttons, date picker,
// panels, waiting bar and menu.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public enum MaskType
    {
        None,
        Numeric,
        EMail
    }

    public class RadForm : Form, ISupportInitialize
    {
        private readonly RootRadElement rootElement = new RootRadElement();

        /// <summary>
        /// ThemeName is only stored here and changes nothing on screen, unlike Telerik, where
        /// setting it applies the named theme to the form.
        /// </summary>
        public string ThemeName { get; set; }

        public RootRadElement RootElement
        {
            get { return rootElement; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadButton : Button, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadLabel : Label, ISupportInitialize
    {
        public RadLabel()
        {
            AutoSize = true;
        }

        /// <summary>Text starting with "&lt;html&gt;" uses Telerik's formatting tags; they are dropped here, the plain text is shown.</summary>
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value != null && value.StartsWith("<html>") ? System.Text.RegularExpressions.Regex.Replace(value, "<[^>]*>", "") : value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadTextBoxControl : TextBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// Text box that checks its input by MaskType: Numeric accepts only a number and shows it in the
    /// Mask number format (for example "n2") when left; EMail shows an invalid address in red.
    /// </summary>
    public class RadMaskedEditBox : TextBox, ISupportInitialize
    {
        private static readonly Regex EMailPattern = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

        public MaskType MaskType { get; set; }
        public string Mask { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (MaskType == MaskType.Numeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                NumberFormatInfo format = CultureInfo.CurrentCulture.NumberFormat;
                string key = e.KeyChar.ToString();
                if (key != format.NumberDecimalSeparator && key != format.NumberGroupSeparator && key != format.NegativeSign)
                {
                    e.Handled = true;
                }
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (MaskType == MaskType.EMail)
            {
                ForeColor = Text.Length == 0 || EMailPattern.IsMatch(Text) ? SystemColors.WindowText : Color.Red;
            }
            base.OnTextChanged(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            decimal number;
            if (MaskType == MaskType.Numeric && decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out number))
            {
                Text = number.ToString(string.IsNullOrEmpty(Mask) ? "G" : Mask, CultureInfo.CurrentCulture);
            }
            base.OnValidating(e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadSpinEditor : NumericUpDown
    {
        /// <summary>Takes a typed number that was not yet committed (Mono commits it only on Tab or Enter).</summary>
        public new decimal Value
        {
            get { ValidateEditText(); return base.Value; }
            set { base.Value = value; }
        }
    }

    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        public RadCheckBox()
        {
            AutoSize = true;
        }

        public ToggleState ToggleState
        {
            get { return ToToggleState(CheckState); }
            set { CheckState = ToCheckState(value); }
        }

        public bool IsThreeState
        {
            get { return ThreeState; }
            set { ThreeState = value; }
        }

        internal static ToggleState ToToggleState(CheckState state)
        {
            return state == CheckState.Checked ? ToggleState.On : state == CheckState.Unchecked ? ToggleState.Off : ToggleState.Indeterminate;
        }

        internal static CheckState ToCheckState(ToggleState state)
        {
            return state == ToggleState.On ? CheckState.Checked : state == ToggleState.Off ? CheckState.Unchecked : CheckState.Indeterminate;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadRadioButton : RadioButton, ISupportInitialize
    {
        public RadRadioButton()
        {
            AutoSize = true;
        }

        public CheckState CheckState
        {
            get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value == CheckState.Checked; }
        }

        public ToggleState ToggleState
        {
            get { return Checked ? ToggleState.On : ToggleState.Off; }
            set { Checked = value == ToggleState.On; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Date picker; a date text it cannot read (for example one written for another language) is ignored.</summary>
    public class RadDateTimePicker : DateTimePicker, ISupportInitialize
    {
        public override string Text
        {
            get { return base.Text; }
            set
            {
                DateTime date;
                if (DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                    || DateTime.TryParse(value, CultureInfo.GetCultureInfo("de-DE"), DateTimeStyles.None, out date))
                {
                    Value = date;
                }
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        public string HeaderText
        {
            get { return Text; }
            set { Text = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Progress bar that runs as a marquee while waiting; with ShowText its Text is drawn on it.</summary>
    public class RadWaitingBar : ProgressBar, ISupportInitialize
    {
        private const int WmPaint = 0x000F;

        public bool ShowText { get; set; }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WmPaint && ShowText && !string.IsNullOrEmpty(Text))
            {
                using (Graphics graphics = CreateGraphics())
                {
                    TextRenderer.DrawText(graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
        }

        public void StartWaiting()
        {
            MarqueeAnimationSpeed = 30;
            Style = ProgressBarStyle.Marquee;
        }

        public void StopWaiting()
        {
            Style = ProgressBarStyle.Blocks;
            Value = Minimum;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// Menu bar: a menu strip filling this control. Other controls added to it (for example a small
    /// status icon) stay on top of the strip.
    /// </summary>
    public class RadMenu : Control, ISupportInitialize
    {
        private readonly MenuStrip menuStrip;

        public RadMenu()
        {
            menuStrip = new MenuStrip();
            menuStrip.Dock = DockStyle.Fill;
            menuStrip.Padding = new Padding(0);
            Controls.Add(menuStrip);
        }

        public RadItemOwnerCollection Items
        {
            get { return new RadItemOwnerCollection(menuStrip.Items); }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != menuStrip)
            {
                e.Control.BringToFront();
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadMenuItem : RadItem
    {
        public RadItemOwnerCollection Items
        {
            get { return new RadItemOwnerCollection(DropDownItems); }
        }

        public bool IsChecked
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public ToggleState ToggleState
        {
            get { return RadCheckBox.ToToggleState(CheckState); }
            set { CheckState = RadCheckBox.ToCheckState(value); }
        }
    }

    /// <summary>A line between menu entries; the menu shows a standard separator for it.</summary>
    public class RadMenuSeparatorItem : RadItem
    {
        private readonly ToolStripSeparator separator = new ToolStripSeparator();

        internal override ToolStripItem DisplayedItem
        {
            get { return separator; }
        }
    }
}

// Stand-in for the DevComponents number and IP editors (namespace DevComponents.Editors), see
// DotNetBar.cs: an IntegerInput and a DoubleInput are NumericUpDowns, an IpAddressInput a TextBox.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    /// <summary>
    /// A button of an editor (free-text entry, custom button).
    /// </summary>
    public class InputButtonSettings
    {
        private bool visible;

        internal event Action VisibleChanged;

        public bool Checked { get; set; }
        public eShortcut Shortcut { get; set; }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; VisibleChanged?.Invoke(); }
        }
    }

    /// <summary>
    /// What the number editors share: a NumericUpDown with the editors' settings.
    /// </summary>
    public abstract class NumericInputBase : NumericUpDown, VisualControlBase
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        public bool ShowUpDown { get; set; }
        public bool AllowEmptyState { get; set; }
        public bool FreeTextEntryMode { get; set; }
        public virtual string DisplayFormat { get; set; }
    }

    /// <summary>
    /// A whole number between MinValue and MaxValue; a value outside is clamped.
    /// </summary>
    public class IntegerInput : NumericInputBase
    {
        public IntegerInput()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
        }

        public new int Value
        {
            get { return (int)base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public int MinValue
        {
            get { return (int)Minimum; }
            set { Minimum = value; }
        }

        public int MaxValue
        {
            get { return (int)Maximum; }
            set { Maximum = value; }
        }

        public new int Increment
        {
            get { return (int)base.Increment; }
            set { base.Increment = value; }
        }
    }

    /// <summary>
    /// A number between MinValue and MaxValue, shown with DisplayFormat's decimals; a value outside
    /// is clamped.
    /// </summary>
    public class DoubleInput : NumericInputBase
    {
        private string format;

        public DoubleInput()
        {
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
            DecimalPlaces = 2;
        }

        public override string DisplayFormat
        {
            get { return format; }
            set
            {
                format = value;
                int point = value == null ? -1 : value.IndexOf('.');
                DecimalPlaces = point < 0 ? 0 : value.Length - point - 1;
            }
        }

        public new double Value
        {
            get { return (double)base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, (decimal)value)); }
        }

        public double MinValue
        {
            get { return (double)Minimum; }
            set { Minimum = (decimal)value; }
        }

        public double MaxValue
        {
            get { return (double)Maximum; }
            set { Maximum = (decimal)value; }
        }

        public new double Increment
        {
            get { return (double)base.Increment; }
            set { base.Increment = (decimal)value; }
        }
    }

    /// <summary>
    /// An IP address typed as text; Value is the address, or null while the text is not one (four
    /// numbers from 0 to 255 with dots between).
    /// </summary>
    public class IpAddressInput : TextBox, VisualControlBase, ISupportInitialize
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        public eDotNetBarStyle Style { get; set; }
        public bool AutoOverwrite { get; set; }
        public bool AllowEmptyState { get; set; }
        public bool FreeTextEntryMode { get; set; }

        public string Value
        {
            get { return IsAddress(Text) ? Text : null; }
            set { Text = value ?? ""; }
        }

        private static bool IsAddress(string text)
        {
            string[] parts = text.Split('.');
            byte part;
            return parts.Length == 4 && Array.TrueForAll(parts, p => p.Length > 0 && p.Length <= 3 && char.IsDigit(p[0]) && byte.TryParse(p, out part));
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

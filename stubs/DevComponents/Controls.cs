// Stand-in for the DevComponents DotNetBar controls of namespace DevComponents.DotNetBar.Controls
// (see DotNetBar.cs): thin subclasses of the WinForms controls, only the members the callers use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// A check box; in the radio-button style, checking one unchecks the others of its parent.
    /// CheckValue is "Y" (checked) or "N".
    /// </summary>
    public class CheckBoxX : CheckBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public eCheckBoxStyle CheckBoxStyle { get; set; }

        public object CheckValue
        {
            get { return Checked ? "Y" : "N"; }
            set { Checked = "Y".Equals(value); }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && CheckBoxStyle == eCheckBoxStyle.RadioButton && Parent != null)
                foreach (Control other in Parent.Controls)
                    if (other != this && other is CheckBoxX box && box.CheckBoxStyle == eCheckBoxStyle.RadioButton)
                        box.Checked = false;
            base.OnCheckedChanged(e);
        }

        /// <summary>
        /// A radio button stays checked when clicked again.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (CheckBoxStyle == eCheckBoxStyle.RadioButton && Checked)
                return;
            base.OnClick(e);
        }
    }

    /// <summary>
    /// A drop-down list; owner-drawn (as the designers set it) it draws its items' texts itself.
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    /// <summary>
    /// A text box; with ButtonCustom visible it shows a small button at its right end that raises
    /// ButtonCustomClick.
    /// </summary>
    public class TextBoxX : TextBox
    {
        private readonly Button custom = new Button { Text = "...", Dock = DockStyle.Right, Width = 22, Visible = false, Cursor = Cursors.Default };

        public TextBoxX()
        {
            Controls.Add(custom);
            custom.Click += (sender, e) => ButtonCustomClick?.Invoke(this, e);
            ButtonCustom.VisibleChanged += () => custom.Visible = ButtonCustom.Visible;
        }

        public ElementStyle Border { get; } = new ElementStyle();
        public Editors.InputButtonSettings ButtonCustom { get; } = new Editors.InputButtonSettings();
        public event EventHandler ButtonCustomClick;
    }

    public class GroupPanel : GroupBox
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool DrawTitleBox { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }

    /// <summary>
    /// A track bar (0 to 100 unless set); ValueChanging may refuse a value the user moves it to (it goes back).
    /// </summary>
    public class Slider : TrackBar
    {
        private int accepted;
        private bool asking;
        private int shown;

        public Slider()
        {
            AutoSize = false;
            TickStyle = TickStyle.None;
            Maximum = 100;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Mono's TrackBar raises ValueChanged without calling OnValueChanged.
            base.ValueChanged += delegate { OnValueChanged(EventArgs.Empty); };
        }

        /// <summary>
        /// Raised once a change is taken (ValueChanging did not cancel it).
        /// </summary>
        public new event EventHandler ValueChanged;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public int LabelWidth { get; set; }
        public event CancelIntValueEventHandler ValueChanging;

        public int Step
        {
            get { return SmallChange; }
            set { SmallChange = value; }
        }

        /// <summary>
        /// While ValueChanging is raised, the value before the change (NewValue is the new one),
        /// or what the handler sets. A value past either end is taken as that end. A value set
        /// here is taken as it is: ValueChanging is for the user's own moves.
        /// </summary>
        public new int Value
        {
            get { return asking ? shown : base.Value; }
            set
            {
                accepted = shown = Math.Max(Minimum, Math.Min(Maximum, value));
                base.Value = shown;
            }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            if (base.Value != accepted && ValueChanging != null)
            {
                CancelIntValueEventArgs changing = new CancelIntValueEventArgs { NewValue = base.Value };
                shown = accepted;
                asking = true;
                try
                {
                    ValueChanging(this, changing);
                }
                finally
                {
                    asking = false;
                }
                if (changing.Cancel)
                {
                    Value = accepted;
                    return;
                }
            }
            accepted = Value;
            ValueChanged?.Invoke(this, e);
        }
    }

    /// <summary>
    /// An on/off button: Value is its state, its text OnText or OffText.
    /// </summary>
    public class SwitchButton : CheckBox
    {
        private string onText = "ON", offText = "OFF";

        public SwitchButton()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            Text = offText;
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public event EventHandler ValueChanged;

        public bool Value
        {
            get { return Checked; }
            set { Checked = value; }
        }

        /// <summary>
        /// "Y" when on, "N" when off.
        /// </summary>
        public object ValueObject
        {
            get { return Value ? "Y" : "N"; }
            set { Value = Equals(value, "Y"); }
        }

        public string OnText
        {
            get { return onText; }
            set { onText = value; Text = Checked ? onText : offText; }
        }

        public string OffText
        {
            get { return offText; }
            set { offText = value; Text = Checked ? onText : offText; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            Text = Checked ? onText : offText;
            ValueChanged?.Invoke(this, e);
        }
    }

    public class ProgressBarX : ProgressBar
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eProgressBarItemColor ColorTable { get; set; }
        public bool TextVisible { get; set; }
    }

    public class RichTextBoxEx : RichTextBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }
}

using System.Drawing;
using System.Windows.Forms;
using LanguageLib;

namespace CyveLio
{
    /// <summary>
    /// Asks for one number between MinValue and MaxValue. OK hands it to SetValueHandler (and
    /// closes the window if ButtonOkCloseForm); a window closed without it calls
    /// CancelSetValueHandler. Shown modally (one value) or modelessly (applied as often as OK is
    /// pressed).
    /// </summary>
    public class SetPercentForm : Form
    {
        private readonly Label lblTitle = new Label { Name = "lblTitle", Location = new Point(12, 12), Size = new Size(236, 20) };
        private readonly TextBox txtValue = new TextBox { Name = "txtValue", Location = new Point(12, 36), Size = new Size(236, 21) };
        private double defaultValue;

        public SetValueDelegate SetValueHandler;
        public CancelSetValueDelgate CancelSetValueHandler;

        public double MaxValue { get; set; }
        public double MinValue { get; set; }
        public bool ButtonOkCloseForm { get; set; }

        /// <summary>
        /// The value the input starts with.
        /// </summary>
        public double DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; txtValue.Text = value.ToString(); }
        }

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        /// <param name="path">The plug-in folder, whose Language folder holds the texts.</param>
        public SetPercentForm(string path)
        {
            Name = "SetPercentForm";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(260, 100);
            Button btnOk = new Button { Name = "btnOk", Text = "确定", Location = new Point(92, 66) };
            Button btnCancel = new Button { Name = "btnCancel", Text = "取消", Location = new Point(173, 66), DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            btnCancel.Click += (sender, e) => Close();
            Controls.AddRange(new Control[] { lblTitle, txtValue, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            MultiLanguage.GetNames(this, MultiLanguage.ReadDefaultLanguage(), path + "\\Language");
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            double value;
            if (!double.TryParse(txtValue.Text, out value) || value < MinValue || value > MaxValue)
            {
                MessageBox.Show(this, string.Format(MultiLanguage.GetNames(Name, "请输入{0}到{1}之间的数值"), MinValue, MaxValue));
                return;
            }
            if (SetValueHandler != null) SetValueHandler(value);
            if (ButtonOkCloseForm)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK && CancelSetValueHandler != null) CancelSetValueHandler();
            base.OnFormClosed(e);
        }
    }
}

using System.Drawing;
using System.Windows.Forms;
using LanguageLib;

namespace FullScrOper_54_V3
{
    /// <summary>
    /// Shows whether a read back (after a command) succeeded, while it is open.
    /// </summary>
    public class ReadBackForm : Form
    {
        private readonly Label result = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public ReadBackForm()
        {
            Name = "ReadBackForm";
            Text = MultiLanguage.GetNames(Name, "ReadBackForm");
            ClientSize = new Size(260, 60);
            Controls.Add(result);
        }

        public bool IsVisible
        {
            get { return Visible; }
        }

        public void ReadBack(bool status, bool isStop)
        {
            result.Text = MultiLanguage.GetNames(Name, isStop ? "stopped" : status ? "Success" : "Failed");
        }
    }
}

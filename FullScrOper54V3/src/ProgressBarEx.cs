/*
 * Extends the toolkit progress bar with Tag1, a second untyped slot alongside Tag.
 */
using System.Windows.Forms;
using TVComm;
namespace FullScrOper_54_V3
{
    public partial class ProgressBarEx : DevComponents.DotNetBar.Controls.ProgressBarX
    {
        private object ok;
        public ProgressBarEx()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Simply stores and returns the backing field ok.
        /// </summary>
        public object Tag1
        {
            get { return ok; }
            set { ok = value; }
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using LanguageLib;
using LorsaBex;

namespace CyveLio
{
    /// <summary>
    /// The progress window of a device job: a text line, a bar and a Stop button. A worker thread
    /// has the owner open it modally (BeginInvoke of ShowProcessBar), drives it through Increase
    /// (invoked on the owner's thread) and closes it through CloseProgress from any thread.
    /// </summary>
    public class SendEdgDataProgress : Form
    {
        public delegate void IncreaseHandle(string txt, int percent, bool customText);
        public delegate void CloseHandler();
        public delegate void StopHandler();

        /// <summary>
        /// What Stop does; without it Stop asks the library to stop.
        /// </summary>
        public StopHandler StopCommand;

        private readonly calibration54Lib30 dll;
        private readonly Label lblText = new Label { Name = "lblText", Location = new Point(12, 12), Size = new Size(376, 36) };
        private readonly ProgressBar progressBar = new ProgressBar { Name = "progressBar", Location = new Point(12, 52), Size = new Size(376, 20) };

        /// <param name="path">The plug-in folder, whose Language folder holds the texts.</param>
        public SendEdgDataProgress(string path, calibration54Lib30 dll)
        {
            this.dll = dll;
            Name = "SendEdgDataProgress";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ClientSize = new Size(400, 112);
            Button btnStop = new Button { Name = "btnStop", Text = "停止", Location = new Point(313, 80) };
            btnStop.Click += (sender, e) =>
            {
                btnStop.Enabled = false;
                if (StopCommand != null) StopCommand();
                else dll.ManualStop();
            };
            Controls.AddRange(new Control[] { lblText, progressBar, btnStop });
            MultiLanguage.GetNames(this, MultiLanguage.ReadDefaultLanguage(), path + "\\Language");
        }

        /// <summary>
        /// Shows the text and the percent (0..100). customText marks a text the caller wrote
        /// itself rather than one the device reported; both are shown alike.
        /// </summary>
        public void Increase(string txt, int percent, bool customText)
        {
            if (IsDisposed) return;
            lblText.Text = txt;
            progressBar.Value = Math.Max(0, Math.Min(100, percent));
        }

        public void CloseProgress()
        {
            // Closed already (Stop closes it before the job ends).
            if (IsDisposed || !IsHandleCreated) return;
            if (InvokeRequired)
            {
                BeginInvoke(new CloseHandler(CloseProgress));
                return;
            }
            Close();
        }
    }
}

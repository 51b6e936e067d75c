using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TVComm
{
    /// <summary>
    /// Hidden window whose handle is given to the native library (tv_MonitorOn); each WinMsg it
    /// receives (WParam a value, LParam a pointer to text or zero) raises the owner's DataMonitor.
    /// </summary>
    public class MonitorFrm : Form
    {
        protected readonly TVOperBase owner;

        public MonitorFrm(TVOperBase owner)
        {
            this.owner = owner;
            ShowInTaskbar = false;
        }

        /// <summary>
        /// The text a message's LParam points to ("" for zero).
        /// </summary>
        internal static string Text(IntPtr lParam)
        {
            return lParam == IntPtr.Zero ? "" : Marshal.PtrToStringAnsi(lParam);
        }

        protected override void WndProc(ref Message m)
        {
            if (Enum.IsDefined(typeof(WinMsg), m.Msg))
                owner.LoadDataReceiveEvent((WinMsg)m.Msg, m.WParam.ToString(), Text(m.LParam));
            else
                base.WndProc(ref m);
        }
    }
}

using System;
using System.Windows.Forms;
using TVComm.Tools;

namespace TVComm
{
    /// <summary>
    /// Hidden window whose handle is given to the native library (tv_MonitorProgressOn); each
    /// ProgressMsg it receives (WParam the percent, LParam a pointer to text or zero) raises the
    /// owner's ProgressMonitor, with the percent as number in arg.
    /// </summary>
    public class MonitorProgress : MonitorFrm
    {
        public MonitorProgress(TVOperBase owner) : base(owner)
        {
        }

        protected override void WndProc(ref Message m)
        {
            if (Enum.IsDefined(typeof(ProgressMsg), m.Msg))
                owner.LoadProgressMonitorEvent((ProgressMsg)m.Msg, m.WParam.ToString(), Text(m.LParam), m.WParam.ToInt32());
            else
                base.WndProc(ref m);
        }
    }
}

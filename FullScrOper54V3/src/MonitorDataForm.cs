/*
 * Shows the raw bytes that a player's device sends and receives, as reported through the command
 * object's monitor callback. The constructor opens the device if needed. Load subscribes to the
 * callback and turns monitoring on for the player's device number. FormClosed unsubscribes and
 * turns it off again.
 */
using System;
using System.Windows.Forms;
using TVComm;
using CustomizeExtention;
using System.Runtime.InteropServices;
using DevComponents.DotNetBar;

namespace FullScrOper_54_V3
{
    public partial class MonitorDataForm : Form
    {
        private MonitorCallBackByDevice monitorCallBack = null;
        private IPlayerCommand pCommand = null;
        private PlayerBase player;

        public MonitorDataForm() {
            InitializeComponent();
        }
        public MonitorDataForm(IPlayerCommand pCommand,PlayerBase player)
        {
            InitializeComponent();
            this.pCommand = pCommand;
            this.player = player;
            // An unused player is never opened, and a player whose communication is already open
            // is not reopened.
            if (player.IsUsed && player.CommunicationStatus == CommunicationStatus.Closed) {
                pCommand.OpenDevice(player as PlayerTW54);
            }
        }
        private void MonitorDataForm_Load(object sender, EventArgs e)
        {
            pCommand.MonitorDataEvent += new MonitorCallBackByDevice(pCommand_MonitorDataEvent);
            pCommand.OpenMonitorData(player.DevNumber);
           
        }

        /// <summary>
        /// The first len bytes at data are copied into a managed array before formatting; mode 0 is
        /// logged as sent data, and any other value as received data.
        /// </summary>
        void pCommand_MonitorDataEvent(int device, int mode, IntPtr data, int len)
        {
            lock (this) {
                // Calls are dropped while the player is unused or closed, and for any device
                // number other than this player's.
                if (!player.IsUsed || player.CommunicationStatus == CommunicationStatus.Closed) {
                    return;
                }
                if (device != player.DevNumber) {
                    return;
                }
                byte[] b = new byte[len];
                Marshal.Copy(data, b, 0, len);
                if (mode == 0) {
                    txtMonitorData.AppendText("发送数据:{0}\r\n".FormatWith(b.ToString(" ")));
                }
                else {
                    txtMonitorData.AppendText("收到数据:{0}\r\n".FormatWith(b.ToString(" ")));
                }
                
              // Scrolling to the caret keeps the newest appended line in view.
              txtMonitorData.ScrollToCaret();
            }
        }

        private void MonitorDataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A new delegate for the same method and instance compares equal to the one added in
            // Load, so this detaches that handler.
            pCommand.MonitorDataEvent -= new MonitorCallBackByDevice(pCommand_MonitorDataEvent);
            // When the unit is unused or closed, the monitor is not closed.
            if (!player.IsUsed || player.CommunicationStatus == CommunicationStatus.Closed) {
                return;
            }
            pCommand.CloseMonitorData(player.DevNumber);
        }

        private void btn_Click(object sender, EventArgs e)
        {
            this.txtMonitorData.Clear();
        }
    }
}

/*
 * Lets the user pick a .bin file and send it as an MCU update to the control's players. On load
 * the two button captions are localized, and the text box's custom button fills in the path from a
 * file dialog. The download button checks the busy flag, checks that a path is given and that the
 * file exists, and asks for confirmation. It then builds a command argument holding the unit
 * address and calls SetUpdateMCU. SetUpdateMCU raises the busy flag, hands the players to the
 * shared command object, and lowers the flag once every used player has reported. The stop button
 * works on that same command object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using TVComm.Tools;
using TVComm;
using CustomizeExtention;
using LanguageLib;

namespace FullScrOper_54_V3.PlayerFunctionControl
{
    /// <summary>
    /// 播放器MCU升级
    /// </summary>
    public partial class TW_MbUpdateMCU_0 : ControlBase
    {
        public TW_MbUpdateMCU_0()
        {
            InitializeComponent();
        }

        private void TW_FrontFPGA_0_Load(object sender, EventArgs e)
        {
            this.btnDownUnitFPGA.Text = MultiLanguage.GetNames(this.Name, "btnDownUnitFPGA");
            this.btnStop.Text = MultiLanguage.GetNames(this.Name, "btnStop");
        }

        private void txtUnitFpga_ButtonCustomClick(object sender, EventArgs e)
        {
            // The .bin pair comes first, so it is the default; the second pair lets any file be
            // chosen.
            openFileDlg.Filter = "*.bin|*.bin|*.*|*.*";
            System.Windows.Forms.DialogResult dlgResult = openFileDlg.ShowDialog(this);
            // On Cancel the path already in the text box is kept.
            if (dlgResult == System.Windows.Forms.DialogResult.Cancel)
                return;

            this.txtUnitFpga.Text = openFileDlg.FileName;
        }

        /// <summary>
        /// 主板MCU升级
        /// </summary>
        public void SetUpdateMCU(IList<PlayerBase> players, string szFile, TVComm.ProgressCallBackByDevice func, CommandArg cmdArg)
        {
            // The flag is raised before the command starts, so a second click is turned away by
            // the check in the download handler.
            IsBusy = true;
            ResetStatusControl();
            pCommand.Players = players;
            // Only the used players are sent to, and each of them completes once.
            int resolutionType = players.Count(p => p.IsUsed);
            // The first callback does nothing; only the second, per-player callback is handled.
            pCommand.UpdateMCUCommand(
                (arg) =>
                {
                },
                (arg) =>
                {
                    // The lock makes the decrement and the zero test one step across callbacks.
                    // With three used players the count goes 3, 2, 1, 0, and busy is cleared on
                    // the third report.
                    lock (this)
                    {
                        try
                        {
                            // If Data is not an OperationResult, the cast gives null and the
                            // resulting exception is swallowed. The finally block still counts
                            // that player, so the flag is still lowered.
                            OperationResult result = arg.Data as OperationResult;
                            PlayerBase obj = result.AppendData as PlayerBase;
                            if (result.Status)
                            {
                                // Both outcomes set progress to 100; only the message and the
                                // success flag differ.
                                SetPrograss(obj, MultiLanguage.GetNames(this.Name, "Success"), 100, true);
                            }
                            else
                            {
                                SetPrograss(obj, MultiLanguage.GetNames(this.Name, "Failed"), 100, false);
                            }
                        }
                        catch { }
                        finally { if (--resolutionType <= 0) IsBusy = false; }
                    }
                }, szFile, func, cmdArg);
        }

        private void btnDownUnitFPGA_Click(object sender, EventArgs e)
        {
            // Only one update runs at a time while the flag set in SetUpdateMCU is up.
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }

            if (string.IsNullOrEmpty(txtUnitFpga.Text))
            {
                MessageBoxEx.Show(this, MultiLanguage.GetNames(this.Name, "fpgaFilenotnull"), MultiLanguage.GetNames(this.Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Existence is checked only at click time.
            if (!System.IO.File.Exists(this.txtUnitFpga.Text))
            {
                MessageBoxEx.Show(this, MultiLanguage.GetNames(this.Name, "fpgaFileNotExist"), MultiLanguage.GetNames(this.Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            //提示是否确认下载
            DialogResult re = MessageBoxEx.Show(this, MultiLanguage.GetNames(this.Name, "reallydown").FormatWith("\r\n", this.txtUnitFpga.Text), "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (re == DialogResult.No)
            {
                return;
            }
            //调用接口进行MCU升级
            CommandArg arg = new CommandArg()
            {
                MbAddr = GetUnitAddr()
            };
            string szFile = txtUnitFpga.Text;
            SetUpdateMCU(Players, szFile, func, arg);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            this.pCommand.StopCommand();
            this.pCommand.IsStop = true;
        }

        private static ThreadProgressChangedHandler fn;//线程进度反馈


    }
}

/*
 * Shows and sets the output on/off state of the players held by this control. On load, the radio
 * buttons reflect the first player's stored status. Pressing Set writes 1 or 0 into every player's
 * data and sends that value with the unit address from GetUnitAddr. While it runs, each player's
 * progress shows 50 percent at sending, then 100 percent with success or failure.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TVComm;
using DevComponents.DotNetBar;
namespace FullScrOper_54_V3.PlayerFunctionControl
{
    public partial class TW_OutputOnOff_0 : ControlBase
    {
        public TW_OutputOnOff_0()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The designer sets Name to "TW_SignalOnOff_0", so the language lookups here use that
        /// name.
        /// </summary>
        private void TW_SignalOnOff_0_Load(object sender, EventArgs e)
        {
            rbOutputOpen.Text = LanguageLib.MultiLanguage.GetNames(Name, "rbOutputOpen");
            rbOutputClose.Text = LanguageLib.MultiLanguage.GetNames(Name, "rbOutputClose");
            btnOutputOpenCloseSet.Text = LanguageLib.MultiLanguage.GetNames(Name, "btnOutputOpenCloseSet");

            // 初始化当前状态(数据为1-打开 0-关闭, 与设置时写入的一致)
            if (Players != null && Players.Count > 0)
            {
                // Any value other than 1 shows as closed; with no players, the designer default of
                // open remains.
                if (Players[0].Data.OutputStatus == 1)
                {
                    rbOutputOpen.Checked = true;
                }
                else
                {
                    rbOutputClose.Checked = true;
                }
            }
        }

        #region 
        /// <summary>
        /// Busy is set before the command goes out and is cleared by the completion callback of the
        /// last player.
        /// </summary>
        private void SetOutputONOFF(byte value, CommandArg cmdArg)
        {
            IsBusy = true;
            ResetStatusControl();
            pCommand.Players = Players;
            // Only the used players are sent to, and each of them completes once.
            int playerCount = Players.Count(p => p.IsUsed);
            pCommand.SetOutputONOFFCommand(
                delegate(ThreadEventArgs arg)
                {
                    lock (this)
                    {
                        TVComm.Tools.OperationResult r = arg.Data as TVComm.Tools.OperationResult;
                        PlayerBase p = r.AppendData as PlayerBase;
                        SetPrograss(p, LanguageLib.MultiLanguage.GetNames(Name, "commandSending"), 50, true);
                    }
                },
                delegate(ThreadEventArgs arg)
                {
                    lock (this)
                    {
                        try
                        {
                            TVComm.Tools.OperationResult r = arg.Data as TVComm.Tools.OperationResult;
                            PlayerBase p = r.AppendData as PlayerBase;

                            if (r.Status)
                            {
                                SetPrograss(p, LanguageLib.MultiLanguage.GetNames(Name, "Success"), 100, true);
                            }
                            else
                            {
                                SetPrograss(p, LanguageLib.MultiLanguage.GetNames(Name, "Failed"), 100, false);
                            }


                            // Pre-decrement: with 2 used players, the first completion leaves 1
                            // and the second leaves 0, which clears busy.
                            if (--playerCount <= 0)
                                IsBusy = false;
                        }
                        catch (Exception e)
                        {
                            // A failed handler still counts as a completion, so busy can clear
                            // before the error is shown.
                            if (--playerCount <= 0)
                                IsBusy = false;
                            MessageBox.Show("error:" + e.Message);
                        }
                    }
                },
                value,
                cmdArg
            );
        }

        #endregion
        private void btnOutputOpenCloseSet_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }

            // The value is stored in every player before sending, so Load shows this choice even
            // before any device answers.
            int value = rbOutputOpen.Checked ? 1 : 0;
            foreach (PlayerBase p in Players)
            {
                p.Data.OutputStatus = value;
            }

            CommandArg cmdArg = new CommandArg() { MbAddr = GetUnitAddr() };
            SetOutputONOFF((byte)value, cmdArg);
        }
    }
}

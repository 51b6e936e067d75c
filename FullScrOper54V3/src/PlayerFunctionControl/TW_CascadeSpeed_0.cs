/*
 * Lets the user choose one of two cascade speed values and send it to the player units, showing
 * progress for each player. On load, the two radio buttons get their labels from the language
 * table and are preset from the first player's stored CascadeSpeed. The set button writes the
 * chosen value into every player's data, then calls SetCascadeSpeed, which issues the command
 * through pCommand. The shared IsBusy flag blocks another send until every used player has
 * reported completion.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PluginLib;
using TVComm.Tools;

namespace FullScrOper_54_V3.PlayerFunctionControl
{
    public partial class TW_CascadeSpeed_0 : ControlBase
    {
        public TW_CascadeSpeed_0()
        {
            InitializeComponent();
        }
        /// <summary>
        /// A stored CascadeSpeed of zero on the first player checks rbOpen, and any other value
        /// checks rbClose; with no players, the designer default (rbOpen checked) stays.
        /// </summary>
        private void TW_SignalOnOff_0_Load(object sender, EventArgs e)
        {
            this.rbOpen.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "rbOutputOpen");
            this.rbClose.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "rbOutputClose");
            this.btnOutputOpenCloseSet.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnOutputOpenCloseSet");
            if (Players != null && Players.Count > 0)
            {
                if (Players[0].Data.CascadeSpeed == 0)
                {
                    rbOpen.Checked = true;
                }
                else
                {
                    rbClose.Checked = true;
                }
            }
        }
        private void SetCascadeSpeed(byte value, CommandArg cmdArg)
        {
            IsBusy = true;
            ResetStatusControl();
            pCommand.Players = Players;

            // Only the used players are sent to, and each of them completes once.
            int selectPlayerCount = Players.Count(p => p.IsUsed);

            // Each player is shown at 50 percent while its command is sending, and at 100 with a
            // success or failure flag on completion; both callbacks lock on the control so that
            // their updates to the progress display and the shared countdown do not interleave.
            pCommand.SetCascadeSpeedCommand(new ThreadProgressChangedHandler(delegate(ThreadEventArgs arg)
            {
                lock (this)
                {
                    OperationResult or = arg.Data as OperationResult;
                    PlayerBase player = or.AppendData as PlayerBase;
                    SetPrograss(player, LanguageLib.MultiLanguage.GetNames(this.Name, "commandSending"), 50, true);
                }
            }), new ThreadProgaressCompleteHandler(delegate(ThreadEventArgs arg)
            {
                lock (this)
                {
                    try
                    {
                        OperationResult or = arg.Data as OperationResult;
                        PlayerBase player = or.AppendData as PlayerBase;
                        if (or.Status)
                        {
                            SetPrograss(player, LanguageLib.MultiLanguage.GetNames(this.Name, "Success"), 100, true);
                        }
                        else
                        {
                            SetPrograss(player, LanguageLib.MultiLanguage.GetNames(this.Name, "Failed"), 100, false);
                        }
                        // IsBusy clears only when the last used player completes; the catch path
                        // counts down too, so an exception for one player cannot leave the control
                        // busy.
                        if (--selectPlayerCount <= 0)
                            IsBusy = false;
                    }
                    catch (Exception err)
                    {
                        if (--selectPlayerCount <= 0)
                            IsBusy = false;
                        MessageBox.Show("error:" + err.Message);
                    }
                }
            }), value, cmdArg);
        }
        private void btnOutputOpenCloseSet_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
            }
            else
            {
                // rbOpen maps to 0 and rbClose to 1; for example, with rbClose checked, 1 is
                // stored and then sent as byte 1.
                int value = rbOpen.Checked == true ? 0 : 1;
                // Every player in Players gets the value, not only the used ones, so the preset in
                // the load handler reads it back from Players[0].
                foreach (PlayerBase ply in Players)
                {
                    ply.Data.CascadeSpeed = value;
                }
                CommandArg cmdArg = new CommandArg() { MbAddr = GetUnitAddr() };
                SetCascadeSpeed((byte)value, cmdArg);
            }
        }
    }
}

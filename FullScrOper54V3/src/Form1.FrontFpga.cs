/*
 * Downloads a front FPGA file and reads the firmware version back from the screen's entrance
 * players. The download handler checks its input and asks for confirmation, then passes the chosen
 * zone, the file path and MbAddr 0 to tv_WriteFPGACommand. The version read points pCommand at the
 * target players and draws each player's progress as replies arrive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using TVComm;
using TVComm.Tools;

using LanguageLib;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using PluginLib;
using CustomizeExtention;
using CommonLib;
using UnitInfo;

namespace FullScrOper_54_V3
{
    public partial class Form1
    {
        #region "FrontFpga"

        /// <summary>
        /// Checks run in a fixed order: busy, empty path, missing file, then a yes/no confirmation.
        /// Each failure returns before anything is sent. The zone is cbfrontzone's selected value
        /// parsed as an int, so a non-numeric value throws FormatException.
        /// </summary>
        private void btnfrontfpgadown_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }
            if (String.IsNullOrEmpty(txtfrontfpga.Text))
            {
                MessageBoxEx.Show(this, MultiLanguage.GetNames(base.Name, "fpgaFilenotnull"), 
                    MultiLanguage.GetNames(base.Name, "tips"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!File.Exists(txtfrontfpga.Text))
            {
                MessageBoxEx.Show(this, MultiLanguage.GetNames(base.Name, "fpgaFileNotExist"), 
                    MultiLanguage.GetNames(base.Name, "tips"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DialogResult dlgResult = MessageBoxEx.Show(this, 
                String.Format(MultiLanguage.GetNames(base.Name, "suredonwfile"), txtfrontfpga.Text),
                "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (dlgResult == DialogResult.No)
                return;

            int nZone = int.Parse(cbfrontzone.SelectedValue.ToString());

            var cmdArg = new CommandArg();

            cmdArg = new CommandArg()
            {
                MbAddr = 0
            };
            tv_WriteFPGACommand(nZone, txtfrontfpga.Text, cmdArg);
        }

        /// <summary>
        /// Marks the form busy and disables zoom only when players is non-empty. pCommand.Players
        /// is the target list, while AllPlayers holds the whole screen. Each reply is an
        /// OperationResult whose AppendData is the player it concerns; that player's percent is
        /// stored and drawn. The second callback redraws overall progress against
        /// Scr.Players.Count, and both callbacks lock the form so their drawing does not
        /// interleave.
        /// </summary>
        private void GetFrontFPGAVersion(IList<PlayerBase> players, CommandArg cmdArg)
        {
            if (players.Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }

            ResetStatusControl();

            int curPlayerIndex = 0;            
            pCommand.Players = players;
            pCommand.AllPlayers = Scr.Players;

            int nTotal = players.Count;  
            
            pCommand.GetFirmwareVersionCommand((arg) =>
            {
                lock (this)
                {
                    OperationResult oRes = arg.Data as OperationResult;

                    PlayerBase curPlayer = oRes.AppendData as PlayerBase;

                    curPlayer.ProgressPercent = arg.Percent;
                    curPlayer.CommandStatus = true;
                    CreateProgressPercent(curPlayer, playerDraw.CreateGraphics(),
                        MultiLanguage.GetNames(base.Name, "commandSending"));
                }
            }, (arg) => 
            {
                lock (this)
                {
                    ShowProgressPercent(playerDraw.CreateGraphics(), Scr.Players.Count, curPlayerIndex);
                }
            }, cmdArg, new ThreadEventArgs()
            {
                MainPlayer = players,
                IsBroadcastCommand = false
            }, true);
        }

        /// <summary>
        /// Reads the version from every entrance player of the screen, addressed with MbAddr 0.
        /// </summary>
        private void btnfrontfpgaTest_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }
            CommandArg cmdArg = new CommandArg() { MbAddr = 0 };
            GetFrontFPGAVersion(CommonUtil.GetAllEntrancePlayer(Scr.Players), cmdArg);
        }
        #endregion
    }
}

/*
 * Event handlers of the screen-operation form that send commands to the screen's entrance players
 * through pCommand and SetLight1, bind .sdat correction files to wired players, and recompute each
 * player's pixel origin from where it sits in its entrance group. Most command handlers first
 * return on IsBusy, then build a CommandArg with MbAddr 0. The write and read paths set
 * pCommand.Players and AllPlayers before starting. They mark the form busy only when entrance
 * players exist, and clear busy in their completion callbacks. Unit sizes come from the "TW"
 * subtype, looked up in the XML at xmlPath by the value chosen in cbUtype or cbUnitType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Collections;
using System.Data.SQLite;
using UnitInfo;
using PluginLib;
using TVComm;
using CustomizeExtention;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
/// <summary>
/// 屏操作界面
/// </summary>
namespace FullScrOper_54_V3
{
    /// <summary>
    /// 屏操作界面
    /// </summary>
    public partial class Form1 : BaseFormV2
    {
        /// <summary>
        /// Sends the DC and RAM selections, each cut to a byte, to SetDCONOFF together with the
        /// chosen subtype's module size in units (UnitSizeH/V, not the pixel sizes used elsewhere)
        /// and a 0 argument.
        /// </summary>
        private void btnDc_Click(object sender, EventArgs e)
        {
            // A running command blocks new ones; the user only gets the busy message box.
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }
            CommandArg cmdArg = new CommandArg() { MbAddr = 0 };

            UnitInfo.UnitSubType subType = UnitInfo.UnitTypeHelperV2.CreateInstance(xmlPath).GetSubType("TW",
                cbUtype.SelectedValue.ToString());
            int unitSizeH = subType.UnitSizeH;
            int unitSizeV = subType.UnitSizeV;

            SetDCONOFF(unitSizeH, unitSizeV, 0,
                (byte)cbDc.ComboBoxEx.SelectedValue.ToString().ToInt32(),
                (byte)cbRam.ComboBoxEx.SelectedValue.ToString().ToInt32(),
                cmdArg);
            return;
        }
        private void cbIPSetWay1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebinds cbIPSetWay2 from the cbIPSetWay1 choice. Each first-level value k in 0..3 offers
        /// two entries with values 2k and 2k+1, so all eight second-level values are distinct. For
        /// example, k = 2 gives 4 ("LToR") and 5 ("BToT").
        /// </summary>
        private void cbIPSetWay1_SelectedValueChanged(object sender, EventArgs e)
        {
            // No selection means nothing to rebuild, and the second list keeps its old items.
            if (cbIPSetWay1.SelectedValue == null)
            {
                return;
            }

            int s1Value = cbIPSetWay1.SelectedValue.ToString().ToInt32();

            IList<ComboxList> _dsource2 = new List<ComboxList>();
            // Any value outside 0..3 falls through every case and binds an empty list.
            switch (s1Value)
            {
                case 0:
                    {
                        _dsource2.Add(new ComboxList()
                        {
                            Text = LanguageLib.MultiLanguage.GetNames(this.Name, "LToR"),
                            Value = 0
                        });
                        _dsource2.Add(new ComboxList()
                        {
                            Text = LanguageLib.MultiLanguage.GetNames(this.Name, "TToB"),
                            Value = 1
                        });
                        break;
                    }
                case 1:
                    {
                        _dsource2.Add(new ComboxList()
                        {
                            Text = LanguageLib.MultiLanguage.GetNames(this.Name, "RToL"),
                            Value = 2
                        });
                        _dsource2.Add(new ComboxList()
                        {
                            Text = LanguageLib.MultiLanguage.GetNames(this.Name, "TToB"),
                            Value = 3
                        });
                        break;
                    }
                case 2:
                    {
                        _dsource2.Add(new ComboxList()
                        {
                            Text = LanguageLib.MultiLanguage.GetNames(this.Name, "LToR"),
                            Value = 4
                        });
                        _dsource2.Add(new ComboxList()
                        {
                            Text = LanguageLib.MultiLanguage.GetNames(this.Name, "BToT"),
                            Value = 5
                        });
                        break;
                    }
                case 3:
                    {
                        _dsource2.Add(new ComboxList()
                        {
                            Text = LanguageLib.MultiLanguage.GetNames(this.Name, "RToL"),
                            Value = 6
                        });
                        _dsource2.Add(new ComboxList()
                        {
                            Text = LanguageLib.MultiLanguage.GetNames(this.Name, "BToT"),
                            Value = 7
                        });
                        break;

                    }
            }
            // The display and value members are set before DataSource, so the new binding shows
            // Text and returns Value from the start.
            cbIPSetWay2.DisplayMember = "Text";
            cbIPSetWay2.ValueMember = "Value";
            cbIPSetWay2.DataSource = _dsource2;
        }

        /// <summary>
        /// Assigns the folder's .sdat files, in sorted order, to players walked row by row and then
        /// column by column. Players that fail CheckIsWiring are skipped and do not use up a file.
        /// Example: with three files and a 2x2 grid where (0,1) is not wired, (0,0) gets file 1,
        /// (1,0) file 2 and (1,1) file 3. Extra files are ignored, and players left over keep their
        /// old file. The grid is redrawn afterwards.
        /// </summary>
        private void textBoxX1_ButtonCustomClick(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();

            DialogResult dlgRet = dlg.ShowDialog(this);
            if (dlgRet == DialogResult.Cancel)
            {
                return;
            }

            string folder = dlg.SelectedPath;
            // The text box shows the chosen path even when the folder check below fails.
            textBoxX1.Text = folder;
            if (!Directory.Exists(folder))
            {
                MessageBox.Show(this, LanguageLib.MultiLanguage.GetNames(this.Name, "foldernotexist"));
                return;
            }
            //读取目录，不需要名字

            string[] allFiles = Directory.GetFiles(folder, "*.sdat");
            // The default string comparer orders names character by character, so "a10.sdat" sorts
            // before "a2.sdat" and would be assigned first.
            Array.Sort<string>(allFiles);

            int curIndex = 0;
            for (int row = 0; row < Scr.PlayerRowCount; row++)
            {
                for (int col = 0; col < Scr.PlayerColumnCount; col++)
                {
                    // This break only leaves the column loop.
                    if (curIndex >= allFiles.Length)
                    {
                        break;
                    }
                    PlayerTW54 player = CommonUtil.GetPlayer(Scr.Players, row, col) as PlayerTW54;
                    if (CheckIsWiring(player))
                    {
                        player.CorrectionDataFile = allFiles[curIndex];
                        curIndex++;
                    }
                }
                // This second check stops the row loop once the files run out.
                if (curIndex >= allFiles.Length)
                {
                    break;
                }
            }

            CreatePlayerGrid(playerDraw, playerContainer);
        }

        /// <summary>
        /// Seeded with 0, so an empty list gives 0 and the result is never below 0.
        /// GetPlayerMaxColumn works the same way.
        /// </summary>
        private int GetPlayerMaxRow(IList<PlayerTW54> players)
        {
            int rt = 0;
            foreach (var var in players)
            {
                rt = Math.Max(rt, var.Row);
            }
            return rt;
        }
        /// <summary>
        /// Seeded from players[0], so the list must hold at least one player or the indexer throws.
        /// GetPlayerMinColumn has the same precondition.
        /// </summary>
        private int GetPlayerMinRow(IList<PlayerTW54> players)
        {
            int rt = players[0].Row;
            foreach (var var in players)
            {
                rt = Math.Min(rt, var.Row);
            }
            return rt;
        }
        private int GetPlayerMaxColumn(IList<PlayerTW54> players)
        {
            int rt = 0;
            foreach (var var in players)
            {
                rt = Math.Max(rt, var.Column);
            }
            return rt;
        }
        private int GetPlayerMinColumn(IList<PlayerTW54> players)
        {
            int rt = players[0].Column;
            foreach (var var in players)
            {
                rt = Math.Min(rt, var.Column);
            }
            return rt;
        }
        /// <summary>
        /// 用相对位置来计算
        /// </summary>
        /// <param name="player"></param>
        /// <param name="players"></param>
        /// <param name="row"></param>
        /// <param name="column"></param>
        private void GetPlayerRowColumnInGroup(PlayerTW54 player, IList<PlayerTW54> players, out int row, out int column)
        {
            // Offsets are taken from the group's smallest row and column. Example: a group
            // spanning rows 3..4 and columns 5..7 puts the player at (4,6) at row 1, column 1.
            int minRow = GetPlayerMinRow(players);
            int minCol = GetPlayerMinColumn(players);

            row = player.Row - minRow;
            column = player.Column - minCol;
        }
        /// <summary>
        /// 获取Group
        /// </summary>
        /// <param name="player"></param>
        /// <returns></returns>
        private IList<PlayerTW54> GetPlayerGroup(PlayerTW54 player)
        {
            // The group follows the order of the player's SubIDList, and each ID is resolved
            // against the whole Scr.Players list.
            IList<PlayerTW54> players = new List<PlayerTW54>();
            for (int i = 0; i < player.SubIDList.Count; i++)
            {
                PlayerTW54 p = CommonUtil.GetPlayerByID(Scr.Players, player.SubIDList[i]) as PlayerTW54;
                players.Add(p);
            }
            return players;
        }
        /// <summary>
        /// For every used entrance player, each sub-player gets Origin = (relative column ×
        /// unitWidth, relative row × unitHeight). Example: with 128×96 pixel units, relative row 1
        /// and column 2 give (256, 96). Entrance players with IsUsed false are skipped, and their
        /// sub-players keep their previous origins.
        /// </summary>
        private void CaculateCordination(IList<PlayerBase> usedPlayers, int unitWidth, int unitHeight)
        {

            foreach (var pBase in usedPlayers)
            {
                PlayerTW54 player = (PlayerTW54)pBase;
                if (player.IsUsed == false)
                {
                    continue;
                }
                for (int i = 0; i < player.SubIDList.Count; i++)
                {
                    PlayerTW54 pp = CommonUtil.GetPlayerByID(Scr.Players, player.SubIDList[i]) as PlayerTW54;

                    int row, column; // 现在改为index
                    row = column = 0;
                    // The group comes from the sub-player's own EntrancePlayer, not from the outer
                    // loop variable. It is rebuilt and rescanned for each sub-player.
                    GetPlayerRowColumnInGroup(pp, GetPlayerGroup(pp.EntrancePlayer as PlayerTW54), out row, out column);

                    int x = column * unitWidth;
                    int y = row * unitHeight;
                    pp.Data.Origin = new Point(x, y);
                }
            }
        }
        /// <summary>
        /// After a Yes confirmation, stores the subtype name chosen in cbUnitType as the screen's
        /// PlayerType. It then recomputes all origins from that subtype's pixel size
        /// (UnitPixelH/V).
        /// </summary>
        private void btnAutoCaculatorCoordinate_Click(object sender, EventArgs e)
        {
            DialogResult dRet = DevComponents.DotNetBar.MessageBoxEx.Show(this,
                LanguageLib.MultiLanguage.GetNames(this.Name, "willrecaculatecorrdinate"),
                "", MessageBoxButtons.YesNo);
            if (dRet == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            UnitInfo.UnitSubType subType = UnitInfo.UnitTypeHelperV2.CreateInstance(xmlPath).GetSubType("TW",
                cbUnitType.SelectedValue.ToString());
            Screen50 screen50 = Scr as Screen50;
            // Scr is treated as a Screen50 so that its GlobalData can take the subtype name.
            screen50.GlobalData.PlayerType = subType.Name;

            int unitWidth = subType.UnitPixelH;
            int unitHeight = subType.UnitPixelV;

            CaculateCordination(CommonUtil.GetAllEntrancePlayer(Scr.Players), unitWidth, unitHeight);
        }

        /// <summary>
        /// Opens the coordinate dialog for the first selected player, so at least one player must
        /// be selected. AllPlayers is set first so the shared command object sees the full list.
        /// The dialog's result is not used.
        /// </summary>
        private void btnMenuCordinate_Click(object sender, EventArgs e)
        {
            pCommand.AllPlayers = Scr.Players;
            PlayerCorodinateForm f = new PlayerCorodinateForm(pCommand, base.Path)
            {
                Player = this.selectedPlayer[0],
                StartPosition = System.Windows.Forms.FormStartPosition.CenterParent

            };
            DialogResult dlgRet = f.ShowDialog(this);
        }

        /// <summary>
        /// Starts an asynchronous correction-data write to the entrance players. The progress
        /// callback does nothing. All drawing and status work happens in the completion callback.
        /// </summary>
        private void tv_WriteCorrectionData(string szFile, CommandArg cmdArg)
        {
            IList<PlayerBase> players = CommonUtil.GetAllEntrancePlayer(Scr.Players);
            // Busy and zoom-disable are set only when entrance players exist.
            if (players.Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }

            ResetStatusControl();

            int curPlayerIndex = 0;
            this.pCommand.Players = players;
            pCommand.AllPlayers = Scr.Players;
            pCommand.WriteCorrectionData(arg =>
            {
            }, ret =>
            {
                // The completion data is an OperationResult whose AppendData carries the finished
                // player. Its correction text is drawn on a new Graphics from playerDraw.
                PlayerTW54 p = ((TVComm.Tools.OperationResult)ret.Data).AppendData as PlayerTW54;
                CreateCorrectionDataText(p, playerDraw.CreateGraphics());

                // Busy is cleared here unconditionally, even when the player list was empty and
                // busy was never set.
                IsCommandBusy(false);
                IsEnableZoom(true);
                // Any status other than Failed counts as success.
                if (ret.Status != ThreadEventArgs.CompleteStatus.Failed)
                {
                    BeginInvoke(new MethodInvoker(() => txtMsg.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "downdatasucess")));
                }
                else
                {
                    BeginInvoke(new MethodInvoker(() => txtMsg.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "downdatafailed")));
                    // The text is written on the form's thread (this completion runs on a
                    // worker, one per entrance), then this worker pauses for two seconds.
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(2000);
                }
            }, this.callback, cmdArg);
            return;


        }

        /// <summary>
        /// Asks for confirmation, then starts the write with MbAddr 0 and passes txtMbMCU's text as
        /// the file argument.
        /// </summary>
        private void buttonX2_Click_2(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }
            string str = LanguageLib.MultiLanguage.GetNames(this.Name, "surestartdowncorrectdata");
            DialogResult dResult =
                DevComponents.DotNetBar.MessageBoxEx.Show(this, str,
                "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dResult == DialogResult.No)
            {
                return;
            }

            CommandArg cmdArg = new CommandArg();

            //MbAddr, 暂时不用Society，而是用一个MbAddr的常数
            cmdArg = new CommandArg() { MbAddr = 0 };
            tv_WriteCorrectionData(txtMbMCU.Text, cmdArg);
            return;
        }

        private void buttonX1_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Acts on mouse-down rather than click. It switches the wiring mode to automatic and
        /// enables both wiring buttons and both wiring menu items.
        /// </summary>
        private void buttonX1_MouseDown(object sender, MouseEventArgs e)
        {
            btnAutoWiring.Checked = true;
            btnWiringManual.Checked = false;
            btnWiring1.Enabled = btnWiring2.Enabled = btnMenuWiring1.Enabled = btnMenuWiring2.Enabled = true;
        }

        #region 通讯文件目录
        /// <summary>
        /// Only records the folder used as the read target and redraws the grid. A missing folder
        /// is still written to the box before the warning.
        /// </summary>
        private void textBoxX2_ButtonCustomClick(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();

            DialogResult dlgRet = dlg.ShowDialog(this);
            if (dlgRet == DialogResult.Cancel)
            {
                return;
            }
            string folder = dlg.SelectedPath;
            textBoxX2.Text = folder;
            if (!Directory.Exists(folder))
            {
                MessageBox.Show(this, LanguageLib.MultiLanguage.GetNames(this.Name, "foldernotexist"));
                return;
            }
            CreatePlayerGrid(playerDraw, playerContainer);
        }
        #endregion

        /// <summary>
        /// Starts an asynchronous correction-data read into targetPath using the given pixel unit
        /// size. Unlike the write path, the progress callback draws each player's correction text
        /// as its result arrives. The completion callback only restores busy and zoom and posts the
        /// message.
        /// </summary>
        private void tv_ReadCorrectionData(string targetPath, int uWidth, int uHeight, CommandArg cmdArg)
        {
            IList<PlayerBase> players = CommonUtil.GetAllEntrancePlayer(Scr.Players);
            if (players.Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }
            
            ResetStatusControl();

            int curPlayerIndex = 0;
            this.pCommand.Players = players;
            pCommand.AllPlayers = Scr.Players;
            this.pCommand.ReadCorrectionData(arg =>
            {
                // Progress data carries an OperationResult whose AppendData is the player that has
                // just been read.
                PlayerTW54 p = (arg.Data as TVComm.Tools.OperationResult).AppendData as PlayerTW54;
                CreateCorrectionDataText(p, playerDraw.CreateGraphics());

            }, ret =>
            {
                IsCommandBusy(false);
                IsEnableZoom(true);
                
                // As with writing, anything other than Failed is reported as success.
                if (ret.Status != ThreadEventArgs.CompleteStatus.Failed)
                {
                    BeginInvoke(new MethodInvoker(() => txtMsg.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "readdatasuccess")));
                }
                else
                {
                    BeginInvoke(new MethodInvoker(() => txtMsg.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "readdatafailed")));
                    // As with writing, the text goes to the form's thread, then this worker
                    // pauses.
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(2000);
                }
            }, this.callback, targetPath, uWidth, uHeight, cmdArg);
            return;
        }

        /// <summary>
        /// Confirms, then reads into the folder held in textBoxX2. That text is empty if no folder
        /// was ever chosen. The pixel size comes from the subtype chosen in cbUtype.
        /// </summary>
        private void buttonX3_Click_1(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }

            string str = LanguageLib.MultiLanguage.GetNames(this.Name, "surestartreadcorrectdata");
            DialogResult dResult =
                DevComponents.DotNetBar.MessageBoxEx.Show(this, str,
                "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dResult == DialogResult.No)
            {
                return;
            }

            CommandArg cmdArg = new CommandArg();
            cmdArg = new CommandArg() { MbAddr = 0 };

            UnitInfo.UnitSubType subType = UnitInfo.UnitTypeHelperV2.CreateInstance(xmlPath).GetSubType("TW",
                cbUtype.SelectedValue.ToString());
            int unitWidth = subType.UnitPixelH;
            int unitHeight = subType.UnitPixelV;

            tv_ReadCorrectionData(textBoxX2.Text, unitWidth, unitHeight, cmdArg);
            return;
        }

        /// <summary>
        /// Runs the primary ping handler with the same sender and arguments.
        /// </summary>
        private void btnNetTest_Click(object sender, EventArgs e)
        {
            btnPingPrimary_Click(sender, e);
            return;
        }

        /// <summary>
        /// Opens the screen. An RGB value is computed from the screen's current brightness, its
        /// colour temperature and the data read from Data/SanYuanSe.xml under base.Path, then sent
        /// to the entrance players through SetLight1.
        /// </summary>
        private void btnOpenScr_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }

            CommonLib.LightCaculator cal = new CommonLib.LightCaculator();
            string sanyuanseFile = base.Path + "/Data/SanYuanSe.xml";
            var sanyuanse = CommonUtil.GetCurrentSanYuanSe(sanyuanseFile);
            CommonLib.RGB rgb = cal.Caculator(Scr.GlobalData.Brightness, Scr.GlobalData.ColorTemperature, sanyuanse);
            CommandArg cmdArg = new CommandArg() { MbAddr = 0 };
            // Both open and close buttons are disabled until SetLight1 is done (LightSetFinish), so
            // a second command cannot start while this one runs.
            this.btnOpenScr.Enabled = this.btnCloseScr.Enabled = false;
            this.SetLight1(CommonUtil.GetAllEntrancePlayer(Scr.Players), rgb, cmdArg);


            #region 保存开关屏状态
            // The registry value "0" marks the screen as open and "1" as closed. The state and the
            // buttons' checked marks change right after SetLight1 is called, not when it finishes.
            RegHelper.WriteValue(FULLSCREEN_V3_KEY, OPEN_CLOSE_SCREEN_KEY, "0");
            ScrOpenStatus = true;
            #endregion


            btnOpenScr.Checked = true;
            btnCloseScr.Checked = false;
        }

        private void btnCloseScr_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }
            CommonLib.LightCaculator cal = new CommonLib.LightCaculator();
            string sanyuanseFile = base.Path + "/Data/SanYuanSe.xml";
            var sanyuanse = CommonUtil.GetCurrentSanYuanSe(sanyuanseFile);
            // Closing uses brightness 0 with a fixed colour temperature of 7300 instead of
            // GlobalData's value. The same data file feeds the calculation.
            CommonLib.RGB rgb = cal.Caculator(0, 7300, sanyuanse);

            CommandArg cmdArg = new CommandArg() { MbAddr = 0 };
            // As when opening, both buttons stay disabled until the light command completes.
            this.btnOpenScr.Enabled = this.btnCloseScr.Enabled = false;
            this.SetLight1(CommonUtil.GetAllEntrancePlayer(Scr.Players), rgb, cmdArg);

            #region 保存开关屏状态
            RegHelper.WriteValue(FULLSCREEN_V3_KEY, OPEN_CLOSE_SCREEN_KEY, "1");
            ScrOpenStatus = false;
            #endregion
            btnOpenScr.Checked = false;
            btnCloseScr.Checked = true;
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

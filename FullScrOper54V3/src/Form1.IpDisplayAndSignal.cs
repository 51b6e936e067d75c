/*
 * Handlers that assign main and backup IP addresses to the players in the screen grid, run unit
 * monitoring, and send output, display-mode, HDMI-input, brightness and FPGA commands to the
 * devices. The command handlers follow one pattern. They refuse to run while IsBusy and store the
 * chosen value in Scr.GlobalData and in each player's Data. A wrapper then sets pCommand.Players
 * and passes a progress delegate and a completion delegate. The completion delegate counts
 * finished players in a captured counter, copies each result's status onto its sub-players, and
 * calls CommandComplete only once the count reaches the expected total. The address handlers write
 * into Scr.Players and then rebuild the player grid so the drawing shows the new data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using PluginLib;
using DevComponents.DotNetBar;
using TVComm;
using UnitInfo;
using System.Timers;
using System.IO;
using CommonLib;
using LanguageLib;
using System.Net.Configuration;
using CustomizeExtention;


namespace FullScrOper_54_V3
{
    public partial class Form1 : PluginLib.BaseFormV2
    {
        #region 变量
        /// <summary>
        /// Returns the index of the first player whose IsUsed is false, or Players.Count when every
        /// player is used; for example, IsUsed of [true, true, false, true] gives 2, and an empty
        /// list gives 0.
        /// </summary>
        private int GetNotUsedPlayerIndex(ScreenBase screen)
        {
            int index = 0;
            for (int i = 0; i < screen.Players.Count; i++)
            {
                if (!screen.Players[i].IsUsed)
                {
                    break;
                }
                index++;
            }
            return index;
        }
        #endregion

        #region 自动分配IP地址处理
        /// <summary>
        /// Gives consecutive addresses to the main players in the grid order chosen in cbIPSetWay2.
        /// The three leading octets come from ipStart and only the last octet counts up; non-main
        /// players keep their addresses.
        /// </summary>
        private void btnAtuoCreateIP_Click(object sender, EventArgs e)
        {
            // The device is closed and the status display reset before any validation, so both
            // happen even when the start address is then rejected.
            CloseDev();
            ResetStatusControl();

            if (string.IsNullOrEmpty(ipStart.Value))
            {
                MessageBoxEx.Show(this, MultiLanguage.GetNames(this.Name, "startipaddrnotnull"),
                        MultiLanguage.GetNames(this.Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Only the last octet is parsed and incremented; the first three octets are copied
            // unchanged, so a start whose main players would count past 255 is refused.
            int lastIP = int.Parse(ipStart.Value.Split('.')[3], System.Globalization.NumberFormatInfo.InvariantInfo);
            // Counts the main players to know how many last-octet values will be used; for
            // example, a start of .250 with 8 main players needs up to 250+8-1 = 257 and is
            // refused, while 6 main players end exactly at .255 and pass.
            int mainCount = 0;
            foreach (PlayerBase p in Scr.Players) if (p.IsMain) mainCount++;
            if (lastIP + mainCount - 1 > 255)
            {
                MessageBoxEx.Show(this, MultiLanguage.GetNames(this.Name, "startipaddrnotnull"),
                        MultiLanguage.GetNames(this.Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //分配IP地址顺序：0：从左到右，从上到下；1：从上到下，左到右；2：从右到左从上到下；3：从上到下从右到左；4：从左到右，从下到上；5：从下到上，从左到右；6：从右到左，从下到上；7：从下到上，从右到左
            string[] IPSeg = ipStart.Value.Split('.');
            // Each case only changes the loop order over rows i and columns j; lastIP goes up by
            // one after each main player. With a 2x2 grid of main players starting at .10, case 0
            // gives (0,0)=.10, (0,1)=.11, (1,0)=.12 and (1,1)=.13, while case 1 gives (0,0)=.10,
            // (1,0)=.11, (0,1)=.12 and (1,1)=.13.
            switch (cbIPSetWay2.SelectedValue.ToString().ToInt32())
            {
                // Rows top to bottom, columns left to right within each row.
                case 0:
                    for (int i = 0; i < Scr.PlayerRowCount; i++)
                    {
                        for (int j = 0; j < Scr.PlayerColumnCount; j++)
                        {

                            // The "as" cast gives null for a cell that does not hold a PlayerTW54,
                            // so every cell of the Scr.PlayerRowCount by Scr.PlayerColumnCount
                            // grid must hold one before IsMain is read.
                            PlayerTW54 p = CommonUtil.GetPlayer(Scr.Players, i, j) as PlayerTW54;

                            if (p.IsMain)
                            {
                                string ip = IPSeg[0] + "." + IPSeg[1] + "." + IPSeg[2] + "." + lastIP;
                                lastIP = lastIP + 1;
                                //设置分屏设备IP地址
                                p.IP = ip;
                            }
                        }
                    }
                    break;
                // Columns left to right, and each column is walked top to bottom before moving on.
                case 1:
                    for (int j = 0; j < Scr.PlayerColumnCount; j++)
                    {
                        for (int i = 0; i < Scr.PlayerRowCount; i++)
                        {
                            PlayerTW54 p = CommonUtil.GetPlayer(Scr.Players, i, j) as PlayerTW54;

                            if (p.IsMain)
                            {
                                string ip = IPSeg[0] + "." + IPSeg[1] + "." + IPSeg[2] + "." + lastIP;
                                lastIP = lastIP + 1;
                                //设置分屏设备IP地址
                                p.IP = ip;
                            }
                        }
                    }
                    break;
                // Rows top to bottom, and each row is walked right to left, so in a 2x2 grid (0,1)
                // gets the start address and (0,0) the next.
                case 2:
                    for (int i = 0; i < Scr.PlayerRowCount; i++)
                    {
                        for (int j = Scr.PlayerColumnCount - 1; j >= 0; j--)
                        {
                            PlayerTW54 p = CommonUtil.GetPlayer(Scr.Players, i, j) as PlayerTW54;

                            if (p.IsMain)
                            {
                                string ip = IPSeg[0] + "." + IPSeg[1] + "." + IPSeg[2] + "." + lastIP;
                                lastIP = lastIP + 1;
                                //设置分屏设备IP地址
                                p.IP = ip;
                            }
                        }
                    }
                    break;
                // Columns right to left, each walked top to bottom.
                case 3:
                    for (int j = Scr.PlayerColumnCount - 1; j >= 0; j--)
                    {
                        for (int i = 0; i < Scr.PlayerRowCount; i++)
                        {
                            PlayerTW54 p = CommonUtil.GetPlayer(Scr.Players, i, j) as PlayerTW54;

                            if (p.IsMain)
                            {
                                string ip = IPSeg[0] + "." + IPSeg[1] + "." + IPSeg[2] + "." + lastIP;
                                lastIP = lastIP + 1;
                                //设置分屏设备IP地址
                                p.IP = ip;
                            }
                        }
                    }
                    break;
                // Rows bottom to top, each row left to right, so the bottom-left player gets the
                // start address.
                case 4:
                    
                    for (int i = Scr.PlayerRowCount - 1; i >= 0; i--)
                    {
                        for (int j = 0; j < Scr.PlayerColumnCount; j++)
                        {
                            PlayerTW54 p = CommonUtil.GetPlayer(Scr.Players, i, j) as PlayerTW54;

                            if (p.IsMain)
                            {
                                string ip = IPSeg[0] + "." + IPSeg[1] + "." + IPSeg[2] + "." + lastIP;
                                lastIP = lastIP + 1;
                                //设置分屏设备IP地址
                                p.IP = ip;
                            }
                        }
                    }

                    break;
                // Columns left to right, each walked bottom to top.
                case 5:
                    for (int j = 0; j < Scr.PlayerColumnCount; j++)
                    {
                        for (int i = Scr.PlayerRowCount - 1; i >= 0; i--)
                        {
                            PlayerTW54 p = CommonUtil.GetPlayer(Scr.Players, i, j) as PlayerTW54;

                            if (p.IsMain)
                            {
                                string ip = IPSeg[0] + "." + IPSeg[1] + "." + IPSeg[2] + "." + lastIP;
                                lastIP = lastIP + 1;
                                //设置分屏设备IP地址
                                p.IP = ip;
                            }
                        }
                    }

                    break;
                // Rows bottom to top, each row right to left, so the bottom-right player gets the
                // start address.
                case 6:
                    for (int i = Scr.PlayerRowCount - 1; i >= 0; i--)
                    {
                        for (int j = Scr.PlayerColumnCount - 1; j >= 0; j--)
                        {
                            PlayerTW54 p = CommonUtil.GetPlayer(Scr.Players, i, j) as PlayerTW54;

                            if (p.IsMain)
                            {
                                string ip = IPSeg[0] + "." + IPSeg[1] + "." + IPSeg[2] + "." + lastIP;
                                lastIP = lastIP + 1;
                                //设置分屏设备IP地址
                                p.IP = ip;
                            }
                        }
                    }
                    break;
                // Columns right to left, each walked bottom to top.
                case 7:

                    for (int j = Scr.PlayerColumnCount - 1; j >= 0; j--)
                    {
                        for (int i = Scr.PlayerRowCount - 1; i >= 0; i--)
                        {
                            PlayerTW54 p = CommonUtil.GetPlayer(Scr.Players, i, j) as PlayerTW54;

                            if (p.IsMain)
                            {
                                string ip = IPSeg[0] + "." + IPSeg[1] + "." + IPSeg[2] + "." + lastIP;
                                lastIP = lastIP + 1;
                                //设置分屏设备IP地址
                                p.IP = ip;
                            }
                        }
                    }

                    break;
                // An unknown order value assigns nothing, but the grid below is still rebuilt.
                default:
                    break;
            }

            // Repositions the container and rebuilds the grid after assignment, so the drawing
            // reflects the players' updated data.
            LocationPlayerContainer(playerDraw, playerContainer);
            CreatePlayerGrid(playerDraw, playerContainer);
        }

        #endregion

        /// <summary>
        /// Rebuilds the monitor grid and the selected-unit edge on every paint, but skips both once
        /// isClosing is set.
        /// </summary>
        private void unitMonitorDraw_Paint(object sender, PaintEventArgs e)
        {
            if (!isClosing)
            {
                // The grid is drawn before the selection edge, so the edge is painted on top of
                // it.
                CreatePlayerMonitorGrid(unitMonitorDraw, playerContainer);

                CreateSelectedUnitEdge(unitMonitorDraw.CreateGraphics());
            }
        }

        /// <summary>
        /// Zoom is applied only when the mouse is released, not while dragging. The value is stored
        /// on Scr before ReDrawPlayer runs.
        /// </summary>
        private void sliderZoom_MouseUp(object sender, MouseEventArgs e)
        {
            Scr.CommonZoom = sliderZoom.Value;
            ReDrawPlayer();
        }

        /// <summary>
        /// 要监控之前把之前的测试结果清空
        /// </summary>
        private void ResetMonitorData()
        {
            // Every player is cast to PlayerTW54, so a player of another type gives null here.
            // Clearing HasTest and the text readings on each sub-player lets the next refresh draw
            // the board with no earlier test results.
            foreach (PlayerBase p in Scr.Players)
            {
                PlayerTW54 playerTW54 = p as PlayerTW54;
                foreach (PlayerTW54 subplayer in playerTW54.SubPlayerData)
                {
                    subplayer.HasTest = false;
                    subplayer.Temperature = "";
                    subplayer.FPGAVersion = "";
                    subplayer.MCUVersion = "";
                }
            }
        }

        /// <summary>
        /// 单元板测试模块
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStartUnitMonitor_Click(object sender, EventArgs e)
        {
            // Tag works as the toggle state: "0" means idle and the click starts monitoring, "1"
            // means running and the click stops it. The busy check applies only to starting.
            if (btnStartUnitMonitor.Tag.ToString() == "0")
            {
                if (IsBusy)
                {
                    ShowBusyMsgBox();
                    return;
                }
                //将按钮变成停止
                btnStartUnitMonitor.Tag = "1";
                btnStartUnitMonitor.Symbol = "\xF04D";
                btnStartUnitMonitor.Text = MultiLanguage.GetNames(base.Name, "stop");

                // Built with MbAddr 0x00, as in the other command handlers in this class.
                CommandArg cmdArg = new CommandArg() { MbAddr = 0x00 };

                //开始监控时将控件置灰
                rbUnitMonitorItem.Enabled =
                    ribWarnSet.Enabled =
                    ribMonitorDataExport.Enabled = false;
                // The warning, export and monitor-item controls stay disabled while monitoring
                // runs and are enabled again only in the stop branch.
                btnExportMonitorPic.Enabled = false;
                // The data is cleared before Refresh so the repaint shows an empty board;
                // monitoring starts only after that.
                ResetMonitorData();
                unitMonitorDraw.Refresh();//将测试结果清空
                StartMonitor(cmdArg);
            }
            else if (btnStartUnitMonitor.Tag.ToString() == "1")
            {
                // MessageBox.Show is modal, so StopMonitor runs only after the user dismisses the
                // notice; the Tag goes back to "0" before stopping.
                MessageBox.Show(this, MultiLanguage.GetNames(this.Name, "stopmonitortips"));
                btnStartUnitMonitor.Tag = "0";
                StopMonitor();

                //将按钮变成开始
                btnStartUnitMonitor.Symbol = "\xF04B";
                btnStartUnitMonitor.Text = MultiLanguage.GetNames(base.Name, "start");

                //停止监控时将控件允许
                rbUnitMonitorItem.Enabled =
                    ribWarnSet.Enabled =
                    ribMonitorDataExport.Enabled = true;
                btnExportMonitorPic.Enabled = true;

                // Repaints so the board reflects the stopped state.
                unitMonitorDraw.Refresh();
            }
        }

        /// <summary>
        /// Both checks are independent: if wiring is being edited and a command is busy, both
        /// messages are shown, and either one alone cancels the tab switch.
        /// </summary>
        private void tabControl1_SelectedTabChanging(object sender, TabStripTabChangingEventArgs e)
        {
            if (isEditWiring)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, MultiLanguage.GetNames(this.Name, "beforefinishwirecannotswitch"),
                    MultiLanguage.GetNames(this.Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }

            if (IsBusy)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, MultiLanguage.GetNames(this.Name, "preCommandrunningcantswitch"),
                    MultiLanguage.GetNames(this.Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same pattern as the main zoom slider: the value is stored in Scr.UnitMonitorZoom on
        /// release and the monitor view is redrawn.
        /// </summary>
        private void sliderMonitorZoom_MouseUp(object sender, MouseEventArgs e)
        {
            Scr.UnitMonitorZoom = sliderMonitorZoom.Value;
            ReDrawMonitor();
        }

        #region 鼠标选中事件
        private void playerDraw_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void playerDraw_MouseEnter(object sender, EventArgs e)
        {
            // Records that the pointer is over the player drawing; only the entry is handled here.
            _mouseInContainer = true;
        }
        #endregion

        #region 保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Writes the whole screen object to Data/Data-50.xml under the plugin path; nothing is
            // sent to the devices.
            CommonUtil.SetScreen50Data(Scr, base.Path + "/Data/Data-50.xml");   //保存屏信息
        }

        #endregion

        #region 温度设置
        private void btnWarnSet_Click(object sender, EventArgs e)
        {
            //配置预警温度,保护温度
            Scr.EarlyWarnTemperature = dblEarlyWarnTemp.Value;
            // The thresholds and read interval are only stored on Scr here; no command is sent
            // from this handler.
            Scr.WarnTemperature = dblWarnTemp.Value;
            Scr.TimeInterval = dblReadTime.Value;
        }
        #endregion

        /// <summary>
        /// 插件界面重新切换后触发,仅重设语言
        /// </summary>
        private void Form1_reActived()
        {
            // Reloads the control texts for the current lang from the plugin's Language folder.
            MultiLanguage.GetNames(this, lang, base.Path + "\\Language");
        }

        #region playerContainer
        private void playerContainer_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void playerContainer_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void playerContainer_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void ResizeToRectangle(System.Drawing.Point p)
        {

        }

        private void DrawRectangle()
        {
        }

        private void DrawStart(System.Drawing.Point StartPoint)
        {
        }
        #endregion

        private void sliderZoom_ValueChanging(object sender, CancelIntValueEventArgs e)
        {
        }

        private void playerContainer_MouseEnter(object sender, EventArgs e)
        {

        }

        #region 输出开关
        /// <summary>
        /// While busy, the handler unsubscribes itself before flipping the switch back, so the
        /// revert does not run this handler again; it subscribes again before returning.
        /// </summary>
        private void switchOutputONOFF_ValueChanged(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                switchOutputONOFF.ValueChanged -= switchOutputONOFF_ValueChanged;
                ShowBusyMsgBox();
                switchOutputONOFF.Value = !switchOutputONOFF.Value;
                switchOutputONOFF.ValueChanged += switchOutputONOFF_ValueChanged;
                return;
            }

            // On maps to 0x01 and off to 0x00. The byte is stored globally and on every player,
            // then sent in one command.
            byte outputStatus = switchOutputONOFF.Value ? (byte)0x01 : (byte)0x00;
            Scr.GlobalData.OutputStatus = outputStatus;
            foreach (PlayerBase p in Scr.Players)
            {
                p.Data.OutputStatus = outputStatus;
            }
            CommandArg cmdArg = new CommandArg() { MbAddr = 0x00 };
            Front_SetOutputONOFF(outputStatus, cmdArg);
        }
        #endregion


        #region 输出设置
        private void ckEnableBackup_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 获取第一个未启用备份的设备索引
        /// </summary>
        /// <param name="screen"></param>
        private int GetNotSetBackupPlayerIndex(ScreenBase screen)
        {
            // Returns the index of the first player with EnableBackup false, or Players.Count when
            // all have backup enabled. In continue mode this is where new backup addresses start,
            // after the block already set.
            int index = 0;
            for (int i = 0; i < screen.Players.Count; i++)
            {
                if (!screen.Players[i].EnableBackup)
                {
                    break;
                }
                index++;
            }
            return index;
        }

        /// <summary>
        /// Assigns backup addresses in Scr.Players list order, not grid order. The range runs from
        /// ipbackStart to ipbackend, counting up or down by last octet. With ckSetBakIPContinue
        /// checked, the device stays open and earlier assignments are kept.
        /// </summary>
        private void btnCreateBackIP_Click(object sender, EventArgs e)
        {
            if (!ckSetBakIPContinue.Checked) CloseDev();
            ResetStatusControl();

            if (string.IsNullOrEmpty(ipbackStart.Value))
            {
                MessageBoxEx.Show(this, MultiLanguage.GetNames(this.Name, "startipaddrnotnull"),
                        MultiLanguage.GetNames(this.Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (string.IsNullOrEmpty(ipbackend.Value))
            {
                MessageBoxEx.Show(this, MultiLanguage.GetNames(this.Name, "endipaddnotnull"),
                        MultiLanguage.GetNames(this.Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //比较开始IP结束IP
            int startIP_last = int.Parse(ipbackStart.Value.Split('.')[3], System.Globalization.NumberFormatInfo.InvariantInfo);
            // Only the last octets of start and end are compared; the first three octets of the
            // end address are not used anywhere.
            int endIP_last = int.Parse(ipbackend.Value.Split('.')[3], System.Globalization.NumberFormatInfo.InvariantInfo);

            if (startIP_last <= endIP_last)
            {
                // The number of addresses is oddnum+1. For example, .10 to .20 gives 11 addresses.
                // On a 2x3 grid, 10 > 6, so oddnum becomes 5 and 6 addresses are handed out.
                int oddnum = endIP_last - startIP_last;
                if (oddnum > Scr.PlayerRowCount * Scr.PlayerColumnCount)
                {
                    oddnum = Scr.PlayerRowCount * Scr.PlayerColumnCount - 1;
                }

                // Outside continue mode, every player first gets the fixed default backup address
                // with backup disabled, so players beyond the new range end up disabled.
                if (!ckSetBakIPContinue.Checked)
                {
                    foreach (PlayerBase p1 in Scr.Players)
                    {
                        //设置
                        PlayerBase p = p1;
                        p.BackupIP = "192.168.1.32";
                        p.EnableBackup = false;
                    }
                }
                int j = 0;
                if (ckSetBakIPContinue.Checked)
                {
                    j = GetNotSetBackupPlayerIndex(Scr);
                }

                //切分出127.0.0
                string[] IPSeg = ipbackStart.Value.Split('.');

                // The break at Players.Count stops the loop when the range runs past the list. For
                // example, in continue mode with players 0 to 2 already enabled, j is 3 and a
                // start of .50 gives player 3 .50 and player 4 .51.
                for (int i = j; i < j + oddnum + 1; i++)
                {
                    string ip = string.Format("{0}.{1}.{2}.{3}", IPSeg[0], IPSeg[1], IPSeg[2], startIP_last);
                    startIP_last++;

                    if (i >= Scr.Players.Count){ break;}
                    //设置IP地址
                    Scr.Players[i].BackupIP = ip;
                    Scr.Players[i].EnableBackup = true;
                }
            }
            else
            {
                // Start above end: addresses count downward from the start. For example, .20 to
                // .17 gives oddnum 3, and four players receive .20, .19, .18 and .17.
                int oddnum = startIP_last - endIP_last;
                if (oddnum > Scr.PlayerRowCount * Scr.PlayerColumnCount)
                {
                    oddnum = Scr.PlayerRowCount * Scr.PlayerColumnCount - 1;
                }

                // Same reset as in the ascending branch, applied only when not continuing.
                if (!ckSetBakIPContinue.Checked)
                {
                    //初始化选择
                    foreach (PlayerBase p1 in Scr.Players)
                    {
                        //设置
                        PlayerBase p = p1;
                        p.BackupIP = "192.168.1.32";
                        p.EnableBackup = false;
                    }
                }
                int j = 0 ;
                if (ckSetBakIPContinue.Checked)
                {
                    j = GetNotSetBackupPlayerIndex(Scr);
                }

                //切分出127.0.0
                string[] IPSeg = ipbackStart.Value.Split('.');

                // The same loop as above, but the last octet is decremented after each address is
                // built.
                for (int i = j; i < j + oddnum + 1; i++)
                {
                    string ip = string.Format("{0}.{1}.{2}.{3}", IPSeg[0], IPSeg[1], IPSeg[2], startIP_last);
                    startIP_last--;
                    if (i >= Scr.Players.Count) break;
                    //设置IP地址
                    Scr.Players[i].BackupIP = ip;
                    Scr.Players[i].EnableBackup = true;
                }
            }

            // Rebuilds the grid so the drawing reflects the new backup settings.
            LocationPlayerContainer(playerDraw, playerContainer);
            CreatePlayerGrid(playerDraw, playerContainer);
        }
        #endregion


        // 显示模式设置
        private void SetDisplayModeCommand(byte value, byte color, CommandArg cmdArg)
        {
            // The command goes only to the entrance players, while AllPlayers gets the full list.
            // The completion count below is compared against this entrance list.
            IList<PlayerBase> players = CommonUtil.GetAllEntrancePlayer(Scr.Players);

            // Busy state and zoom lock are set only when at least one player is used; otherwise
            // the command is still sent, but the busy state is not set.
            if (Scr.GetUsedPlayer().Count > 0){IsCommandBusy(true);IsEnableZoom(false);}

            ResetStatusControl();

            // Captured by the completion delegate and incremented once per finished entrance
            // player.
            int curPlayerIndex = 0;

            pCommand.Players = players;
            pCommand.AllPlayers = Scr.Players;
            pCommand.SetDisplayModeCommand(
                //进度
                new ThreadProgressChangedHandler(
                    delegate(ThreadEventArgs arg)
                    {
                        // Progress callbacks are serialized on the form. The percent is copied to
                        // each sub-player found by ID in SubIDList and drawn on it; IDs with no
                        // matching player are skipped.
                        lock (this)
                        {
                            var result = arg.Data as TVComm.Tools.OperationResult;
                            PlayerBase player = result.AppendData as PlayerBase;
                            player.ProgressPercent = arg.Percent;
                            player.CommandStatus=true;

                            foreach (int id in player.SubIDList)  {
                                PlayerBase subPlayer = CommonUtil.GetPlayerByID(Scr.Players, id);
                                if (subPlayer != null)
                                {
                                    //设置分屏器
                                    subPlayer.ProgressPercent = player.ProgressPercent;
                                    subPlayer.CommandStatus = true;

                                    CreateProgressPercent(subPlayer, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "commandSending"));
                                }
                            }
                        }
                    }
                )
                //命令完成
                , new ThreadProgaressCompleteHandler(
                    delegate(ThreadEventArgs arg)
                    {
                        // The command runs for every entrance player at once; each completion is
                        // counted, and only after the last one does CommandComplete run and the
                        // busy state end.
                        curPlayerIndex++;
                        // With 3 entrance players, the first two completions only update
                        // sub-players and return; the third also runs the code after the if/else.
                        if (curPlayerIndex < players.Count)
                        {
                            TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                            PlayerTW54 hsd = result.AppendData as PlayerTW54;
                            int i = 0;

                            // Both branches copy the finished player's CommandStatus onto each of
                            // its sub-players. The i of 1 or 2 just carries false or true, and
                            // only the early return differs.
                            if (!hsd.CommandStatus) i = 1;
                            else i = 2;
                            if (hsd.SubPlayerData.Count > 0)
                            {
                                foreach (PlayerTW54 sub in hsd.SubPlayerData)
                                {
                                    sub.CommandStatus = i == 2 ? true : false;
                                }
                            }
                            return;
                        }
                        else
                        {
                            TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                            PlayerTW54 hsd = result.AppendData as PlayerTW54;
                            int i = 0;

                            if (!hsd.CommandStatus) i = 1;
                            else i = 2;
                            if (hsd.SubPlayerData.Count > 0)
                            {
                                foreach (PlayerTW54 sub in hsd.SubPlayerData)
                                {
                                    sub.CommandStatus = i == 2 ? true : false;
                                }
                            }
                        }

                        IsCommandBusy(false);
                        IsEnableZoom(true);
                        CommandComplete(arg);
                    }
                )
                , value, color, cmdArg);
        }

        #region 显示模式设置 指令功能
        /// <summary>
        /// Stores the chosen video mode and test colour globally and on each player, then sends
        /// both as bytes.
        /// </summary>
        private void btnVideoMode_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }

            // The selected value is parsed twice, once with int.Parse and once with ToInt32. The
            // int.Parse result is the one sent, while the other is stored in the data.
            int videomode1 = int.Parse(cbVideoMode.ComboBoxEx.SelectedValue.ToString(), NumberFormatInfo.InvariantInfo);
            // Built with MbAddr 0x00, as in the other command handlers in this class.
            CommandArg cmdArg = new CommandArg() { MbAddr = 0x00 };

            int videomode = cbVideoMode.ComboBoxEx.SelectedValue.ToString().ToInt32();
            int TestColor = int.Parse(cbWorkColor.ComboBoxEx.SelectedValue.ToString(), NumberFormatInfo.InvariantInfo);

            // 全屏全局也要更改
            Scr.GlobalData.VideoMode = videomode;
            Scr.GlobalData.TestColor = TestColor;
            foreach (PlayerBase p in Scr.Players)
            {
                p.Data.VideoMode = videomode;
                p.Data.TestColor = TestColor;
            }


            // 增加测试彩条设置
            SetDisplayModeCommand((byte)videomode1, (byte)TestColor, cmdArg);
        }

        #endregion

        

        #region 下载TV-FPGA（指令功能）

        //(指令功能）TV-FPGA升级  ByAddr
        private void SetTVFPGA(int section, string szFile, CommandArg cmdArg)
        {
            // Unlike the display-mode wrapper, this one sets Players to the full Scr.Players list.
            if (Scr.GetUsedPlayer().Count > 0) { IsCommandBusy(true); IsEnableZoom(false); }

            ResetStatusControl();

            int curPlayerIndex = 0;

            // The progress delegate below does nothing; callback is passed to the command
            // separately, and section is narrowed to a byte.
            pCommand.Players = Scr.Players;
            pCommand.tv_WriteFPGACommand
            (
                    //进度
                    new ThreadProgressChangedHandler(
                        delegate(ThreadEventArgs arg)
                        {
                        }
                    )
                    //命令完成
                    , new ThreadProgaressCompleteHandler(
                        delegate(ThreadEventArgs arg)
                        {
                            // The expected total is Scr.GetUsedPlayer().Count, which is read again
                            // on each completion rather than fixed when the command starts.
                            curPlayerIndex++;
                            if (curPlayerIndex < Scr.GetUsedPlayer().Count)
                            {
                                TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                                PlayerTW54 hsd = result.AppendData as PlayerTW54;
                                int i = 0;

                                if (!hsd.CommandStatus) i = 1;
                                else i = 2;
                                if (hsd.SubPlayerData.Count > 0)
                                {
                                    foreach (PlayerTW54 sub in hsd.SubPlayerData)
                                    {
                                        sub.CommandStatus = i == 2 ? true : false;
                                    }
                                }
                                return;
                            }
                            else
                            {
                                TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                                PlayerTW54 hsd = result.AppendData as PlayerTW54;
                                int i = 0;

                                if (!hsd.CommandStatus) i = 1;
                                else i = 2;
                                if (hsd.SubPlayerData.Count > 0)
                                {
                                    foreach (PlayerTW54 sub in hsd.SubPlayerData)
                                    {
                                        sub.CommandStatus = i == 2 ? true : false;
                                    }
                                }
                            }

                            // On the last completion this wrapper calls CommandComplete directly.
                            CommandComplete(arg);
                        }
                    )
            
            , callback, (byte)section, szFile, cmdArg);

        }


        private void intOutput2Row_ValueChanged(object sender, EventArgs e)
        {
        }

        #endregion

        private void btnMonitorLog_Click(object sender, EventArgs e)
        {
            // Opens the monitor log for _dbName as a modal dialog centred on this form.
            new UnitMonitorLog(_dbName) { StartPosition = FormStartPosition.CenterParent }.ShowDialog(this);
        }

        #region HDMI输入选择

        /// <summary>
        /// Sends the HDMI input choice to every player in Scr.Players. Progress is drawn on the
        /// reporting player itself rather than on sub-players.
        /// </summary>
        private void HDMIInputSelectCommand(byte value, CommandArg cmdArg)
        {
            if (Scr.GetUsedPlayer().Count > 0) { IsCommandBusy(true); IsEnableZoom(false); }

            ResetStatusControl();

            int curPlayerIndex = 0;

            pCommand.Players = Scr.Players;
            pCommand.HDMIInputSelectCommand(
                //进度
                new ThreadProgressChangedHandler(
                    delegate(ThreadEventArgs arg)
                    {
                        // Serializes progress updates on the form before the percent is set and
                        // drawn.
                        lock (this)
                        {
                            var result = arg.Data as TVComm.Tools.OperationResult;
                            PlayerBase player = result.AppendData as PlayerBase;
                            player.ProgressPercent = arg.Percent;
                            player.CommandStatus = true;

                            CreateProgressPercent(player, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "commandSending"));
                        }
                    }
                )
                //命令完成
                , new ThreadProgaressCompleteHandler(
                    delegate(ThreadEventArgs arg)
                    {
                        curPlayerIndex++;
                        // The expected total is the used-player count, read again on each
                        // completion.
                        if (curPlayerIndex < Scr.GetUsedPlayer().Count)
                        {
                            TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                            PlayerTW54 hsd = result.AppendData as PlayerTW54;
                            int i = 0;

                            if (!hsd.CommandStatus) i = 1;
                            else i = 2;
                            if (hsd.SubPlayerData.Count > 0)
                            {
                                foreach (PlayerTW54 sub in hsd.SubPlayerData)
                                {
                                    sub.CommandStatus = i == 2 ? true : false;
                                }
                            }
                            return;
                        }
                        else
                        {
                            TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                            PlayerTW54 hsd = result.AppendData as PlayerTW54;
                            int i = 0;

                            if (!hsd.CommandStatus) i = 1;
                            else i = 2;
                            if (hsd.SubPlayerData.Count > 0)
                            {
                                foreach (PlayerTW54 sub in hsd.SubPlayerData)
                                {
                                    sub.CommandStatus = i == 2 ? true : false;
                                }
                            }
                        }

                        // Only after the last counted completion are the busy state and zoom lock
                        // released and CommandComplete called.
                        IsCommandBusy(false);
                        IsEnableZoom(true);
                        CommandComplete(arg);
                    }
                )
                , value, cmdArg);
        }

        /// <summary>
        /// HDMI输入选择单击事件，指令功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHdmiSelect_Click(object sender, EventArgs e)
        {
            // Stores the chosen input mode globally and on each player, then sends it as a byte
            // with MbAddr 0x00.
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }

            int hdmiinputmode = int.Parse(cbHdmiSelect.ComboBoxEx.SelectedValue.ToString(), NumberFormatInfo.InvariantInfo);
            CommandArg cmdArg = new CommandArg() { MbAddr = 0x00 };

            Scr.GlobalData.HDMIInputMode = hdmiinputmode;
            foreach (PlayerBase p in Scr.Players)
            {
                p.Data.HDMIInputMode = hdmiinputmode;
            }

            HDMIInputSelectCommand((byte)hdmiinputmode, cmdArg);
        }
        #endregion

        #region 色温设置
        private void sliderColorTemp_MouseEnter(object sender, EventArgs e)
        {
            // Shows the balloon tip anchored to the colour-temperature slider whenever the pointer
            // enters it.
            balloonTip1.ShowBalloon(sliderColorTemp);
        }
        #endregion

        #region Gamma设置
        /// <summary>
        /// The gamma form is shown modeless with pCommand, Scr, callback and CommandComplete, so
        /// the busy check applies only when it opens.
        /// </summary>
        private void ribGamma_DialogLauncherMouseDown(object sender, MouseEventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }

            CustomGammaForm gf = new CustomGammaForm(pCommand, Scr, callback, new ThreadProgaressCompleteHandler(CommandComplete), null);
            gf.PluginPath = base.Path;
            gf.StartPosition = FormStartPosition.CenterScreen;
            gf.Show(this);
        }
        #endregion

        #region 色彩空间高级调节
        /// <summary>
        /// Modeless like the gamma form, but it gets this form's own CommandProgressChanged as its
        /// progress handler.
        /// </summary>
        private void ribColorSpace_DialogLauncherMouseDown(object sender, MouseEventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }

            ColorSpaceAdvance csf = new ColorSpaceAdvance(pCommand, Scr, new ThreadProgressChangedHandler(CommandProgressChanged), new ThreadProgaressCompleteHandler(CommandComplete), null);
            csf.PluginPath = base.Path;
            csf.StartPosition = FormStartPosition.CenterScreen;
            csf.Show(this);
        }
        #endregion

        #region RGB设置
        private void sliderLightSingleRed_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by the three number boxes, which are subscribed to it during slider changes, so a
        /// change in any box copies all three into their sliders.
        /// </summary>
        private void intLightSingleRed_ValueChanged(object sender, EventArgs e)
        {
            sliderLightSingleRed.Value = intLightSingleRed.Value;
            sliderLightSingleGreen.Value = intLightSingleGreen.Value;
            sliderLightSingleBlue.Value = intLightSingleBlue.Value;
        }

        /// <summary>
        /// Stores the slider values as brightness globally, on each player and on each PlayerTW54
        /// sub-player, then sends them only to the entrance players through SetLight.
        /// </summary>
        private void btnRGBSingleSet_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }

            CommonLib.RGB rgb = new CommonLib.RGB();

            rgb.R = sliderLightSingleRed.Value;
            rgb.G = sliderLightSingleGreen.Value;
            rgb.B = sliderLightSingleBlue.Value;

            Scr.GlobalData.BrightnessR = rgb.R;
            Scr.GlobalData.BrightnessG = rgb.G;
            Scr.GlobalData.BrightnessB = rgb.B;
            
            //需要同时存储分屏器的RGB值
            foreach (PlayerBase p in Scr.Players)
            {
                p.Data.BrightnessR = rgb.R;
                p.Data.BrightnessG = rgb.G;
                p.Data.BrightnessB = rgb.B;

                // p1 is the same object as p, so writing p1.Data repeats the values just set on
                // p.Data; the cast is needed to reach SubPlayerData.
                PlayerTW54 p1 = p as PlayerTW54;

                p1.Data.BrightnessR = rgb.R;
                p1.Data.BrightnessG = rgb.G;
                p1.Data.BrightnessB = rgb.B;

                foreach (PlayerTW54 sub in p1.SubPlayerData)
                {
                    sub.Data.BrightnessR = rgb.R;
                    sub.Data.BrightnessG = rgb.G;
                    sub.Data.BrightnessB = rgb.B;
                }
            }

            CommandArg cmdArg = new CommandArg(){MbAddr = 0x00};

            SetLight(CommonUtil.GetAllEntrancePlayer(Scr.Players),rgb, cmdArg);
        }

        #endregion

        private void tabControl1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by the three sliders. Every slider and number-box handler is unsubscribed first,
        /// so the programmatic changes below do not call this method or
        /// intLightSingleRed_ValueChanged again; all are subscribed again at the end.
        /// </summary>
        private void sliderLightSingleRed_ValueChanging(object sender, CancelIntValueEventArgs e)
        {
            sliderLightSingleRed.ValueChanging -= sliderLightSingleRed_ValueChanging;
            sliderLightSingleGreen.ValueChanging -= sliderLightSingleRed_ValueChanging;
            sliderLightSingleBlue.ValueChanging -= sliderLightSingleRed_ValueChanging;

            intLightSingleRed.ValueChanged -= intLightSingleRed_ValueChanged;
            intLightSingleGreen.ValueChanged -= intLightSingleRed_ValueChanged;
            intLightSingleBlue.ValueChanged -= intLightSingleRed_ValueChanged;

            DevComponents.DotNetBar.Controls.Slider s = sender as DevComponents.DotNetBar.Controls.Slider;

            // The delta is the pending new value minus the slider's current value. For example,
            // dragging red from 100 to 110 gives 10, and with ckChageAll checked green moves from
            // 80 to 90 and blue from 60 to 70.
            int value = e.NewValue - s.Value;

            if(ckChageAll.Checked)
            {
                sliderLightSingleRed.Value = sliderLightSingleRed.Value + value;
                sliderLightSingleGreen.Value = sliderLightSingleGreen.Value + value;
                sliderLightSingleBlue.Value = sliderLightSingleBlue.Value + value; 
            }

            // The number boxes take the slider values as they stand during ValueChanging. When
            // ckChageAll is off, no slider has moved yet, so the boxes get the current, unchanged
            // values.
            intLightSingleRed.Value = sliderLightSingleRed.Value;
            intLightSingleGreen.Value = sliderLightSingleGreen.Value;
            intLightSingleBlue.Value = sliderLightSingleBlue.Value;

            intLightSingleRed.ValueChanged += intLightSingleRed_ValueChanged;
            intLightSingleGreen.ValueChanged += intLightSingleRed_ValueChanged;
            intLightSingleBlue.ValueChanged += intLightSingleRed_ValueChanged;

            sliderLightSingleRed.ValueChanging += sliderLightSingleRed_ValueChanging;
            sliderLightSingleGreen.ValueChanging += sliderLightSingleRed_ValueChanging;
            sliderLightSingleBlue.ValueChanging += sliderLightSingleRed_ValueChanging;
        }

        private void ribLightAdjust_DialogLauncherMouseDown(object sender, MouseEventArgs e)
        {
            // Opens the colour dialog modally with the plugin path.
            SanYuanSeForm syf = new SanYuanSeForm(base.Path);
            syf.StartPosition = FormStartPosition.CenterParent;
            syf.ShowDialog(this);
        }

        private void txtfrontfpga_ButtonCustomClick(object sender, EventArgs e)
        {
            // Offers .rpd and .fpga files; a cancelled dialog leaves the text box unchanged.
            openFileDlg.Filter = "*.rpd|*.rpd|*.fpga|*.fpga";
            var disp = openFileDlg.ShowDialog(this);
            if (disp == DialogResult.Cancel) return;
            txtfrontfpga.Text = openFileDlg.FileName;
        }

        /// <summary>
        /// Sends the FPGA file only to the entrance players. The completion count is compared
        /// against that list, fixed when the command starts; the last completion releases the busy
        /// state and zoom lock before CommandComplete.
        /// </summary>
        private void tv_WriteFPGACommand(int section, string szFile, CommandArg cmdArg)
        {
            IList<PlayerBase> players = CommonUtil.GetAllEntrancePlayer(Scr.Players);

            // Busy state is set only when there is at least one entrance player.
            if (players.Count > 0){IsCommandBusy(true);IsEnableZoom(false);}

            ResetStatusControl();

            int curPlayerIndex = 0;

            pCommand.Players = players;
            pCommand.AllPlayers = Scr.Players;
            pCommand.tv_WriteFPGACommand
            (
                    //进度
                    new ThreadProgressChangedHandler(
                        delegate(ThreadEventArgs arg)
                        {
                        }
                    )
                    //命令完成
                    , new ThreadProgaressCompleteHandler(
                        delegate(ThreadEventArgs arg)
                        {
                            curPlayerIndex++;
                            if (curPlayerIndex < players.Count)
                            {
                                TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                                PlayerTW54 hsd = result.AppendData as PlayerTW54;
                                int i = 0;

                                if (!hsd.CommandStatus) i = 1;
                                else i = 2;
                                if (hsd.SubPlayerData.Count > 0)
                                {
                                    foreach (PlayerTW54 sub in hsd.SubPlayerData)
                                    {
                                        sub.CommandStatus = i == 2 ? true : false;
                                    }
                                }
                                return;
                            }
                            else
                            {
                                TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                                PlayerTW54 hsd = result.AppendData as PlayerTW54;
                                int i = 0;

                                if (!hsd.CommandStatus) i = 1;
                                else i = 2;
                                if (hsd.SubPlayerData.Count > 0)
                                {
                                    foreach (PlayerTW54 sub in hsd.SubPlayerData)
                                    {
                                        sub.CommandStatus = i == 2 ? true : false;
                                    }
                                }
                            }

                            IsCommandBusy(false);
                            IsEnableZoom(true);
                            CommandComplete(arg);
                        }
                    )
               
            ,callback, (byte)section, szFile, cmdArg);
        }

    }
}

/*
 * Runs the main form's startup, binds its option lists and player grid, handles the toolbar
 * actions for the selected players, and imports and exports the screen configuration. Form1_Load
 * reads the saved screen into Scr, rebuilds maps from the main players and their sub IDs, binds
 * the combo boxes through InterfaceDataBind, and restores the open or closed screen state from the
 * registry. Import repeats the same Scr and maps rebuild from a chosen file, and falls back to the
 * saved data when any exception is thrown. Export writes Scr either as the data XML or as an IPS
 * file. The brightness and color temperature slider and number pairs mirror each other and redraw
 * an RGB preview bar chart.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

using CommonLib;
using FullScrOper_54_V3.BarEx;
using FullScrOper_54_V3.Properties;
using FullScrOper_54_V3.Util;
using LanguageLib;
using PluginLib;
using TVComm;
using DevComponents.DotNetBar;
using UnitInfo;


namespace FullScrOper_54_V3
{
    public partial class Form1 : BaseFormV2
    {
        /// <summary>
        /// Order matters here: paths and CommonUtil.evnPath are set first, then the language is
        /// loaded, then Scr is read and maps rebuilt, and only then are the controls bound and the
        /// registry screen state applied.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // InterfaceDataBind later builds UnitTypeHelperV2 from xmlPath, so this must be set
            // before that call.
            xmlPath = Path + "/UnitInfoCurrent.xml";

            // Automatic wiring is the start mode; the manual button is cleared so only one of the
            // two appears checked.
            btnAutoWiring.Checked = true;
            btnWiringManual.Checked = false;
            Controls.Add(txtMsg);
            txtMsg.BringToFront();
            // Turns off the WinForms cross-thread check, so touching these controls from a worker
            // thread raises no InvalidOperationException.
            CheckForIllegalCrossThreadCalls = false;

            // The slider and the number box get the same color temperature range, so the
            // ValueChanged handlers below can copy a value from one to the other without it
            // falling outside the other's range.
            sliderColorTemp.Minimum = GetStartCT();
            sliderColorTemp.Maximum = GetEndCT();
            intColorTemp.MinValue = GetStartCT();
            intColorTemp.MaxValue = GetEndCT();

            // CommonUtil keeps this base path for its own file helpers, so it is set before any of
            // them run below.
            CommonUtil.evnPath = Path;
            //加载语言显示
            MultiLanguage.GetNames(this, lang, Path + "\\Language"); //加载语言
            ChangeLanguage();

            _dbName = Path + "/unitTemperature.db";
            _unitBll = new UnitBll(_dbName);

            // Lets the thread pool create up to 300 worker and 300 I/O threads on demand before it
            // starts throttling thread creation.
            ThreadPool.SetMinThreads(300, 300);

            CommandCompleteEvent = new ThreadProgaressCompleteHandler(CommandComplete);
            CommandProgressChangedEvent = new ThreadProgressChangedHandler(CommandProgressChanged);

            PlayerType pType = CommonUtil.GetPreTVPlayerType(Path + "/Data/Global.xml");
            Scr = CommonUtil.Get50ScreenData();
            // currentGroupColor starts at the group count and wraps to 0 once that count reaches
            // the size of groupColor; for example 3 groups with 5 colors gives 3, and 5 groups
            // with 5 colors gives 0.
            currentGroupColor = Scr.Group.Count;
            if (currentGroupColor >= groupColor.Count) currentGroupColor = 0;
            // maps pairs the ID of each main player with its SubIDList; players whose IsMain is
            // false are left out, and clearing first keeps a reload from adding duplicate pairs.
            maps.Clear();
            foreach (PlayerBase player in Scr.Players)
            {
                if (player.IsMain)
                {
                    maps.Add(new KeyValuePair<int, IList<int>>(player.ID, player.SubIDList));
                }
            }
            // SetPlayerParent runs on the freshly read Scr, before the controls are bound and
            // InitialData runs.
            SetPlayerParent();
            InterfaceDataBind(Scr.PlayerType);
            InitialData();

            FunctionLevel fType = GetIsEnginer() ? FunctionLevel.Enginer : FunctionLevel.Operator;

            //如果不是工程权限,则隐藏所有工程功能
            ShowUserFunction();

            toolTip1.SetToolTip(sliderColorTemp, MultiLanguage.GetNames(Name, "colorTips"));

            CallBack(null);

            // The tab at index 9 is selected on start only when it is visible; Form1_SizeChanged
            // uses this same index to decide the header height.
            if (tabControl1.Tabs[9].Visible)
            {
                tabControl1.SelectedTabIndex = 9;
            }

            //基本设置开屏和关屏控制功能使用到Regedit来控制
            if (!RegHelper.ExistKey(FULLSCREEN_V3_KEY))
            {
                // The first run creates the key with the open/close flag "0", which the code below
                // reads as open, and the brightness value "-1,-1,-1".
                RegHelper.CreateKey(FULLSCREEN_V3_KEY);
                RegHelper.WriteValue(FULLSCREEN_V3_KEY, OPEN_CLOSE_SCREEN_KEY, "0");
                RegHelper.WriteValue(FULLSCREEN_V3_KEY, BRIGHTNESS, "-1,-1,-1");
            }

            // "1" means closed and "0" means open; any other stored value leaves ScrOpenStatus and
            // both buttons as they were.
            string screenValue = RegHelper.ReadValue(FULLSCREEN_V3_KEY, OPEN_CLOSE_SCREEN_KEY);
            if (screenValue == "1")
            {
                ScrOpenStatus = false;
                this.btnOpenScr.Checked = false;
                this.btnCloseScr.Checked = true;
            }
            else if (screenValue == "0")
            {
                ScrOpenStatus = true;
                this.btnOpenScr.Checked = true;
                this.btnCloseScr.Checked = false;
            }

            formLoadComplete = true;

            // When the screen is closed, editing controls (all but the page that opens it) stay
            // disabled and the operator is told to open the screen first.
            if (!ScrOpenStatus && formLoadComplete)
            {
                EnableScreenControls(false);

                MessageBoxEx.Show(this, MultiLanguage.GetNames(Name, "afteropenscrcanoptother"), MultiLanguage.GetNames(Name, "tips"), MessageBoxButtons.OK,
                                  MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 绑定界面
        /// </summary>
        /// <param name="pType"></param>
        public void InterfaceDataBind(PlayerType pType)
        {
            // These styles make the form paint through an off-screen buffer and repaint on every
            // resize. This method runs on load and again after each import, so every data source
            // below is rebuilt and every caption is read again from MultiLanguage.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            playerContainer.Width = this.Width;
            // The grid is as wide as the form and as tall as the form minus
            // PLAYER_CONTAINER_START_Y and 5 more pixels.
            playerContainer.Height = this.Height - PLAYER_CONTAINER_START_Y - 5;
            // The grid starts under the status bar (panelEx4), wherever font scaling has put it.
            // Form1_SizeChanged repeats the same three lines.
            playerContainer.Location = new Point(0, panelEx4.Bottom);

            // Each list item shows Text in the box and hands back Value through SelectedValue.
            List<ComboxList> cbSourceVideo = new List<ComboxList>();
            cbSourceVideo.Add(new ComboxList() { Text = MultiLanguage.GetNames(Name, "playerV"), Value = 0 });
            cbSourceVideo.Add(new ComboxList() { Text = MultiLanguage.GetNames(Name, "playetestmode"), Value = 1 });
            cbVideoMode.ComboBoxEx.DisplayMember = "Text";
            cbVideoMode.ComboBoxEx.ValueMember = "Value";
            cbVideoMode.ComboBoxEx.DataSource = cbSourceVideo;

            List<ComboxList> sourceCombox2 = new List<ComboxList>();
            sourceCombox2.Add(new ComboxList() { Text = MultiLanguage.GetNames(Name, "closedc"), Value = 0 });
            sourceCombox2.Add(new ComboxList() { Text = MultiLanguage.GetNames(Name, "opendc"), Value = 1 });
            cbDc.DisplayMember = "Text";
            cbDc.ComboBoxEx.ValueMember = "Value";
            cbDc.ComboBoxEx.DataSource = sourceCombox2;

            List<ComboxList> sourceCombox3 = new List<ComboxList>();
            sourceCombox3.Add(new ComboxList() { Text = MultiLanguage.GetNames(Name, "closeram"), Value = 0 });
            sourceCombox3.Add(new ComboxList() { Text = MultiLanguage.GetNames(Name, "openram"), Value = 1 });
            cbRam.DisplayMember = "Text";
            cbRam.ComboBoxEx.ValueMember = "Value";
            cbRam.ComboBoxEx.DataSource = sourceCombox3;

            IList<ComboxList> zoneSource = new List<ComboxList>();
            zoneSource.Add(new ComboxList() { Text = MultiLanguage.GetNames(Name, "zone1"), Value = 0 });
            cbfrontzone.DisplayMember = "Text";
            cbfrontzone.ValueMember = "Value";
            cbfrontzone.DataSource = zoneSource;

            // Each handler is removed before it is added because this method runs again after an
            // import; without the removal a second import would attach it twice and one click
            // would run it twice.
            btnEditPlayer.Click -= btnEditPlayer_Click;
            btnEditPlayer.Click += btnEditPlayer_Click;
            // 信号卡Ping测试按钮关联事件
            btnPingPrimary.Click -= btnPingPrimary_Click;
            // Both ping buttons walk every selected player, not just the first one.
            btnPingPrimary.Click += btnPingPrimary_Click;
            btnPingSub.Click -= btnPingSub_Click;
            btnPingSub.Click += btnPingSub_Click;
            btnRemovePlayer.Click -= btnRemovePlayer_Click;
            btnRemovePlayer.Click += btnRemovePlayer_Click;
            btnCommandPrimary.Click -= btnCommandPrimary_Click;
            btnCommandPrimary.Click += btnCommandPrimary_Click;
            btnCommandSecond.Click -= btnCommandSecond_Click;
            btnCommandSecond.Click += btnCommandSecond_Click;
            btnLocate.Click -= btnLocate_Click;
            btnLocate.Click += btnLocate_Click;

            List<ComboxList> cbSource = new List<ComboxList>();
            // Values are not list positions: the auto entry comes first but carries 3, and the two
            // inputs carry 1 and 2.
            cbSource.Add(new ComboxList() { Text = MultiLanguage.GetNames(Name, "hdmiauto"), Value = 3 });
            cbSource.Add(new ComboxList() { Text = MultiLanguage.GetNames(Name, "HDMIselect1"), Value = 1 });
            cbSource.Add(new ComboxList() { Text = MultiLanguage.GetNames(Name, "HDMIselect2"), Value = 2 });
            cbHdmiSelect.ComboBoxEx.DisplayMember = "Text";
            cbHdmiSelect.ComboBoxEx.ValueMember = "Value";
            cbHdmiSelect.ComboBoxEx.DataSource = cbSource;

            List<ComboxList> sourceCB = new List<ComboxList>();
            sourceCB.Add(new ComboxList() { Text = MultiLanguage.GetNames(Name, "dispRed"), Value = 1 });
            sourceCB.Add(new ComboxList() { Text = MultiLanguage.GetNames(Name, "dispGreen"), Value = 2 });
            sourceCB.Add(new ComboxList() { Text = MultiLanguage.GetNames(Name, "dispBlue"), Value = 3 });
            sourceCB.Add(new ComboxList() { Text = MultiLanguage.GetNames(Name, "dispWhite"), Value = 4 });
            sourceCB.Add(new ComboxList() { Text = MultiLanguage.GetNames(Name, "dispBlack"), Value = 5 });
            cbWorkColor.ComboBoxEx.DisplayMember = "Text";
            cbWorkColor.ComboBoxEx.ValueMember = "Value";
            cbWorkColor.ComboBoxEx.DataSource = sourceCB;
            // White, value 4, is the color selected at start.
            cbWorkColor.ComboBoxEx.SelectedValue = 4;

            List<ComboxList> sourceCorrectionOnOff = new List<ComboxList>();
            sourceCorrectionOnOff.Add(new ComboxList() {Text = MultiLanguage.GetNames(Name, "CalibrationOn"), Value = 1});
            sourceCorrectionOnOff.Add(new ComboxList()
                                          {Text = MultiLanguage.GetNames(Name, "CalibrationOff"), Value = 0});
            cbCorrectionOnOff.ComboBoxEx.DisplayMember = "Text";
            cbCorrectionOnOff.ComboBoxEx.ValueMember = "Value";
            cbCorrectionOnOff.ComboBoxEx.DataSource = sourceCorrectionOnOff;

            // The unit sub type names come from the "TW" entries in the file at xmlPath, with each
            // name used as both text and value. One list instance is bound to all three unit type
            // boxes, and an empty list leaves all three empty.
            UnitTypeHelperV2 helper = UnitTypeHelperV2.CreateInstance(xmlPath);
            IList<UnitSubType> allSubTypes = helper.GetAllSubType("TW");
            List<ComboxList> sourceCB2 = new List<ComboxList>();
            foreach (UnitSubType subTypename in allSubTypes)
            {
                sourceCB2.Add(new ComboxList() { Text = subTypename.Name, Value = subTypename.Name });
            }
            cbUnitType.DisplayMember = "Text";
            cbUnitType.ValueMember = "Value";
            cbUnitType.DataSource = sourceCB2;
            cbUtype.DisplayMember = "Text";
            cbUtype.ValueMember = "Value";
            cbUtype.DataSource = sourceCB2;
            cbUtypeDC.DisplayMember = "Text";
            cbUtypeDC.ComboBoxEx.ValueMember = "Value";
            cbUtypeDC.ComboBoxEx.DataSource = sourceCB2;

            //Addr编址方式
            List<ComboxList> sourceAddrStyleCB = new List<ComboxList>();
            // MCU, value 0, is the only addressing style offered.
            sourceAddrStyleCB.Add(new ComboxList() { Text = "MCU", Value = 0 });
            cbAddrStyle.DisplayMember = "Text";
            cbAddrStyle.ValueMember = "Value";
            cbAddrStyle.DataSource = sourceAddrStyleCB;

            //级联
            List<ComboxList> sourceCB3 = new List<ComboxList>();
            sourceCB3.Add(new ComboxList() { Text = MultiLanguage.GetNames(Name, "close0715"), Value = 0 });
            sourceCB3.Add(new ComboxList() { Text = MultiLanguage.GetNames(Name, "open0715"), Value = 1 });
            cbCaseCadeMode.DisplayMember = "Text";
            cbCaseCadeMode.ComboBoxEx.ValueMember = "Value";
            cbCaseCadeMode.ComboBoxEx.DataSource = sourceCB3;
            List<ComboxList> sourceCB4 = new List<ComboxList>();
            sourceCB4.Add(new ComboxList() { Text = MultiLanguage.GetNames(Name, "lowspeed"), Value = 0 });
            sourceCB4.Add(new ComboxList() { Text = MultiLanguage.GetNames(Name, "highspeed"), Value = 1 });
            cbCasCadeSpeed.DisplayMember = "Text";
            cbCasCadeSpeed.ComboBoxEx.ValueMember = "Value";
            cbCasCadeSpeed.ComboBoxEx.DataSource = sourceCB4;

            List<ComboxList> sourceCBIPSetWay1 = new List<ComboxList>();
            sourceCBIPSetWay1.Add(new ComboxList() { Text = MultiLanguage.GetNames(Name, "TL"), Value = 0 });
            sourceCBIPSetWay1.Add(new ComboxList() { Text = MultiLanguage.GetNames(Name, "TR"), Value = 1 });
            sourceCBIPSetWay1.Add(new ComboxList() { Text = MultiLanguage.GetNames(Name, "BL"), Value = 2 });
            sourceCBIPSetWay1.Add(new ComboxList() { Text = MultiLanguage.GetNames(Name, "BR"), Value = 3 });
            cbIPSetWay1.DisplayMember = "Text";
            cbIPSetWay1.ValueMember = "Value";
            cbIPSetWay1.DataSource = sourceCBIPSetWay1;
            // TL, value 0, is selected by default.
            cbIPSetWay1.SelectedValue = 0;

            // The open/close screen tab and its two buttons get their captions here instead of
            // through the generic ChangeLanguage pass.
            tabOpencloseScreen.Text = MultiLanguage.GetNames(Name, "tabOpencloseScreen");
            btnOpenScr.Text = MultiLanguage.GetNames(Name, "btnOpenScr");
            btnCloseScr.Text = MultiLanguage.GetNames(Name, "btnCloseScr");
        }

        private void btnEditPlayer_Click(object sender, EventArgs e)
        {
            // Only the first entry of selectedPlayer is edited, however many players are selected.
            EditPlayer(selectedPlayer[0]);
        }

        private void btnLocate_Click(object sender, EventArgs e)
        {
            // Works on the first selected player only, wrapped in a one-item list for
            // LocatePlayer.
            IList<PlayerBase> selected = new List<PlayerBase>();
            selected.Add(selectedPlayer[0]);
            LightCaculator lc = new LightCaculator();
            // Two colors are worked out from the player's own color temperature and the primaries
            // in SanYuanSe.xml: zeroColor at brightness 0, and rgb at the player's stored
            // brightness.
            RGB zeroColor = lc.Caculator(0, selectedPlayer[0].Data.ColorTemperature,
                                   CommonUtil.GetCurrentSanYuanSe(Path + "/Data/SanYuanSe.xml"));
            RGB rgb = lc.Caculator(selectedPlayer[0].Data.Brightness, selectedPlayer[0].Data.ColorTemperature,
                                   CommonUtil.GetCurrentSanYuanSe(Path + "/Data/SanYuanSe.xml"));
            // The board address comes from the player cast to PlayerTW54, and the module address
            // is fixed at 0.
            CommandArg arg = new CommandArg()
            {
                MbAddr = (selectedPlayer[0] as PlayerTW54).Addr,
                ModuleAddr = 0
            };
            LocatePlayer(selected, zeroColor, rgb, arg);
        }

        private void btnCommandSecond_Click(object sender, EventArgs e)
        {
            // The shared command object is pointed at every player before the dialog opens; unlike
            // btnCommandPrimary_Click, this path does not check IsBusy first.
            pCommand.AllPlayers = Scr.Players;
            new PlayerCommandForm(GetIsEnginer(), Path, Scr.PlayerType, Scr.Players, selectedPlayer, pCommand,
                                  (int)FormType.RightClick)
            {
                CTMax = GetEndCT(),
                CTMin = GetStartCT(),
                StartPosition = FormStartPosition.CenterParent
            }.ShowDialog(this);
        }

        private void btnCommandPrimary_Click(object sender, EventArgs e)
        {
            // While a command is running, only the busy message is shown and no dialog opens.
            if (IsBusy)
            {
                ShowBusyMsgBox();
            }
            else
            {
                new PlayerCommandForm(GetIsEnginer(), Path, Scr.PlayerType, Scr.Players, selectedPlayer, pCommand,
                                      (int)FormType.LeftClick)
                {
                    // The primary dialog also receives the panel type chosen in the form, which
                    // the secondary dialog does not.
                    UnitType = GetSelectedPanelType(),
                    CTMax = GetEndCT(),
                    CTMin = GetStartCT(),
                    StartPosition = FormStartPosition.CenterParent
                }.ShowDialog(this);
            }
        }

        private void btnRemovePlayer_Click(object sender, EventArgs e)
        {
            // Nothing changes unless the user answers Yes; then every selected player is marked
            // unused through SetPlayerIsUsed.
            DialogResult result = MessageBoxEx.Show(this, MultiLanguage.GetNames(Name, "sureRemovePlayer"), MultiLanguage.GetNames(Name, "tips"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (result == DialogResult.Yes)
            {
                foreach (PlayerBase pb in selectedPlayer)
                {
                    SetPlayerIsUsed(pb, false);
                }
            }
        }

        /// <summary>
        ///     ping备控制器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPingSub_Click(object sender, EventArgs e)
        {
            foreach (PlayerBase pb in selectedPlayer)
            {
                // Pings the backup address of each selected player.
                PingPlayer(pb.BackupIP);
            }
        }

        /// <summary>
        ///     ping主控制器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPingPrimary_Click(object sender, EventArgs e)
        {
            foreach (PlayerBase pb in selectedPlayer)
            {
                // Pings the entrance player's IP, which for a sub player belongs to the player it
                // is reached through.
                PingPlayer(pb.EntrancePlayer.IP);
            }
        }

        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            // Same sizing as in InterfaceDataBind, followed by moving both the player drawing and
            // the monitor drawing inside the resized container.
            playerContainer.Width = this.Width;
            playerContainer.Height = this.Height - PLAYER_CONTAINER_START_Y - 5;
            playerContainer.Location = new Point(0, panelEx4.Bottom);
            LocationPlayerContainer(playerDraw, playerContainer);
            LocationPlayerMonitorContainer(unitMonitorDraw, playerContainer);

            // With the tab at index 9 selected, the header panel takes the whole form height; any
            // other tab gets a fixed height of 137.
            if (tabControl1.SelectedTabIndex == 9)
            {
                this.panelHeaderContainer.Height = this.Height;
            }
            else
            {
                this.panelHeaderContainer.Height = 137;
            }
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // Answering No leaves the current layout untouched.
            DialogResult dr = MessageBoxEx.Show(this, MultiLanguage.GetNames(Name, "resetMaytakedatalose"), MultiLanguage.GetNames(Name, "tips"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (dr == DialogResult.No) return;

            PlayerType pType = PlayerType.Player54;
            // A new default screen replaces Scr, sized from the row and column inputs; a 4 by 6
            // entry, for example, asks CommonUtil for 4 rows and 6 columns. The players are drawn
            // again, the grid is rebuilt, and Player54 is saved as the type in Global.xml.
            Scr = CommonUtil.GetDefault50ScreenData(intPlayerRow.Value, intPlayerColumn.Value, 1, 1);
            CreatePlayer(playerDraw, pType, true);
            LocationPlayerContainer(playerDraw, playerContainer);
            CreatePlayerGrid(playerDraw, playerContainer);
            CommonUtil.SetPreTVPlayerType(pType, Path + "/Data/Global.xml");
        }

        /// <summary>
        /// 展示亮度柱图
        /// </summary>
        /// <param name="rgb"></param>
        /// <param name="hBar"></param>
        private void ShowBar(RGB rgb, HBarChart hBar)
        {
            // The three bar colors line up with the three columns below: red, green, blue.
            hBar.Colors = new Color[3] { Color.Red, Color.Green, Color.Blue };
            hBar.Label.Visible = false;
            hBar.BarTooltip.Active = false;
            hBar.BarsGap = 5;
            hBar.Description.Visible = false;
            // A single-row table, where each localized column holds one channel of rgb, is the
            // chart's whole data source.
            DataTable dt = new DataTable();
            dt.Columns.Add(MultiLanguage.GetNames(Name, "barRed"), typeof(int));
            dt.Columns.Add(MultiLanguage.GetNames(Name, "barGreen"), typeof(int));
            dt.Columns.Add(MultiLanguage.GetNames(Name, "barBlue"), typeof(int));
            var newRow = dt.NewRow();
            newRow[0] = rgb.R;
            newRow[1] = rgb.G;
            newRow[2] = rgb.B;
            dt.Rows.Add(newRow);
            hBar.DataSource = dt;
        }

        private void txtGammaFile_ButtonCustomClick(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the current gamma file path unchanged.
            openFileDlg.Filter = "*.T71gamma|*.T71gamma|*.T71txt|*.T71txt";
            DialogResult dr = openFileDlg.ShowDialog(this);
            if (dr == DialogResult.Cancel) return;
            this.txtGammaFile.Text = openFileDlg.FileName;
        }

        private void btnColorAdv_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <returns></returns>
        private DialogResult Form1_FormClosing()
        {
            // Returns No while a command is running and does nothing else. Otherwise it stops
            // commands, resets the busy and zoom states, disposes and clears the three toolbar
            // bitmaps, releases pCommand, saves Scr to Data-50.xml and returns None.
            if (IsBusy)
            {
                return System.Windows.Forms.DialogResult.No;
            }
            else
            {
                isClosing = true;
                pCommand.StopCommand();
                IsCommandBusy(false);
                IsEnableZoom(true);
                bmpEdit.Dispose();
                bmpEdit = null;
                bmpPing.Dispose();
                bmpPing = null;
                bmpAdd.Dispose();
                bmpAdd = null;
                // 窗口关闭 释放遮罩图层
                if (pCommand != null)
                {
                    pCommand.Release();
                }
                // Scr is saved last, after every command has been stopped.
                CommonUtil.SetScreen50Data(Scr, Path + "/Data/Data-50.xml");
                return DialogResult.None;
            }
        }

        private void btnStopCmd_Click(object sender, EventArgs e)
        {
            // After stopping, every entrance player found by GetAllEntrancePlayer is marked as
            // having finished its command, and then the busy and zoom states are restored.
            pCommand.StopCommand();
            var players = CommonUtil.GetAllEntrancePlayer(Scr.Players);
            foreach (PlayerBase pb in players)
            {
                pb.EntrancePlayer.IsFinishCommand = true;
            }
            IsCommandBusy(false);
            IsEnableZoom(true);
        }

        /// <summary>
        /// 自动生成IP
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAutoCreateIP_Click(object sender, EventArgs e)
        {
            // Devices are closed and the status controls reset before the addresses are
            // renumbered.
            CloseDev(); // 防止程序占用资源 先进行释放
            ResetStatusControl(); // 恢复状态控件

            // An empty start address shows a warning and changes nothing.
            if (string.IsNullOrEmpty(ipStart.Value))
            {
                MessageBoxEx.Show(this, MultiLanguage.GetNames(Name, "startipaddrnotnull"), MultiLanguage.GetNames(Name, "tips"), MessageBoxButtons.OK,
                                  MessageBoxIcon.Warning);
                return;
            }

            // The last dotted part is the first number handed out, and ipPrefix keeps everything
            // up to and including the last dot. For example, a last part of 10 with 20 players
            // needs 10 + 20 - 1 = 29, so the players get 10 through 29; a last part of 250 with 10
            // players needs 259, which is over 255, so the method returns without changing any
            // address.
            var ipAddrIntValue = int.Parse(ipStart.Value.Split('.')[3], NumberFormatInfo.InvariantInfo);
            var ipPrefix = ipStart.Value.Substring(0, ipStart.Value.LastIndexOf('.') + 1);
            if (ipAddrIntValue + Scr.Players.Count - 1 > 255) return;
            // Addresses follow the order of Scr.Players, and every player is marked unused so it
            // has to be set up again.
            foreach (PlayerBase player in Scr.Players)
            {
                player.IP = ipPrefix + ipAddrIntValue++;
                player.IsUsed = false;
            }
            var ipAddr = ipStart.Value.Split('.');
            LocationPlayerContainer(playerDraw, playerContainer);
            CreatePlayerGrid(playerDraw, playerContainer);
        }

        /// <summary>
        /// 导入按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Only files whose stored player type is Player54 are accepted; any other type shows
            // an error and returns before anything is saved or redrawn.
            openFileDlg.Filter = "*.TVXml|*.TVXml";
            DialogResult dr = openFileDlg.ShowDialog(this);
            if (dr == DialogResult.Cancel) return;
            PlayerType pType;
            try
            {
                pType = CommonUtil.GetPreTVPlayerType(openFileDlg.FileName);

                if (pType != PlayerType.Player54)
                {
                    MessageBoxEx.Show(this, MultiLanguage.GetNames(Name, "fileFormateError"), string.Empty);
                    return;
                }

                // The same Scr and maps rebuild as in Form1_Load, followed by rebinding the
                // controls and drawing the grid again for the imported layout.
                Scr = CommonUtil.ImportScreenData(openFileDlg.FileName);
                currentGroupColor = Scr.Group.Count;
                if (currentGroupColor >= groupColor.Count) currentGroupColor = 0;
                maps.Clear();
                foreach (PlayerBase player in Scr.Players)
                {
                    if (player.IsMain)
                    {
                        maps.Add(new KeyValuePair<int, IList<int>>(player.ID, player.SubIDList));
                    }
                }
                SetPlayerParent();
                InterfaceDataBind(Scr.PlayerType);
                LocationPlayerContainer(playerDraw, playerContainer);
                CreatePlayerGrid(playerDraw, playerContainer);

                // The input controls are refilled from the imported screen: grid size, packet
                // timing, zoom levels, warning temperatures and read interval.
                intPlayerRow.Value = Scr.PlayerRowCount;
                intPlayerColumn.Value = Scr.PlayerColumnCount;

                intPacketDelay.Value = Scr.PacketDelay;
                intSendWait.Value = Scr.SendWait;
                sliderMonitorZoom.Value = Scr.UnitMonitorZoom;
                sliderZoom.Value = Scr.CommonZoom;
                dblEarlyWarnTemp.Value = Scr.EarlyWarnTemperature;
                dblWarnTemp.Value = Scr.WarnTemperature;
                dblReadTime.Value = Scr.TimeInterval;

                // The start address box is reset to a fixed default after every import, on success
                // and on failure alike.
                ipStart.Value = "192.168.0.32";
                if (pCommand != null)
                {
                    // The old command object is released before LoadDll and InitialData set things
                    // up again for the new screen.
                    pCommand.Release();
                }
                LoadDll();
                InitialData();
            }
            catch
            {
                // Any exception in the import shows a load failure message and reloads the saved
                // screen data, along with its row and column counts.
                MessageBox.Show(this, MultiLanguage.GetNames(Name, "cfgfileloadfailed"), MultiLanguage.GetNames(Name, "tips"), MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                pType = CommonUtil.GetPreTVPlayerType(Path + "/Data/Global.xml");
                Scr = CommonUtil.Get50ScreenData();
                SetPlayerParent();
                intPlayerRow.Value = Scr.PlayerRowCount;
                intPlayerColumn.Value = Scr.PlayerColumnCount;

                ipStart.Value = "192.168.0.32";
            }
            // Both after success and after a failure, the current screen type is written to
            // Global.xml and the monitor and player views are drawn again.
            CommonUtil.SetPreTVPlayerType(Scr.PlayerType, Path + "/Data/Global.xml");
            ReDrawMonitor();
            ReDrawPlayer();
        }

        /// <summary>
        /// 导出按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // FilterIndex counts from 1: index 1 saves Scr to Data-50.xml first, then copies that
            // file over the chosen path, replacing any file already there; index 2 writes an IPS
            // file through SaveIPS.
            saveFileDlg.Filter = "*.TVXml|*.TVXml|*.TVIPS|*.TVIPS";
            saveFileDlg.FileName = "TVData";
            DialogResult dr = saveFileDlg.ShowDialog(this);
            if (dr == DialogResult.Cancel) return;
            if (saveFileDlg.FilterIndex == 1)
            {
                CommonUtil.SetScreen50Data(Scr, Path + "/Data/Data-50.xml");
                System.IO.File.Copy(Path + "/Data/Data-50.xml", saveFileDlg.FileName, true);
            }
            else
            {
                CommonUtil.SaveIPS(Scr, saveFileDlg.FileName);
            }
        }

        private void sliderLight_ValueChanged(object sender, EventArgs e)
        {
            // Each slider and number box pair copies its value to its partner. The RGB preview
            // always uses the brightness slider and the color temperature slider, whichever
            // control changed, and reads SanYuanSe.xml again on every change.
            this.intLight.Value = this.sliderLight.Value;
            var lightCaculator = new LightCaculator();
            CommonLib.RGB rgb = lightCaculator.Caculator(this.sliderLight.Value, this.sliderColorTemp.Value, CommonUtil.GetCurrentSanYuanSe(Path + "/Data/SanYuanSe.xml"));
            this.lblLight.Text = string.Format("R:{0},G:{1},B:{2}", rgb.R, rgb.G, rgb.B);
            ShowBar(rgb, this.hBarChart1);
        }

        private void intLight_ValueChanged(object sender, EventArgs e)
        {
            // Brightness typed in the number box moves the slider, then redraws the same preview.
            this.sliderLight.Value = this.intLight.Value;
            var lightCaculator = new LightCaculator();
            CommonLib.RGB rgb = lightCaculator.Caculator(this.sliderLight.Value, this.sliderColorTemp.Value, CommonUtil.GetCurrentSanYuanSe(Path + "/Data/SanYuanSe.xml"));
            this.lblLight.Text = string.Format("R:{0},G:{1},B:{2}", rgb.R, rgb.G, rgb.B);
            ShowBar(rgb, this.hBarChart1);
        }

        private void sliderColorTemp_ValueChanged(object sender, EventArgs e)
        {
            // A new color temperature changes the preview's color mix at the current brightness.
            this.intColorTemp.Value = this.sliderColorTemp.Value;
            var lightCaculator = new LightCaculator();
            CommonLib.RGB rgb = lightCaculator.Caculator(this.sliderLight.Value, this.sliderColorTemp.Value, CommonUtil.GetCurrentSanYuanSe(Path + "/Data/SanYuanSe.xml"));
            this.lblLight.Text = string.Format("R:{0},G:{1},B:{2}", rgb.R, rgb.G, rgb.B);
            ShowBar(rgb, this.hBarChart1);
        }

        private void intColorTemp_ValueChanged(object sender, EventArgs e)
        {
            // Color temperature typed in the number box moves the slider before the preview is
            // worked out, so the calculation sees the new value.
            this.sliderColorTemp.Value = this.intColorTemp.Value;
            var lightCaculator = new LightCaculator();
            CommonLib.RGB rgb = lightCaculator.Caculator(this.sliderLight.Value, this.sliderColorTemp.Value, CommonUtil.GetCurrentSanYuanSe(Path + "/Data/SanYuanSe.xml"));
            this.lblLight.Text = string.Format("R:{0},G:{1},B:{2}", rgb.R, rgb.G, rgb.B);
            ShowBar(rgb, this.hBarChart1);
        }
    }
}

/*
 * Drives the unit monitor view and a set of screen-wide commands from the main form. Mouse
 * handlers map pixel positions to grid cells and keep a single selected unit and player. From that
 * selection the user can flash a unit to locate it, open its command dialog or export the monitor
 * bitmap. Command methods share one pattern: mark the form busy, point pCommand.Players and
 * AllPlayers at the targets, then pass a per-reply progress callback and a second callback that
 * draw on playerDraw under a lock on the form. The remaining handlers apply timing values and
 * value limits, toggle packet monitor windows, and finish or cancel the wiring of entrance chains
 * held in maps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Timers;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Linq;

using TVComm;
using TVComm.Tools;

using System.Xml.Linq;
using System.Xml.XPath;
using System.IO;

using LanguageLib;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using CommonLib;
using PluginLib;
using CustomizeExtention;
using UnitInfo;
namespace FullScrOper_54_V3
{
    public partial class Form1 : BaseFormV2
    {
        #region "UnitMonitorDraw"

        /// <summary>
        /// Copies the already rendered tmp\monitorView.bmp under Path to the chosen file,
        /// overwriting any existing file. Nothing is redrawn here, so the export shows whatever
        /// bitmap was last written there. Copy errors are shown in a message instead of
        /// propagating.
        /// </summary>
        private void btnExportMonitorPic_Click(object sender, EventArgs e)
        {
            saveFileDlg.Filter = "*.bmp|*.bmp";
            saveFileDlg.FileName = "UnitDataView";
            DialogResult dr = saveFileDlg.ShowDialog(this);
            if (dr == DialogResult.Cancel)
                return;

            string szFile = Path + "\\tmp\\monitorView.bmp";
            if (File.Exists(szFile))
            {
                try
                {
                    File.Copy(szFile, saveFileDlg.FileName, true);
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message);
                }
            }
            else
            {
                MessageBoxEx.Show("File not exist");
            }
        }

        /// <summary>
        /// Turns pixel coordinates into grid indices by integer division: X becomes the column and
        /// Y the row. With a unit width of 20, x = 45 lands in column 2. Callers pass p.Y as the
        /// row and p.X as the column to Scr.
        /// </summary>
        private Point GetUnitLocation(int x, int y)
        {
            return new Point(x / UNIT_WIDTH, 
                y / UNIT_HEIGHT);
        }

        /// <summary>
        /// Paints the full monitor bitmap onto the control first, which wipes earlier outlines. It
        /// then draws a one-pixel rectangle in selectedPlayerEdgColor around each selected unit on
        /// g, skipping null entries.
        /// </summary>
        private void CreateSelectedUnitEdge(Graphics g)
        {
            int x = 0;
            int y = 0;
            Bitmap bmp = CreatePlayerMonitorBmp();
                        
            unitMonitorDraw.CreateGraphics().DrawImage(bmp, 0, 0);
            foreach (var v in selectedUnit)
            {
                if (v == null)
                    continue;

                // Multiplication binds before ??, so a null InScreenColumn makes the product null
                // and x becomes 0; column 3 gives 3 * UNIT_WIDTH.
                x = UNIT_WIDTH * v.InScreenColumn ?? 0;
                y = UNIT_HEIGHT * v.InScreenRow ?? 0;

                g.DrawRectangle(new Pen(
                    new SolidBrush(selectedPlayerEdgColor), 1), x, y,  
                    UNIT_WIDTH, UNIT_HEIGHT);
            }
        }

        /// <summary>
        /// Selects the unit under the mouse (and its player) on the monitor view; the right button
        /// opens the unit's menu (locate, command).
        /// </summary>
        private void unitMonitorDraw_MouseDown(object sender, MouseEventArgs e)
        {
            Point p = GetUnitLocation(e.X, e.Y);
            UnitData ud = Scr.GetSelectedUnit(p.Y, p.X);
            PlayerBase player = Scr.GetPlayerBySelectedUnit(p.Y, p.X);
            // A click on a cell with no unit or no player returns here, leaving the previous
            // selection intact.
            if (ud == null || player == null)
            {
                return;
            }
            // The selection always holds exactly one unit and its player; btnUnitLocate_Click and
            // btnUnitCommand_Click read index 0 of these lists.
            selectedUnit.Clear();
            selectedUnit.Add(ud);
            selectedPlayer.Clear();
            selectedPlayer.Add(player);
            CreateSelectedUnitEdge(unitMonitorDraw.CreateGraphics());
            // The menu opens only for a player in use, at the click point converted to screen
            // coordinates.
            if (e.Button == MouseButtons.Right && player.IsUsed)
            {
                btnUnitMonitor.PopupMenu(unitMonitorDraw.PointToScreen(e.Location).X, unitMonitorDraw.PointToScreen(e.Location).Y);
            }
        }
                
        private void unitMonitorDraw_MouseMove(object sender, MouseEventArgs e)
        {
            Point p = GetUnitLocation(e.X, e.Y);
            UnitData ud = Scr.GetSelectedUnit(p.Y, p.X);
            PlayerBase player = Scr.GetPlayerBySelectedUnit(p.Y, p.X);

            // Writes the hovered player's IP and the unit's 1-based row and column to the status
            // area, so row index 0 and column index 4 display as 1,5. Nothing is written when the
            // cell has no player.
            if (player != null)
            {
                string s;

                s = string.Format("{0}:{1}     {2}:{3},{4}",
                    MultiLanguage.GetNames(base.Name, "mouseLocat"), player.IP,
                MultiLanguage.GetNames(base.Name, "monitoUnit"), ud.InScreenRow + 1, ud.InScreenColumn + 1);
                BaseFormV2.WriteOtherInfo(s);
            }
        }

        /// <summary>
        /// Clears the status text written by the mouse-move handler.
        /// </summary>
        private void unitMonitorDraw_MouseLeave(object sender, EventArgs e)
        {
            BaseFormV2.WriteOtherInfo("");
        }

        /// <summary>
        /// Lights the unit with newRgb. The second callback then chains RestoreUnitLight with
        /// sourceRgb and the same cmdArg, so the unit shows the locate colour and is then set back
        /// to the colour computed from its own brightness and color temperature. The first callback
        /// only takes the lock.
        /// </summary>
        private void LocateUnit(IList<PlayerBase> players, RGB newRgb, RGB sourceRgb, CommandArg cmdArg)
        {
            if (players.Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }
            pCommand.Players = players;
            int nTotal = players.Count;
            pCommand.SetLightCommand((arg) =>
            {
                lock (this)
                {
                }
            }, (arg) => 
            {
                lock (this)
                {
                    RestoreUnitLight(players, sourceRgb, cmdArg);
                }
            }, newRgb, cmdArg);
        }

        /// <summary>
        /// Sends newRgb, which LocateUnit passes as the unit's own light. The second callback
        /// records the outcome on selectedUnit[0]: HasTest, the current time, and the localized
        /// Success or Failed text stored in its Temperature field. It then refreshes and re-enables
        /// the monitor view and clears the busy state, closing the sequence started by
        /// btnUnitLocate_Click.
        /// </summary>
        private void RestoreUnitLight(IList<PlayerBase> players, RGB newRgb, CommandArg cmdArg)
        {
            if (players.Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }
            pCommand.Players = players;
            int nTotal = players.Count;
            pCommand.SetLightCommand((arg) =>
            {
                lock (this)
                {
                }
            }, (arg) =>
            {
                lock (this)
                {
                    // Exceptions inside the callback, for example when arg.Data is not an
                    // OperationResult and oRes is null, go to a message box instead of escaping
                    // the callback.
                    try
                    {
                        OperationResult oRes = arg.Data as OperationResult;
                        this.selectedUnit[0].HasTest = true;
                        this.selectedUnit[0].LastTemperatureTime = DateTime.Now;
                        if (oRes.Status)
                        {
                            this.selectedUnit[0].Temperature = MultiLanguage.GetNames(base.Name, "Success");
                        }
                        else
                        {
                            this.selectedUnit[0].Temperature = MultiLanguage.GetNames(base.Name, "Failed");
                        }
                        this.unitMonitorDraw.Refresh();
                        this.unitMonitorDraw.Enabled = true;
                        this.IsCommandBusy(false);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("error:" + ex.Message);
                    }
                }
            }, newRgb, cmdArg);
        }

        /// <summary>
        /// Expects a unit and player already selected through the monitor view's mouse-down. The
        /// locate colour uses brightness 0 with the slider's color temperature. The restore colour
        /// uses the unit's stored Brightness and ColorTemperature. Both go through LightCaculator
        /// with the data loaded from Data/SanYuanSe.xml.
        /// </summary>
        private void btnUnitLocate_Click(object sender, EventArgs e)
        {
            var players = new List<PlayerBase> { selectedPlayer[0] };
            var sourceUnit = selectedUnit[0];
            var lightCalculator = new LightCaculator();
            var newRgb = lightCalculator.Caculator(0, sliderColorTemp.Value, CommonUtil.GetCurrentSanYuanSe(Path + "/Data/SanYuanSe.xml"));
            var sourceRgb = lightCalculator.Caculator(sourceUnit.Brightness, sourceUnit.ColorTemperature, CommonUtil.GetCurrentSanYuanSe(Path + "/Data/SanYuanSe.xml"));
            // While the view is disabled it gets no mouse-down, so selectedUnit[0] cannot change
            // until RestoreUnitLight re-enables it.
            unitMonitorDraw.Enabled = false;
            // MbAddr targets the one unit by its address (SetLightCommand reads it), as the grid's
            // btnLocate_Click does; an MbAddr of 0 would reach every unit of the entrance.
            var cmdArg = new CommandArg() { MbAddr = sourceUnit.Addr };
            LocateUnit(players, newRgb, sourceRgb, cmdArg);
        }

        /// <summary>
        /// Opens the command dialog modally for the selected player and unit, bounded by the start
        /// and end color temperatures from BaseFormV2.
        /// </summary>
        private void btnUnitCommand_Click(object sender, EventArgs e)
        {
            new PlayerCommandForm(Path, Scr.PlayerType, selectedPlayer, pCommand, 0, selectedUnit[0])
            {
                CTMax = BaseFormV2.GetEndCT(),
                CTMin = BaseFormV2.GetStartCT(),
                StartPosition = FormStartPosition.CenterParent
            }.ShowDialog(this);
        }

        #endregion

        #region "Test Color"

        /// <summary>
        /// Targets every player on the screen, not only entrance players, though the busy state is
        /// set only when at least one player is in use. Each reply's AppendData names the player
        /// whose progress is stored and drawn.
        /// </summary>
        private void SetTestColorCommand(byte value, CommandArg cmdArg)
        {
            if (Scr.GetUsedPlayer().Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }

            ResetStatusControl();

            int curPlayerIndex = 0;
            pCommand.Players = Scr.Players;
            
            pCommand.SetTestColorCommand((arg) =>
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
            }, value, cmdArg);
        }
        #endregion

        #region"AreaDark"
        /// <summary>
        /// Sends the correction switch to entrance players only, with AllPlayers holding the whole
        /// screen. An entrance reply's percent is copied to every player in its SubIDList, skipping
        /// ids not found on the screen, so the whole chain shows the same progress. Overall
        /// progress is counted over the entrance players.
        /// </summary>
        private void SetCorrectionDataOnOff(byte value, CommandArg cmdArg)
        {
            var players = CommonUtil.GetAllEntrancePlayer(Scr.Players);
            if (players.Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }

            ResetStatusControl();

            int curPlayerIndex = 0;
            pCommand.Players = players;
            pCommand.AllPlayers = Scr.Players;

            pCommand.SetCorrectionOnoffCommand((arg) =>
            {
                lock (this)
                {
                    OperationResult oRes = arg.Data as OperationResult;

                    PlayerBase entrancePlayer = oRes.AppendData as PlayerBase;

                    entrancePlayer.ProgressPercent = arg.Percent;
                    entrancePlayer.CommandStatus = true;

                    foreach (var id in entrancePlayer.SubIDList)
                    {
                        var curPlayer = CommonUtil.GetPlayerByID(Scr.Players, id);

                        if (curPlayer != null)
                        {
                            curPlayer.ProgressPercent = entrancePlayer.ProgressPercent;
                            curPlayer.CommandStatus = true;
                            CreateProgressPercent(curPlayer, playerDraw.CreateGraphics(),
                            MultiLanguage.GetNames(base.Name, "commandSending"));
                        }
                    }
                }
            }, (arg) =>
            {
                lock (this)
                {
                    ShowProgressPercent(playerDraw.CreateGraphics(), players.Count, curPlayerIndex);
                }
            }, value, cmdArg);
        }

        /// <summary>
        /// The combo's value is stored on Scr.GlobalData and on every player's Data before sending,
        /// so the stored state changes whatever the command's outcome. The int is cast to byte for
        /// the command.
        /// </summary>
        private void btSetCorrectionOnOff_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }

            int nValue = int.Parse(cbCorrectionOnOff.ComboBoxEx.SelectedValue.ToString());
            var cmdArg = new CommandArg() { MbAddr = 0 };

            Scr.GlobalData.MbCorrectionONOFF = nValue;
            foreach (var player in Scr.Players)
            {
                player.Data.MbCorrectionONOFF = nValue;
            }
            SetCorrectionDataOnOff((byte)nValue, cmdArg);
        }
        #endregion

        #region "MBMCU"
        private void btnfrontfpgaswitch_Click(object sender, EventArgs e)
        {
            
        }


        /// <summary>
        /// Stores the chosen .bin path in txtMbMCU; cancelling leaves the previous text.
        /// </summary>
        private void txtMbMCU_ButtonCustomClick(object sender, EventArgs e)
        {
            openFileDlg.Filter = "*.bin|*.bin";
            DialogResult dr = openFileDlg.ShowDialog(this);
            if (dr == DialogResult.Cancel)
                return;
            this.txtMbMCU.Text = openFileDlg.FileName;
        }

        /// <summary>
        /// Sends the file to every entrance player through UpdateMCUCommand. The first callback is
        /// empty, so per-player progress is not drawn here. The second draws overall progress over
        /// the entrance count, and callback is passed through as well.
        /// </summary>
        private void tv_WriteMbMCU(String szFile, CommandArg cmdArg)
        {
            var players = CommonUtil.GetAllEntrancePlayer(Scr.Players);
            if (players.Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }

            ResetStatusControl();

            int curPlayerIndex = 0;
            pCommand.Players = players;
            pCommand.AllPlayers = Scr.Players;
            
            pCommand.UpdateMCUCommand((arg) =>
            {
            }, (arg) => 
            {
                lock (this)
                {
                    ShowProgressPercent(playerDraw.CreateGraphics(), players.Count, curPlayerIndex);
                }
            }, szFile, callback, cmdArg);          
        }

        /// <summary>
        /// Validates like the FPGA download: busy, empty path, missing file, then a yes/no
        /// confirmation. Only after all of these is the file sent with MbAddr 0.
        /// </summary>
        private void btnDownMCU_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }

            if (String.IsNullOrEmpty(txtMbMCU.Text))
            {
                MessageBoxEx.Show(this, MultiLanguage.GetNames(base.Name, "mcucannotbenull"), 
                    MultiLanguage.GetNames(base.Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!File.Exists(txtMbMCU.Text))
            {
                MessageBoxEx.Show(this, MultiLanguage.GetNames(base.Name, "mcufilenotexist"), 
                    MultiLanguage.GetNames(base.Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult dlgResult = MessageBoxEx.Show(this, 
                String.Format(MultiLanguage.GetNames(base.Name, "suredonwfile"), 
                    txtMbMCU.Text),
                    "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (dlgResult == DialogResult.No)
                return;

            int nZone = int.Parse(cbfrontzone.SelectedValue.ToString());

            var cmdArg = new CommandArg();

            cmdArg = new CommandArg()
            {
                MbAddr = 0
            };
            tv_WriteMbMCU(this.txtMbMCU.Text, cmdArg);
        }
        #endregion

        #region "Gamma Tag"
        /// <summary>
        /// Follows the same pattern as SetTestColorCommand, with pCommand.AllPlayers also set to
        /// the whole screen.
        /// </summary>
        private void SetGammaTagCommand(byte value, CommandArg cmdArg)
        {
            if (Scr.GetUsedPlayer().Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }

            ResetStatusControl();

            int curPlayerIndex = 0;
            pCommand.Players = Scr.Players;
            pCommand.AllPlayers = Scr.Players;

            pCommand.SetGAMMATagCommand((arg) =>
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
            }, value, cmdArg);
        }

        /// <summary>
        /// The gamma tag travels as tenths in one byte: dblGammaTag.Value * 10 is truncated by the
        /// cast, so 2.5 becomes 25. The value is stored on Scr.GlobalData and on each player's Data
        /// before the command is sent.
        /// </summary>
        private void btnSetGammaTag_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }

            byte gammaTag = (byte)(dblGammaTag.Value * 10);
            var cmdArg = new CommandArg() { MbAddr = 0 };

            Scr.GlobalData.GammaTag = (byte)(dblGammaTag.Value * 10);            
            foreach (var player in Scr.Players)
            {
                player.Data.GammaTag = (byte)(dblGammaTag.Value * 10);
            }
            SetGammaTagCommand(gammaTag, cmdArg);
        }
        #endregion
        /// <summary>
        /// The host's show-data-package flag: the units' packets then go to the host's output and,
        /// for each used entrance unit, to a data window of its own (closed again with the flag).
        /// </summary>
        private void Form1_IsShowDataPackageChanged(bool isShowDataPackage)
        {
            pCommand.IsShowDataPackage = isShowDataPackage;
            pCommand.AllPlayers = Scr.Players;
            foreach (PlayerBase player in CommonUtil.GetAllEntrancePlayer(Scr.Players))
            {
                string ip = player.IP;
                // Windows are keyed by IP, so an already open window is not opened twice and
                // players sharing an IP share one window.
                if (isShowDataPackage && player.IsUsed && !monitorDataForms.ContainsKey(ip))
                {
                    MonitorDataForm dataForm = new MonitorDataForm(pCommand, player) { Text = ip };
                    // Removing the entry on FormClosed keeps the dictionary in step, whether the
                    // user closes the window or the Close call below closes it when the flag is
                    // cleared.
                    dataForm.FormClosed += (s, e) => monitorDataForms.Remove(ip);
                    monitorDataForms.Add(ip, dataForm);
                    dataForm.Show(this);
                }
                else if (!isShowDataPackage && monitorDataForms.ContainsKey(ip))
                {
                    monitorDataForms[ip].Close();
                }
            }
        }

        /// <summary>
        /// Copies len bytes from the native buffer into a managed array, then writes them to the
        /// output as space-separated hex. Mode 0 is labelled as sent data and any other mode as
        /// received data. The lock keeps lines from concurrent calls from interleaving.
        /// </summary>
        private void pCommand_MonitorDataEvent(int device, int mode, IntPtr data, int len)
        {
            lock (this)
            {
                var arrData = new byte[len];
                Marshal.Copy(data, arrData, 0, len);

                var player = CommonUtil.GetPlayerByDevNumber(Scr.Players, device);
                if (mode == 0)
                {
                    WriteLine("发送数据:{0}".FormatWith(
                        arrData.ToString(" ", NumStyle.Hex)), true);
                }
                else
                {
                    WriteLine("收到数据:{0}".FormatWith(
                        arrData.ToString(" ", NumStyle.Hex)), true);
                }
            }
        }
        /// <summary>
        /// The work color combo is enabled only for video modes other than the first entry.
        /// </summary>
        private void cbVideoMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbVideoMode.ComboBoxEx.SelectedIndex == 0)
            {
                this.cbWorkColor.Enabled = false;
            }
            else
            {
                this.cbWorkColor.Enabled = true;
            }
        }

        private void intSendWait_ValueChanged(object sender, EventArgs e)
        {
            ChangeCommandTime();
        }

        private void intPacketDelay_ValueChanged(object sender, EventArgs e)
        {
            ChangeCommandTime();
        }

        /// <summary>
        /// Runs on a change to either box and pushes both values. Scr.PacketDelay and each entrance
        /// player's PacketDelay take intSendWait's value, and SendWait takes intPacketDelay's. A
        /// WaitTimeCommand with the two values is then sent to each entrance player in turn.
        /// </summary>
        private void ChangeCommandTime()
        {
            Scr.PacketDelay = intSendWait.Value;
            Scr.SendWait = intPacketDelay.Value;

            foreach (var player in CommonUtil.GetAllEntrancePlayer(Scr.Players))
            {
                player.PacketDelay = intSendWait.Value;
                player.SendWait = intPacketDelay.Value;

                pCommand.WaitTimeCommand(player, intSendWait.Value, intPacketDelay.Value);
            }
        }

        /// <summary>
        /// Loads value limits from Data/Global.xml and applies them to the matching sliders and
        /// number boxes. Send wait and packet delay get a fixed range of 300 to 65535 instead.
        /// </summary>
        public override void CallBack(Object arg)
        {
            #region "Init ValueLimit Info"

            string path = Path + "/Data/Global.xml";
            var valueLimit = ValueLimtHelper.GetCustomValueLimit(path);

            intPlayerRow.MinValue = valueLimit.PlayerRow.Min;
            intPlayerRow.MaxValue = valueLimit.PlayerRow.Max;
            intPlayerColumn.MinValue = valueLimit.PlayerColumn.Min;
            intPlayerColumn.MaxValue = valueLimit.PlayerColumn.Max;

            intSendWait.MinValue = 300;
            intSendWait.MaxValue = 65535;
            intPacketDelay.MinValue = 300;
            intPacketDelay.MaxValue = 65535;

            sliderLight.Minimum = valueLimit.Light.Min;
            sliderLight.Maximum = valueLimit.Light.Max;
            intLight.MinValue = valueLimit.Light.Min;
            intLight.MaxValue = valueLimit.Light.Max;
            sliderColorTemp.Minimum = valueLimit.CT.Min;
            sliderColorTemp.Maximum = valueLimit.CT.Max;
            intColorTemp.MinValue = valueLimit.CT.Min;
            intColorTemp.MaxValue = valueLimit.CT.Max;

            // Chained assignment sets the box limit and then gives the slider the same value,
            // keeping each pair in one range.
            sliderLightSingleRed.Minimum = intLightSingleRed.MinValue = valueLimit.Red.Min;
            sliderLightSingleRed.Maximum = intLightSingleRed.MaxValue = valueLimit.Red.Max;
            sliderLightSingleGreen.Minimum = intLightSingleGreen.MinValue = valueLimit.Green.Min;
            sliderLightSingleGreen.Maximum = intLightSingleGreen.MaxValue = valueLimit.Green.Max;
            sliderLightSingleBlue.Minimum = intLightSingleBlue.MinValue = valueLimit.Blue.Min;
            sliderLightSingleBlue.Maximum = intLightSingleBlue.MaxValue = valueLimit.Blue.Max;
            dblSimple.MinValue = valueLimit.Gamma.Min;
            dblSimple.MaxValue = valueLimit.Gamma.Max;
            this.intBlankTime.MinValue = valueLimit.BlackScence.Min;
            this.intBlankTime.MaxValue = valueLimit.BlackScence.Max;            
            this.intUnitLineBlankingTime.MinValue = valueLimit.LineErase.Min;
            this.intUnitLineBlankingTime.MaxValue = valueLimit.LineErase.Max;
            this.dblEarlyWarnTemp.MinValue = valueLimit.EarlyWarnTemperature.Min;
            this.dblEarlyWarnTemp.MaxValue = valueLimit.EarlyWarnTemperature.Max;

            this.dblWarnTemp.MinValue = valueLimit.WarnTemperature.Min;
            this.dblWarnTemp.MaxValue = valueLimit.WarnTemperature.Max;
            #endregion
        }

        private void playerDraw_MouseUp(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Enters wiring edit mode; btnFinishWiring_Click clears isEditWiring again.
        /// </summary>
        private void btnEditWiring_Click(object sender, EventArgs e)
        {
            isEditWiring = true;
            btnWiring1.Visible = btnWiring2.Visible = true;
        }

        /// <summary>
        /// Sends address assignment to the given entrance players with nMode and the global X and Y
        /// offsets. Per-reply progress is drawn from AppendData, and overall progress against
        /// Scr.Players.Count.
        /// </summary>
        private void AssignAddr(IList<PlayerBase> players, int nMode)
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

            UnitSubType subType = UnitTypeHelperV2.CreateInstance(xmlPath).GetSubType("TW",
             cbUnitType.SelectedValue.ToString());

            pCommand.AssignAddrCommand((arg) =>
            {
                lock (this)
                {
                    OperationResult oRes = arg.Data as OperationResult;

                    PlayerBase entrancePlayer = oRes.AppendData as PlayerBase;

                    entrancePlayer.ProgressPercent = arg.Percent;
                    entrancePlayer.CommandStatus = true;

                    CreateProgressPercent(entrancePlayer,
                        playerDraw.CreateGraphics(), MultiLanguage.GetNames(base.Name, "commandSending"));
                }
            }, (arg) =>
            {
                lock (this)
                {
                    ShowProgressPercent(playerDraw.CreateGraphics(), Scr.Players.Count, curPlayerIndex);
                }
            },nMode,Scr.GlobalData.OffsetX,Scr.GlobalData.OffsetY,
            new ThreadEventArgs()
            {
                MainPlayer = players,
                IsBroadcastCommand = false
            });
        }

        /// <summary>
        /// Applies each wiring in maps, keyed by player ID with an ordered ID list; the keyed
        /// player becomes a used main player that owns the list. Each listed player gets AddrX 1,
        /// AddrY equal to its 1-based position, and the selected unit type. Every member after the
        /// first is marked used and non-main and gets an empty list. For key 5 with list [5, 6, 7],
        /// player 5 owns three units with AddrY 1, and players 6 and 7 get AddrY 2 and 3.
        /// </summary>
        private void btnFinishWiring_Click(object sender, EventArgs e)
        {
            // CloseDev runs before the busy check, so it happens even when the handler then stops
            // with the busy message.
            CloseDev();
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }
            isEditWiring = false;
            int i = 0;
            PlayerTW54 entrancePlayer;
            foreach (var m in maps)
            {
                entrancePlayer = CommonUtil.GetPlayerByID(Scr.Players, m.Key) as PlayerTW54;
                entrancePlayer.IsMain = true;
                entrancePlayer.EntrancePlayer = entrancePlayer;
                entrancePlayer.IsUsed = true;
                entrancePlayer.SubUnitCount = m.Value.Count;
                entrancePlayer.SubIDList = m.Value;
                i = 0;

                foreach (var id in entrancePlayer.SubIDList)
                {
                    // The same variable is reused for the chain members, so after this loop it no
                    // longer refers to the keyed player.
                    entrancePlayer= CommonUtil.GetPlayerByID(Scr.Players, id) as PlayerTW54;
                    entrancePlayer.AddrX = 1;
                    entrancePlayer.AddrY = i + 1;
                    entrancePlayer.Data.PlayerType = (this.cbUnitType.SelectedValue ?? "").ToString();
                    if (i == 0)
                    {
                        i++;
                        continue;
                    }

                    entrancePlayer.IsMain = false;
                    entrancePlayer.IsUsed = true;
                    entrancePlayer.SubUnitCount = 0;
                    entrancePlayer.SubIDList = new List<int>();
                    i++;
                }
            }
            mainID = -1;
            // The address mode, unit type and offsets are saved on Scr first, because AssignAddr
            // below reads the mode and offsets from Scr.GlobalData.
            Scr.GlobalData.AssignAddrMode = this.cbAddrStyle.SelectedValue.ToString().ToInt32();
            Scr.PlayerTypeName = (cbUnitType.SelectedValue??"").ToString();
            Scr.GlobalData.OffsetX= this.intOffsetX.Value;
            Scr.GlobalData.OffsetY = this.intOffsetY.Value;
            SetPlayerParent();
            AssignAddr(CommonUtil.GetAllEntrancePlayer(Scr.Players), Scr.GlobalData.AssignAddrMode);

            CreatePlayerGrid(playerDraw, playerContainer);

        }

        /// <summary>
        /// Undoes the selected entrance. If it has a wiring in maps, every player in its list is
        /// marked unused and the entry is removed. The selected player itself is reset in every
        /// case and the grid is redrawn; then Scr is rebuilt through Data-50.xml and the wiring
        /// buttons are disabled.
        /// </summary>
        private void btnmenuCancelEntrance_Click(object sender, EventArgs e)
        {
            if (maps.ContainsKey(selectedPlayer[0].ID))
            {
                PlayerTW54 player;
                foreach (int key in this.selectedPlayer[0].SubIDList)
                {
                    player = CommonUtil.GetPlayerByID(Scr.Players, key) as PlayerTW54;
                    player.IsUsed = false;
                }
                maps.Remove(selectedPlayer[0].ID);
            }
            mainID = -1;
            selectedPlayer[0].IsMain = false;
            selectedPlayer[0].IsUsed = false;
            selectedPlayer[0].SubIDList.Clear();
            selectedPlayer[0].SubUnitCount = 0;

            CreatePlayerGrid(playerDraw, playerContainer);
           
            // 恢复 Scr 计算连线前的状态
            CommonUtil.SetScreen50Data(Scr, Path + "/Data/Data-50.xml");
            // SetPlayerParent is run again because Scr now refers to what Get50ScreenData
            // returned.
            Scr = CommonUtil.Get50ScreenData();
            SetPlayerParent();
            this.btnAutoWiring.Enabled = false;
            this.btnWiringManual.Enabled = false;
            this.btnMenuWiring1.Enabled = false;
            this.btnMenuWiring2.Enabled = false;             
        }
    }
}

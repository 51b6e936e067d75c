using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LanguageLib;
using PluginLib;

namespace FullScrOper_54_V3
{
    /// <summary>
    /// The unit grid (drawing, positions, progress strips), the unit monitor view, and the unit
    /// dialogs of the form.
    /// </summary>
    public partial class Form1 : BaseFormV2
    {
        /// <summary>
        /// Told when a light command on the entrance players has finished.
        /// </summary>
        private Action<CommandType, IList<PlayerBase>> LightSetFinishDelegate => LightSetFinish;

        /// <summary>
        /// The end of a light command (on a worker thread): the open and close buttons, disabled
        /// while the screen opens or closes, work again, and an open screen frees what a closed
        /// one held.
        /// </summary>
        private void LightSetFinish(CommandType type, IList<PlayerBase> players)
        {
            BeginInvoke(new MethodInvoker(() =>
            {
                btnOpenScr.Enabled = btnCloseScr.Enabled = true;
                if (ScrOpenStatus)
                    EnableScreenControls(true);
            }));
        }

        /// <summary>
        /// What a closed screen holds: every tab's page but the one that opens the screen, the
        /// grid and the bar under the tabs.
        /// </summary>
        private void EnableScreenControls(bool enable)
        {
            foreach (TabItem tab in tabControl1.Tabs)
                if (tab != tabOpencloseScreen)
                    tab.AttachedControl.Enabled = enable;
            playerContainer.Enabled = panelEx4.Enabled = enable;
        }

        /// <summary>
        /// The message line at the bottom of the window, in front of the grid (results of
        /// correction data up and downloads), made with the form on its thread and placed by
        /// Form1_Load; every entrance's completion writes this one line.
        /// </summary>
        private readonly TextBox txtMsg = new TextBox { Name = "txtMsg", ReadOnly = true, Dock = DockStyle.Bottom };

        /// <summary>
        /// The grid cell (column, row) of a point of the grid.
        /// </summary>
        private Point GetLocation(int x, int y)
        {
            return new Point(Math.Max(0, Math.Min(Scr.PlayerColumnCount - 1, x / _gridWidth)), Math.Max(0, Math.Min(Scr.PlayerRowCount - 1, y / GRID_HEIGHT)));
        }

        /// <summary>
        /// Sizes the grid to the screen's players and places it in its container.
        /// </summary>
        private void LocationPlayerContainer(Panel panelDraw, Panel playerContainer)
        {
            panelDraw.Size = new Size(Scr.PlayerColumnCount * _gridWidth, Scr.PlayerRowCount * GRID_HEIGHT);
            CenterInContainer(panelDraw, playerContainer);
        }

        /// <summary>
        /// Centres a view in its container on each axis where it fits, else pins it at the top-left.
        /// </summary>
        private static void CenterInContainer(Panel panelDraw, Panel playerContainer)
        {
            panelDraw.Location = new Point(panelDraw.Width > playerContainer.Width ? 0 : playerContainer.Width / 2 - panelDraw.Width / 2,
                panelDraw.Height > playerContainer.Height ? 0 : playerContainer.Height / 2 - panelDraw.Height / 2);
        }

        /// <summary>
        /// Readies the grid for a new screen of the given player type: no selection, no progress.
        /// </summary>
        private void CreatePlayer(Panel panelDraw, PlayerType type, bool clearSelection)
        {
            Scr.PlayerType = type;
            if (clearSelection)
            {
                foreach (PlayerBase player in selectedPlayer)
                    player.IsSelected = false;
                selectedPlayer.Clear();
                selectedUnit.Clear();
            }
            playerMouseOver = null;
            foreach (PlayerBase player in Scr.Players)
                player.ProgressPercent = null;
            panelDraw.Visible = true;
        }

        /// <summary>
        /// Rescales the grid to the zoom slider and redraws it.
        /// </summary>
        private void ReDrawPlayer()
        {
            float zoom = (float)sliderZoom.Value / ((sliderZoom.Maximum - sliderZoom.Minimum) / 2 + sliderZoom.Minimum);
            _gridWidth = (int)(BASE_GRID_WIDTH * zoom);
            GRID_HEIGHT = (int)(BASE_GRID_HEIGHT * zoom);
            PROGRESS_HEIGHT = (int)(PROGRESS_BASE_HEIGHT * zoom);
            IP_FONT = new Font("宋体", Math.Max(8f, 9f * zoom));
            LocationPlayerContainer(playerDraw, playerContainer);
            playerDraw.Invalidate();
        }

        /// <summary>
        /// Draws the whole grid: a cell a player (in its group's colour, else white when used, grey
        /// when not; used ones with their IP, address and backup IP), the wiring of each entrance as arrows in order, the
        /// correction-file labels and each player's progress strip.
        /// </summary>
        private void CreatePlayerGrid(Panel panelDraw, Panel playerContainer)
        {
            if (panelDraw.Width <= 0 || panelDraw.Height <= 0)
                return;
            using (Bitmap grid = new Bitmap(panelDraw.Width, panelDraw.Height))
            {
                using (Graphics g = Graphics.FromImage(grid))
                {
                    g.Clear(Color.Silver);
                    foreach (PlayerBase player in Scr.Players)
                        DrawPlayerCell(g, player);
                    DrawWiring(g);
                    foreach (PlayerBase player in Scr.Players)
                    {
                        if (player.IsUsed && CheckIsWiring(player))
                            CreateCorrectionDataText(player, g);
                        if (player.ProgressPercent != null)
                            DrawProgress(g, player, player.ProgressText);
                    }
                }
                using (Graphics g = panelDraw.CreateGraphics())
                    g.DrawImage(grid, 0, 0);
            }
        }

        private void DrawPlayerCell(Graphics g, PlayerBase player)
        {
            Rectangle cell = new Rectangle(_gridWidth * player.Column, GRID_HEIGHT * player.Row, _gridWidth, GRID_HEIGHT);
            Color back = CheckIsInGroup(player.ID, player) && player.GroupColor.A != 0 ? player.GroupColor : player.IsUsed ? Color.White : Color.Gainsboro;
            using (Brush brush = new SolidBrush(back))
                g.FillRectangle(brush, cell);
            string text = "(" + (player.Row + 1) + "," + (player.Column + 1) + ")";
            if (player.IsUsed)
            {
                text += player.IsMain ? " " + MultiLanguage.GetNames(Name, "entranceyes") : "";
                text += "\n" + player.IP;
                PlayerTW54 tw = player as PlayerTW54;
                if (tw != null && (tw.AddrX != 0 || tw.AddrY != 0))
                    text += "\n" + MultiLanguage.GetNames(Name, "addr") + ":" + tw.AddrX + "," + tw.AddrY;
                if (player.EnableBackup && !string.IsNullOrEmpty(player.BackupIP))
                    text += "\n" + player.BackupIP;
            }
            g.DrawString(text, IP_FONT, player.IsUsed ? Brushes.Black : Brushes.Gray, cell.X + 2, cell.Y + 2);
            if (!player.IsUsed)
                g.DrawImage(bmpAdd, cell.Right - ADD_BUTTON_WIDTH - 2, cell.Y + 2, ADD_BUTTON_WIDTH, ADD_BUTTON_HEIGHT);
        }

        /// <summary>
        /// Each entrance's chain: an arrow from one unit's centre to the next, in wiring order.
        /// </summary>
        private void DrawWiring(Graphics g)
        {
            using (Pen pen = new Pen(Color.Blue, 2) { CustomEndCap = new AdjustableArrowCap(4, 4) })
                foreach (KeyValuePair<int, IList<int>> chain in maps)
                    for (int i = 1; i < chain.Value.Count; i++)
                    {
                        PlayerBase from = CommonUtil.GetPlayerByID(Scr.Players, chain.Value[i - 1]), to = CommonUtil.GetPlayerByID(Scr.Players, chain.Value[i]);
                        if (from != null && to != null)
                            g.DrawLine(pen, CellCentre(from), CellCentre(to));
                    }
        }

        private Point CellCentre(PlayerBase player)
        {
            return new Point(_gridWidth * player.Column + _gridWidth / 2, GRID_HEIGHT * player.Row + GRID_HEIGHT / 2);
        }

        /// <summary>
        /// Shows a player's progress (its ProgressPercent, in the colour of its CommandStatus) and the
        /// text in the strip at the bottom of its cell.
        /// </summary>
        private void CreateProgressPercent(PlayerBase player, Graphics g, string text)
        {
            lock (this)
            {
                player.ProgressText = text;
                DrawProgress(g, player, text);
            }
            g.Dispose();
        }

        private void DrawProgress(Graphics g, PlayerBase player, string text)
        {
            Rectangle strip = new Rectangle(_gridWidth * player.Column + PROGRESS_MARGIN, GRID_HEIGHT * (player.Row + 1) - PROGRESS_HEIGHT,
                _gridWidth - 2 * PROGRESS_MARGIN, PROGRESS_HEIGHT - PROGRESS_MARGIN);
            int percent = Math.Max(0, Math.Min(100, player.ProgressPercent ?? 0));
            g.FillRectangle(Brushes.WhiteSmoke, strip);
            g.DrawImage(player.CommandStatus ? bmpNormalProgress : bmpErrorProgress, strip.X, strip.Y, strip.Width * percent / 100, strip.Height);
            g.DrawRectangle(Pens.Gray, strip);
            TextRenderer.DrawText(g, text + " " + percent + "%", Font, strip, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// Completion reports counted since the last ResetStatusControl.
        /// </summary>
        private int finishedReports;

        /// <summary>
        /// Counts one completion report of a command over the players and shows how far the command
        /// has come as the host's progress; done is the caller's own count before this report. A
        /// report comes from each used player the command reaches, so the command has ended when
        /// as many have come as there are used players (at most total), and the busy state ends.
        /// </summary>
        private void ShowProgressPercent(Graphics g, int total, int done)
        {
            g.Dispose();
            int finished = done + ++finishedReports, expected = Math.Min(total, Scr.GetUsedPlayer().Count);
            SetPrograss(Name, MultiLanguage.GetNames(Name, "commandSending"), expected == 0 ? 100 : Math.Min(100, finished * 100 / expected));
            if (finished >= expected)
            {
                finishedReports = 0;
                // Every unit the command reached (its strip shows) has answered.
                foreach (PlayerBase player in Scr.Players)
                    if (player.ProgressPercent != null)
                        player.ProgressPercent = 100;
                CreatePlayerGrid(playerDraw, playerContainer);
                IsCommandBusy(false);
                IsEnableZoom(true);
            }
        }

        /// <summary>
        /// The completion of a command sent to every entrance player: each report shows on the
        /// grid, and the last one ends the busy state.
        /// </summary>
        private ThreadProgaressCompleteHandler EntranceCompletion(int entranceCount)
        {
            int done = 0;
            return arg =>
            {
                lock (this)
                {
                    CommandComplete(arg);
                    if (++done >= entranceCount)
                    {
                        IsCommandBusy(false);
                        IsEnableZoom(true);
                    }
                }
            };
        }

        /// <summary>
        /// Clears every player's progress strip (and the count of completion reports), before a new
        /// command starts.
        /// </summary>
        private void ResetStatusControl()
        {
            finishedReports = 0;
            lock (this)
                foreach (PlayerBase player in Scr.Players)
                {
                    player.ProgressPercent = null;
                    player.ProgressText = null;
                    player.CommandStatus = true;
                }
            CreatePlayerGrid(playerDraw, playerContainer);
        }

        /// <summary>
        /// Draws the unit monitor view, and keeps it as Path/tmp/monitorView.bmp for its export.
        /// </summary>
        private void CreatePlayerMonitorGrid(Panel panelDraw, Panel playerContainer)
        {
            if (panelDraw.Width <= 0 || panelDraw.Height <= 0)
                return;
            using (Bitmap view = CreatePlayerMonitorBmp())
            using (Graphics g = panelDraw.CreateGraphics())
            {
                g.DrawImage(view, 0, 0);
                lock (this)
                {
                    System.IO.Directory.CreateDirectory(Path + "/tmp");
                    view.Save(Path + "/tmp/monitorView.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                }
            }
        }

        /// <summary>
        /// Takes a unit's monitor reading (its temperature first), logs it and redraws the monitor;
        /// a failed reading shows as such.
        /// </summary>
        private void DisplayMonitorData(int[] values, byte[] state, bool success, PlayerBase player)
        {
            player.HasTest = true;
            player.LastTemperatureTime = DateTime.Now;
            player.Temperature = success ? values[0].ToString() : MultiLanguage.GetNames(Name, "Failed");
            if (success)
                _unitBll.InsertTemperatureData(player.IP, player.Row, player.Column, player.Row, player.Column, player.Temperature);
            CreatePlayerMonitorGrid(unitMonitorDraw, playerContainer);
        }

        /// <summary>
        /// Follows which unit a correction-data sequence is writing (state 0: starts, 1: done).
        /// </summary>
        private void CurrentOperatePlayerCallBack(PlayerTW54 player, int state)
        {
            lock (this)
            {
                if (state == 0 && !_currentOperatePlayerAddr.Contains(player))
                    _currentOperatePlayerAddr.Add(player);
                else if (state != 0)
                    _currentOperatePlayerAddr.Remove(player);
            }
        }

        /// <summary>
        /// A device's progress (file up and downloads) on the grid, for the players it serves.
        /// </summary>
        private void ProgressCallBack(int dev, int percent, string info)
        {
            PlayerBase player = CommonUtil.GetPlayerByDevNumber(Scr.Players, dev);
            if (player == null)
                return;
            player.ProgressPercent = percent;
            foreach (PlayerBase sub in Scr.Players)
                if (sub.EntrancePlayer == (player.EntrancePlayer ?? player))
                {
                    sub.ProgressPercent = percent;
                    CreateProgressPercent(sub, playerDraw.CreateGraphics(), info);
                }
        }

        private void ShowResultMsg(string msg)
        {
            MessageBoxEx.Show(this, msg, MultiLanguage.GetNames(Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Pings an address (of a unit or its backup) and shows the answer.
        /// </summary>
        private void PingPlayer(string ip)
        {
            string answer;
            try
            {
                using (Ping ping = new Ping())
                {
                    PingReply reply = ping.Send(ip, 1000);
                    answer = reply.Status == IPStatus.Success
                        ? string.Format("{0}: {1} {2}ms", ip, MultiLanguage.GetNames(Name, "pingsuccess"), reply.RoundtripTime)
                        : string.Format("{0}: {1} ({2})", ip, MultiLanguage.GetNames(Name, "pingfailed"), reply.Status);
                }
            }
            catch (Exception ex)
            {
                answer = string.Format("{0}: {1} ({2})", ip, MultiLanguage.GetNames(Name, "pingfailed"), ex.Message);
            }
            ShowResultMsg(answer);
        }

        /// <summary>
        /// Marks a player used or not (it stays in the screen) and redraws the grid.
        /// </summary>
        private void SetPlayerIsUsed(PlayerBase player, bool isUsed)
        {
            player.IsUsed = isUsed;
            if (!isUsed)
                player.ProgressPercent = null;
            CreatePlayerGrid(playerDraw, playerContainer);
        }

        /// <summary>
        /// Lets the user edit a player's IP, MAC and backup: the values are kept on the player.
        /// </summary>
        private void EditPlayer(PlayerBase player)
        {
            TextBox ip = new TextBox { Text = player.IP }, mac = new TextBox { Text = player.MAC }, backupIP = new TextBox { Text = player.BackupIP };
            CheckBox enableBackup = new CheckBox { Checked = player.EnableBackup };
            if (ShowValuesDialog(MultiLanguage.GetNames(Name, "btnEditPlayer"), new[] { "IP", "MAC", MultiLanguage.GetNames(Name, "backupip"), MultiLanguage.GetNames(Name, "enablebackup") },
                    ip, mac, backupIP, enableBackup) != DialogResult.OK)
                return;
            player.IP = ip.Text;
            player.MAC = mac.Text;
            player.BackupIP = backupIP.Text;
            player.EnableBackup = enableBackup.Checked;
            CreatePlayerGrid(playerDraw, playerContainer);
        }
    }
}

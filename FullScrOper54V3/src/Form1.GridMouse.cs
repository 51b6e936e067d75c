/*
 * Handles mouse work on the player grid surface and several toolbar buttons of the main form. A
 * mouse-down maps pixel coordinates to a cell through GetLocation, finds the player in Scr, sets
 * the merge, split and wiring buttons, updates selectedPlayer, and handles the two correction-file
 * hit boxes on tab 5. It then opens a context menu on a right click, or in manual wiring mode
 * links the clicked player to the current main player through maps, and finally redraws. The
 * handlers share selectedPlayer, playerMouseOver, mainID, maps and Scr; the button handlers check
 * IsBusy, ask for confirmation, update Scr and send a command.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using CommonLib;
using LanguageLib;
using PluginLib;
using DevComponents.DotNetBar;
using FullScrOper_54_V3.PCommand;

using CustomizeExtention;
using TVComm.Tools;

namespace FullScrOper_54_V3
{
    public partial class Form1 : BaseFormV2
    {
        #region -- Private Methods --

        /// <summary>
        /// Button states are worked out from the clicked player before the selection changes;
        /// everything after that reads selectedPlayer[0] instead.
        /// </summary>
        private void playerDraw_MouseDown(object sender, MouseEventArgs e)
        {
            // The returned point is passed to Scr.GetPlayer as (location.Y, location.X), the same
            // pair the move handler shows 1-based as the mouse location.
            Point location = GetLocation(e.X, e.Y);
            PlayerBase player = Scr.GetPlayer( location.Y, location.X);

            // A click outside any player cell changes neither the selection nor the buttons, and
            // skips the redraw at the end.
            if (player == null)
            {
                return;
            }

            // When CheckIsInGroup accepts the player, merge is disabled and split enabled, but the
            // wiring buttons stay on only for a main player.
            if (CheckIsInGroup( player.ID, player))
            {
                btnMerger.Enabled = false;
                btnSplit.Enabled = true;
                if (player.IsMain)
                {
                    btnAutoWiring.Enabled = true;
                    btnAutoWiring.Enabled = true;

                    btnMenuWiring1.Enabled = true;
                    btnMenuWiring2.Enabled = true;

                    btnWiringManual.Enabled = true;
                }
                else
                {
                    btnAutoWiring.Enabled = false;
                    btnAutoWiring.Enabled = false;

                    btnMenuWiring1.Enabled = false;
                    btnMenuWiring2.Enabled = false;

                    btnWiringManual.Enabled = false;
                }

                // Net test needs an entrance player that has a non-blank IP.
                if (player.EntrancePlayer != null && !player.EntrancePlayer.IP.IsWhiteOrEmpty())
                {
                    btnNetTest.Enabled = true;
                }
                else
                {
                    btnNetTest.Enabled = false;
                }
            }
            else
            {
                btnMerger.Enabled = true;
                btnSplit.Enabled = false;

                btnAutoWiring.Enabled = false;
                btnWiringManual.Enabled = false;

                btnMenuWiring1.Enabled = false;
                btnMenuWiring2.Enabled = false;

                btnNetTest.Enabled = false;
            }

            // Only tab 1 supports multi-select and keeps the players' IsSelected flags up to date.
            if (tabControl1.SelectedTabIndex == 1)
            {
                if ((ModifierKeys & Keys.Control) == Keys.Control)
                {
                    // A Ctrl-click on a selected player removes it only while another one stays
                    // selected, so Ctrl-clicks never empty the list. Ctrl-clicking the only
                    // selected player leaves the selection unchanged.
                    if (selectedPlayer.Contains(player) && selectedPlayer.Count > 1)
                    {
                        selectedPlayer.Remove(player);
                        player.IsSelected = false;
                    }
                    else if (!player.IsSelected)
                    {
                        selectedPlayer.Add(player);
                        player.IsSelected = true;
                    }
                }
                else
                {
                    // A plain click first clears the IsSelected flag on every previously selected
                    // player, so only the clicked one is drawn as selected.
                    foreach (var pb in selectedPlayer)
                    {
                        pb.IsSelected = false;
                    }
                    selectedPlayer.Clear();
                    selectedPlayer.Add(player);
                    player.IsSelected = true;
                }
            }
            else
            {
                // On other tabs the selection is replaced without touching IsSelected flags.
                selectedPlayer.Clear();
                selectedPlayer.Add(player);
            }

            #region -- 处理还强绑定逻辑 --

            // On tab 5, a wired player shows two 15-pixel boxes near the bottom of its cell: the
            // first picks a correction file and the second clears it.
            if (CheckIsWiring(selectedPlayer[0]) && tabControl1.SelectedTabIndex == 5)
            {
                int mLeft = 0, mRight = 0, nTop = 0, nBottom = 0;
                mLeft = 0; mRight = 0; nTop = 0; nBottom = 0;

                // For example, with _gridWidth 100, GRID_HEIGHT 80 and PROGRESS_HEIGHT 10, a
                // player in column 1, row 0 gets mLeft 102 and, after the +2 below, nTop 52. Its
                // first box then covers x 102..117 and y 52..67.
                mLeft = _gridWidth * player.Column + 2;
                nTop = (player.Row + 1) * GRID_HEIGHT - PROGRESS_HEIGHT - 20;

                System.Diagnostics.Debug.WriteLine("({0},{1})".FormatWith(e.X, e.Y) + "," + mLeft + "," + nTop);

                mRight = mLeft + 15;
                nTop = nTop + 2;
                nBottom = nTop + 15;

                System.Diagnostics.Debug.WriteLine(mLeft + "," + mRight + "," + nTop + "," + nBottom);

                // The same box bounds are tested in playerDraw_MouseMove to show the hand cursor,
                // so any change here must be made in both places.
                if (e.X >= mLeft && e.X <= mLeft + 15 && e.Y >= nTop && e.Y <= nTop + 15)
                {
                    // The status controls are reset only when no player operation addresses are
                    // still pending.
                    if (_currentOperatePlayerAddr.Count == 0)
                    {
                        ResetStatusControl();
                    }

                    OpenFileDialog fileDialog = new OpenFileDialog();
                    fileDialog.Title = LanguageLib.MultiLanguage.GetNames(Name, "selectcorrectdata");
                    fileDialog.Filter = "*.sdat|*.*";
                    DialogResult dr = fileDialog.ShowDialog(this);

                    // Cancelling returns at once, which also skips the context menu and the redraw
                    // at the end of the handler.
                    if (dr == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }

                    // The command object is given the current player list before the chosen file
                    // is attached to the player.
                    pCommand.AllPlayers = Scr.Players;

                    selectedPlayer[0].CorrectionDataFile = fileDialog.FileName;

                    // The file text is drawn right away on a fresh Graphics of playerDraw, without
                    // waiting for a repaint.
                    CreateCorrectionDataText(selectedPlayer[0], playerDraw.CreateGraphics());
                }
                else if (e.X >= mLeft + 15 + 3 && e.X <= mLeft + 15 + 3 + 15 && e.Y >= nTop && e.Y <= nTop + 15)
                {
                    // The second box starts 3 pixels to the right of the first, at mLeft + 18
                    // (120..135 in the example above), and clears the file path only if one is
                    // set.
                    if (!selectedPlayer[0].CorrectionDataFile.IsWhiteOrEmpty())
                    {
                        selectedPlayer[0].CorrectionDataFile = string.Empty;
                    }
                }
            }

            #endregion

            // Right clicks open the player menu on most tabs and the wiring menu on tab 1.
            if (e.Button == MouseButtons.Right)
            {
                if (tabControl1.SelectedTabIndex != 1)
                {
                    // When several players are selected, only Remove stays enabled.
                    if (selectedPlayer.Count == 0)
                    {
                        btnEditPlayer.Enabled =
                            btnPingSub.Enabled = btnPingPrimary.Enabled =
                            btnRemovePlayer.Enabled =
                            btnCommandSecond.Enabled = btnCommandPrimary.Enabled = btnLocate.Enabled =
                            btnDownCorrectionData.Enabled = false;
                    }
                    else if (selectedPlayer.Count > 1)
                    {
                        btnEditPlayer.Enabled =
                        btnCommandSecond.Enabled = btnCommandPrimary.Enabled = btnLocate.Enabled =

                        btnPingSub.Enabled = btnPingPrimary.Enabled =
                        btnDownCorrectionData.Enabled = false;

                        btnRemovePlayer.Enabled = true;
                    }
                    else
                    {
                        // A single player that is neither wired nor main offers only the offset
                        // entry.
                        if (!CheckIsWiring(selectedPlayer[0]) && !selectedPlayer[0].IsMain)
                        {
                            btnEditPlayer.Enabled =
                                btnPingSub.Enabled = btnPingPrimary.Enabled =
                                btnRemovePlayer.Enabled =
                                btnCommandSecond.Enabled = btnCommandPrimary.Enabled = btnLocate.Enabled =
                                btnDownCorrectionData.Enabled = false;

                            btnMenuOffset.Enabled = true;
                        }
                        else
                        {
                            btnEditPlayer.Enabled =

                            btnCommandSecond.Enabled = btnCommandPrimary.Enabled = btnLocate.Enabled =

                            btnPingSub.Enabled = btnPingPrimary.Enabled =
                            btnDownCorrectionData.Enabled = btnRemovePlayer.Enabled = true;

                            btnMenuOffset.Enabled = false;

                            // The secondary ping and command entries follow the player's backup
                            // setting.
                            if (selectedPlayer[0].EnableBackup)
                            {
                                btnPingSub.Enabled = true;
                                btnCommandSecond.Enabled = true;
                            }
                            else
                            {
                                btnPingSub.Enabled = false;
                                btnCommandSecond.Enabled = false;
                            }
                        }
                    }

                    // The click location is converted to screen coordinates so the popup opens
                    // under the cursor.
                    btnPlayerMenu.PopupMenu(playerDraw.PointToScreen(e.Location).X, playerDraw.PointToScreen(e.Location).Y);
                }
                else if (tabControl1.SelectedTabIndex == 1)
                {
                    if (selectedPlayer.Count != 0)
                    {
                        if (selectedPlayer.Count > 1)
                        {
                            // Entrance editing is meant for a single selection, but the
                            // main-player branch below turns it on again whenever the first
                            // selected player is main.
                            btnEditEntrance.Enabled = false;
                        }
                        else
                        {
                            btnEditEntrance.Enabled = true;
                        }

                        if (!selectedPlayer[0].IsMain)
                        {
                            btnmenuCancelEntrance.Visible = false;
                            btnMenuWiring1.Enabled = btnMenuWiring2.Enabled =
                            btnMenuManualWiring.Enabled = false;
                        }
                        else
                        {
                            btnmenuCancelEntrance.Visible = true;
                            btnEditEntrance.Enabled = true;

                            btnMenuWiring1.Enabled = btnMenuWiring2.Enabled =
                            btnMenuManualWiring.Enabled = true;

                            btnMenuOffset.Enabled = true;
                            btnMenuOffset.Enabled = true;
                        }

                        // Cancel wiring and coordinate entries depend only on whether the first
                        // selected player is wired.
                        if (!CheckIsWiring(selectedPlayer[0]))
                        {
                            btnCancelWiring.Enabled = false;
                            btnMenuCordinate.Enabled = false;
                        }
                        else
                        {
                            btnCancelWiring.Enabled = true;
                            btnMenuCordinate.Enabled = true;
                        }

                        btnWiringMenu.PopupMenu(playerDraw.PointToScreen(e.Location).X, playerDraw.PointToScreen(e.Location).Y);
                    }
                }
            }
            else
            {
                #region -- 处理一个子级连两个父级的逻辑 --
                // In manual wiring mode, a left click on a main player sets mainID. Later clicks
                // on unwired players that pass CheckIsInGroup are then attached to that main.
                // mainID keeps its value across clicks until btnAllApply_Click resets it to -1.
                if (btnWiringManual.Checked)
                {
                    if (selectedPlayer[0].IsMain)
                    {
                        mainID = selectedPlayer[0].ID;
                    }

                    if (!CheckIsWiring(selectedPlayer[0]))
                    {
                        // If no main player has been picked yet (mainID is -1), a click on a
                        // non-main player does nothing.
                        if (mainID == -1 && !selectedPlayer[0].IsMain)
                        {
                            //什么也不做，找不到主头
                        }
                        else if (selectedPlayer[0].IsMain)
                        {
                            mainID = selectedPlayer[0].ID;
                        }
                        else
                        {
                            if (CheckIsInGroup(mainID, selectedPlayer[0]))
                            {
                                // maps is keyed by main ID; its list holds the main ID first, then
                                // the sub IDs in click order. For example, clicking main 5, then
                                // 7, then 9 gives maps[5] = [5, 7, 9].
                                if (maps.ContainsKey(mainID))
                                {
                                    var list = maps[mainID];
                                    if (!list.Contains(mainID))
                                    {
                                        list.Add(mainID);
                                    }
                                    list.Add(selectedPlayer[0].ID);
                                    maps[mainID] = list;
                                    selectedPlayer[0].IsUsed = true;

                                    // The main player's SubUnitCount counts the main ID too, so in
                                    // the example above it becomes 3.
                                    CommonUtil.GetPlayerByID(Scr.Players, mainID).SubIDList = list;
                                    CommonUtil.GetPlayerByID(Scr.Players, mainID).SubUnitCount = list.Count;
                                }
                                else
                                {
                                    var list = new List<int>();
                                    list.Add(mainID);
                                    list.Add(selectedPlayer[0].ID);
                                    maps.Add(mainID, list);
                                    selectedPlayer[0].IsUsed = true;

                                    CommonUtil.GetPlayerByID(Scr.Players,mainID).SubIDList = list;
                                    CommonUtil.GetPlayerByID(Scr.Players, mainID).SubUnitCount = list.Count;
                                }

                                // The updated screen is written to Data/Data-50.xml under Path,
                                // then Scr is replaced with what CommonUtil.Get50ScreenData
                                // returns.
                                CommonUtil.SetScreen50Data(this.Scr, this.Path + "/Data/Data-50.xml");
                                Scr = CommonUtil.Get50ScreenData();
                            }
                        }
                    }

                    // SetPlayerParent runs on every left click in manual wiring mode, whether or
                    // not a link was made.
                    SetPlayerParent();
                }
                #endregion
            }

            // The selection outline is drawn first, then the whole grid is rebuilt.
            CreateSelectedPlayerEdge(playerDraw.CreateGraphics());

            CreatePlayerGrid(playerDraw, playerContainer);
        }

        /// <summary>
        /// The previous hover cell is redrawn in the normal edge colour, the given player's cell is
        /// outlined in the selected colour, and the player is remembered as playerMouseOver. A cell
        /// rectangle is (_gridWidth × Column, GRID_HEIGHT × Row, _gridWidth, GRID_HEIGHT); for
        /// example, column 2, row 1 gives (200, 80, 100, 80) with the sizes above.
        /// </summary>
        private void CreatePlayerEdge(Graphics g, PlayerBase player)
        {
            if (playerMouseOver != null && playerMouseOver != player)
            {
                int x = _gridWidth * playerMouseOver.Column;
                int y = GRID_HEIGHT * playerMouseOver.Row;
                Pen pen = new Pen(new SolidBrush(playerEdgeColor));
                g.DrawRectangle(pen, x, y, _gridWidth, GRID_HEIGHT);
            }

            int x1 = _gridWidth * player.Column;
            int y1 = GRID_HEIGHT * player.Row;
            Pen penSelected = new Pen(new SolidBrush(selectedPlayerEdgColor));
            g.DrawRectangle(penSelected, x1, y1, _gridWidth, GRID_HEIGHT);

            playerMouseOver = player;
        }

        /// <summary>
        /// Writes the hovered cell and its entrance IP to the status area, and on tab 5 sets the
        /// cursor over the correction-file boxes.
        /// </summary>
        private void playerDraw_MouseMove(object sender, MouseEventArgs e)
        {
            Point location = GetLocation(e.X, e.Y);
            PlayerBase player = Scr.GetPlayer(location.Y, location.X);

            if (player == null)
            {
                return;
            }

            // Coordinates are shown 1-based, so location (X 2, Y 0) appears as "(1,3)".
            string otherInfo =  MultiLanguage.GetNames(Name,"mouseLocat") + "(" + (location.Y + 1) + "," + (location.X + 1) + ")";
            if (player.IsMain)
            {
                otherInfo = otherInfo + "     " + MultiLanguage.GetNames(Name,"entranceyes") + "     " + MultiLanguage.GetNames(Name,"entranceip") +  (player.IP.IsWhiteOrEmpty()?MultiLanguage.GetNames(Name,"notset"): player.IP);
            }
            else
            {
                // A wired non-main player shows the IP of its entrance player; an unwired one
                // shows the "not set" text.
                if (CheckIsWiring(player))
                {
                    otherInfo = otherInfo + "     " + MultiLanguage.GetNames(Name,"entranceno") + "     " + MultiLanguage.GetNames(Name,"entranceip") + (player.EntrancePlayer.IP.IsWhiteOrEmpty()?MultiLanguage.GetNames(Name,"notset"):player.EntrancePlayer.IP);
                }
                else
                {
                    otherInfo = otherInfo + "     " + MultiLanguage.GetNames(Name,"entranceno") + "     " + MultiLanguage.GetNames(Name,"entranceip") + MultiLanguage.GetNames(Name,"notset");
                }
                
            }

            WriteOtherInfo(otherInfo);
            // The cursor is changed only for used, wired players on tab 5; elsewhere it keeps
            // whatever was last set.
            if (player.IsUsed)
            {
                if (CheckIsWiring(player) && tabControl1.SelectedTabIndex == 5)
                {
                    int mLeft = 0, mRight = 0, nTop = 0, nBottom = 0;
                    mLeft = 0; mRight = 0; nTop = 0; nBottom = 0;

                    mLeft = _gridWidth * player.Column + 2;
                    nTop = (player.Row + 1) * GRID_HEIGHT - PROGRESS_HEIGHT - 20;

                    System.Diagnostics.Debug.WriteLine("({0},{1})".FormatWith(e.X, e.Y) + "," + mLeft + "," + nTop);

                    mRight = mLeft + 15;
                    nTop = nTop + 2;
                    nBottom = nTop + 15;

                    System.Diagnostics.Debug.WriteLine(mLeft + "," + mRight + "," + nTop + "," + nBottom);

                    if (e.X >= mLeft && e.X <= mLeft + 15 && e.Y >= nTop && e.Y <= nTop + 15)
                    {
                        playerDraw.Cursor = Cursors.Hand;
                    }
                    else if (e.X >= mLeft + 15 + 3 && e.X <= mLeft + 15 + 3 + 15 && e.Y >= nTop && e.Y <= nTop + 15)
                    {
                        // The clear box shows a hand only when there is a file to clear.
                        if (!player.CorrectionDataFile.IsWhiteOrEmpty())
                        {
                            playerDraw.Cursor = Cursors.Hand;
                        }
                        else
                        {
                            playerDraw.Cursor = Cursors.Default;
                        }
                    }
                    else
                    {
                        playerDraw.Cursor = Cursors.Default;
                    }

                    return;
                }

                
            }
        }

        /// <summary>
        /// Clears the status text and removes the hover outline when the pointer leaves the grid.
        /// </summary>
        private void playerDraw_MouseLeave(object sender, EventArgs e)
        {
            WriteOtherInfo("");

            _mouseInContainer = false;

            // The last hovered cell is redrawn in the normal edge colour so no highlight stays on
            // screen.
            if (playerMouseOver != null)
            {
                int x = _gridWidth * playerMouseOver.Column;
                int y = GRID_HEIGHT * playerMouseOver.Row;
                Pen pen = new Pen(new SolidBrush(playerEdgeColor));
                playerDraw.CreateGraphics().DrawRectangle(pen, x, y, _gridWidth, GRID_HEIGHT);
            }

            // Resetting playerMouseOver keeps CreatePlayerEdge from redrawing a stale cell on the
            // next hover.
            playerMouseOver = null;
        }

        /// <summary>
        /// Switches between the player grid and the unit monitor view depending on the tab, then
        /// rebuilds the player grid.
        /// </summary>
        private void tabControl1_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            

            // The header height is set back to 137 on every change, so only tab 9 keeps the full
            // form height.
            panelHeaderContainer.Height = 137;
            if (tabControl1.SelectedTabIndex == 0 || tabControl1.SelectedTabIndex == 2 || tabControl1.SelectedTabIndex == 3 || tabControl1.SelectedTabIndex == 4 || tabControl1.SelectedTabIndex == 5)
            {
                playerDraw.Visible = true;
                unitMonitorDraw.Visible = false;
                btnStopCmd.Visible = true;
                sliderMonitorZoom.Visible = false;
                sliderZoom.Visible = true;
            }
            else if (tabControl1.SelectedTabIndex == 1)
            {
                // Tab 1 shows the grid but leaves the stop button and zoom sliders as the previous
                // tab left them.
                playerDraw.Visible = true;
                unitMonitorDraw.Visible = false;
            }
            else if(tabControl1.SelectedTabIndex== 7)
            {
                playerDraw.Visible = false;
                unitMonitorDraw.Visible = true;

                btnStopCmd.Visible = false;
                // The monitor zoom slider takes the place of the grid slider, so only one slider
                // is visible at that spot.
                sliderMonitorZoom.Location = sliderZoom.Location;
                sliderMonitorZoom.Visible = true;
                sliderZoom.Visible = false;

                LocationPlayerMonitorContainer(this.unitMonitorDraw, this.playerContainer);
                CreatePlayerMonitorGrid(this.unitMonitorDraw, this.playerContainer);
            }
            else if (tabControl1.SelectedTabIndex == 9)
            {
                panelHeaderContainer.Height = this.Height;
            }

            // The player grid is rebuilt for every tab, including tab 7, where it is hidden.
            CreatePlayerGrid(playerDraw, playerContainer);
        }

        private void cbOutputUsedState_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        //三原色元器件
        private void btnLightAdv_Click(object sender, EventArgs e)
        {
            // The three-colour component dialog gets the form's data path and is shown modally
            // over this form.
            SanYuanSeForm form = new SanYuanSeForm(this.Path);
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog(this);
        }

        /// <summary>
        /// Checks the gamma file path, reads it according to its extension, and sends it to the
        /// colour channel chosen by the radio buttons.
        /// </summary>
        private void btnGammaFileSet_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }

            if (string.IsNullOrEmpty(txtGammaFile.Text))
            {
                MessageBoxEx.Show(this, MultiLanguage.GetNames(Name, "gammafilenotnull"), MultiLanguage.GetNames(Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!File.Exists(txtGammaFile.Text))
            {
                MessageBoxEx.Show(this,MultiLanguage.GetNames(Name, "gammafilenotexist"), MultiLanguage.GetNames(Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DialogResult dr = MessageBoxEx.Show(this, MultiLanguage.GetNames(Name, "suredonwfile").FormatWith(txtGammaFile.Text), "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (dr == DialogResult.No)
            {
                return;
            }

            byte[] data = null;
            // The extension is lower-cased, so "X.T71GAMMA" is read as binary. Any other extension
            // leaves data null, which ends in the format error below.
            if (System.IO.Path.GetExtension(txtGammaFile.Text).ToLower() == ".t71txt")
            {
                data = CommonUtil.ReadTxtGammaFile(txtGammaFile.Text);
            }
            else if (System.IO.Path.GetExtension(txtGammaFile.Text).ToLower() == ".t71gamma")
            {
                data = CommonUtil.ReadBinaryGammaFile(txtGammaFile.Text);
            }

            // The format error is also shown when either reader returns null.
            if (data == null)
            {
                MessageBoxEx.Show(this, MultiLanguage.GetNames(Name, "gammaformaterror"), MultiLanguage.GetNames(Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Every command sent from this file is built with a CommandArg whose MbAddr is 0.
            CommandArg arg = new CommandArg();
            arg.MbAddr = 0;

            // If none of the four radio buttons is checked, nothing is sent.
            if (rbGammaAll.Checked)
            {
                SetGammaEx(ColorRGB.All, data, arg);
            }
            else if (rbR.Checked)
            {
                SetGammaEx(ColorRGB.R, data, arg);
            }
            else if (rbG.Checked)
            {
                SetGammaEx(ColorRGB.G, data, arg);
            }
            else if (rbB.Checked)
            {
                SetGammaEx(ColorRGB.B, data, arg);
            }
        }

        private void btnColorSend_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores the blank time in the global data, in every player and its TW54 sub players, and
        /// then sends it to the units.
        /// </summary>
        private void btnBlackChang_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }

            DialogResult dr = MessageBoxEx.Show(this, MultiLanguage.GetNames(Name, "blanktimewaring"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (dr == DialogResult.No)
            {
                return;
            }

            Scr.GlobalData.BlackTime = intBlankTime.Value;
            foreach (PlayerBase item in Scr.Players)
            {
                item.Data.BlackTime = intBlankTime.Value;
                PlayerTW54 tw54 = item as PlayerTW54;
                tw54.Data.BlackTime = intBlankTime.Value;
                foreach (PlayerTW54 sub in tw54.SubPlayerData)
                {
                    sub.Data.BlackTime = intBlankTime.Value;
                }
            }

            CommandArg arg = new CommandArg();
            arg.MbAddr = 0;
            // The value is narrowed to ushort for the command.
            TV_SetUnitBlackBurstTime((ushort)intBlankTime.Value, arg);
        }

        /// <summary>
        /// Works like btnBlackChang_Click but for BlankTime, and shows the same confirmation text.
        /// </summary>
        private void btnRowXiaoYin_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }

            DialogResult dr = MessageBoxEx.Show(this, MultiLanguage.GetNames(Name, "blanktimewaring"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (dr == DialogResult.No)
            {
                return;
            }

            Scr.GlobalData.BlankTime = intUnitLineBlankingTime.Value;
            foreach (PlayerBase item in Scr.Players)
            {
                item.Data.BlankTime = intUnitLineBlankingTime.Value;
                PlayerTW54 tw54 = item as PlayerTW54;
                tw54.Data.BlankTime = intUnitLineBlankingTime.Value;
                foreach (PlayerTW54 sub in tw54.SubPlayerData)
                {
                    sub.Data.BlankTime = intUnitLineBlankingTime.Value;
                }
            }

            CommandArg arg = new CommandArg();
            arg.MbAddr = 0;
            TV_SetUnitLineBlankingTime((ushort)intUnitLineBlankingTime.Value, arg);
        }

        private void btnReadParam_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }

            CommandArg arg = new CommandArg();
            arg.MbAddr = 0;
            // After the parameters are read, the container is positioned again and the grid
            // rebuilt, so the grid reflects what was read.
            Front_GetParams(arg);

            LocationPlayerContainer(playerDraw, playerContainer);
            CreatePlayerGrid(playerDraw, playerContainer);
        }

        /// <summary>
        /// rbScreenInfoSet gets a fixed width and the next two items are placed 5 pixels apart to
        /// its right. For example, with rbScreenInfoSet at Left 10, rbIPAutoSet moves to 400.
        /// </summary>
        private void cbPlayerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            rbScreenInfoSet.Width = 385;
            rbIPAutoSet.Left = rbScreenInfoSet.Left + rbScreenInfoSet.Width + 5;
            ribAutoCreateBackIP.Left = rbIPAutoSet.Left + rbIPAutoSet.Width + 5;
        }

        /// <summary>
        /// After confirmation, replaces the whole screen with a default layout of intPlayerRow ×
        /// intPlayerColumn players and resets selection, wiring and the command object.
        /// </summary>
        private void btnAllApply_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBoxEx.Show(this, MultiLanguage.GetNames(Name, "resetMaytakedatalose"), MultiLanguage.GetNames(Name, "tips"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);

            if (dr == DialogResult.No)
            {
                return;
            }

            // Selections are cleared first so no list holds players of the screen being replaced.
            selectedPlayer.Clear();
            selectedUnit.Clear();

            PlayerType type = PlayerType.Player54;
            // The two trailing arguments are passed as 1 and 1, and the new screen starts with no
            // groups.
            Scr = CommonUtil.GetDefault50ScreenData(intPlayerRow.Value, intPlayerColumn.Value, 1, 1 );
            Scr.Group.Clear();

            maps.Clear();

            if (pCommand != null)
            {
                // The previous command object is released before LoadDll loads a new one from
                // ValdetroTW30.dll, so two instances are never kept open at once.
                pCommand.Release();
            }

            LoadDll();

            InterfaceDataBind(type);
            InitialDefaultData(OutputRelationship.Left_Right, OutputUsedStatus.Both);

            // maps is cleared again after the defaults are bound, so the new players are created
            // with no wiring links.
            maps.Clear();

            CreatePlayer(playerDraw, type, true);
            LocationPlayerContainer(playerDraw, playerContainer);
            CreatePlayerGrid(playerDraw, playerContainer);

            // The chosen player type is stored in Data/Global.xml under Path.
            CommonUtil.SetPreTVPlayerType(type, Path + "/Data/Global.xml");

            // mainID goes back to -1, so manual wiring needs a main player click before any sub
            // can be attached.
            mainID = -1;

            // These buttons stay disabled until a player is clicked and playerDraw_MouseDown sets
            // them again.
            btnMerger.Enabled = btnSplit.Enabled =
            btnAutoWiring.Enabled = btnWiringManual.Enabled = false;
        }
        #endregion
    }
}

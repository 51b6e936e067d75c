/*
 * Per-command state objects whose completion callbacks update the main form after device
 * operations finish. Each object holds the owning Form1 and a running count of callbacks handled.
 * Its handler reads the OperationResult from the ThreadEventArgs, marks the affected player, or
 * every sub player of a main player, as finished with localized success or failure text, and
 * redraws that player's progress. Handlers lock on the form so that callbacks for a command update
 * the count and the players one at a time. When the count reaches the expected total, giving
 * exactly 100 percent, the handler clears the busy state and re-enables zoom; some handlers also
 * rebuild the player grid.
 */
using System.Threading;
using System.Net.Sockets;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Timers;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using FontFamily = System.Drawing.FontFamily;
using FontStyle = System.Drawing.FontStyle;
using Bitmap = System.Drawing.Bitmap;
using CommonLib;
using LanguageLib;
using PluginLib;
using TVComm;
using TVComm.Tools;
using UnitInfo;

namespace FullScrOper_54_V3
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class Form1 : BaseFormV2
    {
        private sealed partial class VersionReadState
        {
            /// <summary>
            /// Form whose drawing surfaces, screen data and busy state are updated. It is also the
            /// object locked to serialize these callbacks.
            /// </summary>
            public Form1 owner;
            /// <summary>
            /// Number of version results handled so far. Together with GetUnitCommandCount, it
            /// decides when the whole read has finished.
            /// </summary>
            public int curPlayerIndex;

            /// <summary>
            /// Handles one version-read result. It stores the two version strings on the player, or
            /// blanks them on failure, draws the outcome, then checks whether every expected result
            /// has arrived.
            /// </summary>
            public void OnReadVersionCompleted(ThreadEventArgs arg)
            {
                // Locking the form makes the increment of curPlayerIndex and the percent test one
                // step, even when results arrive on several threads. Two callbacks therefore never
                // see the same count.
                lock (owner)
                {
                    try
                    {
                        // AppendData carries the player the command was sent to. AppendData1
                        // carries the raw reply bytes.
                        TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                        PlayerBase player = result.AppendData as PlayerBase;
                        if (result.Status)
                        {
                            byte[] data = result.AppendData1 as byte[];
                            // Byte 1 is stored as the FPGA version and byte 3 as the MCU version,
                            // each as a plain decimal number, so a byte value of 12 becomes "12".
                            // A reply shorter than four bytes throws here, before the counter is
                            // advanced.
                            string fpgaVersion = data[1].ToString();
                            string mcuVersion = data[3].ToString();
                            player.FPGAVersion = fpgaVersion;
                            player.MCUVersion = mcuVersion;
                            // Progress is set to 100 on both branches because the command has
                            // ended either way. CommandStatus is what records success or failure.
                            player.ProgressPercent = 100;
                            player.CommandStatus = true;
                            // The outcome is drawn on a Graphics newly created from playerDraw,
                            // with text looked up under the form's name.
                            owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Success"));
                        }
                        else
                        {
                            // Failure clears both version strings so that earlier values are not
                            // left on the player.
                            player.FPGAVersion = "";
                            player.MCUVersion = "";
                            player.ProgressPercent = 100;
                            player.CommandStatus = false;
                            owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Failed"));
                        }
                        // The counter is advanced once per result, after the player has been
                        // marked, so a result that throws earlier is not counted.
                        curPlayerIndex++;
                        // The float division avoids integer truncation to zero. With 3 expected
                        // results the values are 33, 66 and 100. Only the callback whose count
                        // equals the total yields exactly 100, so the finish steps run once.
                        int percent = (int)((float)curPlayerIndex / (float)owner.GetUnitCommandCount(arg.MainPlayer, arg.IsBroadcastCommand) * 100f);
                        if (percent == 100)
                        {
                            // Clearing the busy flag and re-enabling zoom hand the display back to
                            // the user only after every expected result is in.
                            owner.IsCommandBusy(false);
                            owner.IsEnableZoom(true);
                            // Rebuilding the grid brings the display of all players up to date
                            // once the read has finished.
                            owner.CreatePlayerGrid(owner.playerDraw, owner.playerContainer);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure while handling the result, such as a null result or player,
                        // is shown in a dialog. The counter then stays where it was for this
                        // result.
                        MessageBox.Show("error:" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// State for a light test on the first selected unit. It keeps the players, source colour
        /// and command argument that are passed on to RestoreUnitLight after a successful test.
        /// </summary>
        private sealed class UnitLightTestState
        {
            public Form1 owner;
            /// <summary>
            /// Players passed unchanged to RestoreUnitLight on success.
            /// </summary>
            public IList<PlayerBase> players;
            /// <summary>
            /// Colour passed unchanged to RestoreUnitLight on success.
            /// </summary>
            public RGB sourceRgb;
            /// <summary>
            /// Command argument passed unchanged to RestoreUnitLight on success.
            /// </summary>
            public CommandArg cmdArg;

            /// <summary>
            /// Records the test outcome on selectedUnit[0], then either restores the unit light or
            /// makes the monitor view usable again.
            /// </summary>
            public void OnUnitLightTested(ThreadEventArgs arg)
            {
                lock (owner)
                {
                    try
                    {
                        TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                        // Only the first selected unit is updated. It is marked as tested and
                        // stamped with the current time whatever the outcome.
                        owner.selectedUnit[0].HasTest = true;
                        owner.selectedUnit[0].LastTemperatureTime = DateTime.Now;
                        if (result.Status)
                        {
                            // The Temperature field receives the localized success or failure
                            // text, not a reading.
                            owner.selectedUnit[0].Temperature = MultiLanguage.GetNames(owner.Name, "Success");
                        }
                        else
                        {
                            owner.selectedUnit[0].Temperature = MultiLanguage.GetNames(owner.Name, "Failed");
                        }
                        if (result.Status)
                        {
                            // On success the thread sleeps for one second while still holding the
                            // form lock, so other callbacks locked on the form wait too.
                            // RestoreUnitLight is then called with the captured fields. This
                            // method does not clear the busy flag on this path.
                            Thread.Sleep(1000);
                            owner.RestoreUnitLight(players, sourceRgb, cmdArg);
                        }
                        else
                        {
                            // On failure nothing is restored. The monitor drawing is repainted and
                            // re-enabled, and the busy flag is cleared here.
                            owner.unitMonitorDraw.Refresh();
                            owner.unitMonitorDraw.Enabled = true;
                            owner.IsCommandBusy(false);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors, for example an empty selectedUnit list, are reported in a
                        // dialog. In that case neither the restore nor the re-enable step has run.
                        MessageBox.Show("error:" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// State for a command sent to each used player, with one callback per player.
        /// </summary>
        private sealed class UsedPlayerCommandState
        {
            /// <summary>
            /// Results handled so far. The command counts as finished when this equals the current
            /// number of used players.
            /// </summary>
            public int curPlayerIndex;
            /// <summary>
            /// Form that is locked, drawn on and switched out of the busy state.
            /// </summary>
            public Form1 owner;

            /// <summary>
            /// Marks the reporting player as finished and clears the busy state once every used
            /// player has answered.
            /// </summary>
            public void OnCommandCompleted(ThreadEventArgs arg)
            {
                lock (owner)
                {
                    try
                    {
                        TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                        // AppendData is the player this single result belongs to.
                        PlayerBase player = result.AppendData as PlayerBase;
                        if (result.Status)
                        {
                            player.ProgressPercent = 100;
                            player.CommandStatus = true;
                            owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Success"));
                        }
                        else
                        {
                            player.ProgressPercent = 100;
                            player.CommandStatus = false;
                            owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Failed"));
                        }
                        curPlayerIndex++;
                        // The total is queried from Scr.GetUsedPlayer on each callback. With 4
                        // used players the values are 25, 50, 75 and 100. The finish steps run
                        // only when the count equals the total read at that moment.
                        int percent = (int)((float)curPlayerIndex / (float)owner.Scr.GetUsedPlayer().Count * 100f);
                        if (percent == 100)
                        {
                            // Unlike the unit and version handlers, finishing does not rebuild the
                            // player grid.
                            owner.IsCommandBusy(false);
                            owner.IsEnableZoom(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing result is shown in a dialog and leaves the counter unchanged.
                        MessageBox.Show("error:" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// State for a command sent to main players. One result covers all the sub players listed
        /// in that main player's SubIDList.
        /// </summary>
        private sealed class SubPlayerCommandState
        {
            /// <summary>
            /// Main players expected to report. Its Count is the number of callbacks that completes
            /// the command.
            /// </summary>
            public IList<PlayerBase> players;
            /// <summary>
            /// Main-player results handled so far, compared with players.Count.
            /// </summary>
            public int curPlayerIndex;
            public Form1 owner;

            /// <summary>
            /// Gives every sub player of the reporting main player the result's outcome, then
            /// checks whether all main players have reported.
            /// </summary>
            public void OnCommandCompleted(ThreadEventArgs arg)
            {
                lock (owner)
                {
                    try
                    {
                        TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                        // Here AppendData is the main player, which is not itself marked.
                        PlayerBase mainPlayer = result.AppendData as PlayerBase;
                        // Each sub ID is looked up in the screen's player list. IDs with no match
                        // are skipped, and every matched sub player receives the same outcome and
                        // redraw.
                        foreach (int id in mainPlayer.SubIDList)
                        {
                            PlayerBase player = CommonUtil.GetPlayerByID(owner.Scr.Players, id);
                            if (player != null)
                            {
                                if (result.Status)
                                {
                                    player.ProgressPercent = 100;
                                    player.CommandStatus = true;
                                    owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Success"));
                                }
                                else
                                {
                                    player.ProgressPercent = 100;
                                    player.CommandStatus = false;
                                    owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Failed"));
                                }
                            }
                        }
                        // The counter rises once per main-player result, not once per sub player.
                        // Two main players with five sub players each give 50, then 100.
                        curPlayerIndex++;
                        int percent = (int)((float)curPlayerIndex / (float)players.Count * 100f);
                        if (percent == 100)
                        {
                            owner.IsCommandBusy(false);
                            owner.IsEnableZoom(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors are reported in a dialog. Sub players marked before the error
                        // keep their new state, but the counter is not advanced.
                        MessageBox.Show("error:" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Handles results like SubPlayerCommandState, but any error is discarded without a dialog.
        /// </summary>
        private sealed class QuietSubPlayerCommandState
        {
            /// <summary>
            /// Main players expected to report. Its Count sets the completion total.
            /// </summary>
            public IList<PlayerBase> players;
            public int curPlayerIndex;
            public Form1 owner;

            public void OnCommandCompleted(ThreadEventArgs arg)
            {
                // The try encloses the lock, so an exception anywhere in the handling is swallowed
                // and the lock is released. The result is then not counted, and the command cannot
                // reach 100 through this object.
                try
                {
                    lock (owner)
                    {
                        TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                        PlayerBase mainPlayer = result.AppendData as PlayerBase;
                        foreach (int id in mainPlayer.SubIDList)
                        {
                            PlayerBase player = CommonUtil.GetPlayerByID(owner.Scr.Players, id);
                            if (player != null)
                            {
                                if (result.Status)
                                {
                                    player.ProgressPercent = 100;
                                    player.CommandStatus = true;
                                    owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Success"));
                                }
                                else
                                {
                                    player.ProgressPercent = 100;
                                    player.CommandStatus = false;
                                    owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Failed"));
                                }
                            }
                        }
                        curPlayerIndex++;
                        // Completion uses the same exact-100 test, for example 1 of 1 main player
                        // giving 100 on the first callback.
                        int percent = (int)((float)curPlayerIndex / (float)players.Count * 100f);
                        if (percent == 100)
                        {
                            owner.IsCommandBusy(false);
                            owner.IsEnableZoom(true);
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Handles results like UsedPlayerCommandState: one callback per used player, finishing
        /// when all used players have reported.
        /// </summary>
        private sealed class UsedPlayerCommandState2
        {
            /// <summary>
            /// Results handled so far, compared with the current used-player count.
            /// </summary>
            public int curPlayerIndex;
            public Form1 owner;

            /// <summary>
            /// Marks the reporting player as succeeded or failed and redraws its progress.
            /// </summary>
            public void OnCommandCompleted(ThreadEventArgs arg)
            {
                lock (owner)
                {
                    try
                    {
                        TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                        PlayerBase player = result.AppendData as PlayerBase;
                        if (result.Status)
                        {
                            player.ProgressPercent = 100;
                            player.CommandStatus = true;
                            owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Success"));
                        }
                        else
                        {
                            player.ProgressPercent = 100;
                            player.CommandStatus = false;
                            owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Failed"));
                        }
                        curPlayerIndex++;
                        // With 2 used players the values are 50 and 100. The busy state is cleared
                        // on the second result.
                        int percent = (int)((float)curPlayerIndex / (float)owner.Scr.GetUsedPlayer().Count * 100f);
                        if (percent == 100)
                        {
                            owner.IsCommandBusy(false);
                            owner.IsEnableZoom(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures are shown in a dialog and the result goes uncounted.
                        MessageBox.Show("error:" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// State for a command whose expected number of results comes from GetUnitCommandCount,
        /// using the main player and broadcast flag carried by each callback.
        /// </summary>
        private sealed class UnitCommandState
        {
            /// <summary>
            /// Results handled so far, compared with the unit command count.
            /// </summary>
            public int curPlayerIndex;
            public Form1 owner;

            /// <summary>
            /// Marks the reporting player, redraws it, and on the last expected result ends the
            /// busy state and rebuilds the grid.
            /// </summary>
            public void OnCommandCompleted(ThreadEventArgs arg)
            {
                lock (owner)
                {
                    try
                    {
                        TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                        PlayerBase player = result.AppendData as PlayerBase;
                        if (result.Status)
                        {
                            player.ProgressPercent = 100;
                            player.CommandStatus = true;
                            owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Success"));
                        }
                        else
                        {
                            player.ProgressPercent = 100;
                            player.CommandStatus = false;
                            owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Failed"));
                        }
                        curPlayerIndex++;
                        // The total is recomputed from each callback's MainPlayer and
                        // IsBroadcastCommand. The command finishes on the callback where the count
                        // equals that total, so 2 of 2 gives 100.
                        int percent = (int)((float)curPlayerIndex / (float)owner.GetUnitCommandCount(arg.MainPlayer, arg.IsBroadcastCommand) * 100f);
                        if (percent == 100)
                        {
                            owner.IsCommandBusy(false);
                            owner.IsEnableZoom(true);
                            // Finishing also rebuilds the player grid from playerDraw and
                            // playerContainer.
                            owner.CreatePlayerGrid(owner.playerDraw, owner.playerContainer);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures are shown in a dialog and leave the counter unchanged.
                        MessageBox.Show("error:" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Handles results like SubPlayerCommandState: one result per main player, applied to all
        /// of its listed sub players.
        /// </summary>
        private sealed class SubPlayerCommandState2
        {
            /// <summary>
            /// Main players expected to report. Its Count sets the completion total.
            /// </summary>
            public IList<PlayerBase> players;
            public int curPlayerIndex;
            public Form1 owner;

            /// <summary>
            /// Gives every matched sub player the main player's outcome, then tests for completion.
            /// </summary>
            public void OnCommandCompleted(ThreadEventArgs arg)
            {
                lock (owner)
                {
                    try
                    {
                        TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                        PlayerBase mainPlayer = result.AppendData as PlayerBase;
                        // Unmatched sub IDs are skipped without counting as failures.
                        foreach (int id in mainPlayer.SubIDList)
                        {
                            PlayerBase player = CommonUtil.GetPlayerByID(owner.Scr.Players, id);
                            if (player != null)
                            {
                                if (result.Status)
                                {
                                    player.ProgressPercent = 100;
                                    player.CommandStatus = true;
                                    owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Success"));
                                }
                                else
                                {
                                    player.ProgressPercent = 100;
                                    player.CommandStatus = false;
                                    owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Failed"));
                                }
                            }
                        }
                        curPlayerIndex++;
                        // With 3 main players the values are 33, 66 and 100.
                        int percent = (int)((float)curPlayerIndex / (float)players.Count * 100f);
                        if (percent == 100)
                        {
                            owner.IsCommandBusy(false);
                            owner.IsEnableZoom(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("error:" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Handles results like SubPlayerCommandState, finishing when players.Count main-player
        /// results have arrived.
        /// </summary>
        private sealed class SubPlayerCommandState3
        {
            /// <summary>
            /// Main players expected to report. Its Count sets the completion total.
            /// </summary>
            public IList<PlayerBase> players;
            public int curPlayerIndex;
            public Form1 owner;

            /// <summary>
            /// Marks all sub players of the reporting main player, then tests for completion.
            /// </summary>
            public void OnCommandCompleted(ThreadEventArgs arg)
            {
                lock (owner)
                {
                    try
                    {
                        TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                        PlayerBase mainPlayer = result.AppendData as PlayerBase;
                        // All sub players of one main player receive the same Status from the
                        // single result.
                        foreach (int id in mainPlayer.SubIDList)
                        {
                            PlayerBase player = CommonUtil.GetPlayerByID(owner.Scr.Players, id);
                            if (player != null)
                            {
                                if (result.Status)
                                {
                                    player.ProgressPercent = 100;
                                    player.CommandStatus = true;
                                    owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Success"));
                                }
                                else
                                {
                                    player.ProgressPercent = 100;
                                    player.CommandStatus = false;
                                    owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Failed"));
                                }
                            }
                        }
                        curPlayerIndex++;
                        // Completion requires the count to equal players.Count exactly, for
                        // example 5 of 5.
                        int percent = (int)((float)curPlayerIndex / (float)players.Count * 100f);
                        if (percent == 100)
                        {
                            owner.IsCommandBusy(false);
                            owner.IsEnableZoom(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("error:" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Handles results like SubPlayerCommandState: sub players of each reporting main player
        /// are marked, and completion is counted per main player.
        /// </summary>
        private sealed class SubPlayerCommandState4
        {
            /// <summary>
            /// Main players expected to report. Its Count sets the completion total.
            /// </summary>
            public IList<PlayerBase> players;
            public int curPlayerIndex;
            public Form1 owner;

            /// <summary>
            /// Applies one main-player result to its sub players and advances the count.
            /// </summary>
            public void OnCommandCompleted(ThreadEventArgs arg)
            {
                lock (owner)
                {
                    try
                    {
                        TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                        PlayerBase mainPlayer = result.AppendData as PlayerBase;
                        foreach (int id in mainPlayer.SubIDList)
                        {
                            PlayerBase player = CommonUtil.GetPlayerByID(owner.Scr.Players, id);
                            if (player != null)
                            {
                                if (result.Status)
                                {
                                    player.ProgressPercent = 100;
                                    player.CommandStatus = true;
                                    owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Success"));
                                }
                                else
                                {
                                    player.ProgressPercent = 100;
                                    player.CommandStatus = false;
                                    owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Failed"));
                                }
                            }
                        }
                        curPlayerIndex++;
                        // With 4 main players the busy state is cleared on the fourth result, at
                        // 100.
                        int percent = (int)((float)curPlayerIndex / (float)players.Count * 100f);
                        if (percent == 100)
                        {
                            owner.IsCommandBusy(false);
                            owner.IsEnableZoom(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("error:" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Handles results like SubPlayerCommandState, with errors reported in a dialog.
        /// </summary>
        private sealed class SubPlayerCommandState5
        {
            /// <summary>
            /// Main players expected to report. Its Count sets the completion total.
            /// </summary>
            public IList<PlayerBase> players;
            public int curPlayerIndex;
            public Form1 owner;

            /// <summary>
            /// Marks the matched sub players, then ends the command once every main player has
            /// reported.
            /// </summary>
            public void OnCommandCompleted(ThreadEventArgs arg)
            {
                lock (owner)
                {
                    try
                    {
                        TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                        PlayerBase mainPlayer = result.AppendData as PlayerBase;
                        foreach (int id in mainPlayer.SubIDList)
                        {
                            PlayerBase player = CommonUtil.GetPlayerByID(owner.Scr.Players, id);
                            if (player != null)
                            {
                                if (result.Status)
                                {
                                    player.ProgressPercent = 100;
                                    player.CommandStatus = true;
                                    owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Success"));
                                }
                                else
                                {
                                    player.ProgressPercent = 100;
                                    player.CommandStatus = false;
                                    owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Failed"));
                                }
                            }
                        }
                        curPlayerIndex++;
                        // The count goes up once per main player, whatever the number of sub
                        // players.
                        int percent = (int)((float)curPlayerIndex / (float)players.Count * 100f);
                        if (percent == 100)
                        {
                            owner.IsCommandBusy(false);
                            owner.IsEnableZoom(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("error:" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Handles results like QuietSubPlayerCommandState: sub players are marked per main-player
        /// result, and errors are discarded without a message.
        /// </summary>
        private sealed class QuietSubPlayerCommandState2
        {
            /// <summary>
            /// Main players expected to report. Its Count sets the completion total.
            /// </summary>
            public IList<PlayerBase> players;
            public int curPlayerIndex;
            public Form1 owner;

            public void OnCommandCompleted(ThreadEventArgs arg)
            {
                // Because the try sits outside the lock, any exception ends this callback
                // silently, and that result is not counted.
                try
                {
                    lock (owner)
                    {
                        TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                        PlayerBase mainPlayer = result.AppendData as PlayerBase;
                        foreach (int id in mainPlayer.SubIDList)
                        {
                            PlayerBase player = CommonUtil.GetPlayerByID(owner.Scr.Players, id);
                            if (player != null)
                            {
                                if (result.Status)
                                {
                                    player.ProgressPercent = 100;
                                    player.CommandStatus = true;
                                    owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Success"));
                                }
                                else
                                {
                                    player.ProgressPercent = 100;
                                    player.CommandStatus = false;
                                    owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Failed"));
                                }
                            }
                        }
                        curPlayerIndex++;
                        // With 2 main players the values are 50, then 100.
                        int percent = (int)((float)curPlayerIndex / (float)players.Count * 100f);
                        if (percent == 100)
                        {
                            owner.IsCommandBusy(false);
                            owner.IsEnableZoom(true);
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Per-player handler like UsedPlayerCommandState, but the expected total is players.Count
        /// and errors are ignored without a message.
        /// </summary>
        private sealed class QuietPlayerCommandState
        {
            /// <summary>
            /// Players expected to report, one result each. Its Count sets the completion total.
            /// </summary>
            public IList<PlayerBase> players;
            public int curPlayerIndex;
            public Form1 owner;

            /// <summary>
            /// Marks the single reporting player and ends the command once players.Count results
            /// have arrived.
            /// </summary>
            public void OnCommandCompleted(ThreadEventArgs arg)
            {
                // Exceptions, including a result without a player, are swallowed and leave the
                // counter unchanged.
                try
                {
                    lock (owner)
                    {
                        TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                        PlayerBase player = result.AppendData as PlayerBase;
                        if (result.Status)
                        {
                            player.ProgressPercent = 100;
                            player.CommandStatus = true;
                            owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Success"));
                        }
                        else
                        {
                            player.ProgressPercent = 100;
                            player.CommandStatus = false;
                            owner.CreateProgressPercent(player, owner.playerDraw.CreateGraphics(), MultiLanguage.GetNames(owner.Name, "Failed"));
                        }
                        curPlayerIndex++;
                        // With 2 players the values are 50 and 100. Finishing clears the busy
                        // state and re-enables zoom without rebuilding the grid.
                        int percent = (int)((float)curPlayerIndex / (float)players.Count * 100f);
                        if (percent == 100)
                        {
                            owner.IsCommandBusy(false);
                            owner.IsEnableZoom(true);
                        }
                    }
                }
                catch
                {
                }
            }
        }
    }
}

/*
 * Sends display-unit commands from the main form through the shared pCommand object and loads the
 * form's controls from the screen's saved settings. Most command methods share one shape: pick the
 * target players, mark the form busy and lock zooming, store the player lists on pCommand, then
 * start the command with two callbacks. The progress callback updates and redraws the per-player
 * progress, and the completion callback clears the busy state, re-enables zoom and reports failure
 * on the UI thread. pCommand is created in LoadDll, so LoadDll (or InitialData, which calls it)
 * must run before any command method. The rest of the file holds helpers for IP suggestion, grid
 * sizes and the bitmap that draws unit temperatures and versions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PluginLib;
using TVComm;
using System.IO;
using CommonLib;
using System.Xml.Linq;
using UnitInfo;
using System.Threading;
using FullScrOper_54_V3.PCommand;
using DevComponents.DotNetBar;
using CustomizeExtention;
using System.Drawing;
using System.Globalization;
using TVComm.Tools;

namespace FullScrOper_54_V3
{
    public partial class Form1 : BaseFormV2
    {
       
        #region 设置Gamma
        /// <summary>
        /// 设置Gamma
        /// </summary>
        /// <param name="rgb"></param>
        /// <param name="value"></param>
        /// <param name="cmdArg"></param>
        public void SetGamma(ColorRGB rgb, float value, CommandArg cmdArg)
        {
            // Only entrance players get the command directly; the players behind each one are
            // reached through its SubIDList in the progress callback below.
            IList<PlayerBase> players = CommonUtil.GetAllEntrancePlayer(Scr.Players);
            // Busy and zoom lock are set only when there is at least one entrance player; with
            // none, the command is still started but the busy flag keeps its earlier value.
            if (players.Count > 0)
            {
                // Marks the form busy and disables zooming while the command runs; the completion
                // callback below undoes both.
                IsCommandBusy(true);
                IsEnableZoom(false);
            }
            // Runs before the command is handed over, so the reset happens before any progress
            // callback can draw over it.
            ResetStatusControl();
            int curPlayerIndex = 0;
            // pCommand keeps these lists between calls, so every command method sets them again
            // before starting its own command.
            pCommand.Players = players;
            pCommand.AllPlayers = Scr.Players;
            // The progress callback runs once per reported result; lock (this) keeps it from
            // interleaving with the completion callback and other code that takes the same lock.
            pCommand.SetGammaCommand(new ThreadProgressChangedHandler((arg) =>
            {
                lock (this)
                {
                    // AppendData carries the entrance player whose result is being reported.
                    TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                    PlayerBase player = result.AppendData as PlayerBase;
                    // Fans the result out to every player behind this entrance player; IDs with no
                    // match in Scr.Players are skipped.
                    foreach (int playerId in player.SubIDList)
                    {
                        PlayerBase p = CommonUtil.GetPlayerByID(Scr.Players, playerId);
                        if (p != null)
                        {
                            // Both branches set 50 percent, so the drawn progress only marks that
                            // a result arrived; CommandStatus alone carries success or failure.
                            if (result.Status)
                            {
                                p.ProgressPercent = 50;
                                p.CommandStatus = true;
                                // A new Graphics is created from playerDraw for each player drawn.
                                CreateProgressPercent(p, playerDraw.CreateGraphics(), LanguageLib.MultiLanguage.GetNames(this.Name, "commandSending"));
                            }
                            else
                            {
                                p.ProgressPercent = 50;
                                p.CommandStatus = false;
                                CreateProgressPercent(p, playerDraw.CreateGraphics(), LanguageLib.MultiLanguage.GetNames(this.Name, "commandSending"));
                            }
                        }
                    }
                }
            }), new ThreadProgaressCompleteHandler((arg) =>
            {
                lock (this)
                {
                    TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                    // The message is chosen for both outcomes but is only shown on failure below.
                    string msg = result.Status ? LanguageLib.MultiLanguage.GetNames(this.Name, "cmdsendsuccess") : LanguageLib.MultiLanguage.GetNames(this.Name, "cmdsendfailure");

                    // Busy and zoom are restored whatever the outcome, so a failed command does
                    // not leave the form locked.
                    IsCommandBusy(false);
                    IsEnableZoom(true);
                    if (!result.Status)
                    {
                        // The completion callback does not run on the UI thread, so the message
                        // box call is marshalled there with Invoke.
                        Invoke(new MethodInvoker(() => { ShowResultMsg(msg); }), null);
                    }
                    // The result status and whether the run was stopped are passed to ReadBack
                    // only when the form is visible and not disposed.
                    ReadBackForm frmIsReadBack = new ReadBackForm();
                    if (frmIsReadBack.IsVisible && !frmIsReadBack.IsDisposed)
                    {
                        frmIsReadBack.ReadBack(result.Status, arg.IsStop);
                    }
                }
            }), rgb, value, cmdArg);
        }
        /// <summary>
        /// 设置Gamma
        /// </summary>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <param name="cmdArg"></param>
        public void SetGamma(float r, float g, float b, CommandArg cmdArg)
        {
            // Same flow as the ColorRGB overload, but with separate red, green and blue values
            // passed to SetGammaCommand.
            IList<PlayerBase> players = CommonUtil.GetAllEntrancePlayer(Scr.Players);
            if (players.Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }
            ResetStatusControl();
            int curPlayerIndex = 0;
            pCommand.Players = players;
            pCommand.AllPlayers = Scr.Players;
            // The progress callback is empty, so this overload draws no per-player progress; only
            // the completion result is reported.
            pCommand.SetGammaCommand(new ThreadProgressChangedHandler((arg) =>
            {
              
            }), new ThreadProgaressCompleteHandler((arg) =>
            {
                lock (this)
                {
                    TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                    string msg = result.Status ? LanguageLib.MultiLanguage.GetNames(this.Name, "cmdsendsuccess") : LanguageLib.MultiLanguage.GetNames(this.Name, "cmdsendfailure");

                    IsCommandBusy(false);
                    IsEnableZoom(true);
                    if (!result.Status)
                    {
                        Invoke(new MethodInvoker(() => { ShowResultMsg(msg); }), null);
                    }
                    ReadBackForm frmIsReadBack = new ReadBackForm();
                    if (frmIsReadBack.IsVisible && !frmIsReadBack.IsDisposed)
                    {
                        frmIsReadBack.ReadBack(result.Status, arg.IsStop);
                    }
                }
            }), r, g, b, cmdArg);
        }
        #endregion

        #region 自定义简易gamma
        /// <summary>
        /// 自定义简易Gamma
        /// </summary>
        /// <param name="rgb"></param>
        /// <param name="data"></param>
        /// <param name="cmdArg"></param>
        private void SetGammaEx(ColorRGB rgb, byte[] data, CommandArg cmdArg)
        {
            // Same flow as SetGamma(ColorRGB, float, CommandArg), but sends the channel's data as
            // a byte array through SetGammaCommandEx.
            IList<PlayerBase> players = CommonUtil.GetAllEntrancePlayer(Scr.Players);
            if (players.Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }
            ResetStatusControl();
            int curPlayerIndex = 0;
            pCommand.Players = players;
            pCommand.AllPlayers = Scr.Players;
            // Progress handling matches SetGamma: each player behind the reporting entrance player
            // is set to 50 percent with CommandStatus taken from the result.
            pCommand.SetGammaCommandEx(new ThreadProgressChangedHandler((arg) =>
            {
                lock (this)
                {
                    TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                    PlayerBase player = result.AppendData as PlayerBase;
                    foreach (int playerId in player.SubIDList)
                    {
                        PlayerBase p = CommonUtil.GetPlayerByID(Scr.Players, playerId);
                        if (p != null)
                        {
                            if (result.Status)
                            {
                                p.ProgressPercent = 50;
                                p.CommandStatus = true;
                                CreateProgressPercent(p, playerDraw.CreateGraphics(), LanguageLib.MultiLanguage.GetNames(this.Name, "commandSending"));
                            }
                            else
                            {
                                p.ProgressPercent = 50;
                                p.CommandStatus = false;
                                CreateProgressPercent(p, playerDraw.CreateGraphics(), LanguageLib.MultiLanguage.GetNames(this.Name, "commandSending"));
                            }
                        }
                    }
                }
            }), new ThreadProgaressCompleteHandler((arg) =>
            {
                lock (this)
                {
                    TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                    string msg = result.Status ? LanguageLib.MultiLanguage.GetNames(this.Name, "cmdsendsuccess") : LanguageLib.MultiLanguage.GetNames(this.Name, "cmdsendfailure");

                    IsCommandBusy(false);
                    IsEnableZoom(true);
                    if (!result.Status)
                    {
                        Invoke(new MethodInvoker(() => { ShowResultMsg(msg); }), null);
                    }
                    ReadBackForm frmIsReadBack = new ReadBackForm();
                    if (frmIsReadBack.IsVisible && !frmIsReadBack.IsDisposed)
                    {
                        frmIsReadBack.ReadBack(result.Status, arg.IsStop);
                    }
                }
            }), rgb, data, cmdArg);
        }

        /// <summary>
        /// 自定义简易Gamma
        /// </summary>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <param name="cmdArg"></param>
        private void SetGammaEx(byte[] r, byte[] g, byte[] b, CommandArg cmdArg)
        {
            // Byte-array variant taking one array per channel; like SetGamma(float, float, float,
            // CommandArg), its progress callback does nothing.
            IList<PlayerBase> players = CommonUtil.GetAllEntrancePlayer(Scr.Players);
            if (players.Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }
            ResetStatusControl();
            int curPlayerIndex = 0;
            pCommand.Players = players;
            pCommand.AllPlayers = Scr.Players;
            // Only the completion callback below affects the form: it clears busy, re-enables zoom
            // and reports failure.
            pCommand.SetGammaCommandEx(new ThreadProgressChangedHandler((arg) =>
            {
            }), new ThreadProgaressCompleteHandler((arg) =>
            {
                lock (this)
                {
                    TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                    string msg = result.Status ? LanguageLib.MultiLanguage.GetNames(this.Name, "cmdsendsuccess") : LanguageLib.MultiLanguage.GetNames(this.Name, "cmdsendfailure");

                    IsCommandBusy(false);
                    IsEnableZoom(true);
                    if (!result.Status)
                    {
                        Invoke(new MethodInvoker(() => { ShowResultMsg(msg); }), null);
                    }
                    ReadBackForm frmIsReadBack = new ReadBackForm();
                    if (frmIsReadBack.IsVisible && !frmIsReadBack.IsDisposed)
                    {
                        frmIsReadBack.ReadBack(result.Status, arg.IsStop);
                    }
                }
            }), r, g, b, cmdArg);
        }
        #endregion

        #region 扫描模块设置关BLACK BURST
        /// <summary>
        /// 扫描模块设置关BLACK BURST
        /// </summary>
        /// <param name="val"></param>
        /// <param name="cmdArg"></param>
        private void TV_SetUnitBlackBurstTime(ushort val, CommandArg cmdArg)
        {
            // Same setup as the gamma commands, but the value goes to
            // ModuleSetUnitBlackBurstTimeCommand as a ushort.
            IList<PlayerBase> players = CommonUtil.GetAllEntrancePlayer(Scr.Players);
            if (players.Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }
            ResetStatusControl();
            int curPlayerIndex = 0;
            pCommand.Players = players;
            pCommand.AllPlayers = Scr.Players;
            pCommand.ModuleSetUnitBlackBurstTimeCommand(new ThreadProgressChangedHandler((arg) =>
            {
                lock (this)
                {
                    TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                    PlayerBase player = result.AppendData as PlayerBase;

                    // Unlike the gamma callbacks, the real percentage from the command is used,
                    // and CommandStatus is set to true whatever result.Status holds.
                    player.ProgressPercent = arg.Percent;
                    player.CommandStatus = true;

                    foreach (int playerId in player.SubIDList)
                    {
                        PlayerBase p = CommonUtil.GetPlayerByID(Scr.Players, playerId);
                        if (p != null)
                        {
                            // Sub-players copy the entrance player's percentage, so all units
                            // behind one entrance show the same progress.
                            p.ProgressPercent = player.ProgressPercent;
                            p.CommandStatus = true;
                            CreateProgressPercent(p, playerDraw.CreateGraphics(), LanguageLib.MultiLanguage.GetNames(this.Name, "commandSending"));
                        }
                    }
                }
            }), new ThreadProgaressCompleteHandler((arg) =>
            {
                lock (this)
                {
                    TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                    string msg = result.Status ? LanguageLib.MultiLanguage.GetNames(this.Name, "cmdsendsuccess") : LanguageLib.MultiLanguage.GetNames(this.Name, "cmdsendfailure");

                    IsCommandBusy(false);
                    IsEnableZoom(true);
                    if (!result.Status)
                    {
                        Invoke(new MethodInvoker(() => { ShowResultMsg(msg); }), null);
                    }
                    ReadBackForm frmIsReadBack = new ReadBackForm();
                    if (frmIsReadBack.IsVisible && !frmIsReadBack.IsDisposed)
                    {
                        frmIsReadBack.ReadBack(result.Status, arg.IsStop);
                    }
                }


            }), val, cmdArg);
        }
        #endregion

        #region 扫描模块设置线消隐
        /// <summary>
        /// 扫描模块设置线消隐
        /// </summary>
        /// <param name="val"></param>
        /// <param name="cmdArg"></param>
        private void TV_SetUnitLineBlankingTime(ushort val, CommandArg cmdArg)
        {
            // The target list is still the entrance players, but the busy check below counts
            // Scr.GetUsedPlayer() instead.
            IList<PlayerBase> players = CommonUtil.GetAllEntrancePlayer(Scr.Players);
            // Busy is set when any used player exists, even if the entrance list is empty.
            if (Scr.GetUsedPlayer().Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }
            ResetStatusControl();
            int curPlayerIndex = 0;
            pCommand.Players = players;
            pCommand.AllPlayers = Scr.Players;

            pCommand.ModuleSetUnitLineBlankingTimeCommand(new ThreadProgressChangedHandler((arg) =>
            {
                lock (this)
                {
                    TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                    PlayerBase player = result.AppendData as PlayerBase;

                    // As in the black burst command, progress follows arg.Percent and status is
                    // always marked true; failure only shows in the completion callback.
                    player.ProgressPercent = arg.Percent;
                    player.CommandStatus = true;

                    foreach (int playerId in player.SubIDList)
                    {
                        PlayerBase p = CommonUtil.GetPlayerByID(Scr.Players, playerId);
                        if (p != null)
                        {
                            p.ProgressPercent = player.ProgressPercent;
                            p.CommandStatus = true;
                            CreateProgressPercent(p, playerDraw.CreateGraphics(), LanguageLib.MultiLanguage.GetNames(this.Name, "commandSending"));
                        }
                    }
                }
            }), new ThreadProgaressCompleteHandler((arg) =>
            {
                lock (this)
                {
                    TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                    string msg = result.Status ? LanguageLib.MultiLanguage.GetNames(this.Name, "cmdsendsuccess") : LanguageLib.MultiLanguage.GetNames(this.Name, "cmdsendfailure");

                    IsCommandBusy(false);
                    IsEnableZoom(true);
                    if (!result.Status)
                    {
                        Invoke(new MethodInvoker(() => { ShowResultMsg(msg); }), null);
                    }
                    ReadBackForm frmIsReadBack = new ReadBackForm();
                    if (frmIsReadBack.IsVisible && !frmIsReadBack.IsDisposed)
                    {
                        frmIsReadBack.ReadBack(result.Status, arg.IsStop);
                    }
                }


            }), val, cmdArg);
        }
        #endregion

        #region 设置输出选通
        /// <summary>
        /// 设置输出选通
        /// </summary>
        /// <param name="value"></param>
        /// <param name="cmdArg"></param>
        private void Front_SetOutputONOFF(byte value, CommandArg cmdArg)
        {
            // Sends the output on/off byte to the entrance players; busy is decided by the
            // used-player count as in the line blanking command.
            IList<PlayerBase> players = CommonUtil.GetAllEntrancePlayer(Scr.Players);
            if (Scr.GetUsedPlayer().Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }
            ResetStatusControl();
            int curPlayerIndex = 0;
            pCommand.Players = players;
            pCommand.AllPlayers = Scr.Players;
            pCommand.SetOutputONOFFCommand(new ThreadProgressChangedHandler((arg) =>
            {
                lock (this)
                {
                    TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                    PlayerBase player = result.AppendData as PlayerBase;
                    foreach (int playerId in player.SubIDList)
                    {
                        PlayerBase p = CommonUtil.GetPlayerByID(Scr.Players, playerId);
                        if (p != null)
                        {
                            // As in SetGamma, each sub-player is drawn at 50 percent and only
                            // CommandStatus differs between success and failure.
                            if (result.Status)
                            {
                                p.ProgressPercent = 50;
                                p.CommandStatus = true;
                                CreateProgressPercent(p, playerDraw.CreateGraphics(), LanguageLib.MultiLanguage.GetNames(this.Name, "commandSending"));
                            }
                            else
                            {
                                p.ProgressPercent = 50;
                                p.CommandStatus = false;
                                CreateProgressPercent(p, playerDraw.CreateGraphics(), LanguageLib.MultiLanguage.GetNames(this.Name, "commandSending"));
                            }
                        }
                    }
                }
            }), new ThreadProgaressCompleteHandler((arg) =>
            {
                lock (this)
                {
                    TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                    string msg = result.Status ? LanguageLib.MultiLanguage.GetNames(this.Name, "cmdsendsuccess") : LanguageLib.MultiLanguage.GetNames(this.Name, "cmdsendfailure");

                    IsCommandBusy(false);
                    IsEnableZoom(true);
                    if (!result.Status)
                    {
                        Invoke(new MethodInvoker(() => { ShowResultMsg(msg); }), null);
                    }
                    ReadBackForm frmIsReadBack = new ReadBackForm();
                    if (frmIsReadBack.IsVisible && !frmIsReadBack.IsDisposed)
                    {
                        frmIsReadBack.ReadBack(result.Status, arg.IsStop);
                    }
                }
            }), value, cmdArg);
        }
        #endregion

        #region 获取参数
        /// <summary>
        /// 获取参数
        /// </summary>
        private void Front_GetParams(CommandArg cmdArg)
        {
            // Reads parameters back from the units; busy is set when any used player exists.
            if (Scr.GetUsedPlayer().Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }
            ResetStatusControl();
            int curPlayerIndex = 0;
            // Unlike the other commands, all players of the screen are targeted, and AllPlayers is
            // not set here, so pCommand keeps whatever list the previous command stored.
            pCommand.Players = Scr.Players;

            pCommand.GetParamsCommand(new ThreadProgressChangedHandler((arg) =>
            {
                lock (this)
                {
                    TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                    PlayerBase player = result.AppendData as PlayerBase;

                    // The reporting player itself is updated and drawn; there is no fan-out
                    // through SubIDList.
                    player.ProgressPercent = arg.Percent;
                    player.CommandStatus = true;
                    CreateProgressPercent(player, playerDraw.CreateGraphics(), LanguageLib.MultiLanguage.GetNames(this.Name, "commandSending"));
                }
            }), new ThreadProgaressCompleteHandler((arg) =>
            {
                lock (this)
                {
                    TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                    string msg = result.Status ? LanguageLib.MultiLanguage.GetNames(this.Name, "cmdsendsuccess") : LanguageLib.MultiLanguage.GetNames(this.Name, "cmdsendfailure");
                    // Here the failure message is shown before busy and zoom are restored, the
                    // reverse of the other completion callbacks.
                    if (!result.Status)
                    {
                        Invoke(new MethodInvoker(() => { ShowResultMsg(msg); }), null);
                    }
                    IsCommandBusy(false);
                    IsEnableZoom(true);

                    ReadBackForm frmIsReadBack = new ReadBackForm();
                    if (frmIsReadBack.IsVisible && !frmIsReadBack.IsDisposed)
                    {
                        frmIsReadBack.ReadBack(result.Status, arg.IsStop);
                    }
                }
            }), cmdArg);
        }
        #endregion

        #region 视频原点设置
        /// <summary>
        /// 视频原点设置
        /// </summary>
        /// <param name="cmdArg"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void front_SetOrigin(CommandArg cmdArg, int x, int y)
        {
            // Sends the video origin to all players of the screen; busy is set when any used
            // player exists.
            if (Scr.GetUsedPlayer().Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }
            ResetStatusControl();
            int curPlayerIndex = 0;
            pCommand.Players = Scr.Players;
            int usedPlayerCount = Scr.GetUsedPlayer().Count;
            // Progress is drawn for the reporting player itself with the command's percentage, as
            // in Front_GetParams.
            pCommand.front_SetOriginCommand(new ThreadProgressChangedHandler((arg) =>
            {
                lock (this)
                {
                    TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;

                    PlayerBase player = result.AppendData as PlayerBase;
                    player.ProgressPercent = arg.Percent;
                    player.CommandStatus = true;
                    CreateProgressPercent(player, playerDraw.CreateGraphics(), LanguageLib.MultiLanguage.GetNames(this.Name, "commandSending"));
                }
            }), new ThreadProgaressCompleteHandler((arg) =>
            {
                lock (this)
                {
                    TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                    string msg = result.Status ? LanguageLib.MultiLanguage.GetNames(this.Name, "cmdsendsuccess") : LanguageLib.MultiLanguage.GetNames(this.Name, "cmdsendfailure");

                    IsCommandBusy(false);
                    IsEnableZoom(true);
                    if (!result.Status)
                    {
                        Invoke(new MethodInvoker(() => { ShowResultMsg(msg); }), null);
                    }
                    ReadBackForm frmIsReadBack = new ReadBackForm();
                    if (frmIsReadBack.IsVisible && !frmIsReadBack.IsDisposed)
                    {
                        frmIsReadBack.ReadBack(result.Status, arg.IsStop);
                    }
                }
            }), (ushort)x, (ushort)y, cmdArg);
        }
        #endregion

        #region 监控轮循命令
        /// <summary>
        /// Starts the repeating temperature and version poll over the entrance players, using
        /// Scr.TimeInterval as the interval; the button turns green to show polling is on.
        /// </summary>
        private void StartMonitor(CommandArg cmdArg)
        {
            IList<PlayerBase> players = CommonUtil.GetAllEntrancePlayer(Scr.Players);
            btnStartUnitMonitor.ForeColor = Color.Green;
            if (players.Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }
            // ResetStatusControl is not called here, so existing progress state is left as it is.
            pCommand.Players = players;
            pCommand.AllPlayers = Scr.Players;
            pCommand.GetUnitTemperatureAndVersionLoopCommand(new ThreadProgressChangedHandler(arg =>
            {
                lock (this)
                {
                    TVComm.Tools.OperationResult result = arg.Data as TVComm.Tools.OperationResult;
                    // The loop command reports through AppendData1 to AppendData3: the player, its
                    // int values and its state bytes.
                    PlayerBase player = result.AppendData1 as PlayerBase;
                    if (result.Status)
                    {
                        int[] vlues = result.AppendData2 as int[];
                        byte[] stateValue = result.AppendData3 as byte[];
                        // Successful reads pass the values to DisplayMonitorData; failed reads
                        // pass nulls with false so the player can be shown as unreachable.
                        DisplayMonitorData(vlues, stateValue, true, player);
                    }
                    else
                    {
                        DisplayMonitorData(null, null, false, player);
                    }
                }
            }), new ThreadProgaressCompleteHandler(arg =>
            {
            }), cmdArg, Scr.TimeInterval);
        }

        /// <summary>
        /// Ends the monitoring loop and then releases the busy flag and zoom lock that StartMonitor
        /// set.
        /// </summary>
        private void StopMonitor()
        {
            pCommand.StopCommand();
            // Blocks the calling thread for two seconds after StopCommand so the polling threads
            // can finish before the form is marked idle.
            Thread.Sleep(2000); // 应该监控线程都关闭	
            IsCommandBusy(false);
            IsEnableZoom(true);
        }
        #endregion

        #region 加载运行库
        /// <summary>
        /// Creates the command object from the library file under Path and wires the monitor event
        /// and device callbacks; each call subscribes a new TWCommand, so InitialData releases the
        /// old one first.
        /// </summary>
        private void LoadDll()
        {
            pCommand = new TWCommand(Path + "/ValdetroTW30.dll");
            pCommand.MonitorDataEvent += pCommand_MonitorDataEvent;
            callback = new ProgressCallBackByDevice(ProgressCallBack);
            currentOperatePlayer = new CurrentOperatePlayerHandler(CurrentOperatePlayerCallBack);
        }
        #endregion

        #region 程序标识符,应用程序运行中时
        /// <summary>
        /// Busy flag for ordinary commands; set and cleared only through IsCommandBusy in this
        /// file.
        /// </summary>
        private bool IsBusy
        {
            get
            {
                return busy;
            }
            set
            {
                busy = value;
            }
        }

        /// <summary>
        /// Shows the localized command-running notice with an OK button.
        /// </summary>
        private void ShowBusyMsgBox()
        {
            MessageBoxEx.Show(this, LanguageLib.MultiLanguage.GetNames(this.Name, "commandrunning"), LanguageLib.MultiLanguage.GetNames(this.Name, "tips"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region 初始化数据
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitialData()
        {
            // Loads every settings control from the screen model and rebuilds the command object;
            // Scr must be a Screen50, otherwise s is null and the first GlobalData access throws
            // NullReferenceException.
            intPlayerRow.Value = Scr.PlayerRowCount;
            intPlayerColumn.Value = Scr.PlayerColumnCount;

            ipStart.Value = "192.168.0.32";
            // Any existing command object is released before LoadDll replaces it.
            if (pCommand != null)
            {
                pCommand.Release();
            }
            LoadDll();

            Screen50 s = Scr as Screen50;

            sliderLight.Value = s.GlobalData.Brightness;
            sliderColorTemp.Value = s.GlobalData.ColorTemperature;

            // Brightness and color temperature are turned into R, G and B values using the
            // primaries data read from SanYuanSe.xml under Path; the result fills the label and
            // the bar chart.
            LightCaculator lightCaculator = new LightCaculator();
            RGB rgb = lightCaculator.Caculator(sliderLight.Value, sliderColorTemp.Value, CommonUtil.GetCurrentSanYuanSe(Path + "/Data/SanYuanSe.xml"));
            lblLight.Text = string.Concat("R:", rgb.R, ",G:", rgb.G, ",B:", rgb.B);
            ShowBar(rgb, hBarChart1);

            // Change handlers are detached while stored values are written into the controls, so
            // loading does not run them; they are attached again below. All three sliders share
            // one handler, as do all three number inputs.
            sliderLightSingleRed.ValueChanging -= sliderLightSingleRed_ValueChanging;
            sliderLightSingleGreen.ValueChanging -= sliderLightSingleRed_ValueChanging;
            sliderLightSingleBlue.ValueChanging -= sliderLightSingleRed_ValueChanging;

            intLightSingleRed.ValueChanged -= intLightSingleRed_ValueChanged;
            intLightSingleGreen.ValueChanged -= intLightSingleRed_ValueChanged;
            intLightSingleBlue.ValueChanged -= intLightSingleRed_ValueChanged;
            sliderLightSingleRed.Value = s.GlobalData.BrightnessR;
            sliderLightSingleGreen.Value = s.GlobalData.BrightnessG;
            sliderLightSingleBlue.Value = s.GlobalData.BrightnessB;
            intLightSingleRed.Value = s.GlobalData.BrightnessR;
            intLightSingleGreen.Value = s.GlobalData.BrightnessG;
            intLightSingleBlue.Value = s.GlobalData.BrightnessB;

            intLightSingleRed.ValueChanged += intLightSingleRed_ValueChanged;
            intLightSingleGreen.ValueChanged += intLightSingleRed_ValueChanged;
            intLightSingleBlue.ValueChanged += intLightSingleRed_ValueChanged;

            sliderLightSingleRed.ValueChanging += sliderLightSingleRed_ValueChanging;
            sliderLightSingleGreen.ValueChanging += sliderLightSingleRed_ValueChanging;
            sliderLightSingleBlue.ValueChanging += sliderLightSingleRed_ValueChanging;
            // preRGB keeps the loaded per-channel brightness as the starting point for later
            // comparisons.
            preRGB = new RGB() { R = s.GlobalData.BrightnessR, G = s.GlobalData.BrightnessG, B = s.GlobalData.BrightnessB };

            dblSimple.Value = s.GlobalData.GammaRGB;
            intBlankTime.Value = s.GlobalData.BlackTime;
            intUnitLineBlankingTime.Value = s.GlobalData.BlankTime;
            // The switch handler is detached the same way while the stored output state is
            // applied.
            switchOutputONOFF.ValueChanged -= new EventHandler(switchOutputONOFF_ValueChanged);
            // An OutputStatus of 1 means on; any other value shows the switch as off.
            if (s.GlobalData.OutputStatus == 1)
            {
                switchOutputONOFF.Value = true;
            }
            else
            {
                switchOutputONOFF.Value = false;
            }
            switchOutputONOFF.ValueChanged += new EventHandler(switchOutputONOFF_ValueChanged);
            cbHdmiSelect.ComboBoxEx.SelectedValue = s.GlobalData.HDMIInputMode;

            intPacketDelay.Value = Scr.PacketDelay;
            intSendWait.Value = Scr.SendWait;
            sliderMonitorZoom.Value = Scr.UnitMonitorZoom;
            sliderZoom.Value = Scr.CommonZoom;
            dblEarlyWarnTemp.Value = Scr.EarlyWarnTemperature;
            dblWarnTemp.Value = Scr.WarnTemperature;
            dblReadTime.Value = Scr.TimeInterval;
            cbVideoMode.ComboBoxEx.SelectedValue = Scr.GlobalData.VideoMode;
            cbWorkColor.ComboBoxEx.SelectedValue = Scr.GlobalData.TestColor;
            cbCorrectionOnOff.ComboBoxEx.SelectedValue = Scr.GlobalData.MbCorrectionONOFF;
            cbAddrStyle.SelectedValue = s.GlobalData.AssignAddrMode;
            cbUnitType.SelectedValue = s.GlobalData.PlayerType;
            intOffsetX.Value = s.GlobalData.OffsetX;
            intOffsetY.Value = s.GlobalData.OffsetY;
            cbCaseCadeMode.ComboBoxEx.SelectedValue = s.GlobalData.CascadeONOFF;
            cbCasCadeSpeed.ComboBoxEx.SelectedValue = s.GlobalData.CascadeSpeed;
            // The player grid and the monitor view are redrawn after all values are in place.
            ReDrawPlayer();
            ReDrawMonitor();
        }
        /// <summary>
        /// Refreshes only the brightness, color temperature, gamma, blanking and timing controls
        /// from the saved data; like InitialData, it requires Scr to be a Screen50.
        /// </summary>
        private void InitialDefaultData(OutputRelationship rship, OutputUsedStatus outputUsed)
        {
            Screen50 s = Scr as Screen50;

            sliderLight.Value = s.GlobalData.Brightness;
            sliderColorTemp.Value = s.GlobalData.ColorTemperature;
            dblSimple.Value = s.GlobalData.GammaRGB;
            intBlankTime.Value = s.GlobalData.BlackTime;
            intUnitLineBlankingTime.Value = s.GlobalData.BlankTime;
            intPacketDelay.Value = Scr.PacketDelay;
            intSendWait.Value = Scr.SendWait;
        }
        #endregion

        #region 获取当前显示器最大IP
        /// <summary>
        /// Suggests the next address after the highest last octet among the players, keeping the
        /// first three parts of the first player's IP; for last octets 32 and 40 it returns .41.
        /// </summary>
        private string GetMaxIP(IList<PlayerBase> players)
        {
            // Starts at 0, so the suggested last octet is never below 1.
            int maxLan = 0;
            foreach (PlayerBase p in players)
            {
                // Each IP must have four numeric parts; a shorter one fails at index 3 and a
                // non-numeric part makes int.Parse throw FormatException. An empty list fails at
                // players[0].
                string[] ipAddress = p.IP.Split('.');
                maxLan = Math.Max(maxLan, int.Parse(ipAddress[3], NumberFormatInfo.InvariantInfo));
            }
            //  当前最大值已到255时，默认最大值只能是254
            if (maxLan >= 255) maxLan = 254;
            string[] ipFormat = players[0].IP.Split('.');
            return ipFormat[0] + "." + ipFormat[1] + "." + ipFormat[2] + "." + (maxLan + 1);
        }
        /// <summary>
        /// Backup-address version of GetMaxIP; entries that do not split into four parts are
        /// skipped instead of failing.
        /// </summary>
        private string GetMaxBackupIP(IList<PlayerBase> players)
        {
            int maxLan = 0;
            foreach (PlayerBase p in players)
            {
                string[] ipAddress = p.BackupIP.Split('.');
                if (ipAddress.Length != 4) continue;
                maxLan = Math.Max(maxLan, int.Parse(ipAddress[3], NumberFormatInfo.InvariantInfo));
            }
            //  当前最大值已到255时，默认最大值只能是254
            if (maxLan >= 255) maxLan = 254;
            // If the first player's backup IP is not four parts long, a fixed default address is
            // returned instead of a built one.
            string[] ipFormat = players[0].BackupIP.Split('.');
            if (ipFormat.Length != 4)
            {
                return "192.168.0.32";
            }
            // With a highest last octet of 255 the cap makes it 254, so the result ends in .255.
            return ipFormat[0] + "." + ipFormat[1] + "." + ipFormat[2] + "." + (maxLan + 1);
        }
        #endregion

        #region 是否允许缩放
        private void IsEnableZoom(bool enable)
        {
            // Workers call this inside lock (this), which the UI thread also takes to draw the grid,
            // so they must not wait for the UI thread here.
            if (sliderZoom.InvokeRequired)
            {
                sliderZoom.BeginInvoke(new MethodInvoker(() => { sliderZoom.Enabled = enable; }));
                return;
            }
            // Already on the UI thread, so the control is changed directly.
            sliderZoom.Enabled = enable;
        }
        #endregion

        #region 是否在运行命令
        /// <summary>
        /// Only the ordinary busy flag changes here; zoom is switched separately with IsEnableZoom.
        /// </summary>
        private void IsCommandBusy(bool isBusy)
        {
            IsBusy = isBusy; //常规命令
        }
        #endregion

        #region 获取单元命令数量
        /// <summary>
        /// 获取单元命令数量
        /// </summary>
        /// <param name="players"></param>
        /// <returns></returns>
        private int GetUnitCommandCount(IList<PlayerBase> players, bool isBroadcastCommand)
        {
            // A broadcast counts one command per player; otherwise each player adds its
            // SubUnitCount. For three players with 4, 4 and 2 sub-units the result is 3 or 10.
            int count = 0;
            if (isBroadcastCommand)
            {
                count = players.Count;
            }
            else
            {
                foreach (PlayerBase p in players)
                {
                    count += p.SubUnitCount;
                }
            }
            return count;
        }
        #endregion

        #region 获取屏体的行列数
        /// <summary>
        /// Screen grid size in players; used to size the monitor panel and bitmap.
        /// </summary>
        public int GetScrUnitRowCount()
        {
            return Scr.PlayerRowCount;
        }

        public int GetScrUnitColumnCount()
        {
            return Scr.PlayerColumnCount;
        }
        #endregion

        #region 获取单元的行列数
        /// <summary>
        /// The player must be a PlayerTW54; any other type gives null from the cast and the
        /// property read throws NullReferenceException.
        /// </summary>
        public int GetPlayerUnitRowCount(PlayerBase player)
        {
            int count = 0;
            PlayerTW54 p = player as PlayerTW54;
            count = p.OutputRowCount;
            return count;
        }

        /// <summary>
        /// Column counterpart of GetPlayerUnitRowCount, with the same PlayerTW54 requirement.
        /// </summary>
        public int GetPlayerUnitColumnCount(PlayerBase player)
        {
            int cout = 0;
            PlayerTW54 p = player as PlayerTW54;
            cout = p.OutputColumnCount;
            return cout;
        }
        #endregion

        #region 定位监控背景
        /// <summary>
        /// 定位Monitor的位置
        /// </summary>
        /// <param name="panelDraw"></param>
        /// <param name="playerContainer"></param>
        private void LocationPlayerMonitorContainer(Panel panelDraw, Panel playerContainer)
        {
            // Each grid cell is UNIT_WIDTH by UNIT_HEIGHT, so 3 rows by 4 columns make the panel 4
            // cell widths wide and 3 cell heights high before it is centered.
            int rowCount = GetScrUnitRowCount();
            int colCount = GetScrUnitColumnCount();

            panelDraw.Width = colCount * UNIT_WIDTH;
            panelDraw.Height = rowCount * UNIT_HEIGHT;

            CenterInContainer(panelDraw, playerContainer);
        }
        #endregion

        #region 方块画图
        /// <summary>
        /// Draws the monitor view into a new bitmap the size of unitMonitorDraw: player boundaries,
        /// cell grid, cell labels, then temperature and version text for each used player that has
        /// test data.
        /// </summary>
        private Bitmap CreatePlayerMonitorBmp()
        {
            Bitmap bitmap = null;
            Graphics g = null;
            bitmap = new Bitmap(unitMonitorDraw.Width, unitMonitorDraw.Height);
            g = Graphics.FromImage(bitmap);
            g.Clear(Color.Silver);

            int MaxColumn = GetScrUnitColumnCount();
            int MaxRow = GetScrUnitRowCount();

            //Y坐标起始位置
            int startY = 0;
            // Solid blue lines come from the first-column player of each row, adding its
            // OutputRowCount times UNIT_HEIGHT; rows of 2 and 2 output rows give lines at 2 and 4
            // cell heights.
            for (int i = 0; i < Scr.PlayerRowCount; i++)
            {
                PlayerBase p = Scr.GetPlayer(i, 0);
                int row = GetPlayerUnitRowCount(p);

                int x = 0;
                int y1 = startY + row * UNIT_HEIGHT;
                int x2 = UNIT_WIDTH * MaxColumn;
                int y2 = y1;
                startY = y1;
                g.DrawLine(new Pen(new SolidBrush(Color.Blue), 1f), x, y1, x2, y2);
            }

            //X坐标起始位置
            int startX = 0;
            // Same walk for columns, using the first-row player of each column and its
            // OutputColumnCount.
            for (int i = 0; i < Scr.PlayerColumnCount; i++)
            {
                PlayerBase p = Scr.GetPlayer(0, i);
                int column = GetPlayerUnitColumnCount(p);

                int x1 = startX + column * UNIT_WIDTH;
                int y1 = 0;
                int x2 = startX + column * UNIT_WIDTH;
                int y2 = UNIT_HEIGHT * MaxRow;
                startX = x1;
                g.DrawLine(new Pen(new SolidBrush(Color.Blue), 1f), x1, y1, x2, y2);
            }

            Pen blackPen = new Pen(Color.Green);
            blackPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;


            //绘制横线
            for (int i = MaxRow; --i > 0;)
            {
                int h = UNIT_HEIGHT;
                int x1 = 0;
                int y1 = i * h;
                int x2 = UNIT_WIDTH * MaxColumn;
                int y2 = i * UNIT_HEIGHT;//y1
                g.DrawLine(blackPen, x1, y1, x2, y2);
            }
            for (int i = MaxColumn; --i > 0;)
            {
                int w = UNIT_WIDTH;
                int x1 = i * w;
                int y1 = 0;
                int x2 = i * UNIT_WIDTH;
                int y2 = UNIT_HEIGHT * MaxRow;
                g.DrawLine(blackPen, x1, y1, x2, y2);
            }

            //当页行
            string pageRow = "";
            // Each cell gets its 1-based (row,column) label in its bottom-right corner, with one
            // pixel of margin.
            for (int i = 0; i < MaxRow; i++)
            {
                for (int j = 0; j < MaxColumn; j++)
                {
                    pageRow = string.Format("({0},{1})", i + 1, j + 1);
                    // The label font is 4 points smaller than UNIT_MONITOR_FONT but never below
                    // 12: a size of 18 gives 14, and a size of 14 gives 12.
                    float fontSize = UNIT_MONITOR_FONT.Size - 4f <= 12f ? 12f : UNIT_MONITOR_FONT.Size - 4f;
                    SizeF size = g.MeasureString(pageRow, new Font("宋体", fontSize));
                    int x = (int)(UNIT_WIDTH * j + UNIT_WIDTH - size.Width - 1f);
                    int y = (int)(UNIT_HEIGHT * i + UNIT_HEIGHT - size.Height - 1f);
                    g.DrawString(pageRow, new Font("宋体", fontSize), new SolidBrush(Color.Black), x, y);
                }
            }

            //画温度数据
            Color pointColor = Color.Green;
            foreach (PlayerBase player in Scr.Players)
            {
                // Unused players get no temperature text, and those without test data are skipped
                // below.
                if (!player.IsUsed)
                {
                    continue;
                }

                pointColor = Color.Green;
                if (player.HasTest)//有温度数据
                {
                    //处理方块,通信方框大小
                    int x = UNIT_WIDTH * player.Column + 2;
                    int y = UNIT_HEIGHT * player.Row + 2;
                    //根据单元状态判断字体颜色
                    if (!string.IsNullOrEmpty(player.Temperature))
                    {
                        if (player.Temperature.IsDouble())
                        {
                            // At or above the early-warning value but below the warning value
                            // gives yellow, at or above the warning value gives red, lower gives
                            // green; text that is not a number is red, and empty text stays green.
                            if (player.Temperature.ToDouble() >= Scr.EarlyWarnTemperature && player.Temperature.ToDouble() < Scr.WarnTemperature)
                            {
                                pointColor = Color.Yellow;
                            }
                            else if (player.Temperature.ToDouble() >= Scr.WarnTemperature)
                            {
                                pointColor = Color.Red;
                            }
                            else
                            {
                                pointColor = Color.Green;
                            }
                        }
                        else
                        {
                            pointColor = Color.Red;
                        }

                    }
                    //绘制设备状态，温度，固件版本，测试时间
                    string tempMCUVersion = "";
                    // A numeric temperature is printed with its localized label; other text is
                    // printed as it is.
                    if (ckTemperature.Checked)
                    {
                        if (player.Temperature.IsDouble())
                        {
                            tempMCUVersion += LanguageLib.MultiLanguage.GetNames(this.Name, "temperature") + ":" + player.Temperature + "\r\n";
                        }
                        else
                        {
                            tempMCUVersion += player.Temperature + "\r\n";
                        }
                    }
                    if (ckFirmwareVersion.Checked)
                    {
                        // Firmware versions are only appended when the temperature is numeric, so
                        // a player with a non-numeric reading shows no versions.
                        if (player.Temperature.IsDouble())
                        {
                            tempMCUVersion += LanguageLib.MultiLanguage.GetNames(this.Name, "mbFPGA") + player.FPGAVersion + "\r\n";
                            tempMCUVersion += LanguageLib.MultiLanguage.GetNames(this.Name, "mbMCU") + player.MCUVersion + "\r\n";
                        }
                    }
                    g.DrawString(tempMCUVersion, UNIT_MONITOR_FONT, new SolidBrush(pointColor), x, y);

                    // The last measurement time goes in the cell's bottom-left area, 4 pixels
                    // above the bottom edge and sized with the same minimum-12 rule as the labels.
                    string testTime = player.LastTemperatureTime.ToString("HH:mm:ss");
                    float fontSize2 = UNIT_MONITOR_FONT.Size - 4f <= 12f ? 12f : UNIT_MONITOR_FONT.Size - 4f;
                    SizeF size = g.MeasureString(testTime, new Font("宋体", fontSize2));
                    g.DrawString(testTime, new Font("宋体", fontSize2), new SolidBrush(Color.Black), x, y + UNIT_HEIGHT - 4 - size.Height);
                }
            }
            // Only the Graphics is disposed here; the caller receives the bitmap and owns it.
            g.Dispose();
            return bitmap;
        }
        #endregion

    }
}

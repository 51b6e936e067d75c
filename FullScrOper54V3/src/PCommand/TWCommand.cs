/*
 * Runs device commands for display players through PlayerOperator and reports them through the
 * handlers the caller passes in. Almost every public command follows one pattern: clear IsStop,
 * walk Players, skip unused players, and queue one thread-pool work item per player. That work
 * item opens the device if it is closed, may raise a progress event, calls one PlayerOperator
 * function, and raises a completion with the player in AppendData and any payload in AppendData1
 * or AppendData2. Commands that work per sub controller look each ID of the entrance player's
 * SubIDList up in AllPlayers and send to that sub's Addr over the shared DevNumber. OpenDevice is
 * the only code that sets DevNumber and CommunicationStatus. Events fire on worker threads, in no
 * fixed order between players.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CommonLib;
using System.Threading;
using TVComm;
using TVComm.Tools;
using LanguageLib;
using System.Runtime.InteropServices;
using FullScrOper_54_V3;


namespace FullScrOper_54_V3.PCommand
{
    /// <summary>
    /// TV操作命令类
    /// </summary>
    internal class TWCommand : PlayerCommandBase<PlayerBase>, IPlayerCommand
    {
        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="LibraryPath"></param>
        public TWCommand(String LibraryPath) :base(LibraryPath) 
        {
            // The command starts with an empty player list. Callers fill Players before they issue
            // any command.
            Players = new List<PlayerBase>();
        }
        #endregion

        #region 属性
        /// <summary>
        /// Bytes in a page of a module's flash, where its correction data is kept.
        /// </summary>
        private const int MODULE_PAGE_SIZE = 256;
        /// <summary>
        /// 是否显示数据包
        /// </summary>
        private bool isShowDataPackage;

         /// <summary>
        /// 线程列表
        /// </summary>
        IList<Thread> threadList = new List<Thread>();
        /// <summary>
        /// 合成锁
        /// </summary>
        private static readonly object mergeLock = new object();
        /// <summary>
        /// 代理进度
        /// </summary>
        private TVComm.ProgressCallBack TVProgressCallBack = null;

        /// <summary>
        /// 是否显示数据包
        /// </summary>
        public bool IsShowDataPackage
        {
            // Read when a device opens, to decide whether packet monitoring is switched on.
            get { return isShowDataPackage; }
            set { isShowDataPackage = value; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 打开网络
        /// </summary>
        /// <param name="player"></param>
        public void OpenDevice(PlayerTW54 player)
        {
            // No handler is called from this method. A failed open returns with DevNumber and
            // CommunicationStatus unchanged, and the result is not passed back to the caller, so
            // the caller finds out only by reading the status afterwards.
            TVComm.Tools.OperationResult opResult = new OperationResult(true);
            // A main player opens its own IP, and a sub player opens its entrance player's IP.
            // Either way, the device number and the Opened status are copied to every sub
            // controller of that entrance player, so they all share one connection.
            if (player.IsMain)
            {
                // The connection is opened on port 8001.
                opResult = PlayerOperator.OpenNetwork(player.IP, 0, 8001);
                // The handle is parsed and copied before any status is set, so a parse failure
                // throws before any player is marked Opened.
                if (opResult.Status)
                {
                    // The device handle comes back as text in AppendData and is parsed with
                    // invariant culture. A value that is not an integer throws a FormatException.
                    player.DevNumber = int.Parse(opResult.AppendData.ToString(), System.Globalization.NumberFormatInfo.InvariantInfo);
                    // Protocol 1 is selected as soon as the connection opens, before any command
                    // is sent on it.
                    PlayerOperator.SysSelectProtocol(player.DevNumber, 1);
                    // GetPlayerByID's result is used without a null check, so every ID in
                    // SubIDList must be present in AllPlayers or this line throws.
                    foreach (int subId in player.SubIDList)
                    {
                        CommonUtil.GetPlayerByID(AllPlayers, subId).DevNumber = player.DevNumber;
                    }
                }
                // Opened is set only after every DevNumber has been copied, so a player marked
                // Opened already holds the shared handle.
                if (opResult.Status)
                {
                    player.CommunicationStatus = CommunicationStatus.Opened;
                    foreach (int subId in player.SubIDList)
                    {
                        CommonUtil.GetPlayerByID(AllPlayers, subId).CommunicationStatus = CommunicationStatus.Opened;
                    }
                    //打开数据包监视
                    if (IsShowDataPackage)
                    {
                        // The overload without a device number is used, so this player's DevNumber
                        // is not passed to the monitor call.
                        OpenMonitorData();
                    }
                    else
                    {
                        // Data-packet monitoring follows IsShowDataPackage each time a device
                        // opens. Changing the flag takes effect at the next open.
                        CloseMonitorData();
                    }
                    //命令延时
                    WaitTimeCommand(player, player.PacketDelay, player.SendWait);
                }
            }
            else
            {
                // Several sub players behind one entrance player share one connection. Opening
                // from any of them reopens that IP and rewrites DevNumber on the entrance player
                // and on every listed sub controller.
                opResult = PlayerOperator.OpenNetwork(player.EntrancePlayer.IP, 0, 8001);
                if (opResult.Status)
                {
                    player.EntrancePlayer.DevNumber = int.Parse(opResult.AppendData.ToString(), System.Globalization.NumberFormatInfo.InvariantInfo);
                    PlayerOperator.SysSelectProtocol(player.EntrancePlayer.DevNumber, 1);
                    // The calling sub player receives the handle only through this list, so it is
                    // updated only if its own ID appears in the entrance player's SubIDList.
                    foreach (int subId in player.EntrancePlayer.SubIDList)
                    {
                        CommonUtil.GetPlayerByID(AllPlayers, subId).DevNumber = player.EntrancePlayer.DevNumber;
                    }
                }
                if (opResult.Status)
                {
                    // The entrance player is set directly and sub players only through the list. A
                    // sub player missing from SubIDList stays Closed, so the next command reopens
                    // the connection for it.
                    player.EntrancePlayer.CommunicationStatus = CommunicationStatus.Opened;
                    foreach (int subId in player.EntrancePlayer.SubIDList)
                    {
                        CommonUtil.GetPlayerByID(AllPlayers, subId).CommunicationStatus = CommunicationStatus.Opened;
                    }
                    //打开数据包监视
                    if (IsShowDataPackage)
                    {
                        OpenMonitorData();
                    }
                    else
                    {
                        CloseMonitorData();
                    }
                    //命令延时
                    WaitTimeCommand(player.EntrancePlayer, player.EntrancePlayer.PacketDelay, player.EntrancePlayer.SendWait);
                }
            }
        }

        /// <summary>
        /// 校正表接口合成
        /// </summary>
        /// <param name="rows"></param>
        /// <param name="cols"></param>
        /// <param name="modulePixelWidth"></param>
        /// <param name="modulePixelHeight"></param>
        /// <param name="defualtV"></param>
        /// <param name="files"></param>
        /// <param name="output"></param>
        public void CorrectionFileMergeCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, byte rows, byte cols, byte modulePixelWidth, byte modulePixelHeight, byte[] defualtV, string files, string output)
        {
            // IsStop is cleared at the start of every command, so a stop earlier on stays in force
            // only until the next command begins.
            this.IsStop = false;
            // Each used player gets one thread-pool work item. Commands for different players run
            // in parallel and finish in no fixed order.
            foreach (PlayerTW54 player in Players)
            {
                // IsStop is checked only while work is being queued. Workers already queued run to
                // the end unless their own loop checks it.
                if (IsStop)
                {
                    // Returning here stops the queueing. Players later in the list get no progress
                    // or completion event, so a handler counting completions sees fewer than the
                    // number of used players.
                    return;
                }
                // An unused player is skipped with no event at all, so the number of completions
                // to expect equals the number of used players, not Players.Count.
                if (!player.IsUsed)
                {
                    continue;
                }
                // The player is passed as state, not captured, so each work item gets its own
                // player and not the loop variable.
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        // The foreach above already casts each item with a throwing cast, so every
                        // queued state is a PlayerTW54 and this as cast does not give null.
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);
                        // Progress is not measured. A single fixed 50 percent event is raised
                        // before the work, and 100 percent comes only with the completion.
                        opResult.AppendData = playerTemp;
                        //开始
                        progressChanged(new ThreadEventArgs
                        {
                            Finish = false,
                            Percent = 50,
                            Data = opResult
                        });
                        if (opResult.Status)
                        {
                            // The merge works on local files only, so it runs once for each used
                            // player with the same arguments and output.
                            lock (mergeLock)
                            {
                                // mergeLock is static, so merges are serialized across every
                                // TWCommand instance and not only among this command's workers.
                                PlayerOperator.SysCorrectionFileMerge(rows, cols, modulePixelWidth, modulePixelHeight, defualtV, files, output);
                            }
                            //完成
                            opResult.AppendData = playerTemp;
                            // The merge does not replace opResult, so the completion carries the
                            // same object the progress event carried, now marked with Finish true.
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                        else
                        {
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = false,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 校正表拆分
        /// </summary>
        /// <param name="rows"></param>
        /// <param name="cols"></param>
        /// <param name="file"></param>
        public void CorrectionFileDivideCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, byte rows, byte cols, string file)
        {
           
        }

        /// <summary>
        /// 常规校正
        /// </summary>
        /// <param name="val"></param>
        public void SetCorrectionOnoffCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int val, CommandArg arg)
        {
            // Switches correction on or off on the unit at arg.MbAddr for every used player,
            // passing val through unchanged. A handler receives one progress event at 50 percent
            // and then one completion with Finish true, and whether the call worked is only in
            // Data.Status.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {              
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }                
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);                       
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            // The device is opened on demand when it is closed. An open that fails
                            // leaves the status as Closed, and the command still goes ahead with
                            // the stored DevNumber.
                            OpenDevice(playerTemp);
                        }
                        opResult.AppendData = playerTemp;
                        //开始
                        progressChanged(new ThreadEventArgs
                        {
                            Finish = false,
                            Percent = 50,
                            Data = opResult
                        });
                        if (opResult.Status)
                        {                           
                            // The boolean from the operator is wrapped in a new result, and the
                            // player is attached afterwards for the handlers.
                            opResult = PlayerOperator.SetCorrectionOnOff(playerTemp.DevNumber, (int)arg.MbAddr, val) ? new OperationResult(true) : new OperationResult(false);                            
                            //完成
                            opResult.AppendData = playerTemp;
                            // The completion carries a new OperationResult, not the one the
                            // progress event carried. A handler that kept the progress object does
                            // not see the final status on it.
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                        else
                        {
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = false,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);               
            }
        }

        /// <summary>
        /// 写 TV 校正文件
        /// </summary>
        /// <param name="datafile">校正文件</param>
        public void WriteCorrectionDataCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, string datafile, ProgressCallBackByDevice func, CommandArg arg)
        {
            // Writes the same correction file, datafile, to the unit at arg.MbAddr of every used
            // player, with the writes running in parallel across players. The 50 percent progress
            // event comes before the transfer starts, and func is the only report of progress
            // during it.
            this.IsStop = false;          
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }               
                if (!player.IsUsed)
                {
                    continue;
                }              
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);                       
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        opResult.AppendData = playerTemp;
                        //开始
                        progressChanged(new ThreadEventArgs
                        {
                            Finish = false,
                            Percent = 50,
                            Data = opResult
                        });
                        if (opResult.Status)
                        {                           
                            // The progress callback goes straight to the operator, which reports
                            // progress for each device while the file transfer runs.
                            opResult = PlayerOperator.WriteCorrectionData(playerTemp.DevNumber, (int)arg.MbAddr, datafile, func) ? new OperationResult(true) : new OperationResult(false);                            
                            //完成
                            opResult.AppendData = playerTemp;
                            // Finish is true once the write has been attempted. Whether it
                            // succeeded is only in Data.Status, so handlers must check that and
                            // not Finish.
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                        else
                        {
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = false,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);               
            }
        }

        /// <summary>
        /// 读校正数据
        /// </summary>
        /// <param name="datafile"></param>
        public void ReadCorrectionDataCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int width, int height, string datafile, ProgressCallBackByDevice func, CommandArg arg)
        {
            // Reads width by height of correction data from the unit at arg.MbAddr into datafile.
            // Every used player is given the same datafile path and the same size, and the reads
            // for different players run at the same time.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        opResult.AppendData = playerTemp;
                        //开始
                        progressChanged(new ThreadEventArgs
                        {
                            Finish = false,
                            Percent = 50,
                            Data = opResult
                        });
                        if (opResult.Status)
                        {                            
                            // The operator returns only a bool. The data itself goes to datafile,
                            // so the completion carries no payload beyond the player.
                            opResult = PlayerOperator.ReadCorrectionData(playerTemp.DevNumber, (int)arg.MbAddr, width, height, datafile, func) ? new OperationResult(true) : new OperationResult(false);                         
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                        else
                        {
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = false,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
                
            }
        }

        /// <summary>
        /// 设置原点
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void front_SetOriginCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int x, int y, CommandArg arg)
        {
            // Sets the origin of the unit at arg.MbAddr to exactly (x, y). Unlike
            // AssignAddrCommand, no global or per-board offset is added here.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);   
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        opResult.AppendData = playerTemp;
                        //开始
                        progressChanged(new ThreadEventArgs
                        {
                            Finish = false,
                            Percent = 50,
                            Data = opResult
                        });
                        if (opResult.Status)
                        {
                            // With several used players, each unit at that MbAddr gets the same x
                            // and y, because the coordinates do not depend on the player.
                            opResult = PlayerOperator.SetUnitOriginPos(playerTemp.DevNumber, (int)arg.MbAddr, x, y) ? new OperationResult(true) : new OperationResult(false);
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                        else
                        {
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = false,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 获取固件版本
        /// </summary>
        public void GetFirmwareVersionCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, CommandArg arg, ThreadEventArgs threadArg, bool fullScreen)
        {
            // Reads firmware versions in one of two modes chosen by fullScreen. threadArg is read
            // only in the full-screen branch, and arg.MbAddr only in the other one.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);                
                        //打开设备
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        // In full-screen mode, the progress and completion events are keyed to
                        // each sub controller and not to the entrance player that was queued.
                        if (fullScreen)
                        {
                            if (opResult.Status)
                            {
                                //传到每个分控
                                for (int ii = 0; ii < playerTemp.SubIDList.Count; ii++)
                                {
                                    // The full-screen path sends one version request per sub
                                    // controller, each at its own Addr, and raises one completion
                                    // per sub controller with the caller's MainPlayer attached.
                                    PlayerTW54 player2 = CommonUtil.GetPlayerByID(AllPlayers, playerTemp.SubIDList[ii]) as PlayerTW54;
                                    // Each sub controller gets a new result object, so its events
                                    // do not share an object with the previous sub controller's
                                    // completion.
                                    opResult = new OperationResult(true);
                                    opResult.AppendData = player2;
                                    //开始
                                    progressChanged(new ThreadEventArgs
                                    {
                                        Finish = false,
                                        Percent = 50,
                                        Data = opResult
                                    });
                                    ushort[] buffList = new ushort[8];
                                    // A read that fails waits 2 seconds before it is reported,
                                    // which spaces out requests to a device that has not answered.
                                    opResult = PlayerOperator.GetVersion(player2.DevNumber, (int)player2.Addr);
                                    // The version payload moves to AppendData1 so that AppendData
                                    // can carry the player, as the handlers expect.
                                    opResult.AppendData1 = opResult.AppendData;
                                    opResult.AppendData = player2;
                                    if (!opResult.Status)
                                    {
                                        Thread.Sleep(2000);
                                    }
                                    //完成
                                    completeHandler(new ThreadEventArgs
                                    {
                                        Finish = true,
                                        Percent = 100,
                                        Data = opResult,
                                        MainPlayer = threadArg.MainPlayer
                                    });
                                    // Stop is checked only after a sub controller's completion has
                                    // been raised, so a version read that has started is finished
                                    // and reported. The remaining sub controllers get no event.
                                    if (IsStop)
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (opResult.Status)
                            {
                                ushort[] buffList = new ushort[8];                               
                                // In this branch no progress event is raised, and the single
                                // completion carries no MainPlayer. The version payload is moved
                                // to AppendData1 the same way as in full-screen mode.
                                opResult = PlayerOperator.GetVersion(playerTemp.DevNumber, (int)arg.MbAddr);
                                opResult.AppendData1 = opResult.AppendData;
                                opResult.AppendData = playerTemp;
                                //完成
                                completeHandler(new ThreadEventArgs
                                {
                                    Finish = true,
                                    Percent = 100,
                                    Data = opResult
                                });
                            }
                            else
                            {
                                //完成
                                opResult.AppendData = playerTemp;
                                completeHandler(new ThreadEventArgs
                                {
                                    Finish = true,
                                    Percent = 100,
                                    Data = opResult
                                });
                            }
                        }
                    }, player);               
            }
        }

        /// <summary>
        /// 设置显示模式
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="color"></param>
        public void SetDisplayModeCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int mode, int color, CommandArg arg)
        {
            // Sets the display mode and then the test colour on the unit at arg.MbAddr. Both are
            // cast to byte, so only the low 8 bits are sent, for example 300 goes out as 44. Each
            // worker takes at least 2 seconds because of the two fixed pauses.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);                       
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        opResult.AppendData = playerTemp;
                        //开始
                        progressChanged(new ThreadEventArgs
                        {
                            Finish = false,
                            Percent = 50,
                            Data = opResult
                        });
                        if (opResult.Status)
                        {
                            ushort[] buffList = new ushort[8];
                            opResult = PlayerOperator.SetDisplayMode(playerTemp.DevNumber, (int)arg.MbAddr, (byte)mode) ? new OperationResult(true) : new OperationResult(false);                         
                            // The 1-second pauses after the mode and colour commands give the
                            // device time to apply each one. Only the colour command's result is
                            // reported.
                            Thread.Sleep(1000);                            
                            opResult = PlayerOperator.SetTestColor(playerTemp.DevNumber, (int)arg.MbAddr, (byte)color) ? new OperationResult(true) : new OperationResult(false);                            
                            Thread.Sleep(1000);
                            opResult.AppendData = playerTemp;
                            opResult.AppendData1 = buffList;
                            
                            //完成
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                        else
                        {
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        ///设置测试画面
        /// </summary>
        /// <param name="val"></param>
        public void SetTestColorCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int val, CommandArg arg)
        {
            // Sends a single test colour to arg.MbAddr with no pauses, unlike
            // SetDisplayModeCommand. val is cut to its low byte the same way, so 257 is sent as 1.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                {
                    PlayerTW54 playerTemp = state as PlayerTW54;
                    TVComm.Tools.OperationResult opResult = new OperationResult(true);
                  
                    if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                    {
                        OpenDevice(playerTemp);
                    }
                    opResult.AppendData = playerTemp;
                    //开始
                    progressChanged(new ThreadEventArgs
                    {
                        Finish = false,
                        Percent = 50,
                        Data = opResult
                    });
                    if (opResult.Status)
                    {
                       
                        ushort[] buffList = new ushort[8];
                        opResult = PlayerOperator.SetTestColor(playerTemp.DevNumber, (int)arg.MbAddr, (byte)val) ? new OperationResult(true) : new OperationResult(false);                        
                        opResult.AppendData = playerTemp;
                        opResult.AppendData1 = buffList;
                        
                        //完成
                        completeHandler(new ThreadEventArgs
                        {
                            Finish = true,
                            Percent = 100,
                            Data = opResult
                        });
                    }
                    else
                    {
                        //完成
                        opResult.AppendData = playerTemp;
                        completeHandler(new ThreadEventArgs
                        {
                            Finish = true,
                            Percent = 100,
                            Data = opResult
                        });
                    }
                }, player);                
            }
        }

        /// <summary>
        /// 设置输出开关
        /// </summary>
        /// <param name="value"></param>
        public void SetOutputONOFFCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, byte value, CommandArg arg)
        {
            // value is already a byte, so it goes to SetOutputOnOff for the unit at arg.MbAddr
            // without conversion. The completion has Finish true whatever the result.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);
                        
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        opResult.AppendData = playerTemp;
                        //开始
                        progressChanged(new ThreadEventArgs
                        {
                            Finish = false,
                            Percent = 50,
                            Data = opResult
                        });
                        if (opResult.Status)
                        {
                            ushort[] buffList = new ushort[8];
                            opResult = PlayerOperator.SetOutputOnOff(playerTemp.DevNumber, (int)arg.MbAddr, value) ? new OperationResult(true) : new OperationResult(false);                            
                            opResult.AppendData = playerTemp;
                            opResult.AppendData1 = buffList;
                            //完成
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                        else
                        {
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 加载 Xilinx 固件
        /// </summary>
        /// <param name="szfile"></param>
        public void tv_WriteFPGACommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, ProgressCallBackByDevice func, byte section, string szfile, CommandArg arg)
        {
            // Writes the FPGA file szfile into section on the unit at arg.MbAddr. The worker is
            // blocked for the whole transfer, and func is the only source of progress between the
            // 50 percent event and the completion.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);                      
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        opResult.AppendData = playerTemp;
                        //开始
                        progressChanged(new ThreadEventArgs
                        {
                            Finish = false,
                            Percent = 50,
                            Data = opResult
                        });
                        if (opResult.Status)
                        {
                            ushort[] buffList = new ushort[8];
                            opResult = PlayerOperator.WriteFPGA(playerTemp.DevNumber, (int)arg.MbAddr, section, szfile, func) ? new OperationResult(true) : new OperationResult(false);                           
                            opResult.AppendData = playerTemp;
                            opResult.AppendData1 = buffList;
                            //完成
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                        else
                        {
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 回读参数
        /// </summary>
        public void GetParamsCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, CommandArg arg)
        {
            // Reads the unit's parameters. The operator's own result object is kept, and its
            // AppendData is moved to AppendData1 before the player is attached, so handlers find
            // the parameters in AppendData1 and the player in AppendData.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);
                     
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        opResult.AppendData = playerTemp;
                        //开始
                        progressChanged(new ThreadEventArgs
                        {
                            Finish = false,
                            Percent = 50,
                            Data = opResult
                        });
                        if (opResult.Status)
                        {
                            ushort[] buffList = new ushort[8 * 64];
                            
                            opResult = PlayerOperator.GetParams(playerTemp.DevNumber, (int)arg.MbAddr);
                            opResult.AppendData1 = opResult.AppendData;
                            opResult.AppendData = playerTemp;
                            //完成
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                        else
                        {
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 获取解析度
        /// </summary>
        public void GetResolutionCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, CommandArg arg)
        {
            // Reads the unit's resolution. Here AppendData is set to the player without first
            // being copied to AppendData1, which differs from GetParamsCommand and
            // GetFirmwareVersionCommand.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);
                        
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        opResult.AppendData = playerTemp;
                        //开始
                        progressChanged(new ThreadEventArgs
                        {
                            Finish = false,
                            Percent = 50,
                            Data = opResult
                        });
                        if (opResult.Status)
                        {
                            ushort[] buffList = new ushort[8];
                            opResult = PlayerOperator.GetResolution(playerTemp.DevNumber, (int)arg.MbAddr);                            
                            opResult.AppendData = playerTemp;                            
                            //完成
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                        else
                        {
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 设置灯光亮度
        /// </summary>
        public void SetLightCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, CommonLib.RGB rgb, CommandArg arg)
        {
            // Sets the brightness of the unit at arg.MbAddr. rgb.R, rgb.G and rgb.B are read when
            // each worker runs, not when this method is called.
            this.IsStop = false;
            // A copy: a completion may already send the next light command (locate, then restore),
            // which refills Players.
            foreach (PlayerTW54 player in new List<PlayerBase>(Players))
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);
                        
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        opResult.AppendData = playerTemp;
                        //开始
                        progressChanged(new ThreadEventArgs
                        {
                            Finish = false,
                            Percent = 50,
                            Data = opResult
                        });
                        if (opResult.Status)
                        {
                            ushort[] buffList = new ushort[8];
                            // Brightness is set per channel from the R, G and B parts of the
                            // argument in one command.
                            opResult = PlayerOperator.SetUnitBrightness(playerTemp.DevNumber, (int)arg.MbAddr, rgb.R, rgb.G, rgb.B) ? new OperationResult(true) : new OperationResult(false);
                            opResult.AppendData = playerTemp;
                            //完成
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                        else
                        {
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 写入 Gamma
        /// </summary>
        public void SetGammaCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, ColorRGB rgb, float value, CommandArg arg)
        {
            // Writes one float gamma value to the single channel chosen by rgb. The float overload
            // below writes all three channels in one call.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);
                       
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        opResult.AppendData = playerTemp;
                        //开始
                        progressChanged(new ThreadEventArgs
                        {
                            Finish = false,
                            Percent = 50,
                            Data = opResult
                        });
                        if (opResult.Status)
                        {
                            ushort[] buffList = new ushort[8];
                            // The RGB value is cast to a byte that selects the channel.
                            opResult = PlayerOperator.WriteGamma(playerTemp.DevNumber, (int)arg.MbAddr, (byte)rgb, value)? new OperationResult(true) : new OperationResult(false);
                            opResult.AppendData = playerTemp;
                            //完成
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                        else
                        {
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// Writes three float gamma values, one for each channel, one after another on the same
        /// worker. No progress event is raised, and the single completion follows the whole loop.
        /// </summary>
        public void SetGammaCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, float r, float g, float b, CommandArg arg)
        {
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                {
                    PlayerTW54 playerTemp = state as PlayerTW54;
                    TVComm.Tools.OperationResult opResult = new OperationResult(true);

                    if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                    {
                        OpenDevice(playerTemp);
                    }
                    if (opResult.Status)
                    {
                        // Gamma channels are written in order 0 = r, 1 = g, 2 = b. The first
                        // failure stops the rest, and its result is the one reported.
                        float rgb = r;
                        // ii is a ushort only so that it can be cast to the channel byte. The loop
                        // runs three times unless a failure or a stop ends it.
                        for (ushort ii = 0; ii < 3; ii++)
                        {
                            if (ii == 0) rgb = r;
                            else if (ii == 1) rgb = g;
                            else if (ii == 2) rgb = b;

                            // Stop is checked between channels, so a stop can leave some channels
                            // written and others not, and no completion is raised in that case.
                            if (IsStop)
                            {
                                return;
                            }
                            // The loop counter is sent as the channel number, and the float chosen
                            // above is sent as its value.
                            opResult = PlayerOperator.WriteGamma(playerTemp.DevNumber, (int)arg.MbAddr,(byte)ii, rgb) ? new OperationResult(true) : new OperationResult(false);
                            opResult.AppendData = playerTemp;
                            if (!opResult.Status)
                            {
                                // AppendData is set before this check, so the failed result that
                                // ends the loop still names the player in the completion.
                                break;
                            }
                        }
                        //完成
                        completeHandler(new ThreadEventArgs
                        {
                            Finish = true,
                            Percent = 100,
                            Data = opResult
                        });
                    }
                }, player);
            }
        }

        /// <summary>
        /// 设置扩展Gamma
        /// </summary>
        /// <param name="progressChanged"></param>
        /// <param name="completeHandler"></param>
        /// <param name="rgb"></param>
        /// <param name="value"></param>
        /// <param name="arg"></param>
        public void SetGammaCommandEx(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, ColorRGB rgb, byte[] value, CommandArg arg)
        {
            // Writes a byte gamma table to the single channel chosen by rgb. value must not be
            // null, because its Length is read on the worker and a null array throws there and not
            // in this method.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                {
                    PlayerTW54 playerTemp = state as PlayerTW54;
                    TVComm.Tools.OperationResult opResult = new OperationResult(true);

                    if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                    {
                        OpenDevice(playerTemp);
                    }
                    opResult.AppendData = playerTemp;
                    //开始
                    progressChanged(new ThreadEventArgs
                    {
                        Finish = false,
                        Percent = 50,
                        Data = opResult
                    });
                    if (opResult.Status)
                    {
                        // The length of the value array is passed along as the table length, so an
                        // empty array sends a length of 0.
                        opResult = PlayerOperator.WriteGammaEx(playerTemp.DevNumber, (int)arg.MbAddr, (byte)rgb, value, value.Length) ? new OperationResult(true) : new OperationResult(false);
                        opResult.AppendData = playerTemp;
                        //完成
                        completeHandler(new ThreadEventArgs
                        {
                            Finish = true,
                            Percent = 100,
                            Data = opResult
                        });
                    }
                }, player);
            }
        }

        /// <summary>
        /// Writes three byte gamma tables, r, g and b, to channels 0, 1 and 2. Each array is sent
        /// with its own length, so the three may differ in size. No progress event is raised.
        /// </summary>
        public void SetGammaCommandEx(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, byte[] r, byte[] g, byte[] b, CommandArg arg)
        {
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                {
                    PlayerTW54 playerTemp = state as PlayerTW54;
                    TVComm.Tools.OperationResult opResult = new OperationResult(true);

                    if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                    {
                        OpenDevice(playerTemp);
                    }
                    if (opResult.Status)
                    {
                        // All three channels are written even if one fails. The completion reports
                        // success only when every channel was written.
                        bool allWritten = true;
                        for (int ii = 0; ii < 3; ii++)
                        {
                            // A stop between channels returns without any completion, so a handler
                            // that waits for one completion per player will not receive one for
                            // this player.
                            if (IsStop)
                            {
                                return;
                            }
                            if (ii == 0)
                            {
                                opResult = PlayerOperator.WriteGammaEx(playerTemp.DevNumber, (int)arg.MbAddr, (byte)ii, r, r.Length) ? new OperationResult(true) : new OperationResult(false);
                            }
                            else if (ii == 1)
                            {
                                opResult = PlayerOperator.WriteGammaEx(playerTemp.DevNumber, (int)arg.MbAddr, (byte)ii, g, g.Length) ? new OperationResult(true) : new OperationResult(false);
                            }
                            else if (ii == 2)
                            {
                                opResult = PlayerOperator.WriteGammaEx(playerTemp.DevNumber, (int)arg.MbAddr, (byte)ii, b, b.Length) ? new OperationResult(true) : new OperationResult(false);
                            }
                            allWritten = allWritten && opResult.Status;
                        }
                        // The AND of all three statuses replaces the last write's Status, and
                        // anything else the last write set is kept. For example, a failure on g
                        // alone gives false even though r and b succeeded.
                        opResult.Status = allWritten;
                        //完成
                        opResult.AppendData = playerTemp;
                        completeHandler(new ThreadEventArgs
                        {
                            Finish = true,
                            Percent = 100,
                            Data = opResult
                        });
                    }
                }, player);
            }
        }

        /// <summary>
        /// MCU升级
        /// </summary>
        /// <param name="file"></param>
        public void UpdateMCUCommand(ThreadProgressChangedHandler progressChanged,ThreadProgaressCompleteHandler completeHandler, string file, ProgressCallBackByDevice func, CommandArg arg)
        {
            // Sends the MCU file to the unit at arg.MbAddr, and func reports the transfer. This
            // command raises no progress event of its own, so the first events a handler sees for
            // a player come from func or from the completion.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);

                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        if (opResult.Status)
                        {
                            opResult = PlayerOperator.UpdateMCU(playerTemp.DevNumber, (int)arg.MbAddr, file, func) ? new OperationResult(true) : new OperationResult(false);
                            opResult.AppendData = playerTemp;
                            //完成
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// HDMI选择
        /// </summary>
        /// <param name="hdmiMode"></param>
        public void HDMIInputSelectCommand(ThreadProgressChangedHandler progressChanged,ThreadProgaressCompleteHandler completeHandler, int hdmiMode, CommandArg arg)
        {
            // hdmiMode is passed to InputPortSelect unchanged, with no range check here. Only a
            // completion is raised.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);

                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        if (opResult.Status)
                        {
                            opResult = PlayerOperator.InputPortSelect(playerTemp.DevNumber, (int)arg.MbAddr, hdmiMode) ? new OperationResult(true) : new OperationResult(false);
                            opResult.AppendData = playerTemp;
                            //完成
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 设置IP
        /// </summary>
        public void SetIPCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, String ip, string mac, CommandArg arg)
        {
            // The same ip and mac strings go to every used player, so each unit at arg.MbAddr
            // receives the same address pair. The text is not parsed or checked in this method.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);

                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        if (opResult.Status)
                        {
                            opResult = PlayerOperator.SetIP(playerTemp.DevNumber, (int)arg.MbAddr, ip , mac) ? new OperationResult(true) : new OperationResult(false);
                            opResult.AppendData = playerTemp;
                            //完成
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 设置网关
        /// </summary>
        public void SetGatewayCommand(ThreadProgressChangedHandler progressChanged,ThreadProgaressCompleteHandler completeHandler, string gateway, CommandArg arg)
        {
            // gateway is sent as text with no parsing or check in this method. Only a completion
            // with Finish true is raised.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);

                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        if (opResult.Status)
                        {
                            opResult = PlayerOperator.SetGateway(playerTemp.DevNumber, (int)arg.MbAddr, gateway) ? new OperationResult(true) : new OperationResult(false);
                            opResult.AppendData = playerTemp;
                            //完成
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 设置掩码
        /// </summary>
        public void SetMaskCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, string mask, CommandArg arg)
        {
            // mask is passed as text to SetMask for the unit at arg.MbAddr, in the same way
            // SetGatewayCommand passes the gateway.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);

                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        if (opResult.Status)
                        {
                            opResult = PlayerOperator.SetMask(playerTemp.DevNumber, (int)arg.MbAddr, mask) ? new OperationResult(true) : new OperationResult(false);
                            opResult.AppendData = playerTemp;
                            //完成
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 设置Gamma使能
        /// </summary>
        public void SetGAMMATagCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, byte value, CommandArg arg)
        {
            // value is sent as the gamma tag byte to arg.MbAddr. GetGAMMATagCommand reads it back
            // into a 4-byte buffer.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                {
                    PlayerTW54 playerTemp = state as PlayerTW54;
                    TVComm.Tools.OperationResult opResult = new OperationResult(true);

                    if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                    {
                        OpenDevice(playerTemp);
                    }
                    if (opResult.Status)
                    {
                        opResult = PlayerOperator.SetGammaTag(playerTemp.DevNumber, (int)arg.MbAddr, value) ? new OperationResult(true) : new OperationResult(false);
                        opResult.AppendData = playerTemp;
                        //完成
                        completeHandler(new ThreadEventArgs
                        {
                            Finish = true,
                            Percent = 100,
                            Data = opResult
                        });
                    }
                }, player);
            }
        }

        /// <summary>
        /// 回读Gamma使能
        /// </summary>
        public void GetGAMMATagCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, CommandArg arg)
        {
            // Reads the gamma tag of the unit at arg.MbAddr. No progress event is raised before
            // the read.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);

                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        if (opResult.Status)
                        {
                            //回读数据
                            byte[] buffList = new byte[4];
                            
                            // The 4-byte buffer is filled by the device and returned in
                            // AppendData1.
                            opResult = PlayerOperator.GetGammaTag(playerTemp.DevNumber, (int)arg.MbAddr, buffList) ? new OperationResult(true) : new OperationResult(false);

                            //回读数据
                            opResult.AppendData1 = buffList;
                            // The buffer is attached even when the read fails, and its bytes stay
                            // zero if nothing was written into them, so handlers must check Status
                            // before using it.
                            opResult.AppendData = playerTemp;
                            //完成
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 循环回读单元板温度
        /// </summary>
        public void GetUnitTemperatureAndVersionLoopCommand(ThreadProgressChangedHandler progressChanged,ThreadProgaressCompleteHandler completeHandler, CommandArg arg, int sleep)
        {
            // Starts one polling worker for each used entrance player. Each round reads every sub
            // controller and raises one progress event per sub controller, then waits about sleep
            // milliseconds. Each call clears IsStop, so the workers of an earlier call keep
            // polling beside the new ones until a stop is set.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);

                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        opResult.AppendData = playerTemp;
                        if (opResult.Status)
                        {
                            // Polls every sub controller of this entrance player again and again
                            // until IsStop is set. The worker thread only returns through the stop
                            // checks, so it stays busy until the command is stopped.
                            while (!IsStop)
                            {
                                // SubIDList.Count is read again every round, so sub controllers
                                // added to or removed from the list between rounds are picked up.
                                for (int ii = 0; ii < playerTemp.SubIDList.Count; ii++)
                                {
                                    PlayerTW54 player2 = CommonUtil.GetPlayerByID(AllPlayers, playerTemp.SubIDList[ii]) as PlayerTW54;
                                    opResult = new OperationResult(true);
                                    opResult.AppendData = playerTemp;
                                    opResult.AppendData1 = player2;
                                    // On stop, a completion is raised once for the sub player
                                    // about to be read, and the worker then returns. This is the
                                    // only completion the polling loop ever raises.
                                    if (IsStop)
                                    {
                                        //完成
                                        completeHandler(new ThreadEventArgs
                                        {
                                            Finish = true,
                                            Percent = 100,
                                            Data = opResult
                                        });
                                        return;
                                    }
                                    //开始
                                    int[] intList = new int[255];
                                    
                                    // Each sub player is read at its own Addr on the shared
                                    // DevNumber. arg.MbAddr is not used by this command.
                                    opResult = PlayerOperator.ReadTemperature(player2.DevNumber, (int)(player2.Addr), intList) ? new OperationResult(true) : new OperationResult(false);                               
                                    // The sub player is marked as tested whether or not the
                                    // temperature read succeeded.
                                    player2.HasTest = true;
                                    if (opResult.Status)
                                    {
                                        // Progress events from this loop carry the entrance player
                                        // in AppendData and the sub player in AppendData1.
                                        // AppendData2 holds the readings only when the read
                                        // succeeded.
                                        opResult.AppendData = playerTemp;
                                        opResult.AppendData1 = player2;
                                        opResult.AppendData2 = intList;
                                        //开始
                                        progressChanged(new ThreadEventArgs
                                        {
                                            Finish = false,
                                            Percent = 0,
                                            Data = opResult
                                        });
                                    }
                                    else
                                    {
                                        opResult.AppendData = playerTemp;
                                        opResult.AppendData1 = player2;
                                        //开始
                                        progressChanged(new ThreadEventArgs
                                        {
                                            Finish = false,
                                            Percent = 0,
                                            Data = opResult
                                        });
                                    }

                                }
                                int intTime = 100;
                                // Number of 100 ms slices in the wait between polling rounds, for
                                // example sleep = 2500 gives 25. Because the loop below runs while
                                // num >= 0, it sleeps num + 1 times (26 × 100 ms here). A sleep
                                // under 100 still gives one 100 ms pause, so rounds never run back
                                // to back.
                                int num = sleep / intTime;
                                while (num >= 0)
                                {
                                    // The pause is cut into 100 ms slices so a stop request ends
                                    // the wait within about 100 ms rather than after the whole
                                    // interval.
                                    if (IsStop)
                                    {
                                        // Breaking out of the wait goes back to the while test,
                                        // which sees IsStop and ends the worker with no
                                        // completion. Only a stop noticed inside the sub
                                        // controller loop raises the one completion.
                                        break;
                                    }
                                    Thread.Sleep(intTime);
                                    num--;
                                }
                            }
                        }
                        else
                        {
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);

            }
        }

        /// <summary>
        /// 回读单元板温度
        /// </summary>
        public void GetUnitTemperatureAndVersionCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, CommandArg arg)
        {
            // A single read from the unit at arg.MbAddr, not from each sub controller's Addr as in
            // the loop version. The readings go into AppendData2 only when the read succeeds, and
            // the completion has Finish true either way.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);

                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        opResult.AppendData = playerTemp;
                        //开始
                        progressChanged(new ThreadEventArgs
                        {
                            Finish = false,
                            Percent = 50,
                            Data = opResult
                        });
                        if (opResult.Status)
                        {
                            int[] intList = new int[255];
                            opResult = PlayerOperator.ReadTemperature(playerTemp.DevNumber, (int)arg.MbAddr, intList) ? new OperationResult(true) : new OperationResult(false);
                            opResult.AppendData = playerTemp;
                            if (opResult.Status)
                            {
                                
                                opResult.AppendData = playerTemp;
                                opResult.AppendData2 = intList;
                                //完成
                                completeHandler(new ThreadEventArgs
                                {
                                    Finish = true,
                                    Percent = 100,
                                    Data = opResult
                                });
                            }
                            else
                            {
                                //完成
                                opResult.AppendData = playerTemp;
                                completeHandler(new ThreadEventArgs
                                {
                                    Finish = true,
                                    Percent = 100,
                                    Data = opResult
                                });
                            }
                        }
                        else
                        {
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);

            }
        }

        /// <summary>
        /// 设置检测模式
        /// </summary>
        public void ModuleSetTestModeCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int mode, int val, CommandArg arg)
        {
            // Sends mode and val unchanged to the module at arg.ModuleAddr. Only a completion is
            // raised, with Finish true whatever the result.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);						
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        if (opResult.Status)
                        {

                            // Module commands go to arg.ModuleAddr on the receiving card at
                            // arg.MbAddr.
                            opResult = PlayerOperator.ModuleSetTestMode(playerTemp.DevNumber, (int)arg.MbAddr, (int)arg.ModuleAddr, mode, val) ? new OperationResult(true) : new OperationResult(false);
                            opResult.AppendData = playerTemp;
                            //完成
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

         /// <summary>
        /// 模块升级
        /// </summary>
        /// <param name="szfile"></param>
        public void ModuleWriteFPGACommand(ThreadProgressChangedHandler progressChanged,ThreadProgaressCompleteHandler completeHandler, ProgressCallBackByDevice func,byte section,string szfile, CommandArg arg)
        {
            // Works like tv_WriteFPGACommand but targets the module at arg.ModuleAddr. It raises
            // no progress event of its own, so func carries all the progress for the transfer.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        if (opResult.Status)
                        {
                            opResult = PlayerOperator.ModuleWriteFpga(playerTemp.DevNumber, (int)arg.MbAddr, (int)arg.ModuleAddr, section, szfile, func) ? new OperationResult(true) : new OperationResult(false);
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 从模组读出常规校正
        /// </summary>
        /// <param name="val"></param>
        public void ModuleReadCorrectionFromModuleCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, TVComm.ProgressCallBackByDevice TVProgressCallBack, byte val, CommandArg arg)
        {
            // Sends one request to the module at arg.ModuleAddr. The bool from the call is the
            // only result, and no data is attached to the completion.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                {
                    PlayerTW54 playerTemp = state as PlayerTW54;
                    TVComm.Tools.OperationResult opResult = new OperationResult(true);
                    if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                    {
                        OpenDevice(playerTemp);
                    }
                    if (opResult.Status)
                    {
                        opResult = PlayerOperator.ModuleReadCorrectionFromModule(playerTemp.DevNumber, (int)arg.MbAddr, (int)arg.ModuleAddr) ? new OperationResult(true) : new OperationResult(false);
                        opResult.AppendData = playerTemp;
                        //完成
                        completeHandler(new ThreadEventArgs
                        {
                            Finish = true,
                            Percent = 100,
                            Data = opResult
                        });
                    }
                }, player);
            }
        }

        /// <summary>
        /// 3D模式
        /// </summary>
        /// <param name="val"></param>
        public void Module3DModeCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, TVComm.ProgressCallBackByDevice TVProgressCallBack, byte val, CommandArg arg)
        {
            // val is sent unchanged to Module3DMode for the module at arg.ModuleAddr. Only a
            // completion is raised.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        if (opResult.Status)
                        {
                            opResult = PlayerOperator.Module3DMode(playerTemp.DevNumber, (int)arg.MbAddr, (int)arg.ModuleAddr, val) ? new OperationResult(true) : new OperationResult(false);
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 5060Hz模式
        /// </summary>
        /// <param name="val"></param>
        public void Module5060HzCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, TVComm.ProgressCallBackByDevice TVProgressCallBack,byte val, CommandArg arg)
        {
            // val is passed as given to Module5060Hz for the module at arg.ModuleAddr. The
            // completion carries only the call's status.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        if (opResult.Status)
                        {
                            opResult = PlayerOperator.Module5060Hz(playerTemp.DevNumber, (int)arg.MbAddr, (int)arg.ModuleAddr, val) ? new OperationResult(true) : new OperationResult(false);
                            opResult.AppendData = playerTemp;
                            //完成
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 设置电流
        /// </summary>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        public void ModuleSetCurrentCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, TVComm.ProgressCallBackByDevice TVProgressCallBack,int r, int g, int b, CommandArg arg)
        {
            // r, g and b are ints passed without conversion or range check to ModuleSetCurrent for
            // the module at arg.ModuleAddr.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        if (opResult.Status)
                        {
                            opResult = PlayerOperator.ModuleSetCurrent(playerTemp.DevNumber, (int)arg.MbAddr, (int)arg.ModuleAddr, r, g, b) ? new OperationResult(true) : new OperationResult(false);
                            opResult.AppendData = playerTemp;
                            //完成
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 设置电源开关
        /// </summary>
        /// <param name="dcTurnOn"></param>
        /// <param name="ramTurnOn"></param>
        public void ModuleSetPowerONOFFCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, TVComm.ProgressCallBackByDevice TVProgressCallBack, byte dcTurnOn,  byte ramTurnOn, CommandArg arg)
        {
            // Sends dcTurnOn and ramTurnOn once to the single module at arg.ModuleAddr.
            // ModuleSetPowerONOFF covers all boards and repeats each send.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        if (opResult.Status)
                        {
                            opResult = PlayerOperator.ModuleSetPowerOnOff(playerTemp.DevNumber, (int)arg.MbAddr, (int)arg.ModuleAddr, dcTurnOn, ramTurnOn) ? new OperationResult(true) : new OperationResult(false);
                            opResult.AppendData = playerTemp;
                            //完成
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 设置黑场时间
        /// </summary>
        /// <param name="val"></param>
        public void ModuleSetUnitBlackBurstTimeCommand(ThreadProgressChangedHandler progressChanged,ThreadProgaressCompleteHandler completeHandler,int val, CommandArg arg)
        {
            // The progress event is raised at 100 percent with Finish false before the command is
            // sent, where most commands here report 50. A negative val wraps when cut to 16 bits,
            // so -1 is sent as 65535.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);

                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        opResult.AppendData = playerTemp;
                        //开始
                        progressChanged(new ThreadEventArgs
                        {
                            Finish = false,
                            Percent = 100,
                            Data = opResult
                        });
                        if (opResult.Status)
                        {
                            // Module address 0 and a final 0 are fixed here, so only the value
                            // changes. val is cut to 16 bits, so 70000 becomes 4464.
                            opResult = PlayerOperator.ModuleSetBlackTime(playerTemp.DevNumber, (int)arg.MbAddr,0, (ushort)val, 0) ? new OperationResult(true) : new OperationResult(false);

                            opResult.AppendData = playerTemp;
                            //完成
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                        else
                        {
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish =false,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }


        /// <summary>
        /// 设置行消隐时间
        /// </summary>
        /// <param name="val"></param>
        public void ModuleSetUnitLineBlankingTimeCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int val, CommandArg arg)
        {
            // Follows the same event pattern as the black time command: progress at 100 percent,
            // then one completion. A negative val wraps the same way, so -2 goes out as 65534.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                {
                    PlayerTW54 playerTemp = state as PlayerTW54;
                    TVComm.Tools.OperationResult opResult = new OperationResult(true);

                    if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                    {
                        OpenDevice(playerTemp);
                    }
                    opResult.AppendData = playerTemp;
                    //开始
                    progressChanged(new ThreadEventArgs
                    {
                        Finish = false,
                        Percent = 100,
                        Data = opResult
                    });
                    if (opResult.Status)
                    {
                        // Same fixed arguments as the black time command. val is cut to 16 bits.
                        opResult = PlayerOperator.ModuleSetHBlank(playerTemp.DevNumber, (int)arg.MbAddr, 0, (ushort)val, 0) ? new OperationResult(true) : new OperationResult(false);
                        opResult.AppendData = playerTemp;
                        //完成
                        completeHandler(new ThreadEventArgs
                        {
                            Finish = true,
                            Percent = 100,
                            Data = opResult
                        });
                    }
                    else
                    {
                        //完成
                        opResult.AppendData = playerTemp;
                        completeHandler(new ThreadEventArgs
                        {
                            Finish = false,
                            Percent = 100,
                            Data = opResult
                        });
                    }
                }, player);
            }
        }

        /// <summary>
        /// 读模组配置文件
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="szfile"></param>
        /// <param name="func"></param>
        public void ModuleReadCDtoFileCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int width, int height, String szfile, TVComm.ProgressCallBackByDevice func, CommandArg arg)
        {
            // Reads the configuration data of the module at arg.ModuleAddr into szfile. width,
            // height and MODULE_PAGE_SIZE are passed unchanged to the operator, and func reports
            // progress.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        if (opResult.Status)
                        {
                            opResult = PlayerOperator.ModuleReadCDtoFile(playerTemp.DevNumber, (int)arg.MbAddr, (int)arg.ModuleAddr, width, height, MODULE_PAGE_SIZE, szfile, func) ? new OperationResult(true) : new OperationResult(false);
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 写模组配置文件
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="szfile"></param>
        /// <param name="func"></param>
        public void ModuleWriteCDfromFileCommand(ThreadProgressChangedHandler progressChanged,ThreadProgaressCompleteHandler completeHandler, int width, int height, String szfile, TVComm.ProgressCallBackByDevice func, CommandArg arg)
        {
            // The write counterpart of ModuleReadCDtoFileCommand. It uses the same address pair,
            // sizes and page size, with szfile as the source.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        if (opResult.Status)
                        {
                            opResult = PlayerOperator.ModuleWriteCDFromFile(playerTemp.DevNumber, (int)arg.MbAddr, (int)arg.ModuleAddr, width, height, MODULE_PAGE_SIZE, szfile, func) ? new OperationResult(true) : new OperationResult(false);
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 从模组读出所有模组的配置文件
        /// </summary>
        /// <param name="func"></param>
        public void ModuleReadCDFromModuleAllCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, TVComm.ProgressCallBackByDevice func,  CommandArg arg)
        {
            // arg.ModuleAddr is not passed, so the call is addressed to the unit at arg.MbAddr as
            // a whole.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        if (opResult.Status)
                        {
                            opResult = PlayerOperator.ModuleReadCDFromModuleAll(playerTemp.DevNumber, (int)arg.MbAddr, func) ? new OperationResult(true) : new OperationResult(false);
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 写模组所有配置文件
        /// </summary>
        /// <param name="numWidth"></param>
        /// <param name="numHeight"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="szfiles"></param>
        /// <param name="func"></param>
        public void ModuleWriteCDAllCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int numWidth, int numHeight, int width, int height, String szfiles, TVComm.ProgressCallBackByDevice func, CommandArg arg)
        {
            // numWidth, numHeight, width and height are passed in that order with MODULE_PAGE_SIZE
            // and the single string szfiles to ModuleWriteCDAll.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        if (opResult.Status)
                        {
                            opResult = PlayerOperator.ModuleWriteCDAll(playerTemp.DevNumber, (int)arg.MbAddr, numWidth, numHeight, width, height, MODULE_PAGE_SIZE, szfiles, func) ? new OperationResult(true) : new OperationResult(false);
                            opResult.AppendData = playerTemp;
                            //完成
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 读模组序列号
        /// </summary>
        public void ModuleReadSerialNumberCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, bool bSPIControl, CommandArg arg)
        {
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        if (opResult.Status)
                        {
                            byte[] buffList = new byte[1024];
                            // The serial number is read into a 1024-byte buffer and returned in
                            // AppendData1. bSPIControl is not passed on, and false is always sent.
                            opResult = PlayerOperator.ModuleSerialNumber(playerTemp.DevNumber, (int)arg.MbAddr, (int)arg.ModuleAddr, false, buffList, 1024) ? new OperationResult(true) : new OperationResult(false);
                            opResult.AppendData = playerTemp;
                            // The buffer is attached even when the read fails, so handlers must
                            // check Status before they use its bytes.
                            opResult.AppendData1 = buffList;
                            //完成
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }

                    }, player);
            }
        }

        /// <summary>
        /// 写模组序列号
        /// </summary>
        /// <param name="data"></param>
        public void ModuleWriteSerialNumberCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, bool bWrite, byte[] data, bool bSPIControl, CommandArg arg)
        {
            // Sends data to the module at arg.ModuleAddr as the serial number. The completion has
            // no payload beyond the player.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        if (opResult.Status)
                        {
                            // The caller's data is sent as the serial number with a fixed length
                            // of 1024, so data must hold at least that many bytes.
                            opResult = PlayerOperator.ModuleSerialNumber(playerTemp.DevNumber, (int)arg.MbAddr, (int)arg.ModuleAddr, true, data, 1024) ? new OperationResult(true) : new OperationResult(false);
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }

                    }, player);
            }        
        }

        /// <summary>
        /// 模组箱体配置文件写
        /// </summary>
        /// <param name="szfile"></param>
        public void ModuleWriteCabinetCDCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, String szfile, TVComm.ProgressCallBackByDevice func, CommandArg arg)
        {
            // szfile goes to the unit at arg.MbAddr with no module address, and func reports the
            // transfer.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        if (opResult.Status)
                        {
                            opResult = PlayerOperator.ModuleWriteCabinateCD(playerTemp.DevNumber, (int)arg.MbAddr, szfile, func) ? new OperationResult(true) : new OperationResult(false);
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 设置级联
        /// </summary>
        /// <param name="player"></param>
        private TVComm.Tools.OperationResult SetCascadeONOFF(PlayerTW54 player)
        {
            // The false result set here is replaced on both branches, so the value returned is the
            // operator's result. This helper is called from AssignAddrCommand.
            TVComm.Tools.OperationResult opResult = new OperationResult(false);
            // A single sub controller gives cascade value 0, and any other count, including zero,
            // gives 1. The command always goes to address 0 on the device.
            if (player.SubIDList.Count == 1)
            {
                opResult = PlayerOperator.SetCascadeONOFF(player.DevNumber, 0,0) ? new OperationResult(true) : new OperationResult(false);
            }
            else
            {
                opResult = PlayerOperator.SetCascadeONOFF(player.DevNumber, 0, 1) ? new OperationResult(true) : new OperationResult(false);
            }
            return opResult;
        }

        /// <summary>
        /// 设置地址
        /// </summary>
        /// <returns></returns>
         private TVComm.Tools.OperationResult SetAddr(PlayerTW54 player,int nMode)
            {
                // nMode is a value parameter, so the increment below does not change the caller's
                // variable.
                TVComm.Tools.OperationResult opResult = new OperationResult(false);
                // The nMode passed in is raised by one before it goes to AssignAddr, so callers
                // pass the mode one lower than the device value (0 is sent as 1).
                nMode++;
                // The start address 0x101 is fixed for every call; it does not depend on the
                // player or the mode.
                opResult = PlayerOperator.AssignAddr(player.DevNumber, nMode, (ushort)(0x101)) ? new OperationResult(true): new OperationResult(false);
                return opResult;
            }

        /// <summary>
        /// 设置级联速度
        /// </summary>
        /// <returns></returns>
        private TVComm.Tools.OperationResult SetCascadeSpeed(PlayerTW54 player)
        {
            TVComm.Tools.OperationResult opResult = new OperationResult(false);
            // Same rule as SetCascadeONOFF: one sub controller sends speed 0, any other count
            // sends 1, always to address 0.
            if (player.SubIDList.Count == 1)
            {
                opResult = PlayerOperator.SetCascadeSpeed(player.DevNumber, 0, 0) ? new OperationResult(true) : new OperationResult(false);
            }
            else
            {
                opResult = PlayerOperator.SetCascadeSpeed(player.DevNumber, 0, 1) ? new OperationResult(true) : new OperationResult(false);
            }
            return opResult;
        }

        /// <summary>
        /// 完成命令
        /// </summary>
        /// <param name="startIndex"></param>
        /// <param name="entrancePlayer"></param>
        /// <param name="completeHandler"></param>
        private void CompleteCommand(int startIndex, PlayerTW54 entrancePlayer, ThreadProgaressCompleteHandler completeHandler, ThreadEventArgs arg)
        {
            // A startIndex at or past the end of SubIDList raises nothing. Each completion here
            // has Finish false and Status false, and it copies MainPlayer and IsBroadcastCommand
            // from arg so it matches the successful completions.
            TVComm.Tools.OperationResult opResult = new OperationResult(false);
            // Reports every sub controller from startIndex to the end as failed, so the caller
            // gets exactly one completion per sub controller even after the sequence stops early.
            // For example, with 5 sub controllers and a failure at index 2, indices 2, 3 and 4 get
            // a failed completion here.
            for (int ii = startIndex; ii < entrancePlayer.SubIDList.Count; ii++)
            {
                PlayerTW54 player2 = CommonUtil.GetPlayerByID(AllPlayers, entrancePlayer.SubIDList[ii]) as PlayerTW54;
                // The same result object is reused for every event and only AppendData changes. A
                // handler that keeps the object after it returns will see it change.
                opResult.AppendData = player2;
                opResult.Status = false;
                // A 100 ms gap between completions spaces out the events the handler receives.
                Thread.Sleep(100);
                completeHandler(new ThreadEventArgs
                {
                    Finish = false,
                    Percent = 100,
                    Data = opResult,
                    MainPlayer = arg.MainPlayer,
                    IsBroadcastCommand = arg.IsBroadcastCommand
                });
            }
        }

        /// <summary>
        /// 配置模组地址编码
        /// </summary>
        /// <param name="nMode"></param>
        public void AssignAddrCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int nMode,int globalOffsetX,int globalOffsetY, ThreadEventArgs arg)
        {
            // For each used entrance player, sets cascade, assigns addresses, and then writes each
            // sub controller's absolute origin in SubIDList order. The handler gets one completion
            // per sub controller, either as each one succeeds or from CompleteCommand. Each worker
            // spends 800 ms in fixed pauses plus 300 ms for each sub controller that succeeds.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);

                        //打开设备
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            // Opening comes before the cascade and address calls because both use
                            // playerTemp.DevNumber.
                            OpenDevice(playerTemp);
                        }
                        // Cascade is set before addresses are assigned, so addressing runs over
                        // the cascade layout that matches the sub controller count. The result of
                        // this call is overwritten by SetAddr, so only the address step decides
                        // whether the loop runs.
                        opResult = SetCascadeONOFF(playerTemp);
                        // Pauses of 500 ms and 300 ms give the device time to act on the cascade
                        // and address commands before origins are written.
                        Thread.Sleep(500);
                        opResult = SetAddr(playerTemp,nMode);
                        Thread.Sleep(300);
                        if (opResult.Status)
                        {
                            //传到每个分控
                            for (int ii = 0; ii < playerTemp.SubIDList.Count; ii++)
                            {
                                PlayerTW54 player2 = CommonUtil.GetPlayerByID(AllPlayers, playerTemp.SubIDList[ii]) as PlayerTW54;
                                // A new result for each sub controller keeps this sub's progress
                                // event separate from the previous sub's completion.
                                opResult = new OperationResult(true);
                                opResult.AppendData = player2;
                                //开始
                                progressChanged(new ThreadEventArgs
                                {
                                    Finish = false,
                                    Percent = 50,
                                    Data = opResult
                                });
                                if (opResult.Status)
                                {
                                    // Absolute origin = the board's own origin + the global offset
                                    // + the board's own offset. For example, Origin.X 128,
                                    // globalOffsetX 10 and OffsetX 2 give x = 140.
                                    int x = player2.Data.Origin.X + globalOffsetX+player2.Data.OffsetX;
                                    int y = player2.Data.Origin.Y + globalOffsetY+player2.Data.OffsetY;
                                    // The origin is sent through the entrance player's device
                                    // number but to the sub controller's own Addr.
                                    opResult = PlayerOperator.SetUnitOriginPos(playerTemp.DevNumber, (int)player2.Addr, x, y) ? new OperationResult(true) : new OperationResult(false);
                                    // After each origin write there is a 200 ms pause, and on
                                    // success 100 ms more before the completion is raised.
                                    Thread.Sleep(200);

                                    if (opResult.Status)
                                    {
                                        Thread.Sleep(100);
                                        //完成
                                        opResult.AppendData = player2;
                                        completeHandler(new ThreadEventArgs
                                        {
                                            Finish = true,
                                            Percent = 100,
                                            Data = opResult,
                                            MainPlayer = arg.MainPlayer,
                                            IsBroadcastCommand = arg.IsBroadcastCommand
                                        });
                                    }
                                    else
                                    {
                                        // On the first failure, this and every later sub
                                        // controller are reported as failed, and the loop stops.
                                        CompleteCommand(ii, playerTemp, completeHandler, arg);
                                        break;
                                    }
                                }
                                else
                                {
                                    CompleteCommand(ii, playerTemp, completeHandler, arg);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // When address assignment fails, every sub controller is reported as
                            // failed starting from index 0.
                            CompleteCommand(0, playerTemp, completeHandler, arg);
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 配置级联速度
        /// </summary>
        /// <param name="nMode"></param>
        /// <param name="arg"></param>
        public void SetCascadeSpeedCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int nMode, ThreadEventArgs arg)
        {
            // Raises no progress event, and the completion always has Finish true. The address is
            // fixed at 0 and nMode is sent as the speed, where the CommandArg overload uses
            // arg.MbAddr and val.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);

                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }

                        // This overload sets the cascade speed from nMode and raises one completion.
                        opResult = PlayerOperator.SetCascadeSpeed(playerTemp.DevNumber, 0, nMode) ? new OperationResult(true) : new OperationResult(false);
                        opResult.AppendData = playerTemp;
                        //完成
                        completeHandler(new ThreadEventArgs
                        {
                            Finish = true,
                            Percent = 100,
                            Data = opResult,
                            MainPlayer = arg.MainPlayer,
                            IsBroadcastCommand = arg.IsBroadcastCommand
                        });

                    }, player);
            }
        }

        /// <summary>
        /// 配置级联开关
        /// </summary>
        public void SetCascadeONOFFCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int val, CommandArg arg)
        {
            // val is sent to the unit at arg.MbAddr exactly as given. The rule in SetCascadeONOFF
            // that picks the value from the sub controller count does not apply here.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);

                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        opResult.AppendData = playerTemp;
                        //开始
                        progressChanged(new ThreadEventArgs
                        {
                            Finish = false,
                            Percent = 50,
                            Data = opResult
                        });
                        if (opResult.Status)
                        {
                            ushort[] buffList = new ushort[8];
                            // Here MbAddr is cast to ushort before it goes to the operator.
                            opResult = PlayerOperator.SetCascadeONOFF(playerTemp.DevNumber, (ushort)(arg.MbAddr), val) ? new OperationResult(true) : new OperationResult(false);
                            opResult.AppendData = playerTemp;
                            //完成
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                        else
                        {
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 配置级联速度
        /// </summary>
        public void SetCascadeSpeedCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int val, CommandArg arg)
        {
            // val is sent to the unit at arg.MbAddr as given, with progress at 50 percent and a
            // completion with Finish true.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);
                        
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        opResult.AppendData = playerTemp;
                        //开始
                        progressChanged(new ThreadEventArgs
                        {
                            Finish = false,
                            Percent = 50,
                            Data = opResult
                        });
                        if (opResult.Status)
                        {
                            ushort[] buffList = new ushort[8];
                            opResult = PlayerOperator.SetCascadeSpeed(playerTemp.DevNumber, (ushort)(arg.MbAddr), val) ? new OperationResult(true) : new OperationResult(false);                            
                            opResult.AppendData = playerTemp;
                            //完成
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                        else
                        {
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }

                    }, player);
            }
        }

        /// <summary>
        /// 切换FPGA
        /// </summary>
        /// <param name="val"></param>
        public void ChangeFPGASectionCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, int val, CommandArg arg)
        {
            // val is passed through to ChangeFPGASection for the unit at arg.MbAddr, and
            // arg.MbAddr is passed without a cast.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                {
                    PlayerTW54 playerTemp = state as PlayerTW54;
                    TVComm.Tools.OperationResult opResult = new OperationResult(true);
                  
                    if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                    {
                        OpenDevice(playerTemp);
                    }
                    opResult.AppendData = playerTemp;
                    //开始
                    progressChanged(new ThreadEventArgs
                    {
                        Finish = false,
                        Percent = 50,
                        Data = opResult
                    });
                    if (opResult.Status)
                    {
                        opResult = PlayerOperator.ChangeFPGASection(playerTemp.DevNumber, arg.MbAddr, val) ? new OperationResult(true) : new OperationResult(false);
                        opResult.AppendData = playerTemp;
                        //完成
                        completeHandler(new ThreadEventArgs
                        {
                            Finish = true,
                            Percent = 100,
                            Data = opResult
                        });
                    }
                    else
                    {
                        //完成
                        opResult.AppendData = playerTemp;
                        completeHandler(new ThreadEventArgs
                        {
                            Finish =false,
                            Percent = 100,
                            Data = opResult
                        });
                    }
                }, player);
            }
        }

        /// <summary>
        /// 按顺序写校正表
        /// </summary>
        public void WriteCorrectionDataSequenceCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, TVComm.ProgressCallBackByDevice func, CurrentOperatePlayerHandler currentOptCallback, PlayerTW54 entrancePlayer, CommandArg arg)
        {
            // Works on entrancePlayer's CorrectionDataPlayerQueue instead of Players. Each
            // dequeued player is written at its own Addr from its own CorrectionDataFile, and
            // progress is reported at 1 percent before each write.
            this.IsStop = false;
            // Runs on its own dedicated thread, not the thread pool, so the queue of one entrance
            // player is written strictly one player at a time in queue order.
            Thread thread = new Thread(() =>
                {
                    // If the entrance player is unused, the thread ends at once with no events and
                    // leaves the queue and IsFinishCommand unchanged.
                    if (!entrancePlayer.IsUsed)
                        return;
                    TVComm.Tools.OperationResult opResult = new OperationResult(true);
                    entrancePlayer.IsFinishCommand = false;
                    // The queue is drained as it is processed. After a stop, the players not yet
                    // taken stay in the queue for a later run.
                    while (entrancePlayer.CorrectionDataPlayerQueue.Count > 0)
                    {
                        // The player is dequeued before the stop check, so on a stop the player
                        // just taken is dropped from the queue without being written.
                        PlayerTW54 player = entrancePlayer.CorrectionDataPlayerQueue.Dequeue() as PlayerTW54;
                        if (IsStop)
                        {
                            return;
                        }
                        // A player flagged IsCancelCommand is taken off the queue and skipped, and
                        // no progress or completion event is raised for it.
                        if (player.IsCancelCommand)
                        {
                            continue;
                        }
                        if (player.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(player);
                        }
                        opResult.AppendData = player;
                        //开始
                        progressChanged(new ThreadEventArgs
                        {
                            Finish = false,
                            Percent = 1,
                            Data = opResult
                        });
                        if (opResult.Status)
                        {
                            // The callback is told 0 before the write and 1 after it, so a caller
                            // can mark the player that is being written.
                            currentOptCallback(player, 0);
                            opResult = PlayerOperator.WriteCorrectionData(player.DevNumber, (int)(player.Addr), player.CorrectionDataFile, func) ? new OperationResult(true) : new OperationResult(false);                         
                            currentOptCallback(player, 1);
                            opResult.AppendData = player;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                        else
                        {
                            //完成
                            opResult.AppendData = player;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish =false,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }                    
                    // IsFinishCommand goes back to true only when the queue empties. A return on
                    // stop or on an unused entrance player leaves it as it was.
                    entrancePlayer.IsFinishCommand = true;
                });
            // Start returns at once, and the end shows up only through IsFinishCommand and the
            // handlers. A new Thread is a foreground thread by default, so the process keeps
            // running until the thread ends.
            thread.Start();
        }

        /// <summary>
        /// 模块控制电源开关
        /// </summary>
        /// <param name="mRow">从0开始</param>
        /// <param name="mCol">从0开始</param>
        /// <param name="addrModule">从0开始</param>
        /// <param name="dcTurnOn"></param>
        /// <param name="ramTurnOn"></param>
        public void ModuleSetPowerONOFF(ThreadProgressChangedHandler progressChanged,ThreadProgaressCompleteHandler completeHandler, int mRow, int mCol, int addrModule, byte dcTurnOn, byte ramTurnOn, CommandArg arg)
        {
            // Either sends the power command to one module at addrModule or, when addrModule is 0,
            // to every board of a fixed 4 by 5 grid. With 0 and no failures, the worker sends 60
            // commands and sleeps 12 seconds, and the single completion carries the last send's
            // result.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        //开始
                        opResult.AppendData = playerTemp;
                        progressChanged(new ThreadEventArgs
                        {
                            Finish = false,
                            Percent = 50,
                            Data = opResult
                        });
                        if (opResult.Status)
                        {
                            // An addrModule of 0 means every board: rows 1 to 4 by columns 1 to 5,
                            // 20 boards in all, with addresses taken from GetBoardAddr.
                            if (addrModule == 0)
                            {
                                for (int ii = 1; ii <= 4; ii++)
                                {
                                    for (int jj = 1; jj <= 5; jj++)
                                    {
                                        // GetBoardAddr is given rows and columns counted from 1
                                        // here, while ReadSN adds 1 to its row and column before
                                        // it makes the same call.
                                        int addr = CommonUtil.GetBoardAddr(ii, jj);
                                        // Each power command is sent three times with 200 ms
                                        // between sends. Only the result of the third send counts.
                                        for (int kk = 0; kk < 3; kk++)
                                        {
                                            opResult = PlayerOperator.ModuleSetPowerOnOff(playerTemp.DevNumber, (int)arg.MbAddr, addr, dcTurnOn, ramTurnOn) ? new OperationResult(true) : new OperationResult(false);
                                            Thread.Sleep(200);
                                        }
                                        // A failed third send stops this row only. The outer loop
                                        // carries on with the next row.
                                        if (!opResult.Status)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A single module also gets three sends 200 ms apart, 600 ms in
                                // total, and the third send's result is reported.
                                for (int kk = 0; kk < 3; kk++)
                                {
                                    opResult = PlayerOperator.ModuleSetPowerOnOff(playerTemp.DevNumber, (int)arg.MbAddr, addrModule, dcTurnOn, ramTurnOn) ? new OperationResult(true) : new OperationResult(false);
                                    Thread.Sleep(200);
                                }
                            }
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });

                        }
                        else
                        {
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish = true,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);
            }
        }

        /// <summary>
        /// 写校正数据
        /// </summary>
        /// <param name="func"></param>
        public void WriteCorrectionData(ThreadProgressChangedHandler progressChanged,ThreadProgaressCompleteHandler completeHandler, TVComm.ProgressCallBackByDevice func, CommandArg arg)
        {
            // For each used entrance player, writes every sub controller's CorrectionDataFile to
            // that sub's Addr, one after another. The addresses come from the sub controllers and
            // not from arg, and no completion is raised per sub controller.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        if (opResult.Status)
                        {
                            // Correction files are written one sub controller at a time, each from
                            // its own CorrectionDataFile.
                            for (int ii = 0; ii < playerTemp.SubIDList.Count; ii++)
                            {
                                // The write uses player2.DevNumber, which OpenDevice copied from
                                // the entrance player, so every sub goes over the entrance
                                // connection.
                                PlayerTW54 player2 = CommonUtil.GetPlayerByID(AllPlayers, playerTemp.SubIDList[ii]) as PlayerTW54;
                                opResult = new OperationResult(true);
                                opResult.AppendData = player2;
                                //开始
                                progressChanged(new ThreadEventArgs
                                {
                                    Finish = false,
                                    Percent = 0,
                                    Data = opResult
                                });
                                if (opResult.Status)
                                {
                                    // CurrentSubPlayer points at the sub controller being written
                                    // and is cleared as soon as the write returns.
                                    playerTemp.CurrentSubPlayer = player2;
                                    opResult = PlayerOperator.WriteCorrectionData(player2.DevNumber, (int)(player2.Addr), player2.CorrectionDataFile, func) ? new OperationResult(true) : new OperationResult(false);
                                    opResult.AppendData = player2;
                                    playerTemp.CurrentSubPlayer = null;
                                    // Stop is checked only after a write has finished. A sub
                                    // controller that has started writing is never cut short here.
                                    if (IsStop)
                                    {
                                        playerTemp.CurrentSubPlayer = null;
                                        completeHandler(new ThreadEventArgs
                                        {
                                            Finish = false,
                                            Percent = 100,
                                            Data = opResult
                                        });
                                        return;
                                    }
                                }
                                else
                                {
                                    opResult.AppendData = player2;
                                }
                            }
                            // The overall completion reflects only the last sub controller's
                            // result. Failures earlier in the list are not carried into it.
                            if (opResult.Status)
                            {
                                //完成
                                completeHandler(new ThreadEventArgs
                                {
                                    Finish = true,
                                    Percent = 100,
                                    Data = opResult
                                });
                            }
                            else
                            {
                                completeHandler(new ThreadEventArgs
                                {
                                    Finish = false,
                                    Percent = 100,
                                    Data = opResult
                                });
                            }
                        }
                        else
                        {
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish =false,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                }, player);               
            }
        }
        #endregion
        
        /// <summary>
        /// 读取序列号
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        private TVComm.Tools.OperationResult ReadSN(int device, int addrMb, int row, int column)
        {
            OperationResult opResult = new OperationResult(false);

            // The buffer holds 528 bytes while the length passed to the call is 1024.
            byte[] bufferList = new byte[528];
            // Row and column count from 0 here, but GetBoardAddr takes them counting from 1.
            int addr = CommonUtil.GetBoardAddr(row + 1, column + 1);
            opResult.Status = PlayerOperator.ModuleSerialNumber(device, addrMb, addr, false, bufferList, 1024);
            if (opResult.Status)
            {
                // Only the first 17 bytes are decoded as the serial number, using the system's
                // default ANSI code page.
                opResult.AppendData = System.Text.Encoding.Default.GetString(bufferList, 0, 17);

            }
            return opResult;
        }

        /// <summary>
        /// 读校正数据
        /// </summary>
        /// <param name="func"></param>
        /// <param name="targetPath"></param>
        public void ReadCorrectionData(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler, ProgressCallBackByDevice func, String targetPath, int uWidth, int uHeight, CommandArg arg)
        {
            // For each used entrance player, reads every sub controller's correction data into a
            // file under targetPath and stores that path in the sub's CorrectionDataFile, so
            // WriteCorrectionData can write the same files back later.
            this.IsStop = false;
            foreach (PlayerTW54 player in Players)
            {
                if (IsStop)
                {
                    return;
                }
                if (!player.IsUsed)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem((state) =>
                    {
                        PlayerTW54 playerTemp = state as PlayerTW54;
                        TVComm.Tools.OperationResult opResult = new OperationResult(true);
                        if (playerTemp.CommunicationStatus == CommunicationStatus.Closed)
                        {
                            OpenDevice(playerTemp);
                        }
                        if (opResult.Status)
                        {
                            // Sub controllers are read one after another on this worker, and each
                            // gets its own file under targetPath.
                            for (int ii = 0; ii < playerTemp.SubIDList.Count; ii++)
                            {
                                PlayerTW54 player2 = CommonUtil.GetPlayerByID(AllPlayers, playerTemp.SubIDList[ii]) as PlayerTW54;
                                opResult = new OperationResult(true);
                                opResult.AppendData = player2;
                                //开始
                                progressChanged(new ThreadEventArgs
                                {
                                    Finish = false,
                                    Percent = 0,
                                    Data = opResult
                                });
                                if (opResult.Status)
                                {
                                    playerTemp.CurrentSubPlayer = player2;
                                    opResult.Status = true;
                                    opResult.AppendData = string.Format("{0}({1}_{2})", player2.EntrancePlayer.IP, player2.AddrX, player2.AddrY);
                                    if (!opResult.Status)
                                    {
                                        break;
                                    }
                                    // The file name is built from the entrance IP and the board
                                    // coordinates, for example "<IP>(2_3).sdat". A backslash is
                                    // added only when targetPath does not already end with one.
                                    player2.CorrectionDataFile = targetPath + (targetPath.EndsWith("\\") ? opResult.AppendData.ToString() : ("\\" + opResult.AppendData.ToString())) + ".sdat";
                                    opResult.AppendData = player2;
                                    progressChanged(new ThreadEventArgs
                                    {
                                        Finish = false,
                                        Percent = 0,
                                        Data = opResult
                                    });
                                    // uWidth and uHeight are the same for every sub controller, so
                                    // all boards are read with one size.
                                    opResult = PlayerOperator.ReadCorrectionData(player2.DevNumber, (int)(player2.Addr), uWidth, uHeight, player2.CorrectionDataFile, func) ? new OperationResult(true) : new OperationResult(false);
                                    opResult.AppendData = player2;
                                    playerTemp.CurrentSubPlayer = null;
                                    // Each sub controller gets its own completion. One more, for
                                    // the whole entrance player, follows after the loop, so the
                                    // handler sees SubIDList.Count + 1 completions on a normal
                                    // run.
                                    completeHandler(new ThreadEventArgs
                                    {
                                        Finish = true,
                                        Percent = 100,
                                        Data = opResult
                                    });
                                    // Stop is checked after each sub controller's completion. A
                                    // stop raises one more failed completion and ends the worker.
                                    if (IsStop)
                                    {
                                        playerTemp.CurrentSubPlayer = null;
                                        completeHandler(new ThreadEventArgs
                                        {
                                            Finish = false,
                                            Percent = 100,
                                            Data = opResult
                                        });
                                        return;
                                    }
                                }
                                else
                                {
                                    opResult.AppendData = player2;
                                    completeHandler(new ThreadEventArgs
                                    {
                                        Finish =false,
                                        Percent = 100,
                                        Data = opResult
                                    });
                                }
                            }
                            // After a normal run, opResult holds the last sub controller's result,
                            // so this extra completion repeats that sub's status and player and
                            // does not name the entrance player.
                            if (opResult.Status)
                            {
                                //完成
                                completeHandler(new ThreadEventArgs
                                {
                                    Finish = true,
                                    Percent = 100,
                                    Data = opResult
                                });
                            }
                            else
                            {
                                completeHandler(new ThreadEventArgs
                                {
                                    Finish =false,
                                    Percent = 100,
                                    Data = opResult
                                });
                            }
                        }
                        else
                        {
                            //完成
                            opResult.AppendData = playerTemp;
                            completeHandler(new ThreadEventArgs
                            {
                                Finish =false,
                                Percent = 100,
                                Data = opResult
                            });
                        }
                    }, player);               
            }
        }
    }
}

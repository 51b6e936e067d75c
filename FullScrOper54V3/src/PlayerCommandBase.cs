/*
 * Drives a group of players through a TW30Oper library handle that the constructor loads: stopping
 * them, setting timing, closing devices and turning data monitoring on or off. Players holds the
 * devices the commands act on, and AllPlayers is a second list with the same copy-in setter. The
 * bulk commands skip players whose IsUsed is false and only call the library for devices whose
 * CommunicationStatus is Opened. Monitor packets come from the library through one fixed forwarder
 * delegate, which invokes whatever MonitorDataEvent handlers exist at that moment. Both events add
 * and remove handlers with a lock-free compare-and-swap loop, and Release must be called to
 * dispose the library handle.
 */
using System;
using System.Collections.Generic;
using TVComm.TV71;
using System.Threading;
using TVComm.Tools;
using TVComm;

namespace FullScrOper_54_V3
{
    internal class PlayerCommandBase<T> where T :PlayerBase
    {
        private MonitorProgressHandler monitorProgressEvent;
        /// <summary>
        /// Handler chain behind MonitorDataEvent; its accessors swap it atomically, and
        /// monitorForwarder reads it again for each packet.
        /// </summary>
        private MonitorCallBackByDevice monitorDataEvent;
        /// <summary>
        /// The one callback the library gets for a monitored device: it hands each packet to the
        /// handlers of MonitorDataEvent (a chain of handlers cannot itself be passed to native code
        /// under Mono).
        /// </summary>
        private readonly MonitorCallBackByDevice monitorForwarder;
        /// <summary>
        /// Static inside a generic class, so each closed type PlayerCommandBase&lt;T&gt; keeps its
        /// own value; the constructor does not set it.
        /// </summary>
        private static string libraryPath;
        public static string LibraryPath
        {
            get { return PlayerCommandBase<T>.libraryPath; }
            set { PlayerCommandBase<T>.libraryPath = value; }
        }

        /// <summary>
        /// The setter copies the given items into the existing list instead of replacing it, so a
        /// list obtained earlier from the getter shows the new contents.
        /// </summary>
        public IList<PlayerBase> Players
        {
            get {
                return players;
            }
            set
            {
                players.Clear();
                //遍历添加列表项
                foreach (PlayerBase item in value)
                {
                    players.Add(item);
                }
            }
        }
        /// <summary>
        /// Same copy-in setter as Players; the commands in this class iterate Players, not this
        /// list.
        /// </summary>
        public IList<PlayerBase> AllPlayers 
        {
            get {
                return allPlayers;
            }
            set
            {
                allPlayers.Clear();
                //遍历添加列表项
                foreach (PlayerBase item in value)
                {
                    allPlayers.Add(item);
                }
            }
        }
        /// <summary>
        /// Null after Release; it is internal, so other types in the assembly can call the library
        /// through it directly.
        /// </summary>
        internal TW30Oper PlayerOperator = null;
        private IList<PlayerBase> players = new List<PlayerBase>();
        private IList<PlayerBase> allPlayers = new List<PlayerBase>();
        /// <summary>
        /// Starts true, and StopCommand sets it true again; within this class, only the IsStop
        /// setter can make it false.
        /// </summary>
        private bool cmdStop = true;

        public bool IsStop { get { return cmdStop; } set { cmdStop = value; } }
        /// <summary>
        /// Assigning an empty list through the Players setter just clears the field list. The
        /// parameter, not the static LibraryPath property, is the path that gets loaded.
        /// </summary>
        public PlayerCommandBase(string LibraryPath)
        {
            Players = new List<PlayerBase>();
            // When no handler is attached, the null-conditional turns a packet into a no-op, and a
            // handler removed after registration stops receiving packets without any new
            // SysMonitor call.
            monitorForwarder = (device, mode, data, len) => monitorDataEvent?.Invoke(device, mode, data, len);

            PlayerOperator = TW30Oper.LoadLibrary(LibraryPath);
        }

        /// <summary>
        /// Disposes once and nulls the field, so a second call does nothing; any command after it
        /// dereferences a null PlayerOperator and throws NullReferenceException.
        /// </summary>
        public void Release()
        {
            if (PlayerOperator != null)
            {
                PlayerOperator.Dispose();
                PlayerOperator = null;
            }
        }
        /// <summary>
        /// The finalizer is empty: the library handle is freed only through Release.
        /// </summary>
        ~PlayerCommandBase()
        { }

        /// <summary>
        /// Sets IsStop, then sends SysStop to each used player whose device is Opened; unused or
        /// unopened players get no library call.
        /// </summary>
        public void StopCommand()
        {
            this.IsStop = true;
            OperationResult resultMessage ;
            foreach (PlayerBase item in this.Players )
            {
                if (!item.IsUsed) continue;
                resultMessage=new OperationResult(true);
                resultMessage.AppendData=item;
                if (resultMessage.Status)
                {
                    if (item.CommunicationStatus == CommunicationStatus.Opened)
                    {
                        PlayerOperator.SysStop(item.DevNumber);
                    }
                    resultMessage.AppendData = item;
                }
                else
                {
                    resultMessage.AppendData = item;
                }
            }
            // Blocks the calling thread for two seconds after the loop, even when no player was
            // stopped.
            Thread.Sleep(2000);
        }
        /// <summary>
        /// Applies both timing values to the player's device without checking IsUsed or
        /// CommunicationStatus.
        /// </summary>
        public void WaitTimeCommand(PlayerBase player, Int32 packetDelay, Int32 sendWait)
        {
            PlayerOperator.SysPacketDelay(player.DevNumber,packetDelay);
            PlayerOperator.SysSendWait(player.DevNumber,sendWait);
        }

        /// <summary>
        /// Does nothing for an unused player or one that is not Opened; otherwise it calls CloseDev
        /// twice on the same device and only then marks it Closed.
        /// </summary>
        public void SetCloseDevCommand(PlayerBase player)
        {
            if (!player.IsUsed) return;

            if (player.CommunicationStatus == CommunicationStatus.Opened)
            {
                PlayerOperator.CloseDev(player.DevNumber);
                PlayerOperator.CloseDev(player.DevNumber);
                player.CommunicationStatus = CommunicationStatus.Closed;
            }

        }
        //关闭设备
        public void SetCloseDevCommand(ThreadProgressChangedHandler progressChanged, ThreadProgaressCompleteHandler completeHandler)
        {
            // For each used player, progressChanged gets a 0 percent report and then a 100 percent
            // report with the same OperationResult and Finish false. progressChanged must not be
            // null, while completeHandler is optional and gets one Finish true report even when
            // Players is empty.
            OperationResult resultMessage;
            //遍历所有控制器
            foreach (PlayerBase item in Players)
            {
                if (!item.IsUsed) continue;
                resultMessage = new OperationResult(true);
                resultMessage.AppendData = item;
                progressChanged(new ThreadEventArgs { Finish = false, Percent = 0, Data = resultMessage });

                if (resultMessage.Status)
                {
                    if (item.CommunicationStatus == CommunicationStatus.Opened)
                    {
                        // Only Opened devices are closed and marked Closed; the others still get
                        // both progress reports.
                        PlayerOperator.CloseDev(item.DevNumber);
                        item.CommunicationStatus = CommunicationStatus.Closed;
                    }
                    resultMessage.AppendData = item;
                    //线程回调
                    progressChanged(new ThreadEventArgs { Finish = false, Percent = 100, Data = resultMessage });
                }
                else
                {
                    resultMessage.AppendData = item;
                    //线程回调
                    progressChanged(new ThreadEventArgs { Finish = false, Percent = 100, Data = resultMessage });
                }
            }
            if (completeHandler != null)
            {
                completeHandler(new ThreadEventArgs { Finish = true, Percent = 100, Data = new OperationResult(true) });
            }
        }

        internal Int32 CaculatorPlayerAddr(PlayerTW54 player)
        {
            Int32 addr = 0;
            // AddrX goes into the high byte and AddrY into the low byte, then the value is cut to
            // 16 bits: AddrX 3 and AddrY 5 give 0x0305, which is 773. An AddrY above 255 is ORed
            // into the AddrX bits.
            addr = (UInt16)((player.AddrX<<8) | player.AddrY);
            return addr;
        }
        /// <summary>
        /// Handlers collect in monitorProgressEvent, which d102bOper_ProgressMonitor raises.
        /// </summary>
        public event MonitorProgressHandler MonitorProgressEvent {
            add
            {
                MonitorProgressHandler monitorProgressHandler, prevHandler;
                monitorProgressHandler = this.monitorProgressEvent; //把当前事件(EventA)赋给一个委托变量（保证多线程环境下数据的安全性）
                do
                {
                    prevHandler = monitorProgressHandler;  //保存旧值
                    Delegate newdelegate = Delegate.Combine(prevHandler, value); //两个事件合并（EventA + EventB）
                    monitorProgressHandler = Interlocked.CompareExchange(ref monitorProgressEvent, (MonitorProgressHandler)newdelegate, prevHandler); 
                    //有可能程序执行到这里的时候，该事件被其他线程抢先更改了
                    //当前值与旧值相等则进行赋值（把target = EventA + EventB）
                    //如果不相等则进行重新赋值和操作（EventA + EventB） 一直到成功（循环）
                } while (!System.Object.ReferenceEquals(monitorProgressHandler, prevHandler)); //如果等于说明赋值成功，如果不相等说明将旧值的副本进行操作计算和赋值
            }
            remove
            {
                MonitorProgressHandler monitorProgressHandler, prevHandler;
                monitorProgressHandler = this.monitorProgressEvent; //把当前事件(EventA)赋给一个委托变量（保证多线程环境下数据的安全性）
                do
                {
                    prevHandler = monitorProgressHandler;  //保存旧值
                    //减去
                    Delegate newdelegate = Delegate.Remove(prevHandler, value); //从事件中移除（EventA - EventB）
                    monitorProgressHandler = Interlocked.CompareExchange(ref monitorProgressEvent, (MonitorProgressHandler)newdelegate, prevHandler);
                    //有可能程序执行到这里的时候，该事件被其他线程抢先更改了
                    //当前值与旧值相等则进行赋值（把target = EventA - EventB）
                    //如果不相等则进行重新赋值和操作（EventA - EventB） 一直到成功（循环）
                } while (!System.Object.ReferenceEquals(monitorProgressHandler, prevHandler)); //如果等于说明赋值成功，如果不相等说明将旧值的副本进行操作计算和赋值
            }
        }

        /// <summary>
        /// Subscribing only changes monitorDataEvent; nothing reaches the library until
        /// OpenMonitorData hands it monitorForwarder.
        /// </summary>
        public event MonitorCallBackByDevice MonitorDataEvent {
            add
            {
                MonitorCallBackByDevice monitorProgressHandler, prevHandler;
                monitorProgressHandler = this.monitorDataEvent; //把当前事件(EventA)赋给一个委托变量（保证多线程环境下数据的安全性）
                do
                {
                    prevHandler = monitorProgressHandler;  //保存旧值
                    Delegate newdelegate = Delegate.Combine(prevHandler, value); //两个事件合并（EventA + EventB）
                    monitorProgressHandler = Interlocked.CompareExchange(ref monitorDataEvent, (MonitorCallBackByDevice)newdelegate, prevHandler); 
                    //有可能程序执行到这里的时候，该事件被其他线程抢先更改了
                    //当前值与旧值相等则进行赋值（把target = EventA + EventB）
                    //如果不相等则进行重新赋值和操作（EventA + EventB） 一直到成功（循环）
                } while (!System.Object.ReferenceEquals(monitorProgressHandler, prevHandler)); //如果等于说明赋值成功，如果不相等说明将旧值的副本进行操作计算和赋值
            }
            remove
            {
                MonitorCallBackByDevice monitorProgressHandler, prevHandler;
                monitorProgressHandler = this.monitorDataEvent; //把当前事件(EventA)赋给一个委托变量（保证多线程环境下数据的安全性）
                do
                {
                    prevHandler = monitorProgressHandler;  //保存旧值
                    //减去
                    Delegate newdelegate = Delegate.Remove(prevHandler, value); //从事件中移除（EventA - EventB）
                    monitorProgressHandler = Interlocked.CompareExchange(ref monitorDataEvent, (MonitorCallBackByDevice)newdelegate, prevHandler);
                    //有可能程序执行到这里的时候，该事件被其他线程抢先更改了
                    //当前值与旧值相等则进行赋值（把target = EventA - EventB）
                    //如果不相等则进行重新赋值和操作（EventA - EventB） 一直到成功（循环）
                } while (!System.Object.ReferenceEquals(monitorProgressHandler, prevHandler)); //如果等于说明赋值成功，如果不相等说明将旧值的副本进行操作计算和赋值
            }
        }

        public void OpenMonitorData()
        {
            // With no MonitorDataEvent handler attached, the method returns without registering
            // anything.
            if (monitorDataEvent == null) return;
            // The foreach casts each entry to PlayerTW54, so any other PlayerBase in Players
            // throws InvalidCastException here.
            foreach (PlayerTW54 item in Players)
            {
                if (!item.IsUsed) continue;
                if (item.CommunicationStatus != CommunicationStatus.Opened)
                {
                    continue;
                }
                // Handlers added later are reached through the forwarder too.
                PlayerOperator.SysMonitor(item.DevNumber, monitorForwarder);
            }
        }

        public void CloseMonitorData()
        {
            // Because it returns when monitorDataEvent is null, call it before removing the last
            // handler; otherwise the devices stay registered with the forwarder.
            if (monitorDataEvent == null) return;
            foreach (PlayerTW54 item in Players)
            {
                if (!item.IsUsed) continue;
                if (item.CommunicationStatus != CommunicationStatus.Opened)
                {
                    continue;
                }
                // Passing null to SysMonitor unregisters the device's callback.
                PlayerOperator.SysMonitor(item.DevNumber, null);
            }
        }

        /// <summary>
        /// The single-device overloads make no IsUsed, status or handler test, so the caller
        /// chooses the device number directly.
        /// </summary>
        public void OpenMonitorData(int device)
        {
            PlayerOperator.SysMonitor(device, monitorForwarder);
        }

        public void CloseMonitorData(int device)
        {
            PlayerOperator.SysMonitor(device, null);
        }
        /// <summary>
        /// Passes the device, percent and text unchanged to MonitorProgressEvent when a handler is
        /// attached.
        /// </summary>
        private void d102bOper_ProgressMonitor(int dev, int percent, string text)
        {
            if (this.monitorProgressEvent != null) monitorProgressEvent(dev, percent, text);
        }
    }
}

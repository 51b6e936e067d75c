/*
 * Loads the communication library and holds the single TVCommunication handle that every operation
 * in this class and in TVIOper goes through. The constructor checks the file, loads it and calls
 * tv_Initial, rewrapping either failure in an Exception whose message names the stage. The monitor
 * helpers create a window before a library call and pass its handle and a message id to the
 * library, then close and dispose it afterwards. The remaining methods forward connection, delay,
 * port and stop requests to the library.
 */
using System;
using TVComm.Tools;
using System.IO;

namespace TVComm
{
    /// <summary>
    /// TV的基础类，实现对与通信动态库的基础操作
    /// </summary>
    public class TVOper:TVOperBase
    {
     
        /// <summary>
        /// Set by the constructor and cleared by Dispose; every other method dereferences it
        /// directly, without a null check.
        /// </summary>
        internal TVCommunication tvComm;

        //构造函数
        internal TVOper(string libraryPath)
        {
            #region 加载与初始化动态库
            if (!File.Exists(libraryPath))
            {
                throw new Exception(string.Format("文件不存在:{0}", libraryPath));
            }
            try
            {
                tvComm = new TVCommunication(libraryPath);
            }
            catch (Exception e)
            {
                throw new Exception("加载动态库失败:" + e.Message);
            }
            try
            {
                tvComm.tv_Initial();
            }
            catch (Exception e)
            {
                throw new Exception("动态库初始化失败:" + e.Message);
            }
            #endregion
        }
        #region 消息监视
        internal void MonitorReciveDataOn(WinMsg msg)
        {
            // IsMonitorData returns true, so this always creates a new window and registers its
            // Handle with the message id through tv_MonitorOn; the callers' isMonitorData checks
            // decide whether it runs at all.
            if (IsMonitorData())
            {
                monitorFrm = new MonitorFrm(this);
                tvComm.tv_MonitorOn(monitorFrm.Handle,(uint)msg);
            }
        }

        internal void MonitorReciveDataOff()
        {
            if (IsMonitorData())
            {
                // The null check covers the case where monitoring was never opened, because
                // operations call this unconditionally; tv_MonitorOff is still called in that
                // case.
                if (monitorFrm != null)
                {
                    monitorFrm.Close();
                    monitorFrm.Dispose();
                    monitorFrm = null;
                }
                tvComm.tv_MonitorOff();
            }
        }
        internal void MonitorProgressOn(ProgressMsg msg)
        {
            if (IsMonitorProgress())
            {
                // Follows the same pattern as data monitoring, using the progress window and the
                // progress message id instead.
                monitorProgressFrom = new MonitorProgress(this);
                tvComm.tv_MonitorProgressOn(monitorProgressFrom.Handle, (uint)msg);
            }
        }
        internal void MonitorProgressOff()
        {
            if (IsMonitorProgress())
            {
                if (monitorProgressFrom != null)
                {
                    monitorProgressFrom.Close();
                    monitorProgressFrom.Dispose();
                    monitorProgressFrom = null;
                }
                tvComm.tv_MonitorProgressOff();
            }
        }
        #endregion

        //资源回收
        public override void Dispose()
        {
            // Closes the connection and drops the reference. Any
            // later call on this object throws NullReferenceException.
            if (tvComm != null)
            {
                tvComm.Close();
            }
            tvComm = null;
        }
        //创建网络服务
        public bool UseNetwork(string ip, int localport, int remoteport)
        {
            return tvComm.UseNetwork(ip, localport, remoteport);
        }

        //开启串口模式服务
        public bool UseSerialport(string com, int baudrate)
        {
            return tvComm.UseSerialport( com, baudrate);
        }
        //关闭操作
        public void Close()
        {
            tvComm.Close();
        }

        /// <summary>
        /// 设置读取FPGA数据包延时
        /// </summary>
        /// <param name="delay">延时</param>
        /// <returns></returns>
        public OperationResult Global_PacketDelay(int delay)
        {
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.PacketDelay);
            }
            // Nothing returned by the library call is examined, so this reports success whatever
            // happens.
            tvComm.tv_Global_PacketDelay(delay);
            MonitorReciveDataOff();
            return new OperationResult(true);
        }

        /// <summary>
        /// UDP发送数据时的延时
        /// </summary>
        /// <param name="delay">延时</param>
        /// <returns></returns>
        public OperationResult Global_SendWait(int delay)
        {
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.PacketDelay);
            }
            tvComm.tv_Global_SendWait(delay);
            MonitorReciveDataOff();
            return new OperationResult(true);
        }
        /// <summary>
        /// TV选择输出端口
        /// </summary>
        /// <param name="output"></param>
        public void SelectOutput(int output)
        {
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.PacketDelay);
            }
            // The closing call runs even when isMonitorData is false, matching the other
            // operations.
            tvComm.SetPort(output);
            MonitorReciveDataOff();
        }
        /// <summary>
        /// SDK停止播放
        /// </summary>
        public void tv_Stop()
        {
            tvComm.tv_Stop();
        }
    }
       
}

/*
 * Holds the monitoring state and events shared by the operation classes, plus helpers for IP and
 * mask strings and for the FPGA file header. Two flags, switched by the Open and Close methods,
 * tell derived operations whether to open monitoring windows; the Open methods refuse to set a
 * flag while its event has no subscriber. The header helpers build and parse a 2560-byte buffer
 * whose first 1024 bytes are eight 128-byte text slots (creation time, product type, spacing,
 * lamp-board hardware version, LED lamp type, front FPGA program version, other, header program
 * version); the remaining bytes stay zero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using TVComm.Tools;
using System.Windows.Forms;
using CustomizeExtention;

namespace TVComm
{
    /// <summary>
    /// 基础类：实现监视事件的不同接口
    /// </summary>
    public class TVOperBase :IDisposable
    {
        /// <summary>
        /// 监视数据窗口
        /// </summary>
        protected MonitorFrm monitorFrm = null;
        /// <summary>
        /// 监视进程窗口
        /// </summary>
        protected MonitorProgress monitorProgressFrom = null;
        /// <summary>
        /// 开启监控数据
        /// </summary>
        internal bool isMonitorData =false;
        /// <summary>
        /// 开启监控进度
        /// </summary>
        internal bool isMonitorProgress = false;

        internal int deviceIndex = 16385;
        internal IDictionary<int, int> deviceList = new Dictionary<int, int>();

        //窗口消息数据监视事件
        public delegate void TV_MonitorEvent(WinMsg sender, string value, string msg);
        /// <summary>
        /// Raised through LoadDataReceiveEvent; OpenMonitorData needs at least one subscriber
        /// before it turns data monitoring on.
        /// </summary>
        public event TV_MonitorEvent DataMonitor;
        //窗口进度监视事件
        public delegate void TV_MonitorProgressEvent(ProgressMsg sender, string value, string msg, object arg);
        /// <summary>
        /// Raised through LoadProgressMonitorEvent; OpenMonitorProgress needs at least one
        /// subscriber before it turns progress monitoring on.
        /// </summary>
        public event TV_MonitorProgressEvent ProgressMonitor;

        /// <summary>
        /// 触发设置的监视消息数据的事件
        /// </summary>
        /// <param name="sender">监听的窗口消息</param>
        /// <param name="value">窗口消息的id</param>
        /// <param name="msg">返回的消息</param>
        internal void LoadDataReceiveEvent(WinMsg sender, string value, string msg)
        {
            // The null check skips raising the event when nobody has subscribed, since invoking a
            // null delegate would throw NullReferenceException.
            if (DataMonitor != null)
            {
               DataMonitor(sender, value,msg);
            }
        }

        /// <summary>
        /// 触发设置的监视进度事件
        /// </summary>
        /// <param name="sender">监听的窗口消息</param>
        /// <param name="value">窗口消息的id</param>
        /// <param name="msg">返回的消息</param>
        internal void LoadProgressMonitorEvent(ProgressMsg sender, string value, string msg, object arg)
        {
            if (ProgressMonitor != null)
            {
                // Pending Windows messages on the calling thread are processed before subscribers
                // run, so forms can repaint during a long library call.
                Application.DoEvents();
               ProgressMonitor(sender,value, msg, arg);
            }
        }

        //启动监视数据
        public OperationResult OpenMonitorData()
        {
            // Without a subscriber the flag stays false and a failure result is returned, so
            // derived operations then skip opening the monitoring window.
            if (DataMonitor == null)
            {
                return new OperationResult(false,"没有发现ProgressMonitor事件");
            }
            isMonitorData = true;
            return new OperationResult(true);
        }
        //读取关闭监视数据
        public OperationResult CloseMonitorData()
        {
            // This only clears the flag; a window already open is closed by the running
            // operation's own MonitorReciveDataOff call.
            isMonitorData = false;
            return new OperationResult(true);
        }
        //启动监视进度
        public OperationResult OpenMonitorProgress()
        {
            if (ProgressMonitor == null)
            {
                return new OperationResult(false, "没有发现ProgressMonitor");
            }
            isMonitorProgress = true;
            return new OperationResult(true);
        }
        //关闭监视进度
        public OperationResult CloseMonitorProgress()
        {
            isMonitorProgress = false;
            return new OperationResult(true);
        }


        /// <summary>
        /// Empty here; TVOper overrides it to close the library connection.
        /// </summary>
        public virtual void Dispose()
        {
        }
        /// <summary>  
        /// 验证IP地址是否合法  
        /// </summary>  
        /// <param name="ip"></param>  
        /// <returns></returns>  
        internal bool IsIP(string ip)
        {
            bool isIp = true;
            try
            {
                string[] st = new string[4];
                //c#中string.split()方法的参数要求是char[]型作为参数  
                string a = ".";
                // Splitting with a limit of 4 keeps any further dots in the last part, so
                // 1.2.3.4.5 yields a last part of 4.5 that fails numeric conversion and marks the
                // address invalid.
                st = ip.Split(a.ToCharArray(), 4);
                if (st.Length == 4)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (st[i].Length > 3)
                        {
                            isIp = false;
                            return isIp;
                        }
                        else if ((Convert.ToInt64(st[i]) > 255 || Convert.ToInt64(st[i]) < 0))
                        {
                            isIp = false;
                            return isIp;
                        }
                    }
                }
                else
                { isIp = false; }
            }
            catch { isIp = false; }
            return isIp;
        }
        /// <summary>
        /// 将IP转换为整型
        /// </summary>
        /// <param name="ipStr"></param>
        /// <returns></returns>
        internal uint IP2Int(string ipStr)
        {
            if (IsIP(ipStr))
            {
                string realIP = ipStr;
                string[] realIPArray = realIP.Split('.');
                byte[] ip = new byte[4];
                uint ipInt = 0;
                for (int i = 0; i < 4; i++)
                {
                    ip[i] = byte.Parse(realIPArray[i]);
                }
                ipInt = (uint)ip[0] << 24 | (uint)ip[1] << 16 | (uint)ip[2] << 8 | (uint)ip[3];
                return ipInt;
            }
            return 0;
        }
        /// <summary>
        /// 将指定的子网掩码地址字符串 转换为整型
        /// </summary>
        /// <param name="ipStr"></param>
        /// <returns></returns>
        internal uint Mask2Int(string ipStr)
        {
            string realIP = ipStr;
            string[] realIPArray = realIP.Split('.');
            byte[] ip = new byte[4];
            uint ipInt = 0;
            for (int i = 0; i < 4; i++)
            {
                ip[i] = byte.Parse(realIPArray[i]);
            }
            ipInt = (uint)ip[0] << 24 | (uint)ip[1] << 16 | (uint)ip[2] << 8 | (uint)ip[3];
            return ipInt;
        }

        /// <summary>
        /// Builds the 2560-byte header. The current time text goes in the first slot, then each
        /// non-empty header field is encoded with the system default code page into its own
        /// 128-byte slot, at offsets 128, 256 and so on up to 896; an empty field leaves its slot
        /// zero. Slots are written in order, so an encoding longer than 128 bytes runs into the
        /// next slot and is overwritten there only if that next field is set; one reaching past
        /// 2560 bytes makes CopyTo throw.
        /// </summary>
        internal byte[] CombinationFPGAHeaderData(FPGAHeader header)
        {
            int index = 0;
            byte[] data = new byte[2560];
            byte[] temp = Encoding.Default.GetBytes(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            temp.PadRight(128, 0x00);
            temp.CopyTo(data, index);

            //第二段数据  128 字符串Filed: 产品类型
            index += 128;
            if (!string.IsNullOrEmpty(header.ProductType))
            {
                temp = Encoding.Default.GetBytes(header.ProductType);
                temp.PadRight(128, 0x00);
                temp.CopyTo(data, index);
            }

            //第三段数据  128 字符串Filed: 间距
            index += 128;
            if (!string.IsNullOrEmpty(header.Spacing))
            {
                temp = Encoding.Default.GetBytes(header.Spacing);
                temp.PadRight(128, 0x00);
                temp.CopyTo(data, index);
            }
            //第四段数据  128 字符串Filed: 灯板硬件版本
            index += 128;
            if (!string.IsNullOrEmpty(header.LampboardHardwareVersion))
            {
                temp = Encoding.Default.GetBytes(header.LampboardHardwareVersion);
                temp.PadRight(128, 0x00);
                temp.CopyTo(data, index);
            }

            //第五段数据  128 字符串Filed: 灯类型
            index += 128;
            if (!string.IsNullOrEmpty(header.LEDLampType))
            {
                temp = Encoding.Default.GetBytes(header.LEDLampType);
                temp.PadRight(128, 0x00);
                temp.CopyTo(data, index);
            }

            //第六段数据  128 字符串Filed: 前面信号处理FPGA程序版本
            index += 128;
            if (!string.IsNullOrEmpty(header.FrontFPGAProgramVersion))
            {
                temp = Encoding.Default.GetBytes(header.FrontFPGAProgramVersion);
                temp.PadRight(128, 0x00);
                temp.CopyTo(data, index);
            }
            //第七段数据  128 字符串Filed: 其它
            index += 128;
            if (!string.IsNullOrEmpty(header.Other))
            {
                temp = Encoding.Default.GetBytes(header.Other);
                temp.PadRight(128, 0x00);
                temp.CopyTo(data, index);
            }
            //第八段数据  128 字符串Filed: header程序版本
            index += 128;
            if (!string.IsNullOrEmpty(header.ProgramVersion))
            {
                temp = Encoding.Default.GetBytes(header.ProgramVersion);
                temp.PadRight(128, 0x00);
                temp.CopyTo(data, index);
            }
            // The final advance ends at 1024; bytes 1024 to 2559 are never written and stay zero.
            index += 128;
            return data;
        }

        /// <summary>
        /// Parses the buffer that CombinationFPGAHeaderData produces, reading the same eight
        /// 128-byte slots in the same order. Each text field is the full slot decoded, so trailing
        /// zero bytes remain in the strings as characters. Inputs of the wrong size give a bare
        /// failure; on success the result carries the FPGAID and the FPGAHeader.
        /// </summary>
        internal OperationResult SplitFPGAHeaderData(byte[] pFPGAID, byte[] pData)
        {
            FPGAHeader fpgaHeader = new FPGAHeader();
            FPGAID fpgaID = FPGAID.TVPlayer;
            OperationResult op = null;
            if (pFPGAID.Length != 4)
            {
                return new OperationResult(false);
            }
            if (pData.Length != 2560)
            {
                return new OperationResult(false);
            }
            // An unrecognised tag keeps the TVPlayer default rather than failing, so a file of
            // unknown type still parses.
            string fpgaIDStr = pFPGAID.ToString(" ", NumStyle.Hex).ToUpper();
            switch (fpgaIDStr)
            {
                case "10 11 1E 1F":
                    fpgaID = FPGAID.TVPlayer;
                    break;
                case "20 21 2E 2F":
                    fpgaID = FPGAID.TVScanBoard;
                    break;
                case "30 31 3E 3F":
                    fpgaID = FPGAID.NVFrontDev;
                    break;
                case "40 41 4E 4F":
                    fpgaID = FPGAID.NVScanBoard;
                    break;
                case "50 51 5E 5F":
                    fpgaID = FPGAID.TVPlayerII;
                    break;
            }
            // The first slot becomes CreateTime when IsDate accepts its text; otherwise the
            // current time is used in its place rather than failing.
            int index = 0;

            //第一段数据  128 字符串Date and time
            fpgaHeader.CreateTime = Encoding.Default.GetString(pData, index, 128).IsDate() ? DateTime.Parse(Encoding.Default.GetString(pData, index, 128)) : DateTime.Now;

            //第二段数据  128 字符串Filed: 产品类型
            index += 128;
            fpgaHeader.ProductType = Encoding.Default.GetString(pData, index, 128);
            
            //第三段数据  128 字符串Filed: 间距
            index += 128;
            fpgaHeader.Spacing = Encoding.Default.GetString(pData, index, 128);

            //第四段数据  128 字符串Filed: 灯板硬件版本
            index += 128;
            fpgaHeader.LampboardHardwareVersion =Encoding.Default.GetString(pData, index, 128);

            //第五段数据  128 字符串Filed: 灯类型
            index += 128;
            fpgaHeader.LEDLampType = Encoding.Default.GetString(pData, index, 128);

            //第六段数据  128 字符串Filed: 前面信号处理FPGA程序版本
            index += 128;
            fpgaHeader.FrontFPGAProgramVersion = Encoding.Default.GetString(pData, index, 128);

            //第七段数据  128 字符串Filed: 其它
            index += 128;
            fpgaHeader.Other=Encoding.Default.GetString(pData, index, 128);

            //第八段数据  128 字符串Filed: header程序版本
            index += 128;
            fpgaHeader.ProgramVersion = Encoding.Default.GetString(pData, index, 128);
        
            index += 128;
            op = new OperationResult(true, fpgaID, fpgaHeader);
            return op;
        }
        #region 消息监视
        internal bool IsMonitorData()
        {
            // Returns true unconditionally, so the monitor helpers in TVOper always act, and only
            // the isMonitorData checks in their callers decide whether a window opens.
            return true ;
        }

        internal bool IsMonitorProgress()
        {
            return true;
        }
        #endregion
    }
}

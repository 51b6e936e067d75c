/*
 * Wraps calls into the TV communication library for one controller type: reading and writing FPGA
 * program files, whose 4-byte type tag and 2560-byte header are built or parsed here, and sending
 * receiver-card commands such as brightness, output resolution, origin offset and FPGA download.
 * Most command methods open a data-monitor window before the library call when isMonitorData is
 * set, then close monitoring afterwards. A library return of 0 becomes a successful
 * OperationResult and any other value a plain failure. Instances come only from LoadLibrary,
 * because the constructor is private and passes the library path to TVOper, which loads and
 * initialises the library.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TVComm.Tools;
using System.IO;
using System.Drawing;
using CustomizeExtention;


namespace TVComm.TVI
{
    public class TVIOper : TVOper
    {
        /// <summary>
        /// 亮度，色度调整 
        /// </summary>
        /// <param name="addr">单元板地址</param>
        /// <param name="r">红色亮度</param>
        /// <param name="g">绿色亮度</param>
        /// <param name="b">蓝色亮度</param>
        /// <returns></returns>
        public OperationResult SetUnitBrightness(ushort addr, ushort r, ushort g, ushort b)
        {
            OperationResult op = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            // The brightness values go to the library unchanged, and the integer result is reduced
            // to success only when it is 0, so the specific error code is not kept.
            op = tvComm.tv_SetUnitBrightness(addr, r, g, b) == 0 ? new OperationResult(true) : new OperationResult(false);
            // Monitoring is closed even when it was never opened; MonitorReciveDataOff then finds
            // no window and only calls tv_MonitorOff.
            MonitorReciveDataOff();
            return op;
        }
        //选择输出通道
        public int SelectOutput;
        /// <summary>
        /// 构造函数(内部实现)
        /// </summary>
        /// <param name="libraryPath"></param>
        private TVIOper(string libraryPath) : base(libraryPath) {}
        
        #region TV文件操作

        /// <summary>
        /// 分析FPGA底层文件的头文件
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <returns>Header数据</returns>
        public OperationResult AnalyzeFPGAFile(string path)
        {
            byte[] type = new byte[4];
            byte[] headerdata = new byte[2560];

            // Mode 1 asks the library to fill the 4-byte type buffer and the 2560-byte header
            // buffer from the file at path. On a zero result SplitFPGAHeaderData parses the
            // buffers field by field; otherwise a bare failure is returned.
            if (tvComm.tools_FPGAFile(1, path, type, headerdata) ==0 )
            {
                return SplitFPGAHeaderData(type, headerdata);
            }
            return new OperationResult(false);
        }
        /// <summary>
        /// Reads the same file as AnalyzeFPGAFile but splits the header less finely: AppendData
        /// holds the FPGAID, AppendData1 the first 128 bytes as text, and AppendData2 the remaining
        /// 2432 bytes as one string, with any zero padding kept as characters.
        /// </summary>
        public OperationResult AnalyzeFPGAFile1(string path)
        {
            OperationResult op = new OperationResult(true);
            byte[] type = new byte[4];
            byte[] headerdata = new byte[2560];

            if (tvComm.tools_FPGAFile(1, path, type, headerdata) != 0)
            { return new OperationResult(false); }
     
            FPGAID fpgaID = FPGAID.TVPlayer;
            if (type.Length != 4)
            {
                return new OperationResult(false);
            }
            if (headerdata.Length != 2560)
            {
                return new OperationResult(false);
            }
            // The tag bytes are rendered as upper-case hex joined by spaces so they can match the
            // case labels, which are the same byte quadruples CreateFPGAFile writes; an unmatched
            // tag falls through and leaves the TVPlayer default.
            string fpgaIDStr = type.ToString(" ", NumStyle.Hex).ToUpper();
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
            op.AppendData = fpgaID;
            int index=0;
            string date =      Encoding.Default.GetString(headerdata, index, 128);
            index += 128;
            op.AppendData1 = date;
            op.AppendData2 = Encoding.Default.GetString(headerdata, index, headerdata.Length-index);
            return op;
        }



        /// <summary>
        /// 创建TV底层的文件
        /// </summary>
        /// <param name="path">路径</param>
        /// <param name="fpgaID">FPGA类型</param>
        /// <param name="header">FPGA的Header</param>
        /// <returns></returns>
        public OperationResult CreateFPGAFile(string path, FPGAID fpgaID, string header)
        {
            // An FPGAID outside the five cases leaves type as four zero bytes, which match no
            // label when read back and so parse as the TVPlayer default.
            byte[] type = new byte[4];
            switch (fpgaID)
            {
                case FPGAID.TVPlayer:
                    type = new byte[] { 0x10, 0x11, 0x1E, 0x1F };
                    break;
                case FPGAID.TVScanBoard:
                    type = new byte[] { 0x20, 0x21, 0x2E, 0x2F };
                    break;
                case FPGAID.NVFrontDev:
                    type = new byte[] { 0x30, 0x31, 0x3E, 0x3F };
                    break;
                case FPGAID.NVScanBoard:
                    type = new byte[] { 0x40, 0x41, 0x4E, 0x4F };
                    break;
                case FPGAID.TVPlayerII:
                    type = new byte[] { 0x50, 0x51, 0x5E, 0x5F };
                    break;
            }
            byte[] data = new byte[2560];
            int index = 0;
            // The current local time, formatted as a 19-character year-month-day
            // hour:minute:second string, goes at offset 0; the rest of the first 128-byte slot
            // stays zero because the buffer is freshly allocated.
            byte[] temp = Encoding.Default.GetBytes(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            temp.PadRight(128, 0x00);
            temp.CopyTo(data, index);
            //第二段数据  128 字符串Filed: 产品类型
            index += 128;
            // The whole header string is encoded with the system default code page and copied from
            // offset 128 as one block, so it may use up to 2432 bytes. A longer encoding makes
            // CopyTo throw, and a null header makes GetBytes throw before the file is touched.
            temp = Encoding.Default.GetBytes(header);
            temp.CopyTo(data, index);
            // Mode 0 hands the prepared tag and buffer to the library to write the file at path;
            // only a zero result counts as success.
            if (tvComm.tools_FPGAFile(0, path, type, data) != 0)
            {
                return new OperationResult(false);
            }
            return new OperationResult(true);
        }
        /// <summary>
        /// 创建TV底层的文件
        /// </summary>
        /// <param name="path">路径</param>
        /// <param name="fpgaID">FPGA类型</param>
        /// <param name="header">FPGA的Header</param>
        /// <returns></returns>
        public OperationResult CreateFPGAFile(string path, FPGAID fpgaID, FPGAHeader header)
        {
            byte[] type = new byte[4];
            switch (fpgaID)
            {
                case FPGAID.TVPlayer:
                    type = new byte[] { 0x10, 0x11, 0x1E, 0x1F };
                    break;
                case FPGAID.TVScanBoard:
                    type = new byte[] { 0x20, 0x21, 0x2E, 0x2F };
                    break;
                case FPGAID.NVFrontDev:
                    type = new byte[] { 0x30, 0x31, 0x3E, 0x3F };
                    break;
                case FPGAID.NVScanBoard:
                    type = new byte[] { 0x40, 0x41, 0x4E, 0x4F };
                    break;
                case FPGAID.TVPlayerII:
                    type = new byte[] { 0x50, 0x51, 0x5E, 0x5F };
                    break;
            }
            // Unlike the string overload, this one lays out the buffer with
            // CombinationFPGAHeaderData in eight 128-byte slots, which SplitFPGAHeaderData reads
            // back in the same order.
            if (tvComm.tools_FPGAFile(0, path, type, CombinationFPGAHeaderData(header)) != 0)
            {
                return new OperationResult(false);
            }
            return new OperationResult(true);
        }

        #endregion

        #region 接受卡的命令操作

      /// <summary>
        /// 读取TV前面板的参数
        /// </summary>
        /// <returns></returns>
        public OperationResult front_FrontPara()
        {
            OperationResult op = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            // GetFrontParameter returns null only when the library read fails, and that is
            // reported as failure here; on success the parsed parameters travel as the result's
            // data.
            FrontParameterForTV60 fp60 = GetFrontParameter();
            if (fp60 != null)
            {
                op = new OperationResult(true, fp60);
            }
            else
            {
                op = new OperationResult(false);
            }
            MonitorReciveDataOff();
            return op;
        }
        /// <summary>
        /// 读取接受卡的IP
        /// </summary>
        /// <returns></returns>
        public OperationResult front_GetIP()
        {
            return null;
        }
        /// <summary>
        /// 设置接受卡的输出分辨率
        /// </summary>
        /// <param name="resolution">分辨率</param>
        /// <returns></returns>
        public OperationResult front_OutputResolution(OutputResolution resolution)
        {
            OperationResult op = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            // The resolution is sent through the 2D/3D setting call with the mode fixed at
            // Display2D and the enum cast to a byte, so setting a resolution also requests 2D
            // display; 257 is the same fixed device argument that the other front_ calls pass.
            op = tvComm.front_Set2D3D(257, VideoMode.Display2D,(byte)resolution,0) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return op;
        }
        /// <summary>
        /// 设置原点偏移位置
        /// </summary>
        /// <param name="addr">地址</param>
        /// <param name="x">原点偏移量X</param>
        /// <param name="y">原点偏移量Y</param>
        /// <returns></returns>
        public OperationResult Front_SetOrigin(ushort addr, ushort x, ushort y,int output)
        {
            // The output port is switched first through SelectOutput, which opens and closes its
            // own monitoring around the port change before this method opens monitoring for the
            // origin command.
            SelectOutput(output);
            OperationResult op = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            op = tvComm.front_SetOrigin(addr, x, y) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return op;
        }
        /// <summary>
        /// 通过接受卡把FPGA下载到底屏中
        /// </summary>
        /// <param name="file">文件路径</param>
        /// <returns></returns>
        public OperationResult front_WriteFPGA(string file)
        {
            OperationResult op = null;
            // The path is checked before any monitoring window opens, so a missing file returns
            // failure with a message and leaves monitoring untouched.
            if (!File.Exists(file))
            {
                return new OperationResult(false, "File not found");
            }
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            if (isMonitorProgress)
            {
                MonitorProgressOn(ProgressMsg.WriteFPGA);
            }
            // The data and progress monitors both stay open for the whole download call and are
            // closed afterwards in reverse order, progress first.
            op = tvComm.front_WriteFPGA(257, 0, new StringBuilder(file)) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorProgressOff();
            MonitorReciveDataOff();
            return op;
        }
      #endregion

        #region 函数封装

        /// <summary>
        /// 获取前面板库中的数据
        /// </summary>
        /// <returns></returns>
        private FrontParameterForTV60 GetFrontParameter()
        {
            FrontParameterForTV60 fp60 = null;
            byte[] readBuf = new byte[256];
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            // The library fills a 256-byte buffer, of which only bytes 0 to 35 are decoded below;
            // a non-zero result leaves fp60 null.
            if (tvComm.front_GetParams(257, readBuf) == 0)
            {
                fp60 = new FrontParameterForTV60();
                // Bytes 0-5 are the MAC as two-digit upper-case hex joined by dashes; bytes 6-9,
                // 10-13 and 14-17 are the IP, gateway and mask as dotted decimals.
                fp60.MAC = (readBuf[0].ToString("X2") + "-" + readBuf[1].ToString("X2") + "-" + readBuf[2].ToString("X2") + "-" + readBuf[3].ToString("X2") + "-" + readBuf[4].ToString("X2") + "-" + readBuf[5].ToString("X2"));
                fp60.IP = readBuf[6].ToString() + "." + readBuf[7].ToString() + "." + readBuf[8].ToString() + "." + readBuf[9].ToString();
                fp60.GateWay = readBuf[10].ToString() + "." + readBuf[11].ToString() + "." + readBuf[12].ToString() + "." + readBuf[13].ToString();
                fp60.Mask = readBuf[14].ToString() + "." + readBuf[15].ToString() + "." + readBuf[16].ToString() + "." + readBuf[17].ToString();
                // Multi-byte numbers arrive high byte first, so the two bytes are swapped before
                // BitConverter reads them little-endian on the usual Windows hosts. Byte 18 = 0x01
                // and byte 19 = 0x2C give x = 300, and 0xFF 0xFF give -1 because the value is a
                // signed 16-bit number.
                byte[] bytes = new byte[2];
                bytes[0] = readBuf[19];
                bytes[1] = readBuf[18];
                int x = BitConverter.ToInt16(bytes, 0);
                bytes[0] = readBuf[21];
                bytes[1] = readBuf[20];
                int y = BitConverter.ToInt16(bytes, 0);
                fp60.OriginCoordinateLVDS1 = new Point(x, y);
                // Byte 22 is parsed as the numeric value of VideoMode. The input-source bytes 23
                // and 24 are decoded only for Display2D and Display3D, so any other mode leaves
                // both sources at their defaults.
                fp60.VideoMode = (VideoMode)Enum.Parse(typeof(VideoMode), readBuf[22].ToString());
                if (fp60.VideoMode == VideoMode.Display2D)
                {
                    fp60.InputSource1 = (InputSource)Enum.Parse(typeof(InputSource), readBuf[23].ToString());
                    fp60.InputSource2 = (InputSource)Enum.Parse(typeof(InputSource), readBuf[24].ToString());
                }
                else if (fp60.VideoMode == VideoMode.Display3D)
                {
                    // In 3D mode the raw byte is one below the InputSource value, so raw 0 becomes
                    // InputSource 1.
                    int read = readBuf[23] + 1;
                    fp60.InputSource1 = (InputSource)Enum.Parse(typeof(InputSource), read.ToString());
                    int read1 = readBuf[24] + 1;
                    fp60.InputSource2 = (InputSource)Enum.Parse(typeof(InputSource), read1.ToString());
                }
                fp60.Polarity = (Polarity)Enum.Parse(typeof(Polarity), readBuf[25].ToString());
                fp60.TestSignalMode = (TestSignalMode)Enum.Parse(typeof(TestSignalMode), readBuf[26].ToString());
                fp60.ScanMode = (ScanMode)Enum.Parse(typeof(ScanMode), readBuf[27].ToString());
                fp60.SyncModeFor3D = (SyncFor3D)Enum.Parse(typeof(SyncFor3D), readBuf[28].ToString());
                fp60.TTLRS232 = (TTLRS232)Enum.Parse(typeof(TTLRS232), readBuf[29].ToString());
                fp60.VideoDebugLVDS1 = (VideoDebug)Enum.Parse(typeof(VideoDebug), readBuf[30].ToString());
                // Only a byte value of exactly 1 means true; 0 or any other value gives false.
                fp60.SignalStates = readBuf[31] == 1;
                // The two delays, bytes 32-33 and 34-35, are also high-byte-first signed 16-bit
                // values, and they are stored as decimal strings.
                bytes[0] = readBuf[33];
                bytes[1] = readBuf[32];
                fp60.VideoCtrSignalDelay = BitConverter.ToInt16(bytes, 0).ToString();
                bytes[0] = readBuf[35];
                bytes[1] = readBuf[34];
                fp60.VideoSignalDelay = BitConverter.ToInt16(bytes, 0).ToString();
            }
            MonitorReciveDataOff();
            return fp60;
        }     
        /// <summary>
        /// 加载动态库
        /// </summary>
        /// <param name="libraryPath">库文件路径</param>
        /// <returns>TVIOper对象</returns>
        public static TVIOper LoadLibrary(string libraryPath)
        {
          // This is the only way to get an instance, since the constructor is private; the base
          // constructor throws if the library file is missing or fails to load or initialise.
          return  new TVIOper(libraryPath);
        }
#endregion 
    }
}

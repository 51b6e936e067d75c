/*
 * Wraps native calls made through the inherited tvComm object so that each returns an
 * OperationResult. These calls build and parse FPGA configuration files, write FPGA images and
 * correction data, and read device parameter blocks. Most device methods follow the same bracket:
 * start receive monitoring when isMonitorData is set, and progress monitoring for long writes when
 * isMonitorProgress is set. They then make one tvComm call and switch the monitors off, mapping a
 * native return of 0 to success and anything else to failure. Parameter blocks are decoded by
 * fixed byte offsets into entity objects, and instances come only from LoadLibrary.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TVComm.Tools;
using System.IO;
using System.Drawing;
using CustomizeExtention;
using System.Windows.Forms;



namespace TVComm.TVII
{
    public class TVIIOper:TVOper
    {
        /// <summary> 输出口选择查询 </summary>
        public int SelectOutput=0;


        /// <summary> 禁止类的默认实例创建 </summary>
        private TVIIOper(string libraryPath):base(libraryPath)
        {            
        }

        /// <summary> 分析配置文件 </summary>
        /// <param name="path">配置文件路径</param>
        /// <returns>如果成功则返回FPGA头部信息、数据或其它</returns>
        public OperationResult AnalyzeFPGAFile(string path)
        {          
            // Fixed sizes: a 4-byte header that carries the board type and a 2560-byte data block,
            // both filled by the native routine.
            byte[] headerBuf = new byte[4];
            byte[] dataBuf = new byte[256 * 10];

            // Both analyzers pass 1 as the first argument and both creators pass 0; any non-zero
            // return becomes a bare failure with no data.
            if (tvComm.tools_FPGAFile(1,path, headerBuf, dataBuf) == 0)
            {
                // Interpretation of the two buffers is left entirely to SplitFPGAHeaderData, whose
                // result is returned unchanged.
                return SplitFPGAHeaderData(headerBuf, dataBuf);
            }
          else
            {
                return new OperationResult(false);
            }
            

        }


        /// <summary>
        /// 针对新的FPGA文件分析
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public OperationResult AnalyzeFPGAFile1(string path)
        {
            //分析结果
            OperationResult result = new OperationResult(true);

            byte[] headerBuf = new byte[4];
            byte[] dataBuf = new byte[256 * 10];

            // Same native read as AnalyzeFPGAFile; on failure nothing is decoded.
            if (tvComm.tools_FPGAFile(1, path, headerBuf, dataBuf) != 0)
            {
                return new OperationResult(false);
            }

            //FPGA ID
            FPGAID fpgaID = FPGAID.TVPlayer;

            if (headerBuf.Length != 4)
            {
                return new OperationResult(false);
            }

            if (dataBuf.Length != 256 * 10)
            {
                return new OperationResult(false);
            }

            // The header is rendered as space-separated upper-case hex and matched against the
            // bytes CreateFPGAFile writes, e.g. 16,17,30,31 becomes "10 11 1E 1F" and selects
            // TVPlayer. A header that matches no case keeps the TVPlayer default set above, so an
            // unknown file is not rejected here.
            switch (headerBuf.ToString(" ", NumStyle.HEX).ToUpper())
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
                case "60 61 6E 6F":
                    fpgaID = FPGAID.D202;
                    break;
            }

            // AppendData carries the detected board type.
            result.AppendData = fpgaID;

            //拆分数据
            int posi = 0;

            //备注信息
            string remark = Encoding.Default.GetString(dataBuf, posi, 128);

            // The first 128 bytes are the slot CreateFPGAFile(string...) fills with the creation
            // timestamp; zero padding is decoded too, so the string ends in NUL characters.
            posi += 128;
            result.AppendData1 = remark;

            // Everything from offset 128 to the end (2432 bytes) is the free text written by the
            // string overload, again with any zero padding kept as NUL characters.
            result.AppendData2 = Encoding.Default.GetString(dataBuf, posi, (dataBuf.Length - posi));
            return result;

        }

        /// <summary>
        /// Writes the counterpart of what AnalyzeFPGAFile1 reads: a 4-byte board-type header and a
        /// data block holding a timestamp followed by the caller's text.
        /// </summary>
        public OperationResult CreateFPGAFile(string path, FPGAID fpgaID, string header)
        {
            byte[] headerBuf = new byte[4];
            // Each ID maps to four bytes whose hex form is the pattern matched in
            // AnalyzeFPGAFile1, e.g. TVScanBoard gives 32,33,46,47 = "20 21 2E 2F". An ID not
            // listed keeps the four zero bytes allocated above.
            switch (fpgaID)
            {
                case FPGAID.TVPlayer:
                    headerBuf = new byte[] { 16, 17, 30, 31 };
                    break;
                case FPGAID.TVScanBoard:
                    headerBuf = new byte[] { 32, 33, 46, 47 };
                    break;
                case FPGAID.NVFrontDev:
                    headerBuf = new byte[] { 48, 49, 62, 63 };
                    break;
                case FPGAID.NVScanBoard:
                    headerBuf = new byte[] { 64, 65, 78, 79 };
                    break;
                case FPGAID.TVPlayerII:
                    headerBuf = new byte[] { 80, 81, 94, 95 };
                    break;
                case FPGAID.D202:
                    headerBuf = new byte[] { 96, 97, 110, 111 };
                    break;
            }
            // Freshly allocated, so every byte not written below stays zero.
            byte[] dataBuf = new byte[10 * 256];

            int startIndex = 0;
            // The timestamp text is 19 characters, so bytes 19–127 of its 128-byte slot remain
            // zero from the allocation.
            byte[] bytesTime = Encoding.Default.GetBytes(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            bytesTime.PadRight(128, 0);
            bytesTime.CopyTo(dataBuf, startIndex);

            // The caller's text starts right after the fixed 128-byte slot, the same offset
            // AnalyzeFPGAFile1 reads it from.
            startIndex += 128;

            Byte[] bytesRemark = Encoding.Default.GetBytes(header);
            // Text longer than 2432 encoded bytes does not fit the remaining space, and CopyTo
            // throws instead of truncating.
            bytesRemark.CopyTo(dataBuf, startIndex);

            // The result carries only success or failure, with no detail from the native call.
            if (tvComm.tools_FPGAFile(0, path, headerBuf, dataBuf) == 0)
            {
                return new OperationResult(true);
            }
            else
            {
                return new OperationResult(false);
            }




        }
        /// <summary> 创建配置文件 </summary>
        /// <param name="path">配置文件路径</param>
        /// <param name="header">配置文件头</param>
        /// <returns>返回创建成功待一切正常的操作后的结果</returns>
        public OperationResult CreateFPGAFile(string path, FPGAID fpgaID, FPGAHeader header)
        {
            byte[] headerBuf = new byte[4];
            // Uses the same ID-to-header bytes as the string overload; an ID not listed leaves
            // four zero bytes.
            switch (fpgaID)
            {
                case FPGAID.TVPlayer:
                    headerBuf = new byte[] { 16, 17, 30, 31 };
                    break;
                case FPGAID.TVScanBoard:
                    headerBuf = new byte[] { 32, 33, 46, 47 };
                    break;
                case FPGAID.NVFrontDev:
                    headerBuf = new byte[] { 48, 49, 62, 63 };
                    break;
                case FPGAID.NVScanBoard:
                    headerBuf = new byte[] { 64, 65, 78, 79 };
                    break;
                case FPGAID.TVPlayerII:
                    headerBuf = new byte[] { 80, 81, 94, 95 };
                    break;
            }



            // The data block comes from CombinationFPGAHeaderData applied to the FPGAHeader
            // object, not from the timestamp-plus-text layout of the other overload.
            if (tvComm.tools_FPGAFile(0, path, headerBuf, CombinationFPGAHeaderData(header)) == 0)
            {
                return new OperationResult(true);
            }
            else
            {
                return new OperationResult(false);
            }
        }

        /// <summary> 读取驱动IC的配置参数 </summary>
        /// <returns>如果操作成功,可将AppendData属性强制转换成FrontParameterForPlayer2类型.</returns>
        public OperationResult front_FrontPara()
        {

            //操作结果
            OperationResult operResult = null;

            if (isMonitorData)
            {
                // Every method in this class tags receive monitoring with
                // WinMsg.SetUnitBrightness, whatever the operation.
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }

            // GetFrontParameter switches monitoring on and off itself, so it is already off when
            // this call returns; the Off below still runs.
            FrontParameterForPlayer2 front = GetFrontParameter();
            if (front != null)
            {
                // On success AppendData holds the decoded FrontParameterForPlayer2; a null from
                // the reader becomes a failure.
                operResult = new OperationResult(true, front);
            }
            else
            {
                operResult = new OperationResult(false);
            }

            MonitorReciveDataOff();

            return operResult;
        }
        /// <summary> 读单元板校正控制信息</summary>
        /// <returns> 如果成功,行中为校正板行数,列中校正板列数</returns>
        public OperationResult Front_GetCorrectionData(ushort[] data, byte nrow, byte ncol, byte nModuleRowID, byte nModuleColID, byte nsection)
        {
            ushort row = 0, col = 0;

            OperationResult operResult = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            // row and col start at 0 and are filled by the native call through ref; they are
            // returned as the two data values only when the call returns 0.
            operResult = tvComm.Front_GetCorrectionData(data, nrow, ncol, nModuleRowID, nModuleColID, nsection, ref row, ref col) == 0 ? new OperationResult(true, row, col) : new OperationResult(false);
            MonitorReciveDataOff();
            return operResult;
        }
        /// <summary> 读取网络IP地址 </summary>
        /// <returns></returns>
        public OperationResult front_GetIP()
        {
            return null;
        }
        /// <summary> 设置分辨率</summary>
        /// <returns></returns>
        public OperationResult front_OutputResolution(OutputResolution resolution)
        {
            // Resolution goes through the 2D/3D setting call, always paired with
            // VideoMode.Display2D, target 0x101 and a trailing 0.
            if (tvComm.front_Set2D3D(0x101, VideoMode.Display2D, (byte)resolution, 0) != 0)
            {
                return new OperationResult(false);
            }
            return new OperationResult(true);
        }

        /// <summary> 设置单元板亮度拐点校正数据 </summary>
        /// <param name="data">校正系数数据</param>
        /// <param name="nrow">校正板校正数据行数</param>
        /// <param name="nModuleRowID">单元板行号</param>
        /// <param name="nModuleColID">单元板列号</param>
        /// <param name="nsection">拐点段数</param>
        /// <param name="percent1">整体亮度调节百分比</param>
        /// <param name="percent2">局部亮度调节百分比</param>
        /// <returns></returns>
        public OperationResult Front_SetCorrectionData2(ushort[] data, byte nrow, byte ncol, byte nModuleRowID, byte nModuleColID, byte nsection, ushort percent1, ushort percent2)
        {
            //操作结果
            OperationResult operResult = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }

            // percent1 and percent2 are forwarded unchanged, with no range check here.
            operResult = tvComm.Front_SetCorrectionData2(data, nrow, ncol, nModuleRowID, nModuleColID, nsection, percent1, percent2) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return operResult;
        }

        /// <param name="Data">所有模块的亮度等校正数据，按照单元、模块ID排列</param>
        public OperationResult Front_SetCorrectionDataAll(ushort[] Data)
        {
            
            OperationResult operResult = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            if (isMonitorProgress)
            {
                // Only this method and front_WriteFPGA start progress monitoring; the Off calls
                // below run whether or not either On ran.
                MonitorProgressOn(ProgressMsg.WriteFPGA);
            }
            // The whole array goes to the native side in a single call, so the progress monitor
            // spans the entire transfer.
            operResult = tvComm.Front_SetCorrectionDataAll(Data) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorProgressOff();
            MonitorReciveDataOff();
            return operResult;
        }

        /// <summary> 设置拐点个数</summary>
        /// <param name="value">拐点个数</param>
        /// <returns></returns>
        public OperationResult Front_SetCorrectionInflexion(byte value)
        {
            OperationResult operResult = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            operResult = tvComm.Front_SetCorrectionInflexion(value) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return operResult;
        }

        /// <summary> 校正开关设置</summary>
        public OperationResult Front_SetCorrectionONOFF(bool value)
        {
            OperationResult operResult = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            // The bool is sent as byte 1 for on and 0 for off.
            operResult = tvComm.Front_SetCorrectionONOFF((byte)(value ? 0x01 : 0x00)) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return operResult;
        }

        /// <summary> 校正点尺寸设置 </summary>
        public OperationResult Front_SetCorrectionSize(int offx, int offy, byte width, byte height)
        {
            OperationResult operResult = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            operResult = tvComm.Front_SetCorrectionSize(offx, offy, width, height) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return operResult;
        }

        /// <summary> 设置原点坐标 </summary>
        /// <param name="x">X轴坐标(最大 1920)</param>
        /// <param name="y">Y轴坐标(最大 678)</param>
        public OperationResult Front_SetOrigin(ushort addr, ushort x, ushort y, int output)
        {
            // output is recorded before the device call and kept even if that call fails; it is
            // not passed to front_SetOrigin.
            SelectOutput = output;
            OperationResult operResult = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            // x and y are forwarded unclamped; the maximums named in the summary are not enforced
            // here.
            operResult = tvComm.front_SetOrigin(addr, x, y) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return operResult;
        }
        /// <summary> 设置驱动IC的FPGA </summary>
        /// <returns>返回操作结果</returns>
        public OperationResult front_WriteFPGA(string file)
        {
            OperationResult operResult = null;

            // The existence check comes before any monitoring starts, so a missing file returns at
            // once, with "File not found" as data and no device call.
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
            // The path is wrapped in a StringBuilder for the native signature; the 0x101 target
            // and the 0 argument are fixed.
            operResult = tvComm.front_WriteFPGA(0x101, 0, new StringBuilder(file)) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorProgressOff();
            MonitorReciveDataOff();

            return operResult;
        }



        /// <summary> 获取驱动IC的配置参数 </summary>
        /// <returns>成功则返回FrontParameterForPlayer2实体类</returns>
        private FrontParameterForPlayer2 GetFrontParameter()
        {
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            //front返回的参数
            FrontParameterForPlayer2 secondFront = null;
            //成功从front中读取到了参数
            byte[] backValue = new byte[256];
            // The device fills a 256-byte buffer; only bytes 0–40 and 42 are decoded below.
            if (tvComm.front_GetParams(0x101, backValue) == 0)
            {
                // MAC comes from bytes 0–5 as two-digit upper-case hex joined by dashes; IP,
                // gateway and mask come from bytes 6–9, 10–13 and 14–17 as dotted decimal.
                secondFront = new FrontParameterForPlayer2()
                {
                    MAC = backValue[0].ToString("X2") + "-" + backValue[1].ToString("X2") + "-" + backValue[2].ToString("X2") + "-" + backValue[3].ToString("X2") + "-" + backValue[4].ToString("X2") + "-" + backValue[5].ToString("X2"),
                    IP = backValue[6] + "." + backValue[7] + "." + backValue[8] + "." + backValue[9],
                    GateWay = backValue[10] + "." + backValue[11] + "." + backValue[12] + "." + backValue[13],
                    Mask = backValue[14] + "." + backValue[15] + "." + backValue[16] + "." + backValue[17],


                };



                //视频切换原点坐标LVDS1
                byte[] talibyte = new Byte[2];
                // The first byte goes to index 1 and the second to index 0. On a little-endian
                // machine BitConverter treats index 0 as the low byte, so x1 = byte18*256 + byte19
                // as a signed 16-bit value, e.g. 0x01,0x2C gives 300 and 0xFF,0xFF gives -1.
                talibyte[1] = backValue[18];
                talibyte[0] = backValue[19];
                int x1 = BitConverter.ToInt16(talibyte, 0);
                // The assignments run in the opposite order to x1, but the result is the same
                // big-endian reading, here of bytes 20 and 21.
                talibyte[0] = backValue[21];
                talibyte[1] = backValue[20];
                int y1 = BitConverter.ToInt16(talibyte, 0);
                secondFront.OriginCoordinateLVDS1 = new Point(x1, y1);
                
                // Enum.Parse on a numeric string returns that value even when no named member has
                // it, so an unexpected byte does not throw here.
                secondFront.VideoMode = (VideoMode)Enum.Parse(typeof(VideoMode), backValue[22].ToString());
                if (secondFront.VideoMode == VideoMode.Display2D)
                {
                    // In 2D mode the two stored bytes are used directly as the input-source
                    // values.
                    secondFront.InputSource1 = (InputSource)Enum.Parse(typeof(InputSource), backValue[23].ToString());
                    secondFront.InputSource2 = (InputSource)Enum.Parse(typeof(InputSource), backValue[24].ToString());
                }
                else if (secondFront.VideoMode == VideoMode.Display3D)
                {
                    // In 3D mode each byte is raised by one before parsing, e.g. a stored 0
                    // becomes input-source value 1. Any other video mode leaves both inputs at
                    // their defaults.
                    int t = Convert.ToInt16(backValue[23]) + 1;
                    secondFront.InputSource1 = (InputSource)Enum.Parse(typeof(InputSource), t.ToString());
                    int t1 = Convert.ToInt16(backValue[24]) + 1;
                    secondFront.InputSource2 = (InputSource)Enum.Parse(typeof(InputSource), t1.ToString());
                }
                // Each remaining setting comes from one byte parsed by value; SignalStates is true
                // only when byte 31 is exactly 1.
                secondFront.Polarity = (Tools.Polarity)Enum.Parse(typeof(Polarity), backValue[25].ToString());
                secondFront.TestSignalMode = (Tools.TestSignalMode)Enum.Parse(typeof(TestSignalMode), backValue[26].ToString());
                secondFront.ScanMode = (Tools.ScanMode)Enum.Parse(typeof(ScanMode), backValue[27].ToString());
                secondFront.SyncModeFor3D = (Tools.SyncFor3D)Enum.Parse(typeof(SyncFor3D), backValue[28].ToString());
                secondFront.TTLRS232 = (Tools.TTLRS232)Enum.Parse(typeof(TTLRS232), backValue[29].ToString());
                secondFront.VideoDebugLVDS1 = (Tools.VideoDebug)Enum.Parse(typeof(VideoDebug), backValue[30].ToString());
                secondFront.SignalStates = (backValue[31] == 0x01);
                // The two delays are big-endian signed 16-bit values from bytes 32–33 and 34–35,
                // stored as decimal strings.
                talibyte[1] = backValue[32];
                talibyte[0] = backValue[33];
                secondFront.VideoCtrSignalDelay = BitConverter.ToInt16(talibyte, 0).ToString();
                talibyte[0] = backValue[35];
                talibyte[1] = backValue[34];
                secondFront.VideoSignalDelay = BitConverter.ToInt16(talibyte, 0).ToString();
                //视频切换原点坐标LVDS2
                secondFront.OriginCoordinateLVDS2 = new Point((backValue[36] << 8 | backValue[37]), (backValue[38] << 8 | backValue[39]));
                // The LVDS2 origin above is built with shifts on ints, so its coordinates stay
                // unsigned (0–65535), unlike the signed LVDS1 values.
                secondFront.VideoDebugLVDS2 = (Tools.VideoDebug)Enum.Parse(typeof(VideoDebug), backValue[40].ToString());
                //拐点
                secondFront.Inflexion = backValue[42];
            }
            // Monitoring is switched off whether or not the read succeeded; a failed read returns
            // null.
            MonitorReciveDataOff();
            return secondFront;
        }
        /// <summary> 获取显示屏的参数 </summary>
        /// <returns>成功则返回TVParameter实体类</returns>
        private TVComm.Tools.TVParameter GetTVParameter()
        {
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            TVComm.Tools.TVParameter tvParameter = null;

            //成功从front中读取到了参数
            byte[] backValue = new byte[128];
            // Same native read and target as GetFrontParameter, but with a 128-byte buffer and a
            // different field layout covering bytes 0–56.
            if (tvComm.front_GetParams(0x101, backValue) == 0)
            {
                tvParameter = new Tools.TVParameter();

                // Single-byte fields hold 0–255 unsigned.
                tvParameter.UnitPhysicalColumn = backValue[0];//单元板
                tvParameter.UnitPhysicalRow = backValue[1];
                tvParameter.ModulePhysicalColumn = backValue[2];//模组
                tvParameter.ModulePhysicalRow = backValue[3];

                tvParameter.RedCurrent = backValue[4];//红绿蓝电流
                tvParameter.BlueCurrent = backValue[5];
                tvParameter.GreenCurrent = backValue[6];

                // Brightness values are big-endian 16-bit, e.g. bytes 0x03,0xE8 give 1000; the
                // colour order on the wire is red, blue, green.
                tvParameter.RedBrightness = backValue[7] << 8 | backValue[8];//红绿蓝亮度
                tvParameter.BlueBrightness = backValue[9] << 8 | backValue[10];
                tvParameter.GreenBrightness = backValue[11] << 8 | backValue[12];


                tvParameter.CorrectionModeColor = backValue[15];

                tvParameter.PumpingPointMode = backValue[16].ToString();//那点模式
                tvParameter.WorkMode = backValue[17].ToString();//工作
                tvParameter.ZoomMode = backValue[18].ToString();//放大模式

                tvParameter.SinglePoint = backValue[13].ToString();//单点测试

                tvParameter.TestLineMode = backValue[19].ToString();//测试线模式

                tvParameter.AdjustBy3D = backValue[56].ToString();//3d校正
                tvParameter.AdjustBy2D = backValue[55].ToString();//2d校正

                // For these coordinate pairs Y comes from the lower pair of offsets and X from the
                // next pair, e.g. zoom start Y from bytes 21–22 and X from 23–24.
                tvParameter.UnitZoomModeStartLeftTopX = backValue[23] << 8 | backValue[24];
                tvParameter.UnitZoomModeStartLeftTopY = backValue[21] << 8 | backValue[22];

                tvParameter.UnitNoZoomModeStartLeftTopX = backValue[31] << 8 | backValue[32];  //无放大模式 原 始左上 单元 水平 位置
                tvParameter.UnitNoZoomModeStartLeftTopY = backValue[29] << 8 | backValue[30];
                // The same Y-before-X order holds here: Y from bytes 37–38, X from 39–40.
                tvParameter.SendToFPGAUnitZoomSizeY = backValue[37] << 8 | backValue[38];   //传送到FPGA的 放大模式 单元图像Y方向尺寸
                tvParameter.SendToFPGAUnitZoomSizeX = backValue[39] << 8 | backValue[40];

                tvParameter.NoZoomRightBottomX = backValue[43] << 8 | backValue[44];
                tvParameter.NoZoomRightBottomY = backValue[41] << 8 | backValue[42];
                tvParameter.ZoomRightBottomX = backValue[47] << 8 | backValue[48];
                tvParameter.ZoomRightBottomY = backValue[45] << 8 | backValue[46];
                tvParameter.CalculatZoomAddrUnitSizeCmdX = backValue[51] << 8 | backValue[52];
                tvParameter.CalculatZoomAddrUnitSizeCmdY = backValue[49] << 8 | backValue[50];


                //UnitAddrX_FromFPGA   FPGA送来的单元地址X  UnitAddrY_FromFPGA    FPGA送来的单元地址Y

                tvParameter.UnitAddrXFromFPGA = backValue[53].ToString();
                // Both unit addresses are kept as decimal strings of single bytes 53 and 54.
                tvParameter.UnitAddrYFromFPGA = backValue[54].ToString();
            }
            MonitorReciveDataOff();
            return tvParameter;
        }

        #region 加载库
        /// <summary> 加载所需的库文件,并返回TVIIOper实例 </summary>
        /// <returns>返回TVIIOper实例</returns>
        public static TVIIOper LoadLibrary(string libraryPath)
        {

            return new TVIIOper(libraryPath);
        }
        #endregion


        /// <summary>
        /// Same wrapper shape as front_FrontPara, but around GetTVParameter; on success AppendData
        /// holds the TVParameter.
        /// </summary>
        public OperationResult TV_ReadParams()
        {
            //操作结果
            OperationResult operResult = null;

            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            TVComm.Tools.TVParameter tvParameter = GetTVParameter();
            if (tvParameter != null)
            {
                operResult = new OperationResult(true, tvParameter);
            }
            else
            {
                operResult = new OperationResult(false);
            }

            MonitorReciveDataOff();

            return operResult;
        }

        public OperationResult tv2_frontCorrectionONOFF(ushort addr, ushort val)
        {
            OperationResult operResult = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            // val is cast to short, so values above 32767 wrap in the default unchecked context,
            // e.g. 40000 is sent as -25536 with the same bit pattern.
            operResult = tvComm.TV2_FrontCorrectionONOFF(addr, (short)val) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return operResult;
        }
        public OperationResult TV2_WriteCorrectionData(ushort addr, string datafile, ProgressCallBack func)
        {
            OperationResult operResult = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            // func goes to the native call as its progress callback; this wrapper never invokes it
            // itself.
            operResult = tvComm.TV2_WriteCorrectionData(addr, datafile, func) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return operResult;
        }
        public OperationResult TV2_ReadCorrectionData(ushort addr, int width, int height, string datafile, ProgressCallBack func)
        {
            OperationResult operResult = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            // width, height and the target file path are forwarded unchanged to the native read.
            operResult = tvComm.TV2_ReadCorrectionData(addr, width, height, datafile, func) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return operResult;
        }

        public OperationResult tv2_board_WriteCabinetCD(string szfile, ProgressCallBack func)
        {
            OperationResult operResult = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            // Unlike front_WriteFPGA, no file-existence check is made before the native call.
            operResult = tvComm.tv2_board_WriteCabinetCD(szfile, func) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return operResult;
        }
    }

}

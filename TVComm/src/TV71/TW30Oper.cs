/*
 * Wraps a TW30Communication instance bound to a native library, so callers get bool or
 * OperationResult returns instead of raw native codes. The constructor checks the library file,
 * loads it and runs SysInitial, turning each failure into an Exception whose message names the
 * stage that failed. OpenNetwork or OpenSerialport returns a device handle in AppendData, and
 * nearly every later method takes that handle plus a board or module address. Most wrappers treat
 * a native return of 0 as success and anything else as failure, and they cast int addresses to
 * ushort before the call. Dispose calls SysRelease on the shared TWComm.
 */
using System;
using System.Text.RegularExpressions;
using System.IO;

using TVComm.Tools;


namespace TVComm.TV71
{
    /// <summary>
    /// 针对整套的FrontPlayer归纳
    /// </summary>
    public class TW30Oper : IDisposable
    {

        /// <summary>
        /// Single native channel that every method uses. It is assigned once in the constructor and
        /// used afterwards without null checks, so every method needs a successfully constructed
        /// object.
        /// </summary>
        internal TW30Communication TWComm;




        #region 初始化
        /// <summary>
        /// The steps run in order: file check, then load, then SysInitial. Each step throws its own
        /// prefixed exception, so the message shows which stage failed.
        /// </summary>
        internal TW30Oper(string libraryPath)
        {

            // Checking first gives a clear message that includes the path, instead of whatever the
            // native load would raise for a missing file.
            if (!System.IO.File.Exists(libraryPath))
            {
                throw new Exception(string.Format("文件不存在:{0}", libraryPath));
            }

            try
            {
                // TWComm is assigned only if this call succeeds. Otherwise the constructor throws,
                // so callers never receive an instance with a null TWComm.
                TWComm = new TW30Communication(libraryPath);
            }
            catch (Exception ex)
            {
                // Only ex.Message is carried into the new exception. The original exception's type
                // and stack trace are not attached as an inner exception.
                throw new Exception("加载动态库失败:" + ex.Message);
            }

            try
            {
                // The bool returned by Initial is discarded here. Only an exception thrown by
                // SysInitial aborts construction, so a false result still yields a constructed
                // object.
                this.Initial();
            }
            catch (Exception ex)
            {
                throw new Exception("动态库初始化失败:" + ex.Message);
            }
        }



        /// <summary>
        /// 返回对象
        /// </summary>
        public static TW30Oper LoadLibrary(string libraryPath)
        {
            // The constructor is internal, so this is the only way code outside this assembly can
            // create an instance. The constructor's exceptions pass through unchanged.
            return new TW30Oper(libraryPath);
        }




        /// <summary>
        /// Returns SysInitial's result unchanged. The constructor shows how that result is used.
        /// </summary>
        private bool Initial()
        {
            bool result = TWComm.SysInitial() == true ? true : false;
            return result;
        }


        #endregion

        #region 释放资源
        public void Dispose()
        {
            // Releases only through SysRelease. Handles from OpenNetwork or OpenSerialport are not
            // passed to CloseDev here, and no flag stops a second call.
            TWComm.SysRelease();
        }
        #endregion

        #region 通信接口
        /// <summary>
        /// 连接网口(TW305)
        /// </summary>
        /// <param name="ip">IP地址</param>
        /// <param name="localport">本机端口</param>
        /// <param name="remoteport">目标端口</param>
        /// <returns>返回TRUE时，AppendData属性为链接的Device值，在后面方法中使用</returns>
        public OperationResult OpenNetwork(string ip, int localport, int remoteport)
        {
            // IsMatch looks for a dotted quad of values 0 to 255 within the string. If none is
            // found, the method returns Status false with -1 before any native call.
            string pattern = @"((?:(?:25[0-5]|2[0-4]\d|((1\d{2})|([1-9]?\d)))\.){3}(?:25[0-5]|2[0-4]\d|((1\d{2})|([1-9]?\d))))";
            Regex objRegExp = new Regex(pattern);
            if (!objRegExp.IsMatch(ip))
            {
                return new OperationResult(false, -1);
            }
            // Opens in mode 1 with the local port, remote port and address. OpenSerialport uses
            // mode 0 and puts the baud rate in the last argument, which is 0 here.
            int device = this.TWComm.SysOpenDev(1, localport, remoteport, ip, 0x00);
            // A native open failure returns Status false, with -1 as the device.
            if (device == -1)
            {
                return new OperationResult(false, -1);
            }
            // Every newly opened handle gets default pacing: packet delay 30 and send wait 50.
            // Callers can change both later through SysPacketDelay and SysSendWait.
            this.TWComm.SysPacketDelay(device, 30);
            this.TWComm.SysSendWait(device, 50);
            return new OperationResult(true, device);
        }

        /// <summary>
        /// 打开串口(TW306/TW307)
        /// </summary>
        /// <param name="com">串口号</param>
        /// <param name="baudrate">波特率</param>
        /// <returns>返回TRUE时，AppendData属性为链接的Device值，在后面方法中使用</returns>
        public OperationResult OpenSerialport(string com, int baudrate)
        {
            // A null or empty port name fails before parsing, with Status false and -1 in
            // AppendData like the other failure returns.
            if (string.IsNullOrEmpty(com))
                return new OperationResult(false, -1);
            int portNum = 0;
            // The string is lowered before "com" is removed, so "COM3", "com3" and "3" all give
            // portNum 3. "COMx" fails TryParse and returns Status false with -1.
            if (!int.TryParse(com.ToLower().Replace("com", ""), out portNum))
            {
                return new OperationResult(false, -1);
            }
            // Mode 0 takes the serial path. The remote port is 0, the address is empty and the
            // baud rate goes in the last argument.
            int device = this.TWComm.SysOpenDev(0, portNum, 0, "", baudrate);
            // Same convention as OpenNetwork: Status false with -1 in AppendData means the open
            // failed.
            if (device == -1)
            {
                return new OperationResult(false, -1);
            }
            // Uses the same defaults as OpenNetwork, so handles from both transports start with
            // identical pacing.
            this.TWComm.SysPacketDelay(device, 30);
            this.TWComm.SysSendWait(device, 50);
            return new OperationResult(true, device);
        }



        /// <summary>
        /// 关闭通道
        /// </summary>
        public void CloseDev(int device) { TWComm.SysCloseDev(device); }

        /// <summary>
        /// 停止通道
        /// </summary>
        public void SysStop(int device) { TWComm.SysStop(device); }

        #endregion

        #region 设置参数
        /// <summary>
        /// 实时监控
        /// </summary>
        public void SysMonitor(int device, MonitorCallBackByDevice func) { TWComm.SysMonitor(device, func); }
        /// <summary>
        /// 包延时
        /// </summary>
        public void SysPacketDelay(int device, int delay) { TWComm.SysPacketDelay(device, delay); }
        /// <summary>
        /// 发包延时
        /// </summary>
        public void SysSendWait(int device, int delay) { TWComm.SysSendWait(device, delay); }
        /// <summary>
        /// 校正文件合并
        /// </summary>
        public bool SysCorrectionFileMerge(byte rows, byte col, byte modulePixelWidth, byte modulePixelHeight, byte[] defaultV, string file, string outputFile)
        {
            // A native 0 means success, and any other code collapses to false. Callers of this and
            // the bool wrappers below never see the specific native error code.
            if (TWComm.SysCorrectionFileMerge(rows, col, modulePixelWidth, modulePixelHeight, defaultV, file, outputFile) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 校正文件拆分
        /// </summary>
        public bool SysCorrectionFileDivide(int rows, int cols, int cabinetWidth, int cabinetHeight, string srcFile, string targetFolder)
        {
            // Forwards to the native SysCorrectionFileDevice entry point with arguments unchanged.
            // The method name here differs from that entry point.
            if (TWComm.SysCorrectionFileDevice(rows, cols, cabinetWidth, cabinetHeight, srcFile, targetFolder) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 协议选择
        /// </summary>
        public void SysSelectProtocol(int device, int nType) { TWComm.SysSelectProtocol(device, nType); }

        /// <summary>
        /// 写日志
        /// </summary>
        public void SysWriteLog(bool bON) { TWComm.SysWriteLog(bON); }


        /// <summary>
        /// 打开关闭IC前校正
        /// </summary>
        public bool SetCorrectionOnOff(int device, int addrMb, int val)
        {
            // The cast to ushort wraps out-of-range values without an error: 65536 becomes 0 and
            // -1 becomes 65535. Callers must keep addrMb within 0 to 65535.
            if (TWComm.SetCorrectionOnOff(device, (ushort)addrMb, val) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 写IC前校正
        /// </summary>
        public bool WriteCorrectionData(int device, int addrMb, string dataFile, ProgressCallBackByDevice func)
        {
            if (TWComm.WriteCorrectionData(device, (ushort)addrMb, dataFile, func) != 0)
                return false;
            return true;
        }


        /// <summary>
        /// 读取IC前校正参数
        /// </summary>
        public bool ReadCorrectionData(int device, int addrMB, int width, int height, string dataFile, ProgressCallBackByDevice func)
        {
            if (TWComm.ReadCorrectionData(device, (ushort)addrMB, width, height, dataFile, func) != 0)
                return false;
            return true;
        }


        /// <summary>
        /// 设置单元原点
        /// </summary>
        public bool SetUnitOriginPos(int device, int addrMb, int x, int y)
        {
            if (TWComm.SetUnitOriginPos(device, (ushort)addrMb, x, y) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 读取版本
        /// </summary>
        public OperationResult GetVersion(int device, int addrMb)
        {
            // Uses a fixed 4-byte receive buffer. On success the buffer is returned in AppendData;
            // on failure AppendData stays null.
            byte[] data = new byte[4];
            if (TWComm.GetVersion(device, (ushort)addrMb, data) != 0)
                return new OperationResult(false);
            return new OperationResult(true, data);
        }

        /// <summary>
        /// 通用命令设置FPGA
        /// </summary>
        public bool SetDisplayMode(int device, int addrMb, byte val)
        {
            if (TWComm.SetDisplayMode(device, (ushort)addrMb, val) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 点测试
        /// </summary>
        public bool SetTestColor(int device, int addrMb, byte val)
        {
            if (TWComm.SetTestColor(device, (ushort)addrMb, val) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 测试输出开关
        /// </summary>
        public bool SetOutputOnOff(int device, int addrMb, byte value)
        {
            if (TWComm.SetOutputOnOff(device, (ushort)addrMb, value) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 升级FPGA
        /// </summary>
        public bool WriteFPGA(int device, int addrMb, byte section, string file, ProgressCallBackByDevice func)
        {
            if (TWComm.WriteFPGA(device, (ushort)addrMb, section, file, func) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 读取参数
        /// </summary>
        public OperationResult GetParams(int device, int addrMb)
        {
            // A fixed 512-byte buffer is handed to the native call. On success the whole buffer is
            // returned in AppendData, however much of it was filled.
            byte[] data = new byte[512];
            int result = TWComm.GetParams(device, (ushort)addrMb, data);
            if (result != 0)
                return new OperationResult(false);
            return new OperationResult(true, data);
        }

        /// <summary>
        /// 设置灯板亮度
        /// </summary>
        public bool SetUnitBrightness(int device, int addrMb, int r, int g, int b)
        {
            if (TWComm.SetUnitBrightness(device, (ushort)addrMb, r, g, b) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 读分辨率
        /// </summary>
        public OperationResult GetResolution(int device, int addrMb)
        {
            // Receives three ints. The array is returned as AppendData on success, and a null
            // AppendData signals failure.
            int[] data = new int[3];
            int result = TWComm.GetResolution(device, (ushort)addrMb, data);
            if (result != 0)
                return new OperationResult(false);
            return new OperationResult(true, data);
        }

        /// <summary>
        /// 写GAMMA值
        /// </summary>
        public bool WriteGamma(int devie, int addrMb, byte color, float gamma)
        {
            // Sends one float gamma value for the given color byte. WriteGammaEx below sends a
            // caller-built byte table with its length instead.
            if (TWComm.WriteGamma(devie, (ushort)addrMb, color, gamma) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 写GAMMA值
        /// </summary>
        public bool WriteGammaEx(int device, int addrMb, byte color, byte[] gamma, int len)
        {
            if (TWComm.WriteGammaEx(device, (ushort)addrMb, color, gamma, len) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 升级MCU
        /// </summary>
        public bool UpdateMCU(int device, int addr, string file, ProgressCallBackByDevice func)
        {
            // Unlike most wrappers, addr is passed through as an int without the ushort cast.
            if (TWComm.UpdateMcu(device, addr, file, func) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 输入口选择
        /// </summary>
        public bool InputPortSelect(int device, int addrMb, int val)
        {
            if (TWComm.InputPortSelect(device, (ushort)addrMb, val) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 设置IP地址
        /// </summary>
        public bool SetIP(int device, int addrMb, string ip, string mac)
        {
            if (TWComm.SetIP(device, (ushort)addrMb, ip, mac) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 设置网关地址
        /// </summary>
        public bool SetGateway(int device, int addrMb, string gateway)
        {
            if (TWComm.SetGateway(device, (ushort)addrMb, gateway) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 设置子网掩码
        /// </summary>
        public bool SetMask(int device, int addrMb, string mask)
        {
            if (TWComm.SetMask(device, (ushort)addrMb, mask) != 0)
                return false;
            return true;
        }


        /// <summary>
        /// 设置Gamma标记
        /// </summary>
        public bool SetGammaTag(int device, int addrMb, byte val)
        {
            if (TWComm.SetGammaTag(device, (ushort)addrMb, val) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 读取Gamma值限制
        /// </summary>
        public bool GetGammaTag(int device, int addrMb, byte[] val)
        {
            // The caller owns and sizes val, the native call fills it, and only the success flag
            // comes back. ReadTemperature and GetStatus follow the same pattern.
            if (TWComm.GetGammaTag(device, (ushort)addrMb, val) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 读取温度
        /// </summary>
        public bool ReadTemperature(int device, int addrMb, int[] val)
        {
            if (TWComm.ReadTemperature(device, (ushort)addrMb, val) != 0)
                return false;
            return true;
        }
        
        /// <summary>
        /// 分配地址
        /// </summary>
        public bool AssignAddr(int device, int nMode, ushort startAddr)
        {
            // startAddr already arrives as a ushort, so no cast happens here. nMode is passed
            // through as given.
            int result = TWComm.AssignAddr(device, nMode, startAddr);
            if (result != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 打开级连
        /// </summary>
        public bool SetCascadeONOFF(int device, ushort addrMB, int val)
        {
            int result = TWComm.SetCascadeONOFF(device, addrMB, val);
            if (result != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 级连速度
        /// </summary>
        public bool SetCascadeSpeed(int device, ushort addrMB, int val)
        {
            if (TWComm.SetCascadeSpeed(device, addrMB, val) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 重置主板地址
        /// </summary>
        public bool ResetAddress(int device)
        {
            // Takes only the device handle, with no board address.
            if (TWComm.ResetAddress(device) != 0)
                return false;
            return true;
        }


        /// <summary>
        /// 切换双FPGA板段
        /// </summary>
        public bool ChangeFPGASection(int devcie, ushort addrMB, int val)
        {
            // val is narrowed to byte, so 256 becomes 0 and 257 becomes 1.
            if (TWComm.ChangeFPGASection(devcie, addrMB, (byte)val) != 0)
                return false;
            return true;
        }


        /// <summary>
        /// 读取IC前校正参数
        /// </summary>
        /// <param name="addrMB">物理地址</param>
        /// <param name="nRow">行号(从0开始)</param>
        /// <param name="width">一行长度(主板数目)</param>
        /// <param name="height">模块高</param>
        /// <returns>返回数据</returns>
        public OperationResult ReadOneRowCorrectionData(int device, ushort addrMB, int nRow, int width, int height, ProgressCallBackByDevice func)
        {
            // Allocates 18 bytes per board in the row: width 4 gives 72 bytes and width 0 gives an
            // empty array. A negative width throws OverflowException at allocation.
            byte[] data = new byte[width * 18];
            int result = TWComm.ReadOneRowCorrectionData(device, addrMB, nRow, width, height, data, func);
            if (result != 0)
                return new OperationResult(false);
            return new OperationResult(true, data);
        }

        /// <summary>
        /// 写单行IC前校正数据
        /// </summary>
        public bool WriteOneRowCorrectionData(int device, ushort addrMB, int nRow, int width, int height, byte[] data, ProgressCallBackByDevice func)
        {
            // Copies exactly width*18 bytes from data into a fresh array; with width 2 the first
            // 36 bytes are sent and any extra bytes are ignored. data must hold at least that many
            // bytes, or the loop throws IndexOutOfRangeException; a null data throws
            // NullReferenceException.
            byte[] row = new byte[width * 18];
            for (int i = 0; i < width * 18; i++)
            {
                row[i] = data[i];
            }
            if (TWComm.WriteOneRowCorrectionData(device, addrMB, nRow, width, height, row, func) != 0)
                return false;
            return true;
        }


        /// <summary>
        /// 主板复位
        /// </summary>
        public bool MBReset(int device, ushort addrMB)
        {
            if (TWComm.MBReset(device, addrMB) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 读取状态
        /// </summary>
        public bool GetStatus(int device, ushort addrMB, byte[] data, int len)
        {
            if (TWComm.GetStatus(device, addrMB, data, len) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 单色显示
        /// </summary>
        public bool SetColorRegion(int device, ushort addrMB, ushort[] data, int len)
        {
            // len is forwarded next to data without being compared with data.Length.
            if (TWComm.SetColorRegion(device, addrMB, data, len) != 0)
                return false;
            return true;
        }


        /// <summary>
        /// 显示区域发生变化
        /// </summary>
        public bool SetUnitSize(int device, ushort addrMB, ushort moduleWidth, ushort moduleHeight, ushort cabinetWidth, ushort cabinetHeight)
        {
            if (TWComm.SetUnitSize(device, addrMB, moduleWidth, moduleHeight, cabinetWidth, cabinetHeight) != 0)
                return false;
            return true;
        }


        /// <summary>
        /// 读FPGA数据到本地
        /// </summary>
        public bool ReadFPGA(int device, ushort addrMB, byte section, string file, uint dwLen, ProgressCallBackByDevice func)
        {
            if (TWComm.ReadFPGA(device, addrMB, section, file, dwLen, func) != 0)
                return false;
            return true;
        }


        /// <summary>
        /// 对MBBuffer置位，使50/60HZ可以生效
        /// </summary>
        public bool Set5060Hz(int device, ushort addrMB, byte mode)
        {
            if (TWComm.Set5060Hz(device, addrMB, mode) != 0)
                return false;
            return true;
        }


        /// <summary>
        /// 打开关闭所有主板的控制电源
        /// </summary>
        public bool SetPowerOnOff(int device, ushort addrMB, int val)
        {
            if (TWComm.SetPowerOnOff(device, addrMB, val) != 0)
                return false;
            return true;
        }



        #endregion

        #region H2 模块
        /// <summary>
        /// 模块，测试模式
        /// </summary>
        public bool ModuleSetTestMode(int device, int addrMb, int addrModule, int mode, int val)
        {
            // Module methods take both a board address and a module address. Each is cast to
            // ushort with the same wrap-around as addrMb.
            if (TWComm.ModuleSetTestMode(device, (ushort)addrMb, (ushort)addrModule, mode, val) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 模块写FPGA
        /// </summary>
        public bool ModuleWriteFpga(int device, int addrMb, int addrModule, byte section, string file, ProgressCallBackByDevice func)
        {
            // section and the file path are forwarded unchanged. The callback receives whatever
            // progress the native call reports.
            if (TWComm.ModuleWriteFpga(device, (ushort)addrMb, (ushort)addrModule, section, file, func) != 0)
                return false;
            return true;
        }


        /// <summary>
        /// 从模块拷贝模组参数数据到CD（模块）
        /// 将模块的数据拷贝到CD中
        /// </summary>
        public bool ModuleReadCorrectionFromModule(int device, int addrMb, int addrModule)
        {
            if (TWComm.ModuleReadCorrectionFromModule(device, (ushort)addrMb, (ushort)addrModule) != 0)
                return false;
            return true;
        }

        /// <summary>
        ///  为条屏控制器模块选择3D输入模式(1――RGB723，2――DDR，3――3D  )
        /// </summary>
        public bool Module3DMode(int device, int addrMb, int addrModule, byte val)
        {
            if (TWComm.Module3DMode(device, (ushort)addrMb, (ushort)addrModule, val) != 0)
                return false;
            return true;
        }


        public bool Module5060Hz(int device, int addrMb, int addrModule, byte val)
        {
            if (TWComm.Module5060Hz(device, (ushort)addrMb, (ushort)addrModule, val) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 为条屏控制器模块配置灯板电流
        /// </summary>
        public bool ModuleSetCurrent(int device, int addrMb, int addrModule, int r, int g, int b)
        {
            if (TWComm.ModuleSetCurrent(device, (ushort)addrMb, (ushort)addrModule, r, g, b) != 0)
                return false;
            return true;
        }


        /// <summary>
        ///  控制驱动驱动开关/控制RAM电源开关
        /// </summary>
        public bool ModuleSetPowerOnOff(int device, int addrMb, int addrModule, byte dcTurnOn, byte ramTurnOn)
        {
            if (TWComm.ModuleSetPowerOnOff(device, (ushort)addrMb, (ushort)addrModule, dcTurnOn, ramTurnOn) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 设定消隐模式时间调节消隐时间长度.
        /// </summary>
        public bool ModuleSetBlackTime(int device, int addrMb, int addrModule, ushort val, byte mode)
        {
            if (TWComm.ModuleSetBlackTime(device, (ushort)addrMb, (ushort)addrModule, val, mode) != 0)
                return false;
            return true;
        }

        /// <summary>
        ///  设定消隐模式时间调节消隐时间长度.
        /// </summary>
        public bool ModuleSetHBlank(int device, int addrMb, int addrModule, ushort val, byte mode)
        {
            if (TWComm.ModuleSetHBlank(device, (ushort)addrMb, (ushort)addrModule, val, mode) != 0)
                return false;
            return true;
        }



        /// <summary>
        /// 从模块读CD到文件(模块)
        /// </summary>
        /// <param name="file">存储文件的路径</param>
        /// <param name="func">读取到过程中调用的操作类</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool ModuleReadCDtoFile(int device, int addrMb, int addrModule, int width, int height, int pageSize, string file, ProgressCallBackByDevice func)
        {

            // width, height and pageSize pass unchanged to the native read, which stores its data
            // at the given file path.
            if (TWComm.ModuleReadCDtoFile(device, (ushort)addrMb, (ushort)addrModule, width, height, pageSize, file, func) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 写文件CD到Module(模块)
        /// </summary>
        public bool ModuleWriteCDFromFile(int device, int addrMb, int addrModule, int width, int height, int pageSize, string file, ProgressCallBackByDevice func)
        {

            if (TWComm.ModuleWriteCDFromFile(device, (ushort)addrMb, (ushort)addrModule, width, height, pageSize, file, func) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 从模块读CD到文件（模块）
        /// </summary>
        public bool ModuleReadCDFromModuleAll(int device, int addrMb, ProgressCallBackByDevice func)
        {

            if (TWComm.ModuleReadCDFromModuleAll(device, (ushort)addrMb, func) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 写文件CD到Module(模块)
        /// </summary>
        public bool ModuleWriteCDAll(int device, int addrMb, int numWidth, int numHeight, int width, int height, int pageSize, string file, ProgressCallBackByDevice func)
        {

            if (TWComm.ModuleWriteCDAll(device, (ushort)addrMb, numWidth, numHeight, width, height, pageSize, file, func) != 0)
                return false;
            return true;
        }


        /// <summary>
        /// 模块SN
        /// </summary>
        public bool ModuleSerialNumber(int device, int addrMb, int addrModule, bool write, byte[] data, int len)
        {

            if (TWComm.ModuleSerialNumber(device, (ushort)addrMb, (ushort)addrModule, write, data, len) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 将Cabinet文件烧入Module
        /// </summary>
        public bool ModuleWriteCabinateCD(int device, int addrMb, string file, ProgressCallBackByDevice func)
        {
            if (TWComm.ModuleWriteCabinateCD(device, (ushort)addrMb, file, func) != 0)
                return false;
            return true;
        }



        /// <summary>
        /// 连接ST7265
        /// </summary>
        public bool Module_SPIConnect(int device, int addrMB, int addrModule, byte pos, bool bConnect)
        {
            if (TWComm.Module_SPIConnect(device, (ushort)addrMB, (ushort)addrModule, pos, bConnect) != 0)
                return false;
            return true;
        }



        /// <summary>
        /// 从ST7262( flash) 的  addrSPI地址，读 readLen字节。系统配置连接后可用，否则返回失败
        /// </summary>
        public bool Module_ReadBoardFlash(int device, int addrMB, int addrModule, uint flashAddr, byte[] target, int readLen, int offset, bool bSPIControl)
        {
            // readLen and offset are forwarded without being checked against target.Length.
            if (TWComm.Module_ReadBoardFlash(device, (ushort)addrMB, (ushort)addrModule, flashAddr, target, readLen, offset, bSPIControl) != 0)
                return false;
            return true;
        }

        /***
     *     如果 bSPIConnected = true,系统配置通过SPI接口控制ST7262 FLASH， 写之前必须通过Module_SPIConnect（）连接；否则，系统配置不通过SPI接口控制，不需要连接
     *				ST7262 FLASH		：一个page是256字节， 256个page是一个sector；一共64个sector，bSecotrErase每写一个sector前， 先擦除这个sector。
	 *				
	 *		
     *		函数输入：  addrFlash为地址,  必须是0x100的整数倍， nLEN为写入字节型数据的数量，当nLEN　不是256的倍数时， 只将最后一个page前面的部分写入Flash. 如果同时bSectorErase==true,则写之前先擦一遍flasn , 否则，直接写入Flash
     *	*/
        public bool Module_WriteBoardFlash(int device, int addrMB, int addrModule, uint flashAddr, byte[] data, int offset, bool bSPIControl)
        {
            if (TWComm.Module_WriteBoardFlash(device, (ushort)addrMB, (ushort)addrModule, flashAddr, data, offset, bSPIControl) != 0)
                return false;
            return true;
        }


        /// <summary>
        /// 写FLASH文件寄存器
        /// </summary>
        public bool Module_WriteRegister(int device, int addrMB, int addrModule, byte regAddr, ushort val)
        {
            if (TWComm.Module_WriteRegister(device, (ushort)addrMB, (ushort)addrModule, regAddr, val) != 0)
                return false;
            return true;
        }
        /*****
         * @brief:	模块读FPGA
         * @param:	addrMB 主板地址
         * @param:	addrModule 模块地址
         * @param:	section FPGA程序段 0=代码 1=ROM
         * @param:	szfile  上传数据文件,如果为NULL返回失败
         * @return:	成功返回true, 失败返回false
         */
        public bool Module_ReadFPGA(int device, ushort addrMB, ushort addrModule, byte section, ushort startID, ushort endID, string szfile, ProgressCallBackByDevice func)
        {
            // startID and endID pass unchanged. This wrapper does not itself check whether szfile
            // is null.
            if (TWComm.Module_ReadFPGA(device, addrMB, addrModule, section, startID, endID, szfile, func) != 0)
                return false;
            return true;
        }


        /***
         * @brief:	得到FPGA的版本	
         * @param:	目标设备
         * @param:	addrMB	主版地址
         * @param:	addrModule 模块地址
         * @param:	val		用于接收数据
         * @param:	len		用于接收的最大长度
         * @return:	成功返回true, 失败返回false
         */
        public bool Module_ReadFPGAVersion(int device, ushort addrMB, ushort addrModule, byte[] val, int len)
        {
            if (TWComm.Module_ReadFPGAVersion(device, addrMB, addrModule, val, len) != 0)
                return false;
            return true;
        }

        /***
         * @brief:	模块加载FPGA程序段
         * @return:	成功返回true, 失败返回false
         */
        public bool Module_LoadFPGA(int device, ushort addrMB, ushort addrModule, byte section)
        {
            if (TWComm.Module_LoadFPGA(device, addrMB, addrModule, section) != 0)
                return false;
            return true;
        }


        /***
         * @brief:在addrFLASH的位置，写data的数据到FLASH中
         * @param:device	目标设备
         * @param:addrFLASH FLASH地址 
         * @param:data FLASH数据内容
         * @return:	成功返回true, 失败返回false
         */
        public bool Module_WriteFLASH(int device, ushort addrMB, ushort addrModule, uint addrFLASH, byte[] data, int len, bool bConnect)
        {
            // len and bConnect are forwarded as given. There is no check that len fits within
            // data.
            if (TWComm.Module_WriteFLASH(device, addrMB, addrModule, addrFLASH, data, len, bConnect) != 0)
                return false;
            return true;
        }


        /***
         * @brief:读FLASH 从addrFlash地址读 len的数据到data中去 
         * @param:device	目标设备
         * @param:addrFLASH FLASH地址 
         * @param:len       长度 
         * @return:	成功返回true, 失败返回false
         */
        public bool Module_ReadFLASH(int device, ushort addrMB, ushort addrModule, uint addrFLASH, byte[] data, int len, bool bConnect)
        {
            if (TWComm.Module_ReadFLASH(device, addrMB, addrModule, addrFLASH, data, len, bConnect) != 0)
                return false;
            return true;
        }



        /***
         * @brief:nModule 模块的签读出起始位置, 主要用于擦除主备区FLASH
         * @param:device	目标设备
         * @param:addrMB	主版地址
         * @param:addrModule 模块地址
         * @return:	成功返回true, 失败返回false
         */
        public bool Module_EraseFLASH(int device, ushort addrMB, ushort addrModule)
        {
            if (TWComm.Module_EraseFLASH(device, addrMB, addrModule) != 0)
                return false;
            return true;
        }


        /***
         * @brief:返回Do FPGA的版本号,只作为调试接口使用
         * @param:device	目标设备
         * @param:addrMB	主版地址
         * @param:addrModule 模块地址
         * @param:data 用于接收数据
         * @return:	成功返回true, 失败返回false
         */
        public bool Module_GetFPGAVersion(int device, ushort addrMB, ushort addrModule, byte[] data, int len)
        {

            // Same call shape as Module_ReadFPGAVersion: a caller-owned buffer with its maximum
            // length, and only success is returned.
            if (TWComm.Module_GetFPGAVersion(device, addrMB, addrModule, data, len) != 0)
                return false;
            return true;
        }
        #endregion





    }
}

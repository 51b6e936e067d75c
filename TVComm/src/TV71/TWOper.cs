using System;
using TVComm.Tools;


// TWOper类 设置屏幕相关参数的操作类
namespace TVComm.TV71
{
    /// <summary>
    /// Wrapper over the native communication library. Each native call returns 0 on success, and
    /// nearly every method here maps that to true and any other code to false, so the specific
    /// error code never reaches the caller. One instance owns one loaded library; Dispose releases
    /// it for every handle opened through it.
    /// </summary>
    public class TWOper : IDisposable
    {
        internal TWCommunication TWComm;
        /// <summary>
        /// Construction is internal; outside code gets an instance through LoadLibrary.
        /// </summary>
        internal TWOper(string libraryPath)
        {
            // Checked before loading so that a missing file gives a clear path message instead of
            // a load error from the native loader.
            if (!System.IO.File.Exists(libraryPath))
                throw new Exception(string.Format("文件不存在:{0}", libraryPath));
            // Loading and initialising are wrapped separately so the message says which step
            // failed. Only the inner message is kept; the inner exception and its stack trace are
            // dropped.
            try
            {
                TWComm = new TWCommunication(libraryPath);
            }
            catch (Exception ex)
            {
                throw new Exception("加载动态库失败:" + ex.Message);
            }
            try
            {
                Initial();
            }
            catch (Exception err)
            {
                throw new Exception("动态库初始化失败:" + err.Message);
            }
        }

        /// <summary>
        /// 加载Tw71.dll进行初始化 
        /// </summary>
        /// <param name="libraryPath">完整路径</param>
        /// <returns></returns>
        public static TWOper LoadLibrary(string libraryPath)
        {
            return new TWOper(libraryPath);
        }

        /// <summary>
        /// The boolean from SysInitial is returned but the constructor does not inspect it. Only an
        /// exception thrown by the native call turns into a construction failure; a false result
        /// lets construction complete.
        /// </summary>
        private bool Initial()
        {
            bool value = TWComm.SysInitial();
            return value;
        }

        /// <summary>
        /// 对象资源
        /// </summary>
        public void Dispose()
        {
            // Releases the native library without closing open device handles here; call CloseDev
            // for each handle first if the native release needs that. Dispose has no guard, so
            // calling it twice calls SysRelease twice.
            TWComm.SysRelease();
        }
        /// <summary>
        /// 打开网络
        /// </summary>
        /// <param name="ip">主机IP</param>
        /// <param name="localport">本地端口号</param>
        /// <param name="remoteport">远程端口号</param>
        /// <returns></returns>
        public OperationResult OpenNetwork(string ip, int localport, int remoteport)
        {
            string Regstr = @"((?:(?:25[0-5]|2[0-4]\d|((1\d{2})|([1-9]?\d)))\.){3}(?:25[0-5]|2[0-4]\d|((1\d{2})|([1-9]?\d))))";
            System.Text.RegularExpressions.Regex myReg = new System.Text.RegularExpressions.Regex(Regstr);
            if (!myReg.IsMatch(ip))
                return new OperationResult(false, -1);

            // First argument 1 selects the network link (the serial path passes 0); the trailing 0
            // fills the baud rate slot, which has no meaning for a network link.
            int device = TWComm.SysOpenDev(1, localport, remoteport, ip, 0);
            // A failed open reports false with handle -1, the same as input rejected before any
            // native call.
            if (device == -1)
                return new OperationResult(false, -1);

            // Both timings are applied to every newly opened handle, 30 for packet delay and 50
            // for send wait. Callers can override them afterwards through SysPacketDelay and
            // SysSendWait.
            TWComm.SysPacketDelay(device, 30);
            TWComm.SysSendWait(device, 50);
            return new OperationResult(true, device);
        }
        /// <summary>
        /// 打开串口（com）
        /// </summary>
        /// <param name="com">串口 如 COM3,com4</param>
        /// <param name="baudrate">波特率（推荐>=57600）</param>
        /// <returns></returns>
        public OperationResult OpenSerialport(string com, int baudrate)
        {
            if (string.IsNullOrEmpty(com))
                return new OperationResult(false, -1);

            int COMPort = 0;
            // Only the "com" prefix is stripped, case-insensitively, so "COM3" and "com3" both
            // become port 3. Anything else non-numeric, such as "COM3 " with a trailing space or
            // "tty0", fails the parse and returns false with handle -1.
            if (!int.TryParse(com.ToLower().Replace("com", ""), out COMPort))
                return new OperationResult(false, -1);

            // Serial link: first argument 0, port number in the second slot, no remote port and an
            // empty host string; the baud rate goes through unchecked.
            int device = TWComm.SysOpenDev(0, COMPort, 0, "", baudrate);
            // As with the network path, an open failure returns false with handle -1.
            if (device == -1)
                return new OperationResult(false, -1);

            TWComm.SysPacketDelay(device, 30);
            TWComm.SysSendWait(device, 50);
            return new OperationResult(true, device);
        }
        /// <summary>
        ///  关闭打开的设备（网络，或拖动端口）
        /// </summary>
        /// <param name="device">通讯操作标志符</param>
        public void CloseDev(int device)
        {
            // Takes the handle returned by OpenNetwork or OpenSerialport; handle -1 from a failed
            // open should not be passed.
            TWComm.SysCloseDev(device);
        }

        public void SysStop(int device)
        {
            TWComm.SysStop(device);
        }
        /// <summary>
        /// 添加监控回调函数
        /// </summary>
        /// <param name="device"></param>
        /// <param name="func"></param>
        public void SysMonitor(int device, MonitorCallBackByDevice func)
        {
            // The callback is handed to native code and may be invoked after this method returns.
            // Keep the delegate referenced for as long as monitoring runs so it is not
            // garbage-collected.
            TWComm.SysMonitor(device, func);
        }
        /// <summary>
        /// 发包延时
        /// </summary>
        /// <param name="device"></param>
        /// <param name="delay"></param>
        public void SysPacketDelay(int device, int delay)
        {
            TWComm.SysPacketDelay(device, delay);
        }
        /// <summary>
        /// 发送命令等待
        /// </summary>
        /// <param name="device"></param>
        /// <param name="delay"></param>
        public void SysSendWait(int device, int delay)
        {
            TWComm.SysSendWait(device, delay);
        }
        /// <summary>
        /// 校正文件合并
        /// </summary>
        /// <param name="rows"></param>
        /// <param name="col"></param>
        /// <param name="modulePixelWidth"></param>
        /// <param name="modulePixelHeight"></param>
        /// <param name="defaultV"></param>
        /// <param name="file"></param>
        /// <param name="outputFile"></param>
        /// <returns></returns>
        public bool SysCorrectionFileMerge(byte rows, byte col, byte modulePixelWidth, byte modulePixelHeight, byte[] defaultV, string file, string outputFile)
        {
            if (TWComm.SysCorrectionFileMerge(rows, col, modulePixelWidth, modulePixelHeight, defaultV, file, outputFile) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 校正文件分割
        /// </summary>
        /// <param name="row"></param>
        /// <param name="cols"></param>
        /// <param name="srcFile"></param>
        /// <returns></returns>
        public bool SysCorrectionFileDivide(byte row, byte cols, string srcFile)
        {
            // The native member is named SysCorrectionFileDevice, but it is the counterpart of the
            // merge call and receives the row and column counts with the source file.
            if (TWComm.SysCorrectionFileDevice(row, cols, srcFile) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 单元板 CD校正开关
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool SetCorrectionOnOff(int device, int addrMb, int val)
        {
            if (TWComm.SetCorrectionOnOff(device, addrMb, val) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 单元版 CD校正写入
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="dataFile"></param>
        /// <param name="func"></param>
        /// <returns></returns>
        public bool WriteCorrectionData(int device, int addrMb, string dataFile, ProgressCallBackByDevice func)
        {
            if (TWComm.WriteCorrectionData(device, addrMb, dataFile, func) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 单元板 CD校正读写
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMB"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="dataFile"></param>
        /// <param name="func"></param>
        /// <returns></returns>
        public bool ReadCorrectionData(int device, int addrMB, int width, int height, string dataFile, ProgressCallBackByDevice func)
        {
            if (TWComm.ReadCorrectionData(device, addrMB, width, height, dataFile, func) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 单元板 设置坐标
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public bool SetUnitOriginPos(int device, int addrMb, int x, int y)
        {
            if (TWComm.SetUnitOriginPos(device, addrMb, x, y) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 获取单元板版本
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <returns></returns>
        public OperationResult GetVersion(int device, int addrMb)
        {
            // The caller receives exactly four version bytes; the native call is expected to fill
            // no more than that.
            byte[] version = new byte[4];
            if (TWComm.GetVersion(device, addrMb, version) == 0)
                return new OperationResult(true, version);

            // On failure no data is attached, so callers must check the flag before reading the
            // payload.
            return new OperationResult(false);
        }
        /// <summary>
        /// 单元板 设置显示模式
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool SetDisplayMode(int device, int addrMb, byte val)
        {
            if (TWComm.SetDisplayMode(device, addrMb, val) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 单元板 设置测试色
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool SetTestColor(int device, int addrMb, byte val)
        {
            if (TWComm.SetTestColor(device, addrMb, val) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 单元板输出开关
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SeteOutputOnOff(int device, int addrMb, byte value)
        {
            if (TWComm.SeteOutputOnOff(device, addrMb, value) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 单元板FPGA写入
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="section"></param>
        /// <param name="file"></param>
        /// <param name="func"></param>
        /// <returns></returns>
        public bool WriteFPGA(int device, int addrMb, byte section, string file, ProgressCallBackByDevice func)
        {
            if (TWComm.WriteFPGA(device, addrMb, section, file, func) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 读取参数
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <returns></returns>
        public OperationResult GetParams(int device, int addrMb)
        {
            // The parameter block is fixed at 512 bytes. The whole buffer is returned in
            // AppendData1 even if the device filled less of it.
            byte[] data = new byte[512];
            int value = TWComm.GetParams(device, addrMb, data);
            if (value != 0)
                return new OperationResult(false);

            OperationResult oper = new OperationResult(true);
            oper.AppendData1 = data;
            return oper;
        }
        /// <summary>
        /// 单元板亮度调节
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="r">红调节值</param>
        /// <param name="g">绿调节值</param>
        /// <param name="b">兰调节值</param>
        /// <returns></returns>
        public bool SeteUnitBrightness(int device, int addrMb, int r, int g, int b)
        {
            if (TWComm.SeteUnitBrightness(device, addrMb, r, g, b) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 单元板读取 分辨率
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <returns></returns>
        public OperationResult GetResolution(int device, int addrMb)
        {
            // Three integers are allocated for the resolution result, and the native call fills
            // them in place. The array is returned only when the call reports 0.
            int[] value = new int[3];
            int result= TWComm.GetResolution(device, addrMb, value);
            if (result != 0)
                return new OperationResult(false);

            return new OperationResult(true, value);
        }
        /// <param name="devie"></param>
        /// <param name="addrMb"></param>
        /// <param name="color"></param>
        /// <param name="gamma"></param>
        /// <returns></returns>
        public bool WriteGamma(int devie, int addrMb, byte color, float gamma)
        {
            if (TWComm.WriteGamma(devie, addrMb, color, gamma) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 单元板GAMMA写入
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="color"></param>
        /// <param name="gamma"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public bool WriteGammaEx(int device, int addrMb, byte color, byte[] gamma, int len)
        {
            // The len value is passed through unchecked, so it must not exceed gamma.Length or the
            // native side may read past the managed array.
            if (TWComm.WriteGammaEx(device, addrMb, color, gamma, len) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 单元板MCU 升级
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addr"></param>
        /// <param name="file"></param>
        /// <param name="func"></param>
        /// <returns></returns>
        public bool UpdateMcu(int device, int addr, string file, ProgressCallBackByDevice func)
        {
            if (TWComm.UpdateMcu(device, addr, file, func) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 单元板输入口选择
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool InputPortSelect(int device, int addrMb, int val)
        {
            if (TWComm.InputPortSelect(device, addrMb, val) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 单元板 设置IP地址
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="ip"></param>
        /// <param name="mac"></param>
        /// <returns></returns>
        public bool SetIP(int device, int addrMb, string ip, string mac)
        {
            if (TWComm.SetIP(device, addrMb, ip, mac) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 单元板 设置网关
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="gateway"></param>
        /// <returns></returns>
        public bool SetGateway(int device, int addrMb, string gateway)
        {
            if (TWComm.SetGateway(device, addrMb, gateway) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 单元板 设置掩码
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="mask"></param>
        /// <returns></returns>
        public bool SetMask(int device, int addrMb, string mask)
        {
            if (TWComm.SetMask(device, addrMb, mask) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 单元板 设置gamma值
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool SetGammaTag(int device, int addrMb, byte val)
        {
            if (TWComm.SetGammaTag(device, addrMb, val) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 单元板 读取gamma值
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool GetGammaTag(int device, int addrMb, byte[] val)
        {
            // The caller supplies and sizes val; the result is written into it in place and only
            // the status is returned.
            if (TWComm.GetGammaTag(device, addrMb, val) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 单元板 读取温度
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool ReadTemperature(int device, int addrMb, int[]val)
        {
            // The addrMb argument is forwarded as the address for the native call.
            if (TWComm.ReadTemperature(device, addrMb, val) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 模块设置测试模式
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="addrModule"></param>
        /// <param name="mode"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool ModuleSetTestMode(int device, int addrMb, int addrModule, int mode, int val)
        {
            if (TWComm.ModuleSetTestMode(device, addrMb, addrModule, mode, val) != 0)
                return false;
            return true;
        }

        /// <summary>
        /// 模块FPGA写入
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="addrModule"></param>
        /// <param name="section"></param>
        /// <param name="file"></param>
        /// <param name="func"></param>
        /// <returns></returns>
        public bool ModuleWriteFpga(int device, int addrMb, int addrModule, byte section, string file, ProgressCallBackByDevice func)
        {
            if (TWComm.ModuleWriteFpga(device, addrMb, addrModule, section, file, func) != 0)
                return false;
            return true;

        }
        /// <summary>
        /// 模块从CD读取校正
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="addrModule"></param>
        /// <returns></returns>
        public bool ModuleReadCorrectionFromModule(int device, int addrMb, int addrModule)
        {
            if (TWComm.ModuleReadCorrectionFromModule(device, addrMb, addrModule) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 模块 3D 模式切换
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="addrModule"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool Module3DMode(int device, int addrMb, int addrModule, byte val)
        {
            if (TWComm.Module3DMode(device, addrMb, addrModule, val) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// Module counterpart of the display switches: val is passed straight through to the native
        /// call without any check.
        /// </summary>
        public bool Module5060Hz(int device, int addrMb, int addrModule, byte val)
        {
            if (TWComm.Module5060Hz(device, addrMb, addrModule, val) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 模块电流性调节
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="addrModule"></param>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public bool ModuleSetCurrent(int device, int addrMb, int addrModule, int r, int g, int b)
        {
            if (TWComm.ModuleSetCurrent(device, addrMb, addrModule, r, g, b) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 模块电源开关
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="addrModule"></param>
        /// <param name="dcTurnOn"></param>
        /// <param name="ramTurnOn"></param>
        /// <returns></returns>
        public bool ModuleSetPowerOnOff(int device, int addrMb, int addrModule, byte dcTurnOn, byte ramTurnOn)
        {
            if (TWComm.ModuleSetPowerOnOff(device, addrMb, addrModule, dcTurnOn, ramTurnOn) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 模块设置黑场刷新时间
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="addrModule"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool ModuleSetBlackTime(int device, int addrMb, int addrModule, int val)
        {
            if (TWComm.ModuleSetBlackTime(device, addrMb, addrModule, val) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 模块设置消隐
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="addrModule"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool ModuleSetHBlank(int device, int addrMb, int addrModule, int val)
        {
            if (TWComm.ModuleSetHBlank(device, addrMb, addrModule, val) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 模块 从CD读取文件
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="addrModule"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="file"></param>
        /// <param name="func"></param>
        /// <returns></returns>
        public bool ModuleReadCDtoFile(int device, int addrMb, int addrModule,int width,int height, string file, ProgressCallBackByDevice func)
        {
            if (TWComm.ModuleReadCDtoFile(device, addrMb, addrModule, width, height, file, func) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 模块 CD写入
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="addrModule"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="file"></param>
        /// <param name="func"></param>
        /// <returns></returns>
        public bool ModuleWriteCDFromFile(int device, int addrMb, int addrModule, int width, int height, string file, ProgressCallBackByDevice func)
        {
            if (TWComm.ModuleWriteCDFromFile(device, addrMb, addrModule, width, height, file, func) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 模块 从CD读取文件
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="func"></param>
        public bool ModuleReadCDFromModuleAll(int device, int addrMb, ProgressCallBackByDevice func)
        {
            if (TWComm.ModuleReadCDFromModuleAll(device, addrMb, func)!=0)
                return false;
            return true;
        }
        /// <summary>
        /// 模块 从CD写入文件
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="numWidth"></param>
        /// <param name="numHeight"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="file"></param>
        /// <param name="func"></param>
        /// <returns></returns>
        public bool ModuleWriteCDAll(int device, int addrMb, int numWidth, int numHeight, int width, int height, string file, ProgressCallBackByDevice func)
        {
            // numWidth by numHeight gives the grid of modules and width by height the pixel size
            // of each. For example, a 2 by 3 grid of 64 by 32 modules covers 128 by 96 pixels.
            if (TWComm.ModuleWriteCDAll(device, addrMb, numWidth, numHeight, width, height, file, func) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 模块序列号读写
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="addrModule"></param>
        /// <param name="write"></param>
        /// <param name="data"></param>
        /// <param name="spiControl"></param>
        /// <returns></returns>
        public bool ModuleSerialNumber(int device, int addrMb, int addrModule, bool write, byte[] data, bool spiControl)
        {
            // One entry point for both directions. With write false, the data buffer receives the
            // serial number; with write true, it supplies it.
            if (TWComm.ModuleSerialNumber(device, addrMb, addrModule, write, data, spiControl) != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 模块 CD读写
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMb"></param>
        /// <param name="file"></param>
        /// <param name="func"></param>
        /// <returns></returns>
        public bool ModuleWriteCabinateCD(int device, int addrMb, string file, ProgressCallBackByDevice func)
        {
            if (TWComm.ModuleWriteCabinateCD(device, addrMb, file, func) != 0)
                return false;
            return true;
        }
    }
}

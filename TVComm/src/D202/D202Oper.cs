/*
 * Wraps the D202 dynamic library that is loaded from a file path. LoadLibrary builds the wrapper:
 * it checks that the file exists, creates a D202Communication over it and runs its initialisation,
 * and turns any failure into an exception with a Chinese-prefixed message. Callers then open a
 * device with UseNetwork or UseSerialport, which return a device handle and record it in
 * deviceList, and pass that handle to the many operation methods. Most operations log their name
 * and arguments through WriteLogInfo, forward the call unchanged to TvComm, and turn the numeric
 * return code into a bool where zero means success. FreeLibrary runs tv_Release, empties
 * deviceList and then calls TvComm.FreeLibrary.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using TVComm.Tools;

namespace TVComm.D202
{
    /// <summary>
    /// Each instance owns one loaded library through TvComm. The constructor is internal, so code
    /// outside the assembly gets instances only from LoadLibrary.
    /// </summary>
    public class D202Oper
    {
        /// <summary>
        /// Each instance has its own logger. WriteLogInfo writes through it, and any value assigned
        /// to SourceType is passed on to this logger's SourceType.
        /// </summary>
        private LogHelper log = new LogHelper();
        /// <summary>
        /// The next index to hand to a newly seen device handle. In this class it is only ever
        /// incremented: Close and Release remove entries but never rewind it.
        /// </summary>
        internal int deviceIndex = 16385;
        /// <summary>
        /// Maps each handle returned by UseNetwork or UseSerialport to the index it was given.
        /// Example: if the first open returns handle 3, the entry 3→16385 is added and deviceIndex
        /// becomes 16386; a second open returning 7 adds 7→16386. A handle already present is not
        /// added again, so it keeps its old index and uses up no new one.
        /// </summary>
        internal IDictionary<int, int> deviceList = new Dictionary<int, int>();
        protected MonitorFrm monitorFrm;
        protected MonitorProgress monitorProgressFrom;
        internal bool isMonitorData = false, isMonitorProgress = false;
        /// <summary>
        /// Every forwarding method below calls through this object. The constructor either assigns
        /// it or throws, so a constructed instance starts with it set.
        /// </summary>
        internal D202Communication TvComm;
        /// <summary>
        /// Write-only property with no getter; the assigned value goes straight to the logger.
        /// </summary>
        public Type SourceType
        {
            set { log.SourceType = value; }
        }
        /// <summary>
        /// Builds one tab-separated line and writes it through the logger. Example:
        /// WriteLogInfo("Close", 2) produces the timestamp, then 库:D202, then 方法:Close, then
        /// 参数:[2], each followed by a tab. Called with only a method name, as Initial and Release
        /// do, it writes nothing at all.
        /// </summary>
        private void WriteLogInfo(string methodName, params object[] argValue)
        {
            // A null or empty argument array ends the method at once, so the method name is never
            // logged on its own.
            if (argValue == null || argValue.Length == 0) { return; }

            // This local is named log and hides the logger field, which is why the final write
            // goes through this.log. The timestamp is local time to the second.
            string log = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t库:D202\t方法:" + methodName + "\t";
            log += "参数:[";
            // Appends every argument except the last, each followed by a comma. String
            // concatenation turns a null argument into empty text, an array into its type name
            // such as System.Byte[], and a StringBuilder into its current text, so buffer contents
            // never reach the log.
            for (int i = 0; i < argValue.Length - 1; i++)
            {
                log += argValue[i] + ",";
            }

            // The last argument closes the bracket, so the arguments 1, 2, 3 give 参数:[1,2,3] with
            // no trailing comma.
            if (argValue.Length > 0) { log += argValue[argValue.Length - 1] + "]\t"; }
            this.log.Info(log);
        }
        /// <summary>
        /// Order matters. The file check runs first, so a missing path gives the 文件不存在 message
        /// rather than a load error, and Initial runs only once TvComm exists. Each wrapped
        /// exception keeps only the message text of the underlying one; the original exception is
        /// not attached as an inner exception.
        /// </summary>
        internal D202Oper(string libraryPath)
        {
            // File.Exists also returns false for a null or empty path, or for one the process
            // cannot reach, so those cases throw here as well.
            if (!System.IO.File.Exists(libraryPath)) { throw new Exception(string.Format("文件不存在:{0}", libraryPath)); }
            try
            {
                TvComm = new D202Communication(libraryPath);
            }
            catch (Exception ex)
            {
                // Any exception from the D202Communication constructor is rethrown with the
                // 加载动态库失败 prefix in front of its own message.
                throw new Exception("加载动态库失败:" + ex.Message);
            }
            try
            {
                // Initial's bool result is not examined here. Only an exception thrown from it
                // leads to the 动态库初始化失败 message.
                Initial();
            }
            catch (Exception ex)
            {
                throw new Exception("动态库初始化失败:" + ex.Message);
            }
        }
        /// <summary>
        /// The public way to create an instance. It throws the same exceptions as the constructor.
        /// </summary>
        public static D202Oper LoadLibrary(string libraryPath)
        {
            return new D202Oper(libraryPath);
        }
        #region 通讯相关方法定义

        #region 公共方法

        /// <summary>
        /// Passes the window handle and message number to tv_MonitorOn for the given device. Unlike
        /// most methods here, it writes no log entry and returns nothing.
        /// </summary>
        public void OpenMonitorData(int device, IntPtr handler, uint msgNum)
        {
            TvComm.tv_MonitorOn(device, handler, msgNum);
        }
        /// <summary>
        /// Counterpart of OpenMonitorData. It takes only the device handle and is also unlogged.
        /// </summary>
        public void CloseMonitorData(int device)
        {

            TvComm.tv_MonitorOff(device);
        }
        /// <summary>
        /// Same shape as OpenMonitorData, but calls the progress monitor. UInt32 is the same type
        /// as uint.
        /// </summary>
        public void MonitorProgressOn(int hDevice, IntPtr hwnd, System.UInt32 msg)
        {
            TvComm.tv_MonitorProgressOn(hDevice, hwnd, msg);
        }
        /// <summary>
        /// Stops progress monitoring for the handle, unlogged like MonitorProgressOn.
        /// </summary>
        public void MonitorProgressOff(int hDevice)
        {
            TvComm.tv_MonitorProgressOff(hDevice);
        }
        /// <summary>
        /// 创建以太网设备
        /// </summary>
        /// <param name="ip">本地IP</param>
        /// <param name="localport">本地端口</param>
        /// <param name="remoteport">远程端口</param>
        public OperationResult UseNetwork(string ip, int localport, int remoteport)
        {
            // The log entry is written before the library call, so an attempt is recorded even if
            // TvComm.UseNetwork throws.
            string methodName = "UseNetwork";
            WriteLogInfo(methodName, ip, localport, remoteport);
            // Only -1 counts as failure. Any other value, including 0 or another negative number,
            // is treated as a valid device handle.
            int device = TvComm.UseNetwork(ip, localport, remoteport);
            // On failure the result carries -1. On success it carries the handle, which callers
            // pass as the device argument to the other methods.
            OperationResult result = device != -1 ? new OperationResult(true, device) : new OperationResult(false, -1);
            // A handle is registered only on success and only if it is new. Example: with
            // deviceIndex at 16386, a successful handle 4 not yet listed is stored as 4→16386 and
            // deviceIndex becomes 16387; if 4 were already listed, nothing changes.
            if (result.Status && !deviceList.ContainsKey(device)) { deviceList.Add(device, deviceIndex++); }
            return result;
        }
        /// <summary>
        /// 创建串口设备
        /// </summary>
        /// <param name="com">COM号</param>
        /// <param name="baudrate">波特率</param>
        public OperationResult UseSerialport(string com, int baudrate)
        {
            string methodName = "UseSerialport";
            WriteLogInfo(methodName, com, baudrate);
            // Serial opens log the COM name and baud rate, for example 参数:[COM3,115200].
            int device = TvComm.UseSerialport(com, baudrate);
            // Same -1 convention as UseNetwork.
            OperationResult result = device != -1 ? new OperationResult(true, device) : new OperationResult(false, -1);
            // Uses the same registration rule and counter as UseNetwork, so serial and network
            // devices share one index sequence.
            if (result.Status && !deviceList.ContainsKey(device)) { deviceList.Add(device, deviceIndex++); }
            return result;
        }
        /// <summary>
        /// 关闭设备
        /// </summary>
        public void Close(int dev)
        {
            // The handle is logged even if it was never registered.
            string methodName = "Close";
            WriteLogInfo(methodName, dev);
            // TvComm.Close is called whatever deviceList holds. The map is updated only
            // afterwards, so if Close throws, the entry stays.
            TvComm.Close(dev);
            // Removing a handle does not give its index back. A handle that was never registered
            // simply skips the removal.
            if (deviceList.ContainsKey(dev)) { deviceList.Remove(dev); }
        }
        /// <summary>
        /// 释放动态库
        /// </summary>
        public void FreeLibrary()
        {
            // The only guard is against a null wrapper. TvComm is not cleared afterwards, so a
            // second call runs Release and TvComm.FreeLibrary again.
            if (TvComm != null)
            {
                // Release comes first, so tv_Release is called and deviceList is emptied before
                // TvComm.FreeLibrary runs.
                Release();
                TvComm.FreeLibrary();
            }
        }
        /// <summary>
        /// 数据包发送延时时间
        /// </summary>
        public void Global_PacketDelay(int dev,int delay)
        {
            // Logged as 参数:[dev,delay]. No range check is made on the delay here.
            string methodName = "Global_PacketDelay";
            WriteLogInfo(methodName, dev,delay);
            // Void call: no status is checked or returned.
            TvComm.tv_Global_PacketDelay(dev, delay);
        }
        /// <summary>
        /// 串口发送超时时间
        /// </summary>
        public void Global_SendWait(int dev, int delay)
        {
            // Same log-and-forward shape as Global_PacketDelay, with no result.
            string methodName = "Global_SendWait";
            WriteLogInfo(methodName, dev, delay);
            // The value goes through unchanged. Units and valid ranges are left to TvComm.
            TvComm.tv_Global_SendWait(dev, delay);
        }
        /// <summary>
        /// 选择输出端口
        /// </summary>
        /// <param name="dev">设备ID</param>
        /// <param name="output">端口ID</param>
        public void SelectOutput(int dev, int output)
        {
            // The logged name is SelectOutput, even though the call goes to TvComm.SetPort.
            string methodName = "SelectOutput";
            WriteLogInfo(methodName, dev, output);
            // No return value is checked, so a rejected port number is not reported to the caller.
            TvComm.SetPort(dev, output);
        }
        public void tv_Stop(int dev)
        {
            // Logged like the other void wrappers before forwarding.
            string methodName = "tv_Stop";
            WriteLogInfo(methodName, dev);
            // Forwards the stop request for this handle only; deviceList is left untouched, so the
            // device remains registered.
            TvComm.tv_Stop(dev);
        }
        #endregion

        /// <summary>
        /// Called once from the constructor. Since WriteLogInfo receives no arguments, this call
        /// leaves no log entry.
        /// </summary>
        private bool Initial()
        {
            WriteLogInfo("Initial");
            return TvComm.tv_Initial();
        }
        /// <summary>
        /// Called only from FreeLibrary. Clearing deviceList drops every handle-to-index pair, but
        /// deviceIndex keeps its value, so any later registration continues the numbering.
        /// </summary>
        private void Release()
        {
            // No arguments are passed, so this WriteLogInfo call writes nothing.
            WriteLogInfo("Initial");
            TvComm.tv_Release();
            // Runs after tv_Release; if tv_Release throws, the map is not cleared.
            deviceList.Clear();
        }
        /// <summary>
        /// Registers a progress callback for the device. It is not logged and has no result.
        /// </summary>
        public void ProgressCallBack(int dev, ProgressCallBackD202 functionCallback)
        {
            TvComm.TV_SetProgressCallBackFunc(dev, functionCallback);
        }
        /// <summary>
        ///  是否读取最后一个寄存器的数据
        /// </summary>
        public void tv_Global_ReadZeroAddrRespond(int device,bool value)
        {
            // The flag is logged as True or False through bool's string form.
            string methodName = "tv_Global_ReadZeroAddrRespond";
            WriteLogInfo(methodName, device, value);
            // Void forward with no status check.
            TvComm.tv_Global_ReadZeroAddrRespond(device, value);
        }
        /// <summary>
        /// 源输入端口切换
        /// </summary>
        /// <param name="device"></param>
        /// <param name="nPort"></param>
        public void tv_Global_SelectPort(int device, int nPort)
        {
            // Distinct from SelectOutput: this goes to tv_Global_SelectPort rather than SetPort.
            string methodName = "tv_Global_SelectPort";
            WriteLogInfo(methodName, device, nPort);
            TvComm.tv_Global_SelectPort(device, nPort);
        }
        /// <summary>
        /// From here on, each wrapper follows one pattern: log the name and every argument, call
        /// the TvComm method of the same name with the arguments unchanged, and return true only
        /// when it returns 0. The numeric code itself is discarded, so a return of 5 and a return
        /// of -1 both come back as false.
        /// </summary>
        public bool tv_SetBrightness(int device, int r, int g, int b)
        {
            string methodName = "tv_SetBrightness";
            OperationResult result;
            WriteLogInfo(methodName, device, r, g, b);
            // The OperationResult is built only to read back its Status, which equals the
            // comparison with 0.
            result = TvComm.tv_SetBrightness(device, r, g, b) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// The file name arrives as a StringBuilder, so the log shows its text, while row and col
        /// are forwarded unchanged.
        /// </summary>
        public bool tv_WriteADfromFile(int device, StringBuilder file, int row, int col)
        {
            string methodName = "tv_WriteADfromFile";
            OperationResult result;
            WriteLogInfo(methodName, device, file, row, col);
            result = TvComm.tv_WriteADfromFile(device, file, row, col) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Here the file is a plain string. offset is passed on without any adjustment.
        /// </summary>
        public bool tv_ReadADtoFile(int device, string file, int row, int col, int offset)
        {
            string methodName = "tv_ReadADtoFile";
            OperationResult result;
            WriteLogInfo(methodName, device, file, row, col,offset);
            result = TvComm.tv_ReadADtoFile(device, file, row, col, offset) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Byte parameters hold percent, colorId and pattern to 0–255 by type; no other range check
        /// is made.
        /// </summary>
        public bool tv_SetDisplayPrimary(int device, bool correction, byte percent, byte colorId, byte pattern)
        {
            string methodName = "tv_SetDisplayPrimary";
            OperationResult result;
            WriteLogInfo(methodName, device, correction, percent, colorId, pattern);
            result = TvComm.tv_SetDisplayPrimary(device, correction, percent, colorId, pattern) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Takes only the device handle; success again means a return of exactly 0.
        /// </summary>
        public bool tv_KillDisplay(int device)
        {
            string methodName = "tv_KillDisplay";
            OperationResult result;
            WriteLogInfo(methodName, device);
            result = TvComm.tv_KillDisplay(device) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// param is a buffer owned by the caller. Arrays are reference types, so anything TvComm
        /// writes into it is visible to the caller afterwards, but the log shows only
        /// System.Byte[].
        /// </summary>
        public bool tv_ReadParams(int device, int addr, byte[] param)
        {
            string methodName = "tv_ReadParams";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, param);
            result = TvComm.tv_ReadParams(device, addr, param) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Write counterpart of tv_ReadParams, with the same address-plus-byte-buffer shape.
        /// </summary>
        public bool tv_WriteFactoryParams(int device, int addr, byte[] param)
        {
            string methodName = "tv_WriteFactoryParams";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, param);
            result = TvComm.tv_WriteFactoryParams(device, addr, param) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// addr is a ushort here, unlike the int addr used by some of the front_ wrappers.
        /// </summary>
        public bool tv_FactoryReset(int device, ushort addr)
        {
            string methodName = "tv_FactoryReset";
            OperationResult result;
            WriteLogInfo(methodName, device, addr);
            result = TvComm.tv_FactoryReset(device, addr) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Both the section byte and the file StringBuilder are forwarded unchanged, and the file's
        /// text appears in the log.
        /// </summary>
        public bool tv_WriteFPGA(int device, ushort addr, byte section, StringBuilder szfile)
        {
            string methodName = "tv_WriteFPGA";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, section, szfile);
            result = TvComm.tv_WriteFPGA(device, addr, section, szfile) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Same signature as tv_WriteFPGA; it differs only in calling TvComm.tv_WriteFPGA2.
        /// </summary>
        public bool tv_WriteFPGA2(int device, ushort addr, byte section, StringBuilder szfile)
        {
            string methodName = "tv_WriteFPGA2";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, section, szfile);
            result = TvComm.tv_WriteFPGA2(device, addr, section, szfile) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Same addr and section pair as the FPGA writers, without a file.
        /// </summary>
        public bool tv_SetFPGASection(int device, ushort addr, byte section)
        {
            string methodName = "tv_SetFPGASection";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, section);
            result = TvComm.tv_SetFPGASection(device, addr, section) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// rows and cols are bytes, so each is limited to 255 by type.
        /// </summary>
        public bool tv_WriteCorrectionData(int device, ushort addr, byte rows, byte cols, StringBuilder szfile)
        {
            string methodName = "tv_WriteCorrectionData";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, rows, cols, szfile);
            result = TvComm.tv_WriteCorrectionData(device, addr, rows, cols, szfile) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Same signature as tv_WriteCorrectionData; szfile is passed the same way, and what
        /// happens to it is up to TvComm.
        /// </summary>
        public bool tv_ReadCorrectionData(int device, ushort addr, byte rows, byte cols, StringBuilder szfile)
        {
            string methodName = "tv_ReadCorrectionData";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, rows, cols, szfile);
            result = TvComm.tv_ReadCorrectionData(device, addr, rows, cols, szfile) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Address-only call, reduced to a bool like the others.
        /// </summary>
        public bool tv_SetReadFromBoard(int device, ushort addr)
        {
            string methodName = "tv_SetReadFromBoard";
            OperationResult result;
            WriteLogInfo(methodName, device, addr);
            result = TvComm.tv_SetReadFromBoard(device, addr) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Counterpart of tv_SetReadFromBoard, with the same address-only shape.
        /// </summary>
        public bool tv_SetSavetoBoard(int device, ushort addr)
        {
            string methodName = "tv_SetSavetoBoard";
            OperationResult result;
            WriteLogInfo(methodName, device, addr);
            result = TvComm.tv_SetSavetoBoard(device, addr) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// scale is a bool here, whereas tv_SetLeftTop takes it as a byte.
        /// </summary>
        public bool tv_SetPosition(int device, ushort addr, bool scale, ushort x, ushort y)
        {
            string methodName = "tv_SetPosition";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, scale, x, y);
            result = TvComm.tv_SetPosition(device, addr, scale, x, y) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Six byte settings are forwarded by position. Swapping two of them would still compile,
        /// so argument order must match TvComm exactly.
        /// </summary>
        public bool tv_SetWorkMode(int device, ushort addr, byte displayMode, byte correction, byte scale, byte noSingnal, byte threeD, byte correction3D)
        {
            string methodName = "tv_SetWorkMode";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, displayMode, correction, scale, noSingnal, threeD, correction3D);
            result = TvComm.tv_SetWorkMode(device, addr, displayMode, correction, scale, noSingnal, threeD, correction3D) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Identical arguments to tv_SetWorkMode, sent to the Bk method instead.
        /// </summary>
        public bool tv_SetWorkModeBk(int device, ushort addr, byte displayMode, byte correction, byte scale, byte noSingnal, byte threeD, byte correction3D)
        {
            string methodName = "tv_SetWorkModeBk";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, displayMode, correction, scale, noSingnal, threeD, correction3D);
            result = TvComm.tv_SetWorkModeBk(device, addr, displayMode, correction, scale, noSingnal, threeD, correction3D) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// r, g and b are bytes here, while tv_SetUnitBrightness takes them as ushort.
        /// </summary>
        public bool tv_SetCurrent(int device, ushort addr, byte r, byte g, byte b)
        {
            string methodName = "tv_SetCurrent";
            OperationResult result;
            WriteLogInfo(methodName, device, addr,r,g,b);
            result = TvComm.tv_SetCurrent(device, addr, r, g, b) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// A single float gamma value. Concatenation formats it with the current culture in the
        /// log.
        /// </summary>
        public bool tv_WriteGAMMA(int device, ushort addr, byte color, float fGamma)
        {
            string methodName = "tv_WriteGAMMA";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, color, fGamma);
            result = TvComm.tv_WriteGAMMA(device, addr, color, fGamma) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// len is passed separately and is not checked against fGamma.Length here.
        /// </summary>
        public bool tv_WriteGAMMAEx(int device, ushort addr, byte color, byte[] fGamma, uint len)
        {
            string methodName = "tv_WriteGAMMAEx";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, color, fGamma, len);
            result = TvComm.tv_WriteGAMMAEx(device, addr, color, fGamma, len) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        
        /// <summary>
        /// packet and szfile are forwarded unchanged, and szfile's text is logged before the call.
        /// </summary>
        public bool tv_ReadGAMMA(int device, ushort addr, byte color, int packet, StringBuilder szfile)
        {
            string methodName = "tv_ReadGAMMA";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, color, packet, szfile);
            result = TvComm.tv_ReadGAMMA(device, addr, color, packet, szfile) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Writes from the file named by szfile's text at the time of the call.
        /// </summary>
        public bool tv_WriteMAP(int device, ushort addr, StringBuilder szfile)
        {
            string methodName = "tv_WriteMAP";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, szfile);
            result = TvComm.tv_WriteMAP(device, addr, szfile) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Same packet argument as tv_ReadGAMMA.
        /// </summary>
        public bool tv_ReadMAP(int device, ushort addr, int packet, StringBuilder szfile)
        {
            string methodName = "tv_ReadMAP";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, packet, szfile);
            result = TvComm.tv_ReadMAP(device, addr, packet, szfile) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// pSerial is logged only as a type name, never as its bytes.
        /// </summary>
        public bool tv_WriteSerialNumber(int device, ushort addr, byte boardId, byte[] pSerial)
        {
            string methodName = "tv_WriteSerialNumber";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, boardId, pSerial);
            result = TvComm.tv_WriteSerialNumber(device, addr, boardId, pSerial) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// The read variant shares the write variant's signature. Any data TvComm places in pSerial
        /// reaches the caller through the same array.
        /// </summary>
        public bool tv_ReadSerialNumber(int device, ushort addr, byte boardId, byte[] pSerial)
        {
            string methodName = "tv_ReadSerialNumber";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, boardId, pSerial);
            result = TvComm.tv_ReadSerialNumber(device, addr, boardId, pSerial) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Ten numeric arguments are forwarded in order and all are logged, so one log line shows
        /// the full scaling setup.
        /// </summary>
        public bool tv_SetFPGAScaleValue(int device, ushort addr, byte rows, byte cols, ushort scaleRows, ushort scaleCols, byte nBoardRows, byte nBoardCols, byte noScaleRow, byte noScaleCol)
        {
            string methodName = "tv_SetFPGAScaleValue";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, rows, cols, scaleRows, scaleCols, nBoardRows, nBoardCols, noScaleRow, noScaleCol);
            result = TvComm.tv_SetFPGAScaleValue(device, addr, rows, cols, scaleRows, scaleCols, nBoardRows, nBoardCols, noScaleRow, noScaleCol) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// scale is a byte here, unlike the bool in tv_SetPosition.
        /// </summary>
        public bool tv_SetLeftTop(int device, ushort addr, byte scale, ushort x, ushort y)
        {
            string methodName = "tv_SetLeftTop";
            OperationResult result;

            WriteLogInfo(methodName, device, addr, scale, x, y);
            result = TvComm.tv_SetLeftTop(device, addr, scale, x, y) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// x and y are ushort, and the two search values are bytes.
        /// </summary>
        public bool tv_SetRightBottom(int device, ushort addr, ushort x, ushort y, byte searchX, byte searchY)
        {
            string methodName = "tv_SetRightBottom";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, x, y, searchX, searchY);
            result = TvComm.tv_SetRightBottom(device, addr, x, y, searchX, searchY) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Every parameter here, addr included, is an int, so callers pass values without
        /// narrowing.
        /// </summary>
        public bool tv_SetRightBottomScale(int device, int addr, int x, int y, int fpgaX1, int fpgaY1, int sizeX2, int sizeY2)
        {
            string methodName = "tv_SetRightBottomScale";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, x, y, fpgaX1, fpgaY1, sizeX2, sizeY2);
            result = TvComm.tv_SetRightBottomScale(device, addr, x, y, fpgaX1, fpgaY1, sizeX2, sizeY2) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Unit and board dimensions are bytes, so each is limited to 255 by type.
        /// </summary>
        public bool tv_SetUnitSize(int device, ushort addr, byte nUnitRows, byte nUnitCols, byte nBoardRows, byte nBoardCols)
        {
            string methodName = "tv_SetUnitSize";
            OperationResult result;

            WriteLogInfo(methodName, device, addr, nUnitRows, nUnitCols, nBoardRows, nBoardCols);
            result = TvComm.tv_SetUnitSize(device, addr, nUnitRows, nUnitCols, nBoardRows, nBoardCols) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Same shape as tv_SetUnitBrightnessBk, differing only in the TvComm method called.
        /// </summary>
        public bool tv_SetUnitBrightness(int device, ushort addr, ushort r, ushort g, ushort b)
        {
            string methodName = "tv_SetUnitBrightness";
            OperationResult result;
            WriteLogInfo(methodName, device, addr,r,g,b);
            result = TvComm.tv_SetUnitBrightness(device, addr, r, g, b) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Bk counterpart of tv_SetUnitBrightness.
        /// </summary>
        public bool tv_SetUnitBrightnessBk(int device, ushort addr, ushort r, ushort g, ushort b)
        {
            string methodName = "tv_SetUnitBrightnessBk";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, r, g, b);
            result = TvComm.tv_SetUnitBrightnessBk(device, addr, r, g, b) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Unit-level form of tv_SetDisplayPrimary with an added addr.
        /// </summary>
        public bool tv_SetUnitBaseColor(int device, ushort addr, bool bCorrectionOn, byte nBrightnessPercent, byte nColorId, byte nPattern)
        {
            string methodName = "tv_SetUnitBaseColor";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, bCorrectionOn, nBrightnessPercent, nColorId, nPattern);
            result = TvComm.tv_SetUnitBaseColor(device, addr, bCorrectionOn, nBrightnessPercent, nColorId, nPattern) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Address-only call, reduced to a bool like the others.
        /// </summary>
        public bool tv_SetUnitEcho(int device, ushort addr)
        {
            string methodName = "tv_SetUnitEcho";
            OperationResult result;
            WriteLogInfo(methodName, device, addr);
            result = TvComm.tv_SetUnitEcho(device, addr) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Two caller buffers of different element types. Both appear in the log as type names
        /// only.
        /// </summary>
        public bool tv_ReadTemperAndVersion(int device, ushort addr, float[] fValue, byte[] pData)
        {
            string methodName = "tv_ReadTemperAndVersion";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, fValue, pData);
            result = TvComm.tv_ReadTemperAndVersion(device, addr, fValue, pData) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// The front_ methods follow the same log, call and compare-with-0 pattern.
        /// </summary>
        public bool front_SetOrigin(int device, ushort addr, ushort x, ushort y)
        {
            string methodName = "front_SetOrigin";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, x, y);
            result = TvComm.front_SetOrigin(device, addr, x, y) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// waitTime is passed through as given; this method does no waiting itself.
        /// </summary>
        public bool tv_SetFormatFLASH(int device, ushort addr, int waitTime)
        {
            string methodName = "tv_SetFormatFLASH";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, waitTime);
            result = TvComm.tv_SetFormatFLASH(device, addr, waitTime) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// val is a uint array owned by the caller and is logged as System.UInt32[].
        /// </summary>
        public bool tv_ReadTotalTime(int device, ushort addr, byte boardId, uint[] val)
        {
            string methodName = "tv_ReadTotalTime";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, boardId, val);
            result = TvComm.tv_ReadTotalTime(device, addr, boardId, val) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// bEnable is logged as True or False.
        /// </summary>
        public bool tv_SetTotalTimeEn(int device, ushort addr, bool bEnable)
        {
            string methodName = "tv_SetTotalTimeEn";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, bEnable);
            result = TvComm.tv_SetTotalTimeEn(device, addr, bEnable) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Declares and assigns result in one statement; it behaves the same as the other wrappers.
        /// </summary>
        public bool front_GetVersion(int device, ushort addr, ushort[] data)
        {
            string methodName = "front_GetVersion";
            WriteLogInfo(methodName, device, addr, data);
            OperationResult result = TvComm.front_GetVersion(device, addr, data) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// data is passed through as a caller-owned buffer.
        /// </summary>
        public bool front_GetParams(int device, ushort addr, byte[] data)
        {
            string methodName = "front_GetParams";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, data);
            result = TvComm.front_GetParams(device, addr, data) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// The write side of front_GetParams, with the same buffer shape.
        /// </summary>
        public bool front_SetFactoryParams(int device, ushort addr, byte[] data)
        {
            string methodName = "front_SetFactoryParams";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, data);
            result = TvComm.front_SetFactoryParams(device, addr, data) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// addr is an int here, unlike the ushort in front_SetFactoryParams.
        /// </summary>
        public bool front_ResetFactoryParams(int device, int addr)
        {
            string methodName = "front_ResetFactoryParams";
            OperationResult result;
            WriteLogInfo(methodName, device,addr);
            result = TvComm.front_ResetFactoryParams(device,addr) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Board id and byte buffer are forwarded together.
        /// </summary>
        public bool tv_SetUnitBoardColor(int device, ushort addr, byte nBoardId, byte[] data)
        {
            string methodName = "tv_SetUnitBoardColor";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, nBoardId, data);
            result = TvComm.tv_SetUnitBoardColor(device, addr, nBoardId, data) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// value and signal are both bytes and are forwarded in that order.
        /// </summary>
        public bool front_Set3DSync(int device, ushort addr, byte value, byte signal)
        {
            string methodName = "front_Set3DSync";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, value, signal);
            result = TvComm.front_Set3DSync(device, addr, value, signal) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// int addr, like front_ResetFactoryParams.
        /// </summary>
        public bool front_ResetFPGA(int device, int addr)
        {
            string methodName = "front_ResetFPGA";
            OperationResult result;
            WriteLogInfo(methodName, device, addr);
            result = TvComm.front_ResetFPGA(device, addr) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// One byte value per call.
        /// </summary>
        public bool front_SetRunTestLine(int device, ushort addr, byte value)
        {
            string methodName = "front_SetRunTestLine";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, value);
            result = TvComm.front_SetRunTestLine(device, addr, value) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Same single-byte shape as front_SetRunTestLine.
        /// </summary>
        public bool front_SetOutputONOFF(int device, ushort addr, byte value)
        {
            string methodName = "front_SetOutputONOFF";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, value);
            result = TvComm.front_SetOutputONOFF(device, addr, value) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Same single-byte shape, sent to tv_SetSPIMode.
        /// </summary>
        public bool tv_SetSPIMode(int device, ushort addr, byte value)
        {
            string methodName = "tv_SetSPIMode";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, value);
            result = TvComm.tv_SetSPIMode(device, addr, value) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Same signature as tv_WriteCorrectionData, sent to the second variant.
        /// </summary>
        public bool tv_WriteCorrectionData2(int device, ushort addr, byte rows, byte cols, StringBuilder szfile)
        {
            string methodName = "tv_WriteCorrectionData2";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, rows, cols, szfile);
            result = TvComm.tv_WriteCorrectionData2(device, addr, rows, cols, szfile) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// addr is an int and the file parameter is named file, but the forwarding is the same as
        /// the other correction-data calls.
        /// </summary>
        public bool tv_ReadCorrectionData2(int device, int addr, byte rows, byte cols, StringBuilder file)
        {
            string methodName = "tv_ReadCorrectionData2";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, rows, cols, file);
            result = TvComm.tv_ReadCorrectionData2(device, addr, rows, cols, file) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// No addr parameter: only the device and the value are forwarded.
        /// </summary>
        public bool front_SetCorrectionONOFF(int device, byte value)
        {
            string methodName = "front_SetCorrectionONOFF";
            OperationResult result;
            WriteLogInfo(methodName, device, value);
            result = TvComm.front_SetCorrectionONOFF(device, value) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Same two-argument shape as front_SetCorrectionONOFF.
        /// </summary>
        public bool front_SetCorrectionInflexion(int device, byte value) {
            string methodName = "front_SetCorrectionInflexion";
            OperationResult result;
            WriteLogInfo(methodName, device, value);
            result = TvComm.front_SetCorrectionInflexion(device, value) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// offX and offY are ints while width and heigth are bytes, so the size is limited to 255
        /// by type.
        /// </summary>
        public bool front_SetCorrectionSize(int device, int offX, int offY, byte width, byte heigth)
        {
            string methodName = "front_SetCorrectionSize";
            OperationResult result;
            WriteLogInfo(methodName, device, offX, offY, width, heigth);
            result = TvComm.front_SetCorrectionSize(device, offX, offY, width, heigth) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Row, column and section ids are bytes; the two percent values are ushort.
        /// </summary>
        public bool front_SetCorrectionData(int device, byte nRowId, byte nColId, byte nSection, ushort percent1, ushort percent2)
        {
            string methodName = "front_SetCorrectionData";
            OperationResult result;
            WriteLogInfo(methodName, device, nRowId, nColId, nSection, percent1, percent2);
            result = TvComm.front_SetCorrectionData(device, nRowId, nColId, nSection, percent1, percent2) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// The whole correction table goes in one ushort array, logged as System.UInt16[].
        /// </summary>
        public bool front_SetCorrectionDataAll(int device, ushort[] data)
        {
            string methodName = "front_SetCorrectionDataAll";
            OperationResult result;
            WriteLogInfo(methodName, device, data);
            result = TvComm.front_SetCorrectionDataAll(device, data) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Same array shape as front_SetCorrectionDataAll.
        /// </summary>
        public bool front_GetCorrectionDataAll(int device, ushort[] data)
        {
            string methodName = "front_GetCorrectionDataAll";
            OperationResult result;
            WriteLogInfo(methodName, device, data);
            result = TvComm.front_GetCorrectionDataAll(device, data) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// percent1 and percent2 are passed by value, so only data can carry values back to the
        /// caller.
        /// </summary>
        public bool front_GetCorrectionData(int device, ushort[] data, byte nRowId, byte nColId, byte nModuleRowId, byte nModuleColId, byte nSection, ushort percent1, ushort percent2)
        {
            string methodName = "front_GetCorrectionData";
            OperationResult result;
            WriteLogInfo(methodName, device, data, nRowId, nColId, nModuleRowId, nModuleColId, nSection, percent1, percent2);
            result = TvComm.front_GetCorrectionData(device, data, nRowId, nColId, nModuleRowId, nModuleColId, nSection, percent1, percent2) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Same argument list and order as front_GetCorrectionData.
        /// </summary>
        public bool front_SetCorrectionData2(int device, ushort[] data, byte nRowId, byte nColId, byte nModuleRowId, byte nModuleColId, byte nSection, ushort percent1, ushort percent2)
        {
            string methodName = "front_SetCorrectionData2";
            OperationResult result;
            WriteLogInfo(methodName, device, data, nRowId, nColId, nModuleRowId, nModuleColId, nSection, percent1, percent2);
            result = TvComm.front_SetCorrectionData2(device, data, nRowId, nColId, nModuleRowId, nModuleColId, nSection, percent1, percent2) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// folder is a string, while modules is a StringBuilder whose current text is logged.
        /// </summary>
        public bool tv_ReadADtoModuleFiles(int device, string folder, int row, int col, StringBuilder modules)
        {
            string methodName = "tv_ReadADtoModuleFiles";
            OperationResult result;
            WriteLogInfo(methodName, device, folder, row, col, modules);
            result = TvComm.tv_ReadADtoModuleFiles(device, folder, row, col, modules) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// pParams is the caller's buffer, logged as a type name.
        /// </summary>
        public bool tv_ReadUnitBoardColor(int device, ushort addr, byte[] pParams)
        {
            string methodName = "tv_ReadUnitBoardColor";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, pParams);
            result = TvComm.tv_ReadUnitBoardColor(device, addr, pParams) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// val is forwarded as a single byte.
        /// </summary>
        public bool tv_SetUnitRestorePoint(int device, ushort addr, byte val)
        {
            string methodName = "tv_SetUnitRestorePoint";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, val);
            result = TvComm.tv_SetUnitRestorePoint(device, addr, val) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// addr is an int here, unlike the ushort in tv_SetUnitRestorePoint.
        /// </summary>
        public bool tv_SetUnitUseRestorePoint(int device, int addr, byte val)
        {
            string methodName = "tv_SetUnitUseRestorePoint";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, val);
            result = TvComm.tv_SetUnitUseRestorePoint(device, addr, val) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// val is a ushort, so it is limited to 0–65535 by type.
        /// </summary>
        public bool tv_SetUnitBlackBurstTime(int device, ushort addr, ushort val)
        {
            string methodName = "tv_SetUnitBlackBurstTime";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, val);
            result = TvComm.tv_SetUnitBlackBurstTime(device, addr, val) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Same shape as tv_SetUnitBlackBurstTime.
        /// </summary>
        public bool tv_SetUnitLineBlankingTime(int device, ushort addr, ushort val)
        {
            string methodName = "tv_SetUnitLineBlankingTime";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, val);
            result = TvComm.tv_SetUnitLineBlankingTime(device, addr, val) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// mode and pos go through as bytes, alongside data and len; len is not compared with
        /// data.Length here.
        /// </summary>
        public bool tv_FPGAInfoOper(int device, ushort addr, byte mode, byte pos, byte[] data, int len)
        {
            string methodName = "tv_FPGAInfoOper";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, mode, pos, data, len);
            result = TvComm.tv_FPGAInfoOper(device, addr, mode, pos, data, len) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// len is not checked against data.Length here.
        /// </summary>
        public bool tv_ReadMCUInfo(int device, ushort addr, byte[] data, int len)
        {
            string methodName = "tv_ReadMCUInfo";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, data, len);
            result = TvComm.tv_ReadMCUInfo(device, addr, data, len) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Same buffer-and-length shape as tv_ReadMCUInfo.
        /// </summary>
        public bool tv_PowerControl(int device, ushort addr, byte[] data, int len)
        {
            string methodName = "tv_PowerControl";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, data, len);
            result = TvComm.tv_PowerControl(device, addr, data, len) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// int addr with a single byte value.
        /// </summary>
        public bool front_InputPortSelect(int device, int addr, byte val)
        {
            string methodName = "front_InputPortSelect";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, val);
            result = TvComm.front_InputPortSelect(device, addr, val) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// data is an int array owned by the caller.
        /// </summary>
        public bool front_GetInputResolution(int device, int addr, int[] data)
        {
            string methodName = "front_GetInputResolution";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, data);
            result = TvComm.front_GetInputResolution(device, addr, data) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// ip and mac are StringBuilders, so the log records their current text.
        /// </summary>
        public bool front_SetIP(int device, int addr, StringBuilder ip, StringBuilder mac)
        {
            string methodName = "front_SetIP";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, ip, mac);
            result = TvComm.front_SetIP(device, addr, ip, mac) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Same StringBuilder pattern as front_SetIP.
        /// </summary>
        public bool front_SetMask(int device, int addr, StringBuilder mask)
        {
            string methodName = "front_SetMask";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, mask);
            result = TvComm.front_SetMask(device, addr, mask) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Same StringBuilder pattern as front_SetMask.
        /// </summary>
        public bool front_SetGateway(int device, int addr, StringBuilder gateway)
        {
            string methodName = "front_SetGateway";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, gateway);
            result = TvComm.front_SetGateway(device, addr, gateway) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// path is logged as text, while fpgaId and pData appear only as type names.
        /// </summary>
        public bool tools_FPGAFile(int device, int mode, StringBuilder path, byte[] fpgaId, byte[] pData)
        {
            string methodName = "tools_FPGAFile";
            OperationResult result;
            WriteLogInfo(methodName, device, mode, path, fpgaId, pData);
            result = TvComm.tools_FPGAFile(device, mode, path, fpgaId, pData) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Front-end FPGA write with no section argument, unlike tv_WriteFPGA.
        /// </summary>
        public bool front_WriteFPGA(int device, ushort addr, StringBuilder szfile)
        {
            string methodName = "front_WriteFPGA";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, szfile);
            result = TvComm.front_WriteFPGA(device, addr, szfile) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// len is passed separately from data, with no length check here.
        /// </summary>
        public bool front_WriteTag(int device, int addr, byte[] data, int len)
        {
            string methodName = "front_WriteTag";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, data, len);
            result = TvComm.front_WriteTag(device, addr, data, len) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// Read counterpart sharing the front_WriteTag signature.
        /// </summary>
        public bool front_ReadTag(int device, int addr, byte[] data, int len)
        {
            string methodName = "front_ReadTag";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, data, len);
            result = TvComm.front_ReadTag(device, addr, data, len) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// val is an int and is forwarded as given.
        /// </summary>
        public bool front_BaudRate(int device, int addr, int val)
        {
            string methodName = "front_BaudRate";
            OperationResult result;
            WriteLogInfo(methodName, device, addr, val);
            result = TvComm.front_BaudRate(device, addr, val) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        /// <summary>
        /// The callback is logged as its delegate type name and then passed straight to
        /// TvComm.front_UpdateMCU together with the file path.
        /// </summary>
        public bool front_UpdateMCU(int devicde, int addr, string file,ProgressCallBackD202 func)
        {
            string methodName = "front_UpdateMCU";
            OperationResult result;
            WriteLogInfo(methodName, devicde, addr, file, func);
            // Success again means a return of exactly 0 from the update call.
            result = TvComm.front_UpdateMCU(devicde, addr, file, func) == 0 ? new OperationResult(true) : new OperationResult(false);
            return result.Status;
        }
        #endregion
    }
}

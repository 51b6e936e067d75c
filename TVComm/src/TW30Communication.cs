/*
 * Wraps a native control library whose path is given to the constructor. The constructor resolves
 * each export by name into a typed delegate field, and each public method forwards its arguments
 * to one of those delegates and returns the native result unchanged. The calls fall into three
 * groups. System calls initialise the library, open and close connections, set timing, protocol
 * and logging, and merge or split correction files. Board calls are addressed by addrMB, and
 * module calls by addrMB plus addrModule. The int returned by SysOpenDev is the device value later
 * calls take, and nothing here checks return codes, validates arguments or orders calls.
 */
using System;
using DorreDor;
using System.Windows.Forms;

namespace TVComm
{
	/// <summary>
	/// 
	/// 面板控制开发包，使用说明：
	/// 
	/// 1、使用说明：
	///   a. 初始化接口
	///      bool sys_Initial();
	///   b. 创建一条连接
	///      int device = sys_OpenDev(int type, int localport, int remotePort, string ip, int baudrate);
	///   c. 对第一步创建的device调试相关接口函数
	///   d. 完成操作后，释放资源
	/// </summary>
    internal class TW30Communication
    {
        #region 导出函数委托
        //初始化部分
        private delegate bool SysInitialDelegate();
        /// <summary>
        /// The delegate types in this region describe the exported native signatures, and the
        /// marshaller converts arguments from these declarations. A parameter's type here therefore
        /// has to agree with the native function's parameter, not just with what callers pass to
        /// the public wrapper.
        /// </summary>
        private delegate void SysReleaseDelegate();
        /// <summary>
        /// The callback reaches native code as a function pointer. The marshaller keeps the managed
        /// delegate reachable only for the length of the call. If the native side holds on to func
        /// afterwards, the caller needs its own lasting reference to it so it is not collected.
        /// </summary>
        private delegate void SysMonitorDelegate(int device, MonitorCallBackByDevice func);
        private delegate void SysPacketDelayDelegate(int device, int delay);
        private delegate void SysSendWaitDelegate(int device, int delay);
        /// <summary>
        /// Returns the connection value that SysCloseDev, SysStop, SysMonitor and the board and
        /// module delegates take as their device or hDevice argument.
        /// </summary>
        private delegate int SysOpenDevDelegate(int type, int localport, int remotePort, string ip, int baudrate);
        private delegate void SysCloseDevDelegate(int device);
        private delegate void SysStopDelegate(int device);
        /// <summary>
        /// All four size arguments are byte, so each is limited to 0 to 255. A caller converting an
        /// int of 320 with an unchecked cast would pass 64 (320 minus 256). The divide delegate on
        /// the next line takes int sizes instead.
        /// </summary>
        private delegate byte SysCorrectionFileMergeDelegate(byte rows, byte col, byte modulePixelWidth, byte modulePixelHeight, byte[] defaultV, string file, string outputFile);
        /// <summary>
        /// Takes the grid and cabinet sizes as int and writes to a target folder rather than a
        /// single output file.
        /// </summary>
        private delegate byte SysCorrectionFileDivideDelegate(int rows, int cols, int cabinetWidth, int cabinetHeight, string srcFile, string targetFolder);
        private delegate void SysSelectProtocolDelegate(int device, int nType);
        /// <summary>
        /// Takes no device argument, so the log switch cannot be aimed at one connection.
        /// </summary>
        private delegate void SysWriteLogDelegate(bool bON);

        //多功能板
        private delegate byte SetCorrectionOnOffDelegate(int device, UInt16 addrMB, int val);
        /// <summary>
        /// Progress is reported through the ProgressCallBackByDevice argument while the call runs.
        /// The same reachability rule as for the monitor callback applies if the native side keeps
        /// it.
        /// </summary>
        private delegate byte WriteCorrectionDataDelegate(int device, UInt16 addrMB, string dataFile, ProgressCallBackByDevice func);
        private delegate byte ReadCorrectionDataDelegate(int device, UInt16 addrMB, int width, int height, string dataFile, ProgressCallBackByDevice func);
        private delegate byte SetUnitOriginPosDelegate(int device, UInt16 addrMB, int x, int y);
        /// <summary>
        /// The byte[] is passed as a pointer to the caller's array with no length. The native
        /// function fills it in place, so the caller must size it for whatever the board returns.
        /// </summary>
        private delegate byte GetVersionDelegate(int device, UInt16 addrMB, byte[] data);
        private delegate byte SetDisplayModeDelegate(int device, UInt16 addrMB, byte val);
        private delegate byte SetTestColorDelegate(int device, UInt16 addrMB, byte val);
        private delegate byte SeteOutputOnOffDelegate(int device, UInt16 addrMB, byte value);
        private delegate byte WriteFPGADelegate(int device, UInt16 addrMB, byte section, string file, ProgressCallBackByDevice func);
        private delegate byte GetParamsDelegate(int device, UInt16 addrMB, byte[] data);
        private delegate byte SeteUnitBrightnessDelegate(int device, UInt16 addrMB, int r, int g, int b);
        /// <summary>
        /// Resolution comes back in a caller-supplied int[]. It carries width and height, so it
        /// needs room for two values.
        /// </summary>
        private delegate byte GetResolutionDelegate(int device, UInt16 addrMB, int[] data);
        /// <summary>
        /// The gamma value crosses as a 4-byte float, and the color byte chooses which channel it
        /// applies to.
        /// </summary>
        private delegate byte WriteGammaDelegate(int devie, UInt16 addrMB, byte color, float gamma);
        /// <summary>
        /// The native side receives only the array pointer and len, so len must not exceed
        /// gamma.Length.
        /// </summary>
        private delegate byte WriteGammaExDelegate(int device, UInt16 addrMB, byte color, byte[] gamma, int len);
        /// <summary>
        /// Unlike the other board delegates, the board address here is an int rather than UInt16,
        /// so values above 65535 are passed without truncation.
        /// </summary>
        private delegate byte UpdateMcuDelegate(int device, int addr, string file, ProgressCallBackByDevice func);
        private delegate byte InputPortSelectDelegate(int device, UInt16 addrMB, int val);
        private delegate byte SetIPDelegate(int device, UInt16 addrMB, string ip, string mac);
        private delegate byte SetGatewayDelegate(int device, UInt16 addrMB, string gateway);
        private delegate byte SetMaskDelegate(int device, UInt16 addrMB, string mask);
        private delegate byte SetGammaTagDelegate(int device, UInt16 addrMB, byte val);
        private delegate byte GetGammaTagDelegate(int device, UInt16 addrMB, byte[] val);
        private delegate byte ReadTemperatureDelegate(int device, UInt16 addrMB, int[] val);
        /// <summary>
        /// Address assignment names no board, only the connection, a mode and the first address to
        /// hand out. ResetAddress below likewise takes only the device.
        /// </summary>
        private delegate byte AssignAddrDelegate(int device, int nMode, UInt16 startAddr);
        private delegate byte SetCascadeONOFFDelegate(int device, UInt16 addrMB, int val);
        private delegate byte SetCascadeSpeedDelegate(int device, UInt16 addrMB, int val);
        private delegate byte ResetAddressDelegate(int device);
        private delegate byte ChangeFPGASectionDelegate(int device, UInt16 addrMB, byte val);
        /// <summary>
        /// Row transfers hand over a caller-owned byte[] with the row number and dimensions. For
        /// the write the array is the source, and for the read on the next line it is the
        /// destination. In both cases the native side gets no array length.
        /// </summary>
        private delegate byte WriteOneRowCorrectionDataDelegate(int device, UInt16 addrMB, int nRow, int width, int height, byte[] pData, ProgressCallBackByDevice func);
        private delegate byte ReadOneRowCorrectionDataDelegate(int device, UInt16 addrMB, int nRow, int width, int height, byte[] pData, ProgressCallBackByDevice func);
        private delegate byte MBResetDelegate(int device, UInt16 addrMB);
        /// <summary>
        /// The status read carries an explicit len, so data should hold at least len bytes.
        /// </summary>
        private delegate byte GetStatusDelegate(int hDevice, UInt16 addrMB, byte[] data, int len);
        /// <summary>
        /// Colour-region values travel as an array of 16-bit unsigned numbers with a separate len.
        /// </summary>
        private delegate byte SetColorRegionDelegate(int hDevice, UInt16 addrMB, UInt16[] data, int len);
        private delegate byte SetUnitSizeDelegate(int hDevice, UInt16 addrMB, UInt16 moduleW, UInt16 moduleH, UInt16 unitW, UInt16 unitH);
        /// <summary>
        /// The FPGA read takes its length as a 32-bit unsigned value and a path to write to, with
        /// progress reported through func.
        /// </summary>
        private delegate byte ReadFPGADelegate(int hDevice, UInt16 addrMB, byte section, string szfile, UInt32 dwLen, ProgressCallBackByDevice func);

        /// <summary>
        /// These are board-level refresh and power switches. Their module-level counterparts below
        /// add an addrModule.
        /// </summary>
        private delegate byte Set5060HzDelegate(int hDevice, UInt16 addrMB, byte mode);
        private delegate byte SetPowerOnOffDelegate(int hDevice, UInt16 addrMB, int val);

        //单模组
        private delegate byte ModuleSetTestModeDelegate(int device, UInt16 addrMB, UInt16 addrModule, int mode, int val);
        private delegate byte ModuleWriteFpgaDelegate(int device, UInt16 addrMB, UInt16 addrModule, byte section, string file, ProgressCallBackByDevice func);
        private delegate byte ModuleReadCorrectionFromModuleDelegate(int device, UInt16 addrMB, UInt16 addrModule);
        private delegate byte Module3DModeDeleatge(int device, UInt16 addrMB, UInt16 addrModule, byte val);
        private delegate byte Module5060HzDelegate(int device, UInt16 addrMB, UInt16 addrModule, byte val);
        private delegate byte ModuleSetCurrentDelegate(int device, UInt16 addrMB, UInt16 addrModule, int r, int g, int b);
        private delegate byte ModuleSetPowerOnOffDelegate(int device, UInt16 addrMB, UInt16 addrModule, byte dcTurnOn, byte ramTurnOn);
        private delegate byte ModuleSetBlackTimeDelegate(int device, UInt16 addrMB, UInt16 addrModule, UInt16 val, byte mode);
        private delegate byte ModuleSetHBlankDelegate(int device, UInt16 addrMB, UInt16 addrModule, UInt16 val, byte mode);
        /// <summary>
        /// CD transfers to and from a file are sized by page counts and a page size, not by byte
        /// counts.
        /// </summary>
        private delegate byte ModuleReadCDtoFileDelegate(int device, UInt16 addrMB, UInt16 addrModule, int width, int height, int pageSize, string file, ProgressCallBackByDevice func);
        private delegate byte ModuleWriteCDFromFileDelegate(int device, UInt16 addrMB, UInt16 addrModule, int width, int height, int pageSize, string file, ProgressCallBackByDevice func);
        private delegate byte ModuleReadCDFromModuleAllDelegate(int device, UInt16 addrMB, ProgressCallBackByDevice func);
        /// <summary>
        /// The all-module write adds the number of modules across and down (numWidth, numHeight) to
        /// the per-module page layout, so one file covers the whole board.
        /// </summary>
        private delegate byte ModuleWriteCDAllDelegate(int device, UInt16 addrMB, int numWidth, int numHeight, int width, int height, int pageSize, string file, ProgressCallBackByDevice func);
        /// <summary>
        /// The bool write flag uses default bool marshalling, a 4-byte BOOL, so the native
        /// parameter has to be declared to match.
        /// </summary>
        private delegate byte ModuleSerialNumberDelegate(int device, UInt16 addrMB, UInt16 addrModule, bool write, byte[] data, int len);
        private delegate byte ModuleWriteCabinateCDDelegate(int device, UInt16 addrMB, string file, ProgressCallBackByDevice func);

        private delegate byte Module_SPIConnectDelegate(int device, UInt16 addrMB, UInt16 addrModule, byte pos, bool bConnect);
        /// <summary>
        /// Unlike the read on the next line, the board-flash write carries no length argument. Only
        /// the array pointer, flashAddr and offset reach the native side.
        /// </summary>
        private delegate byte Module_WriteBoardFlashDelegate(int device, UInt16 addrMB, UInt16 addrModule, UInt32 flashAddr, byte[] data, int offset, bool bSPIControl);
        private delegate byte Module_ReadBoardFlashDelegate(int device, UInt16 addrMB, UInt16 addrModule, UInt32 flashAddr, byte[] target, int readLen, int offset, bool bSPIControl);
        private delegate byte Module_WriteRegisterDelegate(int device, UInt16 addrMB, UInt16 addrModule, byte regAddr, UInt16 val);
        /// <summary>
        /// Reads the range from startID to endID of an FPGA section into a file, with progress
        /// through func.
        /// </summary>
        private delegate byte Module_ReadFPGADelegate(int device, UInt16 addrMB, UInt16 addrModule, byte section, UInt16 startID, UInt16 endID, string szfile, ProgressCallBackByDevice func);
        private delegate byte Module_ReadFPGAVersionDelegate(int device, UInt16 addrMB, UInt16 addrModule, byte[] val, int len);
        private delegate byte Module_LoadFPGADelegate(int device, UInt16 addrMB, UInt16 addrModule, byte section);
        /// <summary>
        /// Module flash read and write take an explicit len and a bConnect flag. The board-flash
        /// pair above takes bSPIControl instead.
        /// </summary>
        private delegate byte Module_WriteFLASHDelegate(int device, UInt16 addrMB, UInt16 addrModule, UInt32 addrFLASH, byte[] data, int len, bool bConnect);
        private delegate byte Module_ReadFLASHDelegate(int device, UInt16 addrMB, UInt16 addrModule, UInt32 addrFLASH, byte[] data, int len, bool bConnect);
        /// <summary>
        /// Erase takes neither a flash address nor a length.
        /// </summary>
        private delegate byte Module_EraseFLASHDelegate(int device, UInt16 addrMB, UInt16 addrModule);
        private delegate byte Module_GetFPGAVersionDelegate(int device, UInt16 addrMB, UInt16 addrModule, byte[] buf, int len);
        #endregion

        #region 导出函数实例化
        /// <summary>
        /// Holds the loader for the library path given to the constructor. Every delegate field
        /// below is obtained through it, and the field is never cleared, so it stays referenced for
        /// the object's lifetime.
        /// </summary>
        private DllInvoke loadLibraryHelper;

        /// <summary>
        /// Each delegate field is assigned once in the constructor and never reassigned. A public
        /// method therefore calls whatever function was bound at construction.
        /// </summary>
        SysInitialDelegate _SysInitialDelegate;
        SysReleaseDelegate _SysReleaseDelegate;
        SysMonitorDelegate _SysMonitorDelegate;
        SysPacketDelayDelegate _SysPacketDelayDelegate;
        SysSendWaitDelegate _SysSendWaitDelegate;
        SysOpenDevDelegate _SysOpenDevDelegate;
        SysCloseDevDelegate _SysCloseDevDelegate;
        SysStopDelegate _SysStopDelegate;
        SysCorrectionFileMergeDelegate _SysCorrectionFileMergeDelegate;
        /// <summary>
        /// Holds the sys_CorrectionFile_divide export despite the Device in its name, and
        /// SysCorrectionFileDevice calls it.
        /// </summary>
        SysCorrectionFileDivideDelegate _SysCorrectionFileDeviceDelegate;
        SysSelectProtocolDelegate _SysSelectProtocolDelegate;
        SysWriteLogDelegate _SysWriteLogDelegate;

        SetCorrectionOnOffDelegate _SetCorrectionOnOffDelegate;
        WriteCorrectionDataDelegate _WriteCorrectionDataDelegate;
        ReadCorrectionDataDelegate _ReadCorrectionDataDelegate;
        SetUnitOriginPosDelegate _SetUnitOriginPosDelegate;
        GetVersionDelegate _GetVersionDelegate;
        SetDisplayModeDelegate _SetDisplayModeDelegate;
        SetTestColorDelegate _SetTestColorDelegate;
        SeteOutputOnOffDelegate _SeteOutputOnOffDelegate;
        WriteFPGADelegate _WriteFPGADelegate;
        GetParamsDelegate _GetParamsDelegate;
        SeteUnitBrightnessDelegate _SeteUnitBrightnessDelegate;
        GetResolutionDelegate _GetResolutionDelegate;
        WriteGammaDelegate _WriteGammaDelegate;
        WriteGammaExDelegate _WriteGammaExDelegate;
        UpdateMcuDelegate _UpdateMcuDelegate;
        InputPortSelectDelegate _InputPortSelectDelegate;
        SetIPDelegate _SetIPDelegate;
        SetGatewayDelegate _SetGatewayDelegate;
        SetMaskDelegate _SetMaskDelegate;
        SetGammaTagDelegate _SetGammaTagDelegate;
        GetGammaTagDelegate _GetGammaTagDelegate;
        ReadTemperatureDelegate _ReadTemperatureDelegate;
        AssignAddrDelegate _AssignAddrDelegate;
        SetCascadeONOFFDelegate _SetCascadeONOFFDelegate;
        SetCascadeSpeedDelegate _SetCascadeSpeedDelegate;
        ResetAddressDelegate _ResetAddressDelegate;
        ChangeFPGASectionDelegate _ChangeFPGASectionDelegate;
        WriteOneRowCorrectionDataDelegate _WriteOneRowCorrectionDataDelegate;
        ReadOneRowCorrectionDataDelegate _ReadOneRowCorrectionDataDelegate;
        MBResetDelegate _MBResetDelegate;
        GetStatusDelegate _GetStatusDelegate;
        SetColorRegionDelegate _SetColorRegionDelegate;
        SetUnitSizeDelegate _SetUnitSizeDelegate;
        ReadFPGADelegate _ReadFPGADelegate;

        Set5060HzDelegate _Set5060HzDelegate;
        SetPowerOnOffDelegate _SetPowerOnOffDelegate;

        ModuleSetTestModeDelegate _ModuleSetTestModeDelegate;
        ModuleWriteFpgaDelegate _ModuleWriteFpgaDelegate;
        ModuleReadCorrectionFromModuleDelegate _ModuleReadCorrectionFromModuleDelegate;
        Module3DModeDeleatge _Module3DModeDeleatge;
        Module5060HzDelegate _Module5060HzDelegate;
        ModuleSetCurrentDelegate _ModuleSetCurrentDelegate;
        ModuleSetPowerOnOffDelegate _ModuleSetPowerOnOffDelegate;
        ModuleSetBlackTimeDelegate _ModuleSetBlackTimeDelegate;
        ModuleSetHBlankDelegate _ModuleSetHBlankDelegate;
        ModuleReadCDtoFileDelegate _ModuleReadCDtoFileDelegate;
        ModuleWriteCDFromFileDelegate _ModuleWriteCDFromFileDelegate;
        ModuleReadCDFromModuleAllDelegate _ModuleReadCDFromModuleAllDelegate;
        ModuleWriteCDAllDelegate _ModuleWriteCDAllDelegate;
        ModuleSerialNumberDelegate _ModuleSerialNumberDelegate;
        /// <summary>
        /// Bound to the tw_Module_WriteCabinetCD export and called by ModuleWriteCabinateCD.
        /// </summary>
        ModuleWriteCabinateCDDelegate _ModuleWriteCabinateCDdelegate;

        Module_SPIConnectDelegate _Module_SPIConnectDelegate;
        Module_WriteBoardFlashDelegate _Module_WriteBoardFlashDelegate;
        Module_ReadBoardFlashDelegate _Module_ReadBoardFlashDelegate;
        Module_WriteRegisterDelegate _Module_WriteRegisterDelegate;
        Module_ReadFPGADelegate _Module_ReadFPGADelegate;
        Module_ReadFPGAVersionDelegate _Module_ReadFPGAVersionDelegate;
        Module_LoadFPGADelegate _Module_LoadFPGADelegate;
        Module_WriteFLASHDelegate _Module_WriteFLASHDelegate;
        Module_ReadFLASHDelegate _Module_ReadFLASHDelegate;
        Module_EraseFLASHDelegate _Module_EraseFLASHDelegate;
        Module_GetFPGAVersionDelegate _Module_GetFPGAVersionDelegate;
        #endregion

        /// <summary>
        /// 面板控制开发包构造函数初始化调用
        /// </summary>
        /// <param name="libPath">DLL路径</param>
        public TW30Communication(string libPath)
        {
            // The library is loaded before any lookup because every Invoke call below resolves
            // exports through this helper. If this line or any lookup throws, construction fails
            // and the caller gets no instance.
            loadLibraryHelper = new DllInvoke(libPath);
            // Each lookup names an export as a string and casts the returned object to the
            // delegate type. An object of another type throws InvalidCastException here. A null
            // result would pass the cast and fail only when its wrapper is first called.
            _SysInitialDelegate = (SysInitialDelegate)loadLibraryHelper.Invoke("sys_Initial", typeof(SysInitialDelegate));
            _SysReleaseDelegate = (SysReleaseDelegate)loadLibraryHelper.Invoke("sys_Release", typeof(SysReleaseDelegate));
            _SysMonitorDelegate = (SysMonitorDelegate)loadLibraryHelper.Invoke("sys_Monitor", typeof(SysMonitorDelegate));
            _SysPacketDelayDelegate = (SysPacketDelayDelegate)loadLibraryHelper.Invoke("sys_PacketDelay", typeof(SysPacketDelayDelegate));
            _SysSendWaitDelegate = (SysSendWaitDelegate)loadLibraryHelper.Invoke("sys_SendWait", typeof(SysSendWaitDelegate));
            _SysOpenDevDelegate = (SysOpenDevDelegate)loadLibraryHelper.Invoke("sys_OpenDev", typeof(SysOpenDevDelegate));
            _SysCloseDevDelegate = (SysCloseDevDelegate)loadLibraryHelper.Invoke("sys_CloseDev", typeof(SysCloseDevDelegate));
            _SysStopDelegate = (SysStopDelegate)loadLibraryHelper.Invoke("sys_Stop", typeof(SysStopDelegate));
            // Neither the merge nor the divide export takes a device, so no connection value is
            // involved in these file operations.
            _SysCorrectionFileMergeDelegate = (SysCorrectionFileMergeDelegate)loadLibraryHelper.Invoke("sys_CorrectionFile_merge", typeof(SysCorrectionFileMergeDelegate));
            _SysCorrectionFileDeviceDelegate = (SysCorrectionFileDivideDelegate)loadLibraryHelper.Invoke("sys_CorrectionFile_divide", typeof(SysCorrectionFileDivideDelegate));
            _SysSelectProtocolDelegate = (SysSelectProtocolDelegate)loadLibraryHelper.Invoke("sys_SelectProtocol", typeof(SysSelectProtocolDelegate));
            _SysWriteLogDelegate = (SysWriteLogDelegate)loadLibraryHelper.Invoke("sys_WriteLog", typeof(SysWriteLogDelegate));

            // Board exports follow. Lookup is by name, so each string must match the library's
            // exported symbol exactly, including case.
            _SetCorrectionOnOffDelegate = (SetCorrectionOnOffDelegate)loadLibraryHelper.Invoke("tw_SetCorrectionONOFF", typeof(SetCorrectionOnOffDelegate));
            _WriteCorrectionDataDelegate = (WriteCorrectionDataDelegate)loadLibraryHelper.Invoke("tw_WriteCorrectionData", typeof(WriteCorrectionDataDelegate));
            _ReadCorrectionDataDelegate = (ReadCorrectionDataDelegate)loadLibraryHelper.Invoke("tw_ReadCorrectionData", typeof(ReadCorrectionDataDelegate));
            _SetUnitOriginPosDelegate = (SetUnitOriginPosDelegate)loadLibraryHelper.Invoke("tw_SetUnitOriginPos", typeof(SetUnitOriginPosDelegate));
            _GetVersionDelegate = (GetVersionDelegate)loadLibraryHelper.Invoke("tw_GetVersion", typeof(GetVersionDelegate));
            _SetDisplayModeDelegate = (SetDisplayModeDelegate)loadLibraryHelper.Invoke("tw_SetDisplayMode", typeof(SetDisplayModeDelegate));
            _SetTestColorDelegate = (SetTestColorDelegate)loadLibraryHelper.Invoke("tw_SetTestColor", typeof(SetTestColorDelegate));
            _SeteOutputOnOffDelegate = (SeteOutputOnOffDelegate)loadLibraryHelper.Invoke("tw_SetOutputONOFF", typeof(SeteOutputOnOffDelegate));
            _WriteFPGADelegate = (WriteFPGADelegate)loadLibraryHelper.Invoke("tw_WriteFPGA", typeof(WriteFPGADelegate));
            _GetParamsDelegate = (GetParamsDelegate)loadLibraryHelper.Invoke("tw_GetParams", typeof(GetParamsDelegate));
            _SeteUnitBrightnessDelegate = (SeteUnitBrightnessDelegate)loadLibraryHelper.Invoke("tw_SetUnitBrightness", typeof(SeteUnitBrightnessDelegate));
            _GetResolutionDelegate = (GetResolutionDelegate)loadLibraryHelper.Invoke("tw_GetResolution", typeof(GetResolutionDelegate));
            _WriteGammaDelegate = (WriteGammaDelegate)loadLibraryHelper.Invoke("tw_WriteGAMMA", typeof(WriteGammaDelegate));
            _WriteGammaExDelegate = (WriteGammaExDelegate)loadLibraryHelper.Invoke("tw_WriteGAMMAEx", typeof(WriteGammaExDelegate));
            _UpdateMcuDelegate = (UpdateMcuDelegate)loadLibraryHelper.Invoke("tw_UpdateMCU", typeof(UpdateMcuDelegate));
            _InputPortSelectDelegate = (InputPortSelectDelegate)loadLibraryHelper.Invoke("tw_InputPortSelect", typeof(InputPortSelectDelegate));
            _SetIPDelegate = (SetIPDelegate)loadLibraryHelper.Invoke("tw_SetIP", typeof(SetIPDelegate));
            _SetGatewayDelegate = (SetGatewayDelegate)loadLibraryHelper.Invoke("tw_SetGateway", typeof(SetGatewayDelegate));
            _SetMaskDelegate = (SetMaskDelegate)loadLibraryHelper.Invoke("tw_SetMask", typeof(SetMaskDelegate));
            _SetGammaTagDelegate = (SetGammaTagDelegate)loadLibraryHelper.Invoke("tw_SetGAMMATag", typeof(SetGammaTagDelegate));
            _GetGammaTagDelegate = (GetGammaTagDelegate)loadLibraryHelper.Invoke("tw_GetGAMMATag", typeof(GetGammaTagDelegate));
            _ReadTemperatureDelegate = (ReadTemperatureDelegate)loadLibraryHelper.Invoke("tw_ReadTemperature", typeof(ReadTemperatureDelegate));
            // These three address-related exports use a different name prefix from the board
            // exports around them. Keep the strings as written, because the lookup matches them
            // literally.
            _AssignAddrDelegate = (AssignAddrDelegate)loadLibraryHelper.Invoke("tw3_assignAddr", typeof(AssignAddrDelegate));
            _SetCascadeONOFFDelegate = (SetCascadeONOFFDelegate)loadLibraryHelper.Invoke("tw3_SetCascadeONOFF", typeof(SetCascadeONOFFDelegate));
            _SetCascadeSpeedDelegate = (SetCascadeSpeedDelegate)loadLibraryHelper.Invoke("tw3_SetCascadeSpeed", typeof(SetCascadeSpeedDelegate));
            _ResetAddressDelegate = (ResetAddressDelegate)loadLibraryHelper.Invoke("tw3_ResetAddress", typeof(ResetAddressDelegate));
            _ChangeFPGASectionDelegate = (ChangeFPGASectionDelegate)loadLibraryHelper.Invoke("tw_ChangeFPGASection", typeof(ChangeFPGASectionDelegate));
            _WriteOneRowCorrectionDataDelegate = (WriteOneRowCorrectionDataDelegate)loadLibraryHelper.Invoke("tw_WriteOneRowCorrectionData", typeof(WriteOneRowCorrectionDataDelegate));
            _ReadOneRowCorrectionDataDelegate = (ReadOneRowCorrectionDataDelegate)loadLibraryHelper.Invoke("tw_ReadOneRowCorrectionData", typeof(ReadOneRowCorrectionDataDelegate));

            // Reset, status, colour region, unit size and FPGA read follow the same
            // lookup-and-cast pattern as the board exports above.
            _MBResetDelegate = (MBResetDelegate)loadLibraryHelper.Invoke("tw_MBReset", typeof(MBResetDelegate));
            _GetStatusDelegate = (GetStatusDelegate)loadLibraryHelper.Invoke("tw_GetStatus", typeof(GetStatusDelegate));
            _SetColorRegionDelegate = (SetColorRegionDelegate)loadLibraryHelper.Invoke("tw_SetColorRegion", typeof(SetColorRegionDelegate));
            _SetUnitSizeDelegate = (SetUnitSizeDelegate)loadLibraryHelper.Invoke("tw_SetUnitSize", typeof(SetUnitSizeDelegate));
            _ReadFPGADelegate = (ReadFPGADelegate)loadLibraryHelper.Invoke("tw_ReadFPGA", typeof(ReadFPGADelegate));

            _Set5060HzDelegate = (Set5060HzDelegate)loadLibraryHelper.Invoke("tw_Set5060Hz", typeof(Set5060HzDelegate));
            _SetPowerOnOffDelegate = (SetPowerOnOffDelegate)loadLibraryHelper.Invoke("tw_SetPowerOnOff", typeof(SetPowerOnOffDelegate));

            // Module exports are bound here. Each string pairs one tw_Module_ name with the
            // delegate type that fixes its signature.
            _ModuleSetTestModeDelegate = (ModuleSetTestModeDelegate)loadLibraryHelper.Invoke("tw_Module_SetTestMode", typeof(ModuleSetTestModeDelegate));
            _ModuleWriteFpgaDelegate = (ModuleWriteFpgaDelegate)loadLibraryHelper.Invoke("tw_Module_WriteFPGA", typeof(ModuleWriteFpgaDelegate));
            _ModuleReadCorrectionFromModuleDelegate = (ModuleReadCorrectionFromModuleDelegate)loadLibraryHelper.Invoke("tw_Module_ReadCorrectionFromModule", typeof(ModuleReadCorrectionFromModuleDelegate));
            _Module3DModeDeleatge = (Module3DModeDeleatge)loadLibraryHelper.Invoke("tw_Module_3DMode", typeof(Module3DModeDeleatge));
            _Module5060HzDelegate = (Module5060HzDelegate)loadLibraryHelper.Invoke("tw_Module_5060Hz", typeof(Module5060HzDelegate));
            _ModuleSetCurrentDelegate = (ModuleSetCurrentDelegate)loadLibraryHelper.Invoke("tw_Module_SetCurrent", typeof(ModuleSetCurrentDelegate));
            _ModuleSetPowerOnOffDelegate = (ModuleSetPowerOnOffDelegate)loadLibraryHelper.Invoke("tw_Module_SetPowerONOFF", typeof(ModuleSetPowerOnOffDelegate));
            _ModuleSetBlackTimeDelegate = (ModuleSetBlackTimeDelegate)loadLibraryHelper.Invoke("tw_Module_SetBlackTime", typeof(ModuleSetBlackTimeDelegate));
            _ModuleSetHBlankDelegate = (ModuleSetHBlankDelegate)loadLibraryHelper.Invoke("tw_Module_SetHBlank", typeof(ModuleSetHBlankDelegate));
            _ModuleReadCDtoFileDelegate = (ModuleReadCDtoFileDelegate)loadLibraryHelper.Invoke("tw_Module_ReadCDtoFile", typeof(ModuleReadCDtoFileDelegate));
            _ModuleWriteCDFromFileDelegate = (ModuleWriteCDFromFileDelegate)loadLibraryHelper.Invoke("tw_Module_WriteCDfromFile", typeof(ModuleWriteCDFromFileDelegate));
            _ModuleReadCDFromModuleAllDelegate = (ModuleReadCDFromModuleAllDelegate)loadLibraryHelper.Invoke("tw_Module_ReadCDFromModuleAll", typeof(ModuleReadCDFromModuleAllDelegate));
            _ModuleWriteCDAllDelegate = (ModuleWriteCDAllDelegate)loadLibraryHelper.Invoke("tw_Module_WriteCDAll", typeof(ModuleWriteCDAllDelegate));
            _ModuleSerialNumberDelegate = (ModuleSerialNumberDelegate)loadLibraryHelper.Invoke("tw_Module_SerialNumber", typeof(ModuleSerialNumberDelegate));
            // The export string spells Cabinet differently from the delegate type and field. The
            // string is what the lookup matches, so only it has to agree with the library.
            _ModuleWriteCabinateCDdelegate = (ModuleWriteCabinateCDDelegate)loadLibraryHelper.Invoke("tw_Module_WriteCabinetCD", typeof(ModuleWriteCabinateCDDelegate));

            _Module_SPIConnectDelegate = (Module_SPIConnectDelegate)loadLibraryHelper.Invoke("tw_Module_SPIConnect", typeof(Module_SPIConnectDelegate));
            _Module_ReadBoardFlashDelegate = (Module_ReadBoardFlashDelegate)loadLibraryHelper.Invoke("tw_Module_ReadBoardFlash", typeof(Module_ReadBoardFlashDelegate));
            _Module_WriteBoardFlashDelegate = (Module_WriteBoardFlashDelegate)loadLibraryHelper.Invoke("tw_Module_WriteBoardFlash", typeof(Module_WriteBoardFlashDelegate));
            _Module_WriteRegisterDelegate = (Module_WriteRegisterDelegate)loadLibraryHelper.Invoke("tw_Module_WriteRegister", typeof(Module_WriteRegisterDelegate));
            _Module_ReadFPGADelegate = (Module_ReadFPGADelegate)loadLibraryHelper.Invoke("tw_Module_ReadFPGA", typeof(Module_ReadFPGADelegate));
            _Module_ReadFPGAVersionDelegate = (Module_ReadFPGAVersionDelegate)loadLibraryHelper.Invoke("tw_Module_ReadFPGAVersion", typeof(Module_ReadFPGAVersionDelegate));
            _Module_LoadFPGADelegate = (Module_LoadFPGADelegate)loadLibraryHelper.Invoke("tw_Module_LoadFPGA", typeof(Module_LoadFPGADelegate));
            _Module_WriteFLASHDelegate = (Module_WriteFLASHDelegate)loadLibraryHelper.Invoke("tw_Module_WriteFLASH", typeof(Module_WriteFLASHDelegate));
            _Module_ReadFLASHDelegate = (Module_ReadFLASHDelegate)loadLibraryHelper.Invoke("tw_Module_ReadFLASH", typeof(Module_ReadFLASHDelegate));
            _Module_EraseFLASHDelegate = (Module_EraseFLASHDelegate)loadLibraryHelper.Invoke("tw_Module_EraseFLASH", typeof(Module_EraseFLASHDelegate));
            _Module_GetFPGAVersionDelegate = (Module_GetFPGAVersionDelegate)loadLibraryHelper.Invoke("tw_Module_GetFPGAVersion", typeof(Module_GetFPGAVersionDelegate));
        }

        #region 功能函数
        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        public bool SysInitial()
        {
            // Returns the native result directly. Nothing here stops other wrappers being called
            // before this one, or after it has returned false.
            return _SysInitialDelegate();
        }
        /// <summary>
        /// 释放IP的动态库
        /// </summary>
        public void SysRelease()
        {
            // Calls the release export only. The delegate fields stay assigned afterwards, so a
            // later wrapper call still goes to the library, and what happens then is up to the
            // native side.
            _SysReleaseDelegate();
        }
        /// <summary>
        /// 通讯监控函数
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="func">监控回调函数</param>
        public void SysMonitor(int device, MonitorCallBackByDevice func)
        {
            // Passes the device value from SysOpenDev and the callback straight through. No record
            // of which device has a monitor is kept here, so calling again for the same device
            // simply makes another native call.
            _SysMonitorDelegate(device, func);
        }
        /// <summary>
        /// 设置指定设备的单帧延时时间
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="delay">设置时间</param>
        public void SysPacketDelay(int device, int delay)
        {
            // The delay is forwarded as an int in units the native side defines. Zero or negative
            // values are passed without any check.
            _SysPacketDelayDelegate(device, delay);
        }
        /// <summary>
        /// 设置指定设备的帧等待时间
        /// </summary>
        /// <param name="device"></param>
        /// <param name="delay"></param>
        public void SysSendWait(int device, int delay)
        {
            // Has the same shape as SysPacketDelay but is bound to sys_SendWait. This wrapper
            // touches only that export.
            _SysSendWaitDelegate(device, delay);
        }
        /// <summary>
        /// 连接设备
        /// </summary>
        /// <param name="type">连接方式，0：网口，1：串口</param>
        /// <param name="localport">本机端口：用于接收</param>
        /// <param name="remotePort">对端端口：主要用于发送，如果收发端口不一样，暂不支持</param>
        /// <param name="ip">对端IP地址</param>
        /// <param name="baudrate">当用于串口时，可设置串口波特率，0默认值（默认值-指的是最高速度波特率）</param>
        /// <returns></returns>
        public int SysOpenDev(int type, int localport, int remotePort, string ip, int baudrate)
        {
            // Example: a network connection uses type 0 with an IP and ports, while a serial one
            // uses type 1, where a baudrate of 0 asks for the default highest rate. All five
            // values are forwarded as given. The returned int is the device value other wrappers
            // take, and any failure value is whatever the native side defines.
            return _SysOpenDevDelegate(type, localport, remotePort, ip, baudrate);
        }
        /// <summary>
        /// 关闭设备
        /// </summary>
        /// <param name="device">通讯标识</param>
        public void SysCloseDev(int device)
        {
            // Nothing here records that the device was closed, so later calls with the same value
            // go straight to the native side.
            _SysCloseDevDelegate(device);
        }
        /// <summary>
        /// 取消通讯操作
        /// </summary>
        /// <param name="device"></param>
        public void SysStop(int device)
        {
            // Forwards to the native stop export and returns nothing. A caller cannot tell from
            // this wrapper whether an operation was running or was actually cancelled.
            _SysStopDelegate(device);
        }
        /// <summary>
        /// 矫正系数合并函数
        /// </summary>
        /// <param name="rows">模组多少行</param>
        /// <param name="col">模组多少列</param>
        /// <param name="modulePixelWidth">每个模组几个点</param>
        /// <param name="modulePixelHeight">每个模组几个行</param>
        /// <param name="defaultV">默认系数</param>
        /// <param name="file">现有的临时系数文件</param>
        /// <param name="outputFile">输出的系数文件</param>
        /// <returns>成功返回0</returns>
        public byte SysCorrectionFileMerge(byte rows, byte col, byte modulePixelWidth, byte modulePixelHeight, byte[] defaultV, string file, string outputFile)
        {
            // Example: a grid of 4 rows by 6 columns of modules, each 160 by 90 pixels, passes
            // rows 4, col 6, modulePixelWidth 160 and modulePixelHeight 90. defaultV supplies the
            // default coefficients, file is the existing temporary coefficient file, and the
            // result goes to outputFile, with 0 returned on success.
            return _SysCorrectionFileMergeDelegate(rows, col, modulePixelWidth, modulePixelHeight, defaultV, file, outputFile);
        }
        /// <summary>
        /// 矫正系数分割函数
        /// </summary>
        /// <param name="rows"></param>
        /// <param name="cols"></param>
        /// <param name="cabinetWidth">模组宽度</param>
        /// <param name="cabinetHeight">模组高度</param>
        /// <param name="srcFile">源文件</param>
        /// <param name="targetFolder">输出文件</param>
        /// <returns></returns>
        public byte SysCorrectionFileDevice(int rows, int cols, int cabinetWidth, int cabinetHeight, string srcFile, string targetFolder)
        {
            // The method calls the divide export. cabinetWidth and cabinetHeight are documented as
            // module width and height, and srcFile is split into targetFolder. The returned byte
            // is passed back unchanged.
            return _SysCorrectionFileDeviceDelegate(rows, cols, cabinetWidth, cabinetHeight, srcFile, targetFolder);
        }
        /// <summary>
        /// 选择协议
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="nType">协议类型</param>
        public void SysSelectProtocol(int device, int nType)
        {
            // nType goes straight to the native protocol selector. Which values are valid is
            // decided there, not in this class.
            _SysSelectProtocolDelegate(device, nType);
        }
        /// <summary>
        /// 是否生成通讯日志
        /// </summary>
        /// <param name="bON">true则生成</param>
        public void SysWriteLog(bool bON)
        {
            // Passing true or false makes the same single native call. The wrapper keeps no record
            // of the current setting.
            _SysWriteLogDelegate(bON);
        }
        /// <summary>
        /// 多功能板打开/关闭矫正
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="val">0：关闭矫正，1:打开基础矫正，2：打开模组矫正</param>
        /// <returns></returns>
        public byte SetCorrectionOnOff(int device, UInt16 addrMB, int val)
        {
            // Example: val 2 turns on module correction for the board at addrMB, val 1 turns on
            // base correction, and val 0 turns correction off. Other values are forwarded
            // unchecked.
            return _SetCorrectionOnOffDelegate(device, addrMB, val);
        }
        /// <summary>
        /// 将矫正系数表写入多功能板SD卡中
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="dataFile">矫正数据文件路径</param>
        /// <returns></returns>
        public byte WriteCorrectionData(int device, UInt16 addrMB, string dataFile, ProgressCallBackByDevice func)
        {
            // The native side opens dataFile by path, and func receives progress until the
            // transfer completes. The call returns when the native function returns, with its
            // status byte.
            return _WriteCorrectionDataDelegate(device, addrMB, dataFile, func);
        }
        /// <summary>
        /// 从多功能板SD卡中读取矫正系数表
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="width">多功能板控制的模组宽度</param>
        /// <param name="height">多功能板控制的模组高度</param>
        /// <param name="dataFile">保存矫正数据文件路径</param>
        /// <returns></returns>
        public byte ReadCorrectionData(int device, UInt16 addrMB, int width, int height, string dataFile, ProgressCallBackByDevice func)
        {
            // width and height describe the modules the board controls and tell the native side
            // how much to read. The coefficients end up in dataFile, not in a managed buffer.
            return _ReadCorrectionDataDelegate(device, addrMB, width, height, dataFile, func);
        }
        /// <summary>
        /// 设置输入图像校正偏移起始坐标
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="x">原X坐标</param>
        /// <param name="y">原Y坐标</param>
        /// <returns></returns>
        public byte SetUnitOriginPos(int device, UInt16 addrMB, int x, int y)
        {
            // x and y are plain ints, so negative or out-of-range origins are not rejected here.
            return _SetUnitOriginPosDelegate(device, addrMB, x, y);
        }

        public byte GetVersion(int device, UInt16 addrMB, byte[] data)
        {
            // data is filled in place, so allocate it before the call with enough room for the
            // version bytes the board sends back.
            return _GetVersionDelegate(device, addrMB, data);
        }
        /// <summary>
        /// 设置显示图像模式
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMB"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public byte SetDisplayMode(int device, UInt16 addrMB, byte val)
        {
            // The display-mode byte is forwarded unchanged, and its meaning is defined by the
            // board.
            return _SetDisplayModeDelegate(device, addrMB, val);
        }
        /// <summary>
        /// 设置显示测试图像
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMB"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public byte SetTestColor(int device, UInt16 addrMB, byte val)
        {
            // Selects a test pattern by byte value. Each value's meaning is defined by the board,
            // and nothing here checks it.
            return _SetTestColorDelegate(device, addrMB, val);
        }
        /// <summary>
        /// 多功能板输出打开/关闭
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="value">0为开，1为关</param>
        /// <returns></returns>
        public byte SetOutputOnOff(int device, UInt16 addrMB, byte value)
        {
            // Per the parameter description, 0 turns output on and 1 turns it off. This is the
            // reverse of SetCorrectionOnOff, where 0 means off.
            return _SeteOutputOnOffDelegate(device, addrMB, value);
        }
        /// <summary>
        /// 多功能板升级FPGA
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="section">FPGA分区</param>
        /// <param name="file">FPGA分区路径</param>
        /// <returns></returns>
        public byte WriteFPGA(int device, UInt16 addrMB, byte section, string file, ProgressCallBackByDevice func)
        {
            // section picks the FPGA partition to write and file is the image path read by the
            // native side. func reports progress during the upload.
            return _WriteFPGADelegate(device, addrMB, section, file, func);
        }
        /// <summary>
        /// 读取多功能板固件版本和参数
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="data">固件版本和参数</param>
        /// <returns></returns>
        public byte GetParams(int device, UInt16 addrMB, byte[] data)
        {
            // Firmware version and parameters come back together in one caller-allocated buffer,
            // so the array must be large enough for both.
            return _GetParamsDelegate(device, addrMB, data);
        }
        /// <summary>
        /// 设置多功能板基础矫正系数
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="r">红绿蓝亮度</param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public byte SetUnitBrightness(int device, UInt16 addrMB, int r, int g, int b)
        {
            // Sets board-level base brightness with separate int r, g and b values.
            // ModuleSetCurrent uses the same three-int shape for a single module.
            return _SeteUnitBrightnessDelegate(device, addrMB, r, g, b);
        }
        /// <summary>
        /// 读取多功能板支持的最大分辨率
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="data">多功能板支持的最大宽高</param>
        /// <returns></returns>
        public byte GetResolution(int device, UInt16 addrMB, int[] data)
        {
            // data receives the maximum width and height, so pass an int[] with at least two
            // elements.
            return _GetResolutionDelegate(device, addrMB, data);
        }
        /// <summary>
        /// 写单个颜色GAMMA系数
        /// </summary>
        /// <param name="devie">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="color">颜色</param>
        /// <param name="gamma"></param>
        /// <returns></returns>
        public byte WriteGamma(int devie, UInt16 addrMB, byte color, float gamma)
        {
            // Example: setting three channels takes three calls, one per color value, each sending
            // a single float exponent.
            return _WriteGammaDelegate(devie, addrMB, color, gamma);
        }
        /// <summary>
        /// 写RGB GAMMA系数
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="gamma"></param>
        /// <returns></returns>
        public byte WriteGammaEx(int device, UInt16 addrMB, byte color, byte[] gamma, int len)
        {
            // Unlike WriteGamma, this sends a whole byte table for the chosen color channel in one
            // call instead of a single exponent.
            return _WriteGammaExDelegate(device, addrMB, color, gamma, len);
        }
        /// <summary>
        /// 多功能板固件升级
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addr">多功能板地址</param>
        /// <param name="file">固件路径</param>
        /// <returns></returns>
        public byte UpdateMcu(int device, int addr, string file, ProgressCallBackByDevice func)
        {
            // The firmware file is read by the native side, and func reports progress. addr is an
            // int here, while the other board calls use UInt16.
            return _UpdateMcuDelegate(device, addr, file, func);
        }
        /// <summary>
        /// 选择输入端口
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="val"></param>
        /// <returns></returns>
        public byte InputPortSelect(int device, UInt16 addrMB, int val)
        {
            // val selects the input port and is not validated here.
            return _InputPortSelectDelegate(device, addrMB, val);
        }
        /// <summary>
        /// 设置多功能板IP
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="ip"></param>
        /// <param name="mac"></param>
        /// <returns></returns>
        public byte SetIP(int device, UInt16 addrMB, string ip, string mac)
        {
            // ip and mac are passed as strings in whatever text form the native side parses, and
            // both are set in one call.
            return _SetIPDelegate(device, addrMB, ip, mac);
        }
        /// <summary>
        /// 设置多功能板网关
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="gateway"></param>
        /// <returns></returns>
        public byte SetGateway(int device, UInt16 addrMB, string gateway)
        {
            // The gateway string is forwarded unchanged, and any parsing or validation happens on
            // the native side.
            return _SetGatewayDelegate(device, addrMB, gateway);
        }
        /// <summary>
        /// 设置子网掩码
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="mask"></param>
        /// <returns></returns>
        public byte SetMask(int device, UInt16 addrMB, string mask)
        {
            // The mask string is forwarded unchanged, like the gateway string above.
            return _SetMaskDelegate(device, addrMB, mask);
        }
        /// <summary>
        /// 保存GAMMA
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="val"></param>
        /// <returns></returns>
        public byte SetGammaTag(int device, UInt16 addrMB, byte val)
        {
            // Writes the gamma tag byte. GetGammaTag reads it back into a caller-supplied byte[].
            return _SetGammaTagDelegate(device, addrMB, val);
        }
        /// <summary>
        /// 读取多功能板GAMMA状态
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="val">GAMMA系数</param>
        /// <returns></returns>
        public byte GetGammaTag(int device, UInt16 addrMB, byte[] val)
        {
            // val is filled in place, so allocate it before the call.
            return _GetGammaTagDelegate(device, addrMB, val);
        }
        /// <summary>
        /// 读取温度
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="val"></param>
        /// <returns></returns>
        public byte ReadTemperature(int device, UInt16 addrMB, int[] val)
        {
            // Temperature readings come back in a caller-supplied int[], which must be sized for
            // the readings the board reports.
            return _ReadTemperatureDelegate(device, addrMB, val);
        }
        /// <summary>
        /// 自动分配多功能板地址
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="nMode"></param>
        /// <param name="startAddr"></param>
        /// <returns></returns>
        public byte AssignAddr(int device, int nMode, UInt16 startAddr)
        {
            // Board addresses are handed out starting at startAddr, in the way nMode selects. The
            // addresses produced are what later calls pass as addrMB.
            return _AssignAddrDelegate(device, nMode, startAddr);
        }
        /// <summary>
        /// 打开或关闭级联功能
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="val"></param>
        /// <returns></returns>
        public byte SetCascadeONOFF(int device, UInt16 addrMB, int val)
        {
            // val is forwarded as an int on/off value without checking.
            return _SetCascadeONOFFDelegate(device, addrMB, val);
        }
        /// <summary>
        /// 设置级联速度
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="val">速度等级</param>
        /// <returns></returns>
        public byte SetCascadeSpeed(int device, UInt16 addrMB, int val)
        {
            // The speed level in val is forwarded unchanged, and its valid range is defined by the
            // board.
            return _SetCascadeSpeedDelegate(device, addrMB, val);
        }
        /// <summary>
        /// 复位分配的地址
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <returns></returns>
        public byte ResetAddress(int device)
        {
            // Takes only the device, so it acts on the connection rather than on one board
            // address.
            return _ResetAddressDelegate(device);
        }

        /// <summary>
        /// 切换FPGA分区
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMB"></param>
        /// <returns></returns>
        public byte ChangeFPGASection(int device, UInt16 addrMB, byte val)
        {
            // val selects the partition to switch to. WriteFPGA and ReadFPGA take the same kind of
            // section byte.
            return _ChangeFPGASectionDelegate(device, addrMB, val);
        }

        /// <summary>
        /// 写矫正数据
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMB"></param>
        /// <param name="nRow">第几行的矫正数据（从1开始）</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="data">矫正数据</param>
        /// <param name="func">进度回调</param>
        /// <returns></returns>
        public byte WriteOneRowCorrectionData(int device, UInt16 addrMB, int nRow, int width, int height, byte[] data, ProgressCallBackByDevice func)
        {
            // Example: nRow 1 writes the first row, since rows count from 1. width and height
            // describe the area, and data holds that row's coefficients. The native side gets no
            // array length, so data must already hold the whole row.
            return _WriteOneRowCorrectionDataDelegate(device, addrMB, nRow, width, height, data, func);
        }

        /// <summary>
        /// 读取一行矫正数据
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMB"></param>
        /// <param name="nRow"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="data"></param>
        /// <param name="func"></param>
        /// <returns></returns>
        public byte ReadOneRowCorrectionData(int device, UInt16 addrMB, int nRow, int width, int height, byte[] data, ProgressCallBackByDevice func)
        {
            // data is the destination for the row. Allocate it before the call, because the native
            // side writes into the existing array.
            return _ReadOneRowCorrectionDataDelegate(device, addrMB, nRow, width, height, data, func);
        }

        /// <summary>
        /// 多功能板复位
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMB"></param>
        /// <returns></returns>
        public byte MBReset(int device, UInt16 addrMB)
        {
            // Resets the board at addrMB and returns the native status byte.
            return _MBResetDelegate(device, addrMB);
        }

        /// <summary>
        /// 2022-08-16
        /// 2022-09-05 新增6个字节 （R亮度,G亮度, B亮度，Reds, Greens, Blues）
        /// 读取多功能板状态
        /// </summary>
        /// <param name="device">链接标识</param>
        /// <param name="addrMB">多功能板地址</param>
        /// <param name="data">返回各种状态</param>
        /// <param name="len">期望读取的数据长度</param>
        /// <returns></returns>
        public byte GetStatus(int device, UInt16 addrMB, byte[] data, int len)
        {
            // len tells the native side how many status bytes are wanted, and data must be at
            // least that long. The documented content includes six bytes for red, green and blue
            // brightness and the related colour values, so len must reach far enough to cover
            // them.
            return _GetStatusDelegate(device, addrMB, data, len);
        }

        /// <summary>
        /// 2022-08-16
        /// 设置色域
        /// </summary>
        /// <param name="device">链接标识</param>
        /// <param name="addrMB">多功能板地址</param>
        /// <param name="data">色域数据</param>
        /// <param name="len">长度</param>
        /// <returns></returns>
        public byte SetColorRegion(int device, UInt16 addrMB, UInt16[] data, int len)
        {
            // data carries the colour-region values as 16-bit numbers, and len is passed alongside
            // unchanged.
            return _SetColorRegionDelegate(device, addrMB, data, len);
        }

        /// <summary>
        /// 2022-08-16
        /// 设置带点个数(宽度方向带点个数，高度方向带点个数，像素点宽度，像素点高度)
        /// </summary>
        /// <param name="device">链接标识</param>
        /// <param name="addrMB">多功能板地址</param>
        /// <param name="moduleWidth">宽度方向点数量</param>
        /// <param name="moduleHeight">高度方向点数量</param>
        /// <param name="cabinetWidth">箱体宽度</param>
        /// <param name="cabinetHeight">箱体高度</param>
        /// <returns></returns>
        public byte SetUnitSize(int device, UInt16 addrMB, UInt16 moduleWidth, UInt16 moduleHeight, UInt16 cabinetWidth, UInt16 cabinetHeight)
        {
            // The parameter names here differ from the delegate's: moduleWidth maps to moduleW and
            // cabinetWidth to unitW. Position, not name, decides which native argument each value
            // becomes.
            return _SetUnitSizeDelegate(device, addrMB, moduleWidth, moduleHeight, cabinetWidth, cabinetHeight);
        }

        /// <summary>
        /// 2022-08-16
        /// 读多功能板FPGA
        /// </summary>
        /// <param name="device">链接标识</param>
        /// <param name="addrMB">多功能板地址</param>
        /// <param name="section">分区</param>
        /// <param name="file">文件路径</param>
        /// <param name="dwLen">长度</param>
        /// <param name="func">文件回调</param>
        /// <returns></returns>
        public byte ReadFPGA(int device, UInt16 addrMB, byte section, string file, uint dwLen, ProgressCallBackByDevice func)
        {
            // dwLen sets how much of the section is read into file. uint here and UInt32 in the
            // delegate are the same type, so no conversion happens.
            return _ReadFPGADelegate(device, addrMB, section, file, dwLen, func);
        }

        public byte Set5060Hz(int hDevice, UInt16 addrMB, byte mode)
        {
            // Board-level refresh switch taking a single mode byte. Module5060Hz is the per-module
            // call with a documented value table.
            return _Set5060HzDelegate(hDevice, addrMB, mode);
        }

        public byte SetPowerOnOff(int hDevice, UInt16 addrMB, int val)
        {
            // val is a single int here, while ModuleSetPowerOnOff uses two bytes for separate DC
            // and RAM switches.
            return _SetPowerOnOffDelegate(hDevice, addrMB, val);
        }

        /// <summary>
        /// 设置模组测试模式或垂直伽玛
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="addrModule">模组地址</param>
        /// <param name="mode">0=关闭(倍频关闭,高刷关闭)；1=倍频；2=高刷双帧；3=高刷三帧；5=18bit；8=12bit；0xf0=模组是否支持3D</param>
        /// <param name="val">
        /// mode=0:   val=-1模式0位高刷，0=非高刷
        /// mode=1:   val=-1模式0位高刷，1倍频模式0，2倍频模式1，3倍频模式2
        /// mode=5:   val=-1模式0位高刷，1=黑色，2=白色，3=绿色面罩
        /// mode=8:   val-1=模式0为高刷，1=白色，2=黑色，3=红绿蓝小点 
        /// mode=0xf0:1=支持3D，2=不支持（该模式下 addrModule必须有效）
        /// </param>
        /// <returns></returns>
        public byte ModuleSetTestMode(int device, UInt16 addrMB, UInt16 addrModule, int mode, int val)
        {
            // Example: mode 1 with val 2 selects frequency-multiplication mode 1, and mode 5 with
            // val 3 shows the green mask. Mode 0xf0 reports 3D support and needs a real
            // addrModule. Other combinations are forwarded unchecked.
            return _ModuleSetTestModeDelegate(device, addrMB, addrModule, mode, val);
        }
        /// <summary>
        /// 升级模组FPGA
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="addrModule">模组地址</param>
        /// <param name="section">FPGA分区</param>
        /// <param name="file">FPGA路径</param>
        /// <returns></returns>
        public byte ModuleWriteFpga(int device, UInt16 addrMB, UInt16 addrModule, byte section, string file, ProgressCallBackByDevice func)
        {
            // Writes the FPGA image at file into the given partition of one module, with progress
            // through func.
            return _ModuleWriteFpgaDelegate(device, addrMB, addrModule, section, file, func);
        }
        /// <summary>
        /// 重新加载模组矫正系数
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="addrModule">模组地址</param>
        /// <returns></returns>
        public byte ModuleReadCorrectionFromModule(int device, UInt16 addrMB, UInt16 addrModule)
        {
            // Makes the module reload its own correction coefficients. No coefficient data is sent
            // from this side.
            return _ModuleReadCorrectionFromModuleDelegate(device, addrMB, addrModule);
        }
        /// <summary>
        /// 设置模组3D模式
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="addrModule">模组地址</param>
        /// <param name="val">0：左眼，1:右眼</param>
        /// <returns></returns>
        public byte Module3DMode(int device, UInt16 addrMB, UInt16 addrModule, byte val)
        {
            // val 0 selects the left eye and 1 the right.
            return _Module3DModeDeleatge(device, addrMB, addrModule, val);
        }
        /// <summary>
        /// 模组5060Hz切换及3D模式切换(特殊切换模式)
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMB"></param>
        /// <param name="addrModule"></param>
        /// <param name="val">
        /// 0x0=60Hz；
        /// 0x1=50Hz；
        /// 0x2=60Hz-3D L-Eye
        /// 0x3=60Hz-3D R-Eye
        /// 0x11=120Hz-50Hz
        /// 0x21=120Hz-50Hz-3D L-Eye
        /// 0x31=120Hz-50Hz-3D R-Eye
        /// 0x12=180Hz-50Hz
        /// 0x22=180Hz-50Hz-3D L-Eye
        /// 0x32=180Hz-50Hz-3D R-Eye
        /// 0x13=180Hz-60Hz
        /// 0x23=180Hz-60Hz-3D L-Eye
        /// 0x33=180Hz-60Hz-3D R-Eye
        /// </param>
        /// <returns></returns>
        public byte Module5060Hz(int device, UInt16 addrMB, UInt16 addrModule, byte val)
        {
            // In the listed values above 0x3, the low hex digit picks the rate set (1 is
            // 120Hz-50Hz, 2 is 180Hz-50Hz, 3 is 180Hz-60Hz). The high digit picks plain, left eye
            // or right eye (1, 2, 3). For example, 0x22 is 180Hz-50Hz-3D L-Eye and 0x13 is plain
            // 180Hz-60Hz.
            return _Module5060HzDelegate(device, addrMB, addrModule, val);
        }
        /// <summary>
        /// 设置模组驱动电流
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="addrModule">模组地址</param>
        /// <param name="r">红绿蓝亮度</param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public byte ModuleSetCurrent(int device, UInt16 addrMB, UInt16 addrModule, int r, int g, int b)
        {
            // Sets the drive current for one module with separate int r, g and b values, forwarded
            // unchecked.
            return _ModuleSetCurrentDelegate(device, addrMB, addrModule, r, g, b);
        }
        /// <summary>
        /// 设置模组RAM/电流开关
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="addrModule">模组地址</param>
        /// <param name="dcTurnOn">0=关闭，1=打开</param>
        /// <param name="ramTurnOn">0=关闭，1=打开</param>
        /// <returns></returns>
        public byte ModuleSetPowerOnOff(int device, UInt16 addrMB, UInt16 addrModule, byte dcTurnOn, byte ramTurnOn)
        {
            // Example: dcTurnOn 1 with ramTurnOn 0 switches the drive current on and the RAM off
            // in a single call.
            return _ModuleSetPowerOnOffDelegate(device, addrMB, addrModule, dcTurnOn, ramTurnOn);
        }
        /// <summary>
        /// 设置模组黑屏时间
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="addrModule">模组地址</param>
        /// <param name="val">黑屏时间</param>
        /// <param name="mode">0=30Hz刷新率模式,1=60Hz刷新率模式</param>
        /// <returns></returns>
        public byte ModuleSetBlackTime(int device, UInt16 addrMB, UInt16 addrModule, UInt16 val, byte mode)
        {
            // mode 0 selects 30Hz refresh and 1 selects 60Hz. val is the black time as a 16-bit
            // value.
            return _ModuleSetBlackTimeDelegate(device, addrMB, addrModule, val, mode);
        }
        /// <summary>
        /// 设置模组消隐
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMB"></param>
        /// <param name="addrModule"></param>
        /// <param name="val">消隐时间</param>
        /// <param name="mode">0=30Hz刷新率模式,1=60Hz刷新率模式</param>
        /// <returns></returns>
        public byte ModuleSetHBlank(int device, UInt16 addrMB, UInt16 addrModule, UInt16 val, byte mode)
        {
            // Uses the same mode values as ModuleSetBlackTime. val is the blanking time as a
            // 16-bit value.
            return _ModuleSetHBlankDelegate(device, addrMB, addrModule, val, mode);
        }
        /// <summary>
        /// 读取指定模组的CD值
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="addrModule">模组地址</param>
        /// <param name="width">模组控制的行页数</param>
        /// <param name="height">模组控制的列页数</param>
        /// <param name="pageSize">多功能板页面大小</param>
        /// <param name="file">CD文件</param>
        /// <returns></returns>
        public byte ModuleReadCDtoFile(int device, UInt16 addrMB, UInt16 addrModule, int width, int height, int pageSize, string file, ProgressCallBackByDevice func)
        {
            // width and height are page counts for the module, and pageSize is the board's page
            // size, so the read is sized in pages. The result is written to file.
            return _ModuleReadCDtoFileDelegate(device, addrMB, addrModule, width, height, pageSize, file, func);
        }
        /// <summary>
        /// 将文件数据写入指定模组
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="addrModule">模组地址</param>
        /// <param name="width">模组控制的行页数</param>
        /// <param name="height">模组控制的列页数</param>
        /// <param name="pageSize">多功能板页面大小</param>
        /// <param name="file">CD文件</param>
        /// <returns></returns>
        public byte ModuleWriteCDFromFile(int device, UInt16 addrMB, UInt16 addrModule, int width, int height, int pageSize, string file, ProgressCallBackByDevice func)
        {
            // Takes the same page layout as ModuleReadCDtoFile but in the other direction: file is
            // the source, and the data goes to one module.
            return _ModuleWriteCDFromFileDelegate(device, addrMB, addrModule, width, height, pageSize, file, func);
        }
        /// <summary>
        /// 将所有模组的CD值读取到多功能板上缓存
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <returns></returns>
        public byte ModuleReadCDFromModuleAll(int device, UInt16 addrMB, ProgressCallBackByDevice func)
        {
            // Reads every module's CD into the board's cache. No file or buffer on this side
            // receives the data.
            return _ModuleReadCDFromModuleAllDelegate(device, addrMB, func);
        }
        /// <summary>
        /// 将文件数据写入所有模组
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="numWidth">多功能板控制列数</param>
        /// <param name="numHeight">多功能板控制行数</param>
        /// <param name="width">每个模组每行页数</param>
        /// <param name="height">每个模组每列页数</param>
        /// <param name="pageSize">多功能板页面大小</param>
        /// <param name="file">CD文件</param>
        /// <returns></returns>
        public byte ModuleWriteCDAll(int device, UInt16 addrMB, int numWidth, int numHeight, int width, int height, int pageSize, string file, ProgressCallBackByDevice func)
        {
            // Example: a board driving 2 modules across and 3 down passes numWidth 2 and numHeight
            // 3. width and height are the pages per module row and column, and one file supplies
            // all six modules.
            return _ModuleWriteCDAllDelegate(device, addrMB, numWidth, numHeight, width, height, pageSize, file, func);
        }
        /// <summary>
        /// 读写模组EE芯片内的序列号
        /// </summary>
        /// <param name="device">通讯标识</param>
        /// <param name="addrMB">多功能板MB地址</param>
        /// <param name="addrModule">模组地址</param>
        /// <param name="write">true为写，false为读</param>
        /// <param name="data">序列号字符串数据</param>
        /// <param name="len">序列号字符串数据长度</param>
        /// <returns></returns>
        public byte ModuleSerialNumber(int device, UInt16 addrMB, UInt16 addrModule, bool write, byte[] data, int len)
        {
            // With write true, data supplies len bytes of serial number. With write false, the
            // native side fills data, so it must already hold len bytes.
            return _ModuleSerialNumberDelegate(device, addrMB, addrModule, write, data, len);
        }

        /// <summary>
        /// 将显示箱体矫正系数写到第一个模组的所在的AT24C256中
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMB"></param>
        /// <param name="file"></param>
        /// <param name="func"></param>
        /// <returns></returns>
        public byte ModuleWriteCabinateCD(int device, UInt16 addrMB, string file, ProgressCallBackByDevice func)
        {
            // No addrModule is taken, because the target module is fixed as the first one. func
            // reports progress while file is written.
            return _ModuleWriteCabinateCDdelegate(device, addrMB, file, func);
        }

        /// <summary>
        /// 建立单模组SPI连接
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMB"></param>
        /// <param name="addrModule"></param>
        /// <param name="pos">0=数据端口，1=控制端口</param>
        /// <param name="bConnect"></param>
        /// <returns></returns>
        public byte Module_SPIConnect(int device, UInt16 addrMB, UInt16 addrModule, byte pos, bool bConnect)
        {
            // pos 0 selects the data port and 1 the control port. bConnect is forwarded as a
            // 4-byte BOOL.
            return _Module_SPIConnectDelegate(device, addrMB, addrModule, pos, bConnect);
        }

        /// <summary>
        /// SPID_Flash 读取
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMB"></param>
        /// <param name="addrModule"></param>
        /// <param name="flashAddr"></param>
        /// <param name="target"></param>
        /// <param name="readLen"></param>
        /// <param name="offset"></param>
        /// <param name="bSPIControl"></param>
        /// <returns></returns>
        public byte Module_ReadBoardFlash(int device, UInt16 addrMB, UInt16 addrModule, UInt32 flashAddr, byte[] target, int readLen, int offset, bool bSPIControl)
        {
            // target must be allocated by the caller. readLen and offset travel as ints beside it,
            // and bSPIControl is forwarded as a BOOL.
            return _Module_ReadBoardFlashDelegate(device, addrMB, addrModule, flashAddr, target, readLen, offset, bSPIControl);
        }

        /// <summary>
        ///  SPI_Flash 写入
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMB"></param>
        /// <param name="addrModule"></param>
        /// <param name="flashAddr"></param>
        /// <param name="data"></param>
        /// <param name="offset"></param>
        /// <param name="bSPIControl"></param>
        /// <returns></returns>
        public byte Module_WriteBoardFlash(int device, UInt16 addrMB, UInt16 addrModule, UInt32 flashAddr, byte[] data, int offset, bool bSPIControl)
        {
            // There is no length argument, so only the array pointer, flashAddr and offset reach
            // the native side.
            return _Module_WriteBoardFlashDelegate(device, addrMB, addrModule, flashAddr, data, offset, bSPIControl);
        }
        /// <summary>
        /// 写模组寄存器
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMB"></param>
        /// <param name="addrModule"></param>
        /// <param name="regAddr"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public byte Module_WriteRegister(int device, UInt16 addrMB, UInt16 addrModule, byte regAddr, UInt16 val)
        {
            // regAddr is a single byte, so it is limited to 0 to 255, and val is a 16-bit value.
            return _Module_WriteRegisterDelegate(device, addrMB, addrModule, regAddr, val);
        }
        /// <summary>
        /// 读取FPGA 文件 (分区，起始位置，终止位置)
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMB"></param>
        /// <param name="addrModule"></param>
        /// <param name="section"></param>
        /// <param name="startID"></param>
        /// <param name="endID"></param>
        /// <param name="szfile"></param>
        /// <param name="func"></param>
        /// <returns></returns>
        public byte Module_ReadFPGA(int device, UInt16 addrMB, UInt16 addrModule, byte section, UInt16 startID, UInt16 endID, string szfile, ProgressCallBackByDevice func)
        {
            // startID and endID bound the range read from section into szfile. func reports
            // progress while the file is written.
            return _Module_ReadFPGADelegate(device, addrMB, addrModule, section, startID, endID, szfile, func);
        }
        /// <summary>
        /// 读取FPGA 的版本
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMB"></param>
        /// <param name="addrModule"></param>
        /// <param name="val"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public byte Module_ReadFPGAVersion(int device, UInt16 addrMB, UInt16 addrModule, byte[] val, int len)
        {
            // Bound to tw_Module_ReadFPGAVersion, a different export from Module_GetFPGAVersion at
            // the end of the class, though both fill a caller buffer of len bytes.
            return _Module_ReadFPGAVersionDelegate(device, addrMB, addrModule, val, len);
        }
        /// <summary>
        /// 加载FPGA 分区
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMB"></param>
        /// <param name="addrModule"></param>
        /// <param name="section"></param>
        /// <returns></returns>
        public byte Module_LoadFPGA(int device, UInt16 addrMB, UInt16 addrModule, byte section)
        {
            // Makes the module load the FPGA image held in the given section.
            return _Module_LoadFPGADelegate(device, addrMB, addrModule, section);
        }
        /// <summary>
        /// 写 模组 FLASH 
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMB"></param>
        /// <param name="addrModule"></param>
        /// <param name="addrFLASH"></param>
        /// <param name="data"></param>
        /// <param name="bConnect"></param>
        /// <returns></returns>
        public byte Module_WriteFLASH(int device, UInt16 addrMB, UInt16 addrModule, UInt32 addrFLASH, byte[] data, int len, bool bConnect)
        {
            // Sends len bytes of data to module flash at addrFLASH. len must not exceed
            // data.Length, because only the pointer and this count reach the native side.
            return _Module_WriteFLASHDelegate(device, addrMB, addrModule, addrFLASH, data, len, bConnect);
        }
        /// <summary>
        /// 读模组FLASH
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMB"></param>
        /// <param name="addrModule"></param>
        /// <param name="addrFLASH"></param>
        /// <param name="data"></param>
        /// <param name="len"></param>
        /// <param name="bConnect"></param>
        /// <returns></returns>
        public byte Module_ReadFLASH(int device, UInt16 addrMB, UInt16 addrModule, UInt32 addrFLASH, byte[] data, int len, bool bConnect)
        {
            // data is the destination and must already hold len bytes before the call.
            return _Module_ReadFLASHDelegate(device, addrMB, addrModule, addrFLASH, data, len, bConnect);
        }
        /// <summary>
        /// 擦除FLASH
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMB"></param>
        /// <param name="addrModule"></param>
        /// <returns></returns>
        public byte Module_EraseFLASH(int device, UInt16 addrMB, UInt16 addrModule)
        {
            // Takes no address range, so the extent of the erase is decided entirely by the native
            // side.
            return _Module_EraseFLASHDelegate(device, addrMB, addrModule);
        }
        /// <summary>
        /// 读取模组FPGA 版本
        /// </summary>
        /// <param name="device"></param>
        /// <param name="addrMB"></param>
        /// <param name="addrModule"></param>
        /// <param name="buf"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public byte Module_GetFPGAVersion(int device, UInt16 addrMB, UInt16 addrModule, byte[] buf, int len)
        {
            // Has the same signature as Module_ReadFPGAVersion but calls the
            // tw_Module_GetFPGAVersion export. buf is filled in place up to len bytes.
            return _Module_GetFPGAVersionDelegate(device, addrMB, addrModule, buf, len);
        }
        #endregion
    }
}

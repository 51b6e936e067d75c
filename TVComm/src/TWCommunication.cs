/*
 * Wraps a native library, whose path is given at construction, so that its exported functions can
 * be called as ordinary C# methods. The constructor passes the path to DllInvoke, asks it for
 * every export by name together with a matching private delegate type, and stores each result in a
 * field. Each public method is a one-line pass-through: it calls its stored delegate with the same
 * arguments and returns the export's result unchanged. Buffers, codes and argument meanings are
 * therefore defined by the library, not here. The class enforces no call order, adds no locking
 * and inspects no result.
 */
using DorreDor;
namespace TVComm
{
    /// <summary>
    /// An instance stays bound to one library path for its whole life, because the helper and every
    /// delegate field are assigned only in the constructor. To reach a different library, construct
    /// another instance.
    /// </summary>
    class TWCommunication
    {
        
        /// <summary>
        /// Kept in a field after construction, so the DllInvoke object built from libPath stays
        /// reachable for as long as this instance does, alongside the delegates obtained from it.
        /// </summary>
        private DllInvoke loadLibraryHelper;

        /// <summary>
        /// Resolves every export eagerly, in the order written, before the object can be used. If
        /// an Invoke call throws, or returns an object that is not of the requested delegate type,
        /// the explicit cast throws and no instance is produced. If Invoke returns null, the cast
        /// yields null and only the matching wrapper fails later, with a NullReferenceException
        /// when it is called.
        /// </summary>
        public TWCommunication(string libPath) 
        {
            // This must run before any lookup below, since every lookup goes through this
            // instance.
            loadLibraryHelper = new DllInvoke(libPath);

            // Each lookup pairs an export name string with the private delegate type whose
            // signature later calls will use, and the cast turns the returned object into that
            // type. For example, sys_Initial is requested as SysInitialDelegate, so SysInitial
            // later invokes it with no arguments and expects a bool back.
            _SysInitialDelegate = (SysInitialDelegate)loadLibraryHelper.Invoke("sys_Initial", typeof(SysInitialDelegate));
            _SysReleaseDelegate = (SysReleaseDelegate)loadLibraryHelper.Invoke("sys_Release", typeof(SysReleaseDelegate));
            _SysMonitorDelegate = (SysMonitorDelegate)loadLibraryHelper.Invoke("sys_Monitor", typeof(SysMonitorDelegate));
            _SysPacketDelayDelegate = (SysPacketDelayDelegate)loadLibraryHelper.Invoke("sys_PacketDelay", typeof(SysPacketDelayDelegate));
            _SysSendWaitDelegate = (SysSendWaitDelegate)loadLibraryHelper.Invoke("sys_SendWait", typeof(SysSendWaitDelegate));
            // The int this export returns is exactly what SysOpenDev hands back. This class does
            // not keep or track it.
            _SysOpenDevDelegate = (SysOpenDevDelegate)loadLibraryHelper.Invoke("sys_OpenDev", typeof(SysOpenDevDelegate));
            _SysCloseDevDelegate = (SysCloseDevDelegate)loadLibraryHelper.Invoke("sys_CloseDev", typeof(SysCloseDevDelegate));
            _SysStopDelegate = (SysStopDelegate)loadLibraryHelper.Invoke("sys_Stop", typeof(SysStopDelegate));
            _SysCorrectionFileMergeDelegate = (SysCorrectionFileMergeDelegate)loadLibraryHelper.Invoke("sys_CorrectionFile_merge", typeof(SysCorrectionFileMergeDelegate));
            // The sys_CorrectionFile_divide export is stored in the field
            // _SysCorrectionFileDeviceDelegate and is called by SysCorrectionFileDevice. The field
            // and method names differ from the export string, so search by that string when
            // tracing this path.
            _SysCorrectionFileDeviceDelegate = (SysCorrectionFileDivideDelegate)loadLibraryHelper.Invoke("sys_CorrectionFile_divide", typeof(SysCorrectionFileDivideDelegate));
            // For the tw_ exports from here on, every delegate starts with an int device followed
            // by an int address. That address is named addrMb everywhere except UpdateMcu, where
            // it is addr. The sys_ exports above take either no device at all or only the device.
            _SetCorrectionOnOffDelegate = (SetCorrectionOnOffDelegate)loadLibraryHelper.Invoke("tw_SetCorrectionONOFF", typeof(SetCorrectionOnOffDelegate));
            _WriteCorrectionDataDelegate = (WriteCorrectionDataDelegate)loadLibraryHelper.Invoke("tw_WriteCorrectionData", typeof(WriteCorrectionDataDelegate));
            _ReadCorrectionDataDelegate = (ReadCorrectionDataDelegate)loadLibraryHelper.Invoke("tw_ReadCorrectionData", typeof(ReadCorrectionDataDelegate));
            _SetUnitOriginPosDelegate = (SetUnitOriginPosDelegate)loadLibraryHelper.Invoke("tw_SetUnitOriginPos", typeof(SetUnitOriginPosDelegate));
            _GetVersionDelegate = (GetVersionDelegate)loadLibraryHelper.Invoke("tw_GetVersion", typeof(GetVersionDelegate));
            _SetDisplayModeDelegate = (SetDisplayModeDelegate)loadLibraryHelper.Invoke("tw_SetDisplayMode", typeof(SetDisplayModeDelegate));
            _SetTestColorDelegate = (SetTestColorDelegate)loadLibraryHelper.Invoke("tw_SetTestColor", typeof(SetTestColorDelegate));
            _SeteOutputOnOffDelegate = (SeteOutputOnOffDelegate)loadLibraryHelper.Invoke("tw_SetOutputONOFF",typeof(SeteOutputOnOffDelegate));
            _WriteFPGADelegate = (WriteFPGADelegate)loadLibraryHelper.Invoke("tw_WriteFPGA",typeof(WriteFPGADelegate));
            _GetParamsDelegate = (GetParamsDelegate)loadLibraryHelper.Invoke("tw_GetParams", typeof(GetParamsDelegate));
            _SeteUnitBrightnessDelegate = (SeteUnitBrightnessDelegate)loadLibraryHelper.Invoke("tw_SetUnitBrightness", typeof(SeteUnitBrightnessDelegate));
            _GetResolutionDelegate = (GetResolutionDelegate)loadLibraryHelper.Invoke("tw_GetResolution",typeof(GetResolutionDelegate));
            _WriteGammaDelegate = (WriteGammaDelegate)loadLibraryHelper.Invoke("tw_WriteGAMMA", typeof(WriteGammaDelegate));
            _WriteGammaExDelegate = (WriteGammaExDelegate)loadLibraryHelper.Invoke("tw_WriteGAMMAEx", typeof(WriteGammaExDelegate));
            _UpdateMcuDelegate = (UpdateMcuDelegate)loadLibraryHelper.Invoke("tw_UpdateMCU", typeof(UpdateMcuDelegate));
            _InputPortSelectDelegate = (InputPortSelectDelegate)loadLibraryHelper.Invoke("tw_InputPortSelect",typeof(InputPortSelectDelegate));
            _SetIPDelegate = (SetIPDelegate)loadLibraryHelper.Invoke("tw_SetIP",typeof(SetIPDelegate));
            _SetGatewayDelegate = (SetGatewayDelegate)loadLibraryHelper.Invoke("tw_SetGateway",typeof(SetGatewayDelegate));
            _SetMaskDelegate = (SetMaskDelegate)loadLibraryHelper.Invoke("tw_SetMask",typeof(SetMaskDelegate));

            // These three follow the same device-and-address calling shape. The Get variant hands
            // over a caller-supplied array instead of returning the tag as a value.
            _SetGammaTagDelegate = (SetGammaTagDelegate)loadLibraryHelper.Invoke("tw_SetGAMMATag",typeof(SetGammaTagDelegate));
            _GetGammaTagDelegate = (GetGammaTagDelegate)loadLibraryHelper.Invoke("tw_GetGAMMATag",typeof(GetGammaTagDelegate));
            _ReadTemperatureDelegate = (ReadTemperatureDelegate)loadLibraryHelper.Invoke("tw_ReadTemperature",typeof(ReadTemperatureDelegate));


            // The tw_Module_ exports add an int addrModule after addrMb in most of their
            // delegates. ModuleReadCDFromModuleAll, ModuleWriteCDAll and ModuleWriteCabinateCD
            // take no addrModule.
            _ModuleSetTestModeDelegate = (ModuleSetTestModeDelegate)loadLibraryHelper.Invoke("tw_Module_SetTestMode",typeof(ModuleSetTestModeDelegate));
            _ModuleWriteFpgaDelegate = (ModuleWriteFpgaDelegate)loadLibraryHelper.Invoke("tw_Module_WriteFPGA",typeof(ModuleWriteFpgaDelegate));
            _ModuleReadCorrectionFromModuleDelegate = (ModuleReadCorrectionFromModuleDelegate)loadLibraryHelper.Invoke("tw_Module_ReadCorrectionFromModule",typeof(ModuleReadCorrectionFromModuleDelegate));
            // The delegate type and its field both keep the spelling Module3DModeDeleatge; the
            // wrapper Module3DMode calls through it.
            _Module3DModeDeleatge = (Module3DModeDeleatge)loadLibraryHelper.Invoke("tw_Module_3DMode", typeof(Module3DModeDeleatge));
            _Module5060HzDelegate = (Module5060HzDelegate)loadLibraryHelper.Invoke("tw_Module_5060Hz",typeof(Module5060HzDelegate));
            _ModuleSetCurrentDelegate = (ModuleSetCurrentDelegate)loadLibraryHelper.Invoke("tw_Module_SetCurrent",typeof(ModuleSetCurrentDelegate));
            _ModuleSetPowerOnOffDelegate = (ModuleSetPowerOnOffDelegate)loadLibraryHelper.Invoke("tw_Module_SetPowerONOFF", typeof(ModuleSetPowerOnOffDelegate));
            _ModuleSetBlackTimeDelegate = (ModuleSetBlackTimeDelegate)loadLibraryHelper.Invoke("tw_Module_SetBlackTime",typeof(ModuleSetBlackTimeDelegate));
            _ModuleSetHBlankDelegate = (ModuleSetHBlankDelegate)loadLibraryHelper.Invoke("tw_Module_SetHBlank",typeof(ModuleSetHBlankDelegate));
            _ModuleReadCDtoFileDelegate = (ModuleReadCDtoFileDelegate)loadLibraryHelper.Invoke("tw_Module_ReadCDtoFile", typeof(ModuleReadCDtoFileDelegate));
            _ModuleWriteCDFromFileDelegate = (ModuleWriteCDFromFileDelegate)loadLibraryHelper.Invoke("tw_Module_WriteCDfromFile",typeof(ModuleWriteCDFromFileDelegate));
            _ModuleReadCDFromModuleAllDelegate = (ModuleReadCDFromModuleAllDelegate)loadLibraryHelper.Invoke("tw_Module_ReadCDFromModuleAll",typeof(ModuleReadCDFromModuleAllDelegate));
            _ModuleWriteCDAllDelegate = (ModuleWriteCDAllDelegate)loadLibraryHelper.Invoke("tw_Module_WriteCDAll",typeof(ModuleWriteCDAllDelegate));
            _ModuleSerialNumberDelegate = (ModuleSerialNumberDelegate)loadLibraryHelper.Invoke("tw_Module_SerialNumber",typeof(ModuleSerialNumberDelegate));
            // The export tw_Module_WriteCabinetCD is bound to the type
            // ModuleWriteCabinateCDDelegate and the field _ModuleWriteCabinateCDdelegate. That
            // field's lower-case "delegate" suffix differs from every other field.
            _ModuleWriteCabinateCDdelegate = (ModuleWriteCabinateCDDelegate)loadLibraryHelper.Invoke("tw_Module_WriteCabinetCD",typeof(ModuleWriteCabinateCDDelegate));
        }

        /// <summary>
        /// Returns the bool from sys_Initial directly. Nothing wraps the call, so a false result
        /// reaches the caller unchanged and no exception is raised for it here.
        /// </summary>
        public bool SysInitial()
        {
            return _SysInitialDelegate();
        }

        /// <summary>
        /// Calls sys_Release but leaves the DllInvoke instance and every delegate field in place.
        /// As far as this class is concerned, the other wrappers remain callable afterwards.
        /// </summary>
        public void SysRelease()
        {
            _SysReleaseDelegate();
        }

        /// <summary>
        /// Hands func straight to the export and stores no reference to it. If the export calls it
        /// back after SysMonitor returns, keeping that delegate reachable is the caller's job.
        /// </summary>
        public void SysMonitor(int device, MonitorCallBackByDevice func)
        {
           _SysMonitorDelegate( device,func);
        }

        /// <summary>
        /// The delay value is forwarded unchanged; this class defines no unit or range for it.
        /// </summary>
        public void SysPacketDelay(int device, int delay)
        {
            _SysPacketDelayDelegate(device,delay);
        }

        /// <summary>
        /// Same shape as SysPacketDelay: device and delay pass straight through, with no unit or
        /// range checked here.
        /// </summary>
        public void SysSendWait(int device, int delay)
        {
            _SysSendWaitDelegate(device, delay);
        }

        /// <summary>
        /// All five arguments are forwarded in order, and the int from sys_OpenDev is returned
        /// as-is. Any meaning of its values, including failure codes, comes from the export.
        /// </summary>
        public int SysOpenDev(int type, int localport, int remotePort, string ip, int baudrate)
        {
            return _SysOpenDevDelegate(type,localport, remotePort, ip, baudrate);
        }

        /// <summary>
        /// Only the device int crosses over. Nothing here checks that it came from SysOpenDev or
        /// that it is still open.
        /// </summary>
        public void SysCloseDev(int device)
        {
            _SysCloseDevDelegate(device);
        }

        /// <summary>
        /// As with SysCloseDev, the device int is forwarded without any check against earlier
        /// calls.
        /// </summary>
        public void SysStop(int device)
        {
            _SysStopDelegate(device);
        }

        /// <summary>
        /// The grid and module dimensions are bytes, so each is limited to 0 through 255. A caller
        /// holding an int must cast it, and in an unchecked context (byte)300 becomes 44. defaultV
        /// and both file paths are passed through without checks.
        /// </summary>
        public byte SysCorrectionFileMerge(byte rows, byte col, byte modulePixelWidth, byte modulePixelHeight, byte[] defaultV, string file, string outputFile)
        {
            return _SysCorrectionFileMergeDelegate(rows, col, modulePixelWidth, modulePixelHeight, defaultV, file, outputFile);
        }

        /// <summary>
        /// Calls the sys_CorrectionFile_divide export, as bound in the constructor. row and cols
        /// carry the same 0 to 255 byte limit as the merge.
        /// </summary>
        public byte SysCorrectionFileDevice(byte row, byte cols, string srcFile)
        {
            return _SysCorrectionFileDeviceDelegate(row, cols, srcFile);
        }

        /// <summary>
        /// val crosses as a full int. Unlike SetDisplayMode and SetTestColor, this wrapper does not
        /// narrow it to a byte.
        /// </summary>
        public byte SetCorrectionOnOff(int device, int addrMb, int val)
        {
            return _SetCorrectionOnOffDelegate(device, addrMb, val);
        }

        /// <summary>
        /// func is forwarded like every progress callback in this class. None is stored here, so
        /// the caller keeps each one reachable for as long as the export may call it.
        /// </summary>
        public byte WriteCorrectionData(int device, int addrMb, string dataFile, ProgressCallBackByDevice func)
        {
            return _WriteCorrectionDataDelegate(device, addrMb, dataFile, func);
        }

        /// <summary>
        /// width and height are forwarded as plain ints with no range check. The wrapper does not
        /// relate them to the contents of dataFile.
        /// </summary>
        public byte ReadCorrectionData(int device,
                                      int addrMB,
                                      int width, int height,
                                       string dataFile, ProgressCallBackByDevice func)
        {
            return _ReadCorrectionDataDelegate(device, addrMB, width, height, dataFile, func);
        }

        /// <summary>
        /// x and y are forwarded unchanged, so negative values also reach the export.
        /// </summary>
        public byte SetUnitOriginPos(int device, int addrMb, int x, int y)
        {
            return _SetUnitOriginPosDelegate(device, addrMb, x, y);
        }

        /// <summary>
        /// data is a caller-owned buffer passed as-is. This class neither allocates it nor checks
        /// its length, so the caller chooses a size the export can use. The returned byte is the
        /// export's own result and is not inspected.
        /// </summary>
        public byte GetVersion(int device, int addrMb, byte[] data)
        {
            return _GetVersionDelegate(device, addrMb,data);
        }

        /// <summary>
        /// val is a byte, so larger values must be cast by the caller and wrap modulo 256 in
        /// unchecked code: 260 becomes 4.
        /// </summary>
        public byte SetDisplayMode(int device, int addrMb, byte val)
        {
            return _SetDisplayModeDelegate(device, addrMb, val);
        }

        /// <summary>
        /// Same byte limit as SetDisplayMode applies to val.
        /// </summary>
        public byte SetTestColor(int device, int addrMb, byte val)
        {
            return _SetTestColorDelegate(device, addrMb, val);
        }

        /// <summary>
        /// The wrapper keeps the name SeteOutputOnOff and calls tw_SetOutputONOFF through
        /// _SeteOutputOnOffDelegate.
        /// </summary>
        public byte SeteOutputOnOff(int device, int addrMb, byte value)
        {
            return _SeteOutputOnOffDelegate(device, addrMb,value);
        }

        /// <summary>
        /// section is forwarded as a byte alongside the file path and progress callback.
        /// ModuleWriteFpga takes the same three plus addrModule.
        /// </summary>
        public byte WriteFPGA(int device, int addrMb, byte section, string file, ProgressCallBackByDevice func)
        {
            return _WriteFPGADelegate(device, addrMb,section, file, func);
        }

        /// <summary>
        /// The buffer rule from GetVersion applies: the caller supplies and sizes data.
        /// </summary>
        public byte GetParams(int device, int addrMb, byte[] data)
        {
            return _GetParamsDelegate(device, addrMb, data);
        }

        /// <summary>
        /// r, g and b are ints, so no narrowing happens in this class; any range limit belongs to
        /// the export.
        /// </summary>
        public byte SeteUnitBrightness(int device, int addrMb, int r, int g, int b)
        {
            return _SeteUnitBrightnessDelegate(device, addrMb, r, g, b);
        }

        /// <summary>
        /// data is an int array rather than bytes, matching the int[] in the delegate. Its length
        /// is not checked here.
        /// </summary>
        public byte GetResolution(int device, int addrMb, int[] data)
        {
            return _GetResolutionDelegate(device, addrMb, data);
        }
        
        /// <summary>
        /// The parameter spelled devie is the device argument. gamma crosses as a single float,
        /// whereas WriteGammaEx takes a byte array.
        /// </summary>
        public byte WriteGamma(int devie,int addrMb, byte color, float gamma)
        {
            return _WriteGammaDelegate(devie, addrMb, color, gamma);
        }

        /// <summary>
        /// len travels separately from the gamma array, and the wrapper never compares them. The
        /// caller has to keep len consistent with the array it passes.
        /// </summary>
        public byte WriteGammaEx(int device, int addrMb, byte color, byte[] gamma,int len)
        {
            return _WriteGammaExDelegate(device, addrMb, color, gamma, len);
        }


        /// <summary>
        /// Its second argument is named addr rather than addrMb in both the wrapper and its
        /// delegate, but it occupies the same position.
        /// </summary>
        public byte UpdateMcu(int device, int addr, string file, ProgressCallBackByDevice func)
        {
            return _UpdateMcuDelegate(device, addr, file, func);
        }

        /// <summary>
        /// val is forwarded as an int, with no narrowing or check.
        /// </summary>
        public byte InputPortSelect(int device, int addrMb, int val)
        {
            return _InputPortSelectDelegate(device, addrMb, val);
        }
        
        /// <summary>
        /// ip and mac are strings passed without parsing or validation; their accepted text format
        /// is set by the export.
        /// </summary>
        public byte SetIP(int device, int addrMb, string ip,string mac)
        {
            return _SetIPDelegate(device, addrMb, ip, mac);
        }

        /// <summary>
        /// gateway is forwarded as raw text, exactly like the ip string in SetIP.
        /// </summary>
        public byte SetGateway(int device, int addrMb, string gateway)
        {
            return _SetGatewayDelegate(device, addrMb, gateway);
        }

        /// <summary>
        /// mask is forwarded as raw text, with no format check here.
        /// </summary>
        public byte SetMask(int device, int addrMb, string mask)
        {
            return _SetMaskDelegate(device, addrMb, mask);
        }

        /// <summary>
        /// val is a byte, so the 0 to 255 limit applies.
        /// </summary>
        public byte SetGammaTag(int device, int addrMb, byte val)
        {
            return _SetGammaTagDelegate(device, addrMb, val);
        }

        /// <summary>
        /// The tag comes back through the caller's byte array rather than the return value, so the
        /// caller allocates that array before the call.
        /// </summary>
        public byte GetGammaTag(int device, int addrMb, byte[] val)
        {
            return _GetGammaTagDelegate(device, addrMb, val);
        }

        /// <summary>
        /// Readings come back through the caller's int array, as with GetResolution, and its length
        /// is not checked here.
        /// </summary>
        public byte ReadTemperature(int device, int addrMb, int[] val)
        {
            return _ReadTemperatureDelegate(device, addrMb, val);
        }

        /// <summary>
        /// addrModule follows addrMb, the shape used by most per-module calls. mode and val are
        /// both forwarded as ints.
        /// </summary>
        public byte ModuleSetTestMode(int device, int addrMb,
                                      int addrModule,
                                      int mode, int val)
        {
            return _ModuleSetTestModeDelegate(device, addrMb, addrModule, mode, val);
        }

        /// <summary>
        /// This is WriteFPGA with addrModule added; section, file and func pass through the same
        /// way.
        /// </summary>
        public byte ModuleWriteFpga(int device, int addrMb, int addrModule, 
                                    byte section, string file, ProgressCallBackByDevice func)
        {
            return _ModuleWriteFpgaDelegate(device, addrMb, addrModule, section, file, func);
        }

        /// <summary>
        /// This call takes no callback or buffer, only the three addressing ints, and returns the
        /// export's byte.
        /// </summary>
        public byte ModuleReadCorrectionFromModule(int device, int addrMb, int addrModule)
        {
            return _ModuleReadCorrectionFromModuleDelegate(device, addrMb, addrModule);
        }

        /// <summary>
        /// val is a byte here, unlike the int val of ModuleSetTestMode.
        /// </summary>
        public byte Module3DMode(int device, int addrMb, int addrModule, byte val)
        {
            return _Module3DModeDeleatge(device, addrMb, addrModule, val);
        }

        /// <summary>
        /// val is a byte with the same 0 to 255 limit.
        /// </summary>
        public byte Module5060Hz(int device, int addrMb, int addrModule, byte val)
        {
            return _Module5060HzDelegate(device, addrMb, addrModule, val);
        }

        /// <summary>
        /// r, g and b are forwarded as ints with no narrowing, matching SeteUnitBrightness but
        /// addressed down to a module.
        /// </summary>
        public byte ModuleSetCurrent(int device, int addrMb, int addrModule,
                                     int r, int g, int b)
        {
            return _ModuleSetCurrentDelegate(device, addrMb, addrModule, r, g, b);
        }

        /// <summary>
        /// dcTurnOn and ramTurnOn are two independent bytes sent in one call. Setting only one
        /// still requires passing a value for the other.
        /// </summary>
        public byte ModuleSetPowerOnOff(int device, int addrMb, int addrModule, byte dcTurnOn, byte ramTurnOn)
        {
            return _ModuleSetPowerOnOffDelegate(device, addrMb, addrModule, dcTurnOn, ramTurnOn);
        }

        /// <summary>
        /// val is an int forwarded unchanged.
        /// </summary>
        public byte ModuleSetBlackTime(int device, int addrMb, int addrModule, int val)
        {
            return _ModuleSetBlackTimeDelegate(device, addrMb, addrModule, val);
        }

        /// <summary>
        /// The same shape as ModuleSetBlackTime: a single int val per module.
        /// </summary>
        public byte ModuleSetHBlank(int device, int addrMb, int addrModule, int val)
        {
            return _ModuleSetHBlankDelegate(device, addrMb, addrModule, val);
        }

        /// <summary>
        /// width, height, file and func pass through as for ReadCorrectionData, with addrModule
        /// added.
        /// </summary>
        public byte ModuleReadCDtoFile(int device, int addrMb, int addrModule, int width, int height, string file, ProgressCallBackByDevice func)
        {
            return _ModuleReadCDtoFileDelegate(device, addrMb, addrModule, width, height, file, func);
        }

        /// <summary>
        /// This mirrors ModuleReadCDtoFile with identical parameters. Swapping the two calls would
        /// compile, so check the direction when editing.
        /// </summary>
        public byte ModuleWriteCDFromFile(int device, int addrMb, int addrModule, int width, int height, string file, ProgressCallBackByDevice func)
        {
            return _ModuleWriteCDFromFileDelegate(device, addrMb, addrModule, width, height, file, func);
        }

        /// <summary>
        /// There is no addrModule and no file: only the address and the progress callback go
        /// across.
        /// </summary>
        public byte ModuleReadCDFromModuleAll(int device, int addrMb, ProgressCallBackByDevice func)
        {
            return _ModuleReadCDFromModuleAllDelegate(device, addrMb, func);
        }

        /// <summary>
        /// numWidth and numHeight come before width and height, as four separate ints the wrapper
        /// never combines. Swapping either pair would still compile and reach the export.
        /// </summary>
        public byte ModuleWriteCDAll(int device, int addrMb, int numWidth, int numHeight, int width, int height, string file, ProgressCallBackByDevice func)
        {
            return _ModuleWriteCDAllDelegate(device, addrMb, numWidth, numHeight, width, height, file, func);
        }

        /// <summary>
        /// A single wrapper covers both values of the write flag. data is passed in either case,
        /// and spiControl is a second independent bool.
        /// </summary>
        public byte ModuleSerialNumber(int device, int addrMb, int addrModule, bool write, byte[] data, bool spiControl)
        {
            return _ModuleSerialNumberDelegate(device, addrMb, addrModule, write, data, spiControl);
        }

        /// <summary>
        /// There is no addrModule; only the address, file path and callback are forwarded.
        /// </summary>
        public byte ModuleWriteCabinateCD(int device, int addrMb, string file, ProgressCallBackByDevice func)
        {
            return _ModuleWriteCabinateCDdelegate(device, addrMb, file, func);
        }

        #region TWCOM2 module

        /// <summary>
        /// These private nested types give each export its managed signature and are what DllInvoke
        /// is asked for via typeof. A wrapper, its delegate and the export must agree in parameter
        /// count, order and types, so changing any wrapper's parameters means changing its delegate
        /// here too.
        /// </summary>
        private delegate bool   SysInitialDelegate();
        private delegate void   SysReleaseDelegate();

        private delegate void   SysMonitorDelegate(int device,MonitorCallBackByDevice func);
        private delegate void   SysPacketDelayDelegate(int device,int delay);
        private delegate void   SysSendWaitDelegate(int device,int delay);
        private delegate int    SysOpenDevDelegate(int type,int localport, int remotePort, string ip, int baudrate);
        private delegate void   SysCloseDevDelegate(int device);
        private delegate void   SysStopDelegate(int device);

        /// <summary>
        /// The byte-typed parameters in this delegate are what limit the matching wrapper arguments
        /// to 0 through 255.
        /// </summary>
        private delegate byte   SysCorrectionFileMergeDelegate(byte rows, byte col, byte modulePixelWidth, byte modulePixelHeight, byte[] defaultV, string file, string outputFile);
        private delegate byte   SysCorrectionFileDivideDelegate(byte row, byte cols, string srcFile);
        private delegate byte   SetCorrectionOnOffDelegate(int device, int addrMb, int val);
        private delegate byte   WriteCorrectionDataDelegate(int device, int addrMb, string dataFile, ProgressCallBackByDevice func);
        private delegate byte   ReadCorrectionDataDelegate(int device,
                                                            int addrMB, 
                                                            int width,int height, 
                                                            string  dataFile,ProgressCallBackByDevice func);
        private delegate byte   SetUnitOriginPosDelegate(int device, int addrMb,int x,int y);
        private delegate byte   GetVersionDelegate(int device, int addrMb, byte[] data);
        private delegate byte   SetDisplayModeDelegate(int device, int addrMb, byte val);
        private delegate byte   SetTestColorDelegate(int device, int addrMb, byte val);
        private delegate byte   SeteOutputOnOffDelegate(int device, int addrMb, byte value);
        private delegate byte   WriteFPGADelegate(int device, int addrMb, byte section, string file, ProgressCallBackByDevice func);
        private delegate byte   GetParamsDelegate(int device, int addrMb, byte[] data);
        private delegate byte   SeteUnitBrightnessDelegate(int device, int addrMb, int r, int g, int b);
        private delegate byte   GetResolutionDelegate(int device, int addrMb, int[] data);
        private delegate byte   WriteGammaDelegate(int devie, int addrMb, byte color, float gamma);
        private delegate byte   WriteGammaExDelegate(int device, int addrMb, byte color, byte[] gamma, int len);
        private delegate byte   UpdateMcuDelegate(int device, int addr, string file, ProgressCallBackByDevice func);
        private delegate byte   InputPortSelectDelegate(int device, int addrMb, int val);
        private delegate byte   SetIPDelegate(int device, int addrMb, string ip, string mac);
        private delegate byte   SetGatewayDelegate(int device, int addrMb, string gateway);
        private delegate byte   SetMaskDelegate(int device, int addrMb, string mask);
        private delegate byte   SetGammaTagDelegate(int device, int addrMb, byte val);
        private delegate byte   GetGammaTagDelegate(int device, int addrMb, byte[] val);
        private delegate byte   ReadTemperatureDelegate(int device, int addrMb, int[] val);

        /// <summary>
        /// In the module delegates, addrModule sits in third place wherever it appears; keeping
        /// that order matches how the wrappers above forward their arguments.
        /// </summary>
        private delegate byte   ModuleSetTestModeDelegate(int device, int addrMb, int addrModule, int mode, int val);
        private delegate byte   ModuleWriteFpgaDelegate(int device, int addrMb, int addrModule,
                                                        byte section , string file, ProgressCallBackByDevice func);
        private delegate byte   ModuleReadCorrectionFromModuleDelegate(int device, int addrMb, int addrModule);
        private delegate byte   Module3DModeDeleatge(int device, int addrMb, int addrModule, byte val);
        private delegate byte   Module5060HzDelegate(int device, int addrMb, int addrModule, byte val);
        private delegate byte   ModuleSetCurrentDelegate(int device, int addrMb, int addrModule, int r,int g,int b);
        private delegate byte   ModuleSetPowerOnOffDelegate(int device, int addrMb, int addrModule, byte dcTurnOn, byte ramTurnOn);
        private delegate byte   ModuleSetBlackTimeDelegate(int device, int addrMb, int addrModule, int val);
        private delegate byte   ModuleSetHBlankDelegate(int device, int addrMb, int addrModule, int val);
        private delegate byte   ModuleReadCDtoFileDelegate(int device, int addrMb, int addrModule, int width, int height, string file, ProgressCallBackByDevice func);
        private delegate byte   ModuleWriteCDFromFileDelegate(int device, int addrMb, int addrModule, int width, int height, string file, ProgressCallBackByDevice func);
        private delegate byte   ModuleReadCDFromModuleAllDelegate(int device, int addrMb, ProgressCallBackByDevice func);
        private delegate byte   ModuleWriteCDAllDelegate(int device, int addrMb, int numWidth, int numHeight, int width, int height, string file, ProgressCallBackByDevice func);
        private delegate byte   ModuleSerialNumberDelegate(int device, int addrMb, int addrModule, bool write, byte[] data, bool spiControl);
        private delegate byte   ModuleWriteCabinateCDDelegate(int device, int addrmb, string file, ProgressCallBackByDevice func);

        /// <summary>
        /// There is one field per delegate type, assigned only in the constructor and read only by
        /// its matching wrapper. No shown code reassigns them.
        /// </summary>
        private SysInitialDelegate _SysInitialDelegate;
        private SysReleaseDelegate _SysReleaseDelegate;

        private SysMonitorDelegate _SysMonitorDelegate;
        private SysPacketDelayDelegate _SysPacketDelayDelegate;
        private SysSendWaitDelegate _SysSendWaitDelegate;
        private SysOpenDevDelegate _SysOpenDevDelegate;
        private SysCloseDevDelegate _SysCloseDevDelegate;
        private SysStopDelegate _SysStopDelegate;
        private SysCorrectionFileMergeDelegate _SysCorrectionFileMergeDelegate;
        private SysCorrectionFileDivideDelegate _SysCorrectionFileDeviceDelegate;
        private SetCorrectionOnOffDelegate _SetCorrectionOnOffDelegate;
        private WriteCorrectionDataDelegate _WriteCorrectionDataDelegate;
        private ReadCorrectionDataDelegate _ReadCorrectionDataDelegate;
        private SetUnitOriginPosDelegate _SetUnitOriginPosDelegate;
        private GetVersionDelegate _GetVersionDelegate;
        private SetDisplayModeDelegate _SetDisplayModeDelegate;
        private SetTestColorDelegate _SetTestColorDelegate;
        private SeteOutputOnOffDelegate _SeteOutputOnOffDelegate;
        private WriteFPGADelegate _WriteFPGADelegate;
        private GetParamsDelegate _GetParamsDelegate;
        private SeteUnitBrightnessDelegate _SeteUnitBrightnessDelegate;
        private GetResolutionDelegate _GetResolutionDelegate;
        private WriteGammaDelegate _WriteGammaDelegate;
        private WriteGammaExDelegate _WriteGammaExDelegate;
        private UpdateMcuDelegate _UpdateMcuDelegate;
        private InputPortSelectDelegate _InputPortSelectDelegate;
        private SetIPDelegate _SetIPDelegate;
        private SetGatewayDelegate _SetGatewayDelegate;
        private SetMaskDelegate _SetMaskDelegate;
        private SetGammaTagDelegate _SetGammaTagDelegate;
        private GetGammaTagDelegate _GetGammaTagDelegate;
        private ReadTemperatureDelegate _ReadTemperatureDelegate;

        /// <summary>
        /// The module delegate fields follow the same rule: set once during construction and used
        /// by exactly one wrapper each.
        /// </summary>
        private ModuleSetTestModeDelegate _ModuleSetTestModeDelegate;
        private ModuleWriteFpgaDelegate _ModuleWriteFpgaDelegate;
        private ModuleReadCorrectionFromModuleDelegate _ModuleReadCorrectionFromModuleDelegate;
        private Module3DModeDeleatge _Module3DModeDeleatge;
        private Module5060HzDelegate _Module5060HzDelegate;
        private ModuleSetCurrentDelegate _ModuleSetCurrentDelegate;
        private ModuleSetPowerOnOffDelegate _ModuleSetPowerOnOffDelegate;
        private ModuleSetBlackTimeDelegate _ModuleSetBlackTimeDelegate;
        private ModuleSetHBlankDelegate _ModuleSetHBlankDelegate;
        private ModuleReadCDtoFileDelegate _ModuleReadCDtoFileDelegate;
        private ModuleWriteCDFromFileDelegate _ModuleWriteCDFromFileDelegate;
        private ModuleReadCDFromModuleAllDelegate _ModuleReadCDFromModuleAllDelegate;
        private ModuleWriteCDAllDelegate _ModuleWriteCDAllDelegate;
        private ModuleSerialNumberDelegate _ModuleSerialNumberDelegate;
        private ModuleWriteCabinateCDDelegate _ModuleWriteCabinateCDdelegate;
        #endregion
    }
}

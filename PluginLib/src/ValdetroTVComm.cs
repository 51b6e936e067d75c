/*
 * Wraps a native device-control library whose file path is given at construction. Each export is
 * looked up by name and bound to a private delegate field, then exposed through a public method of
 * the same or a similar name. Nearly every public call is a self-contained session: it opens the
 * device with the connection settings held in instance fields, invokes the export, closes the
 * device and, in many methods, re-selects the output port stored in NOutPut. Because those
 * settings are read on every open, changing Type, the ports, IP or baud rate affects the next call
 * without any separate reconnect step. Results come back as the export's status byte widened to
 * int, and most methods return -1 when the open fails.
 */
using System;
using DorreDor;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace PluginLib
{
    /// <summary>
    /// One instance owns one set of bindings to one library file; there is no shared connection
    /// object between calls, so each public method that talks to hardware opens and closes the
    /// device itself.
    /// </summary>
    public class ValdetroTVComm
    {
        /// <summary>
        /// Used only inside the two constructors to resolve exports into the delegate fields below;
        /// no public method reads it after construction.
        /// </summary>
        private DllInvoke dll = null;
        /// <summary>
        /// Starts as PlayerV1 and is changed only through the PlayerType setter, so an instance
        /// built with the single-argument constructor stays PlayerV1, which matches the false flag
        /// that constructor sends.
        /// </summary>
        private PlayerType pType = PlayerType.PlayerV1;
        /// <summary>
        /// First argument of every tv_OpenDev call. It defaults to 0, the first entry of the
        /// mapping noted on the Type property.
        /// </summary>
        private int _type = 0;
        /// <summary>
        /// Second argument of every tv_OpenDev call; written only through the LocalPort setter and
        /// defaults to 1.
        /// </summary>
        private int _localPort = 1;
        /// <summary>
        /// Third argument of every tv_OpenDev call; written only through the RemotePort setter and
        /// defaults to 8001.
        /// </summary>
        private int _remotePort = 8001;
        /// <summary>
        /// Kept as a StringBuilder so it can be handed to the open export unchanged. The IP getter
        /// returns this same instance, so a caller who edits it in place changes the address used
        /// by the next open.
        /// </summary>
        private StringBuilder _Ip = new StringBuilder("192.168.0.32");
        /// <summary>
        /// Last argument of every tv_OpenDev call; written only through the BaudRate setter and
        /// defaults to 115200.
        /// </summary>
        private int _baudRate = 115200;
        /// <summary>
        /// Both constructors assign every delegate field declared here, so a constructed instance
        /// has all of them set from the library's lookups. Each field is used by exactly one or two
        /// public wrappers of a matching name.
        /// </summary>
        private front_SetModeDelegate _front_SetMode = null;
        private tv_InitialDelegate _tv_Initial = null;
        private tv_ReleaseDelegate _tv_Release = null;
        private tv_MonitorOnDelegate _tv_MonitorOn = null;
        private tv_MonitorOffDelegate _tv_MonitorOff = null;
        private tv_MonitorProgressOnDelegate _tv_MonitorProgressOn = null;
        private tv_MonitorProgressOffDelegate _tv_MonitorProgressOff = null;
        /// <summary>
        /// The packet-delay and send-wait bindings are invoked by their wrappers without opening
        /// the device, unlike the board-command bindings that follow.
        /// </summary>
        private tv_Global_PacketDelayDelegate _tv_Global_PacketDelay = null;
        private tv_Global_SendWaitDelegate _tv_Global_SendWait = null;
        /// <summary>
        /// The open and close bindings bracket almost every other call in this class, so their
        /// behaviour governs the session pattern used throughout.
        /// </summary>
        private tv_OpenDevDelegate _tv_OpenDev = null;
        private tv_CloseDevDelegate _tv_CloseDev = null;
        private tv_StopDelegate _tv_Stop = null;
        private tv_SetBrightnessDelegate _tv_SetBrightness = null;
        private tv_ReadParamsDelegate _tv_ReadParams = null;
        private tv_WriteFactoryParamsDelegate _tv_WriteFactoryParams = null;
        private tv_FactoryResetDelegate _tv_FactoryReset = null;
        private tv_WriteFPGADelegate _tv_WriteFPGA = null;
        private tv_SetFPGASectionDelegate _tv_SetFPGASection = null;
        private tv_WriteCorrectionDataDelegate _tv_WriteCorrectionData = null;
        private tv_ReadCorrectionDataDelegate _tv_ReadCorrectionData = null;
        private tv_SetReadFromBoardDelegate _tv_SetReadFromBoard = null;
        private tv_SetSavetoBoardDelegate _tv_SetSavetoBoard = null;
        private tv_SetPositionDelegate _tv_SetPosition = null;
        private tv_SetWorkModeDelegate _tv_SetWorkMode = null;
        private tv_SetCurrentDelegate _tv_SetCurrent = null;
        private tv_WriteGAMMADelegate _tv_WriteGAMMA = null;
        private tv_WriteGAMMAExDelegate _tv_WriteGAMMAEx = null;
        private tv_ReadGAMMADelegate _tv_ReadGAMMA = null;
        private tv_WriteMAPDelegate _tv_WriteMAP = null;
        private tv_ReadMAPDelegate _tv_ReadMAP = null;
        private tv_WriteSerialNumberDelegate _tv_WriteSerialNumber = null;
        private tv_ReadSerialNumberDelegate _tv_ReadSerialNumber = null;
        private tv_SetFPGAScaleValueDelegate _tv_SetFPGAScaleValue = null;
        private tv_SetLeftTopDelegate _tv_SetLeftTop = null;
        private tv_SetRightBottomDelegate _tv_SetRightBottom = null;
        private tv_SetRightBottomScaleDelegate _tv_SetRightBottomScale = null;
        private tv_SetUnitSizeDelegate _tv_SetUnitSize = null;
        private tv_SetUnitBrightnessDelegate _tv_SetUnitBrightness = null;
        private tv_SetUnitBaseColorDelegate _tv_SetUnitBaseColor = null;
        private tv_SetUnitEchoDelegate _tv_SetUnitEcho = null;
        private tv_ReadTemperAndVersionDelegate _tv_ReadTemperAndVersion = null;
        private front_SetOriginDelegate _front_SetOrigin = null;
        private front_Set2D3DDelegate _front_Set2D3D = null;
        private front_SetDeviceEnableDelegate _front_SetDeviceEnable = null;
        private front_SetIPDelegate _front_SetIP = null;
        private front_SetMACaddrDelegate _front_SetMACaddr = null;
        private front_WriteFPGADelegate _front_WriteFPGA = null;
        private front_WriteSceneTableDelegate _front_WriteSceneTable = null;
        private front_ReadSceneTableDelegate _front_ReadSceneTable = null;
        private tv_SetFormatFLASHDelegate _tv_SetFormatFLASH = null;
        private tv_ReadTotalTimeDelegate _tv_ReadTotalTime = null;
        private tv_SetTotalTimeEnDelegate _tv_SetTotalTimeEn = null;
        private front_GetVersionDelegate _front_GetVersion = null;
        private front_GetParamsDelegate _front_GetParams = null;
        private front_SetFactoryParamsDelegate _front_SetFactoryParams = null;
        private front_RestFactroyParamsDelegate _front_RestFactroyParams = null;
        private front_3DpolarityDelegate _front_3Dpolarity = null;
        private front_TestLinesDelegate _front_TestLines = null;
        private tv_SetUnitBoardColorDelegate _tv_SetUnitBoardColor = null;
        private front_SetScanModeDelegate _front_SetScanMode = null;
        private front_Set3DSyncDelegate _front_Set3DSync = null;
        private front_SetLVDSOutputDelegate _front_SetLVDSOutput = null;
        private front_GetResolutionDelegate _front_GetResolution = null;
        private front_SetRunTestLineDelegate _front_SetRunTestLine = null;
        private front_SetOutputONOFFDelegate _front_SetOutputONOFF = null;
        private front_SetUpdateMCUStartDelegate _front_SetUpdateMCUStart = null;
        /// <summary>
        /// Its wrapper calls this binding without opening the device and converts the caller's
        /// string into a StringBuilder first.
        /// </summary>
        private tools_FPGAFileDelegate _tools_FPGAFile = null;
        private tv_SetSPIModeDelegate _tv_SetSPIMode = null;
        private front_SetSPIModeDelegate _front_SetSPIMode = null;
        private tv_WriteCorrectionData2Delegate _tv_WriteCorrectionData2 = null;
        /// <summary>
        /// Bound to an export whose name carries no prefix, and exposed under that same bare name.
        /// </summary>
        private ReadCorrectionData2Delegate _ReadCorrectionData2 = null;
        private front_SetControlSignalDelayDelegate _front_SetControlSignalDelay = null;
        private front_SetDataSignalDelayDelegate _front_SetDataSignalDelay = null;
        private front_SetSPITestLineDelegate _front_SetSPITestLine = null;
        private tv_FPGATestDelegate _tv_FPGATest = null;
        private tv_FPGATestReadDelegate _tv_FPGATestRead = null;
        private tv_WriteADfromFileDelegate _tv_WriteADfromFile = null;
        private tv_ReadADtoFileDelegate _tv_ReadADtoFile = null;
        /// <summary>
        /// Invoked by RestorePort after many operations and directly with 255 by
        /// front_SetCorrectionDataAll, so it decides which port the next operation addresses.
        /// </summary>
        private tv_Global_SelectPortDelegate _tv_Global_SelectPort = null;
        /// <summary>
        /// Sent by both constructors and by the PlayerType setter, each time inside its own open
        /// and close.
        /// </summary>
        private tv_Global_ReadZeroAddrRespondDelegate _tv_Global_ReadZeroAddrRespond = null;
        private TEST_FLASHDelegate _TEST_FLASH = null;
        private TEST_ReadVoltageDelegate _TEST_ReadVoltage = null;
        private TEST_ReadFPGAStatusDelegate _TEST_ReadFPGAStatus = null;
        private TEST_FLASHmodeDelegate _TEST_FLASHmode = null;
        private TEST_SetLightFreqDelegate _TEST_SetLightFreq = null;
        private TEST_LoadInnerCorrectionDataDelegate _TEST_LoadInnerCorrectionData = null;
        private TEST_CommPortDelegate _TEST_CommPort = null;
        /// <summary>
        /// Takes only a port byte, while the D102 variant declared later also takes an address; the
        /// two bind to different exports.
        /// </summary>
        private HDMI_InputSelectDelegate _HDMI_InputSelect = null;
        private front_SetCorrectionInflexionDelegate _front_SetCorrectionInflexion = null;
        private front_SetCorrectionSizeDelegate _front_SetCorrectionSize = null;
        private front_SetCorrectionDataDelegate _front_SetCorrectionData = null;
        private front_SetCorrectionDataAllDelegate _front_SetCorrectionDataAll = null;
        private front_SetCorrectionONOFFDelegate _front_SetCorrectionONOFF = null;
        /// <summary>
        /// This binding and the two correction-data bindings either side of it are called by
        /// wrappers that do no open or close of their own.
        /// </summary>
        private front_GetCorrectionDataDelegate _front_GetCorrectionData = null;
        private front_GetCorrectionDataAllDelegate _front_GetCorrectionDataAll = null;
        private front_SetCorrectionData2Delegate _front_SetCorrectionData2 = null;
        private front_WriteFPGA2Delegate _front_WriteFPGA2 = null;
        private front_SetOriginExDelegate _front_SetOriginEx = null;
        private tv_ReadUnitBoardColorDelegate _tv_ReadUnitBoardColor = null;
        private tv_SetUnitRestorePointDelegate _tv_SetUnitRestorePoint = null;
        private tv_SetUnitUseRestorePointDelegate _tv_SetUnitUseRestorePoint = null;
        private tv_SetUnitBlackBurstTimeDelegate _tv_SetUnitBlackBurstTime = null;
        private tv_SetUnitLineBlankingTimeDelegate _tv_SetUnitLineBlankingTime = null;
        private tv_FPGAInfoOperDelegate _tv_FPGAInfoOper = null;
        private front_FPGAInfoOperDelegate _front_FPGAInfoOper = null;
        private tv_ReadMCUInfoDelegate _tv_ReadMCUInfo = null;
        private front_ReadMCUInfoDelegate _front_ReadMCUInfo = null;
        private tv_PowerControlDelegate _tv_PowerControl = null;
        private front_SetIPNewDelegate _front_SetIPNew = null;
        private front_SetMaskDelegate _front_SetMask = null;
        private front_SetGatewayDelegate _front_SetGateway = null;
        private tv_SetUnitLVDSOnOffDelegate _tv_SetUnitLVDSOnOff = null;
        /// <summary>
        /// Bound to the export named front_InputPortSelect rather than to a name matching this
        /// field.
        /// </summary>
        private HDMI_InputSelectD102Delegate _HDMI_InputSelectD102 = null;
        private front_StoreGAMMADelegate _front_StoreGAMMA = null;
        private front_StoreColorTempDelegate _front_StoreColorTemp = null;
        /// <summary>
        /// Delegate types describing each export's native signature; the constructors cast each
        /// lookup result to one of these. None carries an UnmanagedFunctionPointer attribute, so
        /// the marshaler's default calling convention and character set apply to all of them.
        /// </summary>
        delegate void tv_InitialDelegate();
        delegate void tv_ReleaseDelegate();
        /// <summary>
        /// The window handle and message number are forwarded unchanged by tv_MonitorOn.
        /// </summary>
        delegate void tv_MonitorOnDelegate(IntPtr hwnd, uint msg);
        delegate void tv_MonitorOffDelegate();
        /// <summary>
        /// The wrapper for this signature supplies the third argument itself, so callers of
        /// tv_MonitorProgressOn pass only the handle and message.
        /// </summary>
        delegate void tv_MonitorProgressOnDelegate(IntPtr hwnd, uint msg, uint languesid);
        delegate void tv_MonitorProgressOffDelegate();
        delegate void tv_Global_PacketDelayDelegate(int nDelay);
        delegate void tv_Global_SendWaitDelegate(int nDelay);
        /// <summary>
        /// The bool result is marshaled from a four-byte Win32 BOOL by default. The address travels
        /// as a StringBuilder so the _Ip field can be passed without conversion.
        /// </summary>
        delegate bool tv_OpenDevDelegate(int nType, int nLocalport, int nRemotePort, StringBuilder szIP, int baudRate);
        delegate void tv_CloseDevDelegate();
        delegate void tv_StopDelegate();
        /// <summary>
        /// From here on most exports return a single status byte. Wrappers widen it to int, so its
        /// range of 0 to 255 can never collide with the -1 that wrappers use for a failed open.
        /// </summary>
        delegate byte tv_SetBrightnessDelegate(ushort r, ushort g, ushort b);
        /// <summary>
        /// Byte arrays are passed as a pointer to the first element with no length attached, so the
        /// buffer must already be large enough for whatever the export reads or writes; no wrapper
        /// checks or allocates it.
        /// </summary>
        delegate byte tv_ReadParamsDelegate(ushort addr, byte[] pParams);
        delegate byte tv_WriteFactoryParamsDelegate(ushort addr, byte[] pParams);
        delegate byte tv_FactoryResetDelegate(ushort addr);
        delegate byte tv_WriteFPGADelegate(ushort addr, byte section, StringBuilder szfile);
        delegate byte tv_SetFPGASectionDelegate(ushort addr, byte section);
        delegate byte tv_WriteCorrectionDataDelegate(ushort addr, byte rows, byte cols, StringBuilder szfile);
        delegate byte tv_ReadCorrectionDataDelegate(ushort addr, byte rows, byte cols, StringBuilder szfile);
        delegate byte tv_SetReadFromBoardDelegate(ushort addr);
        delegate byte tv_SetSavetoBoardDelegate(ushort addr);
        /// <summary>
        /// The bool scale flag is marshaled as a four-byte BOOL, the default for bool parameters.
        /// </summary>
        delegate byte tv_SetPositionDelegate(ushort addr, bool scale, ushort x, ushort y);
        delegate byte tv_SetWorkModeDelegate(ushort addr, byte displayMode, byte correction, byte scale, byte noSingnal, byte three_d, byte correction3D);
        delegate byte tv_SetCurrentDelegate(ushort addr, byte r, byte g, byte b);
        delegate byte tv_WriteGAMMADelegate(ushort addr, byte color, float fGAMMA);
        /// <summary>
        /// The curve arrives as raw bytes plus an explicit len. The length is passed as given and
        /// is not compared with the array's real length anywhere in this class.
        /// </summary>
        delegate byte tv_WriteGAMMAExDelegate(ushort addr, byte color, byte[] fGAMMA, int len);
        delegate byte tv_ReadGAMMADelegate(ushort addr, byte color, int packet, StringBuilder szfile);
        delegate byte tv_WriteMAPDelegate(ushort addr, StringBuilder szfile);
        delegate byte tv_ReadMAPDelegate(ushort addr, int packet, StringBuilder szfile);
        delegate byte tv_WriteSerialNumberDelegate(ushort addr, byte boardID, byte[] pSerial);
        delegate byte tv_ReadSerialNumberDelegate(ushort addr, byte boardID, byte[] pSerial);
        /// <summary>
        /// Nine arguments in declaration order; the wrapper forwards them positionally, so this
        /// order must match the export's parameter order exactly.
        /// </summary>
        delegate byte tv_SetFPGAScaleValueDelegate(ushort addr,
            byte rows, byte cols, /*fpga为2*2，显示1个单元*/
            ushort scaleRows, ushort scaleCols, /*resources为3000*1000，targets为1000*1000*/
            byte nBoardRows, byte nBoardCols,/*整体为3*3板，1*3单元*/
            byte noScaleRow, byte noScaleCol);

        delegate byte tv_SetLeftTopDelegate(ushort addr, byte scale, ushort x, ushort y);
        delegate byte tv_SetRightBottomDelegate(ushort addr, ushort x, ushort y, byte searchX, byte searchY);
        delegate byte tv_SetRightBottomScaleDelegate(ushort addr, ushort x, ushort y, ushort fpga_x1, ushort fpga_y1, ushort size_x2, ushort size_y2);
        delegate byte tv_SetUnitSizeDelegate(ushort addr, byte nUnitRows, byte nUnitCols, byte nBoardRows, byte nBoardCols);
        delegate byte tv_SetUnitBrightnessDelegate(ushort addr, ushort r, ushort g, ushort b);
        delegate byte tv_SetUnitBaseColorDelegate(ushort addr, bool bCorrectionOn, byte nBrightnessPercent, byte nColorID, byte nPattern);
        delegate byte tv_SetUnitEchoDelegate(ushort addr);
        /// <summary>
        /// Two separate caller buffers, one of floats and one of bytes, are passed as pointers to
        /// their first elements.
        /// </summary>
        delegate byte tv_ReadTemperAndVersionDelegate(ushort addr, float[] fValue, byte[] pData);
        delegate byte front_SetOriginDelegate(ushort addr, ushort x, ushort y);
        delegate byte front_Set2D3DDelegate(ushort addr, bool is2D, byte input1, byte input2);
        delegate byte front_SetDeviceEnableDelegate(ushort addr, bool bEnable, byte[] pType);
        /// <summary>
        /// The address and mask travel as single 32-bit integers here, whereas front_SetIPNew and
        /// front_SetMask take them as text.
        /// </summary>
        delegate byte front_SetIPDelegate(ushort addr, uint ip, uint mask);
        delegate byte front_SetMACaddrDelegate(ushort addr, byte d1, byte d2, byte d3, byte d4, byte d5, byte d6);
        delegate byte front_WriteFPGADelegate(ushort addr, byte section, StringBuilder szfile);
        delegate byte front_WriteSceneTableDelegate(ushort addr, byte clr, byte[] pData);
        delegate byte front_ReadSceneTableDelegate(ushort addr, byte clr, byte[] pData);
        delegate byte tv_SetFormatFLASHDelegate(ushort addr, int waitTime);
        /// <summary>
        /// The result buffer is a uint array passed as a pointer, so the caller chooses its size.
        /// </summary>
        delegate byte tv_ReadTotalTimeDelegate(ushort addr, byte boardID, uint[] val);
        delegate byte tv_SetTotalTimeEnDelegate(ushort addr, bool bEnable);
        /// <summary>
        /// Version words are exchanged through a ushort array passed as a pointer rather than
        /// through a return value.
        /// </summary>
        delegate byte front_GetVersionDelegate(ushort addr, ushort[] data);
        delegate byte front_GetParamsDelegate(ushort addr, byte[] data);
        delegate byte front_SetFactoryParamsDelegate(ushort addr, byte[] data);
        delegate byte front_RestFactroyParamsDelegate(ushort addr);
        delegate byte front_3DpolarityDelegate(ushort addr, byte value);
        delegate byte front_TestLinesDelegate(ushort addr, byte value);
        delegate byte tv_SetUnitBoardColorDelegate(ushort addr, byte nBoardID, byte[] data);
        delegate byte front_SetScanModeDelegate(ushort addr, byte value);
        delegate byte front_Set3DSyncDelegate(ushort addr, byte value, byte signal);
        delegate byte front_SetLVDSOutputDelegate(ushort addr, byte value, byte[] result);
        /// <summary>
        /// Width, height and frame each get their own array because the signature has no ref or out
        /// parameters; all three are passed as pointers.
        /// </summary>
        delegate byte front_GetResolutionDelegate(ushort addr, ushort[] width, ushort[] height, byte[] frame);
        delegate byte front_SetRunTestLineDelegate(ushort addr, byte value);
        delegate byte front_SetOutputONOFFDelegate(ushort addr, byte value);
        delegate byte front_SetUpdateMCUStartDelegate(ushort addr);
        /// <summary>
        /// The path is explicitly marshaled as an ANSI string pointer, so characters outside the
        /// system code page are converted during marshaling.
        /// </summary>
        delegate byte tools_FPGAFileDelegate(int mode, [MarshalAs(UnmanagedType.LPStr)]StringBuilder path, byte[] fpgaId, byte[] pData);
        delegate byte tv_SetSPIModeDelegate(ushort addr, byte value);
        delegate byte front_SetSPIModeDelegate(ushort addr, byte value);
        /// <summary>
        /// Same explicit ANSI path marshaling as tools_FPGAFile; the signature otherwise matches
        /// the first correction-data writer.
        /// </summary>
        delegate byte tv_WriteCorrectionData2Delegate(ushort addr, byte rows, byte cols, [MarshalAs(UnmanagedType.LPStr)]StringBuilder szfile);
        delegate byte ReadCorrectionData2Delegate(ushort addr, byte rows, byte cols, StringBuilder szfile);
        delegate byte front_SetControlSignalDelayDelegate(ushort addr, ushort value);
        delegate byte front_SetDataSignalDelayDelegate(ushort addr, ushort value);
        delegate byte front_SetSPITestLineDelegate(ushort addr, ushort value);
        /// <summary>
        /// These test signatures take only a file path, with no board address.
        /// </summary>
        delegate byte tv_FPGATestDelegate(StringBuilder szFile);
        delegate byte tv_FPGATestReadDelegate(StringBuilder szFile);
        delegate byte tv_WriteADfromFileDelegate(StringBuilder szFile, int rows, int cols);
        delegate byte tv_ReadADtoFileDelegate(StringBuilder szFile, int rows, int cols, int offset);
        /// <summary>
        /// Both global setters return nothing, so their wrappers cannot report success or failure.
        /// </summary>
        delegate void tv_Global_SelectPortDelegate(int nPort);
        delegate void tv_Global_ReadZeroAddrRespondDelegate(bool value);
        /// <summary>
        /// The TEST_ and HDMI_InputSelect signatures carry no board address, unlike most front_ and
        /// tv_ calls.
        /// </summary>
        delegate byte TEST_FLASHDelegate(int id);
        delegate byte TEST_ReadVoltageDelegate(byte[] value);
        delegate byte TEST_ReadFPGAStatusDelegate();
        delegate byte TEST_FLASHmodeDelegate(int op, byte[] value);
        delegate byte TEST_SetLightFreqDelegate(byte value);
        delegate byte TEST_LoadInnerCorrectionDataDelegate();
        delegate byte TEST_CommPortDelegate(byte mode);
        delegate byte HDMI_InputSelectDelegate(byte nPort);

        delegate byte front_SetCorrectionInflexionDelegate(byte value);
        delegate byte front_SetCorrectionSizeDelegate(int offX, int offY, byte width, byte heigth);
        /// <summary>
        /// No board address here; the correction target is identified only by row, column and
        /// section bytes.
        /// </summary>
        delegate byte front_SetCorrectionDataDelegate(byte nRowID, byte nColID, byte nSection, ushort percent1, ushort percent2);
        delegate byte front_SetCorrectionDataAllDelegate(ushort[] Data);
        delegate byte front_SetCorrectionONOFFDelegate(byte value);
        /// <summary>
        /// percent1 and percent2 are by reference, so values the export writes into them are copied
        /// back to the caller's variables when the call returns.
        /// </summary>
        delegate byte front_GetCorrectionDataDelegate(ushort[] data,
                                                      byte nRowID, byte nColID, byte nModuleRowID, byte nModuleColID, byte nSection,
                                                       ref ushort percent1, ref ushort percent2);
        delegate byte front_SetCorrectionData2Delegate(ushort[] data,
                                                      byte nRowID, byte nColID, byte nModuleRowID, byte nModuleColID, byte nSection,
                                                       ushort percent1, ushort percent2);
        delegate byte front_GetCorrectionDataAllDelegate(ushort[] data);
        delegate byte front_WriteFPGA2Delegate(ushort addr, StringBuilder szfile);
        /// <summary>
        /// Declared here but bound like all the others in the constructors; its field is the first
        /// one listed in the class.
        /// </summary>
        delegate byte front_SetModeDelegate(byte nMode);
        delegate byte front_SetOriginExDelegate(ushort addr, ushort port, ushort x, ushort y);
        delegate byte tv_ReadUnitBoardColorDelegate(ushort addr, byte[] pParams);
        delegate byte tv_SetUnitRestorePointDelegate(ushort addr, byte val);
        delegate byte tv_SetUnitUseRestorePointDelegate(ushort addr, byte val);
        delegate byte tv_SetUnitBlackBurstTimeDelegate(ushort addr, ushort val);
        delegate byte tv_SetUnitLineBlankingTimeDelegate(ushort addr, ushort val);
        delegate byte tv_FPGAInfoOperDelegate(ushort addr, byte mode, byte pos, byte[] data, int len);
        delegate byte front_FPGAInfoOperDelegate(ushort addr, byte mode, byte pos, byte[] data, int len);
        delegate byte tv_ReadMCUInfoDelegate(ushort addr, byte[] data, int len);
        delegate byte front_ReadMCUInfoDelegate(ushort addr, byte[] data, int len);
        delegate byte tv_PowerControlDelegate(ushort addr, byte[] data, int len);
        /// <summary>
        /// IP and MAC are sent as text through StringBuilders, in contrast with the integer form
        /// used by front_SetIP.
        /// </summary>
        delegate byte front_SetIPNewDelegate(StringBuilder ip, StringBuilder mac);
        delegate byte front_SetMaskDelegate(StringBuilder mask);
        delegate byte front_SetGatewayDelegate(StringBuilder gateway);
        /// <summary>
        /// The address is a uint here, unlike the ushort address used by most board calls, and the
        /// D102 input select below takes an int address.
        /// </summary>
        delegate byte tv_SetUnitLVDSOnOffDelegate(uint addr, int lvds1, int lvds2);
        delegate byte HDMI_InputSelectD102Delegate(int addr, byte nPort);
        /// <summary>
        /// The group byte and the color byte come first, then the data buffer and its separately
        /// supplied length.
        /// </summary>
        delegate byte front_StoreGAMMADelegate(byte nGroup, byte nColor, byte[] data, int len);
        delegate byte front_StoreColorTempDelegate(byte nGroup, ushort r, ushort g, ushort b);

        /// <summary>
        /// The setter stores the value first and then sends the zero-address response flag.
        /// PlayerV1 sends false; PlayerV2, PlayerV3 and TV60 send true; any other enum member only
        /// stores the value. Each send opens and closes the device, and if that open fails the flag
        /// is dropped silently while pType still changes.
        /// </summary>
        public PlayerType PlayerType
        {
            get { return pType; }
            set
            {
                pType = value;
                // Example: assigning PlayerType.TV60 stores it, then calls
                // tv_Global_ReadZeroAddrRespond(true), which opens with the current connection
                // fields, sends true, closes and re-selects NOutPut.
                switch (pType)
                {
                    case PlayerType.PlayerV1:
                        this.tv_Global_ReadZeroAddrRespond(false);
                        break;
                    case PlayerType.PlayerV3:
                        this.tv_Global_ReadZeroAddrRespond(true);
                        break;
                    case PlayerType.PlayerV2:
                        this.tv_Global_ReadZeroAddrRespond(true);
                        break;
                    case PlayerType.TV60:
                        this.tv_Global_ReadZeroAddrRespond(true);
                        break;
                }
            }
        }

        /// <summary>
        /// A new value takes effect on the next tv_OpenDev, and every device wrapper issues that
        /// call itself, so no reconnect is needed after changing it.
        /// </summary>
        public int Type    //0:USB\1:COM\2:TCPIP\3:UDP
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Write-only; the stored value is read only when tv_OpenDev builds its argument list.
        /// </summary>
        public int LocalPort
        {
            set { _localPort = value; }
        }

        /// <summary>
        /// Write-only, like LocalPort, and read only by tv_OpenDev.
        /// </summary>
        public int RemotePort
        {
            set { _remotePort = value; }
        }

        /// <summary>
        /// Replacing the instance or editing the returned builder both change the address that the
        /// next open sends.
        /// </summary>
        public StringBuilder IP
        {
            get { return _Ip; }
            set { _Ip = value; }
        }

        /// <summary>
        /// Write-only and read only by tv_OpenDev.
        /// </summary>
        public int BaudRate
        {
            set { _baudRate = value; }
        }

        /// <summary>
        /// Port number that RestorePort re-selects after many operations; it is 0 unless set.
        /// Example: with NOutPut set to 2, tv_SetBrightness ends by calling the select-port export
        /// with 2.
        /// </summary>
        public int NOutPut { get; set; }

        /// <summary>
        /// 加载动态链接库
        /// </summary>
        /// <param name="dllFile">完整的动态链接库地址</param>
        public ValdetroTVComm(string dllFile)
        {
             // Created before the try block, so an exception raised while loading the library file
             // propagates directly instead of passing through the catch below.
             dll=new DllInvoke(dllFile);
             try
             {


                 // Each lookup is cast to its delegate type. An exception from any lookup or cast
                 // leaves the try block and is rethrown by the catch, so construction stops at the
                 // first failing export and no instance reaches the caller.
                 _tv_Initial=(tv_InitialDelegate)dll.Invoke("tv_Initial", typeof(tv_InitialDelegate));
                 _tv_Release = (tv_ReleaseDelegate)dll.Invoke("tv_Release",typeof (tv_ReleaseDelegate));
                 _tv_MonitorOn = (tv_MonitorOnDelegate)dll.Invoke("tv_MonitorOn", typeof(tv_MonitorOnDelegate));
                 _tv_MonitorOff = (tv_MonitorOffDelegate)dll.Invoke("tv_MonitorOff", typeof(tv_MonitorOffDelegate));
                 _tv_MonitorProgressOn = (tv_MonitorProgressOnDelegate)dll.Invoke("tv_MonitorProgressOn", typeof(tv_MonitorProgressOnDelegate));
                 _tv_MonitorProgressOff = (tv_MonitorProgressOffDelegate)dll.Invoke("tv_MonitorProgressOff", typeof(tv_MonitorProgressOffDelegate));
                 _tv_Global_PacketDelay = (tv_Global_PacketDelayDelegate)dll.Invoke("tv_Global_PacketDelay", typeof(tv_Global_PacketDelayDelegate));
                 _tv_Global_SendWait = (tv_Global_SendWaitDelegate)dll.Invoke("tv_Global_SendWait", typeof(tv_Global_SendWaitDelegate));
                 _tv_OpenDev = (tv_OpenDevDelegate)dll.Invoke("tv_OpenDev", typeof(tv_OpenDevDelegate));
                 _tv_CloseDev = (tv_CloseDevDelegate)dll.Invoke("tv_CloseDev", typeof(tv_CloseDevDelegate));
                 _tv_Stop = (tv_StopDelegate)dll.Invoke("tv_Stop", typeof(tv_StopDelegate));
                 _tv_SetBrightness = (tv_SetBrightnessDelegate)dll.Invoke("tv_SetBrightness", typeof(tv_SetBrightnessDelegate));
                 _tv_ReadParams = (tv_ReadParamsDelegate)dll.Invoke("tv_ReadParams", typeof(tv_ReadParamsDelegate));
                 _tv_WriteFactoryParams = (tv_WriteFactoryParamsDelegate)dll.Invoke("tv_WriteFactoryParams", typeof(tv_WriteFactoryParamsDelegate));
                 _tv_FactoryReset = (tv_FactoryResetDelegate)dll.Invoke("tv_FactoryReset", typeof(tv_FactoryResetDelegate));
                 _tv_WriteFPGA = (tv_WriteFPGADelegate)dll.Invoke("tv_WriteFPGA", typeof(tv_WriteFPGADelegate));
                 _tv_SetFPGASection = (tv_SetFPGASectionDelegate)dll.Invoke("tv_SetFPGASection", typeof(tv_SetFPGASectionDelegate));
                 _tv_WriteCorrectionData = (tv_WriteCorrectionDataDelegate)dll.Invoke("tv_WriteCorrectionData", typeof(tv_WriteCorrectionDataDelegate));
                 _tv_ReadCorrectionData = (tv_ReadCorrectionDataDelegate)dll.Invoke("tv_ReadCorrectionData", typeof(tv_ReadCorrectionDataDelegate));
                 _tv_SetReadFromBoard = (tv_SetReadFromBoardDelegate)dll.Invoke("tv_SetReadFromBoard", typeof(tv_SetReadFromBoardDelegate));
                 _tv_SetSavetoBoard = (tv_SetSavetoBoardDelegate)dll.Invoke("tv_SetSavetoBoard", typeof(tv_SetSavetoBoardDelegate));
                 _tv_SetPosition = (tv_SetPositionDelegate)dll.Invoke("tv_SetPosition", typeof(tv_SetPositionDelegate));
                 _tv_SetWorkMode = (tv_SetWorkModeDelegate)dll.Invoke("tv_SetWorkMode", typeof(tv_SetWorkModeDelegate));
                 _tv_SetCurrent = (tv_SetCurrentDelegate)dll.Invoke("tv_SetCurrent", typeof(tv_SetCurrentDelegate));
                 _tv_WriteGAMMA = (tv_WriteGAMMADelegate)dll.Invoke("tv_WriteGAMMA", typeof(tv_WriteGAMMADelegate));
                 _tv_WriteGAMMAEx = (tv_WriteGAMMAExDelegate)dll.Invoke("tv_WriteGAMMAEx", typeof(tv_WriteGAMMAExDelegate));
                 _tv_ReadGAMMA = (tv_ReadGAMMADelegate)dll.Invoke("tv_ReadGAMMA", typeof(tv_ReadGAMMADelegate));
                 _tv_WriteMAP = (tv_WriteMAPDelegate)dll.Invoke("tv_WriteMAP", typeof(tv_WriteMAPDelegate));
                 _tv_ReadMAP = (tv_ReadMAPDelegate)dll.Invoke("tv_ReadMAP", typeof(tv_ReadMAPDelegate));
                 _tv_WriteSerialNumber = (tv_WriteSerialNumberDelegate)dll.Invoke("tv_WriteSerialNumber", typeof(tv_WriteSerialNumberDelegate));
                 _tv_ReadSerialNumber = (tv_ReadSerialNumberDelegate)dll.Invoke("tv_ReadSerialNumber", typeof(tv_ReadSerialNumberDelegate));
                 _tv_SetFPGAScaleValue = (tv_SetFPGAScaleValueDelegate)dll.Invoke("tv_SetFPGAScaleValue", typeof(tv_SetFPGAScaleValueDelegate));
                 _tv_SetLeftTop = (tv_SetLeftTopDelegate)dll.Invoke("tv_SetLeftTop", typeof(tv_SetLeftTopDelegate));
                 _tv_SetRightBottom = (tv_SetRightBottomDelegate)dll.Invoke("tv_SetRightBottom", typeof(tv_SetRightBottomDelegate));
                 _tv_SetRightBottomScale = (tv_SetRightBottomScaleDelegate)dll.Invoke("tv_SetRightBottomScale", typeof(tv_SetRightBottomScaleDelegate));
                 _tv_SetUnitSize = (tv_SetUnitSizeDelegate)dll.Invoke("tv_SetUnitSize", typeof(tv_SetUnitSizeDelegate));
                 _tv_SetUnitBrightness = (tv_SetUnitBrightnessDelegate)dll.Invoke("tv_SetUnitBrightness", typeof(tv_SetUnitBrightnessDelegate));
                 _tv_SetUnitBaseColor = (tv_SetUnitBaseColorDelegate)dll.Invoke("tv_SetUnitBaseColor", typeof(tv_SetUnitBaseColorDelegate));
                 _tv_SetUnitEcho = (tv_SetUnitEchoDelegate)dll.Invoke("tv_SetUnitEcho", typeof(tv_SetUnitEchoDelegate));
                 _tv_ReadTemperAndVersion = (tv_ReadTemperAndVersionDelegate)dll.Invoke("tv_ReadTemperAndVersion", typeof(tv_ReadTemperAndVersionDelegate));
                 _front_SetOrigin = (front_SetOriginDelegate)dll.Invoke("front_SetOrigin", typeof(front_SetOriginDelegate));
                 _front_Set2D3D = (front_Set2D3DDelegate)dll.Invoke("front_Set2D3D", typeof(front_Set2D3DDelegate));
                 _front_SetDeviceEnable = (front_SetDeviceEnableDelegate)dll.Invoke("front_SetDeviceEnable", typeof(front_SetDeviceEnableDelegate));
                 _front_SetIP = (front_SetIPDelegate)dll.Invoke("front_SetIP", typeof(front_SetIPDelegate));
                 _front_SetMACaddr = (front_SetMACaddrDelegate)dll.Invoke("front_SetMACaddr", typeof(front_SetMACaddrDelegate));
                 _front_WriteFPGA = (front_WriteFPGADelegate)dll.Invoke("front_WriteFPGA", typeof(front_WriteFPGADelegate));
                 _front_WriteSceneTable = (front_WriteSceneTableDelegate)dll.Invoke("front_WriteSceneTable", typeof(front_WriteSceneTableDelegate));
                 _front_ReadSceneTable = (front_ReadSceneTableDelegate)dll.Invoke("front_ReadSceneTable", typeof(front_ReadSceneTableDelegate));
                 _tv_SetFormatFLASH = (tv_SetFormatFLASHDelegate)dll.Invoke("tv_SetFormatFLASH", typeof(tv_SetFormatFLASHDelegate));
                 _tv_ReadTotalTime = (tv_ReadTotalTimeDelegate)dll.Invoke("tv_ReadTotalTime", typeof(tv_ReadTotalTimeDelegate));
                 _tv_SetTotalTimeEn = (tv_SetTotalTimeEnDelegate)dll.Invoke("tv_SetTotalTimeEn", typeof(tv_SetTotalTimeEnDelegate));
                 _front_GetVersion = (front_GetVersionDelegate)dll.Invoke("front_GetVersion", typeof(front_GetVersionDelegate));
                 _front_GetParams = (front_GetParamsDelegate)dll.Invoke("front_GetParams", typeof(front_GetParamsDelegate));
                 _front_SetFactoryParams = (front_SetFactoryParamsDelegate)dll.Invoke("front_SetFactoryParams", typeof(front_SetFactoryParamsDelegate));
                 // Bound to the export spelled front_ResetFactoryParams, which differs from the
                 // field and wrapper name; search for the export under this spelling.
                 _front_RestFactroyParams = (front_RestFactroyParamsDelegate)dll.Invoke("front_ResetFactoryParams", typeof(front_RestFactroyParamsDelegate));
                 _front_3Dpolarity = (front_3DpolarityDelegate)dll.Invoke("front_3Dpolarity", typeof(front_3DpolarityDelegate));
                 _front_TestLines = (front_TestLinesDelegate)dll.Invoke("front_TestLines", typeof(front_TestLinesDelegate));
                 _tv_SetUnitBoardColor = (tv_SetUnitBoardColorDelegate)dll.Invoke("tv_SetUnitBoardColor", typeof(tv_SetUnitBoardColorDelegate));
                 _front_SetScanMode = (front_SetScanModeDelegate)dll.Invoke("front_SetScanMode", typeof(front_SetScanModeDelegate));
                 _front_Set3DSync = (front_Set3DSyncDelegate)dll.Invoke("front_Set3DSync", typeof(front_Set3DSyncDelegate));
                 _front_SetLVDSOutput = (front_SetLVDSOutputDelegate)dll.Invoke("front_SetLVDSOutput", typeof(front_SetLVDSOutputDelegate));
                 _front_GetResolution = (front_GetResolutionDelegate)dll.Invoke("front_GetResolutionDelegate", typeof(front_GetResolutionDelegate));
                 _front_GetResolution = (front_GetResolutionDelegate)dll.Invoke("front_GetResolution", typeof(front_GetResolutionDelegate));
                 _front_SetRunTestLine = (front_SetRunTestLineDelegate)dll.Invoke("front_SetRunTestLine", typeof(front_SetRunTestLineDelegate));
                 _front_SetOutputONOFF = (front_SetOutputONOFFDelegate)dll.Invoke("front_SetOutputONOFF", typeof(front_SetOutputONOFFDelegate));
                 _front_SetUpdateMCUStart = (front_SetUpdateMCUStartDelegate)dll.Invoke("front_SetUpdateMCUStart", typeof(front_SetUpdateMCUStartDelegate));
                 _tools_FPGAFile = (tools_FPGAFileDelegate)dll.Invoke("tools_FPGAFile", typeof(tools_FPGAFileDelegate));
                 _tv_SetSPIMode = (tv_SetSPIModeDelegate)dll.Invoke("tv_SetSPIMode", typeof(tv_SetSPIModeDelegate));
                 _front_SetSPIMode = (front_SetSPIModeDelegate)dll.Invoke("front_SetSPIMode", typeof(front_SetSPIModeDelegate));
                 _front_SetSPIMode = (front_SetSPIModeDelegate)dll.Invoke("front_SetSPIMode", typeof(front_SetSPIModeDelegate));
                 _tv_WriteCorrectionData2 = (tv_WriteCorrectionData2Delegate)dll.Invoke("tv_WriteCorrectionData2", typeof(tv_WriteCorrectionData2Delegate));
                 // The lookup name has no tv_ or front_ prefix, matching the field and wrapper
                 // names.
                 _ReadCorrectionData2 = (ReadCorrectionData2Delegate)dll.Invoke("ReadCorrectionData2", typeof(ReadCorrectionData2Delegate));
                 _front_SetControlSignalDelay = (front_SetControlSignalDelayDelegate)dll.Invoke("front_SetControlSignalDelay", typeof(front_SetControlSignalDelayDelegate));
                 _front_SetDataSignalDelay = (front_SetDataSignalDelayDelegate)dll.Invoke("front_SetDataSignalDelay", typeof(front_SetDataSignalDelayDelegate));
                 _front_SetSPITestLine = (front_SetSPITestLineDelegate)dll.Invoke("front_SetSPITestLine", typeof(front_SetSPITestLineDelegate));
                 _tv_FPGATest = (tv_FPGATestDelegate)dll.Invoke("tv_FPGATest", typeof(tv_FPGATestDelegate));
                 _tv_FPGATestRead = (tv_FPGATestReadDelegate)dll.Invoke("tv_FPGATestRead", typeof(tv_FPGATestReadDelegate));
                 _tv_WriteADfromFile = (tv_WriteADfromFileDelegate)dll.Invoke("tv_WriteADfromFile", typeof(tv_WriteADfromFileDelegate));
                 _tv_ReadADtoFile = (tv_ReadADtoFileDelegate)dll.Invoke("tv_ReadADtoFile", typeof(tv_ReadADtoFileDelegate));
                 _tv_Global_SelectPort = (tv_Global_SelectPortDelegate)dll.Invoke("tv_Global_SelectPort", typeof(tv_Global_SelectPortDelegate));
                 _tv_Global_ReadZeroAddrRespond = (tv_Global_ReadZeroAddrRespondDelegate)dll.Invoke("tv_Global_ReadZeroAddrRespond", typeof(tv_Global_ReadZeroAddrRespondDelegate));
                 _TEST_FLASH = (TEST_FLASHDelegate)dll.Invoke("TEST_FLASH", typeof(TEST_FLASHDelegate));
                 _TEST_ReadVoltage = (TEST_ReadVoltageDelegate)dll.Invoke("TEST_ReadVoltage", typeof(TEST_ReadVoltageDelegate));
                 _TEST_ReadFPGAStatus = (TEST_ReadFPGAStatusDelegate)dll.Invoke("TEST_ReadFPGAStatus", typeof(TEST_ReadFPGAStatusDelegate));
                 _TEST_FLASHmode = (TEST_FLASHmodeDelegate)dll.Invoke("TEST_FLASHmode", typeof(TEST_FLASHmodeDelegate));
                 _TEST_SetLightFreq = (TEST_SetLightFreqDelegate)dll.Invoke("TEST_SetLightFreq", typeof(TEST_SetLightFreqDelegate));
                 _TEST_LoadInnerCorrectionData = (TEST_LoadInnerCorrectionDataDelegate)dll.Invoke("TEST_LoadInnerCorrectionData", typeof(TEST_LoadInnerCorrectionDataDelegate));
                 _TEST_CommPort = (TEST_CommPortDelegate)dll.Invoke("TEST_CommPort", typeof(TEST_CommPortDelegate));
                 _HDMI_InputSelect = (HDMI_InputSelectDelegate)dll.Invoke("HDMI_InputSelect", typeof(HDMI_InputSelectDelegate));
                 _front_SetCorrectionInflexion = (front_SetCorrectionInflexionDelegate)dll.Invoke("front_SetCorrectionInflexion", typeof(front_SetCorrectionInflexionDelegate));
                 _front_SetCorrectionSize = (front_SetCorrectionSizeDelegate)dll.Invoke("front_SetCorrectionSize", typeof(front_SetCorrectionSizeDelegate));
                 _front_SetCorrectionData = (front_SetCorrectionDataDelegate)dll.Invoke("front_SetCorrectionData", typeof(front_SetCorrectionDataDelegate));
                 _front_SetCorrectionDataAll = (front_SetCorrectionDataAllDelegate)dll.Invoke("front_SetCorrectionDataAll", typeof(front_SetCorrectionDataAllDelegate));
                 _front_SetCorrectionONOFF = (front_SetCorrectionONOFFDelegate)dll.Invoke("front_SetCorrectionONOFF", typeof(front_SetCorrectionONOFFDelegate));
                 _front_GetCorrectionData = (front_GetCorrectionDataDelegate)dll.Invoke("front_GetCorrectionData", typeof(front_GetCorrectionDataDelegate));
                 _front_SetCorrectionData2 = (front_SetCorrectionData2Delegate)dll.Invoke("front_SetCorrectionData2", typeof(front_SetCorrectionData2Delegate));
                 _front_GetCorrectionDataAll = (front_GetCorrectionDataAllDelegate)dll.Invoke("front_GetCorrectionDataAll", typeof(front_GetCorrectionDataAllDelegate));
                 _front_WriteFPGA2 = (front_WriteFPGA2Delegate)dll.Invoke("front_WriteFPGA2", typeof(front_WriteFPGA2Delegate));
                 _front_SetMode = (front_SetModeDelegate)dll.Invoke("front_SetMode", typeof(front_SetModeDelegate));
                 _front_SetOriginEx = (front_SetOriginExDelegate)dll.Invoke("front_SetOriginEx", typeof(front_SetOriginExDelegate));
                 _tv_ReadUnitBoardColor = (tv_ReadUnitBoardColorDelegate)dll.Invoke("tv_ReadUnitBoardColor", typeof(tv_ReadUnitBoardColorDelegate));
                 _tv_SetUnitRestorePoint = (tv_SetUnitRestorePointDelegate)dll.Invoke("tv_SetUnitRestorePoint", typeof(tv_SetUnitRestorePointDelegate));
                 _tv_SetUnitUseRestorePoint = (tv_SetUnitUseRestorePointDelegate)dll.Invoke("tv_SetUnitUseRestorePoint", typeof(tv_SetUnitUseRestorePointDelegate));
                 _tv_SetUnitBlackBurstTime = (tv_SetUnitBlackBurstTimeDelegate)dll.Invoke("tv_SetUnitBlackBurstTime", typeof(tv_SetUnitBlackBurstTimeDelegate));
                 _tv_SetUnitLineBlankingTime = (tv_SetUnitLineBlankingTimeDelegate)dll.Invoke("tv_SetUnitLineBlankingTime", typeof(tv_SetUnitLineBlankingTimeDelegate));
                 _tv_FPGAInfoOper = (tv_FPGAInfoOperDelegate)dll.Invoke("tv_FPGAInfoOper", typeof(tv_FPGAInfoOperDelegate));
                 _front_FPGAInfoOper = (front_FPGAInfoOperDelegate)dll.Invoke("front_FPGAInfoOper", typeof(front_FPGAInfoOperDelegate));
                 _tv_ReadMCUInfo = (tv_ReadMCUInfoDelegate)dll.Invoke("tv_ReadMCUInfo", typeof(tv_ReadMCUInfoDelegate));
                 _front_ReadMCUInfo = (front_ReadMCUInfoDelegate)dll.Invoke("front_ReadMCUInfo", typeof(front_ReadMCUInfoDelegate));
                 _tv_PowerControl = (tv_PowerControlDelegate)dll.Invoke("tv_PowerControl", typeof(tv_PowerControlDelegate));
                 _front_SetIPNew = (front_SetIPNewDelegate)dll.Invoke("front_SetIPNew", typeof(front_SetIPNewDelegate));
                 _front_SetMask = (front_SetMaskDelegate)dll.Invoke("front_SetMask", typeof(front_SetMaskDelegate));
                 _front_SetGateway = (front_SetGatewayDelegate)dll.Invoke("front_SetGateway", typeof(front_SetGatewayDelegate));
                 _tv_SetUnitLVDSOnOff = (tv_SetUnitLVDSOnOffDelegate)dll.Invoke("tv_SetUnitLVDSOnOff", typeof(tv_SetUnitLVDSOnOffDelegate));
                 // The D102 input-select field is bound to the export named front_InputPortSelect.
                 _HDMI_InputSelectD102 = (HDMI_InputSelectD102Delegate)dll.Invoke("front_InputPortSelect", typeof(HDMI_InputSelectD102Delegate));
                 _front_StoreGAMMA = (front_StoreGAMMADelegate)dll.Invoke("front_StoreGAMMA", typeof(front_StoreGAMMADelegate));
                 _front_StoreColorTemp = (front_StoreColorTempDelegate)dll.Invoke("front_StoreColorTemp", typeof(front_StoreColorTempDelegate));
                 
                 // Initialisation runs only after every export is bound, because tv_Initial and
                 // the flag call both go through delegate fields. The flag call opens the device
                 // using the default connection fields, since no property can be set before the
                 // constructor returns.
                 tv_Initial();
                 this.tv_Global_ReadZeroAddrRespond(false);
             }
             catch (Exception ex)
             {
                 // Any exception from the lookups or the two native calls is rethrown to the
                 // caller, so a partly bound instance is never returned.
                 throw ex;
             }
        }

        /// <summary>
        /// 加载动态链接库
        /// </summary>
        /// <param name="dllFile">完整的动态链接库地址</param>
        /// <param name="pType">播控软件类型</param>
        public ValdetroTVComm(string dllFile,PlayerType pType)
        {
            // Same loading path as the single-argument constructor; the extra pType parameter
            // shadows the field of the same name inside this body.
            dll = new DllInvoke(dllFile);
            try
            {


                // Binds the same set of exports as the other constructor in a slightly different
                // order. Order matters only for which failing export is hit first, since each
                // assignment is independent.
                _tv_Initial = (tv_InitialDelegate)dll.Invoke("tv_Initial", typeof(tv_InitialDelegate));
                _tv_Release = (tv_ReleaseDelegate)dll.Invoke("tv_Release", typeof(tv_ReleaseDelegate));
                _tv_MonitorOn = (tv_MonitorOnDelegate)dll.Invoke("tv_MonitorOn", typeof(tv_MonitorOnDelegate));
                _tv_MonitorOff = (tv_MonitorOffDelegate)dll.Invoke("tv_MonitorOff", typeof(tv_MonitorOffDelegate));
                _tv_MonitorProgressOn = (tv_MonitorProgressOnDelegate)dll.Invoke("tv_MonitorProgressOn", typeof(tv_MonitorProgressOnDelegate));
                _tv_MonitorProgressOff = (tv_MonitorProgressOffDelegate)dll.Invoke("tv_MonitorProgressOff", typeof(tv_MonitorProgressOffDelegate));
                _tv_Global_PacketDelay = (tv_Global_PacketDelayDelegate)dll.Invoke("tv_Global_PacketDelay", typeof(tv_Global_PacketDelayDelegate));
                _tv_Global_SendWait = (tv_Global_SendWaitDelegate)dll.Invoke("tv_Global_SendWait", typeof(tv_Global_SendWaitDelegate));
                _tv_OpenDev = (tv_OpenDevDelegate)dll.Invoke("tv_OpenDev", typeof(tv_OpenDevDelegate));
                _tv_CloseDev = (tv_CloseDevDelegate)dll.Invoke("tv_CloseDev", typeof(tv_CloseDevDelegate));
                _tv_Stop = (tv_StopDelegate)dll.Invoke("tv_Stop", typeof(tv_StopDelegate));
                _tv_SetBrightness = (tv_SetBrightnessDelegate)dll.Invoke("tv_SetBrightness", typeof(tv_SetBrightnessDelegate));
                _tv_ReadParams = (tv_ReadParamsDelegate)dll.Invoke("tv_ReadParams", typeof(tv_ReadParamsDelegate));
                _tv_WriteFactoryParams = (tv_WriteFactoryParamsDelegate)dll.Invoke("tv_WriteFactoryParams", typeof(tv_WriteFactoryParamsDelegate));
                _tv_FactoryReset = (tv_FactoryResetDelegate)dll.Invoke("tv_FactoryReset", typeof(tv_FactoryResetDelegate));
                _tv_WriteFPGA = (tv_WriteFPGADelegate)dll.Invoke("tv_WriteFPGA", typeof(tv_WriteFPGADelegate));
                _tv_SetFPGASection = (tv_SetFPGASectionDelegate)dll.Invoke("tv_SetFPGASection", typeof(tv_SetFPGASectionDelegate));
                _tv_WriteCorrectionData = (tv_WriteCorrectionDataDelegate)dll.Invoke("tv_WriteCorrectionData", typeof(tv_WriteCorrectionDataDelegate));
                _tv_ReadCorrectionData = (tv_ReadCorrectionDataDelegate)dll.Invoke("tv_ReadCorrectionData", typeof(tv_ReadCorrectionDataDelegate));
                _tv_SetReadFromBoard = (tv_SetReadFromBoardDelegate)dll.Invoke("tv_SetReadFromBoard", typeof(tv_SetReadFromBoardDelegate));
                _tv_SetSavetoBoard = (tv_SetSavetoBoardDelegate)dll.Invoke("tv_SetSavetoBoard", typeof(tv_SetSavetoBoardDelegate));
                _tv_SetPosition = (tv_SetPositionDelegate)dll.Invoke("tv_SetPosition", typeof(tv_SetPositionDelegate));
                _tv_SetWorkMode = (tv_SetWorkModeDelegate)dll.Invoke("tv_SetWorkMode", typeof(tv_SetWorkModeDelegate));
                _tv_SetCurrent = (tv_SetCurrentDelegate)dll.Invoke("tv_SetCurrent", typeof(tv_SetCurrentDelegate));
                _tv_WriteGAMMA = (tv_WriteGAMMADelegate)dll.Invoke("tv_WriteGAMMA", typeof(tv_WriteGAMMADelegate));
                _tv_WriteGAMMAEx = (tv_WriteGAMMAExDelegate)dll.Invoke("tv_WriteGAMMAEx", typeof(tv_WriteGAMMAExDelegate));
                _tv_ReadGAMMA = (tv_ReadGAMMADelegate)dll.Invoke("tv_ReadGAMMA", typeof(tv_ReadGAMMADelegate));
                _tv_WriteMAP = (tv_WriteMAPDelegate)dll.Invoke("tv_WriteMAP", typeof(tv_WriteMAPDelegate));
                _tv_ReadMAP = (tv_ReadMAPDelegate)dll.Invoke("tv_ReadMAP", typeof(tv_ReadMAPDelegate));
                _tv_WriteSerialNumber = (tv_WriteSerialNumberDelegate)dll.Invoke("tv_WriteSerialNumber", typeof(tv_WriteSerialNumberDelegate));
                _tv_ReadSerialNumber = (tv_ReadSerialNumberDelegate)dll.Invoke("tv_ReadSerialNumber", typeof(tv_ReadSerialNumberDelegate));
                _tv_SetFPGAScaleValue = (tv_SetFPGAScaleValueDelegate)dll.Invoke("tv_SetFPGAScaleValue", typeof(tv_SetFPGAScaleValueDelegate));
                _tv_SetLeftTop = (tv_SetLeftTopDelegate)dll.Invoke("tv_SetLeftTop", typeof(tv_SetLeftTopDelegate));
                _tv_SetRightBottom = (tv_SetRightBottomDelegate)dll.Invoke("tv_SetRightBottom", typeof(tv_SetRightBottomDelegate));
                _tv_SetRightBottomScale = (tv_SetRightBottomScaleDelegate)dll.Invoke("tv_SetRightBottomScale", typeof(tv_SetRightBottomScaleDelegate));
                _tv_SetUnitSize = (tv_SetUnitSizeDelegate)dll.Invoke("tv_SetUnitSize", typeof(tv_SetUnitSizeDelegate));
                _tv_SetUnitBrightness = (tv_SetUnitBrightnessDelegate)dll.Invoke("tv_SetUnitBrightness", typeof(tv_SetUnitBrightnessDelegate));
                _tv_SetUnitBaseColor = (tv_SetUnitBaseColorDelegate)dll.Invoke("tv_SetUnitBaseColor", typeof(tv_SetUnitBaseColorDelegate));
                _tv_SetUnitEcho = (tv_SetUnitEchoDelegate)dll.Invoke("tv_SetUnitEcho", typeof(tv_SetUnitEchoDelegate));
                _tv_ReadTemperAndVersion = (tv_ReadTemperAndVersionDelegate)dll.Invoke("tv_ReadTemperAndVersion", typeof(tv_ReadTemperAndVersionDelegate));
                _front_SetOrigin = (front_SetOriginDelegate)dll.Invoke("front_SetOrigin", typeof(front_SetOriginDelegate));
                _front_Set2D3D = (front_Set2D3DDelegate)dll.Invoke("front_Set2D3D", typeof(front_Set2D3DDelegate));
                _front_SetDeviceEnable = (front_SetDeviceEnableDelegate)dll.Invoke("front_SetDeviceEnable", typeof(front_SetDeviceEnableDelegate));
                _front_SetIP = (front_SetIPDelegate)dll.Invoke("front_SetIP", typeof(front_SetIPDelegate));
                _front_SetMACaddr = (front_SetMACaddrDelegate)dll.Invoke("front_SetMACaddr", typeof(front_SetMACaddrDelegate));
                _front_WriteFPGA = (front_WriteFPGADelegate)dll.Invoke("front_WriteFPGA", typeof(front_WriteFPGADelegate));
                _front_WriteSceneTable = (front_WriteSceneTableDelegate)dll.Invoke("front_WriteSceneTable", typeof(front_WriteSceneTableDelegate));
                _front_ReadSceneTable = (front_ReadSceneTableDelegate)dll.Invoke("front_ReadSceneTable", typeof(front_ReadSceneTableDelegate));
                _tv_SetFormatFLASH = (tv_SetFormatFLASHDelegate)dll.Invoke("tv_SetFormatFLASH", typeof(tv_SetFormatFLASHDelegate));
                _tv_ReadTotalTime = (tv_ReadTotalTimeDelegate)dll.Invoke("tv_ReadTotalTime", typeof(tv_ReadTotalTimeDelegate));
                _tv_SetTotalTimeEn = (tv_SetTotalTimeEnDelegate)dll.Invoke("tv_SetTotalTimeEn", typeof(tv_SetTotalTimeEnDelegate));
                _front_GetVersion = (front_GetVersionDelegate)dll.Invoke("front_GetVersion", typeof(front_GetVersionDelegate));
                _front_GetParams = (front_GetParamsDelegate)dll.Invoke("front_GetParams", typeof(front_GetParamsDelegate));
                _front_SetFactoryParams = (front_SetFactoryParamsDelegate)dll.Invoke("front_SetFactoryParams", typeof(front_SetFactoryParamsDelegate));
                _front_RestFactroyParams = (front_RestFactroyParamsDelegate)dll.Invoke("front_ResetFactoryParams", typeof(front_RestFactroyParamsDelegate));
                _front_3Dpolarity = (front_3DpolarityDelegate)dll.Invoke("front_3Dpolarity", typeof(front_3DpolarityDelegate));
                _front_TestLines = (front_TestLinesDelegate)dll.Invoke("front_TestLines", typeof(front_TestLinesDelegate));
                _tv_SetUnitBoardColor = (tv_SetUnitBoardColorDelegate)dll.Invoke("tv_SetUnitBoardColor", typeof(tv_SetUnitBoardColorDelegate));
                _front_SetScanMode = (front_SetScanModeDelegate)dll.Invoke("front_SetScanMode", typeof(front_SetScanModeDelegate));
                _front_Set3DSync = (front_Set3DSyncDelegate)dll.Invoke("front_Set3DSync", typeof(front_Set3DSyncDelegate));
                _front_SetLVDSOutput = (front_SetLVDSOutputDelegate)dll.Invoke("front_SetLVDSOutput", typeof(front_SetLVDSOutputDelegate));
                _front_GetResolution = (front_GetResolutionDelegate)dll.Invoke("front_GetResolutionDelegate", typeof(front_GetResolutionDelegate));
                _front_GetResolution = (front_GetResolutionDelegate)dll.Invoke("front_GetResolution", typeof(front_GetResolutionDelegate));
                _front_SetRunTestLine = (front_SetRunTestLineDelegate)dll.Invoke("front_SetRunTestLine", typeof(front_SetRunTestLineDelegate));
                _front_SetOutputONOFF = (front_SetOutputONOFFDelegate)dll.Invoke("front_SetOutputONOFF", typeof(front_SetOutputONOFFDelegate));
                _front_SetUpdateMCUStart = (front_SetUpdateMCUStartDelegate)dll.Invoke("front_SetUpdateMCUStart", typeof(front_SetUpdateMCUStartDelegate));
                _tools_FPGAFile = (tools_FPGAFileDelegate)dll.Invoke("tools_FPGAFile", typeof(tools_FPGAFileDelegate));
                _tv_SetSPIMode = (tv_SetSPIModeDelegate)dll.Invoke("tv_SetSPIMode", typeof(tv_SetSPIModeDelegate));
                _front_SetSPIMode = (front_SetSPIModeDelegate)dll.Invoke("front_SetSPIMode", typeof(front_SetSPIModeDelegate));
                _front_SetSPIMode = (front_SetSPIModeDelegate)dll.Invoke("front_SetSPIMode", typeof(front_SetSPIModeDelegate));
                _tv_WriteCorrectionData2 = (tv_WriteCorrectionData2Delegate)dll.Invoke("tv_WriteCorrectionData2", typeof(tv_WriteCorrectionData2Delegate));
                _ReadCorrectionData2 = (ReadCorrectionData2Delegate)dll.Invoke("ReadCorrectionData2", typeof(ReadCorrectionData2Delegate));
                _front_SetControlSignalDelay = (front_SetControlSignalDelayDelegate)dll.Invoke("front_SetControlSignalDelay", typeof(front_SetControlSignalDelayDelegate));
                _front_SetDataSignalDelay = (front_SetDataSignalDelayDelegate)dll.Invoke("front_SetDataSignalDelay", typeof(front_SetDataSignalDelayDelegate));
                _front_SetSPITestLine = (front_SetSPITestLineDelegate)dll.Invoke("front_SetSPITestLine", typeof(front_SetSPITestLineDelegate));
                _tv_FPGATest = (tv_FPGATestDelegate)dll.Invoke("tv_FPGATest", typeof(tv_FPGATestDelegate));
                _tv_FPGATestRead = (tv_FPGATestReadDelegate)dll.Invoke("tv_FPGATestRead", typeof(tv_FPGATestReadDelegate));
                _tv_WriteADfromFile = (tv_WriteADfromFileDelegate)dll.Invoke("tv_WriteADfromFile", typeof(tv_WriteADfromFileDelegate));
                _tv_ReadADtoFile = (tv_ReadADtoFileDelegate)dll.Invoke("tv_ReadADtoFile", typeof(tv_ReadADtoFileDelegate));
                _tv_Global_SelectPort = (tv_Global_SelectPortDelegate)dll.Invoke("tv_Global_SelectPort", typeof(tv_Global_SelectPortDelegate));
                _tv_Global_ReadZeroAddrRespond = (tv_Global_ReadZeroAddrRespondDelegate)dll.Invoke("tv_Global_ReadZeroAddrRespond", typeof(tv_Global_ReadZeroAddrRespondDelegate));
                _TEST_FLASH = (TEST_FLASHDelegate)dll.Invoke("TEST_FLASH", typeof(TEST_FLASHDelegate));
                _TEST_ReadVoltage = (TEST_ReadVoltageDelegate)dll.Invoke("TEST_ReadVoltage", typeof(TEST_ReadVoltageDelegate));
                _TEST_ReadFPGAStatus = (TEST_ReadFPGAStatusDelegate)dll.Invoke("TEST_ReadFPGAStatus", typeof(TEST_ReadFPGAStatusDelegate));
                _TEST_FLASHmode = (TEST_FLASHmodeDelegate)dll.Invoke("TEST_FLASHmode", typeof(TEST_FLASHmodeDelegate));
                _TEST_SetLightFreq = (TEST_SetLightFreqDelegate)dll.Invoke("TEST_SetLightFreq", typeof(TEST_SetLightFreqDelegate));
                _TEST_LoadInnerCorrectionData = (TEST_LoadInnerCorrectionDataDelegate)dll.Invoke("TEST_LoadInnerCorrectionData", typeof(TEST_LoadInnerCorrectionDataDelegate));
                _TEST_CommPort = (TEST_CommPortDelegate)dll.Invoke("TEST_CommPort", typeof(TEST_CommPortDelegate));
                _HDMI_InputSelect = (HDMI_InputSelectDelegate)dll.Invoke("HDMI_InputSelect", typeof(HDMI_InputSelectDelegate));
                _front_SetCorrectionInflexion = (front_SetCorrectionInflexionDelegate)dll.Invoke("front_SetCorrectionInflexion", typeof(front_SetCorrectionInflexionDelegate));
                _front_SetCorrectionSize = (front_SetCorrectionSizeDelegate)dll.Invoke("front_SetCorrectionSize", typeof(front_SetCorrectionSizeDelegate));
                _front_SetCorrectionData = (front_SetCorrectionDataDelegate)dll.Invoke("front_SetCorrectionData", typeof(front_SetCorrectionDataDelegate));
                _front_SetCorrectionDataAll = (front_SetCorrectionDataAllDelegate)dll.Invoke("front_SetCorrectionDataAll", typeof(front_SetCorrectionDataAllDelegate));
                _front_SetCorrectionONOFF = (front_SetCorrectionONOFFDelegate)dll.Invoke("front_SetCorrectionONOFF", typeof(front_SetCorrectionONOFFDelegate));
                _front_GetCorrectionData = (front_GetCorrectionDataDelegate)dll.Invoke("front_GetCorrectionData", typeof(front_GetCorrectionDataDelegate));
                _front_SetCorrectionData2 = (front_SetCorrectionData2Delegate)dll.Invoke("front_SetCorrectionData2", typeof(front_SetCorrectionData2Delegate));
                _front_GetCorrectionDataAll = (front_GetCorrectionDataAllDelegate)dll.Invoke("front_GetCorrectionDataAll", typeof(front_GetCorrectionDataAllDelegate));
                _front_WriteFPGA2 = (front_WriteFPGA2Delegate)dll.Invoke("front_WriteFPGA2", typeof(front_WriteFPGA2Delegate));
                _front_SetMode = (front_SetModeDelegate)dll.Invoke("front_SetMode", typeof(front_SetModeDelegate));
                _front_SetOriginEx = (front_SetOriginExDelegate)dll.Invoke("front_SetOriginEx", typeof(front_SetOriginExDelegate));
                _tv_FPGAInfoOper = (tv_FPGAInfoOperDelegate)dll.Invoke("tv_FPGAInfoOper", typeof(tv_FPGAInfoOperDelegate));
                _front_FPGAInfoOper = (front_FPGAInfoOperDelegate)dll.Invoke("front_FPGAInfoOper", typeof(front_FPGAInfoOperDelegate));
                _tv_ReadUnitBoardColor = (tv_ReadUnitBoardColorDelegate)dll.Invoke("tv_ReadUnitBoardColor", typeof(tv_ReadUnitBoardColorDelegate));
                _tv_SetUnitRestorePoint = (tv_SetUnitRestorePointDelegate)dll.Invoke("tv_SetUnitRestorePoint", typeof(tv_SetUnitRestorePointDelegate));
                _tv_SetUnitUseRestorePoint = (tv_SetUnitUseRestorePointDelegate)dll.Invoke("tv_SetUnitUseRestorePoint", typeof(tv_SetUnitUseRestorePointDelegate));
                _tv_ReadMCUInfo = (tv_ReadMCUInfoDelegate)dll.Invoke("tv_ReadMCUInfo", typeof(tv_ReadMCUInfoDelegate));
                _front_ReadMCUInfo = (front_ReadMCUInfoDelegate)dll.Invoke("front_ReadMCUInfo", typeof(front_ReadMCUInfoDelegate));
                _tv_PowerControl = (tv_PowerControlDelegate)dll.Invoke("tv_PowerControl", typeof(tv_PowerControlDelegate));
                _front_SetIPNew = (front_SetIPNewDelegate)dll.Invoke("front_SetIPNew", typeof(front_SetIPNewDelegate));
                _front_SetMask = (front_SetMaskDelegate)dll.Invoke("front_SetMask", typeof(front_SetMaskDelegate));
                _front_SetGateway = (front_SetGatewayDelegate)dll.Invoke("front_SetGateway", typeof(front_SetGatewayDelegate));
                _tv_SetUnitBlackBurstTime = (tv_SetUnitBlackBurstTimeDelegate)dll.Invoke("tv_SetUnitBlackBurstTime", typeof(tv_SetUnitBlackBurstTimeDelegate));
                _tv_SetUnitLineBlankingTime = (tv_SetUnitLineBlankingTimeDelegate)dll.Invoke("tv_SetUnitLineBlankingTime", typeof(tv_SetUnitLineBlankingTimeDelegate));
                _tv_SetUnitLVDSOnOff = (tv_SetUnitLVDSOnOffDelegate)dll.Invoke("tv_SetUnitLVDSOnOff", typeof(tv_SetUnitLVDSOnOffDelegate));
                _HDMI_InputSelectD102 = (HDMI_InputSelectD102Delegate)dll.Invoke("front_InputPortSelect", typeof(HDMI_InputSelectD102Delegate));
                _front_StoreGAMMA = (front_StoreGAMMADelegate)dll.Invoke("front_StoreGAMMA", typeof(front_StoreGAMMADelegate));
                _front_StoreColorTemp = (front_StoreColorTempDelegate)dll.Invoke("front_StoreColorTemp", typeof(front_StoreColorTempDelegate));

                // Initialises and sends false exactly as the other constructor does, then assigns
                // PlayerType, which for PlayerV2, PlayerV3 and TV60 opens the device a second time
                // and sends true.
                tv_Initial();
                this.tv_Global_ReadZeroAddrRespond(false);
                // This goes through the property setter with the parameter value, not through the
                // field, so the flag is sent as part of construction.
                this.PlayerType = pType;
            }
            catch (Exception ex)
            {
                // Rethrows as the other constructor does, so an exception from the PlayerType
                // assignment also aborts construction.
                throw ex;
            }
        }

        #region tv

        /// <summary>
        /// Re-selects NOutPut through the select-port export. Many wrappers call it after
        /// tv_CloseDev, so a port left selected by an earlier call, such as the 255 used by
        /// front_SetCorrectionDataAll, is replaced before the next operation.
        /// </summary>
        private void RestorePort()
        {
            _tv_Global_SelectPort.Invoke(NOutPut);
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void tv_Initial()
        {
            _tv_Initial();
        }

        /// <summary>
        /// 释放各种资源和内存
        /// </summary>
        public void tv_Release()
        {
            _tv_Release();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="hwnd">窗体如 this.Handle</param>
        /// <param name="msg"></param>

        public void tv_MonitorOn(IntPtr hwnd, uint msg)
        {
            _tv_MonitorOn(hwnd, msg);
        }

        public void tv_MonitorOff()
        {
            _tv_MonitorOff();
        }


        /// <summary>
        /// Always passes the same fixed value as the third argument, so callers cannot choose it.
        /// </summary>
        public void tv_MonitorProgressOn(IntPtr hwnd, uint msg)
        {
            _tv_MonitorProgressOn(hwnd, msg, 2503u);
        }

        public void tv_MonitorProgressOff()
        {
            _tv_MonitorProgressOff();
        }


        /// <summary>
        /// Forwards the delay straight to the export without opening the device; it sets a global
        /// value rather than addressing a board.
        /// </summary>
        public void tv_Global_PacketDelay(int nDelay)
        {
            _tv_Global_PacketDelay(nDelay);
        }

        /// <summary>
        /// Like tv_Global_PacketDelay, this reaches the export without an open or close around it.
        /// </summary>
        public void tv_Global_SendWait(int nDelay)
        {
            _tv_Global_SendWait(nDelay);
        }


        /// <summary>
        /// 连接
        /// </summary>
        /// <returns></returns>
        public bool tv_OpenDev()
        {
            bool _result;
            _result = _tv_OpenDev(_type,_localPort, _remotePort, _Ip, _baudRate);
            return _result;
        }


        /// <summary>
        /// 断开连接
        /// </summary>
        public void tv_CloseDev()
        {
            _tv_CloseDev();
        }


        /// <summary>
        /// Calls the stop export and then closes the device, but does not call RestorePort, so the
        /// selected port is left as it was.
        /// </summary>
        public void tv_Stop()
        {
            _tv_Stop();
            this.tv_CloseDev();
        }


        /// <summary>
        /// 设置整屏亮度和颜色0-10000(实际亮度的100倍)
        /// </summary>
        /// <param name="r">红色亮度0-10000</param>
        /// <param name="g">绿色亮度0-10000</param>
        /// <param name="b">蓝色亮度0-10000</param>
        /// <returns>0成功  -1未连接 1失败</returns>
        public int tv_SetBrightness(ushort r, ushort g, ushort b)
        {
            byte nResult;
            if (this.tv_OpenDev())
            {
                nResult = _tv_SetBrightness(r, g, b);
                this.tv_CloseDev();
                // Runs after the close, so the port re-selection happens outside the session used
                // for the brightness command.
                this.RestorePort();
            }
            else
                return -1;
            return nResult;
        }


        /// <summary>
        /// 读取参数信息
        /// </summary>
        /// <param name="pParams"></param>
        /// <returns></returns>
        public int tv_ReadParams(ushort addr, byte[] pParams)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_ReadParams(addr, pParams);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// Sends the caller's parameter array as is; same open, call, close and restore sequence as
        /// tv_SetBrightness.
        /// </summary>
        public int tv_WriteFactoryParams(ushort addr, byte[] pParams)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_WriteFactoryParams(addr, pParams);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }

        /// <summary>
        /// 恢复出厂设置
        /// </summary>
        /// <param name="addr"></param>
        /// <returns></returns>
        public int tv_FactoryReset(ushort addr)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_FactoryReset(addr);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// The device stays open for the whole export call, which runs synchronously, so a long
        /// file transfer holds the connection until it returns.
        /// </summary>
        public int tv_WriteFPGA(ushort addr, byte section, StringBuilder szfile)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_WriteFPGA(addr, section, szfile);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }

        /// <summary>
        /// Same session pattern with just the address and section byte.
        /// </summary>
        public int tv_SetFPGASection(ushort addr, byte section)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_SetFPGASection(addr, section);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }

        /// <summary>
        /// 写校正数据文件
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="rows"></param>
        /// <param name="cols"></param>
        /// <param name="szfile"></param>
        /// <returns>0成功  -1失败</returns>
        public int tv_WriteCorrectionData(ushort addr, byte rows, byte cols, StringBuilder szfile)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_WriteCorrectionData(addr, rows, cols, szfile);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }

        /// <summary>
        /// 读校正数据文件
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="rows"></param>
        /// <param name="cols"></param>
        /// <param name="szfile"></param>
        /// <returns>0成功  -1失败</returns>
        public int tv_ReadCorrectionData(ushort addr, byte rows, byte cols, StringBuilder szfile)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_ReadCorrectionData(addr, rows, cols, szfile);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="addr"></param>
        /// <returns>0成功  -1失败</returns>
        public int tv_SetReadFromBoard(ushort addr)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_SetReadFromBoard(addr);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="addr"></param>
        /// <returns>0成功  -1失败</returns>
        public int tv_SetSavetoBoard(ushort addr)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_SetSavetoBoard(addr);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// 设定位置和缩放值
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="scale"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns>0成功  -1失败</returns>
        public int tv_SetPosition(ushort addr, bool scale, ushort x, ushort y)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_SetPosition(addr, scale, x, y);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// 设置显示模式
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="displayMode"></param>
        /// <param name="correction"></param>
        /// <param name="scale"></param>
        /// <param name="noSingnal"></param>
        /// <param name="three_d"></param>
        /// <param name="correction3D"></param>
        /// <returns>0成功  -1失败</returns>
        public int tv_SetWorkMode(ushort addr, byte displayMode, byte correction, byte scale, byte noSingnal, byte three_d, byte correction3D)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_SetWorkMode(addr, displayMode, correction, scale, noSingnal, three_d, correction3D);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// 设定电流批次
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <returns>0成功  -1失败</returns>
        public int tv_SetCurrent(ushort addr, byte r, byte g, byte b)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_SetCurrent(addr, r, g, b);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// 设置单色GAMMA
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="color"></param>
        /// <param name="fGAMMA"></param>
        /// <returns>0成功  -1失败</returns>
        public int tv_WriteGAMMA(ushort addr, byte color, float fGAMMA)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_WriteGAMMA(addr, color, fGAMMA);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// len is forwarded exactly as the caller gives it and is not compared with fGAMMA.Length.
        /// </summary>
        public int tv_WriteGAMMAEx(ushort addr, byte color, byte[] fGAMMA, int len)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_WriteGAMMAEx(addr, color, fGAMMA, len);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="color"></param>
        /// <param name="packet"></param>
        /// <param name="szfile"></param>
        /// <returns>0成功  -1失败</returns>
        public int tv_ReadGAMMA(ushort addr, byte color, int packet, StringBuilder szfile)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_ReadGAMMA(addr, color, packet, szfile);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="szfile"></param>
        /// <returns>0成功  -1失败</returns>
        public int tv_WriteMAP(ushort addr, StringBuilder szfile)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_WriteMAP(addr, szfile);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="packet"></param>
        /// <param name="szfile"></param>
        /// <returns>0成功  -1失败</returns>
        public int tv_ReadMAP(ushort addr, int packet, StringBuilder szfile)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_ReadMAP(addr, packet, szfile);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// The serial buffer is passed as a pointer, so its size is whatever the caller allocated.
        /// </summary>
        public int tv_WriteSerialNumber(ushort addr, byte boardID, byte[] pSerial)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_WriteSerialNumber(addr, boardID, pSerial);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }

        /// <summary>
        /// Same arguments and session pattern as tv_WriteSerialNumber, with the caller's array
        /// handed to the export.
        /// </summary>
        public int tv_ReadSerialNumber(ushort addr, byte boardID, byte[] pSerial)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_ReadSerialNumber(addr, boardID, pSerial);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }
        /// <summary>
        /// 设置FPGA分辨率和板块数
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="rows"></param>
        /// <param name="cols"></param>
        /// <param name="scaleRows"></param>
        /// <param name="scaleCols"></param>
        /// <param name="nBoardRows"></param>
        /// <param name="nBoardCols"></param>
        /// <param name="noScaleRow"></param>
        /// <param name="noScaleCol"></param>
        /// <returns></returns>
        public int tv_SetFPGAScaleValue(ushort addr,
          byte rows, byte cols, /*fpga为2*2，显示1个单元*/
          ushort scaleRows, ushort scaleCols, /*resources为3000*1000，targets为1000*1000*/
          byte nBoardRows, byte nBoardCols,/*整体为3*3板，1*3单元*/
          byte noScaleRow, byte noScaleCol)
        {
            // Forwards all nine arguments positionally to the export inside the usual open, call,
            // close and restore sequence.
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_SetFPGAScaleValue(addr, rows, cols, scaleRows, scaleCols, nBoardRows, nBoardCols, noScaleRow, noScaleCol);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// 设置左上角坐标
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="scale"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int tv_SetLeftTop(ushort addr, byte scale, ushort x, ushort y)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_SetLeftTop(addr, scale, x, y);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// 设置右下角坐标
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="searchX"></param>
        /// <param name="searchY"></param>
        /// <returns></returns>
        public int tv_SetRightBottom(ushort addr, ushort x, ushort y, byte searchX, byte searchY)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_SetRightBottom(addr, x, y, searchX, searchY);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// Seven values are forwarded in order: the corner coordinates, then the FPGA pair, then
        /// the size pair.
        /// </summary>
        public int tv_SetRightBottomScale(ushort addr, ushort x, ushort y, ushort fpga_x1, ushort fpga_y1, ushort size_x2, ushort size_y2)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_SetRightBottomScale(addr, x, y, fpga_x1, fpga_y1, size_x2, size_y2);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// Unit rows and columns are sent before board rows and columns, matching the export's
        /// parameter order.
        /// </summary>
        public int tv_SetUnitSize(ushort addr, byte nUnitRows, byte nUnitCols, byte nBoardRows, byte nBoardCols)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_SetUnitSize(addr, nUnitRows, nUnitCols, nBoardRows, nBoardCols);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// 设置单元整体亮度
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public int tv_SetUnitBrightness(ushort addr, ushort r, ushort g, ushort b)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_SetUnitBrightness(addr, r, g, b);
                // The pause keeps the connection open for 300 ms after the command; removing it
                // changes how soon the device is closed after the brightness command.
                System.Threading.Thread.Sleep(300);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// The correction flag is a four-byte BOOL on the native side; the other three bytes pass
        /// through unchanged.
        /// </summary>
        public int tv_SetUnitBaseColor(ushort addr, bool bCorrectionOn, byte nBrightnessPercent, byte nColorID, byte nPattern)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_SetUnitBaseColor(addr, bCorrectionOn, nBrightnessPercent, nColorID, nPattern);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// 单元回显
        /// </summary>
        /// <param name="addr"></param>
        /// <returns></returns>
        public int tv_SetUnitEcho(ushort addr)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_SetUnitEcho(addr);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// 读取温度和版本
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="fValue"></param>
        /// <param name="pData"></param>
        /// <returns></returns>
        public int tv_ReadTemperAndVersion(ushort addr, float[] fValue, byte[] pData)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_ReadTemperAndVersion(addr, fValue, pData);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// result starts at -2 but that value is never returned: a successful open overwrites it
        /// and a failed open returns -1.
        /// </summary>
        public int front_SetOrigin(ushort addr, ushort x, ushort y)
        {
            int result = -2;
            if (this.tv_OpenDev())
            {
                result = _front_SetOrigin(addr, x, y);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return result;
        }
        /// <summary>
        /// 2D3D设置
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="is2D"></param>
        /// <param name="input1"></param>
        /// <param name="input2"></param>
        /// <returns></returns>
        public int front_Set2D3D(ushort addr, bool is2D, byte input1, byte input2)
        {
            byte result;
            if (this.tv_OpenDev())
            {
                result = _front_Set2D3D(addr, is2D, input1, input2);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return result;
        }


        /// <summary>
        /// The enable flag and the caller's byte array are forwarded together; the array is passed
        /// as a pointer.
        /// </summary>
        public int front_SetDeviceEnable(ushort addr, bool bEnable, byte[] pType)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_SetDeviceEnable(addr, bEnable, pType);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// ip and mask must already be packed into 32-bit integers by the caller; no conversion
        /// happens here.
        /// </summary>
        public int front_SetIP(ushort addr, uint ip, uint mask)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_SetIP(addr, ip, mask);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// The six MAC bytes are forwarded in argument order d1 to d6.
        /// </summary>
        public int front_SetMACaddr(ushort addr, byte d1, byte d2, byte d3, byte d4, byte d5, byte d6)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_SetMACaddr(addr, d1, d2, d3, d4, d5, d6);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// Same file-path pattern as tv_WriteFPGA, but bound to the front_ export.
        /// </summary>
        public int front_WriteFPGA(ushort addr, byte section, StringBuilder szfile)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_WriteFPGA(addr, section, szfile);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// The color byte selects what the export writes from pData; the array is passed as a
        /// pointer.
        /// </summary>
        public int front_WriteSceneTable(ushort addr, byte clr, byte[] pData)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_WriteSceneTable(addr, clr, pData);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// Mirror of front_WriteSceneTable with the same arguments and the same caller-owned
        /// buffer.
        /// </summary>
        public int front_ReadSceneTable(ushort addr, byte clr, byte[] pData)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_ReadSceneTable(addr, clr, pData);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// waitTime is forwarded to the export as is; this wrapper adds no waiting of its own.
        /// </summary>
        public int tv_SetFormatFLASH(ushort addr, int waitTime)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_SetFormatFLASH(addr, waitTime);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }

        /// <summary>
        /// val is a caller-owned uint array passed as a pointer.
        /// </summary>
        public int tv_ReadTotalTime(ushort addr, byte boardID, uint[] val)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_ReadTotalTime(addr, boardID, val);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// The enable flag is marshaled as a four-byte BOOL.
        /// </summary>
        public int tv_SetTotalTimeEn(ushort addr, bool bEnable)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_SetTotalTimeEn(addr, bEnable);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// 读取版本信息
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public int front_getVersion(ushort addr, ushort[] data)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_GetVersion(addr, data);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// 读取参数信息
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public int front_GetParams(ushort addr, byte[] data)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_GetParams(addr, data);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// 设定厂家参数
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public int front_SetFactoryParams(ushort addr, byte[] data)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_SetFactoryParams(addr, data);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// 恢复为默认参数
        /// </summary>
        /// <param name="addr"></param>
        /// <returns></returns>
        public int front_RestFactroyParams(ushort addr)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_RestFactroyParams(addr);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// Single value byte forwarded inside the usual open, call, close and restore.
        /// </summary>
        public int front_3Dpolarity(ushort addr, byte value)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_3Dpolarity(addr, value);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }

        /// <summary>
        /// Same shape as front_3Dpolarity, with one value byte.
        /// </summary>
        public int front_TestLines(ushort addr, byte value)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_TestLines(addr, value);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// Waits 200 ms before the export, 200 ms after it and 200 ms after closing, so a
        /// successful call takes at least 600 ms.
        /// </summary>
        public int tv_SetUnitBoardColor(ushort addr, byte nBoardID, byte[] data)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                // The first pause separates the open from the command; the two that follow
                // separate the command from the close and the close from the port restore.
                System.Threading.Thread.Sleep(200);
                _result = _tv_SetUnitBoardColor(addr, nBoardID, data);
                System.Threading.Thread.Sleep(200);
                this.tv_CloseDev(); 
                System.Threading.Thread.Sleep(200);
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// One value byte in the usual session pattern.
        /// </summary>
        public int front_SetScanMode(ushort addr, byte value)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_SetScanMode(addr, value);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// value and signal are forwarded in that order.
        /// </summary>
        public int front_Set3DSync(ushort addr, byte value, byte signal)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_Set3DSync(addr, value, signal);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// The array named result is a caller buffer passed to the export, separate from the
        /// _result status this method returns.
        /// </summary>
        public int front_SetLVDSOutput(ushort addr, byte value, byte[] result)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_SetLVDSOutput(addr, value, result);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// Three caller arrays receive whatever the export writes; none is sized here.
        /// </summary>
        public int front_GetResolution(ushort addr, ushort[] width, ushort[] height, byte[] frame)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_GetResolution(addr, width, height, frame);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// One value byte in the usual session pattern.
        /// </summary>
        public int front_SetRunTestLine(ushort addr, byte value)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_SetRunTestLine(addr, value);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// Same single-byte pattern as front_SetRunTestLine.
        /// </summary>
        public int front_SetOutputONOFF(ushort addr, byte value)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_SetOutputONOFF(addr, value);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// Address-only command; a failed open returns -1 and nothing is sent.
        /// </summary>
        public int front_SetUpdateMCUStart(ushort addr)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_SetUpdateMCUStart(addr);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// Calls the export without opening the device. The initial 1 is always overwritten by the
        /// export's status before the return.
        /// </summary>
        public int tools_FPGAFile(int mode, string path, byte[] pFPGAID, byte[] pData)
        {
            byte _result = 1;
            _result = _tools_FPGAFile(mode, new StringBuilder(path), pFPGAID, pData);
            return _result;
        }


        /// <summary>
        /// This wrapper and the five after it return their initial value when the open fails
        /// instead of -1; here that value is 1.
        /// </summary>
        public int tv_SetSPIMode(ushort addr, byte value)
        {
            byte _result = 1;
            if (this.tv_OpenDev())
            {
                _result = _tv_SetSPIMode(addr, value);
                this.tv_CloseDev();
                this.RestorePort();
            }
            return _result;
        }


        /// <summary>
        /// Returns 1 on a failed open, like tv_SetSPIMode, with the same open, call, close and
        /// restore when the open succeeds.
        /// </summary>
        public int front_SetSPIMode(ushort addr, byte value)
        {
            byte _result = 1;
            if (this.tv_OpenDev())
            {
                _result = _front_SetSPIMode(addr, value);
                this.tv_CloseDev();
                this.RestorePort();
            }
            return _result;
        }


        /// <summary>
        /// The path is marshaled as an ANSI string per its delegate; a failed open returns the
        /// initial 1.
        /// </summary>
        public int tv_WriteCorrectionData2(ushort addr, byte rows, byte cols, StringBuilder szfile)
        {
            byte _result = 1;
            if (this.tv_OpenDev())
            {
                _result = _tv_WriteCorrectionData2(addr, rows, cols, szfile);
                this.tv_CloseDev();
                this.RestorePort();
            }
            return _result;
        }


        /// <summary>
        /// Calls the binding with the bare name ReadCorrectionData2; a failed open returns the
        /// initial 1.
        /// </summary>
        public int ReadCorrectionData2(ushort addr, byte rows, byte cols, StringBuilder szfile)
        {
            byte _result = 1;
            if (this.tv_OpenDev())
            {
                _result = _ReadCorrectionData2(addr, rows, cols, szfile);
                this.tv_CloseDev();
                this.RestorePort();
            }
            return _result;
        }


        /// <summary>
        /// The delay is a ushort forwarded unchanged; a failed open returns the initial 1.
        /// </summary>
        public int front_SetControlSignalDelay(ushort addr, ushort value)
        {
            byte _result = 1;
            if (this.tv_OpenDev())
            {
                _result = _front_SetControlSignalDelay(addr, value);
                this.tv_CloseDev();
                this.RestorePort();
            }
            return _result;
        }


        /// <summary>
        /// Same shape as front_SetControlSignalDelay, including returning 1 when the open fails.
        /// </summary>
        public int front_SetDataSignalDelay(ushort addr, ushort value)
        {
            byte _result = 1;
            if (this.tv_OpenDev())
            {
                _result = _front_SetDataSignalDelay(addr, value);
                this.tv_CloseDev();
                this.RestorePort();
            }
            return _result;
        }


        /// <summary>
        /// The initial value here is -2, so a failed open returns -2 rather than the -1 most
        /// wrappers use.
        /// </summary>
        public int front_SetSPITestLine(ushort addr, ushort value)
        {
            int _result = -2;
            if (this.tv_OpenDev())
            {
                _result = _front_SetSPITestLine(addr, value);
                this.tv_CloseDev();
                this.RestorePort();
            }
            return _result;
        }


        /// <summary>
        /// No board address is sent, only the path; a failed open returns -1.
        /// </summary>
        public int tv_FPGATest(StringBuilder szFile)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_FPGATest(szFile);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// Same shape as tv_FPGATest, using the read export.
        /// </summary>
        public int tv_FPGATestRead(StringBuilder szFile)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_FPGATestRead(szFile);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// rows and cols follow the path, in the export's parameter order.
        /// </summary>
        public int tv_WriteADfromFile(StringBuilder szFile, int rows, int cols)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_WriteADfromFile(szFile, rows, cols);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// Always sends 0 as the fourth, offset argument, so callers cannot choose it through this
        /// method.
        /// </summary>
        public int tv_ReadADtoFile(StringBuilder szFile, int rows, int cols)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _tv_ReadADtoFile(szFile, rows, cols, 0);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// Calls the select-port export directly, without opening the device; RestorePort uses the
        /// same binding.
        /// </summary>
        public void tv_Global_SelectPort(int port)
        {
            _tv_Global_SelectPort(port );
        }

        /// <summary>
        /// Returns nothing, so a failed open is not reported and the flag is not sent; on success
        /// the port is re-selected afterwards.
        /// </summary>
        public void tv_Global_ReadZeroAddrRespond(bool value)
        {
            //先打开再赋置
            if (tv_OpenDev())
            {
                _tv_Global_ReadZeroAddrRespond(value);
                this.tv_CloseDev();
                this.RestorePort();
            }
        }


        /// <summary>
        /// The id is forwarded unchanged; the usual -1 applies on a failed open.
        /// </summary>
        public int TEST_FLASH(int id)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _TEST_FLASH(id);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// The voltage buffer is caller-owned and passed as a pointer.
        /// </summary>
        public int TEST_ReadVoltage(byte[] value)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _TEST_ReadVoltage(value);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// No arguments reach the export; only its status byte comes back.
        /// </summary>
        public int TEST_ReadFPGAStatus()
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _TEST_ReadFPGAStatus();
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// op and the caller's array are forwarded together.
        /// </summary>
        public int TEST_FLASHmode(int op, byte[] value)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _TEST_FLASHmode(op, value);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// One frequency byte in the usual session pattern.
        /// </summary>
        public int TEST_SetLightFreq(byte value)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _TEST_SetLightFreq(value);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// No arguments; same status handling as TEST_ReadFPGAStatus.
        /// </summary>
        public int TEST_LoadInnerCorrectionData()
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _TEST_LoadInnerCorrectionData();
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// One mode byte in the usual session pattern.
        /// </summary>
        public int TEST_CommPort(byte mode)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _TEST_CommPort(mode);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// Sends only the port byte, with no board address, through the older input-select export.
        /// </summary>
        public int HDMI_InputSelect(byte nport)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _HDMI_InputSelect(nport);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// 区间数
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int front_SetCorrectionInflexion(byte value)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_SetCorrectionInflexion(value);
                tv_CloseDev();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// offx and offy are ints and width and height are bytes, forwarded without checks; no port
        /// restore follows the close.
        /// </summary>
        public int front_SetCorrectionSize(int offx, int offy, byte width, byte height)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_SetCorrectionSize(offx, offy, width, height);
                tv_CloseDev();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// 设置校正系数( 校正系数1、2进行裁剪使用到过8:8，校正系数1时+100% 則为128）
        /// </summary>
        /// <param name="nRowID"></param>
        /// <param name="nColID"></param>
        /// <param name="nSection"></param>
        /// <param name="percent1"></param>
        /// <param name="percent2"></param>
        /// <returns></returns>
        public int front_SetCorrectionData(byte nRowID, byte nColID, byte nSection, ushort percent1, ushort percent2)
        {
            int result = -2;
            result = _front_SetCorrectionData(nRowID, nColID, nSection, percent1, percent2);
            return result;

        }


        /// <summary>
        /// Sends the caller's array through the same export as front_SetCorrectionDataAll, but
        /// without selecting port 255 first.
        /// </summary>
        public int front_SetBothCorrectionDataAll(ushort[] Data)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_SetCorrectionDataAll(Data);
                tv_CloseDev();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// 设置矫正点(用第一种2d3d时设置用)
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        public int front_SetCorrectionDataAll(ushort[] Data)
        {
            int _result = -2;
            if (this.tv_OpenDev())
            {
                _tv_Global_SelectPort(255);
                _result = _front_SetCorrectionDataAll(Data);
                tv_CloseDev();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// A single byte in an open-call-close session with no port restore.
        /// </summary>
        public int front_SetCorrectionONOFF(byte value)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_SetCorrectionONOFF(value);
                tv_CloseDev();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// Neither opens nor closes the device. The export works on the caller's data array and
        /// writes back through percent1 and percent2, which are by reference.
        /// </summary>
        public int front_GetCorrectionData(ushort[] data,
                                          byte nrow, byte ncol, byte nModuleRowID, byte nModuleColID, byte nsection,
                                          ref ushort percent1, ref ushort percent2)
        {
            byte _result = _front_GetCorrectionData(data, nrow, ncol, nModuleRowID, nModuleColID, nsection,
                                    ref percent1, ref percent2);
            return _result;
        }


        /// <summary>
        /// Like front_GetCorrectionData, this bypasses the open and close and passes the caller's
        /// array straight to the export.
        /// </summary>
        public int front_SetCorrectionData2(ushort[] data,
                                            byte nrow, byte ncol, byte nModuleRowID, byte nModuleColID, byte nsection,
                                            ushort percent1, ushort percent2)
        {
            byte _result = _front_SetCorrectionData2(data, nrow, ncol, nModuleRowID, nModuleColID, nsection,
                                    percent1, percent2);
            return _result;

        }


        /// <summary>
        /// 获取当前下位机的校正各片数据
        /// </summary>
        /// <param name="data">要得到的数据的保存位置</param>
        /// <returns></returns>
        public int front_GetCorrectionDataAll(ushort[] data)
        {
            int _result = -2;
            if (this.tv_OpenDev())
            {
                _result = _front_GetCorrectionDataAll(data);
                tv_CloseDev();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// Unlike the neighbouring correction wrappers, this one re-selects NOutPut after closing.
        /// </summary>
        public int front_WriteFPGA2(ushort addr, StringBuilder szfile)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_WriteFPGA2(addr, szfile);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// Sends only the mode byte, then closes and restores the port.
        /// </summary>
        public int front_SetMode(byte nMode)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_SetMode(nMode);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// 设置原点时加信息端口，方便设置单元卡前面的安卓卡的原点信息，这是特殊功能,
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="port"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int front_SetOriginEx(ushort addr, ushort port, ushort x, ushort y)
        {
            int result = -2;
            if (this.tv_OpenDev())
            {
                result = _front_SetOriginEx(addr, port, x, y);
                this.tv_CloseDev();
            }
            else
                return -1;
            return result;
        }


        /// <summary>
        /// 数据控制卡FPGA信息操作
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="mode"></param>
        /// <param name="pos"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public int TV_FPGAInfoOper(ushort addr, byte mode, byte pos, byte[] data, int len)
        {
            int result = -2;
            if (this.tv_OpenDev())
            {
                result = _tv_FPGAInfoOper(addr, mode, pos, data, len);
                this.tv_CloseDev();
            }
            else
                return -1;
            return result;
        }


        /// <summary>
        /// 信息控制卡FPGA信息操作
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="mode"></param>
        /// <param name="pos"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public int FRONT_FPGAInfoOper(ushort addr, byte mode, byte pos, byte[] data, int len)
        {
            int result = -2;
            if (this.tv_OpenDev())
            {
                result = _front_FPGAInfoOper(addr, mode, pos, data, len);
                this.tv_CloseDev();
            }
            else
                return -1;
            return result;
        }

        /// <summary>
        /// 读取单元板颜色
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="pParams"></param>
        /// <returns></returns>
        public int TV_ReadUnitBoardColor(ushort addr, byte[] pParams)
        {
            int result = -2;
            if (this.tv_OpenDev())
            {
                result = _tv_ReadUnitBoardColor(addr, pParams);
                this.tv_CloseDev();
            }
            else
                return -1;
            return result;
        }

        /// <summary>
        /// Same body as TV_ReadUnitBoardColor above; either name may be used.
        /// </summary>
        public int tv_ReadUnitBoardColor(ushort addr, byte[] pParams)
        {
            int result = -2;
            if (this.tv_OpenDev())
            {
                result = _tv_ReadUnitBoardColor(addr, pParams);
                this.tv_CloseDev();
            }
            else
                return -1;
            return result;
        }

        /// <summary>
        /// One value byte; closes without restoring the port.
        /// </summary>
        public int tv_SetUnitRestorePoint(ushort addr, byte val)
        {
            int result = -2;
            if (this.tv_OpenDev())
            {
                result = _tv_SetUnitRestorePoint(addr, val);
                this.tv_CloseDev();
            }
            else
                return -1;
            return result;
        }

        /// <summary>
        /// Same shape as tv_SetUnitRestorePoint, bound to the use-restore-point export.
        /// </summary>
        public int tv_SetUnitUseRestorePoint(ushort addr, byte val)
        {
            int result = -2;
            if (this.tv_OpenDev())
            {
                result = _tv_SetUnitUseRestorePoint(addr, val);
                this.tv_CloseDev();
            }
            else
                return -1;
            return result;
        }

        /// <summary>
        /// The ushort value is forwarded unchanged; no port restore follows the close.
        /// </summary>
        public int tv_SetUnitBlackBurstTime(ushort addr, ushort val)
        {
            int result = -2;
            if (this.tv_OpenDev())
            {
                result = _tv_SetUnitBlackBurstTime(addr, val);
                this.tv_CloseDev();
            }
            else
                return -1;
            return result;
        }

        /// <summary>
        /// Same shape as tv_SetUnitBlackBurstTime, using the line-blanking export.
        /// </summary>
        public int tv_SetUnitLineBlankingTime(ushort addr, ushort val)
        {
            int result = -2;
            if (this.tv_OpenDev())
            {
                result = _tv_SetUnitLineBlankingTime(addr, val);
                this.tv_CloseDev();
            }
            else
                return -1;
            return result;
        }

        /// <summary>
        /// Duplicate of TV_FPGAInfoOper; both call the same binding with the same arguments.
        /// </summary>
        public int tv_FPGAInfoOper(ushort addr, byte mode, byte pos, byte[] data, int len)
        {
            int result = -2;
            if (this.tv_OpenDev())
            {
                result = _tv_FPGAInfoOper(addr, mode, pos, data, len);
                this.tv_CloseDev();
            }
            else
                return -1;
            return result;
        }


        /// <summary>
        /// Duplicate of FRONT_FPGAInfoOper with the same arguments and no port restore.
        /// </summary>
        public int front_FPGAInfoOper(ushort addr, byte mode, byte pos, byte[] data, int len)
        {
            int result = -2;
            if (this.tv_OpenDev())
            {
                result = _front_FPGAInfoOper(addr, mode, pos, data, len);
                this.tv_CloseDev();
            }
            else
                return -1;
            return result;
        }

        /// <summary>
        /// len and the caller's buffer are forwarded as given; the session has no port restore.
        /// </summary>
        public int tv_ReadMCUInfo(ushort addr, byte[] data, int len)
        {
            int result = -2;
            if (this.tv_OpenDev())
            {
                result = _tv_ReadMCUInfo(addr, data, len);
                this.tv_CloseDev();
            }
            else
                return -1;
            return result;
        }


        /// <summary>
        /// Same shape as tv_ReadMCUInfo, through the front_ binding.
        /// </summary>
        public int front_ReadMCUInfo(ushort addr, byte[] data, int len)
        {
            int result = -2;
            if (this.tv_OpenDev())
            {
                result = _front_ReadMCUInfo(addr, data, len);
                this.tv_CloseDev();
            }
            else
                return -1;
            return result;
        }


        /// <summary>
        /// Sends the caller's array and len unchanged; closes without a port restore.
        /// </summary>
        public int tv_PowerControl(ushort addr, byte[] data, int len)
        {
            int result = -2;
            if (this.tv_OpenDev())
            {
                result = _tv_PowerControl(addr,data, len);
                this.tv_CloseDev();
            }
            else
                return -1;
            return result;
        }


        /// <summary>
        /// Both builders are passed to the export as text; this is the string-based alternative to
        /// front_SetIP.
        /// </summary>
        public int front_SetIPNew(StringBuilder ip, StringBuilder mac)
        {
            int result = -2;
            if (this.tv_OpenDev())
            {
                result = _front_SetIPNew(ip, mac);
                this.tv_CloseDev();
            }
            else
                return -1;
            return result;
        }


        /// <summary>
        /// The mask is sent as text; no port restore after closing.
        /// </summary>
        public int front_SetMask(StringBuilder mask)
        {
            int result = -2;
            if (this.tv_OpenDev())
            {
                result = _front_SetMask(mask);
                this.tv_CloseDev();
            }
            else
                return -1;
            return result;

        }


        /// <summary>
        /// Same shape as front_SetMask, sending the gateway text.
        /// </summary>
        public int front_SetGateway(StringBuilder gateway)
        {
            int result = -2;
            if (this.tv_OpenDev())
            {
                result = _front_SetGateway(gateway);
                this.tv_CloseDev();
            }
            else
                return -1;
            return result;
        }


        /// <summary>
        /// The address is a uint and the two LVDS values are ints, all forwarded unchanged.
        /// </summary>
        public int TV_SetUnitLVDSOnOff(uint addr, int lvds1, int lvds2)
        {
            int result = -2;
            if (this.tv_OpenDev())
            {
                result = _tv_SetUnitLVDSOnOff(addr, lvds1, lvds2);
                this.tv_CloseDev();
            }
            else
                return -1;
            return result;
        }

        /// <summary>
        /// 信号源切换
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="nPort"></param>
        /// <returns></returns>
        public int HDMI_InputSelectD102(int addr, byte nPort)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _HDMI_InputSelectD102(addr, nPort);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// 存储GAMMA数据
        /// </summary>
        /// <param name="nGroup"></param>
        /// <param name="nColor"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public int front_StoreGAMMA(byte nGroup, byte nColor, byte[] data, int len)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_StoreGAMMA(nGroup, nColor, data, len);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        /// <summary>
        /// 存储色温值
        /// </summary>
        /// <param name="nGroup"></param>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public int front_StoreColorTemp(byte nGroup, ushort r, ushort g, ushort b)
        {
            byte _result;
            if (this.tv_OpenDev())
            {
                _result = _front_StoreColorTemp( nGroup,  r,  g,  b);
                this.tv_CloseDev();
                this.RestorePort();
            }
            else
                return -1;
            return _result;
        }


        #endregion

    }
}

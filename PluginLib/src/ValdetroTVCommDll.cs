/*
 * Binds the exports of a native controller library to private delegates and exposes each one as a
 * public C# method that callers use to configure and query devices over a link. The constructor
 * loads the library, binds every delegate by export name, then runs tv_Initial, which sends the
 * packet timing before any link exists. Link settings live in private fields that write-only
 * properties change, and tv_OpenDev reads them afresh on each open. Most int wrappers follow one
 * sequence: open the link, make the native call, close the link, and map failures to -1 or -2. The
 * last group of wrappers skips the open, the close and the catch, and leaves the link to the
 * caller. front_SetOrigin alone repeats its call across the ports in the list given through
 * NporList.
 */
using System;
using DorreDor;
using System.Windows.Forms;
using System.Collections;
using System.Text;

namespace PluginLib
{
    /// <summary>
    /// Wraps the vendor controller DLL. Every delegate is bound once in the constructor. Most
    /// public methods open the link, make one native call, close the link, and return an int: the
    /// device's byte result (0 to 255), -1 if the link could not be opened, or -2 if an exception
    /// was caught and logged. Because a byte result never goes below 0, -1 and -2 cannot be
    /// mistaken for a device code.
    /// </summary>
    public class ValdetroTVCommDll
    {
        /// <summary>
        /// Owns the loaded native library. Every delegate field below is bound through it, so it
        /// has to live as long as this object.
        /// </summary>
        DllInvoke dll = null;
        /// <summary>
        /// dllFile is handed straight to DllInvoke. The constructor then binds every export by name
        /// and calls tv_Initial, so an instance is only returned once all bindings and the initial
        /// packet timing have run.
        /// </summary>
        public ValdetroTVCommDll(string dllFile)
        {
            // Loaded before the try block, so a failure to load the library reaches the caller
            // directly, without going through the rethrow below.
            dll = new DllInvoke(dllFile);
            // The catch below only receives exceptions raised while binding, by an Invoke call or
            // a cast. tv_Initial at the end of this block catches and logs its own exceptions, so
            // a failing native initial call does not stop construction.
            try
            {
                // Each Invoke looks up an export by its exact name string and casts it to the
                // matching delegate type. The delegate signature has to match the native export's
                // parameters, or the call will misbehave at run time.
                _tv_Initial = (tv_InitialDelegate)dll.Invoke("tv_Initial", typeof(tv_InitialDelegate));
                _tv_Release = (tv_ReleaseDelegate)dll.Invoke("tv_Release", typeof(tv_ReleaseDelegate));
                _tv_MonitorOn = (tv_MonitorOnDelegate)dll.Invoke("tv_MonitorOn", typeof(tv_MonitorOnDelegate));
                _tv_MonitorOff = (tv_MonitorOffDelegate)dll.Invoke("tv_MonitorOff", typeof(tv_MonitorOffDelegate));
                _tv_MonitorProgressOn = (tv_MonitorProgressOnDelegate)dll.Invoke("tv_MonitorProgressOn", typeof(tv_MonitorProgressOnDelegate));
                _tv_MonitorProgressOff = (tv_MonitorProgressOffDelegate)dll.Invoke("tv_MonitorProgressOff", typeof(tv_MonitorProgressOffDelegate));
                // This delegate and the next one are needed by tv_Initial, which runs at the end
                // of this block and sends a packet delay and a send wait through them.
                _tv_Global_PacketDelay = (tv_Global_PacketDelayDelegate)dll.Invoke("tv_Global_PacketDelay", typeof(tv_Global_PacketDelayDelegate));
                _tv_Global_SendWait = (tv_Global_SendWaitDelegate)dll.Invoke("tv_Global_SendWait", typeof(tv_Global_SendWaitDelegate));
                // Every int wrapper that opens a link goes through this delegate by way of
                // tv_OpenDev. If it were left unbound, each such wrapper would log the exception
                // inside tv_OpenDev and return -1.
                _tv_OpenDev = (tv_OpenDevDelegate)dll.Invoke("tv_OpenDev", typeof(tv_OpenDevDelegate));
                // Bound to the close export that the wrappers call after each successful native
                // call, to end the link opened for that call.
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
                // The export name string here is front_ResetFactoryParams, while the field and
                // delegate keep the spelling front_RestFactroyParams. The lookup uses the string,
                // not the field name.
                _front_RestFactroyParams = (front_RestFactroyParamsDelegate)dll.Invoke("front_ResetFactoryParams", typeof(front_RestFactroyParamsDelegate));
                _front_3Dpolarity = (front_3DpolarityDelegate)dll.Invoke("front_3Dpolarity", typeof(front_3DpolarityDelegate));
                _front_TestLines = (front_TestLinesDelegate)dll.Invoke("front_TestLines", typeof(front_TestLinesDelegate));
                _tv_SetUnitBoardColor = (tv_SetUnitBoardColorDelegate)dll.Invoke("tv_SetUnitBoardColor", typeof(tv_SetUnitBoardColorDelegate));
                _front_SetScanMode = (front_SetScanModeDelegate)dll.Invoke("front_SetScanMode", typeof(front_SetScanModeDelegate));
                _front_Set3DSync = (front_Set3DSyncDelegate)dll.Invoke("front_Set3DSync", typeof(front_Set3DSyncDelegate));
                _front_SetLVDSOutput = (front_SetLVDSOutputDelegate)dll.Invoke("front_SetLVDSOutput", typeof(front_SetLVDSOutputDelegate));
                // Two successive assignments bind this field, and the later one is the binding
                // that stays.
                _front_GetResolution = (front_GetResolutionDelegate)dll.Invoke("front_GetResolutionDelegate", typeof(front_GetResolutionDelegate));
                _front_GetResolution = (front_GetResolutionDelegate)dll.Invoke("front_GetResolution", typeof(front_GetResolutionDelegate));
                _front_SetRunTestLine = (front_SetRunTestLineDelegate)dll.Invoke("front_SetRunTestLine", typeof(front_SetRunTestLineDelegate));
                _front_SetOutputONOFF = (front_SetOutputONOFFDelegate)dll.Invoke("front_SetOutputONOFF", typeof(front_SetOutputONOFFDelegate));
                _front_SetUpdateMCUStart = (front_SetUpdateMCUStartDelegate)dll.Invoke("front_SetUpdateMCUStart", typeof(front_SetUpdateMCUStartDelegate));
                _tools_FPGAFile = (tools_FPGAFileDelegate)dll.Invoke("tools_FPGAFile", typeof(tools_FPGAFileDelegate));
                _tv_SetSPIMode = (tv_SetSPIModeDelegate)dll.Invoke("tv_SetSPIMode", typeof(tv_SetSPIModeDelegate));
                // Both assignments bind the same export to the same field, so the field ends up
                // holding the second result.
                _front_SetSPIMode = (front_SetSPIModeDelegate)dll.Invoke("front_SetSPIMode", typeof(front_SetSPIModeDelegate));
                _front_SetSPIMode = (front_SetSPIModeDelegate)dll.Invoke("front_SetSPIMode", typeof(front_SetSPIModeDelegate));
                _tv_WriteCorrectionData2 = (tv_WriteCorrectionData2Delegate)dll.Invoke("tv_WriteCorrectionData2", typeof(tv_WriteCorrectionData2Delegate));
                // Looked up under ReadCorrectionData2 with no prefix. The matching public wrapper
                // keeps the same name.
                _ReadCorrectionData2 = (ReadCorrectionData2Delegate)dll.Invoke("ReadCorrectionData2", typeof(ReadCorrectionData2Delegate));
                _front_SetControlSignalDelay = (front_SetControlSignalDelayDelegate)dll.Invoke("front_SetControlSignalDelay", typeof(front_SetControlSignalDelayDelegate));
                _front_SetDataSignalDelay = (front_SetDataSignalDelayDelegate)dll.Invoke("front_SetDataSignalDelay", typeof(front_SetDataSignalDelayDelegate));
                _front_SetSPITestLine = (front_SetSPITestLineDelegate)dll.Invoke("front_SetSPITestLine", typeof(front_SetSPITestLineDelegate));
                _tv_FPGATest = (tv_FPGATestDelegate)dll.Invoke("tv_FPGATest", typeof(tv_FPGATestDelegate));
                _tv_FPGATestRead = (tv_FPGATestReadDelegate)dll.Invoke("tv_FPGATestRead", typeof(tv_FPGATestReadDelegate));
                _tv_WriteADfromFile = (tv_WriteADfromFileDelegate)dll.Invoke("tv_WriteADfromFile", typeof(tv_WriteADfromFileDelegate));
                _tv_ReadADtoFile = (tv_ReadADtoFileDelegate)dll.Invoke("tv_ReadADtoFile", typeof(tv_ReadADtoFileDelegate));
                // front_SetOrigin calls this delegate directly inside its own open link. The
                // public tv_Global_SelectPort wraps it in a separate open and close.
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
                _tv_ReadUnitBoardColor = (tv_ReadUnitBoardColorDelegate)dll.Invoke("tv_ReadUnitBoardColor", typeof(tv_ReadUnitBoardColorDelegate));
                _tv_SetUnitRestorePoint = (tv_SetUnitRestorePointDelegate)dll.Invoke("tv_SetUnitRestorePoint", typeof(tv_SetUnitRestorePointDelegate));
                _tv_SetUnitUseRestorePoint = (tv_SetUnitUseRestorePointDelegate)dll.Invoke("tv_SetUnitUseRestorePoint", typeof(tv_SetUnitUseRestorePointDelegate));
                _tv_SetUnitBlackBurstTime = (tv_SetUnitBlackBurstTimeDelegate)dll.Invoke("tv_SetUnitBlackBurstTime", typeof(tv_SetUnitBlackBurstTimeDelegate));
                _tv_SetUnitLineBlankingTime = (tv_SetUnitLineBlankingTimeDelegate)dll.Invoke("tv_SetUnitLineBlankingTime", typeof(tv_SetUnitLineBlankingTimeDelegate));
                _tv_FPGAInfoOper = (tv_FPGAInfoOperDelegate)dll.Invoke("tv_FPGAInfoOper", typeof(tv_FPGAInfoOperDelegate));
                _front_FPGAInfoOper = (front_FPGAInfoOperDelegate)dll.Invoke("front_FPGAInfoOper", typeof(front_FPGAInfoOperDelegate));
                _tv_ReadMCUInfo = (tv_ReadMCUInfoDelegate)dll.Invoke("tv_ReadMCUInfo", typeof(tv_ReadMCUInfoDelegate));
                _front_ReadMCUInfo = (front_ReadMCUInfoDelegate)dll.Invoke("front_ReadMCUInfo", typeof(front_ReadMCUInfoDelegate));
                // This binding and the nine above it, starting at _tv_ReadUnitBoardColor, back the
                // wrappers near the end of the class that call the native side without opening or
                // closing the link.
                _tv_PowerControl = (tv_PowerControlDelegate)dll.Invoke("tv_PowerControl", typeof(tv_PowerControlDelegate));
                // Must come after all bindings. tv_Initial calls _tv_Initial and the two timing
                // delegates, and those are only set above.
                tv_Initial();
            }
            catch (Exception ex)
            {
                // Rethrowing means construction fails as a whole and no half-bound instance
                // reaches the caller.
                throw ex;
            }
        }
        /// <summary>
        /// Port list used only by front_SetOrigin. It is set through NporList and each element is
        /// unboxed as int there. It is never assigned inside this class, so it stays null until the
        /// caller sets it.
        /// </summary>
        ArrayList nport;
        /// <summary>
        /// Link type passed to tv_OpenDev. 0 prints the serial-port failure message and 1 prints
        /// the network-port-busy message. The setters are write-only and take effect on the next
        /// open. Every wrapper reopens the link, so a change applies from the next call on.
        /// </summary>
        public int Type { set { this._type = value; } }
        /// <summary>
        /// Read only inside tv_OpenDev, as the second open argument. Like Type, the setter stores
        /// the value with no range check.
        /// </summary>
        public int LocalPort { set { this._localPort = value; } }
        /// <summary>
        /// The third open argument, read afresh on each open. Until this setter is used, the
        /// default below applies.
        /// </summary>
        public int RemotePort { set { this._remotePort = value; } }
        /// <summary>
        /// Passed to the native open call as a StringBuilder, so the instance held here is the one
        /// the export receives.
        /// </summary>
        public StringBuilder IP { set { this._Ip = value; } }
        /// <summary>
        /// The last open argument. It is stored as given and read on each open, whatever link type
        /// is set.
        /// </summary>
        public int BaudRate { set { this._baudRate = value; } }
        /// <summary>
        /// Write-only. Must hold boxed int values if front_SetOrigin is to be used, because each
        /// element is cast with (int).
        /// </summary>
        public ArrayList NporList { set { this.nport = value; } }
        /// <summary>
        /// 语言
        /// </summary>
        public string lang = LanguageLib.MultiLanguage.ReadDefaultLanguage();
        /// <summary>
        /// Defaults used by tv_OpenDev until the setters change them: type 0, local port 1, remote
        /// port 0x1F41 (8001 decimal), baud rate 115200.
        /// </summary>
        int _type = 0x00;
        int _localPort = 0x01, _remotePort = 0x1F41;
        StringBuilder _Ip = new StringBuilder("192.168.0.32");
        int _baudRate = 115200;
        /// <summary>
        /// All delegate fields start as null and are filled only in the constructor. A field whose
        /// export was not bound would throw when its wrapper runs.
        /// </summary>
        tv_InitialDelegate _tv_Initial = null;

        #region
        /// <summary>
        /// The release counterpart of _tv_Initial. It is called only through the public tv_Release
        /// wrapper, which does not open a link first.
        /// </summary>
        tv_ReleaseDelegate _tv_Release = null;
        /// <summary>
        /// _tv_MonitorOn and _tv_MonitorProgressOn take a window handle and a message number. The
        /// matching Off delegates take no arguments, and their wrappers call them inside an opened
        /// link.
        /// </summary>
        tv_MonitorOnDelegate _tv_MonitorOn = null;
        tv_MonitorOffDelegate _tv_MonitorOff = null;
        tv_MonitorProgressOnDelegate _tv_MonitorProgressOn = null;
        tv_MonitorProgressOffDelegate _tv_MonitorProgressOff = null;

        /// <summary>
        /// 调整多包发送时候的数据包之间延时
        /// </summary>
        tv_Global_PacketDelayDelegate _tv_Global_PacketDelay = null;

        /// <summary>
        /// 调整单包发送后的等待时间
        /// </summary>
        tv_Global_SendWaitDelegate _tv_Global_SendWait = null;

        /// <summary>
        /// 打开串口
        /// </summary>
        tv_OpenDevDelegate _tv_OpenDev = null;

        /// <summary>
        /// _tv_CloseDev gives no result. tv_CloseDev logs any exception it raises.
        /// </summary>
        tv_CloseDevDelegate _tv_CloseDev = null;
        /// <summary>
        /// _tv_Stop likewise takes and returns nothing. tv_Stop calls it between an open and a
        /// close.
        /// </summary>
        tv_StopDelegate _tv_Stop = null;

        /// <summary>
        /// 设置亮度
        /// </summary>
        tv_SetBrightnessDelegate _tv_SetBrightness = null;

        /// <summary>
        /// 读取设备出厂参数
        /// </summary>
        tv_ReadParamsDelegate _tv_ReadParams = null;

        /// <summary>
        /// 写入出厂参数
        /// </summary>
        tv_WriteFactoryParamsDelegate _tv_WriteFactoryParams = null;

        /// <summary>
        /// 恢复出厂设置
        /// </summary>
        tv_FactoryResetDelegate _tv_FactoryReset = null;

        /// <summary>
        /// 写入FPGA程序
        /// </summary>
        tv_WriteFPGADelegate _tv_WriteFPGA = null;

        /// <summary>
        /// 切换FPGA区域
        /// </summary>
        tv_SetFPGASectionDelegate _tv_SetFPGASection = null;

        /// <summary>
        /// 写校正数据到设备单元
        /// </summary>
        tv_WriteCorrectionDataDelegate _tv_WriteCorrectionData = null;

        /// <summary>
        /// 读取箱体校正数据保存到文件
        /// </summary>
        tv_ReadCorrectionDataDelegate _tv_ReadCorrectionData = null;

        /// <summary>
        /// 触发箱体读取灯板的校正数据
        /// </summary>
        tv_SetReadFromBoardDelegate _tv_SetReadFromBoard = null;

        /// <summary>
        /// 触发箱体把校正数据写入灯板
        /// </summary>
        tv_SetSavetoBoardDelegate _tv_SetSavetoBoard = null;

        /// <summary>
        /// 设置箱体的坐标
        /// </summary>
        tv_SetPositionDelegate _tv_SetPosition = null;

        /// <summary>
        /// 设置显示屏的工作模式
        /// </summary>
        tv_SetWorkModeDelegate _tv_SetWorkMode = null;

        /// <summary>
        /// 设置箱体的电流
        /// </summary>
        tv_SetCurrentDelegate _tv_SetCurrent = null;

        /// <summary>
        /// 写GAMMA
        /// </summary>
        tv_WriteGAMMADelegate _tv_WriteGAMMA = null;
        /// <summary>
        /// The Ex form takes a byte array with an explicit length, while _tv_WriteGAMMA takes a
        /// single float. The GAMMA read and both MAP delegates carry a file path in a
        /// StringBuilder.
        /// </summary>
        tv_WriteGAMMAExDelegate _tv_WriteGAMMAEx = null;
        tv_ReadGAMMADelegate _tv_ReadGAMMA = null;
        tv_WriteMAPDelegate _tv_WriteMAP = null;
        tv_ReadMAPDelegate _tv_ReadMAP = null;
        /// <summary>
        /// Both serial number delegates take a board ID and a caller-owned byte array that holds
        /// the number, going out on a write and coming back on a read.
        /// </summary>
        tv_WriteSerialNumberDelegate _tv_WriteSerialNumber = null;
        tv_ReadSerialNumberDelegate _tv_ReadSerialNumber = null;
        /// <summary>
        /// The positioning and sizing delegates from here to _tv_SetUnitSize carry coordinates and
        /// scale sizes as ushort values and row, column and search values as bytes, in the order
        /// their delegate types give.
        /// </summary>
        tv_SetFPGAScaleValueDelegate _tv_SetFPGAScaleValue = null;
        tv_SetLeftTopDelegate _tv_SetLeftTop = null;
        tv_SetRightBottomDelegate _tv_SetRightBottom = null;
        tv_SetRightBottomScaleDelegate _tv_SetRightBottomScale = null;
        tv_SetUnitSizeDelegate _tv_SetUnitSize = null;
        tv_SetUnitBrightnessDelegate _tv_SetUnitBrightness = null;
        tv_SetUnitBaseColorDelegate _tv_SetUnitBaseColor = null;
        tv_SetUnitEchoDelegate _tv_SetUnitEcho = null;
        tv_ReadTemperAndVersionDelegate _tv_ReadTemperAndVersion = null;
        /// <summary>
        /// The front_ delegates bound from here on are reached through the same tv_OpenDev link as
        /// the tv_ ones. Only their export names and signatures differ.
        /// </summary>
        front_SetOriginDelegate _front_SetOrigin = null;
        front_Set2D3DDelegate _front_Set2D3D = null;
        front_SetDeviceEnableDelegate _front_SetDeviceEnable = null;
        front_SetIPDelegate _front_SetIP = null;
        front_SetMACaddrDelegate _front_SetMACaddr = null;
        front_WriteFPGADelegate _front_WriteFPGA = null;
        front_WriteSceneTableDelegate _front_WriteSceneTable = null;
        front_ReadSceneTableDelegate _front_ReadSceneTable = null;
        /// <summary>
        /// These are the flash formatting and total-time delegates. _tv_ReadTotalTime fills a uint
        /// array that the caller supplies.
        /// </summary>
        tv_SetFormatFLASHDelegate _tv_SetFormatFLASH = null;
        tv_ReadTotalTimeDelegate _tv_ReadTotalTime = null;
        tv_SetTotalTimeEnDelegate _tv_SetTotalTimeEn = null;
        /// <summary>
        /// _front_GetVersion fills a ushort array, while _front_GetParams and
        /// _front_SetFactoryParams move byte arrays. None of the three carries a length.
        /// </summary>
        front_GetVersionDelegate _front_GetVersion = null;
        front_GetParamsDelegate _front_GetParams = null;
        front_SetFactoryParamsDelegate _front_SetFactoryParams = null;
        front_RestFactroyParamsDelegate _front_RestFactroyParams = null;
        front_3DpolarityDelegate _front_3Dpolarity = null;
        front_TestLinesDelegate _front_TestLines = null;
        tv_SetUnitBoardColorDelegate _tv_SetUnitBoardColor = null;
        front_SetScanModeDelegate _front_SetScanMode = null;
        front_Set3DSyncDelegate _front_Set3DSync = null;
        front_SetLVDSOutputDelegate _front_SetLVDSOutput = null;
        front_GetResolutionDelegate _front_GetResolution = null;
        front_SetRunTestLineDelegate _front_SetRunTestLine = null;
        front_SetOutputONOFFDelegate _front_SetOutputONOFF = null;
        front_SetUpdateMCUStartDelegate _front_SetUpdateMCUStart = null;
        /// <summary>
        /// _tools_FPGAFile takes a mode value, a path builder and two byte arrays, and no unit
        /// address.
        /// </summary>
        tools_FPGAFileDelegate _tools_FPGAFile = null;
        /// <summary>
        /// The tv_ and front_ SPI mode delegates share the (ushort, byte) shape but bind to
        /// separate exports.
        /// </summary>
        tv_SetSPIModeDelegate _tv_SetSPIMode = null;
        front_SetSPIModeDelegate _front_SetSPIMode = null;
        /// <summary>
        /// The second correction-data pair takes the same arguments as the first pair: rows and
        /// cols as bytes, plus a file path builder.
        /// </summary>
        tv_WriteCorrectionData2Delegate _tv_WriteCorrectionData2 = null;
        ReadCorrectionData2Delegate _ReadCorrectionData2 = null;
        /// <summary>
        /// Both signal delay delegates take a ushort value rather than a byte.
        /// </summary>
        front_SetControlSignalDelayDelegate _front_SetControlSignalDelay = null;
        front_SetDataSignalDelayDelegate _front_SetDataSignalDelay = null;
        front_SetSPITestLineDelegate _front_SetSPITestLine = null;
        /// <summary>
        /// These four delegates take a file path builder and no unit address. The AD pair also
        /// takes rows and cols as int.
        /// </summary>
        tv_FPGATestDelegate _tv_FPGATest = null;
        tv_FPGATestReadDelegate _tv_FPGATestRead = null;
        tv_WriteADfromFileDelegate _tv_WriteADfromFile = null;
        tv_ReadADtoFileDelegate _tv_ReadADtoFile = null;

        /// <summary>
        /// 前摄多网口通讯的时候，选择不同的网口通讯
        /// </summary>
        tv_Global_SelectPortDelegate _tv_Global_SelectPort = null;
        /// <summary>
        /// Takes a bool and returns nothing, like _tv_Global_SelectPort, so its wrapper has no
        /// device result to pass on.
        /// </summary>
        tv_Global_ReadZeroAddrRespondDelegate _tv_Global_ReadZeroAddrRespond = null;
        /// <summary>
        /// None of the TEST_ delegates takes a unit address. Each passes only an id, an op code
        /// with an array, a single byte, an array, or nothing at all.
        /// </summary>
        TEST_FLASHDelegate _TEST_FLASH = null;
        TEST_ReadVoltageDelegate _TEST_ReadVoltage = null;
        TEST_ReadFPGAStatusDelegate _TEST_ReadFPGAStatus = null;
        TEST_FLASHmodeDelegate _TEST_FLASHmode = null;
        TEST_SetLightFreqDelegate _TEST_SetLightFreq = null;
        /// <summary>
        /// 产测的时候烧入标准矫正文件
        /// </summary>
        TEST_LoadInnerCorrectionDataDelegate _TEST_LoadInnerCorrectionData = null;
        TEST_CommPortDelegate _TEST_CommPort = null;

        /// <summary>
        /// 摄前输入自动识别之后保存起来（产测）
        /// </summary>
        HDMI_InputSelectDelegate _HDMI_InputSelect = null;

        /// <summary>
        /// The fields from here to the end of the region have no explicit initializer. As
        /// reference-type fields they still default to null until the constructor binds them.
        /// </summary>
        tv_ReadUnitBoardColorDelegate _tv_ReadUnitBoardColor;
        /// <summary>
        /// _tv_SetUnitRestorePoint and _tv_SetUnitUseRestorePoint take the same (ushort, byte)
        /// arguments and differ only in the export they reach.
        /// </summary>
        tv_SetUnitRestorePointDelegate _tv_SetUnitRestorePoint;
        tv_SetUnitUseRestorePointDelegate _tv_SetUnitUseRestorePoint;
        /// <summary>
        /// Both timing delegates take a ushort value. Their public wrappers declare it as UInt16,
        /// which is the same type.
        /// </summary>
        tv_SetUnitBlackBurstTimeDelegate _tv_SetUnitBlackBurstTime;
        tv_SetUnitLineBlankingTimeDelegate _tv_SetUnitLineBlankingTime;
        /// <summary>
        /// _tv_FPGAInfoOper and _front_FPGAInfoOper share one shape: address, mode, position,
        /// buffer and length.
        /// </summary>
        tv_FPGAInfoOperDelegate _tv_FPGAInfoOper;
        /// <summary>
        /// 主控UID读取和写入
        /// </summary>
        front_FPGAInfoOperDelegate _front_FPGAInfoOper;
        /// <summary>
        /// The two MCU info delegates and _tv_PowerControl each take a buffer with an explicit
        /// length after the address.
        /// </summary>
        tv_ReadMCUInfoDelegate _tv_ReadMCUInfo;
        front_ReadMCUInfoDelegate _front_ReadMCUInfo;
        tv_PowerControlDelegate _tv_PowerControl;
        #endregion
        /// <summary>
        /// 初始化动态库
        /// </summary>
        public void tv_Initial()
        {
            try
            {
                // Runs first so the library is set up before the timing values are sent through
                // it. If it throws, control jumps to the catch, and both timing calls are skipped.
                _tv_Initial();
                // Sent before any link is opened, so these timing values come from this method and
                // not from any per-call setting.
                tv_Global_PacketDelay(30);
                // Each timing call goes through its own wrapper with its own try/catch. An
                // exception in the packet delay is logged there, and the send wait still runs.
                tv_Global_SendWait(50);
            }
            catch (Exception ex)
            {
                // Only an exception from _tv_Initial itself reaches this log, because the timing
                // wrappers above never let theirs out.
                Plugin.SystemLog(ex.GetType().Name, "初始化动态库", ex.Message);
            }
        }

        /// <summary>
        /// 释放动态库
        /// </summary>
        public void tv_Release()
        {
            try
            {
                // No link is opened or closed around the release call. This differs from most
                // wrappers, so the release does not depend on the link settings.
                _tv_Release();
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "释放动态库", ex.Message);
            }
        }

        /// <summary>
        /// 监控收发的数据
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        public void tv_MonitorOn(IntPtr hwnd, uint msg)
        {
            try
            {
                // The handle and message number are passed through with no link opened. The Off
                // counterpart opens a link before it calls.
                _tv_MonitorOn(hwnd, msg);
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "监控收发的数据", ex.Message);
            }
        }
        /// <summary>
        /// 停止监视收发数据
        /// </summary>
        public void tv_MonitorOff()
        {

            try
            {
                // When the open fails, the stop request is not sent and the method returns
                // quietly. The only trace is the message that tv_OpenDev printed.
                if (tv_OpenDev())
                {
                    _tv_MonitorOff();
                    // Closed only on the branch that opened. A failed open leaves nothing to
                    // close.
                    tv_CloseDev();
                }
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "停止监视收发数据", ex.Message);
            }

        }

        /// <summary>
        /// 监视多数据包命令的执行进度
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        public void tv_MonitorProgressOn(IntPtr hwnd, uint msg)
        {
            try
            {
                // As in tv_MonitorOn, no link is opened here, and the handle and message go
                // straight to the native side.
                _tv_MonitorProgressOn(hwnd, msg);
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "监视多数据包命令的执行进度", ex.Message);
            }
        }

        /// <summary>
        /// 停止监视多数据包命令的执行进度
        /// </summary>
        public void tv_MonitorProgressOff()
        {
            try
            {
                // Same sequence as tv_MonitorOff: the off call is sent only inside a link that
                // opened.
                if (tv_OpenDev())
                {
                    _tv_MonitorProgressOff();
                    tv_CloseDev();
                }
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "停止监视多数据包命令的执行进度", ex.Message);
            }

        }

        /// <summary>
        /// 调整多包发送时候的数据包之间延时
        /// </summary>
        /// <param name="nDelay"></param>
        public void tv_Global_PacketDelay(int nDelay)
        {
            try
            {
                // No link is opened here. tv_Initial calls this with 30 before any link exists,
                // and other callers may call it at any time, since it neither opens nor closes a
                // link.
                _tv_Global_PacketDelay(nDelay);
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "调整多包发送时候的数据包之间延时", ex.Message);
            }
        }

        /// <summary>
        /// 调整单包发送后的等待时间
        /// </summary>
        /// <param name="nDelay"></param>
        public void tv_Global_SendWait(int nDelay)
        {
            try
            {
                // tv_Initial passes 50 here, right after the packet delay of 30. The value goes
                // through unchanged.
                _tv_Global_SendWait(nDelay);
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "发送数据包后的等待时间", ex.Message);
            }
        }

        /// <summary>
        /// 打开设备
        /// </summary>
        /// <returns></returns>
        public bool tv_OpenDev()
        {
            try
            {
                // All five arguments come from the fields, read at the moment of each open. If no
                // setter has been called, the call goes out with type 0, local port 1, remote port
                // 8001, the default address builder and 115200.
                bool b = _tv_OpenDev(_type, _localPort, _remotePort, _Ip, _baudRate);

                // On false, a message is chosen by _type before false is returned. Callers see
                // only the bool and never learn which message was shown.
                if (!b)
                {
                    // Types other than 0 and 1 fail without any user message.
                    if (_type.Equals(0))
                        Plugin.WriteLine(LanguageLib.MultiLanguage.GetNames("other", "openportFailed"));
                    else if (_type.Equals(1))
                        Plugin.WriteLine("网口被占用");
                }
                return b;

            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "打开设备", ex.Message);
                // An exception is reported as false, the same as a refused open, so callers follow
                // their -1 path.
                return false;
            }
        }

        /// <summary>
        /// 关闭设备
        /// </summary>
        public void tv_CloseDev()
        {
            try
            {
                // The close is made without checking whether a link is open. The int wrappers call
                // this only on their success branch, right after the native call.
                _tv_CloseDev();
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "关闭设备", ex.Message);
            }
        }

        /// <summary>
        /// 终止正在执行的多包命令
        /// </summary>
        public void tv_Stop()
        {
            try
            {
                tv_OpenDev();
                _tv_Stop();
                tv_CloseDev();
            }
            catch (Exception ex)
            {
                // Any exception from the open, the stop or the close ends up here as a log entry.
                // The method returns nothing either way.
                Plugin.SystemLog(ex.GetType().Name, "终止正在执行的多包命令", ex.Message);
            }
        }

        /// <summary>
        /// 设置亮度
        /// </summary>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public int tv_SetBrightness(ushort r, ushort g, ushort b)
        {
            try
            {
                // Only assigned on the success branch. The else branch returns before the read,
                // which is what the compiler needs for definite assignment.
                byte result;
                // A trace of the common pattern: if the open succeeds and the device answers 3,
                // the method returns 3. If the open fails, it returns -1. If a call in the body
                // throws, it logs the exception and returns -2.
                if (tv_OpenDev())
                {
                    // No unit address is sent. tv_SetUnitBrightness sends the same three ushort
                    // components to a single address instead.
                    result = _tv_SetBrightness(r, g, b);
                    // Closed right after each call. The next wrapper call opens a new link, so no
                    // session state carries over between calls.
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置屏体亮度", ex.Message);
                return -2;
            }

        }

        /// <summary>
        /// 读取设备出厂参数
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="pParams"></param>
        /// <returns></returns>
        public int tv_ReadParams(ushort addr, byte[] pParams)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // The caller allocates pParams at the size the export expects, and reads the
                    // parameters from it after a non-negative result.
                    result = _tv_ReadParams(addr, pParams);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "读取TV当前的参数", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// 写入出厂参数
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="pParams"></param>
        /// <returns></returns>
        public int tv_WriteFactoryParams(ushort addr, byte[] pParams)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // Same address and array shape as tv_ReadParams above. Here pParams carries
                    // the parameters to be written.
                    result = _tv_WriteFactoryParams(addr, pParams);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "写入出厂参数", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// 恢复出厂设置
        /// </summary>
        /// <param name="addr"></param>
        /// <returns></returns>
        public int tv_FactoryReset(ushort addr)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // Only the address is sent, and the device byte returned is the sole feedback.
                    result = _tv_FactoryReset(addr);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "恢复出厂设置", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// 写入FPGA程序
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="section"></param>
        /// <param name="szfile"></param>
        /// <returns></returns>
        public int tv_WriteFPGA(ushort addr, byte section, StringBuilder szfile)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // szfile carries the file path as a StringBuilder. section selects the storage
                    // area, using the codes listed above tv_SetFPGASection.
                    result = _tv_WriteFPGA(addr, section, szfile);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "写入FPGA程序", ex.Message);
                return -2;
            }
        }
        // nSection段存储区域设定:0－左FPGA；1－右FPGA；2－左FPGA CPLD程序；3－4个分段区域（只有640x480的单元箱体才用到）；4－左FPGA外部固定程序区域；5－右FPGA外部固定程序区域
        public int tv_SetFPGASection(ushort addr, byte section)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // section goes out as one byte. No check here keeps it within the codes listed
                    // in the comment above.
                    result = _tv_SetFPGASection(addr, section);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "切换FPGA区域", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// 写校正数据到某个箱体的箱体
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="rows"></param>
        /// <param name="cols"></param>
        /// <param name="szfile"></param>
        /// <returns></returns>
        public int tv_WriteCorrectionData(ushort addr, byte rows, byte cols, StringBuilder szfile)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // rows and cols are bytes, so each is limited to 0 to 255 before the call. A
                    // larger count cannot be passed from C# through this wrapper.
                    result = _tv_WriteCorrectionData(addr, rows, cols, szfile);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "写校正数据到某个箱体的箱体", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// 读取箱体校正数据保存到文件
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="rows"></param>
        /// <param name="cols"></param>
        /// <param name="szfile"></param>
        /// <returns></returns>
        public int tv_ReadCorrectionData(ushort addr, byte rows, byte cols, StringBuilder szfile)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // Takes the same four arguments as the write wrapper, but here szfile names
                    // the file the data is saved to.
                    result = _tv_ReadCorrectionData(addr, rows, cols, szfile);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "读取箱体校正数据保存到文件", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// 触发箱体读取灯板的校正数据
        /// </summary>
        /// <param name="addr"></param>
        /// <returns></returns>
        public int tv_SetReadFromBoard(ushort addr)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // Sends just the address, the same shape as tv_SetSavetoBoard below.
                    result = _tv_SetReadFromBoard(addr);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "触发箱体读取灯板的校正数据", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// 触发箱体把校正数据写入灯板
        /// </summary>
        /// <param name="addr"></param>
        /// <returns></returns>
        public int tv_SetSavetoBoard(ushort addr)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // Only the address goes out. The device byte is returned as the trigger's
                    // result.
                    result = _tv_SetSavetoBoard(addr);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "触发箱体把校正数据写入灯板", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// 设置箱体的坐标
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="scale"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int tv_SetPosition(ushort addr, bool scale, ushort x, ushort y)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // scale is a bool here, while tv_SetLeftTop takes its scale as a byte. x and y
                    // are ushort, so each ranges over 0 to 65535.
                    result = _tv_SetPosition(addr, scale, x, y);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置箱体的坐标", ex.Message);
                return -2;
            }

        }

        /// <summary>
        /// 设置显示屏的工作模式
        /// </summary>
        public int tv_SetWorkMode(ushort addr, byte displayMode, byte correction,
            byte scale, byte noSingnal, byte three_d, byte correction3D)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // Seven values go out in the delegate's order: address, display mode,
                    // correction, scale, no-signal, 3D and 3D correction. Swapping two byte
                    // arguments would still compile, so the order has to be kept by hand.
                    result = _tv_SetWorkMode(addr, displayMode, correction, scale, noSingnal, three_d, correction3D);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示屏当前的工作模式", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// 设置箱体的电流-不在使用
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public int tv_SetCurrent(ushort addr, byte r, byte g, byte b)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // Three byte levels, each 0 to 255, unlike the ushort components of the
                    // brightness wrappers.
                    result = _tv_SetCurrent(addr, r, g, b);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置箱体电流", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// 写入GAMMA数据
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="color"></param>
        /// <param name="fGAMMA"></param>
        /// <returns></returns>
        public int tv_WriteGAMMA(ushort addr, byte color, float fGAMMA)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // fGAMMA goes out as a single float. tv_WriteGAMMAEx sends a byte array with a
                    // length instead.
                    result = _tv_WriteGAMMA(addr, color, fGAMMA);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;

            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "写入GAMMA数据", ex.Message);
                return -2;
            }

        }

        /// <summary>
        /// len is sent separately from fGAMMA. It should not be larger than the array, since the
        /// native side reads len bytes from it.
        /// </summary>
        public int tv_WriteGAMMAEx(ushort addr, byte color, byte[] fGAMMA, int len)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // The array and len go through unchanged. This wrapper never compares len with
                    // fGAMMA.Length.
                    result = _tv_WriteGAMMAEx(addr, color, fGAMMA, len);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "写入GAMMA数据", ex.Message);
                return -2;
            }

        }

        /// <summary>
        /// packet and szfile are sent as given. The data read back goes to the file named by
        /// szfile, not to a return value.
        /// </summary>
        public int tv_ReadGAMMA(ushort addr, byte color, int packet, StringBuilder szfile)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // Only the device byte is returned. The caller reads the GAMMA data from the
                    // file afterwards.
                    result = _tv_ReadGAMMA(addr, color, packet, szfile);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "读取GAMMA数据", ex.Message);
                return -2;
            }

        }

        public int tv_WriteMAP(ushort addr, StringBuilder szfile)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // Sends the MAP file path in a StringBuilder together with the address, and no
                    // packet number, unlike tv_ReadMAP.
                    result = _tv_WriteMAP(addr, szfile);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "写入MAP数据", ex.Message);
                return -2;
            }

        }

        /// <summary>
        /// Same pattern as tv_ReadGAMMA: the result is written to szfile, and packet picks what is
        /// read.
        /// </summary>
        public int tv_ReadMAP(ushort addr, int packet, StringBuilder szfile)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // packet is an int, so any value, including one above 255, reaches the export
                    // unchanged.
                    result = _tv_ReadMAP(addr, packet, szfile);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        /// <summary>
        /// pSerial is sent without a length. Its size must fit what the export expects for one
        /// board.
        /// </summary>
        public int tv_WriteSerialNumber(ushort addr, byte boardID, byte[] pSerial)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // boardID is a byte, so boards 0 to 255 can be addressed under one unit
                    // address.
                    result = _tv_WriteSerialNumber(addr, boardID, pSerial);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        /// <summary>
        /// The serial number is written into pSerial, which must be large enough before the call.
        /// </summary>
        public int tv_ReadSerialNumber(ushort addr, byte boardID, byte[] pSerial)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // Same board ID and array as the write above. Here the export writes the
                    // number into the caller's array.
                    result = _tv_ReadSerialNumber(addr, boardID, pSerial);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        /// <summary>
        /// All nine sizing values are sent together. rows, cols and the board counts are bytes (0
        /// to 255) and the scale sizes are ushort.
        /// </summary>
        public int tv_SetFPGAScaleValue(ushort addr, byte rows, byte cols, ushort scaleRows, ushort scaleCols, byte nBoardRows, byte nBoardCols, byte noScaleRow, byte noScaleCol)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // Argument order matters: rows and cols first, then the two ushort scale
                    // sizes, then the board rows and cols, then the two no-scale values.
                    result = _tv_SetFPGAScaleValue(addr, rows, cols, scaleRows, scaleCols, nBoardRows, nBoardCols, noScaleRow, noScaleCol);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        public int tv_SetLeftTop(ushort addr, byte scale, ushort x, ushort y)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // scale is a byte here, not the bool that tv_SetPosition takes.
                    result = _tv_SetLeftTop(addr, scale, x, y);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        public int tv_SetRightBottom(ushort addr, ushort x, ushort y, byte searchX, byte searchY)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // x and y are ushort, while searchX and searchY are bytes, so the search
                    // values are limited to 0 to 255.
                    result = _tv_SetRightBottom(addr, x, y, searchX, searchY);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        public int tv_SetRightBottomScale(ushort addr, ushort x, ushort y, ushort fpga_x1, ushort fpga_y1, ushort size_x2, ushort size_y2)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // Six values follow the address, and all of them are ushort, so each ranges
                    // over 0 to 65535.
                    result = _tv_SetRightBottomScale(addr, x, y, fpga_x1, fpga_y1, size_x2, size_y2);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        public int tv_SetUnitSize(ushort addr, byte nUnitRows, byte nUnitCols, byte nBoardRows, byte nBoardCols)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // The unit and board row and column counts are bytes, 0 to 255 each, and go
                    // out in that order.
                    result = _tv_SetUnitSize(addr, nUnitRows, nUnitCols, nBoardRows, nBoardCols);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        /// <summary>
        /// 箱体亮度设置
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public int tv_SetUnitBrightness(ushort addr, ushort r, ushort g, ushort b)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // The same three ushort components as tv_SetBrightness, with a unit address in
                    // front.
                    result = _tv_SetUnitBrightness(addr, r, g, b);
                    tv_CloseDev();
                }
                else
                    return -1;
                return result;

            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "箱体亮度设置", ex.Message);
                return -2;
            }

        }

        public int tv_SetUnitBaseColor(ushort addr, bool bCorrectionOn, byte nBrightnessPercent, byte nColorID, byte nPattern)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // The bool comes first after the address, then the brightness percent, color
                    // ID and pattern bytes. Nothing here clamps the percent to 100.
                    result = _tv_SetUnitBaseColor(addr, bCorrectionOn, nBrightnessPercent, nColorID, nPattern);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        public int tv_SetUnitEcho(ushort addr)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // Only the address goes out. The device byte is the whole reply this wrapper
                    // passes on.
                    result = _tv_SetUnitEcho(addr);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        /// <summary>
        /// Fills the caller's fValue and pData. Both must be allocated at the size the export
        /// expects before the call.
        /// </summary>
        public int tv_ReadTemperAndVersion(ushort addr, float[] fValue, byte[] pData)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // fValue and pData are the caller's arrays. They are sent with no length and
                    // passed on as given.
                    result = _tv_ReadTemperAndVersion(addr, fValue, pData);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        /// <summary>
        /// With more than one port in nport, the same origin is sent through each port in turn and
        /// the last port's result is returned. Earlier results are overwritten.
        /// </summary>
        public int front_SetOrigin(ushort addr, ushort x, ushort y)
        {
            try
            {
                // Starts at 1 so the variable is assigned on every path. The loop and the else
                // branch both replace it.
                byte result = 1;
                // The link is opened once for all ports, so selecting each port inside it needs no
                // separate open and close per port.
                if (tv_OpenDev())
                {
                    // nport must have been set with NporList first. A null list throws, and that
                    // is reported as -2.
                    if (nport.Count > 1)
                    {
                        // A trace with nport holding boxed 2 and 5: port 2 is selected, the origin
                        // is sent, and 100 ms pass. Then port 5 is selected, the origin sent, and
                        // another 100 ms pass. The method returns port 5's answer after about 200
                        // ms of sleeping.
                        for (int i = 0; i < nport.Count; i++)
                        {
                            // Each element is unboxed as int, so the list must hold boxed ints;
                            // any other type throws an InvalidCastException, reported as -2.
                            // The port is selected directly on this method's link, which is
                            // already open.
                            _tv_Global_SelectPort((int)nport[i]);
                            // Every port gets the same address and coordinates. result keeps only
                            // the latest answer, so an earlier port's answer is lost as soon as
                            // the next port answers.
                            result = _front_SetOrigin(addr, x, y);
                            // A 100 ms pause after each port before the next port is selected.
                            System.Threading.Thread.Sleep(100);
                        }
                    }
                    else
                        result = _front_SetOrigin(addr, x, y);
                    // One close for the single open above, whichever branch ran.
                    tv_CloseDev();
                }
                else
                    return -1;

                // Reached after the single close. It holds the last port's answer, or the single
                // answer when nport had zero or one element, in which case no port was selected.
                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        /// <summary>
        /// 设置信号的
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="is2D"></param>
        /// <param name="input1"></param>
        /// <param name="input2"></param>
        /// <returns></returns>
        public int front_Set2D3D(ushort addr, bool is2D, byte input1, byte input2)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // is2D goes out as a bool, and the two input bytes follow in order.
                    result = _front_Set2D3D(addr, is2D, input1, input2);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        /// <summary>
        /// pType goes to the native side without a length.
        /// </summary>
        public int front_SetDeviceEnable(ushort addr, bool bEnable, byte[] pType)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // bEnable and the pType array go out together. The wrapper does not inspect
                    // pType.
                    result = _front_SetDeviceEnable(addr, bEnable, pType);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        /// <summary>
        /// ip and mask are packed as uint values, and the byte order is whatever the native side
        /// expects.
        /// </summary>
        public int front_SetIP(ushort addr, uint ip, uint mask)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // ip and mask go out exactly as passed. This wrapper does no conversion from
                    // dotted text.
                    result = _front_SetIP(addr, ip, mask);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        /// <summary>
        /// d1 to d6 are the six bytes of the address, sent in this order.
        /// </summary>
        public int front_SetMACaddr(ushort addr, byte d1, byte d2, byte d3, byte d4, byte d5, byte d6)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // All six bytes follow the address in one call, so the whole address is set
                    // with one device answer.
                    result = _front_SetMACaddr(addr, d1, d2, d3, d4, d5, d6);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// 升级主控板上的FPGA程序
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="section">
        /// nSection:存储区域设定:0－左FPGA；1－右FPGA；2－左FPGA CPLD程序；3－4个分段区域（只有640x480的单元箱体才用到）；4－左FPGA外部固定程序区域；5－右FPGA外部固定程序区域
        /// </param>
        /// <param name="szfile"></param>
        /// <returns></returns>
        public int front_WriteFPGA(ushort addr, byte section, StringBuilder szfile)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // Same shape as tv_WriteFPGA but bound to the front_ export. section follows
                    // the codes in the parameter note above.
                    result = _front_WriteFPGA(addr, section, szfile);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        /// <summary>
        /// clr picks the table, and pData is sent without a length.
        /// </summary>
        public int front_WriteSceneTable(ushort addr, byte clr, byte[] pData)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // pData is the caller's buffer, and clr is passed as one byte.
                    result = _front_WriteSceneTable(addr, clr, pData);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// The table for clr is written into pData, which must be large enough before the call.
        /// </summary>
        public int front_ReadSceneTable(ushort addr, byte clr, byte[] pData)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // Same arguments as the scene table write. Here the export fills pData for the
                    // given clr.
                    result = _front_ReadSceneTable(addr, clr, pData);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// waitTime is passed to the native call. It is not used anywhere in this wrapper.
        /// </summary>
        public int tv_SetFormatFLASH(ushort addr, int waitTime)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    result = _tv_SetFormatFLASH(addr, waitTime);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// The time values are written into val, which the caller allocates.
        /// </summary>
        public int tv_ReadTotalTime(ushort addr, byte boardID, uint[] val)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // boardID is one byte, as in the serial number wrappers, and val is handed
                    // over as the caller's uint array.
                    result = _tv_ReadTotalTime(addr, boardID, val);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        public int tv_SetTotalTimeEn(ushort addr, bool bEnable)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // bEnable goes through as a bool with the address. The device byte is the only
                    // result.
                    result = _tv_SetTotalTimeEn(addr, bEnable);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// The wrapper name starts with a lower-case g, while the field and export are
        /// front_GetVersion. Callers must use this spelling.
        /// </summary>
        public int front_getVersion(ushort addr, ushort[] data)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // data is a ushort array, unlike the byte arrays used by the other front_
                    // reads.
                    result = _front_GetVersion(addr, data);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        public int front_GetParams(ushort addr, byte[] data)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // data receives the parameters. front_SetFactoryParams below sends the same
                    // kind of array in the other direction.
                    result = _front_GetParams(addr, data);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        public int front_SetFactoryParams(ushort addr, byte[] data)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // The caller's data array is sent with no length, so its size has to match
                    // what the export reads.
                    result = _front_SetFactoryParams(addr, data);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        public int front_RestFactroyParams(ushort addr)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    result = _front_RestFactroyParams(addr);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        public int front_3Dpolarity(ushort addr, byte value)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // A single byte value goes with the address. front_TestLines,
                    // front_SetScanMode, front_SetRunTestLine and front_SetOutputONOFF share this
                    // exact (ushort, byte) shape.
                    result = _front_3Dpolarity(addr, value);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        public int front_TestLines(ushort addr, byte value)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // Same shape as front_3Dpolarity, bound to a different export.
                    result = _front_TestLines(addr, value);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        /// <summary>
        /// 设置箱体的色板校正系数
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="nBoardID"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public int tv_SetUnitBoardColor(ushort addr, byte nBoardID, byte[] data)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // data carries the board values for nBoardID and is sent without a length.
                    result = _tv_SetUnitBoardColor(addr, nBoardID, data);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        public int front_SetScanMode(ushort addr, byte value)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // One byte value with the address, in the shared (ushort, byte) form.
                    result = _front_SetScanMode(addr, value);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        public int front_Set3DSync(ushort addr, byte value, byte signal)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // value and signal are separate bytes, sent in that order.
                    result = _front_Set3DSync(addr, value, signal);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        /// <summary>
        /// The inner try handles every exception from the open, the call and the close, so the
        /// outer catch has nothing left to catch from this body. The caller's result array is
        /// passed straight to the native function.
        /// </summary>
        public int front_SetLVDSOutput(ushort addr, byte value, byte[] result)
        {
            try
            {
                try
                {
                    byte ret;
                    if (tv_OpenDev())
                    {
                        // The parameter named result is the caller's byte array, so the device
                        // byte is held in ret instead. The array goes to the export unchanged.
                        ret = _front_SetLVDSOutput(addr, value, result);
                        tv_CloseDev();
                    }
                    else
                        return -1;


                    return ret;
                }
                catch (Exception ex)
                {
                    Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                    return -2;
                }


            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        /// <summary>
        /// width, height and frame are arrays so the native side can write values back. Each must
        /// have at least one element before the call.
        /// </summary>
        public int front_GetResolution(ushort addr, ushort[] width, ushort[] height, byte[] frame)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // frame is a byte array while width and height are ushort arrays, so frame
                    // values are limited to 0 to 255.
                    result = _front_GetResolution(addr, width, height, frame);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        public int front_SetRunTestLine(ushort addr, byte value)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // Same (ushort, byte) shape as the other single-value front_ setters.
                    result = _front_SetRunTestLine(addr, value);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        public int front_SetOutputONOFF(ushort addr, byte value)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // value goes out as one byte. The wrapper adds nothing of its own beyond the
                    // open and close.
                    result = _front_SetOutputONOFF(addr, value);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        public int front_SetUpdateMCUStart(ushort addr)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // Only the address is sent. After it, the wrapper does nothing but close the
                    // link.
                    result = _front_SetUpdateMCUStart(addr);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        /// <summary>
        /// path is wrapped in a new StringBuilder on each call. Anything the native side writes
        /// into that buffer is never seen by the caller.
        /// </summary>
        public int tools_FPGAFile(int mode, string path, byte[] pFPGAID, byte[] pData)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // The new StringBuilder copies the text of path. A null path gives an empty
                    // builder rather than an exception.
                    result = _tools_FPGAFile(mode, new StringBuilder(path), pFPGAID, pData);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }

        }

        public int tv_SetSPIMode(ushort addr, byte value)
        {

            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // The tv_ and front_ SPI mode wrappers are identical apart from the delegate
                    // each one calls.
                    result = _tv_SetSPIMode(addr, value);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        public int front_SetSPIMode(ushort addr, byte value)
        {

            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // Reaches the front_SetSPIMode export bound in the constructor, with the same
                    // arguments as tv_SetSPIMode.
                    result = _front_SetSPIMode(addr, value);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        public int tv_WriteCorrectionData2(ushort addr, byte rows, byte cols, StringBuilder szfile)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // The same four arguments as tv_WriteCorrectionData, sent to the second
                    // correction-data export.
                    result = _tv_WriteCorrectionData2(addr, rows, cols, szfile);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// This name has no tv_ prefix, matching both the export and the field.
        /// </summary>
        public int ReadCorrectionData2(ushort addr, byte rows, byte cols, StringBuilder szfile)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // The same arguments again, sent to the export bound under
                    // ReadCorrectionData2.
                    result = _ReadCorrectionData2(addr, rows, cols, szfile);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        public int front_SetControlSignalDelay(ushort addr, ushort value)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // value is a ushort, 0 to 65535, unlike the byte values that most front_
                    // setters take.
                    result = _front_SetControlSignalDelay(addr, value);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        public int front_SetDataSignalDelay(ushort addr, ushort value)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // Same ushort value shape as front_SetControlSignalDelay.
                    result = _front_SetDataSignalDelay(addr, value);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// The native result is a byte and widens to int here, so it still falls in 0 to 255.
        /// </summary>
        public int front_SetSPITestLine(ushort addr, ushort value)
        {
            try
            {
                // Held as int here rather than byte. The values returned are the same as in the
                // wrappers that hold a byte.
                int result;
                if (tv_OpenDev())
                {
                    result = _front_SetSPITestLine(addr, value);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// No address is sent. The call goes to whatever the open link reaches.
        /// </summary>
        public int tv_FPGATest(StringBuilder szFile)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // The file path is the only argument, and the device byte is the result.
                    result = _tv_FPGATest(szFile);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        public int tv_FPGATestRead(StringBuilder szFile)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // Same single path argument as tv_FPGATest, sent to the read export.
                    result = _tv_FPGATestRead(szFile);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// rows and cols are int here, unlike the byte-sized correction-data wrappers.
        /// </summary>
        public int tv_WriteADfromFile(StringBuilder szFile, int rows, int cols)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // rows and cols are int, so values above 255 reach the export unchanged.
                    result = _tv_WriteADfromFile(szFile, rows, cols);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// Always passes 0 as the last native argument, so callers cannot choose any other value.
        /// </summary>
        public int tv_ReadADtoFile(StringBuilder szFile, int rows, int cols)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    result = _tv_ReadADtoFile(szFile, rows, cols, 0);
                    tv_CloseDev();
                }
                else
                    return -1;


                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// 前摄多网口通讯的时候，选择不同的网口通讯
        /// </summary>
        /// <param name="port"></param>
        public void tv_Global_SelectPort(int port)
        {
            // There is no try/catch here. An exception from the select call goes to the caller,
            // although tv_OpenDev still catches exceptions from its own open.
            if (tv_OpenDev())
            {
                // front_SetOrigin does not use this method. It calls the delegate inside its own
                // open link instead.
                _tv_Global_SelectPort(port);
                tv_CloseDev();
            }
        }
        /// <summary>
        /// Like tv_Global_SelectPort, this has no exception handling and does nothing if the link
        /// fails to open.
        /// </summary>
        public void tv_Global_ReadZeroAddrRespond(bool value)
        {
            if (tv_OpenDev())
            {
                // value goes through as a bool. There is no result to return.
                _tv_Global_ReadZeroAddrRespond(value);
                tv_CloseDev();
            }
        }

        public int TEST_FLASH(int id)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // id is an int, passed straight through.
                    result = _TEST_FLASH(id);
                    tv_CloseDev();
                }
                else
                    return -1;
                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// 4个电源电压值读取
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int TEST_ReadVoltage(byte[] value)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // value is the caller's array, handed to the export with no length.
                    result = _TEST_ReadVoltage(value);
                    tv_CloseDev();
                }
                else
                    return -1;

                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        public int TEST_ReadFPGAStatus()
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // The call takes no arguments, and the device byte it returns is what this
                    // wrapper returns.
                    result = _TEST_ReadFPGAStatus();
                    tv_CloseDev();
                }
                else
                    return -1;
                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// op picks the operation, and value carries data in or out as the native side decides.
        /// </summary>
        public int TEST_FLASHmode(int op, byte[] value)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // op is an int and value is the caller's array. Both go through as given.
                    result = _TEST_FLASHmode(op, value);
                    tv_CloseDev();
                }
                else
                    return -1;
                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        public int TEST_SetLightFreq(byte value)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // value is a single byte, 0 to 255.
                    result = _TEST_SetLightFreq(value);
                    tv_CloseDev();
                }
                else
                    return -1;
                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        public int TEST_LoadInnerCorrectionData()
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // The call takes no arguments, and only the device byte comes back.
                    result = _TEST_LoadInnerCorrectionData();
                    tv_CloseDev();
                }
                else
                    return -1;
                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        public int TEST_CommPort(byte mode)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    // mode is a single byte, passed through unchanged.
                    result = _TEST_CommPort(mode);
                    tv_CloseDev();
                }
                else
                    return -1;
                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// This parameter hides the nport field inside the method. Here it is a single byte port
        /// number, not the port list.
        /// </summary>
        public int HDMI_InputSelect(byte nport)
        {
            try
            {
                byte result;
                if (tv_OpenDev())
                {
                    result = _HDMI_InputSelect(nport);
                    tv_CloseDev();
                }
                else
                    return -1;
                return result;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "aaaaaaaaa", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// From here on, the wrappers call the native function directly. They do not open or close
        /// the link and they have no try/catch, so the caller has to manage the link, and any
        /// exception goes back to the caller instead of becoming -2. The result is always the
        /// device byte.
        /// </summary>
        public int tv_ReadUnitBoardColor(ushort addr, byte[] pParams)
        {
            // The 0 is overwritten on the next line, so a 0 return always comes from the device.
            byte result = 0;
            result = _tv_ReadUnitBoardColor(addr, pParams);
            return result;
        }

        public int tv_SetUnitRestorePoint(ushort addr, byte val)
        {
            byte result = 0;
            // tv_OpenDev and tv_CloseDev are public, so a caller can open the link, make several
            // of these calls in a row, and then close it once.
            result = _tv_SetUnitRestorePoint(addr, val);
            return result;
        }

        public int tv_SetUnitUseRestorePoint(ushort addr, byte val)
        {
            byte result = 0;
            // Same shape as tv_SetUnitRestorePoint above, with val as one byte.
            result = _tv_SetUnitUseRestorePoint(addr, val);
            return result;
        }

        public int tv_SetUnitBlackBurstTime(ushort addr, UInt16 val)
        {
            byte result = 0;
            // UInt16 is the same type as ushort, so val matches the delegate's ushort parameter
            // exactly.
            result = _tv_SetUnitBlackBurstTime(addr, val);
            return result;
        }

        public int tv_SetUnitLineBlankingTime(ushort addr, UInt16 val)
        {
            byte result = 0;
            // Same ushort value shape as the black burst time call above.
            result = _tv_SetUnitLineBlankingTime(addr, val);
            return result;
        }

        /// <summary>
        /// len goes with data and should not be larger than data.Length, since the native side
        /// reads or writes that many bytes starting at pos.
        /// </summary>
        public int tv_FPGAInfoOper(ushort addr, byte mode, byte pos, byte[] data, int len)
        {
            byte result = 0;
            // mode and pos are single bytes. data and len go through untouched.
            result = _tv_FPGAInfoOper(addr, mode, pos, data, len);
            return result;
        }

        /// <summary>
        /// The summary on the field says this reads and writes the controller UID. mode picks
        /// between read and write.
        /// </summary>
        public int front_FPGAInfoOper(ushort addr, byte mode, byte pos, byte[] data, int len)
        {
            byte result = 0;
            // Same five arguments as tv_FPGAInfoOper, sent to the front_ export.
            result = _front_FPGAInfoOper(addr, mode, pos, data, len);
            return result;
        }

        public int tv_ReadMCUInfo(ushort addr, byte[] data, int len)
        {
            byte result = 0;
            // data and len go through as given, and the caller reads from data after the call.
            result = _tv_ReadMCUInfo(addr, data, len);
            return result;
        }

        public int front_ReadMCUInfo(ushort addr, byte[] data, int len)
        {
            byte result = 0;
            // Same buffer and length shape as tv_ReadMCUInfo, sent to the front_ export.
            result = _front_ReadMCUInfo(addr, data, len);
            return result;
        }

        /// <summary>
        /// data and len are passed through unchanged. The link has to be open already.
        /// </summary>
        public int tv_PowerControl(ushort addr, byte[] data, int len)
        {
            byte result = 0;
            result = _tv_PowerControl(addr, data, len);
            return result;
        }

        #region
        /// <summary>
        /// The native signatures. Parameter order, sizes and the byte or bool return types must
        /// match the exports exactly, since the delegates are bound by name with no further check.
        /// </summary>
        delegate void tv_InitialDelegate();
        /// <summary>
        /// The void delegates here and below have no device result, so their wrappers return void.
        /// </summary>
        delegate void tv_ReleaseDelegate();
        delegate void tv_MonitorOnDelegate(IntPtr hwnd, uint msg);
        delegate void tv_MonitorOffDelegate();
        delegate void tv_MonitorProgressOnDelegate(IntPtr hwnd, uint msg);
        delegate void tv_MonitorProgressOffDelegate();
        /// <summary>
        /// The two timing delegates take an int delay each. tv_Initial sends 30 and 50 through
        /// them.
        /// </summary>
        delegate void tv_Global_PacketDelayDelegate(int nDelay);
        delegate void tv_Global_SendWaitDelegate(int nDelay);
        /// <summary>
        /// Returns bool, so every open failure, whatever its cause, comes back as plain false.
        /// </summary>
        delegate bool tv_OpenDevDelegate(int nType, int nLocalport, int nRemotePort, StringBuilder szIP, int baudRate);
        delegate void tv_CloseDevDelegate();
        delegate void tv_StopDelegate();
        /// <summary>
        /// From here on, most delegates return a byte, which their wrappers widen to int before
        /// returning.
        /// </summary>
        delegate byte tv_SetBrightnessDelegate(ushort r, ushort g, ushort b);
        delegate byte tv_ReadParamsDelegate(ushort addr, byte[] pParams);
        delegate byte tv_WriteFactoryParamsDelegate(ushort addr, byte[] pParams);
        delegate byte tv_FactoryResetDelegate(ushort addr);
        delegate byte tv_WriteFPGADelegate(ushort addr, byte section, StringBuilder szfile);
        delegate byte tv_SetFPGASectionDelegate(ushort addr, byte section);
        delegate byte tv_WriteCorrectionDataDelegate(ushort addr, byte rows, byte cols, StringBuilder szfile);
        delegate byte tv_ReadCorrectionDataDelegate(ushort addr, byte rows, byte cols, StringBuilder szfile);
        delegate byte tv_SetReadFromBoardDelegate(ushort addr);
        delegate byte tv_SetSavetoBoardDelegate(ushort addr);
        delegate byte tv_SetPositionDelegate(ushort addr, bool scale, ushort x, ushort y);
        delegate byte tv_SetWorkModeDelegate(ushort addr, byte displayMode, byte correction, byte scale, byte noSingnal, byte three_d, byte correction3D);
        delegate byte tv_SetCurrentDelegate(ushort addr, byte r, byte g, byte b);
        delegate byte tv_WriteGAMMADelegate(ushort addr, byte color, float fGAMMA);
        delegate byte tv_WriteGAMMAExDelegate(ushort addr, byte color, byte[] fGAMMA, int len);
        delegate byte tv_ReadGAMMADelegate(ushort addr, byte color, int packet, StringBuilder szfile);
        delegate byte tv_WriteMAPDelegate(ushort addr, StringBuilder szfile);
        delegate byte tv_ReadMAPDelegate(ushort addr, int packet, StringBuilder szfile);
        delegate byte tv_WriteSerialNumberDelegate(ushort addr, byte boardID, byte[] pSerial);
        delegate byte tv_ReadSerialNumberDelegate(ushort addr, byte boardID, byte[] pSerial);
        delegate byte tv_SetFPGAScaleValueDelegate(ushort addr, byte rows, byte cols, ushort scaleRows, ushort scaleCols, byte nBoardRows, byte nBoardCols, byte noScaleRow, byte noScaleCol);
        delegate byte tv_SetLeftTopDelegate(ushort addr, byte scale, ushort x, ushort y);
        delegate byte tv_SetRightBottomDelegate(ushort addr, ushort x, ushort y, byte searchX, byte searchY);
        delegate byte tv_SetRightBottomScaleDelegate(ushort addr, ushort x, ushort y, ushort fpga_x1, ushort fpga_y1, ushort size_x2, ushort size_y2);
        delegate byte tv_SetUnitSizeDelegate(ushort addr, byte nUnitRows, byte nUnitCols, byte nBoardRows, byte nBoardCols);
        delegate byte tv_SetUnitBrightnessDelegate(ushort addr, ushort r, ushort g, ushort b);
        delegate byte tv_SetUnitBaseColorDelegate(ushort addr, bool bCorrectionOn, byte nBrightnessPercent, byte nColorID, byte nPattern);
        delegate byte tv_SetUnitEchoDelegate(ushort addr);
        delegate byte tv_ReadTemperAndVersionDelegate(ushort addr, float[] fValue, byte[] pData);
        /// <summary>
        /// The front_ delegates follow the same convention as the tv_ ones, with the ushort address
        /// first.
        /// </summary>
        delegate byte front_SetOriginDelegate(ushort addr, ushort x, ushort y);
        delegate byte front_Set2D3DDelegate(ushort addr, bool is2D, byte input1, byte input2);
        delegate byte front_SetDeviceEnableDelegate(ushort addr, bool bEnable, byte[] pType);
        delegate byte front_SetIPDelegate(ushort addr, uint ip, uint mask);
        delegate byte front_SetMACaddrDelegate(ushort addr, byte d1, byte d2, byte d3, byte d4, byte d5, byte d6);
        delegate byte front_WriteFPGADelegate(ushort addr, byte section, StringBuilder szfile);
        delegate byte front_WriteSceneTableDelegate(ushort addr, byte clr, byte[] pData);
        delegate byte front_ReadSceneTableDelegate(ushort addr, byte clr, byte[] pData);
        delegate byte tv_SetFormatFLASHDelegate(ushort addr, int waitTime);
        delegate byte tv_ReadTotalTimeDelegate(ushort addr, byte boardID, uint[] val);
        delegate byte tv_SetTotalTimeEnDelegate(ushort addr, bool bEnable);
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
        delegate byte front_GetResolutionDelegate(ushort addr, ushort[] width, ushort[] height, byte[] frame);
        delegate byte front_SetRunTestLineDelegate(ushort addr, byte value);
        delegate byte front_SetOutputONOFFDelegate(ushort addr, byte value);
        delegate byte front_SetUpdateMCUStartDelegate(ushort addr);
        /// <summary>
        /// The second parameter is a StringBuilder, which tools_FPGAFile builds from a string on
        /// each call.
        /// </summary>
        delegate byte tools_FPGAFileDelegate(int mode, StringBuilder path, byte[] fpgaId, byte[] pData);
        delegate byte tv_SetSPIModeDelegate(ushort addr, byte value);
        delegate byte front_SetSPIModeDelegate(ushort addr, byte value);
        delegate byte tv_WriteCorrectionData2Delegate(ushort addr, byte rows, byte cols, StringBuilder szfile);
        delegate byte ReadCorrectionData2Delegate(ushort addr, byte rows, byte cols, StringBuilder szfile);
        delegate byte front_SetControlSignalDelayDelegate(ushort addr, ushort value);
        delegate byte front_SetDataSignalDelayDelegate(ushort addr, ushort value);
        delegate byte front_SetSPITestLineDelegate(ushort addr, ushort value);
        /// <summary>
        /// These two take only a file path builder, with no address.
        /// </summary>
        delegate byte tv_FPGATestDelegate(StringBuilder szFile);
        delegate byte tv_FPGATestReadDelegate(StringBuilder szFile);
        delegate byte tv_WriteADfromFileDelegate(StringBuilder szFile, int rows, int cols);
        delegate byte tv_ReadADtoFileDelegate(StringBuilder szFile, int rows, int cols, int offset);
        /// <summary>
        /// Both global delegates return void, so their wrappers have no result to pass on.
        /// </summary>
        delegate void tv_Global_SelectPortDelegate(int nPort);
        delegate void tv_Global_ReadZeroAddrRespondDelegate(bool value);
        delegate byte TEST_FLASHDelegate(int id);
        delegate byte TEST_ReadVoltageDelegate(byte[] value);
        /// <summary>
        /// Two delegates in this group take no arguments at all.
        /// </summary>
        delegate byte TEST_ReadFPGAStatusDelegate();
        delegate byte TEST_FLASHmodeDelegate(int op, byte[] value);
        delegate byte TEST_SetLightFreqDelegate(byte value);
        delegate byte TEST_LoadInnerCorrectionDataDelegate();
        delegate byte TEST_CommPortDelegate(byte mode);
        delegate byte HDMI_InputSelectDelegate(byte nPort);
        /// <summary>
        /// The delegates for the wrappers that leave the link to the caller start here and run to
        /// the end of the region.
        /// </summary>
        delegate byte tv_ReadUnitBoardColorDelegate(ushort addr, byte[] pParams);
        delegate byte tv_SetUnitRestorePointDelegate(ushort addr, byte val);
        delegate byte tv_SetUnitUseRestorePointDelegate(ushort addr, byte val);
        delegate byte tv_SetUnitBlackBurstTimeDelegate(ushort addr, ushort val);
        delegate byte tv_SetUnitLineBlankingTimeDelegate(ushort addr, ushort val);
        /// <summary>
        /// len is an int, while mode and pos are bytes. The order is address, mode, pos, data, len.
        /// </summary>
        delegate byte tv_FPGAInfoOperDelegate(ushort addr, byte mode, byte pos, byte[] data, int len);
        delegate byte front_FPGAInfoOperDelegate(ushort addr, byte mode, byte pos, byte[] data, int len);
        delegate byte tv_ReadMCUInfoDelegate(ushort addr, byte[] data, int len);
        delegate byte front_ReadMCUInfoDelegate(ushort addr, byte[] data, int len);
        delegate byte tv_PowerControlDelegate(ushort addr, byte[] data, int len);
        #endregion
    }
}

/*
 * Declares one managed delegate type per export of the D202 native library, plus a public field of
 * each type. Callers invoke native functions through these fields once the base class, given
 * libPath, has assigned them. Most delegates return a byte status. The four monitor delegates and
 * the callback setter return nothing. The only logic of its own is registering a progress
 * callback: the delegate is stored per device before native code receives it, so a managed
 * reference to it stays alive for as long as the native side may call back.
 */
using System;
using System.Text;

namespace TVComm
{
    /// <summary>
    /// Native wrapper of the D202 library for D202Oper: each delegate field is bound to the export
    /// of its name (see DeviceCommunication), with the parameter list that D202Oper's calls give it.
    /// </summary>
    internal class D202Communication : DeviceCommunication
    {
        /// <summary>
        /// The monitor-on delegates give native code a window handle and a message number for the
        /// device. The matching off delegates take only the device. All four return void, so a
        /// caller has no status to check for them.
        /// </summary>
        public delegate void tv_MonitorOnDelegate(int device, IntPtr hwnd, uint msg);
        public delegate void tv_MonitorOffDelegate(int device);
        public delegate void tv_MonitorProgressOnDelegate(int device, IntPtr hwnd, uint msg);
        public delegate void tv_MonitorProgressOffDelegate(int device);
        /// <summary>
        /// The callback crosses as a delegate, which the marshaller turns into a native function
        /// pointer. That pointer stays usable only while the managed delegate is still reachable,
        /// which is why TV_SetProgressCallBackFunc keeps a reference to it.
        /// </summary>
        public delegate void tv_SetProgressCallBackFuncDelegate(int device, ProgressCallBackD202 func);
        /// <summary>
        /// No marshalling attribute is applied, so every bool in these signatures crosses with the
        /// default marshalling, a four-byte Win32 BOOL. The export must expect that width.
        /// </summary>
        public delegate void tv_Global_ReadZeroAddrRespondDelegate(int device, bool value);
        public delegate byte tv_SetBrightnessDelegate(int device, int r, int g, int b);
        /// <summary>
        /// A StringBuilder argument is marshalled as a writable character buffer, and its capacity
        /// limits what native code may write back. A plain string argument, as in tv_ReadADtoFile
        /// and front_UpdateMCU, is passed in only.
        /// </summary>
        public delegate byte tv_WriteADfromFileDelegate(int device, StringBuilder file, int row, int col);
        /// <summary>
        /// The file is a plain string here, passed in only, whereas the write counterpart above
        /// takes a StringBuilder.
        /// </summary>
        public delegate byte tv_ReadADtoFileDelegate(int device, string file, int row, int col, int offset);
        public delegate byte tv_SetDisplayPrimaryDelegate(int device, bool correction, byte percent, byte colorId, byte pattern);
        public delegate byte tv_KillDisplayDelegate(int device);
        /// <summary>
        /// Array arguments such as byte[], ushort[], int[], uint[] and float[] reach native code as
        /// a pointer to the first element with no length. The caller must size each array for
        /// everything the export reads or writes.
        /// </summary>
        public delegate byte tv_ReadParamsDelegate(int device, int addr, byte[] param);
        public delegate byte tv_WriteFactoryParamsDelegate(int device, int addr, byte[] param);
        /// <summary>
        /// From here most unit-level delegates take the device index first and then addr as a
        /// ushort.
        /// </summary>
        public delegate byte tv_FactoryResetDelegate(int device, ushort addr);
        public delegate byte tv_WriteFPGADelegate(int device, ushort addr, byte section, StringBuilder szfile);
        public delegate byte tv_WriteFPGA2Delegate(int device, ushort addr, byte section, StringBuilder szfile);
        public delegate byte tv_SetFPGASectionDelegate(int device, ushort addr, byte section);
        public delegate byte tv_WriteCorrectionDataDelegate(int device, ushort addr, byte rows, byte cols, StringBuilder szfile);
        public delegate byte tv_ReadCorrectionDataDelegate(int device, ushort addr, byte rows, byte cols, StringBuilder szfile);
        public delegate byte tv_SetReadFromBoardDelegate(int device, ushort addr);
        public delegate byte tv_SetSavetoBoardDelegate(int device, ushort addr);
        public delegate byte tv_SetPositionDelegate(int device, ushort addr, bool scale, ushort x, ushort y);
        /// <summary>
        /// The six settings are separate bytes passed by position only. Swapping two arguments
        /// changes which setting the export receives, and nothing flags the mistake.
        /// </summary>
        public delegate byte tv_SetWorkModeDelegate(int device, ushort addr, byte displayMode, byte correction, byte scale, byte noSingnal, byte threeD, byte correction3D);
        public delegate byte tv_SetWorkModeBkDelegate(int device, ushort addr, byte displayMode, byte correction, byte scale, byte noSingnal, byte threeD, byte correction3D);
        public delegate byte tv_SetCurrentDelegate(int device, ushort addr, byte r, byte g, byte b);
        public delegate byte tv_WriteGAMMADelegate(int device, ushort addr, byte color, float fGamma);
        /// <summary>
        /// The table goes as raw bytes with an explicit uint length. tv_WriteGAMMA above sends a
        /// single float instead.
        /// </summary>
        public delegate byte tv_WriteGAMMAExDelegate(int device, ushort addr, byte color, byte[] fGamma, uint len);
        public delegate byte tv_ReadGAMMADelegate(int device, ushort addr, byte color, int packet, StringBuilder szfile);
        public delegate byte tv_WriteMAPDelegate(int device, ushort addr, StringBuilder szfile);
        public delegate byte tv_ReadMAPDelegate(int device, ushort addr, int packet, StringBuilder szfile);
        public delegate byte tv_WriteSerialNumberDelegate(int device, ushort addr, byte boardId, byte[] pSerial);
        public delegate byte tv_ReadSerialNumberDelegate(int device, ushort addr, byte boardId, byte[] pSerial);
        /// <summary>
        /// The ten arguments mix byte and ushort widths. Because the marshaller builds the native
        /// argument list from this signature, each argument must keep both its width and its
        /// position.
        /// </summary>
        public delegate byte tv_SetFPGAScaleValueDelegate(int device, ushort addr, byte rows, byte cols, ushort scaleRows, ushort scaleCols, byte nBoardRows, byte nBoardCols, byte noScaleRow, byte noScaleCol);
        public delegate byte tv_SetLeftTopDelegate(int device, ushort addr, byte scale, ushort x, ushort y);
        public delegate byte tv_SetRightBottomDelegate(int device, ushort addr, ushort x, ushort y, byte searchX, byte searchY);
        /// <summary>
        /// Here addr and the coordinates are int, not ushort, as in a few other delegates in this
        /// list. Each signature must keep the widths its own export was built with, whatever its
        /// neighbours use.
        /// </summary>
        public delegate byte tv_SetRightBottomScaleDelegate(int device, int addr, int x, int y, int fpgaX1, int fpgaY1, int sizeX2, int sizeY2);
        public delegate byte tv_SetUnitSizeDelegate(int device, ushort addr, byte nUnitRows, byte nUnitCols, byte nBoardRows, byte nBoardCols);
        public delegate byte tv_SetUnitBrightnessDelegate(int device, ushort addr, ushort r, ushort g, ushort b);
        public delegate byte tv_SetUnitBrightnessBkDelegate(int device, ushort addr, ushort r, ushort g, ushort b);
        public delegate byte tv_SetUnitBaseColorDelegate(int device, ushort addr, bool bCorrectionOn, byte nBrightnessPercent, byte nColorId, byte nPattern);
        public delegate byte tv_SetUnitEchoDelegate(int device, ushort addr);
        /// <summary>
        /// Two caller-sized output arrays are passed: fValue as float[] and pData as byte[].
        /// </summary>
        public delegate byte tv_ReadTemperAndVersionDelegate(int device, ushort addr, float[] fValue, byte[] pData);
        public delegate byte front_SetOriginDelegate(int device, ushort addr, ushort x, ushort y);
        public delegate byte tv_SetFormatFLASHDelegate(int device, ushort addr, int waitTime);
        /// <summary>
        /// The total time comes back through a uint array, so the caller allocates it before the
        /// call.
        /// </summary>
        public delegate byte tv_ReadTotalTimeDelegate(int device, ushort addr, byte boardId, uint[] val);
        public delegate byte tv_SetTotalTimeEnDelegate(int device, ushort addr, bool bEnable);
        public delegate byte front_GetVersionDelegate(int device, ushort addr, ushort[] data);
        public delegate byte front_GetParamsDelegate(int device, ushort addr, byte[] data);
        public delegate byte front_SetFactoryParamsDelegate(int device, ushort addr, byte[] data);
        public delegate byte front_ResetFactoryParamsDelegate(int device, int addr);
        public delegate byte tv_SetUnitBoardColorDelegate(int device, ushort addr, byte nBoardId, byte[] data);
        public delegate byte front_Set3DSyncDelegate(int device, ushort addr, byte value, byte signal);
        public delegate byte front_ResetFPGADelegate(int device, int addr);
        public delegate byte front_SetRunTestLineDelegate(int device, ushort addr, byte value);
        public delegate byte front_SetOutputONOFFDelegate(int device, ushort addr, byte value);
        public delegate byte tv_SetSPIModeDelegate(int device, ushort addr, byte value);
        public delegate byte tv_WriteCorrectionData2Delegate(int device, ushort addr, byte rows, byte cols, StringBuilder szfile);
        public delegate byte tv_ReadCorrectionData2Delegate(int device, int addr, byte rows, byte cols, StringBuilder file);
        /// <summary>
        /// The front_SetCorrection and front_GetCorrection delegates from here take no addr, only
        /// the device index and their own values.
        /// </summary>
        public delegate byte front_SetCorrectionONOFFDelegate(int device, byte value);
        public delegate byte front_SetCorrectionInflexionDelegate(int device, byte value);
        public delegate byte front_SetCorrectionSizeDelegate(int device, int offX, int offY, byte width, byte height);
        public delegate byte front_SetCorrectionDataDelegate(int device, byte nRowId, byte nColId, byte nSection, ushort percent1, ushort percent2);
        /// <summary>
        /// The whole-table set and get pass a ushort array without any count, so the export is
        /// never told the array's size.
        /// </summary>
        public delegate byte front_SetCorrectionDataAllDelegate(int device, ushort[] data);
        public delegate byte front_GetCorrectionDataAllDelegate(int device, ushort[] data);
        public delegate byte front_GetCorrectionDataDelegate(int device, ushort[] data, byte nRowId, byte nColId, byte nModuleRowId, byte nModuleColId, byte nSection, ushort percent1, ushort percent2);
        public delegate byte front_SetCorrectionData2Delegate(int device, ushort[] data, byte nRowId, byte nColId, byte nModuleRowId, byte nModuleColId, byte nSection, ushort percent1, ushort percent2);
        public delegate byte tv_ReadADtoModuleFilesDelegate(int device, string folder, int row, int col, StringBuilder modules);
        public delegate byte tv_ReadUnitBoardColorDelegate(int device, ushort addr, byte[] pParams);
        public delegate byte tv_SetUnitRestorePointDelegate(int device, ushort addr, byte val);
        public delegate byte tv_SetUnitUseRestorePointDelegate(int device, int addr, byte val);
        public delegate byte tv_SetUnitBlackBurstTimeDelegate(int device, ushort addr, ushort val);
        public delegate byte tv_SetUnitLineBlankingTimeDelegate(int device, ushort addr, ushort val);
        /// <summary>
        /// These three pass a byte array together with an explicit int length, unlike most array
        /// delegates here.
        /// </summary>
        public delegate byte tv_FPGAInfoOperDelegate(int device, ushort addr, byte mode, byte pos, byte[] data, int len);
        public delegate byte tv_ReadMCUInfoDelegate(int device, ushort addr, byte[] data, int len);
        public delegate byte tv_PowerControlDelegate(int device, ushort addr, byte[] data, int len);
        public delegate byte front_InputPortSelectDelegate(int device, int addr, byte val);
        public delegate byte front_GetInputResolutionDelegate(int device, int addr, int[] data);
        public delegate byte front_SetIPDelegate(int device, int addr, StringBuilder ip, StringBuilder mac);
        public delegate byte front_SetMaskDelegate(int device, int addr, StringBuilder mask);
        public delegate byte front_SetGatewayDelegate(int device, int addr, StringBuilder gateway);
        /// <summary>
        /// tools_FPGAFile takes a mode, a path in a StringBuilder and two byte arrays after the
        /// device index.
        /// </summary>
        public delegate byte tools_FPGAFileDelegate(int device, int mode, StringBuilder path, byte[] fpgaId, byte[] pData);
        public delegate byte front_WriteFPGADelegate(int device, ushort addr, StringBuilder szfile);
        public delegate byte front_WriteTagDelegate(int device, int addr, byte[] data, int len);
        public delegate byte front_ReadTagDelegate(int device, int addr, byte[] data, int len);
        public delegate byte front_BaudRateDelegate(int device, int addr, int val);
        /// <summary>
        /// The callback is passed with this call, not through TV_SetProgressCallBackFunc. Nothing
        /// in this class keeps it alive after the call returns.
        /// </summary>
        public delegate byte front_UpdateMCUDelegate(int device, int addr, string file, ProgressCallBackD202 func);

        /// <summary>
        /// Each field starts out null. Invoking one that the base class did not assign throws
        /// NullReferenceException instead of reaching native code.
        /// </summary>
        public tv_MonitorOnDelegate tv_MonitorOn;
        public tv_MonitorOffDelegate tv_MonitorOff;
        public tv_MonitorProgressOnDelegate tv_MonitorProgressOn;
        public tv_MonitorProgressOffDelegate tv_MonitorProgressOff;
        /// <summary>
        /// Invoking this field directly skips the reference that TV_SetProgressCallBackFunc stores
        /// in progressCallBacks.
        /// </summary>
        public tv_SetProgressCallBackFuncDelegate tv_SetProgressCallBackFunc;
        public tv_Global_ReadZeroAddrRespondDelegate tv_Global_ReadZeroAddrRespond;
        public tv_SetBrightnessDelegate tv_SetBrightness;
        public tv_WriteADfromFileDelegate tv_WriteADfromFile;
        public tv_ReadADtoFileDelegate tv_ReadADtoFile;
        public tv_SetDisplayPrimaryDelegate tv_SetDisplayPrimary;
        public tv_KillDisplayDelegate tv_KillDisplay;
        public tv_ReadParamsDelegate tv_ReadParams;
        public tv_WriteFactoryParamsDelegate tv_WriteFactoryParams;
        public tv_FactoryResetDelegate tv_FactoryReset;
        public tv_WriteFPGADelegate tv_WriteFPGA;
        public tv_WriteFPGA2Delegate tv_WriteFPGA2;
        public tv_SetFPGASectionDelegate tv_SetFPGASection;
        public tv_WriteCorrectionDataDelegate tv_WriteCorrectionData;
        public tv_ReadCorrectionDataDelegate tv_ReadCorrectionData;
        public tv_SetReadFromBoardDelegate tv_SetReadFromBoard;
        public tv_SetSavetoBoardDelegate tv_SetSavetoBoard;
        public tv_SetPositionDelegate tv_SetPosition;
        public tv_SetWorkModeDelegate tv_SetWorkMode;
        public tv_SetWorkModeBkDelegate tv_SetWorkModeBk;
        public tv_SetCurrentDelegate tv_SetCurrent;
        public tv_WriteGAMMADelegate tv_WriteGAMMA;
        public tv_WriteGAMMAExDelegate tv_WriteGAMMAEx;
        public tv_ReadGAMMADelegate tv_ReadGAMMA;
        public tv_WriteMAPDelegate tv_WriteMAP;
        public tv_ReadMAPDelegate tv_ReadMAP;
        public tv_WriteSerialNumberDelegate tv_WriteSerialNumber;
        public tv_ReadSerialNumberDelegate tv_ReadSerialNumber;
        public tv_SetFPGAScaleValueDelegate tv_SetFPGAScaleValue;
        public tv_SetLeftTopDelegate tv_SetLeftTop;
        public tv_SetRightBottomDelegate tv_SetRightBottom;
        public tv_SetRightBottomScaleDelegate tv_SetRightBottomScale;
        public tv_SetUnitSizeDelegate tv_SetUnitSize;
        public tv_SetUnitBrightnessDelegate tv_SetUnitBrightness;
        public tv_SetUnitBrightnessBkDelegate tv_SetUnitBrightnessBk;
        public tv_SetUnitBaseColorDelegate tv_SetUnitBaseColor;
        public tv_SetUnitEchoDelegate tv_SetUnitEcho;
        public tv_ReadTemperAndVersionDelegate tv_ReadTemperAndVersion;
        public front_SetOriginDelegate front_SetOrigin;
        public tv_SetFormatFLASHDelegate tv_SetFormatFLASH;
        public tv_ReadTotalTimeDelegate tv_ReadTotalTime;
        public tv_SetTotalTimeEnDelegate tv_SetTotalTimeEn;
        public front_GetVersionDelegate front_GetVersion;
        public front_GetParamsDelegate front_GetParams;
        public front_SetFactoryParamsDelegate front_SetFactoryParams;
        public front_ResetFactoryParamsDelegate front_ResetFactoryParams;
        public tv_SetUnitBoardColorDelegate tv_SetUnitBoardColor;
        public front_Set3DSyncDelegate front_Set3DSync;
        public front_ResetFPGADelegate front_ResetFPGA;
        public front_SetRunTestLineDelegate front_SetRunTestLine;
        public front_SetOutputONOFFDelegate front_SetOutputONOFF;
        public tv_SetSPIModeDelegate tv_SetSPIMode;
        public tv_WriteCorrectionData2Delegate tv_WriteCorrectionData2;
        public tv_ReadCorrectionData2Delegate tv_ReadCorrectionData2;
        public front_SetCorrectionONOFFDelegate front_SetCorrectionONOFF;
        public front_SetCorrectionInflexionDelegate front_SetCorrectionInflexion;
        public front_SetCorrectionSizeDelegate front_SetCorrectionSize;
        public front_SetCorrectionDataDelegate front_SetCorrectionData;
        public front_SetCorrectionDataAllDelegate front_SetCorrectionDataAll;
        public front_GetCorrectionDataAllDelegate front_GetCorrectionDataAll;
        public front_GetCorrectionDataDelegate front_GetCorrectionData;
        public front_SetCorrectionData2Delegate front_SetCorrectionData2;
        public tv_ReadADtoModuleFilesDelegate tv_ReadADtoModuleFiles;
        public tv_ReadUnitBoardColorDelegate tv_ReadUnitBoardColor;
        public tv_SetUnitRestorePointDelegate tv_SetUnitRestorePoint;
        public tv_SetUnitUseRestorePointDelegate tv_SetUnitUseRestorePoint;
        public tv_SetUnitBlackBurstTimeDelegate tv_SetUnitBlackBurstTime;
        public tv_SetUnitLineBlankingTimeDelegate tv_SetUnitLineBlankingTime;
        public tv_FPGAInfoOperDelegate tv_FPGAInfoOper;
        public tv_ReadMCUInfoDelegate tv_ReadMCUInfo;
        public tv_PowerControlDelegate tv_PowerControl;
        public front_InputPortSelectDelegate front_InputPortSelect;
        public front_GetInputResolutionDelegate front_GetInputResolution;
        public front_SetIPDelegate front_SetIP;
        public front_SetMaskDelegate front_SetMask;
        public front_SetGatewayDelegate front_SetGateway;
        public tools_FPGAFileDelegate tools_FPGAFile;
        public front_WriteFPGADelegate front_WriteFPGA;
        public front_WriteTagDelegate front_WriteTag;
        public front_ReadTagDelegate front_ReadTag;
        public front_BaudRateDelegate front_BaudRate;
        public front_UpdateMCUDelegate front_UpdateMCU;

        /// <summary>
        /// All loading is left to the base constructor with libPath. This class adds no setup of
        /// its own.
        /// </summary>
        public D202Communication(string libPath) : base(libPath)
        {
        }

        /// <summary>
        /// Sets the device's progress callback, kept until the device is closed.
        /// </summary>
        public void TV_SetProgressCallBackFunc(int device, ProgressCallBackD202 func)
        {
            // The delegate is stored before the native call, so it is already reachable when
            // native code first holds the pointer. A later call for the same device overwrites
            // this device's entry.
            progressCallBacks[device] = func;
            // The same func instance is handed over, so the pointer native code keeps belongs to
            // the delegate stored above.
            tv_SetProgressCallBackFunc(device, func);
        }
    }
}

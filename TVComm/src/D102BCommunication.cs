/*
 * Binds the D102B library's exports to typed delegate fields and offers a few of them under the
 * wrapper names D102BOper uses. The base constructor walks every public field of the runtime type,
 * so the fields declared here are filled before this class's constructor body runs, each with the
 * export whose name matches the field exactly. The wrapper methods do no work of their own: they
 * forward arguments and return the library's status byte unchanged. Only
 * TV_SetProgressCallBackFunc keeps state, sharing progressCallBacks with Close in the base.
 */
using System;
using System.Text;

namespace TVComm
{
    /// <summary>
    /// Native wrapper of the D102B library for D102BOper: each delegate field is bound to the
    /// export of its name (see DeviceCommunication), with the parameter list that D102BOper's calls
    /// give it; the methods below give some of them the names D102BOper calls them by.
    /// </summary>
    internal class D102BCommunication : DeviceCommunication
    {
        /// <summary>
        /// Each delegate type is the parameter list an export is called with; ushort against int
        /// for addr, or byte against bool, has to match the export, since these types decide how
        /// arguments are marshalled.
        /// </summary>
        public delegate void tv_SetProgressCallBackFuncDelegate(int device, ProgressCallBack func);
        public delegate byte tv_SetUnitBrightnessDelegate(int device, ushort addr, ushort r, ushort g, ushort b);
        public delegate byte tv_WriteGAMMADelegate(int device, ushort addr, byte color, float value);
        public delegate byte tv_WriteGAMMAExDelegate(int device, ushort addr, byte color, byte[] fGAMMA, int len);
        public delegate byte tv_SetUnitBoardColorDelegate(int device, ushort addr, byte nBoardID, byte[] data);
        public delegate byte tv_SetWorkModeDelegate(int device, ushort addr, byte displayMode, byte correction, byte scale, byte noSingnal, byte threeD, byte correction3D);
        public delegate byte tv_SetUnitBaseColorDelegate(int device, ushort addr, bool bCorrectionOn, byte nBrightnessPercent, byte nColorID, byte nPattern);
        public delegate byte tv_SetUnitBlackBurstTimeDelegate(int device, ushort addr, ushort val);
        public delegate byte tv_SetUnitLineBlankingTimeDelegate(int device, ushort addr, ushort val);
        public delegate byte front_Set3DSyncDelegate(int device, ushort addr, byte value, byte signal);
        public delegate byte front_SetOutputONOFFDelegate(int device, ushort addr, byte value);
        public delegate byte front_GetParamsDelegate(int device, ushort addr, byte[] data);
        public delegate byte front_GetVersionDelegate(int device, ushort addr, ushort[] data);
        public delegate byte tv_ReadTemperAndVersionDelegate(int device, int addr, float[] temper, byte[] data);
        public delegate byte tv_SetRightBottomDelegate(int device, ushort addr, ushort x, ushort y, byte searchX, byte searchY);
        public delegate byte front_SetOriginDelegate(int device, ushort addr, ushort x, ushort y);
        /// <summary>
        /// StringBuilder is marshalled as a writable character buffer and string as an input-only
        /// one, so the file name, IP, mask and gateway go out as buffers while front_SetMACaddr
        /// takes a plain string.
        /// </summary>
        public delegate byte tv_WriteFPGADelegate(int device, ushort addr, byte section, StringBuilder szfile);
        public delegate byte tv_SetFPGASectionDelegate(int device, ushort addr, byte section);
        public delegate byte front_SetRunTestLineDelegate(int device, ushort addr, byte value);
        public delegate byte tv_SetReadFromBoardDelegate(int device, ushort addr);
        public delegate byte front_SetIPNewDelegate(int device, StringBuilder ip);
        public delegate byte front_SetMaskDelegate(int device, StringBuilder mask);
        public delegate byte front_SetGatewayDelegate(int device, StringBuilder gateway);
        public delegate byte front_SetMACaddrDelegate(int device, string mac);
        public delegate byte front_InputPortSelectDelegate(int device, int addr, byte nPort);
        public delegate byte HDMI_InputSelectDelegate(int device, int addr, byte nPort);
        public delegate byte front_GetResolutionDelegate(int device, ushort addr, ushort[] width, ushort[] height, byte[] frame);
        public delegate byte front_WriteFPGADelegate(int device, ushort addr, byte section, StringBuilder szfile);
        public delegate byte front_WriteFPGA2Delegate(int device, ushort addr, StringBuilder szfile);
        public delegate byte front_SetLVDSOutputDelegate(int device, ushort addr, byte value, byte[] result);

        /// <summary>
        /// Only public fields are bound, by their exact names; a field renamed to a name the
        /// library does not export, or made non-public, stays null.
        /// </summary>
        public tv_SetProgressCallBackFuncDelegate tv_SetProgressCallBackFunc;
        public tv_SetUnitBrightnessDelegate tv_SetUnitBrightness;
        public tv_WriteGAMMADelegate tv_WriteGAMMA;
        public tv_WriteGAMMAExDelegate tv_WriteGAMMAEx;
        public tv_SetUnitBoardColorDelegate tv_SetUnitBoardColor;
        public tv_SetWorkModeDelegate tv_SetWorkMode;
        public tv_SetUnitBaseColorDelegate tv_SetUnitBaseColor;
        public tv_SetUnitBlackBurstTimeDelegate tv_SetUnitBlackBurstTime;
        public tv_SetUnitLineBlankingTimeDelegate tv_SetUnitLineBlankingTime;
        public front_Set3DSyncDelegate front_Set3DSync;
        public front_SetOutputONOFFDelegate front_SetOutputONOFF;
        public front_GetParamsDelegate front_GetParams;
        public front_GetVersionDelegate front_GetVersion;
        public tv_ReadTemperAndVersionDelegate tv_ReadTemperAndVersion;
        public tv_SetRightBottomDelegate tv_SetRightBottom;
        public front_SetOriginDelegate front_SetOrigin;
        public tv_WriteFPGADelegate tv_WriteFPGA;
        public tv_SetFPGASectionDelegate tv_SetFPGASection;
        public front_SetRunTestLineDelegate front_SetRunTestLine;
        public tv_SetReadFromBoardDelegate tv_SetReadFromBoard;
        public front_SetIPNewDelegate front_SetIPNew;
        public front_SetMaskDelegate front_SetMask;
        public front_SetGatewayDelegate front_SetGateway;
        public front_SetMACaddrDelegate front_SetMACaddr;
        public front_InputPortSelectDelegate front_InputPortSelect;
        public HDMI_InputSelectDelegate HDMI_InputSelect;
        public front_GetResolutionDelegate front_GetResolution;
        public front_WriteFPGADelegate front_WriteFPGA;
        public front_WriteFPGA2Delegate front_WriteFPGA2;
        public front_SetLVDSOutputDelegate front_SetLVDSOutput;

        /// <summary>
        /// All binding happens in the base constructor: it loads libPath and fills every delegate
        /// field, including the ones above, since it reflects over the runtime type.
        /// </summary>
        public D102BCommunication(string libPath) : base(libPath)
        {
        }

        /// <summary>
        /// Sets the device's progress callback, kept until the device is closed.
        /// </summary>
        public void TV_SetProgressCallBackFunc(int device, ProgressCallBack func)
        {
            // The dictionary entry keeps the delegate reachable while the library holds it; it is
            // stored before the native call, replaces any earlier callback of the same device, and
            // is dropped by Close.
            progressCallBacks[device] = func;
            tv_SetProgressCallBackFunc(device, func);
        }

        /// <summary>
        /// This wrapper and the ones below forward their arguments unchanged and return the
        /// export's status byte as is; if the export was not found the field is null and the call
        /// throws NullReferenceException.
        /// </summary>
        public byte TV_WriteGAMMA(int device, ushort addr, byte color, float value)
        {
            return tv_WriteGAMMA(device, addr, color, value);
        }

        public byte TV_WriteGAMMAEx(int device, ushort addr, byte color, byte[] fGAMMA, int len)
        {
            return tv_WriteGAMMAEx(device, addr, color, fGAMMA, len);
        }

        public byte TV_SetUnitBoardColor(int device, ushort addr, byte nBoardID, byte[] data)
        {
            return tv_SetUnitBoardColor(device, addr, nBoardID, data);
        }

        public byte TV_SetUnitBlackBurstTime(int device, ushort addr, ushort val)
        {
            return tv_SetUnitBlackBurstTime(device, addr, val);
        }

        public byte TV_SetUnitLineBlankingTime(int device, ushort addr, ushort val)
        {
            return tv_SetUnitLineBlankingTime(device, addr, val);
        }

        /// <summary>
        /// The lower-case g keeps this method apart from the front_GetVersion field, which C#
        /// treats as a different name; the base constructor binds fields only, so this method is
        /// never looked up as an export.
        /// </summary>
        public byte front_getVersion(int device, ushort addr, ushort[] data)
        {
            return front_GetVersion(device, addr, data);
        }

        /// <summary>
        /// Takes addr as int, matching tv_ReadTemperAndVersionDelegate, unlike the ushort addresses
        /// of the calls above.
        /// </summary>
        public byte TV_ReadTemperAndVersion(int device, int addr, float[] temper, byte[] data)
        {
            return tv_ReadTemperAndVersion(device, addr, temper, data);
        }

        /// <summary>
        /// HDMI input of a D102 front end (the front end's input-port export).
        /// </summary>
        public byte HDMI_InputSelectD102(int device, int addr, byte nPort)
        {
            // Calls front_InputPortSelect, not the HDMI_InputSelect export, which
            // HDMI_InputSelect50 uses.
            return front_InputPortSelect(device, addr, nPort);
        }

        public byte HDMI_InputSelect50(int device, int addr, byte nPort)
        {
            return HDMI_InputSelect(device, addr, nPort);
        }
    }
}

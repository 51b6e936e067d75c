using System;
using DorreDor;
using System.Text.RegularExpressions;
using System.Text;
using TVComm.Tools;

namespace TVComm
{
    /// <summary>
    /// TV通讯类
    /// </summary>
    internal class TVCommunication
    {
        #region 封装dll接口
        /// <summary>
        /// 连接串口
        /// </summary>
        /// <param name="com"></param>
        /// <param name="baudrate"></param>
        /// <returns></returns>
        public bool UseSerialport(string com, int baudrate)
        {
            if (string.IsNullOrEmpty(com)) return false;

            int comnum = 0;
            // The parse strips every "com" after lowercasing, so "COM3", "com3" and a bare "3" all
            // give port 3. "USB1" or "COM" alone fails the parse and returns false without
            // touching the library.
            if (!int.TryParse(com.ToLower().Replace("com", ""), out comnum)) return false;
            // Type 0 selects a serial connection. The remote port is 0 and the address is an empty
            // builder because only the port number and baud rate apply here.
            return _tv_OpenDev(0, comnum, 0, new StringBuilder(""), baudrate);
        }

        /// <summary>
        /// 连接网络
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="localport"></param>
        /// <param name="remoteport"></param>
        /// <returns></returns>
        public bool UseNetwork(string ip, int localport, int remoteport)
        {
            string patt = @"((?:(?:25[0-5]|2[0-4]\d|((1\d{2})|([1-9]?\d)))\.){3}(?:25[0-5]|2[0-4]\d|((1\d{2})|([1-9]?\d))))";
            Regex rx = new Regex(patt);
            // A null ip makes Regex.IsMatch throw ArgumentNullException, so null is not turned
            // into a false return the way an empty com name is in UseSerialport.
            if (!rx.IsMatch(ip)) return false;
            // Type 1 selects a network connection. The local port goes in the slot the serial call
            // uses for the COM number, and baud rate is 0 because it does not apply.
            return _tv_OpenDev(1, localport, remoteport, new StringBuilder(ip), 0);
        }

        /// <summary>
        /// 关闭链接
        /// </summary>
        /// <returns></returns>
        public bool Close()
        {
            // The native close returns nothing, so this method reports true whether or not a
            // device was open.
            _tv_CloseDev();
            return true;
        }

        public void SetPort(int port)
        {
            // Any exception from the native call, including a null delegate when the export was
            // not found, is swallowed. A port change can fail with no sign to the caller.
            try
            {
                _tv_Global_SelectPort(port);
            }
            catch
            {

            }

        }
        //  Public Declare Sub tv_Initial Lib "TVComm.DLL" ()
        public void tv_Initial()
        {
            try
            {
                // The two delay settings below are applied only after this call returns, so they
                // always follow initialization. If initialization throws, the delays are skipped,
                // and the exception is swallowed.
                _tv_Initial();
                // Sets the per-packet delay to 30. Each of these helpers catches its own
                // exceptions, so a failure here does not stop the send-wait setting.
                tv_Global_PacketDelay(30);
                // Sets the send wait to 50, straight after the packet delay.
                tv_Global_SendWait(50);
            }
            catch (Exception)
            {
            }
        }

        // Public Declare Sub tv_Release Lib "TVComm.DLL" ()
        public void tv_Release()
        {
            try
            {
                // Exceptions from release are swallowed, so shutdown code can call this even when
                // the library was never initialized.
                _tv_Release();
            }
            catch (Exception)
            {
            }
        }

        //Public Declare Sub tv_MonitorOn Lib "TVComm.DLL" (ByVal hwnd As Long, ByVal Msg As Long)
        public void tv_MonitorOn(IntPtr hwnd, uint msg)
        {
            // Unlike MonitorProgressOn, this call is not wrapped, so a missing export or a native
            // fault reaches the caller as an exception.
            _tv_MonitorOn(hwnd, msg);
        }

        //Public Declare Sub tv_MonitorOff Lib "TVComm.DLL" ()
        public void tv_MonitorOff()
        {
            // This is not wrapped either, so exceptions reach the caller.
            _tv_MonitorOff();
        }

        //Public Declare Sub tv_MonitorProgressOn Lib "TVComm.DLL" (ByVal hwnd As Long, ByVal Msg As Long)
        public void tv_MonitorProgressOn(IntPtr hwnd, uint msg)
        {
            try
            {
                // Failures are swallowed here, so progress messages may silently never arrive at
                // the window handle.
                _tv_MonitorProgressOn(hwnd, msg);
            }
            catch (Exception)
            {
            }
        }

        //Public Declare Sub tv_MonitorProgressOff Lib "TVComm.DLL" ()
        public void tv_MonitorProgressOff()
        {
            // This is not wrapped, unlike MonitorProgressOn, so exceptions propagate.
            _tv_MonitorProgressOff();
        }

        //Public Declare Sub tv_Global_PacketDelay Lib "TVComm.DLL" (ByVal nDelay As Long)
        public void tv_Global_PacketDelay(int nDelay)
        {
            try
            {
                // The delay value is passed as is, with no range check; negative values reach the
                // library unchanged.
                _tv_Global_PacketDelay(nDelay);
            }
            catch (Exception)
            {
            }
        }

        //Public Declare Sub tv_Global_SendWait Lib "TVComm.DLL" (ByVal nDelay As Long)
        public void tv_Global_SendWait(int nDelay)
        {
            try
            {
                // The wait value is passed as is, with no range check.
                _tv_Global_SendWait(nDelay);
            }
            catch (Exception)
            {
            }
        }

        //Public Declare Function tv_SetUnitBrightness Lib "TVComm.DLL" (ByVal addr As Long, ByVal R As Long, ByVal G As Long, ByVal B As Long) As Byte
        public int tv_SetUnitBrightness(ushort addr, ushort r, ushort g, ushort b)
        {
            // The native status byte is widened to int unchanged, so callers see 0 to 255. The
            // same rule holds for every byte-returning wrapper in this class.
            byte result = _tv_SetUnitBrightness(addr, r, g, b);
            return result;
        }

        //Public Declare Function front_SetOrigin Lib "TVComm.DLL" (ByVal addr As Long, ByVal X As Long, ByVal Y As Long) As Byte
        public int front_SetOrigin(ushort addr, ushort x, ushort y)
        {
            byte result = _front_SetOrigin(addr, x, y);
            return result;
        }

        //Public Declare Function front_SetDeviceEnable Lib "TVComm.DLL" (ByVal addr As Long, ByVal bEnable As Boolean, ByRef pType As Byte) As Byte
        public int front_SetDeviceEnable(ushort addr, bool bEnable, byte[] pType)
        {
            // pType is passed as a pointer to its first element, matching the ByRef Byte
            // declaration. The array must exist and be large enough for whatever the library
            // writes.
            byte result = _front_SetDeviceEnable(addr, bEnable, pType);
            return result;
        }

        //Public Declare Function front_GetVersion Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As UInt16) As Byte
        public int front_getVersion(ushort addr, ushort[] data)
        {
            // A ushort array stands in for a ByRef UInt16. Element 0 receives the value, so the
            // array needs at least one element.
            byte result = _front_GetVersion(addr, data);
            return result;
        }

        //Public Declare Function front_SetUpdateMCUStart Lib "TVComm.DLL" (ByVal addr As Long) As Byte
        public int front_SetUpdateMCUStart(ushort addr)
        {
            byte result = _front_SetUpdateMCUStart(addr);
            return result;
        }

        //Public Declare Function front_SetOutputONOFF Lib "TVComm.DLL" (ByVal addr As Long, ByVal nValue As Byte) As Byte
        public int front_SetOutputONOFF(ushort addr, byte value)
        {
            byte result = _front_SetOutputONOFF(addr, value);
            return result;
        }

        //Public Declare Function front_3Dpolarity Lib "TVComm.DLL" (ByVal addr As Long, ByVal nValue As Byte) As Byte
        public int front_3Dpolarity(ushort addr, byte value)
        {
            byte result = _front_3Dpolarity(addr, value);
            return result;
        }

        //Public Declare Function front_TestLines Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        public int front_TestLines(ushort addr, byte value)
        {
            byte result = _front_TestLines(addr, value);
            return result;
        }

        //Public Declare Function front_Set2D3D Lib "TVComm.DLL" (ByVal addr As Long, ByVal Is2D As Boolean, ByVal input1 As Byte, ByVal input2 As Byte) As Byte
        public int front_Set2D3D(ushort addr, VideoMode mode, byte input1, byte input2)
        {
            // Starts as 2D, so any VideoMode value other than Display3D, including undefined
            // casts, is sent as 2D.
            bool bSet2D = true;
            switch (mode)
            {
                case VideoMode.Display2D:
                    bSet2D = true;
                    break;
                case VideoMode.Display3D:
                    bSet2D = false;
                    break;
                default:
                    break;
            }

            // The library takes a boolean "is 2D" flag rather than the enum, so only two states
            // can be expressed.
            byte result = _front_Set2D3D(addr, bSet2D, input1, input2);
            return result;
        }

        //Public Declare Function front_GetParams Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte) As Byte
        public int front_GetParams(ushort addr, byte[] data)
        {
            // The buffer is filled in place by the library. Its required length is not checked
            // here.
            byte result = _front_GetParams(addr, data);
            return result;
        }

        //Public Declare Function front_SetIP Lib "TVComm.DLL" (ByVal addr As Long, ByVal ip As Long, ByVal mask As Long) As Byte
        public int front_SetIP(ushort addr, uint ip, uint mask)
        {
            // The IP and mask go over as packed 32-bit values, not strings. The byte order is
            // whatever the caller packed.
            byte result = _front_SetIP(addr, ip, mask);
            return result;
        }

        //Public Declare Function front_SetMACaddr Lib "TVComm.DLL" (ByVal addr As Long, ByVal d1 As Byte, ByVal d2 As Byte, ByVal d3 As Byte, ByVal d4 As Byte, ByVal d5 As Byte, ByVal d6 As Byte) As Byte
        public int front_SetMACaddr(ushort addr, byte d1, byte d2, byte d3, byte d4, byte d5, byte d6)
        {
            // The six MAC octets are passed as separate bytes in d1 to d6 order.
            byte result = _front_SetMACaddr(addr, d1, d2, d3, d4, d5, d6);
            return result;
        }

        //Public Declare Function front_SetScanMode Lib "TVComm.DLL" (ByVal addr As Long, ByVal nValue As Byte) As Byte
        public int front_SetScanMode(ushort addr, byte value)
        {
            byte result = _front_SetScanMode(addr, value);
            return result;
        }

        //Public Declare Function front_SetLVDSOutput Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte, ByRef result As Byte) As Byte
        public int front_SetLVDSOutput(ushort addr, byte value, byte[] result)
        {
            // The native status is returned, and the extra result byte, if any, is written into
            // result[0].
            byte backres = _front_SetLVDSOutput(addr, value, result);
            return backres;
        }

        //Public Declare Function front_SetRunTestLine Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        public int front_SetRunTestLine(ushort addr, byte value)
        {
            byte result = _front_SetRunTestLine(addr, value);
            return result;
        }

        //Public Declare Function front_Set3DSync Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte, ByVal signal As Byte) As Byte
        public int front_Set3DSync(ushort addr, byte value, byte signal)
        {
            byte result = _front_Set3DSync(addr, value, signal);
            return result;
        }

        //Public Declare Function front_SetControlSignalDelay Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As UInt16) As Byte
        public int front_SetControlSignalDelay(ushort addr, ushort value)
        {
            byte result = _front_SetControlSignalDelay(addr, value);
            return result;
        }

        //Public Declare Function front_SetDataSignalDelay Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As UInt16) As Byte
        public int front_SetDataSignalDelay(ushort addr, ushort value)
        {
            byte result = _front_SetDataSignalDelay(addr, value);
            return result;
        }

        //Public Declare Function front_WriteFPGA Lib "TVComm.DLL" (ByVal addr As Long, ByVal nSection As Byte, ByVal szFile As System.Text.StringBuilder) As Byte
        public int front_WriteFPGA(ushort addr, byte section, StringBuilder szfile)
        {
            // szfile is passed as a builder and marshals as a native string holding the file path.
            byte result = _front_WriteFPGA(addr, section, szfile);
            return result;
        }

        //  Public Declare Sub tv_Stop Lib "TVComm.DLL" ()
        public void tv_Stop()
        {
            _tv_Stop();
        }
        //Public Declare Function tools_FPGAFile Lib "TVComm.DLL" (ByVal mode As Long, ByVal szPath As System.Text.StringBuilder, ByRef FPGAID As Byte, ByRef pData As Byte) As Byte
        public int tools_FPGAFile(int mode, string path, byte[] pFPGAID, byte[] pData)
        {
            // The initial 1 is always overwritten by the native result; it only matters if the
            // call throws before assignment.
            byte result = 1;
            // The path is wrapped in a new builder on each call. pFPGAID and pData are filled in
            // place and must be sized by the caller.
            result = _tools_FPGAFile(mode, new StringBuilder(path), pFPGAID, pData);
            return result;
        }

        //Public Declare Function tv_WriteGAMMA Lib "TVComm.DLL" (ByVal addr As Long, ByVal color As Byte, ByVal fGAMMA As Single) As Byte
        public int TV_WriteGAMMA(ushort addr, byte color, float value)
        {
            // The gamma is a 32-bit float, matching the VB Single.
            byte result = tv_WriteGAMMA(addr, color, value);
            return result;
        }

        //Public Declare Function tv_WriteGAMMAEx Lib "TVComm.DLL" (ByVal addr As Long, ByVal color As Byte, ByRef fGAMMA As Byte, ByVal len As Long) As Byte
        public int TV_WriteGAMMAEx(ushort addr, byte color, byte[] fGAMMA, int len)
        {

            // len is passed separately, so the library trusts it rather than fGAMMA.Length; it
            // should not exceed the array length.
            byte result = _tv_WriteGAMMAEx(addr, color, fGAMMA, len);
            return result;
        }

        //Public Declare Function tv_ReadParams Lib "TVComm.DLL" (ByVal addr As Long, ByRef pParams As Byte) As Byte
        public int TV_ReadParams(ushort addr, byte[] pParams)
        {
            byte result = _tv_ReadParams(addr, pParams);
            return result;
        }

        //  Public Declare Function tv_SetSavetoBoard Lib "TVComm.DLL" (ByVal addr As Long) As Byte
        private int TV_SetSavetoBoard(ushort addr)
        {
            byte result = _tv_SetSavetoBoard(addr);
            return result;
        }
        //Public Declare Function tv_SetReadFromBoard Lib "TVComm.DLL" (ByVal addr As Long) As Byte
        private int TV_SetReadFromBoard(ushort addr)
        {
            byte result = _tv_SetReadFromBoard(addr);
            return result;
        }

        //Public Declare Function tv_SetFormatFLASH Lib "TVComm.DLL" (ByVal addr As Long) As Byte
        private int TV_SetFormatFLASH(ushort addr)
        {
            byte result = _tv_SetFormatFLASH(addr);
            return result;
        }

        //Public Declare Function front_SetCorrectionONOFF Lib "TVComm.DLL" (ByVal value As Byte) As Byte
        public int Front_SetCorrectionONOFF(byte value)
        {
            byte result = _front_SetCorrectionONOFF(value);
            return result;
        }
        //Public Declare Function front_SetCorrectionInflexion Lib "TVComm.DLL" (ByVal value As Byte) As Byte
        public int Front_SetCorrectionInflexion(byte value)
        {
            byte result = front_SetCorrectionInflexion(value);
            return result;
        }
        //Public Declare Function front_SetCorrectionDataAll Lib "TVComm.DLL" (ByRef Data As UInt16) As Byte
        public int Front_SetCorrectionDataAll(ushort[] Data)
        {
            // The correction table goes over as a pointer to the first ushort. The library decides
            // how many values it reads.
            byte result = _front_SetCorrectionDataAll(Data);
            return result;
        }
        //Public Declare Function front_GetCorrectionData Lib "TVComm.DLL" (ByRef Data As UInt16, ByVal nRows As Byte, ByVal ncol As Byte, ByVal nModuleRowID As Byte, ByVal nModuleColID As Byte, ByVal nSection As Byte, ByRef percent1 As UInt16, ByRef percent2 As UInt16) As Byte
        public int Front_GetCorrectionData(ushort[] data, byte nrow, byte ncol, byte nModuleRowID, byte nModuleColID, byte nsection, ref ushort percent1, ref ushort percent2)
        {
            // percent1 and percent2 are true ref parameters here, so the library writes them back
            // directly without one-element arrays.
            byte result = front_GetCorrectionData(data, nrow, ncol, nModuleRowID, nModuleColID, nsection, ref percent1, ref percent2);
            return result;
        }
        //Public Declare Function front_SetCorrectionData2 Lib "TVComm.DLL" (ByRef Data As UInt16, ByVal nRows As Byte, ByVal ncol As Byte, ByVal nModuleRowID As Byte, ByVal nModuleColID As Byte, ByVal nSection As Byte, ByVal percent1 As UInt16, ByVal percent2 As UInt16) As Byte
        public int Front_SetCorrectionData2(ushort[] data, byte nrow, byte ncol, byte nModuleRowID, byte nModuleColID, byte nsection, ushort percent1, ushort percent2)
        {
            // This is the write counterpart: the percentages go by value and the data array is
            // read by the library.
            byte result = front_SetCorrectionData2(data, nrow, ncol, nModuleRowID, nModuleColID, nsection, percent1, percent2);
            return result;
        }
        //Public Declare Function front_SetCorrectionSize Lib "TVComm.DLL" (ByVal offx As Long, ByVal offy As Long, ByVal width As Byte, ByVal height As Byte) As Byte
        public int Front_SetCorrectionSize(int offx, int offy, byte width, byte height)
        {
            // The offsets are 32-bit while the width and height are single bytes, so sizes above
            // 255 cannot be sent.
            byte result = front_SetCorrectionSize(offx, offy, width, height);
            return result;
        }

        //Public Declare Function tv_SetUnitBoardColor Lib "TVComm.DLL" (ByVal addr As Long, ByVal nBoardID As Byte, ByRef data As Byte) As Byte
        public int TV_SetUnitBoardColor(ushort addr, byte nBoardID, byte[] data)
        {
            // The initial 0 is overwritten by the native result; the same pattern repeats in the
            // wrappers below.
            byte result = 0;
            result = _tv_SetUnitBoardColor(addr, nBoardID, data);
            return result;
        }

        //Public Declare Function tv_ReadUnitBoardColor Lib "TVComm.DLL" (ByVal addr As Long, ByRef pParams As Byte) As Byte
        public int TV_ReadUnitBoardColor(ushort addr, byte[] pParams)
        {
            byte result = 0;
            result = _tv_ReadUnitBoardColor(addr, pParams);
            return result;
        }

        //Public Declare Function tv_SetUnitRestorePoint Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        public int TV_SetUnitRestorePoint(ushort addr, byte val)
        {
            byte result = 0;
            result = _tv_SetUnitRestorePoint(addr, val);
            return result;
        }

        //Public Declare Function tv_SetUnitUseRestorePoint Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        public int TV_SetUnitUseRestorePoint(ushort addr, byte val)
        {
            byte result = 0;
            result = _tv_SetUnitUseRestorePoint(addr, val);
            return result;
        }

        //Public Declare Function tv_SetUnitBlackBurstTime Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As UInt16) As Byte
        public int TV_SetUnitBlackBurstTime(ushort addr, ushort val)
        {
            byte result = 0;
            result = _tv_SetUnitBlackBurstTime(addr, val);
            return result;
        }
        //Public Declare Function tv_SetUnitLineBlankingTime Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As UInt16) As Byte
        public int TV_SetUnitLineBlankingTime(ushort addr, ushort val)
        {
            byte result = 0;
            result = _tv_SetUnitLineBlankingTime(addr, val);
            return result;
        }
        //Public Declare Function tv_FPGAInfoOper Lib "TVComm.DLL" (ByVal addr As Long, ByVal mode As Byte, ByVal pos As Byte, ByRef data As Byte, ByVal len As Long) As Byte
        public int TV_FPGAInfoOper(ushort addr, byte mode, byte pos, byte[] data, int len)
        {
            byte result = 0;
            // mode and pos select the operation and offset inside the library. data must hold at
            // least len bytes.
            result = _tv_FPGAInfoOper(addr, mode, pos, data, len);
            return result;
        }
        //Public Declare Function front_FPGAInfoOper Lib "TVComm.DLL" (ByVal addr As Long, ByVal mode As Byte, ByVal pos As Byte, ByRef data As Byte, ByVal len As Long) As Byte

        public int FRONT_FPGAInfoOper(ushort addr, byte mode, byte pos, byte[] data, int len)
        {
            byte result = 0;
            result = _front_FPGAInfoOper(addr, mode, pos, data, len);
            return result;
        }

        //Public Declare Function tv_ReadMCUInfo Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte, ByVal len As Long) As Byte
        public int TV_ReadMCUInfo(ushort addr, byte[] data, int len)
        {
            byte result = 0;
            result = _tv_ReadMCUInfo(addr, data, len);
            return result;
        }

        //Public Declare Function front_ReadMCUInfo Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte, ByVal len As Long) As Byte
        public int FRONT_ReadMCUInfo(ushort addr, byte[] data, int len)
        {
            byte result = 0;
            result = _front_ReadMCUInfo(addr, data, len);
            return result;
        }

        //Public Declare Function tv_PowerControl Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte, ByVal len As Long) As Byte
        public int TV_PowerControl(ushort addr, byte[] data, int len)
        {
            byte result = 0;
            // len is the number of bytes the library reads from data.
            result = _tv_PowerControl(addr, data, len);
            return result;
        }

        //Public Declare Function tv2_SetUnitOriginPos Lib "TVComm.DLL" (ByVal addr As Long, ByVal x As UInt16, ByVal y As UInt16) As Byte
        public int TV2_SetUnitOriginPos(ushort addr, ushort x, ushort y)
        {
            byte result = tv2_SetUnitOriginPos(addr, x, y);
            return result;
        }

        //Public Declare Function tv2_GetUnitVersion Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte) As Byte
        public int TV2_GetUnitVersion(ushort addr, byte[] data)
        {
            byte result = tv2_GetUnitVersion(addr, data);
            return result;
        }

        //Public Declare Function tv2_SetUpdateMCU Lib "TVComm.DLL" (ByVal addr As Long) As Byte
        public int TV2_SetUpdateMCU(ushort addr)
        {
            byte result = tv2_SetUpdateMCU(addr);
            return result;
        }

        //Public Declare Function tv2_SetVideoONOFF Lib "TVComm.DLL" (ByVal addr As Long, ByVal Value As Byte) As Byte
        public int TV2_SetVideoONOFF(ushort addr, byte value)
        {
            byte result = tv2_SetVideoONOFF(addr, value);
            return result;
        }

        //Public Declare Function tv2_SetProgressiveScan Lib "TVComm.DLL" (ByVal addr As Long, ByVal val1 As Byte, ByVal val2 As Byte) As Byte
        public int TV2_SetProgressiveScan(ushort addr, byte val1, byte val2)
        {
            byte result = tv2_SetProgressiveScan(addr, val1, val2);
            return result;
        }

        //Public Declare Function tv2_OpenTestMode Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        public int TV2_OpenTestMode(ushort addr, byte val)
        {
            byte result = tv2_OpenTestMode(addr, val);
            return result;
        }

        //Public Declare Function tv2_ChangeFPGASection Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        public int TV2_ChangeFPGASection(ushort addr, byte val)
        {
            byte result = tv2_ChangeFPGASection(addr, val);
            return result;
        }

        //Public Declare Function tv2_GetParams Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte) As Byte
        public int TV2_GetParams(ushort addr, out byte[] data)
        {
            // The status is kept separately from data so that data can be assigned even when the
            // call fails.
            byte result;
            // A fixed 512-byte buffer is handed to the library. Anything it writes past that
            // length is not guarded against here.
            byte[] temp = new byte[512];
            result = tv2_GetParams(addr, temp);
            // data is always a new 512-byte array, never null, even when result reports failure.
            data = temp;
            return result;
        }

        //Public Declare Function tv2_SetInputResolution Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        public int TV2_SetInputResolution(ushort addr, byte val)
        {
            byte result = tv2_SetInputResolution(addr, val);
            return result;
        }

        //Public Declare Function tv2_WriteFPGA Lib "TVComm.DLL" (ByVal addr As Long, ByVal nSection As Byte, ByVal szFile As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
        public int TV2_WriteFPGA(ushort addr, byte section, StringBuilder szfile, ProgressCallBack71 func)
        {
            byte result = tv2_WriteFPGA(addr, section, szfile, (ProgressCallBack71)func);
            return result;
        }

        //Public Declare Function tv2_GetResolution Lib "TVComm.DLL" (ByVal addr As Long, ByRef width As UInt16, ByRef height As UInt16, ByRef rate As Byte) As Byte
        public int TV2_GetResolution(ushort addr, out int width, out int height, out int rate)
        {
            // ret holds the native status; each one-element array below acts as a by-ref slot that
            // the library fills.
            byte ret;
            ushort[] w = new ushort[1];
            ushort[] H = new ushort[1];
            byte[] r = new byte[1];

            // The library writes width, height and rate into element 0 of each array.
            ret = tv2_GetResolution(addr, w, H, r);
            // Any nonzero status is treated as failure.
            if (ret != 0)
            {
                // On failure the outputs are zeroed so callers never read stale array contents.
                width = 0;
                height = 0;
                rate = 0;
                // The returned status is always 1 on failure, not the native code, so callers lose
                // the specific error value.
                return 1;
            }
            width = w[0];
            height = H[0];
            rate = r[0];

            // ret is 0 here, so success always returns 0.
            return ret;
        }

        //Public Declare Function tv2_SetGAMMAONOFF Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        public int TV2_SetGAMMAONOFF(ushort addr, byte val)
        {
            byte result = tv2_SetGAMMAONOFF(addr, val);
            return result;
        }

        //Public Declare Function tv2_SetUnitBrightness Lib "TVComm.DLL" (ByVal addr As Long, ByVal R As UInt16, ByVal G As UInt16, ByVal B As UInt16) As Byte
        public int TV2_SetUnitBrightness(ushort addr, ushort r, ushort g, ushort b)
        {
            byte result = tv2_SetUnitBrightness(addr, r, g, b);
            return result;
        }

        //Public Declare Function tv2_SetUnitCorrectionColor Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        public int TV2_SetUnitCorrectionColor(ushort addr, byte val)
        {
            byte result = tv2_SetUnitCorrectionColor(addr, val);
            return result;
        }

        //Public Declare Function tv2_SetUnitSize Lib "TVComm.DLL" (ByVal addr As Long, ByVal ucHorModuleNum As Byte, ByVal ucVerModuleNum As Byte, ByVal usHorModulePixels As UInt16, ByVal usVerModulePixels As UInt16) As Byte
        public int TV2_SetUnitSize(ushort addr, byte boardWidth, byte boardHeight, ushort unitWidth, ushort unitHeight)
        {
            // The first two sizes are module counts as bytes, and the last two are module pixel
            // sizes as 16-bit values. For example, 4 by 2 modules of 64 by 32 pixels.
            byte result = tv2_SetUnitSize(addr, boardWidth, boardHeight, unitWidth, unitHeight);
            return result;
        }

        //Public Declare Function tv2_SetMAC Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte) As Byte
        public int TV2_SetMAC(ushort addr, byte[] data)
        {
            byte result = tv2_SetMAC(addr, data);
            return result;
        }

        //Public Declare Function tv2_SetIPMASK Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte) As Byte
        public int TV2_SetIPMASK(ushort addr, byte[] data)
        {
            byte result = tv2_SetIPMASK(addr, data);
            return result;
        }

        //Public Declare Function tv2_Set3DSync Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte, ByVal signal As Byte) As Byte
        public int TV2_Set3DSync(ushort addr, byte value, byte signal)
        {
            byte result = tv2_Set3DSync(addr, value, signal);
            return result;
        }

        //Public Declare Function tv2_Set3DTestSignal Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        public int TV2_Set3DTestSignal(ushort addr, byte val)
        {
            byte result = tv2_Set3DTestSignal(addr, val);
            return result;
        }

        //Public Declare Function tv2_Set3Dpolarity Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        public int TV2_Set3Dpolarity(ushort addr, byte val)
        {
            byte result = tv2_Set3Dpolarity(addr, val);
            return result;
        }

        /// <summary>
        /// This binds the same export with an int argument; it is loaded into
        /// get_tv2_FrontCorrectionONOFF at the end of the constructor.
        /// </summary>
        public delegate byte type_tv2_FrontCorrectionONOFF(ushort addr, int val);
        //Public Declare Function tv2_FrontCorrectionONOFF Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Short) As Byte
        public int TV2_FrontCorrectionONOFF(ushort addr, short val)
        {
            // This overload goes through the Int16 binding, not the int one declared above.
            byte result = tv2_FrontCorrectionONOFF(addr, val);
            return result;
        }

        //Public Declare Function tv2_LoadCorretion Lib "TVComm.DLL" (ByVal addr As Long) As Byte
        public int TV2_LoadCorretion(ushort addr)
        {
            byte result = tv2_LoadCorretion(addr);
            return result;
        }

        /// <summary>
        /// This is a second binding of tv2_WriteCorrectionData that takes the other callback type,
        /// ProgressCallBack.
        /// </summary>
        public delegate byte type_tv2_WriteCorrectionData(ushort addr, StringBuilder datafile, ProgressCallBack func);

        //Public Declare Function tv2_WriteCorrectionData Lib "TVComm.DLL" (ByVal addr As Long, ByVal datafile As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
        public int TV2_WriteCorrectionData(ushort addr, StringBuilder datafile, ProgressCallBack71 func)
        {
            // This uses the ProgressCallBack71 binding; the string overload below adapts its
            // ProgressCallBack to it.
            byte result = tv2_WriteCorrectionData(addr, datafile, func);
            return result;
        }
        /// <summary>
        /// This overload differs from the one above only by its string path and callback type.
        /// Overload resolution picks it from the argument types, and it returns the raw byte.
        /// </summary>
        public byte TV2_WriteCorrectionData(ushort addr, string datafile, ProgressCallBack func)
        {

            // The callback is held by the delegate parameter only while this call runs.
            // The export calls back with (percent, text), as its declaration above says.
            return tv2_WriteCorrectionData(addr, new StringBuilder(datafile), func == null ? null : new ProgressCallBack71((p, t) => func(0, p, t)));
        }

        /// <summary>
        /// This is a second binding of tv2_ReadCorrectionData, with the other callback type.
        /// </summary>
        public delegate byte type_tv2_ReadCorrectionData(ushort addr, int width, int height, StringBuilder datafile, ProgressCallBack func);

        //Public Declare Function tv2_ReadCorrectionData Lib "TVComm.DLL" (ByVal addr As Long, ByVal width As Long, ByVal height As Long, ByVal datafile As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
        public int TV2_ReadCorrectionData(ushort addr, int width, int height, StringBuilder datafile, ProgressCallBack71 func)
        {
            byte result = tv2_ReadCorrectionData(addr, width, height, datafile, func);
            return result;
        }

        /// <summary>
        /// Same rule as the write overload: a string path plus ProgressCallBack selects this
        /// overload.
        /// </summary>
        public byte TV2_ReadCorrectionData(ushort addr, int width, int height, string datafile, ProgressCallBack func)
        {
            // The path is wrapped in a fresh builder, so the library gets a buffer sized to the
            // path only.
            return tv2_ReadCorrectionData(addr, width, height, new StringBuilder(datafile), func == null ? null : new ProgressCallBack71((p, t) => func(0, p, t)));
        }
        //Public Declare Function tv2_FLASH_EraseAll Lib "TVComm.DLL" (ByVal addr As Long, ByVal szInfo As StringBuilder) As Byte
        public int TV2_FLASH_EraseAll(ushort addr, StringBuilder szInfo)
        {
            // szInfo is a builder the library may write text into. Its capacity bounds what can
            // come back.
            byte result = tv2_FLASH_EraseAll(addr, szInfo);
            return result;
        }
        //Public Declare Function tv2_FLASH_Read Lib "TVComm.DLL" (ByVal addr As Long, ByVal startAddr As UInt32, ByRef pData As Byte, ByVal len As Long) As Byte
        public int TV2_FLASH_Read(ushort addr, uint startAddr, byte[] pData, int len)
        {
            byte result = tv2_FLASH_Read(addr, startAddr, pData, len);
            return result;
        }
        //Public Declare Function tv2_FLASH_Read1K Lib "TVComm.DLL" (ByVal addr As Long, ByVal startAddr As UInt32, ByRef pData As Byte, ByVal len As Long) As Byte
        public int TV2_FLASH_Read1K(ushort addr, uint startAddr, byte[] pData, int len)
        {
            // len is passed separately from pData and must not exceed the array length.
            byte result = tv2_FLASH_Read1K(addr, startAddr, pData, len);
            return result;
        }
        //Public Declare Function tv2_FLASH_Write Lib "TVComm.DLL" (ByVal addr As Long, ByVal startAddr As UInt32, ByRef pData As Byte, ByVal len As Long) As Byte
        public int TV2_FLASH_Write(ushort addr, uint startAddr, byte[] pData, int len)
        {
            // Writes len bytes from pData starting at startAddr; the library does not see the
            // array length.
            byte result = tv2_FLASH_Write(addr, startAddr, pData, len);
            return result;
        }

        //Public Declare Function tv2_FLASH_EraseSector Lib "TVComm.DLL" (ByVal addr As Long, ByVal startAddr As UInt32, ByVal szInfo As StringBuilder) As Byte
        public int TV2_FLASH_EraseSector(ushort addr, uint startAddr, StringBuilder szInfo)
        {
            byte result = tv2_FLASH_EraseSector(addr, startAddr, szInfo);
            return result;
        }

        //Public Declare Function tv2_ReadOneRowCorrectionData Lib "TVComm.DLL" (ByVal addr As Long, ByVal row As Long, ByVal width As Long, ByVal height As Long, ByRef pData As Byte) As Byte
        public int TV2_ReadOneRowCorrectionData(ushort addr, int row, int width, int height, byte[] pData)
        {
            // pData receives one row of the table chosen by row, width and height; the caller
            // sizes it.
            byte result = tv2_ReadOneRowCorrectionData(addr, row, width, height, pData);
            return result;
        }
        //Public Declare Function tv2_WriteOneRowCorrectionData Lib "TVComm.DLL" (ByVal addr As Long, ByVal row As Long, ByVal width As Long, ByVal height As Long, ByRef pData As Byte) As Byte

        public int TV2_WriteOneRowCorrectionData(ushort addr, int row, int width, int height, byte[] pData)
        {
            byte result = tv2_WriteOneRowCorrectionData(addr, row, width, height, pData);
            return result;
        }

        //Public Declare Function tv2_frontRegisterRW Lib "TVComm.DLL" (ByVal addr As Long, ByVal mode As Byte, ByVal regAddr As Byte, ByRef pData As Byte) As Byte
        public int TV2_frontRegisterRW(ushort addr, byte mode, byte regAddr, byte[] pData)
        {
            // mode selects a read or a write of regAddr. pData is read from or written into
            // accordingly.
            byte result = tv2_frontRegisterRW(addr, mode, regAddr, pData);
            return result;
        }

        //Public Declare Function tv2_frontScalingResolution Lib "TVComm.DLL" (ByVal addr As Long, ByVal mode As Byte, ByVal val As Byte) As Byte
        public int TV2_frontScalingResolution(ushort addr, byte mode, byte val)
        {
            byte result = tv2_frontScalingResolution(addr, mode, val);
            return result;
        }

        //Public Declare Function tv2_WriteGAMMA Lib "TVComm.DLL" (ByVal addr As Long, ByVal color As Byte, ByVal gamma As Single) As Byte
        public int TV2_WriteGamma(ushort addr, byte color, float gamma)
        {
            byte result = tv2_WriteGAMMA(addr, color, gamma);
            return result;
        }

        //Public Declare Function tv2_WriteGAMMAEx Lib "TVComm.DLL" (ByVal addr As Long, ByVal color As Byte, ByRef gamma As Byte, ByVal len As Long) As Byte

        public int TV2_WriteGAMMAEx(ushort addr, byte color, byte[] gamma, int len)
        {
            byte result = tv2_WriteGAMMAEx(addr, color, gamma, len);
            return result;
        }

        //Public Declare Function tv2_ReadGAMMA Lib "TVComm.DLL" (ByVal addr As Long, ByVal color As Byte, ByVal file As System.Text.StringBuilder) As Byte
        public int TV2_ReadGAMMA(ushort addr, byte color, StringBuilder file)
        {
            // file is a builder holding the path the library uses.
            byte result = tv2_ReadGAMMA(addr, color, file);
            return result;
        }

        //Public Declare Function tv2_ChangeFLASHSpeed Lib "TVComm.DLL" (ByVal speed As UInt32) As Byte
        public int TV2_ChangeFLASHSpeed(uint speed)
        {
            // This call takes no device address, so it applies library-wide rather than to one
            // unit.
            return tv2_ChangeFLASHSpeed(speed);
        }

        //Public Declare Function tv2_InputPortSelect Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Long) As Byte
        public int TV2_InputPortSelect(ushort addr, int val)
        {
            byte result = tv2_InputPortSelect(addr, val);
            return result;
        }
        //Public Declare Function tv2_SetIPNew Lib "TVComm.DLL" (ByVal ip As System.Text.StringBuilder, ByVal mac As System.Text.StringBuilder) As Byte
        /// <summary>
        /// 设置屏的 IP 地址和 MAC 地址
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="mac"></param>
        /// <returns></returns>
        public int TV2_SetIPNew(string ip, string mac)
        {

            // Null means no MAC is sent.
            StringBuilder sb1 = null;
            // Only an exact empty string sends null. A null mac passes this test and becomes an
            // empty builder, because new StringBuilder(null) is empty.
            if (mac != "")
            {
                sb1 = new StringBuilder(mac);
            }
            // A null ip also becomes an empty builder rather than throwing.
            byte result = tv2_SetIPNew(new StringBuilder(ip), sb1);
            return result;
        }
        //Public Declare Function tv2_SetGateway Lib "TVComm.DLL" (ByVal gateway As System.Text.StringBuilder) As Byte
        public int TV2_SetGateway(string gateway)
        {
            byte result = tv2_SetGateway(new StringBuilder(gateway));
            return result;
        }
        //Public Declare Function tv2_SetMask Lib "TVComm.DLL" (ByVal mask As System.Text.StringBuilder) As Byte
        public int TV2_SetMask(string mask)
        {
            byte result = tv2_SetMask(new StringBuilder(mask));
            return result;
        }
        //Public Declare Function tv2_WriteGAMMATag Lib "TVComm.DLL" (ByVal val As Byte) As Byte
        public int TV2_WriteGAMMATag(byte val)
        {
            byte result = tv2_WriteGAMMATag(val);
            return result;
        }

        //Public Declare Function tv2_ReadGAMMATag Lib "TVComm.DLL" (ByRef val As Byte) As Byte
        public int TV2_ReadGAMMATag(out byte val)
        {
            // The one-element array is the ByRef Byte slot. It is pre-zeroed so val is 0 if the
            // library does not write it.
            byte[] temp = new byte[1];
            temp[0] = 0;
            byte result = tv2_ReadGAMMATag(temp);
            // val is copied back whatever the status, so check the result before trusting it.
            val = temp[0];
            return result;
        }

        //Public Declare Function tv2_ReadTemperature Lib "TVComm.DLL" (ByRef val As Long) As Byte
        public int TV2_ReadTemperature(out int val)
        {
            // The one-element int array stands in for the ByRef Long; a VB6 Long is 32-bit,
            // matching int.
            int[] temp = new int[1];
            temp[0] = 0;
            byte result = tv2_ReadTemperature(temp);
            // This is copied back regardless of the status, as in ReadGAMMATag.
            val = temp[0];
            return result;
        }

        //Public Declare Function tv2_CorrectionFile_merge Lib "TVComm.DLL" (ByVal nRows As Byte, ByVal nCols As Byte, ByVal boardPixelsWidth As Byte, ByVal boardPixlesHeight As Byte, ByRef defaultV As Byte, ByVal szfiles As System.Text.StringBuilder, ByVal szOutfile As System.Text.StringBuilder) As Byte
        public int TV2_CorrectionFile_merge(byte nRows, byte nCols, byte boardPixelsWidth, byte boardPixlesHeight, byte[] defaultV, StringBuilder szfiles, StringBuilder szOutfile)
        {
            // The byte status is widened into an int local; the value is unchanged.
            int result = tv2_CorrectionFile_merge(nRows, nCols, boardPixelsWidth, boardPixlesHeight, defaultV, szfiles, szOutfile);
            return result;
        }

        //Public Declare Function tv2_board_SetTestLine Lib "TVComm.DLL" (ByVal addr As Long, ByVal bTestLine As Boolean, ByVal val As Byte) As Byte
        public int TV2_board_SetTestLine(ushort addr, bool bTestLine, int val)
        {
            int result = tv2_board_SetTestLine(addr, bTestLine, val);
            return result;
        }

        //Public Declare Function tv2_board_WriteFPGA Lib "TVComm.DLL" (ByVal addr As Long, ByVal section As Byte, ByVal szfile As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
        public int TV2_board_WriteFPGA(ushort addr, byte section, string szfile, ProgressCallBack71 func)
        {
            // The path becomes a new builder for each call.
            int result = tv2_board_WriteFPGA(addr, section, new StringBuilder(szfile), func);
            return result;
        }

        //Public Declare Function tv2_board_ReadCorrectionFromBoard Lib "TVComm.DLL" (ByVal addr As Long) As Byte
        public int TV2_board_ReadCorrectionFromBoard(ushort addr)
        {
            int result = tv2_board_ReadCorrectionFromBoard(addr);
            return result;
        }

        //Public Declare Function tv2_board_3DMode Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        public int TV2_board_3DMode(ushort addr, byte val)
        {
            int result = tv2_board_3DMode(addr, val);
            return result;
        }

        //Public Declare Function tv2_board_5060Hz Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        public int TV2_board_5060Hz(ushort addr, byte val)
        {
            int result = tv2_board_5060Hz(addr, val);
            return result;
        }

        //Public Declare Function tv2_board_SetCurrent Lib "TVComm.DLL" (ByVal addr As Long, ByVal R As UInt16, ByVal G As UInt16, ByVal B As UInt16) As Byte
        public int TV2_board_SetCurrent(ushort addr, ushort r, ushort g, ushort b)
        {
            int result = tv2_board_SetCurrent(addr, r, g, b);
            return result;
        }

        //Public Declare Function tv2_board_PowerControl Lib "TVComm.DLL" (ByVal addr As Long, ByVal dcOpen As Byte, ByVal ramOpen As Byte) As Byte
        public int TV2_board_PowerControl(ushort addr, byte dcTurnOn, byte ramTurnOn)
        {
            int result = tv2_board_PowerControl(addr, dcTurnOn, ramTurnOn);
            return result;
        }

        //Public Declare Function tv2_board_SetBlackTime Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As UInt16) As Byte
        public int TV2_board_SetBlackTime(ushort addr, ushort val)
        {
            int result = tv2_board_SetBlackTime(addr, val);
            return result;
        }

        //Public Declare Function tv2_board_SetHBlank Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As UInt16) As Byte
        public int TV2_board_SetHBlank(ushort addr, ushort val)
        {
            int result = tv2_board_SetHBlank(addr, val);
            return result;
        }

        //Public Declare Function tv2_board_WriteBoardFlash Lib "TVComm.DLL" (ByVal addr As Long, ByVal flashAddr As UInt32, ByRef data As Byte, ByVal offset As Long, ByVal bSPIControl As Boolean) As Byte
        public int TV2_board_WriteBoardFlash(ushort addr, uint flashAddr, byte[] data, int offset, bool bSPIControl)
        {
            // This overload has no length parameter; the library works from offset and its own
            // sizing, with data supplied by the caller.
            int result = tv2_board_WriteBoardFlash(addr, flashAddr, data, offset, bSPIControl);
            return result;
        }

        //Public Declare Function tv2_board_ReadBoardFlash Lib "TVComm.DLL" (ByVal addr As Long, ByVal flashAddr As UInt32, ByRef target As Byte, ByVal readLen As Long, ByVal offset As Long, ByVal bSPIControl As Boolean) As Byte
        public int TV2_board_ReadBoardFlash(ushort addr, uint flashAddr, byte[] target, int readLen, int offset, bool bSPIControl)
        {
            // readLen and offset are passed through unchecked, so target must hold at least
            // readLen bytes.
            int result = tv2_board_ReadBoardFlash(addr, flashAddr, target, readLen, offset, bSPIControl);
            return result;
        }

        //Public Declare Function tv2_board_ReadCDtoFile Lib "TVComm.DLL" (ByVal addr As Long, ByVal width As Long, ByVal height As Long, ByVal szfile As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
        public int TV2_board_ReadCDtoFile(ushort addr, int width, int height, string szfile, ProgressCallBack71 func)
        {
            int result = tv2_board_ReadCDtoFile(addr, width, height, new StringBuilder(szfile), func);
            return result;
        }

        //Public Declare Function tv2_board_WriteCDfromFile Lib "TVComm.DLL" (ByVal addr As Long, ByVal width As Long, ByVal height As Long, ByVal szFile As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
        public int TV2_board_WriteCDfromFile(ushort addr, int width, int height, string szfile, ProgressCallBack71 func)
        {
            int result = tv2_board_WriteCDfromFile(addr, width, height, new StringBuilder(szfile), func);
            return result;
        }

        /// <summary>
        /// This binding is used only by the wrapper below; there is no ProgressCallBack71 variant
        /// of this export in this class.
        /// </summary>
        public delegate byte type_tv2_board_WriteCabinetCD(StringBuilder szfile, ProgressCallBack func);

        /// <summary>
        /// The lowercase name matches the export, but this is a wrapper that calls through the get_
        /// delegate field.
        /// </summary>
        public byte tv2_board_WriteCabinetCD(string szfile, ProgressCallBack func)
        {
            return this.get_tv2_board_WriteCabinetCD(new StringBuilder(szfile), func);
        }

        /// <summary>
        /// This is a second binding of tv2_board_ReadCDFromBoardAll with the other callback type.
        /// It is loaded at the end of the constructor.
        /// </summary>
        public delegate byte type_tv2_board_ReadCDFromBoardAll(ProgressCallBack func);

        //Public Declare Function tv2_board_ReadCDFromBoardAll Lib "TVComm.DLL" (ByVal func As ProgressCallBack71) As Byte
        public int TV2_board_ReadCDFromBoardAll(ProgressCallBack71 func)
        {
            // This uses the ProgressCallBack71 binding.
            int result = tv2_board_ReadCDFromBoardAll(func);
            return result;
        }

        //Public Declare Function tv2_board_WriteCDAll Lib "TVComm.DLL" (ByVal numWidth As Long, ByVal numHeight As Long, ByVal width As Long, ByVal height As Long, ByVal szfiles As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
        public int TV2_board_WriteCDAll(int numWidth, int numHeight, int width, int height, string szfiles, ProgressCallBack71 func)
        {
            // numWidth and numHeight are counts of boards, while width and height are per-board
            // pixel sizes. szfiles carries all file names in one string.
            int result = tv2_board_WriteCDAll(numWidth, numHeight, width, height, new StringBuilder(szfiles), func);
            return result;
        }

        //Public Declare Function tv2_UpdateMCU Lib "TVComm.DLL" (ByVal addr As Long, ByVal szfile As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
        public int TV2_UpdateMCU(ushort addr, string szfile, ProgressCallBack71 func)
        {
            int result = tv2_UpdateMCU(addr, new StringBuilder(szfile), func);
            return result;
        }

        //Public Declare Function tv2_board_WriteRegister Lib "TVComm.DLL" (ByVal addr As Long, ByVal regAddr As Byte, ByVal val As UInt16) As Byte
        public int TV2_board_WriteRegister(ushort addr, byte regAddr, ushort val)
        {
            int result = tv2_board_WriteRegister(addr, regAddr, val);
            return result;
        }

        //Public Declare Function tv2_board_SerialNumber Lib "TVComm.DLL" (ByVal addr As Long, ByVal bWrite As Boolean, ByRef data As Byte, ByVal bSPIControl As Boolean) As Byte
        public int TV2_board_SerialNumber(ushort addr, bool bWrite, byte[] data, bool bSPIControl)
        {
            int result = tv2_board_SerialNumber(addr, bWrite, data, bSPIControl);
            return result;
        }

        //Public Declare Function tv2_board_SPIConnect Lib "TVComm.DLL" (ByVal addr As Long, ByVal bConnect As Boolean) As Byte
        public int TV2_board_SPIConnect(ushort addr, bool bConnect)
        {
            int result = tv2_board_SPIConnect(addr, bConnect);
            return result;
        }
        #endregion

        #region dll接口委托
        // Public Declare Sub tv_Global_SelectPort Lib "TVComm.DLL" (ByVal nPort As Long)
        private delegate void tv_Global_SelectPortDelegate(int nPort);
        // Public Declare Sub tv_Initial Lib "TVComm.DLL" ()
        private delegate void tv_InitialDelegate();
        // Public Declare Sub tv_Release Lib "TVComm.DLL" ()
        private delegate void tv_ReleaseDelegate();
        //Public Declare Sub tv_MonitorOn Lib "TVComm.DLL" (ByVal hwnd As Long, ByVal Msg As Long)
        private delegate void tv_MonitorOnDelegate(IntPtr hwnd, uint msg);
        //Public Declare Sub tv_MonitorOff Lib "TVComm.DLL" ()
        private delegate void tv_MonitorOffDelegate();
        //Public Declare Sub tv_MonitorProgressOn Lib "TVComm.DLL" (ByVal hwnd As Long, ByVal Msg As Long)
        private delegate void tv_MonitorProgressOnDelegate(IntPtr hwnd, uint msg);
        //Public Declare Sub tv_MonitorProgressOff Lib "TVComm.DLL" ()
        private delegate void tv_MonitorProgressOffDelegate();
        //Public Declare Sub tv_Global_PacketDelay Lib "TVComm.DLL" (ByVal nDelay As Long)
        private delegate void tv_Global_PacketDelayDelegate(int nDelay);
        //Public Declare Sub tv_Global_SendWait Lib "TVComm.DLL" (ByVal nDelay As Long)
        private delegate void tv_Global_SendWaitDelegate(int nDelay);

        //Public Declare Function tv_OpenDev Lib "TVComm.DLL" (ByVal nType As Long, ByVal nLocalport As Long, ByVal nRemotePort As Long, ByVal szIP As System.Text.StringBuilder, ByVal nBAUD As Long) As Boolean
        private delegate bool tv_OpenDevDelegate(int nType, int nLocalport, int nRemotePort, StringBuilder szIP, int baudRate);
        //Public Declare Sub tv_CloseDev Lib "TVComm.DLL" ()
        private delegate void tv_CloseDevDelegate();
        //Public Declare Function tv_SetUnitBrightness Lib "TVComm.DLL" (ByVal addr As Long, ByVal R As Long, ByVal G As Long, ByVal B As Long) As Byte
        private delegate byte tv_SetUnitBrightnessDelegate(UInt16 addr, UInt16 r, UInt16 g, UInt16 b);
        //Public Declare Function front_SetOrigin Lib "TVComm.DLL" (ByVal addr As Long, ByVal X As Long, ByVal Y As Long) As Byte
        private delegate byte front_SetOriginDelegate(UInt16 addr, UInt16 x, UInt16 y);
        //Public Declare Function front_SetDeviceEnable Lib "TVComm.DLL" (ByVal addr As Long, ByVal bEnable As Boolean, ByRef pType As Byte) As Byte
        private delegate byte front_SetDeviceEnableDelegate(UInt16 addr, bool bEnable, byte[] pType);
        //Public Declare Function front_GetVersion Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As UInt16) As Byte
        private delegate byte front_GetVersionDelegate(UInt16 addr, UInt16[] data);
        //Public Declare Function front_SetUpdateMCUStart Lib "TVComm.DLL" (ByVal addr As Long) As Byte
        private delegate byte front_SetUpdateMCUStartDelegate(UInt16 addr);
        //Public Declare Function front_SetOutputONOFF Lib "TVComm.DLL" (ByVal addr As Long, ByVal nValue As Byte) As Byte
        private delegate byte front_SetOutputONOFFDelegate(UInt16 addr, byte value);
        //Public Declare Function front_3Dpolarity Lib "TVComm.DLL" (ByVal addr As Long, ByVal nValue As Byte) As Byte
        private delegate byte front_3DpolarityDelegate(UInt16 addr, byte value);
        //Public Declare Function front_TestLines Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        private delegate byte front_TestLinesDelegate(UInt16 addr, byte value);
        //Public Declare Function front_Set2D3D Lib "TVComm.DLL" (ByVal addr As Long, ByVal Is2D As Boolean, ByVal input1 As Byte, ByVal input2 As Byte) As Byte
        private delegate byte front_Set2D3DDelegate(UInt16 addr, bool is2D, byte input1, byte input2);
        //Public Declare Function front_GetParams Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte) As Byte
        private delegate byte front_GetParamsDelegate(UInt16 addr, byte[] data);
        //Public Declare Function front_SetIP Lib "TVComm.DLL" (ByVal addr As Long, ByVal ip As Long, ByVal mask As Long) As Byte
        private delegate byte front_SetIPDelegate(UInt16 addr, uint ip, uint mask);
        //Public Declare Function front_SetMACaddr Lib "TVComm.DLL" (ByVal addr As Long, ByVal d1 As Byte, ByVal d2 As Byte, ByVal d3 As Byte, ByVal d4 As Byte, ByVal d5 As Byte, ByVal d6 As Byte) As Byte
        private delegate byte front_SetMACaddrDelegate(UInt16 addr, byte d1, byte d2, byte d3, byte d4, byte d5, byte d6);
        //Public Declare Function front_SetScanMode Lib "TVComm.DLL" (ByVal addr As Long, ByVal nValue As Byte) As Byte
        private delegate byte front_SetScanModeDelegate(UInt16 addr, byte value);
        //Public Declare Function front_SetLVDSOutput Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte, ByRef result As Byte) As Byte
        private delegate byte front_SetLVDSOutputDelegate(UInt16 addr, byte value, byte[] result);
        //Public Declare Function front_SetRunTestLine Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        private delegate byte front_SetRunTestLineDelegate(UInt16 addr, byte value);
        //Public Declare Function front_Set3DSync Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte, ByVal signal As Byte) As Byte
        private delegate byte front_Set3DSyncDelegate(UInt16 addr, byte value, byte signal);
        //Public Declare Function front_SetControlSignalDelay Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As UInt16) As Byte
        private delegate byte front_SetControlSignalDelayDelegate(UInt16 addr, UInt16 value);
        //Public Declare Function front_SetDataSignalDelay Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As UInt16) As Byte
        private delegate byte front_SetDataSignalDelayDelegate(UInt16 addr, UInt16 value);
        //Public Declare Function front_WriteFPGA Lib "TVComm.DLL" (ByVal addr As Long, ByVal nSection As Byte, ByVal szFile As System.Text.StringBuilder) As Byte
        private delegate byte front_WriteFPGADelegate(UInt16 addr, byte section, StringBuilder szfile);
        //  Public Declare Sub tv_Stop Lib "TVComm.DLL" ()
        private delegate void tv_StopDelegate();
        //Public Declare Function tools_FPGAFile Lib "TVComm.DLL" (ByVal mode As Long, ByVal szPath As System.Text.StringBuilder, ByRef FPGAID As Byte, ByRef pData As Byte) As Byte
        private delegate byte tools_FPGAFileDelegate(int mode, StringBuilder path, byte[] fpgaId, byte[] pData);
        //Public Declare Function tv_WriteGAMMA Lib "TVComm.DLL" (ByVal addr As Long, ByVal color As Byte, ByVal fGAMMA As Single) As Byte
        private delegate byte tv_WriteGAMMADelegate(UInt16 addr, byte color, float fGAMMA);
        //Public Declare Function tv_WriteGAMMAEx Lib "TVComm.DLL" (ByVal addr As Long, ByVal color As Byte, ByRef fGAMMA As Byte, ByVal len As Long) As Byte
        private delegate byte tv_WriteGAMMAExDelegate(UInt16 addr, byte color, byte[] fGAMMA, int len);
        //Public Declare Function tv_ReadParams Lib "TVComm.DLL" (ByVal addr As Long, ByRef pParams As Byte) As Byte
        private delegate byte tv_ReadParamsDelegate(UInt16 addr, byte[] pParams);
        //  Public Declare Function tv_SetSavetoBoard Lib "TVComm.DLL" (ByVal addr As Long) As Byte
        private delegate byte tv_SetSavetoBoardDelegate(UInt16 addr);
        //Public Declare Function tv_SetReadFromBoard Lib "TVComm.DLL" (ByVal addr As Long) As Byte
        private delegate byte tv_SetReadFromBoardDelegate(UInt16 addr);
        //Public Declare Function tv_SetFormatFLASH Lib "TVComm.DLL" (ByVal addr As Long) As Byte
        private delegate byte tv_SetFormatFLASHDelegate(UInt16 addr);
        private delegate byte tv_SetRightBottomDelegate(UInt16 addr, UInt16 x, UInt16 y, byte searchX, byte searchY);
        //Public Declare Function front_SetCorrectionONOFF Lib "TVComm.DLL" (ByVal value As Byte) As Byte
        private delegate byte front_SetCorrectionONOFFDelegate(byte value);
        //Public Declare Function front_SetCorrectionInflexion Lib "TVComm.DLL" (ByVal value As Byte) As Byte
        private delegate byte front_SetCorrectionInflexionDelegate(byte value);
        //Public Declare Function front_SetCorrectionDataAll Lib "TVComm.DLL" (ByRef Data As UInt16) As Byte
        private delegate byte front_SetCorrectionDataAllDelegate(UInt16[] data);
        //Public Declare Function front_GetCorrectionData Lib "TVComm.DLL" (ByRef Data As UInt16, ByVal nRows As Byte, ByVal ncol As Byte, ByVal nModuleRowID As Byte, ByVal nModuleColID As Byte, ByVal nSection As Byte, ByRef percent1 As UInt16, ByRef percent2 As UInt16) As Byte
        private delegate byte front_GetCorrectionDataDelegate(UInt16[] data, byte nRowID, byte nColID, byte nModuleRowID, byte nModuleColID, byte nSection, ref UInt16 percent1, ref UInt16 percent2);
        //Public Declare Function front_SetCorrectionData2 Lib "TVComm.DLL" (ByRef Data As UInt16, ByVal nRows As Byte, ByVal ncol As Byte, ByVal nModuleRowID As Byte, ByVal nModuleColID As Byte, ByVal nSection As Byte, ByVal percent1 As UInt16, ByVal percent2 As UInt16) As Byte
        private delegate byte front_SetCorrectionData2Delegate(UInt16[] data, byte nRowID, byte nColID, byte nModuleRowID, byte nModuleColID, byte nSection, UInt16 percent1, UInt16 percent2);
        //Public Declare Function front_SetCorrectionSize Lib "TVComm.DLL" (ByVal offx As Long, ByVal offy As Long, ByVal width As Byte, ByVal height As Byte) As Byte
        private delegate byte front_SetCorrectionSizeDelegate(int offX, int offY, byte width, byte heigth);


        //Public Declare Function tv_SetUnitBoardColor Lib "TVComm.DLL" (ByVal addr As Long, ByVal nBoardID As Byte, ByRef data As Byte) As Byte
        private delegate byte tv_SetUnitBoardColorDelegate(UInt16 addr, byte nBoardID, byte[] data);
        //Public Declare Function tv_ReadUnitBoardColor Lib "TVComm.DLL" (ByVal addr As Long, ByRef pParams As Byte) As Byte
        private delegate byte tv_ReadUnitBoardColorDelegate(UInt16 addr, byte[] pParams);
        //Public Declare Function tv_SetUnitRestorePoint Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        private delegate byte tv_SetUnitRestorePointDelegate(UInt16 addr, byte val);
        //Public Declare Function tv_SetUnitUseRestorePoint Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        private delegate byte tv_SetUnitUseRestorePointDelegate(UInt16 addr, byte val);
        //Public Declare Function tv_SetUnitBlackBurstTime Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As UInt16) As Byte
        private delegate byte tv_SetUnitBlackBurstTimeDelegate(UInt16 addr, UInt16 val);
        //Public Declare Function tv_SetUnitLineBlankingTime Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As UInt16) As Byte
        private delegate byte tv_SetUnitLineBlankingTimeDelegate(UInt16 addr, UInt16 val);
        //Public Declare Function tv_FPGAInfoOper Lib "TVComm.DLL" (ByVal addr As Long, ByVal mode As Byte, ByVal pos As Byte, ByRef data As Byte, ByVal len As Long) As Byte
        private delegate byte tv_FPGAInfoOperDelegate(UInt16 addr, byte mode, byte pos, byte[] data, int len);
        //Public Declare Function front_FPGAInfoOper Lib "TVComm.DLL" (ByVal addr As Long, ByVal mode As Byte, ByVal pos As Byte, ByRef data As Byte, ByVal len As Long) As Byte
        private delegate byte front_FPGAInfoOperDelegate(UInt16 addr, byte mode, byte pos, byte[] data, int len);
        //Public Declare Function tv_ReadMCUInfo Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte, ByVal len As Long) As Byte
        private delegate byte tv_ReadMCUInfoDelegate(UInt16 addr, byte[] data, int len);
        //Public Declare Function front_ReadMCUInfo Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte, ByVal len As Long) As Byte
        private delegate byte front_ReadMCUInfoDelegate(UInt16 addr, byte[] data, int len);
        //Public Declare Function tv_PowerControl Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte, ByVal len As Long) As Byte
        private delegate byte tv_PowerControlDelegate(UInt16 addr, byte[] data, int len);

        //Public Declare Function tv2_SetUnitOriginPos Lib "TVComm.DLL" (ByVal addr As Long, ByVal x As UInt16, ByVal y As UInt16) As Byte
        private delegate byte tv2_SetUnitOriginPosDelegate(UInt16 addr, UInt16 x, UInt16 y);
        //Public Declare Function tv2_GetUnitVersion Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte) As Byte
        private delegate byte tv2_GetUnitVersionDelegate(UInt16 addr, byte[] data);
        //Public Declare Function tv2_SetUpdateMCU Lib "TVComm.DLL" (ByVal addr As Long) As Byte
        private delegate byte tv2_SetUpdateMCUDelegate(UInt16 addr);
        //Public Declare Function tv2_SetVideoONOFF Lib "TVComm.DLL" (ByVal addr As Long, ByVal Value As Byte) As Byte
        private delegate byte tv2_SetVideoONOFFDelegate(UInt16 addr, byte value);
        //Public Declare Function tv2_SetProgressiveScan Lib "TVComm.DLL" (ByVal addr As Long, ByVal val1 As Byte, ByVal val2 As Byte) As Byte
        private delegate byte tv2_SetProgressiveScanDelegate(UInt16 addr, byte val1, byte val2);
        //Public Declare Function tv2_OpenTestMode Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        private delegate byte tv2_OpenTestModeDelegate(UInt16 addr, byte val);
        //Public Declare Function tv2_ChangeFPGASection Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        private delegate byte tv2_ChangeFPGASectionDelegate(UInt16 addr, byte val);
        //Public Declare Function tv2_GetParams Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte) As Byte
        private delegate byte tv2_GetParamsDelegate(UInt16 addr, byte[] data);
        //Public Declare Function tv2_SetInputResolution Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        private delegate byte tv2_SetInputResolutionDelegate(UInt16 addr, byte val);
        //Public Declare Function tv2_WriteFPGA Lib "TVComm.DLL" (ByVal addr As Long, ByVal nSection As Byte, ByVal szFile As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
        private delegate byte tv2_WriteFPGADelegate(UInt16 addr, byte section, StringBuilder szfile, ProgressCallBack71 func);
        //Public Declare Function tv2_GetResolution Lib "TVComm.DLL" (ByVal addr As Long, ByRef width As UInt16, ByRef height As UInt16, ByRef rate As Byte) As Byte
        private delegate byte tv2_GetResolutionDelegate(UInt16 addr, UInt16[] width, UInt16[] height, byte[] rate);
        //Public Declare Function tv2_SetGAMMAONOFF Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        private delegate byte tv2_SetGAMMAONOFFDelegate(UInt16 addr, byte val);
        //Public Declare Function tv2_SetUnitBrightness Lib "TVComm.DLL" (ByVal addr As Long, ByVal R As UInt16, ByVal G As UInt16, ByVal B As UInt16) As Byte
        private delegate byte tv2_SetUnitBrightnessDelegate(UInt16 addr, UInt16 r, UInt16 g, UInt16 b);
        //Public Declare Function tv2_SetUnitCorrectionColor Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        private delegate byte tv2_SetUnitCorrectionColorDelegate(UInt16 addr, byte val);
        //Public Declare Function tv2_SetUnitSize Lib "TVComm.DLL" (ByVal addr As Long, ByVal ucHorModuleNum As Byte, ByVal ucVerModuleNum As Byte, ByVal usHorModulePixels As UInt16, ByVal usVerModulePixels As UInt16) As Byte
        private delegate byte tv2_SetUnitSizeDelegate(UInt16 addr, byte boardWidth, byte boardHeight, UInt16 unitWidth, UInt16 unitHeight);
        //Public Declare Function tv2_SetMAC Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte) As Byte
        private delegate byte tv2_SetMACDelegate(UInt16 addr, byte[] data);
        //Public Declare Function tv2_SetIPMASK Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte) As Byte
        private delegate byte tv2_SetIPMASKDelegate(UInt16 addr, byte[] data);
        //Public Declare Function tv2_Set3DSync Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte, ByVal signal As Byte) As Byte
        private delegate byte tv2_Set3DSyncDelegate(UInt16 addr, byte value, byte signal);
        //Public Declare Function tv2_Set3DTestSignal Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        private delegate byte tv2_Set3DTestSignalDelegate(UInt16 addr, byte val);
        //Public Declare Function tv2_Set3Dpolarity Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        private delegate byte tv2_Set3DpolarityDelegate(UInt16 addr, byte val);
        //Public Declare Function tv2_FrontCorrectionONOFF Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Short) As Byte
        private delegate byte tv2_FrontCorrectionONOFFDelegate(UInt16 addr, Int16 val);
        //Public Declare Function tv2_LoadCorretion Lib "TVComm.DLL" (ByVal addr As Long) As Byte
        private delegate byte tv2_LoadCorretionDelegate(UInt16 addr);
        //Public Declare Function tv2_WriteCorrectionData Lib "TVComm.DLL" (ByVal addr As Long, ByVal datafile As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
        private delegate byte tv2_WriteCorrectionDataDelegate(UInt16 addr, StringBuilder datafile, ProgressCallBack71 func);
        //Public Declare Function tv2_ReadCorrectionData Lib "TVComm.DLL" (ByVal addr As Long, ByVal width As Long, ByVal height As Long, ByVal datafile As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
        private delegate byte tv2_ReadCorrectionDataDelegate(UInt16 addr, Int32 width, Int32 height, StringBuilder datafile, ProgressCallBack71 func);
        //Public Declare Function tv2_FLASH_EraseAll Lib "TVComm.DLL" (ByVal addr As Long, ByVal szInfo As StringBuilder) As Byte
        private delegate byte tv2_FLASH_EraseAllDelegate(UInt16 addr, StringBuilder szInfo);
        //Public Declare Function tv2_FLASH_Read Lib "TVComm.DLL" (ByVal addr As Long, ByVal startAddr As UInt32, ByRef pData As Byte, ByVal len As Long) As Byte
        private delegate byte tv2_FLASH_ReadDelegate(UInt16 addr, UInt32 startAddr, byte[] pData, int len);
        //Public Declare Function tv2_FLASH_Read1K Lib "TVComm.DLL" (ByVal addr As Long, ByVal startAddr As UInt32, ByRef pData As Byte, ByVal len As Long) As Byte
        private delegate byte tv2_FLASH_Read1KDelegate(UInt16 addr, UInt32 startAddr, byte[] pData, int len);
        //Public Declare Function tv2_FLASH_Write Lib "TVComm.DLL" (ByVal addr As Long, ByVal startAddr As UInt32, ByRef pData As Byte, ByVal len As Long) As Byte
        private delegate byte tv2_FLASH_WriteDelegate(UInt16 addr, UInt32 startAddr, byte[] pData, int len);
        //Public Declare Function tv2_FLASH_EraseSector Lib "TVComm.DLL" (ByVal addr As Long, ByVal startAddr As UInt32, ByVal szInfo As StringBuilder) As Byte
        private delegate byte tv2_FLASH_EraseSectorDelegate(UInt16 addr, UInt32 startAddr, StringBuilder szInfo);
        //Public Declare Function tv2_ReadOneRowCorrectionData Lib "TVComm.DLL" (ByVal addr As Long, ByVal row As Long, ByVal width As Long, ByVal height As Long, ByRef pData As Byte) As Byte
        private delegate byte tv2_ReadOneRowCorrectionDataDelegate(UInt16 addr, int row, int width, int height, byte[] pData);
        //Public Declare Function tv2_WriteOneRowCorrectionData Lib "TVComm.DLL" (ByVal addr As Long, ByVal row As Long, ByVal width As Long, ByVal height As Long, ByRef pData As Byte) As Byte
        private delegate byte tv2_WriteOneRowCorrectionDataDelegate(UInt16 addr, int row, int width, int height, byte[] pData);
        //Public Declare Function tv2_frontRegisterRW Lib "TVComm.DLL" (ByVal addr As Long, ByVal mode As Byte, ByVal regAddr As Byte, ByRef pData As Byte) As Byte
        private delegate byte tv2_frontRegisterRWDelegate(UInt16 addr, byte mode, byte regAddr, byte[] pData);
        //Public Declare Function tv2_frontScalingResolution Lib "TVComm.DLL" (ByVal addr As Long, ByVal mode As Byte, ByVal val As Byte) As Byte
        private delegate byte tv2_frontScalingResolutionDelegate(UInt16 addr, byte mode, byte val);
        //Public Declare Function tv2_WriteGAMMA Lib "TVComm.DLL" (ByVal addr As Long, ByVal color As Byte, ByVal gamma As Single) As Byte
        private delegate byte tv2_WriteGAMMADelegate(UInt16 addr, byte color, float gamma);
        //Public Declare Function tv2_WriteGAMMAEx Lib "TVComm.DLL" (ByVal addr As Long, ByVal color As Byte, ByRef gamma As Byte, ByVal len As Long) As Byte
        private delegate byte tv2_WriteGAMMAExDelegate(UInt16 addr, byte color, byte[] gamma, int len);
        //Public Declare Function tv2_ReadGAMMA Lib "TVComm.DLL" (ByVal addr As Long, ByVal color As Byte, ByVal file As System.Text.StringBuilder) As Byte
        private delegate byte tv2_ReadGAMMADelegate(UInt16 addr, byte color, StringBuilder file);
        //Public Declare Function tv2_ChangeFLASHSpeed Lib "TVComm.DLL" (ByVal speed As UInt32) As Byte
        private delegate byte tv2_ChangeFLASHSpeedDelegate(uint speed);
        //Public Declare Function tv2_InputPortSelect Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Long) As Byte
        private delegate byte tv2_InputPortSelectDelegate(UInt16 addr, Int32 val);
        //Public Declare Function tv2_SetIPNew Lib "TVComm.DLL" (ByVal ip As System.Text.StringBuilder, ByVal mac As System.Text.StringBuilder) As Byte
        private delegate byte tv2_SetIPNewDelegate(StringBuilder ip, StringBuilder mac);
        //Public Declare Function tv2_SetGateway Lib "TVComm.DLL" (ByVal gateway As System.Text.StringBuilder) As Byte
        private delegate byte tv2_SetGatewayDelegate(StringBuilder gateway);
        //Public Declare Function tv2_SetMask Lib "TVComm.DLL" (ByVal mask As System.Text.StringBuilder) As Byte
        private delegate byte tv2_SetMaskDelegate(StringBuilder mask);
        //Public Declare Function tv2_WriteGAMMATag Lib "TVComm.DLL" (ByVal val As Byte) As Byte
        private delegate byte tv2_WriteGAMMATagDelegate(byte val);
        //Public Declare Function tv2_ReadGAMMATag Lib "TVComm.DLL" (ByRef val As Byte) As Byte
        private delegate byte tv2_ReadGAMMATagDelegate(byte[] val);
        //Public Declare Function tv2_ReadTemperature Lib "TVComm.DLL" (ByRef val As Long) As Byte
        private delegate byte tv2_ReadTemperatureDelegate(int[] val);
        //Public Declare Function tv2_CorrectionFile_merge Lib "TVComm.DLL" (ByVal nRows As Byte, ByVal nCols As Byte, ByVal boardPixelsWidth As Byte, ByVal boardPixelsHeight As Byte, ByRef defaultV As Byte, ByVal szfiles As System.Text.StringBuilder, ByVal szOutfile As System.Text.StringBuilder) As Byte
        private delegate byte tv2_CorrectionFile_mergeDelegate(byte nRows, byte nCols, byte boardPixelsWidth, byte boardPixelsHeight, byte[] defaultV, StringBuilder szfiles, StringBuilder szOutfile);
        //Public Declare Function tv2_board_SetTestLine Lib "TVComm.DLL" (ByVal addr As Long, ByVal bTestLine As Boolean, ByVal val As Byte) As Byte
        private delegate byte tv2_board_SetTestLineDelegate(UInt16 addr, bool bTestLine, int val);
        //Public Declare Function tv2_board_WriteFPGA Lib "TVComm.DLL" (ByVal addr As Long, ByVal section As Byte, ByVal szfile As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
        private delegate byte tv2_board_WriteFPGADelegate(UInt16 addr, byte section, StringBuilder szfile, ProgressCallBack71 func);
        //Public Declare Function tv2_board_ReadCorrectionFromBoard Lib "TVComm.DLL" (ByVal addr As Long) As Byte
        private delegate byte tv2_board_ReadCorrectionFromBoardDelegate(UInt16 addr);
        //Public Declare Function tv2_board_3DMode Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        private delegate byte tv2_board_3DModeDelegate(UInt16 addr, byte val);
        //Public Declare Function tv2_board_5060Hz Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
        private delegate byte tv2_board_5060HzDelegate(UInt16 addr, byte val);
        //Public Declare Function tv2_board_SetCurrent Lib "TVComm.DLL" (ByVal addr As Long, ByVal R As UInt16, ByVal G As UInt16, ByVal B As UInt16) As Byte
        private delegate byte tv2_board_SetCurrentDelegate(UInt16 addr, UInt16 r, UInt16 g, UInt16 b);
        //Public Declare Function tv2_board_PowerControl Lib "TVComm.DLL" (ByVal addr As Long, ByVal dcOpen As Byte, ByVal ramOpen As Byte) As Byte
        private delegate byte tv2_board_PowerControlDelegate(UInt16 addr, byte dcTurnOn, byte ramTurnOn);
        //Public Declare Function tv2_board_SetBlackTime Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As UInt16) As Byte
        private delegate byte tv2_board_SetBlackTimeDelegate(UInt16 addr, UInt16 val);
        //Public Declare Function tv2_board_SetHBlank Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As UInt16) As Byte
        private delegate byte tv2_board_SetHBlankDelegate(UInt16 addr, UInt16 val);
        //Public Declare Function tv2_board_WriteBoardFlash Lib "TVComm.DLL" (ByVal addr As Long, ByVal flashAddr As UInt32, ByRef data As Byte, ByVal offset As Long, ByVal bSPIControl As Boolean) As Byte
        private delegate byte tv2_board_WriteBoardFlashDelegate(UInt16 addr, UInt32 flashAddr, byte[] data, int offset, bool bSPIControl);
        //Public Declare Function tv2_board_ReadBoardFlash Lib "TVComm.DLL" (ByVal addr As Long, ByVal flashAddr As UInt32, ByRef target As Byte, ByVal readLen As Long, ByVal offset As Long, ByVal bSPIControl As Boolean) As Byte
        private delegate byte tv2_board_ReadBoardFlashDelegate(UInt16 addr, UInt32 flashAddr, byte[] target, int readLen, int offset, bool bSPIControl);
        //Public Declare Function tv2_board_ReadCDtoFile Lib "TVComm.DLL" (ByVal addr As Long, ByVal width As Long, ByVal height As Long, ByVal szfile As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
        private delegate byte tv2_board_ReadCDtoFileDelegate(UInt16 addr, int width, int height, StringBuilder szfile, ProgressCallBack71 func);
        //Public Declare Function tv2_board_WriteCDfromFile Lib "TVComm.DLL" (ByVal addr As Long, ByVal width As Long, ByVal height As Long, ByVal szFile As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
        private delegate byte tv2_board_WriteCDfromFileDelegate(UInt16 addr, int width, int height, StringBuilder szfile, ProgressCallBack71 func);

        //Public Declare Function tv2_board_ReadCDFromBoardAll Lib "TVComm.DLL" (ByVal func As ProgressCallBack71) As Byte
        private delegate byte tv2_board_ReadCDFromBoardAllDelegate(ProgressCallBack71 func);

        //Public Declare Function tv2_board_WriteCDAll Lib "TVComm.DLL" (ByVal numWidth As Long, ByVal numHeight As Long, ByVal width As Long, ByVal height As Long, ByVal szfiles As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
        private delegate byte tv2_board_WriteCDAllDelegate(int numWidth, int numHeight, int width, int height, StringBuilder szfiles, ProgressCallBack71 func);
        //Public Declare Function tv2_UpdateMCU Lib "TVComm.DLL" (ByVal addr As Long, ByVal szfile As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
        private delegate byte tv2_UpdateMCUDelegate(UInt16 addr, StringBuilder szfile, ProgressCallBack71 func);
        //Public Declare Function tv2_board_WriteRegister Lib "TVComm.DLL" (ByVal addr As Long, ByVal regAddr As Byte, ByVal val As UInt16) As Byte
        private delegate byte tv2_board_WriteRegisterDelegate(UInt16 addr, byte regAddr, UInt16 val);
        //Public Declare Function tv2_board_SerialNumber Lib "TVComm.DLL" (ByVal addr As Long, ByVal bWrite As Boolean, ByRef data As Byte, ByVal bSPIControl As Boolean) As Byte
        private delegate byte tv2_board_SerialNumberDelegate(UInt16 addr, bool bWrite, byte[] data, bool bSPIControl);
        //Public Declare Function tv2_board_SPIConnect Lib "TVComm.DLL" (ByVal addr As Long, ByVal bConnect As Boolean) As Byte
        private delegate byte tv2_board_SPIConnectDelegate(UInt16 addr, bool bConnect);
        #endregion

        /// <summary>
        /// This owns the loaded native library for the whole life of the object; every delegate
        /// below points into it.
        /// </summary>
        private DllInvoke loadLibraryHelper;

        /// <summary>
        /// Fields with a leading underscore back wrappers with the same name minus the prefix.
        /// Fields without one differ from their wrapper only by letter case, such as tv2_SetMAC and
        /// TV2_SetMAC.
        /// </summary>
        private tv_Global_SelectPortDelegate _tv_Global_SelectPort;
        private tv_InitialDelegate _tv_Initial;
        private tv_ReleaseDelegate _tv_Release;
        private tv_MonitorOnDelegate _tv_MonitorOn;
        private tv_MonitorOffDelegate _tv_MonitorOff;
        private tv_MonitorProgressOnDelegate _tv_MonitorProgressOn;
        private tv_MonitorProgressOffDelegate _tv_MonitorProgressOff;
        private tv_Global_PacketDelayDelegate _tv_Global_PacketDelay;
        private tv_Global_SendWaitDelegate _tv_Global_SendWait;
        private tv_OpenDevDelegate _tv_OpenDev;
        private tv_CloseDevDelegate _tv_CloseDev;
        private front_SetOriginDelegate _front_SetOrigin;
        private front_SetDeviceEnableDelegate _front_SetDeviceEnable;
        private front_GetVersionDelegate _front_GetVersion;
        private front_SetUpdateMCUStartDelegate _front_SetUpdateMCUStart;
        private front_SetOutputONOFFDelegate _front_SetOutputONOFF;
        private front_3DpolarityDelegate _front_3Dpolarity;
        private front_TestLinesDelegate _front_TestLines;
        private front_Set2D3DDelegate _front_Set2D3D;
        private front_GetParamsDelegate _front_GetParams;
        private front_SetIPDelegate _front_SetIP;
        private front_SetMACaddrDelegate _front_SetMACaddr;
        private front_SetScanModeDelegate _front_SetScanMode;
        private front_SetLVDSOutputDelegate _front_SetLVDSOutput;
        private front_SetRunTestLineDelegate _front_SetRunTestLine;
        private front_Set3DSyncDelegate _front_Set3DSync;
        private front_SetControlSignalDelayDelegate _front_SetControlSignalDelay;
        private front_SetDataSignalDelayDelegate _front_SetDataSignalDelay;
        private front_WriteFPGADelegate _front_WriteFPGA;
        private tv_StopDelegate _tv_Stop;
        private tools_FPGAFileDelegate _tools_FPGAFile;
        private tv_SetUnitBrightnessDelegate _tv_SetUnitBrightness;
        /// <summary>
        /// This field shares its name with the export; the wrapper is TV_WriteGAMMA, distinguished
        /// only by case.
        /// </summary>
        private tv_WriteGAMMADelegate tv_WriteGAMMA;
        private tv_WriteGAMMAExDelegate _tv_WriteGAMMAEx;
        private front_SetCorrectionONOFFDelegate _front_SetCorrectionONOFF;
        private front_SetCorrectionInflexionDelegate front_SetCorrectionInflexion;
        private front_SetCorrectionSizeDelegate front_SetCorrectionSize;
        private front_SetCorrectionDataAllDelegate _front_SetCorrectionDataAll;
        private front_GetCorrectionDataDelegate front_GetCorrectionData;
        private front_SetCorrectionData2Delegate front_SetCorrectionData2;
        private tv_ReadParamsDelegate _tv_ReadParams;
        private tv_SetSavetoBoardDelegate _tv_SetSavetoBoard;
        private tv_SetReadFromBoardDelegate _tv_SetReadFromBoard;
        private tv_SetFormatFLASHDelegate _tv_SetFormatFLASH;
        private tv_SetUnitBoardColorDelegate _tv_SetUnitBoardColor;
        private tv_ReadUnitBoardColorDelegate _tv_ReadUnitBoardColor;
        private tv_SetUnitRestorePointDelegate _tv_SetUnitRestorePoint;
        private tv_SetUnitUseRestorePointDelegate _tv_SetUnitUseRestorePoint;
        private tv_SetUnitBlackBurstTimeDelegate _tv_SetUnitBlackBurstTime;
        private tv_SetUnitLineBlankingTimeDelegate _tv_SetUnitLineBlankingTime;
        private tv_FPGAInfoOperDelegate _tv_FPGAInfoOper;
        private front_FPGAInfoOperDelegate _front_FPGAInfoOper;
        private tv_ReadMCUInfoDelegate _tv_ReadMCUInfo;
        private front_ReadMCUInfoDelegate _front_ReadMCUInfo;
        private tv_PowerControlDelegate _tv_PowerControl;
        private tv2_SetUnitOriginPosDelegate tv2_SetUnitOriginPos;
        private tv2_GetUnitVersionDelegate tv2_GetUnitVersion;
        private tv2_SetUpdateMCUDelegate tv2_SetUpdateMCU;
        private tv2_SetVideoONOFFDelegate tv2_SetVideoONOFF;
        private tv2_SetProgressiveScanDelegate tv2_SetProgressiveScan;
        private tv2_OpenTestModeDelegate tv2_OpenTestMode;
        private tv2_ChangeFPGASectionDelegate tv2_ChangeFPGASection;
        private tv2_GetParamsDelegate tv2_GetParams;
        private tv2_SetInputResolutionDelegate tv2_SetInputResolution;
        private tv2_WriteFPGADelegate tv2_WriteFPGA;
        private tv2_GetResolutionDelegate tv2_GetResolution;
        private tv2_SetGAMMAONOFFDelegate tv2_SetGAMMAONOFF;
        private tv2_SetUnitBrightnessDelegate tv2_SetUnitBrightness;
        private tv2_SetUnitCorrectionColorDelegate tv2_SetUnitCorrectionColor;
        private tv2_SetUnitSizeDelegate tv2_SetUnitSize;
        private tv2_SetMACDelegate tv2_SetMAC;
        private tv2_SetIPMASKDelegate tv2_SetIPMASK;
        private tv2_Set3DSyncDelegate tv2_Set3DSync;
        private tv2_Set3DTestSignalDelegate tv2_Set3DTestSignal;
        private tv2_Set3DpolarityDelegate tv2_Set3Dpolarity;
        private tv2_FrontCorrectionONOFFDelegate tv2_FrontCorrectionONOFF;
        private tv2_LoadCorretionDelegate tv2_LoadCorretion;
        private tv2_WriteCorrectionDataDelegate tv2_WriteCorrectionData;
        private tv2_ReadCorrectionDataDelegate tv2_ReadCorrectionData;
        private tv2_FLASH_EraseAllDelegate tv2_FLASH_EraseAll;
        private tv2_FLASH_ReadDelegate tv2_FLASH_Read;
        private tv2_FLASH_Read1KDelegate tv2_FLASH_Read1K;
        private tv2_FLASH_WriteDelegate tv2_FLASH_Write;
        private tv2_FLASH_EraseSectorDelegate tv2_FLASH_EraseSector;
        private tv2_ReadOneRowCorrectionDataDelegate tv2_ReadOneRowCorrectionData;
        private tv2_WriteOneRowCorrectionDataDelegate tv2_WriteOneRowCorrectionData;
        private tv2_frontRegisterRWDelegate tv2_frontRegisterRW;
        private tv2_frontScalingResolutionDelegate tv2_frontScalingResolution;
        private tv2_WriteGAMMADelegate tv2_WriteGAMMA;
        private tv2_WriteGAMMAExDelegate tv2_WriteGAMMAEx;
        private tv2_ReadGAMMADelegate tv2_ReadGAMMA;
        private tv2_ChangeFLASHSpeedDelegate tv2_ChangeFLASHSpeed;
        private tv2_InputPortSelectDelegate tv2_InputPortSelect;
        private tv2_SetIPNewDelegate tv2_SetIPNew;
        private tv2_SetGatewayDelegate tv2_SetGateway;
        private tv2_SetMaskDelegate tv2_SetMask;
        private tv2_WriteGAMMATagDelegate tv2_WriteGAMMATag;
        private tv2_ReadGAMMATagDelegate tv2_ReadGAMMATag;
        private tv2_ReadTemperatureDelegate tv2_ReadTemperature;
        private tv2_CorrectionFile_mergeDelegate tv2_CorrectionFile_merge;
        private tv2_board_SetTestLineDelegate tv2_board_SetTestLine;
        private tv2_board_WriteFPGADelegate tv2_board_WriteFPGA;
        private tv2_board_ReadCorrectionFromBoardDelegate tv2_board_ReadCorrectionFromBoard;
        private tv2_board_3DModeDelegate tv2_board_3DMode;
        private tv2_board_5060HzDelegate tv2_board_5060Hz;
        private tv2_board_SetCurrentDelegate tv2_board_SetCurrent;
        private tv2_board_PowerControlDelegate tv2_board_PowerControl;
        private tv2_board_SetBlackTimeDelegate tv2_board_SetBlackTime;
        private tv2_board_SetHBlankDelegate tv2_board_SetHBlank;
        private tv2_board_WriteBoardFlashDelegate tv2_board_WriteBoardFlash;
        private tv2_board_ReadBoardFlashDelegate tv2_board_ReadBoardFlash;
        private tv2_board_ReadCDtoFileDelegate tv2_board_ReadCDtoFile;
        private tv2_board_WriteCDfromFileDelegate tv2_board_WriteCDfromFile;
        private tv2_board_ReadCDFromBoardAllDelegate tv2_board_ReadCDFromBoardAll;
        private tv2_board_WriteCDAllDelegate tv2_board_WriteCDAll;
        private tv2_UpdateMCUDelegate tv2_UpdateMCU;
        private tv2_board_WriteRegisterDelegate tv2_board_WriteRegister;
        private tv2_board_SerialNumberDelegate tv2_board_SerialNumber;
        private tv2_board_SPIConnectDelegate tv2_board_SPIConnect;
        /// <summary>
        /// These get_ fields are second bindings of exports already bound above, typed for the
        /// other callback or argument types.
        /// </summary>
        private type_tv2_FrontCorrectionONOFF get_tv2_FrontCorrectionONOFF;
        private type_tv2_WriteCorrectionData get_tv2_WriteCorrectionData;
        private type_tv2_ReadCorrectionData get_tv2_ReadCorrectionData;
        private type_tv2_board_WriteCabinetCD get_tv2_board_WriteCabinetCD;
        private type_tv2_board_ReadCDFromBoardAll get_tv2_board_ReadCDFromBoardAll;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="tvComPath">TVComm dll的路径</param>
        public TVCommunication(string tvComPath)
        {
            // The library is loaded from the given path, and each export is resolved once here. A
            // missing export yields whatever the helper returns for it, and that surfaces only
            // when its wrapper is called.
            loadLibraryHelper = new DllInvoke(tvComPath);

            // Public Declare Sub tv_Global_SelectPort Lib "TVComm.DLL" (ByVal nPort As Long)
            _tv_Global_SelectPort = (tv_Global_SelectPortDelegate)loadLibraryHelper.Invoke(
              "tv_Global_SelectPort", typeof(tv_Global_SelectPortDelegate));
            // Public Declare Sub tv_Initial Lib "TVComm.DLL" ()
            _tv_Initial = (tv_InitialDelegate)loadLibraryHelper.Invoke(
          "tv_Initial", typeof(tv_InitialDelegate));
            // Public Declare Sub tv_Release Lib "TVComm.DLL" ()
            _tv_Release = (tv_ReleaseDelegate)loadLibraryHelper.Invoke(
            "tv_Release", typeof(tv_ReleaseDelegate));
            //Public Declare Sub tv_MonitorOn Lib "TVComm.DLL" (ByVal hwnd As Long, ByVal Msg As Long)
            _tv_MonitorOn = (tv_MonitorOnDelegate)loadLibraryHelper.Invoke(
            "tv_MonitorOn", typeof(tv_MonitorOnDelegate));
            //Public Declare Sub tv_MonitorOff Lib "TVComm.DLL" ()
            _tv_MonitorOff = (tv_MonitorOffDelegate)loadLibraryHelper.Invoke(
                 "tv_MonitorOff", typeof(tv_MonitorOffDelegate));
            //Public Declare Sub tv_MonitorProgressOn Lib "TVComm.DLL" (ByVal hwnd As Long, ByVal Msg As Long)
            _tv_MonitorProgressOn = (tv_MonitorProgressOnDelegate)loadLibraryHelper.Invoke(
                "tv_MonitorProgressOn", typeof(tv_MonitorProgressOnDelegate));
            //Public Declare Sub tv_MonitorProgressOff Lib "TVComm.DLL" ()
            _tv_MonitorProgressOff = (tv_MonitorProgressOffDelegate)loadLibraryHelper.Invoke(
                  "tv_MonitorProgressOff", typeof(tv_MonitorProgressOffDelegate));
            //Public Declare Sub tv_Global_PacketDelay Lib "TVComm.DLL" (ByVal nDelay As Long)
            _tv_Global_PacketDelay = (tv_Global_PacketDelayDelegate)loadLibraryHelper.Invoke(
               "tv_Global_PacketDelay", typeof(tv_Global_PacketDelayDelegate));
            //Public Declare Sub tv_Global_SendWait Lib "TVComm.DLL" (ByVal nDelay As Long)
            _tv_Global_SendWait = (tv_Global_SendWaitDelegate)loadLibraryHelper.Invoke(
                  "tv_Global_SendWait", typeof(tv_Global_SendWaitDelegate));
            //Public Declare Function tv_OpenDev Lib "TVComm.DLL" (ByVal nType As Long, ByVal nLocalport As Long, ByVal nRemotePort As Long, ByVal szIP As System.Text.StringBuilder, ByVal nBAUD As Long) As Boolean
            _tv_OpenDev = (tv_OpenDevDelegate)loadLibraryHelper.Invoke(
              "tv_OpenDev", typeof(tv_OpenDevDelegate));
            //Public Declare Sub tv_CloseDev Lib "TVComm.DLL" ()
            _tv_CloseDev = (tv_CloseDevDelegate)loadLibraryHelper.Invoke(
               "tv_CloseDev", typeof(tv_CloseDevDelegate));
            //Public Declare Function front_SetOrigin Lib "TVComm.DLL" (ByVal addr As Long, ByVal X As Long, ByVal Y As Long) As Byte
            _front_SetOrigin = (front_SetOriginDelegate)loadLibraryHelper.Invoke(
               "front_SetOrigin", typeof(front_SetOriginDelegate));
            //Public Declare Function front_SetDeviceEnable Lib "TVComm.DLL" (ByVal addr As Long, ByVal bEnable As Boolean, ByRef pType As Byte) As Byte
            _front_SetDeviceEnable = (front_SetDeviceEnableDelegate)loadLibraryHelper.Invoke(
               "front_SetDeviceEnable", typeof(front_SetDeviceEnableDelegate));
            //Public Declare Function front_GetVersion Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As UInt16) As Byte
            _front_GetVersion = (front_GetVersionDelegate)loadLibraryHelper.Invoke(
               "front_GetVersion", typeof(front_GetVersionDelegate));
            //Public Declare Function front_SetUpdateMCUStart Lib "TVComm.DLL" (ByVal addr As Long) As Byte
            _front_SetUpdateMCUStart = (front_SetUpdateMCUStartDelegate)loadLibraryHelper.Invoke(
             "front_SetUpdateMCUStart", typeof(front_SetUpdateMCUStartDelegate));
            //Public Declare Function front_SetOutputONOFF Lib "TVComm.DLL" (ByVal addr As Long, ByVal nValue As Byte) As Byte
            _front_SetOutputONOFF = (front_SetOutputONOFFDelegate)loadLibraryHelper.Invoke(
             "front_SetOutputONOFF", typeof(front_SetOutputONOFFDelegate));
            //Public Declare Function front_3Dpolarity Lib "TVComm.DLL" (ByVal addr As Long, ByVal nValue As Byte) As Byte
            _front_3Dpolarity = (front_3DpolarityDelegate)loadLibraryHelper.Invoke(
           "front_3Dpolarity", typeof(front_3DpolarityDelegate));
            //Public Declare Function front_TestLines Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
            _front_TestLines = (front_TestLinesDelegate)loadLibraryHelper.Invoke(
           "front_TestLines", typeof(front_TestLinesDelegate));
            //Public Declare Function front_Set2D3D Lib "TVComm.DLL" (ByVal addr As Long, ByVal Is2D As Boolean, ByVal input1 As Byte, ByVal input2 As Byte) As Byte
            _front_Set2D3D = (front_Set2D3DDelegate)loadLibraryHelper.Invoke(
            "front_Set2D3D", typeof(front_Set2D3DDelegate));
            //Public Declare Function front_GetParams Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte) As Byte
            _front_GetParams = (front_GetParamsDelegate)loadLibraryHelper.Invoke(
           "front_GetParams", typeof(front_GetParamsDelegate));
            //Public Declare Function front_SetIP Lib "TVComm.DLL" (ByVal addr As Long, ByVal ip As Long, ByVal mask As Long) As Byte
            _front_SetIP = (front_SetIPDelegate)loadLibraryHelper.Invoke(
            "front_SetIP", typeof(front_SetIPDelegate));
            //Public Declare Function front_SetMACaddr Lib "TVComm.DLL" (ByVal addr As Long, ByVal d1 As Byte, ByVal d2 As Byte, ByVal d3 As Byte, ByVal d4 As Byte, ByVal d5 As Byte, ByVal d6 As Byte) As Byte
            _front_SetMACaddr = (front_SetMACaddrDelegate)loadLibraryHelper.Invoke(
             "front_SetMACaddr", typeof(front_SetMACaddrDelegate));
            //Public Declare Function front_SetScanMode Lib "TVComm.DLL" (ByVal addr As Long, ByVal nValue As Byte) As Byte
            _front_SetScanMode = (front_SetScanModeDelegate)loadLibraryHelper.Invoke(
         "front_SetScanMode", typeof(front_SetScanModeDelegate));
            //Public Declare Function front_SetLVDSOutput Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte, ByRef result As Byte) As Byte
            _front_SetLVDSOutput = (front_SetLVDSOutputDelegate)loadLibraryHelper.Invoke(
       "front_SetLVDSOutput", typeof(front_SetLVDSOutputDelegate));
            //Public Declare Function front_SetRunTestLine Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
            _front_SetRunTestLine = (front_SetRunTestLineDelegate)loadLibraryHelper.Invoke(
         "front_SetRunTestLine", typeof(front_SetRunTestLineDelegate));
            //Public Declare Function front_Set3DSync Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte, ByVal signal As Byte) As Byte
            _front_Set3DSync = (front_Set3DSyncDelegate)loadLibraryHelper.Invoke(
         "front_Set3DSync", typeof(front_Set3DSyncDelegate));
            //Public Declare Function front_SetControlSignalDelay Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As UInt16) As Byte
            _front_SetControlSignalDelay = (front_SetControlSignalDelayDelegate)loadLibraryHelper.Invoke(
              "front_SetControlSignalDelay", typeof(front_SetControlSignalDelayDelegate));
            //Public Declare Function front_SetDataSignalDelay Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As UInt16) As Byte
            _front_SetDataSignalDelay = (front_SetDataSignalDelayDelegate)loadLibraryHelper.Invoke(
         "front_SetDataSignalDelay", typeof(front_SetDataSignalDelayDelegate));
            //Public Declare Function front_WriteFPGA Lib "TVComm.DLL" (ByVal addr As Long, ByVal nSection As Byte, ByVal szFile As System.Text.StringBuilder) As Byte
            _front_WriteFPGA = (front_WriteFPGADelegate)loadLibraryHelper.Invoke(
             "front_WriteFPGA", typeof(front_WriteFPGADelegate));
            //  Public Declare Sub tv_Stop Lib "TVComm.DLL" ()
            _tv_Stop = (tv_StopDelegate)loadLibraryHelper.Invoke(
              "tv_Stop", typeof(tv_StopDelegate));
            //Public Declare Function tools_FPGAFile Lib "TVComm.DLL" (ByVal mode As Long, ByVal szPath As System.Text.StringBuilder, ByRef FPGAID As Byte, ByRef pData As Byte) As Byte
            _tools_FPGAFile = (tools_FPGAFileDelegate)loadLibraryHelper.Invoke(
              "tools_FPGAFile", typeof(tools_FPGAFileDelegate));
            //Public Declare Function tv_SetUnitBrightness Lib "TVComm.DLL" (ByVal addr As Long, ByVal R As Long, ByVal G As Long, ByVal B As Long) As Byte
            _tv_SetUnitBrightness = (tv_SetUnitBrightnessDelegate)loadLibraryHelper.Invoke(
           "tv_SetUnitBrightness", typeof(tv_SetUnitBrightnessDelegate));
            //Public Declare Function tv_WriteGAMMA Lib "TVComm.DLL" (ByVal addr As Long, ByVal color As Byte, ByVal fGAMMA As Single) As Byte
            tv_WriteGAMMA = (tv_WriteGAMMADelegate)loadLibraryHelper.Invoke(
           "tv_WriteGAMMA", typeof(tv_WriteGAMMADelegate));
            //Public Declare Function tv_WriteGAMMAEx Lib "TVComm.DLL" (ByVal addr As Long, ByVal color As Byte, ByRef fGAMMA As Byte, ByVal len As Long) As Byte
            _tv_WriteGAMMAEx = (tv_WriteGAMMAExDelegate)loadLibraryHelper.Invoke(
            "tv_WriteGAMMAEx", typeof(tv_WriteGAMMAExDelegate));
            //Public Declare Function tv_ReadParams Lib "TVComm.DLL" (ByVal addr As Long, ByRef pParams As Byte) As Byte
            _tv_ReadParams = (tv_ReadParamsDelegate)loadLibraryHelper.Invoke(
         "tv_ReadParams", typeof(tv_ReadParamsDelegate));
            //  Public Declare Function tv_SetSavetoBoard Lib "TVComm.DLL" (ByVal addr As Long) As Byte
            _tv_SetSavetoBoard = (tv_SetSavetoBoardDelegate)loadLibraryHelper.Invoke(
            "tv_SetSavetoBoard", typeof(tv_SetSavetoBoardDelegate));
            //Public Declare Function tv_SetReadFromBoard Lib "TVComm.DLL" (ByVal addr As Long) As Byte
            _tv_SetReadFromBoard = (tv_SetReadFromBoardDelegate)loadLibraryHelper.Invoke(
            "tv_SetReadFromBoard", typeof(tv_SetReadFromBoardDelegate));
            //Public Declare Function tv_SetFormatFLASH Lib "TVComm.DLL" (ByVal addr As Long) As Byte
            _tv_SetFormatFLASH = (tv_SetFormatFLASHDelegate)loadLibraryHelper.Invoke(
          "tv_SetFormatFLASH", typeof(tv_SetFormatFLASHDelegate));
            //Public Declare Function tv_SetUnitBoardColor Lib "TVComm.DLL" (ByVal addr As Long, ByVal nBoardID As Byte, ByRef data As Byte) As Byte
            _tv_SetUnitBoardColor = (tv_SetUnitBoardColorDelegate)loadLibraryHelper.Invoke(
          "tv_SetUnitBoardColor", typeof(tv_SetUnitBoardColorDelegate));
            //Public Declare Function tv_ReadUnitBoardColor Lib "TVComm.DLL" (ByVal addr As Long, ByRef pParams As Byte) As Byte
            _tv_ReadUnitBoardColor = (tv_ReadUnitBoardColorDelegate)loadLibraryHelper.Invoke(
          "tv_ReadUnitBoardColor", typeof(tv_ReadUnitBoardColorDelegate));
            //Public Declare Function tv_SetUnitRestorePoint Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
            _tv_SetUnitRestorePoint = (tv_SetUnitRestorePointDelegate)loadLibraryHelper.Invoke(
          "tv_SetUnitRestorePoint", typeof(tv_SetUnitRestorePointDelegate));
            _tv_SetUnitUseRestorePoint = (tv_SetUnitUseRestorePointDelegate)loadLibraryHelper.Invoke(
          "tv_SetUnitUseRestorePoint", typeof(tv_SetUnitUseRestorePointDelegate));
            //Public Declare Function tv_SetUnitBlackBurstTime Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As UInt16) As Byte
            _tv_SetUnitBlackBurstTime = (tv_SetUnitBlackBurstTimeDelegate)loadLibraryHelper.Invoke(
          "tv_SetUnitBlackBurstTime", typeof(tv_SetUnitBlackBurstTimeDelegate));
            //Public Declare Function tv_SetUnitLineBlankingTime Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As UInt16) As Byte
            _tv_SetUnitLineBlankingTime = (tv_SetUnitLineBlankingTimeDelegate)loadLibraryHelper.Invoke(
          "tv_SetUnitLineBlankingTime", typeof(tv_SetUnitLineBlankingTimeDelegate));
            //Public Declare Function tv_FPGAInfoOper Lib "TVComm.DLL" (ByVal addr As Long, ByVal mode As Byte, ByVal pos As Byte, ByRef data As Byte, ByVal len As Long) As Byte
            _tv_FPGAInfoOper = (tv_FPGAInfoOperDelegate)loadLibraryHelper.Invoke(
          "tv_FPGAInfoOper", typeof(tv_FPGAInfoOperDelegate));
            //Public Declare Function front_FPGAInfoOper Lib "TVComm.DLL" (ByVal addr As Long, ByVal mode As Byte, ByVal pos As Byte, ByRef data As Byte, ByVal len As Long) As Byte
            _front_FPGAInfoOper = (front_FPGAInfoOperDelegate)loadLibraryHelper.Invoke(
          "front_FPGAInfoOper", typeof(front_FPGAInfoOperDelegate));
            //Public Declare Function tv_ReadMCUInfo Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte, ByVal len As Long) As Byte
            _tv_ReadMCUInfo = (tv_ReadMCUInfoDelegate)loadLibraryHelper.Invoke(
          "tv_ReadMCUInfo", typeof(tv_ReadMCUInfoDelegate));
            //Public Declare Function front_ReadMCUInfo Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte, ByVal len As Long) As Byte
            _front_ReadMCUInfo = (front_ReadMCUInfoDelegate)loadLibraryHelper.Invoke(
          "front_ReadMCUInfo", typeof(front_ReadMCUInfoDelegate));
            //Public Declare Function tv_PowerControl Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte, ByVal len As Long) As Byte
            _tv_PowerControl = (tv_PowerControlDelegate)loadLibraryHelper.Invoke(
          "tv_PowerControl", typeof(tv_PowerControlDelegate));
            //Public Declare Function front_SetCorrectionONOFF Lib "TVComm.DLL" (ByVal value As Byte) As Byte
            _front_SetCorrectionONOFF = (front_SetCorrectionONOFFDelegate)loadLibraryHelper.Invoke(
         "front_SetCorrectionONOFF", typeof(front_SetCorrectionONOFFDelegate));
            //Public Declare Function front_SetCorrectionInflexion Lib "TVComm.DLL" (ByVal value As Byte) As Byte
            front_SetCorrectionInflexion = (front_SetCorrectionInflexionDelegate)loadLibraryHelper.Invoke(
         "front_SetCorrectionInflexion", typeof(front_SetCorrectionInflexionDelegate));
            //Public Declare Function front_SetCorrectionSize Lib "TVComm.DLL" (ByVal offx As Long, ByVal offy As Long, ByVal width As Byte, ByVal height As Byte) As Byte
            front_SetCorrectionSize = (front_SetCorrectionSizeDelegate)loadLibraryHelper.Invoke(
         "front_SetCorrectionSize", typeof(front_SetCorrectionSizeDelegate));
            //Public Declare Function front_GetCorrectionData Lib "TVComm.DLL" (ByRef Data As UInt16, ByVal nRows As Byte, ByVal ncol As Byte, ByVal nModuleRowID As Byte, ByVal nModuleColID As Byte, ByVal nSection As Byte, ByRef percent1 As UInt16, ByRef percent2 As UInt16) As Byte
            front_GetCorrectionData = (front_GetCorrectionDataDelegate)loadLibraryHelper.Invoke(
         "front_GetCorrectionData", typeof(front_GetCorrectionDataDelegate));
            //Public Declare Function front_SetCorrectionData2 Lib "TVComm.DLL" (ByRef Data As UInt16, ByVal nRows As Byte, ByVal ncol As Byte, ByVal nModuleRowID As Byte, ByVal nModuleColID As Byte, ByVal nSection As Byte, ByVal percent1 As UInt16, ByVal percent2 As UInt16) As Byte
            front_SetCorrectionData2 = (front_SetCorrectionData2Delegate)loadLibraryHelper.Invoke(
         "front_SetCorrectionData2", typeof(front_SetCorrectionData2Delegate));
            //Public Declare Function front_SetCorrectionDataAll Lib "TVComm.DLL" (ByRef Data As UInt16) As Byte
            _front_SetCorrectionDataAll = (front_SetCorrectionDataAllDelegate)loadLibraryHelper.Invoke(
         "front_SetCorrectionDataAll", typeof(front_SetCorrectionDataAllDelegate));
            //Public Declare Function tv2_SetUnitOriginPos Lib "TVComm.DLL" (ByVal addr As Long, ByVal x As UInt16, ByVal y As UInt16) As Byte
            tv2_SetUnitOriginPos = (tv2_SetUnitOriginPosDelegate)loadLibraryHelper.Invoke(
                         "tv2_SetUnitOriginPos", typeof(tv2_SetUnitOriginPosDelegate));
            //Public Declare Function tv2_GetUnitVersion Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte) As Byte
            tv2_GetUnitVersion = (tv2_GetUnitVersionDelegate)loadLibraryHelper.Invoke(
                         "tv2_GetUnitVersion", typeof(tv2_GetUnitVersionDelegate));
            //Public Declare Function tv2_SetUpdateMCU Lib "TVComm.DLL" (ByVal addr As Long) As Byte
            tv2_SetUpdateMCU = (tv2_SetUpdateMCUDelegate)loadLibraryHelper.Invoke(
                        "tv2_SetUpdateMCU", typeof(tv2_SetUpdateMCUDelegate));
            //Public Declare Function tv2_SetVideoONOFF Lib "TVComm.DLL" (ByVal addr As Long, ByVal Value As Byte) As Byte
            tv2_SetVideoONOFF = (tv2_SetVideoONOFFDelegate)loadLibraryHelper.Invoke(
                        "tv2_SetVideoONOFF", typeof(tv2_SetVideoONOFFDelegate));
            //Public Declare Function tv2_SetProgressiveScan Lib "TVComm.DLL" (ByVal addr As Long, ByVal val1 As Byte, ByVal val2 As Byte) As Byte
            tv2_SetProgressiveScan = (tv2_SetProgressiveScanDelegate)loadLibraryHelper.Invoke(
                         "tv2_SetProgressiveScan", typeof(tv2_SetProgressiveScanDelegate));
            //Public Declare Function tv2_OpenTestMode Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
            tv2_OpenTestMode = (tv2_OpenTestModeDelegate)loadLibraryHelper.Invoke(
                       "tv2_OpenTestMode", typeof(tv2_OpenTestModeDelegate));
            //Public Declare Function tv2_ChangeFPGASection Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
            tv2_ChangeFPGASection = (tv2_ChangeFPGASectionDelegate)loadLibraryHelper.Invoke(
                        "tv2_ChangeFPGASection", typeof(tv2_ChangeFPGASectionDelegate));
            //Public Declare Function tv2_GetParams Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte) As Byte
            tv2_GetParams = (tv2_GetParamsDelegate)loadLibraryHelper.Invoke(
                       "tv2_GetParams", typeof(tv2_GetParamsDelegate));
            //Public Declare Function tv2_SetInputResolution Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
            tv2_SetInputResolution = (tv2_SetInputResolutionDelegate)loadLibraryHelper.Invoke(
                          "tv2_SetInputResolution", typeof(tv2_SetInputResolutionDelegate));
            //Public Declare Function tv2_WriteFPGA Lib "TVComm.DLL" (ByVal addr As Long, ByVal nSection As Byte, ByVal szFile As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
            tv2_WriteFPGA = (tv2_WriteFPGADelegate)loadLibraryHelper.Invoke(
                          "tv2_WriteFPGA", typeof(tv2_WriteFPGADelegate));
            //Public Declare Function tv2_GetResolution Lib "TVComm.DLL" (ByVal addr As Long, ByRef width As UInt16, ByRef height As UInt16, ByRef rate As Byte) As Byte
            tv2_GetResolution = (tv2_GetResolutionDelegate)loadLibraryHelper.Invoke(
                        "tv2_GetResolution", typeof(tv2_GetResolutionDelegate));
            //Public Declare Function tv2_SetGAMMAONOFF Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
            tv2_SetGAMMAONOFF = (tv2_SetGAMMAONOFFDelegate)loadLibraryHelper.Invoke(
                          "tv2_SetGAMMAONOFF", typeof(tv2_SetGAMMAONOFFDelegate));
            //Public Declare Function tv2_SetUnitBrightness Lib "TVComm.DLL" (ByVal addr As Long, ByVal R As UInt16, ByVal G As UInt16, ByVal B As UInt16) As Byte
            tv2_SetUnitBrightness = (tv2_SetUnitBrightnessDelegate)loadLibraryHelper.Invoke(
                          "tv2_SetUnitBrightness", typeof(tv2_SetUnitBrightnessDelegate));
            //Public Declare Function tv2_SetUnitCorrectionColor Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
            tv2_SetUnitCorrectionColor = (tv2_SetUnitCorrectionColorDelegate)loadLibraryHelper.Invoke(
                         "tv2_SetUnitCorrectionColor", typeof(tv2_SetUnitCorrectionColorDelegate));
            //Public Declare Function tv2_SetUnitSize Lib "TVComm.DLL" (ByVal addr As Long, ByVal ucHorModuleNum As Byte, ByVal ucVerModuleNum As Byte, ByVal usHorModulePixels As UInt16, ByVal usVerModulePixels As UInt16) As Byte
            tv2_SetUnitSize = (tv2_SetUnitSizeDelegate)loadLibraryHelper.Invoke(
                       "tv2_SetUnitSize", typeof(tv2_SetUnitSizeDelegate));
            //Public Declare Function tv2_SetMAC Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte) As Byte
            tv2_SetMAC = (tv2_SetMACDelegate)loadLibraryHelper.Invoke(
                       "tv2_SetMAC", typeof(tv2_SetMACDelegate));
            //Public Declare Function tv2_SetIPMASK Lib "TVComm.DLL" (ByVal addr As Long, ByRef data As Byte) As Byte
            tv2_SetIPMASK = (tv2_SetIPMASKDelegate)loadLibraryHelper.Invoke(
                       "tv2_SetIPMASK", typeof(tv2_SetIPMASKDelegate));
            //Public Declare Function tv2_Set3DSync Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte, ByVal signal As Byte) As Byte
            tv2_Set3DSync = (tv2_Set3DSyncDelegate)loadLibraryHelper.Invoke(
                      "tv2_Set3DSync", typeof(tv2_Set3DSyncDelegate));
            //Public Declare Function tv2_Set3DTestSignal Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
            tv2_Set3DTestSignal = (tv2_Set3DTestSignalDelegate)loadLibraryHelper.Invoke(
                      "tv2_Set3DTestSignal", typeof(tv2_Set3DTestSignalDelegate));
            //Public Declare Function tv2_Set3Dpolarity Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
            tv2_Set3Dpolarity = (tv2_Set3DpolarityDelegate)loadLibraryHelper.Invoke(
                   "tv2_Set3Dpolarity", typeof(tv2_Set3DpolarityDelegate));
            //Public Declare Function tv2_FrontCorrectionONOFF Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Short) As Byte
            tv2_FrontCorrectionONOFF = (tv2_FrontCorrectionONOFFDelegate)loadLibraryHelper.Invoke(
                 "tv2_FrontCorrectionONOFF", typeof(tv2_FrontCorrectionONOFFDelegate));
            //Public Declare Function tv2_LoadCorretion Lib "TVComm.DLL" (ByVal addr As Long) As Byte
            tv2_LoadCorretion = (tv2_LoadCorretionDelegate)loadLibraryHelper.Invoke(
                     "tv2_LoadCorretion", typeof(tv2_LoadCorretionDelegate));
            //Public Declare Function tv2_WriteCorrectionData Lib "TVComm.DLL" (ByVal addr As Long, ByVal datafile As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
            tv2_WriteCorrectionData = (tv2_WriteCorrectionDataDelegate)loadLibraryHelper.Invoke(
                   "tv2_WriteCorrectionData", typeof(tv2_WriteCorrectionDataDelegate));
            //Public Declare Function tv2_ReadCorrectionData Lib "TVComm.DLL" (ByVal addr As Long, ByVal width As Long, ByVal height As Long, ByVal datafile As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
            tv2_ReadCorrectionData = (tv2_ReadCorrectionDataDelegate)loadLibraryHelper.Invoke(
                          "tv2_ReadCorrectionData", typeof(tv2_ReadCorrectionDataDelegate));
            //Public Declare Function tv2_FLASH_EraseAll Lib "TVComm.DLL" (ByVal addr As Long, ByVal szInfo As StringBuilder) As Byte
            tv2_FLASH_EraseAll = (tv2_FLASH_EraseAllDelegate)loadLibraryHelper.Invoke(
                      "tv2_FLASH_EraseAll", typeof(tv2_FLASH_EraseAllDelegate));
            //Public Declare Function tv2_FLASH_Read Lib "TVComm.DLL" (ByVal addr As Long, ByVal startAddr As UInt32, ByRef pData As Byte, ByVal len As Long) As Byte
            tv2_FLASH_Read = (tv2_FLASH_ReadDelegate)loadLibraryHelper.Invoke(
                         "tv2_FLASH_Read", typeof(tv2_FLASH_ReadDelegate));
            //Public Declare Function tv2_FLASH_Read1K Lib "TVComm.DLL" (ByVal addr As Long, ByVal startAddr As UInt32, ByRef pData As Byte, ByVal len As Long) As Byte
            tv2_FLASH_Read1K = (tv2_FLASH_Read1KDelegate)loadLibraryHelper.Invoke(
                       "tv2_FLASH_Read1K", typeof(tv2_FLASH_Read1KDelegate));
            //Public Declare Function tv2_FLASH_Write Lib "TVComm.DLL" (ByVal addr As Long, ByVal startAddr As UInt32, ByRef pData As Byte, ByVal len As Long) As Byte
            tv2_FLASH_Write = (tv2_FLASH_WriteDelegate)loadLibraryHelper.Invoke(
                        "tv2_FLASH_Write", typeof(tv2_FLASH_WriteDelegate));
            //Public Declare Function tv2_FLASH_EraseSector Lib "TVComm.DLL" (ByVal addr As Long, ByVal startAddr As UInt32, ByVal szInfo As StringBuilder) As Byte
            tv2_FLASH_EraseSector = (tv2_FLASH_EraseSectorDelegate)loadLibraryHelper.Invoke(
                  "tv2_FLASH_EraseSector", typeof(tv2_FLASH_EraseSectorDelegate));
            //Public Declare Function tv2_ReadOneRowCorrectionData Lib "TVComm.DLL" (ByVal addr As Long, ByVal row As Long, ByVal width As Long, ByVal height As Long, ByRef pData As Byte) As Byte
            tv2_ReadOneRowCorrectionData = (tv2_ReadOneRowCorrectionDataDelegate)loadLibraryHelper.Invoke(
                 "tv2_ReadOneRowCorrectionData", typeof(tv2_ReadOneRowCorrectionDataDelegate));
            //Public Declare Function tv2_WriteOneRowCorrectionData Lib "TVComm.DLL" (ByVal addr As Long, ByVal row As Long, ByVal width As Long, ByVal height As Long, ByRef pData As Byte) As Byte
            tv2_WriteOneRowCorrectionData = (tv2_WriteOneRowCorrectionDataDelegate)loadLibraryHelper.Invoke(
                 "tv2_WriteOneRowCorrectionData", typeof(tv2_WriteOneRowCorrectionDataDelegate));
            //Public Declare Function tv2_frontRegisterRW Lib "TVComm.DLL" (ByVal addr As Long, ByVal mode As Byte, ByVal regAddr As Byte, ByRef pData As Byte) As Byte
            tv2_frontRegisterRW = (tv2_frontRegisterRWDelegate)loadLibraryHelper.Invoke(
                       "tv2_frontRegisterRW", typeof(tv2_frontRegisterRWDelegate));
            //Public Declare Function tv2_frontScalingResolution Lib "TVComm.DLL" (ByVal addr As Long, ByVal mode As Byte, ByVal val As Byte) As Byte
            tv2_frontScalingResolution = (tv2_frontScalingResolutionDelegate)loadLibraryHelper.Invoke(
                       "tv2_frontScalingResolution", typeof(tv2_frontScalingResolutionDelegate));
            //Public Declare Function tv2_WriteGAMMA Lib "TVComm.DLL" (ByVal addr As Long, ByVal color As Byte, ByVal gamma As Single) As Byte
            tv2_WriteGAMMA = (tv2_WriteGAMMADelegate)loadLibraryHelper.Invoke(
                       "tv2_WriteGAMMA", typeof(tv2_WriteGAMMADelegate));
            //Public Declare Function tv2_WriteGAMMAEx Lib "TVComm.DLL" (ByVal addr As Long, ByVal color As Byte, ByRef gamma As Byte, ByVal len As Long) As Byte
            tv2_WriteGAMMAEx = (tv2_WriteGAMMAExDelegate)loadLibraryHelper.Invoke(
                       "tv2_WriteGAMMAEx", typeof(tv2_WriteGAMMAExDelegate));
            //Public Declare Function tv2_ReadGAMMA Lib "TVComm.DLL" (ByVal addr As Long, ByVal color As Byte, ByVal file As System.Text.StringBuilder) As Byte
            tv2_ReadGAMMA = (tv2_ReadGAMMADelegate)loadLibraryHelper.Invoke(
                       "tv2_ReadGAMMA", typeof(tv2_ReadGAMMADelegate));
            //Public Declare Function tv2_InputPortSelect Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Long) As Byte
            tv2_InputPortSelect = (tv2_InputPortSelectDelegate)loadLibraryHelper.Invoke(
                      "tv2_InputPortSelect", typeof(tv2_InputPortSelectDelegate));
            //Public Declare Function tv2_SetIPNew Lib "TVComm.DLL" (ByVal ip As System.Text.StringBuilder, ByVal mac As System.Text.StringBuilder) As Byte
            tv2_SetIPNew = (tv2_SetIPNewDelegate)loadLibraryHelper.Invoke(
                     "tv2_SetIPNew", typeof(tv2_SetIPNewDelegate));
            //Public Declare Function tv2_SetGateway Lib "TVComm.DLL" (ByVal gateway As System.Text.StringBuilder) As Byte
            tv2_SetGateway = (tv2_SetGatewayDelegate)loadLibraryHelper.Invoke(
                      "tv2_SetGateway", typeof(tv2_SetGatewayDelegate));
            //Public Declare Function tv2_SetMask Lib "TVComm.DLL" (ByVal mask As System.Text.StringBuilder) As Byte
            tv2_SetMask = (tv2_SetMaskDelegate)loadLibraryHelper.Invoke(
                       "tv2_SetMask", typeof(tv2_SetMaskDelegate));
            //Public Declare Function tv2_WriteGAMMATag Lib "TVComm.DLL" (ByVal val As Byte) As Byte
            tv2_WriteGAMMATag = (tv2_WriteGAMMATagDelegate)loadLibraryHelper.Invoke(
                    "tv2_WriteGAMMATag", typeof(tv2_WriteGAMMATagDelegate));
            //Public Declare Function tv2_ReadGAMMATag Lib "TVComm.DLL" (ByRef val As Byte) As Byte
            tv2_ReadGAMMATag = (tv2_ReadGAMMATagDelegate)loadLibraryHelper.Invoke(
                     "tv2_ReadGAMMATag", typeof(tv2_ReadGAMMATagDelegate));
            //Public Declare Function tv2_ReadTemperature Lib "TVComm.DLL" (ByRef val As Long) As Byte
            tv2_ReadTemperature = (tv2_ReadTemperatureDelegate)loadLibraryHelper.Invoke(
                     "tv2_ReadTemperature", typeof(tv2_ReadTemperatureDelegate));
            //Public Declare Function tv2_CorrectionFile_merge Lib "TVComm.DLL" (ByVal nRows As Byte, ByVal nCols As Byte, ByVal boardPixelsWidth As Byte, ByVal boardPixlesHeight As Byte, ByRef defaultV As Byte, ByVal szfiles As System.Text.StringBuilder, ByVal szOutfile As System.Text.StringBuilder) As Byte
            tv2_CorrectionFile_merge = (tv2_CorrectionFile_mergeDelegate)loadLibraryHelper.Invoke(
                   "tv2_CorrectionFile_merge", typeof(tv2_CorrectionFile_mergeDelegate));
            //Public Declare Function tv2_board_SetTestLine Lib "TVComm.DLL" (ByVal addr As Long, ByVal bTestLine As Boolean, ByVal val As Byte) As Byte
            tv2_board_SetTestLine = (tv2_board_SetTestLineDelegate)loadLibraryHelper.Invoke(
                  "tv2_board_SetTestLine", typeof(tv2_board_SetTestLineDelegate));
            //Public Declare Function tv2_board_WriteFPGA Lib "TVComm.DLL" (ByVal addr As Long, ByVal section As Byte, ByVal szfile As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
            tv2_board_WriteFPGA = (tv2_board_WriteFPGADelegate)loadLibraryHelper.Invoke(
                "tv2_board_WriteFPGA", typeof(tv2_board_WriteFPGADelegate));
            //Public Declare Function tv2_board_ReadCorrectionFromBoard Lib "TVComm.DLL" (ByVal addr As Long) As Byte
            tv2_board_ReadCorrectionFromBoard = (tv2_board_ReadCorrectionFromBoardDelegate)loadLibraryHelper.Invoke(
                "tv2_board_ReadCorrectionFromBoard", typeof(tv2_board_ReadCorrectionFromBoardDelegate));
            //Public Declare Function tv2_board_3DMode Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
            tv2_board_3DMode = (tv2_board_3DModeDelegate)loadLibraryHelper.Invoke(
                   "tv2_board_3DMode", typeof(tv2_board_3DModeDelegate));
            //Public Declare Function tv2_board_5060Hz Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Byte) As Byte
            tv2_board_5060Hz = (tv2_board_5060HzDelegate)loadLibraryHelper.Invoke(
                   "tv2_board_5060Hz", typeof(tv2_board_5060HzDelegate));
            //Public Declare Function tv2_board_SetCurrent Lib "TVComm.DLL" (ByVal addr As Long, ByVal R As UInt16, ByVal G As UInt16, ByVal B As UInt16) As Byte
            tv2_board_SetCurrent = (tv2_board_SetCurrentDelegate)loadLibraryHelper.Invoke(
                     "tv2_board_SetCurrent", typeof(tv2_board_SetCurrentDelegate));
            //Public Declare Function tv2_board_PowerControl Lib "TVComm.DLL" (ByVal addr As Long, ByVal dcOpen As Byte, ByVal ramOpen As Byte) As Byte
            tv2_board_PowerControl = (tv2_board_PowerControlDelegate)loadLibraryHelper.Invoke(
                  "tv2_board_PowerControl", typeof(tv2_board_PowerControlDelegate));
            //Public Declare Function tv2_board_SetBlackTime Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As UInt16) As Byte
            tv2_board_SetBlackTime = (tv2_board_SetBlackTimeDelegate)loadLibraryHelper.Invoke(
                  "tv2_board_SetBlackTime", typeof(tv2_board_SetBlackTimeDelegate));
            //Public Declare Function tv2_board_SetHBlank Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As UInt16) As Byte
            tv2_board_SetHBlank = (tv2_board_SetHBlankDelegate)loadLibraryHelper.Invoke(
                    "tv2_board_SetHBlank", typeof(tv2_board_SetHBlankDelegate));
            //Public Declare Function tv2_board_WriteBoardFlash Lib "TVComm.DLL" (ByVal addr As Long, ByVal flashAddr As UInt32, ByRef data As Byte, ByVal offset As Long, ByVal bSPIControl As Boolean) As Byte
            tv2_board_WriteBoardFlash = (tv2_board_WriteBoardFlashDelegate)loadLibraryHelper.Invoke(
                  "tv2_board_WriteBoardFlash", typeof(tv2_board_WriteBoardFlashDelegate));
            //Public Declare Function tv2_board_ReadBoardFlash Lib "TVComm.DLL" (ByVal addr As Long, ByVal flashAddr As UInt32, ByRef target As Byte, ByVal readLen As Long, ByVal offset As Long, ByVal bSPIControl As Boolean) As Byte
            tv2_board_ReadBoardFlash = (tv2_board_ReadBoardFlashDelegate)loadLibraryHelper.Invoke(
                 "tv2_board_ReadBoardFlash", typeof(tv2_board_ReadBoardFlashDelegate));
            //Public Declare Function tv2_board_ReadCDtoFile Lib "TVComm.DLL" (ByVal addr As Long, ByVal width As Long, ByVal height As Long, ByVal szfile As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
            tv2_board_ReadCDtoFile = (tv2_board_ReadCDtoFileDelegate)loadLibraryHelper.Invoke(
                 "tv2_board_ReadCDtoFile", typeof(tv2_board_ReadCDtoFileDelegate));
            //Public Declare Function tv2_board_WriteCDfromFile Lib "TVComm.DLL" (ByVal addr As Long, ByVal width As Long, ByVal height As Long, ByVal szFile As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
            tv2_board_WriteCDfromFile = (tv2_board_WriteCDfromFileDelegate)loadLibraryHelper.Invoke(
                 "tv2_board_WriteCDfromFile", typeof(tv2_board_WriteCDfromFileDelegate));
            //Public Declare Function tv2_board_ReadCDFromBoardAll Lib "TVComm.DLL" (ByVal func As ProgressCallBack71) As Byte
            tv2_board_ReadCDFromBoardAll = (tv2_board_ReadCDFromBoardAllDelegate)loadLibraryHelper.Invoke(
                 "tv2_board_ReadCDFromBoardAll", typeof(tv2_board_ReadCDFromBoardAllDelegate));
            //Public Declare Function tv2_board_WriteCDAll Lib "TVComm.DLL" (ByVal numWidth As Long, ByVal numHeight As Long, ByVal width As Long, ByVal height As Long, ByVal szfiles As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
            tv2_board_WriteCDAll = (tv2_board_WriteCDAllDelegate)loadLibraryHelper.Invoke(
                 "tv2_board_WriteCDAll", typeof(tv2_board_WriteCDAllDelegate));
            //Public Declare Function tv2_UpdateMCU Lib "TVComm.DLL" (ByVal addr As Long, ByVal szfile As System.Text.StringBuilder, ByVal func As ProgressCallBack71) As Byte
            tv2_UpdateMCU = (tv2_UpdateMCUDelegate)loadLibraryHelper.Invoke(
                  "tv2_UpdateMCU", typeof(tv2_UpdateMCUDelegate));
            //Public Declare Function tv2_board_WriteRegister Lib "TVComm.DLL" (ByVal addr As Long, ByVal regAddr As Byte, ByVal val As UInt16) As Byte
            tv2_board_WriteRegister = (tv2_board_WriteRegisterDelegate)loadLibraryHelper.Invoke(
                  "tv2_board_WriteRegister", typeof(tv2_board_WriteRegisterDelegate));
            //Public Declare Function tv2_board_SerialNumber Lib "TVComm.DLL" (ByVal addr As Long, ByVal bWrite As Boolean, ByRef data As Byte, ByVal bSPIControl As Boolean) As Byte
            tv2_board_SerialNumber = (tv2_board_SerialNumberDelegate)loadLibraryHelper.Invoke(
                  "tv2_board_SerialNumber", typeof(tv2_board_SerialNumberDelegate));
            //Public Declare Function tv2_board_SPIConnect Lib "TVComm.DLL" (ByVal addr As Long, ByVal bConnect As Boolean) As Byte
            tv2_board_SPIConnect = (tv2_board_SPIConnectDelegate)loadLibraryHelper.Invoke(
                  "tv2_board_SPIConnect", typeof(tv2_board_SPIConnectDelegate));
            //Public Declare Function tv2_ChangeFLASHSpeed Lib "TVComm.DLL" (ByVal speed As UInt32) As Byte
            tv2_ChangeFLASHSpeed = (tv2_ChangeFLASHSpeedDelegate)loadLibraryHelper.Invoke(
                      "tv2_ChangeFLASHSpeed", typeof(tv2_ChangeFLASHSpeedDelegate));

            //Public Declare Function tv2_FrontCorrectionONOFF Lib "TVComm.DLL" (ByVal addr As Long, ByVal val As Int32) As Byte
            this.get_tv2_FrontCorrectionONOFF = (type_tv2_FrontCorrectionONOFF)loadLibraryHelper.Invoke(
                "tv2_FrontCorrectionONOFF", typeof(type_tv2_FrontCorrectionONOFF));
            //Public Declare Function tv2_ReadCorrectionData Lib "TVComm.DLL" (ByVal addr As Int32, ByVal width As Int32, ByVal height As Int32, ByVal datafile As System.Text.StringBuilder, ByVal func As ProgressCallBack67) As Byte
            this.get_tv2_ReadCorrectionData = (type_tv2_ReadCorrectionData)loadLibraryHelper.Invoke(
                "tv2_ReadCorrectionData", typeof(type_tv2_ReadCorrectionData));

            //Public Declare Function tv2_WriteCorrectionData Lib "TVComm.DLL" (ByVal addr As Int32, ByVal datafile As System.Text.StringBuilder, ByVal func As ProgressCallBack67) As Byte
            this.get_tv2_WriteCorrectionData = (type_tv2_WriteCorrectionData)loadLibraryHelper.Invoke(
                "tv2_WriteCorrectionData", typeof(type_tv2_WriteCorrectionData));

            //Public Declare Function tv2_board_WriteCabinetCD Lib "TVComm.DLL" (ByVal szfile As StringBuilder, ByVal func As ProgressCallBack67) As Byte
            this.get_tv2_board_WriteCabinetCD = (type_tv2_board_WriteCabinetCD)loadLibraryHelper.Invoke(
                "tv2_board_WriteCabinetCD", typeof(type_tv2_board_WriteCabinetCD));

            //Public Declare Function tv2_board_ReadCDFromBoardAll Lib "TVComm.DLL" (ByVal func As ProgressCallBack67) As Byte
            this.get_tv2_board_ReadCDFromBoardAll = (type_tv2_board_ReadCDFromBoardAll)loadLibraryHelper.Invoke(
                "tv2_board_ReadCDFromBoardAll", typeof(type_tv2_board_ReadCDFromBoardAll));
        }


    }
}

/*
 * Exposes each TV71 unit command as a method that returns an OperationResult. Each method switches
 * receive-data monitoring on when isMonitorData is set, converts enums, flags and text into the
 * byte, integer or string form the tvComm call takes, and maps its status to success or failure.
 * It then switches monitoring off. tvComm, isMonitorData, isMonitorProgress, the Monitor helpers
 * and LoadProgressMonitorEvent come from TVOper and are shared by every method. Flash,
 * row-correction, gamma and board file transfers also switch progress reporting on when
 * isMonitorProgress is set. Two private helpers decode raw version and parameter blocks into
 * objects, and a few methods work on files alone.
 */
using System;
using System.Text;
using TVComm;
using TVComm.Tools;
using System.Globalization;

namespace TVComm.TV71
{
    /// <summary>
    /// Every public call follows one pattern: optional data monitoring on, one native call where 0
    /// means success, then monitoring off. Any nonzero code becomes a plain failure.
    /// </summary>
    public class TV71Oper : TVOper
    {
        /// <summary>
        /// The path goes straight to TVOper. No loading or checking happens in this class.
        /// </summary>
        private TV71Oper(string libraryPath)
            : base(libraryPath)
        { 
        }

        /// <summary>
        /// Only way to build an instance, since the constructor is private.
        /// </summary>
        public static TV71Oper LoadLibrary(string libraryPath)
        {
            // Every call builds a new instance over the given path, and nothing is cached between
            // calls.
            return new TV71Oper(libraryPath);
        }


        /// <summary>
        /// x and y are sent unchanged through tvComm.TV2_SetUnitOriginPos. Every method in this
        /// class passes the same WinMsg value to MonitorReciveDataOn, whatever the operation.
        /// </summary>
        public OperationResult Front_SetOrigin(UInt16 addr, UInt16 x, UInt16 y)
        {
            OperationResult result = null;
            // Monitoring is only switched on when isMonitorData is set, but always switched off
            // afterwards.
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.TV2_SetUnitOriginPos(addr, x, y) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }


        /// <summary>
        /// Wraps GetUnitVersion so that a caller gets the decoded FrontVersionBase as the result's
        /// attached data.
        /// </summary>
        public OperationResult TV2_GetUnitVersion(UInt16 addr)
        {
            // This instance is replaced by GetUnitVersion's return value. On failure version
            // becomes null, not an empty object, and that is the test below.
            FrontVersionBase version = new FrontVersionBase();
            OperationResult r = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }

            // GetUnitVersion turns monitoring on and off by itself as well, so it is already off
            // when the calls below run.
            version = GetUnitVersion(addr);
            if (version != null)
            {
                // The version object travels as AppendData, the same slot that TV2_frontRegisterR
                // reads its bytes back from.
                r = new OperationResult(true, version);
            }
            else
            {
                r = new OperationResult(false);
            }

            // Progress is switched off even though this method never switches it on.
            MonitorProgressOff();
            MonitorReciveDataOff();

            return r;
        }

        /// <summary>
        /// Only the unit address is sent. TV2_UpdateMCU further down is the variant that takes a
        /// file and a callback.
        /// </summary>
        public OperationResult TV2_SetUpdateMCU(UInt16 addr)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.TV2_SetUpdateMCU(addr) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        public OperationResult TV2_SetVideoONOFF(UInt16 addr, bool status)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            // true is sent as 1 and false as 0.
            result = tvComm.TV2_SetVideoONOFF(addr, status == true ? (byte)1 : (byte)0) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// Enum arguments are cast straight to byte in an unchecked context, so a value above 255
        /// keeps only its low byte. For example, 256 would be sent as 0.
        /// </summary>
        public OperationResult TV2_SetProgressiveScan(UInt16 addr, ScanMode scanMode, InterlacedMode interlacedMode)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.TV2_SetProgressiveScan(addr, (byte)scanMode, (byte)interlacedMode) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// The VideoDebug value is sent as its byte cast. Nothing is checked on this side.
        /// </summary>
        public OperationResult TV2_OpenTestMode(UInt16 addr, VideoDebug mode)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.TV2_OpenTestMode(addr, (byte)mode) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// The FrontFPGAZone chosen here is the same kind of value TV2_WriteFPGA takes to pick
        /// where a file is written.
        /// </summary>
        public OperationResult TV2_ChangeFPGASection(UInt16 addr, FrontFPGAZone zone)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.TV2_ChangeFPGASection(addr, (byte)zone) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// The out array comes straight from tvComm and is not decoded. GetFrontParameter shows the
        /// field layout of the same block.
        /// </summary>
        public OperationResult TV2_GetParams(UInt16 addr, out byte[] data)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.TV2_GetParams(addr, out data) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// The resolution enum is cast to byte like the other enum-taking setters.
        /// </summary>
        public OperationResult TV2_SetInputResolution(UInt16 addr, BlackModeResolution resolution)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.TV2_SetInputResolution(addr, (byte)resolution) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// Progress for this write is reported only through func. MonitorProgressOn is not called
        /// here, whatever isMonitorProgress is.
        /// </summary>
        public OperationResult TV2_WriteFPGA(UInt16 addr, FrontFPGAZone zone, string file, ProgressCallBack71 func)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            // Native calls taking a path receive it in a StringBuilder wrapping the given file
            // name.
            result = tvComm.TV2_WriteFPGA(addr, (byte)zone, new StringBuilder(file), func) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        public OperationResult TV2_GetResolution(UInt16 addr)
        {
            OperationResult result = null;
            // These are declared without values. Because they are out arguments, C# guarantees
            // they are assigned once the call returns.
            int width, height, frequency;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            // Width, height and frequency are only returned on success.
            result = tvComm.TV2_GetResolution(addr, out width, out height, out frequency) == 0 ? new OperationResult(true, width, height, frequency) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        public OperationResult TV2_SetGAMMAONOFF(UInt16 addr, bool onoff)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            // The flag is inverted on the wire: true sends 0 and false sends 1, unlike the other
            // on/off calls here.
            result = tvComm.TV2_SetGAMMAONOFF(addr, onoff == true ? (byte)0 : (byte)1) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// Routed to tvComm.TV2_SetUnitBrightness. TV_SetUnitBrightness below takes the same
        /// arguments but reaches a different entry point.
        /// </summary>
        public OperationResult TV2_SetUnitBrightness(UInt16 addr, UInt16 r, UInt16 g, UInt16 b)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.TV2_SetUnitBrightness(addr, r, g, b) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// Same arguments as TV2_SetUnitBrightness, but sent to tvComm.tv_SetUnitBrightness, a
        /// separate native entry point.
        /// </summary>
        public OperationResult TV_SetUnitBrightness(UInt16 addr, UInt16 r, UInt16 g, UInt16 b)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.tv_SetUnitBrightness(addr, r, g, b) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// The enum overload casts color to byte and then behaves exactly like the byte overload
        /// below.
        /// </summary>
        public OperationResult TV2_SetUnitCorrectionColor(UInt16 addr, UnitCorrectionColor color)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.TV2_SetUnitCorrectionColor(addr, (byte)color) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// This raw-byte overload also accepts values that have no UnitCorrectionColor member. Both
        /// overloads reach the same tvComm call.
        /// </summary>
        public OperationResult TV2_SetUnitCorrectionColor(UInt16 addr, byte color)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.TV2_SetUnitCorrectionColor(addr, color) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }


        /// <summary>
        /// The board sizes go as bytes and the unit sizes as 16-bit values, in the order board
        /// width, board height, unit width, unit height.
        /// </summary>
        public OperationResult TV2_SetUnitSize(UInt16 addr, byte boardWidth,byte boardHeight,UInt16 unitWidth,UInt16 unitHeight)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.TV2_SetUnitSize(addr, boardWidth, boardHeight, unitWidth, unitHeight) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
                
        }


        /// <summary>
        /// mac must not be null, because Split on a null string throws before any monitoring
        /// starts.
        /// </summary>
        public OperationResult TV2_SetMAC(UInt16 addr, string mac)
        {
            // The MAC must be six hex pairs separated by '-'. Fewer parts fail before any link
            // call; extra parts are ignored.
            string[] temp = mac.Split('-');
            if (temp.Length < 6)
            {
                return new OperationResult(false);
            }

            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }

            // Part i fills byte i in text order. For example, a first part of "1F" becomes 31 in
            // byte 0.
            byte[] arr = new byte[6];
            // byte.Parse throws on a non-hex or out-of-range part, and the receive monitor already
            // switched on is not switched off.
            arr[0] = byte.Parse(temp[0], NumberStyles.HexNumber);
            arr[1] = byte.Parse(temp[1], NumberStyles.HexNumber);
            arr[2] = byte.Parse(temp[2], NumberStyles.HexNumber);
            arr[3] = byte.Parse(temp[3], NumberStyles.HexNumber);
            arr[4] = byte.Parse(temp[4], NumberStyles.HexNumber);
            arr[5] = byte.Parse(temp[5], NumberStyles.HexNumber);

            // All six bytes go in one call, so the unit receives either the whole address or
            // nothing from this method.
            result = tvComm.TV2_SetMAC(addr, arr) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// The address and mask travel together in one eight-byte call. TV2_SetIPNew and
        /// TV2_SetMask below pass text with no parsing here.
        /// </summary>
        public OperationResult TV2_SetIPMASK(UInt16 addr, string ip, string mask)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }

            // Both strings are validated before parsing, because byte.Parse on the parts would
            // otherwise throw.
            if (!IsIP(ip))
            {
                return new OperationResult(false);
            }
            if (!IsIP(mask))
            {
                return new OperationResult(false);
            }

            string[] temp = ip.Split('.');
            // Layout sent to the unit: bytes 0-3 are the IP octets, bytes 4-7 the mask octets.
            byte[] arr = new byte[8];
            arr[0] = byte.Parse(temp[0]);
            arr[1] = byte.Parse(temp[1]);
            arr[2] = byte.Parse(temp[2]);
            arr[3] = byte.Parse(temp[3]);
            string[] t = mask.Split('.');
            arr[4] = byte.Parse(t[0]);
            arr[5] = byte.Parse(t[1]);
            arr[6] = byte.Parse(t[2]);
            arr[7] = byte.Parse(t[3]);

            result = tvComm.TV2_SetIPMASK(addr, arr) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        public OperationResult TV2_Set3DSync(UInt16 addr, SyncFor3D sync, TTLRS232 ttsrs232)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            // Only the default TTLRS232 value maps to 1; every other value sends 0.
            byte tval = (byte)(ttsrs232 != default(TTLRS232) ? 0 : 1);

            // The sync enum is cast to byte, while the second argument is the 0 or 1 worked out
            // above.
            result = tvComm.TV2_Set3DSync(addr, (byte)sync, tval) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// The test-signal mode goes as a single byte cast from TestSignalMode.
        /// </summary>
        public OperationResult TV2_Set3DTestSignal(UInt16 addr, TestSignalMode mode)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.TV2_Set3DTestSignal(addr, (byte)mode) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// The polarity enum is cast to byte. GetFrontParameter reads the same setting back from
        /// byte 25 of the parameter block.
        /// </summary>
        public OperationResult TV2_Set3Dpolarity(UInt16 addr, Polarity mode)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.TV2_Set3Dpolarity(addr, (byte)mode) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        public OperationResult TV2_FrontCorrectionONOFF(UInt16 addr, bool mode)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            // Here the flag is sent as a 16-bit value, 1 for true and 0 for false.
            result = tvComm.TV2_FrontCorrectionONOFF(addr, mode == true ? (Int16)1 : (Int16)0) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// Only the unit address is sent.
        /// </summary>
        public OperationResult TV2_LoadCorretion(UInt16 addr)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.TV2_LoadCorretion(addr) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// The data file is the only input. The unit's size is not passed here, unlike the read
        /// below.
        /// </summary>
        public OperationResult TV2_WriteCorrectionData(UInt16 addr, string datafile, ProgressCallBack71 func)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.TV2_WriteCorrectionData(addr, new StringBuilder(datafile), func) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// Reading needs width and height from the caller, because they go to the native call
        /// alongside the output file path.
        /// </summary>
        public OperationResult TV2_ReadCorrectionData(UInt16 addr, int width, int height, string datafile, ProgressCallBack71 func)
        {
            OperationResult r = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            r = tvComm.TV2_ReadCorrectionData(addr, width, height, new StringBuilder(datafile), func) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return r;
        }

        /// <summary>
        /// szInfo is wrapped in a fresh StringBuilder that is dropped afterwards, so any text the
        /// native call writes into it never reaches the caller.
        /// </summary>
        public OperationResult TV2_FLASH_EraseAll(UInt16 addr,string szInfo)
        {
            OperationResult r = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            // Progress reporting is only shown for calls that may run long, and only when
            // isMonitorProgress is set.
            if (isMonitorProgress)
            {
                MonitorProgressOn(ProgressMsg.EraseWholeFLASH);
            }
            r = tvComm.TV2_FLASH_EraseAll(addr, new StringBuilder(szInfo)) == 0 ? new OperationResult(true) : new OperationResult(false);
            // Progress is switched off before data monitoring, the reverse of the order they went
            // on. It is switched off even when isMonitorProgress was false.
            MonitorProgressOff();
            MonitorReciveDataOff();
            return r;
        }

        public OperationResult TV2_FLASH_Read(UInt16 addr, UInt32 startAddr, int len)
        {
            // A negative len throws here, before any monitoring starts.
            byte[] pBuffer = new byte[len];
            OperationResult r = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            if (isMonitorProgress)
            {
                MonitorProgressOn(ProgressMsg.FLASHRead);
            }
            // On success the filled buffer is returned as the result's attached data.
            r = tvComm.TV2_FLASH_Read(addr, startAddr, pBuffer, len) == 0 ? new OperationResult(true, pBuffer) : new OperationResult(false);
            MonitorProgressOff();
            MonitorReciveDataOff();
            return r;
        }
        public OperationResult TV2_FLASH_Read1K(UInt16 addr, UInt32 startAddr, int len)
        {
            // The buffer is always 1024 bytes whatever len is; a longer len than that relies on
            // the native call to respect the buffer.
            byte[] pBuffer = new byte[1024];
            OperationResult r = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            if (isMonitorProgress)
            {
                MonitorProgressOn(ProgressMsg.FLASHRead);
            }
            // On success the whole 1024-byte buffer is attached, even when len asked for fewer
            // bytes.
            r = tvComm.TV2_FLASH_Read1K(addr, startAddr, pBuffer, len) == 0 ? new OperationResult(true, pBuffer) : new OperationResult(false);
            MonitorProgressOff();
            MonitorReciveDataOff();
            return r;
        }

        /// <summary>
        /// pData and len reach the native call unchanged. This method does not compare them.
        /// </summary>
        public OperationResult TV2_FLASH_Write(UInt16 addr, UInt32 startAddr, byte[] pData, int len)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            if (isMonitorProgress)
            {
                MonitorProgressOn(ProgressMsg.WriteDataToFlash);
            }
            result = tvComm.TV2_FLASH_Write(addr, startAddr, pData, len) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorProgressOff();
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// Erasing starts at startAddr, and szInfo is wrapped in a throwaway StringBuilder just as
        /// in TV2_FLASH_EraseAll.
        /// </summary>
        public OperationResult TV2_FLASH_EraseSector(UInt16 addr, UInt32 startAddr,string szInfo)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            if (isMonitorProgress)
            {
                MonitorProgressOn(ProgressMsg.EraseSector);
            }
            result = tvComm.TV2_FLASH_EraseSector(addr, startAddr, new StringBuilder(szInfo)) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorProgressOff();
            MonitorReciveDataOff();
            return result;
        }

        public OperationResult TV2_ReadOneRowCorrectionData(UInt16 addr, int row, int width, int height)
        {
            // The buffer holds 18 bytes per pixel of one row; a width of 64 gives 1152 bytes.
            byte[] data = new byte[width * 18];
            OperationResult r = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            if (isMonitorProgress)
            {
                MonitorProgressOn(ProgressMsg.RowCorrectDataRead);
            }
            // On success the row buffer is attached. height is passed through but plays no part in
            // the buffer size.
            r = tvComm.TV2_ReadOneRowCorrectionData(addr, row, width, height, data) == 0 ? new OperationResult(true, data) : new OperationResult(false);
            MonitorProgressOff();
            MonitorReciveDataOff();
            return r;
        }

        /// <summary>
        /// The native call receives no length for pData, only row, width and height.
        /// </summary>
        public OperationResult TV2_WriteOneRowCorrectionData(UInt16 addr, int row, int width, int height, byte[] pData)
        {
            OperationResult r = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            if (isMonitorProgress)
            {
                MonitorProgressOn(ProgressMsg.RowCorrectDataWrite);
            }
            r = tvComm.TV2_WriteOneRowCorrectionData(addr, row, width, height, pData) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorProgressOff();
            MonitorReciveDataOff();
            return r;
        }

        /// <summary>
        /// One float gamma value is sent for the chosen colour, and progress is shown under
        /// WriteGamma.
        /// </summary>
        public OperationResult TV2_WriteGamma(UInt16 addr, ColorRGB color, float value)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            if (isMonitorProgress)
            {
                MonitorProgressOn(ProgressMsg.WriteGamma);
            }
            result = tvComm.TV2_WriteGamma(addr, (byte)color, value) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorProgressOff();
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// fGAMMA must not be null, because its Length is read while the call is built.
        /// </summary>
        public OperationResult TV2_WriteGAMMAEx(UInt16 addr, ColorRGB color, byte[] fGAMMA)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            if (isMonitorProgress)
            {
                MonitorProgressOn(ProgressMsg.WriteGamma);
            }
            // The full array length is passed as the count, so the whole table is sent.
            result = tvComm.TV2_WriteGAMMAEx(addr, (byte)color, fGAMMA, fGAMMA.Length) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorProgressOff();
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// The caller's own StringBuilder is passed, so any text the native call writes into it is
        /// visible to the caller afterwards, unlike the wrapped strings elsewhere.
        /// </summary>
        public OperationResult TV2_ReadGAMMA(UInt16 addr, ColorRGB color, StringBuilder file)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            if (isMonitorProgress)
            {
                MonitorProgressOn(ProgressMsg.WriteGamma);
            }
            result = tvComm.TV2_ReadGAMMA(addr, (byte)color, file) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorProgressOff();
            MonitorReciveDataOff();
            return result;
        }

        public OperationResult TV2_frontRegisterW(UInt16 addr, byte regStartAddr, byte regEndAddr, byte[] pData)
        {
            // The data must hold exactly one byte per register in the inclusive range; e.g. start
            // 0x10, end 0x13 needs 4 bytes.
            if (pData.Length != regEndAddr - regStartAddr + 1)
            {
                // The message text is attached as the result's data. No native call is made.
                return new OperationResult(false, "数据长度错误");
            } 

            OperationResult result = null;
            // cRW is 0 here and 1 in TV2_frontRegisterR. That is the only difference between the
            // two methods' calls to TV2_frontRegisterRW.
            byte cRW = 0;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            // t indexes pData in step with regAddr, so byte t is written to register regStartAddr
            // + t.
            int t = 0;
            // Registers are written one at a time, and the first failure stops the loop, leaving
            // the later registers unwritten.
            for (int regAddr = regStartAddr; regAddr <= regEndAddr; regAddr++)
            {
                
                // Each register is written with a one-element array holding just its own byte.
                result = tvComm.TV2_frontRegisterRW(addr, cRW, (byte)regAddr, new byte[] { pData[t] }) == 0 ? new OperationResult(true) : new OperationResult(false);
                // Percent done after t+1 registers, truncated; e.g. 1 of 3 gives 33.
                LoadProgressMonitorEvent(ProgressMsg.WriteRegisterData, ((int)((double)(t + 1) / pData.Length * 100)).ToString(), "", null);
               
                if (result.Status == false)
                {
                    // This failure path turns progress off but not data monitoring.
                    MonitorProgressOff();
                    return new OperationResult(false);
                }
                t++;
            }
            // After every register succeeds, the last register's result is returned. No data is
            // attached to it.
            MonitorReciveDataOff();
            return result;
        }

        public OperationResult TV2_frontRegisterR(UInt16 addr, byte regStartAddr, byte regEndAddr)
        {
            // Without this check the array size below would be zero or negative.
            if (regEndAddr < regStartAddr)
            {
                // The message text is attached as the result's data, and no read is attempted.
                return new OperationResult(false, "地址错误，结束地址不能小于开始地址");
            }

            // The loop counter is an int, so an end address of 255 still ends the loop instead of
            // wrapping the byte.
            byte[] result = new byte[regEndAddr - regStartAddr + 1];
            // cRW is 1 to read, against 0 in TV2_frontRegisterW.
            byte cRW = 1;
            OperationResult r = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            int t = 0;
            for (int regAddr = regStartAddr; regAddr <= regEndAddr; regAddr++)
            {
                // A fresh one-byte buffer is made for each register, so one read cannot leave a
                // stale value for the next.
                byte[] a = new byte[1];
                r = tvComm.TV2_frontRegisterRW(addr, cRW, (byte)regAddr, a) == 0 ? new OperationResult(true,a) : new OperationResult(false);
                

                if (r.Status == true)
                {
                    // Each native read fills a one-byte buffer, copied into the result at the
                    // matching offset.
                    result[t] = (r.AppendData as byte[])[0];
                    // Progress after t+1 of result.Length reads, truncated. For example, 2 of 4
                    // gives 50.
                    LoadProgressMonitorEvent(ProgressMsg.ReadRegisterData, ((int)((double)(t + 1) / result.Length * 100)).ToString(), "", null);
                    t++;
                }
                else
                {
                    // This failure switches data monitoring off and discards the bytes already
                    // read. Nothing partial is returned.
                    MonitorReciveDataOff();
                    return new OperationResult(false);
                }
                
            }
            MonitorReciveDataOff();
            // The attached array holds one byte per register, with index 0 for regStartAddr.
            return new OperationResult(true, result);
        }

        /// <summary>
        /// Both the mode, cast to byte, and the raw val are sent in one call.
        /// </summary>
        public OperationResult TV2_frontScalingResolution(UInt16 addr, ScalingResolutionMode mode, byte val)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.TV2_frontScalingResolution(addr, (byte)mode, val) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// val goes as an int with no cast, unlike the byte casts of most setters here.
        /// </summary>
        public OperationResult TV2_InputPortSelect(UInt16 addr, int val)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            if (tvComm.TV2_InputPortSelect(addr, val) == 0)
            {
                result = new OperationResult(true);
            }
            else
            {
                result = new OperationResult(false);
            }
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// No unit address is taken, and ip and mac go to tvComm as text. TV2_SetMAC and
        /// TV2_SetIPMASK above parse theirs into bytes first.
        /// </summary>
        public OperationResult TV2_SetIPNew(string ip,string mac)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            if (tvComm.TV2_SetIPNew(ip, mac) == 0)
            {
                result = new OperationResult(true);
            }
            else
            {
                result = new OperationResult(false);
            }
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// The gateway is passed as text with no unit address and no parsing on this side.
        /// </summary>
        public OperationResult TV2_SetGateway(string gateway)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            if (tvComm.TV2_SetGateway(gateway) == 0)
            {
                result = new OperationResult(true);
            }
            else
            {
                result = new OperationResult(false);
            }
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// The mask is passed as text here, while TV2_SetIPMASK parses it into four bytes.
        /// </summary>
        public OperationResult TV2_SetMask(string mask)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            if (tvComm.TV2_SetMask(mask) == 0)
            {
                result = new OperationResult(true);
            }
            else
            {
                result = new OperationResult(false);
            }
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// The tag is a single byte with no unit address.
        /// </summary>
        public OperationResult TV2_WriteGAMMATag(byte val)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            if (tvComm.TV2_WriteGAMMATag(val) == 0)
            {
                result = new OperationResult(true);
            }
            else
            {
                result = new OperationResult(false);
            }
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// The tag comes back only through the out parameter, and the OperationResult carries just
        /// the status.
        /// </summary>
        public OperationResult TV2_ReadGAMMATag(out byte val)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            if (tvComm.TV2_ReadGAMMATag(out val) == 0)
            {
                result = new OperationResult(true);
            }
            else
            {
                result = new OperationResult(false);
            }
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// The temperature is returned as a raw int through the out parameter. No conversion or
        /// attached data is added here.
        /// </summary>
        public OperationResult TV2_ReadTemperature(out int val)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            if (tvComm.TV2_ReadTemperature(out val) == 0)
            {
                result = new OperationResult(true);
            }
            else
            {
                result = new OperationResult(false);
            }
            MonitorReciveDataOff();
            return result;
        }


        public OperationResult TV2_rpd2FPGA(string szfile)
        {
            // Nothing in this method reaches a unit, so isMonitorData and isMonitorProgress are
            // never read.
            OperationResult result = null;
            // These fixed bytes are handed unchanged to tools_FPGAFile as its version and name
            // parameters.
            byte[] version = new byte[] { 80, 81, 94, 95 };
            // The name buffer is 2560 bytes, and the bytes after the copied prefix stay zero.
            byte[] szName = new byte[2560];
            for (int i = 0; i < 2560; i++)
            {
                szName[i] = 0;
            }
            byte[] szShow = new byte[] { 55, 49, 207, 238, 196, 191, 70, 80, 71, 65, 206, 196, 188, 254 };
            // szShow is 14 bytes long, so it always fits at the start of the 2560-byte buffer.
            for (int i = 0; i < szShow.Length; i++)
            {
                szName[i] = szShow[i];
            }
            // A file tool with no link use, so no monitoring is switched on.
            if (tvComm.tools_FPGAFile(0, szfile, version, szName) == 0)
            {
                result = new OperationResult(true);
            }
            else
            {
                result = new OperationResult(false);
            }

            return result;
        }

        

        /// <summary>
        /// A file-only merge that never reaches a unit, so no monitoring is done.
        /// </summary>
        public OperationResult TV2_CorrectionFile_merge(byte nRows, byte nCols, byte boardPixelsWidth, byte boardPixelsHeight, byte[] defaultV, string szfiles, string szOutfile)
        {
            OperationResult result = null;

            // Both paths are wrapped in fresh StringBuilder objects, and defaultV is passed as
            // given.
            if (tvComm.TV2_CorrectionFile_merge(nRows, nCols, boardPixelsWidth, boardPixelsHeight, defaultV, new StringBuilder(szfiles), new StringBuilder(szOutfile)) == 0)
            {
                result = new OperationResult(true);
            }
            else
            {
                result = new OperationResult(false);
            }
            return result;
        }

        /// <summary>
        /// bTestLine and val go to the board call unchanged.
        /// </summary>
        public OperationResult TV2_board_SetTestLine(UInt16 addr, bool bTestLine, int val)
        {
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }

            OperationResult result = null;
            if (tvComm.TV2_board_SetTestLine(addr, bTestLine, val) == 0)
            {
                result = new OperationResult(true);
            }
            else
            {
                result = new OperationResult(false);
            }
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// Here the section is a raw byte and szfile a plain string, whereas TV2_WriteFPGA takes a
        /// FrontFPGAZone and wraps its file in a StringBuilder.
        /// </summary>
        public OperationResult TV2_board_WriteFPGA(UInt16 addr,byte section,string szfile,ProgressCallBack71 func)
        {
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            OperationResult result = null;
            if (tvComm.TV2_board_WriteFPGA(addr, section, szfile, func) == 0)
            {
                result = new OperationResult(true);
            }
            else
            {
                result = new OperationResult(false);
            }
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// Only the unit address is sent, and no data is attached to the result.
        /// </summary>
        public OperationResult TV2_board_ReadCorrectionFromBoard(UInt16 addr)
        {
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            OperationResult result = null;
            if (tvComm.TV2_board_ReadCorrectionFromBoard(addr) == 0)
            {
                result = new OperationResult(true);
            }
            else
            {
                result = new OperationResult(false);
            }
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// val is a raw byte with no enum behind it, as in TV2_board_5060Hz.
        /// </summary>
        public OperationResult TV2_board_3DMode(UInt16 addr,byte val)
        {
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            OperationResult result = null;
            if (tvComm.TV2_board_3DMode(addr, val) == 0)
            {
                result = new OperationResult(true);
            }
            else
            {
                result = new OperationResult(false);
            }
            MonitorReciveDataOff();
            return result;
        }
        
        public OperationResult TV2_board_5060Hz(UInt16 addr,byte val)
        {
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            OperationResult result = null;
            if (tvComm.TV2_board_5060Hz(addr, val) == 0)
            {
                result = new OperationResult(true);
            }
            else
            {
                result = new OperationResult(false);
            }
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// The board current takes three 16-bit values, where the D202 current delegate takes
        /// bytes.
        /// </summary>
        public OperationResult TV2_board_SetCurrent(UInt16 addr,UInt16 r,UInt16 g,UInt16 b)
        {
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            OperationResult result = null;
            if (tvComm.TV2_board_SetCurrent(addr, r, g, b) == 0)
            {
                result = new OperationResult(true);
            }
            else
            {
                result = new OperationResult(false);
            }
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// The two power switches are passed as raw bytes in the order DC then RAM.
        /// </summary>
        public OperationResult TV2_board_PowerControl(UInt16 addr,byte dcTurnOn,byte ramTurnOn)
        {
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            OperationResult result = null;
            if (tvComm.TV2_board_PowerControl(addr, dcTurnOn, ramTurnOn) == 0)
            {
                result = new OperationResult(true);
            }
            else
            {
                result = new OperationResult(false);
            }
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// The black time is one 16-bit value. TV2_board_SetHBlank below has the same form.
        /// </summary>
        public OperationResult TV2_board_SetBlackTime(UInt16 addr,UInt16 val)
        {
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            OperationResult result = null;
            if (tvComm.TV2_board_SetBlackTime(addr, val) == 0)
            {
                result = new OperationResult(true);
            }
            else
            {
                result = new OperationResult(false);
            }
            MonitorReciveDataOff();
            return result;
        }

        public OperationResult TV2_board_SetHBlank(UInt16 addr,UInt16 val)
        {
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            OperationResult result = null;
            if (tvComm.TV2_board_SetHBlank(addr, val) == 0)
            {
                result = new OperationResult(true);
            }
            else
            {
                result = new OperationResult(false);
            }
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// data, offset and bSPIControl are passed unchanged, and no length is sent with data.
        /// </summary>
        public OperationResult TV2_board_WriteBoardFlash(UInt16 addr,UInt32 flashAddr,byte[] data,int offset,bool bSPIControl)
        {
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            OperationResult result = null;
            if (tvComm.TV2_board_WriteBoardFlash(addr, flashAddr, data, offset, bSPIControl) == 0)
            {
                result = new OperationResult(true);
            }
            else
            {
                result = new OperationResult(false);
            }
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// Only the caller's target array can hold the data read. The result carries just the
        /// status.
        /// </summary>
        public OperationResult TV2_board_ReadBoardFlash(UInt16 addr, UInt32 flashAddr, byte[] target, int readLen, int offset, bool bSPIControl)
        {
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            OperationResult result = null;
            if (tvComm.TV2_board_ReadBoardFlash(addr, flashAddr, target, readLen, offset, bSPIControl) == 0)
            {
                result = new OperationResult(true);
            }
            else
            {
                result = new OperationResult(false);
            }
            MonitorReciveDataOff();
            return result;
        }

        public OperationResult TV2_board_ReadCDtoFile(UInt16 addr, int width, int height, string szfile, ProgressCallBack71 func)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            if (isMonitorProgress)
            {
                // Board-level correction file transfers use the general NormalProgress message.
                MonitorProgressOn(ProgressMsg.NormalProgress);
            }
            // The path is passed as a plain string here, not a StringBuilder.
            result = tvComm.TV2_board_ReadCDtoFile(addr, width, height, szfile, func) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorProgressOff();
            MonitorReciveDataOff();
            return result;
        }

        public OperationResult TV2_board_WriteCDfromFile(UInt16 addr, int width, int height, string szfile, ProgressCallBack71 func)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            if (isMonitorProgress)
            {
                MonitorProgressOn(ProgressMsg.NormalProgress);
            }
            result = tvComm.TV2_board_WriteCDfromFile(addr, width, height, szfile, func) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorProgressOff();
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// No unit address is taken, and progress goes only through func because MonitorProgressOn
        /// is not called.
        /// </summary>
        public OperationResult TV2_board_ReadCDFromBoardAll(ProgressCallBack71 func)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.TV2_board_ReadCDFromBoardAll(func) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// The two counts are passed before the two sizes, with all four as ints and szfiles as one
        /// string.
        /// </summary>
        public OperationResult TV2_board_WriteCDAll(int numWidth, int numHeight, int width, int height, string szfiles, ProgressCallBack71 func)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.TV2_board_WriteCDAll(numWidth, numHeight, width, height, szfiles, func) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// This call takes the firmware file and a callback, unlike TV2_SetUpdateMCU, which sends
        /// only the address.
        /// </summary>
        public OperationResult TV2_UpdateMCU(UInt16 addr, string szfile, ProgressCallBack71 func)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.TV2_UpdateMCU(addr,szfile,func) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// One register gets a 16-bit value in a single call, unlike the per-byte loop in
        /// TV2_frontRegisterW.
        /// </summary>
        public OperationResult TV2_board_WriteRegister(UInt16 addr,byte regAddr,UInt16 val)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.TV2_board_WriteRegister(addr, regAddr, val) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// One method serves both directions through bWrite, and the same data array is handed over
        /// either way. Nothing is attached to the result.
        /// </summary>
        public OperationResult TV2_board_SerialNumber(UInt16 addr,bool bWrite,byte[] data,bool bSPIControl)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.TV2_board_SerialNumber(addr, bWrite, data, bSPIControl) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        public OperationResult TV2_board_SPIConnect(UInt16 addr, bool bConnect)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.TV2_board_SPIConnect(addr, bConnect) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }

        /// <summary>
        /// The speed is a 32-bit value with no unit address.
        /// </summary>
        public OperationResult TV2_ChangeFLASHSpeed(UInt32 speed)
        {
            OperationResult result = null;
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            result = tvComm.TV2_ChangeFLASHSpeed(speed) == 0 ? new OperationResult(true) : new OperationResult(false);
            MonitorReciveDataOff();
            return result;
        }



        /// <summary>
        /// Splits the four version bytes in order: FPGA hardware, FPGA program, MCU hardware, MCU
        /// program. Returns null on failure.
        /// </summary>
        private FrontVersionBase GetUnitVersion(UInt16 addr)
        {
            FrontVersionBase r = null;
            byte[] version = new byte[4];
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            // The status is kept as an int and compared with 0, the same success rule as the
            // public methods.
            int result = tvComm.TV2_GetUnitVersion(addr, version);
            if (result == 0)
            {
                r = new FrontVersionBase();
                r.FPGAHardwareVersion = version[0];
                r.FPGAProgramVersion = version[1];
                r.MCUHardwareVersion = version[2];
                r.MCUProgramVersion = version[3];
            }
            MonitorReciveDataOff();
            return r;
        }

        /// <summary>
        /// Decodes the raw parameter block into named fields; returns null when the native read
        /// fails.
        /// </summary>
        private FrontParameterForPlayer2 GetFrontParameter(UInt16 addr)
        {
            FrontParameterForPlayer2 retParameter = null;
            byte[] byteParams = new byte[256];
            if (isMonitorData)
            {
                MonitorReciveDataOn(WinMsg.SetUnitBrightness);
            }
            // The out parameter replaces the 256-byte buffer allocated above, so the offsets read
            // below rely on the length the native call returns.
            int result = tvComm.TV2_GetParams(addr, out byteParams);
            if (result == 0)
            {
                // Decoding reads offsets up to 40, so the returned array needs at least 41 bytes.
                // A shorter one throws IndexOutOfRangeException here.
                retParameter = new FrontParameterForPlayer2();
                // Bytes 0-5 are the MAC, shown as upper-case hex pairs joined by '-', the same
                // form TV2_SetMAC accepts.
                retParameter.MAC = byteParams[0].ToString("X2") + "-" + byteParams[1].ToString("X2") + "-" + byteParams[2].ToString("X2") + "-" + byteParams[3].ToString("X2") + "-" + byteParams[4].ToString("X2") + "-" + byteParams[5].ToString("X2");
                // Bytes 6-17 are IP, gateway and mask, each four bytes in dotted decimal order.
                retParameter.IP = byteParams[6].ToString() + "." + byteParams[7].ToString() + "." + byteParams[8].ToString() + "." + byteParams[9].ToString();
                retParameter.GateWay = byteParams[10].ToString() + "." + byteParams[11].ToString() + "." + byteParams[12].ToString() + "." + byteParams[13].ToString();
                retParameter.Mask = byteParams[14].ToString() + "." + byteParams[15].ToString() + "." + byteParams[16].ToString() + "." + byteParams[17].ToString();
                // Offsets 18-21 hold the LVDS1 origin as two big-endian 16-bit words, high byte
                // first; bytes 0x01,0x20 give x = 288.
                retParameter.OriginCoordinateLVDS1 = new System.Drawing.Point(byteParams[18] << 8 | byteParams[19], byteParams[20] << 8 | byteParams[21]);
                // Enum.Parse on the decimal text accepts any number even if no member has that
                // value, so an unknown byte becomes an unnamed enum value, not an exception.
                retParameter.VideoMode = (VideoMode)Enum.Parse(typeof(VideoMode), byteParams[22].ToString());

                /*
                * 当3D模式时，源选择为两路时：
                * 服务端值 左眼 右眼 ---------> 客户端对应值 左眼 右眼
                *  0  1         --> 0  1
                *  0  0         --> 1 1
                * 所以当3D时，要+1
                */
                if (retParameter.VideoMode == VideoMode.Display2D)
                {
                    retParameter.InputSource1 = (InputSource)Enum.Parse(typeof(InputSource), byteParams[23].ToString());
                    retParameter.InputSource2 = (InputSource)Enum.Parse(typeof(InputSource), byteParams[24].ToString());
                }
                else if (retParameter.VideoMode == VideoMode.Display3D)
                {
                    // In 3D top-bottom the raw source byte is one lower than the client enum
                    // value, so 1 is added before parsing.
                    retParameter.InputSource1 = (InputSource)Enum.Parse(typeof(InputSource), (byteParams[23] + 1).ToString());
                    retParameter.InputSource2 = (InputSource)Enum.Parse(typeof(InputSource), (byteParams[24] + 1).ToString());
                }

                // Bytes 25 to 30 are each parsed directly into their enum, one setting per byte in
                // this order. For a VideoMode other than Display2D or Display3D, the input sources
                // above keep their default values.
                retParameter.Polarity = (Polarity)Enum.Parse(typeof(Polarity), byteParams[25].ToString());
                retParameter.TestSignalMode = (TestSignalMode)Enum.Parse(typeof(TestSignalMode), byteParams[26].ToString());
                retParameter.ScanMode = (ScanMode)Enum.Parse(typeof(ScanMode), byteParams[27].ToString());
                retParameter.SyncModeFor3D = (SyncFor3D)Enum.Parse(typeof(SyncFor3D), byteParams[28].ToString());
                retParameter.TTLRS232 = (TTLRS232)Enum.Parse(typeof(TTLRS232), byteParams[29].ToString());
                retParameter.VideoDebugLVDS1 = (VideoDebug)Enum.Parse(typeof(VideoDebug), byteParams[30].ToString());
                // Only the value 1 counts as signal present; any other byte reads as false.
                retParameter.SignalStates = byteParams[31] == 1 ? true : false;
                // Both delays are big-endian 16-bit words returned as decimal text, e.g. 0x00,0x64
                // gives "100".
                retParameter.VideoCtrSignalDelay = (byteParams[32] << 8 | byteParams[33]).ToString();
                retParameter.VideoSignalDelay = (byteParams[34] << 8 | byteParams[35]).ToString();
                // Offsets 36-39 hold the LVDS2 origin in the same big-endian layout as LVDS1 at
                // 18-21.
                retParameter.OriginCoordinateLVDS2 = new System.Drawing.Point(byteParams[36] << 8 | byteParams[37], byteParams[38] << 8 | byteParams[39]);
                // Byte 40 is the last offset read, so later bytes of the block are ignored.
                retParameter.VideoDebugLVDS2 = (VideoDebug)Enum.Parse(typeof(VideoDebug), byteParams[40].ToString());
            }
            // Data monitoring is switched off whether decoding ran or the read failed.
            MonitorReciveDataOff();
            return retParameter;
        }
    }
}

/*
 * Wraps a set of named library entry points, looked up from a DLL file, behind C# methods that
 * report status codes instead of throwing. The constructor resolves every entry point once into a
 * delegate field and then runs the library's initialize routine. Each monitoring, stop and command
 * wrapper opens the device on the stored port, calls its delegate, closes the device, and catches
 * and logs any exception through Plugin.SystemLog. The command wrappers fold the outcome into one
 * integer: the returned byte (0 to 255), -1 when opening failed, or -2 after an exception. The
 * port is shared state read on every open, so it has to be set before the first command.
 */
using System;
using DorreDor;
using System.Text;
using System.Collections;

namespace PluginLib
{
	/// <summary>
	/// Built only from a library path; every public member afterwards depends on the delegates
	/// resolved in the constructor and on the port set through Port.
	/// </summary>
	internal class LCCOMMDll	
	{	
        /// <summary>
        /// Handed unchanged to the open entry point on every command; it stays 0 until the Port
        /// setter runs.
        /// </summary>
        private int _port;
        /// <summary>
        /// Write-only: there is no getter, so the port cannot be read back through this class.
        /// Because every command reopens the device, a new value takes effect on the very next
        /// call.
        /// </summary>
        public int Port
        {
            set
            {
                _port = value;
            }
        }

        private System.Collections.ArrayList nport;
        public ArrayList NporList
        {
            set
            {
                nport = value;
            }
        }


        /// <summary>
        /// The only source of the delegate fields below; it is assigned once in the constructor and
        /// never replaced.
        /// </summary>
        private DllInvoke dll = null;

        /// <summary>
        /// Every delegate field starts null and is filled once in the constructor. If a lookup left
        /// one null, calling it throws NullReferenceException, which the wrapper's catch turns into
        /// a logged false or -2. A null open delegate is caught inside LC_OpenDev, so every command
        /// then returns -1 instead.
        /// </summary>
        private LC_InitializeDelegate _lc_Initialize = null;
        private LC_ReleaseDelegate _LC_Release = null;
        private LC_OpenDevDelegate _LC_OpenDev = null;
        private LC_CloseDevDelegate _LC_CloseDev = null;
        private LC_MonitorONDelegate _LC_MonitorON = null;
        private LC_MonitorOFFDelegate _LC_MonitorOFF = null;
        private LC_MonitorProgressDelegate _LC_MonitorProgress = null;
        private LC_MonitorProgressOFFDelegate _LC_MonitorProgressOFF = null;
        private LC_StopDelegate _LC_Stop = null;
        private CMD_KillDisplayDelegate _CMD_KillDisplay = null;

        /// <summary>
        /// The command delegates from here on all return a single status byte; the public wrappers
        /// widen it to int so that -1 and -2 can be reported next to any byte value.
        /// </summary>
        private CMD_SetDisplayPrimaryDelegate _CMD_SetDisplayPrimary = null;
        private CMD_SetDisplayRGBDelegate _CMD_SetDisplayRGB = null;
        private CMD_WriteCoefficients_SingleRowDelegate _CMD_WriteCoefficients_SingleRow = null;
        private CMD_WriteCoefficientsDelegate _CMD_WriteCoefficients = null;
        private CMD_WriteCoeffToE2PROMDelegate _CMD_WriteCoeffToE2PROM = null;
        private CMD_ReadCoeff_SingleRowDelegate _CMD_ReadCoeff_SingleRow = null;
        private CMD_ReadCoeffsDelegate _CMD_ReadCoeffs = null;
        private CMD_ReadSerialInfoDelegate _CMD_ReadSerialInfo = null;
        private CMD_SetHalfUnitDelegate _CMD_SetHalfUnit = null;
        private CMD_SetUnitPixelsDelegate _CMD_SetUnitPixels = null;
        private CMD_WriteSerialInfoDelegate _CMD_WriteSerialInfo = null;
        private CMD_I2CCheckDelegate _CMD_I2CCheck = null;
        private CMD_WriteGAMMADelegate _CMD_WriteGAMMA = null;
        private CMD_ReadGAMMADelegate _CMD_ReadGAMMA = null;
        private CMD_WriteMAPDelegate _CMD_WriteMAP = null;
        private CMD_ReadMAPDelegate _CMD_ReadMAP = null;
        private CMD_WriteFPGADelegate _CMD_WriteFPGA = null;
        private CMD_SetPixelShareDelegate _CMD_SetPixelShare = null;
        private CMD_SetUnitCurrentDelegate _CMD_SetUnitCurrent = null;
        private CMD_SetBoardBrightnessParamDelegate _CMD_SetBoardBrightnessParam = null;
        private CMD_SetUnitAutoLoadADDelegate _CMD_SetUnitAutoLoadAD = null;
        private CMD_ReadADFromBoardDelegate _CMD_ReadADFromBoard = null;
        private CMD_WriteAD2BoardDelegate _CMD_WriteAD2Board = null;
        private CMD_AdjustBoardColorDelegate _CMD_AdjustBoardColor = null;
        private CMD_SetUnitPositionDelegate _CMD_SetUnitPosition = null;
        private CMD_FPGAMCUVersionDelegate _CMD_FPGAMCUVersion = null;
        private CMD_ReadADtoFileDelegate _CMD_ReadADtoFile = null;
        private CMD_WriteADfromFileDelegate _CMD_WriteADfromFile = null;
        private TOOLS_DivideADFilesDelegate _TOOLS_DivideADFiles = null;
        private TOOLS_ComboADFilesDelegate _TOOLS_ComboADFiles = null;
        private CMD_WriteGAMMAExDelegate _CMD_WriteGAMMAEx = null;
        private CMD_WriteMAPExDelegate _CMD_WriteMAPEx = null;
        private CMD_ReadUnitBrightnessDelegate _CMD_ReadUnitBrightness = null;
        

        /// <summary>
        /// Resolves all entry points by exported name, in declaration order, and then initializes
        /// the library. A lookup that throws stops the sequence, and the exception reaches the
        /// caller, so no object is returned. An initialization failure does not throw:
        /// LC_Initialize logs and returns false, and the constructor ignores that result.
        /// </summary>
        public LCCOMMDll(string dllFile)
        {
            // This call sits outside the try block, so whatever it throws reaches the caller
            // directly rather than through the rethrow below.
            dll = new DllInvoke(dllFile);
            try
            {
                // Each lookup pairs an exported name with a delegate type. The string must match
                // the export exactly, and the delegate signature decides how arguments cross the
                // call. A mismatch shows up either here, when the lookup or cast fails, or later
                // as wrong arguments at call time.
                this._lc_Initialize = (LC_InitializeDelegate)dll.Invoke("LC_Initialize", typeof(LC_InitializeDelegate));
                this._LC_Release = (LC_ReleaseDelegate)dll.Invoke("LC_Release", typeof(LC_ReleaseDelegate));
                this._LC_OpenDev = (LC_OpenDevDelegate)dll.Invoke("LC_OpenDev", typeof(LC_OpenDevDelegate));
                this._LC_CloseDev = (LC_CloseDevDelegate)dll.Invoke("LC_CloseDev", typeof(LC_CloseDevDelegate));
                this._LC_MonitorON = (LC_MonitorONDelegate)dll.Invoke("LC_MonitorON", typeof(LC_MonitorONDelegate));
                this._LC_MonitorOFF = (LC_MonitorOFFDelegate)dll.Invoke("LC_MonitorOFF", typeof(LC_MonitorOFFDelegate));
                this._LC_MonitorProgress = (LC_MonitorProgressDelegate)dll.Invoke("LC_MonitorProgress", typeof(LC_MonitorProgressDelegate));
                this._LC_MonitorProgressOFF = (LC_MonitorProgressOFFDelegate)dll.Invoke("LC_MonitorProgressOFF", typeof(LC_MonitorProgressOFFDelegate));
                this._LC_Stop = (LC_StopDelegate)dll.Invoke("LC_Stop", typeof(LC_StopDelegate));
                this._CMD_KillDisplay = (CMD_KillDisplayDelegate)dll.Invoke("CMD_KillDisplay", typeof(CMD_KillDisplayDelegate));

                this._CMD_SetDisplayPrimary = (CMD_SetDisplayPrimaryDelegate)dll.Invoke("CMD_SetDisplayPrimary", typeof(CMD_SetDisplayPrimaryDelegate));
                this._CMD_SetDisplayRGB = (CMD_SetDisplayRGBDelegate)dll.Invoke("CMD_SetDisplayRGB", typeof(CMD_SetDisplayRGBDelegate));
                this._CMD_WriteCoefficients_SingleRow = (CMD_WriteCoefficients_SingleRowDelegate)dll.Invoke("CMD_WriteCoefficients_SingleRow", typeof(CMD_WriteCoefficients_SingleRowDelegate));
                this._CMD_WriteCoefficients = (CMD_WriteCoefficientsDelegate)dll.Invoke("CMD_WriteCoefficients", typeof(CMD_WriteCoefficientsDelegate));
                this._CMD_WriteCoeffToE2PROM = (CMD_WriteCoeffToE2PROMDelegate)dll.Invoke("CMD_WriteCoeffToE2PROM", typeof(CMD_WriteCoeffToE2PROMDelegate));
                this._CMD_ReadCoeff_SingleRow = (CMD_ReadCoeff_SingleRowDelegate)dll.Invoke("CMD_ReadCoeff_SingleRow", typeof(CMD_ReadCoeff_SingleRowDelegate));
                this._CMD_ReadCoeffs = (CMD_ReadCoeffsDelegate)dll.Invoke("CMD_ReadCoeffs", typeof(CMD_ReadCoeffsDelegate));
                this._CMD_ReadSerialInfo = (CMD_ReadSerialInfoDelegate)dll.Invoke("CMD_ReadSerialInfo", typeof(CMD_ReadSerialInfoDelegate));
                this._CMD_SetHalfUnit = (CMD_SetHalfUnitDelegate)dll.Invoke("CMD_SetHalfUnit", typeof(CMD_SetHalfUnitDelegate));
                this._CMD_SetUnitPixels = (CMD_SetUnitPixelsDelegate)dll.Invoke("CMD_SetUnitPixels", typeof(CMD_SetUnitPixelsDelegate));
                this._CMD_WriteSerialInfo = (CMD_WriteSerialInfoDelegate)dll.Invoke("CMD_WriteSerialInfo", typeof(CMD_WriteSerialInfoDelegate));
                this._CMD_I2CCheck = (CMD_I2CCheckDelegate)dll.Invoke("CMD_I2CCheck", typeof(CMD_I2CCheckDelegate));
                this._CMD_WriteGAMMA = (CMD_WriteGAMMADelegate)dll.Invoke("CMD_WriteGAMMA", typeof(CMD_WriteGAMMADelegate));
                this._CMD_ReadGAMMA = (CMD_ReadGAMMADelegate)dll.Invoke("CMD_ReadGAMMA", typeof(CMD_ReadGAMMADelegate));
                this._CMD_WriteMAP = (CMD_WriteMAPDelegate)dll.Invoke("CMD_WriteMAP", typeof(CMD_WriteMAPDelegate));
                this._CMD_ReadMAP = (CMD_ReadMAPDelegate)dll.Invoke("CMD_ReadMAP", typeof(CMD_ReadMAPDelegate));
                this._CMD_WriteFPGA = (CMD_WriteFPGADelegate)dll.Invoke("CMD_WriteFPGA", typeof(CMD_WriteFPGADelegate));
                this._CMD_SetPixelShare = (CMD_SetPixelShareDelegate)dll.Invoke("CMD_SetPixelShare", typeof(CMD_SetPixelShareDelegate));
                this._CMD_SetUnitCurrent = (CMD_SetUnitCurrentDelegate)dll.Invoke("CMD_SetUnitCurrent", typeof(CMD_SetUnitCurrentDelegate));
                this._CMD_SetBoardBrightnessParam = (CMD_SetBoardBrightnessParamDelegate)dll.Invoke("CMD_SetBoardBrightnessParam", typeof(CMD_SetBoardBrightnessParamDelegate));
                this._CMD_SetUnitAutoLoadAD = (CMD_SetUnitAutoLoadADDelegate)dll.Invoke("CMD_SetUnitAutoLoadAD", typeof(CMD_SetUnitAutoLoadADDelegate));
                this._CMD_ReadADFromBoard = (CMD_ReadADFromBoardDelegate)dll.Invoke("CMD_ReadADFromBoard", typeof(CMD_ReadADFromBoardDelegate));
                this._CMD_WriteAD2Board = (CMD_WriteAD2BoardDelegate)dll.Invoke("CMD_WriteAD2Board", typeof(CMD_WriteAD2BoardDelegate));
                this._CMD_AdjustBoardColor = (CMD_AdjustBoardColorDelegate)dll.Invoke("CMD_AdjustBoardColor", typeof(CMD_AdjustBoardColorDelegate));
                this._CMD_SetUnitPosition = (CMD_SetUnitPositionDelegate)dll.Invoke("CMD_SetUnitPosition", typeof(CMD_SetUnitPositionDelegate));
                this._CMD_FPGAMCUVersion = (CMD_FPGAMCUVersionDelegate)dll.Invoke("CMD_FPGAMCUVersion", typeof(CMD_FPGAMCUVersionDelegate));
                this._CMD_ReadADtoFile = (CMD_ReadADtoFileDelegate)dll.Invoke("CMD_ReadADtoFile", typeof(CMD_ReadADtoFileDelegate));
                this._CMD_WriteADfromFile = (CMD_WriteADfromFileDelegate)dll.Invoke("CMD_WriteADfromFile", typeof(CMD_WriteADfromFileDelegate));
                // The two TOOLS entry points are resolved like the commands and, like them, are
                // later called only after the device has been opened.
                this._TOOLS_DivideADFiles = (TOOLS_DivideADFilesDelegate)dll.Invoke("TOOLS_DivideADFiles", typeof(TOOLS_DivideADFilesDelegate));
                this._TOOLS_ComboADFiles = (TOOLS_ComboADFilesDelegate)dll.Invoke("TOOLS_ComboADFiles", typeof(TOOLS_ComboADFilesDelegate));
                this._CMD_WriteGAMMAEx = (CMD_WriteGAMMAExDelegate)dll.Invoke("CMD_WriteGAMMAEx", typeof(CMD_WriteGAMMAExDelegate));
				this._CMD_WriteMAPEx = (CMD_WriteMAPExDelegate)dll.Invoke("CMD_WriteMAPEx", typeof(CMD_WriteMAPExDelegate));
                this._CMD_ReadUnitBrightness = (CMD_ReadUnitBrightnessDelegate)dll.Invoke("CMD_ReadUnitBrightness", typeof(CMD_ReadUnitBrightnessDelegate));

                // Runs last, so it happens only after every lookup completed. Its bool result is
                // discarded, so a failed initialization is visible only in the system log.
                this.LC_Initialize();
            }
            catch (Exception ex)
            {

                // Passes the lookup failure on to the constructor's caller; nothing is logged
                // here, unlike every other catch in the class.
                throw ex;
            }
        }

        /// <summary>
        /// Calls the initialize routine directly, without opening the device. Any exception,
        /// including one from a null delegate, is logged and reported as false, so a caller cannot
        /// tell a thrown error from a routine that returned false.
        /// </summary>
        public bool LC_Initialize()
        {
            try
            {
                return _lc_Initialize();
            }
            catch (Exception ex)
            {
                // Logs the exception type name, a fixed operation label and ex.Message; the stack
                // trace is not passed to the log.
                Plugin.SystemLog(ex.GetType().Name, "初始化动态库", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Same false-on-exception handling as LC_Initialize. It is not called from within this
        /// class; releasing the library is left to the caller.
        /// </summary>
        public bool LC_Release()
        {
            try
            {
                return _LC_Release();
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "释放动态库", ex.Message);
                return false;
            }
        }

        /// <summary> 
        /// 打开指定的串口设备。
        /// </summary>
        /// <returns>成功返回真</returns>
        private bool LC_OpenDev()
        {
            // Opens the device on _port and reports the result. A false return from the library
            // also prints the localized open-failure text through Plugin.WriteLine, so a wrapper
            // that gets false here only has to return -1 or skip its call.
            try
            {
                bool b = false;
                // Reads _port at the moment of the call, so whatever Port held then decides which
                // device is opened; with Port never set this is 0.
                b = _LC_OpenDev(_port);
                if (!b)
                {
                    Plugin.WriteLine(LanguageLib.MultiLanguage.GetNames("other", "openportFailed"));
                }
                return b;
            }
            catch (Exception ex)
            {
                // An exception while opening is logged but not shown through Plugin.WriteLine, and
                // is reported as false, so callers treat it exactly like a refused open.
                Plugin.SystemLog(ex.GetType().Name, "打开串口", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 关闭当先打开的串口（一次性读取、设置过后将串口关闭，以方便另外一个插件使用）
        /// </summary>
        private void LC_CloseDev()
        {
            // Takes no port argument. Exceptions are logged and swallowed, so a wrapper that calls
            // this still returns its command result even if closing fails.
            try
            {
                _LC_CloseDev();
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "关闭串口", ex.Message);
            }
        }
      

        /// <summary> 
        /// 开始进行串口监视，监视收发数据。
        /// </summary>
        ///<param name="hwnd">需要收到消息的窗口句柄</param>
        ///<param name="msg">自定义消息ID</param>
        public void LC_MonitorON(IntPtr hwnd, UInt32 msg)
        {
            // Monitoring is switched on between an open and a close, like every command. If
            // opening fails, monitoring is not started, and since this method returns nothing, the
            // caller learns of it only from the open-failure message.
            try
            {
                if (LC_OpenDev())
                {
                    // hwnd and msg go through unchanged; IntPtr.Zero is not rejected here.
                    _LC_MonitorON(hwnd, msg);
                    // The device is closed right after monitoring is switched on, with the same
                    // open-call-close pattern as the commands.
                    LC_CloseDev();
                }
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "开始监视收发数据", ex.Message);
            }
        }


        /// <summary> 
        /// 停止串口监视；停止监视收发数据。
        /// </summary>
        public void LC_MonitorOFF()
        {
            // Stopping monitoring also needs a successful open, so it silently does nothing, apart
            // from the open-failure message, when the port cannot be opened.
            try
            {
                if (LC_OpenDev())
                {
                    _LC_MonitorOFF();
                    LC_CloseDev();
                }
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "停止监视收发数据", ex.Message);
            }
        }


        /// <summary> 
        /// 开始进行当前任务	的进度监视。
        /// 用来监视整体任务的进度（比如校正进度）。
        /// </summary>
        /// <param name="hwnd">需要收到消息的窗口句柄</param>
        /// <param name="msg">自定义消息ID</param>
        /// <param name="languageID">进度监视消息返回的语言字串的语言类型</param>
        public void LC_MonitorProgress(IntPtr hwnd, UInt32 msg, Int16 languageID)
        {
            // languageID is an Int16 passed through as-is; the wrapper puts no range on it.
            try
            {
                if (LC_OpenDev())
                {
                    _LC_MonitorProgress(hwnd, msg, languageID);
                    LC_CloseDev();
                }
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "监视当前任务的进度", ex.Message);
            }
        }


        /// <summary> 
        /// 停止当前任务的进度监视。
        /// </summary>
        public void LC_MonitorProgressOFF()
        {
            try
            {
                if (LC_OpenDev())
                {
                    _LC_MonitorProgressOFF();
                    LC_CloseDev();
                }
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "停止监视当前任务的进度", ex.Message);
            }
        }


        public void LC_Stop()
        {
            // Stopping needs a successful open as well. All exceptions are logged under this
            // method's own label and swallowed, so the caller gets no sign of failure.
            try
            {
                if (LC_OpenDev())
                {
                    _LC_Stop();
                    LC_CloseDev();
                }
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "停止当前命令", ex.Message);
            }
        }

        /// <summary> 
        /// 关掉显示屏显示。
        /// </summary>
        public int CMD_KillDisplay()
        {
            // Pattern shared by all Byte-returning wrappers below: -1 means the open failed and
            // the command was never sent, -2 means an exception was logged, and anything else is
            // the library's byte widened to int. For example, 0xFF becomes 255, never a negative
            // number, so the three cases cannot collide.
            try
            {
                // re is assigned only on the open branch. The else branch returns early, which
                // satisfies C# definite-assignment rules for the later return re.
                Byte re;
                if (LC_OpenDev())
                {
                    re=_CMD_KillDisplay();
                    LC_CloseDev();
                }
                else
                {
                    return -1;
                }
                return re;
            }
            catch (Exception ex)
            {
                // Every command wrapper logs with the same three-part call: exception type name,
                // an operation label and the message.
                Plugin.SystemLog(ex.GetType().Name, "关掉显示屏显示", ex.Message);
                return -2;
            }
        }

        /// <summary> 
        /// 设置主显示参数。
        /// </summary>
        public int CMD_SetDisplayPrimary(bool bCorrection, Byte nPercent, Byte nColorID, Byte nPattern)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // All four arguments are forwarded unchanged. nPercent, nColorID and nPattern
                    // are bytes, so values above 255 cannot be passed, and no further range check
                    // happens here.
                    re=_CMD_SetDisplayPrimary(bCorrection,nPercent, nColorID, nPattern);
                    LC_CloseDev();
                }
                else
                {
                    return -1;
                }
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置主显示参数", ex.Message);
                return -2;
            }
        }

        /// <summary> 
        ///设置显示的颜色。
        /// </summary>
        public int CMD_SetDisplayRGB(bool bCorrection, UInt16 wRed, UInt16 wGreen, UInt16 wBlue)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // The channels are UInt16, so each accepts 0 to 65535, a wider range than the
                    // Byte arguments of CMD_SetDisplayPrimary; the wrapper neither scales nor
                    // clamps them.
                    re=_CMD_SetDisplayRGB(bCorrection, wRed, wGreen, wBlue);
                    LC_CloseDev();
                }
                else
                {
                    return -1;
                }
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }

        /// <summary> 
        /// 设置Coeff-Buffer指定行的系数。（厂家保留，客户勿使用）
        /// </summary>
        public int CMD_WriteCoefficients_SingleRow(Byte nPixelWidth, Byte nPixelHeight, Byte nCurRow, Byte[] pData)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // pData is handed over as the same array object, with no null or length check
                    // here; the size it needs is set by the library, not by this wrapper.
                    re=_CMD_WriteCoefficients_SingleRow( nPixelWidth,  nPixelHeight, nCurRow, pData);
                    LC_CloseDev();
                }
                else
                {
                    return -1;
                }
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }
        /// <summary> 
        /// 设置整个Coeff-Buffer各行的系数。
        /// </summary>

        public int CMD_WriteCoefficients(Byte nPixelWidth, Byte nPixelHeight, Byte[] pData)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // Unlike the single-row variant there is no row index: the whole pData array
                    // goes in one call, under a single open/close cycle.
                    re=_CMD_WriteCoefficients( nPixelWidth ,  nPixelHeight, pData );
                    LC_CloseDev();
                }
                else
                {
                    return -1;
                }
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// 把Coeff-Buffer中的数据写入E2PROM。
        /// </summary>
        public int CMD_WriteCoeffToE2PROM(Byte nPixelsRows )
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // Each wrapper opens and closes the device on its own, so writing coefficients
                    // and then storing them with this command are two separate open/close cycles.
                    // Any state that must last between them is held outside this class.
                    re=_CMD_WriteCoeffToE2PROM(nPixelsRows );
                    LC_CloseDev();
                }
                else
                {
                    return -1;
                }
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }
        ///<summary> 
        ///读取Coeff-Buffer指定行的系数。（厂家保留，客户勿使用）
        ///</summary>
        
        public int CMD_ReadCoeff_SingleRow(Byte nRows, Byte nCols, Byte nRowID, Byte nRowOffSet, Byte[] pBuf)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // Results come back through pBuf, so the caller allocates it before the call
                    // and reads the same array afterwards; the wrapper never resizes or checks it.
                    re=_CMD_ReadCoeff_SingleRow( nRows,  nCols,  nRowID,  nRowOffSet,  pBuf);
                    LC_CloseDev();
                }
                else
                {
                    return -1;
                }
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }

        /// <summary> 
        /// 读取整个Coeff-Buffer各行的系数。
        /// </summary>
        public int CMD_ReadCoeffs(Byte nRows, Byte nCols, Byte nRowOffSet, Byte[] pBuf)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // Same buffer rule as the single-row read. nRowOffSet is forwarded as given
                    // and is not checked against nRows.
                    re=_CMD_ReadCoeffs(nRows, nCols, nRowOffSet, pBuf);
                    LC_CloseDev();
                }
                else
                {
                    return -1;
                }
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }
        /// <summary> 
        /// 读取序列信息。
        /// </summary>

        public int CMD_ReadSerialInfo( Byte nRowID, Byte nColID, Byte[] pBuf)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // The target is chosen by row and column IDs; pBuf must be allocated by the
                    // caller and is passed through unchecked.
                    re=_CMD_ReadSerialInfo( nRowID, nColID, pBuf);
                    LC_CloseDev();
                }
                else
                {
                    return -1;
                }
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }

        /// <summary> 
        /// 设置屏幕正半箱
        /// </summary>
        public int CMD_SetHalfUnit(Byte nOffsetPixelRows)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // nOffsetPixelRows is a single byte, so offsets above 255 rows cannot be
                    // expressed through this wrapper.
                    re=_CMD_SetHalfUnit(nOffsetPixelRows);
                    LC_CloseDev();
                }
                else
                {
                    return -1;
                }

                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }

        /// <summary> 
        /// 设置单箱和板子的像素尺寸
        /// </summary>
        public int CMD_SetUnitPixels(Byte nUnitRows, Byte nUnitCols, Byte nBoardRows, Byte nBoardCols)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // Argument order is unit rows, unit columns, board rows, board columns,
                    // matching the delegate. All four are Byte, so swapping rows and columns still
                    // compiles; the order has to be kept by hand.
                    re=_CMD_SetUnitPixels(nUnitRows, nUnitCols, nBoardRows, nBoardCols);
                    LC_CloseDev();
                }
                else
                    return -1;

                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }

        /// <summary> 
        /// 往EEROM写入数据。
        /// </summary>
        /// <param name="nRowID">行ID</param>
        /// <param name="nColID">列ID</param>
        /// <param name="nRows">写入数据的行数</param>
        /// <param name="nCols">写入数据的列数</param>
        /// <param name="pBuf">写入的数据串</param>
        /// <returns>命令字节；-1－打开串口失败；-2－异常</returns>
        public int CMD_WriteSerialInfo(Byte nRowID, Byte nColID, Byte nRows, Byte nCols, Byte[] pBuf)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // Same row and column addressing as CMD_ReadSerialInfo, with nRows and nCols
                    // added. Here pBuf is input, and its length is not compared with nRows and
                    // nCols.
                    re=_CMD_WriteSerialInfo(nRowID, nColID, nRows, nCols, pBuf);
                    LC_CloseDev();
                }
                else return -1;
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }
        /// <summary> 
        ///I2C检测。
        /// </summary>
        public int CMD_I2CCheck(Byte nRowID, Byte nColID)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // Takes no buffer; the status byte is the only result.
                    re=_CMD_I2CCheck(nRowID, nColID);
                    LC_CloseDev();
                }
                else return -1;
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }

        /// <summary> 
        ///写单箱GAMMA值。
        /// </summary>
        public int CMD_WriteGAMMA(Byte nColor, float fGamma)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // fGamma is a float passed as-is; NaN or negative values are not filtered
                    // here.
                    re=_CMD_WriteGAMMA(nColor, fGamma);
                    LC_CloseDev();
                }
                else return -1;
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }

        /// <summary> 
        /// 读取单箱GAMMA文件。
        /// </summary>
        public int CMD_ReadGAMMA(StringBuilder szPath)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // Passed as a StringBuilder, the usual interop type for a text buffer the
                    // callee may also write into. The wrapper neither creates nor checks it, so a
                    // null or empty path reaches the library as given.
                    re=_CMD_ReadGAMMA(szPath);
                    LC_CloseDev();
                }
                else return -1;
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }

        /// <summary> 
        ///写入Map-Buffer 数据。
        /// </summary>
        /// <param name="szPath">写入的数据文件路径。</param>
        public int CMD_WriteMAP(StringBuilder szPath)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // Same path-only pattern as CMD_ReadGAMMA; one open/close cycle covers
                    // whatever transfer the library does for the file.
                    re=_CMD_WriteMAP(szPath);
                    LC_CloseDev();
                }
                else return -1;
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }

        /// <summary> 
        ///读取Map-Buffer数据。
        /// </summary>
        /// <param name="szPath">读回的数据文件路径。</param>
        /// <param name="npacketTotal">包的个数。</param>
        public int CMD_ReadMAP(StringBuilder szPath, Byte npacketTotal)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // npacketTotal is a Byte, so at most 255 packets can be requested in one call.
                    re=_CMD_ReadMAP(szPath, npacketTotal);
                    LC_CloseDev();
                }
                else return -1;
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }

        /// <summary> 
        ///写入卡的FPGA。
        /// </summary>
        /// <param name="szPath">FPGA文件路径。</param>
        /// <param name="nSection">升级的FPGA部分。</param>
        public int CMD_WriteFPGA(StringBuilder szPath, Byte nSection)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // nSection is forwarded without a check. The device stays open for the whole
                    // delegate call and is closed only after it returns.
                    re=_CMD_WriteFPGA(szPath, nSection);
                    LC_CloseDev();
                }
                else return -1;
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }

        /// <summary> 
        /// 设置COMMon模式在校正时显示选项。（厂家保留，客户勿使用）
        /// </summary>
        public int CMD_SetPixelShare(Byte nPixelShare, Byte nCheckMode, Byte nSingleCheckOn, Byte nGZMode, Byte nBlackMode)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // Five separate Byte settings in a fixed order; because all share one type, a
                    // swapped argument is not caught when compiling.
                    re=_CMD_SetPixelShare(nPixelShare, nCheckMode, nSingleCheckOn, nGZMode, nBlackMode);
                    LC_CloseDev();
                }
                else return -1;
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }
        /// <summary> 
        ///设置当前恒流驱动电流。
        /// </summary>
        public int CMD_SetUnitCurrent(Byte R, Byte G, Byte b)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // R, G and b each take 0 to 255 and are forwarded unchanged.
                    re=_CMD_SetUnitCurrent(R, G, b);
                    LC_CloseDev();
                }
                else return -1;
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }
        /// <summary> 
        ///设置单箱亮度参数。（厂家保留，客户勿使用）
        /// </summary>
        public int CMD_SetBoardBrightnessParam(Byte nValue)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // Single-byte parameter, forwarded unchanged within one open/close cycle.
                    re=_CMD_SetBoardBrightnessParam(nValue);
                    LC_CloseDev();
                }
                else return -1;
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }
        /// <summary> 
        /// 设置单箱自动加载AD值。（厂家保留，客户勿使用）
        /// </summary>
        public int CMD_SetUnitAutoLoadAD(Byte nValue)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // Same single-byte pattern as CMD_SetBoardBrightnessParam, with its own
                    // delegate.
                    re=_CMD_SetUnitAutoLoadAD(nValue);
                    LC_CloseDev();
                }
                else return -1;
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }

        /// <summary> 
        ///加载AD值。
        /// </summary>
        public int CMD_ReadADFromBoard()
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // No arguments and no buffer: only the status byte comes back to the caller,
                    // so any values read are not returned through this class.
                    re=_CMD_ReadADFromBoard();
                    LC_CloseDev();
                }
                else return -1;
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }

        /// <summary> 
        ///写入AD值。
        /// </summary>
        public int CMD_WriteAD2Board()
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // Parameterless like CMD_ReadADFromBoard; the two always run in separate
                    // open/close cycles.
                    re=_CMD_WriteAD2Board();
                    LC_CloseDev();
                }
                else return -1;
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }
        /// <summary> 
        ///调节单箱单颜色某个等级的电流。
        /// </summary>
        public int CMD_AdjustBoardColor(Byte nTargetID, Byte nColor, Byte nSection, UInt16 wValue)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // wValue is UInt16 (0 to 65535) while the three selectors are bytes; all four
                    // are forwarded unchanged.
                    re=_CMD_AdjustBoardColor(nTargetID, nColor, nSection, wValue);
                    LC_CloseDev();
                }
                else return -1;
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }

        /// <summary> 
        /// 设置单箱位置。（厂家保留，客户勿使用）
        /// </summary>
        public int CMD_SetUnitPosition(UInt16 x, UInt16 y)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // x and y are UInt16, so negative coordinates cannot be passed. A caller
                    // holding an int must cast it, and in an unchecked context (ushort) of a
                    // variable holding 65536 wraps to 0.
                    re=_CMD_SetUnitPosition(x, y);
                    LC_CloseDev();
                }
                else return -1;
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }

        /// <summary> 
        /// 读单板FPGAMCU版本号。
        /// </summary>
        public int CMD_FPGAMCUVersion(byte[] buf)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // buf must be allocated by the caller; its size is not checked here and the
                    // data is read back from the same array.
                    re=_CMD_FPGAMCUVersion(buf);
                    LC_CloseDev();
                }
                else return -1;
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }

        /// <summary> 
        ///读当前显示屏AD到文本文件。
        ///</summary>
        ///<param name="file">输出的AD值(文本)文件名，含路径。</param>
        public int CMD_ReadADtoFile(StringBuilder file, Int32 nRows, Int32 nCols, Int32 nOffset)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // Unlike the Byte-sized commands, nRows, nCols and nOffset are Int32. The file
                    // named by the StringBuilder is handled by the library, not by this class.
                    re=_CMD_ReadADtoFile(file, nRows, nCols, nOffset);
                    LC_CloseDev();
                }
                else return -1;
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }

        /// <summary> 
        ///从文本文件写入当前显示屏AD。
        ///</summary>
        ///<param name="file">输入的AD值(文本)文件名，含路径。</param>
        public int CMD_WriteADfromFile(StringBuilder file, Int32 rows, Int32 cols)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // rows and cols are Int32 and are not compared with the file's contents here;
                    // reading the file is left to the library.
                    re=_CMD_WriteADfromFile(file, rows, cols);
                    LC_CloseDev();
                }
                else return -1;
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }

        /// <summary> 
        /// 分解并存储显示屏AD文件
        /// </summary>
        public int TOOLS_DivideADFiles(Int16 nRows, Int16 nCols, StringBuilder szSrc, StringBuilder szTargetList)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // Takes Int16 sizes (up to 32767) and two StringBuilder arguments. Although it
                    // works on files, it runs inside an open/close cycle like the device commands,
                    // so it returns -1 whenever the port cannot be opened.
                    re=_TOOLS_DivideADFiles(nRows, nCols, szSrc, szTargetList);
                    LC_CloseDev();
                }
                else return -1;
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }

        /// <summary> 
        ///合并显示屏安各个箱体AD文件到屏幕AD文件
        /// </summary>

        public int TOOLS_ComboADFiles(Int16 nRows, Int16 nCols, StringBuilder szFiles, StringBuilder szOutFile)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // Takes the same argument types as TOOLS_DivideADFiles and likewise needs the
                    // device to open before the delegate runs.
                    re=_TOOLS_ComboADFiles(nRows, nCols, szFiles, szOutFile);
                    LC_CloseDev();
                }
                else return -1;
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }


        /// <summary> 
        /// 高级灰度――写单箱GAMMA。（厂家保留，客户勿使用）
        /// </summary>

        public int CMD_WriteGAMMAEx(StringBuilder szfile)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // Takes a single path, where CMD_WriteGAMMA takes a color byte and a gamma
                    // value.
                    re=_CMD_WriteGAMMAEx(szfile);
                    LC_CloseDev();
                }
                else return -1;
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }

        /// <summary> 
        ///高级灰度――写单箱MAP。（厂家保留，客户勿使用）
        /// </summary>

        public int CMD_WriteMAPEx(StringBuilder szfile)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // Same single-path pattern as CMD_WriteGAMMAEx.
                    re=_CMD_WriteMAPEx(szfile);
                    LC_CloseDev();
                }
                else return -1;
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// 读单箱亮度(厂家保留，客户勿使用) 
        /// </summary> 
        public int CMD_ReadUnitBrightness(byte[] buf)
        {
            try
            {
                Byte re;
                if (LC_OpenDev())
                {
                    // buf is passed through unchecked, like the array in CMD_FPGAMCUVersion; the
                    // caller reads the result from it afterwards.
                    re = _CMD_ReadUnitBrightness(buf);
                    LC_CloseDev();
                }
                else return -1;
                return re;
            }
            catch (Exception ex)
            {
                Plugin.SystemLog(ex.GetType().Name, "设置显示的颜色", ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// Private delegate types describing each entry point's signature. Each lookup in the
        /// constructor is cast to exactly one of these, so a type here, its field and its cast must
        /// change together.
        /// </summary>
        private delegate bool LC_InitializeDelegate();
        private delegate bool LC_ReleaseDelegate();
        /// <summary>
        /// The only delegate with a port parameter.
        /// </summary>
        private delegate bool LC_OpenDevDelegate(int port);
        private delegate void LC_CloseDevDelegate();
        private delegate void LC_MonitorONDelegate(IntPtr hwnd, UInt32 msg);
        private delegate void LC_MonitorOFFDelegate();
        private delegate void LC_MonitorProgressDelegate(IntPtr hwnd, UInt32 msg, Int16 languageID);
        private delegate void LC_MonitorProgressOFFDelegate();
        private delegate void LC_StopDelegate();
        /// <summary>
        /// From here on every command delegate returns Byte, which is why the wrappers can use -1
        /// and -2 as codes of their own.
        /// </summary>
        private delegate Byte CMD_KillDisplayDelegate();

        private delegate Byte CMD_SetDisplayPrimaryDelegate(bool bCorrection, Byte nPercent, Byte nColorID, Byte nPattern);
        private delegate Byte CMD_SetDisplayRGBDelegate(bool bCorrection, UInt16 wRed, UInt16 wGreen, UInt16 wBlue);
        /// <summary>
        /// Parameter names here differ slightly from the wrapper's; only position and type matter
        /// for the call.
        /// </summary>
        private delegate Byte CMD_WriteCoefficients_SingleRowDelegate(Byte nPixelsWidth, Byte nPixelsHeight, Byte nCurRow, Byte[] pData);
        private delegate Byte CMD_WriteCoefficientsDelegate(Byte nPixelsWidth, Byte nPixelsHeight, Byte[] pData);
        private delegate Byte CMD_WriteCoeffToE2PROMDelegate(Byte nPixelsRows);
        private delegate Byte CMD_ReadCoeff_SingleRowDelegate(Byte nRows, Byte nCols, Byte nRowID, Byte nRowOffset, Byte[] pBuf);
        private delegate Byte CMD_ReadCoeffsDelegate(Byte nRows, Byte nCols, Byte nRowOffset, Byte[] pData);
        private delegate Byte CMD_ReadSerialInfoDelegate(Byte nRowID, Byte nColID, Byte[] pData);
        private delegate Byte CMD_SetHalfUnitDelegate(Byte nOffsetPixelRows);
        private delegate Byte CMD_SetUnitPixelsDelegate(Byte nUnitRows, Byte nUnitCols, Byte nBoardRows, Byte nBoardCols);
        private delegate Byte CMD_WriteSerialInfoDelegate(Byte nRowID, Byte nColID, Byte nRows, Byte nCols, Byte[] pData);
        private delegate Byte CMD_I2CCheckDelegate(Byte nRowID, Byte nColID);
        private delegate Byte CMD_WriteGAMMADelegate(Byte nColor, float fGamma);
        private delegate Byte CMD_ReadGAMMADelegate(StringBuilder szPath);
        private delegate Byte CMD_WriteMAPDelegate(StringBuilder szPath);
        private delegate Byte CMD_ReadMAPDelegate(StringBuilder szPath, Byte npacketTotal);
        private delegate Byte CMD_WriteFPGADelegate(StringBuilder szPath, Byte nSection);
        private delegate Byte CMD_SetPixelShareDelegate(Byte nPixelShare, Byte nCheckMode, Byte nSingleCheckOn, Byte nGZMode, Byte nBlackMode);
        private delegate Byte CMD_SetUnitCurrentDelegate(Byte R, Byte G, Byte b);
        private delegate Byte CMD_SetBoardBrightnessParamDelegate(Byte nValue);
        private delegate Byte CMD_SetUnitAutoLoadADDelegate(Byte nValue);
        private delegate Byte CMD_ReadADFromBoardDelegate();
        private delegate Byte CMD_WriteAD2BoardDelegate();
        private delegate Byte CMD_AdjustBoardColorDelegate(Byte nTargetID, Byte nColor, Byte nSection, UInt16 wValue);
        private delegate Byte CMD_SetUnitPositionDelegate(UInt16 x, UInt16 y);
        private delegate Byte CMD_FPGAMCUVersionDelegate(byte[] buf);
        private delegate Byte CMD_ReadADtoFileDelegate(StringBuilder file, Int32 nRows, Int32 nCols, Int32 nOffset);
        private delegate Byte CMD_WriteADfromFileDelegate(StringBuilder file, Int32 rows, Int32 cols);
        private delegate Byte TOOLS_DivideADFilesDelegate(Int16 nRows, Int16 nCols, StringBuilder szSrc, StringBuilder szTargetList);
        private delegate Byte TOOLS_ComboADFilesDelegate(Int16 nRows, Int16 nCols, StringBuilder szFiles, StringBuilder szOutFile);
        private delegate Byte CMD_WriteGAMMAExDelegate(StringBuilder file);
        private delegate Byte CMD_WriteMAPExDelegate(StringBuilder file);
        private delegate Byte CMD_ReadUnitBrightnessDelegate(byte[] buf);
	}

}

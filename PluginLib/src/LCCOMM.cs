/*
 * Wraps a native controller driver library, loaded from a path given to the constructor, behind
 * one managed method per exported function. The constructor asks a DllInvoke object for each named
 * export as a typed delegate and stores it in a field. It then initializes the driver. Each
 * command method follows the same sequence: open the device on the port set through Port, call the
 * stored delegate, close the device, and return the native byte status widened to int, or -1 when
 * the open fails. The monitor and stop methods do the same but return nothing, and driver
 * initialization and release skip the open/close step.
 */
using System;
using DorreDor;
using System.Windows.Forms;
using System.Text;
using System.Collections;

namespace PluginLib
{
    /// <summary>
    /// Holds no device connection between calls: each device-facing method opens the device itself
    /// and closes it before returning. Any state that must carry from one command to the next, such
    /// as coefficients written to RAM before they are moved to EEPROM per the summaries, therefore
    /// lives in the driver or the hardware rather than in this object. The only per-instance state
    /// is the port number, the library wrapper and the resolved delegates.
    /// </summary>
    public class LCCOMM
    {
        /// <summary>
        /// COM口
        /// </summary>
        private int _port;

        private ArrayList nport;
        /// <summary>
        /// COM口
        /// </summary>
        public int Port
        {
            // Write-only, and the value is not checked here. LC_OpenDev reads it on every command,
            // so a change takes effect with the next call. Until it is set, the field holds the
            // int default 0, and that is what the driver's open call receives.
            set { _port = value; }
        }

        /// <summary>com口可选项
        /// com口可选项
        /// </summary>
        public ArrayList NporList
        {
            set { nport = value; }
        }
        /// <summary>
        /// Created once in the constructor from the library path and used only there to look up
        /// exports. It stays referenced by the instance alongside the delegates built from it.
        /// </summary>
        DllInvoke dll = null;

        /// <summary>
        /// Each delegate field starts null and is assigned in the constructor from the export of
        /// the same name. Because a constructor failure propagates, a constructed instance has
        /// completed every assignment. The wrappers call these fields directly, with no null check.
        /// </summary>
        LC_InitializeDelegate _lc_Initialize = null;
        LC_ReleaseDelegate _LC_Release = null;
        LC_OpenDevDelegate _LC_OpenDev = null;
        LC_CloseDevDelegate _LC_CloseDev = null;

        /// <summary>
        /// The monitor, progress and stop exports return nothing, so their wrappers cannot report
        /// whether the native call succeeded.
        /// </summary>
        LC_MonitorONDelegate _LC_MonitorON = null;  //打印监控
        LC_MonitorOFFDelegate _LC_MonitorOFF = null;

        LC_MonitorProgressDelegate _LC_MonitorProgress = null; //打印进度
        LC_MonitorProgressOFFDelegate _LC_MonitorProgressOFF = null;

        LC_StopDelegate _LC_Stop = null; //停止打印

        /// <summary>
        /// The CMD_ exports all return a single byte, which the wrappers pass back widened to int.
        /// A byte is 0 to 255, so the wrapper codes -1 and -2 can never be confused with a native
        /// result.
        /// </summary>
        CMD_KillDisplayDelegate _CMD_KillDisplay = null;
        CMD_SetDisplayPrimaryDelegate _CMD_SetDisplayPrimary = null;
        CMD_SetDisplayRGBDelegate _CMD_SetDisplayRGB = null;
        CMD_WriteCoefficients_SingleRowDelegate _CMD_WriteCoefficients_SingleRow = null;
        CMD_WriteCoefficientsDelegate _CMD_WriteCoefficients = null;
        CMD_WriteCoeffToE2PROMDelegate _CMD_WriteCoeffToE2PROM = null;
        CMD_ReadCoeff_SingleRowDelegate _CMD_ReadCoeff_SingleRow = null;
        CMD_ReadCoeffsDelegate _CMD_ReadCoeffs = null;
        CMD_ReadSerialInfoDelegate _CMD_ReadSerialInfo = null;
        CMD_SetHalfUnitDelegate _CMD_SetHalfUnit = null;
        CMD_SetUnitPixelsDelegate _CMD_SetUnitPixels = null;
        CMD_WriteSerialInfoDelegate _CMD_WriteSerialInfo = null;
        CMD_I2CCheckDelegate _CMD_I2CCheck = null;
        CMD_WriteGAMMADelegate _CMD_WriteGAMMA = null;
        CMD_ReadGAMMADelegate _CMD_ReadGAMMA = null;
        CMD_WriteMAPDelegate _CMD_WriteMAP = null;
        CMD_ReadMAPDelegate _CMD_ReadMAP = null;
        CMD_WriteFPGADelegate _CMD_WriteFPGA = null;
        CMD_SetPixelShareDelegate _CMD_SetPixelShare = null;
        CMD_SetUnitCurrentDelegate _CMD_SetUnitCurrent = null;
        CMD_SetBoardBrightnessParamDelegate _CMD_SetBoardBrightnessParam = null;
        CMD_SetUnitAutoLoadADDelegate _CMD_SetUnitAutoLoadAD = null;
        CMD_ReadADFromBoardDelegate _CMD_ReadADFromBoard = null;
        CMD_WriteAD2BoardDelegate _CMD_WriteAD2Board = null;
        CMD_AdjustBoardColorDelegate _CMD_AdjustBoardColor = null;
        CMD_SetUnitPositionDelegate _CMD_SetUnitPosition = null;
        CMD_FPGAMCUVersionDelegate _CMD_FPGAMCUVersion = null;

        /// <summary>
        /// The AD file exports take int or short sizes and StringBuilder file names, not the byte
        /// sizes used by the coefficient commands, so sizes above 255 can be passed to them.
        /// </summary>
        CMD_ReadADtoFileDelegate _CMD_ReadADtoFile = null;
        CMD_WriteADfromFileDelegate _CMD_WriteADfromFile = null;
        TOOLS_DivideADFilesDelegate _TOOLS_DivideADFiles = null;
        TOOLS_ComboADFilesDelegate _TOOLS_ComboADFiles = null;

        /// <summary>
        /// The Ex variants take a single file name as a StringBuilder, while CMD_ReadUnitBrightness
        /// fills a byte array supplied by the caller.
        /// </summary>
        CMD_WriteGAMMAExDelegate _CMD_WriteGAMMAEx = null;
        CMD_WriteMAPExDelegate _CMD_WriteMAPEx = null;
        CMD_ReadUnitBrightnessDelegate _CMD_ReadUnitBrightness = null;

        /// <summary>
        /// Resolves every export first and calls the driver's initialization only after all lookups
        /// have returned, so native code is never entered while part of the delegate set is still
        /// unassigned.
        /// </summary>
        public LCCOMM(string dllFile)
        {
            // The DllInvoke is built outside the try block, so an exception from it leaves the
            // constructor directly instead of through the catch below. Both paths end with the
            // exception reaching the caller.
            dll = new DllInvoke(dllFile);

            try
            {
                // Each lookup pairs an export name with the delegate type that describes its
                // native signature. The cast to that type succeeds only if DllInvoke hands back a
                // delegate of that type, and the names must match the library's exports exactly.
                _lc_Initialize = (LC_InitializeDelegate)dll.Invoke("LC_Initialize", typeof(LC_InitializeDelegate));
                _LC_Release = (LC_ReleaseDelegate)dll.Invoke("LC_Release", typeof(LC_ReleaseDelegate));
                _LC_OpenDev = (LC_OpenDevDelegate)dll.Invoke("LC_OpenDev", typeof(LC_OpenDevDelegate));
                _LC_CloseDev = (LC_CloseDevDelegate)dll.Invoke("LC_CloseDev", typeof(LC_CloseDevDelegate));

                _LC_MonitorON = (LC_MonitorONDelegate)dll.Invoke("LC_MonitorON", typeof(LC_MonitorONDelegate));
                _LC_MonitorOFF = (LC_MonitorOFFDelegate)dll.Invoke("LC_MonitorOFF", typeof(LC_MonitorOFFDelegate));

                _LC_MonitorProgress = (LC_MonitorProgressDelegate)dll.Invoke("LC_MonitorProgress", typeof(LC_MonitorProgressDelegate));
                _LC_MonitorProgressOFF = (LC_MonitorProgressOFFDelegate)dll.Invoke("LC_MonitorProgressOFF", typeof(LC_MonitorProgressOFFDelegate));

                _LC_Stop = (LC_StopDelegate)dll.Invoke("LC_Stop", typeof(LC_StopDelegate));

                _CMD_KillDisplay = (CMD_KillDisplayDelegate)dll.Invoke("CMD_KillDisplay", typeof(CMD_KillDisplayDelegate));
                _CMD_SetDisplayPrimary = (CMD_SetDisplayPrimaryDelegate)dll.Invoke("CMD_SetDisplayPrimary", typeof(CMD_SetDisplayPrimaryDelegate));
                _CMD_SetDisplayRGB = (CMD_SetDisplayRGBDelegate)dll.Invoke("CMD_SetDisplayRGB", typeof(CMD_SetDisplayRGBDelegate));
                _CMD_WriteCoefficients_SingleRow = (CMD_WriteCoefficients_SingleRowDelegate)dll.Invoke("CMD_WriteCoefficients_SingleRow", typeof(CMD_WriteCoefficients_SingleRowDelegate));
                _CMD_WriteCoefficients = (CMD_WriteCoefficientsDelegate)dll.Invoke("CMD_WriteCoefficients", typeof(CMD_WriteCoefficientsDelegate));
                _CMD_WriteCoeffToE2PROM = (CMD_WriteCoeffToE2PROMDelegate)dll.Invoke("CMD_WriteCoeffToE2PROM", typeof(CMD_WriteCoeffToE2PROMDelegate));
                _CMD_ReadCoeff_SingleRow = (CMD_ReadCoeff_SingleRowDelegate)dll.Invoke("CMD_ReadCoeff_SingleRow", typeof(CMD_ReadCoeff_SingleRowDelegate));
                _CMD_ReadCoeffs = (CMD_ReadCoeffsDelegate)dll.Invoke("CMD_ReadCoeffs", typeof(CMD_ReadCoeffsDelegate));
                _CMD_ReadSerialInfo = (CMD_ReadSerialInfoDelegate)dll.Invoke("CMD_ReadSerialInfo", typeof(CMD_ReadSerialInfoDelegate));
                _CMD_SetHalfUnit = (CMD_SetHalfUnitDelegate)dll.Invoke("CMD_SetHalfUnit", typeof(CMD_SetHalfUnitDelegate));
                _CMD_SetUnitPixels = (CMD_SetUnitPixelsDelegate)dll.Invoke("CMD_SetUnitPixels", typeof(CMD_SetUnitPixelsDelegate));
                _CMD_WriteSerialInfo = (CMD_WriteSerialInfoDelegate)dll.Invoke("CMD_WriteSerialInfo", typeof(CMD_WriteSerialInfoDelegate));
                _CMD_I2CCheck = (CMD_I2CCheckDelegate)dll.Invoke("CMD_I2CCheck", typeof(CMD_I2CCheckDelegate));
                _CMD_WriteGAMMA = (CMD_WriteGAMMADelegate)dll.Invoke("CMD_WriteGAMMA", typeof(CMD_WriteGAMMADelegate));
                _CMD_ReadGAMMA = (CMD_ReadGAMMADelegate)dll.Invoke("CMD_ReadGAMMA", typeof(CMD_ReadGAMMADelegate));
                _CMD_WriteMAP = (CMD_WriteMAPDelegate)dll.Invoke("CMD_WriteMAP", typeof(CMD_WriteMAPDelegate));
                _CMD_ReadMAP = (CMD_ReadMAPDelegate)dll.Invoke("CMD_ReadMAP", typeof(CMD_ReadMAPDelegate));
                _CMD_WriteFPGA = (CMD_WriteFPGADelegate)dll.Invoke("CMD_WriteFPGA", typeof(CMD_WriteFPGADelegate));
                _CMD_SetPixelShare = (CMD_SetPixelShareDelegate)dll.Invoke("CMD_SetPixelShare", typeof(CMD_SetPixelShareDelegate));
                _CMD_SetUnitCurrent = (CMD_SetUnitCurrentDelegate)dll.Invoke("CMD_SetUnitCurrent", typeof(CMD_SetUnitCurrentDelegate));
                _CMD_SetBoardBrightnessParam = (CMD_SetBoardBrightnessParamDelegate)dll.Invoke("CMD_SetBoardBrightnessParam", typeof(CMD_SetBoardBrightnessParamDelegate));
                _CMD_SetUnitAutoLoadAD = (CMD_SetUnitAutoLoadADDelegate)dll.Invoke("CMD_SetUnitAutoLoadAD", typeof(CMD_SetUnitAutoLoadADDelegate));
                _CMD_ReadADFromBoard = (CMD_ReadADFromBoardDelegate)dll.Invoke("CMD_ReadADFromBoard", typeof(CMD_ReadADFromBoardDelegate));
                _CMD_WriteAD2Board = (CMD_WriteAD2BoardDelegate)dll.Invoke("CMD_WriteAD2Board", typeof(CMD_WriteAD2BoardDelegate));
                _CMD_AdjustBoardColor = (CMD_AdjustBoardColorDelegate)dll.Invoke("CMD_AdjustBoardColor", typeof(CMD_AdjustBoardColorDelegate));
                _CMD_SetUnitPosition = (CMD_SetUnitPositionDelegate)dll.Invoke("CMD_SetUnitPosition", typeof(CMD_SetUnitPositionDelegate));
                _CMD_FPGAMCUVersion = (CMD_FPGAMCUVersionDelegate)dll.Invoke("CMD_FPGAMCUVersion", typeof(CMD_FPGAMCUVersionDelegate));

                _CMD_ReadADtoFile = (CMD_ReadADtoFileDelegate)dll.Invoke("CMD_ReadADtoFile", typeof(CMD_ReadADtoFileDelegate));
                _CMD_WriteADfromFile = (CMD_WriteADfromFileDelegate)dll.Invoke("CMD_WriteADfromFile", typeof(CMD_WriteADfromFileDelegate));
                _TOOLS_DivideADFiles = (TOOLS_DivideADFilesDelegate)dll.Invoke("TOOLS_DivideADFiles", typeof(TOOLS_DivideADFilesDelegate));
                _TOOLS_ComboADFiles = (TOOLS_ComboADFilesDelegate)dll.Invoke("TOOLS_ComboADFiles", typeof(TOOLS_ComboADFilesDelegate));

                _CMD_WriteGAMMAEx = (CMD_WriteGAMMAExDelegate)dll.Invoke("CMD_WriteGAMMAEx", typeof(CMD_WriteGAMMAExDelegate));
                _CMD_WriteMAPEx = (CMD_WriteMAPExDelegate)dll.Invoke("CMD_WriteMAPEx", typeof(CMD_WriteMAPExDelegate));
                _CMD_ReadUnitBrightness = (CMD_ReadUnitBrightnessDelegate)dll.Invoke("CMD_ReadUnitBrightness", typeof(CMD_ReadUnitBrightnessDelegate));

                // Runs after every delegate field above has been assigned, because initialization
                // goes through the resolved _lc_Initialize delegate. The device is not opened for
                // it.
                LC_Initialize();
            }
            catch (Exception ex)
            {
                // Any exception from the lookups or from initialization is passed on to the
                // caller, so no partly set-up instance is handed out.
                throw ex;

            }
        }

        /// <summary>
        /// 驱动初始化
        /// </summary>
        /// <returns></returns>
        public bool LC_Initialize()
        {
            // Calls the driver's initialization directly without opening the device, so it does
            // not depend on Port. The constructor already calls it once, and calling it again
            // repeats the native call.
            return _lc_Initialize();
        }

        /// <summary>
        /// 释放驱动
        /// </summary>
        /// <returns></returns>
        public bool LC_Release()
        {
            // Like initialization, this skips the device open/close step. Nothing in this class
            // calls it, so releasing the driver is left to whoever owns the instance.
            return _LC_Release();
        }

        /// <summary>
        /// 打开设备
        /// </summary>
        /// <returns></returns>
        private bool LC_OpenDev()
        {
            // Private because each public command pairs it with LC_CloseDev. It passes the port
            // set through Port. A false result is what each CMD_ wrapper turns into -1, and what
            // the void wrappers treat as a silent no-op.
            return _LC_OpenDev(_port);
        }

        /// <summary>
        /// 关闭设备
        /// </summary>
        private void LC_CloseDev()
        {
            // Reached after each successful open and native command, so the device is closed
            // before the wrapper returns its result.
            _LC_CloseDev();
        }

        /// <summary>
        /// 监控回传
        /// </summary>
        /// <param name="hwnd">句柄</param>
        /// <param name="msg">消息编号</param>
        public void LC_MonitorON(IntPtr hwnd, UInt32 msg)
        {
            // Opens the device only for the registration call: the window handle and message
            // number go to the driver, then the device is closed again. If the open fails, nothing
            // is registered and the caller gets no sign of it.
            if (LC_OpenDev())
            {
                _LC_MonitorON(hwnd, msg);
                LC_CloseDev();
            }
        }

        /// <summary>
        /// 终止监控
        /// </summary>
        public void LC_MonitorOFF()
        {
            // Same open, call, close sequence as LC_MonitorON. A failed open silently skips the
            // native call.
            if (LC_OpenDev())
            {
                _LC_MonitorOFF();
                LC_CloseDev();
            }
        }

        /// <summary>
        /// 显示屏更新讯息进度条开
        /// </summary>
        /// <param name="hwnd">要显示讯息的窗体</param>
        /// <param name="msg">WPARAM</param>
        public void LC_MonitorProgress(IntPtr hwnd, UInt32 msg, short languageID)
        {
            // languageID is forwarded as a 16-bit value matching the delegate's short parameter.
            // The wrapper adds nothing beyond the open and close.
            if (LC_OpenDev())
            {
                _LC_MonitorProgress(hwnd, msg, languageID);
                LC_CloseDev();
            }
        }

        /// <summary>
        /// 显示屏更新讯息监控停止
        /// </summary>
        public void LC_MonitorProgressOFF()
        {
            // Stopping the progress monitor needs the device open, just like starting it. A failed
            // open leaves the native side as it was.
            if (LC_OpenDev())
            {
                _LC_MonitorProgressOFF();
                LC_CloseDev();
            }
        }

        /// <summary>
        /// 强制停止控制器的打印进度停止
        /// </summary>
        public void LC_Stop()
        {
            // Reaches the driver only if the port can be opened. Otherwise the call does nothing
            // and reports nothing.
            if (LC_OpenDev())
            {
                _LC_Stop();
                LC_CloseDev();
            }
        }


        /// <summary>
        /// 将显示屏关闭
        /// </summary>
        /// <returns></returns>
        public int CMD_KillDisplay()
        {
            // The only wrapper with exception handling. Any exception thrown while opening,
            // calling or closing returns -2 instead of propagating. That gives three outcomes: -1
            // for a failed open, -2 for an exception, and the native byte 0..255 otherwise.
            try
            {
                // Declared outside the if so it is in scope for the return below. The compiler
                // accepts the read because the else branch returns first.
                byte n;
                if (LC_OpenDev())
                {
                    n = _CMD_KillDisplay();
                    LC_CloseDev();
                }
                else
                {
                    return -1;
                }
                return n;
            }
            catch
            {
                return -2;
            }
        }

        /// <summary>
        /// 设定显示屏显示单色画面
        /// </summary>
        /// <param name="bCorrection">是否启用校正表，当该参数位2时，为淡化模式测试</param>
        /// <param name="nPercent">在淡化模式时，为明亮度百分比参数</param>
        /// <param name="nColorID">对于背光板，红=0,绿=1,蓝=2,白=3；对于全彩板，红=1,绿=2,蓝=3,白=5</param>
        /// <param name="nPattern">为纯色为0,为水平斑马线为1,为垂直斑线为2,为棋盘格线为3</param>
        /// <returns></returns>
        public int CMD_SetDisplayPrimary(bool bCorrection, byte nPercent, byte nColorID, byte nPattern)
        {
            // Same pattern as every remaining CMD_ and TOOLS_ wrapper: n is assigned only on a
            // successful open, and the early return of -1 in the else branch is what makes it
            // definitely assigned at the final return.
            byte n;
            if (LC_OpenDev())
            {
                // bool crosses to native code with the default bool marshaling, a 4-byte Win32
                // BOOL. The three bytes pass through unchecked, so the value ranges in the doc
                // comment are not enforced here.
                n = _CMD_SetDisplayPrimary(bCorrection, nPercent, nColorID, nPattern);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }


        /// <summary>
        /// 手动显示RGB调色图
        /// </summary>
        /// <param name="bCorrection"></param>
        /// <param name="wRed"></param>
        /// <param name="wGreen"></param>
        /// <param name="wBlue"></param>
        /// <returns></returns>
        public int CMD_SetDisplayRGB(bool bCorrection, ushort wRed, ushort wGreen, ushort wBlue)
        {
            byte n;
            if (LC_OpenDev())
            {
                // Each colour component is a 16-bit ushort, so 0 to 65535 per channel reaches the
                // driver unchanged.
                n = _CMD_SetDisplayRGB(bCorrection, wRed, wGreen, wBlue);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }

        /// <summary>
        /// 写当前行的Coefficients数据，
        /// </summary>
        /// <param name="nPixelWidth">单元板像素点的列数</param>
        /// <param name="nPixelHeight">单元板像素点的行数</param>
        /// <param name="nCurRow">单元板当前行号</param>
        /// <param name="pData">该行的数据指针，单元板上所有载板的该行数据都在里面</param>
        /// <returns></returns>
        public int CMD_WriteCoefficients_SingleRow(byte nPixelWidth, byte nPixelHeight, byte nCurRow, byte[] pData)
        {
            byte n;
            if (LC_OpenDev())
            {
                // pData is passed to the native call as a managed byte array. Nothing here relates
                // its length to nPixelWidth or nCurRow, so the caller must size it for the whole
                // row.
                n = _CMD_WriteCoefficients_SingleRow(nPixelWidth, nPixelHeight, nCurRow, pData);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }

        /// <summary>
        /// 写Coefficients数据，一块载板可包含4*（载板像素点行数/2）行，参数意义如下：
        /// </summary>
        /// <param name="nPixelWidth">单元板像素点的列数</param>
        /// <param name="nPixelHeight">单元板像素点的行数</param>
        /// <param name="pData">载板数据的指针3x64xnPixelWidth x nPixelHeight/2字节</param>
        /// <returns></returns>
        public int CMD_WriteCoefficients(byte nPixelWidth, byte nPixelHeight, byte[] pData)
        {
            byte n;
            if (LC_OpenDev())
            {
                // Using the size given in the summary, a board with nPixelWidth 32 and
                // nPixelHeight 16 needs 3 x 64 x 32 x 16 / 2 = 49152 bytes in pData. Both
                // dimensions are bytes, so neither can exceed 255.
                n = _CMD_WriteCoefficients(nPixelWidth, nPixelHeight, pData);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }


        /// <summary>
        /// []把写入ram中的数据转移到eeprom
        /// </summary>
        /// <param name="nPixelsRows">接收卡所带的行数</param>
        /// <returns></returns>
        public int CMD_WriteCoeffToE2PROM(byte nPixelsRows)
        {
            byte n;
            if (LC_OpenDev())
            {
                // Takes only a row count. The data it moves must already be on the device from
                // earlier coefficient writes, each of which opened and closed the device
                // separately.
                n = _CMD_WriteCoeffToE2PROM(nPixelsRows);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }

        /// <summary>
        /// 读某一行的Coefficients数据
        /// </summary>
        /// <param name="nRows"></param>
        /// <param name="nCols"></param>
        /// <param name="nRowID"></param>
        /// <param name="nRowOffSet"></param>
        /// <param name="pBuf"></param>
        /// <returns></returns>
        public int CMD_ReadCoeff_SingleRow(byte nRows, byte nCols, byte nRowID, byte nRowOffSet, byte[] pBuf)
        {
            byte n;
            if (LC_OpenDev())
            {
                // The driver fills pBuf, so the caller must supply an array large enough for the
                // row before calling. The return value is only the status byte.
                n = _CMD_ReadCoeff_SingleRow(nRows, nCols, nRowID, nRowOffSet, pBuf);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }

        /// <summary>
        /// 读某一块载板的Coefficients数据，该命令在Windows库中不支持，只支持固件直写时使用
        /// </summary>
        /// <param name="nRows"></param>
        /// <param name="nCols"></param>
        /// <param name="nRowOffSet"></param>
        /// <param name="pBuf"></param>
        /// <returns></returns>
        public int CMD_ReadCoeffs(byte nRows, byte nCols, byte nRowOffSet, byte[] pBuf)
        {
            byte n;
            if (LC_OpenDev())
            {
                // Same buffer contract as the single-row read, but without a row ID. The wrapper
                // still opens the device and returns whatever byte the driver gives.
                n = _CMD_ReadCoeffs(nRows, nCols, nRowOffSet, pBuf);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }

        /// <summary>
        /// 读点的校正系数数据
        /// </summary>
        /// <returns></returns>
        public int CMD_ReadSerialInfo(byte nRowID, byte nColID, byte[] pBuf)
        {
            byte n;
            if (LC_OpenDev())
            {
                // Reads into pBuf for the element at nRowID, nColID. The caller must allocate the
                // array beforehand, because its length is not passed.
                n = _CMD_ReadSerialInfo(nRowID, nColID, pBuf);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }

        /// <summary>
        /// 根据单元板的排列，单个学名卡组时调整行内消隐位置
        /// </summary>
        /// <param name="nOffsetPixelRows"></param>
        /// <returns></returns>
        public int CMD_SetHalfUnit(byte nOffsetPixelRows)
        {
            byte n;
            if (LC_OpenDev())
            {
                // A single-byte row offset, 0 to 255, forwarded as is.
                n = _CMD_SetHalfUnit(nOffsetPixelRows);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }


        /// <summary>
        /// 需要根据单元板的像素点数，根据单元板的排列和学名卡的排列设置系数表扩展
        /// </summary>
        /// <param name="nUnitRows">单元板的像素点行数</param>
        /// <param name="nUnitCols">单元板的像素点列数</param>
        /// <param name="nBoardRows">该单元板由几行几列的载板组成</param>
        /// <param name="nBoardCols">]该单元板由几行几列的载板组成</param>
        /// <returns></returns>
        public int CMD_SetUnitPixels(byte nUnitRows, byte nUnitCols, byte nBoardRows, byte nBoardCols)
        {
            byte n;
            if (LC_OpenDev())
            {
                // Unit dimensions and board-grid dimensions are all single bytes, so a unit wider
                // or taller than 255 pixels cannot be described through this call.
                n = _CMD_SetUnitPixels(nUnitRows, nUnitCols, nBoardRows, nBoardCols);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }


        /// <summary>
        /// 写序列号，即写调色系数
        /// </summary>
        /// <param name="nRowID"></param>
        /// <param name="nColID"></param>
        /// <param name="nRows">序列号表行数</param>
        /// <param name="nCols">序列号表列数</param>
        /// <param name="pBuf"></param>
        /// <returns></returns>

        public int CMD_WriteSerialInfo(byte nRowID, byte nColID, byte nRows, byte nCols, byte[] pBuf)
        {
            byte n;
            if (LC_OpenDev())
            {
                // Mirrors CMD_ReadSerialInfo in shape: the same row and column IDs plus a table
                // size, with pBuf now used as input.
                n = _CMD_WriteSerialInfo(nRowID, nColID, nRows, nCols, pBuf);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }

        /// <summary>
        /// 探测制定坐标的载板是是否正常，如果返回true，说明i2c通讯正常
        /// </summary>
        /// <param name="nRowID">载板坐标位置</param>
        /// <param name="nColID">载板坐标位置</param>
        /// <returns></returns>
        public int CMD_I2CCheck(byte nRowID, byte nColID)
        {
            byte n;
            if (LC_OpenDev())
            {
                // The result is the raw status byte as int, or -1 if the device could not be
                // opened, so callers compare numbers rather than test a bool.
                n = _CMD_I2CCheck(nRowID, nColID);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }


        /// <summary>
        /// 设置伽玛系数
        /// </summary>
        /// <param name="nColor"></param>
        /// <param name="fGamma"></param>
        /// <returns></returns>
        public int CMD_WriteGAMMA(byte nColor, float fGamma)
        {
            byte n;
            if (LC_OpenDev())
            {
                // fGamma travels as a 32-bit float, one value per call for the colour chosen by
                // nColor.
                n = _CMD_WriteGAMMA(nColor, fGamma);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }


        /// <summary>
        /// 读取伽玛系数
        /// </summary>
        /// <param name="szPath"></param>
        /// <returns></returns>
        public int CMD_ReadGAMMA(StringBuilder szPath)
        {
            byte n;
            if (LC_OpenDev())
            {
                // A StringBuilder is marshaled as a writable character buffer, so the driver can
                // read a path from it or write text back into it. Its capacity limits how much can
                // be written.
                n = _CMD_ReadGAMMA(szPath);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }


        /// <summary>
        /// 写3D,垂直修边表
        /// </summary>
        /// <returns></returns>
        public int CMD_WriteMAP(StringBuilder szPath)
        {
            byte n;
            if (LC_OpenDev())
            {
                // Same buffer marshaling as CMD_ReadGAMMA. The device stays open for the whole
                // native call, however long it takes.
                n = _CMD_WriteMAP(szPath);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }


        /// <summary>
        /// 读取3D,垂直修边表
        /// </summary>
        /// <param name="szPath"></param>
        /// <returns></returns>
        public int CMD_ReadMAP(StringBuilder szPath, byte npacketTotal)
        {
            byte n;
            if (LC_OpenDev())
            {
                // npacketTotal is forwarded next to the path as a single byte, so at most 255 can
                // be passed.
                n = _CMD_ReadMAP(szPath, npacketTotal);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }

        /// <summary>
        /// 固件直写
        /// </summary>
        /// <param name="szPath"></param>
        /// <param name="nSection"></param>
        /// <returns></returns>
        public int CMD_WriteFPGA(StringBuilder szPath, byte nSection)
        {
            byte n;
            if (LC_OpenDev())
            {
                // nSection is forwarded unchanged as a byte. As in every wrapper, the device is
                // closed only after the native call returns.
                n = _CMD_WriteFPGA(szPath, nSection);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }


        /// <summary>
        /// 单颗芯片控制,智能修正模式开关
        /// </summary>
        /// <param name="nPixelShare"></param>
        /// <param name="nCheckMode"></param>
        /// <param name="nSingleCheckOn"></param>
        /// <param name="nGZMode"></param>
        /// <returns></returns>
        public int CMD_SetPixelShare(byte nPixelShare, byte nCheckMode, byte nSingleCheckOn, byte nGZMode, byte nBlackMode)
        {
            byte n;
            if (LC_OpenDev())
            {
                // Five mode bytes go to the driver in the declared order, with no checks or
                // conversion.
                n = _CMD_SetPixelShare(nPixelShare, nCheckMode, nSingleCheckOn, nGZMode, nBlackMode);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }


        /// <summary>
        /// 设置恒流值
        /// </summary>
        /// <param name="R"></param>
        /// <param name="G"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public int CMD_SetUnitCurrent(byte R, byte G, byte b)
        {
            byte n;
            if (LC_OpenDev())
            {
                // Three current values, one byte per channel, forwarded in R, G, b order.
                n = _CMD_SetUnitCurrent(R, G, b);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }


        /// <summary>
        /// 明亮度设定
        /// </summary>
        /// <param name="nValue"></param>
        /// <returns></returns>
        public int CMD_SetBoardBrightnessParam(byte nValue)
        {
            byte n;
            if (LC_OpenDev())
            {
                // One brightness byte, 0 to 255, passed without scaling.
                n = _CMD_SetBoardBrightnessParam(nValue);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }


        /// <summary>
        /// 单元板AD调整标志
        /// </summary>
        /// <param name="nValue"></param>
        /// <returns></returns>
        public int CMD_SetUnitAutoLoadAD(byte nValue)
        {
            byte n;
            if (LC_OpenDev())
            {
                // The flag byte is passed through, and the wrapper does not interpret it.
                n = _CMD_SetUnitAutoLoadAD(nValue);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }

        /// <summary>
        /// 单元板从ROM读取AD调整值
        /// </summary>
        /// <returns></returns>
        public int CMD_ReadADFromBoard()
        {
            byte n;
            if (LC_OpenDev())
            {
                // Takes no arguments and returns only the status byte, so nothing that is read
                // comes back to the caller through this wrapper.
                n = _CMD_ReadADFromBoard();
                LC_CloseDev();
            }
            else return -1;
            return n;
        }
        /// <summary>
        /// 单元板写自动调整值到ROM
        /// </summary>
        /// <returns></returns>
        public int CMD_WriteAD2Board()
        {
            byte n;
            if (LC_OpenDev())
            {
                // Also takes no arguments. It and CMD_ReadADFromBoard each open and close the
                // device on their own.
                n = _CMD_WriteAD2Board();
                LC_CloseDev();
            }
            else return -1;
            return n;
        }


        /// <summary>
        /// Forwards a target, colour and section byte plus a 16-bit wValue, 0 to 65535, to the
        /// driver unchanged, wrapped in the usual open and close.
        /// </summary>
        public int CMD_AdjustBoardColor(byte nTargetID, byte nColor, byte nSection, ushort wValue)
        {
            byte n;
            if (LC_OpenDev())
            {
                n = _CMD_AdjustBoardColor(nTargetID, nColor, nSection, wValue);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }

        /// <summary>
        /// 单元板位置调整
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int CMD_SetUnitPosition(ushort x, ushort y)
        {
            byte n;
            if (LC_OpenDev())
            {
                // x and y are ushort, so positions from 0 to 65535 on each axis can be sent.
                n = _CMD_SetUnitPosition(x, y);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }

        /// <summary>
        /// The driver fills buf. The caller allocates it and its length is not passed, so it must
        /// be large enough for whatever the driver writes.
        /// </summary>
        public int CMD_FPGAMCUVersion(byte[] buf)
        {
            byte n;
            if (LC_OpenDev())
            {
                n = _CMD_FPGAMCUVersion(buf);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }

        /// <summary>
        /// file is the only StringBuilder argument. The three int sizes are forwarded without range
        /// checks.
        /// </summary>
        public int CMD_ReadADtoFile(StringBuilder file, int nRows, int nCols, int nOffset)
        {
            byte n;
            if (LC_OpenDev())
            {
                n = _CMD_ReadADtoFile(file, nRows, nCols, nOffset);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }

        /// <summary>
        /// Same form as CMD_ReadADtoFile, but without the offset argument.
        /// </summary>
        public int CMD_WriteADfromFile(StringBuilder file, int rows, int cols)
        {
            byte n;
            if (LC_OpenDev())
            {
                n = _CMD_WriteADfromFile(file, rows, cols);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }

        /// <summary>
        /// Although it takes only sizes and file names, it is wrapped in the same open and close,
        /// so it returns -1 whenever the port cannot be opened.
        /// </summary>
        public int TOOLS_DivideADFiles(short nRows, short nCols, StringBuilder szSrc, StringBuilder szTargetList)
        {
            byte n;
            if (LC_OpenDev())
            {
                n = _TOOLS_DivideADFiles(nRows, nCols, szSrc, szTargetList);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }

        /// <summary>
        /// Same device requirement as TOOLS_DivideADFiles. szFiles and szOutFile are both marshaled
        /// as writable buffers.
        /// </summary>
        public int TOOLS_ComboADFiles(short nRows, short nCols, StringBuilder szFiles, StringBuilder szOutFile)
        {
            byte n;
            if (LC_OpenDev())
            {
                n = _TOOLS_ComboADFiles(nRows, nCols, szFiles, szOutFile);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }

        /// <summary>
        /// 用文件更新整个点间距的伽玛系数
        /// </summary>
        /// <param name="szfile"></param>
        /// <returns></returns>
        public int CMD_WriteGAMMAEx(StringBuilder szfile)
        {
            byte n;
            if (LC_OpenDev())
            {
                // One file name updates the whole table in a single native call, in place of the
                // per-colour values that CMD_WriteGAMMA takes.
                n = _CMD_WriteGAMMAEx(szfile);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }

        /// <summary>
        /// 用文件更新整个点间距的MAP
        /// </summary>
        /// <param name="szfile"></param>
        /// <returns></returns>
        public int CMD_WriteMAPEx(StringBuilder szfile)
        {
            byte n;
            if (LC_OpenDev())
            {
                // Same single-file form as CMD_WriteGAMMAEx, for the MAP table that CMD_WriteMAP
                // handles by path.
                n = _CMD_WriteMAPEx(szfile);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }

        public int CMD_ReadUnitBrightness(byte[] buf)
        {
            byte n;
            if (LC_OpenDev())
            {
                // The driver fills buf, and only the array reference is passed, so the caller must
                // supply an array of enough size.
                n = _CMD_ReadUnitBrightness(buf);
                LC_CloseDev();
            }
            else return -1;
            return n;
        }

        #region 委托
        /// <summary>
        /// These private delegate types give the native signatures used for marshaling. Each
        /// parameter list must match its export in type, size and order, or the native side
        /// receives wrong arguments.
        /// </summary>
        private delegate bool LC_InitializeDelegate();
        private delegate bool LC_ReleaseDelegate();
        /// <summary>
        /// The port is a 32-bit int, matching the Port property and the field it sets.
        /// </summary>
        private delegate bool LC_OpenDevDelegate(int port);
        private delegate void LC_CloseDevDelegate();
        private delegate void LC_MonitorONDelegate(IntPtr hwnd, uint msg);
        private delegate void LC_MonitorOFFDelegate();
        private delegate void LC_MonitorProgressDelegate(IntPtr hwnd, uint msg, short languageID);
        private delegate void LC_MonitorProgressOFFDelegate();
        private delegate void LC_StopDelegate();
        private delegate byte CMD_KillDisplayDelegate();
        private delegate byte CMD_SetDisplayPrimaryDelegate(bool bCorrection, byte nPercent, byte nColorID, byte nPattern);
        private delegate byte CMD_SetDisplayRGBDelegate(bool bCorrection, ushort wRed, ushort wGreen, ushort wBlue);
        private delegate byte CMD_WriteCoefficients_SingleRowDelegate(byte nPixelsWidth, byte nPixelsHeight, byte nCurRow, byte[] pData);
        private delegate byte CMD_WriteCoefficientsDelegate(byte nPixelsWidth, byte nPixelsHeight, byte[] pData);
        private delegate byte CMD_WriteCoeffToE2PROMDelegate(byte nPixelsRows);
        private delegate byte CMD_ReadCoeff_SingleRowDelegate(byte nRows, byte nCols, byte nRowID, byte nRowOffset, byte[] pBuf);
        private delegate byte CMD_ReadCoeffsDelegate(byte nRows, byte nCols, byte nRowOffset, byte[] pData);
        private delegate byte CMD_ReadSerialInfoDelegate(byte nRowID, byte nColID, byte[] pData);
        private delegate byte CMD_SetHalfUnitDelegate(byte nOffsetPixelRows);
        private delegate byte CMD_SetUnitPixelsDelegate(byte nUnitRows, byte nUnitCols, byte nBoardRows, byte nBoardCols);
        private delegate byte CMD_WriteSerialInfoDelegate(byte nRowID, byte nColID, byte nRows, byte nCols, byte[] pData);
        private delegate byte CMD_I2CCheckDelegate(byte nRowID, byte nColID);
        private delegate byte CMD_WriteGAMMADelegate(byte nColor, float fGamma);
        private delegate byte CMD_ReadGAMMADelegate(StringBuilder szPath);
        private delegate byte CMD_WriteMAPDelegate(StringBuilder szPath);
        private delegate byte CMD_ReadMAPDelegate(StringBuilder szPath, byte npacketTotal);
        private delegate byte CMD_WriteFPGADelegate(StringBuilder szPath, byte nSection);
        private delegate byte CMD_SetPixelShareDelegate(byte nPixelShare, byte nCheckMode, byte nSingleCheckOn, byte nGZMode, byte nBlackMode);
        private delegate byte CMD_SetUnitCurrentDelegate(byte R, byte G, byte b);
        private delegate byte CMD_SetBoardBrightnessParamDelegate(byte nValue);
        private delegate byte CMD_SetUnitAutoLoadADDelegate(byte nValue);
        private delegate byte CMD_ReadADFromBoardDelegate();
        private delegate byte CMD_WriteAD2BoardDelegate();
        private delegate byte CMD_AdjustBoardColorDelegate(byte nTargetID, byte nColor, byte nSection, ushort wValue);
        private delegate byte CMD_SetUnitPositionDelegate(ushort x, ushort y);
        private delegate byte CMD_FPGAMCUVersionDelegate(byte[] buf);
        private delegate byte CMD_ReadADtoFileDelegate(StringBuilder file, int nRows, int nCols, int nOffset);
        private delegate byte CMD_WriteADfromFileDelegate(StringBuilder file, int rows, int cols);
        private delegate byte TOOLS_DivideADFilesDelegate(short nRows, short nCols, StringBuilder szSrc, StringBuilder szTargetList);
        private delegate byte TOOLS_ComboADFilesDelegate(short nRows, short nCols, StringBuilder szFiles, StringBuilder szOutFile);
        private delegate byte CMD_WriteGAMMAExDelegate(StringBuilder file);
        private delegate byte CMD_WriteMAPExDelegate(StringBuilder file);
        private delegate byte CMD_ReadUnitBrightnessDelegate(byte[] buf);
        #endregion
    }
}

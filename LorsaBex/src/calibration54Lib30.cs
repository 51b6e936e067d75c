/*
 * Drives one device unit through DllDelegate and rewrites its correction files offline. Instance
 * methods share the device handle stored by OpenDevice and the unit address set by
 * SetDeviceAddress; each checks that the library is loaded and a handle is open before calling,
 * and maps a native result of 0 to true. The static ChangCalibrationFile path reads a file of nine
 * 16-bit values per pixel, scales them region by region from the HGray percentages of each Module
 * and then of the Cabinate, and writes the file back in the same layout.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.IO;
using TWishEdgModel_9553;

namespace LorsaBex
{
    public class calibration54Lib30
    {
        DllDelegate m_DLL;
        /// <summary>
        /// Thread started by ManualStop and aborted by isStop; each ManualStop call replaces it
        /// without joining the previous one.
        /// </summary>
        public Thread stop;

        /// <summary>
        /// Both default to 1, so UnitAddr is 0x0101 until SetDeviceAddress is called.
        /// </summary>
        private byte _devAddrX = 1;
        private byte _devAddrY = 1;

        /// <summary>
        /// -1 means no open device; OpenDevice stores the native handle here and CloseDevice resets
        /// it.
        /// </summary>
        int m_hDevice = -1;

        public calibration54Lib30( string szDLL)
        {
            m_DLL = new DllDelegate(szDLL);
        }

        public bool InitialDLL()
        {
            if (null == m_DLL) return false;

            m_DLL.Initial();

            return true;
        }

        /// <summary>
        /// The native open returns -1 on failure, which leaves m_hDevice at -1 so later device
        /// calls return false.
        /// </summary>
        public bool OpenDevice(string ip, int localPort, int nType = DorreDor.PROTOCOL.UDP)
        {
            if (null == m_DLL) return true;

            m_hDevice = m_DLL.OpenDevUDP(ip, localPort, nType);

            return -1 == m_hDevice ? false : true;
        }

        /// <summary>
        /// Each value is truncated to a byte, so 257 becomes 1.
        /// </summary>
        public void SetDeviceAddress(int x, int y)
        {
            _devAddrX = (byte)x;
            _devAddrY = (byte)y;
        }

        /// <summary>
        /// Packs X into the high byte and Y into the low byte: X = 2, Y = 3 gives 0x0203 (515). The
        /// setter splits a value the same way.
        /// </summary>
        private UInt16 UnitAddr
        {
            get { return (UInt16)( (_devAddrX << 8) | _devAddrY); }
            set
            {
                _devAddrX = (byte)((value >> 8) & 0xFF);
                _devAddrY = (byte)(value & 0xFF);
            }
        }

        /// <summary>
        /// A second call finds m_hDevice at -1 and just returns true.
        /// </summary>
        public bool CloseDevice()
        {
            if (null == m_DLL) return false;

            if (-1 != m_hDevice)
            {
                m_DLL.CloseDEV(m_hDevice);
                m_hDevice = -1;
            }
            return true;
        }

        public void ModifyTime(int sendWait, int packetDelay)
        {
            if (null == m_DLL) return;

            if (-1 == m_hDevice) return;

            m_DLL.SendWait(m_hDevice, sendWait);
            m_DLL.PacketDelay(m_hDevice, packetDelay);
        }

        /// <summary>
        /// Sends Stop on a new thread 20 times, one second apart. m_DLL and m_hDevice are re-read
        /// on each pass, so a CloseDevice or ReleaseDLL during the loop ends it at the next check.
        /// </summary>
        public void ManualStop()
        {
            if (null == m_DLL) return;

            if (-1 == m_hDevice) return;

            stop = new Thread(new ParameterizedThreadStart(arg =>
                {
                    for (int i = 0; i < 20; i++)
                    {
                        DllDelegate dll = m_DLL;
                        int hDevice = m_hDevice;
                        if (null == dll || -1 == hDevice) return;
                        dll.Stop(hDevice);
                        Thread.Sleep(1000);
                    }
                }));
            stop.Start();
        }
        public void isStop()
        {
            if (stop != null)
                stop.Abort();
        }

        /// <summary>
        /// Nulling m_DLL makes every later call return early; only the constructor creates a
        /// DllDelegate, so a new instance is needed to use the library again.
        /// </summary>
        public void ReleaseDLL()
        {
            if (null == m_DLL) return ;

            m_DLL.Release();
            m_DLL = null;
        }

        /// <summary>
        /// Passes 1 to enable and 0 to disable correction on the unit at UnitAddr.
        /// </summary>
        public bool CalibrationOnOFF(bool bTurnOn)
        {
            if (null == m_DLL) return false;
            if (-1 == m_hDevice) return false;

            int ret = m_DLL.CorrectionONOFF(m_hDevice, UnitAddr, bTurnOn?1:0);
            if (ret != 0) return false;

            return true;
        }

        public bool SetBrightness(int r, int g, int b)
        {
            if (null == m_DLL) return false;
            if (-1 == m_hDevice) return false;

            if (0 != m_DLL.SetUnitBrightness(m_hDevice, UnitAddr, (ushort)r, (ushort)g, (ushort)b)) return false;

            return true;
        }

        /// <summary>
        /// szfile receives the width×height correction data read from the unit; any nonzero native
        /// result returns false.
        /// </summary>
        public bool ReadCalibrationFromCabinet(int width, int height, string szfile,DorreDor.ProgressCallBackByDevice func)
        {
            if (null == m_DLL) return false;
            if (-1 == m_hDevice) return false;

            int ret = m_DLL.ReadCorrectionData(m_hDevice, UnitAddr, width, height,szfile, func);
            if (ret != 0) return false;

            return true;
        }

        /// <summary>
        /// The file check comes first, so a missing file returns false even when no device is open.
        /// </summary>
        public bool tws_WriteCorrectionData(string szfile, int width, int height, DorreDor.ProgressCallBackByDevice func)
        {
            if (false == File.Exists(szfile)) return false;

            if (null == m_DLL) return false;
            if (-1 == m_hDevice) return false;

            if (0 != m_DLL.WriteCorrectionData(m_hDevice, UnitAddr, width, height, szfile,func))
                return false;
            return true;
        }        

        /// <summary>
        /// Scales the listed pixels through the gamma tables. The table index is factor × startGray
        /// rounded, and each pixel's nine values are treated as three groups of three, group j
        /// scaled by channel j's entry as a fraction of 65535. Example: factor 1.1 and startGray
        /// 200 give index 220; a value 30000 with entry 32768 becomes 30000 × 32768 / 65535 + 0.5 →
        /// 15000. factor 1.0 leaves the pixels untouched.
        /// </summary>
        private static void MultiPlayFactor(byte startGray, UInt16[] target, List<int> posList, GAMMA54 gamma, double factor)
        {
            if (factor == 1.0) return;

            int i = (int)((factor * startGray) + 0.5);
            UInt16[] factorArr = new ushort[] { gamma.R[i], gamma.G[i], gamma.B[i] };
            double val = 0;

            foreach (int index in posList)
            {
                // Each pixel occupies nine consecutive UInt16 entries, so pixel n starts at 9n.
                int p = 9 * index;
                for (int j = 0; j < 3; ++j)
                {
                    for (int k = 0; k < 3; ++k)
                    {
                        val = target[p + 3 * j + k] * factorArr[j];
                        target[p + 3 * j + k] = (UInt16)((val / 65535.0) + 0.5);
                    }
                }
            }
        }

        /// <summary>
        /// Builds nine pixel lists for one module of the cabinet raster, in the same corner, edge
        /// and center order as the HGray factors, and applies each factor with MultiPlayFactor.
        /// </summary>
        private static void ChangeModuleValue(byte startGray, Module m, int rowID, int colID, int moduleW, int moduleH, int NumW, int NumH, GAMMA54 gamma, UInt16[] data)
        {
            double[] factor = new double[]{
                m.Area.AreaLT.HGray,
                m.Area.AreaTC.HGray,
                m.Area.AreaRT.HGray,
                m.Area.AreaL.HGray,
                m.Area.AreaC.HGray,
                m.Area.AreaR.HGray,
                m.Area.AreaBL.HGray,
                m.Area.AreaBC.HGray,
                m.Area.AreaBR.HGray
            };

            // Percentages above 25500 / startGray, in integer arithmetic, become 255 / startGray,
            // also integer; the rest become fractions. With startGray 200 the limit is 127, so 150
            // becomes 1 (no change) and 110 becomes 1.1.
            for (int i = 0; i < factor.Length; ++i)
            {
                if (factor[i] > 25500 / startGray)
                {
                    factor[i] = 255 / startGray;
                }
                else
                    factor[i] = factor[i] / 100.0;
            }

            int startPos= 0, wClMax = moduleW * NumW;
            List<Int32>[] lst = new List<int>[9];
            for (int i = 0; i < 9; ++i) lst[i] = new List<int>();

            for (int i = 0; i < moduleH; ++i)
            {
                // Index of row i's first pixel of this module in the cabinet raster, laid out row
                // by row wClMax pixels wide. Example: moduleW = moduleH = 4, NumW = 2, rowID =
                // colID = 1, i = 0 gives 4 × 8 + 4 = 36.
                startPos = (rowID * moduleH + i) * (wClMax) + colID * moduleW;

                for (int j = 0; j < moduleW; ++j)
                {
                    // Top row goes to lists 0–2, bottom row to 6–8, the rest to 3–5; in each row
                    // the first pixel, last pixel and those between take the left, right and
                    // middle list. A module one pixel high puts everything in the top lists; one
                    // pixel wide puts every row in a left list.
                    if (i == 0)
                    {
                        if (j == 0)
                        {
                            lst[0].Add(startPos);
                        }
                        else if (j == moduleW - 1)
                        {
                            lst[2].Add(startPos + j);
                        }
                        else
                        {
                            lst[1].Add(startPos + j);
                        }
                    }
                    else if (i == moduleH - 1)
                    {
                        if (j == 0)
                        {
                            lst[6].Add(startPos);
                        }
                        else if (j == moduleW - 1)
                        {
                            lst[8].Add(startPos + j);
                        }
                        else
                        {
                            lst[7].Add(startPos + j);
                        }
                    }
                    else
                    {
                        if (j == 0)
                        {
                            lst[3].Add(startPos);
                        }
                        else if (j == moduleW - 1)
                        {
                            lst[5].Add(startPos + j);
                        }
                        else
                        {
                            lst[4].Add(startPos + j);
                        }
                    }
                }
            }

            for (int i = 0; i < 9; ++i)
                MultiPlayFactor(startGray, data, lst[i], gamma, factor[i]);

            for (int i = 0; i < 9; ++i) lst[i].Clear();
        }

        /// <summary>
        /// Multiplies all nine values of each listed pixel by factor, rounding and clamping at
        /// 65535: 40000 × 1.2 gives 48000, 60000 × 1.2 clamps to 65535. startGray and gamma play no
        /// part here.
        /// </summary>
        private static void MultiPlayFactor2(byte startGray, UInt16[] target, List<int> posList, GAMMA54 gamma, double factor)
        {
            double val =0;

            foreach (int index in posList)
            {
                int p = 9 * index;
                for (int j = 0; j < 9;j++ )
                {
                    val = target[p+j] * factor;
                    target[p+j] = (UInt16)((val+0.5)>65535?65535:(val+0.5));
                }
            }
        }

        /// <summary>
        /// Same region split as ChangeModuleValue, but each HGray value is only divided by 100 with
        /// no cap, so 100 leaves a region unchanged and 120 raises it by 20 percent before
        /// clamping.
        /// </summary>
        private static void ChangeModuleValue2(byte startGray, Module m, int rowID, int colID, int moduleW, int moduleH, int NumW, int NumH, GAMMA54 gamma, UInt16[] data)
        {
            double[] factor = new double[]{
                m.Area.AreaLT.HGray,
                m.Area.AreaTC.HGray,
                m.Area.AreaRT.HGray,
                m.Area.AreaL.HGray,
                m.Area.AreaC.HGray,
                m.Area.AreaR.HGray,
                m.Area.AreaBL.HGray,
                m.Area.AreaBC.HGray,
                m.Area.AreaBR.HGray
            };

            for (int i = 0; i < factor.Length; ++i)
            {
                factor[i] = factor[i] / 100.0;
                
            }

            int startPos = 0, wClMax = moduleW * NumW;
            List<Int32>[] lst = new List<int>[9];
            for (int i = 0; i < 9; ++i) lst[i] = new List<int>();

            for (int i = 0; i < moduleH; ++i)
            {
                startPos = (rowID * moduleH + i) * (wClMax) + colID * moduleW;

                for (int j = 0; j < moduleW; ++j)
                {
                    if (i == 0)
                    {
                        if (j == 0)
                        {
                            lst[0].Add(startPos);
                        }
                        else if (j == moduleW - 1)
                        {
                            lst[2].Add(startPos + j);
                        }
                        else
                        {
                            lst[1].Add(startPos + j);
                        }
                    }
                    else if (i == moduleH - 1)
                    {
                        if (j == 0)
                        {
                            lst[6].Add(startPos);
                        }
                        else if (j == moduleW - 1)
                        {
                            lst[8].Add(startPos + j);
                        }
                        else
                        {
                            lst[7].Add(startPos + j);
                        }
                    }
                    else
                    {
                        if (j == 0)
                        {
                            lst[3].Add(startPos);
                        }
                        else if (j == moduleW - 1)
                        {
                            lst[5].Add(startPos + j);
                        }
                        else
                        {
                            lst[4].Add(startPos + j);
                        }
                    }
                }
            }

            for (int i = 0; i < 9; ++i)
                MultiPlayFactor2(startGray, data, lst[i], gamma, factor[i]);

            for (int i = 0; i < 9; ++i) lst[i].Clear();
        }
        /// <summary>
        /// Static form of GAMMA54.GetGAMMA that allocates and returns a new 256-entry table.
        /// </summary>
        public static UInt16[] GetGAMMA(double val)
        {
            UInt16[] arr = new ushort[256];

            int inputBitDepth = 8;
            int outputBitDepth = 16;

            int inBit = inputBitDepth;
            int outBit = outputBitDepth;

            long inMax = (1 << inBit) - 1;
            long outMax = (1 << outBit) - 1;

            double inMaxGamma = outMax / Math.Pow((double)inMax, val);

            for (long x = 0; x <= inMax; ++x)
            {
                arr[x] = (UInt16)(inMaxGamma * Math.Pow((double)x, val) + 0.5);
            }

            return arr;
        }

        /// <summary>
        /// Reads a cabinet correction file and rescales each module's regions, then the cabinet's.
        /// It writes the result to fileOut. Returns false, deleting a partial output, on any
        /// mismatch.
        /// </summary>
        public static bool ChangCalibrationFile(int moduleW, int moduleH, int numW, int numH, Cabinate cab, GAMMA54 gamma, string fileIn, string fileOut)
        {
            if (null == cab) return false;
            if (false == File.Exists(fileIn)) return false;
            if (null == fileOut || "" == fileOut) return false;
            if (moduleW <= 0 || moduleH <= 0 || numW <= 0 || numH <= 0) return false;

            int wCol, hRow;
            wCol = hRow = 0;

            // Cabinet size in pixels: numW modules across and numH down.
            wCol = moduleW * numW;
            hRow = moduleH * numH;

            FileStream fsIn = null;

            try
            {
                fsIn = new FileStream(fileIn, FileMode.Open, FileAccess.Read);
            }
            catch
            {
                return false;
            }

            // Each pixel takes 18 bytes, nine big-endian UInt16 values, so the input must be
            // exactly this long: moduleW 64, moduleH 32 and a 2 × 2 grid give 128 × 64 × 18 =
            // 147456 bytes.
            int dwLen = wCol * hRow * 18;
            if (dwLen != fsIn.Length)
            {
                fsIn.Close();
                return false;
            }

            FileStream fsOut = null;

            try
            {
                // FileMode.Create runs before the input is read and truncates any existing output,
                // which is why later failures delete it.
                fsOut = new FileStream(fileOut, FileMode.Create, FileAccess.Write); 
            }
            catch
            {
                fsIn.Close();
                return false;
            }

            byte[] arrIn = new byte[dwLen];
            if (null == arrIn)
            {
                fsIn.Close(); fsOut.Close();
                return false;
            }

            if (dwLen != fsIn.Read(arrIn, 0, dwLen))
            {
                fsIn.Close();
                fsOut.Close();
                File.Delete(fileOut);
                return false;
            }

            fsIn.Close();

            int sizeLine = wCol * hRow;
            // Decoded values, nine per pixel in file order, changed in place by every
            // ChangeModuleValue2 call below.
            UInt16[] colorBuf = new UInt16[sizeLine * 9];
            byte[] seg = new byte[18];

            int dwPos = 0;
            UInt16 num = 0;

            for (int i = 0; i < sizeLine; ++i)
            {
                for (int j = 0; j < 18; ++j)
                {
                    dwPos = i * 18 + j;
                    seg[j] = arrIn[dwPos];
                }

                for (int k = 0; k < 9; ++k)
                {
                    // High byte first: bytes 0x12, 0x34 give 0x1234.
                    num = (UInt16)((seg[2 * k] << 8) | (seg[2 * k + 1]));
                    colorBuf[i * 9 + k] = num;
                }
            }

            // Module (i, j) is row i, column j of the cabinet; a missing module stops here and
            // removes the output.
            for (int i = 0; i < numH; ++i)
            {
                for (int j = 0; j < numW; ++j)
                {
                    Module m = cab.GetModule(i, j);
                    if (null == m)
                    {
                        fsOut.Close();
                        File.Delete(fileOut);
                        return false;
                    }

                    ChangeModuleValue2(cab.StartGray, m, i, j, moduleW, moduleH, numW, numH, gamma, colorBuf);
                }
            }
            // The cabinet's own edges (edited in cabinet mode) take the whole cabinet as one module.
            ChangeModuleValue2(cab.StartGray, new Module(0, 0, 100, 100) { Area = cab.Area }, 0, 0, wCol, hRow, 1, 1, gamma, colorBuf);

            // Re-encodes one raster row at a time into arrLine, high byte first, and writes it, so
            // the output keeps the input's layout and length.
            byte[] arrLine = new byte[wCol * 18];
            byte[] arrSeg = new byte[18];
            dwPos = 0;

            for (int i = 0; i < hRow; ++i)
            {
                for (int j = 0; j < wCol; ++j)
                {
                    for (int k = 0; k < 9; ++k)
                    {
                        dwPos = 9*(i * wCol + j) + k;
                        arrSeg[2 * k] = (byte)((colorBuf[dwPos] >> 8) & 0xFF);
                        arrSeg[2 * k + 1] = (byte)(colorBuf[dwPos] & 0xFF);
                    }

                    for (int k = 0; k < 18; k++)
                    {
                        arrLine[j * 18 + k] = arrSeg[k];
                    }
                }

                fsOut.Write(arrLine, 0, arrLine.Length);
            }

            fsOut.Flush();
            fsOut.Close();

            return true;
        }

        public bool SysSelectProtocol(int nType)
        {
            if (null == m_DLL) return false;
            if (-1 == m_hDevice) return false;
            m_DLL.SysSelectProtocol(m_hDevice,nType);
            return true;
        }

        /// <summary>
        /// Reads through the serial-number call at fixed addresses 0x0101 and 0x0A0A in read mode;
        /// data must hold at least 17 bytes. All 17 bytes 0xFF return a fixed string of zeros;
        /// otherwise any non-digit byte other than 0xFF returns a fixed message, else the 17 bytes
        /// decoded with Encoding.Default. A failed call or no device gives an empty string.
        /// </summary>
        public string ReadTimecCode(byte[] data, int len)
        {
            string szRes = "";

            if(null==m_DLL) return szRes;
            if(m_hDevice==-1) return szRes;

            if (0 == m_DLL.tw_Module_SerialNumber(m_hDevice, 0x0101, 0x0A0A, false, data, len))
            {
                int j = 0;
                int k = 0;
                byte[] pSzAllbVal = new byte[17];
                for (int i = 0; i < 17; i++)
                {
                    if (0xFF == data[i])
                        j++;
                    else if (data[i] > '9' || data[i] < '0')
                        k++;
                    pSzAllbVal[i] = data[i];
                }

                szRes = System.Text.Encoding.Default.GetString(pSzAllbVal);

                if (j == 17)
                    return "000000000000000";
                if (k > 0)
                    return "时间码格式错误";
            }
            return szRes;
        }

        /// <summary>
        /// Treats the whole file as big-endian UInt16 values and multiplies each by percent, so 1.1
        /// raises values by 10 percent; results above 0xFFFF clamp and fractions are truncated.
        /// Example: 0x1234 (4660) with 0.5 becomes 2330 (0x091A). fileOut is created or
        /// overwritten, and file errors throw rather than return false.
        /// </summary>
        public bool AllDataChange(double percent, string fileIn, string fileOut)
        {
            FileStream fs = File.OpenRead(fileIn);
            int len = (int)fs.Length;
            byte[] arrInData = new byte[len];
            fs.Read(arrInData, 0, len);
            fs.Close();

            byte[] arrOutData = new byte[len];
            UInt16[] arrData = new UInt16[len / 2];

            int j = 0;

            for (int i = 0; i < len; i += 2)
            {
                double scaled = (arrInData[i] << 8 | arrInData[i + 1]) * percent;

                arrData[j] = (ushort)(scaled > 0xFFFF ? 0xFFFF : scaled);

                j++;
            }

            fs = File.Create(fileOut);

            int dd = 0;

            for (int i = 0; i < len; i += 2)
            {
                arrOutData[i] = (byte)(arrData[dd] >> 8);
                arrOutData[i + 1] = (byte)(arrData[dd] & 0xFF);
                dd++;
            }

            fs.Write(arrOutData, 0, len);
            fs.Flush();
            fs.Close();
            return true;
        }

        /// <summary>
        /// val selects the display mode on the unit at UnitAddr and is forwarded unchanged.
        /// </summary>
        public bool tws_SetDisplayMode(byte val)
        {
            if (null == m_DLL) return false;
            if (-1 == m_hDevice) return false;
            if (val < 0) return false;
            if (0 == m_DLL.SetDisplayMode(m_hDevice, UnitAddr, val)) return true;
            return false;
        }

        public bool tws_SetTestColor(byte val)
        {
            if (null == m_DLL) return false;
            if (-1 == m_hDevice) return false;
            if (0 == m_DLL.SetTestColor(m_hDevice, UnitAddr, val)) return true;
            return false;
        }

        /// <summary>
        /// UnitAddr is sent as the unit address and addrModule picks the module behind it; pagesize
        /// is forwarded as given.
        /// </summary>
        public bool tws_Module_ReadCorrectionData(UInt16 addrModule, int width, int height, int pagesize, bool color, string file, DorreDor.ProgressCallBackByDevice func)
        {
            if (null == m_DLL) return false;
            if (-1 == m_hDevice) return false;
            if (0 == m_DLL.ModuleReadCDtoFile(m_hDevice, UnitAddr, addrModule, width, height, pagesize, file, func)) return true;
            return false;
        }

        /// <summary>
        /// Works on files only, so it needs the loaded library but no open device.
        /// </summary>
        public bool SysCorrectionFileMerge(byte rows, byte col, byte modulePixelWidth, byte modulePixelHeight, byte[] defaultV, string file, string outputFile)
        {
            if (null == m_DLL) return false;
            if (0 == m_DLL.SysCorrectionFileMerge(rows, col, modulePixelWidth,modulePixelHeight,defaultV,file, outputFile)) return true;
            return false;
        }        
    }
}

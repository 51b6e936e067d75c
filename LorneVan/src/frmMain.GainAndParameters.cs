/*
 * Converts calibration data between the plain .sdat layout and a row-headed .dat layout, and lets
 * the user drive a module board through the twsOper calls. Those calls cover reading and writing
 * per-colour OE registers to text files, setting MY9552 registers, reading board parameters with
 * version, temperature and flash gain records, choosing 2D/3D, 3D sync and pockmark compensation.
 * Most device handlers follow one sequence: get the board address from GetMBAddr, check it with
 * CheckMBAddr, call OpenCommunication, disable panel1, issue the twsOper call on m_hDevice,
 * re-enable panel1, call CloseCommunication, then report success or failure. A zero status byte
 * from twsOper is treated as success throughout. The region button instead loads an .sdat file,
 * applies coefficient regions read from a text file and writes a new .sdat file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PluginLib;
using PluginLib.Data;
using PluginLib.Helper;
using System.Xml;
using DorreDor;
using CustomizeExtention;
namespace LorneVan
{
    public partial class frmMain : BaseFormV2
    {
        /// <summary>
        /// Writes an .sdat (18 bytes per pixel, row after row) as a headed .dat: each pixel row gets
        /// a 9-byte header before it and a checksum byte after it.
        /// </summary>
        public static void Sdat2Dat(Stream sfs, Stream tfs, int width, int height)
        {
            // Each pixel takes 18 bytes, and a headed row adds 9 header bytes plus 1 checksum
            // byte; for width 64 that is 1152 data bytes and 1162 bytes per row.
            int nConvertLength = width * 18;
            int nFinalLength = nConvertLength + 10;
            byte[] buf = new byte[nFinalLength];
            for(int y = 0; y < height; y ++)
            {
                buf[0] = 4;
                // The full row length is stored big-endian in bytes 1 and 2; 1162 = 0x048A gives
                // buf[1] = 0x04 and buf[2] = 0x8A.
                buf[1] = (byte)((nFinalLength >> 8) & 0xFF);
                buf[2] = (byte)(nFinalLength & 0xFF);
                buf[3] = 0xFF;
                buf[4] = 0xFF;
                // Bytes 5 and 7 copy buf[3], so bytes 3, 4, 5 and 7 of every header are all 0xFF.
                buf[5] = buf[3];
                // The cast keeps only the low 8 bits of the row index, so row 300 is written as
                // 44.
                buf[6] = (byte)(y);
                buf[7] = buf[3];
                buf[8] = 0x01;
                // The header is rewritten on every pass because the same buffer is reused; pixel
                // data goes in after it at offset 9 and ends one byte before the last slot, which
                // is kept for the checksum.
                sfs.Read(buf, 9, nConvertLength);
                // The checksum covers the header and the data, which are the first nFinalLength -
                // 1 bytes, and is stored in the final byte of the row.
                buf[nFinalLength - 1] = CalibrationProcessLib.CalibrationProcess.CheckSum(buf, 0, nFinalLength - 1);
                tfs.Write(buf, 0, nFinalLength);
            }
        }

        /// <summary>
        /// Writes a headed .dat as an .sdat: the pixel data of each row without its 9-byte header
        /// and its checksum byte (the reverse of Sdat2Dat).
        /// </summary>
        public static void Dat2Sdat(Stream sfs, Stream tfs, int width, int height)
        {
            // The buffer holds one whole headed row of width * 18 + 10 bytes, so each read takes
            // exactly one row from the .dat stream.
            int nRowLength = width * 18;
            byte[] buf = new byte[nRowLength + 10];
            for (int y = 0; y < height; y++)
            {
                sfs.Read(buf, 0, buf.Length);
                // Only the data between the 9-byte header and the trailing checksum is written
                // out; the checksum is not checked.
                tfs.Write(buf, 9, nRowLength);
            }
        }

        //读取每一色的OE值
        private bool ReadOE2File(int color, string szfile)
        {
            // Only colour indexes 0, 1 and 2 are accepted, and an empty file name is refused
            // before the device is touched.
            if(color < 0 || color > 2)
            {
                return false;
            }
            if(szfile == "")
            {
                return false;
            }
            byte[] rOE = new byte[12];
            byte[] gOE = new byte[12];
            byte[] bOE = new byte[12];
            // Register numbers are base + i. Moving up one colour shifts the red and green bases
            // by 12 (22/34/46 and 58/70/82) and the blue base by 8 (94/102/110); for colour 1 that
            // gives red 34..45, green 70..81 and blue 102..109.
            int rOE_addr = 22;
            int gOE_addr = 58;
            int bOE_addr = 94;
            if(color == 0)
            {
                rOE_addr = 22;
                gOE_addr = 58;
                bOE_addr = 94;
            }
            else if(color == 1)
            {
                rOE_addr = 34;
                gOE_addr = 70;
                bOE_addr = 102;
            }
            else if(color == 2)
            {
                rOE_addr = 46;
                gOE_addr = 82;
                bOE_addr = 110;
            }
            else
            {
                return false;
            }
            string szLog = "";
            switch(color)
            {
                case 0: szLog = Trans("正在读取") + " " + Trans("红色") + " " + Trans("寄存器OE值") + "..."; break;
                case 1: szLog = Trans("正在读取") + " " + Trans("绿色") + " " + Trans("寄存器OE值") + "..."; break;
                case 2: szLog = Trans("正在读取") + " " + Trans("蓝色") + " " + Trans("寄存器OE值") + "..."; break;
            }
            WriteOutputWithTime(szLog);
            WriteStatusMessage(szLog);
            for(int i = 0; i < 12; i ++)
            {
                rOE[i] = (byte)(rOE_addr + i);
                gOE[i] = (byte)(gOE_addr + i);
            }
            // Only eight blue register numbers are filled and the blue reads ask for 8 values, so
            // value_b[8] to value_b[11] keep their zero.
            for(int i = 0; i < 8; i ++)
            {
                bOE[i] = (byte)(bOE_addr + i);
            }
            ushort addr = GetMBAddr();
            // The same register constant is used by WriteOERegisters for the matching writes.
            const ushort reg = 0x0A0A;

            ushort[] value_r = new ushort[12];
            ushort[] value_g = new ushort[12];
            ushort[] value_b = new ushort[12];
            for(int i = 0; i < 12; i ++)
            {
                value_r[i] = value_g[i] = value_b[i] = 0x00;
            }
            // The 60 Hz/50 Hz/3D selection picks the read call. The first nonzero status returns
            // false before the file is opened, so the target file stays as it was and values
            // already read are dropped.
            switch(cbOEConfig5060Hz.SelectedIndex)
            {
                case 0:
                    if(twsOper.tws_Module_ReadOE(m_hDevice, addr, reg, rOE, value_r, 12, true) != 0)
                    {
                        return false;
                    }
                    if(twsOper.tws_Module_ReadOE(m_hDevice, addr, reg, gOE, value_g, 12, true) != 0)
                    {
                        return false;
                    }
                    if(twsOper.tws_Module_ReadOE(m_hDevice, addr, reg, bOE, value_b, 8, true) != 0)
                    {
                        return false;
                    }
                    break;
                case 1:
                    if(twsOper.tws_Module_ReadOE50Hz(m_hDevice, addr, reg, rOE, value_r, 12, true) != 0)
                    {
                        return false;
                    }
                    if(twsOper.tws_Module_ReadOE50Hz(m_hDevice, addr, reg, gOE, value_g, 12, true) != 0)
                    {
                        return false;
                    }
                    if(twsOper.tws_Module_ReadOE50Hz(m_hDevice, addr, reg, bOE, value_b, 8, true) != 0)
                    {
                        return false;
                    }
                    break;
                case 2:
                    if(twsOper.tws_Module_ReadOE3D(m_hDevice, addr, reg, rOE, value_r, 12, true) != 0)
                    {
                        return false;
                    }
                    if(twsOper.tws_Module_ReadOE3D(m_hDevice, addr, reg, gOE, value_g, 12, true) != 0)
                    {
                        return false;
                    }
                    if(twsOper.tws_Module_ReadOE3D(m_hDevice, addr, reg, bOE, value_b, 8, true) != 0)
                    {
                        return false;
                    }
                    break;
                default:
                    return false;
            }
          
            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(szfile, false);
                string oneLine = "";
                // Rows are written from index 11 down to 0, one line per index, holding the red,
                // green and blue values separated by tabs.
                for(int i = 11; i >= 0; i --)
                {
                    oneLine = string.Format("{0}\t{1}\t{2}", value_r[i], value_g[i], value_b[i]);
                    if(i == 11)
                    {
                        sw.WriteLine(oneLine);
                    }
                    sw.WriteLine(oneLine);
                }
                sw.Close();
            }
            catch
            {
                // Any failure while creating or writing the file returns false; the finally block
                // still closes the writer, and closing a StreamWriter a second time does not
                // throw.
                return false;
            }
            finally
            {
                if(sw != null)
                {
                    sw.Close();
                }
            }
            return true;
        }
        /// <summary>
        /// Reads the board's OE registers into files.
        /// </summary>
        private void btnReadOE_Click(object sender, EventArgs e)
        {
            ReadWriteOE(false);
        }

        /// <summary>
        /// Writes the board's OE registers from files.
        /// </summary>
        private void btnWriteOE_Click(object sender, EventArgs e)
        {
            ReadWriteOE(true);
        }

        /// <summary>
        /// Reads the OE registers of the three colours into R.txt, G.txt and B.txt of a folder the
        /// user picks, or with bWrite writes them from those files.
        /// </summary>
        private void ReadWriteOE(bool bWrite)
        {
            //读取地址
            ushort mbaddr = GetMBAddr();
            // Address 0 opens the unit address dialog, and the address is read again afterwards
            // because the dialog may change it; a value still at 0 is refused because the
            // broadcast address cannot be used here.
            if(mbaddr == 0)
            {
                if(ShowUnitAddressDialog() == DialogResult.Cancel)
                {
                    return;
                }
            }
            mbaddr = GetMBAddr();
            if(mbaddr == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if(!CheckMBAddr(mbaddr))
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // An empty path means the folder dialog was cancelled, and nothing is opened.
            string path = FolderDlg(Trans("请选择目标文件夹") + ":");
            if(path == "")
            {
                return;
            }
            DorreDor.OperationResult result = null;
            if ((result = OpenCommunication()).Status==false)
            {
                WriteStatusMessage(result.Message);
                this.WriteOutputWithTime(result.Message);
                return;
            }
            // The panel stays disabled for all three colours. A failed colour is reported and the
            // loop goes on to the next, so one run can succeed for some colours and fail for
            // others.
            panel1.Enabled = false;
            string[] szdesc = new string[3] {Trans("红色"), Trans("绿色"), Trans("蓝色")};
            // The file index matches the colour number passed to the read or write, so R.txt goes
            // with colour 0, G.txt with 1 and B.txt with 2.
            string[] szfile = new string[3] {path + "\\R.txt", path + "\\G.txt", path + "\\B.txt"};
            for(int i = 0; i < 3; i ++)
            {
                string szMessage = Trans(bWrite ? "正在写入" : "正在读取") + " " + szdesc[i] + " " + Trans("寄存器OE值") + " ";
                if(bWrite ? WriteFile2OE(i, szfile[i]) : ReadOE2File(i, szfile[i]))
                {
                    szMessage += " " + Trans("成功") + "!";
                }
                else
                {
                    szMessage += " " + Trans("失败") + "!";
                }
                WriteStatusMessage(szMessage);
                WriteOutputWithTime(szMessage);
            }
            // Communication is closed only once all three colours have been tried.
            panel1.Enabled = true;
            CloseCommunication();
        }
        /// <summary>
        /// Writes one register group of OE values with the write that matches the 60 Hz/50 Hz/3D
        /// selection, as ReadOE2File reads them.
        /// </summary>
        private byte WriteOERegisters(ushort addr, byte[] regs, ushort[] values, int length)
        {
            // The register constant is the same one ReadOE2File reads with.
            const ushort reg = 0x0A0A;
            // Index 0 selects the plain write and 1 the 50 Hz write; any other index, including -1
            // when nothing is selected, falls through to the 3D write. The status byte is returned
            // unchanged, with 0 meaning success as the reads use it.
            switch(cbOEConfig5060Hz.SelectedIndex)
            {
                case 0:
                    return twsOper.tws_Module_WriteOE(m_hDevice, addr, reg, regs, values, length, true);
                case 1:
                    return twsOper.tws_Module_WriteOE50Hz(m_hDevice, addr, reg, regs, values, length, true);
                default:
                    return twsOper.tws_Module_WriteOE3D(m_hDevice, addr, reg, regs, values, length, true);
            }
        }

        /// <summary>
        /// Sets the MY9552 registers of every module, colour by colour (R, G, B = 0, 1, 2) for the
        /// 60 Hz or 50 Hz mode: high/low current, low-grey compensation, first-scan compensation
        /// and ghost-removal voltage, each the index chosen in its list.
        /// </summary>
        private void btnMY9552RegisterSetting_Click(object sender, EventArgs e)
        {
            // Rows are the four register kinds (high/low current, low-grey level, first-scan
            // compensation, ghost-removal voltage) and columns are the colours, so settings[1, 2]
            // is the blue low-grey list.
            ComboBox[,] settings = {
                { cbMY9552RegisterSetting_R1, cbMY9552RegisterSetting_G1, cbMY9552RegisterSetting_B1 },
                { cbMY9552RegisterSetting_R2, cbMY9552RegisterSetting_G2, cbMY9552RegisterSetting_B2 },
                { cbMY9552RegisterSetting_R3, cbMY9552RegisterSetting_G3, cbMY9552RegisterSetting_B3 },
                { cbMY9552RegisterSetting_R4, cbMY9552RegisterSetting_G4, cbMY9552RegisterSetting_B4 } };
            // The 60 Hz/50 Hz list index is sent as the mode byte of every call below.
            byte mode = (byte)cbMY9552RegisterSetting_5060hz.SelectedIndex;
            SendCommand(gpMY9552RegisterSetting.Text + " " + cbMY9552RegisterSetting_5060hz.Text + " ", addr =>
            {
                byte ret = 0;
                for(byte color = 0; color < 3; color ++)
                {
                    // The statuses are OR-ed together, so the result is nonzero if any call
                    // failed, and which call failed is not kept; 0 | 2 | 0 gives 2.
                    ret |= twsOper.tws_Module_SetLowGrayLevelGain_HighLow(m_hDevice, addr, 0, color, mode, (byte)settings[0, color].SelectedIndex, true);
                    ret |= twsOper.tws_Module_SetLowGrayLevelGain_Level(m_hDevice, addr, 0, color, mode, (byte)settings[1, color].SelectedIndex, true);
                    ret |= twsOper.tws_Module_SetFirstScanDarkGain(m_hDevice, addr, 0, color, mode, (byte)settings[2, color].SelectedIndex, true);
                    ret |= twsOper.tws_Module_SetClearGhostShadowVoltage(m_hDevice, addr, 0, color, mode, (byte)settings[3, color].SelectedIndex, true);
                }
                return ret;
            });
        }

        /// <summary>
        /// Decodes the 512-byte parameter block with the layout in ConfigData/format.txt and
        /// returns one "key:value" line per decoded row, with both sides passed through Trans.
        /// </summary>
        private string AnalyzeMBParams(byte[] data)
        {
            ConvertHelper helper = new ConvertHelper();
            FormatDataHelper formatHelper = new FormatDataHelper(BasePath + "ConfigData/format.txt");
            FormatData fd = formatHelper.ReadFormatData();
            IList<ParamRowData> rowsData = helper.ConverToInfoGridData(data, fd);
            StringBuilder sb = new StringBuilder();
            foreach(ParamRowData rowItem in rowsData)
            {
                sb.AppendLine(Trans(rowItem.Key) + ":" + Trans(rowItem.StrValue));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Bytes 1 and 3 of the 4-byte version reply are printed as the FPGA and MCU versions.
        /// </summary>
        private string AnalyzeMBHardwareVersion(byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Trans("主板FPGA") + ":" + data[1]);
            sb.AppendLine(Trans("主板MCU") + ":" + data[3]);
            return sb.ToString();
        }
        /// <summary>
        /// Reads the board's parameter block and prints it, followed by the hardware version, the
        /// temperature and the colour-temperature gain records from flash. The later reads happen
        /// only when the parameter read returns 0.
        /// </summary>
        private void btnReadParameters_Click(object sender, EventArgs e)
        {
            //读取地址
            ushort mbaddr = GetMBAddr();
            if(mbaddr == 0)
            {
                if(ShowUnitAddressDialog() == DialogResult.Cancel)
                {
                    return;
                }
            }
            mbaddr = GetMBAddr();
            if(mbaddr == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if(!CheckMBAddr(mbaddr))
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            DorreDor.OperationResult result = null;
            if ((result = OpenCommunication()).Status==false)
            {
                WriteStatusMessage(result.Message);
                this.WriteOutputWithTime(result.Message);
                return;
            }
            panel1.Enabled = false;
            byte[] buf512 = new byte[512];
            // A nonzero status here skips the version, temperature and flash reads as well.
            byte status = twsOper.tws_ReadParams(m_hDevice, mbaddr, buf512, buf512.Length);
            if(status == 0)
            {
                StringBuilder szmbpara = new StringBuilder(AnalyzeMBParams(buf512));
                if(szmbpara != null)
                {
                    WriteStatusMessage(Trans("参数读取") + " " + Trans("成功") + "!");
                    WriteOutputWithTime(szmbpara.ToString());
                }
                else
                {
                    string szMessage = Trans("参数解析") + " " + Trans("失败") + "!";
                    WriteStatusMessage(szMessage);
                    WriteOutputWithTime(szMessage);
                }
                byte[] buf4 = new byte[4];
                // The version, temperature and flash reads are each optional; when one fails it is
                // skipped without a message.
                status = twsOper.tws_GetVersion(m_hDevice, mbaddr, buf4);
                if(status == 0)
                {
                    WriteOutputWithoutTime(AnalyzeMBHardwareVersion(buf4));
                }
                ushort[] tempData = new ushort[1];
                byte tempStatus = twsOper.tws_ReadTempAndPower(m_hDevice, mbaddr, 0, tempData);
                if(tempStatus == 0)
                    WriteOutputWithoutTime(Trans("温度:") + tempData[0] + "℃");

                byte[] buf512_1 = new byte[512];
                // Reads 512 bytes of flash at 0x1E0000 for the address GetMBAddr returns at this
                // point, then compares them with the parameter block read above.
                byte flashReadResult = twsOper.tws_ReadFLASH(m_hDevice, GetMBAddr(), (uint)0x1E0000, buf512_1, (ushort)buf512_1.Length);
                if (flashReadResult == 0)
                {
                    
                    WriteOutputWithoutTime(AnalyzeFlashGainData(buf512, buf512_1));
                }
            }
            else
            {
                string szMessage = Trans("箱体") + " " + Trans("参数读取") + " " + Trans("失败") + "!";
                WriteStatusMessage(szMessage);
                WriteOutputWithTime(szMessage);
            }
            panel1.Enabled = true;
            CloseCommunication();
        }
        /// <summary>
        /// Builds the colour-temperature list from the config/items/item nodes of
        /// ConfigData/CTConfig.xml, taking each node's Key attribute as the text and its Value
        /// attribute as the value. A node without one of these attributes throws when its Value is
        /// read.
        /// </summary>
        private IList<ComboxList> GetCTList()
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(BasePath + "ConfigData/CTConfig.xml");
            IList<ComboxList> l = new List<ComboxList>();
            XmlNodeList nodes = xmlDocument.SelectNodes("config/items/item");
            foreach(XmlNode node in nodes)
            {
                l.Add(new ComboxList() { Text = node.Attributes["Key"].Value, Value = node.Attributes["Value"].Value });
            }
            xmlDocument = null;
            return l;
        }
        private string AnalyzeFlashGainData(byte[] mbPara, byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            ConvertHelper helper = new ConvertHelper();
            // The layout file here is loaded from this.Path + "/format.txt", while AnalyzeMBParams
            // uses BasePath + "ConfigData/format.txt".
            FormatDataHelper formatHelper = new FormatDataHelper(this.Path + "/format.txt");
            FormatData fd = formatHelper.ReadFormatData();
            IList<ParamRowData> rowsData = helper.ConverToInfoGridData(mbPara, fd);
            // The first six decoded rows are taken as the red, green and blue currents for 60 Hz
            // and then for 50 Hz; ushort.Parse throws if any of them is not a number.
            ushort cur_r_60 = ushort.Parse(rowsData[0].StrValue);
            ushort cur_g_60 = ushort.Parse(rowsData[1].StrValue);
            ushort cur_b_60 = ushort.Parse(rowsData[2].StrValue);
            ushort cur_r_50 = ushort.Parse(rowsData[3].StrValue);
            ushort cur_g_50 = ushort.Parse(rowsData[4].StrValue);
            ushort cur_b_50 = ushort.Parse(rowsData[5].StrValue);

            IList<ComboxList> ctlist = GetCTList();
            foreach (ComboxList item in ctlist)
            {
                // Each colour temperature owns a 12-byte record at Value × 12 in the flash block,
                // so Value 3 covers bytes 36..47. Values above 41 run past the 512 bytes and make
                // Array.Copy throw.
                int idx = ((string)(item.Value.ToString())).ToInt32() * 12;
                // Only the first record whose currents match the board's is reported as the
                // current colour temperature.
                if (IsEqualGains(cur_r_60, cur_g_60, cur_b_60, cur_r_50, cur_g_50, cur_b_50, data, idx, 12))
                {
                    sb.AppendLine(Trans("当前色温") + " = " + item.Text);
                    break;
                }
            }
            // Every record is then listed, whether it matched or not.
            foreach (ComboxList item in ctlist)
            {
                int idx = ((string)(item.Value.ToString())).ToInt32() * 12;
                sb.AppendLine(GetGainData(item.Text, data, idx, 12));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Formats one record as "title RGB current = r-g-b".
        /// </summary>
        private string GetGainData(string title, byte[] data, int start, int length)
        {
            byte[] d = new byte[length];
            Array.Copy(data, start, d, 0, length);
            // Bytes 1, 3 and 5 of a record hold the 60 Hz red, green and blue currents; 0xFF is
            // shown as undefined.
            string current_r = d[1] == 0xff ? Trans("未定义") : d[1].ToString();
            string current_g = d[3] == 0xff ? Trans("未定义") : d[3].ToString();
            string current_b = d[5] == 0xff ? Trans("未定义") : d[5].ToString();
            return String.Format("{0} RGB " + Trans("电流") + " = {1}-{2}-{3}", title, current_r, current_g, current_b);
        }

        private bool IsEqualGains(ushort current_r_60, ushort current_g_60, ushort current_b_60, ushort current_r_50, ushort current_g_50, ushort current_b_50, byte[] flashData, int start, int length)
        {
            byte[] d = new byte[length];
            Array.Copy(flashData, start, d, 0, length);
            // Bytes 7, 9 and 11 are the 50 Hz currents, but only the three 60 Hz values take part
            // in the result.
            ushort c_r_60 = d[1];
            ushort c_g_60 = d[3];
            ushort c_b_60 = d[5];
            ushort c_r_50 = d[7];
            ushort c_g_50 = d[9];
            ushort c_b_50 = d[11];
            return current_r_60 == c_r_60 && current_g_60 == c_g_60 && current_b_60 == c_b_60;
        }

        /// <summary>
        /// Reads comma-separated lines of 13 fields: nine float coefficients, then two row values
        /// and two column values. For example, "1,0,0,0,1,0,0,0,1,0,31,0,63" adds those nine
        /// coefficients, rows {0,31} and columns {0,63}.
        /// </summary>
        private bool ReadRegionFile(string path,List<float[]> coeffList,List<int[]> rowsList,List<int[]> colsList)
        {
            try
            {
                using (System.IO.TextReader tr = new System.IO.StreamReader(path))
                {
                    string line = null;
                    while ((line = tr.ReadLine())!=null)
                    {
                        // Empty lines, and lines that do not split into exactly 13 fields, are
                        // skipped without a message.
                        if (line == "")
                        {
                            continue;
                        }
                        string[] lineValues = line.Split(new char[] {','});
                        if (lineValues.Length != 13) 
                            continue;
                     
                        float[] coeff = new float[9];
                        for (int i = 0; i < 9; i++)
                        {
                            coeff[i] = float.Parse(lineValues[i]);
                        }
                        // The three lists grow together, so index i in each belongs to the same
                        // line.
                        coeffList.Add(coeff);

                        int[] rows = new int[2];
                        int[] cols = new int[2];
                        for (int i = 0; i < 2; i++)
                        {
                            rows[i] = int.Parse(lineValues[i + 9]);
                            cols[i] = int.Parse(lineValues[i + 11]);
                        }
                        rowsList.Add(rows);
                        colsList.Add(cols);
                    }
                }
            }
            catch{
                // A missing file or a field that does not parse ends the read and returns false.
                // Entries added before the bad line stay in the lists.
                string szMessage = "";
                szMessage = Trans("文件打开失败!");
                MessageBox.Show(szMessage);
                WriteOutputWithTime(szMessage);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Loads an .sdat file, applies every region of a chosen coefficient file to it, and saves
        /// the result beside the source as name_(region).sdat; for example, panel.sdat with
        /// warm.txt gives panel_(warm).sdat.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = Trans("主板校正数据文件")+"|*.sdat";
            DialogResult res = dlg.ShowDialog(this);
            if (res == DialogResult.Cancel)
                return ;

            string sdatFileName = dlg.FileName;
            UnitTypeV2 modelSetting = BaseFormV2.GetSelectedPanelType();
            // Pixel size is modules across times pixels per module; for example 2 × 32 gives 64,
            // and the buffer holds 18 bytes for each pixel.
            int nWidth = modelSetting.ModuleWidth * modelSetting.ModulePixelWidth;
            int nHeight = modelSetting.ModuleHeight * modelSetting.ModulePixelHeight;
            CalibrationProcessLib.CalibrationProcess cp = new CalibrationProcessLib.CalibrationProcess();
            byte[] srcData = new byte[nWidth * nHeight * 18];
            cp.data_GetCalibrationData(sdatFileName, nWidth, nHeight, srcData, 0);

            OpenFileDialog dlg1 = new OpenFileDialog();
            dlg1.Filter = Trans("系数文件")+"|*.txt";
            DialogResult res1 = dlg1.ShowDialog(this);
            if (res1 == DialogResult.Cancel)
                return;
            string regionFileName = dlg1.FileName;
            System.IO.FileInfo fi = new System.IO.FileInfo(regionFileName);
            // Replace removes every ".txt" in the name, not only the extension.
            string regionName = fi.Name.Replace(".txt","");
            
            List<float[]> coeffList = new List<float[]>();
            List<int[]> rowsList = new List<int[]>();
            List<int[]> colsList = new List<int[]>();
            if (ReadRegionFile(dlg1.FileName, coeffList, rowsList, colsList))
            {
                int count = coeffList.Count;
                // A coefficient file with no valid lines is treated as a failure, and no output is
                // written.
                if (count == 0)
                {
                    MessageBox.Show("失败");
                    return;
                }
                for (int i = 0; i < count; i++)
                {
                    float[] coeff = coeffList[i];
                    int[] rows = rowsList[i];
                    int[] cols = colsList[i];
                    // Every region works on the same srcData buffer, in the order the lines appear
                    // in the file.
                    cp.data_TakeCoeff_Region(srcData, 0, nWidth, nHeight, coeff, rows, cols);
                }

            }
            else
            {
                MessageBox.Show("失败");
                return;
            }
            string outFileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(sdatFileName), System.IO.Path.GetFileNameWithoutExtension(sdatFileName) + "_("+regionName+").sdat"); 
            // The output path is shown in the calibration-data write box so it can be used next.
            cp.data_WriteCalibrationFile(outFileName, srcData, 0, nWidth, nHeight, 1);
            tbCalibrationData_Write.Text = outFileName;
            MessageBox.Show("处理完毕!");
        }

        /// <summary>
        /// Sends the 2D/3D list index to the board. Unlike ReadWriteOE, address 0 is not
        /// intercepted here, and the address only has to pass CheckMBAddr.
        /// </summary>
        private void btnSelect2D3D_Click(object sender, EventArgs e)
        {
            ushort mbaddr = GetMBAddr();
            if(!CheckMBAddr(mbaddr))
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            DorreDor.OperationResult result = null;
            if ((result = OpenCommunication()).Status==false)
            {
                WriteStatusMessage(result.Message);
                this.WriteOutputWithTime(result.Message);
                return;
            }
            panel1.Enabled = false;
            byte sel3d2d = (byte)(cbSelect2D3D.SelectedIndex);
            byte retval = twsOper.tws_Module_Select2D3D(m_hDevice, mbaddr,0, sel3d2d, true);
            panel1.Enabled = true;
            CloseCommunication();
            string szMessage = Trans("2D/3D选择");
            if(retval == 0)
            {
                szMessage += Trans("成功");
            }
            else
            {
                szMessage += Trans("失败");
            }
            WriteStatusMessage(szMessage);
            WriteOutputWithTime(szMessage);
        }

        private void btn3DSync2_Click(object sender, EventArgs e)
        {
            ushort mbaddr = GetMBAddr();
            if(!CheckMBAddr(mbaddr))
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            DorreDor.OperationResult result = null;
            if ((result = OpenCommunication()).Status==false)
            {
                WriteStatusMessage(result.Message);
                this.WriteOutputWithTime(result.Message);
                return;
            }
            panel1.Enabled = false;
            // The displayed sync text is turned into the byte sent to the board through
            // m_dict3DSync.
            byte sync3d = (byte)(m_dict3DSync[cb3DSync2.Text]);
            byte retval = twsOper.tws_3DSync2(m_hDevice, mbaddr, sync3d);
            panel1.Enabled = true;
            CloseCommunication();
            string szMessage = Trans("3D同步") + " " + cb3DSync2.Text + " ";
            if(retval == 0)
            {
                szMessage += Trans("成功") + "!";
            }
            else
            {
                szMessage += Trans("失败") + "!";
            }
            WriteStatusMessage(szMessage);
            WriteOutputWithTime(szMessage);
        }
       
        //坏点补偿值写入
        private void btn_pockmark1_Click(object sender, EventArgs e)
        {
            ushort mbaddr = GetMBAddr();
            if(!CheckMBAddr(mbaddr))
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            DorreDor.OperationResult result = null;
            if ((result = OpenCommunication()).Status==false)
            {
                WriteStatusMessage(result.Message);
                this.WriteOutputWithTime(result.Message);
                return;
            }
            panel1.Enabled = false;
            // The NumericUpDown decimals are cast to ushort, which drops any fraction.
            ushort r = (ushort)(numPockmarkCP_R.Value);
            ushort g = (ushort)(numPockmarkCP_G.Value);
            ushort b = (ushort)(numPockmarkCP_B.Value);
            byte retval = twsOper.tws_pockmark_compensation(m_hDevice, mbaddr, r, g, b);
            panel1.Enabled = true;
            CloseCommunication();
            string szMessage = label10.Text + " " + string.Format(" R={0} G={1} B={2} ", r, g, b);
            if(retval == 0)
            {
                szMessage += Trans("成功");
            }
            else
            {
                szMessage += Trans("失败");
            }
            WriteStatusMessage(szMessage);
            WriteOutputWithTime(szMessage);
        }
        
        //坏点补偿阈值写入
        private void btn_pockmark2_Click(object sender, EventArgs e)
        {
            ushort mbaddr = GetMBAddr();
            if(!CheckMBAddr(mbaddr))
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            DorreDor.OperationResult result = null;
            if ((result = OpenCommunication()).Status==false)
            {
                WriteStatusMessage(result.Message);
                this.WriteOutputWithTime(result.Message);
                return;
            }
            panel1.Enabled = false;
            // The nine thresholds are sent in the order R1, R2, R3, then G1 to G3, then B1 to B3,
            // and the count 9 matches the array length.
            ushort[] values = new ushort[9] {(ushort)numPockmark_R1.Value, (ushort)numPockmark_R2.Value, (ushort)numPockmark_R3.Value, 
                                            (ushort)numPockmark_G1.Value, (ushort)numPockmark_G2.Value, (ushort)numPockmark_G3.Value,
                                            (ushort)numPockmark_B1.Value, (ushort)numPockmark_B2.Value, (ushort)numPockmark_B3.Value};
            byte retval = twsOper.tws_pockmark_average(m_hDevice, mbaddr, values, 9);
            panel1.Enabled = true;
            CloseCommunication();
            string szMessage = label14.Text + " \n";
            szMessage += string.Format(" R1={0} R2={1} R3={2} \n", values[0], values[1], values[2]);
            szMessage += string.Format(" G1={0} G2={1} G3={2} \n", values[3], values[4], values[5]);
            szMessage += string.Format(" B1={0} B2={1} B3={2} \n", values[6], values[7], values[8]);
            if(retval == 0)
            {
                szMessage += Trans("成功");
            }
            else
            {
                szMessage += Trans("失败");
            }
            // This result goes only to the output log, not to the status bar.
            WriteOutputWithTime(szMessage);
        }
        
        //坏点补偿临界点写入
        private void btn_pockmark3_Click(object sender, EventArgs e)
        {
            ushort mbaddr = GetMBAddr();
            if(!CheckMBAddr(mbaddr))
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            DorreDor.OperationResult result = null;
            if ((result = OpenCommunication()).Status==false)
            {
                WriteStatusMessage(result.Message);
                this.WriteOutputWithTime(result.Message);
                return;
            }
            panel1.Enabled = false;
            // A single critical-point value is sent, cast from the NumericUpDown decimal.
            ushort value = (ushort)(numPockmarkCriticalPoint.Value);
            byte retval = twsOper.tws_pockmark_criticalPoint(m_hDevice, mbaddr, value);
            panel1.Enabled = true;
            CloseCommunication();
            string szMessage = label15.Text + " " + string.Format(" Value={0}", value);
            if(retval == 0)
            {
                szMessage += Trans("成功");
            }
            else
            {
                szMessage += Trans("失败");
            }
            WriteStatusMessage(szMessage);
            WriteOutputWithTime(szMessage);
            return;
        }
    }
}

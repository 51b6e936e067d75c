/*
 * Runs one-off commands against the cabinet whose address GetMBAddr returns, and edits calibration
 * files. The commands read or write the per-colour OE registers to R/G/B text files, dump the
 * flash parameters, version and temperature, select 2D/3D and 3D sync, and send pockmark settings.
 * Each device handler follows the same order: check the address, call OpenCommunication, disable
 * panel1, call twsOper with m_hDevice, re-enable the panel, then CloseCommunication. The result
 * goes to WriteStatusMessage and WriteOutputWithTime. The region correction path is separate: it
 * loads an .sdat file, applies each coefficient region from a text file, and saves a new .sdat
 * beside the original.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;

using PluginLib;
using PluginLib.Data;
using PluginLib.Helper;
using System.Collections;
using System.Runtime.InteropServices;
using CalibrationProcessLib;
using DorreDor;

namespace NormeVel
{
    public partial class frmMain : BaseFormV2
    {
        #region Read/Write Flash gain 读/写Flash电流校正系数

        /// <summary>
        /// Reads one colour's OE registers and saves them to szfile, returning false on a bad
        /// colour, an empty path, any failed read or a file error. Each colour has three register
        /// blocks. Red uses H 22–33, L 58–69 and V 94–101; green uses 34–45, 70–81 and 102–109;
        /// blue uses 46–57, 82–93 and 110–117. So the colours sit side by side in each block. The
        /// file is overwritten and holds one tab-separated "H L V" row per register, from index 11
        /// down to 0.
        /// </summary>
        private bool ReadOE2File(int color, string szfile)
        {
            if (color < 0 || color > 2) return false;
            if (szfile == "") return false;

            byte[] addrH = new byte[12];
            byte[] addrL = new byte[12];
            byte[] addrV = new byte[12];
            int baseH = 22;
            int baseL = 58;
            int baseV = 94;
            if (color == 0)//R
            {
                baseH = 22;
                baseL = 58;
                baseV = 94;
            }
            else if (color == 1)
            {
                baseH = 34;
                baseL = 70;
                baseV = 102;
            }
            else if (color == 2)
            {
                baseH = 46;
                baseL = 82;
                baseV = 110;
            }
            else return false;
            string sTip = "";
            if (color == 0)
            {
                sTip = Trans("正在读取") + " " + Trans("红色") + " " + Trans("寄存器OE值") + "...";
            }
            else if (color == 1)
            {
                sTip = Trans("正在读取") + " " + Trans("绿色") + " " + Trans("寄存器OE值") + "...";
            }
            else if (color == 2)
            {
                sTip = Trans("正在读取") + " " + Trans("蓝色") + " " + Trans("寄存器OE值") + "...";
            }
            WriteOutputWithTime(sTip);
            WriteStatusMessage(sTip);
            // H and L cover 12 consecutive registers, but only the first 8 entries of addrV are
            // filled. The last four stay 0 and are not requested, because the V read below asks
            // for 8 values.
            for (int i = 0; i < 12; i++)
            {
                addrH[i] = (byte)(baseH + i);
                addrL[i] = (byte)(baseL + i);
            }
            for (int i = 0; i < 8; i++)
            {
                addrV[i] = (byte)(baseV + i);
            }

            UInt16 mAddr = GetMBAddr();
            // The same 0x0a0a id is passed by WriteOERegisters, so reads and writes address the
            // same register set.
            UInt16 id = 0x0a0a;

            UInt16[] pH = new UInt16[12];
            UInt16[] pL = new UInt16[12];
            UInt16[] pV = new UInt16[12];

            for (int i = 0; i < 12; i++)
            {
                pH[i] = pL[i] = pV[i] = 0;
            }

            int nRet = 0;
            // The 50/60 Hz combo index picks which OE configuration is read. It is cast to a byte
            // and passed unchanged to each of the three reads.
            int idx = cbOEConfig5060Hz.SelectedIndex;

            // Each block is read separately, and the method stops at the first nonzero status, so
            // no file is created if any read fails.
            nRet = twsOper.tws_Module_9553ReadOE(m_hDevice, mAddr, id, (byte)idx, addrH, pH, 12);
            if (nRet != 0)//没读到值
            {
                return false;
            }

            nRet = twsOper.tws_Module_9553ReadOE(m_hDevice, mAddr, id, (byte)idx, addrL, pL, 12);
            if (nRet != 0)//没读到值
            {
                return false;
            }

            nRet = twsOper.tws_Module_9553ReadOE(m_hDevice, mAddr, id, (byte)idx, addrV, pV, 8);
            if (nRet != 0)//没读到值
            {
                return false;
            }

            //存盘
            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(szfile, false);
                string str = "";
                // Rows run from register 11 down to 0. The row for index 11 is written twice, so a
                // complete file has 13 lines, with the first two the same.
                for (int i = 11; i >= 0; i--)
                {
                    str = string.Format("{0}\t{1}\t{2}", pH[i], pL[i], pV[i]);
                    if (i == 11)
                    {
                        sw.WriteLine(str);
                    }
                    sw.WriteLine(str);
                }
                // Any exception from opening or writing the file is swallowed and reported as
                // false. The finally block closes the writer whether or not the write succeeded.
                sw.Close();
            }
            catch
            {
                return false;
            }
            finally
            {
                if (sw != null) sw.Close();
            }
            return true;
        }
        private void btnReadOE_Click(object sender, EventArgs e)
        {
            ReadWriteOE(false);
        }

        private void btnWriteOE_Click(object sender, EventArgs e)
        {
            ReadWriteOE(true);
        }

        /// <summary>
        /// With bWrite, writes the OE values of the three colours from R.txt, G.txt and B.txt of
        /// the folder, as a read saves them.
        /// </summary>
        private void ReadWriteOE(bool bWrite)
        {
            UInt16 mAddr = GetMBAddr();
            if (mAddr == 0)
            {
                if (ShowUnitAddressDialog() == DialogResult.Cancel)
                {
                    return;
                }
            }
            mAddr = GetMBAddr();
            if (mAddr == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"),
                 Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (CheckMBAddr(mAddr) == false)
            {
                MessageBox.Show(Trans("箱体地址错误"),
                    Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // An empty string from the folder dialog ends the command before the link is opened,
            // so nothing has to be closed.
            string folder = FolderDlg(Trans("请选择目标文件夹") + ":");
            if (folder == "")
            {
                return;
            }
            OperationResult cmdReturn = null;
            if ((cmdReturn = OpenCommunication()).Status == false)
            {
                WriteStatusMessage(cmdReturn.Message);
                WriteOutputWithTime(cmdReturn.Message);
                return;
            }
            //disable all controls on panel1
            panel1.Enabled = false;
            string[] colorArray = new string[]{
                Trans("红色"),
                Trans("绿色"),
                Trans("蓝色")
            };
            string[] fileNameArray = new string[]{
                folder + "\\R.txt",
                folder + "\\G.txt",
                folder + "\\B.txt"
            };
            // All three colours are tried even if one fails. Each colour gets its own success or
            // failure line, so a partial result shows which file or register set went wrong.
            for (int i = 0; i < 3; i++)
            {
                string sTip = Trans(bWrite ? "正在写入" : "正在读取") + " " + colorArray[i] + " " + Trans("寄存器OE值") + " ";
                if ((bWrite ? WriteFile2OE(i, fileNameArray[i]) : ReadOE2File(i, fileNameArray[i])) == true)
                {
                    sTip += " " + Trans("成功") + "!";
                }
                else
                {
                    sTip += " " + Trans("失败") + "!";
                }
                WriteStatusMessage(sTip);
                WriteOutputWithTime(sTip);
            }

            panel1.Enabled = true;
            CloseCommunication();
        }


        /// <summary>
        /// Writes one register group of OE values for the chosen refresh mode, as ReadOE2File
        /// reads them.
        /// </summary>
        private byte WriteOERegisters(ushort addr, byte[] regs, ushort[] values, int length)
        {
            return twsOper.tws_Module_9553WriteOE(m_hDevice, addr, 0x0a0a, (byte)cbOEConfig5060Hz.SelectedIndex, regs, values, length);
        }

        #endregion

        #region Read/Write Flash Parameters 读/写FLASH参数

        /// <summary>
        /// 解析箱体参数
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string AnalyzeMBParams(byte[] data)
        {
            ConvertHelper catg = new ConvertHelper();
            FormatDataHelper fmtdataReader = new FormatDataHelper(BasePath + "ConfigData/format.txt");
            FormatData fmtdata = fmtdataReader.ReadFormatData();
            IList<ParamRowData> dataGridInfo = catg.ConverToInfoGridData(data, fmtdata);
            StringBuilder sb = new StringBuilder();
            foreach (ParamRowData row in dataGridInfo)
            {
                sb.AppendLine(Trans(row.Key) + ":" + Trans(row.StrValue));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 解析箱体硬件版本
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string AnalyzeMBHardwareVersion(byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Trans("主板FPGA") + ":" + data[1]);
            sb.AppendLine(Trans("主板MCU") + ":" + data[3]);
            return sb.ToString();
        }

        /// <summary>
        /// 读取箱体参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadParameters_Click(object sender, EventArgs e)
        {
            UInt16 mAddr = GetMBAddr();
            if (mAddr == 0)
            {
                if (ShowUnitAddressDialog() == DialogResult.Cancel)
                {
                    return;
                }
            }
            mAddr = GetMBAddr();
            if (mAddr == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"),
                 Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (CheckMBAddr(mAddr) == false)
            {
                MessageBox.Show(Trans("箱体地址错误"),
                    Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            OperationResult cmdReturn = null;
            if ((cmdReturn = OpenCommunication()).Status == false)
            {
                WriteStatusMessage(cmdReturn.Message);
                WriteOutputWithTime(cmdReturn.Message);
                return;
            }

            //disable all controls on panel1
            panel1.Enabled = false;

            // 512 bytes is both the buffer size and the length passed to tws_ReadParams. The same
            // buffer is later passed with the flash data so the gain analysis can compare the two.
            byte[] packetData = new byte[512];
            byte retVal = twsOper.tws_ReadParams(m_hDevice, mAddr, packetData, packetData.Length);

            StringBuilder sb;
            string sTipText;
            if (retVal == 0)
            {
                sb = new StringBuilder(AnalyzeMBParams(packetData));
                if (sb != null)
                {
                    WriteStatusMessage(Trans("参数读取") + " " + Trans("成功") + "!");
                    WriteOutputWithTime(sb.ToString());
                }
                else
                {
                    sTipText = Trans("参数解析") + " " + Trans("失败") + "!";
                    WriteStatusMessage(sTipText);
                    WriteOutputWithTime(sTipText);
                }

                byte[] verRecv = new byte[4];
                retVal = twsOper.tws_GetVersion(m_hDevice, mAddr, verRecv);
                if (retVal == 0)
                {
                    WriteOutputWithoutTime(AnalyzeMBHardwareVersion(verRecv));
                }

                ushort[] temp = new ushort[1];
                // The 0 argument selects what tws_ReadTempAndPower reads into temp[0]. The
                // temperature is printed only when the status is 0.
                byte status = twsOper.tws_ReadTempAndPower(m_hDevice, mAddr, 0, temp);
                if(status == 0) WriteOutputWithoutTime(Trans("温度:") + temp[0] + "℃");
                //读取Flash系数
                byte[] flashData = new byte[512 * 3];   //全预存的数据，用于判断
                // There are three flash blocks, each 512 bytes, starting 0x400 apart. They are
                // packed end to end into flashData at offsets 0, 512 and 1024.
                uint[] addrList = new uint[]{0x1E0000, 0x1E0400, 0x1E0800};
                bool isRead = true;
                for (int i = 0; i < 3; i++)
                {
                    byte[] _data = new byte[512];
                    retVal = twsOper.tws_ReadFLASH(m_hDevice, mAddr, addrList[i], _data, 512);
                    // The copy happens before the status check, so a failed block still lands in
                    // flashData. That is harmless only because isRead then stops the analysis.
                    Array.Copy(_data, 0, flashData, i * 512, 512);
                    if (retVal != 0)
                    {
                        isRead = false;
                        break;
                    }
                }
                if (isRead)
                {
                    WriteOutputWithoutTime(AnalyzeFlashGainData(packetData, flashData));
                }
            }
            else
            {
                sTipText = Trans("箱体") + " " + Trans("参数读取") + " " + Trans("失败") + "!";
                WriteStatusMessage(sTipText);
                WriteOutputWithTime(sTipText);
            }

            //enable all controls on panel1
            panel1.Enabled = true;

            CloseCommunication();
        }

        /// <summary>
        /// Builds the colour temperature list from config/items/item in ConfigData/CTConfig.xml. It
        /// maps the Key attribute to Text and Value to Value, in document order. Every item must
        /// carry both attributes, because the indexer result is dereferenced directly.
        /// </summary>
        private IList<ComboxList> GetCTList()
        {
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(BasePath + "ConfigData/CTConfig.xml");
            IList<ComboxList> colorTempList = new List<ComboxList>();
            XmlNodeList list = xdoc.SelectNodes("config/items/item");
            foreach (XmlNode node in list)
            {
                colorTempList.Add(new ComboxList()
                {
                    Text = node.Attributes["Key"].Value,
                    Value = node.Attributes["Value"].Value,
                });
            }
            xdoc = null;
            return colorTempList;
        }

        //获得校正电流系数信息
        private string GetGainData(string title, byte[] data, int start, int length)
        {
            byte[] showData = new byte[length];
            Array.Copy(data, start, showData, 0, length);
            string r_data = showData[1] == 0xFF ? Trans("未定义") : showData[1].ToString();
            string g_data = showData[3] == 0xFF ? Trans("未定义") : showData[3].ToString();
            string b_data = showData[5] == 0xFF ? Trans("未定义") : showData[5].ToString();
            return string.Format("{0} RGB " + Trans("电流") + " = {1}-{2}-{3}", title, r_data, g_data, b_data);
        }

        //判断电流系数是否相当
        private bool IsEqualGains(ushort current_r_60, ushort current_g_60, ushort current_b_60,
                                    ushort current_r_50, ushort current_g_50, ushort current_b_50,
                                        byte[] flashData, int start, int length)
        {
            byte[] showData = new byte[length];
            Array.Copy(flashData, start, showData, 0, length);
            ushort r_60 = showData[1];
            ushort g_60 = showData[3];
            ushort b_60 = showData[5];
            ushort r_50 = showData[7];
            ushort g_50 = showData[9];
            ushort b_50 = showData[11];
            return ((current_r_60 == r_60) && (current_g_60 == g_60) && (current_b_60 == b_60));
        }


        #endregion
        #region Correction Function 校正功能

        //读取区域文件
        bool ReadRegionFile(string path, List<float[]> coeffList,
            List<int[]> rowsList, List<int[]> colsList)
        {
            try
            {
                using (TextReader reader = new StreamReader(path))
                {
                    string line = null;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Empty lines, and lines without exactly 13 fields, are skipped silently
                        // rather than treated as errors.
                        if (line == "") continue;
                        string[] segs = line.Split(',');
                        if (segs.Length != 13) continue;

                        float[] arrCoeff = new float[9];
                        for (int i = 0; i < 9; i++)
                        {
                            arrCoeff[i] = float.Parse(segs[i]);
                        }
                        coeffList.Add(arrCoeff);

                        int[] rows = new int[2];
                        int[] cols = new int[2];
                        for (int i = 0; i < 2; i++)
                        {
                            rows[i] = int.Parse(segs[i + 9]);
                            cols[i] = int.Parse(segs[i + 11]);
                        }
                        rowsList.Add(rows);
                        colsList.Add(cols);
                    }
                }
            }
            catch
            {
                string sMsg = "";
                sMsg = Trans("文件打开失败!");
                MessageBox.Show(sMsg);
                WriteOutputWithTime(sMsg);
                return false;
            }
            return true;
        }

        //区域校正
        private void button1_Click(object sender, EventArgs e)
        {
            // open sdat file
            var ofDlg = new OpenFileDialog();
            ofDlg.Filter = Trans("主板校正数据文件") + "|*.sdat";
            DialogResult dr = ofDlg.ShowDialog(this);
            if (dr == DialogResult.Cancel) return;

            string sdatFilePath = ofDlg.FileName;

            // 模组点数
            var panelType = GetSelectedPanelType();
            // The point size is modules × pixels per module in each direction. For example, 4
            // modules of 16 pixels wide and 2 of 16 high give 64 × 32 points.
            int nPointWidth = panelType.ModuleWidth * panelType.ModulePixelWidth;
            int nPointHeight = panelType.ModuleHeight * panelType.ModulePixelHeight;

            // read calibration data
            var calProcess = new CalibrationProcess();
            // The buffer holds 18 bytes per point (6 × 3). For 64 × 32 points that is 36,864
            // bytes, and the same size is passed to every later calProcess call.
            byte[] rgbGains = new byte[nPointWidth * nPointHeight * 6 * 3];
            calProcess.data_GetCalibrationData(sdatFilePath, nPointWidth, nPointHeight, rgbGains, 0);

            // select region file
            var ofDlg2 = new OpenFileDialog();
            ofDlg2.Filter = Trans("系数文件") + "|*.txt";
            DialogResult dr2 = ofDlg2.ShowDialog(this);
            // Cancelling here, after the calibration data is loaded, leaves all files untouched.
            if (dr2 == DialogResult.Cancel) return;

            string regionFilePath = ofDlg2.FileName;

            FileInfo fi = new FileInfo(regionFilePath);
            // The region file name with ".txt" removed becomes the colour tag in the output name.
            // For example, G.txt with panel.sdat gives panel_(G).sdat in the same folder.
            string szColor = fi.Name.Replace(".txt", ""); //记录颜色
            //read region file
            List<float[]> coeffList = new List<float[]>();  //区域系数
            List<int[]> rowsList = new List<int[]>();       //存储行号
            List<int[]> colsList = new List<int[]>();       //存储列号

            if (ReadRegionFile(ofDlg2.FileName, coeffList, rowsList, colsList) == true)
            {
                int count = coeffList.Count;
                if (count == 0)
                {
                    MessageBox.Show("失败");
                    return;
                }
                // Regions are applied one after another to the same rgbGains buffer, in the order
                // their lines appear in the file.
                for (int i = 0; i < count; i++)
                {
                    // get coeff & matrix info
                    float[] coeff = coeffList[i];
                    int[] rows = rowsList[i];
                    int[] cols = colsList[i];

                    calProcess.data_TakeCoeff_Region(rgbGains, 0, nPointWidth, nPointHeight, coeff, rows, cols);
                }
            }
            else
            {
                MessageBox.Show("失败");
                return;
            }
            // write new calibration data
            string newFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(sdatFilePath), System.IO.Path.GetFileNameWithoutExtension(sdatFilePath) + "_(" + szColor + ").sdat");

            // The new file is written only after every region has been applied. Its path is put
            // into tbCalibrationData_Write, ready for the write step.
            calProcess.data_WriteCalibrationFile(newFilePath, rgbGains, 0, nPointWidth, nPointHeight, 1);
            tbCalibrationData_Write.Text = newFilePath;
            MessageBox.Show("处理完毕!");
        }

        #endregion

        #region 2D/3D

        /// <summary>
        /// Sends the 2D/3D mode taken from the combo index. Unlike the OE and parameter commands,
        /// it only checks the address with CheckMBAddr and does not stop at the broadcast prompt.
        /// The link is closed before the result is reported.
        /// </summary>
        private void btnSelect2D3D_Click(object sender, EventArgs e)
        {
            UInt16 mAddr = GetMBAddr();
            if (CheckMBAddr(mAddr) == false)
            {
                MessageBox.Show(Trans("箱体地址错误"),
                  Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            OperationResult cmdReturn = null;
            if ((cmdReturn = OpenCommunication()).Status == false)
            {
                WriteStatusMessage(cmdReturn.Message);
                WriteOutputWithTime(cmdReturn.Message);
                return;
            }

            panel1.Enabled = false;
            byte wMode = (byte)cbSelect2D3D.SelectedIndex;
            byte retVal = twsOper.tws_Module_Select2D3D(m_hDevice, mAddr,
                                                    0x0000, wMode, true);
            panel1.Enabled = true;
            CloseCommunication();

            string sTipText = Trans("2D/3D选择");
            if (retVal == 0)
            {
                sTipText += Trans("成功");
            }
            else
            {
                sTipText += Trans("失败");
            }
            WriteStatusMessage(sTipText);
            WriteOutputWithTime(sTipText);
        }

        private void btn3DSync2_Click(object sender, EventArgs e)
        {
            UInt16 mAddr = GetMBAddr();
            if (CheckMBAddr(mAddr) == false)
            {
                MessageBox.Show(Trans("箱体地址错误"),
                  Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            OperationResult cmdReturn = null;
            if ((cmdReturn = OpenCommunication()).Status == false)
            {
                WriteStatusMessage(cmdReturn.Message);
                WriteOutputWithTime(cmdReturn.Message);
                return;
            }

            panel1.Enabled = false;
            // The mode byte is looked up from the combo's displayed text, not its index, so the
            // combo text must be a key of m_dict3DSync.
            byte wMode = (byte)m_dict3DSync[cb3DSync2.Text];
            byte retVal = twsOper.tws_3DSync2(m_hDevice, mAddr, wMode);
            panel1.Enabled = true;
            CloseCommunication();

            string sTipText = Trans("3D同步") + " " + cb3DSync2.Text + " ";
            if (retVal == 0)
            {
                sTipText += Trans("成功") + "!";
            }
            else
            {
                sTipText += Trans("失败") + "!";
            }
            WriteStatusMessage(sTipText);
            WriteOutputWithTime(sTipText);
        }
        #endregion
        #region pockmark meisd

        /// <summary>
        /// Sends one compensation value per colour from the three numeric boxes, each cast to
        /// UInt16. The log line repeats the values sent, followed by success or failure.
        /// </summary>
        private void btn_pockmark1_Click(object sender, EventArgs e)
        {
            UInt16 mAddr = GetMBAddr();
            if (CheckMBAddr(mAddr) == false)
            {
                MessageBox.Show(Trans("箱体地址错误"),
                  Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            OperationResult cmdReturn = null;
            if ((cmdReturn = OpenCommunication()).Status == false)
            {
                WriteStatusMessage(cmdReturn.Message);
                WriteOutputWithTime(cmdReturn.Message);
                return;
            }

            panel1.Enabled = false;
            UInt16 data_r = (UInt16)numPockmarkCP_R.Value;
            UInt16 data_g = (UInt16)numPockmarkCP_G.Value;
            UInt16 data_b = (UInt16)numPockmarkCP_B.Value;
            byte retVal = twsOper.tws_pockmark_compensation(m_hDevice, mAddr, data_r,data_g,data_b);
            panel1.Enabled = true;
            CloseCommunication();

            string sTipText = label10.Text + " " + string.Format(" R={0} G={1} B={2} ", data_r, data_g, data_b);
            if (retVal == 0)
            {
                sTipText += Trans("成功");
            }
            else
            {
                sTipText += Trans("失败");
            }
            WriteStatusMessage(sTipText);
            WriteOutputWithTime(sTipText);
        }

        private void btn_pockmark2_Click(object sender, EventArgs e)
        {
            UInt16 mAddr = GetMBAddr();
            if (CheckMBAddr(mAddr) == false)
            {
                MessageBox.Show(Trans("箱体地址错误"),
                  Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            OperationResult cmdReturn = null;
            if ((cmdReturn = OpenCommunication()).Status == false)
            {
                WriteStatusMessage(cmdReturn.Message);
                WriteOutputWithTime(cmdReturn.Message);
                return;
            }

            panel1.Enabled = false;
            // The order is fixed: three red values, then green, then blue. The count of 9 passed
            // with the array must match this layout.
            UInt16[] data = new UInt16[9];

            data[0] = (UInt16)numPockmark_R1.Value;
            data[1] = (UInt16)numPockmark_R2.Value;
            data[2] = (UInt16)numPockmark_R3.Value;
            data[3] = (UInt16)numPockmark_G1.Value;
            data[4] = (UInt16)numPockmark_G2.Value;
            data[5] = (UInt16)numPockmark_G3.Value;
            data[6] = (UInt16)numPockmark_B1.Value;
            data[7] = (UInt16)numPockmark_B2.Value;
            data[8] = (UInt16)numPockmark_B3.Value;
            

            byte retVal = twsOper.tws_pockmark_average(m_hDevice, mAddr, data,9);
            panel1.Enabled = true;
            CloseCommunication();

            // Reports the nine values as three lines, one per colour. This handler writes only to
            // the output log, not to the status bar.
            string sTipText = label14.Text+ " \n";
            sTipText += string.Format(" R1={0} R2={1} R3={2} \n", data[0], data[1], data[2]);
            sTipText += string.Format(" G1={0} G2={1} G3={2} \n", data[3], data[4], data[5]);
            sTipText += string.Format(" B1={0} B2={1} B3={2} \n", data[6], data[7], data[8]);
            if (retVal == 0)
            {
                sTipText += Trans("成功");
            }
            else
            {
                sTipText += Trans("失败");
            }
            WriteOutputWithTime(sTipText);
        }

        private void btn_pockmark3_Click(object sender, EventArgs e)
        {
            UInt16 mAddr = GetMBAddr();
            if (CheckMBAddr(mAddr) == false)
            {
                MessageBox.Show(Trans("箱体地址错误"),
                  Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            OperationResult cmdReturn = null;
            if ((cmdReturn = OpenCommunication()).Status == false)
            {
                WriteStatusMessage(cmdReturn.Message);
                WriteOutputWithTime(cmdReturn.Message);
                return;
            }

            panel1.Enabled = false;
            // Sends one critical point value from the numeric box, cast to UInt16, and logs it
            // with the result.
            UInt16 data = (UInt16)numPockmarkCriticalPoint.Value;
            byte retVal = twsOper.tws_pockmark_criticalPoint(m_hDevice, mAddr, data);
            panel1.Enabled = true;
            CloseCommunication();
            string sTipText = label15.Text + " " + string.Format(" Value={0}", data);
            if (retVal == 0)
            {
                sTipText += Trans("成功");
            }
            else
            {
                sTipText += Trans("失败");
            }
            WriteStatusMessage(sTipText);
            WriteOutputWithTime(sTipText);
        }


        #endregion
    }

}

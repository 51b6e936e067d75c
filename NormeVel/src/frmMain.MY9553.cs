using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CalibrationProcessLib;
using PluginLib;
using DorreDor;

namespace NormeVel
{
    public partial class frmMain : BaseFormV2
    {
        #region MY9553寄存器
        /// <summary>
        /// Fills a list with the whole numbers from nMin to nMax and selects the first.
        /// </summary>
        private void InitialSimpleComboIntTxt(ComboBox cb, int nMin, int nMax)
        {
            cb.Items.Clear();
            for (int i = nMin; i <= nMax; i++)
                cb.Items.Add(i.ToString());
            cb.SelectedIndex = 0;
        }

        /// <summary>
        /// The MY9553 lists of one colour (0 red, 1 green, 2 blue), fields 1 to 11.
        /// </summary>
        private ComboBox[] MY9553Fields(int color)
        {
            ComboBox[] fields = new ComboBox[11];
            for (int i = 0; i < 11; i++)
                fields[i] = (ComboBox)gpMY9553.Controls["cbMY9553B_" + "RGB"[color] + (i + 1)];
            return fields;
        }

        /// <summary>
        /// One colour's MY9553 register value: the fields' values, field 1 in the lowest bits, each
        /// taking the bits its list needs (4, 4, 4, 2, 2, 3, 1, 3, 1, 1 and 6).
        /// </summary>
        private uint MY9553Value(int color)
        {
            uint val = 0;
            int shift = 0;
            foreach (ComboBox cb in MY9553Fields(color))
            {
                val |= (uint)cb.SelectedIndex << shift;
                shift += BitsOf(cb);
            }
            return val;
        }

        /// <summary>
        /// The bits the values of a list need (15 takes 4).
        /// </summary>
        private static int BitsOf(ComboBox cb)
        {
            int bits = 0;
            while ((1 << bits) < cb.Items.Count)
                bits++;
            return bits;
        }

        /// <summary>
        /// Sends the MY9553 register values of the colours (0 red, 1 green, 2 blue) to every module
        /// for the chosen refresh mode.
        /// </summary>
        private void SendMY9553(string szColors, params int[] colors)
        {
            byte mode = (byte)cbMY9553_5060Hz.SelectedIndex;
            SendCommand(gpMY9553.Text + " " + szColors + " " + cbMY9553_5060Hz.Text + " ", addr =>
            {
                byte ret = 0;
                foreach (int color in colors)
                    ret |= twsOper.tws_Module_WriteMY9553(m_hDevice, addr, 0, mode, (byte)color, MY9553Value(color), true);
                return ret;
            });
        }

        private void btnMY9553_Red_Click(object sender, EventArgs e)
        {
            SendMY9553(btnMY9553_Red.Text, 0);
        }

        private void btnMY9553_Green_Click(object sender, EventArgs e)
        {
            SendMY9553(btnMY9553_Green.Text, 1);
        }

        private void btnMY9553_Blue_Click(object sender, EventArgs e)
        {
            SendMY9553(btnMY9553_Blue.Text, 2);
        }

        private void btnMY9553_All_Click(object sender, EventArgs e)
        {
            SendMY9553(btnMY9553_All.Text, 0, 1, 2);
        }

        /// <summary>
        /// Saves the MY9553 table to a text file: a line a colour (red, green, blue), its 11 values
        /// separated by tabs.
        /// </summary>
        private void btnMY9553_Save_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = Trans("MY9553文件") + "|*.txt";
            if (dlg.ShowDialog(this) == DialogResult.Cancel) return;

            string[] lines = new string[3];
            for (int color = 0; color < 3; color++)
                lines[color] = string.Join("\t", MY9553Fields(color).Select(cb => cb.Text).ToArray());
            File.WriteAllLines(dlg.FileName, lines);
            WriteOutputWithTime(gpMY9553.Text + " " + btnMY9553_Save.Text + " " + dlg.FileName);
        }

        /// <summary>
        /// Loads the MY9553 table from a file as btnMY9553_Save_Click writes it; a value off its
        /// list leaves the table as it was.
        /// </summary>
        private void btnMY9553_Load_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = Trans("MY9553文件") + "|*.txt";
            if (dlg.ShowDialog(this) == DialogResult.Cancel) return;

            int[,] values = new int[3, 11];
            try
            {
                string[] lines = File.ReadAllLines(dlg.FileName);
                for (int color = 0; color < 3; color++)
                {
                    string[] items = lines[color].Split('\t');
                    ComboBox[] fields = MY9553Fields(color);
                    for (int i = 0; i < 11; i++)
                    {
                        values[color, i] = fields[i].Items.IndexOf(items[i].Trim());
                        if (values[color, i] < 0)
                            throw new FormatException(items[i]);
                    }
                }
            }
            catch
            {
                MessageBox.Show(Trans("文件打开失败!"));
                return;
            }
            for (int color = 0; color < 3; color++)
            {
                ComboBox[] fields = MY9553Fields(color);
                for (int i = 0; i < 11; i++)
                    fields[i].SelectedIndex = values[color, i];
            }
            WriteOutputWithTime(gpMY9553.Text + " " + btnMY9553_Load.Text + " " + dlg.FileName);
        }

        /// <summary>
        /// The designer wires the blue ghost-removal voltage list here; its value goes out with the
        /// colour buttons, so a change alone sends nothing.
        /// </summary>
        private void comboBox25_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region 导通宽度
        /// <summary>
        /// Writes the conduction width chosen in the MY9553 table (field 6) of each colour into the
        /// main board's width data of every module (from 0, row by row), for the chosen refresh
        /// mode.
        /// </summary>
        private void btn9553WidthDataWrite2MB_Click(object sender, EventArgs e)
        {
            UnitTypeV2 type = GetSelectedPanelType();
            int nMode = cbMY9553_5060Hz.SelectedIndex;
            byte[] widths = new byte[3];
            for (int color = 0; color < 3; color++)
                widths[color] = (byte)MY9553Fields(color)[5].SelectedIndex;
            SendCommand(groupBox8.Text + " " + btn9553WidthDataWrite2MB.Text + " " + cbMY9553_5060Hz.Text + " " + string.Join("-", widths) + " ", addr =>
            {
                byte ret = 0;
                for (int pos = 0; pos < type.ModuleWidth * type.ModuleHeight; pos++)
                {
                    for (int color = 0; color < 3; color++)
                        ret |= twsOper.tws_ReadWriteMB9553WidthData2(m_hDevice, addr, true, pos, color, nMode, widths, color, 1);
                }
                return ret;
            });
        }

        /// <summary>
        /// Reads the main board's width data of every module for the chosen refresh mode: a line a
        /// module, "row_col" (from 0) and its red, green and blue widths separated by tabs.
        /// </summary>
        private List<string> ReadMB9553Widths(ushort addrMB, out byte ret)
        {
            UnitTypeV2 type = GetSelectedPanelType();
            List<string> lines = new List<string>();
            ret = 0;
            for (int pos = 0; pos < type.ModuleWidth * type.ModuleHeight; pos++)
            {
                byte[] widths = new byte[3];
                for (int color = 0; color < 3; color++)
                    ret |= twsOper.tws_ReadWriteMB9553WidthData2(m_hDevice, addrMB, false, pos, color, cbMY9553_5060Hz.SelectedIndex, widths, color, 1);
                lines.Add(string.Format("{0}_{1}\t{2}\t{3}\t{4}", pos / type.ModuleWidth, pos % type.ModuleWidth, widths[0], widths[1], widths[2]));
            }
            return lines;
        }

        private void btn9553WidthDataReadBack_Click(object sender, EventArgs e)
        {
            List<string> lines = null;
            SendCommand(groupBox8.Text + " " + btn9553WidthDataReadBack.Text + " " + cbMY9553_5060Hz.Text + " ", addr =>
            {
                byte ret;
                lines = ReadMB9553Widths(addr, out ret);
                return ret;
            });
            if (lines != null)
                WriteOutputWithoutTime(string.Join(Environment.NewLine, lines.ToArray()));
        }

        private void btnSaveMB9553WidthData_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = Trans("导通宽度文件") + "|*.txt";
            if (dlg.ShowDialog(this) == DialogResult.Cancel) return;

            SendCommand(btnSaveMB9553WidthData.Text + " " + dlg.FileName + " ", addr =>
            {
                byte ret;
                List<string> lines = ReadMB9553Widths(addr, out ret);
                if (ret == 0)
                    File.WriteAllLines(dlg.FileName, lines.ToArray());
                return ret;
            });
        }

        /// <summary>
        /// Has every module load its width control again, for the chosen refresh mode.
        /// </summary>
        private void btnReloadMY9553WidthControl_Click(object sender, EventArgs e)
        {
            SendCommand(gPReloadMY9553WidthControl.Text + " " + cbMY9553_5060Hz.Text + " ",
                addr => twsOper.tws_Module_ReLoadMY9553Data(m_hDevice, addr, 0, (byte)cbMY9553_5060Hz.SelectedIndex));
        }
        #endregion

        #region 对比度与BlackLevel
        private void trackBar_Contrast_ValueChanged(object sender, EventArgs e)
        {
            lbContrast.Text = trackBar_Contrast.Value.ToString();
        }

        private void trackBar_BlackLevel_ValueChanged(object sender, EventArgs e)
        {
            lbBlackLevel.Text = trackBar_BlackLevel.Value.ToString();
        }

        private void btnContrast_Click(object sender, EventArgs e)
        {
            byte val = (byte)trackBar_Contrast.Value;
            SendCommand(gpContrast.Text + "=" + val + " ", addr => twsOper.tws_SetContrast(m_hDevice, addr, val));
        }

        private void btnBlackLevel_Click(object sender, EventArgs e)
        {
            byte val = (byte)trackBar_BlackLevel.Value;
            SendCommand(gpBlackLevel.Text + "=" + val + " ", addr => twsOper.tws_SetBlackLevel(m_hDevice, addr, val));
        }

        /// <summary>
        /// Resets both on the unit; the bars go back to their start value, 50.
        /// </summary>
        private void btnResetContrastAndBlackLevel_Click(object sender, EventArgs e)
        {
            SendCommand(gpResetContrastAndBlackLevel.Text + " ", addr => twsOper.tws_ResetContrastAndBlackLevel(m_hDevice, addr));
            trackBar_Contrast.Value = 50;
            trackBar_BlackLevel.Value = 50;
        }
        #endregion

        #region 模块文件
        /// <summary>
        /// Converts a module calibration file between .zdat (16 bytes a pixel) and .dat, the way
        /// its extension says, into a file of the other kind the user names.
        /// </summary>
        private void btnZdatConvert_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = Trans("模块校正数据文件") + "|*.zdat;*.dat";
            if (dlg.ShowDialog(this) == DialogResult.Cancel) return;
            bool bFromZdat = System.IO.Path.GetExtension(dlg.FileName).ToLower() == ".zdat";

            SaveFileDialog dlg2 = new SaveFileDialog();
            dlg2.Filter = Trans("模块校正数据文件") + (bFromZdat ? "|*.dat" : "|*.zdat");
            if (dlg2.ShowDialog(this) == DialogResult.Cancel) return;

            UnitTypeV2 type = GetSelectedPanelType();
            CalibrationProcess cp = new CalibrationProcess();
            bool bOK = bFromZdat ? cp.TranslatezData2dat(dlg.FileName, type.ModulePixelWidth, type.ModulePixelHeight, dlg2.FileName)
                                 : cp.TranslateDat2zdat(dlg.FileName, type.ModulePixelWidth, type.ModulePixelHeight, dlg2.FileName);
            MessageBox.Show(Trans(bOK ? "文件转换完毕" : "文件大小错误!请检查箱体类型") + (bOK ? "!" : ""));
        }

        /// <summary>
        /// Finds the module a calibration file belongs to: reads every module's data and tells the
        /// serial number (time code) of the one that holds the file's data.
        /// </summary>
        private void btnDatFileFindSerialNum_Click(object sender, EventArgs e)
        {
            ushort addrMB;
            if (!GetOneUnitAddr(out addrMB)) return;
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = Trans("模块校正数据文件") + "|*.dat";
            if (dlg.ShowDialog(this) == DialogResult.Cancel) return;
            UnitTypeV2 type = GetSelectedPanelType();
            CalibrationProcess cp = new CalibrationProcess();
            byte[] data = new byte[type.ModulePixelWidth * type.ModulePixelHeight * 18], back = new byte[data.Length];
            bool bValid = cp.data_GetCalibrationData(dlg.FileName, type.ModulePixelWidth, type.ModulePixelHeight, data, 0);

            OperationResult result = OpenCommunication();
            if (!result.Status)
            {
                WriteStatusMessage(result.Message);
                WriteOutputWithTime(result.Message);
                return;
            }
            panel1.Enabled = false;
            string szTemp = System.IO.Path.GetTempFileName();
            string szMessage = dlg.FileName + ": " + Trans("未找到") + "!";
            for (int i = 0; i < type.ModuleWidth * type.ModuleHeight; i++)
            {
                ushort addr = TWSTools.GetModuleAddress(type.SubName, i / type.ModuleWidth + 1, i % type.ModuleWidth + 1);
                if (!bValid || twsOper.tws_Module_ReadCorrectionData(m_hDevice, addrMB, addr, type.ModulePixelWidth, type.ModulePixelHeight, 1024, true, szTemp, null) != 0
                    || !cp.data_GetCalibrationData(szTemp, type.ModulePixelWidth, type.ModulePixelHeight, back, 0) || !back.SequenceEqual(data))
                    continue;
                byte[] sn = new byte[1024];
                twsOper.tws_Module_SerialNumber(m_hDevice, addrMB, addr, false, sn, sn.Length, true);
                szMessage = dlg.FileName + ": " + string.Format(Trans("第{0}行 第{1}列模块:"), i / type.ModuleWidth + 1, i % type.ModuleWidth + 1) + Encoding.Default.GetString(sn, 0, 17);
                break;
            }
            File.Delete(szTemp);
            panel1.Enabled = true;
            CloseCommunication();
            WriteStatusMessage(szMessage);
            WriteOutputWithTime(szMessage);
        }
        #endregion
    }
}

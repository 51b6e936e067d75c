using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CalibrationProcessLib;
using PluginLib;
using DorreDor;
using CustomizeExtention;
using LorneVan;

// The handlers the MY9552 form (LorneVan) and the MY9553 form (NormeVel) share: one source that
// both projects compile, NormeVel.csproj with NORMEVEL defined.
#if NORMEVEL
namespace NormeVel
#else
namespace LorneVan
#endif
{
    public partial class frmMain : BaseFormV2
    {
        #region 色温调节
        void groupSetColorTemp(List<string> arrIP)
        {
            panel1.Enabled = false;

            ushort addrMB;
            addrMB = GetMBAddr();

            // The code is looked up once, before the loop, so every IP in the range receives the
            // same colour temperature.
            int val = m_dictColorTemp[cbColorTemp.Text];

            foreach (string strIP in arrIP)
            {
                DorreDor.OperationResult ret = null;
                if ((ret = OpenCommunication(strIP)).Status == false)
                {
                    WriteStatusMessage(ret.Message);
                    WriteOutputWithTime(ret.Message);
                    continue;
                }

                bool bSucc = twsOper.tws_SelectColorTemperature(m_hDevice, addrMB, (byte)val) == 0;
                string szTitle = strIP+": " + gpSetColorTemp.Text + " ";
                if (bSucc)
                    szTitle += Trans("成功") + "!";
                else
                    szTitle += Trans("失败") + "!";
                WriteOutputWithTime(szTitle);

                CloseCommunication();
            }

            panel1.Enabled = true;
        }

        //应用色温设置
        private void btnSetColorTemp_Click(object sender, EventArgs e)
        {
            List<string> arrIP = new List<string>();
            if (!IsGroupSending(arrIP))
            {
                int val = m_dictColorTemp[cbColorTemp.Text];
                DorreDor.OperationResult ret = null;
                if ((ret = OpenCommunication()).Status == false)
                {
                    WriteStatusMessage(ret.Message);
                    WriteOutputWithTime(ret.Message);
                    return;
                }

                panel1.Enabled = false;
                ushort addrMB;
                addrMB = GetMBAddr();
                bool bSucc = twsOper.tws_SelectColorTemperature(m_hDevice, addrMB, (byte)val) == 0;
                string szTitle = gpSetColorTemp.Text + " ";
                if (bSucc)
                    szTitle += Trans("成功") + "!";
                else
                    szTitle += Trans("失败") + "!";
                WriteStatusMessage(szTitle);
                WriteOutputWithTime(szTitle);
                panel1.Enabled = true;
                CloseCommunication();

            }
            else
            {
                groupSetColorTemp(arrIP);
            }
        }


        /// <summary>
        /// An empty IP opens through the normal path; otherwise the given IP is opened. The 512
        /// flash bytes at 0x1E0000 are read from address 0xffff, and the connection is closed
        /// before parsing. Returns false without parsing when the read fails.
        /// </summary>
        private bool ReadColorTempAll( classSetColorTemp colorTempObj, string szIP="")
        {
            DorreDor.OperationResult ret = null;
            if (szIP == "")
            {
                if ((ret = OpenCommunication()).Status == false)
                {
                    WriteStatusMessage(ret.Message);
                    WriteOutputWithTime(ret.Message);
                    return false;
                }
            }
            else
            {
                if ((ret = OpenCommunication(szIP)).Status == false)
                {
                    WriteStatusMessage(ret.Message);
                    WriteOutputWithTime(ret.Message);
                    return false;
                }
            }
            
            ushort addrMB = GetMBAddr();
            UInt32 FlashAddress = 0x1E0000;
            int nLen = 512;
            byte[] DataBuf = new byte[nLen];

            byte res = twsOper.tws_ReadFLASH(m_hDevice, 0xffff, FlashAddress, DataBuf, (ushort)nLen);
            CloseCommunication();

            if (res != 0)
            {
                return false;
            }

            colorTempObj.ParseData(DataBuf, nLen);

            return true;
        }

        private void btnColorTempConfig_Click(object sender, EventArgs e)
        {
            frmColorTemp frm = new frmColorTemp();
            frm.Clone(this);
            // The colour temperature object is cached between dialogs. It is dropped on a read
            // failure and on a panel type change, so stale data is not shown.
            if (m_colorTempOper == null)
            {
                m_colorTempOper = new classSetColorTemp(m_nMaxValueLimit);
            }

            string szRet;

            if (ReadColorTempAll( m_colorTempOper))
            {
                int receive_time = GetReceiveDataTime();
                int send_time = GetSendDataTime();


                frm.SetOper(m_colorTempOper, twsOper, GetCommunicationType(), GetMBAddr(), receive_time, send_time, m_dictColorTemp);
                frm.SetDisplayMode(true, new string[] { "Custom" }, "Custom");
                frm.ShowDialog();
            }
            else
            {
                m_colorTempOper = null;
                szRet = gpSetColorTemp.Text + " " + btnColorTempConfig.Text+" " +Trans("失败")+"!";
                WriteOutputWithTime(szRet);
            }
        }
        #endregion

        #region 坏点参数与显示
        //坏点参数回读
        private void btnPockmarkReadBack_Click(object sender, EventArgs e)
        {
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
            byte[] pData = new byte[512];
            byte retval = twsOper.tws_ReadParams(m_hDevice, mbaddr, pData, 512);
            panel1.Enabled = true;
            CloseCommunication();
            string szMessage = btnPockmarkReadBack.Text + " ";
            if(retval == 0)
            {
                szMessage += Trans("成功");
                ushort[] values = new ushort[9];
                for(int i = 0; i < 9; i ++)
                {
                    // The thresholds are 9 two-byte words starting at parameter offset 148. The
                    // odd byte of each pair is passed first to MAKEWORD.
                    values[i] = MAKEWORD(pData[148 + 2 * i + 1], pData[148 + 2 * i]);
                }
                // Setting these values fails if a read value lies outside a control's Minimum or
                // Maximum.
                numPockmark_R1.Value = values[0];
                numPockmark_R2.Value = values[1];
                numPockmark_R3.Value = values[2];
                numPockmark_G1.Value = values[3];
                numPockmark_G2.Value = values[4];
                numPockmark_G3.Value = values[5];
                numPockmark_B1.Value = values[6];
                numPockmark_B2.Value = values[7];
                numPockmark_B3.Value = values[8];
                // The critical point comes after the thresholds at offsets 166 and 167. The
                // compensation values are at 168 to 173 in R, G, B order.
                numPockmarkCriticalPoint.Value = MAKEWORD(pData[167], pData[166]);

                numPockmarkCP_R.Value = MAKEWORD(pData[169], pData[168]);
                numPockmarkCP_G.Value = MAKEWORD(pData[171], pData[170]);
                numPockmarkCP_B.Value = MAKEWORD(pData[173], pData[172]);
            }
            else
            {
                szMessage += Trans("失败");
            }
            WriteStatusMessage(szMessage);
            WriteOutputWithTime(szMessage);
        }
        private void frmMain_Shown(object sender, EventArgs e)
        {
            UnitTypeV2 modelSetting = BaseFormV2.GetSelectedPanelType();
            bool isLowModel = false;
            // Panel types whose sub-name contains 0.7mm hide the whole control panel.
            if(modelSetting.SubName.Contains("0.7mm"))
            {
                panel1.Visible = false;
            }
            else
            {
                panel1.Visible = true;
                if (isLowModel)
                {
                    // This branch caps the current gains at 63 and hides the calibration-data
                    // groups and the file conversion buttons.
                    inputCurrentGainRed.Maximum = 0x3F;
                    inputCurrentGainGreen.Maximum = 0x3F;
                    inputCurrentGainBlue.Maximum = 0x3F;
                    gpWriteCalibrationData.Visible = false;
                    gpReadCalibrationData.Visible = false;
                    btnWriteCabinetFileToAllModules.Visible = false;
                    btnModulesToMainboard.Visible = false;
                    btnDat2Sdat.Visible = false;
                    btnSdat2dat.Visible = false;
                }
                else
                {
                    // This branch caps the current gains at 31 and shows the calibration-data and
                    // conversion controls.
                    inputCurrentGainRed.Maximum = 0x1F;
                    inputCurrentGainGreen.Maximum = 0x1F;
                    inputCurrentGainBlue.Maximum = 0x1F;
                    gpWriteCalibrationData.Visible = true;
                    gpReadCalibrationData.Visible = true;
                    btnWriteCabinetFileToAllModules.Visible = true;
                    btnModulesToMainboard.Visible = true;
                    btnDat2Sdat.Visible = true;
                    btnSdat2dat.Visible = true;
                }
            }
        }
        #endregion

        #region 主机事件
        /// <summary>
        /// A panel type whose name contains "0.7mm" hides the whole command panel. frmMain_Shown
        /// applies the same rule for the type already selected at startup.
        /// </summary>
        private void frmMain_UnitTypeChanged(UnitTypeV2 unitType)
        {
            m_colorTempOper = null;

            UnitTypeV2 unit = unitType;
            if (unit.SubName.Contains("0.7mm"))
            {
                panel1.Visible = false;
            }
            else
            {
                panel1.Visible = true;
            }
        }
        #endregion

        #region 主板上传/下载
        private void MBFPGA_ThreadFunction(object arg)
        {
            byte result = twsOper.tws_WriteFPGA(m_hDevice, GetMBAddr(), 0, ((ArrayList)arg)[0].ToString(), m_monitor_progress);
            btnReloadFPGA.Enabled = true;
            EndCommand(Trans("主板") + " FPGA " + Trans("上传") + " ", result, btnUploadMBFPGA, "上传");
        }

        private void MBMCU_ThreadFunction(object arg)
        {
            byte result = twsOper.tws_UpdateMCU(m_hDevice, GetMBAddr(), ((ArrayList)arg)[0].ToString(), m_monitor_progress);
            EndCommand(Trans("主板") + " MCU " + Trans("上传") + " ", result, btnUploadMCU, "上传");
        }

        /// <summary>
        /// Expects an ArrayList of the file name, the unit's pixel width and height.
        /// </summary>
        private void MBWriteCalibration_ThreadFunction(object arg)
        {
            ArrayList args = (ArrayList)arg;
            byte result = twsOper.tws_WriteCorrectionData(m_hDevice, GetMBAddr(), (int)args[1], (int)args[2], args[0].ToString(), m_monitor_progress);
            EndCommand(Trans("主板") + " " + Trans("校正数据") + " " + Trans("写入") + " ", result, btnWriteCalibrationData, "写入");
        }

        /// <summary>
        /// Ends a command that a worker thread ran on the connection its click handler opened:
        /// closes it, reports the result and gives the form back (the other groups enabled, the
        /// button's own text, no command running, no stop pending).
        /// </summary>
        private void EndCommand(string szMessage, byte result, Button btn, string szText)
        {
            CloseCommunication();
            WriteResult(szMessage, result);
            GroupBoxDisable(false, btn.Parent);
            btn.Text = Trans(szText);
            m_bWriteMBFPGA_Stop = m_bWriteMCU_Stop = m_bWriteMBCalibrationData_Stop = m_bWriteModuleFPGA_Stop = false;
            m_bCommandRunning = false;
        }
        #endregion

        #region 模块FPGA上传
        private void btnOpenModuleFPGAfile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = Trans("FPGA文件") + "|*.rpd";
            if (dlg.ShowDialog(this) == DialogResult.Cancel) return;

            tbModuleFPGA.Text = dlg.FileName;
        }

        /// <summary>
        /// Uploads the module FPGA file to the host's module address (0,0 is every module); while
        /// it runs the button is Stop.
        /// </summary>
        private void btnUploadModuleFPGA_Click(object sender, EventArgs e)
        {
            if (m_bCommandRunning)
            {
                StopCommand(ref m_bWriteModuleFPGA_Stop);
                return;
            }

            ushort addrMB = GetMBAddr();
            if (!CheckMBAddr(addrMB))
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            UnitTypeV2 type = GetSelectedPanelType();
            Point p = GetModuleAddr();
            // Row and column are both 0 (every module) or both on the cabinet.
            if ((p.X == 0) != (p.Y == 0) || p.Y > type.ModuleHeight || p.X > type.ModuleWidth)
            {
                MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (string.IsNullOrEmpty(tbModuleFPGA.Text))
            {
                MessageBox.Show(Trans("文件不能为空!"), Trans("注意"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            OperationResult ret = OpenCommunication();
            if (!ret.Status)
            {
                WriteStatusMessage(ret.Message);
                WriteOutputWithTime(ret.Message);
                return;
            }

            m_bCommandRunning = true;
            btnUploadModuleFPGA.Text = Trans("停止");
            m_bWriteModuleFPGA_Stop = false;
            GroupBoxDisable(true, gpWriteModuleFPGA);

            string szInfo = Trans("模块") + "FPGA " + Trans("上传") + " " + Trans("开始") + "...";
            WriteStatusMessage(szInfo);
            WriteOutputWithTime(szInfo);

            new Thread(new ParameterizedThreadStart(ModuleFPGA_ThreadFunction)).Start(new ArrayList { tbModuleFPGA.Text, addrMB, TWSTools.GetModuleAddress(type.SubName, p.Y, p.X) });
        }
        #endregion

        #region 模块寄存器与主板设置
        /// <summary>
        /// Sets the gain of the colour whose button is checked (R, G, B = 0, 1, 2) for the chosen
        /// refresh mode, in every module.
        /// </summary>
        private void btnSetCurrentGain_Click(object sender, EventArgs e)
        {
            RadioButton[] colors = { rdCurrentGain_R, rdCurrentGain_G, rdCurrentGain_B };
            NumericUpDown[] gains = { inputCurrentGainRed, inputCurrentGainGreen, inputCurrentGainBlue };
            int color = Array.FindIndex(colors, rd => rd.Checked);
            byte val = (byte)gains[color].Value;
            byte mode = (byte)cbCurrentGain_5060Hz.SelectedIndex;
            SendCommand(gpCurrentGain.Text + " " + cbCurrentGain_5060Hz.Text + " " + colors[color].Text + "=" + val + " ",
                addr => twsOper.tws_Module_CurrentGain5060Hz(m_hDevice, addr, 0, mode, (byte)color, val, false));
        }

        private void btnSetRegValue_Click(object sender, EventArgs e)
        {
            byte reg = (byte)inputRegAddr.Value;
            ushort val = (ushort)inputRegValue.Value;
            SendCommand(groupBox2.Text + string.Format(" {0}={1} ", reg, val), addr => twsOper.tws_Module_WriteRegister(m_hDevice, addr, 0, reg, val, true));
        }

        /// <summary>
        /// Sends the registers of a text file in one batch: a register a line, its address and
        /// value as decimal numbers separated by a comma, tab or space.
        /// </summary>
        private void btnRegisterBatch_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = Trans("寄存器文件") + "|*.txt";
            if (dlg.ShowDialog(this) == DialogResult.Cancel) return;

            List<ushort> regs = new List<ushort>();
            List<ushort> values = new List<ushort>();
            try
            {
                foreach (string line in File.ReadAllLines(dlg.FileName))
                {
                    string[] items = line.Split(new char[] { ',', '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (items.Length == 0) continue;
                    regs.Add(ushort.Parse(items[0]));
                    values.Add(ushort.Parse(items[1]));
                }
            }
            catch
            {
                MessageBox.Show(Trans("文件打开失败!"));
                return;
            }
            SendCommand(groupBox2.Text + " " + btnRegisterBatch.Text + " " + regs.Count + " ",
                addr => twsOper.tws_Module_BatchWriteRegister2(m_hDevice, addr, 0, regs.ToArray(), values.ToArray(), regs.Count));
        }

        private void btnSetZeroDataLine_Click(object sender, EventArgs e)
        {
            byte gray = byte.Parse(cbZeroDataLine_grayLevel.Text);
            byte r = byte.Parse(cbZeroDataLine_R.Text);
            byte g = byte.Parse(cbZeroDataLine_G.Text);
            byte b = byte.Parse(cbZeroDataLine_B.Text);
            SendCommand(gpZeroLineData.Text + " " + cbZeroLineData_5060Hz.Text + " " + cbZeroLineData_DarkLight.Text + string.Format(" {0} R={1} G={2} B={3} ", gray, r, g, b),
                addr => twsOper.tws_SetZeroLine(m_hDevice, addr, (byte)cbZeroLineData_DarkLight.SelectedIndex, (byte)cbZeroLineData_5060Hz.SelectedIndex, gray, r, g, b));
        }

        private void btnSetChargeTime_Click(object sender, EventArgs e)
        {
            ushort val = (ushort)inputChargeTime.Value;
            SendCommand(gpSetChargeTime.Text + " " + cbChargeTime.Text + "=" + val + " ",
                addr => twsOper.tws_SetChargeTime(m_hDevice, addr, (byte)cbChargeTime.SelectedIndex, val));
        }

        private void btnSwitchFPGA8bit10bit_Click(object sender, EventArgs e)
        {
            SendCommand(gpSwitchFPGA8bit10bit.Text + " " + cbSwitchFPGA8bit10bit.Text + " ",
                addr => twsOper.tws_SwitchFPGA8bit10bit(m_hDevice, addr, (byte)cbSwitchFPGA8bit10bit.SelectedIndex));
        }

        /// <summary>
        /// Sends the colour region (gamut) of a coefficient file: nine values from 0 to 1023 (the
        /// red, green and blue parts of each primary), separated by commas, tabs, spaces or lines.
        /// </summary>
        private void btnColorRegion_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = Trans("系数文件") + "|*.txt";
            if (dlg.ShowDialog(this) == DialogResult.Cancel) return;

            classColorRegionOper region;
            try
            {
                string[] items = File.ReadAllText(dlg.FileName).Split(new char[] { ',', '\t', ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                region = new classColorRegionOper(Array.ConvertAll(items, ushort.Parse));
            }
            catch
            {
                MessageBox.Show(Trans("文件打开失败!"));
                return;
            }
            ushort[] data = region.GetData();
            SendCommand(gpColorRegion.Text + " " + string.Join(",", data) + " ", addr => twsOper.tws_SetBrightness2(m_hDevice, addr, data, 0, data.Length));
        }

        /// <summary>
        /// Writes one colour's OE registers from a file as ReadOE2File writes it: 13 lines of three
        /// tab-separated values (the three register groups), register 11 first and twice, down to
        /// register 0.
        /// </summary>
        private bool WriteFile2OE(int color, string szfile)
        {
            ushort[][] values = { new ushort[12], new ushort[12], new ushort[12] };
            try
            {
                string[] lines = File.ReadAllLines(szfile);
                for (int i = 0; i < 12; i++)
                {
                    string[] items = lines[12 - i].Split('\t');
                    for (int group = 0; group < 3; group++)
                        values[group][i] = ushort.Parse(items[group]);
                }
            }
            catch
            {
                return false;
            }
            // The groups of red start at registers 22, 58 and 94; each colour moves them on by 12,
            // 12 and 8. The third group has 8 registers, the others 12.
            int[] starts = { 22 + 12 * color, 58 + 12 * color, 94 + 8 * color };
            ushort addr = GetMBAddr();
            for (int group = 0; group < 3; group++)
            {
                int length = group < 2 ? 12 : 8;
                byte[] regs = new byte[12];
                for (int i = 0; i < length; i++)
                    regs[i] = (byte)(starts[group] + i);
                if (WriteOERegisters(addr, regs, values[group], length) != 0)
                    return false;
            }
            return true;
        }
        #endregion
    }
}

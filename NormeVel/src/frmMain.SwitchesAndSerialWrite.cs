/*
 * Handles the form's buttons that turn calibration on or off, reload the main board FPGA and write
 * time-code serial numbers into modules, all over the device handle `m_hDevice`. Each handler
 * first validates the box address from `GetMBAddr`, then opens communication, disables `panel1`
 * while the device command runs, closes communication and reports the result to the status line
 * and the timed output log. Calibration switching can fan out over a range of IP addresses, one
 * connection per address. FPGA reload and bulk serial writing run on a worker thread. In both
 * cases the click handler opens the connection and the thread closes it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using PluginLib;
using DorreDor;
using LorneVan;
using System.Collections;
using System.Drawing;

namespace NormeVel
{
    public partial class frmMain : BaseFormV2
    {
        private bool IsGroupSending(List<string> arrIP)
        {
            CommunicationType commType = GetCommunicationType();
            if (commType.StartIPAddress != commType.EndIPAddress)
            {
                string[] start = commType.StartIPAddress.Split('.');
                string[] end = commType.EndIPAddress.Split('.');
                int startNum = int.Parse(start[3]);
                int endNum = int.Parse(end[3]);
                arrIP.Clear();
                int count = endNum - startNum + 1;
                for (int i = 0; i < count; i++)
                {
                    string ip = string.Format("{0}.{1}.{2}.{3}", start[0], start[1], start[2], startNum + i);
                    arrIP.Add(ip);
                }

                return true;
            }
            return false;
        }
        /// <summary>
        /// Applies the same calibration switch to every address in turn. Each IP gets its own
        /// open/command/close cycle, so one unreachable unit does not stop the rest.
        /// </summary>
        private void groupCalibrationOnOff(List<string> arrIP, bool turnOn)
        {
            panel1.Enabled = false;

            // Clears the status line first, because per-address results go only to the output log.
            WriteStatusMessage("");
            OperationResult opResult = null;
            foreach (string ip in arrIP)
            {
                opResult = null;
                if ((opResult = OpenCommunication(ip)).Status == false)
                {
                    WriteStatusMessage(opResult.Message);
                    WriteOutputWithTime(opResult.Message);
                    // A failed open skips this address; no command is sent, so there is nothing to
                    // close.
                    continue;
                }

                ushort nMBAddr = GetMBAddr();
                int nONOFF = (turnOn) ? 1 : 0;
                Byte bRet = this.twsOper.tws_SetCorrectionONOFF(this.m_hDevice, nMBAddr, nONOFF);
                // Closes before building the message, so the connection is released whatever the
                // result code.
                CloseCommunication();
                string msg = ip + " " + ((turnOn) ? Trans("校正打开") : Trans("校正关闭")) + " ";
                // A return code of 0 is read as success; any other byte counts as failure.
                if (bRet == 0)
                {
                    msg += Trans("成功");
                }
                else
                {
                    msg += Trans("失败");
                }

                WriteOutputWithTime(msg);
            }

            panel1.Enabled = true;
        }
        /// <summary>
        /// Turns calibration on (flag 1) for the single connected unit, or for each unit in the IP
        /// range when a range is configured. The box address is validated once, before either path.
        /// </summary>
        private void btnCalibrationOn_Click(object sender, EventArgs e)
        {
            ushort nMBAddr = GetMBAddr();
            if(!CheckMBAddr(nMBAddr))
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            List<string> arrIP = new List<string>();
            if (IsGroupSending(arrIP) == false)
            {
                OperationResult opResult = null;
                if ((opResult = OpenCommunication()).Status == false)
                {
                    WriteStatusMessage(opResult.Message);
                    WriteOutputWithTime(opResult.Message);
                    return;
                }

                // `panel1` is disabled around the blocking device call so no other command can be
                // started mid-operation.
                panel1.Enabled = false;
                Byte bRet = this.twsOper.tws_SetCorrectionONOFF(this.m_hDevice, nMBAddr, 1);
                panel1.Enabled = true;

                CloseCommunication();
                string msg = Trans("校正打开");
                if (bRet == 0)
                {
                    msg += Trans("成功");
                }
                else
                {
                    msg += Trans("失败");
                }

                WriteStatusMessage(msg);
                WriteOutputWithTime(msg);
            }
            else
            {
                groupCalibrationOnOff(arrIP, true);
            }
        }

        /// <summary>
        /// Mirror of the calibration-on handler, sending flag 0 instead of 1 on both the single and
        /// the group path.
        /// </summary>
        private void btnCalibrationOff_Click(object sender, EventArgs e)
        {
            ushort nMBAddr = GetMBAddr();
            if (!CheckMBAddr(nMBAddr))
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            List<string> arrIP = new List<string>();
            if (IsGroupSending(arrIP) == false)
            {
                OperationResult opResult = null;
                if ((opResult = OpenCommunication()).Status == false)
                {
                    WriteStatusMessage(opResult.Message);
                    WriteOutputWithTime(opResult.Message);
                    return;
                }

                panel1.Enabled = false;
                Byte bRet = this.twsOper.tws_SetCorrectionONOFF(this.m_hDevice, nMBAddr, 0);
                panel1.Enabled = true;

                CloseCommunication();
                string msg = Trans("校正关闭");
                if (bRet == 0)
                {
                    msg += Trans("成功");
                }
                else
                {
                    msg += Trans("失败");
                }

                WriteStatusMessage(msg);
                WriteOutputWithTime(msg);
            }
            else
            {
                groupCalibrationOnOff(arrIP, false);
            }
        }

        #region 重加载fpga
        /// <summary>
        /// Worker-thread body for the FPGA reload. It uses the connection opened by
        /// `btnReloadFPGA_Click` and is responsible for closing it.
        /// </summary>
        private void ThreadReloadFPGA(object obj)
        {
            ArrayList arr = (ArrayList)obj;

            // The address was boxed as a `ushort` by the click handler, so this unboxing cast must
            // name the same type. A boxed `int` would throw `InvalidCastException` here.
            ushort nMBAddr = (ushort)arr[0];

            panel1.Enabled = false;
            WriteOutputWithTime(Trans("重新加载主板FPGA") + " " + Trans("开始") + "...");
            Byte bRet = this.twsOper.tws_ReloadFPGA(this.m_hDevice, nMBAddr, 0);
            panel1.Enabled = true;

            CloseCommunication();
            string msg = Trans("重新加载主板FPGA");
            if (bRet == 0)
            {
                msg += Trans("成功");
            }
            else
            {
                msg += Trans("失败");
            }

            WriteStatusMessage(msg);
            WriteOutputWithTime(msg);
        }
        /// <summary>
        /// Validates the box address and opens communication on the UI thread, then hands only the
        /// address to a new thread so the form stays responsive during the reload.
        /// </summary>
        private void btnReloadFPGA_Click(object sender, EventArgs e)
        {
            ushort nMBAddr = GetMBAddr();

            if (!CheckMBAddr(nMBAddr))
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            OperationResult opResult = null;
            if ((opResult = OpenCommunication()).Status == false)
            {
                WriteStatusMessage(opResult.Message);
                WriteOutputWithTime(opResult.Message);
                return;
            }

            ArrayList arr = new ArrayList();
            arr.Add(nMBAddr);
            Thread t = new Thread(new ParameterizedThreadStart(ThreadReloadFPGA));
            t.Start(arr);
        }
        #endregion

        #region 序列号相关操作
        /// <summary>
        /// Writes one 17-character time code into a single module chosen by row and column. A box
        /// address of 0 first prompts for an address and is refused if it is still 0 afterwards. A
        /// module address of (0,0) likewise prompts once.
        /// </summary>
        private void btnWriteOneModuleSN_Click(object sender, EventArgs e)
        {
            ushort nMBAddr = GetMBAddr();
            if (nMBAddr == 0)
            {
                if (ShowUnitAddressDialog() == DialogResult.Cancel) return;
            }

            // Re-read after the dialog, since the dialog is expected to change the stored address.
            nMBAddr = GetMBAddr();
            if (nMBAddr == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (!CheckMBAddr(nMBAddr))
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            UnitTypeV2 selectType = GetSelectedPanelType();

            Point p = GetModuleAddr();
            int nModuleY = p.Y, nModuleX = p.X;

            if (p.Y == 0 && p.X == 0)
            {
                if (ShowModuleAddressDialog() == DialogResult.Cancel) return;
            }
            p = GetModuleAddr();
            nModuleY = p.Y;
            nModuleX = p.X;

            // Row and column are 1-based, so a value equal to `ModuleHeight` or `ModuleWidth` is
            // accepted. Only values above them are rejected.
            if (nModuleY > selectType.ModuleHeight || nModuleX > selectType.ModuleWidth)
            {
                MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Row and column must be both zero or both non-zero. (0,0) passes all three checks,
            // while a mix such as (0,3) is refused.
            if (nModuleY == 0 && nModuleX != 0)
            {
                MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (nModuleY != 0 && nModuleX == 0)
            {
                MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ushort nAddr = DorreDor.TWSTools.GetModuleAddress(selectType.SubName, nModuleY, nModuleX);

            string strOut = string.Format(Trans("写入第{0}行 第{1}列 时间码"), nModuleY, nModuleX);
            if (MessageBox.Show(strOut + "?", Trans("注意"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                return;

            string szSerialNumber = "";
            bool bSzSeriaNumberNewed = false;
            // Answering Yes takes the serial number from `frmSerialNum`. Cancelling that form
            // aborts the whole write, while answering No falls back to a timestamp generated
            // later.
            if (MessageBox.Show("Create Serial Number by manual ?", "Question",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.Yes)
            {
                frmSerialNum frm = new frmSerialNum();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    bSzSeriaNumberNewed = true;
                    szSerialNumber = frm.szSerialNum;
                }
                else
                    return;
            }

            Byte bRet = 0;
            OperationResult opResult = null;
            if ((opResult = OpenCommunication()).Status == false)
            {
                WriteStatusMessage(opResult.Message);
                WriteOutputWithTime(opResult.Message);
                return;
            }

            panel1.Enabled = false;
            nAddr = DorreDor.TWSTools.GetModuleAddress(selectType.SubName, nModuleY, nModuleX);

            // The payload is a 1024-byte buffer pre-filled with 0xFF. Only bytes 0 to 16 carry the
            // serial and byte 17 is a 0x00 terminator, so the rest of the buffer stays 0xFF.
            Byte[] arrSN = new Byte[1024];
            int nSize = arrSN.Length;
            for (int j = 0; j < nSize; j++) arrSN[j] = 0xff;

            if (!bSzSeriaNumberNewed)
            {
                DateTime now = DateTime.Now;
                // The format `yyyyMMddHHmmssfff` always yields exactly 17 digits, matching the 17
                // bytes copied below.
                szSerialNumber = String.Format("{0:yyyyMMddHHmmssfff}", now);
            }

            Byte[] byteSeriaNumber = System.Text.Encoding.Default.GetBytes(szSerialNumber);
            for (int j = 0; j < 17; j++)
            {
                arrSN[j] = byteSeriaNumber[j];
            }
            arrSN[17] = 0x00;

            bRet = this.twsOper.tws_Module_SerialNumber(this.m_hDevice, nMBAddr, nAddr, true, arrSN, nSize, true);
            panel1.Enabled = true;

            CloseCommunication();
            // The serial number is appended to the confirmation text so the log records which
            // value was written.
            strOut += szSerialNumber;
            if (bRet == 0)
            {
                strOut = strOut + " " + Trans("成功") + "!";
            }
            else strOut = strOut + " " + Trans("失败") + "!";

            WriteStatusMessage(strOut);
            WriteOutputWithTime(strOut);
        }

        /// <summary>
        /// Worker-thread body that stamps every module of the selected panel type with its own
        /// timestamp serial. It relies on the connection opened by `btnWriteAllModuleSN_Click` and
        /// closes it on both exit paths.
        /// </summary>
        public void ThreadSNWriteAll()
        {
            Byte bRet = 0;
            ushort nMBAddr = GetMBAddr();
            panel1.Enabled = false;
            string msg = Trans("开始写入所有模块的时间码");
            WriteStatusMessage(msg);
            WriteOutputWithTime(msg);
            StringBuilder allResult = new StringBuilder();
            allResult.AppendLine(Trans("时间码写入完毕") + ":");
            Byte[] arrSN = new Byte[1024];
            int nSize = arrSN.Length;
            for (int i = 0; i < nSize; i++) arrSN[i] = 0xff;

            string strModule = "";
            string serialNum = "";
            UnitTypeV2 selectType = GetSelectedPanelType();
            UInt16 nAddr = 0x0000;

            // The box is switched to the black test colour before writing. If that switch fails,
            // the thread releases the connection and panel and writes nothing. After the loop the
            // colour is set to blue.
            if (!ChangeMBtoTestColor(nMBAddr, TestModeColor.Black))
            {
                CloseCommunication();
                panel1.Enabled = true;
                return;
            }

            // The modules are walked row by row with a flat index. With `ModuleWidth` 4, num 5
            // gives row 5/4+1 = 2 and column 5%4+1 = 2.
            int nNumCount = selectType.ModuleHeight * selectType.ModuleWidth;
            for (int num = 0; num < nNumCount; num++)
            {
                int nModuleY = num / selectType.ModuleWidth + 1;
                int nModuleX = num % selectType.ModuleWidth + 1;
                nAddr = DorreDor.TWSTools.GetModuleAddress(selectType.SubName, nModuleY, nModuleX);
                strModule = string.Format(Trans("第{0}行 第{1}列模块:"), nModuleY, nModuleX);

                // A fresh timestamp is taken per module, so serials differ when the loop crosses a
                // millisecond boundary. The buffer is reused, and only its first 18 bytes are
                // rewritten each pass.
                serialNum = String.Format("{0:yyyyMMddHHmmssfff}", DateTime.Now);
                Byte[] byteSeriaNumber = System.Text.Encoding.Default.GetBytes(serialNum);
                for (int j = 0; j < 17; j++)
                {
                    arrSN[j] = byteSeriaNumber[j];
                }
                arrSN[17] = 0x00;

                bRet = this.twsOper.tws_Module_SerialNumber(this.m_hDevice, nMBAddr, nAddr, true, arrSN, nSize, false);
                if (bRet == 0)
                {
                    allResult.AppendLine(strModule + serialNum);
                }
                else
                {
                    allResult.AppendLine(strModule + Trans("时间码写入失败") + "!");
                }
                // Progress is an integer percentage of modules done. For example, the 4th of 8
                // modules gives 100*4/8 = 50.
                SetPrograss(Trans("正在写入所有模块的时间码") + "...", "", 100 * (num + 1) / nNumCount);
            }
            ChangeMBtoTestColor(nMBAddr, TestModeColor.Blue);

            WriteStatusMessage(Trans("正在写入所有模块的时间码") + "结束");
            // All per-module results are collected in `allResult` and logged as one block at the
            // end, rather than one line per module.
            WriteOutputWithTime(allResult.ToString());
            panel1.Enabled = true;
            CloseCommunication();
        }
        /// <summary>
        /// Applies the same box-address rules as the single-module writer and asks for
        /// confirmation. It then opens communication here and leaves the writing, and the closing,
        /// to `ThreadSNWriteAll`.
        /// </summary>
        private void btnWriteAllModuleSN_Click(object sender, EventArgs e)
        {
            ushort nMBAddr = GetMBAddr();
            if (nMBAddr == 0)
            {
                if (ShowUnitAddressDialog() == DialogResult.Cancel) return;
            }
            nMBAddr = GetMBAddr();
            if (nMBAddr == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!CheckMBAddr(nMBAddr))
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Answering No here aborts before any connection is opened.
            if (MessageBox.Show(Trans("修改时间码可能会找不到原有的校正数据文件，是否继续?"), Trans("是否给箱体所有模块写入时间码"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            OperationResult opResult = null;
            if ((opResult = OpenCommunication()).Status == false)
            {
                WriteStatusMessage(opResult.Message);
                WriteOutputWithTime(opResult.Message);
                return;
            }

            Thread t = new Thread(new ThreadStart(ThreadSNWriteAll));
            t.Start();
        }
        #endregion
    }
}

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
                // The caller's list is cleared only in the range case; with a single address it is
                // returned untouched.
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
        /// Opens, sends and closes one connection per address in turn. A failed open is logged and
        /// skipped, so one unreachable cabinet does not stop the rest.
        /// </summary>
        private void groupCalibrationOnOff(List<string> arrIP, bool turnOn)
        {
            panel1.Enabled = false;

            WriteStatusMessage("");
            OperationResult opResult = null;
            foreach (string ip in arrIP)
            {
                opResult = null;
                if ((opResult = OpenCommunication(ip)).Status == false)
                {
                    WriteStatusMessage(opResult.Message);
                    WriteOutputWithTime(opResult.Message);
                    continue;
                }

                // The same cabinet address from the form is sent to every IP in the range.
                ushort nMBAddr = GetMBAddr();
                int nONOFF = (turnOn) ? 1 : 0;
                Byte bRet = this.twsOper.tws_SetCorrectionONOFF(this.m_hDevice, nMBAddr, nONOFF);
                // The connection is closed before the next address is opened, since
                // OpenCommunication is called again for each one.
                CloseCommunication();
                string msg = ip + " " + ((turnOn) ? Trans("校正打开") : Trans("校正关闭")) + " ";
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
            // With a range of addresses the group path is taken. The single path uses the default
            // OpenCommunication connection.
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
        /// Runs on a worker thread. Expects an ArrayList whose item 0 is the boxed cabinet address
        /// as ushort; unboxing any other type throws. The caller has already opened communication,
        /// and this method closes it.
        /// </summary>
        private void ThreadReloadFPGA(object obj)
        {
            ArrayList arr = (ArrayList)obj;

            ushort nMBAddr = (ushort)arr[0];

            // Form controls are touched here from a non-UI thread.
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

            // Communication is opened on the UI thread before the worker starts and is closed by
            // the worker.
            ArrayList arr = new ArrayList();
            arr.Add(nMBAddr);
            Thread t = new Thread(new ParameterizedThreadStart(ThreadReloadFPGA));
            t.Start(arr);
        }
        #endregion

        #region 序列号相关操作
        private void btnReadOneModuleSN_Click(object sender, EventArgs e)
        {
            ushort nMBAddr = GetMBAddr();
            // Address 0 is the broadcast address: the user gets one chance to enter a real one,
            // and broadcast is then refused for a module-level read.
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

            UnitTypeV2 selectType = GetSelectedPanelType();

            Point p = GetModuleAddr();
            int nModuleY = 0, nModuleX = 0;

            if (p.Y == 0 && p.X == 0)
            {
                if (ShowModuleAddressDialog() == DialogResult.Cancel) return;
            }

            p = GetModuleAddr();
            nModuleY = p.Y;
            nModuleX = p.X;

            // The bounds check runs before the zero checks. Row and column are 1-based, and 0 in
            // both means broadcast, which a serial-code read cannot use.
            if (nModuleY > selectType.ModuleHeight || nModuleX > selectType.ModuleWidth)
            {
                MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (nModuleY == 0 && nModuleX == 0)
            {
                MessageBox.Show(Trans("读取时间码时不能用广播地址!"), Trans("模块地址错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Exactly one coordinate at zero is rejected, so only a fully specified module or full
            // broadcast gets this far.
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

            OperationResult opResult = null;
            if ((opResult = OpenCommunication()).Status == false)
            {
                WriteStatusMessage(opResult.Message);
                WriteOutputWithTime(opResult.Message);
                return;
            }

            // The module address is derived from the panel type's SubName plus the 1-based row and
            // column.
            ushort nAddr = DorreDor.TWSTools.GetModuleAddress(selectType.SubName, nModuleY, nModuleX);

            panel1.Enabled = false;
            string msg = string.Format(Trans("读取第{0}行 第{1}列 时间码"), nModuleY, nModuleX);
            Byte[] arrSN = new Byte[1024];
            Byte bRet = this.twsOper.tws_Module_SerialNumber(this.m_hDevice, nMBAddr, nAddr, false, arrSN, arrSN.Length, true);
            string serialNum = "";
            if (bRet == 0)
            {
                Byte[] numberBytes = new Byte[17];
                int nFFCount = 0;
                int nErrorCount = 0;
                // Only the first 17 bytes of the 1024-byte buffer hold the code. All 0xFF counts
                // as blank, and any byte outside ASCII '0' to '9' marks the code as bad.
                for (int i = 0; i < 17; i++)
                {
                    // Here a 0xFF byte also falls outside '0' to '9', so a partly blank code is
                    // reported as an error, not as blank.
                    if (arrSN[i] == 0xff) nFFCount++;
                    if (arrSN[i] < 0x30 || arrSN[i] > 0x39) nErrorCount++;
                }

                // A blank module (all 17 bytes 0xFF) is shown as seventeen zeros, not as an error.
                if (nFFCount == 17)
                {
                    serialNum = "00000000000000000";
                }
                else if(nErrorCount > 0)
                {
                    serialNum = Trans("时间码错误");
                }
                else
                {
                    for (int i = 0; i < 17; i++)
                    {
                        numberBytes[i] = arrSN[i];
                    }

                    // Encoding.Default is the system ANSI code page. Digits '0' to '9' decode the
                    // same in every ANSI page, which is why only digit-only codes are decoded.
                    serialNum = System.Text.Encoding.Default.GetString(numberBytes);
                }
            }

            panel1.Enabled = true;
            CloseCommunication();
            if (bRet == 0)
            {
                msg = msg + " " + Trans("成功") + "! " + serialNum;
            }
            else msg = msg + " " + Trans("失败") + "!";

            WriteStatusMessage(msg);
            WriteOutputWithTime(msg);
        }

        /// <summary>
        /// Runs on a worker thread with communication already open. The cabinet is switched to
        /// black test colour for the duration, then set to blue at the end. If switching to black
        /// fails, nothing is read and the connection is closed.
        /// </summary>
        public void ThreadSNReadAll()
        {
            Byte bRet = 0;
            panel1.Enabled = false;
            string msg = Trans("开始读取所有模块的时间码");
            WriteOutputWithTime(msg);
            StringBuilder allResult = new StringBuilder();
            allResult.AppendLine(Trans("时间码读取完毕") + ":");

            Byte[] arrSN = new Byte[1024];
            int nSize = arrSN.Length;
            string serialNum = "";
            string strModule = "";
            UInt16 nAddr = 0x0000;
            UnitTypeV2 selectType = GetSelectedPanelType();
            int moduleXCount = selectType.ModuleWidth;
            int moduleYCount = selectType.ModuleHeight;

            ushort nMBAddr = GetMBAddr();
            if (!ChangeMBtoTestColor(nMBAddr, TestModeColor.Black))
            {
                panel1.Enabled = true;
                CloseCommunication();
                return ;
            }

            // Modules are visited row by row. With num counting from 0, row = num / width + 1 and
            // column = num % width + 1; for width 4, num 5 is row 2, column 2.
            for (int num = 0; num < moduleXCount * moduleYCount; num++)
            {
                int nModuleY = num / moduleXCount + 1;
                int nModuleX = num % moduleXCount + 1;
                nAddr = DorreDor.TWSTools.GetModuleAddress(selectType.SubName, nModuleY, nModuleX);
                strModule = string.Format(Trans("第{0}行 第{1}列模块:"), nModuleY, nModuleX);

                // The last argument is false here, unlike the single-module read, which passes
                // true.
                bRet = this.twsOper.tws_Module_SerialNumber(this.m_hDevice, nMBAddr, nAddr, false, arrSN, nSize, false);
                if (bRet == 0)
                {
                    int nFFCount = 0;
                    int nErrorCount = 0;
                    for (int i = 0; i < 17; i++)
                    {
                        // The else means 0xFF bytes are not counted as errors, so a mix of 0xFF
                        // and digits falls through and is decoded; this differs from the
                        // single-module read.
                        if (arrSN[i] == 0xff) nFFCount++;
                        else if (arrSN[i] < 0x30 || arrSN[i] > 0x39) nErrorCount++;
                    }

                    if (nFFCount == 17)
                    {
                        serialNum = "00000000000000000";
                    }
                    else if (nErrorCount > 0)
                    {
                        serialNum = Trans("序列号格式有误");
                    }
                    else
                    {
                        Byte[] numberBytes = new Byte[17];

                        for (int i = 0; i < 17; i++)
                        {
                            numberBytes[i] = arrSN[i];
                        }

                        serialNum = System.Text.Encoding.Default.GetString(numberBytes);
                    }
                }
                else
                {
                    serialNum = " " + Trans("读取失败") + " !";
                }

                allResult.AppendLine(strModule + serialNum);
                // The percentage uses integer division: (num + 1) / total, times 100. With 3
                // modules it reports 33, 66, then 100.
                SetPrograss(Trans("正在读取所有模块的时间码") + "...", "", 100 * (num + 1) / (moduleXCount * moduleYCount));
            }

            // The result of restoring the blue test colour is not checked; the log is written
            // either way.
            ChangeMBtoTestColor(nMBAddr, TestModeColor.Blue);

            WriteStatusMessage(Trans("正在读取所有模块的时间码") + " " + Trans("结束"));
            WriteOutputWithTime(allResult.ToString());
            panel1.Enabled = true;
            CloseCommunication();
        }
        private void btnReadAllModuleSN_Click(object sender, EventArgs e)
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

            OperationResult opResult = null;
            if ((opResult = OpenCommunication()).Status == false)
            {
                WriteStatusMessage(opResult.Message);
                WriteOutputWithTime(opResult.Message);
                return;
            }

            Thread t = new Thread(new ThreadStart(ThreadSNReadAll));
            t.Start();
        }

        private void btnWriteOneModuleSN_Click(object sender, EventArgs e)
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

            if (nModuleY > selectType.ModuleHeight || nModuleX > selectType.ModuleWidth)
            {
                MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Unlike the read, this does not reject 0,0 here. Only the confirmation prompt stands
            // before a write to the broadcast module address.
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
            // Choosing manual entry and then cancelling the dialog aborts the whole write.
            // Answering No uses a time-stamp code instead.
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

            Byte[] arrSN = new Byte[1024];
            int nSize = arrSN.Length;
            // Filling with 0xFF first leaves every byte after the terminator at the value a blank
            // read reports as all 0xFF.
            for (int j = 0; j < nSize; j++) arrSN[j] = 0xff;

            if (!bSzSeriaNumberNewed)
            {
                DateTime now = DateTime.Now;
                // The "yyyyMMddHHmmssfff" pattern always gives exactly 17 digits, e.g. 2 March at
                // 14:05:09.123 gives four year digits, then 0302140509123, which matches the
                // 17-byte slot.
                szSerialNumber = String.Format("{0:yyyyMMddHHmmssfff}", now);
            }

            // The encoded serial number must hold at least 17 bytes: a shorter manual entry throws
            // here, and bytes past the 17th are not copied to the module.
            Byte[] byteSeriaNumber = System.Text.Encoding.Default.GetBytes(szSerialNumber);
            for (int j = 0; j < 17; j++)
            {
                arrSN[j] = byteSeriaNumber[j];
            }
            // Byte 17 is set to zero after the 17 serial bytes, and bytes 18 to 1023 stay 0xFF
            // from the fill above.
            arrSN[17] = 0x00;

            bRet = this.twsOper.tws_Module_SerialNumber(this.m_hDevice, nMBAddr, nAddr, true, arrSN, nSize, true);
            panel1.Enabled = true;

            CloseCommunication();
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
        /// Writes a time-stamp code to every module of the cabinet in row-major order. It uses the
        /// same black-then-blue test colour bracket and connection ownership as the read-all
        /// thread.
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

            if (!ChangeMBtoTestColor(nMBAddr, TestModeColor.Black))
            {
                CloseCommunication();
                panel1.Enabled = true;
                return;
            }

            int nNumCount = selectType.ModuleHeight * selectType.ModuleWidth;
            for (int num = 0; num < nNumCount; num++)
            {
                int nModuleY = num / selectType.ModuleWidth + 1;
                int nModuleX = num % selectType.ModuleWidth + 1;
                nAddr = DorreDor.TWSTools.GetModuleAddress(selectType.SubName, nModuleY, nModuleX);
                strModule = string.Format(Trans("第{0}行 第{1}列模块:"), nModuleY, nModuleX);

                // A fresh time stamp is taken for each module, so the codes differ only when at
                // least a millisecond passes between writes; two modules written within one
                // millisecond get the same code.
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
                SetPrograss(Trans("正在写入所有模块的时间码") + "...", "", 100 * (num + 1) / nNumCount);
            }
            ChangeMBtoTestColor(nMBAddr, TestModeColor.Blue);

            WriteStatusMessage(Trans("正在写入所有模块的时间码") + "结束");
            WriteOutputWithTime(allResult.ToString());
            panel1.Enabled = true;
            CloseCommunication();
        }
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
            // Changing codes can detach modules from their existing correction files, so the user
            // must confirm.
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

        #region 校正数据读写
        /// <summary>
        /// Item order in arr must match the caller: cabinet address, module address, pixel width
        /// (M), pixel height (O), file name, row, column, and the module-only flag. The module-only
        /// flag picks ReadCorrectionData2. Both calls pass 1024 and store the result to szFileName.
        /// </summary>
        private void ReadBoardCDThread(object obj)
        {
            ArrayList arr = obj as ArrayList;
            ushort nMBAddr = (ushort)arr[0];
            ushort nAddr = (ushort)arr[1];
            int O, M;
            M = (int)arr[2];
            O = (int)arr[3];

            string szFileName = (string)arr[4];
            int nModuleYAddr = (int)arr[5];
            int nModuleXAddr = (int)arr[6];
            string strOut = string.Format(Trans("读取模块校正数据 行:{0} 列:{1}") + "...", nModuleYAddr, nModuleXAddr);
            WriteOutputWithTime(strOut);
            bool bCDoInModule = (bool)arr[7];
            GroupBoxDisable(true, gpCalibrationDataProcess);
            Control[] ctrls = new Control[]{btnMerge,btnSplit,
                btnWriteCabinetFileToAllModules,btnWriteModuleFiles,btnWriteOneModule,btnReadAllModules,btnModulesToMainboard};
            ControlsEnable(ctrls, false);
            btnReadOneModule.Text = Trans("停止");

            Byte bResult = 0;
            if (!bCDoInModule)
            {
                bResult = this.twsOper.tws_Module_ReadCorrectionData(this.m_hDevice, nMBAddr,
                    nAddr, M, O, 1024, true, szFileName, this.m_monitor_progress);
            }
            else
            {
                bool bStoreToFile = true;
                bResult = this.twsOper.tws_Module_ReadCorrectionData2(this.m_hDevice, nMBAddr,
                    nAddr, M, O, 1024, bStoreToFile, szFileName, this.m_monitor_progress);
            }

            if (bResult == 0)
            {
                strOut = strOut + " " + Trans("成功") + "!";
            }
            else strOut = strOut + " " + Trans("失败") + "!";

            WriteOutputWithTime(strOut);
            CloseCommunication();
            ControlsEnable(ctrls, true);
            GroupBoxDisable(false, gpCalibrationDataProcess);
            btnReadOneModule.Text = Trans("读取单个模块");
            // Clearing these flags lets the button start a new read; the stop state is reset
            // whichever way the read ended.
            m_bCommandRunning = false;
            m_bReadModuleCD_Stop = false;
        }
        private void btnReadOneModule_Click(object sender, EventArgs e)
        {
            // While a read is running, this button acts as Stop. A stop thread is started whenever
            // a device handle exists, even if stop was already requested. Without a handle, the
            // stop flag is only reset.
            if (m_bCommandRunning)
            {
                if (!this.m_bReadModuleCD_Stop)
                {
                    this.m_bReadModuleCD_Stop = true;
                    if (this.twsOper != null && this.m_hDevice != -1)
                    {
                        Thread t = new Thread(new ParameterizedThreadStart(ThreadStopFunction));
                        t.Start(null);
                    }
                    else
                    {
                        this.m_bReadModuleCD_Stop = false;
                    }
                }
                else
                {
                    if (this.twsOper != null && this.m_hDevice != -1)
                    {
                        Thread t = new Thread(new ParameterizedThreadStart(ThreadStopFunction));
                        t.Start(null);
                    }
                    else
                    {
                        this.m_bReadModuleCD_Stop = false;
                    }
                }
                return;
            }

            int nModuleYAddr, nModuleXAddr;
            ushort nMBAddr = GetMBAddr();
            if (nMBAddr == 0)
            {
                if (ShowUnitAddressDialog() == DialogResult.Cancel)
                {
                    m_bCommandRunning = false;
                    this.m_bReadModuleCD_Stop = false;
                    return;
                }
            }

            nMBAddr = GetMBAddr();
            if (nMBAddr == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_bCommandRunning = false;
                this.m_bReadModuleCD_Stop = false;
                return;
            }

            if (!CheckMBAddr(nMBAddr))
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_bCommandRunning = false;
                this.m_bReadModuleCD_Stop = false;
                return;
            }

            UnitTypeV2 selectType = GetSelectedPanelType();

            if (MessageBox.Show(Trans("请确认当前箱体类型是否正确?"), Trans("注意"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                m_bCommandRunning = false;
                this.m_bReadModuleCD_Stop = false;
                return;
            }

            Point p = GetModuleAddr();
            nModuleYAddr = p.Y;
            nModuleXAddr = p.X;

            if (nModuleYAddr == 0 && nModuleXAddr == 0)
            {
                if (ShowModuleAddressDialog() == DialogResult.Cancel)
                {
                    m_bCommandRunning = false;
                    this.m_bReadModuleCD_Stop = false;
                    return;
                }
            }

            p = GetModuleAddr();
            nModuleYAddr = p.Y;
            nModuleXAddr = p.X;

            if (nModuleYAddr > selectType.ModuleHeight || nModuleXAddr > selectType.ModuleWidth)
            {
                MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_bCommandRunning = false;
                this.m_bReadModuleCD_Stop = false;
                return;
            }

            if (nModuleYAddr == 0 && nModuleXAddr != 0)
            {
                MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_bCommandRunning = false;
                this.m_bReadModuleCD_Stop = false;
                return;
            }

            if (nModuleYAddr != 0 && nModuleXAddr == 0)
            {
                MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_bCommandRunning = false;
                this.m_bReadModuleCD_Stop = false;
                return;
            }

            ushort nAddr = DorreDor.TWSTools.GetModuleAddress(selectType.SubName, nModuleYAddr, nModuleXAddr);

            // This duplicates the broadcast case for p, which the mixed-zero checks above already
            // allow only as 0,0.
            if (p.X == 0 && p.Y == 0)
            {
                MessageBox.Show(Trans("写入单个模块校正数据不能用广播地址") + "!", Trans("模块地址错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_bCommandRunning = false;
                this.m_bReadModuleCD_Stop = false;
                return;
            }

            SaveFileDialog SaveFileDlg = new SaveFileDialog();
            // The extension follows where the correction data lives: .zdat when it is only in the
            // module, .dat otherwise.
            if(!this.IsCalibrationDataOnlyInModule())
            {
                SaveFileDlg.Filter = Trans("模块校正数据文件") + "|*.dat";
            }
            else
            {
                SaveFileDlg.Filter = Trans("模块校正数据文件") + "|*.zdat";
            }

            DialogResult vbResult = SaveFileDlg.ShowDialog(this);
            if (vbResult == DialogResult.Cancel)
            {
                m_bCommandRunning = false;
                this.m_bReadModuleCD_Stop = false;
                return;
            }
            string szFileName = SaveFileDlg.FileName;

            OperationResult opResult = null;
            if ((opResult = OpenCommunication()).Status == false)
            {
                WriteStatusMessage(opResult.Message);
                WriteOutputWithTime(opResult.Message);
                m_bCommandRunning = false;
                this.m_bReadModuleCD_Stop = false;
                return;
            }

            WriteStatusMessage("");
            // Set only after all prompts and the open succeed; every earlier exit leaves both
            // flags false.
            m_bCommandRunning = true;

            ArrayList arr = new ArrayList();
            arr.Add(nMBAddr);
            arr.Add(nAddr);
            // Pixel width is added before pixel height; the thread reads them back as M then O.
            arr.Add(selectType.ModulePixelWidth);
            arr.Add(selectType.ModulePixelHeight);
            arr.Add(szFileName);
            arr.Add(nModuleYAddr);
            arr.Add(nModuleXAddr);
            arr.Add(this.IsCalibrationDataOnlyInModule());
            Thread tRead = new Thread(new ParameterizedThreadStart(ReadBoardCDThread));
            tRead.Start(arr);
        }
        #endregion
    }
}

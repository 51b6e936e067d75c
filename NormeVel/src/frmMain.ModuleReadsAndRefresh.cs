using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PluginLib;
using DorreDor;

// The handlers the MY9553 form (NormeVel) and the cabinet maintenance form (MellaVel) share: one
// source that both projects compile, MellaVel.csproj with MELLAVEL defined.
#if MELLAVEL
namespace MellaVel
#else
namespace NormeVel
#endif
{
    public partial class frmMain : BaseFormV2
    {
        #region 控件与线程
    /// <summary>
    /// Hidden controls are skipped, so they keep their current Enabled state.
    /// </summary>
    private void ControlsEnable(Control[] arr, bool bEnable)
    {
      foreach (Control control in arr)
      {
        if (control.Visible)
          control.Enabled = bEnable;
      }
    }

    /// <summary>
    /// Nothing changes when ctrlExcept is null. The match is on the exact type name, so classes
    /// derived from GroupBox are not affected.
    /// </summary>
    private void GroupBoxDisable(bool bDisable, Control ctrlExcept)
    {
      foreach (Control control in this.panel1.Controls)
      {
        if (control.GetType().ToString() == "System.Windows.Forms.GroupBox" && ctrlExcept != null && control != ctrlExcept)
          control.Enabled = !bDisable;
      }
    }

    /// <summary>
    /// Returns an empty string when the user cancels, after showing an error. Callers must check
    /// for the empty result.
    /// </summary>
    private string FolderDlg(string szInfo)
    {
      string str = "";
      FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
      folderBrowserDialog.Description = szInfo;
      folderBrowserDialog.ShowNewFolderButton = true;
      folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
      if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
        str = folderBrowserDialog.SelectedPath;
      else
        MessageBox.Show(this.Trans("未选择路径") + "!", this.Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
      return str;
    }

    /// <summary>
    /// Removes files and subfolders depth-first, so each directory is empty before Directory.Delete
    /// runs on it. A missing directory is a no-op.
    /// </summary>
    public void DeleteFolder(string dir)
    {
      if (!Directory.Exists(dir))
        return;
      foreach (string path in Directory.GetFileSystemEntries(dir))
      {
        if (System.IO.File.Exists(path))
          System.IO.File.Delete(path);
        else
          this.DeleteFolder(path);
      }
      Directory.Delete(dir);
    }

    /// <summary>
    /// Keeps sending the stop command every 500 ms until the worker clears m_bCommandRunning. After
    /// 5000 tries, about 2500 s in total, it gives up. It does nothing when no device is open.
    /// </summary>
    private void ThreadStopFunction(object obj)
    {
      if (this.m_hDevice == -1)
        return;
      int nCount = 5000;
      int nWaitMs = 500;
      for (int index = 0; index < nCount; ++index)
      {
        if (!this.m_bCommandRunning)
          return;
        this.twsOper.sys_Stop(this.m_hDevice);
        Thread.Sleep(nWaitMs);
      }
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

        #region Flash电流校正系数
        /// <summary>
        /// 从Flash参数中寻找匹配的色温值
        /// </summary>
        /// <param name="src"></param>
        /// <param name="nOffset"></param>
        /// <param name="data"></param>
        /// <param name="b50Hz"></param>
        /// <param name="nIndexMax"></param>
        /// <returns></returns>
        private int FindColorTempInData(byte[] src, int nOffset, ushort[] data, bool b50Hz, int nIndexMax = 5)
        {
            int nResult = -1;   //找到时的返回值的序号   
            for (int i = 0; i < nIndexMax; i++)
            {
                byte[] buffer = new byte[12];
                Array.Copy(src, nOffset + i * 12, buffer, 0, 12);
                bool bEqual = true;

                ushort number = 0;
                for (int j = 0; j < 3; j++)
                {
                    if (b50Hz == false)
                    {
                        number = MAKEWORD(buffer[2 * j + 1], buffer[2 * j]);
                        if (number != data[j])
                        {
                            bEqual = false;
                            break;
                        }
                    }
                    else
                    {
                        number = MAKEWORD(buffer[2 * (j + 3) + 1], buffer[2 * (j + 3)]);
                        if (number != data[j])
                        {
                            bEqual = false;
                            break;
                        }
                    }
                }

                if (bEqual == true)
                {
                    nResult = i;
                    // Maps the storage slot to the name index. For example, slot 0 gives 3 (9300K)
                    // and slot 3 gives 0 (3200K). The map is its own inverse, so it matches nOrder
                    // in AnalyzeFlashGainData. Both tables must be changed together.
                    int[] nMatchIndex = new int[] { 3, 1, 4, 0, 2 };
                    return nMatchIndex[nResult];
                }
            }
            return nResult;
        }

        /// <summary>
        /// 解析箱体Flash里的增益电流系数信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string AnalyzeFlashGainData(byte[] mbPara, byte[] data)
        {
            string[] szColorTempList = new string[]{
                "3200K",
                "6500K",
                "8500K",
                "9300K",
                "Custom"
            };

            // Fifteen gain bytes are taken from the parameter block in five groups of three (R, G,
            // B). In order they are: low refresh 60Hz, low refresh 50Hz, high refresh 60Hz, high
            // refresh 50Hz, then custom.
            ushort[] nPara = new ushort[15];
            int[] nOffset = new int[]{
183,187,191,195,199,
203,219,223,
227,231,235,239,
207,211,215
};
            for (int i = 0; i < 15; i++)
            {
                nPara[i] = (ushort)mbPara[nOffset[i]];
                // Only the low 6 bits are kept, so each gain is in the range 0..63. A flash slot
                // can only match when its words hold values in that range.
                nPara[i] &= 0x3f;
            }

            //分析校正电流增益
            string[] szTitle = new string[]{
                Trans("低刷新率") + " 60Hz " +Trans("电流增益"),
                Trans("低刷新率") + " 50Hz " +Trans("电流增益"),
                Trans("高刷新率") + " 60Hz " +Trans("电流增益"),
                Trans("高刷新率") + " 50Hz " +Trans("电流增益"),
                  "3D "+Trans("电流增益")
            };

            StringBuilder sb = new StringBuilder();

            // Byte 61 equal to 1 means 50Hz, and any other value means 60Hz.
            bool b50Hz = (mbPara[61] == 1);

            int nIndex = -1;    //当前色温Index
            // Byte 32 equal to 1 selects the custom gains. Those are searched in the block at 1024
            // using the 60Hz columns, whatever the 50/60Hz setting is. Otherwise byte 33 picks the
            // low-refresh block (0) or the high-refresh block (512).
            if (mbPara[32] == 1)    //自定义增益
            {
                sb.AppendLine(string.Format("{0}:{1}-{2}-{3}", Trans("电流增益"), nPara[12], nPara[13], nPara[14]));
                nIndex = FindColorTempInData(data, 1024, new ushort[3] { nPara[12], nPara[13], nPara[14] }, false);
            }
            else
            {
                if (mbPara[33] == 0)    //低刷新率
                {
                    if (b50Hz == false)
                    {
                        sb.AppendLine(string.Format("{0}:{1}-{2}-{3}", Trans("电流增益"), nPara[0], nPara[1], nPara[2]));
                        nIndex = FindColorTempInData(data, 0, new ushort[3] { nPara[0], nPara[1], nPara[2] }, b50Hz);
                    }
                    else
                    {
                        sb.AppendLine(string.Format("{0}:{1}-{2}-{3}", Trans("电流增益"), nPara[3], nPara[4], nPara[5]));
                        nIndex = FindColorTempInData(data, 0, new ushort[3] { nPara[3], nPara[4], nPara[5] }, b50Hz);
                    }
                }
                else
                {
                    if (b50Hz == false)
                    {
                        sb.AppendLine(string.Format("{0}:{1}-{2}-{3}", Trans("电流增益"), nPara[6], nPara[7], nPara[8]));
                        nIndex = FindColorTempInData(data, 512, new ushort[3] { nPara[6], nPara[7], nPara[8] }, b50Hz);
                    }
                    else
                    {
                        sb.AppendLine(string.Format("{0}:{1}-{2}-{3}", Trans("电流增益"), nPara[9], nPara[10], nPara[11]));
                        nIndex = FindColorTempInData(data, 512, new ushort[3] { nPara[9], nPara[10], nPara[11] }, b50Hz);
                    }
                }
            }
            if (nIndex == -1)
            {
                sb.AppendLine("Current Color Temp Not Found!");
            }
            else
            {
                sb.AppendLine(string.Format("{0}:{1}", Trans("当前色温"), szColorTempList[nIndex]));
            }

            //分析各个色温值

            int[] nOrder = new int[] {3,1,4,0,2};
            // Start offsets for the five titles. Low and high refresh each use their block, with
            // 60Hz at +0 and 50Hz at +6 within every 12-byte slot. 3D uses the block at 1024.
            int[] nColorOrder = new int[] { 0, 6, 512, 518, 1024 };
            ushort[] oe = new ushort[3];
            for (int i = 0; i < 5; i++)
            {
                sb.AppendLine(szTitle[i] + " " + Trans("色温值") + ":");
                for (int j = 0; j < 5; j++)
                {
                    for (int k = 0; k < 3; k++)
                    {
                        // For example, high refresh 50Hz, 8500K, green reads the pair at 518 +
                        // 12*4 + 2*1 = 568 and 569.
                        byte r = data[nColorOrder[i] + 12 * nOrder[j] + 2 * k];
                        byte l = data[nColorOrder[i] + 12 * nOrder[j] + 2 * k + 1];
                        ushort v = MAKEWORD(l, r);
                        oe[k] = v;
                    }
                    sb.AppendLine(string.Format("{0} RGB {1} = {2}-{3}-{4}", szColorTempList[j],
                        Trans("电流增益"), oe[0], oe[1], oe[2]));
                }
                sb.AppendLine(" ");
            }

            return sb.ToString();
        }
        #endregion

        #region 刷新率
        /// <summary>
        /// Switches every module to the high (1) or low (0) refresh rate.
        /// </summary>
        private void btnSwithRefreshRate_Click(object sender, EventArgs e)
        {
            byte val = (byte)(cbSwithRefreshRate.SelectedIndex == 0 ? 1 : 0);
            SendCommand(gpSwithRefreshRate.Text + " " + cbSwithRefreshRate.Text + " ",
                addr => twsOper.tws_Module_9553SwitchRefreshRate(m_hDevice, addr, 0, val));
        }
        #endregion
    }
}

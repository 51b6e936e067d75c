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

namespace NormeVel
{
    public partial class frmMain : BaseFormV2
    {
        /// <summary>
        /// Background worker for a single module write. The argument list order must match
        /// btnWriteOneModule_Click: main board address, module address, pixel width, pixel height,
        /// file name, row, column, divided-format flag.
        /// </summary>
        private void WriteBoardCDThread(object obj)
        {
            ArrayList arrTemp = obj as ArrayList;
            ushort addrMB = (ushort)arrTemp[0];
            ushort addr = (ushort)arrTemp[1];
            int nWidth = (int)arrTemp[2];
            int nHeight = (int)arrTemp[3];
            string filename = (string)arrTemp[4];
            int nModuleRow = (int)arrTemp[5];
            int nModuleCol = (int)arrTemp[6];
            string msg = string.Format(Trans("写入模块校正数据 行:{0} 列:{1}") + "...", nModuleRow, nModuleCol);

            WriteStatusMessage(msg);
            WriteOutputWithTime(msg);

            // Chooses the writer: false uses tws_Module_WriteCorrectionData, true uses the second
            // variant with the extended flag set.
            bool bdiv = (bool)arrTemp[7];

            GroupBoxDisable(true, gpCalibrationDataProcess);
            Control[] cts = { btnMerge, btnSplit, btnWriteCabinetFileToAllModules, btnWriteModuleFiles, btnReadOneModule, btnModulesToMainboard, btnReadAllModules, btnModulesToMainboard };
            ControlsEnable(cts, false);

            btnWriteOneModule.Text = Trans("停止");
            byte ret = 0;

            if (!bdiv)
            {
                ret = twsOper.tws_Module_WriteCorrectionData(m_hDevice, addrMB, addr, nWidth, nHeight, 1024, true, filename, m_monitor_progress);
            }
            else
            {
                bool bExt = true;
                ret = twsOper.tws_Module_WriteCorrectionData2(m_hDevice, addrMB, addr, nWidth, nHeight, 1024, bExt, filename, m_monitor_progress);
            }

            if (ret == 0)
                msg += " " + Trans("成功") + "!";
            else
                msg += " " + Trans("失败") + "!";

            WriteStatusMessage(msg);
            WriteOutputWithTime(msg);

            // Runs on every path because both writers return a status instead of throwing.
            // Clearing the flags last lets the button start a new command.
            CloseCommunication();
            ControlsEnable(cts, true);
            GroupBoxDisable(false, gpCalibrationDataProcess);
            btnWriteOneModule.Text = Trans("写入单个模块");

            m_bCommandRunning = false;
            m_bWriteModuleCD_Stop = false;
        }

        /// <summary>
        /// While a command is running, this same button acts as the stop button: it launches
        /// ThreadStopFunction on its own thread so the UI thread is not blocked. If there is no
        /// open device, the stop flag is reset instead.
        /// </summary>
        private void btnWriteOneModule_Click(object sender, EventArgs e)
        {
            if (m_bCommandRunning)
            {
                if (!m_bWriteModuleCD_Stop)
                {
                    m_bWriteModuleCD_Stop = true;
                    if (twsOper != null && m_hDevice != -1)
                    {
                        ParameterizedThreadStart ts = new ParameterizedThreadStart(ThreadStopFunction);
                        Thread thOper = new Thread(ts);
                        thOper.Start(null);
                    }
                    else
                        m_bWriteModuleCD_Stop = false;
                }
                else
                {
                    if (twsOper != null && m_hDevice != -1)
                    {
                        ParameterizedThreadStart ts = new ParameterizedThreadStart(ThreadStopFunction);
                        Thread thOper = new Thread(ts);
                        thOper.Start(null);
                    }
                    else
                        m_bWriteModuleCD_Stop = false;
                }
                return;
            }

            //check addr
            ushort addrMB = GetMBAddr();
            // An address of 0 means broadcast. The user is offered a chance to pick a cabinet, and
            // the address is then read again, because writing one module needs a specific cabinet.
            if (addrMB == 0)//broad cast
            {
                if (ShowUnitAddressDialog() == DialogResult.Cancel)
                {
                    m_bCommandRunning = false;
                    m_bWriteModuleCD_Stop = false;
                    return;
                }
            }

            addrMB = GetMBAddr();
            if (addrMB == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_bCommandRunning = false;
                m_bWriteModuleCD_Stop = false;
                return;
            }
            if (!CheckMBAddr(addrMB))
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_bCommandRunning = false;
                m_bWriteModuleCD_Stop = false;
                return;
            }

            //get paneltype
            UnitTypeV2 paneltype = GetSelectedPanelType();
            if (MessageBox.Show(Trans("请确认当前箱体类型是否正确?"),
                    Trans("注意"), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No)
            {
                m_bCommandRunning = false;
                m_bWriteModuleCD_Stop = false;
                return;
            }            
            Point moduleRC = GetModuleAddr();
            int nModuleRow = moduleRC.Y; int nModuleCol = moduleRC.X;
            // Row 0 and column 0 together mean a broadcast module address. Exactly one of them
            // being 0 is rejected further down.
            if( nModuleRow == 0 && nModuleCol == 0 )
            {
                if (ShowModuleAddressDialog() == DialogResult.Cancel)
                    return;
            }
            moduleRC = GetModuleAddr();
            nModuleRow = moduleRC.Y; nModuleCol = moduleRC.X;
            if (nModuleRow == 0 && nModuleCol == 0)
            {
                MessageBox.Show(Trans("写入单个模块校正数据不能用广播地址")+"!", Trans("模块地址错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Row and column are 1-based and must not exceed the cabinet's module rows
            // (ModuleHeight) and columns (ModuleWidth).
            if (nModuleRow > paneltype.ModuleHeight || nModuleCol > paneltype.ModuleWidth)
            {
                MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_bCommandRunning = false;
                m_bWriteModuleCD_Stop = false;
                return;
            }
            else if (nModuleRow == 0 && nModuleCol != 0)
            {
                MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_bCommandRunning = false;
                m_bWriteModuleCD_Stop = false;
                return;
            }
            else if (nModuleRow != 0 && nModuleCol == 0)
            {
                MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_bCommandRunning = false;
                m_bWriteModuleCD_Stop = false;
                return;
            }

            ushort addr = TWSTools.GetModuleAddress(paneltype.SubName, nModuleRow, nModuleCol);
            OpenFileDialog ofd = new OpenFileDialog();
            // Modules that hold calibration data only in themselves use .zdat files. Other modules
            // use .dat.
            if (!IsCalibrationDataOnlyInModule())
            {
                ofd.Filter = Trans("模块校正数据文件") + "|*.dat";
            }
            else
            {
                ofd.Filter = Trans("模块校正数据文件") + "|*.zdat";
            }
            DialogResult dr = ofd.ShowDialog(this);
            if (dr == DialogResult.Cancel)
            {
                m_bCommandRunning = false;
                m_bWriteModuleCD_Stop = false;
                return;
            }
            string filename = ofd.FileName;

            OperationResult result = null;
            if (!(result = OpenCommunication()).Status)
            {
                WriteStatusMessage(result.Message);
                WriteOutputWithTime(result.Message);
                m_bCommandRunning = false;
                m_bWriteModuleCD_Stop = false;
                return;
            }
            WriteStatusMessage("");

            // The running flag is set only after communication opens, so earlier returns never
            // leave it set.
            m_bCommandRunning = true;

            ArrayList arrTemp = new ArrayList();
            arrTemp.Add(addrMB);
            arrTemp.Add(addr);
            arrTemp.Add(paneltype.ModulePixelWidth);
            arrTemp.Add(paneltype.ModulePixelHeight);
            arrTemp.Add(filename);
            arrTemp.Add(nModuleRow);
            arrTemp.Add(nModuleCol);
            arrTemp.Add(IsCalibrationDataOnlyInModule());
            ParameterizedThreadStart tsWrite = new ParameterizedThreadStart(WriteBoardCDThread);
            Thread thWrite = new Thread(tsWrite);
            thWrite.Start(arrTemp);
        }

        /// <summary>
        /// Optionally reads every module's serial number and passes the list, in row-major order,
        /// to the merge dialog together with the chosen folder.
        /// </summary>
        private void btnMerge_Click(object sender, EventArgs e)
        {
            UnitTypeV2 paneltype = GetSelectedPanelType();
            if (MessageBox.Show(Trans("请确认当前箱体类型是否正确?"),
                                            Trans("注意"), MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            string path = "";
            if (MessageBox.Show(Trans("是否读取模块序列号?"),
                                            Trans("注意"), MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                dlg.Description = Trans("请选择目录") + ":";
                dlg.ShowNewFolderButton = true;
                dlg.RootFolder = Environment.SpecialFolder.MyComputer;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    path = dlg.SelectedPath;
                }
                else
                {
                    MessageBox.Show(Trans("未选择路径") + "!", Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                ushort addrMB = GetMBAddr();
                if (!CheckMBAddr(addrMB))
                {
                    MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //try open comm
                OperationResult result = null;
                if (!(result = OpenCommunication()).Status)
                {
                    WriteStatusMessage(result.Message);
                    WriteOutputWithTime(result.Message);
                    return;
                }

                //read each module's serial number
                byte[] bDatSN = new byte[1024];
                int nRecv = bDatSN.Length;
                string szModulePath = "";
                string szTemp = "";

                ushort addr = 0;
                byte ret = 0;

                StringBuilder sb = new StringBuilder();
                sb.Append("----" + Trans("模块序列号从箱体正面看") + "---\r\n");
                List<String> lstModulePath = new List<string>();
                int nModuleNum = paneltype.ModuleWidth * paneltype.ModuleHeight;
                for (int row = 0; row < paneltype.ModuleHeight; row++)
                {
                    for (int col = 0; col < paneltype.ModuleWidth; col++)
                    {
                        szTemp = string.Format(Trans("第{0}行 第{1}列模块:"), row + 1, col + 1);
                        addr = TWSTools.GetModuleAddress(paneltype.SubName, row + 1, col + 1);
                        ret = twsOper.tws_Module_SerialNumber(m_hDevice, addrMB, addr, false, bDatSN, nRecv, true);
                        if (ret == 0)
                        {
                            int nIllegal = 0, nAllEmpty = 0;
                            // A serial number is 17 bytes. All 0xFF means an empty chip and is
                            // recorded as seventeen '0' characters. Any byte that is not a digit
                            // marks the serial as malformed.
                            for (int j = 0; j < 17; ++j)
                            {
                                if (0xff == bDatSN[j])
                                    ++nAllEmpty;
                                else if (bDatSN[j] < '0' || bDatSN[j] > '9')
                                {
                                    ++nIllegal;
                                }
                            }

                            if (nAllEmpty == 17)
                            {
                                szModulePath = "00000000000000000";
                                lstModulePath.Add(szModulePath);
                            }
                            else if (nIllegal > 0)
                            {
                                szModulePath = Trans("序列号格式有误");
                                // Failed or malformed reads add an empty entry, which blocks the
                                // merge dialog below.
                                lstModulePath.Add("");
                            }
                            else
                            {
                                byte[] sn = new byte[17];
                                for (int j = 0; j < 17; ++j)
                                {
                                    sn[j] = bDatSN[j];
                                }

                                szModulePath = Encoding.Default.GetString(sn);
                                lstModulePath.Add(szModulePath);
                            }
                        }
                        else
                        {
                            szModulePath = " " + Trans("读取失败") + " !";
                            lstModulePath.Add("");
                        }
                        //write output
                        sb.AppendLine(szTemp + szModulePath);
                        //write process
                        SetPrograss(Trans("正在读取所有模块的时间码") + "...", "", 100 * lstModulePath.Count / nModuleNum);
                    }
                }
                WriteOutputWithTime(sb.ToString());
                //check the result
                bool bGetSN = true;
                foreach (string temp in lstModulePath)
                {
                    if (temp == "")
                    {
                        bGetSN = false;
                        break;
                    }
                }
                // An empty list, which happens when the cabinet has zero modules, also counts as a
                // failure.
                if (lstModulePath.Count == 0)
                    bGetSN = false;
                if (!bGetSN)
                {
                    MessageBox.Show(Trans("模块时间码读取有误") + "!", Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                frmComboBoard dlgCmb = new frmComboBoard();
                dlgCmb.Clone(this);
                dlgCmb.SetOperObj(ref twsOper, paneltype.ModulePixelWidth, paneltype.ModulePixelHeight, paneltype.ModuleWidth, paneltype.ModuleHeight);
                dlgCmb.SetModulePath(path, lstModulePath);

                dlgCmb.ShowDialog();
            }
            else
            {
                frmComboBoard dlgCmb = new frmComboBoard();
                dlgCmb.Clone(this);
                dlgCmb.SetOperObj(ref twsOper, paneltype.ModulePixelWidth, paneltype.ModulePixelHeight, paneltype.ModuleWidth, paneltype.ModuleHeight);
                dlgCmb.ShowDialog();
            }
        }

        private void btnSplit_Click(object sender, EventArgs e)
        {
            UnitTypeV2 paneltype = GetSelectedPanelType();
            if (MessageBox.Show(Trans("请确认当前箱体类型是否正确?"),
                                Trans("注意"), MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            string filename = "";
            OpenFileDialog ofdSdat = new OpenFileDialog();
            ofdSdat.Filter = Trans("校正数据文件") + "(*.sdat)|*.sdat|" + Trans("校正数据文件") + "(*.dat)|*.dat";
            DialogResult dr = ofdSdat.ShowDialog(this);
            if (dr != DialogResult.OK)
                return;
            filename = ofdSdat.FileName;

            string path = FolderDlg(Trans("请选择目标文件夹") + ":");
            if (path == "")
                return;

            // The total cabinet pixel size is passed along with the module grid so the file can be
            // split into module files.
            int nPWidth = paneltype.ModuleWidth * paneltype.ModulePixelWidth;
            int nPHeight = paneltype.ModuleHeight * paneltype.ModulePixelHeight;
            if (twsOper.sys_CorrectionFile_divide(paneltype.ModuleHeight, paneltype.ModuleWidth, nPWidth, nPHeight, filename, path) == 0)
            {
                MessageBox.Show(Trans("箱体校正数据拆分") + " " + Trans("成功") + "!");
            }
            else
            {
                MessageBox.Show(Trans("箱体校正数据拆分") + " " + Trans("失败") + "!");
            }
        }

        private void btnReplaceModules_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same button toggles between starting the operation and stopping it, like
        /// btnWriteOneModule_Click.
        /// </summary>
        private void btnModulesToMainboard_Click(object sender, EventArgs e)
        {
            if (m_bCommandRunning)
            {
                if (!m_bReadModulesDataToMB_Stop)
                {
                    m_bReadModulesDataToMB_Stop = true;
                    if (twsOper != null && m_hDevice != -1)
                    {
                        ParameterizedThreadStart ts = new ParameterizedThreadStart(ThreadStopFunction);
                        Thread thOper = new Thread(ts);
                        thOper.Start(null);
                    }
                    else
                        m_bReadModulesDataToMB_Stop = false;
                }
                else
                {
                    if (twsOper != null && m_hDevice != -1)
                    {
                        ParameterizedThreadStart ts = new ParameterizedThreadStart(ThreadStopFunction);
                        Thread thOper = new Thread(ts);
                        thOper.Start(null);
                    }
                    else
                        m_bReadModulesDataToMB_Stop = false;
                }
                return;
            }

            //check addr
            ushort addrMB = GetMBAddr();
            if (addrMB == 0)//broad cast
            {
                if (ShowUnitAddressDialog() == DialogResult.Cancel)
                {
                    m_bCommandRunning = false;
                    m_bReadModulesDataToMB_Stop = false;
                    return;
                }
            }

            addrMB = GetMBAddr();
            if (addrMB == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_bCommandRunning = false;
                m_bReadModulesDataToMB_Stop = false;
                return;
            }
            if (!CheckMBAddr(addrMB))
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_bCommandRunning = false;
                m_bReadModulesDataToMB_Stop = false;
                return;
            }

            if (MessageBox.Show(Trans("这个操作会改变主板校正数据,是否继续?"),
                Trans("注意"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                return;

            UnitTypeV2 paneltype = GetSelectedPanelType();
            if (MessageBox.Show(Trans("请确认当前箱体类型是否正确?"),
                  Trans("注意"), MessageBoxButtons.YesNo,
                  MessageBoxIcon.Question) == DialogResult.No)
            {
                m_bCommandRunning = false;
                m_bReadModulesDataToMB_Stop = false;
                return;
            }

            OperationResult result = null;
            if (!(result = OpenCommunication()).Status)
            {
                WriteStatusMessage(result.Message);
                WriteOutputWithTime(result.Message);
                return;
            }

            // The stop flag is cleared before the worker starts, so an earlier stop request cannot
            // cancel this run.
            m_bReadModulesDataToMB_Stop = false;
            btnModulesToMainboard.Text = Trans("停止");
            m_bCommandRunning = true;

            ArrayList arrTemp = new ArrayList();
            arrTemp.Add(addrMB);
            arrTemp.Add(paneltype.ModulePixelWidth);
            arrTemp.Add(paneltype.ModulePixelHeight);
            arrTemp.Add(paneltype.ModuleWidth);
            arrTemp.Add(paneltype.ModuleHeight);
            arrTemp.Add(paneltype.SubName);
            ParameterizedThreadStart tsRead = new ParameterizedThreadStart(threadReadAllModuleCDandWrite2MB);
            Thread thRead = new Thread(tsRead);
            thRead.Start(arrTemp);
        }

        /// <summary>
        /// Background worker: reads every module's calibration data into a temporary folder, merges
        /// the files into one cabinet file and writes it to the main board. Every exit path closes
        /// communication, re-enables the controls, restores the button text, deletes the temporary
        /// folder and clears m_bCommandRunning and m_bReadModulesDataToMB_Stop, so another command
        /// can start afterwards.
        /// </summary>
        private void threadReadAllModuleCDandWrite2MB(object obj)
        {
            // The argument list order is fixed by btnModulesToMainboard_Click: main board address,
            // module pixel width and height, module columns and rows, sub name.
            ArrayList arrTemp = obj as ArrayList;
            ushort addrMB = (ushort)arrTemp[0];
            int nRPanelWidth = (int)arrTemp[1];
            int nRPanelHeight = (int)arrTemp[2];
            int nModuleWidth = (int)arrTemp[3];
            int nModuleHeight = (int)arrTemp[4];
            string strSubName = (string)arrTemp[5];

            // Cabinet pixel size is module count times module pixels per axis, e.g. 4 columns of
            // 64-pixel modules give 256.
            int nPWidth = nModuleWidth * nRPanelWidth;
            int nPHeight = nModuleHeight * nRPanelHeight;

            TimeElapsed.Start();

            //create new temp folder                       
            DateTime dtNow = DateTime.Now;
            // The folder name joins hour, minute, second and millisecond without separators, so it
            // is unique only within a day and only by timing.
            string gestPath = string.Format("{0}\\{1}{2}{3}{4}",
                                            Path, dtNow.Hour, dtNow.Minute, dtNow.Second, dtNow.Millisecond);
            if (!Directory.Exists(gestPath))
            {
                Directory.CreateDirectory(gestPath);
            }
            // The folder is checked a second time because creation may fail silently, and every
            // module file below is written into it.
            if (!Directory.Exists(gestPath))
            {
                WriteOutputWithTime(Trans("临时文件夹创建失败") + "!");
                m_bCommandRunning = false;
                m_bReadModulesDataToMB_Stop = false;
                btnModulesToMainboard.Text = Trans("读取所有模块到主板");
                return;
            }

            //board to testmode color black            
            byte ret = 0;
            // The board shows black while modules are read and goes back to blue on every exit
            // after this point. If switching fails, nothing has been read yet, so only cleanup is
            // done.
            if (!ChangeMBtoTestColor(addrMB, TestModeColor.Black))
            {
                CloseCommunication();
                DeleteFolder(gestPath);
                m_bCommandRunning = false;
                m_bReadModulesDataToMB_Stop = false;
                btnModulesToMainboard.Text = Trans("读取所有模块到主板");
                return;
            }

            GroupBoxDisable(true, gpCalibrationDataProcess);
            Control[] cts = { btnMerge, btnSplit, btnWriteCabinetFileToAllModules, btnWriteModuleFiles, btnReadOneModule, btnWriteOneModule, btnReadAllModules, btnZdatConvert, btnDat2Sdat, btnSdat2dat };
            ControlsEnable(cts, false);

            string szModuleFilename = "";
            string msg = "";

            ushort addr = 0;
            int nModuleRow = 0;    //模块所在行
            int nModuleCol = 0;    //模块所在列

            string szAllFilename = ""; //所有模块分割后数据文件名
            int nTotModule = nModuleHeight * nModuleWidth;

            // Modules are visited row by row. i maps to a 1-based row and column, e.g. with 4
            // columns, i = 5 gives row 2, column 2.
            for (int i = 0; i < nTotModule; ++i)
            {
                nModuleRow = (i / nModuleWidth) + 1;
                nModuleCol = (i % nModuleWidth) + 1;
                addr = TWSTools.GetModuleAddress(strSubName, nModuleRow, nModuleCol);

                //Write process msg
                
                msg = string.Format(Trans("读取模块校正数据 行:{0} 列:{1}"), nModuleRow, nModuleCol) + " ";

                //be stopped
                if (m_bReadModulesDataToMB_Stop)
                {
                    WriteStatusMessage(msg + " " + Trans("用户终止"));
                    WriteOutputWithTime(msg + " " + Trans("用户终止"));

                    ChangeMBtoTestColor(addrMB, TestModeColor.Blue);
                    CloseCommunication();
                    GroupBoxDisable(false, gpCalibrationDataProcess);
                    ControlsEnable(cts, true);

                    btnModulesToMainboard.Text = Trans("读取所有模块到主板");

                    DeleteFolder(gestPath);
                    m_bCommandRunning = false;
                    m_bReadModulesDataToMB_Stop = false;
                    return;
                }

                // File names use 0-based row and column, e.g. "1_1.dat" for row 2, column 2, while
                // the device address uses 1-based values.
                szModuleFilename = string.Format("{0}\\{1}_{2}.dat", gestPath, (nModuleRow - 1), (nModuleCol - 1));
                // The merge call receives all module files as one ';'-separated list in row-major
                // order, with no trailing separator after the last file.
                szAllFilename += szModuleFilename;
                if (i != nTotModule - 1)
                {
                    szAllFilename += ";";
                }
                
                //read one module correction data
                ret = twsOper.tws_Module_ReadCorrectionData(m_hDevice, addrMB, addr, nRPanelWidth, nRPanelHeight, 1024, false, szModuleFilename, m_monitor_progress);
                // A single failed module aborts the whole operation, so the main board is never
                // written with partial data.
                if (ret == 0)
                {
                    msg += " " + Trans("成功") + "!";
                    WriteStatusMessage(msg);
                    WriteOutputWithTime(msg);
                }
                else
                {
                    msg += " " + Trans("失败") + "!";
                    WriteStatusMessage(msg);
                    WriteOutputWithTime(msg);
                    if (m_bReadModulesDataToMB_Stop)
                    {
                        WriteStatusMessage(msg + " " + Trans("用户终止"));
                        WriteOutputWithTime(msg + " " + Trans("用户终止"));
                    }
                    ChangeMBtoTestColor(addrMB, TestModeColor.Blue);
                    CloseCommunication();
                    DeleteFolder(gestPath);
                    btnModulesToMainboard.Text = Trans("读取所有模块到主板");

                    m_bReadModulesDataToMB_Stop = false;
                    m_bCommandRunning = false;
                    ControlsEnable(cts, true);
                    GroupBoxDisable(false, gpCalibrationDataProcess);
                    return;
                }
            }

            //Merge files
            string szSdatFilename = string.Format("{0}\\All.sdat", gestPath);
            // An 18-byte block of zeros is passed as the merge's extended data.
            byte[] bExtendData = new byte[18];

            //be stopped
            if (m_bReadModulesDataToMB_Stop)
            {
                WriteStatusMessage(msg + " " + Trans("用户终止"));
                WriteOutputWithTime(msg + " " + Trans("用户终止"));

                ChangeMBtoTestColor(addrMB, TestModeColor.Blue);
                CloseCommunication();
                ControlsEnable(cts, true);
                GroupBoxDisable(false, gpCalibrationDataProcess);

                btnModulesToMainboard.Text = Trans("读取所有模块到主板");
                m_bReadModulesDataToMB_Stop = false;
                m_bCommandRunning = false;
                DeleteFolder(gestPath);
                return;
            }
            // Sizes are cast to byte for the merge, so module counts or pixel sizes above 255
            // would wrap around.
            ret = twsOper.sys_CorrectionFile_merge((byte)nModuleHeight, (byte)nModuleWidth, (byte)nRPanelWidth, (byte)nRPanelHeight, bExtendData, szAllFilename, szSdatFilename);
            if (ret == 0)
            {
                msg = szSdatFilename + " " + Trans("成功") + "!";
                WriteStatusMessage(msg);
                WriteOutputWithTime(msg);
            }
            else
            {
                msg = szSdatFilename + " " + Trans("失败");
                WriteStatusMessage(msg);
                WriteOutputWithTime(msg);

                ChangeMBtoTestColor(addrMB, TestModeColor.Blue);
                CloseCommunication();
                if (m_bReadModulesDataToMB_Stop)
                {
                    WriteStatusMessage(msg + " " + Trans("用户终止"));
                    WriteOutputWithTime(msg + " " + Trans("用户终止"));
                }
                DeleteFolder(gestPath);
                btnModulesToMainboard.Text = Trans("读取所有模块到主板");

                m_bReadModulesDataToMB_Stop = false;
                m_bCommandRunning = false;
                ControlsEnable(cts, true);
                GroupBoxDisable(false, gpCalibrationDataProcess);
                return;
            }

            string msgWrite = Trans("开始写入校正数据") + "...";
            WriteStatusMessage(msgWrite);
            WriteOutputWithTime(msgWrite);

            //be stopped
            if (m_bReadModulesDataToMB_Stop)
            {
                WriteStatusMessage(msg + " " + Trans("用户终止"));
                WriteOutputWithTime(msg + " " + Trans("用户终止"));

                ChangeMBtoTestColor(addrMB, TestModeColor.Blue);
                CloseCommunication();
                ControlsEnable(cts, true);
                GroupBoxDisable(false, gpCalibrationDataProcess);

                btnModulesToMainboard.Text = Trans("读取所有模块到主板");
                m_bReadModulesDataToMB_Stop = false;
                m_bCommandRunning = false;
                DeleteFolder(gestPath);
                return;
            }
            // The main board receives the full cabinet pixel size, not the per-module size.
            ret = twsOper.tws_WriteCorrectionData(m_hDevice, addrMB, nPWidth, nPHeight, szSdatFilename, m_monitor_progress);
            if (ret != 0)
            {
                msgWrite = Trans("校正数据写入主板失败!");
                WriteStatusMessage(msgWrite);
                WriteOutputWithTime(msgWrite);

                CloseCommunication();
                if (m_bReadModulesDataToMB_Stop)
                {
                    WriteStatusMessage(msg + " " + Trans("用户终止"));
                    WriteOutputWithTime(msg + " " + Trans("用户终止"));
                }
                DeleteFolder(gestPath);

                ControlsEnable(cts, true);
                GroupBoxDisable(false, gpCalibrationDataProcess);
                btnModulesToMainboard.Text = Trans("读取所有模块到主板");

                m_bReadModulesDataToMB_Stop = false;
                m_bCommandRunning = false;
                return;
            }

            msgWrite = Trans("校正数据写入主板成功!");
            WriteStatusMessage(msgWrite);
            WriteOutputWithTime(msgWrite);

            //Board go
            ChangeMBtoTestColor(addrMB, TestModeColor.Blue);
            TimeElapsed.Stop();
            WriteOutputWithTime(TimeElapsed.GetTimes());

            //Delete temp module files
            DeleteFolder(gestPath);

            ControlsEnable(cts, true);
            GroupBoxDisable(false, gpCalibrationDataProcess);
            btnModulesToMainboard.Text = Trans("读取所有模块到主板");

            m_bReadModulesDataToMB_Stop = false;
            m_bCommandRunning = false;
        }
        /// <summary>
        /// Switches the cabinet to test display mode and then sets the test color. Returns false
        /// and reports a message if either step fails. The 100 ms pauses after each command give
        /// the board time before the next command.
        /// </summary>
        private bool ChangeMBtoTestColor(ushort addrMB, TestModeColor clr)
        {
            byte ret = 0;
            ret = twsOper.tws_SetDisplayMode(m_hDevice, addrMB, (byte)DisplayMode.TEST);
            string msg = Trans("箱体工装模式设置失败!");
            if (ret != 0)
            {
                WriteStatusMessage(msg);
                WriteOutputWithTime(msg);
                return false;
            }
            System.Threading.Thread.Sleep(100);

            msg = Trans("箱体工装模式设置失败!");
            ret = twsOper.tws_SetTestColor(m_hDevice, addrMB, (byte)clr);
            if (ret != 0)
            {
                WriteStatusMessage(msg);
                WriteOutputWithTime(msg);
                return false;
            }
            System.Threading.Thread.Sleep(100);
            return true;
        }
        /// <summary>
        /// Background worker that writes module files from a folder to the selected module
        /// addresses. An empty path returns before any flag or control is touched, so the caller's
        /// state is left as it was.
        /// </summary>
        private void BoardCDWriteAll(object obj)
        {
            // The argument list order is: module pixel width, module pixel height, folder path,
            // selected module addresses, extended-format flag.
            ArrayList arrTemp = (ArrayList)obj;
            int nWidth = (int)arrTemp[0];
            int nHeight = (int)arrTemp[1];
            string strPath = (string)arrTemp[2];
            if (strPath == "")
                return;
            ushort[] selAddrs = (ushort[])arrTemp[3];
            bool bExt = (bool)arrTemp[4];

            m_bCommandRunning = true;
            GroupBoxDisable(true, gpCalibrationDataProcess);
            Control[] cts = { btnMerge, btnSplit, btnWriteCabinetFileToAllModules, btnReadOneModule, btnWriteOneModule, btnModulesToMainboard, btnReadAllModules };
            ControlsEnable(cts, false);

            btnWriteModuleFiles.Text = Trans("停止");

            string strTip = Trans("写入所有模块文件到模块FLASH") + "...";
            WriteStatusMessage(strTip);
            WriteOutputWithTime(strTip);

            byte ret = 0;
            ushort addrMB = GetMBAddr();
            bool bWCDControl = true;
            if (bWCDControl)
            {
                if (!ChangeMBtoTestColor(addrMB, TestModeColor.Black))
                {
                    ControlsEnable(cts, true);
                    btnWriteModuleFiles.Text = Trans("写入多个模块文件");
                    CloseCommunication();
                    m_bCommandRunning = false;
                    m_bWriteModuleFiles_Stop = false;
                    return;
                }
            }

            if (!bExt)
            {
                // The module count passed is taken from the address array, so the array must list
                // exactly the target modules.
                ret = twsOper.tws_Module_WriteCDAll(m_hDevice, addrMB, selAddrs, nWidth, nHeight, 1024, strPath, selAddrs.Length, m_monitor_progress);
            }
            else
            {
                ret = twsOper.tws_Module_WriteCDAll2(m_hDevice, addrMB, selAddrs, nWidth, nHeight, 1024, strPath, selAddrs.Length, m_monitor_progress);
            }
            if (ret == 0)
                strTip += " " + Trans("成功") + "!";
            else
                strTip += " " + Trans("失败") + "!";
            WriteStatusMessage(strTip);
            WriteOutputWithTime(strTip);

            if (bWCDControl)
            {
                ChangeMBtoTestColor(addrMB, TestModeColor.Blue);
            }

            ControlsEnable(cts, true);
            GroupBoxDisable(false, gpCalibrationDataProcess);
            btnWriteModuleFiles.Text = Trans("写入多个模块文件");
            CloseCommunication();
            m_bCommandRunning = false;
            m_bWriteModuleFiles_Stop = false;
        }
    }
}

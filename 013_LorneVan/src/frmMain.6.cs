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
        #region 模块校正数据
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
            Control[] cts = OtherButtons(btnModulesToMainboard);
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
            CloseCommunication();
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
        /// Background worker that writes module files to the selected module addresses. An empty
        /// file list returns before any flag or control is touched, so the caller's state is left
        /// as it was.
        /// </summary>
        private void BoardCDWriteAll(object obj)
        {
            // The argument list order is: module pixel width, module pixel height, module files
            // (';' between them), selected module addresses, extended-format flag, and the button
            // that started the write (it shows Stop meanwhile).
            ArrayList arrTemp = (ArrayList)obj;
            int nWidth = (int)arrTemp[0];
            int nHeight = (int)arrTemp[1];
            string strPath = (string)arrTemp[2];
            if (strPath == "")
                return;
            ushort[] selAddrs = (ushort[])arrTemp[3];
            bool bExt = (bool)arrTemp[4];
            Button btnOper = (Button)arrTemp[5];
            string szText = btnOper.Text;

            m_bCommandRunning = true;
            GroupBoxDisable(true, gpCalibrationDataProcess);
            Control[] cts = OtherButtons(btnOper);
            ControlsEnable(cts, false);

            btnOper.Text = Trans("停止");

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
                    btnOper.Text = szText;
                    CloseCommunication();
                    m_bCommandRunning = false;
                    m_bWriteModuleFiles_Stop = m_bWriteCabinetFileToModules_Stop = false;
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
            btnOper.Text = szText;
            CloseCommunication();
            m_bCommandRunning = false;
            m_bWriteModuleFiles_Stop = m_bWriteCabinetFileToModules_Stop = false;
        }
        #endregion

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

        #region 文件转换与坏点参数
        //sdat转dat
        private void btnSdat2dat_Click(object sender, EventArgs e)
        {
            ConvertCalibrationFile(Trans("校正数据文件") + "(*.sdat)|*.sdat", Trans("有头箱体校正数据文件") + "(*.dat)|*.dat", true);
        }

        //dat转sdat
        private void btnDat2Sdat_Click(object sender, EventArgs e)
        {
            ConvertCalibrationFile(Trans("有头箱体校正数据文件") + "(*.dat)|*.dat", Trans("校正数据文件") + "(*.sdat)|*.sdat", false);
        }

        /// <summary>
        /// Converts a cabinet calibration file the user picks into a new file of the other format:
        /// .sdat to .dat when toDat is true, else .dat to .sdat.
        /// </summary>
        private void ConvertCalibrationFile(string sourceFilter, string targetFilter, bool toDat)
        {
            string sfile;
            string tfile;
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = sourceFilter;
            if(dlg.ShowDialog() == DialogResult.OK)
            {
                sfile = dlg.FileName;
            }
            else
            {
                return;
            }
            FileStream sfs = null;
            try
            {
                sfs = new FileStream(sfile, FileMode.Open, FileAccess.Read);
            }
            catch
            {
                MessageBox.Show(sfile + Trans("文件打开失败") + "!");
                return;
            }

            // The cabinet size comes from the panel type picked in the base form. A wrong
            // selection shows up as a size mismatch below.
            UnitTypeV2 modelSetting = BaseFormV2.GetSelectedPanelType();
            int width = modelSetting.ModuleWidth * modelSetting.ModulePixelWidth;
            int height = modelSetting.ModuleHeight * modelSetting.ModulePixelHeight;
            // An .sdat holds 18 bytes per pixel for the whole cabinet, so the file size must
            // match exactly. For 4x4 modules of 16x16 pixels that is 64*64*18 = 73728 bytes. A
            // .dat adds 10 bytes to each pixel row.
            int nLength = toDat ? width * height * 18 : (width * 18 + 10) * height;
            if(nLength != sfs.Length)
            {
                sfs.Close();
                MessageBox.Show(Trans("文件大小错误!请检查箱体类型"));
                return;
            }
            SaveFileDialog dlg2 = new SaveFileDialog();
            dlg2.Filter = targetFilter;
            if(dlg2.ShowDialog() == DialogResult.OK)
            {
                tfile = dlg2.FileName;
            }
            else
            {
                sfs.Close();
                return;
            }
            FileStream tfs = null;
            try
            {
                tfs = new FileStream(tfile, FileMode.Create, FileAccess.Write);
            }
            catch
            {
                MessageBox.Show(Trans("输出文件创建失败") + "!");
                sfs.Close();
                return;
            }
            if (toDat)
                LorneVan.frmMain.Sdat2Dat(sfs, tfs, width, height);
            else
                LorneVan.frmMain.Dat2Sdat(sfs, tfs, width, height);
            // Flush and close the output before the source, and only after every row is written.
            tfs.Flush();
            tfs.Close();
            sfs.Close();
            MessageBox.Show(Trans("文件转换完毕") + "!");
        }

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

        /// <summary>
        /// Turns the packet monitor on only when a device is open. With no open device, it still
        /// clears the callback on handle -1.
        /// </summary>
        private void frmMain_IsShowDataPackageChanged(bool isShowDataPackage)
        {
            if (isShowDataPackage && m_hDevice != -1)
            {
                twsOper.sys_Monitor(m_hDevice, m_monitor_data);
            }
            else
            {
                twsOper.sys_Monitor(m_hDevice, (DorreDor.MonitorCallBackByDevice)null);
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

        #region 多个模块校正数据
        /// <summary>
        /// True where a cabinet keeps its calibration data in its modules only (.zdat files, the
        /// module calls' second variants): the 0.9 mm panel types, as the other plug-ins tell them.
        /// </summary>
        private bool IsCalibrationDataOnlyInModule()
        {
            return GetSelectedPanelType().SubName.Contains("0.9");
        }

        /// <summary>
        /// Reads the calibration data of every module into a folder the user picks; while it runs
        /// the button is Stop.
        /// </summary>
        private void btnReadAllModules_Click(object sender, EventArgs e)
        {
            if (m_bCommandRunning)
            {
                StopCommand(ref m_bReadAllModules_Stop);
                return;
            }

            ushort addrMB;
            if (!GetOneUnitAddr(out addrMB)) return;
            if (MessageBox.Show(Trans("请确认当前箱体类型是否正确?"), Trans("注意"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            string path = FolderDlg(Trans("请选择目标文件夹") + ":");
            if (path == "") return;

            OperationResult ret = OpenCommunication();
            if (!ret.Status)
            {
                WriteStatusMessage(ret.Message);
                WriteOutputWithTime(ret.Message);
                return;
            }

            m_bCommandRunning = true;
            m_bReadAllModules_Stop = false;
            btnReadAllModules.Text = Trans("停止");
            new Thread(new ParameterizedThreadStart(ThreadReadAllModules)).Start(new ArrayList { addrMB, path });
        }

        /// <summary>
        /// Reads every module, row by row, into "row_col" files (from 0, as a split names them) of
        /// the folder, the unit showing black meanwhile. A failed read or a Stop ends the run.
        /// </summary>
        private void ThreadReadAllModules(object obj)
        {
            ArrayList args = (ArrayList)obj;
            ushort addrMB = (ushort)args[0];
            UnitTypeV2 type = GetSelectedPanelType();
            bool bExt = IsCalibrationDataOnlyInModule();

            GroupBoxDisable(true, gpCalibrationDataProcess);
            Control[] cts = OtherButtons(btnReadAllModules);
            ControlsEnable(cts, false);

            if (ChangeMBtoTestColor(addrMB, TestModeColor.Black))
            {
                for (int i = 0; i < type.ModuleWidth * type.ModuleHeight; i++)
                {
                    int row = i / type.ModuleWidth, col = i % type.ModuleWidth;
                    string msg = string.Format(Trans("读取模块校正数据 行:{0} 列:{1}"), row + 1, col + 1) + " ";
                    ushort addr = TWSTools.GetModuleAddress(type.SubName, row + 1, col + 1);
                    string file = string.Format("{0}\\{1}_{2}{3}", args[1], row, col, bExt ? ".zdat" : ".dat");
                    byte ret = bExt ? twsOper.tws_Module_ReadCorrectionData2(m_hDevice, addrMB, addr, type.ModulePixelWidth, type.ModulePixelHeight, 1024, true, file, m_monitor_progress)
                                    : twsOper.tws_Module_ReadCorrectionData(m_hDevice, addrMB, addr, type.ModulePixelWidth, type.ModulePixelHeight, 1024, false, file, m_monitor_progress);
                    WriteResult(msg, ret);
                    if (m_bReadAllModules_Stop)
                    {
                        WriteStatusMessage(msg + Trans("用户终止"));
                        WriteOutputWithTime(msg + Trans("用户终止"));
                        break;
                    }
                    if (ret != 0) break;
                }
                ChangeMBtoTestColor(addrMB, TestModeColor.Blue);
            }

            CloseCommunication();
            ControlsEnable(cts, true);
            GroupBoxDisable(false, gpCalibrationDataProcess);
            btnReadAllModules.Text = Trans("读取所有模块校正数据");
            m_bReadAllModules_Stop = false;
            m_bCommandRunning = false;
        }

        /// <summary>
        /// Writes the module files the user picks to their modules in one go; a file is named
        /// "row_col" (from 0) after its module, as a split names them. While it runs the button is
        /// Stop.
        /// </summary>
        private void btnWriteModuleFiles_Click(object sender, EventArgs e)
        {
            if (m_bCommandRunning)
            {
                StopCommand(ref m_bWriteModuleFiles_Stop);
                return;
            }

            ushort addrMB;
            if (!GetOneUnitAddr(out addrMB)) return;
            UnitTypeV2 type = GetSelectedPanelType();
            bool bExt = IsCalibrationDataOnlyInModule();
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = true;
            dlg.Filter = Trans("模块校正数据文件") + (bExt ? "|*.zdat" : "|*.dat");
            if (dlg.ShowDialog(this) == DialogResult.Cancel) return;

            ushort[] addrs = new ushort[dlg.FileNames.Length];
            for (int i = 0; i < addrs.Length; i++)
            {
                string[] rc = System.IO.Path.GetFileNameWithoutExtension(dlg.FileNames[i]).Split('_');
                int row = -1, col = -1;
                if (rc.Length != 2 || !int.TryParse(rc[0], out row) || !int.TryParse(rc[1], out col)
                    || row < 0 || col < 0 || row >= type.ModuleHeight || col >= type.ModuleWidth)
                {
                    MessageBox.Show(dlg.FileNames[i] + ": " + Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                addrs[i] = TWSTools.GetModuleAddress(type.SubName, row + 1, col + 1);
            }
            StartWriteAll(btnWriteModuleFiles, dlg.FileNames, addrs, bExt);
        }

        /// <summary>
        /// Writes a cabinet calibration file to all modules: it is split into module files (in the
        /// plug-in's Calibration\Divide folder; made .zdat where the data lives in the modules
        /// only), which are then written as module files are. While it runs the button is Stop.
        /// </summary>
        private void btnWriteCabinetFileToAllModules_Click(object sender, EventArgs e)
        {
            if (m_bCommandRunning)
            {
                StopCommand(ref m_bWriteCabinetFileToModules_Stop);
                return;
            }

            ushort addrMB;
            if (!GetOneUnitAddr(out addrMB)) return;
            UnitTypeV2 type = GetSelectedPanelType();
            if (MessageBox.Show(Trans("请确认当前箱体类型是否正确?"), Trans("注意"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = Trans("主板校正数据文件") + "|*.sdat";
            if (dlg.ShowDialog(this) == DialogResult.Cancel) return;

            string folder = Path + "\\Calibration\\Divide";
            Directory.CreateDirectory(folder);
            if (twsOper.sys_CorrectionFile_divide(type.ModuleHeight, type.ModuleWidth, type.ModuleWidth * type.ModulePixelWidth, type.ModuleHeight * type.ModulePixelHeight, dlg.FileName, folder) != 0)
            {
                MessageBox.Show(Trans("箱体校正数据拆分") + " " + Trans("失败") + "!");
                return;
            }
            bool bExt = IsCalibrationDataOnlyInModule();
            string[] files = new string[type.ModuleWidth * type.ModuleHeight];
            ushort[] addrs = new ushort[files.Length];
            for (int i = 0; i < files.Length; i++)
            {
                int row = i / type.ModuleWidth, col = i % type.ModuleWidth;
                files[i] = string.Format("{0}\\{1}_{2}.dat", folder, row, col);
                if (bExt)
                {
                    string zdat = System.IO.Path.ChangeExtension(files[i], ".zdat");
                    new CalibrationProcess().TranslateDat2zdat(files[i], type.ModulePixelWidth, type.ModulePixelHeight, zdat);
                    files[i] = zdat;
                }
                addrs[i] = TWSTools.GetModuleAddress(type.SubName, row + 1, col + 1);
            }
            StartWriteAll(btnWriteCabinetFileToAllModules, files, addrs, bExt);
        }

        /// <summary>
        /// Opens communication and starts BoardCDWriteAll for the files and module addresses, in
        /// the same order; btn is the button that started it.
        /// </summary>
        private void StartWriteAll(Button btn, string[] files, ushort[] addrs, bool bExt)
        {
            OperationResult ret = OpenCommunication();
            if (!ret.Status)
            {
                WriteStatusMessage(ret.Message);
                WriteOutputWithTime(ret.Message);
                return;
            }
            m_bCommandRunning = true;
            UnitTypeV2 type = GetSelectedPanelType();
            new Thread(new ParameterizedThreadStart(BoardCDWriteAll)).Start(new ArrayList { type.ModulePixelWidth, type.ModulePixelHeight, string.Join(";", files), addrs, bExt, btn });
        }

        /// <summary>
        /// The calibration-data buttons other than btn, which a running command disables.
        /// </summary>
        private Control[] OtherButtons(Control btn)
        {
            List<Control> others = new List<Control>();
            foreach (Control ctrl in gpCalibrationDataProcess.Controls)
            {
                if (ctrl != btn) others.Add(ctrl);
            }
            return others.ToArray();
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

        #region 通用
        /// <summary>
        /// Sends one command to the unit at the host's address, as the pockmark buttons do: checks
        /// the address, opens, runs command with it, closes and reports szTitle with the result.
        /// </summary>
        private void SendCommand(string szTitle, Func<ushort, byte> command)
        {
            ushort addrMB = GetMBAddr();
            if (!CheckMBAddr(addrMB))
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            OperationResult ret = OpenCommunication();
            if (!ret.Status)
            {
                WriteStatusMessage(ret.Message);
                WriteOutputWithTime(ret.Message);
                return;
            }
            panel1.Enabled = false;
            byte result = command(addrMB);
            panel1.Enabled = true;
            CloseCommunication();
            WriteResult(szTitle, result);
        }

        /// <summary>
        /// Reports szMessage with the result of a device call (0 is success) on the status line and
        /// in the output.
        /// </summary>
        private void WriteResult(string szMessage, byte result)
        {
            szMessage += Trans(result == 0 ? "成功" : "失败") + "!";
            WriteStatusMessage(szMessage);
            WriteOutputWithTime(szMessage);
        }

        /// <summary>
        /// The unit address of a command that one unit must answer: for the broadcast address the
        /// host's address dialog is offered, and broadcast is then refused.
        /// </summary>
        private bool GetOneUnitAddr(out ushort addrMB)
        {
            addrMB = GetMBAddr();
            if (addrMB == 0 && ShowUnitAddressDialog() == DialogResult.Cancel)
                return false;
            addrMB = GetMBAddr();
            if (addrMB == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (!CheckMBAddr(addrMB))
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The Stop click of a running command: marks it stopped (bStop) and keeps sending the stop
        /// command from a thread of its own; with no device open there is nothing to stop.
        /// </summary>
        private void StopCommand(ref bool bStop)
        {
            bStop = true;
            if (twsOper != null && m_hDevice != -1)
                new Thread(new ParameterizedThreadStart(ThreadStopFunction)).Start(null);
            else
                bStop = false;
        }
        #endregion
    }
}

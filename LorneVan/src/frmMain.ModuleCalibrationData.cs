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

// The handlers for module calibration data, .sdat/.dat conversion and the packet monitor that the
// MY9552 form (LorneVan), the MY9553 form (NormeVel) and the cabinet maintenance form (MellaVel)
// share: one source that the three projects compile, NormeVel.csproj with NORMEVEL defined and
// MellaVel.csproj with MELLAVEL.
#if MELLAVEL
namespace MellaVel
#elif NORMEVEL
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

        #region 文件转换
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
        #endregion

        #region 主机事件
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
                twsOper.sys_Monitor(m_hDevice, null);
            }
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

        /// <summary>
        /// The unit's display mode (tws_SetDisplayMode): the normal picture or the test (fixture)
        /// colour that tws_SetTestColor picks.
        /// </summary>
        private enum DisplayMode
        {
            NORMAL = 0,
            TEST = 1
        }
    }
}

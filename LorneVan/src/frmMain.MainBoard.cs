/*
 * Drives the main board page of the form: it sets up the combo boxes, loads the native tws.dll
 * wrapper, opens a serial or network link to a device and starts board operations such as FPGA and
 * MCU uploads and calibration data reads and writes. Each upload or calibration click checks the
 * unit address and file path, opens the link through OpenCommunication, sets m_bCommandRunning and
 * its own stop flag, disables the other group boxes and hands the work to a worker thread with an
 * ArrayList of arguments. A second click on the same button while a command runs becomes a stop
 * request, which ThreadStopFunction keeps sending to the device. The handle m_hDevice is shared by
 * every path; -1 means no link is open, and the monitor callbacks ignore any other handle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using System.Threading;

using PluginLib;
using DorreDor;

using CustomizeExtention;
using LanguageLib;

namespace LorneVan
{
    public partial class frmMain : BaseFormV2
    {
        private IContainer components = null;

        //TV指令库操作类
        DorreDorOper twsOper = null;

        // 操作设备句柄
        int m_hDevice = -1;

        //监控函数委托
        ProgressCallBackByDevice m_monitor_progress = null;
        /// <summary>
        /// Delegates given to the native library are kept in fields so they stay referenced as long
        /// as the form lives; both are built in LoadTVLib, and m_monitor_data is registered in
        /// OpenCommunication only when packet display is on.
        /// </summary>
        MonitorCallBackByDevice m_monitor_data = null;

        //当前界面语言
        int m_nLanguage = -1;

        private int m_nMaxValueLimit = 31;

        public frmMain()
        {
            InitializeComponent();

            m_colorTempOper = null;

            // Maps colour temperature names to device codes. Lookups must go by name because
            // InitInterface lists the names in a different order: index 0 of cbColorTemp shows
            // 3200K, whose code is 3.
            m_dictColorTemp = new Dictionary<string, int>();
            m_dictColorTemp["9300K"] = 0;
            m_dictColorTemp["6500K"] = 1;
            m_dictColorTemp["Custom"] = 2;
            m_dictColorTemp["3200K"] = 3;
            m_dictColorTemp["8500K"] = 4;
        }

        /// <summary>
        /// Start-up order: controls get default selections and the translated dictionary keys
        /// first, then the native library is loaded, then control text is translated, and last
        /// every running and stop flag is cleared so no button starts in stop mode.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // The upload and calibration handlers start worker threads that write to controls
            // directly; turning this check off stops WinForms from throwing on those cross-thread
            // calls.
            Control.CheckForIllegalCrossThreadCalls = false;

            InitInterface();

            LoadTVLib();

            SetRegion("plannar");

            TranslateControlText();
            
            m_bCommandRunning = false;
            m_bWriteMBFPGA_Stop = false;
            m_bWriteMCU_Stop    = false;
            m_bWriteMBCalibrationData_Stop = false;
            m_bReadMBCalibrationData_Stop  = false;
        }

        /// <summary>
        /// Every combo box starts at its first item; setting SelectedIndex to 0 throws on an empty
        /// list, so each of these boxes must already hold at least one item.
        /// </summary>
        private void InitInterface()
        {
            cbZeroLineData_5060Hz.SelectedIndex = 0;
            cbZeroLineData_DarkLight.SelectedIndex = 0;
            cbZeroDataLine_grayLevel.SelectedIndex = 0;
            cbZeroDataLine_R.SelectedIndex = 0;
            cbZeroDataLine_G.SelectedIndex = 0;
            cbZeroDataLine_B.SelectedIndex = 0;
            cbCurrentGain_5060Hz.SelectedIndex = 0;
            cbChargeTime.SelectedIndex = 0;
            cbMY9552RegisterSetting_5060hz.SelectedIndex = 0;

            cbMY9552RegisterSetting_R1.SelectedIndex = 0;
            cbMY9552RegisterSetting_R2.SelectedIndex = 0;
            cbMY9552RegisterSetting_R3.SelectedIndex = 0;
            cbMY9552RegisterSetting_R4.SelectedIndex = 0;
            cbMY9552RegisterSetting_G1.SelectedIndex = 0;
            cbMY9552RegisterSetting_G2.SelectedIndex = 0;
            cbMY9552RegisterSetting_G3.SelectedIndex = 0;
            cbMY9552RegisterSetting_G4.SelectedIndex = 0;
            cbMY9552RegisterSetting_B1.SelectedIndex = 0;
            cbMY9552RegisterSetting_B2.SelectedIndex = 0;
            cbMY9552RegisterSetting_B3.SelectedIndex = 0;
            cbMY9552RegisterSetting_B4.SelectedIndex = 0;

            cbSelect2D3D.SelectedIndex = 0;
            cb3DSync2.SelectedIndex = 0;

            cbOEConfig5060Hz.SelectedIndex = 0;

            cbColorTemp.Items.Clear();
            cbColorTemp.Items.AddRange(new string[] { "3200K", "6500K", "8500K", "9300K", "Custom" });
            cbColorTemp.SelectedIndex = 0;

            // Keys are translated display texts and values are the device sync codes, so input 1
            // maps to 2 and input 2 maps to 1. Two keys that translate to the same text would
            // overwrite each other through the indexer.
            m_dict3DSync = new Dictionary<string, int>();
            string szKey = Trans("内同步");
            m_dict3DSync[szKey] = 0;
            szKey = Trans("输入") + "1";
            m_dict3DSync[szKey] = 2;
            szKey = Trans("输入") + "2";
            m_dict3DSync[szKey] = 1;
            m_dict3DSync["PC1"] = 4;
            m_dict3DSync["PC2"] = 3;
            szKey = Trans("自动同步");
            m_dict3DSync[szKey] = 5;
            szKey = Trans("内同步") + "6";
            m_dict3DSync[szKey] = 6;
            szKey = Trans("内同步") + "7";
            m_dict3DSync[szKey] = 7;

            // The combo box is filled in the dictionary's key order, so its selected index is not
            // the sync code; the code has to be read back as m_dict3DSync[text].
            cb3DSync2.Items.Clear();
            foreach (string s in m_dict3DSync.Keys)
            {
                cb3DSync2.Items.Add(s);
            }
            cb3DSync2.SelectedIndex = 0;

            cbSwitchFPGA8bit10bit.SelectedIndex = 0;
        }

        /// <summary>
        /// Accepts anything IPAddress.TryParse accepts, IPv6 forms included, and returns false for
        /// null or empty input.
        /// </summary>
        private bool CheckIPAddress(String ip)
        {
            IPAddress ipaddress;             
            return IPAddress.TryParse(ip, out ipaddress);
        }

        /// <summary>
        /// The Chinese literals passed in are lookup keys for the base form's TranslateCodeText.
        /// </summary>
        private string Trans(String txt)
        {
            return TranslateCodeText(txt);
        }

        //高低合并
        private ushort MAKEWORD(byte Lo, byte Hi)
        {
            // Hi fills bits 8-15 and Lo fills bits 0-7, so Lo 0x34 and Hi 0x12 give 0x1234.
            ushort num = (ushort)((Hi << 8) | Lo);
            return num;
        }

        //控件设置常用函数
        private void ControlsEnable(Control[] arr, bool bEnable)
        {
            // Hidden controls keep whatever enabled state they already had.
            foreach (Control ctrl in arr)
            {
                if (!ctrl.Visible) continue;
                ctrl.Enabled = bEnable; 
            }
        }

        /**
         * 窗体上有个group控件，此group禁止的操作下，其余的group控件全部禁止
         */
        private void GroupBoxDisable(bool bDisable, Control ctrlExcept)
        {
            // Only direct children of panel1 are visited, and the type name must match exactly, so
            // a GroupBox subclass is not touched. When ctrlExcept is null, no control is changed
            // at all.
            foreach (Control ctrl in panel1.Controls)
            {
                if (ctrl.GetType().ToString() != "System.Windows.Forms.GroupBox") continue;
                if (ctrlExcept != null)
                {
                    if (ctrl == ctrlExcept) continue;
                    ctrl.Enabled = !bDisable;
                }
            }
        }

        /**
         * 浏览文件夹
         *  return  选择的文件夹路径
         */
        private string FolderDlg(string szInfo)
        {
            // Returns an empty string, after showing an error box, when the dialog is not
            // confirmed, so callers test for empty rather than null.
            String select = "";
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = szInfo;
            dialog.ShowNewFolderButton = true;
            dialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                select = dialog.SelectedPath;
            }
            else
            {
                MessageBox.Show(Trans("未选择路径") + "!", Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return select;
        }

        /**
         * 删除指定目录
         */
        public void DeleteFolder(String dir)
        {
            // Files are deleted first and subfolders recursively, because Directory.Delete without
            // the recursive flag throws on a folder that still has entries.
            if (!Directory.Exists(dir))  return;
            
            String[] elements = Directory.GetFileSystemEntries(dir);
            foreach (String element in elements)
            {
                if (File.Exists(element)) {File.Delete(element);}
                else
                {
                    // 递归删除子文件夹
                    DeleteFolder(element);
                }
            }
            Directory.Delete(dir);
        }

        /**
         * 停止线程函数
         */
        private void ThreadStopFunction(object obj)
        {
            // Runs on its own thread and does nothing when no device is open. It sends sys_Stop
            // every 500 ms until m_bCommandRunning is cleared, and stops after at most 5000 sends,
            // about 2500 seconds.
            if(m_hDevice == -1) return;

            // 超时时间
            int nCount   = 5000; // 指令重发次数
            int nWaitims = 500; // 指令延时
            // 重发直到收到设备的回应，或者超时
            for (int i = 0; i < nCount; i++)
            {
                // 如果指令取消标志被清零表示结束命令执行，退出当前线程
                if (!m_bCommandRunning)
                {
                    return;
                }

                twsOper.sys_Stop(m_hDevice);
                Thread.Sleep(nWaitims);
            }
        }

        /**
         * 打开通讯
         */
        private OperationResult OpenCommunication()
        {
            // Opens the link chosen in the Tools menu only when no handle is held; an existing
            // m_hDevice is reused and only has its delays and monitor set again. The timings are
            // read from the settings on every call, so a change there applies to the next command.
            int nDelay;
            int nSendWait  = GetReceiveDataTime(); // 发送指令后到开始接收超时时间ms
            nDelay = GetSendDataTime(); // 发送数据延时
            Point ptAddr = GetUnitAddr();
            ushort addr = (ushort)(ptAddr.X << 8 | ptAddr.Y);
            WriteStatusMessage("");
            SetPrograss( "", "",0 );

            // 获取的是在Tools菜单设置的通讯方式
            CommunicationType type = GetCommunicationType();

            string szIP;

            // Way 0 opens a serial port at the configured baud rate. Way 1 asks the user for an
            // IP, then trims and checks it before opening. Any other value fails without touching
            // the device.
            if (m_hDevice == -1)
            {
                //打开串口
                if( type.CommunicationWay == 0)
                {
                    m_hDevice = twsOper.sys_OpenDev(type.CommunicationWay, type.Localport, 0, "", type.Baudrate);
                    if (m_hDevice == -1)
                    {
                        return new OperationResult(false, Trans("串口打开失败"));
                    }
                }
                else if (type.CommunicationWay == 1)// 网口
                {
                    szIP = ShowSelectIPDialog(); //获取ip
                    // An empty or cancelled IP dialog fails before the format check.
                    if (string.IsNullOrEmpty(szIP)) return new OperationResult(false, Trans("网络打开失败"));
                    szIP = szIP.Trim();

                    // A malformed IP shows a message box and returns a failure with no handle
                    // opened.
                    if (!CheckIPAddress(szIP))
                    {
                        string s = Trans("IP地址") + szIP + ":" + Trans("错误") + "," + Trans("请修改") + "!";
                        MessageBox.Show(s, Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return new OperationResult(false, Trans("网络打开失败"));
                    }

                    m_hDevice = twsOper.sys_OpenDev(type.CommunicationWay, type.Localport, type.RemotePort, szIP, 0);
                    if (m_hDevice == -1) return new OperationResult(false, Trans("网络打开失败"));
                    // Remembers the IP of the last network open that succeeded.
                    m_szLastIP = szIP;
                }
                else
                {
                    return new OperationResult(false, Trans("没有设置通讯方式"));
                }
            }

            // 设置延时
            twsOper.sys_PacketDelay(m_hDevice, nDelay);
            twsOper.sys_SendWait(m_hDevice, nSendWait);

            // 获取用户指令监控设置
            if (GetShowDataPackage())
            {
                // Monitoring is switched on or off on every call, so the current setting also
                // reaches a reused handle; passing null removes the callback.
                twsOper.sys_Monitor(m_hDevice, m_monitor_data);
            }
            else
            {
                twsOper.sys_Monitor(m_hDevice, null);
            }

            return new OperationResult(true);
        }

        /**
         * 打开通讯
         */
        private OperationResult OpenCommunication(string ip)
        {
            // Works like the parameterless overload but takes the IP as given, with no dialog and
            // no format check. In serial mode it fails at once instead of opening the port, and
            // when a handle is already open the ip argument is ignored.
            int nDelay;
            int nSendWait = GetReceiveDataTime(); // 发送指令后到开始接收超时时间ms
            nDelay = GetSendDataTime(); // 发送数据延时
            Point ptAddr = GetUnitAddr();
            ushort addr = (ushort)(ptAddr.X << 8 | ptAddr.Y);
            WriteStatusMessage("");
            SetPrograss("", "", 0);

            CommunicationType type = GetCommunicationType();

            if (m_hDevice == -1)
            {
                //打开串口
                if (type.CommunicationWay == 0)
                {
                    return new OperationResult(false, Trans("串口打开失败"));
                }
                else if (type.CommunicationWay == 1)// 网口
                {
                    m_hDevice = twsOper.sys_OpenDev(type.CommunicationWay, type.Localport, type.RemotePort, ip, 0);
                    if (m_hDevice != -1)
                    {
                        m_szLastIP = ip;
                    }
                    else
                    {
                        return new OperationResult(false, Trans("网络打开失败"));
                    }
                }
                else
                {
                    return new OperationResult(false, Trans("没有设置通讯方式"));
                }
            }

            // 设置延时
            twsOper.sys_PacketDelay(m_hDevice, nDelay);
            twsOper.sys_SendWait(m_hDevice, nSendWait);

            // 获取用户指令监控设置
            if (GetShowDataPackage())
            {
                twsOper.sys_Monitor(m_hDevice, m_monitor_data);
            }
            else
            {
                twsOper.sys_Monitor(m_hDevice, null);
            }

            return new OperationResult(true);
        }

        /**
         * 关闭通讯
         */
        private void CloseCommunication()
        {
            // Does nothing when no link is open; after closing, m_hDevice goes back to -1 so the
            // next OpenCommunication opens a new link.
            if (m_hDevice == -1) return;

            if (GetCommunicationType().CommunicationWay == 0)
            {
                twsOper.sys_CloseDev(m_hDevice);
                m_hDevice = -1;
            }
            else
            {
                twsOper.sys_CloseDev(m_hDevice);
                m_hDevice = -1;
            }
        }

        /// <summary>
        /// Packs the unit address with X as the high byte and Y as the low byte, so X 1 and Y 2
        /// give 0x0102; the cast keeps only the low 16 bits.
        /// </summary>
        private ushort GetMBAddr()
        {
            Point ptAddr = GetUnitAddr();
            ushort addr = (ushort)(ptAddr.X << 8 | ptAddr.Y);
            return addr;
        }

        /**
         * 检查箱体地址
         * addr  箱体地址
         * return true有效，false无效
         */
        private bool CheckMBAddr(ushort addr)
        {
            // An address is valid when both bytes are zero, which is broadcast address 0, or when
            // both are non-zero. For example, 0x0102 passes, while 0x0100 and 0x0001 fail.
            byte high = (byte)(addr >> 8);
            byte low = (byte)(addr & 0xFF);

            if (high == 0 && low != 0) { return false; }
            else if (high != 0 && low == 0) { return false; }

            return true;
        }

        private void LoadTVLib()
        {
            // The wrapper is built from the dll under the base form's Path, and sys_Initial runs
            // before any device call. The language code read at the end later decides how progress
            // text is shown.
            String curpath = Path + "\\tws.dll";
            twsOper = new DorreDorOper(curpath);
            twsOper.sys_Initial();

            m_monitor_progress = new ProgressCallBackByDevice(Monitor_Progress);
            m_monitor_data = new MonitorCallBackByDevice(Monitor_Data);

            m_nLanguage = LanguageHelper.ReadLanCode();
        }

        public void Monitor_Data(int device, int mode, IntPtr data, int len)
        {
            // Callbacks for any other handle or with no bytes are dropped. Mode 0 is logged as
            // sent data and every other mode as received data.
            if (device != m_hDevice) return;
            if (len <= 0) return;
            byte[] buff = new byte[len];
            // The native buffer is copied into a managed array before it is formatted as
            // space-separated hex; Marshal.Copy reads exactly len bytes from data.
            System.Runtime.InteropServices.Marshal.Copy(data, buff, 0, len);
            if (mode == 0)
            {
                WriteLine(Trans("发送") + ":" + buff.ToString(" ", NumStyle.Hex), true);
            }
            else
            {
                WriteLine(Trans("接收") + ":" + buff.ToString(" ", NumStyle.Hex), true);
            }
        }

        public void Monitor_Progress(int device, int percent, string info)
        {
            if (device != m_hDevice) return;
            // The device's info text is shown only when the stored language code is 2052; for
            // every other code only the percentage is shown.
            if (m_nLanguage == 2052)
                SetPrograss(info, "", percent);
            else
                SetPrograss("", "", percent);
        }

        private void WriteTime()
        {
            // The second WriteLine argument chooses whether a time stamp is written; here it
            // writes a time-stamped empty line.
            WriteLine("", true);
        }

        private void WriteOutputWithTime(string msg)
        {
            WriteLine(msg, true);
        }

        private void WriteOutputWithoutTime(string msg)
        {
            WriteLine(msg, false);
        }

        /**
         * 浏览文件的点击事件
         */
        private void btnBrowseMBFPGA_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // Only *.rpd files are offered; cancelling leaves the text box unchanged.
            dlg.Filter = Trans("FPGA文件") + "|*.rpd";
            DialogResult dr = dlg.ShowDialog(this);
            if (dr == DialogResult.Cancel) return;

            tbWriteMBFPGA.Text = dlg.FileName;
        }

        /**
        * 点击事件
        */
        private void btnUploadMBFPGA_Click(object sender, EventArgs e)
        {
            // While any command runs, this button acts as stop. The first press sets
            // m_bWriteMBFPGA_Stop and starts ThreadStopFunction, and a later press starts another
            // stop thread. With no library or open device the flag is reset, so the next press
            // takes the first-press branch again.
            if (m_bCommandRunning)
            {
                if (!m_bWriteMBFPGA_Stop)// 停止
                {
                    m_bWriteMBFPGA_Stop = true;
                    if (twsOper != null && m_hDevice != -1)
                    {
                        Thread thread = new Thread(new ParameterizedThreadStart(ThreadStopFunction));
                        thread.Start(null);
                    }
                    else
                    {
                        m_bWriteMBFPGA_Stop = false;
                    }
                }
                else
                {
                    if (twsOper != null && m_hDevice != -1)
                    {
                        Thread thread = new Thread(new ParameterizedThreadStart(ThreadStopFunction));
                        thread.Start(null);
                    }
                    else
                    {
                        m_bWriteMBFPGA_Stop = false;
                    }
                }
                return;
            }

            // 箱体地址，广播地址(MB都是接广播地址)
            ushort addrMB = GetMBAddr();
            if (!CheckMBAddr(addrMB))
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            String szFile = tbWriteMBFPGA.Text;
            if (string.IsNullOrEmpty(szFile))
            {
                MessageBox.Show(Trans("文件不能为空!"), Trans("注意"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            OperationResult ret = null;
            if (!(ret = OpenCommunication()).Status)
            {
                WriteStatusMessage(ret.Message);
                WriteOutputWithTime(ret.Message);
                return;
            }

            // Flags and button text change only after the link has opened, so a failed open leaves
            // the form idle. The FPGA group box stays enabled so its stop button works, Reload
            // FPGA is disabled as well, and the worker receives an ArrayList holding only the file
            // path.
            m_bCommandRunning = true;
            btnUploadMBFPGA.Text = Trans("停止");
            m_bWriteMBFPGA_Stop = false;

            GroupBoxDisable(true, gbWriteMBFPGA);
            btnReloadFPGA.Enabled = false;

            string szInfo = Trans("主板") + " FPGA " + Trans("上传") + " " + Trans("开始") + "...";
            WriteStatusMessage(szInfo);
            WriteOutputWithTime(szInfo);

            //开启线程
            new Thread(new ParameterizedThreadStart(MBFPGA_ThreadFunction)).Start(new ArrayList { tbWriteMBFPGA.Text });
        }

        /**
         * 浏览文件的点击事件
         */
        private void btnBrowseMCU_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = Trans("MCU文件") + "|*.bin";
            DialogResult dr = dlg.ShowDialog(this);
            if (dr == DialogResult.Cancel) return;

            tbWriteMCUFile.Text = dlg.FileName;
        }

        /**
        * 点击事件
        */
        private void btnUploadMCU_Click(object sender, EventArgs e)
        {
            // Uses the same stop toggle and start sequence as the FPGA upload, with
            // m_bWriteMCU_Stop, a *.bin path and only gpWriteMCU left enabled.
            if (m_bCommandRunning)
            {
                if (!m_bWriteMCU_Stop)// 停止
                {
                    m_bWriteMCU_Stop = true;
                    if (twsOper != null && m_hDevice != -1)
                    {
                        Thread thread = new Thread(new ParameterizedThreadStart(ThreadStopFunction));
                        thread.Start(null);
                    }
                    else
                    {
                        m_bWriteMCU_Stop = false;
                    }
                }
                // 停止
                else
                {
                    if (twsOper != null && m_hDevice != -1)
                    {
                        Thread thread = new Thread(new ParameterizedThreadStart(ThreadStopFunction));
                        thread.Start(null);
                    }
                    else
                    {
                        m_bWriteMCU_Stop = false;
                    }
                }
                return;
            }

            // 箱体地址，广播地址(MB都是接广播地址)
            ushort addrMB = GetMBAddr();
            if (!CheckMBAddr(addrMB))
            {
                System.Windows.Forms.MessageBox.Show(Trans("箱体地址错误"), Trans("错误"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            String szFile = tbWriteMCUFile.Text;
            if (string.IsNullOrEmpty(szFile))
            {
                MessageBox.Show(Trans("文件不能为空!"), Trans("注意"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            OperationResult ret = null;
            if (!(ret = OpenCommunication()).Status)
            {
                WriteStatusMessage(ret.Message);
                WriteOutputWithTime(ret.Message);
                return;
            }

            m_bCommandRunning = true;
            btnUploadMCU.Text = Trans("停止");
            m_bWriteMCU_Stop = false;

            GroupBoxDisable(true, gpWriteMCU);

            string szInfo = Trans("主板") + " MCU " + Trans("上传") + " " + Trans("开始") + "...";
            WriteStatusMessage(szInfo);
            WriteOutputWithTime(szInfo);

            //开启线程
            new Thread(new ParameterizedThreadStart(MBMCU_ThreadFunction)).Start(new ArrayList { tbWriteMCUFile.Text });
        }

        /**
         * 主板校正数据
         */
        private void btnBrowseCalibrationFile_Write_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = Trans("主板校正数据文件") + "|*.sdat";
            DialogResult dr = dlg.ShowDialog(this);
            if (dr == DialogResult.Cancel) return;

            tbCalibrationData_Write.Text = dlg.FileName;
        }

        private void btnWriteCalibrationData_Click(object sender, EventArgs e)
        {
            // Uses the same stop toggle as the uploads, with m_bWriteMBCalibrationData_Stop.
            if (m_bCommandRunning)
            {
                if (!m_bWriteMBCalibrationData_Stop)// 停止
                {
                    m_bWriteMBCalibrationData_Stop = true;
                    if (twsOper != null && m_hDevice != -1)
                    {
                        Thread thread = new Thread(new ParameterizedThreadStart(ThreadStopFunction));
                        thread.Start(null);
                    }
                    else
                    {
                        m_bWriteMBCalibrationData_Stop = false;
                    }
                }
                // 停止
                else
                {
                    if (twsOper != null && m_hDevice != -1)
                    {
                        Thread thread = new Thread(new ParameterizedThreadStart(ThreadStopFunction));
                        thread.Start(null);
                    }
                    else
                    {
                        m_bWriteMBCalibrationData_Stop = false;
                    }
                }
                return;
            }

            // 箱体地址，广播地址(MB都是接广播地址)
            ushort addrMB = GetMBAddr();
            // Calibration data cannot use broadcast address 0. The user is asked for a unit
            // address, and the address is read again because the dialog can change it; if it is
            // still 0, the command is refused and the flags are cleared.
            if (addrMB == 0)// 广播地址
            {
                if (ShowUnitAddressDialog() == DialogResult.Cancel)
                {
                    m_bCommandRunning = false;
                    m_bWriteMBCalibrationData_Stop = false;
                    return;
                }
            }

            addrMB = GetMBAddr();
            if (addrMB == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_bCommandRunning = false;
                m_bWriteMBCalibrationData_Stop = false;
                return;
            }
            if (!CheckMBAddr(addrMB))
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_bCommandRunning = false;
                m_bWriteMBCalibrationData_Stop = false;
                return;
            }

            OperationResult ret = null;
            if (!(ret = OpenCommunication()).Status)
            {
                WriteStatusMessage(ret.Message);
                WriteOutputWithTime(ret.Message);
                return;
            }

            String szFile = tbCalibrationData_Write.Text;
            if (string.IsNullOrEmpty(szFile))
            {
                MessageBox.Show(Trans("文件不能为空!"), Trans("注意"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            m_bCommandRunning = true;
            btnWriteCalibrationData.Text = Trans("停止");
            m_bWriteMBCalibrationData_Stop = false;

            GroupBoxDisable(true, gpWriteCalibrationData);

            string szInfo = Trans("主板") + " " + Trans("校正数据") + " " + Trans("写入") + " " + Trans("开始") + "...";
            WriteStatusMessage(szInfo);
            WriteOutputWithTime(szInfo);

            UnitTypeV2 type = GetSelectedPanelType();

            // Panel size in pixels is module count times pixels per module, so 4 modules of 32
            // pixels give 128. The worker gets the file path, width and height in that order.
            int nWidth = type.ModuleWidth * type.ModulePixelWidth;
            int nHeight = type.ModuleHeight * type.ModulePixelHeight;
            //开启线程
            new Thread(new ParameterizedThreadStart(MBWriteCalibration_ThreadFunction)).Start(new ArrayList { tbCalibrationData_Write.Text, nWidth, nHeight });
        }

        private void btnBrowseCalibrationFile_Read_Click(object sender, EventArgs e)
        {
            // A save dialog is used because this path is where the data read from the board will
            // be written.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = Trans("主板校正数据文件") + "|*.sdat";
            DialogResult dr = dlg.ShowDialog(this);
            if (dr == DialogResult.Cancel) return;

            tbCalibrationData_Read.Text = dlg.FileName;
        }

        /// <summary>
        /// Mirrors the calibration write, but checks the file path before opening the link and
        /// clears the running and stop flags on every early exit.
        /// </summary>
        private void btnReadCalibrationData_Click(object sender, EventArgs e)
        {
            if (m_bCommandRunning)
            {
                if (!m_bReadMBCalibrationData_Stop)// 停止
                {
                    m_bReadMBCalibrationData_Stop = true;
                    if (twsOper != null && m_hDevice != -1)
                    {
                        Thread thread = new Thread(new ParameterizedThreadStart(ThreadStopFunction));
                        thread.Start(null);
                    }
                    else
                    {
                        m_bReadMBCalibrationData_Stop = false;
                    }
                }
                // 停止
                else
                {
                    if (twsOper != null && m_hDevice != -1)
                    {
                        Thread thread = new Thread(new ParameterizedThreadStart(ThreadStopFunction));
                        thread.Start(null);
                    }
                    else
                    {
                        m_bReadMBCalibrationData_Stop = false;
                    }
                }
                return;
            }

            // 箱体地址，广播地址(MB都是接广播地址)
            ushort addrMB = GetMBAddr();
            if (addrMB == 0)// 广播地址
            {
                if (ShowUnitAddressDialog() == DialogResult.Cancel)
                {
                    m_bCommandRunning = false;
                    m_bReadMBCalibrationData_Stop = false;
                    return;
                }
            }

            addrMB = GetMBAddr();
            if (addrMB == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_bCommandRunning = false;
                m_bReadMBCalibrationData_Stop = false;
                return;
            }
            if (!CheckMBAddr(addrMB))
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_bCommandRunning = false;
                m_bReadMBCalibrationData_Stop = false;
                return;
            }

            String szFile = tbCalibrationData_Read.Text;
            if (string.IsNullOrEmpty(szFile))
            {
                MessageBox.Show(Trans("文件不能为空!"), Trans("注意"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_bCommandRunning = false;
                m_bReadMBCalibrationData_Stop = false;
                return;
            }

            OperationResult ret = null;
            if (!(ret = OpenCommunication()).Status)
            {
                WriteStatusMessage(ret.Message);
                WriteOutputWithTime(ret.Message);
                m_bCommandRunning = false;
                m_bReadMBCalibrationData_Stop = false;
                return;
            }

            m_bCommandRunning = true;
            btnReadCalibrationData.Text = Trans("停止");
            m_bReadMBCalibrationData_Stop = false;

            GroupBoxDisable(true, gpReadCalibrationData);

            string szInfo = Trans("主板") + " " + Trans("校正数据") + " " + Trans("读取") + " " + Trans("开始") + "...";
            WriteStatusMessage(szInfo);
            WriteOutputWithTime(szInfo);

            UnitTypeV2 type = GetSelectedPanelType();

            int nWidth = type.ModuleWidth * type.ModulePixelWidth; 
            int nHeight = type.ModuleHeight * type.ModulePixelHeight;
            //开启线程
            new Thread(new ParameterizedThreadStart(MBReadCalibration_ThreadFunction)).Start(new ArrayList { tbCalibrationData_Read.Text, nWidth, nHeight });
        }

        #region Calibration on off
        /// <summary>
        /// Group mode is on when the start and end IPs differ. arrIP is refilled with the first
        /// three octets of the start IP and last octets running from the start value to the end
        /// value, so last octets 10 and 12 give three addresses. If the end octet is lower, the
        /// list stays empty but true is still returned; int.Parse or the index throws when an IP
        /// lacks four parts or a numeric last part.
        /// </summary>
        private bool IsGroupSending(List<string> arrIP)
        {
            CommunicationType type = GetCommunicationType();
            if (type.StartIPAddress != type.EndIPAddress)
            {
                string strIP = type.StartIPAddress;
                string[] strTemp = strIP.Split('.');
                string strTo = type.EndIPAddress;
                string[] strToTemp = strTo.Split('.');

                int beginNum = int.Parse(strTemp[3]);
                int endNum = int.Parse(strToTemp[3]);

                arrIP.Clear();
                int nCount = endNum - beginNum + 1;
                for (int i = 0; i < nCount; i++)
                {
                    string strAddr = string.Format("{0}.{1}.{2}.{3}", strTemp[0], strTemp[1], strTemp[2], beginNum + i);
                    arrIP.Add(strAddr);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs on the UI thread with panel1 disabled. Each IP gets its own open, command and
        /// close; an IP whose link fails is logged and skipped, and a result byte of 0 is logged as
        /// success.
        /// </summary>
        private void groupCalibrationOnOff(List<string> arrIP, bool turnOn)
        {
            panel1.Enabled = false;
            WriteStatusMessage("");
            foreach (string s in arrIP)
            {
                OperationResult ret = null;
                if (!(ret = OpenCommunication(s)).Status)
                {
                    WriteStatusMessage(ret.Message);
                    WriteOutputWithTime(ret.Message);
                    continue;
                }
                ushort addr = GetMBAddr();

                // The device takes 1 for on and 0 for off.
                int onoff = turnOn ? 1 : 0;
                byte res = twsOper.tws_SetCorrectionONOFF(m_hDevice, addr, onoff);
                CloseCommunication();

                string ss = s + " " + (turnOn ? Trans("校正打开") : Trans("校正关闭")) + " ";
                if (res == 0)
                {
                    ss += Trans("成功");
                }
                else
                {
                    ss += Trans("失败");
                }
                WriteOutputWithTime(ss);
            }
            panel1.Enabled = true;
        }

        /// <summary>
        /// Checks the address, then either sends to every IP of the group range or opens a single
        /// link. That link is closed right after the one command, and a result of 0 counts as
        /// success.
        /// </summary>
        private void btnCalibrationOn_Click(object sender, EventArgs e)
        {
            ushort addr = GetMBAddr();
            if (!CheckMBAddr(addr))
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            List<string> arrIP = new List<string>();
            if (IsGroupSending(arrIP))
            {
                groupCalibrationOnOff(arrIP, true);
                return;
            }

            OperationResult ret = null;
            if (!(ret = OpenCommunication()).Status)
            {
                WriteStatusMessage(ret.Message);
                WriteOutputWithTime(ret.Message);
                return;
            }
            panel1.Enabled = false;

            byte res = twsOper.tws_SetCorrectionONOFF(m_hDevice, addr, 1);
            panel1.Enabled = true;

            CloseCommunication();
            string s = Trans("校正打开");
            if (res == 0)
            {
                s += Trans("成功");
            }
            else
            {
                s += Trans("失败");
            }
            WriteStatusMessage(s);
            WriteOutputWithTime(s);
        }
        #endregion
    }
}

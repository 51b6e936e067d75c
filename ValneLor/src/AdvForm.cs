/*
 * Drives a cabinet-settings form. Each button handler reads the cabinet address from GetUnitAddr
 * and checks it. It then opens a link through twsOper with OpenCommunication, issues one or more
 * tws_ commands, reports the returned byte (0 is treated as success) and closes the link with
 * CloseCommunication. m_hDevice is the shared handle: -1 means closed, and an open handle is
 * reused as is. When the configured start and end IP differ, the group* helpers repeat a command
 * for each address in that range, opening and closing the link per address. Gamma tables are
 * generated, saved, read back and uploaded, parameter and flash blocks are decoded into text, and
 * panel1 is disabled while commands run.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Xml;
using DorreDor;
using PluginLib;
using PluginLib.Data;
using PluginLib.Helper;
using CustomizeExtention;
using LanguageLib;

namespace ValneLor
{
    public partial class AdvForm : BaseFormV2
    {
        #region Field
        /// <summary>
        /// 工具箱对象
        /// </summary>
        DorreDorOper twsOper = null;

        //声明通讯句柄变量
        int m_hDevice = -1;

        /// <summary>
        /// Language code read once by LoadTVLib; Monitor_Progress shows the library's progress text
        /// only when it equals 2052.
        /// </summary>
        int m_nLanguage = -1;

        /// <summary>
        /// Upper bound for a typed gamma value; btnSetGAMMA_Click and btnCreateGAMMAFile_Click
        /// accept 0 to 6.0 inclusive and otherwise reset the box to 2.4.
        /// </summary>
        private const float fGAMMA_MAX = 6.0f;

        //声明进度条显示回调函数
        DorreDor.ProgressCallBackByDevice m_monitor_progress = null;
        //声明数据显示回调函数
        DorreDor.MonitorCallBackByDevice m_monitor_data = null;

        /// <summary>
        /// Set to the address of the last successful network open, in both OpenCommunication
        /// overloads.
        /// </summary>
        string m_szLastIP;
        /// <summary>
        /// Passed to classSetColorTemp when btnColorTempConfig_Click creates m_colorTempOper.
        /// </summary>
        int m_nMaxValueLimit = 25; //最大灰度限制值

        /// <summary>
        /// Colour-temperature data read from flash. btnColorTempConfig_Click creates it lazily, and
        /// it is set back to null when that read fails or the unit type changes, so the next config
        /// click reads flash again.
        /// </summary>
        classSetColorTemp m_colorTempOper;

        /// <summary>
        /// Maps the colour-temperature names shown in cbColorTemp to the byte sent by
        /// tws_SelectColorTemperature; filled in the constructor, e.g. "3200K" maps to 3.
        /// </summary>
        Dictionary<string, int> m_dictColorTemp;
        /// <summary>
        /// Maps the 3D sync names shown in cb3DSync2 to the byte sent by tws_3DSync2; built in
        /// InitInterface.
        /// </summary>
        Dictionary<string, int> m_dict3DSync;
        #endregion

        /// <summary>
        /// 初始化高级调整界面
        /// </summary>
        private void InitInterface()
        {
            // Item order is the colour code: the handlers cast the selected index straight to the
            // colour byte, so 0 is all colours and 1 to 3 are red, green and blue.
            // btnReadGAMMAFile_Click also uses the index as arrColor[color - 1].
            cbGAMMA.Items.Add(Trans("全部"));
            cbGAMMA.Items.Add(Trans("红色"));
            cbGAMMA.Items.Add(Trans("绿色"));
            cbGAMMA.Items.Add(Trans("蓝色"));
            cbGAMMA.SelectedIndex = 0;
            // Formatted with the current culture, the same culture float.Parse uses when the
            // handlers read this box back, so the default value always parses.
            tbGAMMAValue.Text = 2.4f.ToString();

            this.cbTestPattern.Items.Add(Trans("显示"));
            cbTestPattern.Items.Add(Trans("工装"));
            cbTestPattern.SelectedIndex = 0;
            // Handler called directly with null arguments to apply the visibility for index 0,
            // which hides the colour and frequency boxes.
            cbTestPattern_SelectedIndexChanged(null, null);

            // BtnTestPattern_Click sends index + 1 as the test colour, so red is 1 and black is 5,
            // the same codes ParseMBParam2 turns back into colour names.
            this.cbTestPattern1.Items.Add(Trans("红色"));
            cbTestPattern1.Items.Add(Trans("绿色"));
            cbTestPattern1.Items.Add(Trans("蓝色"));
            cbTestPattern1.Items.Add(Trans("白色"));
            cbTestPattern1.Items.Add(Trans("黑色"));
            cbTestPattern1.SelectedIndex = 0;

            // The selected index itself is the frequency byte passed to tws_Set5060Hz: 60Hz is 0
            // and 50Hz is 1.
            this.cbTestPattern2.Items.Add(Trans("60Hz"));
            cbTestPattern2.Items.Add(Trans("50Hz"));
            cbTestPattern2.SelectedIndex = 0;

            // The designer fills these combos with "0" to "4", so the selected index equals the
            // restore slot number sent to the device.
            SavePointCb.SelectedIndex = 0;
            RecallPointCb.SelectedIndex = 0;

            this.cbColorTemp.Items.Clear();
            // Replaces the designer's numeric items with names that are all keys of
            // m_dictColorTemp. cbColorTemp.Text is looked up there with the indexer, and an item
            // without a key would throw KeyNotFoundException.
            this.cbColorTemp.Items.AddRange(new object[] { "3200K", "6500K", "8500K", "9300K", "Custom" });
            // Selecting index 0 raises cbColorTemp_SelectedIndexChanged, which hides the config
            // button because "3200K" is not "Custom".
            cbColorTemp.SelectedIndex = 0;

            cbSelect2D3D.SelectedIndex = 0;
            // Keys are built from Trans results and values are device codes; e.g. the "输入" + "1"
            // entry maps to 2 and "输入" + "2" maps to 1. The indexer overwrites, so two keys that
            // come out equal leave one entry and one fewer combo item.
            m_dict3DSync = new Dictionary<string, int>();
            string key = Trans("内同步");
            m_dict3DSync[key] = 0;
            key = Trans("输入") + "1";
            m_dict3DSync[key] = 2;
            key = Trans("输入") + "2";
            m_dict3DSync[key] = 1;
            m_dict3DSync["PC1"] = 4;
            m_dict3DSync["PC2"] = 3;
            key = Trans("自动同步");
            m_dict3DSync[key] = 5;
            key = Trans("内同步") + "6";
            m_dict3DSync[key] = 6;
            key = Trans("内同步") + "7";
            m_dict3DSync[key] = 7;
            // The designer's list is cleared and refilled from the dictionary keys, so every text
            // btn3DSync2_Click looks up through cb3DSync2.Text is present.
            cb3DSync2.Items.Clear();
            foreach (KeyValuePair<string, int> kvp in m_dict3DSync)
            {
                cb3DSync2.Items.Add(kvp.Key);
            }
            cb3DSync2.SelectedIndex = 0;
        }

        /// <summary>
        /// True for any text IPAddress.TryParse accepts, which includes IPv6 forms as well as
        /// dotted IPv4.
        /// </summary>
        bool CheckIPAddress(string ip)
        {
            IPAddress address;
            return IPAddress.TryParse(ip, out address);
        }

        private string Trans(string txt)
        {
            return TranslateCodeText(txt);
        }

        /// <summary>
        /// Packs two bytes into a 16-bit value with Hi in the upper byte, e.g. Lo 0x34 and Hi 0x12
        /// give 0x1234. ParseMBParam2 passes the later buffer byte as Lo, so its fields are read
        /// high byte first.
        /// </summary>
        private ushort MAKEWORD(byte Lo, byte Hi)
        {
            ushort result = (ushort)((Hi << 8) | Lo);
            return result;
        }

        /// <summary>
        /// Ensures m_hDevice is open and configured. With no handle it opens either a serial port
        /// (way 0) or a network link (way 1, asking for an IP), and returns a failed result with a
        /// message on any problem; an existing handle is reused. Packet delay, send wait and the
        /// monitor callback are applied on every call.
        /// </summary>
        private OperationResult OpenCommunication()
        {
            //发送等待时间
            int nSendWaitTime = GetReceiveDataTime();
            // The receive-time setting goes to sys_SendWait and the send-time setting to
            // sys_PacketDelay below.
            int nPackResponseTime;
            nPackResponseTime = GetSendDataTime();

            Point pt = GetUnitAddr();
            ushort addrMB = (ushort)((pt.X << 8) | (pt.Y));

            //定义显示状态和进度的委托
            WriteStatusMessage("");
            // Clears the status text and the progress bar before each command.
            SetPrograss("", "", 0);

            //获取通讯方式
            CommunicationType config = GetCommunicationType();
            // -1 means no handle is open; any other value is kept as is, which is how the worker
            // thread of btnReadAllModuleFPGAVersion_Click uses the link opened on the UI thread.
            if (m_hDevice == -1)
            {
                if (config.CommunicationWay == 0)
                {
                    // Serial open passes remote port 0 and an empty address; only the local port
                    // and baud rate from the settings matter here.
                    m_hDevice = twsOper.sys_OpenDev(config.CommunicationWay, config.Localport, 0, "", config.Baudrate);
                    if (m_hDevice == -1)
                    {
                        return new OperationResult(false, Trans("串口打开失败"));
                    }
                }
                else if (config.CommunicationWay == 1)
                {
                    // Network open asks the user for an address each time no handle is open; an
                    // empty answer, or one that fails CheckIPAddress, returns before anything is
                    // opened.
                    string szIP = ShowSelectIPDialog();
                    if (String.IsNullOrEmpty(szIP))
                        return new OperationResult(false, Trans("网络打开失败"));
                    // Trimmed before validation, so surrounding spaces do not make a valid address
                    // fail.
                    szIP = szIP.Trim();
                    if (!CheckIPAddress(szIP))
                    {
                        string szMsg = Trans("IP地址") + szIP + ":" + Trans("错误") + "," + Trans("请修改") + "!";
                        MessageBox.Show(szMsg, Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return new OperationResult(false, Trans("网络打开失败"));
                    }
                    m_hDevice = twsOper.sys_OpenDev(config.CommunicationWay, config.Localport, config.RemotePort, szIP, 0);
                    if (m_hDevice != -1)
                    {
                        m_szLastIP = szIP;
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
            // Applied even when an existing handle is reused, so changed timing settings take
            // effect on the next command.
            twsOper.sys_PacketDelay(m_hDevice, nPackResponseTime);
            twsOper.sys_SendWait(m_hDevice, nSendWaitTime);
            // Installs m_monitor_data so sent and received packets go to the output, or clears the
            // callback with null when data package display is off.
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


        /// <summary>
        /// Per-address variant used by the group* helpers and ReadColorTempAll. It skips the
        /// address dialog and CheckIPAddress, and fails at once in serial mode because only a
        /// network link can target an IP.
        /// </summary>
        private OperationResult OpenCommunication(string ip)
        {
            //发送等待时间
            int nSendWaitTime = GetReceiveDataTime();
            int nPackResponseTime;
            nPackResponseTime = GetSendDataTime();

            Point pt = GetUnitAddr();
            ushort addrMB = (ushort)((pt.X << 8) | (pt.Y));

            //定义显示状态和进度的委托
            WriteStatusMessage("");
            SetPrograss("", "", 0);

            //获取通讯方式
            CommunicationType config = GetCommunicationType();
            if (m_hDevice == -1)
            {
                if (config.CommunicationWay == 0)
                {
                    return new OperationResult(false, Trans("串口打开失败"));
                }
                else if (config.CommunicationWay == 1)
                {
                    // Opened only when no handle exists; the callers close after each address so
                    // the next address gets a fresh open.
                    m_hDevice = twsOper.sys_OpenDev(config.CommunicationWay, config.Localport, config.RemotePort, ip, 0);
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
            twsOper.sys_PacketDelay(m_hDevice, nPackResponseTime);
            twsOper.sys_SendWait(m_hDevice, nSendWaitTime);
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

        /// <summary>
        /// Closes the open handle and resets m_hDevice to -1 so the next OpenCommunication opens
        /// again; does nothing when already closed. Handlers call this after their command, so the
        /// link is not held between clicks.
        /// </summary>
        void CloseCommunication()
        {
            if (m_hDevice != -1)
            {
                CommunicationType config = GetCommunicationType();
                if (config.CommunicationWay == 0)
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
        }

        /// <summary>
        /// When StartIPAddress and EndIPAddress differ, fills arrIP with the range between them and
        /// returns true; otherwise returns false and leaves arrIP untouched. Only the last octet
        /// varies: the first three octets come from the start address.
        /// </summary>
        bool IsGroupSending(List<string> arrIP)
        {
            //获取通讯方式
            CommunicationType config = GetCommunicationType();
            if (config.StartIPAddress != config.EndIPAddress)
            {
                string[] arrStart = config.StartIPAddress.Split('.');
                string[] arrEnd = config.EndIPAddress.Split('.');
                // Example: start a.b.c.10 and end a.b.c.12 give count 3 and the addresses .10, .11
                // and .12. If the end octet is below the start, count is zero or negative, the
                // list stays empty and true is still returned, so the group loop sends nothing. A
                // non-numeric octet makes int.Parse throw.
                int nStart = int.Parse(arrStart[3]);
                int nEnd = int.Parse(arrEnd[3]);
                arrIP.Clear();
                int count = nEnd-nStart+1;
                for (int i = 0; i < count; i++)
                {
                    string szIP = String.Format("{0}.{1}.{2}.{3}", arrStart[0], arrStart[1], arrStart[2], nStart+i);
                    arrIP.Add(szIP);
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Packs the unit address with X in the high byte and Y in the low byte, e.g. X 2 and Y 3
        /// give 2 × 256 + 3 = 515. A coordinate above 255 does not fit its byte: a large Y spills
        /// into the X byte and a large X is cut by the cast.
        /// </summary>
        ushort GetMBAddr()
        {
            Point pt = GetUnitAddr();
            ushort addrMB = (ushort)((pt.X << 8) | (pt.Y));
 
            return addrMB;
        }

        /// <summary>
        /// Loads tws.dll from the plugin's Path and calls sys_Initial, which must happen before any
        /// other twsOper call; AdvForm_Load runs this once. The callback delegates are kept in
        /// fields so the same instances are passed to sys_Monitor each time.
        /// </summary>
        private void LoadTVLib()
        {
            string szPath = Path + "\\tws.dll";

            twsOper = new DorreDorOper(szPath);
            twsOper.sys_Initial();

            //初始化进度条显示回调函数
            m_monitor_progress = new DorreDor.ProgressCallBackByDevice(Monitor_Progress);
            //初始化数据显示回调函数
            m_monitor_data = new DorreDor.MonitorCallBackByDevice(Monitor_Data);

            // Read here once; Monitor_Progress compares against it on every progress report.
            m_nLanguage = LanguageHelper.ReadLanCode();
        }

        /// <summary>
        /// Monitor callback: ignores packets for other handles and non-positive lengths, copies len
        /// bytes from the unmanaged pointer into a managed array, and writes them as
        /// space-separated hex with a time stamp.
        /// </summary>
        public void Monitor_Data(int device, int mode, IntPtr data, int len)
        {
            if (device != m_hDevice)
                return;

            if (len <= 0)
                return;

            Byte[] dt = new byte[len];
            Marshal.Copy(data, dt, 0, len);

            // mode 0 is logged as sent data and any other mode as received data.
            if (mode == 0)
            {
                WriteLine(Trans("发送") + ":" + dt.ToString(" ", NumStyle.Hex), true);

            }
            else
            {
                WriteLine(Trans("接收") + ":" + dt.ToString(" ", NumStyle.Hex), true);
            }
        }

        /// <summary>
        /// Progress callback that acts for m_hDevice only; the library's info text is passed on
        /// only when m_nLanguage is 2052, otherwise just the percentage.
        /// </summary>
        public void Monitor_Progress(int device, int percent, string info)
        {
            if (device != m_hDevice)
                return;

            if(m_nLanguage == 2052)
                SetPrograss(info, "", percent);
            else
                SetPrograss("", "", percent);
        }

        //在输出字符串后增加时间
        private void WriteTime()
        {
            WriteLine("", true);

        }

        //带时间输出字符串
        private void WriteOutputWithTime(string msg)
        {
            WriteLine(msg, true);
        }

        //不带时间输出字符串
        private void WriteOutputWithoutTime(string msg)
        {
            WriteLine(msg, false);
        }

        /// <summary>
        /// Builds the colour-temperature name-to-code table before the form loads. The codes are
        /// not in list order, e.g. "9300K" is 0 and "3200K" is 3; InitInterface fills cbColorTemp
        /// with exactly these five names.
        /// </summary>
        public AdvForm()
        {
            InitializeComponent();
            m_colorTempOper = null;
            m_dictColorTemp = new Dictionary<string, int>();
            m_dictColorTemp["9300K"] = 0;
            m_dictColorTemp["6500K"] = 1;
            m_dictColorTemp["Custom"] = 2;
            m_dictColorTemp["3200K"] = 3;
            m_dictColorTemp["8500K"] = 4;
        }

        //加载插件时的初始化
        private void AdvForm_Load(object sender, EventArgs e)
        {
            // Turns off the cross-thread control check. ReadAllModuleFPGAVersion runs on its own
            // thread and sets panel1.Enabled, the progress and the output directly.
            CheckForIllegalCrossThreadCalls = false;
            // Combo contents come first, then the library load, then control translation;
            // InitInterface makes no twsOper call, so it can run before LoadTVLib.
            InitInterface();
            //加载tv库
            LoadTVLib();

            SetRegion("plannar");
            TranslateControlText();
        }

        /// <summary>
        /// 窗体关闭时执行的动作. 通知组件将要关闭界面,释放资源占用.
        /// 您可以通过返回DialogResult.Cancel来阻止窗体的关闭.
        /// </summary>
        /// <returns></returns>
        DialogResult AdvForm_FormClosing()
        {
            // None is not Cancel, so the form is allowed to close; this method releases nothing
            // and does not close an open m_hDevice.
            return DialogResult.None;
        }

        //设置HDMI输入范围
        private void HDMIRangeBt_Click(object sender, EventArgs e)
        {

        }

        //色域转换
        private void ColorSpaceBt_Click(object sender, EventArgs e)
        {

        }

        //保存还原点
        private void SaveSetpointBt_Click(object sender, EventArgs e)
        {

        }

        //恢复出厂设置
        private void ResFactoryBt_Click(object sender, EventArgs e)
        {
        }

     

        //控制测试画面
        private void BtnTestPattern_Click(object sender, EventArgs e)
        {
            // Index 0 is display mode; index 1 is test mode, which also uses a colour and a
            // frequency.
            bool bTestPattern = false;
            if (cbTestPattern.SelectedIndex == 0)
                bTestPattern = true;
            // Colour code is index + 1, e.g. the third item (blue) sends 3; the frequency byte is
            // the index itself, 0 for 60Hz.
            int nColor = cbTestPattern1.SelectedIndex + 1;
            byte nFreq = (byte)cbTestPattern2.SelectedIndex;


            ushort addrMB = GetMBAddr();
            // Rejects addresses that mix a zero byte with a non-zero byte; the all-zero address
            // passes this check.
            if (CheckMBAddr(addrMB) == false)
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            DorreDor.OperationResult ret = null;
            if ((ret = OpenCommunication()).Status == false)
            {
                WriteStatusMessage(ret.Message);
                WriteOutputWithTime(ret.Message);
                return;
            }

            // panel1 stays disabled while the calls below run on the UI thread, and is re-enabled
            // on each exit path.
            panel1.Enabled = false;

            //输出正常显示
            byte res = 0;
            if (bTestPattern == true)
            {
                // Display mode needs one command, tws_SetDisplayMode with 0.
                res = twsOper.tws_SetDisplayMode(m_hDevice, addrMB, 0);
                panel1.Enabled = true;
                CloseCommunication();

                string szRetMsg = res == 0 ? Trans("箱体显示模式设置成功") : Trans("箱体显示模式设置失败");
                szRetMsg += "!";
                WriteStatusMessage(szRetMsg);
                WriteOutputWithTime(szRetMsg);
            }
            else
            {
                // Test mode sends three commands in this order with 100 ms pauses: mode 1, then
                // the colour, then the frequency. The frequency is sent only when both earlier
                // results are 0, and the success message is written before it is sent.
                byte res1 = twsOper.tws_SetDisplayMode(m_hDevice, addrMB, 1);
                System.Threading.Thread.Sleep(100);
                byte res2 = twsOper.tws_SetTestColor(m_hDevice, addrMB, (byte)nColor);
                string szRetMsg = "";
                if (res1 == 0 && res2 == 0)
                {
                    szRetMsg = Trans("箱体工装模式设置成功") + "!";
                    WriteStatusMessage(szRetMsg);
                    WriteOutputWithTime(szRetMsg);
                }
                else
                {
                    szRetMsg = Trans("箱体工装模式设置失败") + "!";
                    WriteStatusMessage(szRetMsg);
                    WriteOutputWithTime(szRetMsg);
                    panel1.Enabled = true;
                    CloseCommunication();
                    return;
                }
                System.Threading.Thread.Sleep(100);
                twsOper.tws_Set5060Hz(m_hDevice, addrMB, nFreq);
                panel1.Enabled = true;
                CloseCommunication();
            }
        }


        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds a gamma table of 2^bitLen 16-bit entries, where each entry is round(65535 × (i /
        /// max)^fValue), stored low byte first. For bitLen 8 that is 256 entries in 512 bytes, and
        /// for 10 it is 1024 entries in 2048 bytes, the exact sizes the binary gamma readers
        /// require.
        /// </summary>
        byte[] CreateGammaData(int bitLen, double fValue)
        {
            IList<byte> arrByte = new List<byte>();
            int nBit = bitLen;
            int nGammaBit = 16;

            int val0 = nBit;
            int val1 = nGammaBit;
            // nMaxInput is the top input code (255 for 8 bits, 1023 for 10) and nMaxOutput the top
            // 16-bit output, 65535.
            long nMaxInput = (1 << val0) - 1;
            long nMaxOutput = (1 << val1) - 1;
            int count = (1 << val0) * 2;
            ushort wVal = 0;
            byte cVal = 0;

            // Scale factor chosen so the last entry lands exactly on 65535: nMaxInput^fValue ×
            // fGamma = nMaxOutput. With fValue 0, Math.Pow(0, 0) is 1, so every entry, including
            // index 0, becomes 65535.
            double fGamma = (double)nMaxOutput / Math.Pow(nMaxInput, fValue);
            

            double fPow = 0;
            for (int nIndex = 0; nIndex <= nMaxInput; nIndex++)
            {
                fPow = Math.Pow(nIndex, fValue) * fGamma;
                // Truncated first, then raised to the ceiling when the fraction is 0.5 or more,
                // which rounds half up: 12.5 becomes 13 and 12.4 stays 12.
                wVal = (ushort)fPow;
                //小数部分>=0.5则取整数部分+1
                if (fPow - wVal >= 0.5)
                    wVal = (ushort)Math.Ceiling(fPow);

                // Low byte first, high byte second, e.g. 65535 gives 0xFF, 0xFF and 258 gives
                // 0x02, 0x01.
                cVal = (byte)(wVal & 0xff);
                arrByte.Add(cVal);
                cVal = (byte)((wVal >> 8) & 0xff);
                arrByte.Add(cVal);
            }
            byte[] data = new byte[arrByte.Count];
            arrByte.CopyTo(data, 0);
            return data;
        }

        /// <summary>
        /// Writes one decimal value per line by rejoining each little-endian byte pair; an odd
        /// trailing byte is dropped. Returns false if a write throws, and the writer is closed in
        /// finally on both paths. The output is the line format ReadTxtGammaFile and
        /// ReadTxtGamma10bitFile parse.
        /// </summary>
        bool CreateTxtGammaFile(byte[] gammaData, string file)
        {
            // Created outside try, so a file that cannot be opened throws to the caller instead of
            // returning false.
            StreamWriter sw = new StreamWriter(file, false);
            try
            {
                for (int nIndex = 0; nIndex < gammaData.Length / 2; nIndex++)
                {
                    byte[] arrByte = new byte[2];
                    ushort wVal;
                    arrByte[1] = gammaData[2 * nIndex + 1];
                    arrByte[0] = gammaData[2 * nIndex + 0];
                    wVal = (ushort)((ushort)(arrByte[1] << 8) | (ushort)arrByte[0]);
                    sw.WriteLine(wVal);
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                sw.Close();
            }
            return true;
        }

        /// <summary>
        /// Writes the raw table bytes, replacing any existing file. Exceptions from opening or
        /// writing reach the caller; otherwise the result is true.
        /// </summary>
        bool CreateBinaryGammaFile(byte[] gammaData, string file)
        {
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                fs.Write(gammaData, 0, gammaData.Length);
            }
            return true;
        }

        /// <summary>
        /// Parses one unsigned 16-bit decimal per line into little-endian pairs in a fixed 512-byte
        /// buffer. Returns null on any non-numeric or out-of-range line. A file with fewer than 256
        /// lines leaves the remaining entries zero. More than 256 lines also returns null.
        /// </summary>
        byte[] ReadTxtGammaFile(string file)
        {
            byte[] buf = new byte[512];
            // Opened before try, so a missing or locked file throws instead of returning null; the
            // reader is still disposed in finally on the early null returns.
            TextReader tr = new StreamReader(file);
            try
            {
                string szLine = null;
                int index = 0;
                while ((szLine = tr.ReadLine()) != null)
                {
                    // Checked before writing, so buf[index + 1] always stays inside the buffer.
                    if (index >= buf.Length)
                        return null;
                    //判断数据合法性
                    if (!szLine.IsUInt16())
                        return null;
                    if (szLine.ToInt32() > 65535)
                        return null;
                    // Low byte at the even index and high byte after it, e.g. the line "258"
                    // stores 0x02 then 0x01.
                    buf[index] = (byte)(ushort.Parse(szLine) & 0xff);
                    buf[index + 1] = (byte)((ushort.Parse(szLine) >> 8) & 0xff);
                    index += 2;
                }
            }
            finally
            {
                if (tr != null)
                    tr.Dispose();
            }

            return buf;
        }


        /// <summary>
        /// Same parsing as ReadTxtGammaFile with a 2048-byte buffer: up to 1024 lines are accepted,
        /// a 1025th line returns null, and a shorter file leaves the remaining entries zero.
        /// </summary>
        byte[] ReadTxtGamma10bitFile(string file)
        {
            byte[] buf = new byte[2048];
            TextReader tr = new StreamReader(file);
            try
            {
                string szLine = null;
                int index = 0;
                while ((szLine = tr.ReadLine()) != null)
                {
                    if (index >= buf.Length)
                        return null;
                    //判断数据合法性
                    if (!szLine.IsUInt16())
                        return null;
                    if (szLine.ToInt32() > 65535)
                        return null;
                    buf[index] = (byte)(ushort.Parse(szLine) & 0xff);
                    buf[index + 1] = (byte)((ushort.Parse(szLine) >> 8) & 0xff);
                    index += 2;
                }
            }
            finally
            {
                if (tr != null)
                    tr.Dispose();
            }

            return buf;
        }

        /// <summary>
        /// Accepts only a file of exactly 512 bytes and returns its contents; any other length
        /// gives null. A missing file makes FileMode.Open throw, and the stream is disposed in
        /// finally after either return.
        /// </summary>
        byte[] ReadBinaryGammaFile(string file)
        {
            byte[] buf = new byte[512];
            FileStream fs = new FileStream(file, FileMode.Open);
            long len;
            int readLen;
            try
            {
                len = fs.Length;
                if (len != 512)
                    return null;
                readLen = fs.Read(buf, 0, 512);
                // Read may return fewer bytes than asked, which is also treated as failure.
                if (readLen != 512)
                    return null;
                return buf;
            }
            finally
            {
                if (fs != null)
                    fs.Dispose();
            }
        }

        /// <summary>
        /// The 10-bit counterpart: exactly 2048 bytes, the size CreateGammaData produces for 10
        /// bits.
        /// </summary>
        byte[] ReadBinaryGamma10bitFile(string file)
        {
            byte[] buf = new byte[2048];
            FileStream fs = new FileStream(file, FileMode.Open);
            long len;
            int readLen;
            try
            {
                len = fs.Length;
                if (len != 2048)
                    return null;
                readLen = fs.Read(buf, 0, 2048);
                if (readLen != 2048)
                    return null;
                return buf;
            }
            finally
            {
                if (fs != null)
                    fs.Dispose();
            }
        }

        /// <summary>
        /// Sends the same gamma exponent to each address in turn, opening and closing per address.
        /// A failed open is reported and the loop moves on; val was already range-checked by
        /// btnSetGAMMA_Click, and each result goes to the output as one line.
        /// </summary>
        void groupWriteGAMMA(List<string> arrIP, bool b10bit, float val, byte color)
        {
            panel1.Enabled = false;
            foreach (string strIP in arrIP)
            {
                DorreDor.OperationResult ret = null;
                if ((ret = OpenCommunication(strIP)).Status == false)
                {
                    WriteStatusMessage(ret.Message);
                    WriteOutputWithTime(ret.Message);
                    continue;
                }

                byte res = 0;
                // The same unit address is used for every IP in the range.
                ushort addrMB = GetMBAddr();
                if (!b10bit)
                {
                    res = twsOper.tws_WriteGAMMA(m_hDevice, addrMB, color, val);
                }
                else
                {
                    res = twsOper.tws_WriteGAMMA10bit(m_hDevice, addrMB, color, val);
                }
                CloseCommunication();

                // Each output line starts with the IP, so results from a range can be told apart.
                string szInfo = strIP + " " + Trans("设置GAMMA") + " " + (b10bit ? "10bit" : "8bit") + " ";
                if (res == 0)
                {
                    szInfo += Trans("成功");
                    szInfo += string.Format("\r\n GAMMA ={0:f2}", val);
                }
                else 
                {
                    szInfo += Trans("失败");
                }
                WriteOutputWithTime(szInfo);
            }
            panel1.Enabled = true;
        }

        //写入GAMMA
        private void btnSetGAMMA_Click(object sender, EventArgs e)
        {
            // Asks the device to build gamma from one exponent. It checks the unit address, picks
            // the 8-bit or 10-bit command from the selected panel's Bit and validates the value,
            // then sends to the single link or to the IP range.
            ushort addrMB;
            addrMB = GetMBAddr();

            if (CheckMBAddr(addrMB) == false)
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            bool b10bit = false;
            UnitTypeV2 unit = GetSelectedPanelType();
            if (unit.Bit == 10)
                b10bit = true;

            // Index 0 to 3 is sent directly as the colour byte (all, red, green, blue).
            byte color = (byte)cbGAMMA.SelectedIndex;
            float fVal = 0;
            try
            {
                // Parses with the current culture; text that does not parse shows an error and
                // nothing is sent.
                fVal = float.Parse(tbGAMMAValue.Text);
            }
            catch
            {
                MessageBox.Show(Trans("GAMMA数值有误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Allowed range is 0 to fGAMMA_MAX inclusive; outside it the box is reset to 2.4 and
            // nothing is sent.
            if (fVal < 0 || fVal > fGAMMA_MAX)
            {
                MessageBox.Show(Trans("GAMMA数值有误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                fVal = 2.4f;
                tbGAMMAValue.Text = fVal.ToString();
                return;
            }

            List<string> arrIP = new List<string>();
            // IsGroupSending fills arrIP only when the start and end IP differ; otherwise the
            // single configured link is used.
            if (!IsGroupSending(arrIP))
            {
                DorreDor.OperationResult ret = null;
                if ((ret = OpenCommunication()).Status == false)
                {
                    WriteStatusMessage(ret.Message);
                    WriteOutputWithTime(ret.Message);
                    return;
                }

                // Disabled only after the open succeeds, so an open failure returns without
                // touching panel1.
                panel1.Enabled = false;

                byte res = 0;
                if (!b10bit)
                {
                    res = twsOper.tws_WriteGAMMA(m_hDevice, addrMB, color, fVal);
                }
                else
                {
                    res = twsOper.tws_WriteGAMMA10bit(m_hDevice, addrMB, color, fVal);
                }

                panel1.Enabled = true;
                CloseCommunication();

                string szInfo = Trans("设置GAMMA") + " " + (b10bit ? "10bit" : "8bit") + " ";
                if (res == 0)
                {
                    szInfo += Trans("成功");
                    szInfo += string.Format("\r\n GAMMA ={0:f2}", fVal);
                }
                else
                {
                    szInfo += Trans("失败");
                }
                WriteStatusMessage(szInfo);
                WriteOutputWithTime(szInfo);
            }
            else
            {
                groupWriteGAMMA(arrIP, b10bit, fVal, color);
            }
        }

        //创建GAMMA文件
        private void btnCreateGAMMAFile_Click(object sender, EventArgs e)
        {
            // Computes a gamma table locally and saves it without contacting any device. The value
            // check matches btnSetGAMMA_Click, and the table size follows the selected panel's bit
            // depth.
            float fVal = 0;
            try
            {
                fVal = float.Parse(tbGAMMAValue.Text);
            }
            catch
            {
                MessageBox.Show(Trans("GAMMA输入错误")+"!", Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (fVal < 0 || fVal > fGAMMA_MAX)
            {
                MessageBox.Show(Trans("GAMMA数值有误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                fVal = 2.4f;
                tbGAMMAValue.Text = fVal.ToString();
                return;
            }

            bool b10bit = false;
            UnitTypeV2 unit = GetSelectedPanelType();
            if (unit.Bit == 10)
                b10bit = true;

            SaveFileDialog sfd = new SaveFileDialog();
            string strFilter = Trans("GAMMA文件");
            // The filter offers a binary and a text extension matching the bit depth; the
            // extension of the chosen name decides the file format below.
            if (!b10bit)
                sfd.Filter = strFilter + "(*.gamma8)|*.gamma8|" + strFilter + "File(*.txt8)|*.txt8";
            else
                sfd.Filter = strFilter + "(*.gamma10)|*.gamma10|" + strFilter + "(*.txt10)|*.txt10";
            if (sfd.ShowDialog(this) == DialogResult.Cancel)
                return;
            // 8-bit panels get 512 bytes and 10-bit panels 2048.
            byte[] data = null;
            if (!b10bit)
                data = CreateGammaData(8, fVal);
            else
                data = CreateGammaData(10, fVal);
            string fileName = sfd.FileName;
            // Compared in lower case, so "X.TXT8" is written as text; a name with none of the four
            // extensions writes no file.
            string ext = System.IO.Path.GetExtension(fileName).ToLower();
            if (ext == ".txt8" || ext == ".txt10")
            {
                CreateTxtGammaFile(data, fileName);
            }
            else if (ext == ".gamma8" || ext == ".gamma10")
            {
                CreateBinaryGammaFile(data, fileName);
            }
        }

        /// <summary>
        /// Uploads the same table bytes to every address in arrIP, opening and closing the link per
        /// address; failed opens are reported and skipped.
        /// </summary>
        void groupUploadGAMMAFile(List<string> arrIP, bool b10bit, byte color, byte[] data)
        {
            panel1.Enabled = false;

            // Read once before the loop; every IP gets this unit address.
            ushort addrMB;
            addrMB = GetMBAddr();
            foreach (string strIP in arrIP)
            {
                DorreDor.OperationResult ret = null;
                if ((ret = OpenCommunication(strIP)).Status == false)
                {
                    WriteStatusMessage(ret.Message);
                    WriteOutputWithTime(ret.Message);
                    continue;
                }

                byte res = 0;
                if (!b10bit)
                {
                    // data.Length goes with the table: 512 for the 8-bit readers and 2048 for the
                    // 10-bit readers.
                    res = twsOper.tws_WriteGAMMAEx(m_hDevice, addrMB, color, data, data.Length);
                }
                else
                {
                    res = twsOper.tws_WriteGAMMA10bitEx(m_hDevice, addrMB, color, data, data.Length);
                }

                string szInfo = strIP + " ";
                if (color == 0)
                {
                    if (res == 0)
                    {
                        szInfo = Trans("写入") + (b10bit ? "10bit" : "8bit") + " GAMMA " + Trans("成功") + "!";
                    }
                    else
                    {
                        szInfo = Trans("写入") + (b10bit ? "10bit" : "8bit") + " GAMMA " + Trans("失败") + "!";
                    }
                }
                else
                {
                    string szColor = Trans("红色");
                    // Colour byte 1 to 3 picks the name; 0 took the branch above, and any other
                    // value keeps the red default.
                    switch (color)
                    {
                        case 1:
                            szColor = Trans("红色");
                            break;
                        case 2:
                            szColor = Trans("绿色");
                            break;
                        case 3:
                            szColor = Trans("蓝色");
                            break;
                    }
                    if (res == 0)
                    {
                        szInfo = Trans("写入") + (b10bit ? "10bit" : "8bit") + " GAMMA " + szColor + " " + Trans("成功") + "!";
                    }
                    else
                    {
                        szInfo = Trans("写入") + (b10bit ? "10bit" : "8bit") + " GAMMA " + szColor + " " + Trans("失败") + "!";
                    }
                }
                
                WriteOutputWithTime(szInfo);
                
                CloseCommunication();
            }
            panel1.Enabled = true;
        }
        //上传GAMMA文件
        private void btnUploadGAMMAFile_Click(object sender, EventArgs e)
        {
            // Uploads a gamma table from a file: the panel's bit depth chooses the dialog filter
            // and the write command, and the file extension chooses the reader. The file is picked
            // before the unit address is checked.
            bool b10bit = false;
            b10bit = (GetSelectedPanelType().Bit == 10 ? true : false);

            OpenFileDialog ofd = new OpenFileDialog();
            string strFilter = Trans("GAMMA文件");
            if (!b10bit)
            {
                ofd.Filter = strFilter + "(*.gamma8)|*.gamma8|" + strFilter + "(*.txt8)|*.txt8";
            }
            else
            {
                ofd.Filter = strFilter + "(*.gamma10)|*.gamma10|" + strFilter + "(*.txt10)|*.txt10";
            }

            string file = "";
            // Shown without an owner window, unlike the save dialogs in this form.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                file = ofd.FileName;
            }
            else
            {
                //用户取消
                return;
            }

            ushort addrMB;
            addrMB = GetMBAddr();
            if (CheckMBAddr(addrMB) == false)
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            byte[] data = null;
            // The lower-case extension selects one of four readers; any other extension leaves
            // data null, which shows the same file error as a reader failure.
            string ext = System.IO.Path.GetExtension(file).ToLower();
            if (ext == ".txt8")
            {
                data = ReadTxtGammaFile(file);
            }
            else if (ext == ".gamma8")
            {
                data = ReadBinaryGammaFile(file);
            }
            else if (ext == ".gamma10")
            {
                data = ReadBinaryGamma10bitFile(file);
            }
            else if (ext == ".txt10")
            {
                data = ReadTxtGamma10bitFile(file);
            }
            if (data == null)
            {
                MessageBox.Show(Trans("GAMMA文件错误") + "!", Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            byte res = 0;
            // Colour index passed as is; the messages below treat 0 as all colours and 1 to 3 as
            // red, green and blue.
            byte color = (byte)cbGAMMA.SelectedIndex;

            List<string> arrIP = new List<string>();
            // Single link when start and end IP are equal, otherwise the table goes to every
            // address in the range.
            if (!IsGroupSending(arrIP))
            {
                DorreDor.OperationResult ret = null;
                if ((ret = OpenCommunication()).Status == false)
                {
                    WriteStatusMessage(ret.Message);
                    WriteOutputWithTime(ret.Message);
                    return;
                }

                panel1.Enabled = false;

                
                if (!b10bit)
                {
                    res = twsOper.tws_WriteGAMMAEx(m_hDevice, addrMB, color, data, data.Length);
                }
                else
                {
                    res = twsOper.tws_WriteGAMMA10bitEx(m_hDevice, addrMB, color, data, data.Length);
                }

                string szInfo = "";
                if (color == 0)
                {
                    if (res == 0)
                    {
                        szInfo = Trans("写入") + " GAMMA " + Trans("成功") + "!";
                    }
                    else
                    {
                        szInfo = Trans("写入") + " GAMMA " + Trans("失败") + "!";
                    }
                }
                else
                {
                    string szColor = Trans("红色");
                    switch (color)
                    {
                        case 1:
                            szColor = Trans("红色");
                            break;
                        case 2:
                            szColor = Trans("绿色");
                            break;
                        case 3:
                            szColor = Trans("蓝色");
                            break;
                    }
                    if (res == 0)
                    {
                        szInfo = Trans("写入") + " GAMMA " + szColor + " " + Trans("成功") + "!";
                    }
                    else
                    {
                        szInfo = Trans("写入") + " GAMMA " + szColor + " " + Trans("失败") + "!";
                    }
                }
                
                WriteStatusMessage(szInfo);
                WriteOutputWithTime(szInfo);

                panel1.Enabled = true;
                CloseCommunication();
            }
            else
            {
                groupUploadGAMMAFile(arrIP, b10bit, color, data);
            }
        }

        

        /// <summary>
        /// Reads one colour's gamma table into a buffer sized by bit depth and saves it through
        /// GAMMAProcessClass. Returns true only when the read returns 0, the processor reports
        /// IsReady and WriteToFile succeeds. mode comes from btnReadGAMMAFile_Click: 0 for a .gamma
        /// extension, 1 otherwise.
        /// </summary>
        private bool ReadOneColorGAMMA(ushort addrMB, int mode, int nColor, string szPath, bool b10bit, int nExt = 0)
        {
            GAMMAProcessClass oper = null;
            byte[] readData = null;
            bool bRet = false;
            byte res=0;
            if (!b10bit)
            {
                readData = new byte[512];
                if (nExt == 0)
                {
                    // 8-bit reads pass nColor unchanged, 1 to 3.
                    res = twsOper.tws_ReadGAMMA(m_hDevice, addrMB, 8, (byte)(nColor), readData, 0, 512);
                }
                else if (nExt == 1)
                {
                    // nExt 1 reads through tws_ReadContrastBlackLevelGAMMA instead;
                    // btnReadGAMMAFile_Click always passes 0.
                    res = twsOper.tws_ReadContrastBlackLevelGAMMA(m_hDevice, addrMB, 8, (byte)(nColor), readData, 0, 512);
                }
                if (res == 0)
                {
                    oper = new GAMMAProcessClass(8, readData, 0, 512, false);
                    if (oper.IsReady)
                    {
                        bRet = oper.WriteToFile(szPath, mode);
                    }
                    else
                        bRet = false;
                }
            }
            else
            {
                int nCount = 2048;
                readData = new byte[nCount];
                if (nExt == 0)
                {
                    // 10-bit reads pass nColor - 1, so red is sent as 0, green as 1 and blue as 2.
                    res = twsOper.tws_ReadGAMMA(m_hDevice, addrMB, 10, (byte)(nColor - 1), readData, 0, 2048);
                }
                else
                {
                    res = twsOper.tws_ReadContrastBlackLevelGAMMA(m_hDevice, addrMB, 10, (byte)(nColor - 1), readData, 0, 2048);
                }
                if (res == 0)
                {
                    oper = new GAMMAProcessClass(10, readData, 0, 2048, false);
                    if (oper.IsReady)
                    {
                        bRet = oper.WriteToFile(szPath, mode);
                    }
                    else
                        bRet = false;
                }
            }
            return bRet;
        }

        //读取GAMMA
        private void btnReadGAMMAFile_Click(object sender, EventArgs e)
        {
            //获取箱体地址
            ushort addrMB = GetMBAddr();
            // Address 0 opens the unit address dialog first, and Cancel stops. The address is then
            // read again, and a remaining 0 is refused with the broadcast-address message.
            if (addrMB == 0)
            {
                if (ShowUnitAddressDialog() == DialogResult.Cancel)
                    return;
            }
            addrMB = GetMBAddr();
            if (addrMB == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (CheckMBAddr(addrMB) == false)
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            bool b10bit = false;
            UnitTypeV2 unit = GetSelectedPanelType();
            if (unit.Bit == 10)
                b10bit = true;

            int nExtMode = 0;
            SaveFileDialog dlg = new SaveFileDialog();
            string strFile = Trans("GAMMA文件");
            if (!b10bit)
                dlg.Filter = strFile + "(*.gamma8)|*.gamma8|" + strFile + "(*.txt8)|*.txt8";
            else
            {
                dlg.Filter = strFile + "(*.gamma10)|*.gamma10|" + strFile + "(*.txt10)|*.txt10";
            }
            if (dlg.ShowDialog(this) == DialogResult.Cancel)
                return;

            // The chosen name is a base name; each colour is saved to its own file with a suffix
            // before the extension.
            string file = dlg.FileName;
            string ext = System.IO.Path.GetExtension(file);
            // Example: "panel.gamma8" becomes "panel_r.gamma8", "panel_g.gamma8" and
            // "panel_b.gamma8".
            string[] arrFile = new string[3]{"","",""};
            //文件名处理
            
            arrFile[0] = file.Replace(ext,"_r" + ext);
            arrFile[1] = file.Replace(ext,"_g" + ext);
            arrFile[2] = file.Replace(ext,"_b" + ext);

            // Any extension containing "gamma" gives mode 0; .txt8 and .txt10 give mode 1.
            int mode = 0;
            {
                if (ext.Contains("gamma"))
                {
                    mode = 0;
                }
                else
                    mode = 1;
                
            }

            byte color = (byte)cbGAMMA.SelectedIndex;
            
            
            DorreDor.OperationResult ret = null;
            if ((ret = OpenCommunication()).Status == false)
            {
                WriteStatusMessage(ret.Message);
                WriteOutputWithTime(ret.Message);
                return;
            }

            panel1.Enabled = false;
            //开始一读取GAMMA
            string szMsg = btnReadGAMMAFile.Text +" " + Trans("开始") + "...";
            WriteStatusMessage(szMsg);
            WriteOutputWithTime(szMsg);

            //逐个颜色读取
            string[] arrColor = new string[3] { Trans("红色"), Trans("绿色"), Trans("蓝色") };
            string szColor = "";
            // Colour 0 reads red, green and blue in turn into arrFile[0..2]; a failed colour is
            // reported and the others still run. Otherwise only arrFile[color - 1] is written.
            if (color == 0)
            {
                //全部
                for (int i = 1; i <= 3; i++)
                {
                    szColor = Trans("读取GAMMA") + " " + arrColor[i - 1] + " ";
                    if (ReadOneColorGAMMA(addrMB, mode, i, arrFile[i - 1], b10bit,nExtMode))
                    {
                        szColor = szColor + Trans("成功") + "!\r\n";
                        szColor += arrFile[i - 1];
                        WriteOutputWithTime(szColor);
                    }
                    else
                    {
                        szColor = szColor + Trans("失败") + "!\r\n";
                        WriteOutputWithTime(szColor);
                    }
                }
            }
            else
            {
                szColor = Trans("读取GAMMA") + " " +arrColor[color - 1] + " ";
                if (ReadOneColorGAMMA(addrMB, mode, color, arrFile[color - 1], b10bit, nExtMode))
                {
                    szColor = szColor + Trans("成功") + "!\r\n";
                    szColor += arrFile[color - 1];
                    WriteOutputWithTime(szColor);
                }
                else
                {
                    szColor = szColor + Trans("失败") + "!\r\n";
                    WriteOutputWithTime(szColor);
                }
            }

            panel1.Enabled = true;
            CloseCommunication();
        }

        /// <summary>
        /// Restores defaults on each address in arrIP. It reads the parameter block, overwrites
        /// chosen bytes, writes it back and waits, writes gamma 2.4 for all colours and waits, then
        /// calls tws_Recover. A failure at any step reports the IP, closes the link and moves to
        /// the next address.
        /// </summary>
        void groupRestoreFactoryParams(List<string>arrIP )
        {
            // Every option is set to true here, so all the blocks below run; the dictionary only
            // names the steps.
            Dictionary<string, bool> dictChoose = new Dictionary<string, bool>();
            dictChoose.Add("截取坐标", true);
            dictChoose.Add("亮度", true);
            dictChoose.Add("最大亮度限制", true);
            dictChoose.Add("校正开关", true);
            dictChoose.Add("显示模式", true);
            dictChoose.Add("5060Hz", true);
            dictChoose.Add("HDMI选择", true);
            dictChoose.Add("箱体地址", true);
            dictChoose.Add("GAMMA", true);

            panel1.Enabled = false;

            ushort addrMB;
            addrMB = GetMBAddr();
            foreach (string strIP in arrIP)
            {
                DorreDor.OperationResult ret = null;
                if ((ret = OpenCommunication(strIP)).Status == false)
                {
                    WriteStatusMessage(ret.Message);
                    WriteOutputWithTime(ret.Message);
                    continue;
                }
                //先修改参数再修改GAMMA
                string szTitle = ResFactoryGroup.Text;
                string szInfo = "";

                byte[] data = new byte[512];
                // Read with address 65535, while the write below goes to addrMB; the 512-byte
                // buffer is the length ParseMBParam2 expects.
                Byte res = twsOper.tws_ReadParams(m_hDevice, 65535, data, data.Length);
                if (res != 0)
                {
                    szInfo = strIP + " " + szTitle + Trans("失败") + "!";
                    WriteOutputWithTime(szInfo);
                    CloseCommunication();
                    continue;
                }
                //根据复选更改数据,然后再上传
                if (dictChoose["截取坐标"] == true)
                {
                    // Bytes 12 to 15 are the two big-endian coordinates ParseMBParam2 shows under
                    // the same "截取坐标" label; both become 0.
                    data[12] = 0; data[13] = 0; data[14] = 0; data[15] = 0;
                }
                if (dictChoose["亮度"] == true)
                {
                    // Twelve bytes of 0x33. ParseMBParam2 reads R from bytes 43 and 44 (68 and 69
                    // minus OFFSET), so after this it would show R:13107, which is 0x3333.
                    data[43] = 0x33; data[44] = 0x33; data[45] = 0x33;
                    data[46] = 0x33; data[47] = 0x33; data[48] = 0x33;
                    data[49] = 0x33; data[50] = 0x33; data[51] = 0x33;
                    data[52] = 0x33; data[53] = 0x33; data[54] = 0x33;
                }
                if (dictChoose["最大亮度限制"] == true)
                {
                    data[85] = 0x7f; data[86] = 0xff;
                    data[87] = 0x7f; data[88] = 0xff;
                    data[89] = 0x7f; data[90] = 0xff;
                }
                if (dictChoose["校正开关"] == true)
                {
                    // Byte 55 is what ParseMBParam2 reads as the correction switch (80 minus
                    // OFFSET); 1 shows as on.
                    data[55] = 0x01;
                }
                if (dictChoose["显示模式"] == true)
                {
                    data[56] = 0x00;
                    data[59] = 0x00;
                }
                if (dictChoose["5060Hz"] == true)
                {
                    // Byte 61 is the module refresh byte in ParseMBParam2 (86 minus OFFSET); 0
                    // shows as 60Hz.
                    data[61] = 0x00;
                }
                if (dictChoose["HDMI选择"] == true)
                {
                    data[41] = 0x00;
                }
                if (dictChoose["箱体地址"] == true)
                {
                    // Bytes 75 and 76 are the box address X and Y in ParseMBParam2 (100 and 101
                    // minus OFFSET), so the box address becomes X 1, Y 1.
                    data[75] = 0x01; data[76] = 0x01;
                }

                 res = twsOper.tws_WriteParams(m_hDevice, addrMB, data, data.Length);
                 if (res != 0)
                 {
                     szInfo = strIP + " " + szTitle + Trans("失败") + "!";
                     WriteOutputWithTime(szInfo);
                     CloseCommunication();
                     continue;
                 }
                // One-second pause after the parameter write, before the gamma command.
                System.Threading.Thread.Sleep(1000);

                // Gamma 2.4 with colour 0, using the 8-bit or 10-bit command chosen by the
                // selected panel's Bit.
                if (dictChoose["GAMMA"] == true)
                {
                    bool b10bit = false;
                    UnitTypeV2 unit = GetSelectedPanelType();
                    if (unit.Bit == 10)
                        b10bit = true;
                    byte color = 0;
                    float fVal = 2.4f;
                    if (!b10bit)
                    {
                        res = twsOper.tws_WriteGAMMA(m_hDevice, addrMB, color, fVal);
                    }
                    else
                    {
                        res = twsOper.tws_WriteGAMMA10bit(m_hDevice, addrMB, color, fVal);
                    }
                    if (res != 0)
                    {
                        szInfo = strIP + " " + szTitle + Trans("失败") + "!";
                        WriteOutputWithTime(szInfo);
                        CloseCommunication();
                        continue;
                    }
                    System.Threading.Thread.Sleep(1000);
                }
                // Last step; its result alone decides the success or failure line for this
                // address.
                res = twsOper.tws_Recover(m_hDevice, addrMB);
                if (res != 0)
                {
                    szInfo = strIP + " " + szTitle + Trans("失败") + "!";
                }
                else
                {
                    szInfo = strIP + " " + szTitle + Trans("成功") + "!";
                }
                WriteOutputWithTime(szInfo);
                CloseCommunication();
            }
            panel1.Enabled = true;
        }

        //恢复出厂参数
        private void btnRestoreFactoryParams_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first, and No stops. The single-link path below repeats the
            // steps of groupRestoreFactoryParams; once the open succeeds, every exit re-enables
            // panel1 and closes the link.
            if (MessageBox.Show(Trans("确定恢复出厂参数?"), Trans("注意"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }

            List<string> arrIP = new List<string>();
            if (!IsGroupSending(arrIP))
            {
                DorreDor.OperationResult ret = null;
                if ((ret = OpenCommunication()).Status == false)
                {
                    WriteStatusMessage(ret.Message);
                    WriteOutputWithTime(ret.Message);
                    return;
                }
                Dictionary<string, bool> dictChoose = new Dictionary<string, bool>();
                dictChoose.Add("截取坐标", true);
                dictChoose.Add("亮度", true);
                dictChoose.Add("最大亮度限制", true);
                dictChoose.Add("校正开关", true);
                dictChoose.Add("显示模式", true);
                dictChoose.Add("5060Hz", true);
                dictChoose.Add("HDMI选择", true);
                dictChoose.Add("箱体地址", true);
                dictChoose.Add("GAMMA", true);

                panel1.Enabled = false;
                //先修改参数再修改GAMMA
                byte[] data = new byte[512];
                ushort addrMB;
                addrMB = GetMBAddr();
                // Same read with 65535 and write to addrMB as in the group version.
                Byte res = twsOper.tws_ReadParams(m_hDevice, 65535, data, data.Length);
                string szInfo = "";
                if (res != 0)
                {
                    szInfo = ResFactoryGroup.Text + Trans("失败") + "!";
                    WriteStatusMessage(szInfo);
                    WriteOutputWithTime(szInfo);
                    panel1.Enabled = true;
                    CloseCommunication();
                    return;
                }
                //根据复选更改数据,然后再上传
                if (dictChoose["截取坐标"] == true)
                {
                    data[12] = 0; data[13] = 0; data[14] = 0; data[15] = 0;
                }
                if (dictChoose["亮度"] == true)
                {
                    data[43] = 0x33; data[44] = 0x33; data[45] = 0x33;
                    data[46] = 0x33; data[47] = 0x33; data[48] = 0x33;
                    data[49] = 0x33; data[50] = 0x33; data[51] = 0x33;
                    data[52] = 0x33; data[53] = 0x33; data[54] = 0x33;
                }
                if (dictChoose["最大亮度限制"] == true)
                {
                    data[85] = 0x7f; data[86] = 0xff;
                    data[87] = 0x7f; data[88] = 0xff;
                    data[89] = 0x7f; data[90] = 0xff;
                }
                if (dictChoose["校正开关"] == true)
                {
                    data[55] = 0x01;
                }
                if (dictChoose["显示模式"] == true)
                {
                    data[56] = 0x00;
                    data[59] = 0x00;
                }
                if (dictChoose["5060Hz"] == true)
                {
                    data[61] = 0x00;
                }
                if (dictChoose["HDMI选择"] == true)
                {
                    data[41] = 0x00;
                }
                if (dictChoose["箱体地址"] == true)
                {
                    data[75] = 0x01; data[76] = 0x01;
                }
                
                // Written once, after all chosen bytes are changed, so the device receives one
                // combined block.
                res = twsOper.tws_WriteParams(m_hDevice, addrMB, data, data.Length);
                if (res != 0)
                {
                    szInfo = ResFactoryGroup.Text + Trans("失败") + "!";
                    WriteStatusMessage(szInfo);
                    WriteOutputWithTime(szInfo);
                    panel1.Enabled = true;
                    CloseCommunication();
                    return;
                }
                System.Threading.Thread.Sleep(1000);

                if (dictChoose["GAMMA"] == true)
                {
                    bool b10bit = false;
                    UnitTypeV2 unit = GetSelectedPanelType();
                    if (unit.Bit == 10)
                        b10bit = true;
                    byte color = 0;
                    float fVal = 2.4f;
                    if (!b10bit)
                    {
                        res = twsOper.tws_WriteGAMMA(m_hDevice, addrMB, color, fVal);
                    }
                    else
                    {
                        res = twsOper.tws_WriteGAMMA10bit(m_hDevice, addrMB, color, fVal);
                    }
                    if (res != 0)
                    {
                        szInfo = ResFactoryGroup.Text + Trans("失败") + "!";
                        WriteStatusMessage(szInfo);
                        WriteOutputWithTime(szInfo);
                        panel1.Enabled = true;
                        CloseCommunication();
                        return;
                    }
                    System.Threading.Thread.Sleep(1000);
                }
                // Reached only after the parameter write and the gamma write both returned 0.
                res = twsOper.tws_Recover(m_hDevice, addrMB);
                if (res != 0)
                {
                    szInfo = ResFactoryGroup.Text + Trans("失败") + "!";
                }
                else
                {
                    szInfo = ResFactoryGroup.Text + Trans("成功") + "!";
                }
                WriteStatusMessage(szInfo);
                WriteOutputWithTime(szInfo);
                panel1.Enabled = true;
                CloseCommunication();
            }
            else
            {
                groupRestoreFactoryParams(arrIP);
            }
        }

        //解析箱体参数
        private StringBuilder ParseMBParam2(byte[] data)
        {
            // Turns a 512-byte parameter block into readable lines; null input or any other length
            // gives null. Most fields are read at a listed position minus OFFSET, e.g. the display
            // mode flag at 62 - 25 = 37.
            if (data == null)
                return null;
            if (data.Length != 512)
                return null;

            StringBuilder strbuf = new StringBuilder();
            strbuf.Append("----------" + Trans("主板参数") + "-------------\r\n\r\n");
            strbuf.AppendFormat(Trans("IP地址") + ":{0}.{1}.{2}.{3}\r\n", data[0], data[1], data[2], data[3]);
            strbuf.AppendFormat(Trans("网关地址") + ":{0}.{1}.{2}.{3}\r\n", data[4], data[5], data[6], data[7]);
            strbuf.AppendFormat(Trans("子网掩码") + ":{0}.{1}.{2}.{3}\r\n", data[8], data[9], data[10], data[11]);
            const byte OFFSET = 25;
            // Coordinates are big-endian: data[12] is the high byte of x, e.g. 0x01 and 0x02 give
            // 258.
            strbuf.AppendFormat(Trans("截取坐标") + "(x,y):({0},{1})\r\n", (ushort)(data[12] << 8 | data[13]), (ushort)(data[14] << 8 | data[15]));

            byte tempData;
            string szRet = "";
            // 0 shows display mode, any other value test mode.
            tempData = data[62 - OFFSET];
            szRet = "";
            if (tempData == 0)
                szRet = Trans("显示模式");
            else
                szRet = Trans("工装模式");
            strbuf.Append(szRet + "\r\n");

            tempData = data[128 - OFFSET];
            szRet = Trans("主板") + " ";
            szRet += tempData == 0 ? "60Hz" : "50Hz";
            strbuf.Append(szRet + "\r\n");

            // Codes 1 to 5 name a colour, matching BtnTestPattern_Click's index + 1; any other
            // value leaves the label without a colour.
            tempData = data[81 - OFFSET];
            szRet = Trans("工装颜色") + ":";
            if (tempData == 1)
            {
                szRet += Trans("红色");
            }
            else if(tempData == 2)
            {
                szRet += Trans("绿色");
            }
            else if (tempData == 3)
            {
                szRet += Trans("蓝色");
            }
            else if (tempData == 4)
            {
                szRet += Trans("白色");
            }
            else if (tempData == 5)
            {
                szRet += Trans("黑色");
            }
            
            strbuf.Append(szRet + "\r\n");


            tempData = data[64 - OFFSET];
            szRet = Trans("视频输出") + " ";
            szRet += tempData == 0 ? Trans("关闭") : Trans("打开");
            strbuf.Append(szRet + "\r\n");
            
            // MAKEWORD takes the higher buffer index as its low byte, so data[43] is the high byte
            // and data[44] the low byte of R.
            szRet = string.Format("R:{0}", MAKEWORD(data[69 - OFFSET], data[68 - OFFSET]));
            strbuf.Append(szRet + "\r\n");
            szRet = string.Format("G:{0}", MAKEWORD(data[71 - OFFSET], data[70 - OFFSET]));
            strbuf.Append(szRet + "\r\n");
            szRet = string.Format("B:{0}", MAKEWORD(data[73 - OFFSET], data[72 - OFFSET]));
            strbuf.Append(szRet + "\r\n");

            tempData = data[80 - OFFSET];
            szRet = Trans("校正") + " ";
            szRet += tempData == 0 ? Trans("关闭") : Trans("打开");
            strbuf.Append(szRet + "\r\n");

            tempData = data[86 - OFFSET];
            szRet = Trans("模块50/60Hz刷新率") + ":";
            szRet += tempData == 0 ? "60Hz" : "50Hz";
            strbuf.Append(szRet + "\r\n");

            string szStr = "";
            szStr = Trans("黑场时间") + " " + Trans("高刷新率") + " ";
            szRet = string.Format(szStr + "60Hz:{0}", MAKEWORD(data[96 - OFFSET], data[95 - OFFSET]));
            strbuf.Append(szRet + "\r\n");
            szRet = string.Format(szStr + "50Hz:{0}", MAKEWORD(data[132-OFFSET], data[131 - OFFSET]));
            strbuf.Append(szRet + "\r\n");
            szStr = Trans("黑场时间") + " " + Trans("低刷新率") + " ";
            szRet = string.Format(szStr+"60Hz:{0}", MAKEWORD(data[136 - OFFSET], data[135 - OFFSET]));
            strbuf.Append(szRet + "\r\n");
            szRet = string.Format(szStr + "50Hz:{0}", MAKEWORD(data[140 - OFFSET], data[139 - OFFSET]));
            strbuf.Append(szRet + "\r\n");

            szStr = Trans("行消隐时间") + " " + Trans("高刷新率") + " ";
            szRet = string.Format(szStr+"60Hz:{0}", MAKEWORD(data[98 - OFFSET], data[97 - OFFSET]));
            strbuf.Append(szRet + "\r\n");
            szRet = string.Format(szStr + "50Hz:{0}", MAKEWORD(data[130 - OFFSET], data[129 - OFFSET]));
            strbuf.Append(szRet + "\r\n");

            szStr = Trans("行消隐时间") + " " + Trans("低刷新率") + " ";
            szRet = string.Format(szStr+"60Hz:{0}", MAKEWORD(data[138 - OFFSET], data[137 - OFFSET]));
            strbuf.Append(szRet + "\r\n");
            szRet = string.Format(szStr + "50Hz:{0}", MAKEWORD(data[142 - OFFSET], data[141 - OFFSET]));
            strbuf.Append(szRet + "\r\n");

            
            tempData = data[99 - OFFSET];
            szRet = Trans("主板级联") + ":";
            szRet += tempData == 0 ? Trans("关闭") : Trans("打开");
            strbuf.Append(szRet + "\r\n");
            
            szStr = Trans("箱体地址") + ": ";
            szRet = string.Format(szStr + "X={0} Y={1}", data[100 - OFFSET], data[101 - OFFSET]);
            strbuf.Append(szRet + "\r\n");

            // 0 is 115200, 1 is 230400, and any other value is shown as 9600.
            tempData = data[133 - OFFSET];
            szRet = Trans("波特率") + ":";
            if (tempData == 0)
            {
                szRet += "115200";
            }
            else if (tempData == 1)
            { szRet += "230400";
            }
            else 
            { szRet += "9600";
            }
            
            strbuf.Append(szRet + "\r\n");

            tempData = data[134-OFFSET];
            szStr = Trans("模块高/低刷新率");
            szRet = szStr+":" + (tempData == 0 ? Trans("高刷新率") : Trans("低刷新率"));
            strbuf.Append(szRet + "\r\n");

            tempData = data[143 - OFFSET];
            szStr = Trans("液晶面板语言") + ":";
            szRet = szStr + (tempData == 0 ? Trans("中文") : Trans("英文"));
            strbuf.Append(szRet + "\r\n");
            return strbuf;
        }

        //刷新参数
        private void RefreshParBt_Click(object sender, EventArgs e)
        {
            //获取箱体地址
            ushort addrMB = GetMBAddr();
            // Reads and prints the cabinet's parameters, hardware version, temperature and flash
            // gain data over one link. Address 0 triggers the address dialog, and a remaining 0 is
            // refused.
            if (addrMB == 0)
            {
                if (ShowUnitAddressDialog() == DialogResult.Cancel)
                    return;
            }
            addrMB = GetMBAddr();
            if (addrMB == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (CheckMBAddr(addrMB) == false)
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            DorreDor.OperationResult ret = null;
            if ((ret = OpenCommunication()).Status == false)
            {
                WriteStatusMessage(ret.Message);
                WriteOutputWithTime(ret.Message);
                return;
            }
            panel1.Enabled = false;
            byte[] mbData = new byte[512];

            // The other reads are attempted only when this read returns 0; their own failures are
            // skipped without a message.
            Byte res = twsOper.tws_ReadParams(m_hDevice, addrMB, mbData, mbData.Length);
            if (res == 0)
            {
                // AnalyzeMBParams decodes the block through the format file rather than through
                // ParseMBParam2.
                StringBuilder strBufMB = new StringBuilder(AnalyzeMBParams(mbData));
                if (strBufMB != null)
                {
                    WriteStatusMessage(Trans("参数读取") + " " + Trans("成功") + "!");
                    WriteOutputWithTime(strBufMB.ToString());
                }
                else
                {
                    string szInfo = Trans("参数解析") + " " + Trans("失败") + "!";
                    WriteStatusMessage(szInfo);
                    WriteOutputWithTime(szInfo);
                }

                byte[] hardwareData = new byte[4];
                // Four-byte version buffer; AnalyzeMBHardwareVersion prints bytes 1 and 3.
                res = twsOper.tws_GetVersion(m_hDevice, addrMB, hardwareData);
                if (res == 0)
                {
                    WriteOutputWithoutTime(AnalyzeMBHardwareVersion(hardwareData));
                }

                ushort[] pTemp = new ushort[1];
                // One ushort is read with a third argument of 0 and printed as is, followed by ℃.
                byte res1 = twsOper.tws_ReadTempAndPower(m_hDevice, addrMB, 0, pTemp);
                if (res1 == 0)
                    WriteOutputWithoutTime(Trans("温度:")+pTemp[0]+"℃");


                //读取校正数据
                byte[] FlashData = new byte[512];
                // 512 bytes from flash address 0x1E0000, the same address ReadColorTempAll reads,
                // decoded together with mbData by AnalyzeFlashGainData.
                Byte res2 = twsOper.tws_ReadFLASH(m_hDevice, GetMBAddr(), 0x1E0000, FlashData, (ushort)FlashData.Length);
                if (res2 == 0)
                {
                    WriteOutputWithoutTime(AnalyzeFlashGainData(mbData, FlashData));
                }
            }
            else
            {
                string szMsg = Trans("箱体") + " " + Trans("参数读取") + " " + Trans("失败") + "!";
                WriteStatusMessage(szMsg);
                WriteOutputWithTime(szMsg);
            }

            panel1.Enabled = true;
            CloseCommunication();
        }

        /// <summary>
        /// Decodes the parameter block with the layout in ConfigData/format.txt under BasePath,
        /// writing one key:value line per row with both parts passed through Trans.
        /// </summary>
        private string AnalyzeMBParams(byte[] data)
        {
            ConvertHelper helper = new ConvertHelper();
            FormatDataHelper formatHelper = new FormatDataHelper(BasePath + "ConfigData/format.txt");
            FormatData dat = formatHelper.ReadFormatData();
            IList<ParamRowData> arrRows = helper.ConverToInfoGridData(data, dat);
            StringBuilder sb = new StringBuilder();
            foreach (ParamRowData row in arrRows)
            {
                sb.AppendLine(Trans(row.Key) + ":" + Trans(row.StrValue));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Byte 1 is printed as the mainboard FPGA version and byte 3 as the MCU version; bytes 0
        /// and 2 are not shown.
        /// </summary>
        private string AnalyzeMBHardwareVersion(byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Trans("主板FPGA") + ":" + data[1]);
            sb.AppendLine(Trans("主板MCU") + ":" + data[3]);
            return sb.ToString();
        }

        /// <summary>
        /// Reads the colour-temperature list from ConfigData/CTConfig.xml under BasePath: each
        /// config/items/item element gives Text from its Key attribute and Value from its Value
        /// attribute. A missing attribute throws NullReferenceException, and a missing file makes
        /// Load throw.
        /// </summary>
        IList<ComboxList> GetCTList()
        {
            //加载色温列表文件
            XmlDocument xmlDoc = new XmlDocument();
            // A null XmlResolver stops the document from fetching external resources while
            // loading.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(BasePath + "ConfigData/CTConfig.xml");

            IList<ComboxList> arrList = new List<ComboxList>();
            XmlNodeList nodeList = xmlDoc.SelectNodes("config/items/item");
            foreach (XmlNode node in nodeList)
            {
                //通过属性读取
                arrList.Add(new ComboxList() { Text = node.Attributes["Key"].Value, Value = node.Attributes["Value"].Value });
            }
            xmlDoc = null;
            return arrList;
        }

        /// <summary>
        /// Reports which configured colour temperature matches the current currents, then lists
        /// each entry's stored currents. It uses the format file in Path, not the one under
        /// BasePath used by AnalyzeMBParams, and takes the first six parsed rows as R, G and B for
        /// 60Hz, then for 50Hz.
        /// </summary>
        private string AnalyzeFlashGainData(byte[] mbPara, byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            ConvertHelper helper = new ConvertHelper();
            FormatDataHelper formatHelper = new FormatDataHelper(Path + "/" + "format.txt");
            FormatData dat = formatHelper.ReadFormatData();
            IList<ParamRowData> arrRows = helper.ConverToInfoGridData(mbPara, dat);
            // ushort.Parse throws if a row's text is not a number from 0 to 65535, and indexing
            // throws if fewer than six rows come back.
            ushort current_r_60 = ushort.Parse(arrRows[0].StrValue);
            ushort current_g_60 = ushort.Parse(arrRows[1].StrValue);
            ushort current_b_60 = ushort.Parse(arrRows[2].StrValue);
            ushort current_r_50 = ushort.Parse(arrRows[3].StrValue);
            ushort current_g_50 = ushort.Parse(arrRows[4].StrValue);
            ushort current_b_50 = ushort.Parse(arrRows[5].StrValue);


            IList<ComboxList> arrList = GetCTList();
            foreach (ComboxList item in arrList)
            {
                // Each entry owns 12 flash bytes starting at Value × 12, e.g. Value "2" covers
                // bytes 24 to 35.
                int dataStart = ((String)item.Value).ToInt32()*12;
                if (IsEqualGains(current_r_60, current_g_60, current_b_60, current_r_50, current_g_50, current_b_50, data, dataStart, 12))
                {
                    sb.AppendLine(Trans("当前色温") + " = " + item.Text);
                    // Only the first matching entry is reported; if none match, no
                    // current-temperature line is written.
                    break;
                }
            }

            // The second pass lists every entry, matched or not.
            foreach (ComboxList item in arrList)
            {
                int dataStart = ((String)item.Value).ToInt32() * 12;
                sb.AppendLine(GetGainData(item.Text, data, dataStart, 12));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Copies 12 bytes and shows bytes 1, 3 and 5 as the R, G and B values. 0xff is shown with
        /// the Trans("未定义") text, and any other byte as its decimal value, e.g. 0x20 shows as 32.
        /// </summary>
        private string GetGainData(string title, byte[] data, int start, int length)
        {
            byte[] tmp = new byte[length];
            Array.Copy(data, start, tmp, 0, length);
            string r60_cur = tmp[1] == 0xff ? Trans("未定义") : tmp[1].ToString();
            string g60_cur = tmp[3] == 0xff ? Trans("未定义") : tmp[3].ToString();
            string b60_cur = tmp[5] == 0xff ? Trans("未定义") : tmp[5].ToString();
            return string.Format("{0} RGB " + Trans("电流")+ " = {1}-{2}-{3}", title, r60_cur, g60_cur, b60_cur);
        }

        /// <summary>
        /// Compares bytes 1, 3 and 5 of the entry with the 60Hz currents only; the values read from
        /// bytes 7, 9 and 11 do not affect the result.
        /// </summary>
        private bool IsEqualGains(ushort current_r_60, ushort current_g_60, ushort current_b_60, ushort current_r_50, ushort current_g_50, ushort current_b_50, byte[] flashData, int start, int length)
        {
            byte[] tmp = new byte[length];
            Array.Copy(flashData, start, tmp, 0, length);
            ushort r60_cur = tmp[1];
            ushort g60_cur = tmp[3];
            ushort b60_cur = tmp[5];

            ushort r50_cur = tmp[7];
            ushort g50_cur = tmp[9];
            ushort b50_cur = tmp[11];

            return (current_r_60 == r60_cur && current_g_60 == g60_cur && current_b_60 == b60_cur);
        }

        //显示/工装模式切换
        private void cbTestPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The colour and frequency boxes are visible only in test mode.
            if (cbTestPattern.SelectedIndex == 0)
            {
                //显示模式
                cbTestPattern1.Visible = false;
                cbTestPattern2.Visible = false;
            }
            else
            {
                cbTestPattern1.Visible = true;
                cbTestPattern2.Visible = true;
            }
        }

        /// <summary>
        /// Reads the MCU version with tws_GetVersion_Sub's last argument 0; ReadFPGABt_Click uses
        /// 1, and the module handlers use 2 with a module address. The address steps match
        /// RefreshParBt_Click.
        /// </summary>
        private void btnReadMCUVersion_Click(object sender, EventArgs e)
        {
            ushort addrMB = GetMBAddr();
            if (addrMB == 0)
            {
                if (ShowUnitAddressDialog() == DialogResult.Cancel)
                    return;
            }
            addrMB = GetMBAddr();
            if (addrMB == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (CheckMBAddr(addrMB) == false)
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            DorreDor.OperationResult ret = null;
            if ((ret = OpenCommunication()).Status == false)
            {
                WriteStatusMessage(ret.Message);
                WriteOutputWithTime(ret.Message);
                return;
            }

            panel1.Enabled = false;
            ushort[] version = new ushort[1];
            // Module address 0 is passed here.
            byte res = twsOper.tws_GetVersion_Sub(m_hDevice, addrMB, 0, version, 0);
            panel1.Enabled = true;
            CloseCommunication();

            string szRet = Trans("读取MCU版本");
            if (res == 0)
            {
                szRet += Trans("成功");
                szRet += string.Format("\r\n version = {0}", version[0]);
            }
            else
            {
                szRet += Trans("失败");
            }
            WriteOutputWithTime(szRet);
        }

        private void ReadFPGABt_Click(object sender, EventArgs e)
        {
            ushort addrMB = GetMBAddr();
            if (addrMB == 0)
            {
                if (ShowUnitAddressDialog() == DialogResult.Cancel)
                    return;
            }
            addrMB = GetMBAddr();
            if (addrMB == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (CheckMBAddr(addrMB) == false)
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            DorreDor.OperationResult ret = null;
            if ((ret = OpenCommunication()).Status == false)
            {
                WriteStatusMessage(ret.Message);
                WriteOutputWithTime(ret.Message);
                return;
            }

            panel1.Enabled = false;
            ushort[] version = new ushort[1];
            byte res = twsOper.tws_GetVersion_Sub(m_hDevice, addrMB, 0, version, 1);
            panel1.Enabled = true;
            CloseCommunication();

            string szRet = Trans("读取主板FPGA版本");
            if (res == 0)
            {
                szRet += Trans("成功");
                szRet += string.Format("\r\n version = {0}", version[0]);
            }
            else
            {
                szRet += Trans("失败");
            }
            WriteOutputWithTime(szRet);
        }

        //检测箱体地址
        //合法返回true, 非法返回 false
        bool CheckMBAddr(ushort addr)
        {
            // Valid when both bytes are zero or both are non-zero: 0x0000 and 0x0101 pass, while
            // 0x0100 and 0x0001 fail. The read handlers reject the all-zero address separately.
            byte h = (byte)(addr >> 8);
            byte l = (byte)(addr & 0xff);
            //箱体地址高低字节须同时为0或同时非0
            if (h != 0 && l == 0)
            {
                return false;
            }

            if (h == 0 && l != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads one module's FPGA version. Module row and column come from GetModuleAddr; they
        /// must not exceed ModuleHeight and ModuleWidth, and must be both zero or both non-zero. If
        /// TWSTools gives address 0, the module dialog is shown and the checks repeat on the new
        /// values; a second 0 is refused.
        /// </summary>
        private void btnReadModuleFPGAVersion_Click(object sender, EventArgs e)
        {
            ushort addrMB = GetMBAddr();
            if (addrMB == 0)
            {
                if (ShowUnitAddressDialog() == DialogResult.Cancel)
                    return;
            }
            addrMB = GetMBAddr();
            if (addrMB == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (CheckMBAddr(addrMB) == false)
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            //读取模块行列
            UnitTypeV2 unitType=GetSelectedPanelType();
            
            Point pt = GetModuleAddr();
            int minRow = pt.Y;
            int minCol = pt.X;

            // Example: on a unit 4 modules wide and 2 high, row 3 or column 5 fails here, while
            // row 0 with column 0 passes on to the address lookup.
            if (minRow > unitType.ModuleHeight || minCol > unitType.ModuleWidth)
            {
                MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (minRow == 0 && minCol != 0)
            {
                MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (minRow != 0 && minCol == 0)
            {
                MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            ushort addrModule = TWSTools.GetModuleAddress(unitType.SubName, minRow, minCol);
            if (addrModule == 0)
            {
                if (ShowModuleAddressDialog() == DialogResult.Cancel)
                    return;
            }
            // Read again because the dialog may have changed the module address; unchanged values
            // go through the same checks again.
            pt = GetModuleAddr();
            minRow = pt.Y;
            minCol = pt.X;

            if (minRow > unitType.ModuleHeight || minCol > unitType.ModuleWidth)
            {
                MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (minRow == 0 && minCol != 0)
            {
                MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (minRow != 0 && minCol == 0)
            {
                MessageBox.Show(Trans("模块地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            addrModule = TWSTools.GetModuleAddress(unitType.SubName, minRow, minCol);
            if (addrModule == 0)
            {
                MessageBox.Show(Trans("模块地址为广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            DorreDor.OperationResult ret = null;
            if ((ret = OpenCommunication()).Status == false)
            {
                WriteStatusMessage(ret.Message);
                WriteOutputWithTime(ret.Message);
                return;
            }

            panel1.Enabled = false;
            ushort[] pVerTemp = new ushort[1];
            // Last argument 2, together with the module address, reads the module version.
            byte res = twsOper.tws_GetVersion_Sub(m_hDevice, addrMB, addrModule, pVerTemp, 2);
            panel1.Enabled = true;
            CloseCommunication();

            string szRet = btnReadModuleFPGAVersion.Text;
            if (res == 0)
            {
                szRet += Trans("成功");
                szRet = szRet + "\r\n" + Trans("模块") + " ";
                // The row and column printed are the values after the optional dialog.
                szRet += string.Format("Row={0} Col={1} version = {2}",minRow, minCol, pVerTemp[0]);
            }
            else
            {
                szRet += Trans("失败");
            }
            WriteOutputWithTime(szRet);
        }


        /// <summary>
        /// Switches packet logging on the open handle when the setting changes; OpenCommunication
        /// applies the setting again on each open.
        /// </summary>
        private void AdvForm_IsShowDataPackageChanged(bool isShowDataPackage)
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

        /// <summary>
        /// Runs on a worker thread started by btnReadAllModuleFPGAVersion_Click, uses the link that
        /// handler opened, and closes it at the end. It visits every module of the selected unit
        /// type, collects one line per module and writes them all at once.
        /// </summary>
        public void ReadAllModuleFPGAVersion()
        {
            byte res=0;
            panel1.Enabled = false;
            string szRetMsg;

            //开始读取
            szRetMsg = Trans("开始读取所有模块FPGA版本号");
            WriteOutputWithTime(szRetMsg);
            
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Trans("所有模块FPGA版本号读取完毕") + ":");

            byte[] readData = new byte[1024];
            int readCount = readData.Length;
            string strInfo = "";
            ushort addrModule=0;
            //读取模块行列
            UnitTypeV2 unitType = GetSelectedPanelType();
            int count_col = unitType.ModuleWidth;
            int count_row = unitType.ModuleHeight;
            ushort addrMB = GetMBAddr();
            int col, row;
            ushort[] pVerTemp = new ushort[1];
            // Index to position is row-major and 1-based: with 4 columns, i = 5 gives row 5 / 4 +
            // 1 = 2 and column 5 % 4 + 1 = 2.
            for (int i = 0; i < count_col * count_row; i++)
            {
                row = i / count_col+1;
                col = i % count_col+1;

                addrModule = TWSTools.GetModuleAddress(unitType.SubName, row, col);
                strInfo = string.Format(Trans("第{0}行 第{1}列模块:"),row , col);
                // A failed module is recorded as failed and the loop continues.
                res = twsOper.tws_GetVersion_Sub(m_hDevice, addrMB, addrModule,pVerTemp, 2);
                
                szRetMsg = " ";
                if (res == 0)
                {
                    szRetMsg = szRetMsg + Trans("成功") + "\r\n";
                    szRetMsg += string.Format("version = {0}", pVerTemp[0]);
                }
                else
                {
                    szRetMsg += Trans("失败");
                }
                sb.AppendLine(strInfo + szRetMsg);
                // Progress is the integer percent of modules done: with 8 modules the first gives
                // 12 and the last 100.
                SetPrograss(Trans("正在读取所有模块FPGA版本号")+"...", "", 100 * (i + 1) / (count_col * count_row));
            }

            // Closes the link opened by the click handler, so the next command opens a new one.
            CloseCommunication();
            WriteStatusMessage(Trans("读取所有模块FPGA版本号")+" " +Trans("结束"));
            WriteOutputWithTime(sb.ToString());
            panel1.Enabled = true;
        }

        /// <summary>
        /// Checks the address and opens the link on the UI thread, then hands the reads to a new
        /// thread and returns at once; the thread disables panel1 itself.
        /// </summary>
        private void btnReadAllModuleFPGAVersion_Click(object sender, EventArgs e)
        {
            ushort addrMB = GetMBAddr();
  
            if (addrMB == 0)
            {
                if (ShowUnitAddressDialog() == DialogResult.Cancel)
                    return;
            }
            addrMB = GetMBAddr();
            
            if (addrMB == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (CheckMBAddr(addrMB) == false)
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            DorreDor.OperationResult ret = null;
            
            if ((ret = OpenCommunication()).Status == false)
            {
                WriteStatusMessage(ret.Message);
                WriteOutputWithTime(ret.Message);
                return;
            }
            // The thread uses m_hDevice as left open by the call above.
            Thread action = new Thread(new ThreadStart(ReadAllModuleFPGAVersion));
            action.Start();
        }
        //保存还原点
        void groupSavePoint(List<string> arrIP,byte val)
        {
            // Saves restore point val on every address in arrIP, with one link per address; a
            // failed open is reported and skipped.
            panel1.Enabled = false;
            ushort addrMB;
            addrMB = GetMBAddr();
            foreach (string strIP in arrIP)
            {
                DorreDor.OperationResult ret = null;
                if ((ret = OpenCommunication(strIP)).Status == false)
                {
                    WriteStatusMessage(ret.Message);
                    WriteOutputWithTime(ret.Message);
                    continue;
                }

                // The link is closed right after the command, before the message is built.
                byte res = twsOper.tws_SaveRestorePoint(m_hDevice, addrMB, val);
                CloseCommunication();

                string szInfo = strIP + " " + SavePointGroup.Text;
                if (res == 0)
                {
                    szInfo += Trans("成功");
                }
                else
                {
                    szInfo += Trans("失败");
                }
                WriteOutputWithTime(szInfo);
            }
            panel1.Enabled = true;
        }
        /// <summary>
        /// Stores the current settings into restore slot val (0 to 4, the combo index) on the
        /// single link or on each address of the range.
        /// </summary>
        private void SavePointBt_Click(object sender, EventArgs e)
        {
            ushort addrMB;
            addrMB = GetMBAddr();

            if (CheckMBAddr(addrMB) == false)
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            byte val = (byte)SavePointCb.SelectedIndex;
            List<string> arrIP = new List<string>();
            if (!IsGroupSending(arrIP))
            {
                DorreDor.OperationResult ret = null;
                if ((ret = OpenCommunication()).Status == false)
                {
                    WriteStatusMessage(ret.Message);
                    WriteOutputWithTime(ret.Message);
                    return;
                }

                panel1.Enabled = false;

                byte res = twsOper.tws_SaveRestorePoint(m_hDevice, addrMB, val);

                panel1.Enabled = true;
                CloseCommunication();

                string szInfo = SavePointGroup.Text;
                if (res == 0)
                {
                    szInfo += Trans("成功");
                }
                else
                {
                    szInfo += Trans("失败");
                }
                WriteOutputWithTime(szInfo);
            }
            else
            {
                groupSavePoint(arrIP, val);
            }
        }
        /// <summary>
        /// Works like groupSavePoint but calls tws_UseRestorePoint to apply slot val on each
        /// address.
        /// </summary>
        void groupRecallpoint(List<string> arrIP, byte val)
        {
            panel1.Enabled = false;
            ushort addrMB;
            addrMB = GetMBAddr();
            foreach (string strIP in arrIP)
            {
                DorreDor.OperationResult ret = null;
                if ((ret = OpenCommunication(strIP)).Status == false)
                {
                    WriteStatusMessage(ret.Message);
                    WriteOutputWithTime(ret.Message);
                    continue;
                }

                byte res = twsOper.tws_UseRestorePoint(m_hDevice, addrMB, val);
                CloseCommunication();

                string szInfo = strIP+" " + RecallPointGroup.Text;
                if (res == 0)
                {
                    szInfo += Trans("成功");
                }
                else
                {
                    szInfo += Trans("失败");
                }
                WriteOutputWithTime(szInfo);
            }
            panel1.Enabled = true;
        }
        /// <summary>
        /// Applies restore slot val (0 to 4) on the single link or on each address of the range.
        /// </summary>
        private void RecallpointBt_Click(object sender, EventArgs e)
        {
            ushort addrMB;
            addrMB = GetMBAddr();

            if (CheckMBAddr(addrMB) == false)
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            byte val = (byte)RecallPointCb.SelectedIndex;
            List<string> arrIP = new List<string>();
            if (!IsGroupSending(arrIP))
            {
                DorreDor.OperationResult ret = null;
                if ((ret = OpenCommunication()).Status == false)
                {
                    WriteStatusMessage(ret.Message);
                    WriteOutputWithTime(ret.Message);
                    return;
                }

                panel1.Enabled = false;

                byte res = twsOper.tws_UseRestorePoint(m_hDevice, addrMB, val);

                panel1.Enabled = true;
                CloseCommunication();

                string szInfo = RecallPointGroup.Text;
                if (res == 0)
                {
                    szInfo += Trans("成功");
                }
                else
                {
                    szInfo += Trans("失败");
                }
                WriteOutputWithTime(szInfo);
            }
            else
            {
                groupRecallpoint(arrIP, val);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired to cbGAMMA but does nothing; the gamma handlers read SelectedIndex when they run.
        /// </summary>
        private void cbGAMMA_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends the selected colour-temperature code to every address in arrIP, with one link per
        /// address.
        /// </summary>
        void groupSetColorTemp(List<string> arrIP)
        {
            panel1.Enabled = false;

            ushort addrMB;
            addrMB = GetMBAddr();

            // Looked up once before the loop from the combo text, e.g. "Custom" gives 2.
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
                // Code looked up by the displayed name; since InitInterface, the combo only holds
                // keys of m_dictColorTemp.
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
        /// Sends six current-gain commands to one module: channels 0, 1 and 2 for type 0, then
        /// again for type 1, with 100 ms after each. The same fields R_60Hz, G_60Hz and B_60Hz are
        /// sent for both types, each cast to byte so only the low byte is kept. Returns true
        /// whatever the command results.
        /// </summary>
        bool SetColorTemp_SetCurrentGain(colorTempData dat, ushort addrMB, ushort addrModule)
        {
            //60Hz
            byte type = 0;
            twsOper.tws_Module_CurrentGain5060Hz(m_hDevice, addrMB, addrModule, type, 0, (byte)dat.R_60Hz, false);
            System.Threading.Thread.Sleep(100);
            twsOper.tws_Module_CurrentGain5060Hz(m_hDevice, addrMB, addrModule, type, 1, (byte)dat.G_60Hz, false);
            System.Threading.Thread.Sleep(100);
            twsOper.tws_Module_CurrentGain5060Hz(m_hDevice, addrMB, addrModule, type, 2, (byte)dat.B_60Hz, false);
            System.Threading.Thread.Sleep(100);
            
            //50Hz
            type = 1;
            twsOper.tws_Module_CurrentGain5060Hz(m_hDevice, addrMB, addrModule, type, 0, (byte)dat.R_60Hz, false);
            System.Threading.Thread.Sleep(100);
            twsOper.tws_Module_CurrentGain5060Hz(m_hDevice, addrMB, addrModule, type, 1, (byte)dat.G_60Hz, false);
            System.Threading.Thread.Sleep(100);
            twsOper.tws_Module_CurrentGain5060Hz(m_hDevice, addrMB, addrModule, type, 2, (byte)dat.B_60Hz, false);
            System.Threading.Thread.Sleep(100);

            return true;
        }

        /// <summary>
        /// Returns true for every call.
        /// </summary>
        public bool ColorTempProgress_CallBack(bool write, int pos, byte[] data, int nLen)
        {
            return true;
        }

        /// <summary>
        /// Reads 512 bytes at flash address 0x1E0000 and parses them into colorTempObj. An empty
        /// szIP uses the normal link, otherwise that IP. The link is closed before parsing; an open
        /// or read failure returns false and ParseData is not called.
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

            // Read with address 0xffff rather than the selected unit address.
            byte res = twsOper.tws_ReadFLASH(m_hDevice, 0xffff, FlashAddress, DataBuf, (ushort)nLen);
            CloseCommunication();

            if (res != 0)
            {
                return false;
            }

            colorTempObj.ParseData(DataBuf, nLen);

            return true;
        }

        /// <summary>
        /// Reads the colour-temperature flash data into m_colorTempOper and opens frmColorTemp with
        /// it, the link settings, the unit address and the name table, limited to the "Custom"
        /// entry. On a read failure the cache is dropped and the failure is logged.
        /// </summary>
        private void btnColorTempConfig_Click(object sender, EventArgs e)
        {
            frmColorTemp frm = new frmColorTemp();
            frm.Clone(this);
            // Reused across clicks until a failed read or a unit type change sets it to null.
            if (m_colorTempOper == null)
            {
                m_colorTempOper = new classSetColorTemp(m_nMaxValueLimit);
            }

            string szRet;

            // ReadColorTempAll has already closed the link, so the dialog receives twsOper and the
            // link settings rather than an open handle.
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

        /// <summary>
        /// The config button is shown only for "Custom"; the comparison is on the displayed text.
        /// </summary>
        private void cbColorTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbColorTemp.Text == "Custom")
            {
                this.btnColorTempConfig.Visible = true;
            }
            else
            {
                this.btnColorTempConfig.Visible = false;
            }
        }

        /// <summary>
        /// Clears the colour-temperature cache and hides the whole panel for unit types whose
        /// SubName contains "0.7mm".
        /// </summary>
        private void AdvForm_UnitTypeChanged(UnitTypeV2 unitType)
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
        /// Applies the same SubName rule as AdvForm_UnitTypeChanged when the form first appears,
        /// and also hides ResHDMIGroup.
        /// </summary>
        void AdvForm_Shown(object sender, EventArgs e)
        {
            ResHDMIGroup.Visible = false;
            if (GetSelectedPanelType().SubName.Contains("0.7mm"))
            {
                this.panel1.Visible = false;
            }
            else
            {
                this.panel1.Visible = true;
            }
        }

        /// <summary>
        /// Sends the 2D or 3D choice as the combo index (0 for 2D, 1 for 3D), with module address
        /// 0.
        /// </summary>
        private void btnSelect2D3D_Click(object sender, EventArgs e)
        {
            ushort addrMB;
            addrMB = GetMBAddr();

            if (CheckMBAddr(addrMB) == false)
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            DorreDor.OperationResult ret = null;
            if ((ret = OpenCommunication()).Status == false)
            {
                WriteStatusMessage(ret.Message);
                WriteOutputWithTime(ret.Message);
                return;
            }

            panel1.Enabled = false;
            byte val = (byte)cbSelect2D3D.SelectedIndex;
            byte res = twsOper.tws_Module_Select2D3D(m_hDevice, addrMB, 0, val, true);
            
            panel1.Enabled = true;
            CloseCommunication();

            string szInfo = Trans("2D/3D选择") + " " + cbSelect2D3D.Text+" ";
            if (res == 0)
            {
                szInfo += Trans("成功");
            }
            else
            {
                szInfo += Trans("失败");
            }
            WriteStatusMessage(szInfo);
            WriteOutputWithTime(szInfo);
        }

        private void btn3DSync2_Click(object sender, EventArgs e)
        {
            ushort addrMB;
            addrMB = GetMBAddr();

            if (CheckMBAddr(addrMB) == false)
            {
                MessageBox.Show(Trans("箱体地址错误"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            DorreDor.OperationResult ret = null;
            if ((ret = OpenCommunication()).Status == false)
            {
                WriteStatusMessage(ret.Message);
                WriteOutputWithTime(ret.Message);
                return;
            }

            panel1.Enabled = false;
            // Code taken from m_dict3DSync by the displayed name, e.g. the "PC1" entry sends 4.
            byte val = (byte)m_dict3DSync[cb3DSync2.Text];
            byte res = twsOper.tws_3DSync2(m_hDevice, addrMB, val);

            panel1.Enabled = true;
            CloseCommunication();

            string szInfo = Trans("3D同步") + " " + cb3DSync2.Text + " ";
            if (res == 0)
            {
                szInfo += Trans("成功")+"!";
            }
            else
            {
                szInfo += Trans("失败")+"!";
            }
            WriteStatusMessage(szInfo);
            WriteOutputWithTime(szInfo);
        }
    }
}

/*
 * Main form logic that drives one or more devices through a DorreDorOper wrapper over tws.dll,
 * which is loaded when the form loads. A command handler first calls an OpenCommunication
 * overload. That call fills m_hDeviceList with name-to-handle pairs for a serial port, a range of
 * last-octet IP addresses or one chosen IP. The handler then loops over that list issuing tws_*
 * calls, builds a text report and finishes with CloseCommunication. Monitor_Data prints raw send
 * and receive packets under the name found by reverse lookup in the same list. BCFormLoadXml fills
 * the controls from an XML-serialized FormData file and can write them back.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Linq;
using CustomizeExtention;
using PluginLib;
using DorreDor;
using PluginLib.Data;
using MessageBox = System.Windows.Forms.MessageBox;
using Clipboard = System.Windows.Forms.Clipboard;
using System.Drawing;

namespace MellaVel
{
    public partial class frmMain : BaseFormV2
    {
        #region Params
        private string m_szLastIP;
        private bool m_bCommandRunning;
        private bool m_bReadModulesDataToMB_Stop;
        private bool m_bReadAllModules_Stop;
        private bool m_bWriteModuleFiles_Stop;
        private bool m_bWriteModuleCD_Stop;
        private bool m_bReadModuleCD_Stop;
        private bool m_bWriteCabinetFileToModules_Stop;
        /// <summary>
        /// Null until LoadTVLib runs from frmMain_Load, so every method that uses it needs the form
        /// to have loaded first.
        /// </summary>
        DorreDorOper twsOper = null;
        /// <summary>
        /// Keys are the serial port's COM text or an IP string. Values are boxed int handles from
        /// sys_OpenDev, including -1 for opens that failed. Cleared by each OpenCommunication call
        /// and walked by the command loops and by CloseCommunication.
        /// </summary>
        Hashtable m_hDeviceList = new Hashtable();
        /// <summary>
        /// The device that the single-cabinet jobs shared with the factory forms (module data, serial
        /// numbers, refresh rate) work on: the last one OpenCommunication opened; -1 once closed.
        /// </summary>
        int m_hDevice = -1;
        /// <summary>
        /// Both delegates are built once in LoadTVLib; m_monitor_data is passed to sys_Monitor for
        /// each opened handle when packet display is enabled.
        /// </summary>
        ProgressCallBackByDevice m_monitor_progress = null;
        MonitorCallBackByDevice m_monitor_data = null;
        private string GetDeviceName(int devNum)
        {
            foreach (DictionaryEntry de in m_hDeviceList)
            {
                if (de.Value.ToString().ToInt32() == devNum)
                    return de.Key.ToString() + ":";
            }
            return string.Empty;
        }
        private void GetMaxMinIP(CommunicationType commType, out int maxIP, out int minIP)
        {
            string startIP = commType.StartIPAddress;
            string endIP = commType.EndIPAddress;
            int start = 1, end = 254;
            start = startIP.Substring(startIP.LastIndexOf('.') + 1).ToInt32();
            end = endIP.Substring(endIP.LastIndexOf('.') + 1).ToInt32();
            maxIP = Math.Max(start, end);
            minIP = Math.Min(start, end);
        }
        /// <summary>
        /// Accepts anything IPAddress.TryParse accepts, IPv6 text included; the parsed address
        /// itself is discarded.
        /// </summary>
        private bool CheckIPAddress(string ip)
        {
            IPAddress addr;
            return IPAddress.TryParse(ip, out addr);
        }
        private string Trans(string txt, string region = "default")
        {
            return TranslateCodeText(txt, region);
        }
        private OperationResult OpenCommunication()
        {
            // Clearing comes first: Hashtable.Add throws on a duplicate key, and handles from the
            // previous run must not be walked again.
            m_hDeviceList.Clear();

            int hDevice = 0;
            int timeOut = GetReceiveDataTime();
            int deviceLatency = GetSendDataTime();
            Point start = GetUnitAddr();
            ushort unitAddr = (ushort)((start.X << 8) | start.Y);

            WriteStatusMessage("");
            SetPrograss("", "", 0);
            CommunicationType commType = GetCommunicationType();
            if (commType.CommunicationWay == 0)
            {
                // The serial handle is listed before the -1 check, so a failed open still leaves
                // an entry, and CloseCommunication skips entries with -1.
                hDevice = twsOper.sys_OpenDev(commType.CommunicationWay, commType.Localport, 0, "", commType.Baudrate);
                m_hDeviceList.Add(commType.COM.ToString(), hDevice);
                if (hDevice == -1)
                {
                    return new OperationResult(false, Trans("串口打开失败", "default"));
                }
                m_hDevice = hDevice;
                twsOper.sys_PacketDelay(hDevice, deviceLatency);
                twsOper.sys_SendWait(hDevice, timeOut);

                // Monitor_Data is attached only when packet display is enabled; otherwise null is
                // registered in its place.
                if (GetShowDataPackage())
                {
                    twsOper.sys_Monitor(hDevice, m_monitor_data);
                }
                else
                {
                    twsOper.sys_Monitor(hDevice, null);
                }
            }
            else if (commType.CommunicationWay == 1)
            {
                // Only the start address is parsed here; the end address contributes just its last
                // octet, through GetMaxMinIP.
                if (!(CheckIPAddress(commType.StartIPAddress)))
                {
                    string msg = Trans("IP地址", "default") + commType.StartIPAddress + "或"
                        + commType.EndIPAddress
                        + ":" + Trans("错误", "default") + "," + Trans("请修改", "default") + "!";
                    MessageBox.Show(msg, Trans("错误", "default"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return new OperationResult(false, Trans("网络打开失败", "default"));
                }
                int maxIp = 0;
                int minIp = 0;
                GetMaxMinIP(commType, out maxIp, out minIp);
                for (int i = minIp; i <= maxIp; i++)
                {
                    string _ip = commType.StartIPAddress.Substring(0, commType.StartIPAddress.LastIndexOf('.'));
                    _ip = _ip + "." + i;
                    hDevice = twsOper.sys_OpenDev(commType.CommunicationWay, 0, commType.RemotePort, _ip, 0);
                    m_hDeviceList.Add(_ip, hDevice);
                    // A failed open stays in the list with handle -1 and gets no setup; the loop
                    // moves on to the next address, and the method still returns success.
                    if (hDevice == -1) continue;
                    m_hDevice = hDevice;
                    twsOper.sys_PacketDelay(hDevice, deviceLatency);
                    twsOper.sys_SendWait(hDevice, timeOut);

                    if (GetShowDataPackage())
                    {
                        twsOper.sys_Monitor(hDevice, m_monitor_data);
                    }
                    else
                    {
                        twsOper.sys_Monitor(hDevice, null);
                    }
                }
            }
            else
            {

                return new OperationResult(false, Trans("没有设置通讯方式", "default"));
            }
            return new OperationResult(true);
        }
        /// <summary>
        /// Same as the parameterless overload, except that the network branch opens only the given
        /// address, so m_hDeviceList ends with one entry. The serial branch ignores ip. A -1 handle
        /// still returns success and leaves m_hDevice unchanged.
        /// </summary>
        private OperationResult OpenCommunication(string ip)
        {
            m_hDeviceList.Clear();

            int hDevice = 0;
            int timeOut = GetReceiveDataTime();
            int deviceLatency = GetSendDataTime();
            Point start = GetUnitAddr();
            ushort unitAddr = (ushort)((start.X << 8) | start.Y);

            WriteStatusMessage("");
            SetPrograss("", "", 0);
            CommunicationType commType = GetCommunicationType();
            if (commType.CommunicationWay == 0)
            {
                hDevice = twsOper.sys_OpenDev(commType.CommunicationWay, commType.Localport, 0, "", commType.Baudrate);
                m_hDeviceList.Add(commType.COM.ToString(), hDevice);
                if (hDevice == -1)
                {
                    return new OperationResult(false, Trans("串口打开失败", "default"));
                }
                m_hDevice = hDevice;
                twsOper.sys_PacketDelay(hDevice, deviceLatency);
                twsOper.sys_SendWait(hDevice, timeOut);

                if (GetShowDataPackage())
                {
                    twsOper.sys_Monitor(hDevice, m_monitor_data);
                }
                else
                {
                    twsOper.sys_Monitor(hDevice, null);
                }
            }
            else if (commType.CommunicationWay == 1)
            {
                // The passed ip is what gets validated and opened here, not the configured range.
                if (!(CheckIPAddress(ip)))
                {
                    string msg = Trans("IP地址", "default") + ip
                        + Trans("错误", "default") + "," + Trans("请修改", "default") + "!";
                    MessageBox.Show(msg, Trans("错误", "default"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return new OperationResult(false, Trans("网络打开失败", "default"));
                }
                string _ip = commType.StartIPAddress.Substring(0, commType.StartIPAddress.LastIndexOf('.'));
                hDevice = twsOper.sys_OpenDev(commType.CommunicationWay, 0, commType.RemotePort, ip, 0);
                m_hDeviceList.Add(ip, hDevice);
                if (hDevice != -1)
                {
                    m_hDevice = hDevice;
                    twsOper.sys_PacketDelay(hDevice, deviceLatency);
                    twsOper.sys_SendWait(hDevice, timeOut);
                    if (GetShowDataPackage())
                    {
                        twsOper.sys_Monitor(hDevice, m_monitor_data);
                    }
                    else
                    {
                        twsOper.sys_Monitor(hDevice, null);
                    }
                }
            }
            else
            {

                return new OperationResult(false, Trans("没有设置通讯方式", "default"));
            }
            return new OperationResult(true);
        }
        /// <summary>
        /// Closes each listed handle except -1 entries. The list is not emptied, so GetDeviceName
        /// can still resolve names until the next OpenCommunication clears it.
        /// </summary>
        private void CloseCommunication()
        {
            foreach (DictionaryEntry de in m_hDeviceList)
            {
                if (de.Value.ToString().ToInt32() == -1)
                    continue;
                twsOper.sys_CloseDev(de.Value.ToString().ToInt32());
            }
            m_hDevice = -1;
        }
        /// <summary>
        /// Packs the unit position into one word, X in the high byte and Y in the low: X=2, Y=3
        /// gives 0x0203 (515). An X above 255 loses its upper bits in the cast, and 0,0 gives 0,
        /// which btnReadParam refuses.
        /// </summary>
        private ushort GetMBAddr()
        {
            Point start = GetUnitAddr();
            ushort unitAddr = (ushort)((start.X << 8) | start.Y);
            return unitAddr;
        }
        /// <summary>
        /// The module address depends on both the selected module position and the panel type's
        /// SubName, combined by TWSTools.GetModuleAddress.
        /// </summary>
        private ushort GetModuleAddr1()
        {
            Point addr = GetModuleAddr();
            string type = GetSelectedPanelType().SubName;
            ushort mAddr = TWSTools.GetModuleAddress(type, addr.X, addr.Y);
            return mAddr;
        }
        /// <summary>
        /// Creates twsOper from tws.dll under Path, calls sys_Initial and builds both callback
        /// delegates. It has to run before any OpenCommunication call, because that call uses
        /// twsOper and m_monitor_data.
        /// </summary>
        private void LoadTVLib()
        {
            twsOper = new DorreDorOper(Path + "/tws.dll");
            twsOper.sys_Initial();
            m_monitor_progress = new ProgressCallBackByDevice(Monitor_Progress);
            m_monitor_data = new MonitorCallBackByDevice(Monitor_Data);
        }
        /// <summary>
        /// Copies len bytes from the native pointer into a managed array before use. Empty packets
        /// and handles missing from m_hDeviceList are skipped. Mode 0 is labelled as sent and any
        /// other mode as received, with the bytes formatted by the ToString extension using a space
        /// separator and NumStyle.X2.
        /// </summary>
        public void Monitor_Data(int device, int mode, IntPtr data, int len)
        {
            if (len <= 0) return;
            byte[] bySrc = new byte[len];
            Marshal.Copy(data, bySrc, 0, len);
            string deviceName = GetDeviceName(device);
            if (string.IsNullOrEmpty(deviceName)) return;
            if (mode == 0)
                WriteLine(Trans(deviceName + Trans("发送", "default"), "default") + ":" + bySrc.ToString(" ", NumStyle.X2), true);
            else
                WriteLine(Trans(deviceName + Trans("接收", "default"), "default") + ":" + bySrc.ToString(" ", NumStyle.X2), true);

        }
        /// <summary>
        /// Only percent is used; device and info are ignored, so progress from any handle drives
        /// the same bar.
        /// </summary>
        public void Monitor_Progress(int device, int percent, string info)
        {
            SetPrograss("", "", percent);
        }
        /// <summary>
        /// These three wrappers pass straight through to WriteLine; the "with time" variants pass
        /// true and the other passes false.
        /// </summary>
        private void WriteTime()
        {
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
        /// <summary>
        /// Lo=0x34 and Hi=0x12 give 0x1234.
        /// </summary>
        private ushort MAKEWORD(byte Lo, byte Hi)
        {
            ushort wRet = (ushort)((Hi << 8) | Lo);
            return wRet;
        }
        //表单相关
        FormData m_Data = new FormData();
        /// <summary>
        /// 读写当前对话框的XML参数
        /// </summary>
        /// <param name="bLoad">true:读；false:写</param>
        private void BCFormLoadXml(bool bLoad)
        {
            // Settings live in Data\Form_data.xml under Path. With no file, loading sets
            // correction index 1, cased mode index 0 and 30% brightness. The label value 19660 is
            // Math.Round(19660.5): 65535 × 0.3 = 19660.5, which rounds to the even neighbour.
            string dataPath = Path + "\\Data\\Form_data.xml";

            if (bLoad)
            {
                if (!File.Exists(dataPath))
                {
                    cbCorrectionOnOff.SelectedIndex = 1;
                    cbCasedMode.SelectedIndex = 0;
                    tbBrightPercent.Value = 30;
                    lblPercent.Text = "30%";
                    int row = (int)Math.Round(19660.5, 0);
                    int column = row;
                    int color = row;
                    lblPercent.Text += string.Format("(R:{0},G:{1},B:{2})", column, color, row);
                }
                else
                {
                    FormData objFromData = null;
                    Stream szStream = null;
                    // Any open or deserialize failure returns at once, leaving every control as it
                    // was.
                    try
                    {
                        XmlSerializer szSerializer = new XmlSerializer(typeof(FormData));
                        szStream = new FileStream(dataPath, FileMode.Open, FileAccess.Read);
                        objFromData = szSerializer.Deserialize(szStream) as FormData;
                    }
                    catch
                    {
                        return;
                    }
                    szStream.Close();

                    txtIP.Text = objFromData.IP;
                    txtGateway.Text = objFromData.Gateway;
                    txtSubMask.Text = objFromData.Submask;
                    numBlack50Hz.Value = objFromData.BlackBurstHz50;
                    numBlackBurst60Hz.Value = objFromData.BlackBurstHz60;
                    numericUpDown5.Value = objFromData.HBlankHz50;
                    numericUpDown6.Value = objFromData.HBlankHz60;
                    // A stored 0 for rows or columns is shown as 1.
                    numWidth.Value = (objFromData.UnitRow == 0 ? 1 : objFromData.UnitRow);
                    numHeight.Value = (objFromData.UnitColumn == 0 ? 1 : objFromData.UnitColumn);
                    numCoorX.Value = objFromData.CoordinateX;
                    numCoorY.Value = objFromData.CoordinateY;
                    // Stored values go straight into the controls outside the try, so an index or
                    // value beyond a control's allowed range throws here.
                    cbCorrectionOnOff.SelectedIndex = objFromData.CorrectionOnOff;
                    cbCasedMode.SelectedIndex = objFromData.CasedMode;
                    tbBrightPercent.Value = objFromData.BrightnessPercent;
                    lblPercent.Text = objFromData.BrightnessPercent + "%";
                    // The label value is 65535 scaled by the percent and rounded to even: 50%
                    // gives 32767.5, so 32768. The same number is shown for R, G and B.
                    int row = (int)(Math.Round((65535f * (objFromData.BrightnessPercent / 100f)), 0));
                    int column = row;
                    int color = row;
                    lblPercent.Text += string.Format("(R:{0},G:{1},B:{2})", column, color, row);
                    numBlackBurstH60Hz.Value = objFromData.HBlackBurst60;
                    numBlackBurstH50Hz.Value = objFromData.HBlackBurst50;
                    numBlackBurst3D.Value = objFromData.BlackBurst3D;
                }
            }
            else
            {
                // Saving copies every persisted control into a new FormData. The Data directory is
                // created if it does not exist, and FileMode.Create truncates any earlier file.
                FormData objFromData = new FormData();
                objFromData.IP = txtIP.Text;
                objFromData.Gateway = txtGateway.Text;
                objFromData.Submask = txtSubMask.Text;
                objFromData.BlackBurstHz50 = (int)numBlack50Hz.Value;
                objFromData.BlackBurstHz60 = (int)numBlackBurst60Hz.Value;
                objFromData.HBlankHz50 = (int)numericUpDown5.Value;
                objFromData.HBlankHz60 = (int)numericUpDown6.Value;
                objFromData.CoordinateX = (int)numCoorX.Value;
                objFromData.CoordinateY = (int)numCoorY.Value;
                objFromData.UnitRow = (int)numWidth.Value;
                objFromData.UnitColumn = (int)numHeight.Value;
                objFromData.CorrectionOnOff = cbCorrectionOnOff.SelectedIndex;
                objFromData.CasedMode = cbCasedMode.SelectedIndex;
                objFromData.BrightnessPercent = tbBrightPercent.Value;
                objFromData.HBlackBurst60 = (int)numBlackBurstH60Hz.Value;
                objFromData.HBlackBurst50 = (int)numBlackBurstH50Hz.Value;
                objFromData.BlackBurst3D = (int)numBlackBurst3D.Value;

                string dir = System.IO.Path.GetDirectoryName(dataPath);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                Stream szStream = new FileStream(dataPath,
                    FileMode.Create, FileAccess.ReadWrite);

                //序列化对象到指定的流      
                try
                {
                    // Serialization errors are swallowed, so a failed save shows no message.
                    XmlSerializer szSerializer = new XmlSerializer(objFromData.GetType());
                    szSerializer.Serialize(szStream, objFromData);
                    szStream.Close();
                }
                catch
                {

                }

            }
        }

        /// <summary>
        /// An address passes only when its two bytes are both zero or both non-zero: 0x0203 and
        /// 0x0000 pass, while 0x0003 and 0x0200 fail.
        /// </summary>
        private bool CheckMBAddr(ushort addr)
        {
            byte byHi = (byte)(addr >> 8);
            byte byLo = (byte)(addr & 0xff);
            if (byHi == 0x00 && byLo != 0x00)
            {
                return false;
            }
            else if (byHi != 0x00 && byLo == 0x00)
            {
                return false;
            }
            return true;
        }
        #endregion
        #region Events
        /// <summary>
        /// Only builds the controls; the native library and saved settings are loaded later, in
        /// frmMain_Load.
        /// </summary>
        public frmMain()
        {            
            InitializeComponent();
        }
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Turns off the WinForms cross-thread access check for the whole application, so
            // control updates from non-UI threads do not raise the debug-time exception.
            Control.CheckForIllegalCrossThreadCalls = false;
            InitialForm();
            this.TranslateControlText();
            // LoadTVLib must come before any command can open communication; BCFormLoadXml then
            // fills the controls from the saved file.
            LoadTVLib();
            BCFormLoadXml(true);
            SetRegion("plannar");
            TranslateControlText();
            lblDialgms.Text = TranslateCodeText(lblDialgms.Text);
            lblfront.Text = TranslateCodeText(lblfront.Text);
            lblnormal.Text = TranslateCodeText(lblnormal.Text);
            lblxdir.Text = TranslateCodeText(lblxdir.Text);
            lblydir.Text = TranslateCodeText(lblydir.Text);

            // The calibration group is enabled only for panel types whose SubName contains "0.9".
            if (GetSelectedPanelType().SubName.Contains("0.9"))
            {
                this.gpCalibrationDataProcess.Enabled = true;
            }
            else
            {
                this.gpCalibrationDataProcess.Enabled = false;
            }

            #region 9553 无需换页
            this.groupBox8.Visible = false;
            #endregion
            //初始化产品刷新率
            cbSwithRefreshRate.Items.Clear();
            // The list gets exactly two entries, and index 0 is preselected.
            cbSwithRefreshRate.Items.Add(Trans("高刷新率"));
            cbSwithRefreshRate.Items.Add(Trans("低刷新率"));
            cbSwithRefreshRate.SelectedIndex = 0;
        }

        private void InitialForm()
        {
        }
        /// <summary>
        /// Opens the configured devices, then calls tws_AssignAddr on every listed handle with the
        /// address from GetMBAddr and writes one result line per device. The form is disabled while
        /// the calls run, so no other command can start until the loop ends.
        /// </summary>
        private void btnAssignAddr_Click(object sender, EventArgs e)
        {
            OperationResult result = null;
            if (!(result = OpenCommunication()).Status)
            {
                WriteStatusMessage(result.Message); WriteOutputWithTime(result.Message);
                return;
            }
            this.Enabled = false;
            string strTemp = Trans(gpAssignAddr.Text);
            strTemp += "\r\n";
            byte success = 1;
            byte failed = 0;
            foreach (DictionaryEntry de in m_hDeviceList)
            {
                // success is reset to 0 for each device, so the else branch below is never taken.
                // After the loop, success holds only the last device's result; failed collects
                // every device's.
                success = 0;
                if (success == 0x00)
                {
                    success = twsOper.tws_AssignAddr(de.Value.ToString().ToInt32(), GetMBAddr(), 0x01, 0x01);
                    failed |= success;
                    if (success == 0)
                    {
                        strTemp += GetDeviceName(de.Value.ToString().ToInt32()) + Trans("成功");
                        strTemp += "\r\n";
                    }
                    else
                    {
                        strTemp += GetDeviceName(de.Value.ToString().ToInt32()) + Trans("失败");
                        strTemp += "\r\n";
                    }
                }
                else
                {
                    strTemp += GetDeviceName(de.Value.ToString().ToInt32()) + Trans("箱体检测") + " " + Trans("失败");
                    strTemp += "\r\n";
                }
            }
            // The button is disabled only when every device reported success.
            if (success == 0x00 && failed == 0x00)
            {
                btnAssignAddr.Enabled = false;
            }
            WriteOutputWithTime(strTemp);
            this.Enabled = true;
            CloseCommunication();
        }
        /// <summary>
        /// Turns a parameter buffer (512 bytes from tws_ReadParams) into text. Generic rows are
        /// decoded through ConvertHelper using the layout in ConfigData/format.txt, and two
        /// brightness lines are decoded by hand. data must hold at least 91 bytes.
        /// </summary>
        private string AnalyzeMBParams(byte[] data)
        {
            PluginLib.Helper.ConvertHelper helper = new PluginLib.Helper.ConvertHelper();
            PluginLib.Helper.FormatDataHelper dataHelper = new PluginLib.Helper.FormatDataHelper(BasePath + "ConfigData/format.txt");
            FormatData format = dataHelper.ReadFormatData();
            IList<ParamRowData> list = helper.ConverToInfoGridData(data, format);
            StringBuilder sb = new StringBuilder();
            foreach (ParamRowData paramRow in list)
            {
                sb.AppendLine(Trans(paramRow.Key) + ":" + Trans(paramRow.StrValue));
            }

            string temp = Trans("最大亮度") + ":{0}%(R={1},G={2},B={3})";
            // Each value is stored big-endian, so the higher index goes into uBuffer[0], which
            // BitConverter reads as the low byte on little-endian hardware. With data[85]=0x80 and
            // data[86]=0x00 the value is 0x8000 = 32768, shown as 50%.
            byte[] uBuffer = new byte[2];
            uBuffer[0] = data[86];
            uBuffer[1] = data[85];
            var row = BitConverter.ToUInt16(uBuffer, 0);
            uBuffer[0] = data[88];
            uBuffer[1] = data[87];
            var column = BitConverter.ToUInt16(uBuffer, 0);
            uBuffer[0] = data[90];
            uBuffer[1] = data[89];
            var color = BitConverter.ToUInt16(uBuffer, 0);
            temp = temp.FormatWith(Math.Round((row / 65535d) * 100d), row, column, color);
            sb.AppendLine(temp);

            temp = Trans("主板亮度") + ":{0}%(R={1},G={2},B={3})";
            uBuffer[0] = data[44];
            uBuffer[1] = data[43];
            var percentRow = BitConverter.ToUInt16(uBuffer, 0);
            uBuffer[0] = data[46];
            uBuffer[1] = data[45];
            var percentColumn = BitConverter.ToUInt16(uBuffer, 0);
            uBuffer[0] = data[48];
            uBuffer[1] = data[47];
            var percentcolor = BitConverter.ToUInt16(uBuffer, 0);
            // This percent is relative to the maximum R value, not to 65535: a maximum of 32768
            // and a current value of 16384 give 50%. A maximum of 0 makes the float division yield
            // Infinity, or NaN when both are 0.
            temp = temp.FormatWith(Math.Round(((percentRow / ((float)row)) * 1d )* 100d), percentRow, percentColumn, percentcolor);
            sb.AppendLine(temp);
            return sb.ToString();
        }

        /// <summary>
        /// Prints byte 1 and byte 3 of the version buffer in decimal; bytes 0 and 2 are not shown.
        /// </summary>
        private string AnalyzeMBHardwareVersion(byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Trans("主板FPGA") + ":" + data[1]);
            sb.AppendLine(Trans("主板MCU") + ":" + data[3]);
            return sb.ToString();
        }

        #endregion

        /// <summary>
        /// Reads parameters, version, temperature and three flash blocks from the unit at GetMBAddr
        /// through one chosen IP, then builds a report. When the current selection is not a single
        /// cabinet, the user must first confirm a unit address. Cancelling either dialog ends the
        /// command before anything is opened.
        /// </summary>
        private void btnReadParam_Click(object sender, EventArgs e)
        {
            if (!VerifyIsSingleCabinet())
            {
                if (ShowUnitAddressDialog() == DialogResult.Cancel) return;
            }

            var ip = PluginLib.BaseFormV2.ShowSelectIPDialog();
            if (string.IsNullOrEmpty(ip))
                return;

            ushort uMaindAddr = GetMBAddr();
            // Address 0 is refused here, before any connection is opened.
            if (uMaindAddr == 0)
            {
                MessageBox.Show(Trans("该命令箱体不能使用广播地址"), Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            OperationResult result = null;
            // The single-IP overload leaves one list entry, either that IP or the serial port when
            // the way is 0.
            if (!(result = OpenCommunication(ip)).Status)
            {
                WriteStatusMessage(result.Message); WriteOutputWithTime(result.Message);
                return;
            }
            this.Enabled = false;
            string strTemp = Trans(gpGetParam.Text);
            strTemp += "\r\n";
            foreach (DictionaryEntry de in m_hDeviceList)
            {
                byte[] buffer = new byte[512];
                byte[] versionbuf = new byte[4];
                ushort[] temp = new ushort[1];
                byte success = twsOper.tws_ReadParams(de.Value.ToString().ToInt32(), GetMBAddr(), buffer, buffer.Length);
                byte versionsuccess = twsOper.tws_GetVersion(de.Value.ToString().ToInt32(), GetMBAddr(), versionbuf);
                byte tempSuccess = twsOper.tws_ReadTempAndPower(de.Value.ToString().ToInt32(), GetMBAddr(), 0, temp);
                byte[] flashData = new byte[512 * 3];
                // Three 512-byte reads start at 1024×1920 = 1966080, then 1967104 and 1968128. The
                // blocks sit 1024 bytes apart, but only 512 bytes of each are read, and they are
                // packed back to back into flashData.
                uint[] addr = new uint[] { 1024 * 1920, 1024 * 1920 + 1024, 1024 * 1920 + 1024 * 2 };
                var flashfault = true;
                for(var i =0; i < 3; i++)
                {
                    byte[] partialData = new byte[512];
                    var code =twsOper.tws_ReadFLASH(de.Value.ToString().ToInt32(), uMaindAddr, addr[i], partialData, 512);
                    // The copy happens before the code check, so a failed block's bytes are still
                    // placed in flashData before the loop stops.
                    Array.Copy(partialData, 0, flashData, i * 512, 512);
                    if (code != 0)
                    {
                        // flashfault becomes false as soon as one block read fails.
                        flashfault = false;
                        break;
                    }
                }
                // The cabinet is reported only when params, version, temperature and every flash
                // block read return 0. Otherwise a single failure line is written for that device.
                if (success == 0 && versionsuccess == 0 && tempSuccess == 0 && flashfault)
                {
                    strTemp += AnalyzeMBParams(buffer);
                    strTemp += AnalyzeMBHardwareVersion(versionbuf);
                    strTemp += Trans("温度:") + temp[0] + "℃";
                    strTemp += "\r\n";
                    strTemp += AnalyzeFlashGainData(buffer, flashData);
                    strTemp += "\r\n";
                }
                else
                {
                    strTemp += GetDeviceName(de.Value.ToString().ToInt32()) + Trans("参数读取失败");
                    strTemp += "\r\n";
                }
            }
            this.Enabled = true;
            CloseCommunication();
            WriteOutputWithTime(strTemp);
        }

        /// <summary>
        /// Builds combo-box items from ConfigData/CTConfig.xml, one per config/items/item node,
        /// with the Key attribute as Text and the Value attribute as Value. A node lacking either
        /// attribute throws NullReferenceException, and a missing file throws from Load.
        /// </summary>
        private IList<ComboxList> GetCTList()
        {
            XmlDocument document = new XmlDocument();
            document.Load(BasePath + "ConfigData/CTConfig.xml");
            IList<ComboxList> ctList = new List<ComboxList>();
            XmlNodeList nodes = document.SelectNodes("config/items/item");
            foreach (XmlNode node in nodes)
            {
                ctList.Add(new ComboxList { Text = node.Attributes["Key"].Value, Value = node.Attributes["Value"].Value });
            }
            document = null;
            return ctList;
        }

        /// <summary>
        /// BCFormLoadXml persists txtIP, txtGateway, txtSubMask, the black-burst and blank
        /// numerics, numCoorX, numCoorY, cbCorrectionOnOff, cbCasedMode and tbBrightPercent.
        /// numWidth is stored as UnitRow and numHeight as UnitColumn.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnApplyIP;
        private System.Windows.Forms.GroupBox gpNetWorkSet;
        private System.Windows.Forms.GroupBox gpGateway;
        private System.Windows.Forms.TextBox txtGateway;
        private System.Windows.Forms.Button btnGateway;
        private System.Windows.Forms.GroupBox gpSubMask;
        private System.Windows.Forms.TextBox txtSubMask;
        private System.Windows.Forms.Button btnSubMask;
        private System.Windows.Forms.GroupBox gpIP;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button btnUnitPosi;
        private System.Windows.Forms.NumericUpDown numHeight;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numWidth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gpBlackBurst;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnBlackBurst60Hz;
        private System.Windows.Forms.NumericUpDown numBlackBurst60Hz;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnBlack50Hz;
        private System.Windows.Forms.NumericUpDown numBlack50Hz;
        /// <summary>
        /// Hidden in frmMain_Load, together with everything it contains.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.NumericUpDown numericUpDown6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.NumericUpDown numericUpDown5;
        private System.Windows.Forms.Button btnReadParam;
        private System.Windows.Forms.GroupBox gpAssignAddr;
        private System.Windows.Forms.Button btnAssignAddr;
        private System.Windows.Forms.GroupBox gpGetParam;
        private System.Windows.Forms.GroupBox GroupDeviceDetect;
        private System.Windows.Forms.Button btnDeviceDetect;
        private System.Windows.Forms.NumericUpDown numCoorY;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numCoorX;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox gpCorrectionOnOff;
        private System.Windows.Forms.ComboBox cbCorrectionOnOff;
        private System.Windows.Forms.Button btnCorrectionOnOff;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnReadAllModuleSN;
        private System.Windows.Forms.Button btnReadOneModuleSN;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbCasedMode;
        private System.Windows.Forms.GroupBox gpBrightPercent;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.TrackBar tbBrightPercent;
        private System.Windows.Forms.Button btnApplyMaxBrightness;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnModulesToMainboard;
        private System.Windows.Forms.Panel panelCascadeMode;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblfront;
        private System.Windows.Forms.Label lblydir;
        private System.Windows.Forms.Label lblxdir;
        private System.Windows.Forms.Label lblnormal;
        private System.Windows.Forms.Label lblDialgms;
        private System.Windows.Forms.GroupBox gpCalibrationDataProcess;
        private System.Windows.Forms.Button btnSdat2dat;
        private System.Windows.Forms.Button btnDat2Sdat;
        private System.Windows.Forms.Button btnReadAllModules;
        private System.Windows.Forms.Button btnWriteModuleFiles;
        private System.Windows.Forms.Button btnWriteCabinetFileToAllModules;
        private System.Windows.Forms.Button btnWriteOneModule;
        private System.Windows.Forms.Button btnReadOneModule;
        private System.Windows.Forms.Button btnReplaceModules;
        private System.Windows.Forms.Button btnSplit;
        private System.Windows.Forms.Button btnMerge;
        private System.Windows.Forms.Button btnModifyIP;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnBlackH50Hz;
        private System.Windows.Forms.Button btnBlackH60Hz;
        private System.Windows.Forms.Label lblBlackBurst3d;
        private System.Windows.Forms.NumericUpDown numBlackBurstH50Hz;
        private System.Windows.Forms.NumericUpDown numBlackBurstH60Hz;
        private System.Windows.Forms.Label lblBlackBurstH50;
        private System.Windows.Forms.Label lblBlackBurstH60;
        private System.Windows.Forms.NumericUpDown numBlackBurst3D;
        private System.Windows.Forms.Button btnBlack3d;
        /// <summary>
        /// cbSwithRefreshRate is filled with its two items in frmMain_Load.
        /// </summary>
        private System.Windows.Forms.GroupBox gpSwithRefreshRate;
        private System.Windows.Forms.ComboBox cbSwithRefreshRate;
        private System.Windows.Forms.Button btnSwithRefreshRate;
    }
}

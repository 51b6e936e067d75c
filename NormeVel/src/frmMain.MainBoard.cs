/*
 * Drives a main board through a native device library: it loads the wrapper, opens a serial or
 * network connection on demand, and runs FPGA, MCU and calibration-data transfers on worker
 * threads started from button handlers. Form load fills the combo boxes, loads the library and
 * clears the run and stop flags. Each start handler checks the unit address and file path, calls
 * OpenCommunication, sets m_bCommandRunning and hands its arguments in an ArrayList to a thread
 * function. Shared state is the handle m_hDevice, where -1 means closed, plus one running flag and
 * one stop flag per operation, which a second click on the same button sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using LanguageLib;
using PluginLib;
using CustomizeExtention;
using DorreDor;

namespace NormeVel
{
  public partial class frmMain : BaseFormV2
  {
    /// <summary>
    /// Wrapper around the device library. It stays null until LoadTVLib runs from frmMain_Load, so
    /// OpenCommunication and the stop paths depend on that load happening first.
    /// </summary>
    private DorreDorOper twsOper = null;
    /// <summary>
    /// Handle of the open connection. -1 means none is open: OpenCommunication opens a new one only
    /// while it is -1, and CloseCommunication sets it back. The monitor callbacks ignore any other
    /// handle.
    /// </summary>
    private int m_hDevice = -1;
    /// <summary>
    /// These delegates are kept in fields, so the instances stay reachable for as long as the form
    /// lives, even while the library may still hold them.
    /// </summary>
    private ProgressCallBackByDevice m_monitor_progress = null;
    private MonitorCallBackByDevice m_monitor_data = null;
    /// <summary>
    /// Language code read in LoadTVLib. Monitor_Progress compares it with 2052 to decide whether
    /// the library's progress text is shown.
    /// </summary>
    private int m_nLanguage = -1;
    private int m_nMaxValueLimit = 31;

    /// <summary>
    /// Gives every combo box its item list and a selected index of 0. Items built with Trans are
    /// translated here, so their text matches the language active when the form loads.
    /// </summary>
    private void InitInterface()
    {
      this.cbZeroLineData_5060Hz.SelectedIndex = 0;
      this.cbZeroLineData_DarkLight.SelectedIndex = 0;
      this.cbZeroDataLine_grayLevel.SelectedIndex = 0;
      this.cbZeroDataLine_R.SelectedIndex = 0;
      this.cbZeroDataLine_G.SelectedIndex = 0;
      this.cbZeroDataLine_B.SelectedIndex = 0;
      this.cbCurrentGain_5060Hz.Items.Clear();
      // The refresh-rate lists are filled in code, not in the designer, because two of the entries
      // need translation. The same five entries are repeated for the OE and MY9553 combos, so
      // their indexes line up across the three boxes.
      this.cbCurrentGain_5060Hz.Items.AddRange((object[]) new string[5]
      {
        "60Hz",
        "50Hz",
        "3D",
        this.Trans("高刷60Hz"),
        this.Trans("高刷50Hz")
      });
      this.cbCurrentGain_5060Hz.SelectedIndex = 0;
      this.cbChargeTime.SelectedIndex = 0;
      this.cbSelect2D3D.SelectedIndex = 0;
      this.cb3DSync2.SelectedIndex = 0;
      this.cbOEConfig5060Hz.Items.Clear();
      this.cbOEConfig5060Hz.Items.AddRange((object[]) new string[5]
      {
        "60Hz",
        "50Hz",
        "3D",
        this.Trans("高刷60Hz"),
        this.Trans("高刷50Hz")
      });
      this.cbOEConfig5060Hz.SelectedIndex = 0;
      this.cbMY9553_5060Hz.Items.Clear();
      this.cbMY9553_5060Hz.Items.AddRange((object[]) new string[5]
      {
        "60Hz",
        "50Hz",
        "3D",
        this.Trans("高刷60Hz"),
        this.Trans("高刷50Hz")
      });
      this.cbMY9553_5060Hz.SelectedIndex = 0;
      // Each combo is filled with the integers in the given range. The upper bounds 15, 3, 7, 1
      // and 63 are each one less than a power of two, matching field widths of 4, 2, 3, 1 and 6
      // bits.
      this.InitialSimpleComboIntTxt(this.cbMY9553B_R1, 0, 15);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_G1, 0, 15);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_B1, 0, 15);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_R2, 0, 15);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_G2, 0, 15);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_B2, 0, 15);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_R3, 0, 15);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_G3, 0, 15);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_B3, 0, 15);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_R4, 0, 3);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_G4, 0, 3);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_B4, 0, 3);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_R5, 0, 3);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_G5, 0, 3);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_B5, 0, 3);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_R6, 0, 7);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_G6, 0, 7);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_B6, 0, 7);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_R7, 0, 1);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_G7, 0, 1);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_B7, 0, 1);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_R8, 0, 7);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_G8, 0, 7);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_B8, 0, 7);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_R9, 0, 1);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_G9, 0, 1);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_B9, 0, 1);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_R10, 0, 1);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_G10, 0, 1);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_B10, 0, 1);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_R11, 0, 63);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_G11, 0, 63);
      this.InitialSimpleComboIntTxt(this.cbMY9553B_B11, 0, 63);
      // The item order here differs from the codes in m_dictColorTemp: for example, index 0 is
      // "3200K", which maps to 3. Any code must therefore be found by the selected text, not by
      // SelectedIndex.
      this.cbColorTemp.Items.Clear();
      this.cbColorTemp.Items.AddRange((object[]) new string[5]
      {
        "3200K",
        "6500K",
        "8500K",
        "9300K",
        "Custom"
      });
      this.cbColorTemp.SelectedIndex = 0;
      // Maps each 3D sync label to a device code. The codes are not in display order: "Input1"
      // maps to 2, "Input2" to 1, "PC1" to 4 and "PC2" to 3. Because the indexer overwrites, two
      // labels that translate to the same text would leave only the later entry.
      this.m_dict3DSync = new Dictionary<string, int>();
      string index1 = this.Trans("内同步");
      this.m_dict3DSync[index1] = 0;
      string index2 = this.Trans("输入") + "1";
      this.m_dict3DSync[index2] = 2;
      string index3 = this.Trans("输入") + "2";
      this.m_dict3DSync[index3] = 1;
      this.m_dict3DSync["PC1"] = 4;
      this.m_dict3DSync["PC2"] = 3;
      string index4 = this.Trans("自动同步");
      this.m_dict3DSync[index4] = 5;
      string index5 = this.Trans("内同步") + "6";
      this.m_dict3DSync[index5] = 6;
      string index6 = this.Trans("内同步") + "7";
      this.m_dict3DSync[index6] = 7;
      // The combo is filled by enumerating the dictionary, so a selected label has to be looked up
      // in m_dict3DSync to get its code.
      this.cb3DSync2.Items.Clear();
      foreach (KeyValuePair<string, int> keyValuePair in this.m_dict3DSync)
        this.cb3DSync2.Items.Add(keyValuePair.Key);
      this.cb3DSync2.SelectedIndex = 0;
      trackBar_BlackLevel.Value = 50;
      trackBar_Contrast.Value = 50;
      cbSwithRefreshRate.Items.Clear();
      cbSwithRefreshRate.Items.Add(Trans("高刷新率"));
      cbSwithRefreshRate.Items.Add(Trans("低刷新率"));
      cbSwithRefreshRate.SelectedIndex = 0;
      cbSwitchFPGA8bit10bit.SelectedIndex = 0;
    }

    /// <summary>
    /// IPAddress.TryParse only checks the format, and the parsed address is thrown away. The
    /// trimmed string itself is what gets passed to the library.
    /// </summary>
    private bool CheckIPAddress(string ip)
    {
      IPAddress address;
      return IPAddress.TryParse(ip, out address);
    }

    /// <summary>
    /// Shorthand used for every user-visible string, so each message follows the current language.
    /// </summary>
    private string Trans(string txt)
    {
      return this.TranslateCodeText(txt);
    }

    /// <summary>
    /// Builds the controls first, then the color temperature lookup. Its codes (9300K 0, 6500K 1,
    /// Custom 2, 3200K 3, 8500K 4) are looked up by label text, independent of the cbColorTemp item
    /// order.
    /// </summary>
    public frmMain()
    {
      this.InitializeComponent();
      this.m_colorTempOper = null;
      this.m_colorTempOper_Hi = null;
      this.m_colorTempOper_3D = null;
      this.m_dictColorTemp = new Dictionary<string, int>();
      this.m_dictColorTemp["9300K"] = 0;
      this.m_dictColorTemp["6500K"] = 1;
      this.m_dictColorTemp["Custom"] = 2;
      this.m_dictColorTemp["3200K"] = 3;
      this.m_dictColorTemp["8500K"] = 4;
    }

    /// <summary>
    /// The order matters. InitInterface fills the lists before TranslateControlText runs, and
    /// LoadTVLib creates twsOper before any button can open a connection. The run and stop flags
    /// start cleared, so the first click on each upload button starts an operation rather than
    /// stopping one.
    /// </summary>
    private void frmMain_Load(object sender, EventArgs e)
    {
      // Turns off the WinForms cross-thread check, which allows the worker threads to update
      // controls directly without an exception.
      CheckForIllegalCrossThreadCalls = false;
      this.InitInterface();
      this.LoadTVLib();
      this.SetRegion("plannar");
      this.TranslateControlText();
      this.m_bCommandRunning = false;
      this.m_bWriteMBFPGA_Stop = false;
      this.m_bWriteMCU_Stop = false;
      this.m_bWriteMBCalibrationData_Stop = false;
      this.m_bReadMBCalibrationData_Stop = false;
    }

    /// <summary>
    /// Packs two bytes into a 16-bit word with Hi in the upper byte. For example, Lo 0x34 and Hi
    /// 0x12 give 0x1234.
    /// </summary>
    private ushort MAKEWORD(byte Lo, byte Hi)
    {
      return (ushort) ((int) Hi << 8 | (int) Lo);
    }

    /// <summary>
    /// Reuses an already open handle. A new connection is opened only while m_hDevice is -1: way 0
    /// opens the configured local port at the configured baud rate, and way 1 asks the user for a
    /// remote IP. Packet delay, send wait and the monitor callback are applied to the handle on
    /// every call, so settings changed between commands take effect. The send wait is taken from
    /// the receive-time setting and the packet delay from the send-time setting.
    /// </summary>
    private OperationResult OpenCommunication()
    {
      int nSendWait = BaseFormV2.GetReceiveDataTime();
      int nDelay = BaseFormV2.GetSendDataTime();
      BaseFormV2.WriteStatusMessage("");
      BaseFormV2.SetPrograss("", "", 0);
      CommunicationType communicationType = BaseFormV2.GetCommunicationType();
      if (this.m_hDevice == -1)
      {
        if (communicationType.CommunicationWay == 0)
        {
          this.m_hDevice = this.twsOper.sys_OpenDev(communicationType.CommunicationWay, communicationType.Localport, 0, "", communicationType.Baudrate);
          if (this.m_hDevice == -1)
            return new OperationResult(false, this.Trans("串口打开失败"));
        }
        else
        {
          if (communicationType.CommunicationWay != 1)
            return new OperationResult(false, this.Trans("没有设置通讯方式"));
          // An empty or cancelled IP dialog fails the open without a message box. Only a malformed
          // address gets the error dialog.
          string remote_ip = BaseFormV2.ShowSelectIPDialog();
          if (string.IsNullOrEmpty(remote_ip))
            return new OperationResult(false, this.Trans("网络打开失败"));
          string ip = remote_ip.Trim();
          if (!this.CheckIPAddress(ip))
          {
            string str = this.Trans("IP地址") + ip + ":" + this.Trans("错误") + "," + this.Trans("请修改") + "!";
            MessageBox.Show(str, this.Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return new OperationResult(false, this.Trans("网络打开失败"));
          }
          this.m_hDevice = this.twsOper.sys_OpenDev(communicationType.CommunicationWay, communicationType.Localport, communicationType.RemotePort, ip, 0);
          // m_szLastIP is updated only when the open succeeds, so it keeps the last address that
          // actually connected.
          if (this.m_hDevice != -1)
            this.m_szLastIP = ip;
          else
            return new OperationResult(false, this.Trans("网络打开失败"));
        }
      }
      this.twsOper.sys_PacketDelay(this.m_hDevice, nDelay);
      this.twsOper.sys_SendWait(this.m_hDevice, nSendWait);
      // The data monitor is attached only when showing packets is enabled. Passing null otherwise
      // detaches any callback set on an earlier call.
      if (BaseFormV2.GetShowDataPackage())
        this.twsOper.sys_Monitor(this.m_hDevice, this.m_monitor_data);
      else
        this.twsOper.sys_Monitor(this.m_hDevice, null);
      return new OperationResult(true);
    }

    /// <summary>
    /// Works like OpenCommunication but takes the IP from the caller instead of a dialog. It only
    /// supports network mode: when no handle is open, serial mode fails at once. When a handle is
    /// already open, ip is ignored and the existing connection is reused.
    /// </summary>
    private OperationResult OpenCommunication(string ip)
    {
      int nSendWait = BaseFormV2.GetReceiveDataTime();
      int nDelay = BaseFormV2.GetSendDataTime();
      BaseFormV2.WriteStatusMessage("");
      BaseFormV2.SetPrograss("", "", 0);
      CommunicationType communicationType = BaseFormV2.GetCommunicationType();
      if (this.m_hDevice == -1)
      {
        if (communicationType.CommunicationWay == 0)
          return new OperationResult(false, this.Trans("串口打开失败"));
        if (communicationType.CommunicationWay != 1)
          return new OperationResult(false, this.Trans("没有设置通讯方式"));
        this.m_hDevice = this.twsOper.sys_OpenDev(communicationType.CommunicationWay, communicationType.Localport, communicationType.RemotePort, ip, 0);
        if (this.m_hDevice != -1)
          this.m_szLastIP = ip;
        else
          return new OperationResult(false, this.Trans("网络打开失败"));
      }
      this.twsOper.sys_PacketDelay(this.m_hDevice, nDelay);
      this.twsOper.sys_SendWait(this.m_hDevice, nSendWait);
      if (BaseFormV2.GetShowDataPackage())
        this.twsOper.sys_Monitor(this.m_hDevice, this.m_monitor_data);
      else
        this.twsOper.sys_Monitor(this.m_hDevice, null);
      return new OperationResult(true);
    }

    /// <summary>
    /// Both communication ways close the handle the same way and reset it to -1, so the next
    /// OpenCommunication opens a fresh connection. Calling it with no handle open does nothing.
    /// </summary>
    private void CloseCommunication()
    {
      if (this.m_hDevice == -1)
        return;
      if (BaseFormV2.GetCommunicationType().CommunicationWay == 0)
      {
        this.twsOper.sys_CloseDev(this.m_hDevice);
        this.m_hDevice = -1;
      }
      else
      {
        this.twsOper.sys_CloseDev(this.m_hDevice);
        this.m_hDevice = -1;
      }
    }

    /// <summary>
    /// Packs the unit address with X in the high byte and Y in the low byte. For example, X 3 and Y
    /// 5 give 0x0305 (773). Only the low 16 bits survive the cast.
    /// </summary>
    private ushort GetMBAddr()
    {
      Point unitAddr = BaseFormV2.GetUnitAddr();
      return (ushort) ((uint) unitAddr.X << 8 | (uint) unitAddr.Y);
    }

    /// <summary>
    /// Accepts an address only when both bytes are zero or both are non-zero. 0x0000 passes, 0x0305
    /// passes, but 0x0005 (X 0, Y 5) and 0x0300 (X 3, Y 0) are rejected.
    /// </summary>
    private bool CheckMBAddr(ushort addr)
    {
      byte high = (byte) (addr >> 8);
      byte low = (byte) (addr & byte.MaxValue);
      if (high == 0 && low != 0)
        return false;
      return high == 0 || low != 0;
    }

    /// <summary>
    /// Loads tws.dll from the application path and initializes it. It then creates the monitor
    /// delegates once, so the same instances are handed to sys_Monitor on every open, and reads the
    /// language code used for progress text.
    /// </summary>
    private void LoadTVLib()
    {
      string str = this.Path + "\\tws.dll";
      this.twsOper = new DorreDorOper(str);
      this.twsOper.sys_Initial();
      this.m_monitor_progress = new ProgressCallBackByDevice(this.Monitor_Progress);
      this.m_monitor_data = new MonitorCallBackByDevice(this.Monitor_Data);
      this.m_nLanguage = LanguageHelper.ReadLanCode();
    }

    /// <summary>
    /// Runs when the library reports packet traffic. Data for a handle other than the current one,
    /// or with a length of 0 or less, is dropped. The unmanaged buffer is copied into a managed
    /// array before formatting, then logged as upper-case hex bytes separated by spaces. Mode 0 is
    /// logged as sent, and any other mode as received.
    /// </summary>
    public void Monitor_Data(int device, int mode, IntPtr data, int len)
    {
      if (device != this.m_hDevice || len <= 0)
        return;
      byte[] numArray = new byte[len];
      Marshal.Copy(data, numArray, 0, len);
      if (mode == 0)
        BaseFormV2.WriteLine(this.Trans("发送") + ":" + numArray.ToString(" ", NumStyle.Hex_Upper), true);
      else
        BaseFormV2.WriteLine(this.Trans("接收") + ":" + numArray.ToString(" ", NumStyle.Hex_Upper), true);
    }

    /// <summary>
    /// Forwards the percentage for the current handle only. The library's info text is shown only
    /// when the language code is 2052; otherwise the progress text is left blank.
    /// </summary>
    public void Monitor_Progress(int device, int percent, string info)
    {
      if (device != this.m_hDevice)
        return;
      if (this.m_nLanguage == 2052)
        BaseFormV2.SetPrograss(info, "", percent);
      else
        BaseFormV2.SetPrograss("", "", percent);
    }

    /// <summary>
    /// Writes an empty line with the time flag set, so the log shows just a timestamp.
    /// </summary>
    private void WriteTime()
    {
      BaseFormV2.WriteLine("", true);
    }

    private void WriteOutputWithTime(string msg)
    {
      BaseFormV2.WriteLine(msg, true);
    }

    private void WriteOutputWithoutTime(string msg)
    {
      BaseFormV2.WriteLine(msg, false);
    }

    private void btnBrowseMBFPGA_Click(object sender, EventArgs e)
    {
      OpenFileDialog openFileDialog = new OpenFileDialog();
      openFileDialog.Filter = this.Trans("FPGA文件") + "|*.rpd";
      if (openFileDialog.ShowDialog((IWin32Window) this) == DialogResult.Cancel)
        return;
      this.tbWriteMBFPGA.Text = openFileDialog.FileName;
    }

    /// <summary>
    /// The same button starts and stops the upload. While a command is running, a click sets the
    /// stop flag and runs ThreadStopFunction on a new thread, so the UI thread is not blocked. If
    /// there is no library or open handle, there is nothing to stop, and the flag is cleared again.
    /// </summary>
    private void btnUploadMBFPGA_Click(object sender, EventArgs e)
    {
      if (this.m_bCommandRunning)
      {
        if (!this.m_bWriteMBFPGA_Stop)
        {
          this.m_bWriteMBFPGA_Stop = true;
          if (this.twsOper != null && this.m_hDevice != -1)
          {
            new Thread(new ParameterizedThreadStart(this.ThreadStopFunction)).Start(null);
            return;
          }
          this.m_bWriteMBFPGA_Stop = false;
        }
        else
        {
          if (this.twsOper != null && this.m_hDevice != -1)
          {
            new Thread(new ParameterizedThreadStart(this.ThreadStopFunction)).Start(null);
            return;
          }
          this.m_bWriteMBFPGA_Stop = false;
        }
      }
      else
      {
        // Checks run in this order before any connection is attempted: a valid unit address, then
        // a non-empty file path. Only after both pass is OpenCommunication called.
        ushort addrMB = this.GetMBAddr();
        if (!this.CheckMBAddr(addrMB))
        {
          MessageBox.Show(this.Trans("箱体地址错误"), this.Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        else
        {
          string text = this.tbWriteMBFPGA.Text;
          if (string.IsNullOrEmpty(text))
          {
            MessageBox.Show(this.Trans("文件不能为空!"), this.Trans("注意"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          }
          else
          {
            OperationResult operationResult = this.OpenCommunication();
            if (!operationResult.Status)
            {
              BaseFormV2.WriteStatusMessage(operationResult.Message);
              this.WriteOutputWithTime(operationResult.Message);
            }
            else
            {
              // The running flag, the button text "Stop" and the disabled group box are all set
              // before the worker starts, so a click during the upload takes the stop branch. The
              // reload-FPGA button is also disabled so it cannot run during the transfer.
              this.m_bCommandRunning = true;
              this.btnUploadMBFPGA.Text = this.Trans("停止");
              this.m_bWriteMBFPGA_Stop = false;
              this.GroupBoxDisable(true, this.gbWriteMBFPGA);
              this.btnReloadFPGA.Enabled = false;
              string str = this.Trans("主板") + " FPGA " + this.Trans("上传") + " " + this.Trans("开始") + "...";
              BaseFormV2.WriteStatusMessage(str);
              this.WriteOutputWithTime(str);
              // The thread function receives the file path in an ArrayList. The thread is a
              // foreground thread, so it keeps the process alive until it ends.
              new Thread(new ParameterizedThreadStart(this.MBFPGA_ThreadFunction)).Start(new ArrayList()
              {
                this.tbWriteMBFPGA.Text
              });
            }
          }
        }
      }
    }

    private void btnBrowseMCU_Click(object sender, EventArgs e)
    {
      OpenFileDialog openFileDialog = new OpenFileDialog();
      openFileDialog.Filter = this.Trans("MCU文件") + "|*.bin";
      if (openFileDialog.ShowDialog((IWin32Window) this) == DialogResult.Cancel)
        return;
      this.tbWriteMCUFile.Text = openFileDialog.FileName;
    }

    /// <summary>
    /// Same start/stop toggle as the FPGA upload, using m_bWriteMCU_Stop, with the MCU file path
    /// passed to MBMCU_ThreadFunction.
    /// </summary>
    private void btnUploadMCU_Click(object sender, EventArgs e)
    {
      if (this.m_bCommandRunning)
      {
        if (!this.m_bWriteMCU_Stop)
        {
          this.m_bWriteMCU_Stop = true;
          if (this.twsOper != null && this.m_hDevice != -1)
          {
            new Thread(new ParameterizedThreadStart(this.ThreadStopFunction)).Start(null);
            return;
          }
          this.m_bWriteMCU_Stop = false;
        }
        else
        {
          if (this.twsOper != null && this.m_hDevice != -1)
          {
            new Thread(new ParameterizedThreadStart(this.ThreadStopFunction)).Start(null);
            return;
          }
          this.m_bWriteMCU_Stop = false;
        }
      }
      else
      {
        ushort addrMB = this.GetMBAddr();
        if (!this.CheckMBAddr(addrMB))
        {
          MessageBox.Show(this.Trans("箱体地址错误"), this.Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        else
        {
          string text = this.tbWriteMCUFile.Text;
          if (string.IsNullOrEmpty(text))
          {
            MessageBox.Show(this.Trans("文件不能为空!"), this.Trans("注意"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          }
          else
          {
            OperationResult operationResult = this.OpenCommunication();
            if (!operationResult.Status)
            {
              BaseFormV2.WriteStatusMessage(operationResult.Message);
              this.WriteOutputWithTime(operationResult.Message);
            }
            else
            {
              this.m_bCommandRunning = true;
              this.btnUploadMCU.Text = this.Trans("停止");
              this.m_bWriteMCU_Stop = false;
              this.GroupBoxDisable(true, this.gpWriteMCU);
              string str = this.Trans("主板") + " MCU " + this.Trans("上传") + " " + this.Trans("开始") + "...";
              BaseFormV2.WriteStatusMessage(str);
              this.WriteOutputWithTime(str);
              new Thread(new ParameterizedThreadStart(this.MBMCU_ThreadFunction)).Start(new ArrayList()
              {
                this.tbWriteMCUFile.Text
              });
            }
          }
        }
      }
    }

    private void btnBrowseCalibrationFile_Write_Click(object sender, EventArgs e)
    {
      OpenFileDialog openFileDialog = new OpenFileDialog();
      openFileDialog.Filter = this.Trans("主板校正数据文件") + "|*.sdat";
      if (openFileDialog.ShowDialog((IWin32Window) this) == DialogResult.Cancel)
        return;
      this.tbCalibrationData_Write.Text = openFileDialog.FileName;
    }

    /// <summary>
    /// Same start/stop toggle, but this command refuses the broadcast address 0. When the address
    /// is 0, the unit-address dialog is shown first; cancelling it clears the flags and returns.
    /// </summary>
    private void btnWriteCalibrationData_Click(object sender, EventArgs e)
    {
      if (this.m_bCommandRunning)
      {
        if (!this.m_bWriteMBCalibrationData_Stop)
        {
          this.m_bWriteMBCalibrationData_Stop = true;
          if (this.twsOper != null && this.m_hDevice != -1)
          {
            new Thread(new ParameterizedThreadStart(this.ThreadStopFunction)).Start(null);
            return;
          }
          this.m_bWriteMBCalibrationData_Stop = false;
        }
        else
        {
          if (this.twsOper != null && this.m_hDevice != -1)
          {
            new Thread(new ParameterizedThreadStart(this.ThreadStopFunction)).Start(null);
            return;
          }
          this.m_bWriteMBCalibrationData_Stop = false;
        }
      }
      else
      {
        ushort addrMB = this.GetMBAddr();
        if ((int) addrMB == 0 && BaseFormV2.ShowUnitAddressDialog() == DialogResult.Cancel)
        {
          this.m_bCommandRunning = false;
          this.m_bWriteMBCalibrationData_Stop = false;
        }
        else
        {
          // The address is read again, because the dialog may have changed it. If it is still 0,
          // the broadcast error is shown.
          ushort addrMB1 = this.GetMBAddr();
          if ((int) addrMB1 == 0)
          {
            MessageBox.Show(this.Trans("该命令箱体不能使用广播地址"), this.Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.m_bCommandRunning = false;
            this.m_bWriteMBCalibrationData_Stop = false;
          }
          else if (!this.CheckMBAddr(addrMB1))
          {
            MessageBox.Show(this.Trans("箱体地址错误"), this.Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.m_bCommandRunning = false;
            this.m_bWriteMBCalibrationData_Stop = false;
          }
          else
          {
            // Here the connection is opened before the file path is checked, so an empty path
            // returns with m_hDevice still set.
            OperationResult operationResult = this.OpenCommunication();
            if (!operationResult.Status)
            {
              BaseFormV2.WriteStatusMessage(operationResult.Message);
              this.WriteOutputWithTime(operationResult.Message);
            }
            else
            {
              string text = this.tbCalibrationData_Write.Text;
              if (string.IsNullOrEmpty(text))
              {
                MessageBox.Show(this.Trans("文件不能为空!"), this.Trans("注意"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              }
              else
              {
                this.m_bCommandRunning = true;
                this.btnWriteCalibrationData.Text = this.Trans("停止");
                this.m_bWriteMBCalibrationData_Stop = false;
                this.GroupBoxDisable(true, this.gpWriteCalibrationData);
                string str = this.Trans("主板") + " " + this.Trans("校正数据") + " " + this.Trans("写入") + " " + this.Trans("开始") + "...";
                BaseFormV2.WriteStatusMessage(str);
                this.WriteOutputWithTime(str);
                UnitTypeV2 selectedPanelType = BaseFormV2.GetSelectedPanelType();
                // Pixel size is the product of the module count and the pixels per module from the
                // selected panel type. For example, 2 and 128 give a width of 256. Both sizes go
                // to the worker after the file path.
                int ModuleWidth = selectedPanelType.ModuleWidth * selectedPanelType.ModulePixelWidth;
                int ModuleHeight = selectedPanelType.ModuleHeight * selectedPanelType.ModulePixelHeight;
                new Thread(new ParameterizedThreadStart(this.MBWriteCalibration_ThreadFunction)).Start(new ArrayList()
                {
                  this.tbCalibrationData_Write.Text, ModuleWidth, ModuleHeight
                });
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Uses a save dialog, because the read command needs a destination file for the data it reads
    /// back.
    /// </summary>
    private void btnBrowseCalibrationFile_Read_Click(object sender, EventArgs e)
    {
      SaveFileDialog saveFileDialog = new SaveFileDialog();
      saveFileDialog.Filter = this.Trans("主板校正数据文件") + "|*.sdat";
      if (saveFileDialog.ShowDialog((IWin32Window) this) == DialogResult.Cancel)
        return;
      this.tbCalibrationData_Read.Text = saveFileDialog.FileName;
    }

    /// <summary>
    /// Mirrors the write command: the same toggle, the same broadcast-address refusal and re-check,
    /// and panel pixel sizes passed to MBReadCalibration_ThreadFunction. Unlike the write path, the
    /// destination path is checked before the connection is opened, and every early exit explicitly
    /// clears the running flag and the read stop flag.
    /// </summary>
    private void btnReadCalibrationData_Click(object sender, EventArgs e)
    {
      if (this.m_bCommandRunning)
      {
        if (!this.m_bReadMBCalibrationData_Stop)
        {
          this.m_bReadMBCalibrationData_Stop = true;
          if (this.twsOper != null && this.m_hDevice != -1)
          {
            new Thread(new ParameterizedThreadStart(this.ThreadStopFunction)).Start(null);
            return;
          }
          this.m_bReadMBCalibrationData_Stop = false;
        }
        else
        {
          if (this.twsOper != null && this.m_hDevice != -1)
          {
            new Thread(new ParameterizedThreadStart(this.ThreadStopFunction)).Start(null);
            return;
          }
          this.m_bReadMBCalibrationData_Stop = false;
        }
      }
      else
      {
        ushort addrMB = this.GetMBAddr();
        if ((int) addrMB == 0 && BaseFormV2.ShowUnitAddressDialog() == DialogResult.Cancel)
        {
          this.m_bCommandRunning = false;
          this.m_bReadMBCalibrationData_Stop = false;
        }
        else
        {
          ushort addrMB1 = this.GetMBAddr();
          if ((int) addrMB1 == 0)
          {
            MessageBox.Show(this.Trans("该命令箱体不能使用广播地址"), this.Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.m_bCommandRunning = false;
            this.m_bReadMBCalibrationData_Stop = false;
          }
          else if (!this.CheckMBAddr(addrMB1))
          {
            MessageBox.Show(this.Trans("箱体地址错误"), this.Trans("错误"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.m_bCommandRunning = false;
            this.m_bReadMBCalibrationData_Stop = false;
          }
          else
          {
            string text = this.tbCalibrationData_Read.Text;
            if (string.IsNullOrEmpty(text))
            {
              MessageBox.Show(this.Trans("文件不能为空!"), this.Trans("注意"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              this.m_bCommandRunning = false;
              this.m_bReadMBCalibrationData_Stop = false;
            }
            else
            {
              OperationResult operationResult = this.OpenCommunication();
              if (!operationResult.Status)
              {
                BaseFormV2.WriteStatusMessage(operationResult.Message);
                this.WriteOutputWithTime(operationResult.Message);
                this.m_bCommandRunning = false;
                this.m_bReadMBCalibrationData_Stop = false;
              }
              else
              {
                // The flags are set before the worker starts, so a second click on "Stop" reaches
                // the stop branch while the read is in progress.
                this.m_bCommandRunning = true;
                this.btnReadCalibrationData.Text = this.Trans("停止");
                this.m_bReadMBCalibrationData_Stop = false;
                this.GroupBoxDisable(true, this.gpReadCalibrationData);
                string str = this.Trans("主板") + " " + this.Trans("校正数据") + " " + this.Trans("读取") + " " + this.Trans("开始") + "...";
                BaseFormV2.WriteStatusMessage(str);
                this.WriteOutputWithTime(str);
                UnitTypeV2 selectedPanelType = BaseFormV2.GetSelectedPanelType();
                int ModuleWidth = selectedPanelType.ModuleWidth * selectedPanelType.ModulePixelWidth;
                int ModuleHeight = selectedPanelType.ModuleHeight * selectedPanelType.ModulePixelHeight;
                new Thread(new ParameterizedThreadStart(this.MBReadCalibration_ThreadFunction)).Start(new ArrayList()
                {
                  this.tbCalibrationData_Read.Text, ModuleWidth, ModuleHeight
                });
              }
            }
          }
        }
      }
    }
  }
}

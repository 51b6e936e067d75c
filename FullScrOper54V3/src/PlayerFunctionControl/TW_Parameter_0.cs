/*
 * Reads settings, versions and temperature from the display units and prints the results in the
 * rich text box. Each command method sets IsBusy, resets the per-unit status and sends one request
 * through pCommand to the Players list. That request gets two callbacks: one as the request goes
 * out, which shows 50% progress, and one per reply, which appends the decoded text and sets 100%
 * progress with success or failure. A reply counter shared by these callbacks clears IsBusy once
 * the last used unit has answered. The read button runs the parameter read and the temperature
 * read in turn, pumping messages until IsBusy drops, and the other button asks for firmware
 * versions.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LanguageLib;
using PluginLib;
using TVComm.Tools;

namespace FullScrOper_54_V3.PlayerFunctionControl
{
    public partial class TW_Parameter_0 : ControlBase
    {
        public TW_Parameter_0()
        {
            InitializeComponent();
        }

        #region 解析数据
        /// <summary>
        /// Decodes the first 16 bytes of a 512-byte block. Bytes 0–3, 4–7 and 8–11 become three
        /// dotted addresses, and bytes 12–15 become a coordinate pair. For null input or any other
        /// length it returns null rather than an empty builder.
        /// </summary>
        StringBuilder ParseUintParam(byte[] data)
        {
            if (data == null) return null;
            if (data.Length != 512) return null;

            StringBuilder sb = new StringBuilder();
            string desp = "";
            sb.AppendFormat(LanguageLib.MultiLanguage.GetNames(this.Name, "ipaddr") + "{0}.{1}.{2}.{3}\r\n", data[0], data[1], data[2], data[3]);
            sb.AppendFormat(LanguageLib.MultiLanguage.GetNames(this.Name, "gatewayAddr") + "{0}.{1}.{2}.{3}\r\n", data[4], data[5], data[6], data[7]);
            sb.AppendFormat(LanguageLib.MultiLanguage.GetNames(this.Name, "maskAddr") + "{0}.{1}.{2}.{3}\r\n", data[8], data[9], data[10], data[11]);
            // Each coordinate is a big-endian 16-bit word. For example, bytes 0x01 and 0x2C give
            // (0x01 << 8) | 0x2C = 300. The UInt16 cast keeps the result in 0..65535.
            sb.AppendFormat(LanguageLib.MultiLanguage.GetNames(this.Name, "cordination") + "({0},{1})\r\n", (UInt16)(data[12] << 8 | data[13]), (UInt16)(data[14] << 8 | data[15]));
            return sb;
        }
        /// <summary>
        /// Decodes a longer layout of the same 512-byte block. It writes a header label, then a
        /// six-byte MAC address, then the IP, gateway and mask addresses, which sit six bytes later
        /// than in ParseUintParam. After those come a big-endian coordinate pair at bytes 18–21 and
        /// single-byte flags that each pick one of two localized labels.
        /// </summary>
        StringBuilder ParseUintParamV1(byte[] data)
        {
            if (data == null) return null;
            if (data.Length != 512) return null;

            StringBuilder sb = new StringBuilder();
            string desp = "";
            sb.Append(LanguageLib.MultiLanguage.GetNames(this.Name, "mcupara"));
            // {0:X2} pads each byte to two uppercase hex digits, so the bytes 0x0A and 0xFF print
            // as 0A-FF.
            sb.AppendFormat(LanguageLib.MultiLanguage.GetNames(this.Name, "macAddr")+"{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}\r\n", data[0], data[1], data[2], data[3], data[4], data[5]);
            sb.AppendFormat(LanguageLib.MultiLanguage.GetNames(this.Name, "ipaddr") + "{0}.{1}.{2}.{3}\r\n", data[6], data[7], data[8], data[9]);
            sb.AppendFormat(LanguageLib.MultiLanguage.GetNames(this.Name, "gatewayAddr") + "{0}.{1}.{2}.{3}\r\n", data[10], data[11], data[12], data[13]);
            sb.AppendFormat(LanguageLib.MultiLanguage.GetNames(this.Name, "maskAddr") + "{0}.{1}.{2}.{3}\r\n", data[14], data[15], data[16], data[17]);
            sb.AppendFormat(LanguageLib.MultiLanguage.GetNames(this.Name, "cordination") + "({0},{1})\r\n", (UInt16)(data[18] << 8 | data[19]), (UInt16)(data[20] << 8 | data[21]));
            // A zero in byte 30 selects the video label, and any nonzero value selects the
            // test-mode label.
            sb.AppendFormat(LanguageLib.MultiLanguage.GetNames(this.Name, "videoTest") + "{0}\r\n", (data[30] == 0) ? LanguageLib.MultiLanguage.GetNames(this.Name, "Video") : LanguageLib.MultiLanguage.GetNames(this.Name, "testMode"));
            sb.AppendFormat(LanguageLib.MultiLanguage.GetNames(this.Name, "opencloseSignal"), (data[39] == 0) ? LanguageLib.MultiLanguage.GetNames(this.Name, "open") : LanguageLib.MultiLanguage.GetNames(this.Name, "close"));
            sb.AppendFormat(LanguageLib.MultiLanguage.GetNames(this.Name, "correctionData") + "{0}\r\n", (data[53] == 0) ? LanguageLib.MultiLanguage.GetNames(this.Name, "open") : LanguageLib.MultiLanguage.GetNames(this.Name, "打开"));

            switch (data[56])
            {
                case 0: desp = LanguageLib.MultiLanguage.GetNames(this.Name, "dispmode"); break;
                case 1: desp = LanguageLib.MultiLanguage.GetNames(this.Name, "red"); break;
                case 2: desp = LanguageLib.MultiLanguage.GetNames(this.Name, "green"); break;
                case 3: desp = LanguageLib.MultiLanguage.GetNames(this.Name, "blue"); break;
                case 4: desp = LanguageLib.MultiLanguage.GetNames(this.Name, "white"); break;
                case 5: desp = LanguageLib.MultiLanguage.GetNames(this.Name, "black"); break;
                default: desp = string.Format(LanguageLib.MultiLanguage.GetNames(this.Name, "noname"), data[56]); break;

            }
            // Three brightness values, one per colour, each a big-endian word at bytes 65–66,
            // 67–68 and 69–70. For example, 0x00 followed by 0xFF gives 255.
            sb.AppendFormat(LanguageLib.MultiLanguage.GetNames(this.Name, "bright") + " R={0},G={1},B={2}\r\n", (UInt16)(data[65] << 8 | data[66]), (UInt16)(data[67] << 8 | data[68]), (UInt16)(data[69] << 8 | data[70]));

            if (data[72] == 0)
            {
                desp = LanguageLib.MultiLanguage.GetNames(this.Name, "auto");
            }
            else if (data[72] == 1)
                desp = "HDMI1";
            else
                desp = "HDMI2";

            // With the offset at 0x100 (256), the reads below come from the second half of the
            // block. For example, offset + 0x00c is byte 268.
            int offset = 0x100;
            switch (data[offset + 0x00c])
            {
                case 0: desp = "1920"; break;
                case 1: desp = "1200"; break;
                case 2: desp = "1366"; break;
                case 3: desp = "1280"; break;
                case 4: desp = "1024"; break;
                case 5: desp = "800"; break;
            }
            switch (data[offset + 0x020])
            {
                case 1: desp = "1200"; break;
                case 2: desp = "1366"; break;
                case 3: desp = "1280"; break;
                case 4: desp = "1024"; break;
                case 5: desp = "800"; break;
            }
            switch (data[offset + 0x023])
            {
                case 0: desp = LanguageLib.MultiLanguage.GetNames(this.Name, "dispmode"); break;
                case 1: desp = LanguageLib.MultiLanguage.GetNames(this.Name, "red"); break;
                case 2: desp = LanguageLib.MultiLanguage.GetNames(this.Name, "green"); break;
                case 3: desp = LanguageLib.MultiLanguage.GetNames(this.Name, "blue"); break;
                case 4: desp = LanguageLib.MultiLanguage.GetNames(this.Name, "white"); break;
                case 5: desp = LanguageLib.MultiLanguage.GetNames(this.Name, "black"); break;
                default: desp = string.Format(LanguageLib.MultiLanguage.GetNames(this.Name, "gray") + "{0}", data[56] - 6); break;
            }

            return sb;
        }
        #endregion

        #region 命令
        /// <summary>
        /// Requests the parameter block from each used unit and appends ParseUintParam's text for
        /// every successful reply. Only the reply callback decrements count, so IsBusy stays set
        /// until all used units have answered.
        /// </summary>
        void GetMbParams(CommandArg cmdArg)
        {
            // IsBusy is set before sending, so both buttons refuse new commands and the read
            // button's wait loop has something to wait on.
            IsBusy = true;
            ResetStatusControl();

            // The command is aimed at the control's current player list, so units added or removed
            // since the last command are taken into account.
            pCommand.Players = Players;
            // Only the used players are sent to, and each of them completes once.
            int count = Players.Count(p => p.IsUsed);
            pCommand.GetParamsCommand((ThreadEventArgs arg) =>
            {
                // lock (this) lets only one callback at a time update the progress display and the
                // shared counter.
                lock (this)
                {
                    OperationResult ret = arg.Data as OperationResult;
                    PlayerBase playerInfo = ret.AppendData as PlayerBase;
                    SetPrograss(playerInfo, LanguageLib.MultiLanguage.GetNames(this.Name, "commandSending"), 50, true);
                }
            },
            (ThreadEventArgs arg) =>
            {
                lock (this)
                {
                    try
                    {
                        OperationResult ret = arg.Data as OperationResult;
                        PlayerBase playerInfo = ret.AppendData as PlayerBase;
                        // A failed status goes straight to the Failed progress state without
                        // touching the payload.
                        if (ret.Status)
                        {
                            var content = ret.AppendData1 as byte[];
                            // ParseUintParam returns null for a missing or non-512-byte payload,
                            // which makes ToString() throw here; the catch still counts the reply,
                            // so the waiting click handler is released after the last one.
                            richTextFront.AppendText(ParseUintParam(content).ToString());
                            SetPrograss(playerInfo, LanguageLib.MultiLanguage.GetNames(this.Name, "Success"), 100, true);
                        }
                        else
                        {
                            SetPrograss(playerInfo, LanguageLib.MultiLanguage.GetNames(this.Name, "Failed"), 100, false);
                        }
                        // IsBusy is cleared only after the last unit's result, so the read
                        // button's wait loop waits for every unit before reading temperature.
                        if (--count <= 0) IsBusy = false;
                    }
                    catch (Exception ex)
                    {
                        if (--count <= 0) IsBusy = false;
                        MessageBox.Show("error:" + ex.Message);
                    }
                }
            }, cmdArg);
        }


        /// <summary>
        /// Requests firmware versions from each used unit. In a successful reply, byte 1 is printed
        /// as the FPGA version and byte 3 as the MCU version.
        /// </summary>
        void Front_GetMbVersion(CommandArg cmdArg)
        {
            IsBusy = true;
            ResetStatusControl();

            pCommand.Players = Players;
            int count = Players.Count(p => p.IsUsed);
            // Unlike the other commands, this call also passes a ThreadEventArgs that carries the
            // Players list with IsBroadcastCommand false, plus a trailing false argument.
            pCommand.GetFirmwareVersionCommand((ThreadEventArgs arg) =>
            {
                lock (this)
                {
                    OperationResult ret = arg.Data as OperationResult;
                    PlayerBase playerInfo = ret.AppendData as PlayerBase;
                    SetPrograss(playerInfo, LanguageLib.MultiLanguage.GetNames(this.Name, "commandSending"), 50, true);
                }
            },
            (ThreadEventArgs arg) =>
            {
                lock (this)
                {
                    try
                    {
                        OperationResult ret = arg.Data as OperationResult;
                        PlayerBase playerInfo = ret.AppendData as PlayerBase;
                        if (ret.Status)
                        {
                            var content = ret.AppendData1 as byte[];
                            // The byte is formatted in decimal, so a version byte 0x12 appears as
                            // 18.
                            richTextFront.AppendText(string.Format(LanguageLib.MultiLanguage.GetNames(this.Name, "fpgaversion") + "{0}\r\n", content[1]));
                            richTextFront.AppendText(string.Format(LanguageLib.MultiLanguage.GetNames(this.Name, "mcuversion") + "{0}\r\n", content[3]));
                            SetPrograss(playerInfo, LanguageLib.MultiLanguage.GetNames(this.Name, "Success"), 100, true);
                        }
                        else
                        {
                            SetPrograss(playerInfo, LanguageLib.MultiLanguage.GetNames(this.Name, "Failed"), 100, false);
                        }
                        if (--count <= 0) IsBusy = false;
                    }
                    catch (Exception ex)
                    {
                        if (--count <= 0) IsBusy = false;
                        MessageBox.Show("error:" + ex.Message);
                    }
                }
            }, cmdArg, new ThreadEventArgs() { MainPlayer = Players, IsBroadcastCommand = false }, false);
        }

        /// <summary>
        /// Requests the resolution from each used unit. A successful reply carries an int array of
        /// width, height and rate, so {1920, 1080, 60} prints as "1920*1080 Rate:60".
        /// </summary>
        void GetMbResolution(CommandArg cmdArg)
        {
            IsBusy = true;
            ResetStatusControl();

            pCommand.Players = Players;
            int count = Players.Count(p => p.IsUsed);
            pCommand.GetResolutionCommand((ThreadEventArgs arg) =>
            {
                lock (this)
                {
                    OperationResult ret = arg.Data as OperationResult;
                    PlayerBase playerInfo = ret.AppendData as PlayerBase;
                    SetPrograss(playerInfo, LanguageLib.MultiLanguage.GetNames(this.Name, "commandSending"), 50, true);
                }
            },
            (ThreadEventArgs arg) =>
            {
                lock (this)
                {
                    try
                    {
                        OperationResult ret = arg.Data as OperationResult;
                        PlayerBase playerInfo = ret.AppendData as PlayerBase;
                        if (ret.Status)
                        {
                            var res = ret.AppendData1 as int[];
                            StringBuilder sb = new StringBuilder();
                            sb.AppendFormat("{0}*{1} Rate:{2}", res[0], res[1], res[2]);
                            richTextFront.AppendText(sb.ToString() + "\r\n");
                            SetPrograss(playerInfo, LanguageLib.MultiLanguage.GetNames(this.Name, "Success"), 100, true);
                        }
                        else
                        {
                            SetPrograss(playerInfo, LanguageLib.MultiLanguage.GetNames(this.Name, "Failed"), 100, false);
                        }
                        if (--count <= 0) IsBusy = false;
                    }
                    catch (Exception ex)
                    {
                        if (--count <= 0) IsBusy = false;
                        MessageBox.Show("error:" + ex.Message);
                    }
                }
            }, cmdArg);
        }

        /// <summary>
        /// Requests temperature from each used unit and prints the first element of the int array
        /// in AppendData2, not AppendData1.
        /// </summary>
        void GetTemperature(CommandArg cmdArg)
        {
            IsBusy = true;
            ResetStatusControl();

            pCommand.Players = Players;
            int count = Players.Count(p => p.IsUsed);
            pCommand.GetUnitTemperatureAndVersionCommand((ThreadEventArgs arg) =>
            {
                lock (this)
                {
                    OperationResult ret = arg.Data as OperationResult;
                    PlayerBase playerInfo = ret.AppendData as PlayerBase;
                    SetPrograss(playerInfo, LanguageLib.MultiLanguage.GetNames(this.Name, "commandSending"), 50, true);
                }
            },
            (ThreadEventArgs arg) =>
            {
                lock (this)
                {
                    try
                    {
                        OperationResult ret = arg.Data as OperationResult;
                        PlayerBase playerInfo = ret.AppendData as PlayerBase;
                        if (ret.Status)
                        {
                            var res = ret.AppendData2 as int[];

                            // The invariant format writes the number the same way whatever the
                            // current culture is.
                            string desp = LanguageLib.MultiLanguage.GetNames(this.Name, "temperature") + ":" + res[0].ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                            richTextFront.AppendText(desp);
                            richTextFront.AppendText("\r\n");
                            SetPrograss(playerInfo, LanguageLib.MultiLanguage.GetNames(this.Name, "Success"), 100, true);
                        }
                        else
                        {
                            SetPrograss(playerInfo, LanguageLib.MultiLanguage.GetNames(this.Name, "Failed"), 100, false);
                        }

                        if (--count <= 0) IsBusy = false;
                    }
                    catch (Exception ex)
                    {
                        if (--count <= 0) IsBusy = false;
                        MessageBox.Show("error:" + ex.Message);
                    }
                }
            }, cmdArg);
        }
        #endregion

        /// <summary>
        /// Runs the parameter read and then the temperature read against one unit address, so their
        /// output lands in the box one after the other.
        /// </summary>
        private void btnReadFront_Click(object sender, EventArgs e)
        {
            // The box is cleared before the busy check, so a click that is refused also erases the
            // previous output.
            richTextFront.Clear();
            if (IsBusy)
            {
                ShowBusyMsgBox();
            }
            else
            {
                richTextFront.Clear();
                CommandArg arg = new CommandArg();
                // Both commands reuse this one address, which is taken once per click.
                arg.MbAddr = GetUnitAddr();

                GetMbParams(arg);
                // Pumping the message queue keeps the window responsive while the replies arrive.
                Application.DoEvents();
                // GetTemperature starts only after the last parameter reply has cleared IsBusy.
                // Starting it earlier would reset the status display and IsBusy while parameter
                // replies are still coming in.
                while (IsBusy)
                {
                    Application.DoEvents();
                }
                GetTemperature(arg);
            }
        }
        /// <summary>
        /// Replaces the fixed button captions from the designer with localized strings looked up by
        /// control name and key.
        /// </summary>
        private void TW_Parameter_0_Load(object sender, EventArgs e)
        {
            btnReadFront.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnReadFront");
            btnClear.Text = LanguageLib.MultiLanguage.GetNames(this.Name, "btnClear");
        }

        /// <summary>
        /// Clears the output and, when no command is running, requests firmware versions for the
        /// unit address. This button's caption is the version-info text.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // As with the read button, the text is cleared even when the click is refused because
            // a command is busy.
            richTextFront.Clear();
            if (IsBusy)
            {
                ShowBusyMsgBox();
            }
            else
            {
                richTextFront.Clear();
                CommandArg arg = new CommandArg();
                arg.MbAddr = GetUnitAddr();

                Front_GetMbVersion(arg);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanguageLib;

namespace PluginLib
{
    /// <summary>
    /// The base of every plug-in form, with the host's part: the settings the host keeps (read from
    /// Host.settings in the host's folder), its dialogs for the unit address, module address and IP,
    /// its output (standard output), and the host events, raised on a form once it is shown.
    /// </summary>
    public class BaseFormV2 : Form
    {
        public delegate DialogResult FormCloseDelegate();
        public delegate void UnitTypeChangedDelegate(UnitTypeV2 unitType);
        public delegate void IsShowDataPackageChangedDelegate(bool isShow);
        public delegate void ReActivedDelegate();
        public delegate void CommunicationToSerialPortDelegate(string com, int baudrate);
        public delegate void CommunicationToNetworkDelegate(string startIP, string endIP, int localPort, int remotePort);
        public delegate void UnitAddressChangedDelegate(int x, int y);
        public delegate void CommandTimeChangedDelegate(int sendTime, int receiveTime);

        /// <summary>
        /// Asked before the form closes; DialogResult.Cancel keeps it open.
        /// </summary>
        public new event FormCloseDelegate FormClosing;
        public event UnitTypeChangedDelegate UnitTypeChanged;
        public event IsShowDataPackageChangedDelegate IsShowDataPackageChanged;
        public event ReActivedDelegate reActived;
        public event CommunicationToSerialPortDelegate CommunicationToSerialPort;
        public event CommunicationToNetworkDelegate CommunicationToNetwork;
        public event UnitAddressChangedDelegate UnitAddressChanged;
        public event CommandTimeChangedDelegate CommandTimeChanged;

        /// <summary>
        /// The host's settings by name, as Host.settings gives them ("name=value" lines).
        /// </summary>
        public static readonly Dictionary<string, string> Settings = ReadSettings(System.IO.Path.Combine(Plugin.Path, "Host.settings"));

        string region = "default";
        bool shown;

        public BaseFormV2()
        {
            Path = Plugin.Path;
        }

        /// <summary>
        /// The plug-in's folder, without a trailing separator.
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// The host's folder, with a trailing separator.
        /// </summary>
        public string BasePath
        {
            get { return Plugin.Path + System.IO.Path.DirectorySeparatorChar; }
        }

        static Dictionary<string, string> ReadSettings(string file)
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(file))
            {
                int at = line.IndexOf('=');
                if (at > 0 && !line.StartsWith("#"))
                    settings[line.Substring(0, at).Trim()] = line.Substring(at + 1).Trim();
            }
            return settings;
        }

        static int Number(string name)
        {
            return int.Parse(Settings[name]);
        }

        static Point Address(string name)
        {
            string[] xy = Settings[name].Split(',');
            return new Point(int.Parse(xy[0]), int.Parse(xy[1]));
        }

        public static Point GetUnitAddr()
        {
            return Address("UnitAddress");
        }

        /// <summary>
        /// Whether the host's unit address names one cabinet: neither X nor Y is 0.
        /// </summary>
        protected static bool VerifyIsSingleCabinet()
        {
            Point pt = GetUnitAddr();
            return pt.X != 0 && pt.Y != 0;
        }

        /// <summary>
        /// X is the module's column and Y its row, from 1; 0,0 is every module.
        /// </summary>
        public static Point GetModuleAddr()
        {
            return Address("ModuleAddress");
        }

        public static UnitTypeV2 GetSelectedPanelType()
        {
            return new UnitTypeV2
            {
                Name = Settings["PanelName"],
                MainName = Settings["PanelMainName"],
                SubName = Settings["PanelSubName"],
                Bit = Number("PanelBit"),
                ModuleWidth = Number("ModuleWidth"),
                ModuleHeight = Number("ModuleHeight"),
                ModulePixelWidth = Number("ModulePixelWidth"),
                ModulePixelHeight = Number("ModulePixelHeight")
            };
        }

        public static CommunicationType GetCommunicationType()
        {
            int way = Number("CommunicationWay");
            return new CommunicationType
            {
                CommunicationWay = way,
                COM = "COM" + Settings["SerialPort"],
                Localport = way == 0 ? Number("SerialPort") : Number("LocalPort"),
                RemotePort = Number("RemotePort"),
                Baudrate = Number("Baudrate"),
                StartIPAddress = Settings["StartIPAddress"],
                EndIPAddress = Settings["EndIPAddress"]
            };
        }

        /// <summary>
        /// Milliseconds to wait after a packet is sent.
        /// </summary>
        public static int GetSendDataTime()
        {
            return Number("SendDataTime");
        }

        /// <summary>
        /// Milliseconds to wait for a reply.
        /// </summary>
        public static int GetReceiveDataTime()
        {
            return Number("ReceiveDataTime");
        }

        public static bool GetShowDataPackage()
        {
            return bool.Parse(Settings["ShowDataPackage"]);
        }

        /// <summary>
        /// Whether the host runs in engineer mode (more functions offered) rather than operator mode.
        /// </summary>
        public bool IsEnginerMode
        {
            get { return bool.Parse(Settings["EnginerMode"]); }
        }

        /// <summary>
        /// The colour temperature range (K) the host offers.
        /// </summary>
        public static int GetStartCT()
        {
            return Number("StartCT");
        }

        public static int GetEndCT()
        {
            return Number("EndCT");
        }

        public static void WriteLine(string msg, bool withTime)
        {
            Console.WriteLine(withTime ? DateTime.Now.ToString("HH:mm:ss ") + msg : msg);
        }

        public static void WriteStatusMessage(string msg)
        {
            Console.WriteLine("[status] " + msg);
        }

        /// <summary>
        /// Other information for the host's status bar ("" clears it).
        /// </summary>
        public static void WriteOtherInfo(string info)
        {
            Console.WriteLine("[info] " + info);
        }

        public static void SetPrograss(string info, string info2, int? percent)
        {
            Console.WriteLine("[progress] {0}% {1} {2}", percent, info, info2);
        }

        static string HostText(string key)
        {
            return MultiLanguage.GetNames("BaseFormV2", key);
        }

        public static DialogResult ShowUnitAddressDialog()
        {
            Point pt = GetUnitAddr();
            NumericUpDown x = new NumericUpDown { Maximum = 255, Value = pt.X }, y = new NumericUpDown { Maximum = 255, Value = pt.Y };
            DialogResult result = ShowValuesDialog(HostText("箱体地址"), new[] { "X", "Y" }, x, y);
            if (result == DialogResult.OK)
            {
                Settings["UnitAddress"] = x.Value + "," + y.Value;
                foreach (BaseFormV2 form in Application.OpenForms.OfType<BaseFormV2>().ToList())
                    form.UnitAddressChanged?.Invoke((int)x.Value, (int)y.Value);
            }
            return result;
        }

        public static DialogResult ShowModuleAddressDialog()
        {
            Point pt = GetModuleAddr();
            NumericUpDown col = new NumericUpDown { Maximum = 255, Value = pt.X }, row = new NumericUpDown { Maximum = 255, Value = pt.Y };
            DialogResult result = ShowValuesDialog(HostText("模块地址"), new[] { HostText("列"), HostText("行") }, col, row);
            if (result == DialogResult.OK)
                Settings["ModuleAddress"] = col.Value + "," + row.Value;
            return result;
        }

        /// <summary>
        /// Lets the user pick one IP of the host's range (or type another); empty when cancelled.
        /// </summary>
        public static string ShowSelectIPDialog()
        {
            CommunicationType config = GetCommunicationType();
            ComboBox ip = new ComboBox { Width = 150 };
            string[] start = config.StartIPAddress.Split('.');
            int last = int.Parse(config.EndIPAddress.Split('.')[3]);
            for (int i = int.Parse(start[3]); i <= last; i++)
                ip.Items.Add(string.Join(".", start.Take(3)) + "." + i);
            ip.Text = config.StartIPAddress;
            // Read while the dialog stands: a disposed ComboBox gives back its first text.
            string chosen = ip.Text;
            ip.TextChanged += delegate { chosen = ip.Text; };
            return ShowValuesDialog(HostText("选择IP"), new[] { "IP" }, ip) == DialogResult.OK ? chosen : "";
        }

        /// <summary>
        /// A small dialog of labelled inputs with OK and Cancel.
        /// </summary>
        protected static DialogResult ShowValuesDialog(string title, string[] labels, params Control[] inputs)
        {
            using (Form dialog = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, MinimizeBox = false, MaximizeBox = false, ClientSize = new Size(260, 40 + 30 * inputs.Length) })
            {
                for (int i = 0; i < inputs.Length; i++)
                {
                    dialog.Controls.Add(new Label { Text = labels[i], Location = new Point(10, 12 + 30 * i), AutoSize = true });
                    inputs[i].Location = new Point(80, 10 + 30 * i);
                    dialog.Controls.Add(inputs[i]);
                }
                Button ok = new Button { Text = HostText("确定"), DialogResult = DialogResult.OK, Location = new Point(80, 10 + 30 * inputs.Length) };
                Button cancel = new Button { Text = HostText("取消"), DialogResult = DialogResult.Cancel, Location = new Point(165, 10 + 30 * inputs.Length) };
                dialog.Controls.AddRange(new Control[] { ok, cancel });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                return dialog.ShowDialog();
            }
        }

        public void SetRegion(string region)
        {
            this.region = region;
        }

        /// <summary>
        /// The text for a key of the form's region (or of the region given); the key itself where no
        /// language file holds it.
        /// </summary>
        public string TranslateCodeText(string text, string region = null)
        {
            return MultiLanguage.GetNames(region ?? this.region, text);
        }

        /// <summary>
        /// Translates the texts of all the form's controls.
        /// </summary>
        public void TranslateControlText()
        {
            Text = TranslateCodeText(Text);
            TranslateControls(Controls);
        }

        void TranslateControls(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                control.Text = TranslateCodeText(control.Text);
                TranslateControls(control.Controls);
            }
        }

        static bool callingBack;

        /// <summary>
        /// The host's call back: a form calls it to have the host hand arg to the other plug-in forms
        /// that are open (their CallBack).
        /// </summary>
        public virtual void CallBack(object arg)
        {
            if (callingBack)
                return;
            callingBack = true;
            try
            {
                foreach (BaseFormV2 form in Application.OpenForms.OfType<BaseFormV2>().Where(f => f != this).ToList())
                    form.CallBack(arg);
            }
            finally
            {
                callingBack = false;
            }
        }

        /// <summary>
        /// Takes the host context (plug-in folder and language region) of the form that opens this one.
        /// </summary>
        public void Clone(BaseFormV2 source)
        {
            Path = source.Path;
            region = source.region;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            shown = true;
            UnitTypeChanged?.Invoke(GetSelectedPanelType());
            IsShowDataPackageChanged?.Invoke(GetShowDataPackage());
            CommunicationType config = GetCommunicationType();
            if (config.CommunicationWay == 0)
                CommunicationToSerialPort?.Invoke(config.COM, config.Baudrate);
            else
                CommunicationToNetwork?.Invoke(config.StartIPAddress, config.EndIPAddress, config.Localport, config.RemotePort);
            Point unit = GetUnitAddr();
            UnitAddressChanged?.Invoke(unit.X, unit.Y);
            CommandTimeChanged?.Invoke(GetSendDataTime(), GetReceiveDataTime());
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            if (shown)
                reActived?.Invoke();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (FormClosing != null && FormClosing() == DialogResult.Cancel)
                e.Cancel = true;
            base.OnFormClosing(e);
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CyveLio;
using DevComponents.AdvTree;
using DorreDor;
using PluginLib;
using TestKit;
using Xunit;

/// <summary>
/// The seam-correction form's jobs, through Form1 as Program creates it, with the tws.dll stand-in
/// as the cabinet (address 1,1 = 257; 2 x 2 modules of 64 x 64 pixels: a TWS012, written module by
/// module, or with the panel type "none" as one cabinet file).
/// </summary>
public class CyveLioTests : FormTests
{
    const int Cabinet = 128, CabinetBytes = Cabinet * Cabinet * 18;
    static readonly string ConfigFile = Path.Combine(Plugin.Path, "Data", "Config.xml");
    static readonly string Shipped = File.ReadAllText(ConfigFile);
    static readonly string Source = Path.Combine(Plugin.Path, "Calibration", "Source", "unit_calibration.sdat");

    public CyveLioTests() : base("CyveLio")
    {
        // Each test starts from the shipped configuration.
        File.WriteAllText(ConfigFile, Shipped);
    }

    T Find<T>(string name) where T : Control
    {
        return Ui.Find<T>(form, name);
    }

    /// <summary>
    /// Answers dialogs, leaving the progress windows to the job.
    /// </summary>
    static Dialogs Answer(params string[] files)
    {
        return new Dialogs(files) { OnForm = f => f is SendEdgDataProgress };
    }

    /// <summary>
    /// Clicks a button whose job runs on a worker thread and waits until it is done: its result
    /// there, the form enabled again and no progress window open.
    /// </summary>
    void Run(string button, Func<bool> done)
    {
        Ui.Click(form, button);
        Ui.WaitFor(() => done() && form.Enabled && !Application.OpenForms.OfType<SendEdgDataProgress>().Any());
    }

    /// <summary>
    /// A cabinet file whose every 16-bit value is value (high byte first).
    /// </summary>
    string CabinetFile(string name, ushort value)
    {
        string file = Path.Combine(folder, name);
        File.WriteAllBytes(file, Enumerable.Range(0, CabinetBytes).Select(i => (byte)(i % 2 == 0 ? value >> 8 : value)).ToArray());
        return file;
    }

    /// <summary>
    /// What the cabinet (unit 257) holds as its correction data.
    /// </summary>
    byte[] UnitData()
    {
        int device;
        string file = Path.Combine(folder, "unit.sdat");
        Device.Unit(out device).tws_ReadCorrectionData(device, 257, Cabinet, Cabinet, file, null);
        return File.ReadAllBytes(file);
    }

    /// <summary>
    /// The first of a pixel's nine values in a cabinet file.
    /// </summary>
    static int Value(byte[] data, int x, int y)
    {
        int at = (y * Cabinet + x) * 18;
        return data[at] << 8 | data[at + 1];
    }

    Node ModuleNode(int row, int column)
    {
        Node cabinet = Find<AdvTree>("treeUnit").Nodes[0].Nodes[0].Nodes[0];
        return cabinet.Nodes.Single(n => n.Text == "module(" + row + "," + column + ")");
    }

    [Fact]
    public void Opens_the_link_to_the_chosen_ip_and_reopens_it_for_another()
    {
        BaseFormV2.Settings["EndIPAddress"] = "127.0.0.3";
        Start();
        ComboBox ips = Find<ComboBox>("cbIPList");
        Assert.Equal(new[] { "127.0.0.1", "127.0.0.2", "127.0.0.3" }, ips.Items.Cast<string>());
        ips.SelectedIndex = 2;
        Ui.Pump();
        string[] opened = Device.Calls("sys_OpenDev");
        Assert.Equal(2, opened.Length);
        Assert.All(opened, call => Assert.Contains("nType=1, nLocalport=0, nRemotePort=8001, szIP=\"127.0.0.3\"", call));
        Assert.NotEmpty(Device.Calls("sys_CloseDev"));
    }

    [Fact]
    public void Opens_the_hosts_serial_port_on_a_serial_link()
    {
        BaseFormV2.Settings["CommunicationWay"] = "0";
        BaseFormV2.Settings["SerialPort"] = "3";
        Start();
        Assert.Equal("COM3", Find<ComboBox>("cbIPList").Text);
        Find<ComboBox>("cbIPList").SelectedIndex = 0;
        using (Answer())
            Run("btnCalibrationOn", () => Device.Calls("tws_SetCorrectionONOFF").Any());
        string[] opened = Device.Calls("sys_OpenDev");
        Assert.NotEmpty(opened);
        Assert.All(opened, call => Assert.Contains("nType=0, nLocalport=3,", call));
    }

    [Fact]
    public void Reads_the_cabinets_data_into_source_as_one_file()
    {
        BaseFormV2.Settings["PanelSubName"] = "none";
        Start();
        int device;
        string data = CabinetFile("cabinet.sdat", 0x1234);
        Device.Unit(out device).tws_WriteCorrectionData(device, 257, Cabinet, Cabinet, data, null);
        Device.Mark();
        using (Answer())
            Run("btnReadData", () => File.Exists(Source));
        Assert.Equal(File.ReadAllBytes(data), File.ReadAllBytes(Source));
        Assert.Equal(File.ReadAllBytes(data), File.ReadAllBytes(Source.Replace(".sdat", "tmp.sdat")));
        Assert.Contains("addrMB=257, width=128, height=128", Device.Calls("tws_ReadCorrectionData").Single());
    }

    [Fact]
    public void Applies_the_edited_edges_and_writes_the_data_to_the_cabinet()
    {
        BaseFormV2.Settings["PanelSubName"] = "none";
        Start();
        int device;
        Device.Unit(out device).tws_WriteCorrectionData(device, 257, Cabinet, Cabinet, CabinetFile("cabinet.sdat", 1000), null);
        using (Dialogs dialogs = Answer())
        {
            Run("btnReadData", () => File.Exists(Source));
            Find<AdvTree>("treeUnit").SelectedNode = ModuleNode(1, 2);
            Find<NumericUpDown>("dblL1").Value = 50;
            Device.Mark();
            Run("btnWriteToMB", () => dialogs.Messages.Contains("请断电重启箱体"));
        }
        byte[] written = UnitData();
        // Module (1,2) starts at x 64: its left column (but its corners) is halved.
        Assert.Equal(500, Value(written, 64, 1));
        Assert.Equal(500, Value(written, 64, 62));
        Assert.Equal(1000, Value(written, 64, 0));
        Assert.Equal(1000, Value(written, 65, 1));
        Assert.Equal(1000, Value(written, 0, 1));
        Assert.Equal(written, File.ReadAllBytes(Source));
        Assert.Single(Directory.GetFiles(Path.GetDirectoryName(Source), "unit_calibration2*.sdat"));
    }

    /// <summary>
    /// Opens the preview from the form, drawn.
    /// </summary>
    PreviewForm Preview()
    {
        Ui.Click(form, "btnPreview");
        PreviewForm preview = Application.OpenForms.OfType<PreviewForm>().Single();
        preview.Refresh();
        Ui.Pump();
        return preview;
    }

    static void Raise(Control control, string method, EventArgs e)
    {
        control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        Ui.Pump();
    }

    static void Click(PreviewForm preview, int x, int y, Keys modifiers = Keys.None)
    {
        if (modifiers != Keys.None)
            Raise(preview, "OnKeyDown", new KeyEventArgs(modifiers == Keys.Shift ? Keys.ShiftKey : Keys.ControlKey));
        Raise(preview, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        if (modifiers != Keys.None)
            Raise(preview, "OnKeyUp", new KeyEventArgs(modifiers == Keys.Shift ? Keys.ShiftKey : Keys.ControlKey));
    }

    /// <summary>
    /// Sets the selected seams through the preview's input window.
    /// </summary>
    static void SetSelected(PreviewForm preview, string value)
    {
        Ui.Handler(preview, "btnDataAdjust_Click");
        SetPercentForm input = Application.OpenForms.OfType<SetPercentForm>().Single();
        Ui.Find<TextBox>(input, "txtValue").Text = value;
        Ui.Click(input, "btnOk");
        input.Close();
    }

    [Fact]
    public void The_preview_reads_sets_the_selected_seams_and_writes_them_to_the_cabinet_each_time_on_the_last()
    {
        BaseFormV2.Settings["PanelSubName"] = "none";
        Start();
        int device;
        Device.Unit(out device).tws_WriteCorrectionData(device, 257, Cabinet, Cabinet, CabinetFile("cabinet.sdat", 1000), null);
        PreviewForm preview = Preview();
        using (Dialogs dialogs = Answer())
        {
            Ui.Handler(preview, "btnReadData_Click");
            Ui.WaitFor(() => File.Exists(Source.Replace(".sdat", "tmp.sdat")) && !Application.OpenForms.OfType<SendEdgDataProgress>().Any());
            // The left seam of module (1,1), at x 64 of the preview (a ring of modules around).
            for (int write = 1; write <= 2; write++)
            {
                Click(preview, 70, 96);
                SetSelected(preview, "50");
                Ui.Handler(preview, "btnWriteData_Click");
                Ui.WaitFor(() => Directory.GetFiles(Path.GetDirectoryName(Source), "unit_calibration2*.sdat").Length == write && !Application.OpenForms.OfType<SendEdgDataProgress>().Any());
            }
        }
        byte[] written = UnitData();
        Assert.Equal(250, Value(written, 0, 1));
        Assert.Equal(250, Value(written, 0, 0));
        Assert.Equal(1000, Value(written, 1, 1));
        Assert.Equal(written, File.ReadAllBytes(Source));
    }
}

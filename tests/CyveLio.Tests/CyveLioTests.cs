using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using System.Xml;
using CalibrationProcessLib;
using CyveLio;
using TWishEdgModel_9553;
using Module = TWishEdgModel_9553.Module;
using CyveLio.EdgBright_Ctr;
using DevComponents.AdvTree;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using DorreDor;
using PluginLib;
using TestKit;
using Xunit;

/// <summary>
/// The seam-correction form's jobs, through Form1 as Program creates it and the preview it opens,
/// with the tws.dll stand-in as the cabinet (address 1,1 = 257; 2 x 2 modules of 64 x 64 pixels: a
/// TWS012, written module by module, or with the panel type "none" as one cabinet file).
/// </summary>
public class CyveLioTests : FormTests
{
    const int Cabinet = 128, CabinetBytes = Cabinet * Cabinet * 18, ZdatBytes = 64 * 64 * 16;
    static readonly ushort[] Modules = { 2570, 3338, 2826, 3082 };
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
    /// Answers dialogs as Answer does, a failed step's "retry?" with No.
    /// </summary>
    static Dialogs AnswerNo()
    {
        Dialogs dialogs = Answer();
        dialogs.MessageAnswer = DialogResult.No;
        return dialogs;
    }

    static bool Busy()
    {
        return Application.OpenForms.OfType<SendEdgDataProgress>().Any();
    }

    /// <summary>
    /// Whether the modules-to-mainboard job runs, its progress window open or not.
    /// </summary>
    bool Running()
    {
        return Busy() || (bool)typeof(Form1).GetField("m_bCommandRunning", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    /// <summary>
    /// Clicks a button whose job runs on a worker thread and waits until it is done: its result
    /// there, the form enabled again and no progress window open.
    /// </summary>
    void Run(string button, Func<bool> done)
    {
        Ui.Click(form, button);
        Ui.WaitFor(() => done() && form.Enabled && !Busy());
    }

    string CabinetFile(string name, ushort value)
    {
        string file = Path.Combine(folder, name);
        File.WriteAllBytes(file, Enumerable.Range(0, CabinetBytes).Select(i => (byte)(i % 2 == 0 ? value >> 8 : value)).ToArray());
        return file;
    }

    /// <summary>
    /// The cabinet holding a file whose every 16-bit value is value.
    /// </summary>
    void CabinetHolds(ushort value)
    {
        int device;
        Device.Unit(out device).tws_WriteCorrectionData(device, 257, Cabinet, Cabinet, CabinetFile("cabinet.sdat", value), null);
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
    /// A cabinet's data from its modules' .dat files (row by row), each in its area as CalibrationProcessLib puts it.
    /// </summary>
    static byte[] Merged(string[] dats)
    {
        CalibrationProcess process = new CalibrationProcess();
        byte[] merged = new byte[CabinetBytes], module = new byte[CabinetBytes / 4];
        for (int i = 0; i < 4; i++)
            Assert.True(process.data_GetCalibrationData(dats[i], 64, 64, module, 0) && process.data_SetModuleData(merged, Cabinet, Cabinet, 64, 64, i / 2, i % 2, module, 0));
        return merged;
    }

    /// <summary>
    /// The first of a pixel's nine values in a cabinet file.
    /// </summary>
    static int Value(byte[] data, int x, int y)
    {
        int at = (y * Cabinet + x) * 18;
        return data[at] << 8 | data[at + 1];
    }

    Node CabinetNode(int output = 0, int index = 0)
    {
        return Find<AdvTree>("treeUnit").Nodes[0].Nodes[output].Nodes[index];
    }

    Node ModuleNode(int row, int column)
    {
        return CabinetNode().Nodes.Single(n => n.Text == "module(" + row + "," + column + ")");
    }

    /// <summary>
    /// Selects a node of the tree and sets a line of the 3 x 3 editor (dblT1, dblL1, dblR1, dblB1).
    /// </summary>
    void Edit(Node node, string line, decimal percent)
    {
        Find<AdvTree>("treeUnit").SelectedNode = node;
        Find<NumericUpDown>(line).Value = percent;
    }

    int Backups()
    {
        return Directory.GetFiles(Path.GetDirectoryName(Source), "unit_calibration2*.sdat").Length;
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
        using (Answer())
            Run("btnCalibrationOn", () => Device.Calls("tws_SetCorrectionONOFF").Any());
        string[] opened = Device.Calls("sys_OpenDev");
        Assert.Equal(2, opened.Length);
        Assert.All(opened, call => Assert.Contains("nType=0, nLocalport=3,", call));
    }

    [Fact]
    public void Takes_the_unit_address_and_the_command_times_from_the_host()
    {
        BaseFormV2.Settings["UnitAddress"] = "0,0";
        BaseFormV2.Settings["SendDataTime"] = "35";
        BaseFormV2.Settings["ReceiveDataTime"] = "400";
        Start();
        // The host tells the form its settings again.
        typeof(BaseFormV2).GetMethod("OnShown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { EventArgs.Empty });
        Assert.EndsWith("delay=35)", Device.Calls("sys_SendWait").Last());
        Assert.EndsWith("delay=400)", Device.Calls("sys_PacketDelay").Last());

        // No single cabinet is chosen: the host's address dialog comes first, then the command.
        decimal[] address = { 0, 0 };
        using (Dialogs dialogs = new Dialogs
        {
            OnForm = f =>
            {
                NumericUpDown[] xy = f.Controls.OfType<NumericUpDown>().ToArray();
                for (int i = 0; i < xy.Length; i++)
                    xy[i].Value = address[i];
                return f is SendEdgDataProgress;
            }
        })
        {
            Ui.Click(form, "btnCalibrationOff");
            Assert.Equal(new[] { "该命令箱体不能使用广播地址" }, dialogs.Messages);
            address = new decimal[] { 2, 3 };
            Run("btnCalibrationOff", () => Device.Calls("tws_SetCorrectionONOFF").Any());
        }
        Assert.EndsWith("addrMB=515, val=0)", Device.Calls("tws_SetCorrectionONOFF").Single());
    }

    [Fact]
    public void Lays_out_outputs_of_cabinets_in_cabinet_mode_and_starts_with_that_layout_again()
    {
        Start();
        // The layout's inputs, which the designer keeps hidden.
        Find<IntegerInput>("intOutputCount").Value = 2;
        OutputConfig second = Find<OutputConfig>("edgBright_1");
        second.Row = 2;
        second.Column = 3;
        Find<CheckBoxX>("ckSingleCabinate").Checked = true;
        Assert.False(Find<CheckBoxX>("ckSingleModule").Checked);
        Ui.Click(form, "btnSetOutputCount");
        form.Close();

        Start();
        Node root = Find<AdvTree>("treeUnit").Nodes[0];
        Assert.Equal(new[] { "output1", "output2" }, root.Nodes.Select(n => n.Text));
        Assert.Equal(new[] { "unit(1,1)", "unit(1,2)", "unit(1,3)", "unit(2,1)", "unit(2,2)", "unit(2,3)" }, root.Nodes[1].Nodes.Select(n => n.Text));
        Assert.Empty(root.Nodes[1].Nodes[0].Nodes);
        Assert.True(Find<CheckBoxX>("ckSingleCabinate").Checked);
    }

    [Fact]
    public void Reads_the_cabinets_data_into_source_as_one_file()
    {
        BaseFormV2.Settings["PanelSubName"] = "none";
        Start();
        CabinetHolds(0x1234);
        Device.Mark();
        using (Answer())
            Run("btnReadData", () => File.Exists(Source));
        byte[] data = File.ReadAllBytes(Path.Combine(folder, "cabinet.sdat"));
        Assert.Equal(data, File.ReadAllBytes(Source));
        Assert.Equal(data, File.ReadAllBytes(Source.Replace(".sdat", "tmp.sdat")));
        Assert.Contains("addrMB=257, width=128, height=128", Device.Calls("tws_ReadCorrectionData").Single());
    }

    [Fact]
    public void Reads_the_modules_of_a_9553_cabinet_and_merges_them_into_source()
    {
        Start();
        int device;
        DorreDorOper unit = Device.Unit(out device);
        for (int i = 0; i < 4; i++)
            unit.tws_Module_WriteCorrectionData2(device, 257, Modules[i], 64, 64, 1024, true, NewFile(i + ".zdat", ZdatBytes, 3 + i), null);
        Device.Mark();
        using (Answer())
            Run("btnReadData", () => File.Exists(Source.Replace(".sdat", "tmp.sdat")));
        Assert.Equal(Modules.Select(m => "addrModule=" + m), Device.Calls("tws_Module_ReadCorrectionData2").Select(c => c.Split(',')[2].Trim()));
        // Black while the modules are read, then blue.
        Assert.Equal(new[] { "val=5)", "val=3)" }, Device.Calls("tws_SetTestColor").Select(c => c.Substring(c.Length - 6)));
        // The modules' data files (framed rows), each in its area.
        string tmp = Path.Combine(Plugin.Path, "Calibration", "tmp");
        byte[] merged = Merged(Enumerable.Range(0, 4).Select(i => Path.Combine(tmp, (i / 2 + 1) + "_" + (i % 2 + 1) + ".dat")).ToArray());
        Assert.Equal(merged, File.ReadAllBytes(Source));
        Assert.Equal(merged, File.ReadAllBytes(Source.Replace("Source", "Target")));

        // Taken as 2 x 3 modules, whose third row a TWS012 has no address for, the read fails.
        BaseFormV2.Settings["ModuleHeight"] = "3";
        using (Dialogs dialogs = AnswerNo())
            Run("btnReadData", () => dialogs.Messages.Contains("readfrommbfailed"));
    }

    [Fact]
    public void Applies_the_edited_edges_and_writes_the_data_to_the_cabinet_each_time_on_the_last()
    {
        BaseFormV2.Settings["PanelSubName"] = "none";
        Start();
        CabinetHolds(1000);
        using (Dialogs dialogs = Answer())
        {
            Run("btnReadData", () => File.Exists(Source));
            for (int write = 1; write <= 2; write++)
            {
                // The left line of module (1,2), which starts at x 64.
                Edit(ModuleNode(1, 2), "dblL1", 50);
                Run("btnWriteToMB", () => dialogs.Messages.Count == write);
            }
            Assert.Equal(new[] { "请断电重启箱体", "请断电重启箱体" }, dialogs.Messages);
        }
        byte[] written = UnitData();
        Assert.Equal(250, Value(written, 64, 1));
        Assert.Equal(250, Value(written, 64, 62));
        // Its corners, the next column and the other modules keep theirs.
        Assert.Equal(1000, Value(written, 64, 0));
        Assert.Equal(1000, Value(written, 65, 1));
        Assert.Equal(1000, Value(written, 0, 1));
        Assert.Equal(written, File.ReadAllBytes(Source));
        Assert.Equal(2, Backups());
        // The model starts again at 100 %.
        Find<AdvTree>("treeUnit").SelectedNode = ModuleNode(1, 2);
        Assert.Equal(100, Find<NumericUpDown>("dblL1").Value);

        // Data a byte short can't be changed: that step fails, nothing is written.
        int device;
        Device.Unit(out device).tws_WriteCorrectionData(device, 257, Cabinet, Cabinet, NewFile("short.sdat", CabinetBytes - 1), null);
        using (Dialogs dialogs = AnswerNo())
        {
            Run("btnReadData", () => File.Exists(Source) && new FileInfo(Source).Length == CabinetBytes - 1);
            Run("btnWriteToMB", () => dialogs.Messages.Any());
            Assert.Equal(new[] { "modifydatafailed" }, dialogs.Messages);
        }
    }

    [Fact]
    public void Edges_of_99_9_99_8_99_7_and_99_6_write_a_chosen_file_as_it_is()
    {
        BaseFormV2.Settings["PanelSubName"] = "none";
        Start();
        string file = CabinetFile("chosen.sdat", 555);
        Find<AdvTree>("treeUnit").SelectedNode = ModuleNode(1, 1);
        Find<NumericUpDown>("dblT1").Value = 99.9m;
        Find<NumericUpDown>("dblR1").Value = 99.8m;
        Find<NumericUpDown>("dblB1").Value = 99.7m;
        Find<NumericUpDown>("dblL1").Value = 99.6m;
        using (Answer(file))
            Run("btnWriteToMB", () => Device.Calls("tws_WriteCorrectionData").Any());
        Assert.Equal(File.ReadAllBytes(file), UnitData());
    }

    [Fact]
    public void In_cabinet_mode_the_cabinets_edges_are_written()
    {
        BaseFormV2.Settings["PanelSubName"] = "none";
        Start();
        CabinetHolds(1000);
        Find<CheckBoxX>("ckSingleCabinate").Checked = true;
        Ui.Click(form, "btnSetOutputCount");
        using (Dialogs dialogs = Answer())
        {
            Run("btnReadData", () => File.Exists(Source));
            Edit(CabinetNode(), "dblT1", 75);
            Run("btnWriteToMB", () => dialogs.Messages.Any());
        }
        byte[] written = UnitData();
        Assert.Equal(750, Value(written, 1, 0));
        Assert.Equal(750, Value(written, 126, 0));
        Assert.Equal(1000, Value(written, 0, 0));
        Assert.Equal(1000, Value(written, 64, 1));

        // Started with a start gray of 60, the editor takes a line to 140 %; with the start gray
        // at 100 when the preview opens, that line is drawn as bright as it goes.
        Find<Slider>("slider1").Value = 60;
        Ui.Click(form, "buttonX1");
        form.Close();
        Start();
        Find<Slider>("slider1").Value = 100;
        Ui.Click(form, "buttonX1");
        PreviewForm preview = Preview();
        Edit(CabinetNode(), "dblT1", 140);
        Bitmap drawn = (Bitmap)typeof(PreviewForm).GetField("bmp", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(preview);
        Assert.Equal(Color.FromArgb(255, 255, 255), drawn.GetPixel(100, 64));
    }

    [Fact]
    public void Scales_all_data_by_the_data_percent_and_keeps_it_with_the_start_gray_and_gamma()
    {
        BaseFormV2.Settings["PanelSubName"] = "none";
        Start();
        CabinetHolds(1000);
        Find<DoubleInput>("dblStartGray").Value = 80;
        Assert.Equal(80, Find<Slider>("slider2").Value);
        Ui.Click(form, "btnSetStartGray");
        Find<Slider>("slider1").Value = 60;
        Assert.Equal(60, Find<DoubleInput>("numpercent").Value);
        Ui.Click(form, "buttonX1");
        XmlDocument config = new XmlDocument();
        config.Load(ConfigFile);
        // Its names cross: startGray holds the data percent, backColor the start gray.
        Assert.Equal("80", config.SelectSingleNode("root/EdgStatus/@startGray").Value);
        Assert.Equal("60", config.SelectSingleNode("root/EdgStatus/@backColor").Value);

        using (Dialogs dialogs = Answer())
        {
            Run("btnReadData", () => File.Exists(Source));
            Run("btnWriteToMB", () => dialogs.Messages.Any());
        }
        byte[] written = UnitData();
        Assert.Equal(800, Value(written, 0, 0));
        Assert.Equal(800, Value(written, 127, 127));

        // The gamma (its input hidden) is what the preview's write offers; the start gray is the
        // preview's background.
        Find<DoubleInput>("dblGamma").Value = 3.5;
        Ui.Handler(form, "btnSetGamma_Click");
        PreviewForm preview = Preview();
        Bitmap drawn = (Bitmap)typeof(PreviewForm).GetField("bmp", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(preview);
        Assert.Equal(Color.FromArgb(153, 153, 153), drawn.GetPixel(100, 100));
        string offered = null;
        using (new Dialogs { OnForm = f => { offered = Ui.Find<TextBox>(f, "txtValue").Text; Ui.Find<Button>(f, "btnCancel").PerformClick(); return true; } })
            Ui.Handler(preview, "btnWriteData_Click");
        Assert.Equal("3.5", offered);
    }

    [Fact]
    public void Saves_the_configuration_as_a_file_loads_it_and_reloads_the_last()
    {
        Start();
        string file = Path.Combine(folder, "edges.xml");
        Edit(ModuleNode(1, 2), "dblT1", 90);
        using (Answer(file))
            Ui.Click(form, "btnSaveAs");
        XmlDocument saved = new XmlDocument();
        saved.Load(file);
        Assert.Equal("90", saved.SelectSingleNode("root/screen/player/output_0/panel/m_1/@section1").Value);

        Ui.Click(form, "btnSetOutputCount");
        Edit(ModuleNode(1, 2), "dblT1", 70);
        using (Dialogs dialogs = Answer(file))
        {
            Ui.Click(form, "btnLoad");
            Assert.Equal(new[] { "sendTWP" }, dialogs.Messages);
        }
        Find<AdvTree>("treeUnit").SelectedNode = ModuleNode(1, 2);
        Assert.Equal(90, Find<NumericUpDown>("dblT1").Value);
        Assert.Equal(100, Find<NumericUpDown>("dblB1").Value);

        // The last configuration: Config.xml, which the save wrote too.
        Ui.Click(form, "btnSetOutputCount");
        Ui.Click(form, "btnLoadPreData");
        Find<AdvTree>("treeUnit").SelectedNode = ModuleNode(1, 2);
        Assert.Equal(90, Find<NumericUpDown>("dblT1").Value);

        // Saved under a comma-decimal culture, the file loads with its values under another.
        string comma = Path.Combine(folder, "comma.xml");
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        try
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Edit(ModuleNode(1, 2), "dblT1", 90.5m);
            using (Answer(comma))
                Ui.Click(form, "btnSaveAs");
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
        Ui.Click(form, "btnSetOutputCount");
        using (Answer(comma))
            Ui.Click(form, "btnLoad");
        Find<AdvTree>("treeUnit").SelectedNode = ModuleNode(1, 2);
        Assert.Equal(90.5m, Find<NumericUpDown>("dblT1").Value);
    }

    [Fact]
    public void Writes_a_9553_cabinet_module_by_module()
    {
        Start();
        int device;
        DorreDorOper unit = Device.Unit(out device);
        for (int i = 0; i < 4; i++)
            unit.tws_Module_WriteCorrectionData2(device, 257, Modules[i], 64, 64, 1024, true, NewFile(i + ".zdat", ZdatBytes, 3 + i), null);
        using (Dialogs dialogs = Answer())
        {
            Run("btnReadData", () => File.Exists(Source.Replace(".sdat", "tmp.sdat")));
            Edit(ModuleNode(1, 1), "dblL1", 50);
            Device.Mark();
            Run("btnWriteToMB", () => dialogs.Messages.Any());
        }
        string divide = Path.Combine(Plugin.Path, "Calibration", "Divide");
        string[] zdats = new[] { "0_0", "0_1", "1_0", "1_1" }.Select(m => Path.Combine(divide, m + ".zdat")).ToArray();
        Assert.Contains("addrModule=[4: 0a0a 0d0a 0b0a 0c0a], width=64, height=64, pageSize=1024, szfiles=\"" + string.Join(";", zdats) + ";\"", Device.Calls("tws_Module_WriteCDAll2").Single());
        // Black while the modules are written, blue afterwards.
        Assert.Equal(new[] { "val=5)", "val=3)" }, Device.Calls("tws_SetTestColor").Select(c => c.Substring(c.Length - 6)));
        string back = Path.Combine(folder, "back.zdat");
        for (int i = 0; i < 4; i++)
        {
            unit.tws_Module_ReadCorrectionData2(device, 257, Modules[i], 64, 64, 1024, true, back, null);
            Assert.Equal(File.ReadAllBytes(zdats[i]), File.ReadAllBytes(back));
        }
        // The edited module differs from what was read; Source is now what was written.
        Assert.NotEqual(File.ReadAllBytes(Path.Combine(folder, "0.zdat")), File.ReadAllBytes(zdats[0]));
        Assert.Equal(File.ReadAllBytes(Source.Replace("Source", "Target")), File.ReadAllBytes(Source));

        // Taken as 2 x 3 modules (no address for the third row) the write fails; Source stays.
        BaseFormV2.Settings["ModuleHeight"] = "3";
        byte[] source = File.ReadAllBytes(Source);
        using (Dialogs dialogs = AnswerNo())
        {
            Run("btnWriteToMB", () => dialogs.Messages.Any());
            Assert.Equal(new[] { "writetombfailedretry" }, dialogs.Messages);
        }
        Assert.Equal(source, File.ReadAllBytes(Source));
    }

    [Fact]
    public void Backs_up_source_and_restores_a_file_to_the_cabinet()
    {
        BaseFormV2.Settings["PanelSubName"] = "none";
        Start();
        string backup = Path.Combine(folder, "backup.sdat"), restore = CabinetFile("restore.sdat", 777);
        using (Dialogs dialogs = Answer(backup))
        {
            // Nothing read yet: the code's message, then the copy's.
            Ui.Click(form, "btnBackdata");
            Assert.Equal("colibrationdatnotexist", dialogs.Messages[0]);
            Assert.Equal(2, dialogs.Messages.Count);
        }
        CabinetHolds(1000);
        using (Answer(backup, restore))
        {
            Run("btnReadData", () => File.Exists(Source));
            Ui.Click(form, "btnBackdata");
            Run("btnRestoredata", () => File.ReadAllBytes(Source).SequenceEqual(File.ReadAllBytes(restore)));
        }
        Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "cabinet.sdat")), File.ReadAllBytes(backup));
        Assert.Equal(File.ReadAllBytes(restore), UnitData());
    }

    [Fact]
    public void Restores_a_file_to_a_9553_cabinet_module_by_module_and_makes_it_the_source()
    {
        Start();
        string restore = CabinetFile("restore.sdat", 777);
        using (Answer(restore))
            Run("btnRestoredata", () => File.Exists(Source));
        Assert.Contains("total=4", Device.Calls("tws_Module_WriteCDAll2").Single());
        Assert.Equal(File.ReadAllBytes(restore), File.ReadAllBytes(Source));
    }

    [Fact]
    public void Switches_correction_on_and_off()
    {
        Start();
        using (Answer())
        {
            Run("btnCalibrationOn", () => Device.Calls("tws_SetCorrectionONOFF").Length == 1);
            Run("btnCalibrationOff", () => Device.Calls("tws_SetCorrectionONOFF").Length == 2);
        }
        Assert.Equal(new[] { "addrMB=257, val=1)", "addrMB=257, val=0)" }, Device.Calls("tws_SetCorrectionONOFF").Select(c => c.Substring(c.IndexOf("addrMB"))));
    }

    [Fact]
    public void Reads_all_modules_merges_them_and_writes_them_to_the_mainboard_or_stops()
    {
        Start();
        int device;
        DorreDorOper unit = Device.Unit(out device);
        // The modules as a 9553 cabinet's are written (.zdat, 16 bytes a pixel); the main board
        // gets them as CalibrationProcessLib widens them (.dat, 18 bytes a pixel).
        string[] zdats = Enumerable.Range(0, 4).Select(i => NewFile(i + ".zdat", ZdatBytes, 5 + i)).ToArray(), dats = zdats.Select(z => z + ".dat").ToArray();
        Assert.Equal(0, unit.tws_Module_WriteCDAll2(device, 257, Modules, 64, 64, 1024, string.Join(";", zdats), 4, null));
        for (int i = 0; i < 4; i++)
            Assert.True(new CalibrationProcess().TranslatezData2dat(zdats[i], 64, 64, dats[i]));
        Device.Mark();
        // The button is hidden; its two questions are answered Yes. Stop, once asked for, is
        // pressed while the first module is read.
        bool stop = false;
        using (new Dialogs { OnForm = f => f is SendEdgDataProgress && (!stop || StopOnce(f, "tws_Module_ReadCorrectionData")), MessageAnswer = DialogResult.Yes })
        {
            Ui.Handler(form, "btnWriteToLamp_Click_1");
            Ui.WaitFor(() => Device.Output().Contains("校正数据写入主板成功!") && !Running());
            Assert.Equal(Merged(dats), UnitData());
            Assert.Equal(Modules.Select(m => "addrModule=" + m), Device.Calls("tws_Module_ReadCorrectionData").Select(c => c.Split(',')[2].Trim()));
            // Black while the modules are read, white afterwards.
            Assert.Equal(new[] { "val=5)", "val=4)" }, Device.Calls("tws_SetTestColor").Select(c => c.Substring(c.Length - 6)));

            // Taken as 2 x 3 modules (no address for the third row) the job breaks off; it runs again below.
            BaseFormV2.Settings["ModuleHeight"] = "3";
            Ui.Handler(form, "btnWriteToLamp_Click_1");
            Ui.WaitFor(() => !Running());
            BaseFormV2.Settings["ModuleHeight"] = "2";
            foreach (string left in Directory.GetDirectories(Plugin.Path).Where(d => Path.GetFileName(d).All(char.IsDigit)))
                Directory.Delete(left, true);

            Device.Mark();
            stop = true;
            Ui.Handler(form, "btnWriteToLamp_Click_1");
            Ui.WaitFor(() => Device.Output().Contains("失败!") && !Running());
        }
        Assert.NotEmpty(Device.Calls("sys_Stop"));
        Assert.Empty(Device.Calls("tws_WriteCorrectionData"));
        Assert.EndsWith("val=4)", Device.Calls("tws_SetTestColor").Last());
        Assert.Empty(Directory.GetDirectories(Plugin.Path).Where(d => Path.GetFileName(d).All(char.IsDigit)));

    }

    /// <summary>
    /// Presses a progress window's Stop once the device gets the call named.
    /// </summary>
    static bool StopOnce(Form progress, string call)
    {
        Timer timer = new Timer { Interval = 20 };
        timer.Tick += delegate
        {
            if (!Device.Calls(call).Any())
                return;
            timer.Dispose();
            Ui.Find<Button>(progress, "btnStop").PerformClick();
        };
        timer.Start();
        return true;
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

    /// <summary>
    /// Raises a control's event as WinForms does (its protected On... method).
    /// </summary>
    static void Raise(Control control, string method, EventArgs e)
    {
        control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        Ui.Pump();
    }

    /// <summary>
    /// A key pressed on the preview as WinForms hands it on: the command keys first, then KeyDown
    /// and KeyUp.
    /// </summary>
    static void Key(PreviewForm preview, Keys key)
    {
        typeof(PreviewForm).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(preview, new object[] { new Message(), key });
        Raise(preview, "OnKeyDown", new KeyEventArgs(key));
        Raise(preview, "OnKeyUp", new KeyEventArgs(key));
    }

    static void Click(PreviewForm preview, int x, int y, Keys modifier = Keys.None)
    {
        if (modifier != Keys.None)
            Raise(preview, "OnKeyDown", new KeyEventArgs(modifier));
        Raise(preview, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        if (modifier != Keys.None)
            Raise(preview, "OnKeyUp", new KeyEventArgs(modifier));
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
    public void The_preview_selects_seams_by_mouse_and_steps_them_with_the_arrow_keys()
    {
        Start();
        PreviewForm preview = Preview();
        // Modules of 64 pixels and a ring of neighbours: the cabinet's module (1,1) at 64..127.
        Assert.Equal(new Size(256, 256), preview.Size);
        Cabinate cabinet = preview._formData.Players[0].GetOutput(0).GetCabinate(0, 0);
        Module first = cabinet.GetModule(0, 0), left = cabinet.GetModule(0, -1);

        // Its left seam: its own left line and the neighbour's right line, with their ends.
        Click(preview, 70, 96);
        Key(preview, Keys.Up);
        Assert.Equal(new[] { 100.1, 100.1, 100.1, 100.1 }, new[] { first.Area.AreaL.HGray, first.Area.AreaLT.HGray, first.Area.AreaBL.HGray, left.Area.AreaR.HGray });
        Key(preview, Keys.Down);
        Key(preview, Keys.Down);
        Assert.Equal(99.9, first.Area.AreaL.HGray, 6);

        // With Shift only its own line; with Ctrl a second seam is added (its top).
        Click(preview, 70, 96, Keys.ShiftKey);
        Click(preview, 96, 70, Keys.ControlKey);
        SetSelected(preview, "80");
        Assert.Equal(new[] { 80, 80, 99.9 }, new[] { first.Area.AreaL.HGray, first.Area.AreaTC.HGray, left.Area.AreaR.HGray });

        // All seams, then a value out of range: the message and nothing set.
        Ui.Handler(preview, "btnSelAll_Click");
        using (Dialogs dialogs = new Dialogs())
        {
            SetSelected(preview, "10000");
            Assert.Equal(new[] { "请输入0到9999之间的数值" }, dialogs.Messages);
        }
        SetSelected(preview, "95");
        Assert.Equal(new[] { 95.0, 95, 100 }, new[] { first.Area.AreaR.HGray, cabinet.GetModule(1, 1).Area.AreaBC.HGray, first.Area.AreaC.HGray });
        Ui.Handler(preview, "btnCancelAll_Click");
        Key(preview, Keys.Up);
        Assert.Equal(95, first.Area.AreaR.HGray);
    }

    [Fact]
    public void The_preview_moves_by_keys_until_locked_and_shows_split_lines_and_stays_on_top()
    {
        Start();
        PreviewForm preview = Preview();
        Point at = preview.Location;
        Key(preview, Keys.D);
        Key(preview, Keys.S);
        Assert.Equal(new Point(at.X + 1, at.Y + 1), preview.Location);
        Ui.Find<CheckBox>(preview, "ckLock").Checked = true;
        Key(preview, Keys.D);
        Assert.Equal(at.X + 1, preview.Location.X);

        Ui.Find<CheckBox>(preview, "ckShowSplitLine").Checked = true;
        Bitmap drawn = (Bitmap)typeof(PreviewForm).GetField("bmp", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(preview);
        Assert.Equal(Color.FromArgb(255, 0, 0), drawn.GetPixel(64, 100));
        Ui.Handler(preview, "btnTopMost_Click");
        Assert.True(preview.TopMost);

        // The place and the lock are kept for the next start.
        preview.Close();
        form.Close();
        Start();
        preview = Preview();
        Assert.Equal(new Point(at.X + 1, at.Y + 1), preview.Location);
        Assert.True(Ui.Find<CheckBox>(preview, "ckLock").Checked);

        // Two cabinets of an output lie side by side, and so do two outputs in cabinet mode: the
        // second's top edge at y 64, right of the first.
        string twoCabinets = Twice(Shipped, "panel", "column=\"0\"", "column=\"1\"").Replace("row=\"1\" column=\"1\"", "row=\"1\" column=\"2\"");
        string twoOutputs = Twice(Shipped, "output_0", "output_0", "output_1").Replace("outputCount=\"1\"", "outputCount=\"2\"").Replace("object=\"Module\"", "object=\"Cabinate\"");
        foreach (string config in new[] { twoCabinets, twoOutputs })
        {
            preview.Close();
            form.Close();
            File.WriteAllText(ConfigFile, config);
            Start();
            preview = Preview();
            Ui.Find<CheckBox>(preview, "ckShowSplitLine").Checked = true;
            drawn = (Bitmap)typeof(PreviewForm).GetField("bmp", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(preview);
            Assert.Equal(new Size(384, 256), preview.Size);
            Assert.Equal(Color.FromArgb(255, 0, 0), drawn.GetPixel(224, 64));
        }
    }

    /// <summary>
    /// The configuration with its first element of the tag twice, the second changed as given.
    /// </summary>
    static string Twice(string config, string tag, string from, string to)
    {
        int start = config.IndexOf("<" + tag), end = config.IndexOf("</" + tag + ">") + tag.Length + 3;
        return config.Insert(end, config.Substring(start, end - start).Replace(from, to));
    }

    [Fact]
    public void The_preview_reads_sets_the_selected_seams_and_writes_them_to_the_cabinet_each_time_on_the_last()
    {
        BaseFormV2.Settings["PanelSubName"] = "none";
        Start();
        CabinetHolds(1000);
        PreviewForm preview = Preview();
        using (Answer())
        {
            Ui.Handler(preview, "btnReadData_Click");
            Ui.WaitFor(() => File.Exists(Source.Replace(".sdat", "tmp.sdat")) && !Busy());
            // The left seam of module (1,1), at x 64 of the preview (a ring of modules around).
            for (int write = 1; write <= 2; write++)
            {
                Click(preview, 70, 96);
                SetSelected(preview, "50");
                Ui.Handler(preview, "btnWriteData_Click");
                Ui.WaitFor(() => Backups() == write && !Busy());
            }
        }
        byte[] written = UnitData();
        Assert.Equal(250, Value(written, 0, 1));
        Assert.Equal(250, Value(written, 0, 0));
        Assert.Equal(1000, Value(written, 1, 1));
        Assert.Equal(written, File.ReadAllBytes(Source));

        // Data a byte short can't be changed: that step fails, nothing is written.
        int device;
        Device.Unit(out device).tws_WriteCorrectionData(device, 257, Cabinet, Cabinet, NewFile("short.sdat", CabinetBytes - 1), null);
        using (Dialogs dialogs = AnswerNo())
        {
            Ui.Handler(preview, "btnReadData_Click");
            Ui.WaitFor(() => File.Exists(Source) && new FileInfo(Source).Length == CabinetBytes - 1 && !Busy());
            Ui.Handler(preview, "btnWriteData_Click");
            Ui.WaitFor(() => dialogs.Messages.Any() && !Busy());
            Assert.Equal(new[] { "modifydatafailed" }, dialogs.Messages);
            // The worker asked on the form's thread.
            Assert.Empty(dialogs.OffThread);
        }
    }

    [Fact]
    public void The_preview_switches_correction_backs_up_restores_and_starts_the_model_again()
    {
        BaseFormV2.Settings["PanelSubName"] = "none";
        Start();
        CabinetHolds(1000);
        PreviewForm preview = Preview();
        string backup = Path.Combine(folder, "backup.sdat"), restore = CabinetFile("restore.sdat", 777);
        using (Dialogs dialogs = Answer(backup, restore))
        {
            Ui.Handler(preview, "btnOpenCalibration_Click");
            Ui.WaitFor(() => Device.Calls("tws_SetCorrectionONOFF").Length == 1);
            Ui.Handler(preview, "btnCalibrationClose_Click");
            Ui.WaitFor(() => Device.Calls("tws_SetCorrectionONOFF").Length == 2);
            Ui.Handler(preview, "btnReadData_Click");
            Ui.WaitFor(() => File.Exists(Source.Replace(".sdat", "tmp.sdat")) && !Busy());
            Ui.Handler(preview, "btnBackup_Click");
            Click(preview, 70, 96);
            SetSelected(preview, "50");
            Ui.Handler(preview, "btnRestoreData_Click");
            Ui.WaitFor(() => File.ReadAllBytes(Source).SequenceEqual(File.ReadAllBytes(restore)) && !Busy());
            Assert.Empty(dialogs.OffThread);
        }
        Assert.Equal(new[] { "val=1)", "val=0)" }, Device.Calls("tws_SetCorrectionONOFF").Select(c => c.Substring(c.Length - 6)));
        Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "cabinet.sdat")), File.ReadAllBytes(backup));
        Assert.Equal(File.ReadAllBytes(restore), UnitData());
        // The restore started the model again; so does the menu's re-initialise.
        Module first = preview._formData.Players[0].GetOutput(0).GetCabinate(0, 0).GetModule(0, 0);
        Assert.Equal(100, first.Area.AreaL.HGray);
        Click(preview, 70, 96);
        SetSelected(preview, "50");
        Ui.Handler(preview, "btnInitData_Click");
        first = preview._formData.Players[0].GetOutput(0).GetCabinate(0, 0).GetModule(0, 0);
        Assert.Equal(100, first.Area.AreaL.HGray);
    }
}

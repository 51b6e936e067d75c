/*
 * Drives the MellaVel form through its buttons and handlers and checks the calls Device records
 * and the text the form logs. Each test sets BaseFormV2.Settings to choose the IP range, unit and
 * module address and panel type, then calls Start to open the form. Dialogs answers message boxes
 * and file dialogs in the order they appear and collects the messages. Device.Output shows only
 * what was logged since the last Device.Mark, which lets a second run be checked on its own. Wrap
 * swaps one of the form's bound tws.dll delegates for a wrapper that forwards to it, so a single
 * call can be made to fail.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DorreDor;
using LorneVan;
using PluginLib;
using TestKit;
using Xunit;

/// <summary>
/// The cabinet maintenance form's jobs, through the form as Program creates it, with the tws.dll
/// stand-in as the unit (address 1,1 = 257; a TWS012, or a TWS009 0.9mm for the calibration-data
/// group: 2 x 2 modules of 64 x 64 pixels). The handlers it shares with the factory forms run here
/// through this form's own opening (the host's IP range) and fields.
/// </summary>
public class FrmMainTests : FormTests
{
    /// <summary>
    /// A cabinet is 128 × 128 pixels (2 × 2 modules of 64 × 64) at 18 bytes each. A module's .zdat
    /// holds 64 × 64 pixels at 16 bytes each.
    /// </summary>
    const int CabinetBytes = 128 * 128 * 18, ZdatBytes = 64 * 64 * 16;
    /// <summary>
    /// This is the file where the form keeps its values between runs.
    /// </summary>
    static readonly string DataFile = Path.Combine(Plugin.Path, "Data", "Form_data.xml");

    /// <summary>
    /// Deleting the data file makes each test start from the form's code defaults.
    /// </summary>
    public FrmMainTests() : base("MellaVel")
    {
        // Each test starts as a first run: no values kept from another.
        File.Delete(DataFile);
    }

    T Find<T>(string name) where T : Control
    {
        return Ui.Find<T>(form, name);
    }

    /// <summary>
    /// Raises a control's event as WinForms does (its protected On... method).
    /// </summary>
    static void Raise(Control control, string method, EventArgs e)
    {
        // The lookup matches the exact type of e, so a MouseEventArgs picks the
        // OnMouseMove(MouseEventArgs) overload. Pump then lets queued messages run before the
        // caller checks the result.
        control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        Ui.Pump();
    }

    /// <summary>
    /// Puts call in place of the form's binding of a tws.dll export, given that binding.
    /// </summary>
    void Wrap<T>(string export, Func<T, T> call)
    {
        // The form's DorreDorOper is private, and so is each export's delegate, held in a field
        // named "_" plus the export name.
        DorreDorOper oper = Ui.Member<DorreDorOper>(form, "twsOper");
        FieldInfo field = typeof(DorreDorOper).GetField("_" + export, BindingFlags.Instance | BindingFlags.NonPublic);
        // The wrapper gets the current delegate so it can forward to it.
        field.SetValue(oper, call((T)field.GetValue(oper)));
    }

    static string[] OpenedIPs()
    {
        // The IP is the first double-quoted text in each recorded sys_OpenDev call.
        return Device.Calls("sys_OpenDev").Select(c => c.Split('"')[1]).ToArray();
    }

    [Fact]
    public void Opens_every_ip_of_the_range_and_logs_its_packets_while_the_host_shows_them()
    {
        // With packets shown, the form logs each IP's sent (发送) and received (接收) bytes.
        BaseFormV2.Settings["ShowDataPackage"] = "true";
        BaseFormV2.Settings["EndIPAddress"] = "127.0.0.3";
        Start();
        using (new Dialogs())
            Ui.Click(form, "btnDeviceDetect");
        Assert.Equal(new[] { "127.0.0.1", "127.0.0.2", "127.0.0.3" }, OpenedIPs());
        Assert.Equal(3, Device.Calls("tws_DeviceMapDetect").Length);
        Assert.Contains("127.0.0.3:发送:", Device.Output());
        Assert.Contains("127.0.0.3:接收:00", Device.Output());
        Assert.Contains("127.0.0.2:成功", Device.Output());

        BaseFormV2.Settings["ShowDataPackage"] = "false";
        Device.Mark();
        using (new Dialogs())
            Ui.Click(form, "btnDeviceDetect");
        // Output since Mark covers only the second detection, made with packets off.
        Assert.DoesNotContain("发送:", Device.Output());
    }

    [Fact]
    public void Assigns_the_cabinet_address_once_the_devices_are_detected()
    {
        Start();
        // Assigning is disabled until the devices have been detected.
        Assert.False(Find<Button>("btnAssignAddr").Enabled);
        using (new Dialogs())
        {
            Ui.Click(form, "btnDeviceDetect");
            Ui.Click(form, "btnAssignAddr");
        }
        // The unit address 1,1 goes out as addrMB = 1 × 256 + 1 = 257, with x = 1 and y = 1.
        Assert.EndsWith("addrMB=257, x=1, y=1)", Device.Calls("tws_AssignAddr").Single());
        Assert.Contains("箱体寻址\r\n127.0.0.1:成功", Device.Output());
        // A successful assignment disables the button again.
        Assert.False(Find<Button>("btnAssignAddr").Enabled);

        // Over a range whose first cabinet fails (the stand-in's answer for a handle that was never
        // opened) and whose last one succeeds, the button stays for another try.
        BaseFormV2.Settings["EndIPAddress"] = "127.0.0.2";
        int calls = 0;
        // calls counts across the whole range, so only the first cabinet's call gets the handle
        // −1.
        Wrap<DorreDorOper.tws_AssignAddrDelegate>("tws_AssignAddr", assign => (h, mb, x, y) => assign(calls++ == 0 ? -1 : h, mb, x, y));
        using (new Dialogs())
        {
            Ui.Click(form, "btnDeviceDetect");
            Ui.Click(form, "btnAssignAddr");
        }
        Assert.Contains(":失败", Device.Output());
        Assert.True(Find<Button>("btnAssignAddr").Enabled);
    }

    [Fact]
    public void An_ip_range_runs_between_the_last_numbers_of_its_two_ends()
    {
        Start();
        // The end written with another prefix, and before the start.
        BaseFormV2.Settings["StartIPAddress"] = "127.0.0.3";
        // Only the last numbers, 3 and 1, count. The range runs low to high, and the prefix comes
        // from the start address.
        BaseFormV2.Settings["EndIPAddress"] = "127.00.0.1";
        using (new Dialogs())
            Ui.Click(form, "btnDeviceDetect");
        Assert.Equal(new[] { "127.0.0.1", "127.0.0.2", "127.0.0.3" }, OpenedIPs());
    }

    [Fact]
    public void Reads_and_shows_the_parameters_versions_temperature_and_flash_gains()
    {
        Start();
        int device;
        DorreDorOper unit = Device.Unit(out device);
        byte[] parameters = new byte[512];
        // Bytes 0..3 are the unit's IP, shown as 10.0.0.6.
        new byte[] { 10, 0, 0, 6 }.CopyTo(parameters, 0);
        // The levels are read as big-endian words: 0x40, 0 gives 16384 and 0x80, 0 gives 32768,
        // and both show as 50%.
        new byte[] { 0x40, 0, 0x40, 0, 0x40, 0 }.CopyTo(parameters, 43);   // unit brightness
        new byte[] { 0x80, 0, 0x80, 0, 0x80, 0 }.CopyTo(parameters, 85);   // maximum brightness
        parameters[33] = 1;  // high refresh rate
        parameters[61] = 1;  // 50 Hz
        // The three gain bytes are shown as 7-8-9.
        parameters[231] = 7; parameters[235] = 8; parameters[239] = 9;
        unit.tws_WriteParams(device, 257, parameters, 512);
        byte[] high = new byte[512];
        // 8500K (slot 4) of the high-refresh block: its 50 Hz words.
        new byte[] { 0, 7, 0, 8, 0, 9 }.CopyTo(high, 4 * 12 + 6);
        unit.tws_WriteFLASH(device, 257, 0x1E0400, high, 512);
        using (new Dialogs())
            Ui.Click(form, "btnReadParam");
        string output = Device.Output();
        Assert.Contains("IP地址:10.0.0.6", output);
        Assert.Contains("最大亮度:50%(R=32768,G=32768,B=32768)", output);
        Assert.Contains("主板亮度:50%(R=16384,G=16384,B=16384)", output);
        Assert.Contains("主板FPGA:2", output);
        Assert.Contains("温度:35℃", output);
        Assert.Contains("电流增益:7-8-9", output);
        Assert.Contains("当前色温:8500K", output);

        // A flash block that can't be read (the stand-in's answer for a handle not open) fails the report.
        Wrap<DorreDorOper.tws_ReadFLASHDelegate>("tws_ReadFLASH", read => (h, mb, a, d, n) => read(a == 0x1E0400 ? -1 : h, mb, a, d, n));
        Device.Mark();
        using (new Dialogs())
            Ui.Click(form, "btnReadParam");
        Assert.Contains("127.0.0.1:参数读取失败", Device.Output());
        // The failed read stops the report before the gains line.
        Assert.DoesNotContain("电流增益", Device.Output());
    }

    [Fact]
    public void Keeps_the_forms_values_in_its_data_file_across_runs()
    {
        Start();
        // A first run: the code's defaults.
        Assert.Equal(1, Find<ComboBox>("cbCorrectionOnOff").SelectedIndex);
        // On a first run the label shows 30% and its level, 19660 on each channel.
        Assert.Equal("30%(R:19660,G:19660,B:19660)", Find<Label>("lblPercent").Text);

        Find<TextBox>("txtIP").Text = "127.0.0.9";
        Find<TextBox>("txtSubMask").Text = "255.255.0.0";
        Find<NumericUpDown>("numBlack50Hz").Value = 21;
        Find<NumericUpDown>("numBlackBurst3D").Value = 23;
        Find<NumericUpDown>("numWidth").Value = 3;
        Find<NumericUpDown>("numHeight").Value = 4;
        Find<NumericUpDown>("numCoorX").Value = -2;
        Find<ComboBox>("cbCasedMode").SelectedIndex = 2;
        Find<ComboBox>("cbCorrectionOnOff").SelectedIndex = 0;
        Find<TrackBar>("tbBrightPercent").Value = 50;
        // Closing the form writes the data file that the second Start reads back.
        form.Close();
        Assert.True(File.Exists(DataFile));

        Start();
        Assert.Equal("127.0.0.9", Find<TextBox>("txtIP").Text);
        Assert.Equal("255.255.0.0", Find<TextBox>("txtSubMask").Text);
        Assert.Equal(21, Find<NumericUpDown>("numBlack50Hz").Value);
        Assert.Equal(23, Find<NumericUpDown>("numBlackBurst3D").Value);
        Assert.Equal(3, Find<NumericUpDown>("numWidth").Value);
        Assert.Equal(4, Find<NumericUpDown>("numHeight").Value);
        // The negative X origin is kept as −2.
        Assert.Equal(-2, Find<NumericUpDown>("numCoorX").Value);
        Assert.Equal(2, Find<ComboBox>("cbCasedMode").SelectedIndex);
        Assert.Equal(0, Find<ComboBox>("cbCorrectionOnOff").SelectedIndex);
        // The restored 50% is shown with the level 32768.
        Assert.Equal("50%(R:32768,G:32768,B:32768)", Find<Label>("lblPercent").Text);
    }

    [Fact]
    public void Sets_the_ip_gateway_and_mask_of_the_unit_at_the_chosen_ip()
    {
        Start();
        Find<TextBox>("txtIP").Text = "127.0.0.5";
        Find<TextBox>("txtGateway").Text = "127.0.0.1";
        Find<TextBox>("txtSubMask").Text = "255.255.255.0";
        using (new Dialogs())
        {
            Ui.Click(form, "btnModifyIP");
            Ui.Click(form, "btnApplyIP");
            Ui.Click(form, "btnGateway");
            Ui.Click(form, "btnSubMask");
            Ui.Click(form, "btnReadParam");
        }
        // The address each tws_Set call carried is its first double-quoted text.
        string[] sent = Device.Calls().Where(c => c.Contains("tws_Set")).Select(c => c.Split('"')[1]).ToArray();
        // All three, the IP last; then each on its own.
        Assert.Equal(new[] { "255.255.255.0", "127.0.0.1", "127.0.0.5", "127.0.0.5", "127.0.0.1", "255.255.255.0" }, sent);
        Assert.All(Device.Calls("tws_SetIP"), c => Assert.Contains("addrMB=257", c));
        // The unit's parameters read back show them.
        Assert.Contains(string.Join(Environment.NewLine, "IP地址:127.0.0.5", "网关地址:127.0.0.1", "子网掩码:255.255.255.0"), Device.Output());
    }

    [Fact]
    public void Bad_addresses_and_other_subnets_get_the_forms_messages_and_send_nothing()
    {
        Start();
        Find<TextBox>("txtIP").Text = "127.0.0.5";
        Find<TextBox>("txtGateway").Text = "127.0.1.1";
        Find<TextBox>("txtSubMask").Text = "255.255.255.0";
        using (Dialogs dialogs = new Dialogs())
        {
            Ui.Click(form, "btnModifyIP");
            Find<TextBox>("txtIP").Text = "";
            Ui.Click(form, "btnApplyIP");
            Find<TextBox>("txtIP").Text = "127.0.0.5";
            Find<TextBox>("txtGateway").Text = "127.0.0.x";
            Ui.Click(form, "btnGateway");
            // A bad start address makes detection report both ends of the range.
            BaseFormV2.Settings["StartIPAddress"] = "127.0.0.x";
            Ui.Click(form, "btnDeviceDetect");
            BaseFormV2.Settings["StartIPAddress"] = "127.0.0.1";
            // The unit address 0,0 is the broadcast address, which reading parameters refuses.
            BaseFormV2.Settings["UnitAddress"] = "0,0";
            Ui.Click(form, "btnReadParam");
            Assert.Equal(new[]
            {
                "127.0.0.5,127.0.1.1:IP地址与网关不在同一网段,请修改!",
                "IP地址:错误,请修改!",
                "网关127.0.0.x:错误,请修改!",
                "IP地址127.0.0.x或127.0.0.1:错误,请修改!",
                "该命令箱体不能使用广播地址"
            }, dialogs.Messages);
        }
        // None of the five refused actions reached the device.
        Assert.Empty(Device.Calls());

        // Under a wider mask the two are on one subnet.
        Find<TextBox>("txtGateway").Text = "127.0.1.1";
        Find<TextBox>("txtSubMask").Text = "255.255.0.0";
        using (new Dialogs())
            Ui.Click(form, "btnApplyIP");
        Assert.Single(Device.Calls("tws_SetIP"));
    }

    [Fact]
    public void Sends_the_unit_origin_cascade_mode_and_size_and_shows_the_wiring_help()
    {
        Start();
        Find<NumericUpDown>("numCoorX").Value = -2;
        Find<NumericUpDown>("numCoorY").Value = 3;
        Find<ComboBox>("cbCasedMode").SelectedIndex = 2;
        Find<NumericUpDown>("numWidth").Value = 4;
        Find<NumericUpDown>("numHeight").Value = 5;
        using (new Dialogs())
            Ui.Click(form, "btnUnitPosi");
        // The X origin −2 goes out as the unsigned 16-bit 65536 − 2 = 65534.
        Assert.EndsWith("addrMB=257, x=65534, y=3, mode=2, numWidth=4, numHeight=5)", Device.Calls("tws_SetUnitOriginPos").Single());
        // A unit count that a byte can't hold is refused with a message; nothing is sent.
        Find<NumericUpDown>("numWidth").Value = 300;
        using (Dialogs dialogs = new Dialogs())
        {
            Ui.Click(form, "btnUnitPosi");
            Assert.Contains("箱体列数300", dialogs.Messages.Single());
        }
        Assert.Single(Device.Calls("tws_SetUnitOriginPos"));
        // Cascade mode 2 highlights its own label in blue and leaves the normal one unhighlighted.
        Assert.Equal(Color.Blue, Find<Label>("lblydir").ForeColor);
        Assert.NotEqual(Color.Blue, Find<Label>("lblnormal").ForeColor);

        PictureBox help = Find<PictureBox>("pictureBox1");
        Panel diagram = Find<Panel>("panelCascadeMode");
        // Hovering over the help picture shows the wiring diagram, and leaving it hides the
        // diagram again.
        Raise(help, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
        Assert.True(diagram.Visible);
        Raise(help, "OnMouseLeave", EventArgs.Empty);
        Assert.False(diagram.Visible);
        // A click pins the diagram, so leaving no longer hides it; a second click hides it.
        Raise(help, "OnClick", EventArgs.Empty);
        Raise(help, "OnMouseLeave", EventArgs.Empty);
        Assert.True(diagram.Visible);
        Raise(help, "OnClick", EventArgs.Empty);
        Assert.False(diagram.Visible);
    }

    [Fact]
    public void Sends_the_black_times_and_the_h_blank_times_of_each_mode()
    {
        Start();
        string[] values = { "numBlack50Hz", "numBlackBurst60Hz", "numBlackBurst3D", "numBlackBurstH50Hz", "numBlackBurstH60Hz" };
        string[] buttons = { "btnBlack50Hz", "btnBlackBurst60Hz", "btnBlack3d", "btnBlackH50Hz", "btnBlackH60Hz" };
        Find<NumericUpDown>("numericUpDown5").Value = 200;
        Find<NumericUpDown>("numericUpDown6").Value = 201;
        using (new Dialogs())
        {
            for (int i = 0; i < 5; i++)
            {
                Find<NumericUpDown>(values[i]).Value = 100 + i;
                // Each of the five buttons sends its value, 100 + i, with mode i to module address
                // 0.
                Ui.Click(form, buttons[i]);
            }
            // The h-blank group is hidden for these (9553) units.
            Ui.Handler(form, "button6_Click");
            Ui.Handler(form, "button8_Click");
        }
        Assert.Equal(Enumerable.Range(0, 5).Select(i => "addrModule=0, val=" + (100 + i) + ", mode=" + i + ")"),
            Device.Calls("tws_Module_SetBlackTime").Select(c => c.Substring(c.IndexOf("addrModule"))));
        Assert.Equal(new[] { "val=200, mode=0)", "val=201, mode=1)" }, Device.Calls("tws_Module_SetHBlank").Select(c => c.Substring(c.IndexOf("val="))));
        // The log names the mode and value, then the IP's result on the next line.
        Assert.Contains("黑场时间 3D=102\r\n127.0.0.1:成功", Device.Output());
    }

    [Fact]
    public void Switches_correction_and_applies_the_brightness_percent_as_the_maximum_brightness()
    {
        Start();
        using (new Dialogs())
        {
            Ui.Click(form, "button1");
            // button1 sends correction on (val=1) and button2 sends it off (val=0).
            Ui.Click(form, "button2");
            TrackBar percent = Find<TrackBar>("tbBrightPercent");
            percent.Value = 50;
            // Scrolling updates the label at once: 50% with the level 32768.
            Raise(percent, "OnScroll", EventArgs.Empty);
            Assert.Equal("50%(R:32768,G:32768,B:32768)", Find<Label>("lblPercent").Text);
            Ui.Click(form, "btnApplyMaxBrightness");
            Ui.Click(form, "btnReadParam");
        }
        Assert.Contains("最大亮度:50%(R=32768,G=32768,B=32768)", Device.Output());
        Assert.Equal(new[] { "val=1)", "val=0)" }, Device.Calls("tws_SetCorrectionONOFF").Select(c => c.Substring(c.Length - 6)));
        Assert.EndsWith("addrMB=257, r=32768, g=32768, b=32768)", Device.Calls("tws_SetMaxBrightness").Single());
    }

    [Fact]
    public void Reads_the_serial_number_of_one_module_and_of_all()
    {
        Start();
        int device;
        DorreDorOper unit = Device.Unit(out device);
        byte[] sn = Encoding.ASCII.GetBytes("20240102030405067").Concat(new byte[1007]).ToArray(), blank = Enumerable.Repeat((byte)0xff, 1024).ToArray();
        // Module addresses 2570 and 2826 are those read back below as row 1, column 1 and row 2,
        // column 1.
        unit.tws_Module_SerialNumber(device, 257, 2570, true, sn, sn.Length, true);
        // A module whose serial area is all 0xff bytes is shown as seventeen zeros.
        unit.tws_Module_SerialNumber(device, 257, 2826, true, blank, blank.Length, true);
        using (new Dialogs())
        {
            Ui.Click(form, "btnReadOneModuleSN");
            Ui.Run(form, "btnReadAllModuleSN", "时间码读取完毕");
        }
        Assert.Contains("读取第1行 第1列 时间码 成功! 20240102030405067", Device.Output());
        Assert.Contains("第1行 第1列模块:20240102030405067", Device.Output());
        Assert.Contains("第2行 第1列模块:00000000000000000", Device.Output());
        // Black while the modules are read, blue afterwards.
        Assert.Equal(new[] { "val=5)", "val=3)" }, Device.Calls("tws_SetTestColor").Select(c => c.Substring(c.Length - 6)));
    }

    [Fact]
    public void Writes_and_reads_module_data_and_puts_the_modules_on_the_mainboard_for_09mm_types()
    {
        BaseFormV2.Settings["PanelSubName"] = "TWS009 0.9mm";
        BaseFormV2.Settings["ModuleAddress"] = "2,2";
        Start();
        // A module's .zdat file as CalibrationProcessLib makes it (its last 4 bytes a pixel unused).
        string zdat = Path.Combine(folder, "module.zdat"), back = Path.Combine(folder, "back.zdat");
        // The module file is made by converting a 64 × 64 × 18-byte .dat.
        Assert.True(new CalibrationProcessLib.CalibrationProcess().TranslateDat2zdat(NewFile("module.dat", 64 * 64 * 18, 5), 64, 64, zdat));
        string sdat = NewFile("cabinet.sdat", CabinetBytes, 7), modules = Path.Combine(folder, "modules");
        Directory.CreateDirectory(modules);
        // The file dialogs are answered in order: the module file to write, the file to save the
        // read into, the cabinet file to spread over all modules, and the folder for the read-back
        // modules. Every question is answered Yes.
        using (new Dialogs(zdat, back, sdat, modules) { MessageAnswer = DialogResult.Yes })
        {
            Ui.Run(form, "btnWriteOneModule", "写入模块校正数据 行:2 列:2... 成功!");
            Ui.Run(form, "btnReadOneModule", "读取模块校正数据 行:2 列:2... 成功!");
            Ui.Run(form, "btnWriteCabinetFileToAllModules", "写入所有模块文件到模块FLASH... 成功!");
            Ui.Run(form, "btnReadAllModules", "读取模块校正数据 行:2 列:2 成功!");
            Ui.Run(form, "btnModulesToMainboard", "校正数据写入主板成功!");
        }
        // What was written to module 2,2 reads back byte for byte.
        Assert.Equal(File.ReadAllBytes(zdat), File.ReadAllBytes(back));
        Assert.Contains("addrModule=2826", Device.Calls("tws_Module_WriteCorrectionData2").Single());
        Assert.Contains("total=4", Device.Calls("tws_Module_WriteCDAll2").Single());
        // Reading all modules writes one row_column .zdat per module of the 2 × 2 cabinet, each
        // ZdatBytes long.
        Assert.Equal(new[] { "0_0.zdat", "0_1.zdat", "1_0.zdat", "1_1.zdat" }, Directory.GetFiles(modules).Select(Path.GetFileName).OrderBy(f => f));
        Assert.All(Directory.GetFiles(modules), f => Assert.Equal(ZdatBytes, new FileInfo(f).Length));
        // The modules' data goes to the mainboard as one 128 × 128 cabinet.
        Assert.Contains("addrMB=257, width=128, height=128", Device.Calls("tws_WriteCorrectionData").Single());
    }

    [Fact]
    public void Splits_a_cabinet_file_writes_module_files_merges_them_and_converts_sdat_and_dat()
    {
        BaseFormV2.Settings["PanelSubName"] = "TWS009 0.9mm";
        Start();
        string sdat = NewFile("cabinet.sdat", CabinetBytes, 11), parts = Path.Combine(folder, "parts"), merged = Path.Combine(folder, "merged.sdat");
        Directory.CreateDirectory(parts);
        string[] files = Enumerable.Range(0, 4).Select(i => Path.Combine(parts, (i / 2) + "_" + (i % 2) + ".dat")).ToArray();
        using (Dialogs dialogs = new Dialogs(sdat, parts) { MessageAnswer = DialogResult.Yes })
        {
            Ui.Click(form, "btnSplit");
            Assert.Equal("箱体校正数据拆分 成功!", dialogs.Messages.Last());
        }
        string[] zdats = Enumerable.Range(0, 4).Select(i => NewFile((i / 2) + "_" + (i % 2) + ".zdat", ZdatBytes, 40 + i)).ToArray();
        // Several chosen files come back as one string of quoted names separated by spaces.
        using (new Dialogs("\"" + string.Join("\" \"", zdats) + "\""))
            Ui.Run(form, "btnWriteModuleFiles", "写入所有模块文件到模块FLASH... 成功!");
        // The four files 0_0, 0_1, 1_0 and 1_1 go to these module addresses, in that order.
        Assert.Contains("addrModule=[4: 0a0b 0a0a 0b0b 0b0a]", Device.Calls("tws_Module_WriteCDAll2").Single());

        // Merge without reading the serial numbers: No to that question, the files typed in.
        Dialogs merge = new Dialogs
        {
            OnForm = dialog =>
            {
                // Only the merge dialog is filled in; returning false leaves other forms alone.
                if (!(dialog is frmComboBoard))
                    return false;
                Ui.Find<TextBox>(dialog, "tbModuleFiles").Lines = files;
                Ui.Find<TextBox>(dialog, "tbOutFile").Text = merged;
                // The click is queued with BeginInvoke so it runs from the dialog's message loop
                // after OnForm returns.
                dialog.BeginInvoke((Action)(() => Ui.Click(dialog, "btnCombine")));
                return true;
            }
        };
        // The first question is answered Yes, and the question about reading serial numbers No.
        merge.MessageAnswers.Enqueue(DialogResult.Yes);
        merge.MessageAnswers.Enqueue(DialogResult.No);
        using (merge)
            Ui.Click(form, "btnMerge");
        // Splitting the cabinet file and merging its parts gives back the same bytes.
        Assert.Equal(File.ReadAllBytes(sdat), File.ReadAllBytes(merged));

        string dat = Path.Combine(folder, "unit.dat"), again = Path.Combine(folder, "again.sdat");
        using (Dialogs dialogs = new Dialogs(sdat, dat, dat, again))
        {
            Ui.Click(form, "btnSdat2dat");
            Ui.Click(form, "btnDat2Sdat");
            Assert.Equal(new[] { "文件转换完毕!", "文件转换完毕!" }, dialogs.Messages);
        }
        // A .dat row holds 128 pixels of 18 bytes plus 10 more bytes: (128 × 18 + 10) × 128 =
        // 296192.
        Assert.Equal((128 * 18 + 10) * 128, new FileInfo(dat).Length);
        // Converting .sdat to .dat and back gives the original bytes.
        Assert.Equal(File.ReadAllBytes(sdat), File.ReadAllBytes(again));
    }

    [Fact]
    public void Switches_the_modules_to_the_low_refresh_rate()
    {
        Start();
        Find<ComboBox>("cbSwithRefreshRate").SelectedIndex = 1;
        using (new Dialogs())
            Ui.Click(form, "btnSwithRefreshRate");
        // Choosing the second entry, index 1, sends val=0 to module address 0 of unit 257.
        Assert.EndsWith("addrMB=257, addrModule=0, val=0)", Device.Calls("tws_Module_9553SwitchRefreshRate").Single());
    }

    [Fact]
    public void The_calibration_data_group_follows_the_hosts_panel_type()
    {
        Start();
        GroupBox group = Find<GroupBox>("gpCalibrationDataProcess");
        // With the default panel type the calibration-data group is disabled.
        Assert.False(group.Enabled);
        BaseFormV2.Settings["PanelSubName"] = "TWS009 0.9mm";
        // The host tells the form of the type it now has.
        typeof(BaseFormV2).GetMethod("OnShown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { EventArgs.Empty });
        Assert.True(group.Enabled);
    }
}

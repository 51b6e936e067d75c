/*
 * Drives the main factory form end to end: each test calls Start to open it, queues file paths and
 * message answers in a Dialogs scope, clicks buttons or runs named handlers, then checks the calls
 * the unit logged, its text output and the files it wrote. The order of paths given to Dialogs is
 * the order in which the clicks inside the scope open file dialogs. Background jobs are waited on
 * with Ui.Run or Ui.WaitFor plus Ui.Idle before asserting. Settings that shape the form, such as
 * PanelSubName or ShowDataPackage, are set before Start.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BeltaVel;
using DorreDor;
using LorneVan;
using PluginLib;
using TestKit;
using Xunit;

/// <summary>
/// The MY9553 factory form's jobs, through the form as Program creates it, with the tws.dll
/// stand-in as the unit (address 1,1 = 257; a TWS012: 2 x 2 modules of 64 x 64 pixels). The
/// handlers it shares with the MY9552 form run here through this form's own opening, address and
/// thread code.
/// </summary>
public class FrmMainTests : FormTests
{
    /// <summary>
    /// One cabinet is 128 x 128 pixels at 18 bytes each, 294912 bytes, and one module is 64 x 64 x
    /// 18 = 73728 bytes, so four modules fill a cabinet.
    /// </summary>
    const int CabinetBytes = 128 * 128 * 18, ModuleBytes = 64 * 64 * 18;
    public FrmMainTests() : base("NormeVel")
    {
    }

    [Fact]
    public void Uploads_the_mainboard_fpga_and_mcu_with_stop_and_reloads_the_fpga()
    {
        Start();
        // The first path feeds the FPGA browse and the second the MCU browse, matching the order
        // of the clicks below.
        string rpd = NewFile("mb.rpd", 3000), bin = NewFile("mcu.bin", 2000, 3);
        using (new Dialogs(rpd, bin))
        {
            Ui.Click(form, "btnBrowseMBFPGA");
            Ui.Run(form, "btnUploadMBFPGA", "主板 FPGA 上传 成功!");
            Ui.Click(form, "btnBrowseMCU");
            // The MCU upload is stopped part way, so the failure message is the expected result
            // here, not the success one.
            Ui.RunAndStop(form, "btnUploadMCU", "主板 MCU 上传 失败!");
            Ui.Run(form, "btnReloadFPGA", "重新加载主板FPGA成功");
        }
        int device;
        string back = Path.Combine(folder, "back.rpd");
        // Reading the FPGA image back from unit 257 after the reload shows that neither the
        // stopped MCU upload nor the reload changed what was uploaded.
        Device.Unit(out device).tws_ReadFPGA(device, 257, back, 0, null);
        Assert.Equal(File.ReadAllBytes(rpd), File.ReadAllBytes(back));
    }

    [Fact]
    public void Writes_and_reads_back_the_mainboard_calibration_data()
    {
        Start();
        string sdat = NewFile("unit.sdat", CabinetBytes), back = Path.Combine(folder, "back.sdat");
        using (new Dialogs(sdat, back))
        {
            Ui.Click(form, "btnBrowseCalibrationFile_Write");
            Ui.Run(form, "btnWriteCalibrationData", "主板 校正数据 写入 成功!");
            Ui.Click(form, "btnBrowseCalibrationFile_Read");
            Ui.Run(form, "btnReadCalibrationData", "主板 校正数据 读取 成功!");
        }
        Assert.Equal(File.ReadAllBytes(sdat), File.ReadAllBytes(back));
        // The read asks for 128 x 128, the size of the whole 2 x 2 cabinet, and the test makes
        // exactly one such read.
        Assert.Contains("width=128, height=128", Device.Calls("tws_ReadCorrectionData").Single());
    }

    [Fact]
    public void Turns_correction_off_for_the_unit_and_on_for_each_ip_of_the_group()
    {
        Start();
        using (new Dialogs())
        {
            Ui.Click(form, "btnCalibrationOff");
            BaseFormV2.Settings["EndIPAddress"] = "127.0.0.2";
            Ui.Click(form, "btnCalibrationOn");
        }
        // Each logged call ends in its value, so the last six characters are compared: one off for
        // the unit, then one on for each IP once EndIPAddress widens the group to 127.0.0.2.
        Assert.Equal(new[] { "val=0)", "val=1)", "val=1)" }, Device.Calls("tws_SetCorrectionONOFF").Select(c => c.Substring(c.Length - 6)));
        Assert.Contains("127.0.0.2 校正打开 成功", Device.Output());
    }

    [Fact]
    public void Writes_and_reads_module_serial_numbers_and_finds_the_module_of_a_file()
    {
        Start();
        Dialogs typed = new Dialogs
        {
            OnForm = dialog =>
            {
                // Only the serial number dialog is handled here; returning false leaves any other
                // form to the default handling.
                if (!(dialog is frmSerialNum))
                    return false;
                Ui.Find<TextBox>(dialog, "tbSerialNum").Text = "20230405060708091";
                Ui.Click(dialog, "btnOK");
                return true;
            }
        };
        // Two Yes answers are queued, one for each confirmation the single-module write and read
        // ask for.
        typed.MessageAnswers.Enqueue(DialogResult.Yes);
        typed.MessageAnswers.Enqueue(DialogResult.Yes);
        // Address 1,2 is reported in the output as row 2, column 1.
        BaseFormV2.Settings["ModuleAddress"] = "1,2";
        using (typed)
        {
            Ui.Click(form, "btnWriteOneModuleSN");
            Ui.Click(form, "btnReadOneModuleSN");
        }
        Assert.Contains("读取第2行 第1列 时间码 成功! 20230405060708091", Device.Output());

        using (new Dialogs { MessageAnswer = DialogResult.Yes })
        {
            Ui.Run(form, "btnWriteAllModuleSN", "时间码写入完毕");
            Ui.Run(form, "btnReadAllModuleSN", "时间码读取完毕");
        }
        // Everything after the read-all marker is split into lines, and four of them, one per
        // module of the 2 x 2 unit, must carry today's date in yyyyMMdd form, since the write-all
        // stamps each module that way; the count would fail if the test ran across midnight.
        Assert.Equal(4, Device.Output().Split(new[] { "时间码读取完毕:" }, StringSplitOptions.None)[1].Split('\n').Count(l => l.Contains("列模块:" + DateTime.Now.ToString("yyyyMMdd"))));

        // The module at row 2, column 1 (address 2826) holds a file's data: the file tells its number.
        int device;
        DorreDorOper unit = Device.Unit(out device);
        string dat = NewFile("module.dat", ModuleBytes, 19);
        unit.tws_Module_WriteCorrectionData(device, 257, 2826, 64, 64, 1024, true, dat, null);
        // The 17 ASCII digits plus 1007 zero bytes make a 1024-byte block, the same block size the
        // module write above uses.
        byte[] sn = Encoding.ASCII.GetBytes("20230405060708092").Concat(new byte[1007]).ToArray();
        unit.tws_Module_SerialNumber(device, 257, 2826, true, sn, sn.Length, true);
        using (new Dialogs(dat))
            Ui.Click(form, "btnDatFileFindSerialNum");
        Assert.Contains(dat + ": 第2行 第1列模块:20230405060708092", Device.Output());
        // The same pixels in CalibrationProcessLib's framed form (row headers, checksums) find it too; another module's data finds none.
        string framed = Path.Combine(folder, "framed.dat"), other = NewFile("other.dat", ModuleBytes, 7);
        // The framed file wraps the same pixels with row headers and checksums starting at offset
        // 0, so the lookup must strip that framing to find the same module.
        Assert.True(new CalibrationProcessLib.CalibrationProcess().data_WriteCalibrationFile(framed, File.ReadAllBytes(dat), 0, 64, 64));
        using (new Dialogs(framed, other))
        {
            Ui.Click(form, "btnDatFileFindSerialNum");
            // Two clicks take the framed file and then the other file, in the order Dialogs was
            // given them.
            Ui.Click(form, "btnDatFileFindSerialNum");
        }
        Assert.Contains(framed + ": 第2行 第1列模块:20230405060708092", Device.Output());
        Assert.Contains(other + ": 未找到!", Device.Output());
    }

    [Fact]
    public void Writes_and_reads_zdat_modules_where_the_data_lives_only_in_the_modules()
    {
        // Set before Start so the form opens with this panel type, which the test's title ties to
        // the zdat path.
        BaseFormV2.Settings["PanelSubName"] = "0.9mm";
        Start();
        // A module's .zdat file as CalibrationProcessLib makes it (its last 4 bytes a pixel unused).
        string zdat = Path.Combine(folder, "module.zdat"), back = Path.Combine(folder, "back.zdat"), sdat = NewFile("cabinet.sdat", CabinetBytes, 29);
        Assert.True(new CalibrationProcessLib.CalibrationProcess().TranslateDat2zdat(NewFile("module.dat", ModuleBytes, 23), 64, 64, zdat));
        // The Yes answer covers the confirmations of the write-all job; paths go to the single
        // write, single read and cabinet file in that order.
        using (new Dialogs(zdat, back, sdat) { MessageAnswer = DialogResult.Yes })
        {
            Ui.Run(form, "btnWriteOneModule", "写入模块校正数据 行:1 列:1... 成功!");
            Ui.Run(form, "btnReadOneModule", "读取模块校正数据 行:1 列:1... 成功!");
            // The cabinet job is started by handler name and runs in the background, so the test
            // polls until its success line appears and the form is idle.
            Ui.Handler(form, "btnWriteCabinetFileToAllModules_Click");
            Ui.WaitFor(() => Device.Output().Contains("写入所有模块文件到模块FLASH... 成功!") && Ui.Idle(form));
        }
        Assert.Equal(File.ReadAllBytes(zdat), File.ReadAllBytes(back));
        // Single write and read calls show the one-module buttons each made exactly one device
        // call.
        Assert.Single(Device.Calls("tws_Module_WriteCorrectionData2"));
        Assert.Single(Device.Calls("tws_Module_ReadCorrectionData2"));
        // The cabinet file went to the modules split and made .zdat (16 bytes a pixel).
        string written = Device.Calls("tws_Module_WriteCDAll2").Single();
        Assert.Contains("1_1.zdat\", total=4", written);
        // The first quoted path in the logged call, up to its first semicolon, is one split module
        // file; 64 x 64 x 16 = 65536 bytes confirms it was converted to .zdat.
        Assert.Equal(64 * 64 * 16, new FileInfo(written.Split('"')[1].Split(';')[0]).Length);
    }

    [Fact]
    public void Puts_the_modules_on_the_mainboard_timed()
    {
        Start();
        int device;
        DorreDorOper unit = Device.Unit(out device);
        string[] modules = Enumerable.Range(0, 4).Select(i => NewFile(i + ".dat", ModuleBytes, 31 + i)).ToArray();
        // Written in array order, module i lands in area row i / 2, column i % 2 below, so 2826 at
        // i = 2 is row index 1, column 0, the module the serial number test calls row 2, column 1.
        ushort[] addrs = { 2570, 3338, 2826, 3082 };
        for (int i = 0; i < 4; i++)
            unit.tws_Module_WriteCorrectionData(device, 257, addrs[i], 64, 64, 1024, true, modules[i], null);
        using (new Dialogs { MessageAnswer = DialogResult.Yes })
        {
            Ui.Handler(form, "btnModulesToMainboard_Click");
            Ui.WaitFor(() => Device.Output().Contains("校正数据写入主板成功!") && Ui.Idle(form));
        }
        // The text after the last success marker must hold an elapsed time in the
        // digits:digits:digitsms shape.
        Assert.Matches(@"\d+:\d+:\d+ms", Device.Output().Split(new[] { "校正数据写入主板成功!" }, StringSplitOptions.None).Last());
        string back = Path.Combine(folder, "back.sdat");
        unit.tws_ReadCorrectionData(device, 257, 128, 128, back, null);
        // Each module in its area.
        byte[] merged = new byte[CabinetBytes];
        for (int i = 0; i < 4; i++)
            Assert.True(new CalibrationProcessLib.CalibrationProcess().data_SetModuleData(merged, 128, 128, 64, 64, i / 2, i % 2, File.ReadAllBytes(modules[i]), 0));
        Assert.Equal(merged, File.ReadAllBytes(back));
    }

    [Fact]
    public void Converts_a_module_file_to_zdat_and_back_to_a_headed_dat()
    {
        Start();
        byte[] pixels = new byte[ModuleBytes];
        // Every pixel word is 0x0A40, 2624, so its 8-bit reduction is 2624 >> 5 = 82, the value
        // the assertions below trace.
        for (int i = 0; i < pixels.Length; i += 2)
        {
            pixels[i] = 0x0A;
            pixels[i + 1] = 0x40;
        }
        string dat = Path.Combine(folder, "m.dat"), zdat = Path.Combine(folder, "m.zdat"), again = Path.Combine(folder, "again.dat");
        File.WriteAllBytes(dat, pixels);
        // Paths in order: the .dat source and .zdat target of the first conversion, then the .zdat
        // source and .dat target of the second.
        using (Dialogs dialogs = new Dialogs(dat, zdat, zdat, again))
        {
            Ui.Click(form, "btnZdatConvert");
            Ui.Click(form, "btnZdatConvert");
            Assert.Equal(new[] { "文件转换完毕!", "文件转换完毕!" }, dialogs.Messages);
        }
        // 16 bytes a pixel: R1, G2, B3 kept whole, the other six to 8 bits (0x0A40 >> 5 = 82).
        byte[] z = File.ReadAllBytes(zdat);
        Assert.Equal(64 * 64 * 16, z.Length);
        Assert.Equal(new byte[] { 0x0A, 0x40, 82, 82, 82, 0x0A, 0x40 }, z.Take(7));
        // Back as a headed .dat: a 9-byte header and a checksum around each pixel row.
        byte[] d = File.ReadAllBytes(again);
        // Each row is a 9-byte header, 64 x 18 = 1152 pixel bytes and a one-byte checksum, 1162
        // bytes, so 64 rows give 74368 bytes.
        Assert.Equal((64 * 18 + 10) * 64, d.Length);
        // The header starts with 4, the row length 1162 as a high byte 4 and low byte 138, then
        // width and height of 64.
        Assert.Equal(new byte[] { 4, (64 * 18 + 10) >> 8, (64 * 18 + 10) & 0xff, 64, 64 }, d.Take(5));
        Assert.Equal(new byte[] { 0x0A, 0x40, 0x0A, 0x40 }, d.Skip(9).Take(4));
    }

    [Fact]
    public void Converts_sdat_to_dat_and_back_and_applies_a_region_coefficient_file()
    {
        Start();
        string sdat = NewFile("unit.sdat", CabinetBytes, 13), dat = Path.Combine(folder, "unit.dat"), again = Path.Combine(folder, "again.sdat");
        string coeff = Path.Combine(folder, "cool.txt");
        // Of the nine factors for the nine 16-bit words of a pixel, only the ninth is 2; the
        // trailing four values are passed as they stand.
        File.WriteAllText(coeff, "1,1,1,1,1,1,1,1,2,0,0,0,0\n");
        // Paths in order: sdat source and dat target, dat source and sdat target, then the sdat
        // and the coefficient file for the region step.
        using (new Dialogs(sdat, dat, dat, again, sdat, coeff))
        {
            Ui.Handler(form, "btnSdat2dat_Click");
            Ui.Handler(form, "btnDat2Sdat_Click");
            Ui.Handler(form, "button1_Click");
        }
        // Converting sdat to dat and back must give the exact bytes of the original.
        Assert.Equal(File.ReadAllBytes(sdat), File.ReadAllBytes(again));
        byte[] before = File.ReadAllBytes(sdat), after = File.ReadAllBytes(Path.Combine(folder, "unit_(cool).sdat"));
        // Only bytes 16 and 17, the ninth word of the first pixel, change: the old big-endian word
        // times 2, held at 65535 so it cannot wrap.
        Assert.Equal(Math.Min(65535, 2 * (before[16] << 8 | before[17])), after[16] << 8 | after[17]);
        // Every byte from 18 on is unchanged, so the coefficients touch only the first pixel here.
        Assert.Equal(before.Skip(18), after.Skip(18));

        // An upper-case extension gives the same output and leaves the source as it was.
        string upper = Path.Combine(folder, "unit2.SDAT");
        File.WriteAllBytes(upper, before);
        using (new Dialogs(upper, coeff))
            Ui.Handler(form, "button1_Click");
        Assert.Equal(before, File.ReadAllBytes(upper));
        // The output name is the source name plus the coefficient file's name in brackets, written
        // with a lower-case .sdat even for an upper-case source.
        Assert.Equal(after, File.ReadAllBytes(Path.Combine(folder, "unit2_(cool).sdat")));
    }

    [Fact]
    public void Writes_the_9553_oe_registers_from_files_and_reads_them_back()
    {
        Start();
        string source = Path.Combine(folder, "in"), read = Path.Combine(folder, "out");
        Directory.CreateDirectory(source);
        Directory.CreateDirectory(read);
        foreach (string colour in new[] { "R", "G", "B" })
        {
            // Rows run from i = 11 down to 0: the colour letter's code times 3 plus i, then 300 +
            // i, then 400 + i for the first eight and 0 after.
            IEnumerable<string> rows = Enumerable.Range(0, 12).Reverse().Select(i => string.Format("{0}\t{1}\t{2}", colour[0] * 3 + i, 300 + i, i < 8 ? 400 + i : 0));
            // The first row is written twice, so the read-back must reproduce all 13 lines
            // including the repeated one.
            File.WriteAllLines(Path.Combine(source, colour + ".txt"), new[] { rows.First() }.Concat(rows));
        }
        // Index 3 of this list must show up as nMode=3 in every OE write call.
        Ui.Find<ComboBox>(form, "cbOEConfig5060Hz").SelectedIndex = 3;
        using (new Dialogs(source, read))
        {
            Ui.Click(form, "btnWriteOE");
            Ui.Click(form, "btnReadOE");
        }
        Assert.All(Device.Calls("tws_Module_9553WriteOE"), c => Assert.Contains("nMode=3", c));
        foreach (string colour in new[] { "R", "G", "B" })
            Assert.Equal(File.ReadAllLines(Path.Combine(source, colour + ".txt")), File.ReadAllLines(Path.Combine(read, colour + ".txt")));
    }

    [Fact]
    public void Reads_the_parameters_with_the_gains_of_the_refresh_rate_in_use()
    {
        Start();
        int device;
        DorreDorOper unit = Device.Unit(out device);
        byte[] parameters = new byte[512];
        // The first four bytes are the unit's IP, printed as 10.0.0.6.
        new byte[] { 10, 0, 0, 6 }.CopyTo(parameters, 0);
        parameters[33] = 1;  // high refresh rate
        parameters[61] = 1;  // 50 Hz
        parameters[231] = 7; parameters[235] = 8; parameters[239] = 9;
        unit.tws_WriteParams(device, 257, parameters, 512);
        byte[] high = new byte[512];
        // 8500K (slot 4) of the high-refresh block: its 50 Hz words.
        new byte[] { 0, 7, 0, 8, 0, 9 }.CopyTo(high, 4 * 12 + 6);
        unit.tws_WriteFLASH(device, 257, 0x1E0400, high, 512);
        using (new Dialogs())
            Ui.Click(form, "btnReadParameters");
        Assert.Contains("IP地址:10.0.0.6", Device.Output());
        Assert.Contains("电流增益:7-8-9", Device.Output());
        Assert.Contains("当前色温:8500K", Device.Output());
    }

    [Fact]
    public void Sends_saves_and_loads_the_my9553_table()
    {
        Start();
        // Each register field has its own list, named by colour and field number.
        Func<string, ComboBox> list = name => Ui.Find<ComboBox>(form, "cbMY9553B_" + name);
        list("R1").SelectedIndex = 5;
        list("R6").SelectedIndex = 3;
        list("R11").SelectedIndex = 63;
        list("B8").SelectedIndex = 7;
        Ui.Find<ComboBox>(form, "cbMY9553_5060Hz").SelectedIndex = 4;
        string table = Path.Combine(folder, "table.txt"), bad = Path.Combine(folder, "bad.txt");
        // Paths in order: the save target, the good load and then the bad load.
        using (Dialogs dialogs = new Dialogs(table, table, bad))
        {
            Ui.Click(form, "btnMY9553_Red");
            Ui.Click(form, "btnMY9553_All");
            Ui.Click(form, "btnMY9553_Save");
            list("R1").SelectedIndex = 0;
            list("B8").SelectedIndex = 0;
            Ui.Click(form, "btnMY9553_Load");
            // Turning 63 into 64 puts a value past the last list index, so this load must fail.
            File.WriteAllLines(bad, File.ReadAllLines(table).Select(l => l.Replace("63", "64")));
            Ui.Click(form, "btnMY9553_Load");
            // The failed load is the only message box in the whole sequence; send, save and the
            // good load show none.
            Assert.Equal("文件打开失败!", dialogs.Messages.Single());
        }
        // Field 1 in the lowest bits, then 4, 4, 4, 2, 2 bits before field 6, and 3, 1, 3, 1, 1 before 11.
        uint red = 5u | 3u << 16 | 63u << 25, blue = 7u << 20;
        Assert.EndsWith(string.Format("n5060Hz=4, color=0, val={0}, bSPIControl=1)", red), Device.Calls("tws_Module_WriteMY9553")[0]);
        // Call 0 comes from the red button; the All button then sends red, green and blue as calls
        // 1 to 3, so call 3 is blue.
        Assert.EndsWith(string.Format("n5060Hz=4, color=2, val={0}, bSPIControl=1)", blue), Device.Calls("tws_Module_WriteMY9553")[3]);
        Assert.Equal(new[] { "5\t0\t0\t0\t0\t3\t0\t0\t0\t0\t63", "0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0", "0\t0\t0\t0\t0\t0\t0\t7\t0\t0\t0" }, File.ReadAllLines(table));
        // Selections restored by the good load survive the failed one.
        Assert.Equal(5, list("R1").SelectedIndex);
        Assert.Equal(7, list("B8").SelectedIndex);
    }

    [Fact]
    public void Sets_and_resets_contrast_and_black_level()
    {
        Start();
        TrackBar contrast = Ui.Find<TrackBar>(form, "trackBar_Contrast");
        contrast.Value = 70;
        Ui.Find<TrackBar>(form, "trackBar_BlackLevel").Value = 20;
        // Moving the trackbar updates its label straight away, before any button is pressed.
        Assert.Equal("70", Ui.Find<Label>(form, "lbContrast").Text);
        using (new Dialogs())
        {
            Ui.Handler(form, "btnContrast_Click");
            Ui.Handler(form, "btnBlackLevel_Click");
            Ui.Handler(form, "btnResetContrastAndBlackLevel_Click");
        }
        Assert.EndsWith("val=70)", Device.Calls("tws_SetContrast").Single());
        Assert.EndsWith("val=20)", Device.Calls("tws_SetBlackLevel").Single());
        Assert.Single(Device.Calls("tws_ResetContrastAndBlackLevel"));
        // The reset puts both bars back to 50 and refreshes their labels as well as calling the
        // unit.
        Assert.Equal(50, contrast.Value);
        Assert.Equal("50", Ui.Find<Label>(form, "lbBlackLevel").Text);
    }

    [Fact]
    public void Writes_reads_back_and_saves_the_width_data_reloads_it_and_switches_the_refresh_rate()
    {
        Start();
        Ui.Find<ComboBox>(form, "cbMY9553B_G6").SelectedIndex = 4;
        Ui.Find<ComboBox>(form, "cbMY9553_5060Hz").SelectedIndex = 2;
        Ui.Find<ComboBox>(form, "cbSwithRefreshRate").SelectedIndex = 1;
        string saved = Path.Combine(folder, "widths.txt");
        using (new Dialogs(saved))
        {
            Ui.Click(form, "btn9553WidthDataWrite2MB");
            Ui.Click(form, "btn9553WidthDataReadBack");
            Ui.Click(form, "btnSaveMB9553WidthData");
            Ui.Click(form, "btnReloadMY9553WidthControl");
            Ui.Handler(form, "btnSwithRefreshRate_Click");
        }
        // Twelve write calls carry nMode=2, the 50/60 Hz index chosen above.
        Assert.Equal(12, Device.Calls("tws_ReadWriteMB9553WidthData2").Count(c => c.Contains("bWrite=1") && c.Contains("nMode=2")));
        // One line per module of the 2 x 2 unit, named row_column, with G6's value 4 in the middle
        // column.
        string[] widths = { "0_0\t0\t4\t0", "0_1\t0\t4\t0", "1_0\t0\t4\t0", "1_1\t0\t4\t0" };
        Assert.Contains(string.Join("\n", widths), Device.Output());
        Assert.Equal(widths, File.ReadAllLines(saved));
        Assert.EndsWith("val=2)", Device.Calls("tws_Module_ReLoadMY9553Data").Single());
        // Index 1 of the refresh list is sent as value 0.
        Assert.EndsWith("val=0)", Device.Calls("tws_Module_9553SwitchRefreshRate").Single());
    }

    [Fact]
    public void Selects_2d_3d_and_sync_sends_the_pockmark_values_and_sets_the_colour_temperature()
    {
        Start();
        Ui.Find<ComboBox>(form, "cbSelect2D3D").SelectedIndex = 1;
        // Choosing PC1 by text must be sent as value 4.
        Ui.Find<ComboBox>(form, "cb3DSync2").Text = "PC1";
        Ui.Find<NumericUpDown>(form, "numPockmarkCriticalPoint").Value = 12;
        Ui.Find<ComboBox>(form, "cbColorTemp").Text = "Custom";
        using (new Dialogs
        {
            OnForm = dialog =>
            {
                // Only the colour temperature dialog is handled; it sets the 60 Hz green input,
                // applies it and closes itself.
                if (!(dialog is frmColorTemp))
                    return false;
                Ui.Find<NumericUpDown>(dialog, "input60Hz_G").Value = 30;
                Ui.Click(dialog, "btnConfig");
                dialog.Close();
                return true;
            }
        })
        {
            Ui.Handler(form, "btnSelect2D3D_Click");
            Ui.Handler(form, "btn3DSync2_Click");
            Ui.Handler(form, "btn_pockmark1_Click");
            Ui.Handler(form, "btn_pockmark2_Click");
            Ui.Handler(form, "btn_pockmark3_Click");
            Ui.Handler(form, "btnPockmarkReadBack_Click");
            Ui.Click(form, "btnSetColorTemp");
            Ui.Click(form, "btnColorTempConfig");
        }
        Assert.Contains("val=1", Device.Calls("tws_Module_Select2D3D").Single());
        Assert.EndsWith("val=4)", Device.Calls("tws_3DSync2").Single());
        Assert.EndsWith("val=12)", Device.Calls("tws_pockmark_criticalPoint").Single());
        Assert.Single(Device.Calls("tws_pockmark_average"));
        Assert.Single(Device.Calls("tws_pockmark_compensation"));
        Assert.Contains("回读参数 成功", Device.Output());
        // Custom is sent as colour temperature value 2.
        Assert.EndsWith("val=2)", Device.Calls("tws_SelectColorTemperature").Single());
        int device;
        byte[] flash = new byte[512];
        Device.Unit(out device).tws_ReadFLASH(device, 0, 0x1E0000, flash, 512);
        // The dialog's green value 30 is stored big-endian at bytes 26 and 27 of the flash block
        // at 0x1E0000.
        Assert.Equal(new byte[] { 0, 30 }, flash.Skip(26).Take(2));
    }

    [Fact]
    public void Sends_the_module_and_unit_settings()
    {
        Start();
        string batch = Path.Combine(folder, "batch.txt"), region = Path.Combine(folder, "region.txt");
        // One pair of numbers in the batch file gives a batch write of length 1.
        File.WriteAllText(batch, "3 7\n");
        // Nine values in the region file give a brightness write of length 9.
        File.WriteAllText(region, "1,2,3,4,5,6,7,8,9");
        Ui.Find<ComboBox>(form, "cbCurrentGain_5060Hz").SelectedIndex = 4;
        Ui.Find<NumericUpDown>(form, "inputCurrentGainRed").Value = 9;
        Ui.Find<ComboBox>(form, "cbZeroLineData_5060Hz").SelectedIndex = 1;
        Ui.Find<NumericUpDown>(form, "inputChargeTime").Value = 100;
        using (new Dialogs(batch, region))
        {
            Ui.Click(form, "btnSetCurrentGain");
            Ui.Click(form, "btnSetRegValue");
            Ui.Click(form, "btnRegisterBatch");
            Ui.Click(form, "btnSetZeroDataLine");
            Ui.Click(form, "btnSetChargeTime");
            Ui.Handler(form, "btnSwitchFPGA8bit10bit_Click");
            Ui.Click(form, "btnColorRegion");
        }
        // Index 4 of the 50/60 Hz list and the red gain 9 go out with mode 0 and no SPI control.
        Assert.EndsWith("mode5060Hz=4, mode=0, val=9, bSPIControl=0)", Device.Calls("tws_Module_CurrentGain5060Hz").Single());
        Assert.Single(Device.Calls("tws_Module_WriteRegister"));
        Assert.Contains("nLen=1", Device.Calls("tws_Module_BatchWriteRegister2").Single());
        Assert.Contains("mode5060Hz=1, grayLevel=1", Device.Calls("tws_SetZeroLine").Single());
        Assert.EndsWith("mode=0, val=100)", Device.Calls("tws_SetChargeTime").Single());
        Assert.EndsWith("val=0)", Device.Calls("tws_SwitchFPGA8bit10bit").Single());
        Assert.Contains("nLen=9", Device.Calls("tws_SetBrightness2").Single());
    }

    [Fact]
    public void Host_events_show_the_packets_and_hide_the_panel_for_07mm_types()
    {
        // Packet display is turned on before Start so the form reports each packet it sends and
        // receives.
        BaseFormV2.Settings["ShowDataPackage"] = "true";
        Start();
        using (new Dialogs())
            Ui.Click(form, "btnCalibrationOn");
        Assert.Contains("发送:01 01 ", Device.Output());
        Assert.Contains("接收:00", Device.Output());
        // The form is closed so Start can open a new one that reads the changed panel type.
        form.Close();

        BaseFormV2.Settings["PanelSubName"] = "TWS007 0.7mm";
        Start();
        // A panel type naming 0.7mm hides panel1 once the form opens.
        Assert.False(Ui.Find<Panel>(form, "panel1").Visible);
    }
}

/*
 * Each test opens the form with Start and answers its dialogs through a Dialogs scope. It presses
 * buttons through Ui, then checks what reached the unit: the calls Device recorded, the text the
 * form logged, or data read straight from the unit through Device.Unit. Paths given to Dialogs go
 * to the form's file dialogs in the order the form opens them. MessageAnswer, or the
 * MessageAnswers queue, answers its questions. Device.Mark starts a fresh window, so later Calls
 * and Output see only what followed it. Values written to BaseFormV2.Settings between clicks take
 * effect on the next click, which is how the module address and the IP range change within a test.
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
/// The MY9552 factory form's jobs, through the form as Program creates it, with the tws.dll
/// stand-in as the unit (address 1,1 = 257; a TWS012: 2 x 2 modules of 64 x 64 pixels).
/// </summary>
public class FrmMainTests : FormTests
{
    /// <summary>
    /// Every pixel takes 18 bytes, so a 128 x 128 cabinet is 294912 bytes and a 64 x 64 module is
    /// 73728. These are the sizes the form accepts; the split below refuses a 1000-byte file.
    /// </summary>
    const int CabinetBytes = 128 * 128 * 18, ModuleBytes = 64 * 64 * 18;
    /// <summary>
    /// The TWS012's module addresses, row by row.
    /// </summary>
    static readonly ushort[] Modules = { 2570, 3338, 2826, 3082 };

    public FrmMainTests() : base("LorneVan")
    {
    }

    /// <summary>
    /// Module (row, col)'s area of a cabinet's data, as CalibrationProcessLib cuts it.
    /// </summary>
    static byte[] Area(byte[] cabinet, int row, int col)
    {
        byte[] module = new byte[ModuleBytes];
        // data_GetModuleData fills module with the 64 x 64 block at (row, col) of the 128 x 128
        // cabinet. A false return fails the test here, so a comparison never runs against a zeroed
        // array.
        Assert.True(new CalibrationProcessLib.CalibrationProcess().data_GetModuleData(cabinet, 128, 128, 64, 64, row, col, module, 0));
        return module;
    }

    [Fact]
    public void Uploads_the_mainboard_fpga_stops_an_upload_and_reloads_the_fpga()
    {
        Start();
        string rpd = NewFile("mb.rpd", 3000);
        // The single path answers the browse dialog. Both uploads and the reload then use the file
        // it chose.
        using (new Dialogs(rpd))
        {
            Ui.Click(form, "btnBrowseMBFPGA");
            Ui.Run(form, "btnUploadMBFPGA", "主板 FPGA 上传 成功!");
            // A successful upload enables the reload button.
            Assert.True(Ui.Find<Button>(form, "btnReloadFPGA").Enabled);
            // An upload stopped midway must end in the failure message. The reload after it still
            // succeeds, and the read-back below still matches the file.
            Ui.RunAndStop(form, "btnUploadMBFPGA", "主板 FPGA 上传 失败!");
            Ui.Run(form, "btnReloadFPGA", "重新加载主板FPGA成功");
        }
        int device;
        string back = Path.Combine(folder, "back.rpd");
        // Device.Unit hands out the unit object and its handle. The test reads the FPGA image
        // straight from mainboard address 257, not through the form, so it sees what the unit
        // actually holds.
        Device.Unit(out device).tws_ReadFPGA(device, 257, back, 0, null);
        Assert.Equal(File.ReadAllBytes(rpd), File.ReadAllBytes(back));
        Assert.Single(Device.Calls("tws_ReloadFPGA"));
    }

    [Fact]
    public void Uploads_the_mainboard_mcu_firmware_and_stops_an_upload()
    {
        Start();
        string bin = NewFile("mcu.bin", 2000, 3);
        using (new Dialogs(bin))
        {
            Ui.Click(form, "btnBrowseMCU");
            Ui.Run(form, "btnUploadMCU", "主板 MCU 上传 成功!");
            // The stopped second upload must report failure. The firmware read back below must
            // still equal the file.
            Ui.RunAndStop(form, "btnUploadMCU", "主板 MCU 上传 失败!");
        }
        int device;
        string back = Path.Combine(folder, "back.bin");
        Device.Unit(out device).tws_ReadMCU(device, 257, back, null);
        Assert.Equal(File.ReadAllBytes(bin), File.ReadAllBytes(back));
    }

    [Fact]
    public void Writes_and_reads_back_the_mainboard_calibration_data()
    {
        Start();
        // Two paths, one per dialog: the write's browse gets sdat, and the read's browse gets
        // back, where the read saves what the unit returns.
        string sdat = NewFile("unit.sdat", CabinetBytes), back = Path.Combine(folder, "back.sdat");
        using (new Dialogs(sdat, back))
        {
            Ui.Click(form, "btnBrowseCalibrationFile_Write");
            Ui.Run(form, "btnWriteCalibrationData", "主板 校正数据 写入 成功!");
            Ui.Click(form, "btnBrowseCalibrationFile_Read");
            Ui.Run(form, "btnReadCalibrationData", "主板 校正数据 读取 成功!");
        }
        Assert.Equal(File.ReadAllBytes(sdat), File.ReadAllBytes(back));
        // The write sends the whole cabinet, 128 x 128, to address 257 in one call.
        Assert.Contains("addrMB=257, width=128, height=128", Device.Calls("tws_WriteCorrectionData").Single());
    }

    [Fact]
    public void Turns_correction_on_for_the_unit_and_off_for_each_ip_of_the_group()
    {
        Start();
        using (new Dialogs())
        {
            Ui.Click(form, "btnCalibrationOn");
            // Correction on goes to the single unit at the start IP, as one call.
            Assert.EndsWith("addrMB=257, val=1)", Device.Calls("tws_SetCorrectionONOFF").Single());

            // The wider range takes effect on the next click. Mark drops everything recorded so
            // far, so the three opens below belong to correction off alone.
            BaseFormV2.Settings["EndIPAddress"] = "127.0.0.3";
            Device.Mark();
            Ui.Click(form, "btnCalibrationOff");
        }
        Assert.Equal(new[] { "127.0.0.1", "127.0.0.2", "127.0.0.3" }, Device.Calls("sys_OpenDev").Select(c => c.Split('"')[1]));
        // Each of the three IPs gets its own val=0 call, and the log names the last of them.
        Assert.Equal(3, Device.Calls("tws_SetCorrectionONOFF").Count(c => c.EndsWith("val=0)")));
        Assert.Contains("127.0.0.3 校正关闭 成功", Device.Output());
    }

    [Fact]
    public void A_group_whose_last_ip_comes_before_its_first_sends_nothing()
    {
        Start();
        // A start of .5 with an end of .2 makes this form open no device. Calls() with no name
        // holds every recorded call, and it must be empty.
        BaseFormV2.Settings["StartIPAddress"] = "127.0.0.5";
        BaseFormV2.Settings["EndIPAddress"] = "127.0.0.2";
        using (new Dialogs())
            Ui.Click(form, "btnCalibrationOn");
        Assert.Empty(Device.Calls());
    }

    [Fact]
    public void Writes_module_serial_numbers_typed_or_from_the_clock_and_reads_them_back()
    {
        Start();
        // Fills the serial-number dialog with a 17-digit number and presses OK. It returns false
        // for any other form, so only frmSerialNum is answered here.
        Func<Form, bool> typeSerial = dialog =>
        {
            if (!(dialog is frmSerialNum))
                return false;
            Ui.Find<TextBox>(dialog, "tbSerialNum").Text = "20240102030405067";
            Ui.Click(dialog, "btnOK");
            return true;
        };
        // Yes confirms the write, the typed number goes to module 1,1, and the single read then
        // logs it.
        using (new Dialogs { MessageAnswer = DialogResult.Yes, OnForm = typeSerial })
        {
            Ui.Click(form, "btnWriteOneModuleSN");
            Ui.Click(form, "btnReadOneModuleSN");
        }
        Assert.Contains("读取第1行 第1列 时间码 成功! 20240102030405067", Device.Output());

        // Yes to the write, No to typing: the clock gives the number.
        Dialogs clock = new Dialogs();
        clock.MessageAnswers.Enqueue(DialogResult.Yes);
        clock.MessageAnswers.Enqueue(DialogResult.No);
        using (clock)
            Ui.Click(form, "btnWriteOneModuleSN");
        // The 17 characters after the last write header are the number just written. Only their
        // first 8, the date, are compared, because the time part depends on the moment of the
        // write.
        string written = Device.Output().Split(new[] { "写入第1行 第1列 时间码" }, StringSplitOptions.None).Last().Substring(0, 17);
        Assert.StartsWith(DateTime.Now.ToString("yyyyMMdd"), written);

        using (new Dialogs { MessageAnswer = DialogResult.Yes })
        {
            Ui.Run(form, "btnWriteAllModuleSN", "时间码写入完毕");
            // Takes the first five lines after the write-all summary header. After Mark, the
            // read-all summary must give the same five, and four of them must name a module with
            // today's date.
            string[] all = Device.Output().Split(new[] { "时间码写入完毕:" }, StringSplitOptions.None)[1].Split('\n').Take(5).ToArray();
            Device.Mark();
            Ui.Run(form, "btnReadAllModuleSN", "时间码读取完毕");
            Assert.Equal(all, Device.Output().Split(new[] { "时间码读取完毕:" }, StringSplitOptions.None)[1].Split('\n').Take(5).ToArray());
            Assert.Equal(4, all.Count(l => l.Contains("列模块:" + DateTime.Now.ToString("yyyyMMdd"))));
        }
        // Black while the modules are written, blue afterwards.
        Assert.Equal(new[] { "val=5)", "val=3)" }, Device.Calls("tws_SetTestColor").Select(c => c.Substring(c.Length - 6)));
    }

    [Fact]
    public void A_serial_number_reads_as_zeros_when_blank_and_as_wrong_when_not_digits()
    {
        Start();
        int device;
        DorreDorOper unit = Device.Unit(out device);
        // An area of 0xff bytes must read as 17 zeros. A 16-digit number ending in X must read as
        // a format error. Both arrays are 1024 bytes long.
        byte[] blank = Enumerable.Repeat((byte)0xff, 1024).ToArray(), bad = Encoding.ASCII.GetBytes("2024010203040506X").Concat(new byte[1007]).ToArray();
        // Written straight through the unit into row 1 col 1 and row 1 col 2, bypassing the form,
        // so only the form's reading is under test.
        unit.tws_Module_SerialNumber(device, 257, Modules[0], true, blank, blank.Length, true);
        unit.tws_Module_SerialNumber(device, 257, Modules[1], true, bad, bad.Length, true);
        using (new Dialogs())
        {
            Ui.Click(form, "btnReadOneModuleSN");
            Ui.Run(form, "btnReadAllModuleSN", "时间码读取完毕");
        }
        Assert.Contains("第1行 第1列 时间码 成功! 00000000000000000", Device.Output());
        Assert.Contains("第1行 第2列模块:序列号格式有误", Device.Output());

        // Column 2, row 1 is the module holding the bad number. The single read prints the error
        // text after its success header rather than failing.
        BaseFormV2.Settings["ModuleAddress"] = "2,1";
        using (new Dialogs())
            Ui.Click(form, "btnReadOneModuleSN");
        Assert.Contains("读取第1行 第2列 时间码 成功! 时间码错误", Device.Output());
    }

    [Fact]
    public void A_typed_serial_number_must_have_17_digits()
    {
        // The dialog is shown alone, without Start, so its check runs without any unit.
        frmSerialNum dialog = Ui.Show(new frmSerialNum());
        TextBox text = Ui.Find<TextBox>(dialog, "tbSerialNum");
        using (Dialogs dialogs = new Dialogs())
        {
            // Both 16 digits and 17 characters with a letter are refused with the same message.
            foreach (string bad in new[] { "2024010203040506", "2024010203040506a" })
            {
                text.Text = bad;
                Ui.Click(dialog, "btnOK");
            }
            Assert.Equal(new[] { "序列号格式有误", "序列号格式有误" }, dialogs.Messages);
        }
        // Two refused OKs leave DialogResult at None, so the dialog stays open for another try.
        Assert.Equal(DialogResult.None, dialog.DialogResult);
        text.Text = "20240102030405067";
        Ui.Click(dialog, "btnOK");
        Assert.Equal("20240102030405067", dialog.szSerialNum);
        dialog.Close();
    }

    [Fact]
    public void Writes_one_module_and_reads_it_back()
    {
        Start();
        string dat = NewFile("module.dat", ModuleBytes, 5), back = Path.Combine(folder, "back.dat");
        // Column 2, row 2 is Modules[3], 3082, as the call asserted below shows.
        BaseFormV2.Settings["ModuleAddress"] = "2,2";
        // dat answers the write's dialog and back answers the read's. Yes answers any question
        // either job asks.
        using (new Dialogs(dat, back) { MessageAnswer = DialogResult.Yes })
        {
            Ui.Run(form, "btnWriteOneModule", "写入模块校正数据 行:2 列:2... 成功!");
            Ui.Run(form, "btnReadOneModule", "读取模块校正数据 行:2 列:2... 成功!");
        }
        Assert.Equal(File.ReadAllBytes(dat), File.ReadAllBytes(back));
        // The module is sent as 64 x 64 to its own module address.
        Assert.Contains("addrModule=3082, width=64, height=64", Device.Calls("tws_Module_WriteCorrectionData").Single());
    }

    [Fact]
    public void Writes_a_cabinet_file_to_all_modules_reads_them_all_and_puts_them_on_the_mainboard()
    {
        Start();
        // The cabinet file goes to the write-all. The modules folder is where the read-all saves
        // its files; the mainboard step asks for no path.
        string sdat = NewFile("cabinet.sdat", CabinetBytes, 7), modules = Path.Combine(folder, "modules");
        Directory.CreateDirectory(modules);
        using (new Dialogs(sdat, modules) { MessageAnswer = DialogResult.Yes })
        {
            Ui.Run(form, "btnWriteCabinetFileToAllModules", "写入所有模块文件到模块FLASH... 成功!");
            Ui.Run(form, "btnReadAllModules", "读取模块校正数据 行:2 列:2 成功!");
            Ui.Run(form, "btnModulesToMainboard", "校正数据写入主板成功!");
        }
        byte[] cabinet = File.ReadAllBytes(sdat);
        // Each module file, named row_col.dat, must hold exactly the area Area cuts for it. For
        // example, i = 2 gives 1_0.dat, row 1 column 0.
        for (int i = 0; i < 4; i++)
            Assert.Equal(Area(cabinet, i / 2, i % 2), File.ReadAllBytes(Path.Combine(modules, (i / 2) + "_" + (i % 2) + ".dat")));
        int device;
        string back = Path.Combine(folder, "back.sdat");
        // Reading the mainboard back at full size must give the cabinet again, which shows the
        // modules were joined in their right places.
        Device.Unit(out device).tws_ReadCorrectionData(device, 257, 128, 128, back, null);
        Assert.Equal(cabinet, File.ReadAllBytes(back));
    }

    [Fact]
    public void Stops_reading_all_modules()
    {
        Start();
        string modules = Path.Combine(folder, "modules");
        Directory.CreateDirectory(modules);
        using (new Dialogs(modules, modules) { MessageAnswer = DialogResult.Yes })
            Ui.RunAndStop(form, "btnReadAllModules", "用户终止");
        // Stopping before all four module reads finish must leave fewer than four files. The test
        // colour must still end at val=3.
        Assert.True(Directory.GetFiles(modules).Length < 4);
        Assert.EndsWith("val=3)", Device.Calls("tws_SetTestColor").Last());
    }

    [Fact]
    public void Splits_a_cabinet_file_writes_the_module_files_and_merges_them_again()
    {
        Start();
        string sdat = NewFile("cabinet.sdat", CabinetBytes, 11), parts = Path.Combine(folder, "parts"), merged = Path.Combine(folder, "merged.sdat");
        Directory.CreateDirectory(parts);
        string[] files = Enumerable.Range(0, 4).Select(i => Path.Combine(parts, (i / 2) + "_" + (i % 2) + ".dat")).ToArray();
        // A file that is not the cabinet's size is refused; the cabinet's is cut into its modules' areas.
        using (Dialogs dialogs = new Dialogs(NewFile("short.sdat", 1000), parts, sdat, parts) { MessageAnswer = DialogResult.Yes })
        {
            Ui.Click(form, "btnSplit");
            Assert.Equal("箱体校正数据拆分 失败!", dialogs.Messages.Last());
            Ui.Click(form, "btnSplit");
            Assert.Equal("箱体校正数据拆分 成功!", dialogs.Messages.Last());
        }
        for (int i = 0; i < 4; i++)
            Assert.Equal(Area(File.ReadAllBytes(sdat), i / 2, i % 2), File.ReadAllBytes(files[i]));
        // One multi-select string, each path quoted and the order reversed. Placement must
        // therefore follow each file's row_col name, not the order the files were picked.
        using (new Dialogs("\"" + string.Join("\" \"", files.AsEnumerable().Reverse()) + "\""))
            Ui.Run(form, "btnWriteModuleFiles", "写入所有模块文件到模块FLASH... 成功!");
        // All four modules go in a single call.
        Assert.EndsWith("total=4, func=set)", Device.Calls("tws_Module_WriteCDAll").Single());
        int device;
        DorreDorOper unit = Device.Unit(out device);
        string back = Path.Combine(folder, "back.dat");
        // Modules[2] is row 1 column 0. Its flash must hold files[2], 1_0.dat, despite the
        // reversed order.
        unit.tws_Module_ReadCorrectionData(device, 257, Modules[2], 64, 64, 1024, true, back, null);
        Assert.Equal(File.ReadAllBytes(files[2]), File.ReadAllBytes(back));

        // Merge without reading the serial numbers: No to that question, the files typed in.
        Dialogs merge = new Dialogs
        {
            OnForm = dialog =>
            {
                if (!(dialog is frmComboBoard))
                    return false;
                Ui.Find<TextBox>(dialog, "tbModuleFiles").Lines = files;
                Ui.Find<TextBox>(dialog, "tbOutFile").Text = merged;
                // After this answer: the merge's own message box must find the answers running.
                dialog.BeginInvoke((Action)(() => Ui.Click(dialog, "btnCombine")));
                return true;
            }
        };
        // The queue is used in order: the first question gets Yes and the second gets No.
        merge.MessageAnswers.Enqueue(DialogResult.Yes);
        merge.MessageAnswers.Enqueue(DialogResult.No);
        using (merge)
        {
            Ui.Click(form, "btnMerge");
            // The merge's own message starts with the output path.
            Assert.StartsWith("合并 " + merged + " 成功!", merge.Messages.Last());
        }
        // Merging the split files must rebuild the cabinet byte for byte.
        Assert.Equal(File.ReadAllBytes(sdat), File.ReadAllBytes(merged));
    }

    [Fact]
    public void Merging_after_reading_the_serial_numbers_lists_the_files_named_after_them()
    {
        Start();
        int device;
        DorreDorOper unit = Device.Unit(out device);
        // Each module gets a serial number ending in its index, so each listed file name shows
        // which module it came from.
        for (int i = 0; i < 4; i++)
        {
            byte[] sn = Encoding.ASCII.GetBytes("2024010203040506" + i).Concat(new byte[1007]).ToArray();
            unit.tws_Module_SerialNumber(device, 257, Modules[i], true, sn, sn.Length, true);
        }
        string[] listed = null;
        // Only the folder is answered. The dialog's list is read and the dialog closed without
        // combining.
        using (new Dialogs(folder)
        {
            MessageAnswer = DialogResult.Yes,
            OnForm = dialog =>
            {
                if (!(dialog is frmComboBoard))
                    return false;
                listed = Ui.Find<TextBox>(dialog, "tbModuleFiles").Lines;
                dialog.Close();
                return true;
            }
        })
            Ui.Click(form, "btnMerge");
        // Files follow Modules order, each named after its serial in the chosen folder. For
        // example, i = 2 gives folder\20240102030405062.dat for Modules[2].
        Assert.Equal(Enumerable.Range(0, 4).Select(i => folder + "\\2024010203040506" + i + ".dat"), listed);
    }

    [Fact]
    public void Converts_sdat_to_dat_and_back()
    {
        Start();
        string sdat = NewFile("unit.sdat", CabinetBytes, 13), dat = Path.Combine(folder, "unit.dat"), again = Path.Combine(folder, "again.sdat");
        // sdat to dat takes a source and a target (sdat, dat). dat to sdat takes the next two
        // (dat, again).
        using (Dialogs dialogs = new Dialogs(sdat, dat, dat, again))
        {
            Ui.Click(form, "btnSdat2dat");
            Ui.Click(form, "btnDat2Sdat");
            Assert.Equal(new[] { "文件转换完毕!", "文件转换完毕!" }, dialogs.Messages);
        }
        Assert.Equal(File.ReadAllBytes(sdat), File.ReadAllBytes(again));
    }

    [Fact]
    public void A_dat_row_is_a_header_the_pixel_row_and_a_checksum()
    {
        // A 3 x 2 sdat of 108 bytes holding 200 + i, wrapping past 255. Sdat2Dat is called
        // directly on streams with width 3 and height 2.
        byte[] sdat = Enumerable.Range(0, 3 * 2 * 18).Select(i => (byte)(200 + i)).ToArray();
        MemoryStream dat = new MemoryStream();
        frmMain.Sdat2Dat(new MemoryStream(sdat), dat, 3, 2);
        byte[] rows = dat.ToArray();
        // Each dat row is 64 bytes: 9 header bytes, 3 x 18 = 54 pixel bytes and 1 checksum. Two
        // rows therefore make 128.
        Assert.Equal(2 * 64, rows.Length);
        Assert.Equal(new byte[] { 4, 0, 64, 0xff, 0xff, 0xff, 1, 0xff, 1 }, rows.Skip(64).Take(9));
        // Row 1's pixel bytes are sdat bytes 54 to 107, copied in order after its header.
        Assert.Equal(sdat.Skip(54).Take(54), rows.Skip(64 + 9).Take(54));
        // A row's last byte is the sum of its other 63 bytes cut to a byte. For row 1 that is
        // bytes 64 to 126 summed, modulo 256.
        Assert.Equal((byte)rows.Skip(64).Take(63).Sum(b => b), rows[127]);
    }

    [Fact]
    public void Files_of_the_wrong_size_or_with_bad_numbers_get_the_forms_messages()
    {
        Start();
        // small fails the size check of both conversions. bad.txt has a non-number, x, on its
        // second line.
        string small = NewFile("small.sdat", 100), bad = Path.Combine(folder, "bad.txt");
        File.WriteAllText(bad, "1,2\n3,x\n");
        // The four paths go to the four clicks that browse. The FPGA upload, with no file browsed,
        // gives the last message.
        using (Dialogs dialogs = new Dialogs(small, small, bad, bad))
        {
            Ui.Click(form, "btnSdat2dat");
            Ui.Click(form, "btnDat2Sdat");
            Ui.Click(form, "btnRegisterBatch");
            Ui.Click(form, "btnColorRegion");
            Ui.Click(form, "btnUploadMBFPGA");
            Assert.Equal(new[] { "文件大小错误!请检查箱体类型", "文件大小错误!请检查箱体类型", "文件打开失败!", "文件打开失败!", "文件不能为空!" }, dialogs.Messages);
        }
        // None of the refused jobs sends any tws_ call.
        Assert.DoesNotContain(Device.Calls(), c => c.Contains("tws_"));
    }

    [Fact]
    public void Applies_a_region_coefficient_file_to_an_sdat()
    {
        Start();
        byte[] pixels = new byte[CabinetBytes];
        // Every even byte is 0x10, so each of a pixel's nine little-endian words holds 16.
        for (int i = 0; i < pixels.Length; i += 2)
            pixels[i] = 0x10;
        string sdat = Path.Combine(folder, "unit.sdat"), coeff = Path.Combine(folder, "warm.txt");
        File.WriteAllBytes(sdat, pixels);
        File.WriteAllText(coeff, "2,1,1,1,1,1,1,1,0.5,0,1,0,0\n");
        using (Dialogs dialogs = new Dialogs(sdat, coeff))
        {
            // The handler is raised by its method name rather than through a button.
            Ui.Handler(form, "button1_Click");
            Assert.Equal("处理完毕!", dialogs.Messages.Single());
        }
        string result = Path.Combine(folder, "unit_(warm).sdat");
        // The result is written next to the source, named with _(warm) taken from the coefficient
        // file's name. Its path replaces the write box's text.
        Assert.Equal(result, Ui.Find<TextBox>(form, "tbCalibrationData_Write").Text);
        byte[] after = File.ReadAllBytes(result);
        // Rows 0-1 of column 0: R1 doubled, B3 halved; elsewhere as before.
        Assert.Equal(new byte[] { 0x20, 0 }, after.Skip(128 * 18).Take(2));
        // Byte 16 of that pixel is word 8, which goes from 16 to 8.
        Assert.Equal(new byte[] { 0x08, 0 }, after.Skip(128 * 18 + 16).Take(2));
        // Row 0, pixel 1 at byte 18 and row 2, pixel 0 at byte 4608 keep 16.
        Assert.Equal(new byte[] { 0x10, 0 }, after.Skip(18).Take(2));
        Assert.Equal(new byte[] { 0x10, 0 }, after.Skip(2 * 128 * 18).Take(2));

        // An upper-case extension gives the same output and leaves the source as it was.
        string upper = Path.Combine(folder, "unit2.SDAT");
        File.WriteAllBytes(upper, pixels);
        using (new Dialogs(upper, coeff))
            Ui.Handler(form, "button1_Click");
        Assert.Equal(pixels, File.ReadAllBytes(upper));
        Assert.Equal(after, File.ReadAllBytes(Path.Combine(folder, "unit2_(warm).sdat")));
    }

    [Fact]
    public void Writes_the_oe_registers_from_files_and_reads_them_back()
    {
        Start();
        string source = Path.Combine(folder, "in"), read = Path.Combine(folder, "out");
        Directory.CreateDirectory(source);
        Directory.CreateDirectory(read);
        foreach (string colour in new[] { "R", "G", "B" })
        {
            // As a read writes them: register 11 first and twice, down to 0; the third group has 8.
            IEnumerable<string> rows = Enumerable.Range(0, 12).Reverse().Select(i => string.Format("{0}\t{1}\t{2}", colour[0] + i, 100 + i, i < 8 ? 200 + i : 0));
            File.WriteAllLines(Path.Combine(source, colour + ".txt"), new[] { rows.First() }.Concat(rows));
        }
        // Index 1 selects the 50 Hz write, as the WriteOE50Hz count below shows.
        Ui.Find<ComboBox>(form, "cbOEConfig5060Hz").SelectedIndex = 1;
        using (new Dialogs(source, read))
        {
            Ui.Click(form, "btnWriteOE");
            Ui.Click(form, "btnReadOE");
        }
        // Three colours times three register groups make nine writes.
        Assert.Equal(9, Device.Calls("tws_Module_WriteOE50Hz").Length);
        foreach (string colour in new[] { "R", "G", "B" })
            Assert.Equal(File.ReadAllLines(Path.Combine(source, colour + ".txt")), File.ReadAllLines(Path.Combine(read, colour + ".txt")));
        Assert.Contains("正在写入 蓝色 寄存器OE值  成功!", Device.Output());
    }

    [Fact]
    public void Reads_and_shows_the_parameters()
    {
        Start();
        int device;
        DorreDorOper unit = Device.Unit(out device);
        byte[] parameters = new byte[512];
        // Bytes 0 to 3 are the IP, logged as 10.0.0.5.
        new byte[] { 10, 0, 0, 5 }.CopyTo(parameters, 0);
        parameters[183] = 7; parameters[187] = 8; parameters[191] = 9;
        unit.tws_WriteParams(device, 257, parameters, 512);
        byte[] flash = new byte[512];
        // Big-endian words 7, 8 and 9 at offset 12 of the flash block at 0x1E0000, together with
        // the gains at bytes 183, 187 and 191, lead the form to report 6500K.
        new byte[] { 0, 7, 0, 8, 0, 9 }.CopyTo(flash, 12);
        unit.tws_WriteFLASH(device, 257, 0x1E0000, flash, 512);
        using (new Dialogs())
            Ui.Click(form, "btnReadParameters");
        Assert.Contains("IP地址:10.0.0.5", Device.Output());
        Assert.Contains("温度:35℃", Device.Output());
        Assert.Contains("当前色温 = 6500K", Device.Output());
    }

    [Fact]
    public void Selects_2d_or_3d_and_the_3d_sync_source()
    {
        Start();
        // Index 1 is sent as val=1. The sync text PC2 is sent as 3.
        Ui.Find<ComboBox>(form, "cbSelect2D3D").SelectedIndex = 1;
        Ui.Find<ComboBox>(form, "cb3DSync2").Text = "PC2";
        using (new Dialogs())
        {
            Ui.Handler(form, "btnSelect2D3D_Click");
            Ui.Handler(form, "btn3DSync2_Click");
        }
        Assert.Contains("val=1", Device.Calls("tws_Module_Select2D3D").Single());
        Assert.EndsWith("val=3)", Device.Calls("tws_3DSync2").Single());
    }

    [Fact]
    public void Sends_the_pockmark_compensation_and_reads_it_back()
    {
        Start();
        // One field per handler: CP_G goes out as g, B3 as the average's nLen, and the critical
        // point as val.
        Ui.Find<NumericUpDown>(form, "numPockmarkCP_G").Value = 300;
        Ui.Find<NumericUpDown>(form, "numPockmark_B3").Value = 9;
        Ui.Find<NumericUpDown>(form, "numPockmarkCriticalPoint").Value = 77;
        using (new Dialogs())
        {
            Ui.Handler(form, "btn_pockmark1_Click");
            Ui.Handler(form, "btn_pockmark2_Click");
            Ui.Handler(form, "btn_pockmark3_Click");
        }
        Assert.Contains("g=300", Device.Calls("tws_pockmark_compensation").Single());
        Assert.Contains("nLen=9", Device.Calls("tws_pockmark_average").Single());
        Assert.EndsWith("val=77)", Device.Calls("tws_pockmark_criticalPoint").Single());

        int device;
        byte[] parameters = new byte[512];
        // The read-back takes big-endian words. Bytes 164 and 165 give B3 = 0x0102 = 258, bytes
        // 166 and 167 give 66, and bytes 172 and 173 give 256 for CP_B. CP_G's word is 0,
        // replacing the 300 set above.
        parameters[148 + 2 * 8] = 1; parameters[148 + 2 * 8 + 1] = 2;
        parameters[166] = 0; parameters[167] = 66;
        parameters[172] = 1; parameters[173] = 0;
        Device.Unit(out device).tws_WriteParams(device, 257, parameters, 512);
        using (new Dialogs())
            Ui.Handler(form, "btnPockmarkReadBack_Click");
        Assert.Equal(0x0102, Ui.Find<NumericUpDown>(form, "numPockmark_B3").Value);
        Assert.Equal(66, Ui.Find<NumericUpDown>(form, "numPockmarkCriticalPoint").Value);
        Assert.Equal(256, Ui.Find<NumericUpDown>(form, "numPockmarkCP_B").Value);
        Assert.Equal(0, Ui.Find<NumericUpDown>(form, "numPockmarkCP_G").Value);
    }

    [Fact]
    public void Selects_a_colour_temperature_and_edits_the_custom_one()
    {
        Start();
        // 9300K is sent as val=0.
        Ui.Find<ComboBox>(form, "cbColorTemp").Text = "9300K";
        using (new Dialogs())
            Ui.Click(form, "btnSetColorTemp");
        Assert.EndsWith("val=0)", Device.Calls("tws_SelectColorTemperature").Single());

        using (new Dialogs
        {
            OnForm = dialog =>
            {
                if (!(dialog is frmColorTemp))
                    return false;
                Ui.Find<NumericUpDown>(dialog, "input60Hz_R").Value = 20;
                Ui.Find<NumericUpDown>(dialog, "input60Hz_G").Value = 21;
                Ui.Find<NumericUpDown>(dialog, "input60Hz_B").Value = 22;
                // Preview and Config make six gain calls between them.
                Ui.Click(dialog, "btnPreview");
                Ui.Click(dialog, "btnConfig");
                dialog.Close();
                return true;
            }
        })
            Ui.Click(form, "btnColorTempConfig");
        Assert.Equal(6, Device.Calls("tws_Module_CurrentGain5060Hz").Length);
        int device;
        byte[] flash = new byte[512];
        Device.Unit(out device).tws_ReadFLASH(device, 0, 0x1E0000, flash, 512);
        // The flash read at address 0 then holds 20, 21, 22 twice as big-endian words from offset
        // 24.
        Assert.Equal(new byte[] { 0, 20, 0, 21, 0, 22, 0, 20, 0, 21, 0, 22 }, flash.Skip(24).Take(12));
    }

    [Fact]
    public void Sends_the_module_and_unit_settings()
    {
        Start();
        string region = Path.Combine(folder, "region.txt"), batch = Path.Combine(folder, "batch.txt");
        // Region values are split on spaces or commas, and batch lines on commas or tabs, as the
        // asserted calls show.
        File.WriteAllText(region, "1023 0 0\n0 1000 0\n0,0,900\n");
        File.WriteAllText(batch, "16,300\n17\t301\n");
        Ui.Find<RadioButton>(form, "rdCurrentGain_G").Checked = true;
        Ui.Find<NumericUpDown>(form, "inputCurrentGainGreen").Value = 17;
        Ui.Find<ComboBox>(form, "cbCurrentGain_5060Hz").SelectedIndex = 1;
        Ui.Find<NumericUpDown>(form, "inputRegAddr").Value = 40;
        Ui.Find<NumericUpDown>(form, "inputRegValue").Value = 1234;
        Ui.Find<ComboBox>(form, "cbZeroDataLine_grayLevel").Text = "8";
        Ui.Find<ComboBox>(form, "cbZeroDataLine_B").Text = "15";
        Ui.Find<ComboBox>(form, "cbChargeTime").SelectedIndex = 1;
        Ui.Find<NumericUpDown>(form, "inputChargeTime").Value = 4000;
        Ui.Find<ComboBox>(form, "cbMY9552RegisterSetting_5060hz").SelectedIndex = 1;
        Ui.Find<ComboBox>(form, "cbMY9552RegisterSetting_G1").SelectedIndex = 1;
        Ui.Find<ComboBox>(form, "cbMY9552RegisterSetting_B4").SelectedIndex = 7;
        Ui.Find<ComboBox>(form, "cbSwitchFPGA8bit10bit").SelectedIndex = 1;
        using (new Dialogs(batch, region))
        {
            Ui.Click(form, "btnSetCurrentGain");
            Ui.Click(form, "btnSetRegValue");
            Ui.Click(form, "btnRegisterBatch");
            Ui.Click(form, "btnSetZeroDataLine");
            Ui.Click(form, "btnSetChargeTime");
            Ui.Click(form, "btnMY9552RegisterSetting");
            Ui.Handler(form, "btnSwitchFPGA8bit10bit_Click");
            Ui.Click(form, "btnColorRegion");
        }
        // The green radio button is sent as mode=1 and 50/60 Hz index 1 as mode5060Hz=1.
        Assert.EndsWith("mode5060Hz=1, mode=1, val=17, bSPIControl=0)", Device.Calls("tws_Module_CurrentGain5060Hz").Single());
        Assert.Contains("regAddr=0x28, val=1234", Device.Calls("tws_Module_WriteRegister").Single());
        // 300 and 301 arrive as 0x012c and 0x012d for registers 0x10 and 0x11.
        Assert.Contains("regAddr=[2: 0010 0011], val=[2: 012c 012d], nLen=2", Device.Calls("tws_Module_BatchWriteRegister2").Single());
        Assert.EndsWith("lightDark=0, mode5060Hz=0, grayLevel=8, r=0, g=0, b=15)", Device.Calls("tws_SetZeroLine").Single());
        Assert.EndsWith("mode=1, val=4000)", Device.Calls("tws_SetChargeTime").Single());
        // The low-gray gain goes out once per colour. The second call is G1 (color=1) at index 1,
        // and the third ghost-shadow call is B4 (color=2) at index 7.
        Assert.Contains("color=1, mode=1, val=1", Device.Calls("tws_Module_SetLowGrayLevelGain_HighLow")[1]);
        Assert.Contains("color=2, mode=1, val=7", Device.Calls("tws_Module_SetClearGhostShadowVoltage")[2]);
        Assert.Equal(3, Device.Calls("tws_Module_SetFirstScanDarkGain").Length);
        Assert.EndsWith("val=1)", Device.Calls("tws_SwitchFPGA8bit10bit").Single());
        // The 3 x 3 region as nine words: 1023 is 03ff and 1000 is 03e8. The 900 lies past the
        // eight words shown.
        Assert.Contains("data=[9: 03ff 0000 0000 0000 03e8 0000 0000 0000 ..]", Device.Calls("tws_SetBrightness2").Single());
        Assert.Contains("色域调节 1023,0,0,0,1000,0,0,0,900 成功!", Device.Output());
    }

    [Fact]
    public void Uploads_the_module_fpga_to_the_hosts_module()
    {
        Start();
        string rpd = NewFile("module.rpd", 1500, 17);
        // Column 2, row 1 is module 3338, as asserted below.
        BaseFormV2.Settings["ModuleAddress"] = "2,1";
        using (Dialogs dialogs = new Dialogs(rpd))
        {
            Ui.Click(form, "btnOpenModuleFPGAfile");
            Ui.Run(form, "btnUploadModuleFPGA", "模块FPGA 上传 成功!");
            // The power-cycle request comes after the success message, so it is waited for, as is
            // the button's label returning to 上传.
            Ui.WaitFor(() => dialogs.Messages.Contains("请断电重启箱体!"));
        }
        Assert.Contains("addrMB=257, addrModule=3338", Device.Calls("tws_Module_WriteFPGA").Single());
        Ui.WaitFor(() => Ui.Find<Button>(form, "btnUploadModuleFPGA").Text == "上传");
    }

    [Fact]
    public void Host_events_show_the_packets_and_hide_the_panel_for_07mm_types()
    {
        BaseFormV2.Settings["ShowDataPackage"] = "true";
        Start();
        using (new Dialogs())
            Ui.Click(form, "btnCalibrationOn");
        // With packet display on, the click logs both sent and received packets.
        Assert.Contains("发送:", Device.Output());
        Assert.Contains("接收:", Device.Output());
        form.Close();

        // A 0.7mm panel type hides panel1 when the form opens.
        BaseFormV2.Settings["PanelSubName"] = "TWS007 0.7mm";
        Start();
        Assert.False(Ui.Find<Panel>(form, "panel1").Visible);
    }
}

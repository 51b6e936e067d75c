/*
 * Drives AdvForm through its buttons and handlers as a user would, after Start opens it. It checks
 * the library calls recorded by Device, the unit's stored parameters and flash, and the text the
 * form writes out. Dialogs answers the file and message boxes a click raises, and its Messages
 * property holds the texts shown. BaseFormV2.Settings sets panel options such as the IP range,
 * panel bit depth and module address before a click. Device.Unit gives a handle for reading and
 * writing the unit's parameters and flash directly, to set up and check the state the form acts
 * on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BeltaVel;
using DorreDor;
using PluginLib;
using TestKit;
using ValneLor;
using Xunit;

/// <summary>
/// AdvForm's jobs, through the form as Program creates it, with the tws.dll stand-in as the unit.
/// </summary>
public class AdvFormTests : FormTests
{
    /// <summary>
    /// This builds the expected table: entry i is i^gamma scaled so the top entry is 65535, stored
    /// low byte first. So 2^bits entries make 2^(bits+1) bytes, which is 512 for 8 bits.
    /// </summary>
    static byte[] GammaTable(int bits, double gamma)
    {
        // The table rule (16-bit output, full scale 65535, rounded half up) written out once more.
        int max = (1 << bits) - 1;
        return Enumerable.Range(0, max + 1).SelectMany(i =>
        {
            // For 8 bits max is 255: i = 0 gives 0, and i = 255 gives 65535 (bytes 0xFF, 0xFF).
            // Adding 0.5 before Floor rounds to the nearest value.
            ushort v = (ushort)Math.Floor(Math.Pow(i, gamma) * 65535 / Math.Pow(max, gamma) + 0.5);
            return new[] { (byte)v, (byte)(v >> 8) };
        }).ToArray();
    }

    [Fact]
    public void Writes_a_gamma_value_to_the_unit_or_to_each_ip_of_the_group()
    {
        Start();
        // Index 1 of cbGAMMA is sent as color=1.
        Ui.Find<ComboBox>(form, "cbGAMMA").SelectedIndex = 1;
        Ui.Find<TextBox>(form, "tbGAMMAValue").Text = "2.2";
        using (new Dialogs())
            Ui.Click(form, "btnSetGAMMA");
        Assert.EndsWith("addrMB=257, color=1, fGAMMA=2.2)", Device.Calls("tws_WriteGAMMA").Single());

        BaseFormV2.Settings["PanelBit"] = "10";
        BaseFormV2.Settings["EndIPAddress"] = "127.0.0.3";
        Device.Mark();
        Ui.Click(form, "btnSetGAMMA");
        // The IP is the first quoted value in each recorded open.
        Assert.Equal(new[] { "127.0.0.1", "127.0.0.2", "127.0.0.3" }, Device.Calls("sys_OpenDev").Select(c => c.Split('"')[1]));
        Assert.Equal(3, Device.Calls("tws_WriteGAMMA10bit").Length);
    }

    [Fact]
    public void A_bad_gamma_value_is_refused_with_the_message_and_nothing_is_sent()
    {
        Start();
        // A value above the allowed range, a negative value and a non-number each give the same
        // message.
        foreach (string bad in new[] { "6.5", "-1", "abc" })
        {
            Ui.Find<TextBox>(form, "tbGAMMAValue").Text = bad;
            using (Dialogs dialogs = new Dialogs())
            {
                Ui.Click(form, "btnSetGAMMA");
                Assert.Equal(new[] { "GAMMA数值有误" }, dialogs.Messages);
            }
        }
        // A refused value causes no library call of any kind.
        Assert.Empty(Device.Calls());
    }

    [Fact]
    public void Creates_gamma_table_files_binary_and_text()
    {
        Start();
        Ui.Find<TextBox>(form, "tbGAMMAValue").Text = "2.4";
        string binary = Path.Combine(folder, "t.gamma8"), text = Path.Combine(folder, "t.txt8");
        // The two paths answer the two save dialogs in order: the first click writes the binary
        // table and the second the text table.
        using (new Dialogs(binary, text))
        {
            Ui.Click(form, "btnCreateGAMMAFile");
            Ui.Click(form, "btnCreateGAMMAFile");
        }
        byte[] expected = GammaTable(8, 2.4);
        Assert.Equal(expected, File.ReadAllBytes(binary));
        // The text file has one decimal line per entry (256 for 8 bits), each the 16-bit value
        // from the binary table.
        Assert.Equal(Enumerable.Range(0, 256).Select(i => BitConverter.ToUInt16(expected, 2 * i).ToString()), File.ReadAllLines(text));
        Assert.Equal("65535", File.ReadAllLines(text)[255]);
    }

    [Fact]
    public void Uploads_a_gamma_file_and_reads_the_tables_back_into_files()
    {
        Start();
        string upload = Path.Combine(folder, "up.txt8");
        // This writes 256 lines of i * 100, from 0 to 25500.
        File.WriteAllLines(upload, Enumerable.Range(0, 256).Select(i => (i * 100).ToString()));
        // Index 2 selects one colour, whose table is read back to a file with _g added to the
        // chosen name.
        Ui.Find<ComboBox>(form, "cbGAMMA").SelectedIndex = 2;
        string back = Path.Combine(folder, "back.txt8");
        using (new Dialogs(upload, back))
        {
            Ui.Click(form, "btnUploadGAMMAFile");
            Ui.Click(form, "btnReadGAMMAFile");
        }
        // The upload sends exactly one extended gamma write.
        Assert.Single(Device.Calls("tws_WriteGAMMAEx"));
        Assert.Equal(File.ReadAllLines(upload), File.ReadAllLines(Path.Combine(folder, "back_g.txt8")));

        // A text table of 257 lines is a bad file: refused with the message, nothing sent.
        File.AppendAllText(upload, "0\n");
        using (Dialogs dialogs = new Dialogs(upload))
        {
            Ui.Click(form, "btnUploadGAMMAFile");
            Assert.Equal(new[] { "GAMMA文件错误!" }, dialogs.Messages);
        }
        // There is still one write, because the 257-line file was refused.
        Assert.Single(Device.Calls("tws_WriteGAMMAEx"));
    }

    [Fact]
    public void Reads_all_three_gamma_tables_back_after_a_gamma_value()
    {
        Start();
        Ui.Find<TextBox>(form, "tbGAMMAValue").Text = "2.2";
        string back = Path.Combine(folder, "all.gamma8");
        using (new Dialogs(back))
        {
            Ui.Click(form, "btnSetGAMMA");
            Ui.Click(form, "btnReadGAMMAFile");
        }
        // Reading after a value write gives one file per colour, named with _r, _g and _b added.
        // Each equals the table the rule above gives for 2.2.
        foreach (string colour in new[] { "_r", "_g", "_b" })
            Assert.Equal(GammaTable(8, 2.2), File.ReadAllBytes(Path.Combine(folder, "all" + colour + ".gamma8")));
    }

    [Fact]
    public void Sets_the_test_pattern_colour_and_frequency()
    {
        Start();
        // Each index maps to a call value: pattern 1 to display mode 1, colour index 2 to 3, and
        // frequency index 1 to mode 1.
        Ui.Find<ComboBox>(form, "cbTestPattern").SelectedIndex = 1;
        Ui.Find<ComboBox>(form, "cbTestPattern1").SelectedIndex = 2;
        Ui.Find<ComboBox>(form, "cbTestPattern2").SelectedIndex = 1;
        using (new Dialogs())
            Ui.Handler(form, "BtnTestPattern_Click");
        Assert.EndsWith("val=1)", Device.Calls("tws_SetDisplayMode").Single());
        Assert.EndsWith("val=3)", Device.Calls("tws_SetTestColor").Single());
        Assert.EndsWith("mode=1)", Device.Calls("tws_Set5060Hz").Single());
    }

    [Fact]
    public void Saves_and_recalls_a_restore_point()
    {
        Start();
        int device;
        DorreDorOper unit = Device.Unit(out device);
        byte[] saved = Enumerable.Range(0, 512).Select(i => (byte)i).ToArray();
        // Known bytes are stored before the save and overwritten with zeros after it, so only a
        // working recall brings them back.
        unit.tws_WriteParams(device, 257, saved, saved.Length);
        Ui.Find<ComboBox>(form, "SavePointCb").SelectedIndex = 3;
        Ui.Find<ComboBox>(form, "RecallPointCb").SelectedIndex = 3;
        using (new Dialogs())
        {
            Ui.Click(form, "SavePointBt");
            unit.tws_WriteParams(device, 257, new byte[512], 512);
            Ui.Click(form, "RecallpointBt");
        }
        byte[] now = new byte[512];
        unit.tws_ReadParams(device, 257, now, now.Length);
        Assert.Equal(saved, now);
    }

    [Fact]
    public void Restores_factory_parameters_only_when_confirmed()
    {
        Start();
        int device;
        DorreDorOper unit = Device.Unit(out device);
        unit.tws_WriteParams(device, 257, new byte[512], 512);
        Device.Mark();
        using (new Dialogs { MessageAnswer = DialogResult.No })
            Ui.Click(form, "btnRestoreFactoryParams");
        // Answering No to the confirmation leaves the unit untouched: no tws_ call is made.
        Assert.DoesNotContain(Device.Calls(), c => c.Contains("tws_"));

        using (new Dialogs { MessageAnswer = DialogResult.Yes })
            Ui.Click(form, "btnRestoreFactoryParams");
        byte[] now = new byte[512];
        unit.tws_ReadParams(device, 257, now, now.Length);
        // A confirmed restore sets bytes 43 to 54 to 0x33 and byte 55 to 1, calls tws_Recover once
        // and writes gamma 2.4.
        Assert.Equal(Enumerable.Repeat((byte)0x33, 12), now.Skip(43).Take(12));
        Assert.Equal(1, now[55]);
        Assert.Single(Device.Calls("tws_Recover"));
        Assert.Contains("fGAMMA=2.4", Device.Calls("tws_WriteGAMMA").Single());
    }

    [Fact]
    public void Reads_and_shows_parameters_version_temperature_and_colour_temperature()
    {
        Start();
        int device;
        DorreDorOper unit = Device.Unit(out device);
        byte[] parameters = new byte[512];
        // The first four parameter bytes are shown as the IP 10.0.0.5.
        new byte[] { 10, 0, 0, 5 }.CopyTo(parameters, 0);
        parameters[183] = 7; parameters[187] = 8; parameters[191] = 9;
        unit.tws_WriteParams(device, 257, parameters, 512);
        byte[] flash = new byte[512];
        // Flash at 0x1E0000 carries 7, 8 and 9 as high-byte-first values from byte 12, matching
        // parameter bytes 183, 187 and 191.
        new byte[] { 0, 7, 0, 8, 0, 9 }.CopyTo(flash, 12);
        unit.tws_WriteFLASH(device, 257, 0x1E0000, flash, 512);
        using (new Dialogs())
            Ui.Click(form, "RefreshParBt");
        string output = Device.Output();
        Assert.Contains("IP地址:10.0.0.5", output);
        Assert.Contains("温度:", output);
        Assert.Contains("主板FPGA:", output);
        Assert.Contains("当前色温 = 6500K", output);
        Assert.Contains("6500K RGB 电流 = 7-8-9", output);
    }

    [Fact]
    public void Reads_the_mcu_fpga_and_module_versions()
    {
        BaseFormV2.Settings["EndIPAddress"] = "127.0.0.3";
        Start();
        // The IP typed into the host's dialog (its ComboBox's own text box, as a user types).
        using (new Dialogs { OnForm = dialog => { Ui.Member<TextBox>(dialog.Controls.OfType<ComboBox>().Single(), "textbox_ctrl").Text = "127.0.0.3"; return false; } })
        {
            // Every sys_OpenDev goes to the IP typed into the dialog, 127.0.0.3.
            Ui.Click(form, "btnReadMCUVersion");
            Ui.Click(form, "ReadFPGABt");
            Ui.Click(form, "btnReadModuleFPGAVersion");
            Ui.Click(form, "btnReadAllModuleFPGAVersion");
            // The all-modules read finishes later than the click, so the test waits for its
            // completion text before checking the record.
            Ui.WaitFor(() => Device.Output().Contains("所有模块FPGA版本号读取完毕"));
        }
        Assert.All(Device.Calls("sys_OpenDev"), open => Assert.Contains("szIP=\"127.0.0.3\"", open));
        string[] reads = Device.Calls("tws_GetVersion_Sub");
        // MCU, mainboard FPGA, module (1,1), then the TWS012's four modules row by row.
        Assert.Equal(new[] { 0, 0, 2570, 2570, 3338, 2826, 3082 }, reads.Select(c => int.Parse(c.Split(new[] { "addrModule=" }, StringSplitOptions.None)[1].Split(',')[0])));
        string all = Device.Output().Split(new[] { "所有模块FPGA版本号读取完毕" }, StringSplitOptions.None)[1];
        // After the completion text the output holds one "version =" line per module: four for
        // this panel.
        Assert.Equal(4, all.Split('\n').Count(l => l.Contains("version =")));

        // A module address outside the panel is refused before the device is opened.
        BaseFormV2.Settings["ModuleAddress"] = "3,1";
        Device.Mark();
        using (Dialogs dialogs = new Dialogs())
        {
            Ui.Click(form, "btnReadModuleFPGAVersion");
            Assert.Equal(new[] { "模块地址错误" }, dialogs.Messages);
        }
        Assert.Empty(Device.Calls("sys_OpenDev"));
        // m_hDevice stays -1, since no device was opened.
        Assert.Equal(-1, Ui.Member<int>(form, "m_hDevice"));
    }

    [Fact]
    public void Selects_a_colour_temperature_preset()
    {
        Start();
        // The preset is picked by its text, and 8500K is sent as 4.
        Ui.Find<ComboBox>(form, "cbColorTemp").Text = "8500K";
        using (new Dialogs())
            Ui.Click(form, "btnSetColorTemp");
        Assert.EndsWith("=4)", Device.Calls("tws_SelectColorTemperature").Single());
    }

    [Fact]
    public void Edits_the_custom_colour_temperature_previews_and_saves_it()
    {
        Start();
        ComboBox presets = Ui.Find<ComboBox>(form, "cbColorTemp");
        presets.Text = "Custom";
        using (new Dialogs { OnForm = dialog =>
        {
            // Only the colour-temperature dialog is filled in; any other form returns false.
            if (!(dialog is frmColorTemp))
                return false;
            Ui.Find<NumericUpDown>(dialog, "input60Hz_R").Value = 20;
            Ui.Find<NumericUpDown>(dialog, "input60Hz_G").Value = 21;
            Ui.Find<NumericUpDown>(dialog, "input60Hz_B").Value = 22;
            Ui.Click(dialog, "btnPreview");
            Ui.Click(dialog, "btnConfig");
            dialog.Close();
            return true;
        } })
            Ui.Click(form, "btnColorTempConfig");
        // Six gain calls are recorded across the preview and the save.
        Assert.Equal(6, Device.Calls("tws_Module_CurrentGain5060Hz").Length);
        int device;
        byte[] flash = new byte[512];
        // The saved table is read straight from flash at 0x1E0000 to check its layout.
        Device.Unit(out device).tws_ReadFLASH(device, 0, 0x1E0000, flash, 512);
        // Custom is preset 2: six high-byte-first values from byte 24, the 50 Hz ones equal to the 60 Hz.
        Assert.Equal(new byte[] { 0, 20, 0, 21, 0, 22, 0, 20, 0, 21, 0, 22 }, flash.Skip(24).Take(12));
    }

    [Fact]
    public void Selects_2d_or_3d_and_the_3d_sync_source()
    {
        Start();
        Ui.Find<ComboBox>(form, "cbSelect2D3D").SelectedIndex = 1;
        // The sync source is picked by its text, and PC1 is sent as 4.
        Ui.Find<ComboBox>(form, "cb3DSync2").Text = "PC1";
        using (new Dialogs())
        {
            Ui.Handler(form, "btnSelect2D3D_Click");
            Ui.Handler(form, "btn3DSync2_Click");
        }
        Assert.Contains("val=1", Device.Calls("tws_Module_Select2D3D").Single());
        Assert.EndsWith("val=4)", Device.Calls("tws_3DSync2").Single());
    }

    [Fact]
    public void Host_events_show_the_packets_and_hide_the_panel_for_07mm_types()
    {
        // With ShowDataPackage on, the form writes each sent and received packet to its output.
        BaseFormV2.Settings["ShowDataPackage"] = "true";
        Start();
        using (new Dialogs())
            Ui.Click(form, "btnSetColorTemp");
        Assert.Contains("发送:", Device.Output());
        Assert.Contains("接收:", Device.Output());
        // The form is closed so that Start can open a new one with the 0.7 mm panel type.
        form.Close();

        BaseFormV2.Settings["PanelSubName"] = "TWS007 0.7mm";
        Start();
        // For a TWS007 0.7mm panel type, panel1 is hidden.
        Assert.False(Ui.Find<Panel>(form, "panel1").Visible);
    }
}

/*
 * Drives the main form's colour-adjust tab and its dialogs on a 2 x 2 group whose entrance is at
 * this machine, then checks what reached the device layer, the registry, the global data and the
 * XML files under Data. ColourTab prepares each test and ends with Device.Mark, and the tests call
 * Device.Mark again before each step so that Device.Calls shows only that step's calls. Expected
 * brightness values are recomputed with LightCaculator from the same SanYuanSe.xml the form reads,
 * so they follow any change to the primaries. Dialogs are handled by a Dialogs scope, which gives
 * the message keys shown and runs OnForm when a dialog opens.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CommonLib;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using FullScrOper_54_V3;
using FullScrOper_54_V3.PlayerFunctionControl;
using TestKit;
using Xunit;

/// <summary>
/// FullScrOper's brightness, colour temperature, open/close screen and gamma jobs (colour-adjust
/// tab and its dialogs), on a 2 x 2 group whose entrance is at this machine.
/// </summary>
public partial class FullScrOperTests
{
    /// <summary>
    /// The colour-adjust tab, with a new 2 x 2 group whose entrance is at this machine, wired.
    /// </summary>
    void ColourTab()
    {
        // Starts the form, builds the group, selects unit (1, 1) and runs the wiring handler, so
        // the later sends have a wired entrance to go to.
        Start();
        GroupWithEntranceAtThisMachine();
        ClickUnit(1, 1);
        Ui.Handler(form, "btnWiring1_Click");
        // Tab 2 is the colour-adjust tab; the marks after the setup keep its calls out of the
        // checks.
        Tab(2);
        Device.Mark();
    }

    /// <summary>
    /// Presses a ribbon's dialog launcher, as a user does.
    /// </summary>
    void Launch(string ribbon)
    {
        // The launcher is found as the ribbon's one button labelled "..."; Single fails if there
        // is none or more than one.
        Button launcher = Get<RibbonBar>(ribbon).Controls.OfType<Button>().Single(b => b.Text == "...");
        // An invisible launcher could not be pressed by a user, so the test stops here rather than
        // pressing it anyway.
        Assert.True(launcher.Visible, ribbon + "'s launcher can be pressed");
        // OnMouseDown is protected, so it is called through reflection with a left-button press at
        // (2, 2), inside the button, to open the dialog the way a click does.
        typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(launcher, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0) });
        // Pumping the message queue lets the dialog open before Launch returns.
        Ui.Pump();
    }

    static T Opened<T>() where T : Form
    {
        // Exactly one open form of the type must exist, so a dialog left open by an earlier step
        // fails the test.
        return Application.OpenForms.OfType<T>().Single();
    }

    /// <summary>
    /// The r, g, b of the brightness calls, one a call.
    /// </summary>
    static string[] Brightness()
    {
        // Each logged call is cut from "r=" onward, so tests compare only the "r=…, g=…, b=…)"
        // tail.
        return Device.Calls("tw_SetUnitBrightness").Select(c => c.Substring(c.IndexOf("r="))).ToArray();
    }

    [Fact]
    public void Sends_brightness_colour_temperature_and_single_colours_to_the_entrance()
    {
        ColourTab();
        Get<Slider>("sliderLight").Value = 80;
        Get<Slider>("sliderColorTemp").Value = 5000;
        Ui.Click(form, "btnLightSend");
        WaitIdle();
        // The expected colour comes from the same LightCaculator and SanYuanSe.xml the form uses
        // for 80 % at 5000 K.
        RGB rgb = new LightCaculator().Caculator(80, 5000, CommonUtil.GetCurrentSanYuanSe(Path.Combine(folder, "Data", "SanYuanSe.xml")));
        Assert.Equal(new[] { $"r={rgb.R}, g={rgb.G}, b={rgb.B})" }, Brightness());
        // The sent values are also kept under HKLM as the string "R,G,B", which a later run reads.
        Assert.Equal($"{rgb.R},{rgb.G},{rgb.B}", Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valdetro\FullScreen_V2").GetValue("Brightness"));
        // Every player's data keeps the green sent, not only the entrance's.
        Assert.All(Scr.Players, p => Assert.Equal(rgb.G, p.Data.BrightnessG));
        // The single-colour boxes take the values just sent, so the next step starts from them.
        Assert.Equal(rgb.B, Get<IntegerInput>("intLightSingleBlue").Value);

        // Two channels typed, the link box (checked at first) unchecked: the boxes keep them.
        Get<CheckBoxX>("ckChageAll").Checked = false;
        // The link box is unchecked first, so setting red and blue does not move green through the
        // link.
        Device.Mark();
        Get<IntegerInput>("intLightSingleRed").Value = 1000;
        Get<IntegerInput>("intLightSingleBlue").Value = 2000;
        Ui.Click(form, "btnRGBSingleSet");
        WaitIdle();
        // Green is untouched, so it goes out at the value from the first send.
        Assert.Equal(new[] { $"r=1000, g={rgb.G}, b=2000)" }, Brightness());
        Assert.Equal(1000, Scr.GlobalData.BrightnessR);
        Assert.Equal(1000, Get<IntegerInput>("intLightSingleRed").Value);

        // With the link box checked, dragging one slider (the track bar sets its own value) moves
        // all three by the same step.
        Get<CheckBoxX>("ckChageAll").Checked = true;
        // Red and green are read before the drag, so the expected values are the old ones minus
        // the step.
        int red = Get<Slider>("sliderLightSingleRed").Value, green = Get<Slider>("sliderLightSingleGreen").Value;
        ((TrackBar)Get<Slider>("sliderLightSingleRed")).Value = red - 100;
        // With the link checked, a red step of -100 moves green by the same -100, and both number
        // boxes follow.
        Assert.Equal(green - 100, Get<Slider>("sliderLightSingleGreen").Value);
        Assert.Equal(new[] { red - 100, green - 100 }, new[] { Get<IntegerInput>("intLightSingleRed").Value, Get<IntegerInput>("intLightSingleGreen").Value });

        // The raw brightness on the advanced tab goes out as typed.
        Tab(6);
        Device.Mark();
        SetNumber("intLightR", 300);
        SetNumber("intLightG", 200);
        SetNumber("intLightB", 100);
        Ui.Click(form, "btnSendLight");
        WaitIdle();
        Assert.Equal(new[] { "r=300, g=200, b=100)" }, Brightness());
    }

    /// <summary>
    /// Reads whether a button is enabled; the screen tests wait on it to know a job has ended.
    /// </summary>
    bool Enabled(string button) => Ui.Find<ButtonX>(form, button).Enabled;

    [Fact]
    public void Opens_and_closes_the_screen_and_a_closed_screen_stays_closed_across_runs()
    {
        ColourTab();
        Tab(9);
        // Closing the screen sends zero brightness to the entrance.
        Ui.Click(form, "btnCloseScr");
        WaitIdle();
        // Both buttons are enabled again only when the job is over, so waiting for them keeps the
        // checks from running early.
        Ui.WaitFor(() => Enabled("btnOpenScr") && Enabled("btnCloseScr"));
        Assert.Equal(new[] { "r=0, g=0, b=0)" }, Brightness());
        // The registry's ScreenStatus is "1" after closing and "0" after opening, and the next run
        // reads it.
        Assert.Equal("1", Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valdetro\FullScreen_V2").GetValue("ScreenStatus"));

        // Opened again at the stored brightness and colour temperature (50 %, 6500 K).
        Device.Mark();
        Ui.Click(form, "btnOpenScr");
        WaitIdle();
        Ui.WaitFor(() => Enabled("btnOpenScr") && Enabled("btnCloseScr"));
        // Opening restores the stored brightness and colour temperature, 50 % and 6500 K, through
        // the same calculation.
        RGB rgb = new LightCaculator().Caculator(50, 6500, CommonUtil.GetCurrentSanYuanSe(Path.Combine(folder, "Data", "SanYuanSe.xml")));
        Assert.Equal(new[] { $"r={rgb.R}, g={rgb.G}, b={rgb.B})" }, Brightness());
        Assert.Equal("0", Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valdetro\FullScreen_V2").GetValue("ScreenStatus"));

        // The screen is closed again before the form closes, so the registry says closed for the
        // next run.
        Ui.Click(form, "btnCloseScr");
        WaitIdle();
        Ui.WaitFor(() => Enabled("btnOpenScr"));
        form.Close();
        Ui.Pump();

        // The next run starts closed.
        using (Dialogs dialogs = new Dialogs())
        {
            // The new run reads the closed status and shows the "afteropenscrcanoptother" message,
            // caught by the Dialogs scope.
            Start();
            Assert.Equal(new[] { "afteropenscrcanoptother" }, dialogs.Messages);
        }
        // While the screen is closed the colour-adjust tab's controls are disabled.
        Assert.False(Get<TabItem>("tabColorAdjust").AttachedControl.Enabled);
    }

    [Fact]
    public void Sends_a_gamma_value_to_every_channel_or_one_within_the_limits()
    {
        ColourTab();
        // With the default all-channels choice the value goes out once, as channel 3, and lands in
        // each channel of the global data.
        Get<DoubleInput>("dblSimple").Value = 2.5;
        Ui.Click(form, "btnSimpleSet");
        WaitIdle();
        // Channel 3 is all three.
        Assert.EndsWith("color=3, gamma=2.5)", Device.Calls("tw_WriteGAMMA").Single());
        Assert.Equal(2.5f, Scr.GlobalData.GammaB);

        // Green alone; a gamma above the limit of Global.xml (4.0) is held at it.
        Device.Mark();
        // Choosing green unchecks the all-channels choice, so the next send goes to channel 1
        // only.
        Get<CheckBoxX>("rbG").Checked = true;
        Assert.False(Get<CheckBoxX>("rbGammaAll").Checked);
        Get<DoubleInput>("dblSimple").Value = 9.9;
        Ui.Click(form, "btnSimpleSet");
        WaitIdle();
        // 9.9 is above the Global.xml limit of 4.0, so 4 is sent and stored.
        Assert.EndsWith("color=1, gamma=4)", Device.Calls("tw_WriteGAMMA").Single());
        Assert.Equal(4f, Scr.GlobalData.GammaG);
        // Blue keeps the 2.5 of the first send because only green was written.
        Assert.Equal(2.5f, Scr.GlobalData.GammaB);
    }

    /// <summary>
    /// Sends the gamma file named in the box (answering yes to the question) and gives the
    /// messages that came.
    /// </summary>
    List<string> SendGammaFile(string file)
    {
        // The file name goes straight into the text box, with no file dialog in between.
        Get<TextBoxX>("txtGammaFile").Text = file;
        // Answering yes to the confirmation lets the send go ahead; the messages shown inside the
        // scope are returned.
        using (Dialogs dialogs = new Dialogs { MessageAnswer = DialogResult.Yes })
        {
            Ui.Click(form, "btnGammaFileSet");
            WaitIdle();
            return dialogs.Messages;
        }
    }

    [Fact]
    public void Sends_a_text_or_binary_gamma_file_to_one_channel()
    {
        ColourTab();
        string text = Path.Combine(folder, "curve.T71txt"), binary = Path.Combine(folder, "curve.t71gamma");
        // Line i holds i × 257, and words go out low byte first, so entries 0 to 3 give 00 00 01
        // 01 02 02 03 03.
        File.WriteAllLines(text, Enumerable.Range(0, 256).Select(i => (i * 257).ToString(CultureInfo.InvariantCulture)));
        // Byte i holds 255 - i % 256, giving ff fe fd …; a binary table goes out byte for byte.
        File.WriteAllBytes(binary, Enumerable.Range(0, 512).Select(i => (byte)(255 - i % 256)).ToArray());
        Get<CheckBoxX>("rbB").Checked = true;
        // The only message is the confirmation, so the text file was accepted.
        Assert.Single(SendGammaFile(text));
        // Blue is channel 2 and the table is always 512 bytes long.
        Assert.EndsWith("color=2, gamma=[512: 00 00 01 01 02 02 03 03 ..], len=512)", Device.Calls("tw_WriteGAMMAEx").Single());

        Device.Mark();
        // Red is channel 0.
        Get<CheckBoxX>("rbR").Checked = true;
        Assert.Single(SendGammaFile(binary));
        Assert.EndsWith("color=0, gamma=[512: ff fe fd fc fb fa f9 f8 ..], len=512)", Device.Calls("tw_WriteGAMMAEx").Single());
    }

    [Fact]
    public void A_gamma_file_not_named_missing_or_not_a_table_gives_its_message()
    {
        ColourTab();
        string bad = Path.Combine(folder, "short.t71gamma");
        // 511 bytes is one short of a table.
        File.WriteAllBytes(bad, new byte[511]);
        // An empty name, a missing file and a wrong-size file each give their own message key, the
        // last only after the confirmation, and none reaches the device.
        Assert.Equal(new[] { "gammafilenotnull" }, SendGammaFile(""));
        Assert.Equal(new[] { "gammafilenotexist" }, SendGammaFile(Path.Combine(folder, "none.t71txt")));
        Assert.Equal(new[] { "suredonwfile", "gammaformaterror" }, SendGammaFile(bad));
        Assert.Empty(Device.Calls("tw_WriteGAMMAEx"));
    }

    /// <summary>
    /// The 16-bit big-endian entries of each table the custom gamma dialog sent, by channel.
    /// </summary>
    static Dictionary<int, string> CustomTables()
    {
        // Every table the custom dialog sends is 2048 bytes long, or the check fails.
        string[] calls = Device.Calls("tw_WriteGAMMAEx");
        Assert.All(calls, c => Assert.EndsWith("len=2048)", c));
        // Calls are grouped by the number after "color="; Distinct().Single() requires that every
        // unit got the same table for a channel.
        return calls.GroupBy(c => int.Parse(c.Split(new[] { "color=" }, StringSplitOptions.None)[1].Split(',')[0]))
            .ToDictionary(g => g.Key, g => g.Select(c => c.Substring(c.IndexOf("gamma="))).Distinct().Single());
    }

    [Fact]
    public void Sends_the_custom_gamma_curve_through_the_dragged_point_to_every_unit()
    {
        ColourTab();
        Launch("ribGamma");
        CustomGammaForm dialog = Opened<CustomGammaForm>();
        Ui.Click(dialog, "btnSet");
        // Each used player gets one table per channel, so the wait is for three calls per player.
        int used = Scr.GetUsedPlayer().Count;
        Ui.WaitFor(() => Device.Calls("tw_WriteGAMMAEx").Length == 3 * used);
        Dictionary<int, string> straight = CustomTables();
        Assert.Equal(new[] { 0, 1, 2 }, straight.Keys.OrderBy(k => k));
        // Straight, all three channels get one and the same table.
        Assert.Single(straight.Values.Distinct());

        // The middle point dragged up: the curve rises faster from black.
        CurveControl curve = Ui.Find<CurveControl>(dialog, "curveGamma");
        // AllPoints[1] is the curve's middle point, the one dragged below.
        System.Drawing.Point middle = curve.AllPoints[1];
        // The mouse handlers are protected, so they are called through reflection at the point's X
        // and the given Y.
        Action<string, int> mouse = (name, y) => typeof(CurveControl).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(curve, new object[] { new MouseEventArgs(MouseButtons.Left, 1, middle.X, y, 0) });
        mouse("OnMouseDown", middle.Y);
        // Screen Y grows downward, so halving Y moves the point up and raises the curve.
        mouse("OnMouseMove", middle.Y / 2);
        mouse("OnMouseUp", middle.Y / 2);
        // The drag keeps X and takes the new Y, which proves the drag hit the point.
        Assert.Equal(new System.Drawing.Point(middle.X, middle.Y / 2), curve.AllPoints[1]);
        Device.Mark();
        Ui.Click(dialog, "btnSet");
        Ui.WaitFor(() => Device.Calls("tw_WriteGAMMAEx").Length == 3 * used);
        string raised = CustomTables()[1];
        // The table text is "gamma=[2048:" followed by bytes, so tokens 3 and 4 are the second
        // entry, read high byte first as one hexadecimal number.
        Func<string, int> second = table => Convert.ToInt32(table.Split(' ')[3] + table.Split(' ')[4], 16);
        // Black still maps to 0; only the entries after it rise.
        Assert.StartsWith("gamma=[2048: 00 00", raised);
        Assert.True(second(raised) > second(straight[1]), raised + " rises faster than " + straight[1]);

        // Each channel's own curve, still straight, gives the same table as the shared one did.
        Ui.Find<ComboBox>(dialog, "comboBoxColor").SelectedIndex = 1;
        Device.Mark();
        Ui.Click(dialog, "btnSet");
        Ui.WaitFor(() => Device.Calls("tw_WriteGAMMAEx").Length == 3 * used);
        Assert.Equal(straight, CustomTables());
        dialog.Close();
    }

    [Fact]
    public void Writes_the_gamma_tag_and_a_unit_panel_reads_it_back()
    {
        ColourTab();
        // The designer keeps the gamma tag's bars hidden, the form's and the unit panel's.
        Tab(3);
        Get<DoubleInput>("dblGammaTag").Value = 2.6;
        Ui.Handler(form, "btnSetGammaTag_Click");
        WaitIdle();
        // The tag goes out in tenths: 2.6 as val=26.
        Assert.All(Device.Calls("tw_SetGAMMATag"), c => Assert.EndsWith("val=26)", c));
        // One tag write goes to each used player.
        Assert.Equal(Scr.GetUsedPlayer().Count, Device.Calls("tw_SetGAMMATag").Length);

        // The entrance's function panel: its gamma page reads the tag and writes another, and
        // sends its gamma value to the three channels one by one.
        ClickUnit(1, 1);
        using (Dialogs dialogs = new Dialogs())
        {
            // OnForm runs when the function dialog opens; the whole page test happens inside it
            // before the dialog is closed.
            dialogs.OnForm = dialog =>
            {
                AdvTree tree = Ui.Find<AdvTree>(dialog, "treeFunction");
                // The gamma page is added to the tree as a node tagged with its control and
                // namespace; selecting it loads the page into panelControlContainer.
                Node gamma = new Node("TW_Gamma_0") { Tag = new PlayerFunction { ControlName = "TW_Gamma_0", NameSpace = "FullScrOper_54_V3.PlayerFunctionControl" } };
                tree.Nodes.Add(gamma);
                tree.SelectedNode = gamma;
                Ui.Pump();
                TW_Gamma_0 page = dialog.Controls.Find("panelControlContainer", true).Single().Controls.OfType<TW_Gamma_0>().Single();
                // The page's click handlers are non-public, so they are called through reflection
                // with a null sender.
                Action<string> handler = name => typeof(TW_Gamma_0).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });
                DoubleInput tag = Ui.Find<DoubleInput>(page, "dblGammaTag");
                handler("btnReadGammaTag_Click");
                // Reading the tag gives back 2.6, the value written by the form above.
                Ui.WaitFor(() => tag.Value == 2.6);
                Device.Mark();
                tag.Value = 2.8;
                handler("btnSetGammaTag_Click");
                Ui.WaitFor(() => Device.Calls("tw_SetGAMMATag").Length == 1);
                Ui.Find<DoubleInput>(page, "dblSimple").Value = 2.3;
                Ui.Click(page, "btnSimpleSet");
                // The page sends its gamma value to the three channels as three separate calls.
                Ui.WaitFor(() => Device.Calls("tw_WriteGAMMA").Length == 3);
                dialog.Close();
                return true;
            };
            // This handler opens the function dialog; it returns only after OnForm has closed it.
            Ui.Handler(form, "btnCommandPrimary_Click");
        }
        // After the mark only the page's write of 2.8 went out, as val=28.
        Assert.EndsWith("val=28)", Device.Calls("tw_SetGAMMATag").Single());
        Assert.Equal(new[] { "color=0, gamma=2.3)", "color=1, gamma=2.3)", "color=2, gamma=2.3)" }, Device.Calls("tw_WriteGAMMA").Select(c => c.Substring(c.IndexOf("color="))));
    }

    [Fact]
    public void The_primaries_dialog_edits_the_current_primaries_and_restores_the_defaults()
    {
        ColourTab();
        string file = Path.Combine(folder, "Data", "SanYuanSe.xml");
        RGB before = new LightCaculator().Caculator(50, 6500, CommonUtil.GetCurrentSanYuanSe(file));
        using (Dialogs dialogs = new Dialogs())
        {
            dialogs.OnForm = dialog =>
            {
                // The dialog opens on the current primaries, with red x at 0.69.
                Assert.Equal(0.69, Ui.Find<DoubleInput>(dialog, "dblXR").Value);
                Ui.Find<DoubleInput>(dialog, "dblXR").Value = 0.68;
                // The field named intLightG is a DoubleInput, so it takes 650.5.
                Ui.Find<DoubleInput>(dialog, "intLightG").Value = 650.5;
                Ui.Click(dialog, "btnApply");
                return true;
            };
            Launch("ribLightAdjust");
        }
        // Apply writes only the "current" section; the "default" section keeps red x at 0.69.
        XElement current = XDocument.Load(file).Root.Element("sanyuanse").Element("current");
        Assert.Equal("0.68", current.Element("red").Attribute("x").Value);
        Assert.Equal("650.5", current.Element("green").Attribute("light").Value);
        Assert.Equal("0.69", XDocument.Load(file).Root.Element("sanyuanse").Element("default").Element("red").Attribute("x").Value);
        // The brightness sent follows the new primaries.
        Ui.Click(form, "btnLightSend");
        WaitIdle();
        RGB after = new LightCaculator().Caculator(50, 6500, CommonUtil.GetCurrentSanYuanSe(file));
        // The new primaries change the calculated brightness, and that new value is what is sent.
        Assert.NotEqual(before, after);
        Assert.Equal(new[] { $"r={after.R}, g={after.G}, b={after.B})" }, Brightness());

        // Opened again it shows them; the defaults are put back.
        using (Dialogs dialogs = new Dialogs())
        {
            dialogs.OnForm = dialog =>
            {
                Assert.Equal(650.5, Ui.Find<DoubleInput>(dialog, "intLightG").Value);
                // Default puts the default primaries back and Apply saves them, so the calculation
                // returns to the first one.
                Ui.Click(dialog, "btnDefault");
                Ui.Click(dialog, "btnApply");
                return true;
            };
            Launch("ribLightAdjust");
        }
        Assert.Equal(before, new LightCaculator().Caculator(50, 6500, CommonUtil.GetCurrentSanYuanSe(file)));
    }

    [Fact]
    public void The_colour_space_dialog_keeps_each_boards_values_and_sends_nothing()
    {
        ColourTab();
        Launch("rbRGBSingle");
        // The launcher of rbRGBSingle opens the colour-space dialog.
        Form dialog = Opened<ColorSpaceAdvance>();
        Func<string, NumericUpDown> value = name => Ui.Find<NumericUpDown>(dialog, name);
        ComboBox board = Ui.Find<ComboBox>(dialog, "cbBoardAddr");
        // Each board keeps its own values: index 0 shows 8191, index 2 shows 16383.
        Assert.Equal(8191, value("txt_RR").Value);
        board.SelectedIndex = 2;
        Assert.Equal(16383, value("txt_RR").Value);
        value("txt_GB").Value = 12345;
        // Afterwards the file holds 12345 under data id 1 and keeps 2047 under id 0 and 1023 under
        // id 31.
        Ui.Click(dialog, "btn_ColorZoneSet");
        Ui.Click(dialog, "button2");
        Assert.Equal(2047, value("txt_GB").Value);
        dialog.Close();

        XElement data = XDocument.Load(Path.Combine(folder, "Data", "ColorspaceMode.xml")).Root.Element("colortemperaturedata");
        Func<string, string> green = id => data.Elements("data").Single(d => d.Attribute("id").Value == id).Element("green").Element("b").Attribute("value").Value;
        Assert.Equal("12345", green("1"));
        Assert.Equal("2047", green("0"));
        Assert.Equal("1023", green("31"));

        Launch("rbRGBSingle");
        dialog = Opened<ColorSpaceAdvance>();
        Ui.Find<ComboBox>(dialog, "cbBoardAddr").SelectedIndex = 2;
        // Reopened on board index 2, the dialog shows the saved 12345 again.
        Assert.Equal(12345, Ui.Find<NumericUpDown>(dialog, "txt_GB").Value);
        dialog.Close();
        // Device.Calls with no name shows no call of any kind since the last mark, so the dialog
        // only saves to its file.
        Assert.Empty(Device.Calls());
    }
}

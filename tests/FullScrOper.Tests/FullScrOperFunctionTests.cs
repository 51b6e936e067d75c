/*
 * Drives FullScrOper's main form and the per-unit PlayerCommandForm panel by invoking private
 * handlers and clicking named controls, then checks the device calls the Device helper recorded
 * and the state kept on the screen's players. Each test gets its own working folder, set up by the
 * constructor: the Data files, UnitInfoCurrent.xml and ValdetroTW30.dll are copied in, the
 * Valdetro registry tree is cleared, Plugin.Path and CommonUtil.evnPath are pointed at the folder,
 * and a one-row layout is written there. A test that needs another layout calls Layout before
 * Start, because the form reads Data-50.xml when it loads. The helpers Panel, Function, Idle, Yes
 * and Confirmed put clicks in order, answer dialogs and wait for busy flags to clear, so no
 * command starts while another is running.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.AdvTree;
using FullScrOper_54_V3;
using FullScrOper_54_V3.PlayerFunctionControl;
using PluginLib;
using TestKit;
using Xunit;

/// <summary>
/// FullScrOper's function, firmware, correction-data and monitoring jobs, through Form1 as Program
/// creates it and the per-unit function panel it opens, with the ValdetroTW30.dll stand-in as the
/// units: a screen of one row, its entrance (right) at this machine wired to the unit on its left.
/// </summary>
public class FullScrOperFunctionTests : FormTests, IDisposable
{
    /// <summary>
    /// Read once, when the type is initialised and before any instance redirects Plugin.Path, so
    /// Dispose can restore the real program folder after each test.
    /// </summary>
    static readonly string programFolder = Plugin.Path;

    static FullScrOperFunctionTests()
    {
        // Sends Mono's registry to a fresh temporary folder whose name carries a new GUID, so the
        // LocalMachine keys the tests delete and create don't land in a shared store; the static
        // constructor runs before the first instance touches the registry.
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "fullscroper-registry-" + Guid.NewGuid().ToString("N")));
    }

    /// <summary>
    /// The base class takes the program name and supplies folder, form and Start, which the rest of
    /// this class uses.
    /// </summary>
    public FullScrOperFunctionTests() : base("FullScrOper")
    {
        // File.Copy is called without overwrite, so this relies on the folder starting empty; a
        // leftover file of the same name would throw.
        Directory.CreateDirectory(Path.Combine(folder, "Data"));
        foreach (string file in Directory.GetFiles(Path.Combine(programFolder, "Data")))
            File.Copy(file, Path.Combine(folder, "Data", Path.GetFileName(file)));
        foreach (string file in new[] { "UnitInfoCurrent.xml", "ValdetroTW30.dll" })
            File.Copy(Path.Combine(programFolder, file), Path.Combine(folder, file));
        // Passing false means no exception when the tree is absent, so a first run and a repeated
        // run both begin with no stored settings.
        Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE").DeleteSubKeyTree("Valdetro", false);
        // Both paths are redirected so that everything the program reads or writes, the plugin DLL
        // included, comes from this test's folder.
        Plugin.Path = CommonUtil.evnPath = folder;
        // Default layout of one row; Layout(2) later overwrites the same Data-50.xml.
        Layout(1);
    }

    /// <summary>
    /// A screen of rows rows of two units, each row's entrance (right) at 127.0.0.(row + 1).
    /// </summary>
    void Layout(int rows)
    {
        // Rows by 2 units; the other two arguments are passed as given.
        ScreenBase screen = CommonUtil.GetDefault50ScreenData(rows, 2, 1, 1);
        for (int row = 0; row < rows; row++)
        {
            // Column 1 is the right-hand unit, which is made the entrance; column 0 is the unit it
            // feeds.
            PlayerTW54 entrance = (PlayerTW54)screen.GetPlayer(row, 1), sub = (PlayerTW54)screen.GetPlayer(row, 0);
            entrance.IsMain = entrance.IsUsed = sub.IsUsed = true;
            entrance.IP = "127.0.0." + (row + 1);
            // The entrance's chain lists itself first, then its sub unit, and SubUnitCount matches
            // those two entries.
            entrance.SubIDList = new List<int> { entrance.ID, sub.ID };
            entrance.SubUnitCount = 2;
            screen.Group.Add(new List<int> { entrance.ID, sub.ID });
        }
        // Saved where the form will look for it on Start, so this must happen before Start.
        CommonUtil.SetScreen50Data(screen, Path.Combine(folder, "Data", "Data-50.xml"));
    }

    /// <summary>
    /// Because the class lists IDisposable itself, the interface maps to this method and xUnit runs
    /// it: the base is disposed first, then Plugin.Path is set back for any code that runs
    /// afterwards.
    /// </summary>
    public new void Dispose()
    {
        base.Dispose();
        Plugin.Path = programFolder;
    }

    /// <summary>
    /// Reads the form's member of that name through Ui.Member, so private fields and properties can
    /// be checked without the form exposing them.
    /// </summary>
    T Get<T>(string name) => Ui.Member<T>(form, name);

    ScreenBase Scr => Get<ScreenBase>("Scr");
    PlayerTW54 Entrance => (PlayerTW54)Scr.GetPlayer(0, 1);

    /// <summary>
    /// Waits for the form's IsBusy flag to drop, then pumps messages so that updates posted by the
    /// finished command are applied before the asserts run.
    /// </summary>
    void WaitIdle()
    {
        Ui.WaitFor(() => !Get<bool>("IsBusy"));
        Ui.Pump();
    }

    /// <summary>
    /// Clicks the entrance (selecting it, and the units also, as Ctrl+click adds them) and opens
    /// its function panel (the unit menu's command item); use gets the panel, then the panel
    /// closes when its function is done.
    /// </summary>
    void Panel(Action<PlayerCommandForm> use, string handler = "btnCommandPrimary_Click", params PlayerBase[] also)
    {
        // x is one and a half grid widths, the middle of column 1, and y is half a grid height,
        // the first row; with a grid width of 40 the click falls at x 60, on the entrance.
        MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, Get<int>("_gridWidth") * 3 / 2, Get<int>("GRID_HEIGHT") / 2, 0);
        // The private mouse handler is called directly with a null sender, the same way a real
        // click on the drawing would select the unit.
        form.GetType().GetMethod("playerDraw_MouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, e });
        foreach (PlayerBase player in also)
            Get<IList<PlayerBase>>("selectedPlayer").Add(player);
        using (Dialogs dialogs = new Dialogs())
        {
            // Any form other than the panel returns false and is left alone; the panel runs the
            // test's action, waits for its command, and is then closed so the handler call can
            // return.
            dialogs.OnForm = dialog =>
            {
                if (!(dialog is PlayerCommandForm panel))
                    return false;
                use(panel);
                // Closing while a command is still running would cut it off, so the panel is
                // closed only after every function reports that it is no longer busy.
                Idle(panel);
                panel.Close();
                return true;
            };
            Ui.Handler(form, handler);
        }
    }

    /// <summary>
    /// Runs a click whose questions are answered yes (the forms already open are left alone) and
    /// gives the messages shown.
    /// </summary>
    static List<string> Yes(Action click)
    {
        using (Dialogs dialogs = new Dialogs { MessageAnswer = DialogResult.Yes, OnForm = open => true })
        {
            click();
            return dialogs.Messages;
        }
    }

    /// <summary>
    /// Waits until the panel's function has finished its command.
    /// </summary>
    static void Idle(PlayerCommandForm panel)
    {
        FieldInfo busy = typeof(ControlBase).GetField("busy", BindingFlags.Instance | BindingFlags.NonPublic);
        // Every ControlBase in the container must have its private busy flag false; with no
        // control loaded, All is true at once and the wait ends immediately.
        Ui.WaitFor(() => panel.Controls.Find("panelControlContainer", true)[0].Controls.OfType<ControlBase>().All(c => !(bool)busy.GetValue(c)));
    }

    /// <summary>
    /// Picks a function in the panel's tree (once the one before is done) and gives its control.
    /// </summary>
    static T Function<T>(PlayerCommandForm panel) where T : ControlBase
    {
        // Waiting first means switching functions never interrupts the command the previous
        // function started.
        Idle(panel);
        AdvTree tree = Ui.Find<AdvTree>(panel, "treeFunction");
        // Tree nodes are named after their control types; Single throws when the node is missing,
        // as an engineer-only function is in operator mode.
        tree.SelectedNode = tree.Nodes.Single(n => n.Name == typeof(T).Name);
        Ui.Pump();
        // Selecting the node loads that control into the container, and exactly one of that type
        // is expected.
        return panel.Controls.Find("panelControlContainer", true)[0].Controls.OfType<T>().Single();
    }

    [Fact]
    public void The_function_panel_offers_the_operator_functions_and_in_engineer_mode_all()
    {
        Start();
        // The unit menu offers its command to everyone, a unit's correction file to the engineer.
        Assert.True(Get<DevComponents.DotNetBar.ButtonItem>("btnCommandPrimary").Visible);
        Assert.False(Get<DevComponents.DotNetBar.ButtonItem>("btnDownCorrectionData").Visible);
        string[] names = null;
        Panel(panel => names = Ui.Find<AdvTree>(panel, "treeFunction").Nodes.Select(n => n.Name).ToArray());
        // The seven operator functions, in the order the tree lists them.
        Assert.Equal(new[] { "TW_DisplayMode_0", "TW_Module_SetTestMode_0", "TW_Gamma_0", "TW_BlankBurst_0", "TW_HdmiSelect_0", "TW_OutputOnOff_0", "TW_CascadeSpeed_0" }, names);

        // The unit's backup command (the menu's second item) and a unit of the monitor offer the same.
        Panel(panel => names = Ui.Find<AdvTree>(panel, "treeFunction").Nodes.Select(n => n.Name).ToArray(), "btnCommandSecond_Click");
        Assert.Equal(7, names.Length);
        // The monitor view is a separate drawing; a click three quarters of the way across lands
        // on the right-hand unit of the one-row screen.
        Control monitor = Ui.Find<Panel>(form, "unitMonitorDraw");
        MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, monitor.Width * 3 / 4, monitor.Height / 2, 0);
        form.GetType().GetMethod("unitMonitorDraw_MouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, e });
        Panel(panel =>
        {
            names = Ui.Find<AdvTree>(panel, "treeFunction").Nodes.Select(n => n.Name).ToArray();
            // The panel opened from the monitor is set to the clicked unit's position, whose X and
            // Y inputs add up to 2.
            Assert.Equal(2, Ui.Find<DevComponents.Editors.IntegerInput>(panel, "intUnitX").Value + Ui.Find<DevComponents.Editors.IntegerInput>(panel, "intUnitY").Value);
        }, "btnUnitCommand_Click");
        Assert.Equal(7, names.Length);

        // The engineer setting is read when the form starts, so the form is closed, the setting
        // changed and the form started again.
        form.Close();
        BaseFormV2.Settings["EnginerMode"] = "true";
        Start();
        Assert.True(Get<DevComponents.DotNetBar.ButtonItem>("btnDownCorrectionData").Visible);
        Panel(panel => names = Ui.Find<AdvTree>(panel, "treeFunction").Nodes.Select(n => n.Name).ToArray());
        // Engineer mode doubles the tree to fourteen functions, the parameter function among them.
        Assert.Equal(14, names.Length);
        Assert.Contains("TW_Parameter_0", names);
    }

    [Fact]
    public void Reads_parameters_temperature_and_versions_of_a_unit()
    {
        BaseFormV2.Settings["EnginerMode"] = "true";
        Start();
        string read = null, versions = null;
        Panel(panel =>
        {
            TW_ChangeIP_0 network = Function<TW_ChangeIP_0>(panel);
            // The unit's own IP, which the panel's sets go to.
            Ui.Find<DevComponents.Editors.IpAddressInput>(network, "ipAddress").Value = "127.0.0.1";
            Ui.Find<DevComponents.Editors.IpAddressInput>(network, "subwayAddress").Value = "255.255.255.0";
            // The mask set here must show up in the parameters read next, as the first assert
            // below checks.
            Ui.Click(network, "btnSetMask");
            TW_Parameter_0 parameters = Function<TW_Parameter_0>(panel);
            Ui.Click(parameters, "btnReadFront");
            Idle(panel);
            read = Ui.Find<RichTextBox>(parameters, "richTextFront").Text;
            // After the clear, the text box holds the FPGA and MCU versions, which are read the
            // same way as the parameters.
            Ui.Click(parameters, "btnClear");
            Idle(panel);
            versions = Ui.Find<RichTextBox>(parameters, "richTextFront").Text;
        });
        Assert.Contains("maskAddr255.255.255.0", read);
        Assert.Contains("temperature:35", read);
        Assert.Equal("fpgaversion2\r\nmcuversion4\r\n", versions);
        // One parameter read and one version read, both addressed to the entrance at address 257.
        Assert.Single(Device.Calls("tw_GetParams"));
        Assert.Contains("addrMB=257", Device.Calls("tw_GetVersion").Single());
    }

    void Tab(int index)
    {
        // Tabs are chosen by index; the tests use 0 and 3 to 7 for the screen, settings, HDMI,
        // firmware, parameter and monitor pages.
        Ui.Find<DevComponents.DotNetBar.TabControl>(form, "tabControl1").SelectedTabIndex = index;
        Ui.Pump();
    }

    /// <summary>
    /// Clicks a button of the form that asks first (answered yes) and waits for its command.
    /// </summary>
    void Confirmed(Control owner, string button)
    {
        Yes(() => Ui.Click(owner, button));
        WaitIdle();
    }

    /// <summary>
    /// Clicks the browse button at the end of a text box.
    /// </summary>
    void Browse(string textBox)
    {
        // The browse button is a child control of the text box, so it is found there and not on
        // the form.
        Ui.Find<TextBox>(form, textBox).Controls.OfType<Button>().Single().PerformClick();
        Ui.Pump();
    }

    [Fact]
    public void Reads_the_versions_and_parameters_of_every_unit()
    {
        BaseFormV2.Settings["EnginerMode"] = "true";
        Start();
        Tab(5);
        Ui.Click(form, "btnfrontfpgaTest");
        WaitIdle();
        // The second comma-separated argument of each version call is the unit address, sorted so
        // that 257 and 258, one per unit, can be compared in any order.
        Assert.Equal(new[] { "addrMB=257", "addrMB=258" }, Device.Calls("tw_GetVersion").Select(c => c.Split(',')[1].Trim()).OrderBy(a => a));
        Assert.Contains("[progress] 100%", Device.Output());
        // Each player's progress reaches 100 once its version has been read.
        Assert.All(Scr.Players, p => Assert.Equal(100, p.ProgressPercent));

        Tab(6);
        Ui.Click(form, "btnReadParam");
        WaitIdle();
        // One parameter read for each of the two units.
        Assert.Equal(2, Device.Calls("tw_GetParams").Length);
    }

    [Fact]
    public void Sets_black_and_line_blanking_times_on_the_screen_and_on_one_unit()
    {
        Start();
        Tab(3);
        Ui.Find<DevComponents.Editors.IntegerInput>(form, "intBlankTime").Value = 12;
        Confirmed(form, "btnBlackChang");
        // The screen-wide call carries mode=0, and the value is also stored on the unit's data, as
        // the next assert checks.
        Assert.EndsWith("val=12, mode=0)", Device.Calls("tw_Module_SetBlackTime").Single());
        Assert.Equal(12, Scr.GetPlayer(0, 0).Data.BlackTime);

        Panel(panel =>
        {
            TW_BlankBurst_0 blanking = Function<TW_BlankBurst_0>(panel);
            Ui.Find<DevComponents.Editors.IntegerInput>(blanking, "intUnitLineBlankingTime").Value = 7;
            // The line-blanking button asks first, so the click is answered yes from inside the
            // panel.
            Yes(() => Ui.Click(blanking, "btnRowXiaoYin"));
        });
        // The unit call is addressed to the entrance, 257, with module 0.
        Assert.Contains("addrMB=257, addrModule=0, val=7", Device.Calls("tw_Module_SetHBlank").Single());
    }

    [Fact]
    public void Sets_display_mode_and_test_colour_and_the_form_is_free_again()
    {
        Start();
        Tab(3);
        // The combo values travel unchanged: 1 as the display mode and 3 as the test colour, and
        // the mode is also kept in the screen's global data.
        Get<DevComponents.DotNetBar.ComboBoxItem>("cbVideoMode").ComboBoxEx.SelectedValue = 1;
        Get<DevComponents.DotNetBar.ComboBoxItem>("cbWorkColor").ComboBoxEx.SelectedValue = 3;
        Ui.Click(form, "btnVideoMode");
        WaitIdle();
        Assert.EndsWith("val=1)", Device.Calls("tw_SetDisplayMode").Single());
        Assert.EndsWith("val=3)", Device.Calls("tw_SetTestColor").Single());
        Assert.Equal(1, Scr.GlobalData.VideoMode);

        Panel(panel =>
        {
            TW_DisplayMode_0 display = Function<TW_DisplayMode_0>(panel);
            // Index 4 of the panel's colour list is sent as val=5, as the first assert after the
            // panel checks.
            Ui.Find<ComboBox>(display, "cbWorkColor").SelectedIndex = 4;
            Ui.Click(display, "btnVideoMode");
            TW_Module_SetTestMode_0 testMode = Function<TW_Module_SetTestMode_0>(panel);
            // The unit's stored mode is shown; the other one is chosen.
            Assert.Equal(Entrance.Data.VideoMode, Ui.Find<ComboBox>(testMode, "cbVideoMode").SelectedValue);
            Ui.Find<ComboBox>(testMode, "cbVideoMode").SelectedIndex = 1;
            // Index 2 is sent as val=2 with mode=0 to module 0 of the entrance.
            Ui.Find<ComboBox>(testMode, "cbWorkColor").SelectedIndex = 2;
            Ui.Click(testMode, "btnSetTsetColor");
        });
        Assert.EndsWith("addrMB=257, val=5)", Device.Calls("tw_SetTestColor").Last());
        Assert.EndsWith("addrMB=257, addrModule=0, mode=0, val=2)", Device.Calls("tw_Module_SetTestMode").Single());
    }

    [Fact]
    public void Selects_the_hdmi_input_and_switches_the_output()
    {
        Start();
        Tab(4);
        Get<DevComponents.DotNetBar.ComboBoxItem>("cbHdmiSelect").ComboBoxEx.SelectedValue = 2;
        Ui.Click(form, "btnHdmiSelect");
        WaitIdle();
        Assert.All(Device.Calls("tw_InputPortSelect"), c => Assert.EndsWith("val=2)", c));
        // Without this check, the All above would also pass if no input-port call had been made.
        Assert.NotEmpty(Device.Calls("tw_InputPortSelect"));

        // Unchecking the switch sends the command by itself; no button is clicked.
        Ui.Find<CheckBox>(form, "switchOutputONOFF").Checked = false;
        WaitIdle();
        Assert.EndsWith("value=0)", Device.Calls("tw_SetOutputONOFF").Single());
        Assert.Equal(0, Scr.GetPlayer(0, 0).Data.OutputStatus);

        Panel(panel =>
        {
            Ui.Click(Function<TW_HdmiSelect_0>(panel), "btnHdmiSelectSet");
            // The panel shows the output the switch closed; opened here, it shows it open again.
            TW_OutputOnOff_0 output = Function<TW_OutputOnOff_0>(panel);
            // The panel reflects the output state stored by the screen-wide switch, which is
            // closed here.
            Assert.True(Ui.Find<CheckBox>(output, "rbOutputClose").Checked);
            Ui.Find<CheckBox>(output, "rbOutputOpen").Checked = true;
            Ui.Click(output, "btnOutputOpenCloseSet");
        });
        Assert.EndsWith("addrMB=257, value=1)", Device.Calls("tw_SetOutputONOFF").Last());
        // Reopened after the set, the panel shows the output as open.
        Panel(panel => Assert.True(Ui.Find<CheckBox>(Function<TW_OutputOnOff_0>(panel), "rbOutputOpen").Checked));
    }

    [Fact]
    public void Writes_the_main_board_fpga_with_progress_switches_its_section_and_updates_the_mcu()
    {
        Start();
        Tab(5);
        using (Dialogs dialogs = new Dialogs())
        {
            // Clicked first with an empty path and then with a path that doesn't exist; each click
            // shows one message and sends nothing.
            Ui.Click(form, "btnfrontfpgadown");
            Ui.Find<TextBox>(form, "txtfrontfpga").Text = Path.Combine(folder, "none.rpd");
            Ui.Click(form, "btnfrontfpgadown");
            Assert.Equal(new[] { "fpgaFilenotnull", "fpgaFileNotExist" }, dialogs.Messages);
        }
        // NewFile creates the named file in the test folder with the given size and returns its
        // path, which the call below must carry.
        Ui.Find<TextBox>(form, "txtfrontfpga").Text = NewFile("main.rpd", 1000);
        Confirmed(form, "btnfrontfpgadown");
        Assert.Contains("section=0, file=\"" + Path.Combine(folder, "main.rpd"), Device.Calls("tw_WriteFPGA").Single());
        // The entrance's progress ends at 100 once the write is done.
        Assert.Equal(100, Entrance.ProgressPercent);

        Ui.Click(form, "btnSwitchFpgaSection");
        WaitIdle();
        // The section switch sends val=0 as its only call.
        Assert.EndsWith("val=0)", Device.Calls("tw_ChangeFPGASection").Single());

        Ui.Find<TextBox>(form, "txtMbMCU").Text = NewFile("mcu.bin", 100);
        Confirmed(form, "btnDownMCU");
        Assert.Contains("mcu.bin", Device.Calls("tw_UpdateMCU").Single());
    }

    [Fact]
    public void Writes_unit_and_module_firmware_and_the_mcu_from_the_function_panel()
    {
        BaseFormV2.Settings["EnginerMode"] = "true";
        Start();
        string fpga = NewFile("unit.rpd", 500), mcu = NewFile("unit.bin", 50);
        Panel(panel =>
        {
            TW_MbFPGA_0 unitFpga = Function<TW_MbFPGA_0>(panel);
            Ui.Find<TextBox>(unitFpga, "txtUnitFpga").Text = fpga;
            // Each firmware button asks before writing, so it is answered yes; Idle then lets the
            // write finish before the section switch.
            Yes(() => Ui.Click(unitFpga, "btnDownUnitFPGA"));
            Idle(panel);
            Ui.Click(unitFpga, "btnSwitchFPGASection");
            TW_Module_WriteFPGA_0 moduleFpga = Function<TW_Module_WriteFPGA_0>(panel);
            Ui.Find<TextBox>(moduleFpga, "txtUnitFpga").Text = fpga;
            Yes(() => Ui.Click(moduleFpga, "btnDownUnitFPGA"));
            TW_MbUpdateMCU_0 unitMcu = Function<TW_MbUpdateMCU_0>(panel);
            Ui.Find<TextBox>(unitMcu, "txtUnitFpga").Text = mcu;
            Yes(() => Ui.Click(unitMcu, "btnDownUnitFPGA"));
        });
        // All three unit commands go to the entrance, 257; the MCU call names it addr rather than
        // addrMB.
        Assert.Contains("addrMB=257, section=0, file=\"" + fpga, Device.Calls("tw_WriteFPGA").Single());
        Assert.EndsWith("addrMB=257, val=0)", Device.Calls("tw_ChangeFPGASection").Single());
        Assert.Contains(fpga, Device.Calls("tw_Module_WriteFPGA").Single());
        Assert.Contains("addr=257, file=\"" + mcu, Device.Calls("tw_UpdateMCU").Single());
    }

    [Fact]
    public void The_function_panel_stays_busy_until_every_selected_unit_has_answered()
    {
        // Two entrances chosen, the second one with no IP (it fails at once, while the first one's
        // write runs), and a unit out of use (sent nothing).
        Layout(2);
        BaseFormV2.Settings["EnginerMode"] = "true";
        Start();
        // Row 1 is the second entrance (column 1) and its sub unit (column 0); both are added to
        // the selection when the panel opens.
        PlayerTW54 second = (PlayerTW54)Scr.GetPlayer(1, 1), unused = (PlayerTW54)Scr.GetPlayer(1, 0);
        second.IP = "";
        unused.IsUsed = false;
        string fpga = NewFile("unit.rpd", 500), last = null;
        List<string> messages = null;
        Panel(panel =>
        {
            TW_MbFPGA_0 unitFpga = Function<TW_MbFPGA_0>(panel);
            Ui.Find<TextBox>(unitFpga, "txtUnitFpga").Text = fpga;
            Yes(() => Ui.Click(unitFpga, "btnDownUnitFPGA"));
            DevComponents.DotNetBar.Controls.ProgressBarX progress = Ui.Find<DevComponents.DotNetBar.Controls.ProgressBarX>(panel, "progressBarX1");
            // A step into the first entrance's write the second one has failed; the write goes on,
            // and the panel refuses another command meanwhile.
            Ui.WaitFor(() => progress.Text.StartsWith("commandSending") && progress.Value >= 25);
            // The second entrance has no IP, so its write fails at once with the device not open.
            Assert.Contains(Device.Calls(), c => c.EndsWith("tw_WriteFPGA = 1: hDevice=-1 is not open"));
            // The panel's guard answers a second command with a message and sends nothing, as the
            // first two asserts after the panel show.
            messages = Yes(() => Ui.Click(unitFpga, "btnSwitchFPGASection"));
            Idle(panel);
            last = progress.Text;
        }, "btnCommandPrimary_Click", second, unused);
        Assert.Equal(new[] { "preCommandRun" }, messages);
        Assert.Empty(Device.Calls("tw_ChangeFPGASection"));
        // The bar ends at the success text once the running write completes, even though the other
        // unit failed.
        Assert.Equal("Success  100%", last);
        // Two writes were attempted, one for each entrance; the unit out of use is not among them.
        Assert.Equal(2, Device.Calls("tw_WriteFPGA").Length);
    }

    [Fact]
    public void Writes_correction_data_from_a_folder_and_reads_it_back_to_files()
    {
        // Two entrances, each with its units 257 and 258, whose completions both write the one
        // message line.
        Layout(2);
        Start();
        Tab(5);
        string written = Path.Combine(folder, "written"), read = Path.Combine(folder, "read");
        Directory.CreateDirectory(written);
        Directory.CreateDirectory(read);
        foreach (string name in new[] { "a", "b", "c", "d" })
            File.Copy(NewFile(name + ".sdat", 300, name[0] - 'a' + 3), Path.Combine(written, name + ".sdat"));
        // The folder dialog is answered with the written folder, and the units are given its files
        // in order, a.sdat going to the first unit.
        using (new Dialogs(written))
            Browse("textBoxX1");
        Assert.EndsWith("a.sdat", Scr.GetPlayer(0, 0).CorrectionDataFile);
        Confirmed(form, "btnCorrectDown");
        Ui.WaitFor(() => Device.Calls("tw_WriteCorrectionData").Length == 4 && Ui.Find<TextBox>(form, "txtMsg").Text == "downdatasucess");
        TextBox msg = Ui.Find<TextBox>(form, "txtMsg");
        // Checks that the message line's screen rectangle, mapped back to the form, lies within
        // the form's client area.
        Assert.True(form.ClientRectangle.Contains(form.RectangleToClient(msg.RectangleToScreen(msg.ClientRectangle))), "the message line lies inside the window");

        using (new Dialogs(read))
            Browse("textBoxX2");
        Confirmed(form, "btnReadCorrect");
        // The form is free again after the first unit's data; the other units' follow, each
        // unit's file its own data.
        string[] files = { "127.0.0.1(1_2)", "127.0.0.1(1_1)", "127.0.0.2(1_2)", "127.0.0.2(1_1)" };
        Ui.WaitFor(() => files.All(f => File.Exists(Path.Combine(read, f + ".sdat"))) && Ui.Find<TextBox>(form, "txtMsg").Text == "readdatasuccess");
        for (int i = 0; i < 4; i++)
            Assert.Equal(File.ReadAllBytes(Path.Combine(written, "abcd"[i] + ".sdat")), File.ReadAllBytes(Path.Combine(read, files[i] + ".sdat")));

        // The units now name the files read; one of each entrance gone, the write fails and says so.
        File.Delete(Path.Combine(read, files[0] + ".sdat"));
        // One file of each entrance is removed, so each entrance's write has a missing file.
        File.Delete(Path.Combine(read, files[2] + ".sdat"));
        Confirmed(form, "btnCorrectDown");
        Ui.WaitFor(() => Ui.Find<TextBox>(form, "txtMsg").Text == "downdatafailed");
    }

    [Fact]
    public void Switches_correction_on_and_writes_reads_one_unit_s_data_in_the_function_panel()
    {
        BaseFormV2.Settings["EnginerMode"] = "true";
        Start();
        Tab(3);
        // Value 0 is sent to address 0, the whole screen, and stored on the unit as the correction
        // state.
        Get<DevComponents.DotNetBar.ComboBoxItem>("cbCorrectionOnOff").ComboBoxEx.SelectedValue = 0;
        Ui.Click(form, "btSetCorrectionOnOff");
        WaitIdle();
        Assert.EndsWith("addrMB=0, val=0)", Device.Calls("tw_SetCorrectionONOFF").Single());
        Assert.Equal(0, Scr.GetPlayer(0, 0).Data.MbCorrectionONOFF);

        string data = NewFile("unit.sdat", 200, 7), back = Path.Combine(folder, "back.sdat"), moduleBack = Path.Combine(folder, "module.sdat");
        List<string> messages = null;
        Panel(panel =>
        {
            TW_Correction_0 correction = Function<TW_Correction_0>(panel);
            // Reading with no path shows this message only; the asserts below check the other
            // steps.
            messages = Yes(() => Ui.Click(correction, "btnRead"));
            Ui.Find<TextBox>(correction, "txtUnitFpga").Text = data;
            Yes(() => Ui.Click(correction, "btnDownUnitFPGA"));
            Idle(panel);
            Ui.Find<TextBox>(correction, "txtRead").Text = back;
            // The read-back goes to back.sdat, whose bytes must equal the data just written.
            Ui.Click(correction, "btnRead");
            Idle(panel);
            Ui.Find<CheckBox>(correction, "rbOutputOpen").Checked = true;
            Ui.Click(correction, "btnOutputOpenCloseSet");
            // The module function reads the same data into its own file.
            TW_Module_Correction_0 module = Function<TW_Module_Correction_0>(panel);
            Ui.Find<TextBox>(module, "txtRead").Text = moduleBack;
            Ui.Click(module, "btnRead");
        });
        Assert.Equal(new[] { "filepathnotbenull" }, messages);
        Assert.Contains("addrMB=257, dataFile=\"" + data, Device.Calls("tw_WriteCorrectionData").Single());
        Assert.Equal(File.ReadAllBytes(data), File.ReadAllBytes(back));
        Assert.Equal(File.ReadAllBytes(data), File.ReadAllBytes(moduleBack));
        Assert.EndsWith("addrMB=257, val=1)", Device.Calls("tw_SetCorrectionONOFF").Last());
    }

    [Fact]
    public void Writes_a_unit_s_correction_file_in_its_entrance_s_turn_and_switches_module_power()
    {
        Start();
        Tab(0);
        // A right click half a grid width across, in row 0, selects the left unit (0,0), address
        // 258, before the correction-data handler runs.
        MouseEventArgs e = new MouseEventArgs(MouseButtons.Right, 1, Get<int>("_gridWidth") / 2, Get<int>("GRID_HEIGHT") / 2, 0);
        string data = NewFile("left.sdat", 100, 9);
        // The file dialog is answered with the data file; every other form is accepted and left
        // alone.
        using (new Dialogs(data) { OnForm = open => true })
        {
            form.GetType().GetMethod("playerDraw_MouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, e });
            Ui.Handler(form, "btnDownCorrectionData_Click");
        }
        // The left unit's write runs in its entrance's turn, so the wait needs both the unit's
        // 100% and the entrance's finish.
        Ui.WaitFor(() => Scr.GetPlayer(0, 0).ProgressPercent == 100 && Entrance.IsFinishCommand);
        Assert.Contains("addrMB=258, dataFile=\"" + data, Device.Calls("tw_WriteCorrectionData").Single());
        Assert.True(Scr.GetPlayer(0, 0).CommandStatus);

        Tab(3);
        Get<DevComponents.DotNetBar.ComboBoxItem>("cbDc").ComboBoxEx.SelectedValue = 1;
        Ui.Click(form, "btnDc");
        WaitIdle();
        // Every module board (4 rows of 5), each told three times.
        string[] power = Device.Calls("tw_Module_SetPowerONOFF");
        Assert.Equal(60, power.Length);
        // Combo value 1 is sent as DC on with RAM off on every call.
        Assert.All(power, c => Assert.EndsWith("dcTurnOn=1, ramTurnOn=0)", c));
    }

    [Fact]
    public void Stops_a_running_firmware_download()
    {
        Start();
        Tab(5);
        Ui.Find<TextBox>(form, "txtfrontfpga").Text = NewFile("main.rpd", 1000);
        Yes(() => Ui.Click(form, "btnfrontfpgadown"));
        // The download runs in the background, so the form is busy as soon as the click returns.
        Assert.True(Get<bool>("IsBusy"));
        Ui.WaitFor(() => Entrance.ProgressPercent == 25);
        Ui.Click(form, "btnStopCmd");
        // The stop frees the form at once and sends a single stop to the device.
        Assert.False(Get<bool>("IsBusy"));
        Assert.Single(Device.Calls("sys_Stop"));
        // The unit breaks the transfer off.
        Ui.WaitFor(() => Entrance.ProgressText == "Failed");
        Assert.False(Entrance.CommandStatus);
    }

    [Fact]
    public void Monitors_temperatures_against_the_warning_levels_exports_the_view_and_locates_a_unit()
    {
        Start();
        Tab(7);
        Ui.Find<DevComponents.Editors.DoubleInput>(form, "dblEarlyWarnTemp").Value = 30;
        Ui.Find<DevComponents.Editors.DoubleInput>(form, "dblWarnTemp").Value = 40;
        // The warning levels must be set before monitoring starts; 35 then falls between 30 and
        // 40.
        Ui.Click(form, "btnWarnSet");
        Ui.Click(form, "btnStartUnitMonitor");
        Ui.WaitFor(() => Scr.Players.All(p => p.Temperature == "35"));
        using (Dialogs dialogs = new Dialogs())
        {
            // A second click stops the monitor and shows a message.
            Ui.Click(form, "btnStartUnitMonitor");
            Assert.Equal(new[] { "stopmonitortips" }, dialogs.Messages);
        }
        Assert.False(Get<bool>("IsBusy"));
        // The sub unit, 258, is polled as well as the entrance.
        Assert.Contains(Device.Calls("tw_ReadTemperature"), c => c.Contains("addrMB=258"));

        string picture = Path.Combine(folder, "view.bmp");
        // The save dialog is answered with view.bmp, and the export writes the monitor view there.
        using (new Dialogs(picture))
            Ui.Click(form, "btnExportMonitorPic");
        // 35 degrees lies between the early warning and the warning: yellow.
        using (System.Drawing.Bitmap view = new System.Drawing.Bitmap(picture))
            Assert.Contains(Enumerable.Range(0, view.Width * view.Height), i => view.GetPixel(i % view.Width, i / view.Width).ToArgb() == System.Drawing.Color.Yellow.ToArgb());

        Device.Mark();
        Control monitor = Ui.Find<Panel>(form, "unitMonitorDraw");
        // A quarter of the way across is the left unit, address 258.
        MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, monitor.Width / 4, monitor.Height / 2, 0);
        form.GetType().GetMethod("unitMonitorDraw_MouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, e });
        Ui.Handler(form, "btnUnitLocate_Click");
        WaitIdle();
        // Dark, then its own light again: that unit alone (its address, not 0 for the chain).
        string[] lights = Device.Calls("tw_SetUnitBrightness");
        Assert.Equal(2, lights.Length);
        Assert.All(lights, l => Assert.Contains("addrMB=258,", l));
        Assert.EndsWith("r=0, g=0, b=0)", lights[0]);
        // The monitor drawing is enabled again after the locate has finished.
        Assert.True(monitor.Enabled);
    }

    [Fact]
    public void The_monitor_log_shows_the_temperatures_the_monitor_read()
    {
        BaseFormV2.Settings["EnginerMode"] = "true";
        Start();
        Tab(7);
        Ui.Click(form, "btnStartUnitMonitor");
        Ui.WaitFor(() => Scr.Players.All(p => p.Temperature == "35"));
        // The monitor is stopped before the log is opened; the stop message is simply collected.
        using (new Dialogs())
            Ui.Click(form, "btnStartUnitMonitor");
        string[][] rows = null;
        using (Dialogs dialogs = new Dialogs())
        {
            dialogs.OnForm = log =>
            {
                // Each row except the grid's new-entry row becomes its IP, position and
                // temperature as text.
                rows = Ui.Find<DataGridView>(log, "dataGridView1").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Select(r => new[] { r.Cells["ip"].Value.ToString(), r.Cells["pColumn"].Value.ToString(), r.Cells["temperature"].Value.ToString() }).ToArray();
                log.Close();
                return true;
            };
            Ui.Click(form, "btnMonitorLog");
        }
        // Both units are logged under the entrance's IP, at positions 0 and 1, each at 35.
        Assert.Contains(rows, r => r.SequenceEqual(new[] { "127.0.0.1", "0", "35" }));
        Assert.Contains(rows, r => r.SequenceEqual(new[] { "127.0.0.1", "1", "35" }));
    }

    [Fact]
    public void Shows_the_packets_of_the_units_when_the_host_asks_for_them()
    {
        // With this setting the form opens a packet window at start, titled with the entrance's
        // IP.
        BaseFormV2.Settings["ShowDataPackage"] = "true";
        Start();
        MonitorDataForm packets = Application.OpenForms.OfType<MonitorDataForm>().Single();
        Assert.Equal("127.0.0.1", packets.Text);
        Tab(3);
        Ui.Click(form, "btSetCorrectionOnOff");
        WaitIdle();
        Ui.Pump();
        // The window shows the sent packet after a command, and the device's output shows the
        // received reply.
        Assert.Contains("发送数据:", Ui.Find<TextBoxBase>(packets, "txtMonitorData").Text);
        Assert.Contains("收到数据:00", Device.Output());

        // Closed after the link: the window lets go of the packets all the same.
        form.GetType().GetMethod("CloseDev", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
        packets.Close();
        // No handler left on the command object's monitorDataEvent points at the closed window.
        Assert.DoesNotContain(Ui.Member<Delegate>(Get<object>("pCommand"), "monitorDataEvent").GetInvocationList(), d => d.Target is MonitorDataForm);
    }
}

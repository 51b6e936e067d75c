/*
 * Drives the FullScrOper main form through its real handlers and checks two things: the form's own
 * state (grid, groups, unit fields) and the device calls that are recorded. Each test builds its
 * form with Start, acts through the click, handler, tab and number helpers, then checks the
 * results against Device.Calls and files in its folder. The constructor resets shared settings,
 * files, registry and Plugin.Path before each test, and Dispose undoes them. Device.Mark is called
 * just before the action under test, so assertions such as Single see only the calls that action
 * made.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BeltaVel;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using FullScrOper_54_V3;
using PluginLib;
using TestKit;
using Xunit;

/// <summary>
/// FullScrOper's screen set-up jobs, through Form1 as Program creates it, with the ValdetroTW30.dll
/// stand-in as the units. Each test works in a folder of its own (a copy of the data files and the
/// stand-in) and a registry of its own, as on a fresh machine.
/// </summary>
public partial class FullScrOperTests : IDisposable
{
    /// <summary>
    /// Captured once when the type initializes, before any test changes BaseFormV2.Settings. The
    /// constructor copies these values back for every test, but keys a test adds are not removed by
    /// that copy.
    /// </summary>
    static readonly Dictionary<string, string> hostDefaults = new Dictionary<string, string>(BaseFormV2.Settings);
    /// <summary>
    /// Read before any constructor points Plugin.Path at a temp folder, so it keeps the program's
    /// own folder; the constructor copies files from here and Dispose restores it.
    /// </summary>
    static readonly string programFolder = Plugin.Path;
    /// <summary>
    /// A fresh GUID in "N" format (32 hex digits, no hyphens) gives every test instance its own
    /// folder name.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "fullscroper-" + Guid.NewGuid().ToString("N"));
    Form form;

    /// <summary>
    /// Runs once, before any test touches Microsoft.Win32.Registry, so every registry access in
    /// this class goes to one new temp folder instead of the machine-wide store.
    /// </summary>
    static FullScrOperTests()
    {
        // Mono keeps HKEY_LOCAL_MACHINE in this folder (by default /etc/mono/registry).
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "fullscroper-registry-" + Guid.NewGuid().ToString("N")));
    }

    /// <summary>
    /// The order matters: settings and files are put in place before Plugin.Path is switched.
    /// Device.Mark comes last, so the first calls seen by a test are those made by Start.
    /// </summary>
    public FullScrOperTests()
    {
        foreach (KeyValuePair<string, string> setting in hostDefaults)
            BaseFormV2.Settings[setting.Key] = setting.Value;
        // Only the top level of Data is copied, because GetFiles is not recursive; subfolders
        // there are not carried over.
        Directory.CreateDirectory(Path.Combine(folder, "Data"));
        foreach (string file in Directory.GetFiles(Path.Combine(programFolder, "Data")))
            File.Copy(file, Path.Combine(folder, "Data", Path.GetFileName(file)));
        foreach (string file in new[] { "UnitInfoCurrent.xml", "ValdetroTW30.dll" })
            File.Copy(Path.Combine(programFolder, file), Path.Combine(folder, file));
        // Passing false to DeleteSubKeyTree means a missing Valdetro key causes no error. This
        // clears any ScreenStatus left in the registry folder that all tests share.
        Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE").DeleteSubKeyTree("Valdetro", false);
        Plugin.Path = folder;
        Device.Mark();
    }

    /// <summary>
    /// form?.Close copes with tests that fail before Start assigns form. The recursive Delete comes
    /// last, after the form is closed and Plugin.Path points back at the program folder.
    /// </summary>
    public void Dispose()
    {
        form?.Close();
        Ui.Pump();
        Plugin.Path = programFolder;
        Directory.Delete(folder, true);
    }

    Form Start()
    {
        // The field is set here so Get, the helpers and Dispose all act on the form this test
        // started.
        form = Ui.Show(Program.CreateForm(new[] { "FullScrOper" }));
        return form;
    }

    /// <summary>
    /// The name must match a member of the form exactly, private ones included (for example
    /// "_gridWidth", "GRID_HEIGHT", "IsBusy").
    /// </summary>
    T Get<T>(string name) => Ui.Member<T>(form, name);

    ScreenBase Scr => Get<ScreenBase>("Scr");
    /// <summary>
    /// This is the form's own list, not a copy, so Select below changes the form's selection
    /// directly.
    /// </summary>
    IList<PlayerBase> Selected => Get<IList<PlayerBase>>("selectedPlayer");
    /// <summary>
    /// The cast throws if the grid holds a player type other than PlayerTW54.
    /// </summary>
    PlayerTW54 Player(int row, int column) => (PlayerTW54)Scr.GetPlayer(row, column);

    /// <summary>
    /// Clicks the unit at row and column (counted from 0) of the grid.
    /// </summary>
    void ClickUnit(int row, int column, MouseButtons button = MouseButtons.Left)
    {
        // Both sizes are read from the form at click time, so the click still lands correctly
        // after the layout changes.
        int width = Get<int>("_gridWidth"), height = Get<int>("GRID_HEIGHT");
        // Aims at the centre of the cell. With a width of 100, column 2 gives x = 2 * 100 + 50 =
        // 250; the height works the same way for rows.
        MouseEventArgs e = new MouseEventArgs(button, 1, column * width + width / 2, row * height + height / 2, 0);
        // Calls the private mouse-down handler by reflection with a null sender, as if the grid
        // had been pressed at that point.
        form.GetType().GetMethod("playerDraw_MouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, e });
        Ui.Pump();
    }

    /// <summary>
    /// Selects several units at once, as Ctrl+click does.
    /// </summary>
    void Select(params PlayerBase[] players)
    {
        // The flags of the old members are cleared first, so no unit outside the new list stays
        // marked as selected.
        foreach (PlayerBase player in Selected)
            player.IsSelected = false;
        Selected.Clear();
        foreach (PlayerBase player in players)
        {
            // The list entry and IsSelected are both set, so the form's list and each unit's own
            // flag agree.
            Selected.Add(player);
            player.IsSelected = true;
        }
    }

    void Tab(int index)
    {
        // The index is the tab's position: 0 is the main page, 1 wiring, 3 cascade and 9 the page
        // that opens the screen.
        Ui.Find<DevComponents.DotNetBar.TabControl>(form, "tabControl1").SelectedTabIndex = index;
        Ui.Pump();
    }

    void SetNumber(string name, int value)
    {
        // Only Value is set. Any effect on the screen comes from the box's own change handling, as
        // the last test shows with Scr.PacketDelay.
        Ui.Find<IntegerInput>(form, name).Value = value;
    }

    void WaitIdle()
    {
        // Polls the form's IsBusy member until it is false, then pumps once more before the caller
        // asserts.
        Ui.WaitFor(() => !Get<bool>("IsBusy"));
        Ui.Pump();
    }

    /// <summary>
    /// Builds a new rows x columns layout on the wiring tab (answering yes to the warning).
    /// </summary>
    void NewLayout(int rows, int columns)
    {
        Tab(1);
        SetNumber("intPlayerRow", rows);
        SetNumber("intPlayerColumn", columns);
        using (Dialogs dialogs = new Dialogs { MessageAnswer = DialogResult.Yes })
        {
            Ui.Click(form, "btnAllApply");
            // Exactly one message key is allowed. Any other prompt raised while rebuilding makes
            // every test that uses NewLayout fail here.
            Assert.Equal(new[] { "resetMaytakedatalose" }, dialogs.Messages);
        }
    }

    [Fact]
    public void Loads_the_screen_file_opens_the_database_and_the_device_library()
    {
        Start();
        // Strips everything up to the first space in each record, so only the call itself is
        // compared; "x sys_Initial()" becomes "sys_Initial()".
        Assert.Equal(new[] { "sys_Initial()" }, Device.Calls().Select(c => c.Substring(c.IndexOf(' ') + 1)));
        Assert.Equal(2, Scr.PlayerRowCount);
        Assert.Equal(2, Scr.PlayerColumnCount);
        Assert.Equal("127.0.0.4", Player(1, 1).IP);
        Assert.True(File.Exists(Path.Combine(folder, "unitTemperature.db")));
        // Start writes ScreenStatus "0" into a registry the constructor had just cleared.
        Assert.Equal("0", Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valdetro\FullScreen_V2").GetValue("ScreenStatus"));
        Assert.Equal(new[] { "TW3.9", "TW4.8" }, Ui.Find<ComboBox>(form, "cbUnitType").Items.Cast<PluginLib.ComboxList>().Select(i => i.Text));
        Assert.True(Ui.Find<DevComponents.DotNetBar.TabControl>(form, "tabControl1").Enabled);
    }

    [Fact]
    public void A_closed_screen_in_the_registry_keeps_the_controls_disabled_until_it_is_opened()
    {
        // Written before Start, so the form reads "1" while it loads.
        Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Valdetro\FullScreen_V2").SetValue("ScreenStatus", "1");
        using (Dialogs dialogs = new Dialogs())
        {
            Start();
            Assert.Equal(new[] { "afteropenscrcanoptother" }, dialogs.Messages);
        }
        Assert.False(Get<TabItem>("tabColorAdjust").AttachedControl.Enabled);
        // Its own page opens it (the layout has no entrance: nothing to send) and frees the rest.
        Tab(9);
        Ui.Click(form, "btnOpenScr");
        // Waits for two things at once: the colour page to become enabled and the close button to
        // become usable.
        Ui.WaitFor(() => Get<TabItem>("tabColorAdjust").AttachedControl.Enabled && Ui.Find<ButtonX>(form, "btnCloseScr").Enabled);
        Assert.Equal("0", Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Valdetro\FullScreen_V2").GetValue("ScreenStatus"));
    }

    [Fact]
    public void Builds_a_new_layout_from_rows_and_columns()
    {
        Start();
        NewLayout(3, 4);
        Assert.Equal(3, Scr.PlayerRowCount);
        Assert.Equal(4, Scr.PlayerColumnCount);
        // 3 rows x 4 columns gives 12 units, and all of them start unused.
        Assert.Equal(12, Scr.Players.Count);
        Assert.All(Scr.Players, p => Assert.False(p.IsUsed));
        // Rebuilding the layout initializes the device library again, so sys_Initial is the latest
        // call.
        Assert.Contains("sys_Initial()", Device.Calls().Last());
    }

    [Fact]
    public void Saves_the_screen_and_exports_and_imports_a_copy()
    {
        Start();
        NewLayout(3, 4);
        Tab(0);
        Ui.Click(form, "btnSave");
        Assert.Contains("row=\"3\" column=\"4\"", File.ReadAllText(Path.Combine(folder, "Data", "Data-50.xml")));

        string exported = Path.Combine(folder, "exported.TVXml");
        // The path given to Dialogs is the file the export dialog returns; the import at 185 gets
        // the same path.
        using (new Dialogs(exported))
            Ui.Click(form, "btnExport");
        Assert.Contains("row=\"3\" column=\"4\"", File.ReadAllText(exported));

        NewLayout(1, 2);
        Tab(0);
        using (new Dialogs(exported))
            Ui.Click(form, "btnImport");
        // Importing after the 1 x 2 rebuild brings back the saved 3 x 4 grid of 12 units.
        Assert.Equal(12, Scr.Players.Count);
    }

    /// <summary>
    /// Merges the 2 x 2 units at the top left into a group with its entrance at the bottom right,
    /// as a user does on the wiring tab.
    /// </summary>
    void GroupWithEntrance()
    {
        Tab(1);
        ClickUnit(0, 0);
        // ClickUnit first makes (0,0) current through the form's handler; Select then replaces the
        // selection with all four corner units.
        Select(Player(0, 0), Player(0, 1), Player(1, 0), Player(1, 1));
        Ui.Click(form, "btnMerger");
        // The entrance is set on the unit clicked last, through the same context handler used for
        // a single unit.
        ClickUnit(1, 1);
        Ui.Handler(form, "buttonItem1_Click");
    }

    /// <summary>
    /// A new 2 x 2 layout, one group with its entrance (bottom right) at 127.0.0.1.
    /// </summary>
    void GroupWithEntranceAtThisMachine()
    {
        NewLayout(2, 2);
        GroupWithEntrance();
        // Setting this after grouping points the entrance at this machine, so device and ping
        // calls reach the loopback.
        Player(1, 1).IP = "127.0.0.1";
    }

    [Fact]
    public void Merges_and_splits_a_group_and_sets_its_one_entrance()
    {
        Start();
        NewLayout(2, 3);
        GroupWithEntrance();
        // Units are numbered row-major on a 2 x 3 grid: (0,0)=0, (0,1)=1, (1,0)=3, (1,1)=4. Those
        // four form the group, and (0,2), which is ID 2, stays outside.
        Assert.Equal(new[] { 0, 1, 3, 4 }, Scr.Group.Single(g => g.Count > 0).OrderBy(id => id));
        Assert.True(Player(1, 1).IsMain);
        Assert.False(Player(0, 2).IsUsed);

        // A second entrance in the same group is refused.
        ClickUnit(0, 0);
        using (Dialogs dialogs = new Dialogs())
        {
            // The current unit is (0,0), whose group already has its entrance at (1,1), so the
            // handler refuses.
            Ui.Handler(form, "buttonItem1_Click");
            Assert.Equal(new[] { "canotexistmorethanoneentrance" }, dialogs.Messages);
        }

        ClickUnit(0, 1);
        Assert.True(Ui.Find<ButtonX>(form, "btnSplit").Enabled);
        using (new Dialogs { MessageAnswer = DialogResult.Yes })
            Ui.Click(form, "btnSplit");
        // After the split, (0,1) belongs to no group while (0,0) is still grouped.
        Assert.DoesNotContain(Scr.Group, g => g.Contains(Player(0, 1).ID));
        Assert.Contains(Scr.Group, g => g.Contains(Player(0, 0).ID));
    }

    [Fact]
    public void Edits_removes_and_locates_a_unit()
    {
        Start();
        NewLayout(2, 2);
        GroupWithEntrance();
        Tab(0);
        ClickUnit(1, 1);
        using (Dialogs dialogs = new Dialogs())
        {
            dialogs.OnForm = dialog =>
            {
                // The first TextBox in the edit dialog holds the address. Unlike the origin test,
                // the callback returns false and does not close the dialog itself.
                dialog.Controls.OfType<TextBox>().First().Text = "127.0.0.9";
                return false;
            };
            Ui.Handler(form, "btnEditPlayer_Click");
        }
        Assert.Equal("127.0.0.9", Player(1, 1).IP);

        // Marked just before locating, so the counts below cover only the locate.
        Device.Mark();
        Ui.Handler(form, "btnLocate_Click");
        WaitIdle();
        // Dark first, then lit again in its own colour (brightness 50, 6500 K).
        string[] lights = Device.Calls("tw_SetUnitBrightness");
        Assert.Equal(2, lights.Length);
        Assert.EndsWith("r=0, g=0, b=0)", lights[0]);
        Assert.DoesNotContain("r=0,", lights[1]);
        // The device is opened at the address set in the edit just above, not the one it had
        // before.
        Assert.Contains("\"127.0.0.9\"", Device.Calls("sys_OpenDev").Single());

        using (new Dialogs { MessageAnswer = DialogResult.Yes })
            Ui.Handler(form, "btnRemovePlayer_Click");
        Assert.False(Player(1, 1).IsUsed);
    }

    [Fact]
    public void Numbers_the_entrances_and_the_backups_from_the_start_addresses()
    {
        Start();
        NewLayout(2, 4);
        GroupWithEntrance();
        // Clicking (0,2) and then (0,3) and applying the same handler to each makes two
        // single-unit entrances next to the group's.
        ClickUnit(0, 2);
        Ui.Handler(form, "buttonItem1_Click");
        ClickUnit(0, 3);
        Ui.Handler(form, "buttonItem1_Click");
        Ui.Find<IpAddressInput>(form, "ipStart").Value = "127.0.0.1";
        Ui.Click(form, "btnAtuoCreateIP");
        // Left to right, top to bottom: only the three entrances take an address.
        Assert.Equal(new[] { "127.0.0.1", "127.0.0.2", "127.0.0.3" }, new[] { Player(0, 2), Player(0, 3), Player(1, 1) }.Select(p => p.IP));
        // From .254 the three would run past .255: refused, as a bad start address is.
        Ui.Find<IpAddressInput>(form, "ipStart").Value = "127.0.0.254";
        using (Dialogs dialogs = new Dialogs())
        {
            Ui.Click(form, "btnAtuoCreateIP");
            Assert.Equal(new[] { "startipaddrnotnull" }, dialogs.Messages);
        }
        // The refused request leaves the addresses from the first run in place.
        Assert.Equal("127.0.0.3", Player(1, 1).IP);

        Ui.Find<IpAddressInput>(form, "ipbackStart").Value = "127.0.0.13";
        Ui.Find<IpAddressInput>(form, "ipbackend").Value = "127.0.0.11";
        Ui.Handler(form, "btnCreateBackIP_Click");
        // The start octet 13 is above the end 11, so the first three players in list order get
        // descending backups with octets 13, 12 and 11.
        Assert.Equal(new[] { "127.0.0.13", "127.0.0.12", "127.0.0.11" }, Scr.Players.Take(3).Select(p => p.BackupIP));
        Assert.True(Scr.Players[2].EnableBackup);
        Assert.False(Scr.Players[3].EnableBackup);
    }

    [Fact]
    public void An_empty_or_bad_start_address_gives_its_message()
    {
        Start();
        Tab(1);
        foreach (string typed in new[] { "", "127.0.0", "127.0.0.300", "a.b.c.d" })
        {
            // Text is set here rather than Value, so empty, three-part, out-of-range (300) and
            // non-numeric input all reach the button's check.
            Ui.Find<IpAddressInput>(form, "ipStart").Text = typed;
            using (Dialogs dialogs = new Dialogs())
            {
                Ui.Click(form, "btnAtuoCreateIP");
                Assert.Equal(new[] { "startipaddrnotnull" }, dialogs.Messages);
            }
        }
        Ui.Find<IpAddressInput>(form, "ipbackStart").Value = "127.0.0.1";
        // The start is valid and only the end is empty, so the message about the end address is
        // the one shown.
        Ui.Find<IpAddressInput>(form, "ipbackend").Text = "";
        using (Dialogs dialogs = new Dialogs())
        {
            Ui.Handler(form, "btnCreateBackIP_Click");
            Assert.Equal(new[] { "endipaddnotnull" }, dialogs.Messages);
        }
    }

    [Fact]
    public void Sets_ip_mask_and_gateway_of_an_entrance_unit()
    {
        Start();
        GroupWithEntranceAtThisMachine();
        Device.Mark();
        using (Dialogs dialogs = new Dialogs())
        {
            dialogs.OnForm = dialog =>
            {
                Ui.Find<TextBox>(dialog, "ipAddress").Text = "127.0.0.5";
                Ui.Find<TextBox>(dialog, "subwayAddress").Text = "255.255.255.0";
                Ui.Find<TextBox>(dialog, "gatewaryAddress").Text = "127.0.0.254";
                foreach (string button in new[] { "btnSetIP", "btnSetMask", "btnSetGateWay" })
                {
                    Ui.Click(dialog, button);
                    // Maps each button to the device call it must produce and waits for it before
                    // the next button is pressed.
                    Ui.WaitFor(() => Device.Calls().Any(c => c.Contains(button == "btnSetIP" ? "tw_SetIP(" : button == "btnSetMask" ? "tw_SetMask(" : "tw_SetGateway(")));
                    // The address box is emptied after each button. The asserts below still expect
                    // exactly one tw_SetIP call.
                    Ui.Find<TextBox>(dialog, "ipAddress").Text = "";
                }
                return false;
            };
            Ui.Handler(form, "btnSetIP_Click");
        }
        Assert.Contains("ip=\"127.0.0.5\"", Device.Calls("tw_SetIP").Single());
        Assert.Contains("mask=\"255.255.255.0\"", Device.Calls("tw_SetMask").Single());
        Assert.Contains("gateway=\"127.0.0.254\"", Device.Calls("tw_SetGateway").Single());
        Assert.Equal("127.0.0.5", Player(1, 1).IP);
        Assert.Equal("255.255.255.0", Player(1, 1).Mask);
        Assert.Equal("127.0.0.254", Player(1, 1).GateWay);
    }

    [Fact]
    public void Wires_a_group_and_assigns_addresses_origins_and_offsets()
    {
        Start();
        GroupWithEntranceAtThisMachine();
        ClickUnit(1, 1);
        // The first picture in the auto wiring button's menu.
        Ui.Handler(form, "btnWiring1_Click");
        // Up the entrance's column, then down the next one to the left.
        int[] chain = Get<IDictionary<int, IList<int>>>("maps").Single().Value.ToArray();
        Assert.Equal(new[] { Player(1, 1).ID, Player(0, 1).ID, Player(0, 0).ID, Player(1, 0).ID }, chain);

        // Origins from the unit type's size (TW3.9: 128 x 128 pixels), plus the global offset.
        using (new Dialogs { MessageAnswer = DialogResult.Yes })
            Ui.Click(form, "btnAutoCaculatorCoordinate");
        // For TW3.9 (128 x 128), (1,1) gets origin (1*128, 1*128) = (128,128) and (0,0) gets
        // (0,0). The global offset is still 0 here.
        Assert.Equal(new System.Drawing.Point(128, 128), Player(1, 1).Data.Origin);
        Assert.Equal(new System.Drawing.Point(0, 0), Player(0, 0).Data.Origin);

        // The unit's own offset is added as well.
        ClickUnit(0, 0);
        using (Dialogs dialogs = new Dialogs())
        {
            dialogs.OnForm = dialog =>
            {
                Ui.Find<IntegerInput>(dialog, "intOffsetX").Value = 2;
                Ui.Find<IntegerInput>(dialog, "intOffsetY").Value = 3;
                return false;
            };
            Ui.Handler(form, "btnMenuOffset_Click");
        }
        // Set after the origins were computed, so it is added only when the units are sent on
        // finishing.
        SetNumber("intOffsetX", 10);

        Device.Mark();
        Ui.Click(form, "btnFinishWiring");
        WaitIdle();
        // AddrY counts along the chain, 1 for the entrance up to 4 for the last unit.
        Assert.Equal(new[] { 1, 2, 3, 4 }, chain.Select(id => (int)((PlayerTW54)CommonUtil.GetPlayerByID(Scr.Players, id)).AddrY));
        Assert.Single(Device.Calls("tw3_assignAddr"));
        string[] origins = Device.Calls("tw_SetUnitOriginPos");
        Assert.Equal(4, origins.Length);
        // The values sent are origin plus global offset plus the unit's own offset. (1,1): 128+10
        // = 138 and 128+0 = 128. (0,0) at 399: 0+10+2 = 12 and 0+0+3 = 3.
        Assert.Contains(origins, c => c.EndsWith("x=138, y=128)"));
        Assert.Contains(origins, c => c.EndsWith("x=12, y=3)"));
    }

    [Fact]
    public void Sets_one_unit_origin_by_hand()
    {
        Start();
        GroupWithEntranceAtThisMachine();
        ClickUnit(1, 1);
        Ui.Handler(form, "btnWiring1_Click");
        ClickUnit(0, 1);
        Device.Mark();
        using (Dialogs dialogs = new Dialogs())
        {
            dialogs.OnForm = dialog =>
            {
                Ui.Find<IntegerInput>(dialog, "intOriginX").Value = 256;
                Ui.Find<IntegerInput>(dialog, "intOriginY").Value = 64;
                // The dialog sends the values itself, so the callback waits for its title to read
                // "Success", closes it and returns true.
                Ui.Click(dialog, "btnOk");
                Ui.WaitFor(() => dialog.Text == "Success");
                dialog.Close();
                return true;
            };
            Ui.Handler(form, "btnMenuCordinate_Click");
        }
        Assert.EndsWith("x=256, y=64)", Device.Calls("tw_SetUnitOriginPos").Single());
    }

    [Fact]
    public void Sets_cascade_mode_and_speed_on_every_entrance()
    {
        Start();
        GroupWithEntranceAtThisMachine();
        Tab(3);
        Device.Mark();
        ComboBoxItem mode = Get<ComboBoxItem>("cbCaseCadeMode");
        mode.SelectedIndex = 1;
        Ui.Click(form, "btnCasCadeMode");
        WaitIdle();
        // One entrance, so one call is made; still, the value is written into every unit's Data,
        // as 439 checks.
        Assert.EndsWith("val=1)", Device.Calls("tw3_SetCascadeONOFF").Single());
        Assert.All(Scr.Players, p => Assert.Equal(1, p.Data.CascadeONOFF));

        Get<ComboBoxItem>("cbCasCadeSpeed").SelectedIndex = 1;
        Ui.Click(form, "btnCasCadeSpeed");
        WaitIdle();
        Assert.EndsWith("val=1)", Device.Calls("tw3_SetCascadeSpeed").Single());
    }

    [Fact]
    public void Pings_an_entrance_and_its_backup_on_this_machine()
    {
        Start();
        GroupWithEntranceAtThisMachine();
        Player(1, 1).BackupIP = "127.0.0.2";
        Player(1, 1).EnableBackup = true;
        Tab(0);
        ClickUnit(1, 1);
        using (Dialogs dialogs = new Dialogs())
        {
            Ui.Handler(form, "btnPingPrimary_Click");
            Ui.Handler(form, "btnPingSub_Click");
            Assert.Equal(2, dialogs.Messages.Count);
            // Messages keep their order: the primary ping first, then the backup ping, each
            // prefixed with its address.
            Assert.StartsWith("127.0.0.1: pingsuccess", dialogs.Messages[0]);
            Assert.StartsWith("127.0.0.2: pingsuccess", dialogs.Messages[1]);
        }
    }

    [Fact]
    public void Options_change_the_limits_and_the_command_times_reach_the_units()
    {
        Start();
        Form options = Ui.Show(Program.CreateForm(new[] { "FullScrOperOption" }));
        // Defaults bring back every limit, the columns' too.
        Ui.Find<IntegerInput>(options, "playerColMax").Value = 8;
        Ui.Click(options, "btnDefault");
        // Default restores the column limit of 32 even though only 8 had been typed, showing it
        // resets every limit and not just the changed one.
        Assert.Equal(32, Ui.Find<IntegerInput>(options, "playerColMax").Value);
        Ui.Find<IntegerInput>(options, "playerRowMax").Value = 8;
        Ui.Click(options, "btnApply");
        Assert.Contains("<playerRow min=\"1\" max=\"8\" />", File.ReadAllText(Path.Combine(folder, "Data", "Global.xml")));
        // Apply writes Global.xml and also updates the main form's row box, which is already open.
        Assert.Equal(8, Ui.Find<IntegerInput>(form, "intPlayerRow").MaxValue);

        GroupWithEntranceAtThisMachine();
        Device.Mark();
        SetNumber("intSendWait", 400);
        SetNumber("intPacketDelay", 500);
        // Setting the send wait box to 400 shows up as Scr.PacketDelay and in the sys_PacketDelay
        // call at 487. The 500 set in the delay box shows up as Scr.SendWait and in the
        // sys_SendWait call.
        Assert.Equal(400, Scr.PacketDelay);
        Assert.Equal(500, Scr.SendWait);
        // The send wait box feeds the packet delay and the other way round, as the code has it.
        Assert.EndsWith("delay=400)", Device.Calls("sys_PacketDelay").Last());
        Assert.EndsWith("delay=500)", Device.Calls("sys_SendWait").Last());
    }
}

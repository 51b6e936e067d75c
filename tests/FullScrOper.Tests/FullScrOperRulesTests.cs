/*
 * Checks the rules beneath FullScrOper's set-up without opening a form: the screen file round trip
 * of CommonUtil, the limits file of ValueLimtHelper and the unit types of UnitTypeHelperV2. Each
 * test gets a new instance, so the constructor copies the program's Data folder into a unique temp
 * folder and points CommonUtil.evnPath at it, and Dispose deletes that folder. The unit types are
 * read from the program's own file, which no test writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FullScrOper_54_V3;
using PluginLib;
using UnitInfo;
using Xunit;

/// <summary>
/// The rules under FullScrOper's set-up jobs: the screen file, the value limits and the unit types,
/// on copies of the program's data files.
/// </summary>
public class FullScrOperRulesTests : IDisposable
{
    /// <summary>
    /// A unique folder per instance, so tests never share or overwrite each other's copies.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "fullscroper-rules-" + Guid.NewGuid().ToString("N"));

    public FullScrOperRulesTests()
    {
        Directory.CreateDirectory(Path.Combine(folder, "Data"));
        foreach (string file in Directory.GetFiles(Path.Combine(Plugin.Path, "Data")))
            File.Copy(file, Path.Combine(folder, "Data", Path.GetFileName(file)));
        // Redirects CommonUtil's reads and writes, including Get50ScreenData, to the copy.
        CommonUtil.evnPath = folder;
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    [Fact]
    public void A_screen_saved_and_read_back_keeps_its_groups_entrances_wiring_and_addresses()
    {
        ScreenBase screen = CommonUtil.GetDefault50ScreenData(2, 3, 1, 1);
        // Two rows of three columns give six players.
        Assert.Equal(6, screen.Players.Count);
        PlayerTW54 entrance = (PlayerTW54)screen.GetPlayer(1, 1);
        entrance.IsMain = entrance.IsUsed = true;
        entrance.IP = "127.0.0.1";
        entrance.BackupIP = "127.0.0.2";
        entrance.EnableBackup = true;
        entrance.SubIDList = new List<int> { entrance.ID, screen.GetPlayer(0, 1).ID };
        entrance.SubUnitCount = 2;
        screen.GetPlayer(0, 1).IsUsed = true;
        screen.GetPlayer(0, 1).Data.Origin = new System.Drawing.Point(0, 128);
        screen.Group.Add(new List<int> { entrance.ID, screen.GetPlayer(0, 1).ID });
        // Screen-wide values set here must survive the file round trip along with the entrance's.
        screen.PacketDelay = 400;
        screen.EarlyWarnTemperature = 45.5;
        entrance.Data.RightBottom = new System.Drawing.Point(127, 255);

        CommonUtil.SetScreen50Data(screen, Path.Combine(folder, "Data", "Data-50.xml"));
        // Reads the file written just above, through evnPath.
        ScreenBase read = CommonUtil.Get50ScreenData();
        // An import of the same file reads the fractional warning level too.
        Assert.Equal(45.5, CommonUtil.ImportScreenData(Path.Combine(folder, "Data", "Data-50.xml")).EarlyWarnTemperature);

        Assert.Equal(2, read.PlayerRowCount);
        Assert.Equal(3, read.PlayerColumnCount);
        Assert.Equal(400, read.PacketDelay);
        Assert.Equal(new[] { entrance.ID, screen.GetPlayer(0, 1).ID }, read.Group.Single());
        PlayerTW54 readEntrance = (PlayerTW54)read.GetPlayer(1, 1);
        Assert.True(readEntrance.IsMain);
        Assert.Equal("127.0.0.1", readEntrance.IP);
        Assert.Equal("127.0.0.2", readEntrance.BackupIP);
        Assert.True(readEntrance.EnableBackup);
        Assert.Equal(entrance.SubIDList, readEntrance.SubIDList);
        // The wiring order gives the addresses: 1,1 for the entrance, then 1,2.
        Assert.Equal(new[] { 1, 2 }, readEntrance.SubPlayerData.Select(p => (int)p.AddrY));
        Assert.Equal(new System.Drawing.Point(0, 128), read.GetPlayer(0, 1).Data.Origin);
        Assert.Equal(new System.Drawing.Point(127, 255), readEntrance.Data.RightBottom);
        Assert.Equal(1, readEntrance.OutputRowCount);
        Assert.Equal(1, readEntrance.OutputColumnCount);
        // A unit never set in use reads back as not used.
        Assert.False(read.GetPlayer(0, 0).IsUsed);
    }

    [Fact]
    public void Custom_limits_are_written_and_read_back_and_the_defaults_stay()
    {
        string file = Path.Combine(folder, "Data", "Global.xml");
        // Before any change, the copied file gives the player row limit of 1 to 32.
        ValueLimit limit = ValueLimtHelper.GetCustomValueLimit(file);
        Assert.Equal(1, limit.PlayerRow.Min);
        Assert.Equal(32, limit.PlayerRow.Max);
        limit.PlayerRow.Max = 8;
        limit.Gamma.Max = 3.5;
        ValueLimtHelper.SetCustomValueLimit(file, limit);

        ValueLimit read = ValueLimtHelper.GetCustomValueLimit(file);
        Assert.Equal(8, read.PlayerRow.Max);
        Assert.Equal(3.5, read.Gamma.Max);
        // A limit that was not changed reads back as before.
        Assert.Equal(3200, read.CT.Min);
        // Saving custom limits leaves the default limits in the same file unchanged.
        Assert.Equal(32, ValueLimtHelper.GetDefaultValueLimit(file).PlayerRow.Max);
    }

    [Fact]
    public void The_unit_types_come_from_the_unit_info_file()
    {
        UnitTypeHelperV2 types = UnitTypeHelperV2.CreateInstance(Path.Combine(Plugin.Path, "UnitInfoCurrent.xml"));
        Assert.Equal(new[] { "TW3.9", "TW4.8" }, types.GetAllSubType("TW").Select(t => t.Name));
        UnitSubType tw48 = types.GetSubType("TW", "TW4.8");
        Assert.Equal(104, tw48.UnitPixelH);
        Assert.Equal(2, tw48.UnitSizeV);
        // An unknown unit type gives an empty list rather than an exception.
        Assert.Empty(types.GetAllSubType("TV"));
    }
}

/*
 * Drives the LCCOMM and LCCOMMDll wrappers over lccomm.dll from Plugin.Path, and checks the call
 * log kept by Device for which exports were reached, with what arguments and in what order. xUnit
 * builds a new instance for each test, so the constructor's Device.Mark() limits Device.Calls(),
 * Device.Output() and Names() to that test's traffic. Temp makes scratch files whose paths go to
 * the driver as StringBuilder arguments, and their contents are compared after a round trip.
 * Names() reduces log lines to export names so the open, command and close sequence can be
 * asserted.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using PluginLib;
using TestKit;
using Xunit;

/// <summary>
/// The serial-controller wrappers (LCCOMM, and LCCOMMDll for the library's own callers) against
/// the lccomm.dll stand-in: one test per job group, then the open-call-close rule and the error
/// paths.
/// </summary>
public class LCCOMMTests
{
    /// <summary>
    /// Public so the other test class can reach it through its static import, though that class
    /// declares its own Library, which hides this one there.
    /// </summary>
    public static readonly string Library = Path.Combine(Plugin.Path, "lccomm.dll");
    /// <summary>
    /// Port 3 is what the open logs as port=3. An instance without Port set fails to open, as the
    /// last two tests show.
    /// </summary>
    readonly LCCOMM lc = new LCCOMM(Library) { Port = 3 };

    public LCCOMMTests()
    {
        // Starts the window that Device.Calls() and Device.Output() report from, so order asserts
        // ignore calls made before this test.
        Device.Mark();
    }

    public static string Temp(string name, string text = null)
    {
        // A fresh Guid in N format keeps paths distinct across tests, and the given name stays at
        // the end so its extension survives. With text null no file is created, so read-back
        // targets start out absent.
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "-" + name);
        if (text != null)
            File.WriteAllText(file, text);
        return file;
    }

    /// <summary>
    /// The export names of the stand-in calls since the mark, in order.
    /// </summary>
    public static string[] Names()
    {
        // Only lines containing "(" count as calls. The name is the text between the first ": "
        // and the first "(", so a line ending in ": LC_OpenDev(port=3) = 1" yields "LC_OpenDev".
        return Device.Calls().Where(line => line.Contains("(")).Select(line => line.Substring(line.IndexOf(": ") + 2).Split('(')[0]).ToArray();
    }

    [Fact]
    public void Driver_life_and_monitors_reach_the_driver_with_the_window_given()
    {
        Assert.True(lc.LC_Initialize());
        lc.LC_MonitorON(new IntPtr(0x1234), 0x401);
        lc.LC_MonitorProgress(new IntPtr(0x1234), 0x402, 2052);
        lc.LC_Stop();
        lc.LC_MonitorOFF();
        lc.LC_MonitorProgressOFF();
        Assert.True(lc.LC_Release());
        Assert.Contains("LC_MonitorON(hwnd=0x1234, msg=1025)", Device.Calls("LC_MonitorON")[0]);
        Assert.Contains("LC_MonitorProgress(hwnd=0x1234, msg=1026, languageID=2052)", Device.Calls("LC_MonitorProgress")[0]);
        // Each device command is wrapped in its own LC_OpenDev and LC_CloseDev, while
        // LC_Initialize and LC_Release go to the driver without opening the port.
        Assert.Equal(new[] { "LC_Initialize", "LC_OpenDev", "LC_MonitorON", "LC_CloseDev", "LC_OpenDev", "LC_MonitorProgress", "LC_CloseDev",
            "LC_OpenDev", "LC_Stop", "LC_CloseDev", "LC_OpenDev", "LC_MonitorOFF", "LC_CloseDev", "LC_OpenDev", "LC_MonitorProgressOFF", "LC_CloseDev", "LC_Release" }, Names());
    }

    [Fact]
    public void Test_patterns_reach_the_driver()
    {
        Assert.Equal(0, lc.CMD_KillDisplay());
        Assert.Equal(0, lc.CMD_SetDisplayPrimary(true, 50, 3, 2));
        Assert.Equal(0, lc.CMD_SetDisplayRGB(false, 100, 200, 65535));
        Assert.Contains("CMD_SetDisplayPrimary(bCorrection=1, nPercent=50, nColorID=3, nPattern=2)", Device.Calls("CMD_SetDisplayPrimary")[0]);
        Assert.Contains("CMD_SetDisplayRGB(bCorrection=0, wRed=100, wGreen=200, wBlue=65535)", Device.Calls("CMD_SetDisplayRGB")[0]);
    }

    [Fact]
    public void Coefficients_written_read_back_and_stored()
    {
        // Twenty-four bytes valued 1 to 24, sized 4 × 2 × 3 to match the 4 and 2 passed to the
        // bulk write.
        byte[] all = Enumerable.Range(1, 4 * 2 * 3).Select(i => (byte)i).ToArray();
        byte[] row = { 9, 8, 7, 6, 5, 4, 3, 2, 1, 0, 9, 8 };
        Assert.Equal(0, lc.CMD_WriteCoefficients(4, 2, all));
        Assert.Equal(0, lc.CMD_WriteCoefficients_SingleRow(4, 3, 2, row));
        // Reading 4 × 3 × 3 = 36 bytes returns the 24 bulk bytes followed by the 12 from the
        // single-row write, which is what the Concat compares against.
        byte[] back = new byte[4 * 3 * 3];
        Assert.Equal(0, lc.CMD_ReadCoeffs(3, 4, 0, back));
        Assert.Equal(all.Concat(row), back);
        byte[] one = new byte[12];
        Assert.Equal(0, lc.CMD_ReadCoeff_SingleRow(2, 4, 1, 1, one));
        Assert.Equal(row, one);
        Assert.Equal(0, lc.CMD_WriteCoeffToE2PROM(3));
    }

    [Fact]
    public void Serial_info_of_a_board_reads_back_and_the_I2C_check_passes()
    {
        byte[] serial = Encoding.ASCII.GetBytes("SN-00042");
        Assert.Equal(0, lc.CMD_WriteSerialInfo(1, 2, 2, 4, serial));
        // Sized to the eight ASCII bytes written, so the round trip compares whole arrays.
        byte[] back = new byte[8];
        Assert.Equal(0, lc.CMD_ReadSerialInfo(1, 2, back));
        Assert.Equal(serial, back);
        Assert.Equal(0, lc.CMD_I2CCheck(1, 2));
    }

    [Fact]
    public void Gamma_and_map_tables_go_to_the_unit_and_back_to_files()
    {
        Assert.Equal(0, lc.CMD_WriteGAMMA(1, 2.2f));
        string gamma = Temp("gamma.bin");
        Assert.Equal(0, lc.CMD_ReadGAMMA(new StringBuilder(gamma)));
        // The table file is read as 512-byte blocks, and skipping 512 takes the second block, 256
        // little-endian 16-bit entries.
        byte[] green = File.ReadAllBytes(gamma).Skip(512).Take(512).ToArray();
        // Entry 255 (byte offset 510) is full scale. Entry 128 (offset 256) is 65535 ×
        // (128/255)^2.2, rounded, the curve for the 2.2 written above.
        Assert.Equal(65535, BitConverter.ToUInt16(green, 510));
        Assert.Equal((int)Math.Round(65535 * Math.Pow(128 / 255.0, 2.2f)), BitConverter.ToUInt16(green, 256));

        // After a raw write through CMD_WriteGAMMAEx, the read returns the four bytes verbatim
        // rather than a computed table.
        File.WriteAllBytes(gamma, new byte[] { 1, 2, 3, 4 });
        Assert.Equal(0, lc.CMD_WriteGAMMAEx(new StringBuilder(gamma)));
        string back = Temp("back.bin");
        Assert.Equal(0, lc.CMD_ReadGAMMA(new StringBuilder(back)));
        Assert.Equal(new byte[] { 1, 2, 3, 4 }, File.ReadAllBytes(back));

        File.WriteAllBytes(gamma, new byte[] { 5, 6 });
        Assert.Equal(0, lc.CMD_WriteMAP(new StringBuilder(gamma)));
        Assert.Equal(0, lc.CMD_ReadMAP(new StringBuilder(back), 1));
        Assert.Equal(new byte[] { 5, 6 }, File.ReadAllBytes(back));
        Assert.Equal(0, lc.CMD_WriteMAPEx(new StringBuilder(gamma)));
    }

    [Fact]
    public void An_FPGA_upload_reports_its_progress_and_the_versions_read()
    {
        string program = Temp("fpga.bin", "program");
        // Progress goes to window 0x99 with message 0x402, logged as 1026. The asserted line shows
        // steps 0, 25, 50, 75 and 100, then done.
        lc.LC_MonitorProgress(new IntPtr(0x99), 0x402, 0);
        Assert.Equal(0, lc.CMD_WriteFPGA(new StringBuilder(program), 1));
        lc.LC_MonitorProgressOFF();
        Assert.Contains(Device.Calls(), line => line.Contains("progress to hwnd=0x99, msg=1026: CMD_WriteFPGA 0 25 50 75 100 done"));
        // A program path that does not exist returns 2 instead of 0.
        Assert.Equal(2, lc.CMD_WriteFPGA(new StringBuilder(program + ".missing"), 1));
        byte[] version = new byte[4];
        Assert.Equal(0, lc.CMD_FPGAMCUVersion(version));
        Assert.Equal(new byte[] { 1, 0, 1, 0 }, version);
    }

    [Fact]
    public void Unit_geometry_current_and_brightness_are_set_and_read()
    {
        Assert.Equal(0, lc.CMD_SetHalfUnit(8));
        Assert.Equal(0, lc.CMD_SetUnitPixels(16, 32, 2, 2));
        Assert.Equal(0, lc.CMD_SetPixelShare(1, 0, 1, 0, 1));
        Assert.Equal(0, lc.CMD_SetUnitPosition(640, 480));
        Assert.Equal(0, lc.CMD_AdjustBoardColor(1, 2, 3, 1000));
        Assert.Equal(0, lc.CMD_SetUnitCurrent(10, 20, 30));
        Assert.Equal(0, lc.CMD_SetBoardBrightnessParam(80));
        byte[] brightness = new byte[4];
        Assert.Equal(0, lc.CMD_ReadUnitBrightness(brightness));
        Assert.Equal(new byte[] { 80, 10, 20, 30 }, brightness);
        Assert.Contains("CMD_SetUnitPixels(nUnitRows=16, nUnitCols=32, nBoardRows=2, nBoardCols=2)", Device.Calls("CMD_SetUnitPixels")[0]);
        Assert.Contains("CMD_AdjustBoardColor(nTargetID=1, nColor=2, nSection=3, wValue=1000)", Device.Calls("CMD_AdjustBoardColor")[0]);
    }

    [Fact]
    public void AD_values_go_between_board_and_files_and_AD_files_split_and_merge()
    {
        string screen = Temp("screen.txt", "1 2 3 4\r\n5 6 7 8\r\n");
        Assert.Equal(0, lc.CMD_SetUnitAutoLoadAD(1));
        Assert.Equal(0, lc.CMD_WriteADfromFile(new StringBuilder(screen), 2, 4));
        Assert.Equal(0, lc.CMD_WriteAD2Board());
        // Loading an all-zero file after CMD_WriteAD2Board shows that CMD_ReadADFromBoard restores
        // what was stored to the board, not the values loaded last.
        Assert.Equal(0, lc.CMD_WriteADfromFile(new StringBuilder(Temp("other.txt", "0 0 0 0\r\n0 0 0 0\r\n")), 2, 4));
        Assert.Equal(0, lc.CMD_ReadADFromBoard());
        string read = Temp("read.txt");
        Assert.Equal(0, lc.CMD_ReadADtoFile(new StringBuilder(read), 2, 4, 0));
        Assert.Equal(File.ReadAllText(screen), File.ReadAllText(read));

        string[] units = { Temp("u0.txt"), Temp("u1.txt"), Temp("u2.txt"), Temp("u3.txt") };
        // Unit paths go in as one "|"-joined string. A 2 by 2 split of the 2 by 4 screen gives
        // four files, "1 2", "3 4", "5 6" and "7 8", in row-major order.
        Assert.Equal(0, lc.TOOLS_DivideADFiles(2, 2, new StringBuilder(screen), new StringBuilder(string.Join("|", units))));
        Assert.Equal(new[] { "1 2", "3 4", "5 6", "7 8" }, units.Select(u => File.ReadAllText(u).Trim()));
        string merged = Temp("merged.txt");
        Assert.Equal(0, lc.TOOLS_ComboADFiles(2, 2, new StringBuilder(string.Join("|", units)), new StringBuilder(merged)));
        Assert.Equal(File.ReadAllText(screen), File.ReadAllText(merged));
        // A 3 by 2 split of the same screen returns 1, even with six paths supplied.
        Assert.Equal(1, lc.TOOLS_DivideADFiles(3, 2, new StringBuilder(screen), new StringBuilder(string.Join("|", units) + "|a|b")));
    }

    [Fact]
    public void The_internal_copy_does_the_same_jobs_on_the_same_driver()
    {
        LCCOMMDll dll = new LCCOMMDll(Library) { Port = 3 };
        Assert.Equal(0, dll.CMD_SetUnitCurrent(1, 2, 3));
        Assert.Equal(0, dll.CMD_SetBoardBrightnessParam(4));
        byte[] brightness = new byte[4];
        Assert.Equal(0, dll.CMD_ReadUnitBrightness(brightness));
        // Same layout as through LCCOMM: the brightness parameter first, then the three currents.
        Assert.Equal(new byte[] { 4, 1, 2, 3 }, brightness);
    }

    [Fact]
    public void Every_command_opens_the_port_calls_and_closes_and_a_port_that_will_not_open_stops_it()
    {
        Assert.Equal(0, lc.CMD_I2CCheck(0, 0));
        Assert.Equal(new[] { "LC_OpenDev", "CMD_I2CCheck", "LC_CloseDev" }, Names());
        // The open logs its result, and 1 counts as success here.
        Assert.Contains("LC_OpenDev(port=3) = 1", Device.Calls()[0]);

        Device.Mark();
        LCCOMM unset = new LCCOMM(Library);
        Assert.Equal(-1, unset.CMD_I2CCheck(0, 0));
        Assert.Equal(-1, unset.CMD_KillDisplay());
        Assert.Equal(-1, new LCCOMMDll(Library).CMD_I2CCheck(0, 0));
        // A new instance logs LC_Initialize before its first open. Each failed open ends that
        // command with -1 before its export is called, and the failure text reaches
        // Device.Output().
        Assert.Equal(new[] { "LC_Initialize", "LC_OpenDev", "LC_OpenDev", "LC_Initialize", "LC_OpenDev" }, Names());
        Assert.Contains("openportFailed", Device.Output());
    }

    [Fact]
    public void A_driver_that_is_not_there_fails_the_constructor_or_goes_to_the_system_log()
    {
        string missing = Path.Combine(Plugin.Path, "missing.dll");
        // LCCOMM lets the exception out of its constructor. LCCOMMDll catches it instead, logs it,
        // and returns -1 or false from later calls.
        Assert.Throws<NullReferenceException>(() => new LCCOMM(missing));

        LCCOMMDll dll = new LCCOMMDll(missing) { Port = 3 };
        Assert.Equal(-1, dll.CMD_KillDisplay());
        Assert.False(dll.LC_Release());
        string output = Device.Output();
        Assert.Contains("NullReferenceException 初始化动态库", output);
        Assert.Contains("NullReferenceException 打开串口", output);
        Assert.Contains("NullReferenceException 释放动态库", output);
        // The system log is one file per day under Plugin.Path/Log, named System_ plus the date as
        // yyyyMMdd.
        string log = Path.Combine(Plugin.Path, "Log", "System_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
        Assert.Contains("NullReferenceException 打开串口", File.ReadAllText(log));
    }
}

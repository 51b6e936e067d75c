/*
 * Exercises ValdetroTVComm and ValdetroTVCommDll over ValdetroTVComm.dll and checks the Device
 * call log for the exports reached, their arguments, and the open, call, close and port-select
 * order around each command. Temp and Names come from LCCOMMTests through the static import, while
 * this class's own Library names a different driver. Bytes builds predictable payloads so round
 * trips can compare exact arrays. Receiving units use addresses 11 to 18 and front ends 0x101 and
 * 0x102, and later tests change connection settings on the shared instance to force failed opens.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using PluginLib;
using TestKit;
using Xunit;
using static LCCOMMTests;

/// <summary>
/// The sending-card wrappers (ValdetroTVComm, and ValdetroTVCommDll) against the ValdetroTVComm.dll
/// stand-in: one test per job group, then the open-call-close-restore rule and the error paths.
/// Each test works on a unit address of its own.
/// </summary>
public class ValdetroTVCommTests
{
    /// <summary>
    /// Inside this class this private field hides LCCOMMTests.Library, which comes in through the
    /// static import.
    /// </summary>
    static readonly string Library = Path.Combine(Plugin.Path, "ValdetroTVComm.dll");
    /// <summary>
    /// Built with default settings. Tests set Type, IP, RemotePort or NOutPut on it afterwards, and
    /// those values show up in later opens.
    /// </summary>
    readonly ValdetroTVComm tv = new ValdetroTVComm(Library);

    public ValdetroTVCommTests()
    {
        // Restarts the call log window so Names() lists only this test's exports.
        Device.Mark();
    }

    static byte[] Bytes(int length, int seed)
    {
        // Consecutive values from seed, cast to byte so they wrap past 255. For example, Bytes(6,
        // 1) is 1 to 6, and Bytes(2560, 5) wraps several times.
        return Enumerable.Range(seed, length).Select(i => (byte)i).ToArray();
    }

    [Fact]
    public void Connection_and_monitors_follow_the_settings()
    {
        tv.Type = 1;
        tv.IP = new StringBuilder("127.0.0.1");
        tv.RemotePort = 5000;
        tv.tv_MonitorOn(new IntPtr(0x10), 0x400);
        tv.tv_MonitorProgressOn(new IntPtr(0x10), 0x401);
        tv.tv_Global_PacketDelay(30);
        tv.tv_Global_SendWait(50);
        // Setting PlayerType causes the open, the tv_Global_ReadZeroAddrRespond call with value 1,
        // the close and the tv_Global_SelectPort call seen in the order below. The monitor and
        // global calls before it reach the driver without any open.
        tv.PlayerType = PlayerType.PlayerV2;
        tv.tv_MonitorProgressOff();
        tv.tv_MonitorOff();
        tv.tv_Stop();
        tv.tv_Release();
        // Beyond the type, remote port and IP set above, the open logs local port 1 and baud rate
        // 115200, which this test never sets.
        Assert.Contains("tv_OpenDev(nType=1, nLocalport=1, nRemotePort=5000, szIP=\"127.0.0.1\", baudRate=115200) = 1", Device.Calls("tv_OpenDev")[0]);
        Assert.Contains("tv_MonitorProgressOn(hwnd=0x10, msg=1025)", Device.Calls("tv_MonitorProgressOn")[0]);
        Assert.Contains("tv_Global_ReadZeroAddrRespond(value=1)", Device.Calls("tv_Global_ReadZeroAddrRespond")[0]);
        Assert.Equal(new[] { "tv_MonitorOn", "tv_MonitorProgressOn", "tv_Global_PacketDelay", "tv_Global_SendWait",
            "tv_OpenDev", "tv_Global_ReadZeroAddrRespond", "tv_CloseDev", "tv_Global_SelectPort",
            "tv_MonitorProgressOff", "tv_MonitorOff", "tv_Stop", "tv_CloseDev", "tv_Release" }, Names());
    }

    [Fact]
    public void Receiving_card_parameters_restore_points_and_factory_reset()
    {
        // Two different 256-byte images let each read show which one the unit holds.
        byte[] factory = Bytes(256, 1), later = Bytes(256, 7), read = new byte[256];
        Assert.Equal(0, tv.tv_WriteFactoryParams(11, factory));
        Assert.Equal(0, tv.tv_SetUnitRestorePoint(11, 1));
        Assert.Equal(0, tv.tv_WriteFactoryParams(11, later));
        // Using restore point 1 brings back the image saved when the point was set, so the read
        // equals factory. The factory reset afterwards yields later, the last image written with
        // tv_WriteFactoryParams.
        Assert.Equal(0, tv.tv_SetUnitUseRestorePoint(11, 1));
        Assert.Equal(0, tv.tv_ReadParams(11, read));
        Assert.Equal(factory, read);
        Assert.Equal(0, tv.tv_FactoryReset(11));
        Assert.Equal(0, tv.tv_ReadParams(11, read));
        Assert.Equal(later, read);
        // Restore point 9 was never set, and using it returns 1.
        Assert.Equal(1, tv.tv_SetUnitUseRestorePoint(11, 9));

        Assert.Equal(0, tv.tv_SetFormatFLASH(11, 100));
        Assert.Equal(0, tv.tv_SetTotalTimeEn(11, true));
        uint[] time = { 99 };
        Assert.Equal(0, tv.tv_ReadTotalTime(11, 0, time));
        // The 99 placed first shows the call overwrote the slot. Only a range of 0 to 5 is
        // required.
        Assert.InRange(time[0], 0u, 5u);
    }

    [Fact]
    public void Brightness_and_colour_reach_the_units_and_board_colours_read_back()
    {
        Assert.Equal(0, tv.tv_SetBrightness(7550, 10000, 0));
        Assert.Equal(0, tv.tv_SetUnitBrightness(12, 1, 2, 3));
        Assert.Equal(0, tv.tv_SetCurrent(12, 4, 5, 6));
        Assert.Equal(0, tv.tv_SetUnitBaseColor(12, true, 50, 2, 3));
        Assert.Equal(0, tv.front_StoreColorTemp(1, 100, 200, 300));
        Assert.Equal(0, tv.tv_SetUnitSize(12, 64, 64, 1, 2));
        Assert.Equal(0, tv.tv_SetUnitBoardColor(12, 1, Bytes(6, 1)));
        byte[] colours = new byte[12];
        Assert.Equal(0, tv.TV_ReadUnitBoardColor(12, colours));
        // Colours written for board 1 fill the second six-byte slot of the 12-byte read, and the
        // first slot stays zero.
        Assert.Equal(new byte[6].Concat(Bytes(6, 1)), colours);
        Assert.Equal(0, tv.tv_ReadUnitBoardColor(12, colours));
        Assert.Contains("tv_SetBrightness(r=7550, g=10000, b=0)", Device.Calls("tv_SetBrightness")[0]);
        Assert.Contains("tv_SetUnitBaseColor(addr=12, bCorrectionOn=1, nBrightnessPercent=50, nColorID=2, nPattern=3)", Device.Calls("tv_SetUnitBaseColor")[0]);
    }

    [Fact]
    public void Gamma_and_map_go_to_the_unit_and_back_to_files()
    {
        string file = Temp("gamma.bin");
        Assert.Equal(0, tv.tv_WriteGAMMA(13, 2, 1f));
        Assert.Equal(0, tv.tv_ReadGAMMA(13, 2, 2, new StringBuilder(file)));
        byte[] table = File.ReadAllBytes(file);
        Assert.Equal(512, table.Length);
        // With gamma 1 the table is linear: entry 100, at byte offset 200, is 257 × 100, a byte
        // value widened to 16 bits, across 256 two-byte entries.
        Assert.Equal(257 * 100, BitConverter.ToUInt16(table, 200));
        Assert.Equal(0, tv.tv_WriteGAMMAEx(13, 2, Bytes(8, 3), 8));
        // Read with 1 after tv_WriteGAMMAEx, the file holds the eight raw bytes written, not a
        // 512-byte table.
        Assert.Equal(0, tv.tv_ReadGAMMA(13, 2, 1, new StringBuilder(file)));
        Assert.Equal(Bytes(8, 3), File.ReadAllBytes(file));
        Assert.Equal(0, tv.front_StoreGAMMA(0, 1, Bytes(8, 3), 8));

        File.WriteAllBytes(file, Bytes(5, 9));
        Assert.Equal(0, tv.tv_WriteMAP(13, new StringBuilder(file)));
        string map = Temp("map.bin");
        Assert.Equal(0, tv.tv_ReadMAP(13, 1, new StringBuilder(map)));
        Assert.Equal(Bytes(5, 9), File.ReadAllBytes(map));
    }

    [Fact]
    public void Correction_data_goes_to_and_from_the_unit_its_boards_and_the_front_end()
    {
        string first = Temp("cd1.bin"), second = Temp("cd2.bin"), read = Temp("read.bin");
        File.WriteAllBytes(first, Bytes(36, 1));
        File.WriteAllBytes(second, Bytes(36, 50));
        Assert.Equal(0, tv.tv_WriteCorrectionData(14, 1, 2, new StringBuilder(first)));
        Assert.Equal(0, tv.tv_SetSavetoBoard(14));
        Assert.Equal(0, tv.tv_WriteCorrectionData(14, 1, 2, new StringBuilder(second)));
        Assert.Equal(0, tv.tv_SetReadFromBoard(14));
        Assert.Equal(0, tv.tv_ReadCorrectionData(14, 1, 2, new StringBuilder(read)));
        // tv_SetSavetoBoard stored the first file's data, and tv_SetReadFromBoard brought it back
        // over the second write, so the read matches the first file.
        Assert.Equal(Bytes(36, 1), File.ReadAllBytes(read));
        Assert.Equal(0, tv.tv_WriteCorrectionData2(14, 1, 2, new StringBuilder(second)));
        Assert.Equal(0, tv.ReadCorrectionData2(14, 1, 2, new StringBuilder(read)));
        Assert.Equal(Bytes(36, 50), File.ReadAllBytes(read));
        // The AD pair takes no unit address and round-trips the same 36 bytes.
        Assert.Equal(0, tv.tv_WriteADfromFile(new StringBuilder(first), 1, 2));
        Assert.Equal(0, tv.tv_ReadADtoFile(new StringBuilder(read), 1, 2));
        Assert.Equal(Bytes(36, 1), File.ReadAllBytes(read));

        Assert.Equal(0, tv.front_SetCorrectionSize(0, 0, 2, 1));
        Assert.Equal(0, tv.front_SetCorrectionInflexion(128));
        Assert.Equal(0, tv.front_SetCorrectionONOFF(1));
        Assert.Equal(0, tv.front_SetCorrectionData(0, 1, 2, 128, 140));
        // 192 entries (2 × 16 × 3 × 2), the size that front_GetCorrectionDataAll fills for the
        // correction size set above.
        ushort[] table = new ushort[2 * 16 * 3 * 2];
        Assert.Equal(0, tv.front_GetCorrectionDataAll(table));
        ushort p1 = 0, p2 = 0;
        // Picks one pair out of the table array just read. The pair holds the 128 and 140 that
        // front_SetCorrectionData wrote.
        Assert.Equal(0, tv.front_GetCorrectionData(table, 0, 1, 3, 3, 2, ref p1, ref p2));
        Assert.Equal(new[] { 128, 140 }, new int[] { p1, p2 });
        Assert.Equal(0, tv.front_SetCorrectionData2(table, 0, 0, 1, 2, 0, 100, 101));
        Assert.Equal(0, tv.front_SetBothCorrectionDataAll(table));
        ushort[] back = new ushort[table.Length];
        Assert.Equal(0, tv.front_GetCorrectionDataAll(back));
        // front_SetCorrectionData2 edits the array, front_SetBothCorrectionDataAll sends it, and a
        // fresh read of the whole table returns it unchanged, including the edited 100 and 101.
        Assert.Equal(table, back);
        Assert.Equal(0, tv.front_GetCorrectionData(back, 0, 0, 1, 2, 0, ref p1, ref p2));
        Assert.Equal(new[] { 100, 101 }, new int[] { p1, p2 });
        // A position outside the table returns 1, and the values left in p1 and p2 are not
        // checked.
        Assert.Equal(1, tv.front_GetCorrectionData(back, 1, 0, 0, 0, 0, ref p1, ref p2));
    }

    [Fact]
    public void Layout_and_scaling_reach_the_unit()
    {
        Assert.Equal(0, tv.tv_SetPosition(15, true, 128, 256));
        Assert.Equal(0, tv.tv_SetWorkMode(15, 1, 1, 0, 0, 0, 0));
        Assert.Equal(0, tv.tv_SetFPGAScaleValue(15, 2, 2, 3000, 1000, 3, 3, 1, 3));
        Assert.Equal(0, tv.tv_SetLeftTop(15, 1, 0, 0));
        Assert.Equal(0, tv.tv_SetRightBottom(15, 1919, 1079, 1, 1));
        Assert.Equal(0, tv.tv_SetRightBottomScale(15, 1919, 1079, 10, 20, 30, 40));
        Assert.Equal(0, tv.tv_SetUnitEcho(15));
        Assert.Contains("tv_SetPosition(addr=15, scale=1, x=128, y=256)", Device.Calls("tv_SetPosition")[0]);
        Assert.Contains("tv_SetFPGAScaleValue(addr=15, rows=2, cols=2, scaleRows=3000, scaleCols=1000, nBoardRows=3, nBoardCols=3, noScaleRow=1, noScaleCol=3)", Device.Calls("tv_SetFPGAScaleValue")[0]);
        Assert.Contains("tv_SetRightBottomScale(addr=15, x=1919, y=1079, fpga_x1=10, fpga_y1=20, size_x2=30, size_y2=40)", Device.Calls("tv_SetRightBottomScale")[0]);
    }

    [Fact]
    public void Firmware_goes_up_with_progress_and_versions_and_FPGA_files_read()
    {
        string program = Temp("fpga.bin", "program");
        tv.tv_MonitorProgressOn(new IntPtr(0x20), 0x401);
        Assert.Equal(0, tv.tv_WriteFPGA(16, 1, new StringBuilder(program)));
        tv.tv_MonitorProgressOff();
        // Progress is switched on just before the upload and off right after, so the asserted
        // progress line belongs to this upload.
        Assert.Contains(Device.Calls(), line => line.Contains("progress to hwnd=0x20, msg=1025: tv_WriteFPGA 0 25 50 75 100 done"));
        Assert.Equal(0, tv.tv_SetFPGASection(16, 1));
        Assert.Equal(0, tv.front_WriteFPGA(16, 0, new StringBuilder(program)));
        Assert.Equal(0, tv.front_WriteFPGA2(16, new StringBuilder(program)));
        Assert.Equal(0, tv.front_SetUpdateMCUStart(16));

        string file = Temp("header.fpga");
        // Mode 0 writes a file from a 4-byte id and a 2560-byte header, and mode 1 reads both back
        // into the given buffers.
        Assert.Equal(0, tv.tools_FPGAFile(0, file, new byte[] { 0x10, 0x11, 0x1E, 0x1F }, Bytes(2560, 5)));
        byte[] id = new byte[4], header = new byte[2560];
        Assert.Equal(0, tv.tools_FPGAFile(1, file, id, header));
        Assert.Equal(new byte[] { 0x10, 0x11, 0x1E, 0x1F }, id);
        Assert.Equal(Bytes(2560, 5), header);

        byte[] info = new byte[8];
        Assert.Equal(0, tv.tv_FPGAInfoOper(16, 0, 2, Bytes(8, 1), 8));
        Assert.Equal(0, tv.TV_FPGAInfoOper(16, 1, 2, info, 8));
        // The capitalised TV_ variant, in mode 1, reads what tv_FPGAInfoOper wrote in mode 0. The
        // FRONT_ and front_ pair does the same with its own bytes.
        Assert.Equal(Bytes(8, 1), info);
        Assert.Equal(0, tv.FRONT_FPGAInfoOper(16, 0, 0, Bytes(8, 2), 8));
        Assert.Equal(0, tv.front_FPGAInfoOper(16, 1, 0, info, 8));
        Assert.Equal(Bytes(8, 2), info);
        Assert.Equal(0, tv.tv_ReadMCUInfo(16, info, 8));
        // tv_ReadMCUInfo returns the bytes written through the tv_ pair, not those written through
        // the front_ pair.
        Assert.Equal(Bytes(8, 1), info);
        Assert.Equal(0, tv.front_ReadMCUInfo(16, info, 8));
        float[] temperature = new float[1];
        byte[] version = new byte[4];
        Assert.Equal(0, tv.tv_ReadTemperAndVersion(16, temperature, version));
        Assert.Equal(35f, temperature[0]);
        Assert.Equal(new byte[] { 1, 0, 1, 0 }, version);
        ushort[] front = new ushort[1];
        Assert.Equal(0, tv.front_getVersion(16, front));
        Assert.Equal(0x0102, front[0]);
    }

    [Fact]
    public void Front_end_network_display_and_power_settings()
    {
        Assert.Equal(0, tv.front_SetIPNew(new StringBuilder("127.0.0.1"), new StringBuilder("00-11-22-33-44-55")));
        Assert.Equal(0, tv.front_SetGateway(new StringBuilder("127.0.0.254")));
        Assert.Equal(0, tv.front_SetMask(new StringBuilder("255.0.0.0")));
        byte[] parameters = new byte[256];
        Assert.Equal(0, tv.front_GetParams(0x101, parameters));
        // The first 18 bytes are the six MAC bytes, then the IP, the gateway and the mask, four
        // bytes each in dotted order, as the string setters gave them.
        Assert.Equal(new byte[] { 0, 0x11, 0x22, 0x33, 0x44, 0x55, 127, 0, 0, 1, 127, 0, 0, 254, 255, 0, 0, 0 }, parameters.Take(18));
        // The numeric setter takes the IP and mask as uint with the first octet in the high byte:
        // 0x7F000002 reads back as 127 0 0 2, and 0xFFFFFF00 as 255 255 255 0.
        Assert.Equal(0, tv.front_SetIP(0x101, 0x7F000002, 0xFFFFFF00));
        Assert.Equal(0, tv.front_SetMACaddr(0x101, 1, 2, 3, 4, 5, 6));
        Assert.Equal(0, tv.front_GetParams(0x101, parameters));
        Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 127, 0, 0, 2, 127, 0, 0, 254, 255, 255, 255, 0 }, parameters.Take(18));
        // A mask with only three parts returns 1.
        Assert.Equal(1, tv.front_SetMask(new StringBuilder("255.0.0")));

        Assert.Equal(0, tv.front_SetFactoryParams(0x101, Bytes(256, 3)));
        Assert.Equal(0, tv.front_SetMACaddr(0x101, 9, 9, 9, 9, 9, 9));
        Assert.Equal(0, tv.front_RestFactroyParams(0x101));
        Assert.Equal(0, tv.front_GetParams(0x101, parameters));
        // After a factory write and a MAC change, the reset brings back the factory image. Only
        // the first 128 bytes are compared.
        Assert.Equal(Bytes(128, 3), parameters.Take(128));

        byte[] lvds = new byte[1];
        Assert.Equal(0, tv.front_SetLVDSOutput(0x101, 3, lvds));
        // The call reports the output value back through the one-byte array.
        Assert.Equal(3, lvds[0]);
        ushort[] width = new ushort[1], height = new ushort[1];
        byte[] frame = new byte[1];
        Assert.Equal(0, tv.front_GetResolution(0x101, width, height, frame));
        Assert.Equal(new[] { 1920, 1080, 60 }, new int[] { width[0], height[0], frame[0] });
        // Each of these setters only has to return 0. The one log line checked shows
        // HDMI_InputSelectD102 reaching the driver as front_InputPortSelect.
        int[] results =
        {
            tv.front_SetOrigin(0x101, 0, 0), tv.front_SetOriginEx(0x101, 1, 0, 0), tv.front_Set2D3D(0x101, false, 1, 2),
            tv.front_SetDeviceEnable(0x101, true, new byte[] { 1 }), tv.front_3Dpolarity(0x101, 1), tv.front_Set3DSync(0x101, 1, 0),
            tv.front_SetScanMode(0x101, 2), tv.front_SetOutputONOFF(0x101, 1), tv.front_TestLines(0x101, 1), tv.front_SetRunTestLine(0x101, 1),
            tv.HDMI_InputSelect(1), tv.HDMI_InputSelectD102(0x101, 2), tv.front_SetMode(1), tv.front_SetSPIMode(0x101, 1), tv.tv_SetSPIMode(17, 1),
            tv.front_SetControlSignalDelay(0x101, 3), tv.front_SetDataSignalDelay(0x101, 4), tv.front_SetSPITestLine(0x101, 5),
            tv.tv_PowerControl(17, new byte[] { 1, 0 }, 2), tv.tv_SetUnitBlackBurstTime(17, 20), tv.tv_SetUnitLineBlankingTime(17, 30),
            tv.TV_SetUnitLVDSOnOff(17, 1, 0), tv.front_WriteSceneTable(0x101, 1, Bytes(512, 1)),
        };
        Assert.All(results, result => Assert.Equal(0, result));
        Assert.Contains("front_InputPortSelect(addr=257, nPort=2)", Device.Calls("front_InputPortSelect")[0]);
        byte[] scene = new byte[512];
        Assert.Equal(0, tv.front_ReadSceneTable(0x101, 1, scene));
        Assert.Equal(Bytes(512, 1), scene);
    }

    [Fact]
    public void Factory_tests_reach_the_driver()
    {
        byte[] value = { 2 };
        Assert.Equal(0, tv.TEST_FLASHmode(1, value));
        value[0] = 0;
        Assert.Equal(0, tv.TEST_FLASHmode(0, value));
        // Mode 1 stored 2, and mode 0 reads it back into the same array after the array was
        // cleared.
        Assert.Equal(2, value[0]);
        Assert.Equal(0, tv.TEST_ReadVoltage(value));
        Assert.Equal(50, value[0]);
        // The five return codes are gathered into one array so a single assert covers them.
        Assert.Equal(new[] { 0, 0, 0, 0, 0 }, new[] { tv.TEST_FLASH(1), tv.TEST_ReadFPGAStatus(), tv.TEST_SetLightFreq(60), tv.TEST_LoadInnerCorrectionData(), tv.TEST_CommPort(1) });
        string file = Temp("test.bin", "pattern"), read = Temp("read.bin");
        Assert.Equal(0, tv.tv_FPGATest(new StringBuilder(file)));
        Assert.Equal(0, tv.tv_FPGATestRead(new StringBuilder(read)));
        // The test file given to tv_FPGATest comes back through tv_FPGATestRead, so the read file
        // holds its text.
        Assert.Equal("pattern", File.ReadAllText(read));
    }

    [Fact]
    public void The_other_copy_and_the_player_type_constructor_bind_every_export_they_call()
    {
        ValdetroTVCommDll dll = new ValdetroTVCommDll(Library);
        Assert.Equal(0, dll.front_SetFactoryParams(0x102, Bytes(256, 4)));
        Assert.Equal(0, dll.front_RestFactroyParams(0x102));
        Assert.Equal(0, dll.tv_SetUnitRestorePoint(18, 2));
        // On the Dll copy, front_RestFactroyParams reaches the export named
        // front_ResetFactoryParams.
        Assert.Contains("front_ResetFactoryParams(addr=258)", Device.Calls("front_ResetFactoryParams")[0]);

        Device.Mark();
        // The player-type constructor sends the zero-address respond setting right away, with
        // value 1 for TV60 as for PlayerV2 earlier.
        ValdetroTVComm player = new ValdetroTVComm(Library, PlayerType.TV60);
        Assert.Contains("value=1", Device.Calls("tv_Global_ReadZeroAddrRespond").Last());
        byte[] info = new byte[8];
        Assert.Equal(0, player.tv_ReadMCUInfo(18, info, 8));
        Assert.Equal(0, player.front_ReadMCUInfo(18, info, 8));
        Assert.Equal(0, player.tv_PowerControl(18, info, 1));
        Assert.Equal(0, player.tv_SetUnitRestorePoint(18, 1));
        Assert.Equal(0, player.tv_SetUnitUseRestorePoint(18, 1));
    }

    [Fact]
    public void A_command_opens_calls_closes_and_restores_the_output_port_and_a_failed_open_sends_nothing()
    {
        tv.NOutPut = 2;
        Assert.Equal(0, tv.tv_SetBrightness(1, 1, 1));
        // After the close, the port given in NOutPut is selected again, as the trailing
        // tv_Global_SelectPort(nPort=2) shows.
        Assert.Equal(new[] { "tv_OpenDev", "tv_SetBrightness", "tv_CloseDev", "tv_Global_SelectPort" }, Names());
        Assert.Contains("tv_Global_SelectPort(nPort=2)", Device.Calls().Last());

        Assert.Equal(0, tv.front_SetCorrectionSize(0, 0, 1, 1));
        Device.Mark();
        Assert.Equal(0, tv.front_SetCorrectionDataAll(new ushort[96]));
        Assert.Equal(new[] { "tv_OpenDev", "tv_Global_SelectPort", "front_SetCorrectionDataAll", "tv_CloseDev" }, Names());
        // Once a correction size is set, front_SetCorrectionDataAll selects port 255 before its
        // call and restores nothing after the close. The 96 entries are half the 192 used for the
        // size-2 table.
        Assert.Contains("tv_Global_SelectPort(nPort=255)", Device.Calls()[1]);

        Device.Mark();
        tv.Type = 1;
        tv.IP = new StringBuilder("");
        Assert.Equal(-1, tv.tv_SetBrightness(1, 1, 1));
        Assert.Equal(-1, tv.front_SetCorrectionONOFF(1));
        Assert.Equal(1, tv.tv_SetSPIMode(1, 1));
        // Network type with an empty IP makes every open fail. Two commands return -1 and
        // tv_SetSPIMode returns 1, with only the opens logged.
        Assert.Equal(new[] { "tv_OpenDev", "tv_OpenDev", "tv_OpenDev" }, Names());

        ValdetroTVCommDll dll = new ValdetroTVCommDll(Library) { Type = 1, IP = new StringBuilder("") };
        Assert.Equal(-1, dll.tv_SetBrightness(1, 1, 1));
        dll.Type = 0;
        dll.LocalPort = 0;
        Assert.Equal(-1, dll.tv_SetBrightness(1, 1, 1));
        // The Dll copy fails the same way with an empty IP. With Type 0 and LocalPort 0 it writes
        // an extra message, shown here, before openportFailed.
        Assert.Contains("网口被占用", Device.Output());
        Assert.Contains("openportFailed", Device.Output());
    }

    [Fact]
    public void A_driver_that_is_not_there_fails_the_constructor_and_a_failing_call_goes_to_the_system_log()
    {
        string missing = Path.Combine(Plugin.Path, "missing.dll");
        Assert.Throws<NullReferenceException>(() => new ValdetroTVComm(missing));

        ValdetroTVCommDll dll = new ValdetroTVCommDll(Library);
        // With NporList unset the command returns -2 and its NullReferenceException is written to
        // Device.Output().
        Assert.Equal(-2, dll.front_SetOrigin(0x101, 0, 0));
        Assert.Contains("NullReferenceException aaaaaaaaa", Device.Output());
        Device.Mark();
        dll.NporList = new System.Collections.ArrayList { 1, 2 };
        Assert.Equal(0, dll.front_SetOrigin(0x101, 0, 0));
        Assert.Equal(2, Device.Calls("front_SetOrigin").Length);
        // With two ports listed, the command runs once per port after selecting it, all inside one
        // open and close.
        Assert.Equal(new[] { "tv_OpenDev", "tv_Global_SelectPort", "front_SetOrigin", "tv_Global_SelectPort", "front_SetOrigin", "tv_CloseDev" }, Names());

        ValdetroTVCommDll none = new ValdetroTVCommDll(missing);
        // Unlike ValdetroTVComm, this constructor does not throw on a missing library. It logs the
        // failure, and the later command logs the failed open and returns -1.
        Assert.Equal(-1, none.tv_SetBrightness(1, 1, 1));
        Assert.Contains("NullReferenceException 初始化动态库", Device.Output());
        Assert.Contains("NullReferenceException 打开设备", Device.Output());
    }
}

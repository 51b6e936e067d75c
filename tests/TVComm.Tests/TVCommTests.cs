/*
 * Drives each device-library wrapper through its public calls against a loaded library. Each test
 * checks the returned OperationResult or bool, and the calls the library records. xUnit makes a
 * fresh instance per test, so the constructor's unique temp folder and Device.Mark give each test
 * its own files and call record, and Dispose removes the folder. A handle from OpenNetwork or
 * UseNetwork is passed to every later call. Files made by File_ are written, read back and
 * compared byte by byte. The last test covers failure results: a missing library, bad addresses
 * and ports, and missing or out-of-range files.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TestKit;
using TVComm;
using TVComm.D202;
using TVComm.Tools;
using TVComm.TV71;
using TVComm.TVI;
using TVComm.TVII;
using Xunit;

/// <summary>
/// TVComm's jobs through its public calls, with the device stand-ins (stubs/devices) as the units.
/// </summary>
public class TVCommTests : IDisposable
{
    /// <summary>
    /// The GUID in N format keeps repeated or parallel runs from sharing a folder; the constructor
    /// creates it and Dispose deletes it with all its contents.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "tvcomm-" + Guid.NewGuid().ToString("N"));

    public TVCommTests()
    {
        Directory.CreateDirectory(folder);
        // The tests read Device.Calls as the calls made since the latest Mark, so marking here
        // keeps the Single() checks to this test's own calls.
        Device.Mark();
    }

    public void Dispose()
    {
        // The delete is recursive because tests leave written, read-back and divided files,
        // including a parts subfolder.
        Directory.Delete(folder, true);
    }

    static string Lib(string name)
    {
        // Libraries are looked up beside the test assembly, not in the working directory.
        return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
    }

    string File_(string name, int length)
    {
        string path = Path.Combine(folder, name);
        // Byte i is (byte)(i * 7), so no two neighbouring bytes match and a misplaced row shows in
        // the comparisons; for example i = 40 gives 280, kept as 24.
        File.WriteAllBytes(path, Enumerable.Range(0, length).Select(i => (byte)(i * 7)).ToArray());
        return path;
    }

    [Fact]
    public void TW30Oper_opens_monitors_sets_and_reads_the_unit()
    {
        TW30Oper unit = TW30Oper.LoadLibrary(Lib("ValdetroTW30.dll"));
        // OpenNetwork returns its handle in AppendData, and a positive handle means the open
        // worked.
        int device = (int)unit.OpenNetwork("127.0.0.1", 8000, 8001).AppendData;
        Assert.True(device > 0);
        // A second open, on the serial port, gets a handle greater than the network one.
        Assert.True((int)unit.OpenSerialport("COM3", 115200).AppendData > device);
        List<int> packets = new List<int>();
        MonitorCallBackByDevice monitor = (dev, mode, data, len) => packets.Add(mode);
        // The three setters below each add two packets, mode 0 then mode 1, which gives the six
        // entries checked.
        unit.SysMonitor(device, monitor);

        Assert.True(unit.SetDisplayMode(device, 257, 2));
        Assert.True(unit.SetCascadeSpeed(device, 257, 3));
        // The empty MAC is passed through as an empty string, as the recorded tw_SetIP call shows.
        Assert.True(unit.SetIP(device, 257, "192.168.0.9", ""));
        Assert.Equal(new[] { 0, 1, 0, 1, 0, 1 }, packets);
        Assert.EndsWith("addrMB=257, ip=\"192.168.0.9\", mac=\"\")", Device.Calls("tw_SetIP").Single());

        Assert.Equal(new byte[] { 1, 2, 3, 4 }, unit.GetVersion(device, 257).AppendData);
        Assert.Equal(new[] { 1920, 1080, 60 }, unit.GetResolution(device, 257).AppendData);
        // GetParams returns a 512-byte block.
        Assert.Equal(512, ((byte[])unit.GetParams(device, 257).AppendData).Length);
        int[] temperature = new int[1];
        Assert.True(unit.ReadTemperature(device, 257, temperature));
        Assert.Equal(35, temperature[0]);
        byte[] tag = new byte[1];
        Assert.True(unit.SetGammaTag(device, 257, 3) && unit.GetGammaTag(device, 257, tag));
        Assert.Equal(3, tag[0]);
        unit.CloseDev(device);
        // The library holds the monitor as a callback, so the delegate is kept reachable until the
        // device is closed.
        GC.KeepAlive(monitor);
    }

    [Fact]
    public void TW30Oper_moves_correction_data_and_firmware_files_with_progress()
    {
        TW30Oper unit = TW30Oper.LoadLibrary(Lib("ValdetroTW30.dll"));
        int device = (int)unit.OpenNetwork("127.0.0.1", 8000, 8001).AppendData;
        List<int> percents = new List<int>();
        ProgressCallBackByDevice progress = (dev, percent, info) => percents.Add(percent);
        // This is a 3 x 2 pixel file at 18 bytes per pixel: 108 bytes, with each row 3 * 18 = 54
        // bytes.
        string cd = File_("cd.dat", 3 * 2 * 18), back = Path.Combine(folder, "back.dat");

        Assert.True(unit.WriteCorrectionData(device, 258, cd, progress));
        Assert.Equal(100, percents.Last());
        // The read takes the width and height (3, 2) from the caller, and a null progress callback
        // is accepted.
        Assert.True(unit.ReadCorrectionData(device, 258, 3, 2, back, null));
        Assert.Equal(File.ReadAllBytes(cd), File.ReadAllBytes(back));
        // Row 1 is the second 54 bytes, so it equals the file with the first row skipped.
        Assert.Equal(File.ReadAllBytes(cd).Skip(54).ToArray(), unit.ReadOneRowCorrectionData(device, 258, 1, 3, 2, null).AppendData);
        Assert.True(unit.WriteOneRowCorrectionData(device, 258, 0, 3, 2, new byte[54], null));
        Assert.True(unit.ReadCorrectionData(device, 258, 3, 2, back, null));
        // Only row 0 changes: the file becomes 54 zero bytes followed by the untouched second row.
        Assert.Equal(new byte[54].Concat(File.ReadAllBytes(cd).Skip(54)), File.ReadAllBytes(back));

        string parts = Path.Combine(folder, "parts"), merged = Path.Combine(folder, "merged.dat"), cabinet = File_("cabinet.dat", 4 * 4 * 18);
        // The 108-byte 3 x 2 file does not fit a 4 x 4 cabinet cut into 2 x 2 pieces, so the
        // divide refuses it. The 288-byte file (4 * 4 * 18) succeeds.
        Assert.False(unit.SysCorrectionFileDivide(2, 2, 4, 4, cd, parts));
        Assert.True(unit.SysCorrectionFileDivide(2, 2, 4, 4, cabinet, parts));
        // Pieces are named row_column.dat in the target folder, and the merge takes their paths
        // joined by semicolons in row order.
        string[] names = new[] { "0_0", "0_1", "1_0", "1_1" }.Select(n => Path.Combine(parts, n + ".dat")).ToArray();
        Assert.True(unit.SysCorrectionFileMerge(2, 2, 2, 2, new byte[18], string.Join(";", names), merged));
        // Dividing and then merging gives back the cabinet file byte for byte.
        Assert.Equal(File.ReadAllBytes(cabinet), File.ReadAllBytes(merged));

        string module = File_("module.dat", 4 * 18);
        // The 72-byte module file (4 pixels of 18 bytes) must read back unchanged with the same
        // arguments.
        Assert.True(unit.ModuleWriteCDFromFile(device, 258, 3, 2, 2, 256, module, null));
        Assert.True(unit.ModuleReadCDtoFile(device, 258, 3, 2, 2, 256, back, null));
        Assert.Equal(File.ReadAllBytes(module), File.ReadAllBytes(back));
        percents.Clear();
        Assert.True(unit.ModuleWriteCabinateCD(device, 258, cd, progress));
        Assert.Equal(100, percents.Last());
        // The cabinet write hands the file path to the library unchanged.
        Assert.Contains("file=\"" + cd + "\"", Device.Calls("tw_Module_WriteCabinetCD").Single());

        string fpga = File_("fpga.bin", 1000);
        Assert.True(unit.WriteFPGA(device, 258, 1, fpga, null));
        // The read is given the number of bytes to fetch, here the 1000 written.
        Assert.True(unit.ReadFPGA(device, 258, 1, back, 1000, null));
        Assert.Equal(File.ReadAllBytes(fpga), File.ReadAllBytes(back));
        // The bool chooses between writing (true) and reading (false) the serial bytes, and a read
        // fills the array passed in.
        Assert.True(unit.ModuleSerialNumber(device, 258, 3, true, new byte[] { 9, 8, 7 }, 3));
        byte[] serial = new byte[3];
        Assert.True(unit.ModuleSerialNumber(device, 258, 3, false, serial, 3));
        Assert.Equal(new byte[] { 9, 8, 7 }, serial);
        GC.KeepAlive(progress);
    }

    [Fact]
    public void TWOper_drives_the_older_library()
    {
        // TWOper drives the older library through the same handle-first calls. Its serial-number
        // call has a different signature, and its divide takes only the file.
        TWOper unit = TWOper.LoadLibrary(Lib("ValdetroTW.dll"));
        int device = (int)unit.OpenNetwork("127.0.0.1", 8000, 8001).AppendData;
        Assert.True(unit.SetDisplayMode(device, 257, 1));
        int[] temperature = new int[1];
        Assert.True(unit.ReadTemperature(device, 258, temperature));
        // The board address passed, 258, reaches the library as addrMB.
        Assert.Contains("addrMB=258", Device.Calls("tw_ReadTemperature").Single());
        Assert.False(unit.OpenSerialport("COM0", 9600).Status);
        // This writes the 16 bytes 1 to 16; the read fills all 16, so the last byte is 16.
        Assert.True(unit.ModuleSerialNumber(device, 257, 2, true, Enumerable.Range(1, 16).Select(i => (byte)i).ToArray(), false));
        byte[] serial = new byte[16];
        Assert.True(unit.ModuleSerialNumber(device, 257, 2, false, serial, false));
        Assert.Equal(16, serial[15]);
        // A framed .dat file of 2 x 2 pixels (its rows' frames give the size), cut into two rows.
        string cd = Path.Combine(folder, "cd.dat");
        Assert.True(new CalibrationProcessLib.CalibrationProcess().data_WriteCalibrationFile(cd, new byte[4 * 18], 0, 2, 2));
        Assert.True(unit.SysCorrectionFileDivide(2, 1, cd));
        // The pieces land in the source file's folder, named row_column. Row 1 holds two pixels: 2
        // * 18 = 36 bytes.
        Assert.Equal(2 * 18, new FileInfo(Path.Combine(folder, "1_0.dat")).Length);
    }

    [Fact]
    public void The_tv_opers_set_the_front_end_and_read_its_parameters_back()
    {
        // TVIOper, TV71Oper and TVIIOper load the same library, so values set through one are read
        // back through the others.
        TVIOper tvi = TVIOper.LoadLibrary(Lib("ValdetroTVComm.dll"));
        Assert.True(tvi.UseNetwork("127.0.0.1", 8000, 8001));
        // The second and third arguments come back as the LVDS1 origin point (288, 16).
        Assert.True(tvi.Front_SetOrigin(257, 288, 16, 0).Status);
        Assert.True(tvi.front_OutputResolution(OutputResolution.Resolution_1280x800).Status);
        TV71Oper tv71 = TV71Oper.LoadLibrary(Lib("ValdetroTVComm.dll"));
        Assert.True(tv71.TV2_SetIPMASK(257, "192.168.1.20", "255.255.255.0").Status);
        Assert.True(tv71.TV2_SetMAC(257, "00-11-22-AA-BB-CC").Status);
        Assert.True(tv71.TV2_Set3DSync(257, SyncFor3D.External, TTLRS232.RS232).Status);

        // front_FrontPara returns a FrontParameterForTV60 in AppendData, holding the values set
        // above through both wrappers.
        FrontParameterForTV60 front = (FrontParameterForTV60)tvi.front_FrontPara().AppendData;
        Assert.Equal(new Point(288, 16), front.OriginCoordinateLVDS1);
        Assert.Equal(VideoMode.Display2D, front.VideoMode);
        Assert.Equal(InputSource.HDMI0, front.InputSource1);
        Assert.Equal("00-11-22-AA-BB-CC", front.MAC);
        Assert.Equal("192.168.1.20", front.IP);
        Assert.Equal("255.255.255.0", front.Mask);
        Assert.Equal(SyncFor3D.External, front.SyncModeFor3D);
        // TVIIOper reads the same parameters as a FrontParameterForPlayer2, including the IP set
        // through TV71Oper.
        Assert.Equal("192.168.1.20", ((FrontParameterForPlayer2)TVIIOper.LoadLibrary(Lib("ValdetroTVComm.dll")).front_FrontPara().AppendData).IP);
        Assert.Equal(1, ((FrontVersionBase)tv71.TV2_GetUnitVersion(257).AppendData).FPGAHardwareVersion);
        // Marking just before Dispose leaves only the close in the record, which shows that
        // Dispose closes the device.
        Device.Mark();
        tvi.Dispose();
        Assert.Contains("tv_CloseDev()", Device.Calls().Single());
    }

    [Fact]
    public void The_tv_opers_move_gamma_tables_and_correction_data()
    {
        TV71Oper tv71 = TV71Oper.LoadLibrary(Lib("ValdetroTVComm.dll"));
        // The table has 512 bytes where entry i is (byte)i, so it runs 0 to 255 twice.
        byte[] table = Enumerable.Range(0, 512).Select(i => (byte)i).ToArray();
        string back = Path.Combine(folder, "gamma.bin");
        Assert.True(tv71.TV2_WriteGAMMAEx(257, ColorRGB.G, table).Status);
        // ReadGAMMA takes the output file path in a StringBuilder and writes the table there.
        Assert.True(tv71.TV2_ReadGAMMA(257, ColorRGB.G, new StringBuilder(back)).Status);
        Assert.Equal(table, File.ReadAllBytes(back));
        Assert.True(tv71.TV2_frontRegisterW(257, 4, 5, new byte[] { 0x12, 0x34 }).Status);
        // A register write at 4, 5 reads back the same two bytes.
        Assert.Equal(new byte[] { 0x12, 0x34 }, tv71.TV2_frontRegisterR(257, 4, 5).AppendData);

        TVIIOper tv2 = TVIIOper.LoadLibrary(Lib("ValdetroTVComm.dll"));
        List<int> percents = new List<int>();
        string cd = File_("cd.dat", 4 * 18);
        // TVIIOper's progress callback also receives the device, while TV71Oper's below takes only
        // percent and text.
        Assert.True(tv2.TV2_WriteCorrectionData(257, cd, (dev, percent, text) => percents.Add(percent)).Status);
        Assert.Equal(100, percents.Last());
        Assert.True(tv71.TV2_ReadCorrectionData(257, 2, 2, back, (percent, text) => percents.Add(percent)).Status);
        Assert.Equal(File.ReadAllBytes(cd), File.ReadAllBytes(back));
        // In a 2 x 2 file one row is 2 * 18 = 36 bytes, the first 36 of the file.
        Assert.Equal(File.ReadAllBytes(cd).Take(36), (byte[])tv71.TV2_ReadOneRowCorrectionData(257, 0, 2, 2).AppendData);
    }

    [Fact]
    public void FPGA_files_get_their_type_and_header_in_front_and_give_them_back()
    {
        TVIOper tvi = TVIOper.LoadLibrary(Lib("ValdetroTVComm.dll"));
        string fpga = File_("front.rpd", 100);
        byte[] program = File.ReadAllBytes(fpga);
        FPGAHeader header = new FPGAHeader { ProductType = "P3.9", Spacing = "3.9", ProgramVersion = "1.2" };
        // CreateFPGAFile rewrites the file in place as a four-byte type tag, a 2560-byte header,
        // then the original program bytes.
        Assert.True(tvi.CreateFPGAFile(fpga, FPGAID.NVFrontDev, header).Status);
        byte[] file = File.ReadAllBytes(fpga);
        Assert.Equal(new byte[] { 0x30, 0x31, 0x3E, 0x3F }, file.Take(4));
        Assert.Equal(program, file.Skip(4 + 2560));

        // AnalyzeFPGAFile returns the type in AppendData and the header in AppendData1.
        OperationResult read = tvi.AnalyzeFPGAFile(fpga);
        Assert.Equal(FPGAID.NVFrontDev, read.AppendData);
        FPGAHeader back = (FPGAHeader)read.AppendData1;
        // Header strings come back padded with NUL characters, so they are trimmed; the unset
        // LEDLampType comes back empty.
        Assert.Equal(new[] { "P3.9", "3.9", "", "1.2" }, new[] { back.ProductType, back.Spacing, back.LEDLampType, back.ProgramVersion }.Select(s => s.TrimEnd('\0')));

        // TVIIOper's variant takes a remark string instead of an FPGAHeader and is read with
        // AnalyzeFPGAFile1.
        Assert.True(TVIIOper.LoadLibrary(Lib("ValdetroTVComm.dll")).CreateFPGAFile(fpga, FPGAID.D202, "remark").Status);
        Assert.Equal(FPGAID.D202, TVIIOper.LoadLibrary(Lib("ValdetroTVComm.dll")).AnalyzeFPGAFile1(fpga).AppendData);
        // A 10-byte file is shorter than the tag and header, so the analysis fails.
        Assert.False(tvi.AnalyzeFPGAFile(File_("short.rpd", 10)).Status);
    }

    [Fact]
    public void D202Oper_and_D102BOper_drive_their_libraries_and_log_each_call()
    {
        D202Oper d202 = D202Oper.LoadLibrary(Lib("ValdetroD202.dll"));
        int device = (int)d202.UseNetwork("127.0.0.1", 8000, 8001).AppendData;
        List<int> percents = new List<int>();
        ProgressCallBackD202 progress = (dev, percent, text) => percents.Add(percent);
        // The progress callback is registered per handle before the transfer rather than passed to
        // tv_WriteFPGA.
        d202.ProgressCallBack(device, progress);
        Assert.True(d202.tv_WriteFPGA(device, 257, 0, new StringBuilder(File_("fpga.bin", 10))));
        Assert.Equal(100, percents.Last());

        byte[] parameters = Enumerable.Range(0, 128).Select(i => (byte)(i + 1)).ToArray(), back = new byte[128];
        // Factory parameters and restore point 1 are written first. A factory reset then reads
        // back 128 zero bytes, and using restore point 1 brings the written values 1 to 128 back.
        Assert.True(d202.tv_WriteFactoryParams(device, 257, parameters) && d202.tv_SetUnitRestorePoint(device, 257, 1));
        Assert.True(d202.tv_FactoryReset(device, 257) && d202.tv_ReadParams(device, 257, back));
        Assert.Equal(new byte[128], back);
        Assert.True(d202.tv_SetUnitUseRestorePoint(device, 257, 1) && d202.tv_ReadParams(device, 257, back));
        Assert.Equal(parameters, back);
        // Each call is logged to one text file per day in a Log folder beside the application. The
        // check looks for a line naming D202 and tv_ReadParams, with the handle and 257 as the
        // first arguments.
        string log = Path.Combine(Application.StartupPath, "Log", DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
        Assert.Contains(File.ReadAllLines(log), line => line.Contains("库:D202\t方法:tv_ReadParams\t参数:[" + device + ",257,"));

        D102BOper d102b = D102BOper.LoadLibrary(Lib("ValdetroD102B.dll"));
        int other = (int)d102b.UseNetwork("127.0.0.1", 8000, 8001).AppendData;
        Assert.True(d102b.SetGamma(other, 257, 2, 2.2f).Status);
        Assert.True(d102b.HDMI_InputSelect50(other, 2).Status);
        // HDMI_InputSelect50 reaches the library as HDMI_InputSelect, with the port as nPort.
        Assert.EndsWith("addr=257, nPort=2)", Device.Calls("HDMI_InputSelect").Single());
        ushort[] width = new ushort[1], height = new ushort[1];
        byte[] frame = new byte[1];
        // Front_GetResolution fills one-element arrays passed by ref, and the width comes back as
        // 1920.
        Assert.True(d102b.Front_GetResolution(other, 257, ref width, ref height, ref frame).Status);
        Assert.Equal(1920, width[0]);
        // The library may still call the registered progress delegate, so it is kept alive to the
        // end.
        GC.KeepAlive(progress);
    }

    [Fact]
    public void A_missing_library_a_bad_argument_or_a_failed_transfer_gives_the_codes_result()
    {
        // A missing library file makes LoadLibrary throw a plain Exception whose message starts
        // with a fixed prefix, rather than return a failed result.
        Exception missing = Assert.Throws<Exception>(() => TW30Oper.LoadLibrary(Lib("none.dll")));
        Assert.StartsWith("文件不存在:", missing.Message);
        TW30Oper unit = TW30Oper.LoadLibrary(Lib("ValdetroTW30.dll"));
        OperationResult bad = unit.OpenNetwork("not an ip", 8000, 8001);
        Assert.False(bad.Status);
        // A failed open reports -1 as its handle.
        Assert.Equal(-1, bad.AppendData);
        // A port name not of the COM form is refused, and so is COM0.
        Assert.False(unit.OpenSerialport("USB", 9600).Status);
        Assert.False(unit.OpenSerialport("COM0", 9600).Status);
        int device = (int)unit.OpenNetwork("127.0.0.1", 8000, 8001).AppendData;
        Assert.False(unit.WriteCorrectionData(device, 257, Path.Combine(folder, "none.dat"), null));
        // Row 5 lies outside a 2 x 2 file, so the row read fails.
        Assert.False(unit.ReadOneRowCorrectionData(device, 257, 5, 2, 2, null).Status);

        TVIOper tvi = TVIOper.LoadLibrary(Lib("ValdetroTVComm.dll"));
        OperationResult noFile = tvi.front_WriteFPGA(Path.Combine(folder, "none.rpd"));
        // front_WriteFPGA reports a missing file through Status and Message rather than by
        // throwing.
        Assert.False(noFile.Status);
        Assert.Equal("File not found", noFile.Message);
        // An IP with three parts and one with a part over 255 are both refused.
        Assert.False(TV71Oper.LoadLibrary(Lib("ValdetroTVComm.dll")).TV2_SetIPMASK(257, "1.2.3", "255.255.255.0").Status);
        Assert.False(D202Oper.LoadLibrary(Lib("ValdetroD202.dll")).UseNetwork("300.1.1.1", 8000, 8001).Status);
    }
}

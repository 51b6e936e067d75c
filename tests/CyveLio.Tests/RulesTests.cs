/*
 * Checks, against files in a temporary folder, the rules under the seam-correction jobs: how a
 * cabinet's module and cabinet gray percentages rescale a 16-bit calibration file, how a whole
 * file is scaled, how gamma tables are filled, and how the configuration file survives a save and
 * reload. Each test gets its own folder, made in the constructor and removed with its contents in
 * Dispose, so no test sees another's files. File16 and Read16 write and read the same big-endian
 * 16-bit words, so every expected number is in the order the file holds.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using CyveLio;
using LorsaBex;
using PluginLib;
using TWishEdgModel_9553;
using Xunit;

/// <summary>
/// The rules under the seam-correction jobs: LorsaBex's file transforms and gamma tables, and the
/// configuration file.
/// </summary>
public class RulesTests : IDisposable
{
    /// <summary>
    /// The "N" form of a fresh GUID (32 hex digits) makes each test's folder name unique, so
    /// repeated or parallel runs never share one.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "cyvelio-rules-" + Guid.NewGuid().ToString("N"));

    public RulesTests()
    {
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        // The recursive delete takes every file the test wrote; it throws if the folder no longer
        // exists, so a test must not remove it itself.
        Directory.Delete(folder, true);
    }

    string File16(string name, params ushort[] values)
    {
        string file = Path.Combine(folder, name);
        // Each word goes high byte first and the cast keeps only the low eight bits, so 40000
        // (0x9C40) is written as 0x9C, 0x40.
        File.WriteAllBytes(file, values.SelectMany(v => new[] { (byte)(v >> 8), (byte)v }).ToArray());
        return file;
    }

    static ushort[] Read16(string file)
    {
        byte[] data = File.ReadAllBytes(file);
        // Pairs are joined high byte first again; integer division drops a lone trailing byte.
        return Enumerable.Range(0, data.Length / 2).Select(i => (ushort)(data[2 * i] << 8 | data[2 * i + 1])).ToArray();
    }

    [Fact]
    public void A_cabinet_file_takes_each_modules_and_the_cabinets_nine_regions()
    {
        // One row of two modules of 3 x 3 pixels: 6 x 3 pixels of nine values each.
        string input = File16("in.sdat", Enumerable.Repeat((ushort)40000, 6 * 3 * 9).ToArray()), output = Path.Combine(folder, "out.sdat");
        // Every region starts at a percentage that leaves values unchanged, as the untouched
        // pixels (4, 1) and (2, 0) still holding 40000 show below.
        Cabinate cabinet = new Cabinate(0, 0, 1, 2, 100, 100);
        // Module (0, 1) covers pixels x = 3 to 5 of the file, the ones the checks on pixels 3, 4
        // and 5 look at.
        Area right = cabinet.GetModule(0, 1).Area;
        // Percentages scale the stored words: 40000 × 50 % = 20000 at the module's top-left pixel
        // (3, 0), 40000 × 80 % = 32000 at its top-centre pixel (4, 0).
        right.AreaLT.HGray = 50;
        right.AreaTC.HGray = 80;
        // 40000 × 200 % = 80000 does not fit 16 bits, so the right-edge pixel (5, 1) saturates at
        // 65535.
        right.AreaR.HGray = 200;
        // The cabinet's own bottom-centre region at 10 % gives 4000 across the bottom row, except
        // the two cabinet corners, which stay at 40000.
        cabinet.Area.AreaBC.HGray = 10;
        // The file holds 6 × 3 pixels × 9 words = 162 words, and the first four arguments must
        // describe exactly that; with 2, 2 in place of 2, 1 the same file is refused below.
        Assert.True(calibration54Lib30.ChangCalibrationFile(3, 3, 2, 1, cabinet, new GAMMA54(), input, output));

        ushort[] values = Read16(output);
        // Pixels are stored row by row, nine words each: pixel (4, 1) starts at word (1 × 6 + 4) ×
        // 9 = 90.
        Func<int, int, ushort[]> pixel = (x, y) => values.Skip((y * 6 + x) * 9).Take(9).ToArray();
        Assert.All(pixel(3, 0), v => Assert.Equal(20000, v));
        Assert.All(pixel(4, 0), v => Assert.Equal(32000, v));
        Assert.All(pixel(5, 1), v => Assert.Equal(65535, v));
        // Pixel (4, 1) is the right module's centre, in none of the regions changed above, so it
        // keeps its value.
        Assert.All(pixel(4, 1), v => Assert.Equal(40000, v));
        // Pixel (2, 0) belongs to the left module, whose regions were not touched, so even its
        // corner at the seam is unchanged.
        Assert.All(pixel(2, 0), v => Assert.Equal(40000, v));
        // The cabinet's bottom line, its corners aside.
        Assert.Equal(new[] { 40000, 4000, 4000, 4000, 4000, 40000 }, Enumerable.Range(0, 6).Select(x => (int)pixel(x, 2)[0]));

        // A file of another size, or none, gives no output.
        File.Delete(output);
        // The output is deleted first so that the check that it does not exist proves neither
        // refused call wrote anything.
        Assert.False(calibration54Lib30.ChangCalibrationFile(3, 3, 2, 2, cabinet, new GAMMA54(), input, output));
        // A missing input file gives false rather than an exception.
        Assert.False(calibration54Lib30.ChangCalibrationFile(3, 3, 2, 1, cabinet, new GAMMA54(), Path.Combine(folder, "none.sdat"), output));
        Assert.False(File.Exists(output));
    }

    [Fact]
    public void All_data_is_scaled_by_the_percent_and_saturates()
    {
        // Unlike the static calls above, AllDataChange is an instance call on a library built from
        // tws.dll under Plugin.Path.
        calibration54Lib30 library = new calibration54Lib30(Plugin.Path + "/tws.dll");
        string input = File16("in.sdat", 0x1000, 0xF000), output = Path.Combine(folder, "out.sdat");
        Assert.True(library.AllDataChange(1.5, input, output));
        // 0x1000 × 1.5 = 0x1800; 0xF000 × 1.5 = 0x16800 overflows 16 bits, so it saturates at
        // 0xFFFF.
        Assert.Equal(new ushort[] { 0x1800, 0xFFFF }, Read16(output));
        // The second call overwrites the same output file, so the read below sees only its result.
        Assert.True(library.AllDataChange(0.5, input, output));
        // Halving gives 0x0800 and 0x7800, with no overflow to clip.
        Assert.Equal(new ushort[] { 0x0800, 0x7800 }, Read16(output));
    }

    [Fact]
    public void Gamma_tables_map_eight_bits_to_sixteen_per_channel()
    {
        GAMMA54 gamma = new GAMMA54();
        // As the checks show, channel 1 fills R alone, 2 G, 3 B and 0 all three; gamma 1.0 is
        // linear, i × 257, so 1 maps to 257 and 255 to 65535.
        gamma.SetGAMMA(1, 1.0);
        Assert.Equal(new ushort[] { 0, 257, 65535 }, new[] { gamma.R[0], gamma.R[1], gamma.R[255] });
        Assert.Equal(0, gamma.G[255]);
        // IsReady stays false until all three channels have a table.
        Assert.False(gamma.IsReady);
        gamma.SetGAMMA(2, 1.0);
        // SetGAMMAEx keeps a 256-entry table as given, so the descending table puts 255 in B[0].
        Assert.True(gamma.SetGAMMAEx(3, Enumerable.Range(0, 256).Select(i => (ushort)(255 - i)).ToArray()));
        Assert.True(gamma.IsReady);
        Assert.Equal(255, gamma.B[0]);
        // A table of 255 entries is refused.
        Assert.False(gamma.SetGAMMAEx(3, new ushort[255]));

        gamma.SetGAMMA(0, 2.2);
        // With gamma 2.2, entry 128 is 65535 × (128 / 255)^2.2 ≈ 14386.
        Assert.Equal(new ushort[] { 0, 14386, 65535 }, new[] { gamma.R[0], gamma.R[128], gamma.R[255] });
        Assert.Equal(gamma.R, gamma.G);
        Assert.Equal(gamma.R, gamma.B);
        // The static GetGAMMA builds the same table as SetGAMMA with channel 0.
        Assert.Equal(gamma.R, calibration54Lib30.GetGAMMA(2.2));
    }

    [Fact]
    public void The_configuration_file_keeps_the_layout_edges_percents_and_preview_place()
    {
        string file = Path.Combine(folder, "Config.xml"), copy = Path.Combine(folder, "copy.xml");
        // The shipped Config.xml is copied, so saving never changes it.
        File.Copy(Path.Combine(Plugin.Path, "Data", "Config.xml"), file);
        FormDataHelper helper = new FormDataHelper();
        FormData data = helper.LoadData(file);
        Player player = data.Players[0];
        // The shipped layout has one output of a single cabinet, one row by one column.
        Assert.Equal(new[] { 1, 1 }, new[] { player.GetOutput(0).CabinateRowCount, player.GetOutput(0).CabinateColumnCount });
        Cabinate cabinet = player.GetOutput(0).GetCabinate(0, 0);
        // A fractional percentage on one module checks that 95.5 is not rounded when saved.
        cabinet.GetModule(1, 0).Area.AreaTC.HGray = 95.5;
        cabinet.Area.AreaR.HGray = 80;
        data.EdgState = EdgState.Cabinate;
        data.StartGray = 60.5f;
        data.datapercent = 90;
        data.PreviewFormLocation = new Point(10, 20);
        data.LockThis = true;
        // The second output's read-back gives 2 × 3 = 6 cabinets, and OutputCount is raised with
        // it.
        player.Outputs.Add(new Output(2, 3, 2, 2, 100, 100) { ID = 1 });
        player.OutputCount = 2;
        helper.Save(data, file);
        // SaveAs writes the same data to the second path, and both files are read back below.
        helper.SaveAs(data, file, copy);
        // What was read is saved again as it was.
        helper.Save(helper.LoadData(file), file);

        // Both the reloaded file and its copy must give every value set above.
        foreach (FormData read in new[] { helper.LoadData(file), helper.LoadData(copy) })
        {
            Cabinate again = read.Players[0].GetOutput(0).GetCabinate(0, 0);
            Assert.Equal(95.5, again.GetModule(1, 0).Area.AreaTC.HGray);
            // A module left alone keeps the default 100.
            Assert.Equal(100, again.GetModule(0, 1).Area.AreaTC.HGray);
            Assert.Equal(80, again.Area.AreaR.HGray);
            Assert.Equal(EdgState.Cabinate, read.EdgState);
            Assert.Equal(new[] { 60.5, 90 }, new[] { read.StartGray, read.datapercent });
            Assert.Equal(new Point(10, 20), read.PreviewFormLocation);
            Assert.True(read.LockThis);
            Assert.Equal(6, read.Players[0].GetOutput(1).Cabinates.Count);
            // The unit type is never set here, so these values must come through the loads and
            // saves unchanged.
            Assert.Equal(new[] { "TWS012", "2", "2", "64" }, new[] { read.UnitType.SubName, read.UnitType.ModuleWidth.ToString(), read.UnitType.ModuleHeight.ToString(), read.UnitType.ModulePixelWidth.ToString() });
        }
    }
}

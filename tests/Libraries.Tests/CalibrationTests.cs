/*
 * Tests CalibrationProcess and its helper types on byte buffers built here, so every result can be
 * checked by hand. Set and Get write and read one factor at offset pixel * 18 + 2 * factor, and
 * Screen gives each factor a distinct value that reveals where it came from: for factor 0, (value
 * - 1000) / 10 is the source pixel. Most tests write a buffer to a file in a different format, run
 * a library step, and read the result back with data_GetCalibrationData for comparison. Each
 * instance owns a temp folder, removed in Dispose.
 */
using System;
using System.IO;
using System.Linq;
using CalibrationProcessLib;
using Xunit;

/// <summary>
/// CalibrationProcessLib's jobs on correction data: 18 bytes a pixel, nine big-endian factors
/// R1..B3, in raw (expo) or framed (row header + checksum) files.
/// </summary>
public class CalibrationTests : IDisposable
{
    /// <summary>
    /// Created at field initialisation, so every test starts in a new folder that already exists.
    /// </summary>
    readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "calibration-" + Guid.NewGuid().ToString("N"))).FullName;
    readonly CalibrationProcess process = new CalibrationProcess();

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// This helper hides System.IO.File inside the class, which is why file reads and writes below
    /// spell out System.IO.File.
    /// </summary>
    string File(string name)
    {
        return Path.Combine(folder, name);
    }

    /// <summary>
    /// A screen whose factor i of pixel p is 1000 + 10 * p + i.
    /// </summary>
    static byte[] Screen(int width, int height)
    {
        // For 4 x 3 the buffer is 216 bytes, and the largest value is pixel 11, factor 8: 1000 +
        // 110 + 8 = 1118.
        byte[] data = new byte[width * height * 18];
        for (int p = 0; p < width * height; p++)
            for (int i = 0; i < 9; i++)
                Set(data, p, i, (ushort)(1000 + 10 * p + i));
        return data;
    }

    static ushort Get(byte[] data, int pixel, int factor)
    {
        // The high byte comes first: 1000 is stored as 0x03 then 0xE8.
        return (ushort)(data[pixel * 18 + 2 * factor] << 8 | data[pixel * 18 + 2 * factor + 1]);
    }

    static void Set(byte[] data, int pixel, int factor, ushort value)
    {
        data[pixel * 18 + 2 * factor] = (byte)(value >> 8);
        data[pixel * 18 + 2 * factor + 1] = (byte)value;
    }

    [Fact]
    public void A_file_is_told_raw_framed_or_invalid_by_its_length_row_headers_and_checksums()
    {
        byte[] screen = Screen(4, 3);
        // The last argument picks the format: 1 writes raw data and 0 framed data, matching the 0
        // and 1 that analysis_IsValidDataFile returns.
        Assert.True(process.data_WriteCalibrationFile(File("raw.dat"), screen, 0, 4, 3, 1));
        Assert.True(process.data_WriteCalibrationFile(File("framed.dat"), screen, 0, 4, 3, 0));
        Assert.Equal(0, process.analysis_IsValidDataFile(File("raw.dat"), 4, 3));
        Assert.Equal(1, process.analysis_IsValidDataFile(File("framed.dat"), 4, 3));
        // The same file checked as five columns fails, because its length no longer fits.
        Assert.Equal(-1, process.analysis_IsValidDataFile(File("raw.dat"), 5, 3));
        Assert.Equal(-1, process.analysis_IsValidDataFile(File("missing.dat"), 4, 3));

        byte[] framed = System.IO.File.ReadAllBytes(File("framed.dat"));
        // Each of the three framed rows is 82 bytes: 4 pixels * 18 = 72 data bytes plus 10 more.
        Assert.Equal(82, framed.Length / 3);
        // Row 1 starts at byte 82 with this nine-byte header.
        Assert.Equal(new byte[] { 4, 0, 82, 4, 3, 4, 1, 4, 1 }, framed.Skip(82).Take(9));
        // The last byte of a row, at 82 + 81 = 163, is the low byte of the sum of that row's first
        // 81 bytes.
        Assert.Equal((byte)framed.Skip(82).Take(81).Sum(b => b), framed[163]);
        // Changing one data byte in row 1 breaks that row's checksum.
        framed[100]++;
        System.IO.File.WriteAllBytes(File("framed.dat"), framed);
        Assert.Equal(-1, process.analysis_IsValidDataFile(File("framed.dat"), 4, 3));
        Assert.Equal(-1, process.analysis_IsValidDataFile(File("framed.dat"), 4, 2));
    }

    [Fact]
    public void A_screen_loads_back_as_saved_in_either_format_and_at_an_offset()
    {
        byte[] screen = Screen(4, 3);
        foreach (int style in new[] { 0, 1 })
        {
            string file = File("screen" + style);
            Assert.True(process.data_WriteCalibrationFile(file, screen, 0, 4, 3, style));
            byte[] loaded = new byte[10 + screen.Length];
            // The data is placed from offset 10 on, leaving the first ten bytes of the target
            // untouched.
            Assert.True(process.data_GetCalibrationData(file, 4, 3, loaded, 10));
            Assert.Equal(screen, loaded.Skip(10));
            // A target one byte too short is refused.
            Assert.False(process.data_GetCalibrationData(file, 4, 3, new byte[screen.Length - 1], 0));
        }
        Assert.False(process.data_WriteCalibrationFile(File("bad"), screen, 0, 4, 3, 2));
        // Start offset 1 leaves only 215 of the 216 bytes needed in the source.
        Assert.False(process.data_WriteCalibrationFile(File("short"), screen, 1, 4, 3, 1));
    }

    [Fact]
    public void Coefficients_scale_a_whole_screen_a_region_a_module_a_pixel_the_edges_or_each_pixel()
    {
        float[] double9 = Enumerable.Repeat(2f, 9).ToArray();
        byte[] screen = Screen(4, 3);
        Set(screen, 0, 0, 40000);
        // Results: 2 * 40000 = 80000 is capped at 65535, 1.5 * 1001 = 1501.5 comes out 1502, 0.5 *
        // 1002 = 501, and -1 * 1008 drops to 0.
        Assert.True(process.data_TakeCoeff(screen, 0, 4, 3, new[] { 2f, 1.5f, 0.5f, 1, 1, 1, 1, 1, -1 }));
        Assert.Equal(new ushort[] { 65535, 1502, 501, 1003, 0, 0 }, new[] { Get(screen, 0, 0), Get(screen, 0, 1), Get(screen, 0, 2), Get(screen, 0, 3), Get(screen, 0, 8), Get(screen, 1, 8) });
        // Fewer than nine coefficients are refused.
        Assert.False(process.data_TakeCoeff(screen, 0, 4, 3, new float[8]));

        screen = Screen(4, 3);
        Assert.True(process.data_TakeCoeff_Region(screen, 0, 4, 3, double9, new[] { 1, 2 }, new[] { 2, 3 }));
        // The changed pixels 6, 7, 10 and 11 are rows 1-2, columns 2-3 of the four-wide screen.
        Assert.Equal(new[] { 6, 7, 10, 11 }, Enumerable.Range(0, 12).Where(p => Get(screen, p, 0) != 1000 + 10 * p).ToArray());
        Assert.Equal(2120, Get(screen, 6, 0));

        screen = Screen(4, 2);
        // The factor-4 values doubled are pixels 2, 3, 6 and 7, the right-hand 2 x 2 module of a 4
        // x 2 screen.
        process.data_ModuleTakeCoeff(screen, 4, 2, 2, 2, 0, 1, double9);
        Assert.Equal(new[] { 2, 3, 6, 7 }, Enumerable.Range(0, 8).Where(p => Get(screen, p, 4) == 2 * (1004 + 10 * p)).ToArray());

        screen = Screen(4, 3);
        process.data_pixelTakeCoeff(screen, 4, 3, 2, 1, 0.5f);
        // Only pixel 9 changes, which is row 2, column 1 on a 4-wide screen: 0.5 * 1090 = 545.
        Assert.Equal(new[] { 9 }, Enumerable.Range(0, 12).Where(p => Get(screen, p, 0) != 1000 + 10 * p).ToArray());
        Assert.Equal(545, Get(screen, 9, 0));

        screen = Screen(4, 3);
        process.data_EdgeTakeCoeff(screen, 4, 3, 2);
        // Every pixel is doubled except 5 and 6, the two that do not touch the border of the 4 x 3
        // screen.
        Assert.Equal(new[] { 5, 6 }, Enumerable.Range(0, 12).Where(p => Get(screen, p, 0) == 1000 + 10 * p).ToArray());
        Assert.Equal(2000, Get(screen, 0, 0));

        screen = Screen(2, 1);
        // planes[i][p] is the coefficient for factor i of pixel p; only factor 3 of pixel 1 is 3,
        // all others are 1.
        float[][] planes = Enumerable.Range(0, 9).Select(i => new[] { 1f, i == 3 ? 3f : 1f }).ToArray();
        Assert.True(process.data_TakeCoeffForPixels(screen, 0, 2, 1, planes));
        Assert.Equal(Screen(2, 1).Take(18), screen.Take(18));
        // 1013 * 3 = 3039; factors 0 and 4 of pixel 1 keep their values.
        Assert.Equal(new ushort[] { 1010, 3039, 1014 }, new[] { Get(screen, 1, 0), Get(screen, 1, 3), Get(screen, 1, 4) });
    }

    [Fact]
    public void Dat_and_zdat_convert_both_ways_keeping_eight_bits_of_the_six_small_factors()
    {
        foreach (int mode in new[] { 0, 1 })
        {
            byte[] dat = new byte[2 * 18];
            for (int p = 0; p < 2; p++)
                for (int i = 0; i < 9; i++)
                    Set(dat, p, i, (ushort)(i % 4 == 0 ? 40000 + 100 * p + i : (p * 9 + i + 1) << (5 + mode)));
            // 255 is the largest value that still fits one byte after the shift.
            Set(dat, 0, 1, (ushort)(255 << (5 + mode)));
            Assert.True(process.data_WriteCalibrationFile(File("a.dat"), dat, 0, 2, 1, 1));
            Assert.True(process.TranslateDat2zdat(File("a.dat"), 2, 1, File("a.zdat"), mode));
            byte[] zdat = System.IO.File.ReadAllBytes(File("a.zdat"));
            // Each pixel takes 16 bytes: the three large factors stay two bytes each (0x9C40 =
            // 40000), each small factor becomes one byte by undoing the shift (3 << 5 gives back 3
            // in mode 0), and four zero bytes follow.
            Assert.Equal(new byte[] { 0x9C, 0x40, 255, 3, 4, 0x9C, 0x44, 6, 7, 8, 0x9C, 0x48, 0, 0, 0, 0 }, zdat.Take(16));
            Assert.Equal(32, zdat.Length);

            Assert.True(process.TranslatezData2dat(File("a.zdat"), 2, 1, File("b.dat"), mode));
            Assert.Equal(1, process.analysis_IsValidDataFile(File("b.dat"), 2, 1));
            byte[] back = new byte[dat.Length];
            Assert.True(process.data_GetCalibrationData(File("b.dat"), 2, 1, back, 0));
            // The round trip is exact only because the small factors had no bits below the shift.
            Assert.Equal(dat, back);

            Assert.True(process.TranslateDat2zdat(File("b.dat"), 2, 1, File("b.zdat"), mode));
            // Converting the rebuilt file again gives identical bytes.
            Assert.Equal(zdat, System.IO.File.ReadAllBytes(File("b.zdat")));
        }
        byte[] low = new byte[18];
        Set(low, 0, 1, 0x0A41);
        // A raw one-pixel file written directly, without the library's writer.
        System.IO.File.WriteAllBytes(File("low.dat"), low);
        Assert.True(process.TranslateDat2zdat(File("low.dat"), 1, 1, File("low.zdat")));
        // With no mode given, 0x0A41 = 2625 is shifted right by 5 to 82, the mode 0 result; mode 1
        // would give 41.
        Assert.Equal(82, System.IO.File.ReadAllBytes(File("low.zdat"))[2]);
        // Each conversion refuses a file in the other format.
        Assert.False(process.TranslatezData2dat(File("low.dat"), 1, 1, File("x.dat")));
        Assert.False(process.TranslateDat2zdat(File("low.zdat"), 1, 1, File("x.zdat")));
    }

    [Fact]
    public void A_file_is_transformed_by_average_and_new_values_or_by_coefficients_in_its_own_format()
    {
        byte[] screen = Screen(6, 3);
        Set(screen, 7, 0, 3000);
        Set(screen, 10, 0, 5000);
        process.data_WriteCalibrationFile(File("raw.dat"), screen, 0, 6, 3, 1);
        process.data_WriteCalibrationFile(File("framed.dat"), screen, 0, 6, 3, 0);
        ushort[] all = new ushort[9], inner = new ushort[9];
        Assert.True(process.data_GetAvgCoeff(File("raw.dat"), 6, 3, all));
        // Averages are truncated: factor 0 sums to 19530 + 1930 + 3900 = 25360 over 18 pixels =
        // 1408.9, stored as 1408; factor 1 is 19548 / 18 = 1086.
        Assert.Equal(new ushort[] { 1408, 1086 }, all.Take(2));
        Assert.True(process.data_GetAvgCoeffExceptEdge(File("framed.dat"), 3, 3, 2, 1, inner));
        // Here only pixels 7 and 10 count, the centres of the two 3 x 3 blocks of the 6 x 3 file:
        // (3000 + 5000) / 2 = 4000 and (1071 + 1101) / 2 = 1086.
        Assert.Equal(new ushort[] { 4000, 1086 }, inner.Take(2));
        Assert.False(process.data_GetAvgCoeff(File("missing.dat"), 6, 3, all));

        float[] ratios = new float[9];
        process.data_Compare9Values(inner, inner.Select(v => (ushort)(2 * v)).ToArray(), ratios);
        // Each ratio is the second value divided by the first.
        Assert.All(ratios, r => Assert.Equal(2f, r));

        Assert.True(process.data_TransformCalibrationFileByCoeff(File("raw.dat"), File("doubled.dat"), 6, 3, inner, inner.Select(v => (ushort)(2 * v)).ToArray()));
        Assert.True(process.data_TransformCalibrationFileByCoeff(File("framed.dat"), File("halved.dat"), 6, 3, Enumerable.Repeat(0.5f, 9).ToArray()));
        // The output keeps the input's format: raw in gives raw out, framed in gives framed out.
        Assert.Equal(0, process.analysis_IsValidDataFile(File("doubled.dat"), 6, 3));
        Assert.Equal(1, process.analysis_IsValidDataFile(File("halved.dat"), 6, 3));
        byte[] doubled = new byte[screen.Length], halved = new byte[screen.Length];
        process.data_GetCalibrationData(File("doubled.dat"), 6, 3, doubled, 0);
        process.data_GetCalibrationData(File("halved.dat"), 6, 3, halved, 0);
        // Doubled: 2 * 1001 = 2002 and 2 * 3000 = 6000; halved: 1000 becomes 500 and 3000 becomes
        // 1500.
        Assert.Equal(new ushort[] { 2002, 6000, 500, 1500 }, new[] { Get(doubled, 0, 1), Get(doubled, 7, 0), Get(halved, 0, 0), Get(halved, 7, 0) });
        Assert.False(process.data_TransformCalibrationFileByCoeff(File("missing.dat"), File("x.dat"), 6, 3, ratios));
    }

    [Fact]
    public void Uniform_files_and_the_nine_all_one_factor_text_files_are_made_and_read_back()
    {
        ushort[] nine = Enumerable.Range(1, 9).Select(i => (ushort)(100 * i)).ToArray();
        Assert.True(process.data_MakeFileUseCoeff(File("uniform.dat"), 3, 2, nine));
        // The trailing 1 writes raw; left out, the file is framed.
        Assert.True(process.data_MakeFileUseCoeff(File("uniform.raw"), 3, 2, nine, 1));
        Assert.Equal(1, process.analysis_IsValidDataFile(File("uniform.dat"), 3, 2));
        Assert.Equal(0, process.analysis_IsValidDataFile(File("uniform.raw"), 3, 2));
        byte[] uniform = new byte[6 * 18];
        process.data_GetCalibrationData(File("uniform.dat"), 3, 2, uniform, 0);
        Assert.All(Enumerable.Range(0, 6), p => Assert.Equal(nine, Enumerable.Range(0, 9).Select(i => Get(uniform, p, i))));

        string factors = Directory.CreateDirectory(File("factors")).FullName;
        // Writes nine text files, one per factor, each with one line per row and tab-separated 1s.
        Assert.True(process.data_MakeFactorTextFiles(factors, 3, 2));
        Assert.Equal(new[] { "B1", "B2", "B3", "G1", "G2", "G3", "R1", "R2", "R3" }, Directory.GetFiles(factors).Select(Path.GetFileNameWithoutExtension).OrderBy(n => n));
        Assert.Equal(new[] { "1\t1\t1", "1\t1\t1" }, System.IO.File.ReadAllLines(Path.Combine(factors, "G2.txt")));
        Assert.False(process.data_MakeFactorTextFiles(File("missing"), 3, 2));

        float[] read = new float[6];
        // The empty line is skipped, so the two remaining lines fill the 3 x 2 buffer.
        System.IO.File.WriteAllLines(Path.Combine(factors, "R1.txt"), new[] { "1.5\t1\t0.25", "", "2\t2\t2" });
        Assert.True(process.data_ReadCoeffFileToBuf(Path.Combine(factors, "R1.txt"), 3, 2, read));
        Assert.Equal(new[] { 1.5f, 1, 0.25f, 2, 2, 2 }, read);
        // A height of 3 fails because only two data lines exist, and a width of 2 fails because
        // each line holds three values.
        Assert.False(process.data_ReadCoeffFileToBuf(Path.Combine(factors, "R1.txt"), 3, 3, read));
        Assert.False(process.data_ReadCoeffFileToBuf(Path.Combine(factors, "R1.txt"), 2, 2, read));
    }

    [Fact]
    public void Pixels_modules_and_sub_rectangles_are_cut_and_pasted()
    {
        byte[] screen = Screen(4, 4), target = new byte[screen.Length], part = new byte[20];
        // Copies pixel 6 (row 1, column 2) into part from offset 2, which is why part has 20
        // bytes.
        Assert.True(process.data_GetPixelData(screen, 4, 4, 1, 2, part, 2));
        Assert.True(process.data_SetPixelData(target, 4, 4, 3, 3, part, 2));
        // Pasted at row 3, column 3, the pixel lands at index 15.
        Assert.Equal(screen.Skip(6 * 18).Take(18), target.Skip(15 * 18));

        byte[] module = new byte[4 * 18];
        Assert.True(process.data_GetModuleData(screen, 4, 4, 2, 2, 1, 1, module, 0));
        Assert.True(process.data_SetModuleData(target, 4, 4, 2, 2, 0, 0, module, 0));
        // Module (1, 1) of 2 x 2 modules holds pixels 10, 11, 14 and 15, now copied into the
        // top-left module.
        Assert.Equal(new[] { 10, 11, 14, 15 }, new[] { 0, 1, 4, 5 }.Select(p => (Get(target, p, 0) - 1000) / 10));
        // Both calls are refused: module column 2 of 2 x 2 modules on a 4-wide screen, and a
        // 3-wide module on a 4-wide screen.
        Assert.False(process.data_GetModuleData(screen, 4, 4, 2, 2, 2, 0, module, 0));
        Assert.False(process.data_GetModuleData(screen, 4, 4, 3, 2, 0, 0, module, 0));

        byte[] sub = new byte[6 * 18];
        Assert.True(process.data_GetSubRectData(screen, 4, 4, 3, 2, 1, 2, sub, 0));
        // A 3 x 2 block starting at column 1, row 2 covers pixels 9-11 and 13-15.
        Assert.Equal(new[] { 9, 10, 11, 13, 14, 15 }, Enumerable.Range(0, 6).Select(p => (Get(sub, p, 0) - 1000) / 10));
        // A 2 x 2 block at (3, 3) would run past the edge of the 4 x 4 screen.
        Assert.False(process.data_GetSubRectData(screen, 4, 4, 2, 2, 3, 3, sub, 0));

        float[] cabinet = new float[8];
        process.data_MergeModulesToCabinet(new[] { new float[] { 0, 1, 2, 3 }, new float[] { 4, 5, 6, 7 } }, 2, 2, 2, 1, cabinet);
        // Two 2 x 2 modules placed side by side fill each cabinet row with a row from each module:
        // 0, 1, 4, 5, then 2, 3, 6, 7.
        Assert.Equal(new float[] { 0, 1, 4, 5, 2, 3, 6, 7 }, cabinet);

        ushort[][] planes = Enumerable.Range(0, 9).Select(i => new ushort[16]).ToArray();
        Assert.True(process.data_DivideToFactorArray(screen, 0, 4, 4, planes));
        // planes[i][p] is factor i of pixel p: 1000 + 10 * 5 + 3 = 1053.
        Assert.Equal(1053, planes[3][5]);
    }

    [Fact]
    public void A_module_swaps_its_quadrants_diagonally_and_the_centre_module_is_cut_that_way()
    {
        int[] swapped = { 14, 15, 12, 13, 18, 19, 16, 17, 22, 23, 20, 21, 2, 3, 0, 1, 6, 7, 4, 5, 10, 11, 8, 9 };
        byte[] module = Screen(4, 6);
        process.data_ModuleDataExchange(module, 4, 6);
        // The module's four 2 x 3 quadrants trade places diagonally: the new pixel 0 comes from
        // pixel 14 (row 3, column 2), and the new pixel 2 from pixel 12.
        Assert.Equal(swapped, Enumerable.Range(0, 24).Select(p => (Get(module, p, 0) - 1000) / 10));

        byte[] centre = new byte[module.Length];
        process.data_GetCenterModuleData(Screen(6, 8), 6, 8, 4, 6, centre);
        // The centre module sits inside a one-pixel border, so module pixel (r, c) comes from
        // screen pixel (r + 1) * 6 + c + 1, taken in the same swapped order.
        Assert.Equal(swapped.Select(p => (p / 4 + 1) * 6 + p % 4 + 1), Enumerable.Range(0, 24).Select(p => (Get(centre, p, 0) - 1000) / 10));
    }

    [Fact]
    public void Matrix_division_multiplication_and_averages_round_and_clamp()
    {
        float[] quotients = new float[2];
        Assert.True(process.data_MatrixDivide(new ushort[] { 10, 7 }, new ushort[] { 4, 2 }, quotients));
        // Dividing two ushort arrays gives exact float quotients: 10 / 4 = 2.5 and 7 / 2 = 3.5.
        Assert.Equal(new[] { 2.5f, 3.5f }, quotients);
        ushort[] products = new ushort[2];
        Assert.True(process.data_MatrixMultiply(new ushort[] { 1000, 60000 }, new[] { 1.5f, 2f }, products));
        // 60000 * 2 = 120000 is capped at 65535.
        Assert.Equal(new ushort[] { 1500, 65535 }, products);
        Assert.True(process.data_MatrixDivide(new ushort[] { 9, 60000 }, new[] { 2f, 0.5f }, products));
        // 9 / 2 = 4.5 comes out 4, and 60000 / 0.5 is capped at 65535.
        Assert.Equal(new ushort[] { 4, 65535 }, products);
        // Arrays of different lengths are refused.
        Assert.False(process.data_MatrixDivide(new ushort[1], new ushort[2], quotients));

        ushort[] average = new ushort[2];
        Assert.True(process.data_GetAvr_array(new[] { new ushort[] { 1, 2 }, new ushort[] { 2, 4 } }, 2, 2, 1, average));
        // (1 + 2) / 2 = 1.5 comes out 2; together with 4.5 giving 4 above, this is rounding half
        // to even.
        Assert.Equal(new ushort[] { 2, 3 }, average);
        Assert.Equal(2, process.data_GetAvrValue(new ushort[] { 1, 2, 3, 2 }));
        float[] grid = { 1, 2, 3, 4, 50, 6, 7, 8, 9 };
        // The centre's own 50 is left out: (1 + 2 + 3 + 4 + 6 + 7 + 8 + 9) / 8 = 5.
        Assert.Equal(5, process.pixel_GetAroundAvr(grid, 1, 1, 3, 3));
        // A corner has only three neighbours: (2 + 4 + 50) / 3.
        Assert.Equal(56 / 3f, process.pixel_GetAroundAvr(grid, 0, 0, 3, 3));
        // Every point takes its neighbours' values from before the pass.
        process.data_AvrDataProcess(grid, 3, 3);
        // grid[4] is still 5, although grid[0] was already replaced by 56 / 3 during the same
        // pass.
        Assert.Equal(new[] { 56 / 3f, 5 }, new[] { grid[0], grid[4] });
    }

    [Fact]
    public void Factor_planes_split_and_merge_in_R_G_B_order_and_points_scale_half_up()
    {
        byte[] screen = Screen(2, 1);
        calibrationStorage storage = new calibrationStorage(2, 1, screen);
        Assert.Equal(new ushort[] { 1000, 1010 }, storage.R1);
        Assert.Equal(new ushort[] { 1003, 1013 }, storage.G1);
        Assert.Equal(new ushort[] { 1005, 1015 }, storage.G3);
        Assert.Equal(new ushort[] { 1006, 1016 }, storage.B1);
        Assert.Equal(new ushort[] { 1008, 1018 }, storage.B3);
        // The indexer counts planes in R1..B3 order, so index 3 is G1 itself, not a copy; 9 is
        // past the end.
        Assert.Same(storage.G1, storage[3]);
        Assert.Null(storage[9]);
        Assert.True(storage.ModifyOneFactor(6, new ushort[] { 7, 8 }));
        // A plane whose length differs from the pixel count is refused.
        Assert.False(storage.ModifyOneFactor(6, new ushort[3]));
        byte[] merged = new byte[screen.Length];
        storage.MergeAndOutputToBuf(merged);
        Set(screen, 0, 6, 7);
        Set(screen, 1, 6, 8);
        // The merged buffer equals the source with B1 of both pixels replaced by 7 and 8.
        Assert.Equal(screen, merged);

        normalPoint point = new normalPoint(0, 1, screen, 18);
        // The point reads pixel 1, including its new B1 value of 8.
        Assert.Equal(new ushort[] { 1013, 8 }, new[] { point.G1, point.B1 });
        pointGroup group = new pointGroup();
        group.AddPoint(point);
        group.UseFactor(0.5f);
        // Scaling by 0.5 rounds half up: 1013 * 0.5 = 506.5 becomes 507.
        Assert.Equal(new ushort[] { 505, 507, 4 }, new[] { point.R1, point.G1, point.B1 });
        group.ChangeData(2, 1, screen);
        // ChangeData writes the scaled point back at its place, bytes 18 to 35 of the screen.
        Assert.Equal(point.Data, screen.Skip(18));
    }

    [Fact]
    public void A_big_file_is_created_full_of_FF_and_edited_through_a_file_mapping()
    {
        string file = File("big.dat");
        byte[] pixel = Enumerable.Range(1, 18).Select(i => (byte)i).ToArray(), read = new byte[20];
        // With true, the constructor creates the file at 100 * 50 * 18 = 90000 bytes.
        using (operCorrectionFile mapped = new operCorrectionFile(file, 100, 50, true))
        {
            Assert.True(mapped.IsFileReady);
            // Row 40, column 10 is pixel 40 * 100 + 10 = 4010.
            Assert.True(mapped.WritePixelCorrection(40, 10, ref pixel, 0));
            Assert.True(mapped.ReadPixelCorrection(40, 10, ref read, 2));
            Assert.Equal(pixel, read.Skip(2));
            // Fills all 200 pixels of rows 48 and 49 with the same 18 bytes.
            Assert.True(mapped.WritePixelCorrectionToLines(48, 49, ref pixel, 0));
        }
        byte[] bytes = System.IO.File.ReadAllBytes(file);
        Assert.Equal(90000, bytes.Length);
        Assert.Equal(pixel, bytes.Skip(4010 * 18).Take(18));
        // All bytes before row 48 (48 * 1800 bytes, 1800 per row) stay 0xFF, except pixel 4010.
        Assert.All(bytes.Take(4010 * 18).Concat(bytes.Skip(4011 * 18).Take(48 * 1800 - 4011 * 18)), b => Assert.Equal(0xFF, b));
        Assert.Equal(Enumerable.Repeat(pixel, 200).SelectMany(p => p), bytes.Skip(48 * 1800));

        using (operCorrectionFile mapped = new operCorrectionFile(file, 100, 50, false))
        {
            // Reopened without creating, the file still holds the copy at its last pixel, row 49,
            // column 99.
            Assert.True(mapped.ReadPixelCorrection(49, 99, ref read, 0));
            Assert.Equal(pixel, read.Take(18));
        }
        // Without the create flag, a missing file leaves the mapping not ready.
        Assert.False(new operCorrectionFile(File("missing.dat"), 100, 50, false).IsFileReady);
    }
}

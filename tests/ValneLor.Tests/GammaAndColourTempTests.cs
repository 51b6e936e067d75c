/*
 * Checks GAMMAProcessClass and classSetColorTemp on their own, with no form or device: building,
 * saving and loading gamma tables, and parsing, clamping and writing back the colour-temperature
 * block.
 */
using System.IO;
using System.Linq;
using ValneLor;
using Xunit;

/// <summary>
/// The gamma table and colour-temperature data rules behind AdvForm's gamma and colour jobs.
/// </summary>
public class GammaAndColourTempTests
{
    [Fact]
    public void Gamma_tables_come_from_a_value_or_a_file_of_the_exact_size()
    {
        GammaAndColourTempTests_Files((file, table) =>
        {
            // Format 1 and format 0 each load back the table they wrote.
            Assert.True(new GAMMAProcessClass(8, table, 0, 512, false).WriteToFile(file, 1));
            Assert.Equal(table, new GAMMAProcessClass(8, file, 1, false).GetData);
            Assert.True(new GAMMAProcessClass(8, table, 0, 512, false).WriteToFile(file, 0));
            Assert.Equal(table, new GAMMAProcessClass(8, file, 0, false).GetData);
            // A 10-bit table needs 2048 bytes (1024 entries of two bytes), so the 512-byte file is
            // not ready.
            Assert.False(new GAMMAProcessClass(10, file, 0, false).IsReady);
            // A path under a file cannot be written, so WriteToFile returns false.
            Assert.False(new GAMMAProcessClass(8, table, 0, 512, false).WriteToFile(Path.Combine(file, "x.txt8"), 1));
        });
        GAMMAProcessClass linear = new GAMMAProcessClass(10, 1.0);
        Assert.Equal(1024, linear.GetGAMMAData16bit().Length);
        Assert.Equal(65535, linear.GetGAMMAData16bit()[1023]);
        Assert.False(new GAMMAProcessClass(8, -1.0).IsReady);
        Assert.False(new GAMMAProcessClass(8, new byte[2048], 0, 2048, false).IsReady);
        // With the last flag true the bytes are read high byte first, so 1, 2 give 0x0102.
        Assert.Equal(0x0102, new GAMMAProcessClass(8, new byte[512].Select((b, i) => i < 2 ? (byte)(i + 1) : b).ToArray(), 0, 512, true).GetGAMMAData16bit()[0]);
    }

    static void GammaAndColourTempTests_Files(System.Action<string, byte[]> check)
    {
        string file = Path.GetTempFileName();
        check(file, Enumerable.Range(0, 512).Select(i => (byte)(i * 7)).ToArray());
        File.Delete(file);
    }

    [Fact]
    public void Colour_temperature_table_is_high_byte_first_and_clamped_to_the_limit()
    {
        classSetColorTemp table = new classSetColorTemp(25);
        // GetBytes returns null until ParseData has run.
        Assert.Null(table.GetBytes());
        byte[] flash = new byte[512];
        flash[24 + 1] = 40;
        flash[24 + 3] = 20;
        flash[24 + 4] = 1;
        table.ParseData(flash, 512);
        colorTempData custom = table.GetColorTempData(2);
        // Preset 2 starts at byte 24. R of 40 and B of 256 (bytes 1, 0) are clamped to the limit
        // 25, while G of 20 is kept.
        Assert.Equal(new ushort[] { 25, 20, 25 }, new[] { custom.R_60Hz, custom.G_60Hz, custom.B_60Hz });
        Assert.Null(table.GetColorTempData(42));
        custom.B_50Hz = 0x0102;
        // SetColorTempData stores 0x0102 as 1, 2 without clamping, and the block is 504 bytes
        // long.
        Assert.True(table.SetColorTempData(2, custom));
        Assert.Equal(new byte[] { 0, 25, 0, 20, 0, 25, 0, 0, 0, 0, 1, 2 }, table.GetBytes().Skip(24).Take(12));
        Assert.Equal(504, table.GetBytes().Length);
    }
}

/*
 * Checks two helpers on their own: Spline's curve through a set of points, and CommonUtil's
 * readers for text and binary gamma files. Each test gets a fresh temporary folder that Dispose
 * deletes with everything in it. The gamma checks show that a text file becomes a 512-byte table
 * of low-byte-first words padded with zeros, and that any word out of range, or a binary file of
 * the wrong size, gives null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using FullScrOper_54_V3;
using FullScrOper_54_V3.Curve;
using Xunit;

/// <summary>
/// The rules under FullScrOper's gamma jobs: the custom curve's spline and the gamma files.
/// </summary>
public class FullScrOperColourRulesTests : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "fullscroper-colour-" + Guid.NewGuid().ToString("N"));

    public FullScrOperColourRulesTests()
    {
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    [Fact]
    public void The_spline_runs_through_the_points_in_steps_of_the_precision()
    {
        // The points are given out of order; the curve below runs over X in order from 0 to 300,
        // one point per unit of Precision.
        Spline spline = new Spline { Precision = 1.0, ListDataPoint = new List<Point> { new Point(200, 100), new Point(0, 0), new Point(300, 400), new Point(100, 300) } };
        Point[] curve = spline.SplinePoint;
        Assert.Equal(Enumerable.Range(0, 301), curve.Select(p => p.X));
        // The curve passes exactly through each given point once they are sorted by X.
        Assert.Equal(new[] { 0, 300, 100, 400 }, new[] { 0, 100, 200, 300 }.Select(x => curve[x].Y));
        // A natural cubic between the points, not a straight line: 212.5 halfway to the first.
        Assert.InRange(curve[50].Y, 212, 213);
    }

    [Fact]
    public void A_text_gamma_file_gives_its_words_low_byte_first_and_a_binary_one_must_be_512_bytes()
    {
        string text = Path.Combine(folder, "g.t71txt"), binary = Path.Combine(folder, "g.t71gamma");
        // Four words fill the first 8 bytes; the rest of the 256-word, 512-byte table is zeros.
        File.WriteAllLines(text, new[] { "0", "1", "256", "65535" });
        byte[] table = CommonUtil.ReadTxtGammaFile(text);
        Assert.Equal(512, table.Length);
        // Words go low byte first: 1 gives 1, 0 and 256 gives 0, 1.
        Assert.Equal(new byte[] { 0, 0, 1, 0, 0, 1, 0xff, 0xff }, table.Take(8));
        Assert.All(table.Skip(8), b => Assert.Equal(0, b));
        // A word above 65535, a negative one or a non-integer makes the whole file invalid, and
        // the reader gives null rather than a partial table.
        foreach (string bad in new[] { "65536", "-1", "2.2" })
        {
            File.WriteAllLines(text, new[] { "0", bad });
            Assert.Null(CommonUtil.ReadTxtGammaFile(text));
        }

        File.WriteAllBytes(binary, Enumerable.Range(0, 512).Select(i => (byte)i).ToArray());
        Assert.Equal(Enumerable.Range(0, 512).Select(i => (byte)i), CommonUtil.ReadBinaryGammaFile(binary));
        // A binary file must be exactly 512 bytes; one byte over gives null.
        File.WriteAllBytes(binary, new byte[513]);
        Assert.Null(CommonUtil.ReadBinaryGammaFile(binary));
    }
}

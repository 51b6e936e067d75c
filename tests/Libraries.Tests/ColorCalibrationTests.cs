/*
 * Each test builds a URectangleManager with Init, either through Grid or directly, and adds
 * regions with Add so that the last one added is current. It then drives the manager's editing
 * calls and checks PData channels, ChangeFlag, bitmap pixels, the XML round trip and the exported
 * text files. Colour edits act on the current region, so Add must come before SetColorValue,
 * AddColorValue, ChangeGradient or CopyToOtherModule. The bitmap and export checks show channel 1
 * as red, 2 as green, 3 as blue and 0 as all three. Files go to a temp folder for each instance,
 * which Dispose removes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using ColorCalibration_9553;
using ColorCalibration_9553.Data;
using Xunit;

/// <summary>
/// URectangleManager's jobs: a grid of pixel colour percents edited through regions, shown as a
/// bitmap, kept in XML and exported as factor files.
/// </summary>
public class ColorCalibrationTests : IDisposable
{
    /// <summary>
    /// A fresh GUID for each instance keeps the saved XML and factor folders of different tests
    /// apart, since xUnit creates one instance per test.
    /// </summary>
    readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "colour-" + Guid.NewGuid().ToString("N"))).FullName;

    public void Dispose()
    {
        // The delete is recursive so the factors subfolder made by Export goes too.
        Directory.Delete(folder, true);
    }

    static URectangleManager Grid(int size, int percent)
    {
        URectangleManager grid = new URectangleManager();
        // This makes one module of size × size pixels with every channel at percent; ChangeFlag
        // starts at 1 everywhere.
        grid.Init(1, 1, size, size, percent);
        return grid;
    }

    /// <summary>
    /// A shown region, as the editor adds it, made the current one.
    /// </summary>
    static PRegion Add(URectangleManager grid, int x, int y, int width, int height)
    {
        // initColorPercent is copied from the grid so the region's starting value matches it. Show
        // must be true, or point selection and ExportList skip the region.
        PRegion region = new PRegion { Rectangle = new Rectangle(x, y, width, height), Show = true, initColorPercent = grid.initColorPercent };
        grid.Regions.Add(region);
        grid.CurrentRegion = region;
        return region;
    }

    static int[] Channel(URectangleManager grid, int channel, int row)
    {
        // PData is indexed [row, column], so this reads one row of a channel across all
        // PixelColumn cells.
        return Enumerable.Range(0, grid.PixelColumn).Select(j => (int)grid.bPixels.PData[row, j].GetValue(channel)).ToArray();
    }

    [Fact]
    public void Init_makes_a_grid_of_one_percent_and_a_grey_picture_of_the_whole_module_grid()
    {
        URectangleManager grid = new URectangleManager();
        grid.Init(2, 3, 4, 5, 128);
        // PData covers one module, PixelRow × PixelColumn = 4 × 5, not the whole 2 × 3 module
        // grid.
        Assert.Equal(new[] { 4, 5 }, new[] { grid.bPixels.PData.GetLength(0), grid.bPixels.PData.GetLength(1) });
        Assert.All(grid.bPixels.PData.Cast<RGBPercent>(), cell => Assert.Equal("128,128,128", cell.ToString()));
        Assert.All(grid.ChangeFlag.Cast<int>(), flag => Assert.Equal(1, flag));
        Assert.Empty(grid.Regions);
        // The picture tiles the module over the grid: width is 3 columns × 5 = 15 and height is 2
        // rows × 4 = 8.
        Assert.Equal(new Size(15, 8), grid.GetFinalBmp().Size);
        // The bottom-right pixel (14, 7) shows the stored 128 directly as each colour byte.
        Assert.Equal(Color.FromArgb(128, 128, 128).ToArgb(), grid.GetFinalBmp().GetPixel(14, 7).ToArgb());
    }

    [Fact]
    public void Regions_are_selected_by_point_or_key_moved_resized_and_removed()
    {
        URectangleManager grid = Grid(10, 100);
        PRegion first = Add(grid, 0, 0, 2, 2), second = Add(grid, 4, 4, 2, 2);
        grid.SetSelectedRegion(first.Key);
        // The point (5, 5) lies only inside second (4..5 on both axes), so second becomes current
        // even though first was just selected by key.
        grid.SelectCurrentRectangle(new Point(5, 5));
        Assert.Same(second, grid.CurrentRegion);
        grid.CurrentRectMoveHorizontal(1);
        grid.CurrentRectMoveVertical(-2);
        grid.CurrentRectAddWidth(3);
        grid.CurrentRectAddHeight(0, 1);
        // Trace: x is 4 + 1 = 5, y is 4 − 2 = 2, width is 2 + 3 = 5 and height is 2 + 1 = 3.
        Assert.Equal(new Rectangle(5, 2, 5, 3), second.Rectangle);
        Assert.Same(second, grid.CurrentRegion);

        grid.SetSelectedRegion(first.Key);
        second.Show = false;
        // The point (6, 3) lies inside the moved second region, but that region is hidden, and the
        // point is outside first, so selection stays on first.
        grid.SelectCurrentRectangle(new Point(6, 3));
        Assert.Same(first, grid.CurrentRegion);
        grid.SetColorValue(0, 180, 0);
        // Removing first puts its cells back to the grid's 100, so the 180 set on all channels is
        // gone from row 1.
        grid.RemoveCurrentSelectedRecangle(0);
        Assert.Equal(new[] { second }, grid.Regions);
        Assert.Equal(Enumerable.Repeat(100, 10), Channel(grid, 2, 1));
    }

    [Fact]
    public void A_channel_is_set_where_cells_may_change_and_added_to_in_the_current_region()
    {
        URectangleManager grid = Grid(4, 100);
        PRegion region = Add(grid, 0, 0, 3, 2);
        grid.ChangeFlag[1, 1] = 0;
        grid.SetColorValue(0, 150, 2);
        // Only the region's columns 0..2 take 150; column 3 lies outside the region.
        Assert.Equal(new[] { 150, 150, 150, 100 }, Channel(grid, 2, 0));
        // The cell flagged 0 at row 1, column 1 keeps 100.
        Assert.Equal(new[] { 150, 100, 150, 100 }, Channel(grid, 2, 1));
        Assert.Equal(new[] { 100, 100, 100, 100 }, Channel(grid, 1, 0));

        grid.color = 3;
        // Blue (3) drops by 20 to 80. Channel 0 then adds 5 to all three channels: 100 + 5, 150 +
        // 5 and 80 + 5 give "105,155,85".
        grid.AddColorValue(-20);
        grid.color = 0;
        grid.AddColorValue(5);
        Assert.Equal("105,155,85", grid.bPixels.PData[0, 2].ToString());
        Assert.Equal("100,100,100", grid.bPixels.PData[0, 3].ToString());
        Assert.Equal("105,155,85", grid.GetRGBPercent(region.Rectangle)[1, 2].ToString());
        // A rectangle that is not a region's gives null cells, even inside the edited area.
        Assert.Null(grid.GetRGBPercent(new Rectangle(0, 0, 1, 1))[0, 0]);
    }

    [Fact]
    public void A_gradient_runs_between_the_left_and_right_or_top_and_bottom_values()
    {
        URectangleManager grid = Grid(5, 100);
        Add(grid, 0, 1, 5, 1);
        // SetPercent with 0 sets all three channels of the right-end cell to 200, as the blue
        // check shows.
        grid.bPixels.PData[1, 4].SetPercent(0, 200);
        // Over the current five-cell row, the ends 100 and 200 give steps of (200 − 100) / 4 = 25.
        grid.ChangeGradient();
        Assert.Equal(new[] { 100, 125, 150, 175, 200 }, Channel(grid, 3, 1));
        Assert.Equal(Enumerable.Repeat(100, 5), Channel(grid, 3, 0));

        grid.bPixels.PData[4, 2].SetPercent(1, 180);
        // A rectangle one cell wide and five tall runs top to bottom: red goes from 100 at row 0
        // to 180 at row 4 in steps of 20.
        grid.cls1.ChangeToGradientData(new Rectangle(2, 0, 1, 5), 1);
        Assert.Equal(new[] { 100, 120, 140, 160, 180 }, Enumerable.Range(0, 5).Select(i => (int)grid.bPixels.PData[i, 2].GetValue(1)));
    }

    [Fact]
    public void The_current_region_is_copied_into_every_other_module_clipped_to_the_grid()
    {
        URectangleManager grid = Grid(8, 100);
        Add(grid, 3, 1, 2, 2);
        grid.SetColorValue(0, 200, 0);
        // With these arguments the region is repeated 4 cells apart on both axes over the 8 × 8
        // grid.
        grid.CopyToOtherModule(2, 2, 4, 4, 0);
        // The copies at x = 7 are clipped to width 1 because 7 + 2 passes the 8-cell edge. Copies
        // are added as new regions after the original.
        Assert.Equal(new[] { new Rectangle(3, 1, 2, 2), new Rectangle(7, 1, 1, 2), new Rectangle(3, 5, 2, 2), new Rectangle(7, 5, 1, 2) }, grid.Regions.Select(r => r.Rectangle));
        // Row 6 falls in the lower copies, so columns 3, 4 and 7 carry the 200; row 4 lies between
        // the original's rows and the copies' rows.
        Assert.Equal(new[] { 100, 100, 100, 200, 200, 100, 100, 200 }, Channel(grid, 2, 6));
        Assert.Equal(Enumerable.Repeat(100, 8), Channel(grid, 2, 4));
    }

    [Fact]
    public void The_preview_shows_region_colours_on_grey_under_the_region_marks_and_border()
    {
        URectangleManager grid = Grid(20, 100);
        Add(grid, 13, 13, 4, 4);
        Add(grid, 5, 5, 6, 6);
        grid.SetColorValue(0, 200, 1);
        grid.ShowPreview = true;
        grid.CreateBmp();
        // With the preview on, pixel (8, 8) inside the current region shows its red 200 over the
        // 100 grey; the unedited region at (15, 15) stays grey.
        Assert.Equal(Color.FromArgb(200, 100, 100).ToArgb(), grid.GetFinalBmp().GetPixel(8, 8).ToArgb());
        Assert.Equal(Color.FromArgb(100, 100, 100).ToArgb(), grid.GetFinalBmp().GetPixel(15, 15).ToArgb());

        grid.ShowSelectedBorder = true;
        // This region is added straight to Regions and is never current, so it gets the dotted
        // outline.
        grid.Regions.Add(new PRegion { Rectangle = new Rectangle(12, 2, 6, 3), Show = true, initColorPercent = grid.initColorPercent });
        grid.CreateBmp(false);
        // The current region gets corner dots, the others (one as wide as it too) a dotted
        // outline, the picture a frame.
        Assert.Equal(new[] { Color.Red.ToArgb(), Color.Red.ToArgb(), Color.Red.ToArgb() }, new[] { new Point(5, 5), new Point(13, 13), new Point(0, 10) }.Select(p => grid.GetFinalBmp().GetPixel(p.X, p.Y).ToArgb()));
        Assert.Contains(Enumerable.Range(14, 3), x => grid.GetFinalBmp().GetPixel(x, 2).ToArgb() == Color.Red.ToArgb());
        grid.ShowPreview = false;
        grid.CreateBmp(false);
        // With the preview off, the region's colour no longer shows.
        Assert.Equal(Color.FromArgb(100, 100, 100).ToArgb(), grid.GetFinalBmp().GetPixel(8, 8).ToArgb());
    }

    [Fact]
    public void The_layout_is_saved_as_XML_and_imported_back()
    {
        URectangleManager grid = Grid(6, 90);
        Add(grid, 3, 2, 2, 3);
        grid.SetColorValue(0, 120, 3);
        Add(grid, 0, 4, 1, 1);
        // Locking the cell at row 0, column 5 shows whether the flags survive the XML and still
        // hold after Import.
        grid.ChangeFlag[0, 5] = 0;
        grid.ShowSelectedBorder = true;
        string file = Path.Combine(folder, "layout.xml");
        grid.Save(file);

        // Import returns the manager it filled, so it can be called straight on the constructor.
        URectangleManager imported = new URectangleManager().Import(file);
        Assert.Equal(new[] { 1, 1, 6, 6, 90 }, new[] { imported.RowCount, imported.ColumnCount, imported.PixelRow, imported.PixelColumn, imported.initColorPercent });
        Assert.True(imported.ShowSelectedBorder);
        Assert.Equal(grid.CurrentRegion.Rectangle, imported.CurrentRegion.Rectangle);
        Assert.Equal(grid.Regions.Select(r => r.Rectangle), imported.Regions.Select(r => r.Rectangle));
        Assert.All(imported.Regions, r => Assert.True(r.Show));
        Assert.Equal(grid.bPixels.PData.Cast<RGBPercent>().Select(c => c.ToString()), imported.bPixels.PData.Cast<RGBPercent>().Select(c => c.ToString()));
        Assert.Equal(grid.ChangeFlag, imported.ChangeFlag);
        imported.CreateBmpFormImport();
        // Pixel (4, 3) lies in the first region (columns 3..4, rows 2..4), whose blue was set to
        // 120.
        Assert.Equal(Color.FromArgb(90, 90, 120).ToArgb(), imported.GetFinalBmp().GetPixel(4, 3).ToArgb());

        // Edited as a layout that Init made: the cell flagged 0 stays, the others take 10, then a gradient.
        Add(imported, 3, 0, 3, 1);
        imported.color = 1;
        imported.AddColorValue(10);
        imported.ChangeGradient();
        // For red, columns 3 and 4 rise to 100 while the flagged column 5 stays 90. The gradient
        // then runs from 100 to 90 in steps of −5 over columns 3..5.
        Assert.Equal(new[] { 90, 90, 90, 100, 95, 90 }, Channel(imported, 1, 0));
    }

    [Fact]
    public void Factors_are_exported_as_R1_G2_B3_text_and_shown_regions_as_a_list()
    {
        URectangleManager grid = new URectangleManager();
        // This is two pixel rows by three columns, starting at 200.
        grid.Init(1, 1, 2, 3, 200);
        Add(grid, 1, 0, 2, 1);
        grid.SetColorValue(0, 100, 1);
        Add(grid, 0, 1, 1, 1).Show = false;
        string factors = Path.Combine(folder, "factors");
        grid.Export(0, factors);
        // Each factor is the value divided by 200: 100 gives 0.5 and 200 gives 1. Factors have six
        // decimals, are tab-separated and take one line per pixel row.
        Assert.Equal(new[] { "1.000000\t0.500000\t0.500000", "1.000000\t1.000000\t1.000000" }, File.ReadAllLines(Path.Combine(factors, "R1.txt")));
        Assert.Equal(File.ReadAllLines(Path.Combine(factors, "B3.txt")), File.ReadAllLines(Path.Combine(factors, "G2.txt")));
        Assert.All(File.ReadAllLines(Path.Combine(factors, "G2.txt")), line => Assert.Equal("1.000000\t1.000000\t1.000000", line));

        string list = Path.Combine(folder, "regions.txt");
        grid.ExportList(list);
        // Only the shown region is listed, with its rectangle and its colour r=100, g=200, b=200;
        // the hidden one at (0, 1) is left out.
        Assert.Equal(new[] { "JinFactor{1,i}.x=1;JinFactor{1,i}.y=0;JinFactor{1,i}.w=2;JinFactor{1,i}.h=1;JinFactor{1,i}.r=100;JinFactor{1,i}.g=200;JinFactor{1,i}.b=200 i=i+1;" }, File.ReadAllLines(list));
    }
}

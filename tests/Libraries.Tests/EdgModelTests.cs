/*
 * Builds one player with two outputs and walks down the tree: output to cabinets by row and
 * column, cabinet to modules including a one-module ring around it, module to its nine sections.
 * The gray limits given to an output reach every section, and each section is its own object, so
 * editing one changes no other.
 */
using System.Linq;
using PluginLib;
using TWishEdgModel_9553;
using Xunit;

/// <summary>
/// The edge model's tree: a player's outputs, their cabinets, and each cabinet's modules with a
/// ring of neighbours, every one with nine sections of its own.
/// </summary>
public class EdgModelTests
{
    [Fact]
    public void A_player_holds_outputs_of_cabinets_of_modules_each_with_nine_own_sections()
    {
        Player player = new Player { UnitType = new UnitTypeV2 { SubName = "P0.9mm" }, EdgState = EdgState.Module };
        player.Outputs.Add(new Output(2, 3, 2, 4, 10, 90));
        player.Outputs.Add(new Output(2, 1, 2, 4, 10, 90));
        // Outputs sit side by side: the row count is shared (2) while the column counts add up (3
        // + 1).
        Assert.Equal(2, player.GetTotalRowCount());
        Assert.Equal(4, player.GetTotalColumnCount());
        Assert.Null(player.GetOutput(2));

        Output output = player.GetOutput(0);
        Assert.Equal(6, output.Cabinates.Count);
        Assert.Null(output.GetCabinate(2, 0));
        Cabinate cabinet = output.GetCabinate(1, 2);
        Assert.Equal(new[] { 1, 2, 2, 4 }, new[] { cabinet.RowIndex, cabinet.ColumnIndex, cabinet.ModuleRowCount, cabinet.ModuleColumnCount });
        // A 2 by 4 cabinet holds 4 by 6 modules, its own plus one ring around them, covering rows
        // −1 to 2 and columns −1 to 4.
        Assert.Equal(4 * 6, cabinet.Modules.Count);
        Assert.Equal(new[] { -1, 4 }, new[] { cabinet.GetModule(-1, 4).rowIndex, cabinet.GetModule(-1, 4).columnIndex });
        // Row 3 is past the ring, so there is no module there.
        Assert.Null(cabinet.GetModule(3, 0));
        Assert.Null(cabinet.GetOtherModule(0, 0));

        Module module = cabinet.GetModule(0, 0);
        Section[] sections = { module.Area.AreaLT, module.Area.AreaTC, module.Area.AreaRT, module.Area.AreaL, module.Area.AreaC, module.Area.AreaR, module.Area.AreaBL, module.Area.AreaBC, module.Area.AreaBR };
        Assert.Equal(9, sections.Distinct().Count());
        Assert.All(sections, s => Assert.Equal(new[] { 10.0, 90.0 }, new[] { s.LGray, s.HGray }));
        module.Area.AreaTC.HGray = 95.5;
        Assert.Equal(90, cabinet.GetModule(0, 1).Area.AreaTC.HGray);
        Assert.Equal(90, cabinet.Area.AreaTC.HGray);
        Assert.NotSame(cabinet.Area.AreaC, output.GetCabinate(0, 0).Area.AreaC);
    }
}

/*
 * Tests the parameter-block decoding driven by format.txt, the module address lookup, and the
 * string parsing and formatting the form uses. FormatDataHelper reads a format file into
 * FormatData, and ConvertHelper turns a byte block into key and text rows using each row's offset,
 * length and kind.
 */
using System;
using System.IO;
using System.Linq;
using CustomizeExtention;
using DorreDor;
using PluginLib.Data;
using PluginLib.Helper;
using Xunit;

/// <summary>
/// The rules AdvForm's jobs rest on: the parameter-block layout (format.txt), the module address
/// table, and CustomizeExtention's parsing and formatting.
/// </summary>
public class RulesTests
{
    [Fact]
    public void Format_txt_decodes_numbers_addresses_and_bytes_and_refuses_a_bad_row()
    {
        string file = Path.GetTempFileName();
        // Each row is name, offset, length and kind; lines starting with # and blank lines are
        // skipped.
        File.WriteAllLines(file, new[] { "# comment", "", "IP,0,4,ip", "Word,4,2,dec", "Raw,6,2,hex" });
        FormatData format = new FormatDataHelper(file).ReadFormatData();
        var rows = new ConvertHelper().ConverToInfoGridData(new byte[] { 192, 168, 1, 9, 0x01, 0x02, 0xAB, 0x0C }, format);
        // dec reads the bytes high first, so 0x01, 0x02 is 1 × 256 + 2 = 258; ip gives dotted form
        // and hex gives uppercase pairs split by spaces.
        Assert.Equal(new[] { "IP=192.168.1.9", "Word=258", "Raw=AB 0C" }, rows.Select(r => r.Key + "=" + r.StrValue));

        // A row without its kind makes the whole read throw.
        File.WriteAllLines(file, new[] { "IP,0,4" });
        Assert.Throws<FormatException>(() => new FormatDataHelper(file).ReadFormatData());
        File.Delete(file);
    }

    [Fact]
    public void The_shipped_layouts_put_the_six_current_gains_first()
    {
        // The shipped format.txt gives exactly six rows; with only the bytes at 183, 187 and so on
        // up to 203 set to 1 through 6, the rows read back in that order.
        FormatData gains = new FormatDataHelper(PluginLib.Plugin.Path + "/format.txt").ReadFormatData();
        byte[] block = new byte[512];
        for (int i = 0; i < 6; i++)
            block[183 + 4 * i] = (byte)(i + 1);
        Assert.Equal(new[] { "1", "2", "3", "4", "5", "6" }, new ConvertHelper().ConverToInfoGridData(block, gains).Select(r => r.StrValue));
        Assert.NotEmpty(new ConvertHelper().ConverToInfoGridData(block, new FormatDataHelper(PluginLib.Plugin.Path + "/ConfigData/format.txt").ReadFormatData()));
    }

    [Fact]
    public void Module_addresses_follow_the_model_table()
    {
        // A model not in the table gives 0; within a known model, positions with no entry also
        // give 0, while a row past that model's table throws.
        Assert.Equal(0, TWSTools.GetModuleAddress("unknown", 0, 0));
        Assert.Equal(0, TWSTools.GetModuleAddress("unknown", 1, 1));
        Assert.Equal(3083, TWSTools.GetModuleAddress("P0.9mm", 2, 4));
        Assert.Equal(3082, TWSTools.GetModuleAddress("TWS012", 2, 2));
        Assert.Equal(0, TWSTools.GetModuleAddress("TWS012", 1, 3));
        Assert.Equal(0, TWSTools.GetModuleAddress("TWS025", 2, 1));
        Assert.Throws<IndexOutOfRangeException>(() => TWSTools.GetModuleAddress("TWS006", 3, 1));
    }

    [Fact]
    public void Strings_parse_invariantly_and_checks_refuse_what_does_not_fit()
    {
        Assert.Equal(-12, "-12".ToInt32());
        // 65535 is the top of UInt16, so 65536 fails the check, and 1.5 is not an Int32.
        Assert.Equal(65535, "65535".ToUInt16());
        Assert.True("65535".IsUInt16());
        Assert.False("65536".IsUInt16());
        Assert.False("1.5".IsInt32());
        Assert.Throws<FormatException>(() => "x".ToInt32());
        Assert.Equal("a 1 b 2", "a {0} b {1}".FormatWith(1, 2));
        Assert.Equal("1-2-3-4", "{0}-{1}-{2}-{3}".FormatWith(1, 2, 3, 4));
        Assert.Equal(new byte[] { 0x0A, 0xFF }, "0a ff".ToBytes(' '));
    }

    [Fact]
    public void Bytes_and_words_show_in_every_radix_with_fixed_widths()
    {
        byte[] bytes = { 0x0A, 0xFF };
        Assert.Equal("0A FF", bytes.ToString(" ", NumStyle.Hex));
        Assert.Equal(bytes.ToString(" ", NumStyle.Hex), bytes.ToString(" ", NumStyle.Hex_Upper));
        Assert.Equal("10,255", bytes.ToString(",", NumStyle.Decimal));
        // Each radix has a fixed width: two hex digits, three octal digits (012 for 10) and eight
        // binary digits; an empty array gives an empty string.
        Assert.Equal("012 377", bytes.ToString(" ", NumStyle.Octal));
        Assert.Equal("00001010", new byte[] { 10 }.ToString("", NumStyle.Binary));
        Assert.Equal("", new byte[0].ToString(" ", NumStyle.Hex));
        Assert.Equal("0A AB", new ushort[] { 0x0A, 0xAB }.ToString(" ", NumStyle.HEX));
    }
}

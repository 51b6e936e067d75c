/*
 * Tests the string, array, hash, cipher, point and float extension methods one by one, each assert
 * feeding in a literal and comparing the result. The cases sit on boundaries: values just past a
 * type's range, a date that exists only in a leap year, array ranges that start at or past the
 * end, padding to a shorter length, and a key of the wrong length.
 */
using System;
using System.Drawing;
using CustomizeExtention;
using Xunit;

/// <summary>
/// CustomizeExtention's jobs beyond those RulesTests covers: the other string checks and
/// conversions, array ranges as text, hashes and DES, regions and fixed floats.
/// </summary>
public class CustomizeExtentionTests
{
    [Fact]
    public void Strings_convert_check_and_split()
    {
        Assert.Equal(1.5, "1.5".ToDouble());
        Assert.Equal(-2.25f, "-2.25".ToSingle());
        Assert.Equal(12.5m, "12.5".ToDecimal());
        Assert.Equal(-300, "-300".ToInt16());
        Assert.Equal(1L << 40, "1099511627776".ToInt64());
        Assert.True("True".ToBoolean());
        // Only the boolean words are accepted; other text throws FormatException.
        Assert.Throws<FormatException>(() => "yes".ToBoolean());
        Assert.True("1e3".IsDouble() && "2.5".IsDecimal() && "-5".IsInt16() && "false".IsBoolean() && "2024-02-29".IsDate());
        // 70000 is above Int16's 32767, and 2023 is not a leap year.
        Assert.False("70000".IsInt16() || "2023-02-29".IsDate() || "x".IsDouble());
        Assert.True(" \t".IsWhiteOrEmpty());
        Assert.False(" a ".IsWhiteOrEmpty());

        Assert.True("0aFf".IsHex());
        Assert.True("0a:ff".IsHex(':'));
        Assert.False("0g".IsHex());
        Assert.True("abc123".IsMatch(@"^\w+$"));
        Assert.Equal("123", "abc123".Match(@"\d+"));
        // A null input gives an empty string rather than throwing.
        Assert.Equal("", ((string)null).Match(@"\d+"));
        // A separator goes after every two characters except at the end: five characters give
        // ab-cd-e, four give ab-cd.
        Assert.Equal("ab-cd-e", "abcde".SplitWith('-', 2));
        Assert.Equal("ab-cd", "abcd".SplitWith('-', 2));
        Assert.Equal("abc", " a b c ".TrimAllWhiteSpace());
        // A single digit fills a two-byte word; six digits give three bytes.
        Assert.Equal(new byte[] { 0x00, 0x0F }, "F".WordStringToBytes());
        Assert.Equal(new byte[] { 0x12, 0x34, 0x56 }, "123456".WordStringToBytes());
        Assert.Equal(new byte[] { 10, 255 }, "10,255".ToBytes(',', NumStyle.Decimal));
        // The radix applies to every token: octal 10 is 8 and octal 377 is 255.
        Assert.Equal(new byte[] { 8, 255 }, "10 377".ToBytes(' ', NumStyle.Octal));
        Assert.Equal(new byte[] { 2, 255 }, "10 11111111".ToBytes(' ', NumStyle.Binary));
        // With no radix given, tokens are read as hex; a token too big for a byte (1ff) or not a
        // number (zz) makes the whole result null.
        Assert.Null("0a 1ff".ToBytes(' '));
        Assert.Null("0a zz".ToBytes(' '));
    }

    [Fact]
    public void A_range_of_bytes_or_words_shows_as_text_like_a_whole_array()
    {
        byte[] bytes = { 1, 0x0A, 0xFF, 7 };
        // Start index, then count: two bytes from index 1.
        Assert.Equal("0A FF", bytes.ToString(" ", NumStyle.Hex, 1, 2));
        // A count past the end stops at the last element.
        Assert.Equal("255,7", bytes.ToString(",", NumStyle.Decimal, 2, 9));
        Assert.Equal(new[] { "0A", "FF", "07" }, bytes.ToString(NumStyle.Hex, 1, 3));
        Assert.Equal(new[] { "01", "0A", "FF", "07" }, bytes.ToString(NumStyle.Hex));
        // Starting exactly at the length gives one empty string; starting one past it throws.
        Assert.Equal(new[] { "" }, bytes.ToString(NumStyle.Hex, 4, 1));
        Assert.Throws<ArgumentException>(() => bytes.ToString(NumStyle.Hex, 5, 1));
        ushort[] words = { 1, 0x0A, 0xFF };
        // Here the words print as eight binary digits, the same as bytes.
        Assert.Equal(new[] { "00001010", "11111111" }, words.ToString(NumStyle.Binary, 1, 2));
        Assert.Equal("10;255", words.ToString(";", NumStyle.Decimal, 1, 5));

        Assert.Equal(new byte[] { 9, 9, 1, 2 }, new byte[] { 1, 2 }.PadLeft(4, 9));
        Assert.Equal(new byte[] { 1, 2, 9 }, new byte[] { 1, 2 }.PadRight(3, 9));
        Assert.Equal(new byte[] { 1, 2, 3 }, new byte[] { 1 }.Join(new byte[] { 2, 3 }));
        Assert.Equal(new ushort[] { 0, 0, 500 }, new ushort[] { 500 }.PadLeft(3, 0));
        Assert.Equal(new ushort[] { 500, 1, 1 }, new ushort[] { 500 }.PadRight(3, 1));
        Assert.Equal(new ushort[] { 500, 600 }, new ushort[] { 500 }.Join(new ushort[] { 600 }));
        // Padding to fewer elements than the array already holds throws.
        Assert.Throws<ArgumentException>(() => new byte[] { 1, 2 }.PadLeft(1, 0));
    }

    [Fact]
    public void MD5_and_SHA256_give_the_standard_digests_and_DES_text_decrypts_with_its_own_key_and_iv()
    {
        Assert.Equal("900150983CD24FB0D6963F7D28E17F72", "abc".ToMD5(32));
        // The 16-character form is the middle of the 32-character one, dropping eight characters
        // at each end.
        Assert.Equal("3CD24FB0D6963F7D", "abc".ToMD5(16));
        Assert.Equal("ungWv48Bz+pBQUDeXa4iI7ADYaOWF3qctBD/YfIAFa0=", "abc".SHA256Encrypt());

        // The text mixes ASCII and Chinese, so the round trip covers multi-byte characters too.
        string secret = "Cabinet 12, 亮度 80%".DESEncrypt("12345678", "abcdefgh");
        Assert.NotEqual("Cabinet 12, 亮度 80%", secret);
        Assert.Equal("Cabinet 12, 亮度 80%", secret.DESDecrypt("12345678", "abcdefgh"));
        // A different iv still decrypts without throwing but gives other text.
        Assert.NotEqual("Cabinet 12, 亮度 80%", secret.DESDecrypt("12345678", "abcdefgX"));
        // DES needs an eight-byte key, so a seven-character key throws.
        Assert.Throws<System.Security.Cryptography.CryptographicException>(() => "x".DESEncrypt("1234567", "abcdefgh"));
    }

    [Fact]
    public void A_point_on_a_region_edge_is_in_it_and_floats_fix_to_a_number_of_decimals()
    {
        Rectangle region = new Rectangle(2, 3, 10, 5);
        Assert.True(new Point(2, 3).IsInRegion(region));
        // Unlike Rectangle.Contains, the right and bottom edges count: (12, 8) is x + width, y +
        // height.
        Assert.True(new Point(12, 8).IsInRegion(region));
        Assert.False(new Point(13, 8).IsInRegion(region));
        Assert.False(new Point(5, 2).IsInRegion(region));
        // Rounds to the given number of decimals: 1.23456 to 1.235, and -1.6 to -2.
        Assert.Equal(1.235f, 1.23456f.ToFixFloat(3));
        Assert.Equal(-2f, (-1.6f).ToFixFloat(0));
    }
}

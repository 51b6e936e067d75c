/*
 * Checks LightCaculator's drive levels against the chromaticity they give when the test's
 * primaries are mixed. It then checks the ParameterHelper and RegistryHelper values kept under a
 * registry redirected to a temp folder, and the twFuncOper lookup table. Mix is the reference: it
 * turns three drive levels into the CIE xy of their sum. The registry test reads defaults first,
 * so it relies on that folder starting empty.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using CommonLib;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// CommonLib's jobs: drive levels for a white, the values kept in the registry (Mono's registry
/// files, pointed at a folder of this test by MONO_REGISTRY_PATH), and the unsupported-function
/// table.
/// </summary>
public class CommonLibTests
{
    /// <summary>
    /// The folder is static, so all tests of the class share one registry. The static constructor
    /// sets MONO_REGISTRY_PATH before any member of the class is used.
    /// </summary>
    static readonly string registry = Path.Combine(Path.GetTempPath(), "registry-" + Guid.NewGuid().ToString("N"));

    static CommonLibTests()
    {
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
    }

    /// <summary>
    /// These are the values ParameterHelper reports as its defaults on an empty registry.
    /// </summary>
    static readonly SanYuanSe primaries = new SanYuanSe { RLightBeforeAdjust = 258, Xr = 0.672, Yr = 0.3117, GLightBeforeAdjust = 575, Xg = 0.1851, Yg = 0.685, BLightBeforeAdjust = 141, Xb = 0.1362, Yb = 0.094 };

    /// <summary>
    /// The chromaticity (x, y) of the primaries driven at these levels.
    /// </summary>
    static double[] Mix(RGB rgb)
    {
        // Each primary's luminance Y is its drive level times its light before adjustment.
        double[] light = { rgb.R * primaries.RLightBeforeAdjust, rgb.G * primaries.GLightBeforeAdjust, rgb.B * primaries.BLightBeforeAdjust };
        double[] x = { primaries.Xr, primaries.Xg, primaries.Xb }, y = { primaries.Yr, primaries.Yg, primaries.Yb };
        // For a primary, X + Y + Z equals Y / y, so this sum is the total X + Y + Z of the mix.
        double sum = Enumerable.Range(0, 3).Sum(i => light[i] / y[i]);
        // The mix's x is Σ(Y·x/y) / Σ(Y/y) and its y is ΣY / Σ(Y/y).
        return new[] { Enumerable.Range(0, 3).Sum(i => light[i] * x[i] / y[i]) / sum, light.Sum() / sum };
    }

    [Fact]
    public void Drive_levels_mix_the_primaries_into_the_daylight_white_of_the_temperature()
    {
        LightCaculator calculator = new LightCaculator();
        // CIE D50, D65 and D75: both sides of the 7000 K change of formula.
        foreach (double[] white in new[] { new[] { 5003, 0.3457, 0.3585 }, new[] { 6504, 0.3127, 0.3290 }, new[] { 7504, 0.2990, 0.3149 } })
        {
            RGB full = calculator.Caculator(100, (int)white[0], primaries);
            // The brightest channel is driven to the top of the 16-bit range, 65534 or 65535.
            Assert.InRange(Math.Max(full.R, Math.Max(full.G, full.B)), 65534, 65535);
            Assert.Equal(white[1], Mix(full)[0], 0.0005);
            Assert.Equal(white[2], Mix(full)[1], 0.0005);
            Assert.Equal(full, calculator.CaculatorSanYuanSeRGB((int)white[0], primaries));
            RGB dim = calculator.Caculator(30, (int)white[0], primaries);
            // Thirty percent scales each full level by 3/10 with integer division.
            Assert.Equal(new[] { full.R * 3 / 10, full.G * 3 / 10, full.B * 3 / 10 }, new[] { dim.R, dim.G, dim.B });
        }
    }

    [Fact]
    public void The_two_formulas_meet_at_7000_K_and_7300_K_gives_equal_levels()
    {
        LightCaculator calculator = new LightCaculator();
        RGB below = calculator.Caculator(100, 6999, primaries), above = calculator.Caculator(100, 7000, primaries);
        // One kelvin apart across 7000 K, blue rises by at most 30 and green by at most 10.
        Assert.InRange(above.B - below.B, 0, 30);
        Assert.InRange(above.G - below.G, 0, 10);
        Assert.True(calculator.Caculator(100, 9300, primaries).R < calculator.Caculator(100, 9300, primaries).B);
        // At 7300 K, Caculator gives one level on all three channels, 30% of 65535 truncated to
        // 19660, whatever the primaries are. CaculatorSanYuanSeRGB does not do this.
        Assert.Equal(new RGB { R = 19660, G = 19660, B = 19660 }, calculator.Caculator(30, 7300, primaries));
        Assert.NotEqual(calculator.CaculatorSanYuanSeRGB(7300, primaries).R, calculator.CaculatorSanYuanSeRGB(7300, primaries).B);
    }

    [Fact]
    public void Primaries_brightness_and_colour_temperature_are_kept_in_the_registry()
    {
        // These defaults are read from the empty registry.
        Assert.Equal(30, ParameterHelper.ReadBrightnessPercent());
        Assert.Equal(7300, ParameterHelper.ReadColorTemperature());
        Assert.Equal(primaries.ToString(), ParameterHelper.ReadSanYuanSe().ToString());

        SanYuanSe measured = primaries;
        measured.Xr = 0.7;
        measured.BLightBeforeAdjust = 150.5;
        ParameterHelper.SetSanYuanSe(measured);
        ParameterHelper.SetBrightnessPercent(80);
        ParameterHelper.SetColorTemperature(6500);
        Assert.Equal(measured, ParameterHelper.ReadSanYuanSe());
        Assert.Equal(primaries, ParameterHelper.ReadDefaultSanYuanSe());
        CultureInfo culture = CultureInfo.CurrentCulture;
        // Under a culture whose decimal separator is a comma, 0.7 and 150.5 still round-trip.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            ParameterHelper.SetSanYuanSe(measured);
            Assert.Equal(measured, ParameterHelper.ReadSanYuanSe());
        }
        finally { CultureInfo.CurrentCulture = culture; }
        Assert.Equal(80, ParameterHelper.ReadBrightnessPercent());
        Assert.Equal(6500, ParameterHelper.ReadColorTemperature());
        // The keys are kept as folders under the redirected path, in lower case.
        Assert.True(Directory.Exists(Path.Combine(registry, "LocalMachine/software/valdetro/public/brightness")));

        RegistryHelper helper = new RegistryHelper();
        helper.DeleteRegist(Registry.LocalMachine, @"SOFTWARE\VALDETRO\PUBLIC\Brightness", "Percent");
        Assert.False(helper.IsRegistryExist(Registry.LocalMachine, @"SOFTWARE\VALDETRO\PUBLIC\Brightness", "Percent"));
        Assert.False(helper.IsRegistryExist(Registry.LocalMachine, @"SOFTWARE\VALDETRO\NONE", "Percent"));
        // With Percent deleted, reading falls back to the default 30.
        Assert.Equal(30, ParameterHelper.ReadBrightnessPercent());
    }

    [Fact]
    public void The_unsupported_functions_are_looked_up_by_exact_model()
    {
        twFuncOper table = new twFuncOper();
        // "0.9" maps to 11 and to 24..53; "TWA0.9" gives the same list.
        Assert.Equal(new[] { 11 }.Concat(Enumerable.Range(24, 30)), table.findUnsupportFunc("0.9"));
        Assert.Equal(table.findUnsupportFunc("0.9"), table.findUnsupportFunc("TWA0.9"));
        Assert.Equal(new[] { 23, 38, 40 }, table.findUnsupportFunc("1.25"));
        // The lookup is exact and case-sensitive, so "twa0.9" and the empty string find nothing.
        Assert.Null(table.findUnsupportFunc("twa0.9"));
        Assert.Null(table.findUnsupportFunc(""));
    }
}

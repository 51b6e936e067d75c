/*
 * Persists the primaries' calibration, a brightness percent and a colour temperature as string
 * values under two LocalMachine subkeys, through RegistryHelper. Each Read method checks whether
 * its value exists and writes a default if not. It then reads the stored text back and parses it,
 * so a stored value wins over the built-in default. ReadSanYuanSe seeds Current from Default,
 * which may itself be created in the same call. Nothing is cached, so every call goes to the
 * registry.
 */
using System;
using System.Globalization;
using Microsoft.Win32;

namespace CommonLib
{
    public class ParameterHelper
    {
        #region 常量
        /// <summary>
        /// Default holds the built-in primaries and Current the ones in use. The Brightness subkey
        /// holds both Percent and ColorTemperature as separate values.
        /// </summary>
        private const string SAN_YUAN_SE = @"SOFTWARE\VALDETRO\PUBLIC\SanYuanSe";
        private const string SAN_YUAN_SE_DEFAULT = "Default";
        private const string SAN_YUAN_SE_CURRENT = "Current";
        private const string BRIGHTNESS = @"SOFTWARE\VALDETRO\PUBLIC\Brightness";
        private const string BRIGHTNESS_PERCENT = "Percent";
        private const string BRIGHTNESS_COLOR_TEMPERATURE = "ColorTemperature";
        #endregion

        #region 三元色
        /// <summary>
        /// 创建默认注册表三元色信息
        /// </summary>
        private static void CreateDefaultSanYuanSe(SanYuanSe sanyuanse)
        {
            RegistryHelper helper = new RegistryHelper();
            // Written as SanYuanSe.ToString text so that AnalazeSanYuanSeData can parse it back.
            helper.SetRegistryData(Registry.LocalMachine, SAN_YUAN_SE, SAN_YUAN_SE_DEFAULT, sanyuanse.ToString());
        }
        /// <summary>
        /// 创建当前注册表三元色信息
        /// </summary>
        private static void CreateCurrentSanYuanSe(SanYuanSe sanyuanse)
        {
            RegistryHelper helper = new RegistryHelper();
            helper.SetRegistryData(Registry.LocalMachine, SAN_YUAN_SE, SAN_YUAN_SE_CURRENT, sanyuanse.ToString());
        }

        /// <summary>
        /// Expects three ';'-separated groups of "luminance,x,y" in red, green, blue order. Text
        /// with fewer groups or fields throws IndexOutOfRangeException, and non-numeric text throws
        /// FormatException. Parsing uses the invariant culture, as SanYuanSe.ToString writes.
        /// </summary>
        private static SanYuanSe AnalazeSanYuanSeData(string str)
        {
            // Splitting ToString output on ';' yields four parts, and the last one is empty. Only
            // parts 0 to 2 are read.
            SanYuanSe ssy = new SanYuanSe();
            string[] tableData = str.Split(';');
            string[] rowData = tableData[0].Split(',');
            ssy.RLightBeforeAdjust = double.Parse(rowData[0], NumberFormatInfo.InvariantInfo);
            ssy.Xr = double.Parse(rowData[1], NumberFormatInfo.InvariantInfo);
            ssy.Yr = double.Parse(rowData[2], NumberFormatInfo.InvariantInfo);
            rowData = tableData[1].Split(',');
            ssy.GLightBeforeAdjust = double.Parse(rowData[0], NumberFormatInfo.InvariantInfo);
            ssy.Xg = double.Parse(rowData[1], NumberFormatInfo.InvariantInfo);
            ssy.Yg = double.Parse(rowData[2], NumberFormatInfo.InvariantInfo);
            rowData = tableData[2].Split(',');
            ssy.BLightBeforeAdjust = double.Parse(rowData[0], NumberFormatInfo.InvariantInfo);
            ssy.Xb = double.Parse(rowData[1], NumberFormatInfo.InvariantInfo);
            ssy.Yb = double.Parse(rowData[2], NumberFormatInfo.InvariantInfo);
            return ssy;
        }
        /// <summary>
        /// 返回默认注册表三元色信息
        /// </summary>
        public static SanYuanSe ReadDefaultSanYuanSe()
        {
            // These values are used only when Default is absent. They are written and then parsed
            // back, so an existing Default entry replaces them entirely.
            SanYuanSe sanyuanse = new SanYuanSe();
            sanyuanse.RLightBeforeAdjust = 258;
            sanyuanse.Xr = 0.672;
            sanyuanse.Yr = 0.3117;
            sanyuanse.GLightBeforeAdjust = 575;
            sanyuanse.Xg = 0.1851;
            sanyuanse.Yg = 0.685;
            sanyuanse.BLightBeforeAdjust = 141;
            sanyuanse.Xb = 0.1362;
            sanyuanse.Yb = 0.094;
            RegistryHelper helper = new RegistryHelper();
            if (!helper.IsRegistryExist(Registry.LocalMachine, SAN_YUAN_SE, SAN_YUAN_SE_DEFAULT))
            {
                CreateDefaultSanYuanSe(sanyuanse);
            }
            string szSanYuanSe = helper.GetRegistryData(Registry.LocalMachine, SAN_YUAN_SE, SAN_YUAN_SE_DEFAULT);
            return AnalazeSanYuanSeData(szSanYuanSe);
        }
        /// <summary>
        /// 返回当前注册表三元色信息
        /// </summary>
        public static SanYuanSe ReadSanYuanSe()
        {
            SanYuanSe sanyuanse = new SanYuanSe();
            RegistryHelper helper = new RegistryHelper();
            // A missing Current is copied from Default, so a first call may write both values.
            // SetSanYuanSe later replaces Current only, and Default keeps its first contents.
            if (!helper.IsRegistryExist(Registry.LocalMachine, SAN_YUAN_SE, SAN_YUAN_SE_CURRENT))
            {
                CreateCurrentSanYuanSe(ReadDefaultSanYuanSe());
            }
            string szSanYuanSe = helper.GetRegistryData(Registry.LocalMachine, SAN_YUAN_SE, SAN_YUAN_SE_CURRENT);
            return AnalazeSanYuanSeData(szSanYuanSe);
        }
        /// <summary>
        /// 设置注册表三元色信息
        /// </summary>
        public static void SetSanYuanSe(SanYuanSe sanyuanse)
        {
            CreateCurrentSanYuanSe(sanyuanse);
        }
        #endregion

        #region 亮度比率
        /// <summary>
        /// 创建亮度比率
        /// </summary>
        private static void CreateBrightnessPercent(int percent)
        {
            RegistryHelper helper = new RegistryHelper();
            helper.SetRegistryData(Registry.LocalMachine, BRIGHTNESS, BRIGHTNESS_PERCENT, percent.ToString(NumberFormatInfo.CurrentInfo));
        }
        /// <summary>
        /// 返回注册表亮度比率
        /// </summary>
        public static int ReadBrightnessPercent()
        {
            // 30 is written only when Percent is absent. Writing and parsing both use the current
            // culture's number format. A non-numeric stored value throws FormatException.
            int percent = 30;
            RegistryHelper helper = new RegistryHelper();
            if (!helper.IsRegistryExist(Registry.LocalMachine, BRIGHTNESS, BRIGHTNESS_PERCENT))
            {
                CreateBrightnessPercent(percent);
            }
            percent = int.Parse(helper.GetRegistryData(Registry.LocalMachine, BRIGHTNESS, BRIGHTNESS_PERCENT), NumberFormatInfo.CurrentInfo);
            return percent;
        }
        /// <summary>
        /// 设置亮度比
        /// </summary>
        public static void SetBrightnessPercent(int percent)
        {
            // Stores any int as given, with no range enforced here. Caculator scales levels by
            // percent/100.
            RegistryHelper helper = new RegistryHelper();
            helper.SetRegistryData(Registry.LocalMachine, BRIGHTNESS, BRIGHTNESS_PERCENT, percent.ToString(NumberFormatInfo.CurrentInfo));
        }
        #endregion

        #region 色温
        /// <summary>
        /// 创建色温
        /// </summary>
        private static void CreateColorTemperature(int colorTemperature)
        {
            RegistryHelper helper = new RegistryHelper();
            helper.SetRegistryData(Registry.LocalMachine, BRIGHTNESS, BRIGHTNESS_COLOR_TEMPERATURE, colorTemperature.ToString(NumberFormatInfo.CurrentInfo));
        }
        /// <summary>
        /// 返回注册表色温
        /// </summary>
        public static int ReadColorTemperature()
        {
            // 7300 is written only when the value is absent, and Caculator treats exactly 7300 as
            // equal channel levels.
            int colorTemperature = 7300;
            RegistryHelper helper = new RegistryHelper();
            if (!helper.IsRegistryExist(Registry.LocalMachine, BRIGHTNESS, BRIGHTNESS_COLOR_TEMPERATURE))
            {
                CreateColorTemperature(colorTemperature);
            }
            colorTemperature = int.Parse(helper.GetRegistryData(Registry.LocalMachine, BRIGHTNESS, BRIGHTNESS_COLOR_TEMPERATURE), NumberFormatInfo.CurrentInfo);
            return colorTemperature;
        }
        /// <summary>
        /// 设置色温
        /// </summary>
        public static void SetColorTemperature(int colorTemperature)
        {
            // Overwrites unconditionally, the same write that CreateColorTemperature performs.
            RegistryHelper helper = new RegistryHelper();
            helper.SetRegistryData(Registry.LocalMachine, BRIGHTNESS, BRIGHTNESS_COLOR_TEMPERATURE, colorTemperature.ToString(NumberFormatInfo.CurrentInfo));
        }
        #endregion
    }
}

using System.Globalization;

namespace CommonLib
{
    /// <summary>
    /// Measured chromaticity (x, y) and pre-adjust luminance of the red, green and blue primaries;
    /// all three Y values and all three luminances must be non-zero for the light calculation.
    /// </summary>
    public struct SanYuanSe
    {
        /// <summary>
        /// Xr
        /// </summary>
        public double Xr
        {
            get;
            set;
        }
        /// <summary>
        /// Yr
        /// </summary>
        public double Yr
        {
            get;
            set;
        }
        /// <summary>
        /// Xg
        /// </summary>
        public double Xg
        {
            get;
            set;
        }
        /// <summary>
        /// Yg
        /// </summary>
        public double Yg
        {
            get;
            set;
        }
        /// <summary>
        /// Xb
        /// </summary>
        public double Xb
        {
            get;
            set;
        }
        /// <summary>
        /// Yb
        /// </summary>
        public double Yb
        {
            get;
            set;
        }
        /// <summary>
        /// 调节前红光亮度值
        /// </summary>
        public double RLightBeforeAdjust
        {
            get;
            set;
        }
        /// <summary>
        /// 调节前绿光亮度值
        /// </summary>
        public double GLightBeforeAdjust
        {
            get;
            set;
        }
        /// <summary>
        /// 调节前蓝光亮度值
        /// </summary>
        public double BLightBeforeAdjust
        {
            get;
            set;
        }

        /// <summary>
        /// Serialises as "luminance,x,y;" for red, green, then blue, with a trailing ';'. The
        /// parser in ParameterHelper reads exactly this layout. Numbers use the invariant culture,
        /// so a decimal comma can't collide with the field separator.
        /// </summary>
        public override string ToString()
        {
            string szTemp = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2};", RLightBeforeAdjust, Xr, Yr);
            szTemp += string.Format(CultureInfo.InvariantCulture, "{0},{1},{2};", GLightBeforeAdjust, Xg, Yg);
            szTemp += string.Format(CultureInfo.InvariantCulture, "{0},{1},{2};", BLightBeforeAdjust, Xb, Yb);
            return szTemp;
        }
    }
}

using System.Globalization;

namespace LanguageLib
{
    /// <summary>
    /// The language the user interface runs in.
    /// </summary>
    public static class LanguageHelper
    {
        /// <summary>
        /// The language code (LCID) of the user interface; 2052 is Simplified Chinese.
        /// </summary>
        public static int ReadLanCode()
        {
            return CultureInfo.CurrentUICulture.LCID;
        }
    }
}

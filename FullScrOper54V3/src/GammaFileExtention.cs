namespace FullScrOper_54_V3
{
    /// <summary>
    /// Gamma tables read from a file name (CommonUtil reads them).
    /// </summary>
    public static class GammaFileExtention
    {
        public static byte[] ReadBinaryGammaFile(this string file)
        {
            return CommonUtil.ReadBinaryGammaFile(file);
        }

        public static byte[] ReadTxtGammaFile(this string file)
        {
            return CommonUtil.ReadTxtGammaFile(file);
        }
    }
}

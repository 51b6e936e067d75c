namespace FullScrOper_54_V3
{
    /// <summary>
    /// Makes screens.
    /// </summary>
    public static class Screen
    {
        public static T Create<T>() where T : ScreenBase, new()
        {
            return new T();
        }
    }

    /// <summary>
    /// A screen of TW players, each with OutputRowCount by OutputColumnCount outputs.
    /// </summary>
    public class Screen50 : ScreenBase
    {
        public int OutputRowCount { get; set; }
        public int OutputColumnCount { get; set; }
    }
}

namespace FullScrOper_54_V3
{
    /// <summary>
    /// The work mode of a unit (Data-50.xml "workmode").
    /// </summary>
    public class WorkMode
    {
        public int DisplayMode { get; set; }
        public int PixelAdjust { get; set; }
        public int ZoomMode { get; set; }
        public int TestMode { get; set; }
        public int Video2D3D { get; set; }
        public int Hz50Or60 { get; set; }
    }

    /// <summary>
    /// The base colour of a unit (Data-50.xml "basecolor").
    /// </summary>
    public class BaseColor
    {
        public int PixelAdjust { get; set; }
        public int OddEven { get; set; }
        public int Brightness { get; set; }
        public int Color { get; set; }
    }
}

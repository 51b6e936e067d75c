namespace FullScrOper_54_V3
{
    /// <summary>
    /// A colour-space mode of Data/ColorspaceMode.xml: what each of red, green and blue is made of.
    /// </summary>
    public class ColorSpaceMode
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public bool Custom { get; set; }
        public bool CheckedState { get; set; }
        public RGBStruct R { get; set; }
        public RGBStruct G { get; set; }
        public RGBStruct B { get; set; }
    }

    /// <summary>
    /// Red, green and blue parts.
    /// </summary>
    public class RGBStruct
    {
        public int R { get; set; }
        public int G { get; set; }
        public int B { get; set; }
    }
}

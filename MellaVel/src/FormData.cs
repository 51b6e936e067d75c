namespace MellaVel
{
    /// <summary>
    /// The form's values kept between runs (BCFormLoadXml), as XmlSerializer writes them to
    /// Data\Form_data.xml in the plug-in's folder.
    /// </summary>
    public class FormData
    {
        public string IP { get; set; }
        public string Gateway { get; set; }
        public string Submask { get; set; }
        public int BlackBurstHz50 { get; set; }
        public int BlackBurstHz60 { get; set; }
        public int HBlankHz50 { get; set; }
        public int HBlankHz60 { get; set; }
        public int UnitRow { get; set; }
        public int UnitColumn { get; set; }
        public int CoordinateX { get; set; }
        public int CoordinateY { get; set; }
        public int CorrectionOnOff { get; set; }
        public int CasedMode { get; set; }
        public int BrightnessPercent { get; set; }
        public int HBlackBurst60 { get; set; }
        public int HBlackBurst50 { get; set; }
        public int BlackBurst3D { get; set; }
    }
}

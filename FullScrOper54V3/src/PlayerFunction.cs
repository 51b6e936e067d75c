namespace FullScrOper_54_V3
{
    /// <summary>
    /// A function of the player command form (an item of Data/PlayerFunction.xml): the panel
    /// control that does it (NameSpace.ControlName, a ControlBase) and what the form offers with it.
    /// </summary>
    public class PlayerFunction
    {
        public string ControlName { get; set; }
        public string NameSpace { get; set; }
        public bool EnableOutput { get; set; }
        public bool EnableUnitSelect { get; set; }
        public bool EnableAllOutputSelect { get; set; }
    }
}

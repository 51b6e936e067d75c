namespace UnitInfo
{
    /// <summary>
    /// One sub-type of a unit (cabinet) type: its name, its size in pixels and in modules.
    /// </summary>
    public class UnitSubType
    {
        public string Name { get; set; }
        /// <summary>
        /// Pixels across and down the unit.
        /// </summary>
        public int UnitPixelH { get; set; }
        public int UnitPixelV { get; set; }
        /// <summary>
        /// Modules across and down the unit.
        /// </summary>
        public int UnitSizeH { get; set; }
        public int UnitSizeV { get; set; }
    }
}

namespace PluginLib
{
    /// <summary>
    /// A panel (cabinet) type: its names, colour depth and module layout.
    /// </summary>
    public class UnitTypeV2
    {
        public string Name { get; set; }
        public string MainName { get; set; }
        /// <summary>
        /// The model, e.g. "TWS012" or a text holding the pixel pitch such as "0.9mm".
        /// </summary>
        public string SubName { get; set; }
        /// <summary>
        /// Bits per colour: 8 or 10.
        /// </summary>
        public int Bit { get; set; }
        /// <summary>
        /// Modules across and down one cabinet.
        /// </summary>
        public int ModuleWidth { get; set; }
        public int ModuleHeight { get; set; }
        /// <summary>
        /// Pixels across and down one module.
        /// </summary>
        public int ModulePixelWidth { get; set; }
        public int ModulePixelHeight { get; set; }
    }
}

namespace PluginLib.Data
{
    /// <summary>
    /// One decoded field of a parameter block: its name and its value as text.
    /// </summary>
    public class ParamRowData
    {
        public string Key { get; set; }
        public string StrValue { get; set; }
    }
}

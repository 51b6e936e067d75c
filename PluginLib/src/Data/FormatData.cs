using System.Collections.Generic;

namespace PluginLib.Data
{
    /// <summary>
    /// The layout of a parameter block, one row per field, in the order of format.txt.
    /// </summary>
    public class FormatData
    {
        internal class Row
        {
            public string Key;
            public int Offset;
            public int Length;
            /// <summary>
            /// dec: a big-endian unsigned number; ip: dotted bytes; hex: bytes in hex.
            /// </summary>
            public string Style;
        }

        internal readonly List<Row> Rows = new List<Row>();
    }
}

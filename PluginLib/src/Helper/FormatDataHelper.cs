using System;
using System.IO;
using PluginLib.Data;

namespace PluginLib.Helper
{
    /// <summary>
    /// Reads a layout file (format.txt): one field per line as "name,offset,length,style"; empty
    /// lines and lines starting with # are skipped.
    /// </summary>
    public class FormatDataHelper
    {
        readonly string path;

        public FormatDataHelper(string path)
        {
            this.path = path;
        }

        public FormatData ReadFormatData()
        {
            FormatData data = new FormatData();
            foreach (string line in File.ReadAllLines(path))
            {
                string text = line.Trim();
                if (text.Length == 0 || text.StartsWith("#"))
                    continue;
                string[] parts = text.Split(',');
                if (parts.Length != 4)
                    throw new FormatException(path + ": " + line);
                data.Rows.Add(new FormatData.Row { Key = parts[0].Trim(), Offset = int.Parse(parts[1]), Length = int.Parse(parts[2]), Style = parts[3].Trim().ToLowerInvariant() });
            }
            return data;
        }
    }
}

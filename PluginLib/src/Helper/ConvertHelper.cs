/*
 * Turns a raw parameter block into one ParamRowData per layout row, in the layout's order: each
 * row's bytes are copied out by Slice and shown as dotted bytes, spaced hex or a big-endian
 * number.
 */
using System;
using System.Collections.Generic;
using PluginLib.Data;

namespace PluginLib.Helper
{
    /// <summary>
    /// Decodes a parameter block into named values by a layout read from format.txt.
    /// </summary>
    public class ConvertHelper
    {
        public IList<ParamRowData> ConverToInfoGridData(byte[] data, FormatData format)
        {
            IList<ParamRowData> rows = new List<ParamRowData>();
            foreach (FormatData.Row row in format.Rows)
            {
                string value;
                switch (row.Style)
                {
                    case "ip":
                        value = string.Join(".", Array.ConvertAll(Slice(data, row), b => b.ToString()));
                        break;
                    case "hex":
                        value = BitConverter.ToString(Slice(data, row)).Replace("-", " ");
                        break;
                    // Any style other than ip or hex lands here; bytes 01 02 give (1 << 8) | 2 =
                    // 258, and a field over eight bytes keeps only its last eight.
                    default:
                        ulong number = 0;
                        foreach (byte b in Slice(data, row))
                            number = (number << 8) | b;
                        value = number.ToString();
                        break;
                }
                rows.Add(new ParamRowData { Key = row.Key, StrValue = value });
            }
            return rows;
        }

        /// <summary>
        /// Array.Copy throws if Offset plus Length runs past the end of data.
        /// </summary>
        static byte[] Slice(byte[] data, FormatData.Row row)
        {
            byte[] bytes = new byte[row.Length];
            Array.Copy(data, row.Offset, bytes, 0, row.Length);
            return bytes;
        }
    }
}

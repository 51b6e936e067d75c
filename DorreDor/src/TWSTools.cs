/*
 * Looks up a ushort module value for a TWS identifier and a one-based row and column by picking a
 * fixed 2x4 table from the identifier, returning 0 for empty cells or unmatched identifiers.
 */
using System;

namespace DorreDor
{
    public class TWSTools
    {
        public static ushort GetModuleAddress(string szTWS, int row, int col)
        {
            ushort result = 0;
            // Row 0 with column 0 returns 0 before the identifier is checked.
            if (row == 0 && col == 0)
                return 0;

            ushort[,] modules = new ushort[2, 4];

            // Branches are tried in order, matching the exact code or a size substring; the first
            // match wins.
            if (szTWS == "TWS006" || szTWS.Contains("0.6mm"))
            {
                modules = new ushort[,] { { 2571, 2570, 3338, 3339 }, { 2827, 2826, 3082, 3083 } };
            }
            else if (szTWS == "TWS007" || szTWS.Contains("0.7mm"))
            {
                modules = new ushort[,] { { 2571, 2570, 3338, 3339 }, { 2827, 2826, 3082, 3083 } };
            }
            else if (szTWS == "TWS009" || szTWS.Contains("0.9mm"))
            {
                modules = new ushort[,] { { 2571, 2570, 3338, 3339 }, { 2827, 2826, 3082, 3083 } };
            }
            else if (szTWS == "TWS012" || szTWS.Contains("1.2mm"))
            {
                // Only columns 1 and 2 are filled here, so columns 3 and 4 yield 0.
                modules = new ushort[,] { { 2570, 3338, 0, 0 }, { 2826, 3082, 0, 0 } };
            }
            else if (szTWS == "TWS015" || szTWS.Contains("1.5mm"))
            {
                modules = new ushort[,] { { 2570, 3338, 0, 0 }, { 2826, 3082, 0, 0 } };
            }
            else if (szTWS == "TWS018" || szTWS.Contains("1.8mm"))
            {
                modules = new ushort[,] { { 2570, 3338, 0, 0 }, { 2826, 3082, 0, 0 } };
            }
            else if (szTWS == "TWS025" || szTWS.Contains("2.5mm"))
            {
                // Only row 1, columns 1 and 2, are set; every other cell stays 0.
                modules = new ushort[2, 4];
                modules[0, 0] = 2570;
                modules[0, 1] = 3338;
            }
            else
            {
                return 0;
            }

            // Row must be 1–2 and column 1–4, or indexing throws; for example TWS006 at row 2,
            // column 3 reads modules[1, 2], giving 3082.
            result = modules[row - 1, col - 1];
            return result;
        }
    }
}

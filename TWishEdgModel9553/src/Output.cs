/*
 * Represents one output of a Player as a grid of Cabinate objects keyed "row_column", all built
 * with the same module counts and gray values. GetCabinate looks up a position in that grid and
 * returns null when it is absent.
 */
using System.Collections.Generic;
using System.Drawing;

namespace TWishEdgModel_9553
{
    public class Output
    {
        //cabinateRowCount 和 cabinateColumnCount属性为了标示屏幕总列箱体数目
        public int CabinateRowCount { get; set; }

        public int CabinateColumnCount { get; set; }

        public int ID { get; set; }

        public Player Player { get; set; }

        public Rectangle Region { get; set; }

        private IDictionary<string, Cabinate> cabinates = new Dictionary<string, Cabinate>();

        public IDictionary<string, Cabinate> Cabinates
        {
            get { return cabinates; }
        }

        public Output(int cabinateRowCount, int cabinateColumnCount, int moduleRowCount, int moduleColumnCount, double lGray, double hGray)
        {
            CabinateRowCount = cabinateRowCount;
            CabinateColumnCount = cabinateColumnCount;
            // Indices start at 0 here, unlike the module grid, so a 2x3 output gives keys "0_0" to
            // "1_2".
            for (int i = 0; i < cabinateRowCount; i++)
            {
                for (int j = 0; j < cabinateColumnCount; j++)
                {
                    Cabinates.Add(i + "_" + j, new Cabinate(i, j, moduleRowCount, moduleColumnCount, lGray, hGray));
                }
            }
        }

        public Cabinate GetCabinate(int rowIndex, int columnIndex)
        {
            string key = rowIndex + "_" + columnIndex;
            if (Cabinates.ContainsKey(key))
            {
                return Cabinates[key];
            }
            else
            {
                return null;
            }
        }

    }
}

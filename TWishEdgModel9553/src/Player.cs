/*
 * Groups a Player's Output list and derives the total Cabinate grid size from it. Rows come from
 * the first output while columns are summed over all outputs, treating the outputs as placed side
 * by side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PluginLib;

namespace TWishEdgModel_9553
{
    public enum EdgState
    {
        Cabinate,
        Module
    }
    public class Player
    {
        public int ID { get; set; }

        public string IP { get; set; }
        /// <summary>
        /// 输出口数量
        /// </summary>
        public int OutputCount { get; set; }

        IList<Output> outputs = new List<Output>();

        public UnitTypeV2 UnitType { get; set; }
        /// <summary>
        /// 输出口数据
        /// </summary>
        public IList<Output> Outputs
        {
            get { return outputs; }
        }
         /// <summary>
        /// 检测状态
        /// </summary>
        public EdgState EdgState { get; set; }

        public Output GetOutput(int outputIndex)
        {
            if (Outputs == null) return null;
            // Indices at or past Count return null; a negative index goes on to the list indexer.
            if (outputIndex >= Outputs.Count)
            {
                return null;
            }
            else
            {
                return Outputs[outputIndex];
            }
        }

        public int GetTotalRowCount()
        {
            int totalRowCount = 0;

            // Requires at least one output; an empty list makes this indexer throw.
            totalRowCount = outputs[0].CabinateRowCount;

            return totalRowCount;
        }

        public int GetTotalColumnCount()
        {
            int totalColumnCount = 0;

            // Example: outputs of 3 and 4 columns give 7.
            for (int i = 0; i < outputs.Count; i++)
            {
                totalColumnCount += outputs[i].CabinateColumnCount;
            }

            return totalColumnCount;
        }
    }
}

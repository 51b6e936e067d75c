/*
 * Describes one TW54 player: its output row and column counts, its sub-players held as a list of
 * the same type, and its address. Addr is built from AddrY alone, with 0x100 set above it.
 */
using System.Collections.Generic;

namespace FullScrOper_54_V3
{
    public class PlayerTW54 : PlayerBase
    {
        private int outputRowCount;    //输出行数
        private int outputColumnCount; //输出列数

        private PlayerData playerData = new PlayerData();
        /// <summary>
        /// Starts as an empty list; the setter can replace it, including with null.
        /// </summary>
        private IList<PlayerTW54> subPlayerData = new List<PlayerTW54>();

        private int addrX;
        private int addrY;  //此处用16位地址来写
        
        public int OutputRowCount
        {
            get { return outputRowCount; }
            set { outputRowCount = value; }
        }
        public int OutputColumnCount
        {
            get { return outputColumnCount; }
            set { outputColumnCount = value; }
        }
        public IList<PlayerTW54> SubPlayerData
        {
            get { return subPlayerData; }
            set { subPlayerData = value; }
        }
        public int AddrX
        {
            get { return addrX; }
            set { addrX = value; }
        }
        public int AddrY
        {
            get { return addrY; }
            set { addrY = value; }
        }
        /// <summary>
        /// Example: AddrY = 5 gives 0x100 | 5 = 0x105 (261). An AddrY of 0x100 or above already has
        /// that bit, and the ushort cast drops any bits above 16.
        /// </summary>
        public ushort Addr
        {
            get { return (ushort)(0x100 | AddrY); }
        }
    }
}

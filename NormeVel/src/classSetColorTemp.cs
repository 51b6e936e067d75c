using System.Windows.Forms;

namespace NormeVel
{
	/// <summary>
	/// 當地社群顏色表格一行的資料內容。
	/// </summary>
	public class colorTempData
	{
		/// <summary>
		/// 60Hz環境 R。
		/// </summary>
		public ushort R_60Hz;
		/// <summary>
		/// 60Hz環境 G。
		/// </summary>
		public ushort G_60Hz;
		/// <summary>
		/// 60Hz環境 B。
		/// </summary>
		public ushort B_60Hz;

		/// <summary>
		/// 50Hz環境 R。
		/// </summary>
		public ushort R_50Hz;
		/// <summary>
		/// 50Hz環境 G。
		/// </summary>
		public ushort G_50Hz;
		/// <summary>
		/// 50Hz環境 B。
		/// </summary>
		public ushort B_50Hz;

		/// <summary>
		/// 以ushort陣列中的某一段資料來作初始化的constructor。
		/// </summary>
		/// <param name="src">
		/// 候選色溫表格資料。長度為 252 的 ushort 陣列。
		/// 每個index在[0, 41]範圍間的資料值都是一個colorTempData。
		/// </param>
		/// <param name="pos">
		///	候選色溫表格資料中第一個value的位置。
		/// </param>
		public colorTempData(ushort[] src, int pos)
		{
			R_60Hz	= src[pos];
			G_60Hz	= src[pos + 1];
			B_60Hz	= src[pos + 2];

			R_50Hz	= src[pos + 3];
			G_50Hz	= src[pos + 4];
			B_50Hz	= src[pos + 5];	
		}
	}
    public class classSetColorTemp
    {
		/// <summary>
		/// 慣用色與色溫最大行數
		/// </summary>
		private const int MAX_LEN = 42;

		/// <summary>
		/// 該命令所要求的資料內容。
		/// 是一個長度為 252 的 ushort array。
		/// </summary>
		public ushort[] m_data;

		/// <summary>
		/// 表示 color and color temp 已經設定過
		/// </summary>
	    private bool m_bIsReady = false;

		/// <summary>
		/// 色溫的最大值限制。
		/// </summary>
		private int m_nMaxValueLimit = 31;

		/// <summary>
		/// Constructor。
		/// </summary>
		/// <param name="nMaxValueLimit">
		/// 色溫的最大值限制。
		/// </param>
		public classSetColorTemp(int nMaxValueLimit = 31)
		{
            // Six values per row times 42 rows gives 252 values.
            m_data = new ushort[6 * MAX_LEN];
			m_bIsReady = false;
			m_nMaxValueLimit = nMaxValueLimit;
		}

		/// <summary>
		/// 以 byte array 的方式回傳該 Command 的 Request Data。
		/// </summary>
		/// <returns>要被寫到晶片中的命令的資料內容。</returns>
		public byte[] GetBytes()
		{
			// Returns null until ParseData has run once, even if rows were set with
			// SetColorTempData.
			if (!IsReady)
				return null;

			// Big-endian, the same order ParseData reads: 252 values become 504 bytes, e.g. 0x001F
			// becomes 0x00, 0x1F.
			byte[] bRet = new byte[m_data.Length * 2];
			for (int idx = 0; idx < m_data.Length; idx++)
			{
				bRet[2 * idx] = (byte)(m_data[idx] >> 8);
				bRet[2 * idx + 1] = (byte)(m_data[idx] & 0xff);
			}

			return bRet;
		}

		/// <summary>
		/// 得知色溫表是否已被建立。呼叫 ParseData 之後就算已經載入。
		/// </summary>
        public bool IsReady 
        {
            get{ return m_bIsReady; }
        }

		/// <summary>
		/// 色溫的最大值限制。
		/// </summary>
		public int MaxValueLimit 
		{
			get { return m_nMaxValueLimit; }
			set { m_nMaxValueLimit = value; }
		}
        /// <summary>
        /// 取得候選色表格資料的某一行。
		/// 依照命令內容的要求，見繪製成z方向上依序排列同一行的R60, G60, B60, R50, G50, B50。
        /// </summary>
		/// <param name="index">要取得的表格內容行數，index必須在[0, length() - 1]之間。</param>
		/// <returns>src中由index指的的候選色溫表格資料內容。</returns>
        public colorTempData GetColorTempData(int index)
        {
            // Only the upper bound is checked; a negative index reaches the array and throws
            // instead of returning null.
            if (index > 41)
                return null;

            // Row n starts at value 6n in the order R60, G60, B60, R50, G50, B50; the returned
            // object is a copy, so editing it does not change the table.
            colorTempData colorTemp = new colorTempData(m_data, index * 6);

            return colorTemp;
        }

		/// <summary>
		/// 設定候選色溫表格中的某一行。
		/// </summary>
		/// <param name="index">要修改的表格內容行數。</param>
		/// <param name="item">要設定的內容。</param>
		/// <returns>修改成功回傳true，失敗回傳false。</returns>
        public bool SetColorTempData(int index, colorTempData item)
        {
            if(item == null)
                return false;

            // Rows written here skip the MaxValueLimit clamp that ParseData applies.
            if (index > 41)
                return false;


            int index2 = index * 6;

            m_data[index2] = item.R_60Hz;
            m_data[index2 + 1] = item.G_60Hz;
            m_data[index2 + 2] = item.B_60Hz;

            m_data[index2 + 3] = item.R_50Hz;
            m_data[index2 + 4] = item.G_50Hz;
            m_data[index2 + 5] = item.B_50Hz;

            return true;
        }

		/// <summary>
		/// 把 byte[] 型是中的資料設定到內部儲存空間中。
		/// </summary>
		/// <param name="data">要設定的資料內容。</param>
		/// <param name="nLen">data的長度。</param>
        public void ParseData(byte[] data, int nLen)
        {

            ushort tmp = 0;

            for (int i = 0; i < m_data.Length; i++)
            {
                // Each value is two bytes, high byte first, so data must hold at least 504 bytes;
                // nLen is not checked here and a shorter array throws IndexOutOfRangeException
                // partway, leaving earlier rows already overwritten.
                tmp = (ushort)(data[2 * i] << 8 | data[2 * i + 1]);

				// Values above the limit are clamped, not rejected, so a 16-bit value of 0x0100
				// (256) is stored as 31 with the default limit; changing MaxValueLimit later does
				// not re-clamp stored rows.
				if (tmp > m_nMaxValueLimit)
					tmp = (ushort)m_nMaxValueLimit;

                m_data[i] = tmp;
            }

			m_bIsReady = true;
        }
    }
}

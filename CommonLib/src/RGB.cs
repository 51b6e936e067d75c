namespace CommonLib
{
    /// <summary>
    /// RGB值数据项
    /// </summary>
    public struct RGB
    {
        /// <summary>
        /// 红色
        /// </summary>
        public int R
        {
            get;
            // Channel levels; the calculator produces values in the range 0 to 65535 for each.
            set;
        }

        /// <summary>
        /// 绿色
        /// </summary>
        public int G
        {
            get;
            set;
        }

        /// <summary>
        /// 蓝色
        /// </summary>
        public int B
        {
            get;
            set;
        }
    }
}

namespace TWishEdgModel_9553
{
    /// <summary>
    /// 八方
    /// </summary>
    public class Area
    {
        /// <summary>
        /// 左上
        /// </summary>
        public Section AreaLT { get; set; }
        /// <summary>
        /// 上方
        /// </summary>
        public Section AreaTC { get; set; }
        /// <summary>
        /// 右上
        /// </summary>
        public Section AreaRT { get; set; }
        /// <summary>
        /// 左方
        /// </summary>
        public Section AreaL { get; set; }
        /// <summary>
        /// 中间
        /// </summary>
        public Section AreaC { get; set; }
        /// <summary>
        /// 右方
        /// </summary>
        public Section AreaR { get; set; }
        /// <summary>
        /// 左下
        /// </summary>
        public Section AreaBL { get; set; }
        /// <summary>
        /// 下方
        /// </summary>
        public Section AreaBC { get; set; }
        /// <summary>
        /// 右下
        /// </summary>
        public Section AreaBR { get; set; }
    }
}

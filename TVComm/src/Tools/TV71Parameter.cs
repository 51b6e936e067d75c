namespace TVComm.Tools
{
    /// <summary>
    /// Uses public fields rather than properties, so it cannot be bound the way the property-based
    /// parameter classes are.
    /// </summary>
    public class TV71Parameter
    {
        ///<summary>
        /// 前端MAC地址
        ///</summary>
        public string MAC;


        /// <summary>
        /// 前端IP地址
        /// </summary>
        public string IP;
        /// <summary>
        /// 网关
        /// </summary>
        public string Gateway;

        /// <summary>
        /// 子网掩码
        /// </summary>
        public string NetMask;

        /// <summary>
        /// 图像位置
        /// </summary>
        public System.Drawing.Point OriginPos;

        /// <summary>
        /// 2D/3D模式
        /// </summary>
        public int is2D;

        /// <summary>
        /// 3D输入信号类型
        /// </summary>
        public int is3DIN;

        /// <summary>
        /// 解析前端返回数据
        /// </summary>
        public void ParseData(byte[] data)
        { 
            // Returns without reading data, so no field is filled from the board's reply.
            return;
        }
    }
}

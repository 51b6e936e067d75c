namespace TVComm.Tools
{
    /// <summary>
    /// 前端控制板的通信参数
    /// </summary>
    public class FrontParameter
    {
        /// <summary>
        /// Communication fields are strings and are passed on as text; nothing in this class checks
        /// their format.
        /// </summary>
        public string MAC { get; set; }

        /// <summary>
        /// IP地址
        /// </summary>
        public string IP { get; set; }

        /// <summary>
        ///  网关
        /// </summary>
        public string GateWay { get; set; }

        /// <summary>
        /// 掩码
        /// </summary>
        public string Mask { get; set; }

        /// <summary>
        /// 视频模式
        /// </summary>
        public VideoMode VideoMode { get; set; }

        /// <summary>
        /// 视频极性
        /// </summary>
        public Polarity Polarity { get; set; }

        /// <summary>
        /// 测试信号
        /// </summary>
        public TestSignalMode TestSignalMode { get; set; }

        /// <summary>
        /// 逐隔点
        /// </summary>
        public ScanMode ScanMode { get; set; }

        /// <summary>
        /// 3D模式
        /// </summary>
        public SyncFor3D SyncModeFor3D { get; set; }

        /// <summary>
        /// Trigger信号
        /// </summary>
        public TTLRS232 TTLRS232 { get; set; }

        /// <summary>
        /// 信号状态
        /// </summary>
        public bool SignalStates { get; set; }

        /// <summary>
        /// 视频时序信号控制
        /// </summary>
        public string VideoCtrSignalDelay { get; set; }

        /// <summary>
        /// 视频信号DIS延时
        /// </summary>
        public string VideoSignalDelay { get; set; }

        /// <summary>
        /// 模式选择
        /// </summary>
        public string ModeSelect { get; set; }

        /// <summary>
        /// 恒流拐点
        /// </summary>
        public string InflectionPoint { get; set; }

        /// <summary>
        /// 单元横向长度
        /// </summary>
        public string UnitSize_Width { get; set; }

        /// <summary>
        /// 单元纵向宽度
        /// </summary>
        public string UnitSize_Height { get; set; }

        /// <summary>
        /// 前端校正状态
        /// </summary>
        public bool FrontCorrectionState { get; set; }

        /// <summary>
        /// 消隐模式分辨率
        /// </summary>
        public BlackModeResolution BlackModeResolution { get; set; }


    }


    /// <summary>
    /// 前端断口（Player 1     ）参数
    /// </summary>
    public class FrontParameterForPlayer1 : FrontParameter
    {
        /// <summary>
        /// 输入源1
        /// </summary>
        public InputSource InputSource1 { get; set; }

        /// <summary>
        /// 输入源2
        /// </summary>
        public InputSource InputSource2 { get; set; }

        /// <summary>
        /// 显示原点坐标LVDS
        /// </summary>
        public System.Drawing.Point OriginCoordinateLVDS { get; set; }

        /// <summary>
        /// Player 1 has a single LVDS output, so it carries one origin and one video adjustment,
        /// while Player 2 and TV60 carry one of each per LVDS port.
        /// </summary>
        public VideoDebug VideoDebug { get; set; }
    }

    /// <summary>
    /// 前端断口（Player 2     ）参数
    /// </summary>
    public class FrontParameterForPlayer2 : FrontParameter
    {
        /// <summary>
        /// 输入源1
        /// </summary>
        public InputSource InputSource1 { get; set; }

        /// <summary>
        /// 输入源2
        /// </summary>
        public InputSource InputSource2 { get; set; }

        /// <summary>
        /// 显示原点坐标LVDS
        /// </summary>
        public System.Drawing.Point OriginCoordinateLVDS1 { get; set; }
        /// <summary>
        /// Origin of the second LVDS output, kept separate from OriginCoordinateLVDS1 so each port
        /// can be positioned on its own.
        /// </summary>
        public System.Drawing.Point OriginCoordinateLVDS2 { get; set; }

        /// <summary>
        /// LVDS1视频位调整
        /// </summary>
        public VideoDebug VideoDebugLVDS1 { get; set; }
        /// <summary>
        /// Bit adjustment for the second LVDS output, paired with OriginCoordinateLVDS2.
        /// </summary>
        public VideoDebug VideoDebugLVDS2 { get; set; }

        /// <summary>
        /// 拐点值
        /// </summary>
        public double Inflexion { get; set; } 
    }

    /// <summary>
    /// 前端断口（TV60  ）参数
    /// </summary>
    public class FrontParameterForTV60 : FrontParameter
    {
        /// <summary>
        /// 输入源1
        /// </summary>
        public InputSource InputSource1 { get; set; }

        /// <summary>
        /// 输入源2
        /// </summary>
        public InputSource InputSource2 { get; set; }

        /// <summary>
        /// 显示原点坐标LVDS
        /// </summary>
        public System.Drawing.Point OriginCoordinateLVDS1 { get; set; }
        /// <summary>
        /// TV60 has the same two-port layout as Player 2 but has no Inflexion value.
        /// </summary>
        public System.Drawing.Point OriginCoordinateLVDS2 { get; set; }

        /// <summary>
        /// LVDS1视频位调整
        /// </summary>
        public VideoDebug VideoDebugLVDS1 { get; set; }
        /// <summary>
        /// Bit adjustment for the second LVDS output on TV60.
        /// </summary>
        public VideoDebug VideoDebugLVDS2 { get; set; }

    }

}

namespace TVComm.Tools
{
    /// <summary>
    /// 模块通信参数
    /// </summary>
    public class TVParameter
    {
        /// <summary>
        /// 箱体列数
        /// </summary>
        public int UnitPhysicalColumn { get; set; }

        /// <summary>
        /// 箱体行数
        /// </summary>
        public int UnitPhysicalRow { get; set; }

        /// <summary>
        /// 模块列数
        /// </summary>
        public int ModulePhysicalColumn { get; set; }

        /// <summary>
        /// 模块行数
        /// </summary>
        public int ModulePhysicalRow { get; set; }

        /// <summary>
        /// LED电流强度（红色）
        /// </summary>
        public int RedCurrent { get; set; }

        /// <summary>
        /// LED电流强度（蓝色）
        /// </summary>
        public int BlueCurrent { get; set; }

        /// <summary>
        /// LED电流强度（绿色）
        /// </summary>
        public int GreenCurrent { get; set; }

        /// <summary>
        /// 灯板亮度（红色）
        /// </summary>
        public int RedBrightness { get; set; }

        /// <summary>
        /// 灯板亮度（蓝色）
        /// </summary>
        public int BlueBrightness { get; set; }

        /// <summary>
        /// 灯板亮度（绿色）
        /// </summary>
        public int GreenBrightness { get; set; }

        /// <summary>
        /// 色彩模式
        /// </summary>
        public int CorrectionModeColor { get; set; }

        /// <summary>
        /// 泵浦点补偿模式
        /// </summary>
        public string PumpingPointMode { get; set; }

        /// <summary>
        /// 工作模式
        /// </summary>
        public string WorkMode { get; set; }

        /// <summary>
        /// 放大模式
        /// </summary>
        public string ZoomMode { get; set; }

        /// <summary>
        /// 单点校正
        /// </summary>
        public string SinglePoint { get; set; }

        /// <summary>
        /// 测试线模式
        /// </summary>
        public string TestLineMode { get; set; }

        /// <summary>
        /// 2D校正
        /// </summary>
        public string AdjustBy2D { get; set; }

        /// <summary>
        /// 3D校正
        /// </summary>
        public string AdjustBy3D { get; set; }

        /// <summary>
        /// 放大模式IC后左上X
        /// </summary>
        public int UnitZoomModeStartLeftTopX { get; set; }

        /// <summary>
        /// 放大模式IC后左上Y
        /// </summary>
        public int UnitZoomModeStartLeftTopY { get; set; }

        /// <summary>
        /// 原大模式模块相位关系
        /// </summary>
        public int UnitNoZoomModeStartLeftTopX { get; set; }

        /// <summary>
        /// 原大模式模块相位关系
        /// </summary>
        public int UnitNoZoomModeStartLeftTopY { get; set; }

        /// <summary>
        ///  单元放大后宽度IC后右下Y
        /// </summary>
        public int SendToFPGAUnitZoomSizeY { get; set; }

        /// <summary>
        /// 单元放大后宽度IC后右下X
        /// </summary>
        public int SendToFPGAUnitZoomSizeX { get; set; }


        /// <summary>
        /// 原大模式模块相位关系
        /// </summary>
        public int NoZoomRightBottomX { get; set; }

        /// <summary>
        /// 原大模式模块相位关系
        /// </summary>
        public int NoZoomRightBottomY { get; set; }

        /// <summary>
        /// 放大模式模块相位关系
        /// </summary>
        public int ZoomRightBottomX { get; set; }

        /// <summary>
        /// 放大模式模块相位关系
        /// </summary>
        public int ZoomRightBottomY { get; set; }

        /// <summary>
        /// 放大后单元宽度IC后长度X
        /// </summary>
        public int CalculatZoomAddrUnitSizeCmdX { get; set; }

        /// <summary>
        /// 放大后单元宽度IC后长度Y
        /// </summary>
        public int CalculatZoomAddrUnitSizeCmdY { get; set; }

        /// <summary>
        /// 模块X地址（十六进制转十进制）
        /// </summary>
        public string UnitAddrXFromFPGA { get; set; }

        /// <summary>
        ///  模块Y地址（十六进制转十进制）
        /// </summary>
        public string UnitAddrYFromFPGA { get; set; }



    }
}

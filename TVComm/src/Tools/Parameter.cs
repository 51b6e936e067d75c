/************************************************************************/
/* 本类用于参数设置类                                                      */
/************************************************************************/
using System.Windows.Forms;

namespace TVComm.Tools
{
    /// <summary>
    /// 进度条消息枚举类,用于存储更新进度条的消息。
    /// </summary>
    public enum ProgressMsg
    {
        /// <summary>
        /// Members after this one count up by one, so FLASHRead is 16433 and NormalProgress is
        /// 16447; inserting a member shifts every later value.
        /// </summary>
        EraseSector = 16431,
        EraseWholeFLASH,
        FLASHRead,
        FLASHWriteByPage,
        CorrectDataRead,
        CorrectDataWrite,
        RowCorrectDataRead,
        RowCorrectDataWrite,
        WriteFPGA,
        WriteDataToFlash,
        WriteGamma,
        SetCorrectionDataAll,
        GetCorrectionData,
        SetCorrectionData2,
        ReadRegisterData,
        WriteRegisterData,
        NormalProgress
    }

    /// <summary>
    /// 设备类型
    /// </summary>
    public enum DeviceType
    {
        /// <summary>
        /// 控制屏
        /// </summary>
        Screen = 0,
        /// <summary>
        /// 光感
        /// </summary>
        Sensor = 32,
        /// <summary>
        /// 前端
        /// </summary>
        FrontDevice = 64
    }

    /// <summary>
    /// FPGA ID
    /// </summary>
    public enum FPGAID
    {
        /// <summary>
        /// Unnamed members count up from zero, so D202 is 5; reordering changes the numbers.
        /// </summary>
        TVPlayer = 0,
        TVScanBoard,
        NVFrontDev,
        NVScanBoard,
        TVPlayerII,
        D202
    }

    /// <summary>
    /// 校正颜色
    /// </summary>
    public enum UnitCorrectionColor
    {
        /// <summary>
        /// DisplayMode takes 0, and the colour targets run from 1 upward, with Gray1 to Gray16 at 6
        /// to 21.
        /// </summary>
        DisplayMode = 0,
        Red = 1,
        Green = 2,
        Blue = 3,
        White = 4,
        Blank = 5,
        Gray1 = 6,
        Gray2 = 7,
        Gray3 = 8,
        Gray4 = 9,
        Gray5 = 10,
        Gray6 = 11,
        Gray7 = 12,
        Gray8 = 13,
        Gray9 = 14,
        Gray10 = 15,
        Gray11 = 16,
        Gray12 = 17,
        Gray13 = 18,
        Gray14 = 19,
        Gray15 = 20,
        Gray16 = 21
    }

    /// <summary>
    /// TTL/RS232
    /// </summary>
    public enum TTLRS232
    {
        /// <summary>
        /// TTL
        /// </summary>
        TTL,
        /// <summary>
        /// RS232
        /// </summary>
        RS232
    }

    /// <summary>
    /// 3D的Left/Right相位对应
    /// </summary>
    public enum Polarity
    {
        /// <summary>
        /// Anode
        /// </summary>
        Anode = 0,
        /// <summary>
        /// Cathode
        /// </summary>
        Cathode = 1
    }

    /// <summary>
    /// 数据类型
    /// </summary>
    public enum ColorRGB
    {
        /// <summary>
        /// R
        /// </summary>
        R = 0,
        /// <summary>
        /// G
        /// </summary>
        G = 1,
        /// <summary>
        /// B
        /// </summary>
        B = 2,
        /// <summary>
        /// R/G/B
        /// </summary>
        All = 3
    }

    /// <summary>
    /// 视频选择（不使用）
    /// </summary>
    public enum VideoDebug
    {
        /// <summary>
        /// 节目
        /// </summary>
        Video = 0,
        /// <summary>
        /// 调试
        /// </summary>
        Debug = 1,
    }

    /// <summary>
    /// 黑图分辨率
    /// </summary>
    public enum BlackModeResolution
    {
        /// <summary>
        /// Only the horizontal width is named here; the values 0 to 6 run from the widest width to
        /// the narrowest.
        /// </summary>
        Resolution_1920x = 0,
        Resolution_1600x = 1,
        Resolution_1366x = 2,
        Resolution_1280x = 3,
        Resolution_1152x = 4,
        Resolution_1024x = 5,
        Resolution_800x = 6
    }

	/// <summary>
	/// 3D影像
	/// </summary>
	public enum SyncFor3D
	{
		/// <summary>
		/// Internal
		/// </summary>
		Internal,
		/// <summary>
		/// External
		/// </summary>
		External
	}

	/// <summary>
	/// 显示模式
	/// </summary>
	public enum VideoMode
	{
		/// <summary>
		/// 2D
		/// </summary>
		Display2D = 1,
		/// <summary>
		/// 3D
		/// </summary>
		Display3D = 0
	}

	/// <summary>
	/// 测试源
	/// </summary>
	public enum TestSignalMode
	{
		/// <summary>
		/// Internal
		/// </summary>
		Internal,
		/// <summary>
		/// External
		/// </summary>
		External
	}

    /// <summary>
    /// 隔行处理模式
    /// </summary>
    public enum InterlacedMode
    {
        NoOperate = 0,
        InterlacedToProgressive = 1
    }

    /// <summary>
    /// D202使用
    /// </summary>
    public enum FrontFPGAZone
    {
        /// <summary>
        /// Unnamed members count up from zero, so Zone2 is 2.
        /// </summary>
        Zone0 = 0,
        Zone1,
        Zone2
    }

    /// <summary>
    /// 前端输入源选择
    /// </summary>
    public enum InputSource
    {
        /// <summary>
        /// Auto takes 0, and HDMI0 to HDMI3 follow as 1 to 4, one above their port number.
        /// </summary>
        Auto = 0,
        HDMI0,
        HDMI1,
        HDMI2,
        HDMI3
    }

    /// <summary>
    /// 缩放模式
    /// </summary>
    public enum ScalingResolutionMode
    {
        NoZoom = 0,
        Zoom
    }

    /// <summary>
    /// 输出视频逐行/隔行
    /// </summary>
    public enum ScanMode
    {
        Progressive = 0,
        Interlaced
    }

    /// <summary>
    /// 上墙分辨率
    /// </summary>
    public enum OutputResolution
    {
        /// <summary>
        /// Numbering starts at 1, so a zero value matches no named resolution.
        /// </summary>
        Resolution_1280x800 = 1,
        Resolution_820x1200 = 2,
        Resolution_960x1080 = 3,
        Resolution_870x1092 = 4
    }
}

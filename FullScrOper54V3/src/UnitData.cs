/*
 * Defines the data model shared by display units and, through PlayerData, by players: grid
 * position, address, output status, colour and gamma settings, timing, temperature and firmware
 * versions, plus the SignalSync holder. Each property is a plain field with no validation, so
 * values keep their type defaults until set. Numbers start at 0, strings at null, InOutput at
 * None, LastTemperatureTime at DateTime.MinValue, and the nullable screen row and column at null.
 * Addr is the one derived value, packing AddrX and AddrY into 16 bits.
 */
using System;

namespace FullScrOper_54_V3
{
    /// <summary>
    /// 上次逝去的服务（2011-8-26增加） 
    /// </summary>
    public enum OutputUsedStatus
    { 
        /// <summary>
        /// Values run from 0 to 5 in declaration order, so Both is 5. A new UnitData's InOutput is
        /// None because its field defaults to 0.
        /// </summary>
        None=0, //无
        LossService, //通信异常
        IPDuplication, //IP地址重复
        LossIP, //丢失IP
        Normal, //正常使用
        Both, //两路输出都使用

    }


    public class UnitData
    {
        private int row;     //行
        private int column;  //列
        private int addrX;
        private int addrY;

        /// <summary>
        /// Only this enum's values are meant here; an int cast into it is not checked against the
        /// defined names.
        /// </summary>
        private OutputUsedStatus inOutput; //无,通信异常,IP地址重复

        private int brightness;        //亮度
        private int colorTemperature;  //色温
        private int brightnessR;         //三基色R值
        private int brightnessG;         //三基色G值
        private int brightnessB;         //三基色B值

        /// <summary>
        /// The gamma values are doubles starting at 0.0; GammaRGB is kept apart from the three
        /// per-channel values and none is derived from another.
        /// </summary>
        private double gammaRGB;         //gamma值
        private double gammaR;         //gamma值
        private double gammaG;         //gamma值
        private double gammaB;         //gamma值

        private int colorSpaceModeID;    //色彩空间模式

        private WorkMode workMode;	//频率模式,分别为30Hz,50Hz,60Hz
        private BaseColor baseColor;	//基色,分别为LED,Cry1,Cry2,Cry3	        
        private int blackTime;     //黑场时间
	    private int blankTime;     //空场时间
        /// <summary>
        /// Kept as text, so callers that compare it with the double warning limits in ScreenBase
        /// must parse it first; null until set.
        /// </summary>
        private String temperature;	//温度
        /// <summary>
        /// Stays DateTime.MinValue until a temperature is recorded, which lets a reader tell that
        /// no reading has come in yet.
        /// </summary>
        private DateTime lastTemperatureTime;	//接收到温度数据的时间;    

        private String fpgaVersion;//FPGA版本
        private String mcuVersion;//MCU版本      

        /// <summary>
        /// Nullable, so null means the unit has not been placed on the screen grid; GetSelectedUnit
        /// sets both from the cell asked for.
        /// </summary>
        private int? inScreenRow;//行
        private int? inScreenColumn;//列
        /// <summary>
        /// Explicitly false, the same as the bool default.
        /// </summary>
        private bool hasTest = false;

        private int videoMode; //视频模式，用作记录实时流时从机的视频通道,一般是0x04
        private int testColor; //测试颜色

        public int Row 
        {
            get { return row; }
            set { row = value; }
        }
        public int Column 
        {
            get { return column; }
            set { column = value; }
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
        public ushort Addr
        {
            // Example: AddrX = 2 and AddrY = 3 give (2 << 8) | 3 = 0x0203 (515). An AddrY above
            // 0xFF spills into the high byte, and the ushort cast drops any bits of AddrX above
            // the low byte.
            get { return (ushort)(((int)AddrX << 8) | AddrY); }
        }
        public OutputUsedStatus InOutput
        {
            get { return inOutput; }
            set { inOutput = value; }
        }
        public int Brightness
        {
            get { return brightness; }
            set { brightness = value; }
        }
        public int ColorTemperature
        {
            get { return colorTemperature; }
            set { colorTemperature = value; }
        }
        public int BrightnessR
        {
            get { return brightnessR; }
            set { brightnessR = value; }
        }
        public int BrightnessG
        {
            get { return brightnessG; }
            set { brightnessG = value; }
        }
        public int BrightnessB
        {
            get { return brightnessB; }
            set { brightnessB = value; }
        }
        public double GammaRGB
        {
            get { return gammaRGB; }
            set { gammaRGB = value; }
        }
        public double GammaR
        {
            get { return gammaR; }
            set { gammaR = value; }
        }
        public double GammaG
        {
            get { return gammaG; }
            set { gammaG = value; }
        }
        public double GammaB
        {
            get { return gammaB; }
            set { gammaB = value; }
        }
        public int ColorSpaceModeID
        {
            get { return colorSpaceModeID; }
            set { colorSpaceModeID = value; }
        }
        public WorkMode WorkMode
        {
            get { return workMode; }
            set { workMode = value; }
        }
        public BaseColor BaseColor
        {
            get { return baseColor; }
            set { baseColor = value; }
        }
        public int BlackTime
        {
            get { return blackTime; }
            set { blackTime = value; }
        }
        public int BlankTime
        {
            get { return blankTime; }
            set { blankTime = value; }
        }
        public String Temperature
        {
            get { return temperature; }
            set { temperature = value; }
        }
        /// <summary>
        /// 接收到温度数据的时间
        /// </summary>
        public DateTime LastTemperatureTime
        {
            get { return lastTemperatureTime; }
            set { lastTemperatureTime = value; }
        }
        public String FPGAVersion
        {
            get { return fpgaVersion; }
            set { fpgaVersion = value; }
        }
        public String MCUVersion
        {
            get { return mcuVersion; }
            set { mcuVersion = value; }
        }
        public int? InScreenRow
        {
            get { return inScreenRow; }
            set { inScreenRow = value; }
        }
        public int? InScreenColumn
        {
            get { return inScreenColumn; }
            set { inScreenColumn = value; }
        }
        public bool HasTest
        {
            get { return hasTest; }
            set { hasTest = value; }
        }
        public int VideoMode
        {
            get { return videoMode; }
            set { videoMode = value; }
        }
        public int TestColor
        {
            get { return testColor; }
            set { testColor = value; }
        }
    }


    /// <summary>
    /// Mode is 0 (unknown), so a new PlayerData reports Unknown until a response sets the value.
    /// </summary>
    public class SignalSync
    {
        /// <summary>
        /// 0 未知，还未获得回应数据; 1 内同步; 2 外同步
        /// </summary>
        public int Mode { get; set; }
        /// <summary>
        /// The sync signal's line: TTL or RS232.
        /// </summary>
        public int TTLRS232 { get; set; }
    }
}

/*
 * Holds the per-player settings and status that a screen keeps on top of the unit fields it
 * inherits from UnitData. These cover the use of the main and backup outputs, sync, the player's
 * rectangle, HDMI input mode, module correction, address reassignment, gamma, type, offsets and
 * cascade. Each member is a plain field behind a get/set property with no checks, so any range or
 * meaning of a value rests with the code that fills it. ScreenBase keeps one of these as
 * GlobalData for settings that apply to the whole screen.
 */
using System;
using System.Drawing;

namespace FullScrOper_54_V3
{
    public class PlayerData : UnitData
    {
        private int outputStatus;//通道位置使用状态2，0，1 
        /// <summary>
        /// Kept apart from outputStatus so the backup output's state can differ from the main one;
        /// both start at 0.
        /// </summary>
        private int backupOutputStatus;
        /// <summary>
        /// Starts null because the constructor does not create one, so a reader must check for null
        /// before reading Mode or TTLRS232.
        /// </summary>
        private SignalSync signalSync;
        private Point origin;     //起点
        private Point rightBottom; //终点
        private int hdmiInputMode;//0x11:RGB,0x12:YCbCr444,0x13,YCbCr422(f8 c0 09 02 ac 10 调试助手不发送已经不能切换模式)
        private int mbCorrectionONOFF;//模组校正开关，0：开取消模组校正，1：关为正常校正
        private int assignAddrMode;//重分配地址状态，0：成功分配  0x01：指定层号与实际不符 
        private byte gammaTag;//gamma开关 0：关 1：开 
        /// <summary>
        /// Null until set; nothing here ties it to ScreenBase's PlayerType or PlayerTypeName.
        /// </summary>
        private String playerType; //播放器类型
        private int offsetX;//播放器偏移X
        private int offsetY;//播放器偏移Y
        /// <summary>
        /// Both cascade values start at 0 and are stored as given, with no range check.
        /// </summary>
        private int cascadeONOFF;
        private int cascadeSpeed;
        /// <summary>
        /// Point is a struct, so both corners already start at (0,0); these assignments set that
        /// same value explicitly.
        /// </summary>
        public PlayerData()
        {
            Origin = new Point();
            RightBottom = new Point();
        }
        public int OutputStatus
        {
            get { return outputStatus; }
            set { outputStatus = value; }
        }
        public int BackupOutputStatus
        {
            get { return backupOutputStatus; }
            set { backupOutputStatus = value; }
        }
        public SignalSync SignalSync
        {
            get { return signalSync; }
            set { signalSync = value; }
        }
        public Point Origin
        {
            get { return origin; }
            set { origin = value; }
        }
        public Point RightBottom
        {
            get { return rightBottom; }
            set { rightBottom = value; }
        }
        public int HDMIInputMode
        {
            get { return hdmiInputMode; }
            set { hdmiInputMode = value; }
        }
        public int MbCorrectionONOFF
        {
            get { return mbCorrectionONOFF; }
            set { mbCorrectionONOFF = value; }
        }
        public int AssignAddrMode
        {
            get { return assignAddrMode; }
            set { assignAddrMode = value; }
        }

        public byte GammaTag
        {
            get { return gammaTag; }
            set { gammaTag = value; }
        }
        public string PlayerType
        {
            get { return playerType; }
            set { playerType = value; }
        }
        public int OffsetX
        {
            get { return offsetX; }
            set { offsetX = value; }
        }
        public int OffsetY
        {
            get { return offsetY; }
            set { offsetY = value; }
        }
        public int CascadeONOFF
        {
            get { return cascadeONOFF; }
            set { cascadeONOFF = value; }
        }
        public int CascadeSpeed
        {
            get { return cascadeSpeed; }
            set { cascadeSpeed = value; }
        }
    }
}

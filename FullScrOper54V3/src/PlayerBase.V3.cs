using System;
using System.Collections.Generic;
using System.Drawing;
using PluginLib;
namespace FullScrOper_54_V3
{
    /// <summary>
    /// 播放器基类
    /// </summary>
    public class PlayerBase
    {
        /// <summary>
        /// 通讯状态，默认已断开
        /// </summary>
        private CommunicationStatus _communicationStatus;
        /// <summary>
        /// 发送设备编号
        /// </summary>
        private int _devNumber;
        /// <summary>
        /// 收发包间隔时间(ms)
        /// </summary>
        private int _packetDelay;
        /// <summary>
        /// 单个包的发送等待时间
        /// </summary>
        private int _sendWait;
        /// <summary>
        /// 是否指令发送状态
        /// </summary>
        private bool _commandStatus;
        /// <summary>
        /// 播放器类型，默认54版
        /// </summary>
        private PlayerType _playerType;
        /// <summary>
        /// 播放器所在行
        /// </summary>
        private int _row = 0;
        /// <summary>
        /// 播放器所在列
        /// </summary>
        private int _column = 0;
        /// <summary>
        /// 播放器IP
        /// </summary>
        private string _ip;

        /// <summary>
        /// 本地端口号。如果在主界面中更改计算机本在进行PC控制时，系统默认使用该端口号，如果该端口号被占用，则自动分配1024以上未占用的端口号，如更改必须重启软件方生效
        /// </summary>
        private int _localPort;
        /// <summary>
        /// 是否被使用，默认不启用
        /// </summary>
        private bool _isUsed;
        /// <summary>
        /// 是否被选中，需要判断全屏的控制范围时使用
        /// </summary>
        private bool _isSelected;
        /// <summary>
        /// 是否支持
        /// </summary>
        private bool _enable;
        /// <summary>
        /// MAC
        /// </summary>
        private string _MAC;
        /// <summary>
        /// 子网掩码
        /// </summary>
        private string _mask;
        /// <summary>
        /// 网关
        /// </summary>
        private string _gateWay;
        /// <summary>
        /// 分盘进度，大于100时等于正常播放，只能由软件设置，播放器自动跳出本状态
        /// </summary>
        private int? _progressPercent;
        /// <summary>
        /// 分盘显示文字
        /// </summary>
        private string _progressText;
        /// <summary>
        /// FPGA版本
        /// </summary>
        private string _fpgaVersion;
        /// <summary>
        /// MCU版本
        /// </summary>
        private string _mcuVersion;
        /// <summary>
        /// FPGA备份版本号
        /// </summary>
        private string _fpgaVersionBackup;
        /// <summary>
        /// MCU备份版本号
        /// </summary>
        private string _mcuVersionBackup;
        /// <summary>
        /// 全局配置数据
        /// </summary>
        private PlayerData globalData = new PlayerData();
        /// <summary>
        /// 备份IP
        /// </summary>
        private string _backupIP;
        /// <summary>
        /// 是否启用备份
        /// </summary>
        private bool _enableBackup;
        /// <summary>
        /// 备份发送设备ID
        /// </summary>
        private int _backupDevNumber;
        /// <summary>
        /// 备份设备通讯状态
        /// </summary>
        private CommunicationStatus _backupCommunicationStatus;

        /// <summary>
        /// Starts false, so a card is not the main card unless this is set.
        /// </summary>
        private bool _isMain;
        /// <summary>
        /// 获取或设置设备同步ID
        /// </summary>
        private int _iD;

        /// <summary>
        /// Stays null until assigned, because nothing here creates a list. Readers of SubIDList
        /// must handle null. Nothing keeps its length in step with _subUnitCount.
        /// </summary>
        private IList<int> _SubIDList;
        /// <summary>
        /// An explicit 0, the same as the type's default value.
        /// </summary>
        private int _subUnitCount = 0;
        /// <summary>
        /// 指定扫描的图片是否取得过该单元计重后的结果
        /// </summary>
        private bool _hasTest;

        /// <summary>
        /// 获取或设置柔性屏设备的温度
        /// </summary>
        private string _temperature;

        /// <summary>
        /// 获取或设置上次的温度检测时间
        /// </summary>
        private DateTime _lastTemperatureTime;

        /// <summary>
        /// 播放器组的主题色
        /// </summary>
        private Color _groupColor;

        /// <summary>
        /// 级联的依赖播放器
        /// </summary>
        private PlayerBase entrancePlayer;
        /// <summary>
        /// 获取或设置校正数据临时文件名（超光）
        /// </summary>
        private string _correctionDataFile;

        /// <summary>
        /// 获取正在发送校正数据的异性卡队列（超光）
        /// </summary>
        private Queue<PlayerBase> _correctionDataPlayerQueue = new Queue<PlayerBase>();
        /// <summary>
        /// 获取或设置表示是否撤销此命令（超光）
        /// </summary>
        private bool isCancelCommand;
        /// <summary>
        /// 指示指令是否发送完成
        /// </summary>
        private bool _isFinishCommand = true;
        /// <summary>
        /// 当前级联的播放器（用于控制的时候接受并发送返回值）
        /// </summary>
        private PlayerBase currentSubPlayer;
        /// <summary>
        /// 初始化
        /// </summary>
        public PlayerBase()
        {
            // Both links start as Closed, so a new card counts as disconnected until a status is
            // set.
            _communicationStatus = CommunicationStatus.Closed;
            _backupCommunicationStatus = CommunicationStatus.Closed;
            // Starts at -1 instead of 0, so a card with no number yet can be told apart from one
            // given number 0.
            _devNumber = -1;
            // The backup link starts at -1 for the same reason, whatever EnableBackup is set to.
            _backupDevNumber = -1;
            _enableBackup = false;
            // Both timings start at 50. For PacketDelay the existing comment gives the unit as
            // milliseconds.
            _packetDelay = 50;
            _sendWait = 50;
            // Starts as true, while the other flags here start false.
            _commandStatus = true;
            // Matches the default of the 54 version named in the field comment.
            _playerType = PlayerType.Player54;
        }
        /// <summary>
        /// 获取或设置通讯状态
        /// </summary>
        public CommunicationStatus CommunicationStatus
        {
            get { return _communicationStatus; }
            set { _communicationStatus = value; }
        }
        /// <summary>
        /// 发送设备编号
        /// </summary>
        public int DevNumber
        {
            get { return _devNumber; }
            set { _devNumber = value; }
        }
        /// <summary>
        /// 收发包间隔时间(ms)
        /// </summary>
        public int PacketDelay
        {
            get { return _packetDelay; }
            set { _packetDelay = value; }
        }
        /// <summary>
        /// 单个包的发送等待时间
        /// </summary>
        public int SendWait
        {
            get { return _sendWait; }
            set { _sendWait = value; }
        }
        /// <summary>
        /// 是否指令发送状态
        /// </summary>
        public bool CommandStatus
        {
            get { return _commandStatus; }
            set { _commandStatus = value; }
        }
        /// <summary>
        /// 播放器类型，默认54版
        /// </summary>
        public PlayerType PlayerType
        {
            get { return _playerType; }
            set { _playerType = value; }
        }
        /// <summary>
        /// 播放器所在行
        /// </summary>
        public int Row
        {
            get { return _row; }
            set { _row = value; }
        }
        /// <summary>
        /// 播放器所在列
        /// </summary>
        public int Column
        {
            get { return _column; }
            set { _column = value; }
        }
        /// <summary>
        /// 播放器IP
        /// </summary>
        public string IP
        {
            get { return _ip; }
            set { _ip = value; }
        }
        /// <summary>
        /// 本地端口号。如果在主界面中更改计算机本在进行PC控制时，系统默认使用该端口号，如果该端口号被占用，则自动分配1024以上未占用的端口号，如更改必须重启软件方生效
        /// </summary>
        public int LocalPort
        {
            // Defaults to 0 and the setter only stores the value; no port check or fallback
            // happens here.
            get { return _localPort; }
            set { _localPort = value; }
        }

        /// <summary>
        /// 是否被使用，默认不启用
        /// </summary>
        public bool IsUsed
        {
            get { return _isUsed; }
            set { _isUsed = value; }
        }
        /// <summary>
        /// 是否被选中，需要判断全屏的控制范围时使用
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; }
        }

        /// <summary>
        /// 是否支持
        /// </summary>
        public bool Enable
        {
            get { return _enable; }
            set { _enable = value; }
        }
        /// <summary>
        /// MAC
        /// </summary>
        public string MAC
        {
            get { return _MAC; }
            set { _MAC = value; }
        }
        /// <summary>
        /// 子网掩码
        /// </summary>
        public string Mask
        {
            get { return _mask; }
            set { _mask = value; }
        }
        /// <summary>
        /// 网关
        /// </summary>
        public string GateWay
        {
            get { return _gateWay; }
            set { _gateWay = value; }
        }
        /// <summary>
        /// 分盘进度，大于100时等于正常播放，只能由软件设置，播放器自动跳出本状态
        /// </summary>
        public int? ProgressPercent
        {
            // Null means no progress value has been set, which differs from 0. Values above 100
            // are stored as given, with no clamping.
            get { return _progressPercent; }
            set { _progressPercent = value; }
        }
        /// <summary>
        /// 分盘显示文字
        /// </summary>
        public string ProgressText
        {
            get { return _progressText; }
            set { _progressText = value; }
        }
        /// <summary>
        /// FPGA版本
        /// </summary>
        public string FPGAVersion
        {
            get { return _fpgaVersion; }
            set { _fpgaVersion = value; }
        }

        /// <summary>
        /// MCU版本
        /// </summary>
        public string MCUVersion
        {
            get { return _mcuVersion; }
            set { _mcuVersion = value; }
        }
        /// <summary>
        /// FPGA备份版本号
        /// </summary>
        public string FPGAVersionBackup
        {
            get { return _fpgaVersionBackup; }
            set { _fpgaVersionBackup = value; }
        }
        /// <summary>
        /// MCU备份版本号
        /// </summary>
        public string MCUVersionBackup
        {
            get { return _mcuVersionBackup; }
            set { _mcuVersionBackup = value; }
        }
        /// <summary>
        /// 全局配置数据
        /// </summary>
        public PlayerData Data
        {
            // Each instance starts with its own PlayerData from the initializer. The setter
            // replaces the whole object rather than copying values into it.
            get { return globalData; }
            set { globalData = value; }
        }
        /// <summary>
        /// 备份IP
        /// </summary>
        public string BackupIP
        {
            get { return _backupIP; }
            set { _backupIP = value; }
        }
        /// <summary>
        /// 是否启用备份
        /// </summary>
        public bool EnableBackup
        {
            get { return _enableBackup; }
            set { _enableBackup = value; }
        }
        /// <summary>
        /// 备份发送设备ID
        /// </summary>
        public int BackupDevNumber
        {
            // The setter stores any value, including -1.
            get { return _backupDevNumber; }
            set { _backupDevNumber = value; }
        }
        /// <summary>
        /// 备份设备通讯状态
        /// </summary>
        public CommunicationStatus BackupCommunicationStatus
        {
            get { return _backupCommunicationStatus; }
            set { _backupCommunicationStatus = value; }
        }

        /// <summary>
        /// 指示是否为主控卡
        /// </summary>
        public bool IsMain
        {
            get { return _isMain; }
            set { _isMain = value; }
        }

        /// <summary>
        /// 获取或设置设备同步ID
        /// </summary>
        public int ID
        {
            get { return _iD; }
            set { _iD = value; }
        }
        /// <summary>
        /// 从属单元的ID
        /// </summary>
        public IList<int> SubIDList
        {
            // Returns the stored list itself, so a caller who edits it changes this card's list.
            get { return _SubIDList; }
            set { _SubIDList = value; }
        }
        /// <summary>
        /// 该异性卡下属单元数量
        /// </summary>
        public int SubUnitCount
        {
            get { return _subUnitCount; }
            set { _subUnitCount = value; }
        }
        /// <summary>
        /// 指定扫描的图片是否取得过该单元计重后的结果
        /// </summary>
        public bool HasTest
        {
            get { return _hasTest; }
            set { _hasTest = value; }
        }

        /// <summary>
        /// 获取或设置柔性屏设备的温度
        /// </summary>
        public string Temperature
        {
            // Kept as text exactly as set, with no parsing into a number.
            get { return _temperature; }
            set { _temperature = value; }
        }

        /// <summary>
        /// 获取或设置上次的温度检测时间
        /// </summary>
        public DateTime LastTemperatureTime
        {
            // Reads DateTime.MinValue until the first temperature check is recorded.
            get { return _lastTemperatureTime; }
            set { _lastTemperatureTime = value; }
        }

        /// <summary>
        /// 播放器组的主题色
        /// </summary>
        public Color GroupColor
        {
            // Reads Color.Empty until a group color is assigned.
            get { return _groupColor; }
            set { _groupColor = value; }
        }

        /// <summary>
        /// 级联的依赖播放器
        /// </summary>
        public PlayerBase EntrancePlayer
        {
            // Holds a reference to another card, so changes made to that card show up here.
            get { return entrancePlayer; }
            set { entrancePlayer = value; }
        }
        /// <summary>
        /// 获取或设置校正数据临时文件名（超光）
        /// </summary>
        public string CorrectionDataFile
        {
            get { return _correctionDataFile; }
            set { _correctionDataFile = value; }
        }
        /// <summary>
        /// 获取正在发送校正数据的异性卡队列（超光）
        /// </summary>
        public Queue<PlayerBase> CorrectionDataPlayerQueue
        {
            // The initializer gives each card its own queue, so the getter is never null unless
            // null is assigned. The setter swaps in the caller's queue object.
            get { return _correctionDataPlayerQueue; }
            set { _correctionDataPlayerQueue = value; }
        }
        /// <summary>
        /// 获取或设置表示是否撤销此命令
        /// </summary>
        public bool IsCancelCommand
        {
            get { return isCancelCommand; }
            set { isCancelCommand = value; }
        }
        /// <summary>
        /// 指示指令是否发送完成
        /// </summary>
        public bool IsFinishCommand
        {
            // Starts as true, so a card that has sent nothing reads as having no command still
            // pending.
            get { return _isFinishCommand; }
            set { _isFinishCommand = value; }
        }
        /// <summary>
        /// 当前级联的播放器
        /// </summary>
        public PlayerBase CurrentSubPlayer
        {
            // Holds a reference, not a copy. It may point at the same object as EntrancePlayer or
            // at this card itself.
            get { return currentSubPlayer; }
            set { currentSubPlayer = value; }
        }
    }

}

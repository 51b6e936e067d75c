/*
 * Holds the model of one screen: its grid of players, the screen-wide settings in GlobalData, send
 * timing, zoom, temperature limits and the query interval. Each lookup scans the Players list in
 * order on every call. GetPlayer finds a player by row and column, and GetSelectedUnit and
 * GetPlayerBySelectedUnit build on it for the unit monitor. GetUsedPlayer and
 * GetEnabledBackupPlayers filter the same list into new lists, so a caller may change a result
 * without touching Players.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PluginLib;

namespace FullScrOper_54_V3
{
    public class ScreenBase
    {
        private PlayerType playerType;
        private int playerRowCount;
        private int playerColumnCount;
        private PlayerData globalData;

        private int packetDelay;//发送数据包延时时间(ms)
        private int sendWait;//发送插入等待延时时间(ms)
        private IList<PlayerBase> players = new List<PlayerBase>();
        private int unitMonitorZoom;//单元监视器区域缩放率
        private int commonZoom;    //全局缩放率
        private double earlyWarnTemperature; //预警温度
        private double warnTemperature; //报警温度
        private int timeInterval;//时间间隔单位秒，多久发送一次查询请求
        /// <summary>
        /// 根据行列号取播放器对象
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public PlayerBase GetPlayer(int row, int column)
        {
            // Stays null when no player matches, and that null is what the method returns.
            PlayerBase player = null;
            foreach (PlayerBase item in players)
            {
                // The loop stops at the first match in list order, so when two players share a row
                // and column the later one is never returned.
                if (item.Row == row && item.Column == column)
                {
                    player = item;
                    break;
                }
            }
            return player;
        }
        /// <summary>
        /// 根据行列号取单元对象
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public UnitData GetSelectedUnit(int row, int column)
        {
            UnitData unitData = null;
            // A cell of the unit monitor is one player: its unit has the player's address, light
            // and place.
            PlayerTW54 player = GetPlayer(row, column) as PlayerTW54;
            // Null comes back both when no player sits at that cell and when the player found is
            // not a PlayerTW54.
            if (player != null)
            {
                // A new UnitData is made on each call, so changes to it do not reach the player.
                // InScreenRow and InScreenColumn record the cell that was asked for.
                unitData = new UnitData() { AddrX = player.AddrX, AddrY = player.AddrY, Brightness = player.Data.Brightness, ColorTemperature = player.Data.ColorTemperature, InScreenRow = row, InScreenColumn = column };
            }
            return unitData;
        }
        /// <summary>
        /// 根据行列号取播放器对象
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public PlayerBase GetPlayerBySelectedUnit(int row,int column)
        {
            // The same lookup as GetPlayer; no unit is consulted.
            PlayerBase uData = GetPlayer(row, column);
            
            return uData;
        }
        /// <summary>
        /// 取被使用的播放器
        /// </summary>
        /// <returns></returns>
        public IList<PlayerBase> GetUsedPlayer()
        {
            // Returns an empty list, not null, when no player is in use; the order follows
            // Players.
            IList<PlayerBase> usedPlayers = new List<PlayerBase>();
            foreach (PlayerBase item in players)
            {
                if(item.IsUsed) usedPlayers.Add(item);
            }
            return usedPlayers;
        }
        
        private bool enableBackup;
        /// <summary>
        /// 启用备份
        /// </summary>
        public bool EnableBackup
        {
            get { return enableBackup; }
            set { enableBackup = value; }
        }
        /// <summary>
        /// 取已经启用备份的播放器
        /// </summary>
        /// <returns></returns>
        public IList<PlayerBase> GetEnabledBackupPlayers()
        {
            IList<PlayerBase> eBackupPlayers = new List<PlayerBase>();
            foreach (PlayerBase item in players)
            {
                // A player counts only if it is in use, has its own backup flag set and has a
                // non-empty BackupIP. The screen-level EnableBackup property is not read here.
                if (item.IsUsed && item.EnableBackup && !String.IsNullOrEmpty(item.BackupIP) )
                {
                    eBackupPlayers.Add(item);
                }
            }
            return eBackupPlayers;
        }
        /// <summary>
        /// Each inner list holds the ints for one group; the outer list starts empty and the setter
        /// may replace it.
        /// </summary>
        private IList<IList<int>> _group = new List<IList<int>>();//组合可视编辑的用户设置真实应用时的当前仓位
        /// <summary>
        /// 组合可视编辑的用户设置真实应用时的当前仓位
        /// </summary>
        public IList<IList<int>> Group
        {
            get { return _group; }
            set { _group = value; }
        }
        public ScreenBase()
        {
            // Replaces the list made by the field initializer with a new empty one. GlobalData
            // starts as a fresh PlayerData holding default values.
            Players = new List<PlayerBase>();
            GlobalData = new PlayerData();
        }

        public PlayerType PlayerType
        {
            get { return playerType; }
            set { playerType = value; }
        }
        public int PlayerRowCount
        {
            get { return playerRowCount; }
            set { playerRowCount = value; }
        }
        public int PlayerColumnCount
        {
            get { return playerColumnCount; }
            set { playerColumnCount = value; }
        }
        public PlayerData GlobalData
        {
            get { return globalData; }
            set { globalData = value; }
        }
        public int PacketDelay
        {
            get { return packetDelay; }
            set { packetDelay = value; }
        }
        public int SendWait
        {
            get { return sendWait; }
            set { sendWait = value; }
        }
        /// <summary>
        /// If Players is set to null, every lookup and filter above throws NullReferenceException
        /// when it starts its loop.
        /// </summary>
        public IList<PlayerBase> Players
        {
            get { return players; }
            set { players = value; }
        }
        /// <summary>
        /// 单元监视器区域缩放率
        /// </summary>
        public int UnitMonitorZoom
        {
            get { return unitMonitorZoom; }
            set { unitMonitorZoom = value; }
        }
        /// <summary>
        /// 全局缩放率
        /// </summary>
        public int CommonZoom
        {
            get { return commonZoom; }
            set { commonZoom = value; }
        }
        /// <summary>
        /// 预警温度
        /// </summary>
        public double EarlyWarnTemperature
        {
            get { return earlyWarnTemperature; }
            set { earlyWarnTemperature = value; }
        }
        /// <summary>
        /// 报警温度
        /// </summary>
        public double WarnTemperature
        {
            get { return warnTemperature; }
            set { warnTemperature = value; }
        }
        /// <summary>
        /// 时间间隔单位秒，多久发送一次查询请求
        /// </summary>
        public int TimeInterval
        {
            get { return timeInterval; }
            set { timeInterval = value; }
        }

        private  String playerTypeName;
        /// <summary>
        /// 播放器类型名称
        /// </summary>
        public String PlayerTypeName
        {
            get { return playerTypeName; }
            set { playerTypeName = value; }
        }
        private string _unitTypeName;

        public string UnitTypeName
        {
            get { return _unitTypeName; }
            set { _unitTypeName = value; }
        }
    }
}

/*
 * Static helpers that read and write the screen's XML configuration files and look up players in a
 * loaded screen. They cover colour space modes, primary colour data, player type, player functions
 * and the full screen layout, as well as 512-byte gamma tables and picking a free TCP port.
 * Loading a screen parses the screen attributes, the global settings and the groups, then builds
 * one player per grid cell in row-major order, and last links each main player to its sub-units.
 * SetScreen50Data writes the same structure back by clearing and rebuilding the global, group and
 * single nodes, so readers and writers must keep the same element and attribute names and the
 * invariant-culture number format. The shared state is evnPath, which must be set before any
 * method that builds a fixed path from it, and the one Random used for port picks.
 */
using CommonLib;
using CustomizeExtention;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using PluginLib;

namespace FullScrOper_54_V3
{
    /// <summary>
    /// 通用帮助类
    /// </summary>
    public class CommonUtil
    {
        /// <summary>
        /// An empty instance constructor; every member of this class is static and works only on
        /// its arguments and the shared fields below.
        /// </summary>
        public CommonUtil()
        {
        }

        /// <summary>
        /// One shared generator for the whole process, so repeated port picks in GetAvaliablePort
        /// draw from a single sequence and do not repeat values from generators seeded at the same
        /// moment.
        /// </summary>
        private static Random rnd = new Random();

        /// <summary>
        /// 程序运行环境所在完整目录,防止在别的软件中打开该文件的操作发生时因为工作
        /// 路径不同所发生的文档打开失败
        /// </summary>
        public static string evnPath { get; set; }

        /// <summary>
        /// 屏幕色彩空间数据文件所在的完整路径
        /// </summary>
        public const string DATA_FILE_COLORSPACE_MODE = @"Data/ColorspaceMode.xml";

        /// <summary>
        /// 三原色数据文件所在的完整路径
        /// </summary>
        public const string DATA_FILE_SANYUANSE = @"Data/SanYuanSe.xml";
        /// <summary>
        /// 全局设置数据文件所在的完整路径
        /// </summary>
        public const string DATA_FILE_GlOBAL = @"Data/Global.xml";

        /// <summary>
        /// 字库数据文件所在的完整路径
        /// </summary>
        public const string DATA_FILE_50 = @"Data/Data-50.xml";
        /// <summary>
        /// 实时默认数据文件所在的完整路径
        /// </summary>
        public const string DEFAULT_FILE_50 = @"Data/Default-50.xml";

        /// <summary>
        /// 转换卡功能选择 配置文件
        /// </summary>
        public const string PLAYER_FUNCTION = @"Data/PlayerFunction.xml";


        /// <summary>
        /// 根据设备ID(SerialNumberSP或者SerialNumberBk)取得播放器配置信息
        /// </summary>
        /// <param name="players">屏幕的所有播放器的配置信息</param>
        /// <param name="dev">指定的设备ID</param>
        /// <returns>对应的播放器配置信息</returns>
        public static PlayerBase GetPlayerByDevNumber(IList<PlayerBase> players, int dev)
        {
            // Returns the first player whose primary DevNumber or BackupDevNumber equals dev, so a
            // device can be matched through either of its two numbers. With players listed as A
            // (DevNumber 7) then B (BackupDevNumber 7), a dev of 7 returns A. No match, or an
            // empty list, leaves the result null, so callers must check for null before use. A
            // null list throws as soon as the foreach starts.
            PlayerBase player = null;
            foreach (PlayerBase tmp in players)
            {
                if (tmp.DevNumber == dev || tmp.BackupDevNumber == dev)
                {
                    player = tmp;
                    break;
                }
            }
            return player;
        }

        /// <summary>
        /// 对原有的屏幕配置信息屏幕更安全的强制转换 
        /// 因为播放器和子单元都可以配置IP地址,所以播放器和单元使用独立的播放器配置类型.
        /// 
        /// 播放器和单元的许多属性和方法功能是一样的.为了代码的重用.需要把原有的播放器
        /// 强制转换为子单元配置类型.
        /// </summary>
        /// <typeparam name="T">目标类型</typeparam>
        /// <param name="players">原有屏幕播放器配置列表</param>
        /// <returns>转换后的列表</returns>
        public static IList<T> GetPlayers<T>(IList<PlayerBase> players) where T : class
        {
            // The result always has exactly as many entries as players, in the same order. The
            // "as" cast gives null for any player that is not a T, so a mismatched entry becomes a
            // null slot instead of an exception. Callers that index this list alongside players
            // can rely on the positions lining up, but must check each entry for null.
            IList<T> lst = new List<T>();
            foreach (PlayerBase tmp in players)
            {
                lst.Add(tmp as T);
            }
            return lst;
        }

        /// <summary>
        /// 根据播放器在排布列表中的行列地址获取播放器的配置信息
        /// </summary>
        /// <param name="players">屏幕所有播放器的配置信息</param>
        /// <param name="row">行</param>
        /// <param name="column">列</param>
        /// <returns></returns>
        public static PlayerBase GetPlayer(IList<PlayerBase> players, int row, int column)
        {
            // Matches on both Row and Column and stops at the first hit, so if two players share a
            // cell only the earlier one in the list is returned. Row and column are compared
            // exactly as stored, with no bounds check: a cell outside the grid, such as row -1,
            // simply gives null.
            PlayerBase p = null;
            foreach (PlayerBase tmp in players)
            {
                if (tmp.Row == row && tmp.Column == column)
                {
                    p = tmp;
                    break;
                }
            }
            return p;
        }

        /// <summary>
        /// 根据播放器主键ID,获取播放器的详细配置信息
        /// </summary>
        /// <param name="players">屏幕的所有播放器的配置信息</param>
        /// <param name="id">主键ID</param>
        /// <returns></returns>
        public static PlayerBase GetPlayerByID(IList<PlayerBase> players, int id)
        {
            // Linear search on ID that returns the first match or null. ImportScreenData and
            // Get50ScreenData use it to resolve each sub-unit ID, so when several players share an
            // ID only the first of them is ever found.
            PlayerBase player = null;
            foreach (PlayerBase tmp in players)
            {
                if (tmp.ID == id)
                {
                    player = tmp;
                    break;
                }
            }
            return player;
        }

        /// <summary>
        /// 屏只获取主单元
        /// </summary>
        /// <param name="players">屏幕的所有主单元和子单元的配置信息</param>
        /// <returns>只包含主单元的播放列表</returns>
        public static IList<PlayerBase> GetAllEntrancePlayer(IList<PlayerBase> players)
        {
            // Builds a new list, so adding or removing entries does not change players, but the
            // PlayerBase objects inside are the same instances. Order follows players, which after
            // loading is row-major, and SaveIPS numbers its lines in this order. An empty input,
            // or one with no main units, gives an empty list.
            IList<PlayerBase> list = new List<PlayerBase>();
            foreach (PlayerBase tmp in players)
            {
                if (tmp.IsMain == true)
                {
                    list.Add(tmp);
                }
            }
            return list;
        }

        /// <summary>
        /// 根据子单元对象,获取对应的主单元对象
        /// </summary>
        /// <param name="players">屏幕的所有播放器配置信息</param>
        /// <param name="subPlayer">子单元配置信息</param>
        /// <returns></returns>
        public static PlayerBase GetEntrancePlayerBySubUnit(IList<PlayerBase> players, PlayerBase subPlayer)
        {
            // Scans every player, not only main ones, and returns the first whose SubIDList
            // contains subPlayer.ID. Each player in the list must have a non-null SubIDList, as
            // every player built by GetSinglePlayer has, or the Contains call throws. A player
            // that lists its own ID would be returned as its own main unit. Returns null when no
            // list holds the ID.
            PlayerBase p = null;
            foreach (PlayerBase tmp in players)
            {
                if (tmp.SubIDList.Contains(subPlayer.ID))
                {
                    p = tmp;
                    break;
                }
            }
            return p;
        }

        /// <summary>
        /// 根据主单元对象,获取该单元下的所有子单元
        /// </summary>
        /// <param name="player">功能上主单元</param>
        /// <returns>当前单元的所有子单元</returns>
        public static IList<UnitData> GetUnits(PlayerBase player)
        {
            IList<UnitData> list = new List<UnitData>();
            return list;
        }

        #region 图像域相关算法

        /// <summary>
        /// 计算16进制物理地址.
        /// </summary>
        /// <param name="player">指定播放器</param>
        /// <returns>对应播放器所在的排布列表中的(行,列)地址.</returns>
        private static Point CaculatorPlayerAddr(PlayerTW54 player)
        {
            int row = 0;
            int column = 0;
            int addr = 0;
            column = player.ID;
            addr = 0;

            return new Point(column, addr);
        }

        /// <summary>
        /// Places a unit on the whole screen. The column offset is the sum of OutputColumnCount
        /// over players to the left in the same row, and the row offset is the sum of
        /// OutputRowCount over players above in the same column; the unit's own row and column are
        /// then added. For example, two players to the left with 4 output columns each and a unit
        /// at column 1 give screen column 9. Every player in Players must be a PlayerTW54, or the
        /// "as" cast yields null and the count read throws.
        /// </summary>
        private static Point GetUnitPositionInScreen(UnitData curUnit, int output, PlayerBase curPlayer, IList<PlayerBase> Players)
        {
            // Uses two separate passes over all players: the first sums the widths of players
            // strictly to the left in the same row, the second the heights of players strictly
            // above in the same column. For the row side, one player above with OutputRowCount 3
            // and a unit at row 2 give screen row 5. Players in other rows and columns do not
            // affect the result, even if their counts differ.
            int row = 0;
            int column = 0;
            foreach (PlayerBase player in Players)
            {
                if (player.Column < curPlayer.Column && player.Row == curPlayer.Row)
                {
                    var p = player as PlayerTW54;
                    column += p.OutputColumnCount;
                }
            }
            foreach (PlayerBase player in Players)
            {
                if (player.Row < curPlayer.Row && player.Column == curPlayer.Column)
                {
                    var p = player as PlayerTW54;
                    row += p.OutputRowCount;
                }
            }

            column += curUnit.Column;
            row += curUnit.Row;

            // Writes the result back into curUnit as well as returning it, so the caller's unit
            // object changes.
            curUnit.InScreenRow = row;
            curUnit.InScreenColumn = column;

            return new Point(column, row);
        }

        #endregion



        #region 色彩空间

        /// <summary>
        /// 获取当前色彩空间数据中的ID号
        /// </summary>
        /// <param name="colorSpaceModes">色彩空间值列表</param>
        /// <returns>当前色彩空间中的ID号</returns>
        private static int GetMaxColorSpaceID(IList<ColorSpaceMode> colorSpaceModes)
        {
            // The search starts from 3, so the result is never below 3, even for an empty list or
            // one holding only lower IDs. AddColorSpaceMode then adds one, so the first custom
            // mode gets ID 4. With IDs 1, 2 and 7 in the list the result is 7.
            int id = 3;

            foreach (ColorSpaceMode tmp in colorSpaceModes)
            {
                id = Math.Max(id, tmp.ID);
            }
            return id;
        }

        /// <summary>
        /// 获取所有的色彩空间模式
        /// </summary>
        /// <param name="dataFile">色彩空间数据文件</param>
        /// <param name="languageCode">当前的语言版本信息</param>
        /// <returns>所有的色彩空间值列表</returns>
        public static IList<ColorSpaceMode> GetAllColorSpaceMode(string dataFile, string languageCode)
        {
            // Reads every item under root/colortemperaturemode and turns it into a ColorSpaceMode,
            // in file order. The r, g and b children each hold their own r, g and b values, which
            // gives a 3×3 matrix of integers per item. Every value is read through a direct index
            // and int.Parse or bool.Parse, so a missing child, a missing attribute or a malformed
            // number throws, and one bad item stops the whole load.
            IList<ColorSpaceMode> list = new List<ColorSpaceMode>();
            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver stops the document from fetching any external DTD or entity while
            // loading; each loader in this class sets it the same way.
            xmlDoc.XmlResolver = null;
            // A missing file or malformed XML throws here, and no list is returned.
            xmlDoc.Load(dataFile);
            // If the document has no root/colortemperaturemode node this is null, and the
            // SelectNodes call on the next line throws.
            XmlNode root = xmlDoc.SelectSingleNode("root/colortemperaturemode");
            XmlNodeList items = root.SelectNodes("item");
            foreach (XmlNode item in items)
            {
                // The outer r, g and b nodes are looked up once and reused below for their three
                // inner values each. A missing outer child leaves its variable null, and the
                // object initializer then throws when it reads from it.
                XmlNode r = item.SelectSingleNode("r");
                XmlNode g = item.SelectSingleNode("g");
                XmlNode b = item.SelectSingleNode("b");
                // Built-in items carry one name per language as name_<code>, while custom items
                // carry a single plain name attribute.
                XmlAttribute name = item.Attributes["name_" + languageCode];
                string text = "";
                // bool.Parse accepts "True" or "False" in any letter case, which is the form
                // bool.ToString writes in AddColorSpaceMode. Any other text, or a missing custom
                // attribute, throws.
                bool bb = bool.Parse(item.Attributes["custom"].Value);
                if (!bb)
                {
                    // Falls back to name_0 when there is no name for the requested language, so a
                    // built-in item needs at least a name_0 attribute.
                    if (name == null)
                    {
                        text = item.Attributes["name_0"].Value;
                    }
                    else
                    {
                        text = item.Attributes["name_" + languageCode].Value;
                    }
                }
                else
                {
                    text = item.Attributes["name"].Value;
                }
                // ID is parsed with the invariant culture, the same way AddColorSpaceMode,
                // RemoveColorSpaceMode and ModifyColorSpaceMode format it, so lookups by id match
                // the text in the file. CheckedState is read from checkedState, which must be
                // present on every item, built-in ones included.
                list.Add(new ColorSpaceMode()
                {
                    ID = int.Parse(item.Attributes["id"].Value, System.Globalization.NumberFormatInfo.InvariantInfo),
                    Name = text,
                    Custom = bool.Parse(item.Attributes["custom"].Value),
                    R = new RGBStruct()
                    {
                        R = int.Parse(r.SelectSingleNode("r").InnerText, System.Globalization.NumberFormatInfo.InvariantInfo),
                        G = int.Parse(r.SelectSingleNode("g").InnerText, System.Globalization.NumberFormatInfo.InvariantInfo),
                        B = int.Parse(r.SelectSingleNode("b").InnerText, System.Globalization.NumberFormatInfo.InvariantInfo)
                    },
                    G = new RGBStruct()
                    {
                        R = int.Parse(g.SelectSingleNode("r").InnerText, System.Globalization.NumberFormatInfo.InvariantInfo),
                        G = int.Parse(g.SelectSingleNode("g").InnerText, System.Globalization.NumberFormatInfo.InvariantInfo),
                        B = int.Parse(g.SelectSingleNode("b").InnerText, System.Globalization.NumberFormatInfo.InvariantInfo)
                    },
                    B = new RGBStruct()
                    {
                        R = int.Parse(b.SelectSingleNode("r").InnerText, System.Globalization.NumberFormatInfo.InvariantInfo),
                        G = int.Parse(b.SelectSingleNode("g").InnerText, System.Globalization.NumberFormatInfo.InvariantInfo),
                        B = int.Parse(b.SelectSingleNode("b").InnerText, System.Globalization.NumberFormatInfo.InvariantInfo)
                    },
                    CheckedState = bool.Parse(item.Attributes["checkedState"].Value)
                }
                );
            }
            xmlDoc = null;
            return list;
        }

        /// <summary>
        /// 向色彩空间组中添加一个新的色彩空间值
        /// </summary>
        /// <param name="mode">色彩空间值实例</param>
        /// <returns>添加后的ID值</returns>
        public static int AddColorSpaceMode(ColorSpaceMode mode, string dataFile)
        {
            // The language code "0" only affects the names that are read, so any code would give
            // the same maximum ID here.
            IList<ColorSpaceMode> list = GetAllColorSpaceMode(evnPath + @"/Data/ColorspaceMode.xml", "0");
            int id = GetMaxColorSpaceID(list);
            //添加的项ID号 和对应的名称 以及ColorSpaceMode托架的ComboBox是否被选中
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(dataFile);
            XmlNode root = xmlDoc.SelectSingleNode("root/colortemperaturemode");
            XmlNodeList items = root.SelectNodes("item");
            // The new item is appended at the end of the colortemperaturemode node, so new modes
            // come last when GetAllColorSpaceMode reads the file in order.
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "item", "");
            XmlAttribute attribute = xmlDoc.CreateAttribute("id");
            // The new ID is one above the maximum found, so it does not clash with any ID already
            // in the list that was read.
            attribute.Value = (id + 1).ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            node.Attributes.Append(attribute);
            root.AppendChild(node);
            XmlAttribute attribute_name = xmlDoc.CreateAttribute("name");
            attribute_name.Value = mode.Name;
            node.Attributes.Append(attribute_name);
            XmlAttribute attribute_checked = xmlDoc.CreateAttribute("checkedState");
            // New modes start unchecked and are marked custom, so the reader takes their label
            // from the plain name attribute and not from a language-specific one.
            attribute_checked.Value = false.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            node.Attributes.Append(attribute_checked);
            XmlAttribute xaCustom = xmlDoc.CreateAttribute("custom");
            xaCustom.Value = true.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            node.Attributes.Append(xaCustom);
            // The child layout here (r, g and b, each holding r, g and b) must match what
            // GetAllColorSpaceMode and ModifyColorSpaceMode select, or the item cannot be read
            // back.
            XmlNode xnRGB_R = xmlDoc.CreateNode(XmlNodeType.Element, "r", "");
            node.AppendChild(xnRGB_R);
            XmlNode xnRGB_R_R = xmlDoc.CreateNode(XmlNodeType.Element, "r", "");
            xnRGB_R.AppendChild(xnRGB_R_R);
            xnRGB_R_R.InnerText = mode.R.R.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlNode xnRGB_R_G = xmlDoc.CreateNode(XmlNodeType.Element, "g", "");
            xnRGB_R.AppendChild(xnRGB_R_G);
            xnRGB_R_G.InnerText = mode.R.G.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlNode xnRGB_R_B = xmlDoc.CreateNode(XmlNodeType.Element, "b", "");
            xnRGB_R.AppendChild(xnRGB_R_B);
            xnRGB_R_B.InnerText = mode.R.B.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlNode xnRGB_G = xmlDoc.CreateNode(XmlNodeType.Element, "g", "");
            node.AppendChild(xnRGB_G);
            XmlNode xnRGB_G_R = xmlDoc.CreateNode(XmlNodeType.Element, "r", "");
            xnRGB_G.AppendChild(xnRGB_G_R);
            xnRGB_G_R.InnerText = mode.G.R.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlNode xnRGB_G_G = xmlDoc.CreateNode(XmlNodeType.Element, "g", "");
            xnRGB_G.AppendChild(xnRGB_G_G);
            xnRGB_G_G.InnerText = mode.G.G.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlNode xnRGB_G_B = xmlDoc.CreateNode(XmlNodeType.Element, "b", "");
            xnRGB_G.AppendChild(xnRGB_G_B);
            xnRGB_G_B.InnerText = mode.G.B.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlNode xnRGB_B = xmlDoc.CreateNode(XmlNodeType.Element, "b", "");
            node.AppendChild(xnRGB_B);
            XmlNode xnRGB_B_R = xmlDoc.CreateNode(XmlNodeType.Element, "r", "");
            xnRGB_B.AppendChild(xnRGB_B_R);
            xnRGB_B_R.InnerText = mode.B.R.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlNode xnRGB_B_G = xmlDoc.CreateNode(XmlNodeType.Element, "g", "");
            xnRGB_B.AppendChild(xnRGB_B_G);
            xnRGB_B_G.InnerText = mode.B.G.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlNode xnRGB_B_B = xmlDoc.CreateNode(XmlNodeType.Element, "b", "");
            xnRGB_B.AppendChild(xnRGB_B_B);
            xnRGB_B_B.InnerText = mode.B.B.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            // Saves over dataFile in place; the whole document is rewritten.
            xmlDoc.Save(dataFile);
            // Returns the ID that was written, one above the maximum, so the caller can select or
            // edit the new mode without reloading. For example, with existing IDs 1, 2 and 3 the
            // new mode gets 4.
            return id + 1;
        }

        /// <summary>
        /// 删除指定色彩空间值
        /// </summary>
        /// <param name="id">色彩空间值ID</param>
        public static void RemoveColorSpaceMode(int id, string dataFile)
        {
            // Finds the item with an XPath predicate on its id attribute; for id 5 the query is
            // item[@id='5']. Only the first match is removed. If the id is not present nothing is
            // removed, but the file is still saved.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(dataFile);
            XmlNode root = xmlDoc.SelectSingleNode("root/colortemperaturemode");
            // The id is formatted with the invariant culture so it matches the way ids are
            // written.
            XmlNodeList items = root.SelectNodes("item[@id='" + id.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + "']");
            if (items.Count > 0)
                root.RemoveChild(items[0]);
            xmlDoc.Save(dataFile);
        }

        /// <summary>
        /// 修改指定色彩空间值
        /// </summary>
        /// <param name="id">色彩空间值ID</param>
        /// <param name="mode">色彩空间值实例</param>
        public static void ModifyColorSpaceMode(int id, ColorSpaceMode mode, string dataFile)
        {
            // Updates the name and all nine matrix values of the first item whose id matches, and
            // leaves id, custom and checkedState as they were. The item must have a plain name
            // attribute and r, g and b children that each hold r, g and b, as AddColorSpaceMode
            // writes for custom items. Otherwise the indexer or SelectSingleNode returns null and
            // the assignment throws. The file is saved even when no item matched.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(dataFile);
            XmlNode root = xmlDoc.SelectSingleNode("root/colortemperaturemode");
            XmlNodeList items = root.SelectNodes("item[@id='" + id.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + "']");
            if (items.Count > 0)
            {
                XmlNode node = items[0];
                node.Attributes["name"].Value = mode.Name;
                XmlNode r = node.SelectSingleNode("r");
                XmlNode g = node.SelectSingleNode("g");
                XmlNode b = node.SelectSingleNode("b");
                r.SelectSingleNode("r").InnerText = mode.R.R.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                r.SelectSingleNode("g").InnerText = mode.R.G.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                r.SelectSingleNode("b").InnerText = mode.R.B.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                g.SelectSingleNode("r").InnerText = mode.G.R.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                g.SelectSingleNode("g").InnerText = mode.G.G.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                g.SelectSingleNode("b").InnerText = mode.G.B.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                b.SelectSingleNode("r").InnerText = mode.B.R.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                b.SelectSingleNode("g").InnerText = mode.B.G.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                b.SelectSingleNode("b").InnerText = mode.B.B.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            }
            xmlDoc.Save(dataFile);
        }

        #endregion

        #region 调整三原色.调整系统白,亮度色度

        /// <summary>
        /// 获取出厂色彩空间数据
        /// </summary>
        /// <returns>出厂色彩空间数据</returns>
        public static SanYuanSe GetDefaultSanYuanSe(string dataFile)
        {
            // Reads the fixed primaries under root/sanyuanse/default. For each of red, green and
            // blue it reads a light value and x, y coordinates as doubles with the invariant
            // culture, so a value such as "0.64" reads the same on every locale.
            // SetCurrentSanYuanSe only ever writes the current node, so these default values stay
            // as they are in the file.
            SanYuanSe sanyuanse = new SanYuanSe();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(dataFile);

            // A file without this path makes root null, and the next line throws.
            XmlNode root = xmlDoc.SelectSingleNode("root/sanyuanse/default");
            XmlNode xnR = root.SelectSingleNode("red");
            sanyuanse.RLightBeforeAdjust = double.Parse(xnR.Attributes["light"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            sanyuanse.Xr = double.Parse(xnR.Attributes["x"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            sanyuanse.Yr = double.Parse(xnR.Attributes["y"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlNode xnG = root.SelectSingleNode("green");
            sanyuanse.GLightBeforeAdjust = double.Parse(xnG.Attributes["light"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            sanyuanse.Xg = double.Parse(xnG.Attributes["x"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            sanyuanse.Yg = double.Parse(xnG.Attributes["y"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlNode xnB = root.SelectSingleNode("blue");
            sanyuanse.BLightBeforeAdjust = double.Parse(xnB.Attributes["light"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            sanyuanse.Xb = double.Parse(xnB.Attributes["x"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            sanyuanse.Yb = double.Parse(xnB.Attributes["y"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            return sanyuanse;
        }

        /// <summary>
        /// 获取当前色彩空间数据
        /// </summary>
        /// <returns>当前色彩空间数据</returns>
        public static SanYuanSe GetCurrentSanYuanSe(string dataFile)
        {
            // Parses the same way as GetDefaultSanYuanSe but from root/sanyuanse/current, so
            // adding a field means changing both readers and SetCurrentSanYuanSe together. A
            // missing light, x or y attribute throws at its index.
            SanYuanSe sanyuanse = new SanYuanSe();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(dataFile);

            XmlNode root = xmlDoc.SelectSingleNode("root/sanyuanse/current");
            XmlNode xnR = root.SelectSingleNode("red");
            sanyuanse.RLightBeforeAdjust = double.Parse(xnR.Attributes["light"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            sanyuanse.Xr = double.Parse(xnR.Attributes["x"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            sanyuanse.Yr = double.Parse(xnR.Attributes["y"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlNode xnG = root.SelectSingleNode("green");
            sanyuanse.GLightBeforeAdjust = double.Parse(xnG.Attributes["light"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            sanyuanse.Xg = double.Parse(xnG.Attributes["x"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            sanyuanse.Yg = double.Parse(xnG.Attributes["y"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlNode xnB = root.SelectSingleNode("blue");
            sanyuanse.BLightBeforeAdjust = double.Parse(xnB.Attributes["light"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            sanyuanse.Xb = double.Parse(xnB.Attributes["x"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            sanyuanse.Yb = double.Parse(xnB.Attributes["y"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            return sanyuanse;
        }


        /// <summary>
        /// 修改当前色彩空间数据
        /// </summary>
        /// <param name="sanyuanse">色彩空间值</param>
        public static void SetCurrentSanYuanSe(SanYuanSe sanyuanse, string dataFile)
        {
            // Overwrites the light, x and y attributes of red, green and blue under
            // root/sanyuanse/current in place. The attributes must already exist, because the
            // indexer returns null for a missing one and setting Value then throws. Values are
            // formatted with the invariant culture, as the readers expect, so the decimal
            // separator is always a dot.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(dataFile);
            XmlNode root = xmlDoc.SelectSingleNode("root/sanyuanse/current");
            XmlNode r = root.SelectSingleNode("red");
            r.Attributes["light"].Value = sanyuanse.RLightBeforeAdjust.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            r.Attributes["x"].Value = sanyuanse.Xr.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            r.Attributes["y"].Value = sanyuanse.Yr.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlNode g = root.SelectSingleNode("green");
            g.Attributes["light"].Value = sanyuanse.GLightBeforeAdjust.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            g.Attributes["x"].Value = sanyuanse.Xg.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            g.Attributes["y"].Value = sanyuanse.Yg.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlNode b = root.SelectSingleNode("blue");
            b.Attributes["light"].Value = sanyuanse.BLightBeforeAdjust.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            b.Attributes["x"].Value = sanyuanse.Xb.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            b.Attributes["y"].Value = sanyuanse.Yb.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            // Save rewrites the whole file, including the untouched default section and anything
            // else in it.
            xmlDoc.Save(dataFile);
            xmlDoc = null;
        }

        #endregion

        #region 读取灰度表数据

        /// <summary>
        /// 读取二进制格式的灰度表文件数据
        /// </summary>
        /// <param name="file">指定的文件</param>
        /// <returns>字节数组</returns>
        public static byte[] ReadBinaryGammaFile(string file)
        {
            // The buffer is fixed at 512 bytes and the file must be exactly that size; any other
            // length returns null without reading. FileMode.Open throws if the file is missing.
            // The using block closes the stream on every return path, including the early null
            // returns.
            byte[] data = new byte[512];
            using (FileStream fs = new FileStream(file, FileMode.Open))
            {
                if (fs.Length != 512)
                    return null;
                // A single Read call may return fewer bytes than asked. In that case null is
                // returned instead of retrying, so a short read is treated like a bad file.
                int readCount = fs.Read(data, 0, 512);
                if (readCount != 512)
                    return null;
                return data;
            }
        }

        /// <summary>
        /// 保存数据到二进制文件
        /// </summary>
        /// <param name="file">二进制文件</param>
        /// <param name="data">字节数组</param>
        public static void SaveBinaryGammaFile(string file, byte[] data)
        {
            // FileMode.Create makes a new file or truncates an existing one, so whatever was there
            // is replaced. The bytes are written one at a time, in order. data can be any length:
            // an empty array leaves an empty file, which ReadBinaryGammaFile would then reject
            // because it is not 512 bytes.
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                for (int i = 0, j = data.Length; i < j; i++)
                {
                    fs.Write(data, i, 1);
                }
            }
        }

        /// <summary>
        ///  读取文本格式灰度表文件数据
        /// </summary>
        /// <param name="file">指定的文件</param>
        /// <returns>字节数组</returns>
        public static byte[] ReadTxtGammaFile(string file)
        {
            // Each line holds one unsigned 16-bit number, which becomes two bytes stored in
            // sequence, so line n fills bytes 2n and 2n+1. A file of 256 lines fills all 512
            // bytes; fewer lines leave the remaining bytes at zero from the new array. Reading
            // stops and returns null at the first line that fails either check below.
            byte[] data = new byte[512];
            // StreamReader takes the encoding from a byte order mark if there is one and otherwise
            // reads UTF-8. ReadLine strips the line ending, so files with CRLF or LF endings both
            // work.
            using (TextReader reader = new StreamReader(file))
            {
                string str = null;
                int i = 0;
                while ((str = reader.ReadLine()) != null)
                {
                    if (str.IsUInt16() == false)
                        return null;
                    if (str.ToInt32() > 65535)
                        return null;
                    // BitConverter.GetBytes uses the machine's byte order. On a little-endian
                    // machine, 258 (0x0102) becomes the bytes 0x02 then 0x01, and that low byte
                    // lands at data[i].
                    byte[] tmp = BitConverter.GetBytes(str.ToUInt16());
                    tmp = tmp.PadLeft(2, 0);
                    data[i] = tmp[0];
                    data[i + 1] = tmp[1];
                    i += 2;
                }
            }

            return data;

        }

        #endregion

        #region 播放器类型的写入和读取方法

        /// <summary>
        /// 获取播放器类型
        /// </summary>
        /// <returns>播放器类型枚举</returns>
        public static PlayerType GetPreTVPlayerType(string dataFile)
        {
            // Reads the type attribute of the root element and converts it with Enum.Parse, which
            // accepts either a member name or its numeric value as text. SetPreTVPlayerType writes
            // the numeric form, so the two round-trip. A value that is neither a name nor a number
            // throws, while a number outside the defined members still parses, into an undefined
            // PlayerType value.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(dataFile);
            PlayerType ptype = (PlayerType)Enum.Parse(typeof(PlayerType), xmlDoc.SelectSingleNode("root").Attributes["type"].Value.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
            xmlDoc = null;
            return ptype;
        }

        /// <summary>
        /// 设置播放器类型
        /// </summary>
        /// <param name="pType">播放器枚举类型</param>
        public static void SetPreTVPlayerType(PlayerType pType, string dataFile)
        {
            // Stores the enum as its integer value; for example, a member with value 2 is written
            // as "2". The root element must already have a type attribute, because the indexer
            // returns null for a missing one. ImportScreenData reads the same attribute when it
            // loads a screen file.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(dataFile);
            xmlDoc.SelectSingleNode("root").Attributes["type"].Value = ((int)pType).ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            xmlDoc.Save(dataFile);
            xmlDoc = null;
        }

        #endregion

        /// <summary>
        /// The functions of the player command form (PLAYER_FUNCTION items) offered at a level: an
        /// operator gets the operator functions, an engineer every function.
        /// </summary>
        public static IList<PlayerFunction> GetPlayerFunctions(string dataFile, FunctionLevel level)
        {
            // Enum.Parse turns each level attribute into a FunctionLevel, and the comparison uses
            // the underlying numbers: an item is kept when its level is at or below the requested
            // one. If one level has value 0 and another value 1, a request for 1 keeps items at
            // both, and a request for 0 keeps only the level-0 items. Items come back in file
            // order, and a missing or invalid level attribute throws.
            IList<PlayerFunction> list = new List<PlayerFunction>();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(dataFile);
            foreach (XmlNode item in xmlDoc.SelectNodes("root/function"))
            {
                if ((FunctionLevel)Enum.Parse(typeof(FunctionLevel), item.Attributes["level"].Value) > level)
                {
                    continue;
                }
                // The three Enable flags are parsed with bool.Parse, so each must be "True" or
                // "False" in some letter case. ControlName and NameSpace are kept as the raw
                // attribute strings.
                list.Add(new PlayerFunction()
                {
                    ControlName = item.Attributes["control"].Value,
                    NameSpace = item.Attributes["namespace"].Value,
                    EnableOutput = bool.Parse(item.Attributes["enableOutput"].Value),
                    EnableUnitSelect = bool.Parse(item.Attributes["enableUnitSelect"].Value),
                    EnableAllOutputSelect = bool.Parse(item.Attributes["enableAllOutputSelect"].Value)
                });
            }
            return list;
        }

        #region 网络监听相关

        /// <summary>
        /// Tests a TCP port by binding to it on all IPv4 interfaces and then closing the socket at
        /// once. A true result only means the port was free at the moment of the check.
        /// </summary>
        private static bool IsAvaliable(int port)
        {
            // Binding to IPAddress.Any on the port works only if no other socket holds it for
            // IPv4, so a failed bind, whatever the reason, counts as not available. Every
            // exception is caught, and the finally block closes the socket whether or not the bind
            // worked, so the port is released again before the method returns.
            Socket listenSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, System.Net.Sockets.ProtocolType.IP);
            bool ok = false;
            try
            {
                listenSocket.Bind(new System.Net.IPEndPoint(System.Net.IPAddress.Any, port));
                ok = true;
            }
            catch
            {
                ok = false;
            }
            finally
            {
                listenSocket.Close();
            }

            return ok;
        }

        /// <summary>
        /// 获取一个可以绑定的地址.
        /// </summary>
        /// <returns>可以绑定的端口地址</returns>
        public static int GetAvaliablePort()
        {
            // Random.Next excludes its upper bound, so candidates run from 1024 to 65534. The loop
            // keeps drawing from the shared generator until IsAvaliable returns true, so the time
            // it takes depends on how many ports are taken.
            int port = rnd.Next(1024, 65535);
            while (!IsAvaliable(port))
            {
                port = rnd.Next(1024, 65535);
            }
            return port;
        }

        /// <summary>
        /// 是否存在相同的端口
        /// </summary>
        /// <param name="players">屏幕的播放器配置信息</param>
        /// <param name="port">监听端口</param>
        /// <returns></returns>
        public static bool PortIsUsed(IList<PlayerBase> players, int port)
        {
            // Compares only each player's LocalPort, so it reports clashes inside this screen's
            // configuration and not ports held by other programs, which GetAvaliablePort checks
            // instead. Returns false for an empty list and stops at the first match.
            bool b = false;
            foreach (PlayerBase tmp in players)
            {
                if (tmp.LocalPort == port)
                {
                    b = true;
                    break;
                }
            }
            return b;
        }

        #endregion

        #region 用于配置文件的读取

        /// <summary>
        /// 获取整屏数据公共配置信息
        /// </summary>
        /// <param name="globalNode">global节点</param>
        /// <returns>一般播放器数组</returns>
        private static PlayerData GetGlobalPlayer(XmlNode globalNode)
        {
            // The required nodes are read by direct index: brightness, colortemperature, gamma,
            // colorspacemode, workmode, basecolor, shadow, signalsync, output, backupoutput and
            // videomode. A file missing any of them throws. brightRGB and the optional nodes
            // further down get defaults instead, so files without them still load. SetGlobalPlayer
            // writes every one of these names, so a file saved by SetScreen50Data has them all.
            PlayerData data = new PlayerData();
            data.Brightness = int.Parse(globalNode.SelectSingleNode("brightness").Attributes["value"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.ColorTemperature = int.Parse(globalNode.SelectSingleNode("colortemperature").Attributes["value"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode xnbrightRGB = globalNode.SelectSingleNode("brightRGB");
            if (xnbrightRGB != null)
            {
                data.BrightnessR = int.Parse(xnbrightRGB.Attributes["r"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
                data.BrightnessG = int.Parse(xnbrightRGB.Attributes["g"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
                data.BrightnessB = int.Parse(xnbrightRGB.Attributes["b"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            else
            {
                // With no brightRGB node, each channel defaults to 30% of full scale: 0.3 × 65535
                // = 19660.5, which the cast truncates to 19660.
                data.BrightnessR = (int)(0.3 * 65535);
                data.BrightnessG = (int)(0.3 * 65535);
                data.BrightnessB = (int)(0.3 * 65535);
            }

            XmlNode xnGamma = globalNode.SelectSingleNode("gamma");
            // Gamma values are doubles, unlike the integer settings around them, so a value such
            // as "2.2" is accepted here. The invariant culture keeps the dot as the decimal
            // separator.
            data.GammaRGB = double.Parse(xnGamma.Attributes["all"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.GammaR = double.Parse(xnGamma.Attributes["r"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.GammaG = double.Parse(xnGamma.Attributes["g"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.GammaB = double.Parse(xnGamma.Attributes["b"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);


            data.ColorSpaceModeID = int.Parse(globalNode.SelectSingleNode("colorspacemode").Attributes["modeid"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlNode xnWorkMode = globalNode.SelectSingleNode("workmode");
            // WorkMode and the other grouped settings are built as new objects and then assigned,
            // so each call returns a new PlayerData that shares nothing with earlier results.
            WorkMode mode = new WorkMode();
            mode.DisplayMode = int.Parse(xnWorkMode.Attributes["displaymode"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            mode.PixelAdjust = int.Parse(xnWorkMode.Attributes["pixeladjust"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            mode.ZoomMode = int.Parse(xnWorkMode.Attributes["zoommode"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            mode.TestMode = int.Parse(xnWorkMode.Attributes["testmode"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            mode.Video2D3D = int.Parse(xnWorkMode.Attributes["video2d3d"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            mode.Hz50Or60 = int.Parse(xnWorkMode.Attributes["hz5060"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.WorkMode = mode;

            XmlNode xnBaseColor = globalNode.SelectSingleNode("basecolor");
            BaseColor baseClr = new BaseColor();
            baseClr.PixelAdjust = int.Parse(xnBaseColor.Attributes["pixeladjust"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            baseClr.OddEven = int.Parse(xnBaseColor.Attributes["oddeven"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            baseClr.Brightness = int.Parse(xnBaseColor.Attributes["brightness"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            baseClr.Color = int.Parse(xnBaseColor.Attributes["color"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.BaseColor = baseClr;

            XmlNode xnShadow = globalNode.SelectSingleNode("shadow");
            data.BlackTime = int.Parse(xnShadow.Attributes["blacktime"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.BlankTime = int.Parse(xnShadow.Attributes["blanktime"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode xnSignalSync = globalNode.SelectSingleNode("signalsync");
            SignalSync sync = new SignalSync();
            sync.Mode = int.Parse(xnSignalSync.Attributes["mode"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            sync.TTLRS232 = int.Parse(xnSignalSync.Attributes["ttlrs232"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.SignalSync = sync;

            XmlNode xnOutput = globalNode.SelectSingleNode("output");
            // output and backupoutput each hold one openstate integer, read into separate fields;
            // both nodes are required.
            data.OutputStatus = int.Parse(xnOutput.Attributes["openstate"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode xnBackupOutput = globalNode.SelectSingleNode("backupoutput");
            data.BackupOutputStatus = int.Parse(xnBackupOutput.Attributes["openstate"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode xnVideoMode = globalNode.SelectSingleNode("videomode");
            // ToInt32 is the string extension from the imported helper library, not int.Parse with
            // a culture.
            data.VideoMode = xnVideoMode.Attributes["value"].Value.ToInt32();
            data.TestColor = xnVideoMode.Attributes["testcolor"].Value.ToInt32();


            // Optional nodes from here on default to 0, or to an empty string for playerType, when
            // missing.
            XmlNode xnHDMIInput = globalNode.SelectSingleNode("hdmiinput");
            if (xnHDMIInput != null)
            {
                data.HDMIInputMode = int.Parse(xnHDMIInput.Attributes["value"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            else
            {
                data.HDMIInputMode = 0;
            }


            XmlNode xnMbCorrectionONOFF = globalNode.SelectSingleNode("MbCorrectionONOFF");
            if (xnMbCorrectionONOFF != null)
            {
                data.MbCorrectionONOFF = int.Parse(xnMbCorrectionONOFF.Attributes["value"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            else
            {
                data.MbCorrectionONOFF = 0;
            }

            XmlNode xnAssignAddrMode = globalNode.SelectSingleNode("AssignAddrMode");
            if (xnAssignAddrMode != null)
            {
                data.AssignAddrMode = int.Parse(xnAssignAddrMode.Attributes["value"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            else
            {
                data.AssignAddrMode = 0;
            }

            XmlNode xnPlayerType = globalNode.SelectSingleNode("playerType");
            if (xnPlayerType != null)
            {
                data.PlayerType = xnPlayerType.Attributes["value"].Value;
            }
            else
            {
                data.PlayerType = "";
            }


            // offsetX and offsetY are read independently, so a file with only one of them gets 0
            // for the other.
            XmlNode xnOffsetX = globalNode.SelectSingleNode("offsetX");
            if (xnOffsetX != null)
            {
                data.OffsetX = int.Parse(xnOffsetX.Attributes["value"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            else
            {
                data.OffsetX = 0;
            }

            XmlNode xnOffsetY = globalNode.SelectSingleNode("offsetY");
            if (xnOffsetY != null)
            {
                data.OffsetY = int.Parse(xnOffsetY.Attributes["value"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            else
            {
                data.OffsetY = 0;
            }




            /*2016-09-20 更新 级联机不是级联口都有*/
            XmlNode xnCascadeONOFF = globalNode.SelectSingleNode("cascadeONOFF");
            if (xnCascadeONOFF != null)
            {
                data.CascadeONOFF = int.Parse(xnCascadeONOFF.Attributes["value"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            else
            {
                data.CascadeONOFF = 0;
            }

            XmlNode xnCascadeSpeed = globalNode.SelectSingleNode("cascadeSpeed");
            if (xnCascadeSpeed != null)
            {
                data.CascadeSpeed = int.Parse(xnCascadeSpeed.Attributes["value"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            else
            {
                data.CascadeSpeed = 0;
            }


            return data;
        }

        /// <summary>
        /// 取得某台播放器配置信息
        /// </summary>
        /// <param name="playerNode">player节点</param>
        /// <returns>对应播放器的配置类</returns>
        private static PlayerData GetSinglePlayerData(XmlNode playerNode)
        {
            // Reads the per-player settings stored directly under a player's item node. It needs
            // the same required and optional nodes as GetGlobalPlayer, and it also reads
            // rightbottom and origin as points. The two readers must stay in step, because
            // SetGlobalPlayer writes a single layout for both the global node and each player
            // item.
            PlayerData data = new PlayerData();

            data.Brightness = int.Parse(playerNode.SelectSingleNode("brightness").Attributes["value"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.ColorTemperature = int.Parse(playerNode.SelectSingleNode("colortemperature").Attributes["value"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlNode xnbrightRGB = playerNode.SelectSingleNode("brightRGB");
            if (xnbrightRGB != null)
            {
                data.BrightnessR = int.Parse(xnbrightRGB.Attributes["r"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
                data.BrightnessG = int.Parse(xnbrightRGB.Attributes["g"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
                data.BrightnessB = int.Parse(xnbrightRGB.Attributes["b"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            else
            {
                // Without brightRGB, each channel gets the same 19660 default as in the global
                // settings.
                data.BrightnessR = (int)(0.3 * 65535);
                data.BrightnessG = (int)(0.3 * 65535);
                data.BrightnessB = (int)(0.3 * 65535);
            }



            XmlNode xnGamma = playerNode.SelectSingleNode("gamma");
            data.GammaRGB = double.Parse(xnGamma.Attributes["all"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.GammaR = double.Parse(xnGamma.Attributes["r"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.GammaG = double.Parse(xnGamma.Attributes["g"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.GammaB = double.Parse(xnGamma.Attributes["b"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            data.ColorSpaceModeID = int.Parse(playerNode.SelectSingleNode("colorspacemode").Attributes["modeid"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlNode xnWorkMode = playerNode.SelectSingleNode("workmode");
            WorkMode mode = new WorkMode();
            mode.DisplayMode = int.Parse(xnWorkMode.Attributes["displaymode"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            mode.PixelAdjust = int.Parse(xnWorkMode.Attributes["pixeladjust"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            mode.ZoomMode = int.Parse(xnWorkMode.Attributes["zoommode"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            mode.TestMode = int.Parse(xnWorkMode.Attributes["testmode"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            mode.Video2D3D = int.Parse(xnWorkMode.Attributes["video2d3d"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            mode.Hz50Or60 = int.Parse(xnWorkMode.Attributes["hz5060"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.WorkMode = mode;

            XmlNode xnBaseColor = playerNode.SelectSingleNode("basecolor");
            BaseColor baseClr = new BaseColor();
            baseClr.PixelAdjust = int.Parse(xnBaseColor.Attributes["pixeladjust"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            baseClr.OddEven = int.Parse(xnBaseColor.Attributes["oddeven"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            baseClr.Brightness = int.Parse(xnBaseColor.Attributes["brightness"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            baseClr.Color = int.Parse(xnBaseColor.Attributes["color"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.BaseColor = baseClr;

            XmlNode xnShadow = playerNode.SelectSingleNode("shadow");
            data.BlackTime = int.Parse(xnShadow.Attributes["blacktime"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.BlankTime = int.Parse(xnShadow.Attributes["blanktime"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode xnSignalSync = playerNode.SelectSingleNode("signalsync");
            SignalSync sync = new SignalSync();
            sync.Mode = int.Parse(xnSignalSync.Attributes["mode"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            sync.TTLRS232 = int.Parse(xnSignalSync.Attributes["ttlrs232"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.SignalSync = sync;

            XmlNode xnOutput = playerNode.SelectSingleNode("output");
            data.OutputStatus = int.Parse(xnOutput.Attributes["openstate"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode xnBackupOutput = playerNode.SelectSingleNode("backupoutput");
            data.BackupOutputStatus = int.Parse(xnBackupOutput.Attributes["openstate"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode xnVideoMode = playerNode.SelectSingleNode("videomode");
            data.VideoMode = xnVideoMode.Attributes["value"].Value.ToInt32();
            data.TestColor = xnVideoMode.Attributes["testcolor"].Value.ToInt32();


            XmlNode xnHDMIInput = playerNode.SelectSingleNode("hdmiinput");
            if (xnHDMIInput != null)
            {
                data.HDMIInputMode = int.Parse(xnHDMIInput.Attributes["value"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            else
            {
                data.HDMIInputMode = 0;
            }


            XmlNode xnMbCorrectionONOFF = playerNode.SelectSingleNode("MbCorrectionONOFF");
            if (xnMbCorrectionONOFF != null)
            {
                data.MbCorrectionONOFF = int.Parse(xnMbCorrectionONOFF.Attributes["value"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            else
            {
                data.MbCorrectionONOFF = 0;
            }

            XmlNode xnAssignAddrMode = playerNode.SelectSingleNode("AssignAddrMode");
            if (xnAssignAddrMode != null)
            {
                data.AssignAddrMode = int.Parse(xnAssignAddrMode.Attributes["value"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            else
            {
                data.AssignAddrMode = 0;
            }

            XmlNode xnPlayerType = playerNode.SelectSingleNode("playerType");
            if (xnPlayerType != null)
            {
                data.PlayerType = xnPlayerType.Attributes["value"].Value;
            }
            else
            {
                data.PlayerType = "";
            }

            XmlNode xnOffsetX = playerNode.SelectSingleNode("offsetX");
            if (xnOffsetX != null)
            {
                data.OffsetX = int.Parse(xnOffsetX.Attributes["value"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            else
            {
                data.OffsetX = 0;
            }

            XmlNode xnOffsetY = playerNode.SelectSingleNode("offsetY");
            if (xnOffsetY != null)
            {
                data.OffsetY = int.Parse(xnOffsetY.Attributes["value"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            else
            {
                data.OffsetY = 0;
            }





            /*2016-09-20 更新 级联机不是级联口都有*/
            XmlNode xnCascadeONOFF = playerNode.SelectSingleNode("cascadeONOFF");
            if (xnCascadeONOFF != null)
            {
                data.CascadeONOFF = int.Parse(xnCascadeONOFF.Attributes["value"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            else
            {
                data.CascadeONOFF = 0;
            }

            XmlNode xnCascadeSpeed = playerNode.SelectSingleNode("cascadeSpeed");
            if (xnCascadeSpeed != null)
            {
                data.CascadeSpeed = int.Parse(xnCascadeSpeed.Attributes["value"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            else
            {
                data.CascadeSpeed = 0;
            }

            // rightbottom and origin are each optional as a whole: a missing node gives the point
            // (0, 0), but a node that is present without x or y throws.
            XmlNode xnrighttop = playerNode.SelectSingleNode("rightbottom");
            if (xnrighttop != null)
            {
                data.RightBottom = new Point(int.Parse(xnrighttop.Attributes["x"].Value), int.Parse(xnrighttop.Attributes["y"].Value));
            }
            else
            {
                data.RightBottom = new Point(0, 0);
            }

            XmlNode xnorigin = playerNode.SelectSingleNode("origin");
            if (xnorigin != null)
            {
                data.Origin = new Point(int.Parse(xnorigin.Attributes["x"].Value), int.Parse(xnorigin.Attributes["y"].Value));
            }
            else
            {
                data.Origin = new Point(0, 0);
            }

            return data;
        }

        /// <summary>
        /// 读取某台单元的详细配置数据
        /// </summary>
        /// <param name="unitNode">item节点</param>
        /// <returns>单元播放器配置实例</returns>
        private static UnitData GetUnitData(XmlNode unitNode)
        {
            // A unit item carries its row and column as attributes and a smaller set of child
            // nodes than a player: brightness, colour temperature, brightRGB, gamma, colour space
            // mode, work mode, base colour and shadow. CreateUnitData writes this same set, so a
            // unit item round-trips through the two. Signal sync, output state, video mode and the
            // optional nodes are not read, and keep the defaults of a new UnitData.
            UnitData data = new UnitData();

            // Row and column are positions inside the player's unit grid; GetUnitPositionInScreen
            // later adds them to the player offsets.
            data.Row = int.Parse(unitNode.Attributes["row"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.Column = int.Parse(unitNode.Attributes["column"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            data.Brightness = int.Parse(unitNode.SelectSingleNode("brightness").Attributes["value"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.ColorTemperature = int.Parse(unitNode.SelectSingleNode("colortemperature").Attributes["value"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode xnbrightRGB = unitNode.SelectSingleNode("brightRGB");
            if (xnbrightRGB != null)
            {
                data.BrightnessR = int.Parse(xnbrightRGB.Attributes["r"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
                data.BrightnessG = int.Parse(xnbrightRGB.Attributes["g"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
                data.BrightnessB = int.Parse(xnbrightRGB.Attributes["b"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            else
            {
                data.BrightnessR = (int)(0.3 * 65535);
                data.BrightnessG = (int)(0.3 * 65535);
                data.BrightnessB = (int)(0.3 * 65535);
            }

            XmlNode xnGamma = unitNode.SelectSingleNode("gamma");
            data.GammaRGB = double.Parse(xnGamma.Attributes["all"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.GammaR = double.Parse(xnGamma.Attributes["r"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.GammaG = double.Parse(xnGamma.Attributes["g"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.GammaB = double.Parse(xnGamma.Attributes["b"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            data.ColorSpaceModeID = int.Parse(unitNode.SelectSingleNode("colorspacemode").Attributes["modeid"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlNode xnWorkMode = unitNode.SelectSingleNode("workmode");
            WorkMode mode = new WorkMode();
            mode.DisplayMode = int.Parse(xnWorkMode.Attributes["displaymode"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            mode.PixelAdjust = int.Parse(xnWorkMode.Attributes["pixeladjust"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            mode.ZoomMode = int.Parse(xnWorkMode.Attributes["zoommode"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            mode.TestMode = int.Parse(xnWorkMode.Attributes["testmode"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            mode.Video2D3D = int.Parse(xnWorkMode.Attributes["video2d3d"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            mode.Hz50Or60 = int.Parse(xnWorkMode.Attributes["hz5060"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.WorkMode = mode;

            XmlNode xnBaseColor = unitNode.SelectSingleNode("basecolor");
            BaseColor baseClr = new BaseColor();
            baseClr.PixelAdjust = int.Parse(xnBaseColor.Attributes["pixeladjust"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            baseClr.OddEven = int.Parse(xnBaseColor.Attributes["oddeven"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            baseClr.Brightness = int.Parse(xnBaseColor.Attributes["brightness"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            baseClr.Color = int.Parse(xnBaseColor.Attributes["color"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.BaseColor = baseClr;

            XmlNode xnShadow = unitNode.SelectSingleNode("shadow");
            data.BlackTime = int.Parse(xnShadow.Attributes["blacktime"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            data.BlankTime = int.Parse(xnShadow.Attributes["blanktime"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            return data;
        }

        /// <summary>
        /// 读取某台播放器数据
        /// </summary>
        /// <param name="node">node节点</param>
        /// <param name="pType">当前播放器类型</param>
        /// <returns>播放器的播放器配置信息</returns>
        private static PlayerBase GetSinglePlayer(XmlNode node, PlayerType pType)
        {
            PlayerBase baseP = null;

            // Every player is built as a PlayerTW54, so the returned PlayerBase can always be cast
            // back to PlayerTW54. GetUnitPositionInScreen, SetAllSinglePlayer, SetScreen50Data and
            // the sub-unit passes depend on that cast.
            PlayerTW54 player = new PlayerTW54();
            // isused and enable use bool.Parse, so both must be present and hold True or False in
            // some letter case; a missing attribute throws.
            player.IsUsed = bool.Parse(node.Attributes["isused"].Value);
            player.Enable = bool.Parse(node.Attributes["enable"].Value);
            player.Row = int.Parse(node.Attributes["row"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            player.Column = int.Parse(node.Attributes["column"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            // outputrowcount and outputcolumncount are optional. When one is absent, its count
            // keeps the value a new PlayerTW54 starts with, and GetUnitPositionInScreen adds that
            // value for this player.
            if (node.Attributes["outputrowcount"] != null)
                player.OutputRowCount = int.Parse(node.Attributes["outputrowcount"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            if (node.Attributes["outputcolumncount"] != null)
                player.OutputColumnCount = int.Parse(node.Attributes["outputcolumncount"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            // The ip and backupip child elements must exist. Their value strings are stored as
            // written, with no checking of the address format.
            player.IP = node.SelectSingleNode("ip").Attributes["value"].Value;

            // The player's enablebackup is separate from the screen-wide one and is parsed with
            // bool.Parse, so it must be present.
            player.EnableBackup = bool.Parse(node.Attributes["enablebackup"].Value);
            player.BackupIP = node.SelectSingleNode("backupip").Attributes["value"].Value;

            // packetdelay and sendwait are required on every player item, in addition to the
            // screen-wide values.
            player.PacketDelay = int.Parse(node.Attributes["packetdelay"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            player.SendWait = int.Parse(node.Attributes["sendwait"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            // Color is stored as "R,G,B" in decimal, for example "255,0,0", the form
            // SetAllSinglePlayer writes.
            string strColor = node.Attributes["Color"].Value;
            string[] color = strColor.Split(new char[] { ',' });
            player.GroupColor = Color.FromArgb(color[0].ToInt32(), color[1].ToInt32(), color[2].ToInt32());

            bool bIsMain = false;
            // A value that is not a valid boolean leaves IsMain at its default instead of
            // throwing, but the attribute itself must exist.
            if (bool.TryParse(node.Attributes["isMain"].Value, out bIsMain))
            {
                player.IsMain = bIsMain;
            }

            int playerID = 0;
            // An id that is not a number becomes 0, so several unreadable ids would all share 0
            // and GetPlayerByID would only find the first of them.
            if (int.TryParse(node.Attributes["id"].Value, out playerID))
            {
                player.ID = playerID;
            }
            else
            {
                player.ID = 0;
            }


            // subID is a ';'-separated list, such as "3;4;5". An empty attribute splits into one
            // empty string, which the single non-number case below turns into an empty list.
            string subIDStr = node.Attributes["subID"].Value;
            // Split on ';' always returns at least one element: "7" gives one ID, and "3;4;5"
            // gives three in that order. That order later decides each sub-unit's AddrY.
            IList<string> list = subIDStr.Split(new char[] { ';' });
            if (list.Count == 0)
            {
                player.SubIDList = new List<int>();
            }
            else if (list.Count == 1 && !list[0].IsInt32())
            {
                player.SubIDList = new List<int>();
            }
            else
            {
                IList<int> subIDList = new List<int>();
                for (int i = 0; i < list.Count; i++)
                {
                    subIDList.Add(list[i].ToInt32());
                }
                player.SubIDList = subIDList;
            }

            // subUnitCount is stored separately from SubIDList and is not compared with the number
            // of IDs; SetAllSinglePlayer writes it back unchanged.
            player.SubUnitCount = node.Attributes["subUnitCount"].Value.ToInt32();

            string strClr = node.Attributes["Color"].Value;
            string[] arrayClr = strClr.Split(new char[] { ',' });
            player.GroupColor = Color.FromArgb(arrayClr[0].ToInt32(), arrayClr[1].ToInt32(), arrayClr[2].ToInt32());

            // Data gets its own PlayerData instance, read from this same item node.
            player.Data = GetSinglePlayerData(node);

            baseP = player;
            return baseP;
        }

        #endregion

        #region 导入配置数据

        /// <summary>
        /// 导入屏幕配置信息
        /// </summary>
        /// <param name="dataFile">满屏异方大屏幕配置数据文件</param>
        /// <returns>屏幕配置数据</returns>
        public static ScreenBase ImportScreenData(string dataFile)
        {
            // Loads a full screen file chosen by the caller: screen attributes, global settings,
            // groups, one player per grid cell, and then the links from main players to their
            // sub-units. The screen's PlayerType comes from the root type attribute, while each
            // player's PlayerType is set to Player54. Get50ScreenData loads the fixed Data-50.xml
            // the same way but sets both to Player54.
            ScreenBase scrB = Screen.Create<ScreenBase>();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(dataFile);
            XmlNode root = xmlDoc.SelectSingleNode("root");

            // Enum.Parse accepts a member name or a number. The root must carry type, the same
            // attribute that GetPreTVPlayerType and SetPreTVPlayerType use.
            PlayerType pType = (PlayerType)Enum.Parse(typeof(PlayerType), xmlDoc.SelectSingleNode("root").Attributes["type"].Value);

            Screen50 scr = Screen.Create<Screen50>();
            XmlNode screen = xmlDoc.SelectSingleNode("root/screen");
            // row and column give the grid size in players. The loop below looks up exactly
            // PlayerRowCount × PlayerColumnCount items, so a 2×3 screen needs items for rows 0–1
            // and columns 0–2, and any extra items in the file are ignored.
            scr.PlayerRowCount = int.Parse(screen.Attributes["row"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            scr.PlayerColumnCount = int.Parse(screen.Attributes["column"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            // packetdelay and sendwait appear both on the screen and on each player item, and are
            // read separately into the screen and into each player.
            scr.PacketDelay = int.Parse(screen.Attributes["packetdelay"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            scr.SendWait = int.Parse(screen.Attributes["sendwait"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            // These output counts are screen-wide; each player item may carry its own
            // outputrowcount and outputcolumncount.
            scr.OutputRowCount = int.Parse(screen.Attributes["OutputRowCount"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            scr.OutputColumnCount = int.Parse(screen.Attributes["OutputColumnCount"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            scr.CommonZoom = int.Parse(screen.Attributes["commonzoom"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            scr.UnitMonitorZoom = int.Parse(screen.Attributes["unitmonitorzoom"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            scr.EarlyWarnTemperature = double.Parse(screen.Attributes["earlywarntemperature"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            scr.WarnTemperature = double.Parse(screen.Attributes["warntemperature"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            scr.TimeInterval = int.Parse(screen.Attributes["timeInterval"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            // enablebackup is required and parsed with bool.Parse. SetScreen50Data writes it with
            // bool.ToString, which gives True or False.
            scr.EnableBackup = bool.Parse(screen.Attributes["enablebackup"].Value);

            // The global settings sit at root/screen/players/global and are read like a player's.
            // If the node is missing, GetGlobalPlayer throws on its first read.
            scr.GlobalData = GetGlobalPlayer(xmlDoc.SelectSingleNode("root/screen/players/global"));
            XmlNodeList groupLineList = screen.SelectNodes("group/item");
            scr.Group = new List<IList<int>>();
            foreach (XmlNode groupLine in groupLineList)
            {
                IList<int> lst = new List<int>();
                // Group ids are ';'-separated, and entries that are not integers are skipped, so a
                // trailing ';' or an empty attribute gives fewer or no ids instead of an error.
                string[] arrayGroup = groupLine.Attributes["ids"].Value.Split(new char[] { ';' });
                foreach (string strID in arrayGroup)
                {
                    if (strID.IsInt32())
                    {
                        lst.Add(strID.ToInt32());
                    }
                }
                scr.Group.Add(lst);
            }

            // Players are looked up cell by cell in row-major order, so scr.Players ends up
            // ordered by row and then column, whatever the order in the file. Every cell in the
            // grid must have an item, or GetSinglePlayer receives null.
            for (int row = 0; row < scr.PlayerRowCount; row++)
            {
                for (int column = 0; column < scr.PlayerColumnCount; column++)
                {
                    // The XPath compares the row and column attributes as text, so a value written
                    // as "1" matches but " 1" or "01" would not. SetAllSinglePlayer writes them
                    // with the invariant culture, which gives the plain form.
                    XmlNode node = xmlDoc.SelectSingleNode(@"root/screen/players/single/item[@row='" + row + "'][@column='" + column + "']");
                    PlayerBase player = GetSinglePlayer(node, pType);
                    player.PlayerType = PlayerType.Player54;
                    scr.Players.Add(player);
                }
            }

            #region 单元

            // A second pass is needed because a sub-unit ID can refer to a player that comes later
            // in the grid, and the lookup only works once all players are loaded.
            foreach (PlayerBase player in scr.Players)
            {
                // Only main players with at least one sub ID are processed. A sub-unit listed by
                // two main players is added to both SubPlayerData lists and keeps the AddrY from
                // whichever is processed last.
                if (player.IsMain && player.SubIDList != null && player.SubIDList.Count > 0)
                {
                    // Sub-units get AddrX 1 and AddrY 1, 2, 3… in SubIDList order, so they form a
                    // single column. Every listed ID must exist and be a PlayerTW54, or sub is
                    // null and the next line throws.
                    int y = 1;
                    int x = 1;
                    foreach (int id in player.SubIDList)
                    {
                        PlayerTW54 sub = GetPlayerByID(scr.Players, id) as PlayerTW54;

                        sub.AddrX = x;
                        sub.AddrY = y;

                        y++;
                        (player as PlayerTW54).SubPlayerData.Add(sub);
                    }
                }
            }
            #endregion
            scrB = scr;
            scrB.PlayerType = pType;
            xmlDoc = null;
            return scrB;
        }

        /// <summary>
        /// 读取屏幕配置信息
        /// </summary>
        /// <returns>屏幕配置数据</returns>
        public static ScreenBase Get50ScreenData()
        {
            // Reads the working screen from evnPath plus /Data/Data-50.xml, the same relative path
            // as DATA_FILE_50. evnPath must be set first: if it is null, the string concatenation
            // gives /Data/Data-50.xml, a path from the drive root instead of the program folder.
            ScreenBase scrB = Screen.Create<ScreenBase>();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(evnPath + @"/Data/Data-50.xml");
            XmlNode root = xmlDoc.SelectSingleNode("root");
            Screen50 scr = Screen.Create<Screen50>();
            XmlNode screen = xmlDoc.SelectSingleNode("root/screen");
            scr.PlayerRowCount = int.Parse(screen.Attributes["row"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            scr.PlayerColumnCount = int.Parse(screen.Attributes["column"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            scr.PacketDelay = int.Parse(screen.Attributes["packetdelay"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            scr.SendWait = int.Parse(screen.Attributes["sendwait"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            scr.CommonZoom = int.Parse(screen.Attributes["commonzoom"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            scr.UnitMonitorZoom = int.Parse(screen.Attributes["unitmonitorzoom"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            scr.EarlyWarnTemperature = double.Parse(screen.Attributes["earlywarntemperature"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            scr.WarnTemperature = double.Parse(screen.Attributes["warntemperature"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            scr.TimeInterval = int.Parse(screen.Attributes["timeInterval"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            scr.EnableBackup = bool.Parse(screen.Attributes["enablebackup"].Value);
            scr.OutputRowCount = int.Parse(screen.Attributes["OutputRowCount"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            scr.OutputColumnCount = int.Parse(screen.Attributes["OutputColumnCount"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            scr.GlobalData = GetGlobalPlayer(xmlDoc.SelectSingleNode("root/screen/players/global"));
            XmlNodeList groupLineList = screen.SelectNodes("group/item");
            scr.Group = new List<IList<int>>();
            foreach (XmlNode groupLine in groupLineList)
            {
                IList<int> lst = new List<int>();
                string[] arrayGroup = groupLine.Attributes["ids"].Value.Split(new char[] { ';' });
                foreach (string strID in arrayGroup)
                {
                    if (strID.IsInt32())
                    {
                        lst.Add(strID.ToInt32());
                    }
                }
                scr.Group.Add(lst);
            }
            // Uses the same row-major cell lookup as ImportScreenData, but the player type passed
            // in and set on each player is fixed to Player54 instead of being read from the file.
            for (int row = 0; row < scr.PlayerRowCount; row++)
            {
                for (int column = 0; column < scr.PlayerColumnCount; column++)
                {
                    XmlNode node = xmlDoc.SelectSingleNode(@"root/screen/players/single/item[@row='" + row + "'][@column='" + column + "']");
                    PlayerBase player = GetSinglePlayer(node, PlayerType.Player54);
                    player.PlayerType = PlayerType.Player54;
                    scr.Players.Add(player);
                }
            }

            #region 单元

            foreach (PlayerBase player in scr.Players)
            {
                if (player.IsMain && player.SubIDList != null && player.SubIDList.Count > 0)
                {
                    int y = 1;
                    int x = 1;
                    foreach (int id in player.SubIDList)
                    {
                        PlayerTW54 sub = GetPlayerByID(scr.Players, id) as PlayerTW54;

                        sub.AddrX = x;
                        sub.AddrY = y;

                        y++;
                        (player as PlayerTW54).SubPlayerData.Add(sub);

                    }
                }
            }
            #endregion
            scrB = scr;
            scrB.PlayerType = PlayerType.Player54;
            xmlDoc = null;
            return scrB;
        }


        /// <summary>
        /// Builds a new playerRow × playercolumn screen. Screen-level timing, zoom and temperature
        /// values come from Default-50.xml, while grid and output sizes come from the arguments.
        /// Groups and sub-unit links are not created.
        /// </summary>
        public static ScreenBase GetDefault50ScreenData(int playerRow, int playercolumn, int outputUnitRow, int outputUnitColumn)
        {
            ScreenBase scrB = Screen.Create<ScreenBase>();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            // evnPath must be set, as for Get50ScreenData. The template file must provide the
            // screen attributes read below, the global node, and a player item at row 0, column 0.
            xmlDoc.Load(evnPath + @"/Data/Default-50.xml");
            XmlNode root = xmlDoc.SelectSingleNode("root");
            Screen50 scr = Screen.Create<Screen50>();
            XmlNode screen = xmlDoc.SelectSingleNode("root/screen");
            scr.PlayerRowCount = playerRow;
            scr.PlayerColumnCount = playercolumn;

            scr.PacketDelay = int.Parse(screen.Attributes["packetdelay"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            scr.SendWait = int.Parse(screen.Attributes["sendwait"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);

            scr.CommonZoom = int.Parse(screen.Attributes["commonzoom"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            scr.UnitMonitorZoom = int.Parse(screen.Attributes["unitmonitorzoom"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            // Here the temperatures are parsed as int, so the template's earlywarntemperature and
            // warntemperature must be whole numbers such as "45"; a value like "45.5" throws.
            scr.EarlyWarnTemperature = int.Parse(screen.Attributes["earlywarntemperature"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            scr.WarnTemperature = int.Parse(screen.Attributes["warntemperature"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            scr.TimeInterval = int.Parse(screen.Attributes["timeInterval"].Value, System.Globalization.NumberFormatInfo.InvariantInfo);
            scr.EnableBackup = bool.Parse(screen.Attributes["enablebackup"].Value);
            scr.OutputRowCount = outputUnitRow;
            scr.OutputColumnCount = outputUnitColumn;

            scr.GlobalData = GetGlobalPlayer(xmlDoc.SelectSingleNode("root/screen/players/global"));

            for (int row = 0, i = 0; row < scr.PlayerRowCount; row++)
            {
                for (int column = 0; column < scr.PlayerColumnCount; column++)
                {
                    // Every player is cloned from the same template item at row 0, column 0, then
                    // given its own position.
                    XmlNode node = xmlDoc.SelectSingleNode(@"root/screen/players/single/item[@row='" + 0 + "'][@column='" + 0 + "']");
                    // Each call to GetSinglePlayer parses the template again, so every player gets
                    // its own objects, including its own PlayerData and SubIDList, and changing
                    // one player later does not change the others. Settings not overwritten below,
                    // such as IP, IsMain and the sub ID list, are taken from the template as they
                    // are.
                    PlayerBase player = GetSinglePlayer(node, PlayerType.Player54);
                    player.Row = row;
                    player.Column = column;
                    // New players start unused until they are configured.
                    player.IsUsed = false;
                    // IDs run 0, 1, 2… in row-major order; in a 2×3 grid the player at row 1,
                    // column 2 gets ID 1×3 + 2 = 5.
                    player.ID = (i++);
                    (player as PlayerTW54).OutputRowCount = outputUnitRow;
                    (player as PlayerTW54).OutputColumnCount = outputUnitColumn;
                    player.PlayerType = PlayerType.Player54;
                    scr.Players.Add(player);
                }
            }

            scrB = scr;
            xmlDoc = null;
            scrB.PlayerType = PlayerType.Player54;
            return scrB;
        }

        /// <summary>
        /// 给定实时配置的行列地址,创建默认的数据(可能用于QC补全时,获取默认的补全值)
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="column">列</param>
        /// <returns>默认的单元配置数据</returns>
        public static UnitData CreateDefaultUnitData(int row, int column)
        {
            // Takes the settings of the unit at row 0, column 0 of the template player at row 0,
            // column 0 in Default-50.xml, then replaces only its row and column. The template must
            // have root/screen/players/single/item with an outputData/unit/item child at those
            // positions. Otherwise playerNode or unitNode is null, and the next select or
            // GetUnitData throws. Each call reloads the file, so the returned UnitData is always a
            // new object.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(evnPath + @"/Data/Default-50.xml");
            XmlNode root = xmlDoc.SelectSingleNode("root");
            XmlNode screen = xmlDoc.SelectSingleNode("root/screen");
            XmlNode playerNode = xmlDoc.SelectSingleNode(@"root/screen/players/single/item[@row='" + 0 + "'][@column='" + 0 + "']");
            XmlNode unitNode = playerNode.SelectSingleNode(@"outputData/unit/item[@row='" + 0 + "'][@column='" + 0 + "']");
            UnitData data = GetUnitData(unitNode);
            data.Row = row;
            data.Column = column;
            xmlDoc = null;
            return data;
        }

        /// <summary>
        /// 保存输出单元配置数据
        /// </summary>
        /// <param name="xmlDoc">xml文档对象</param>
        /// <param name="node">目标节点</param>
        /// <param name="unitDatas">单元信息</param>
        private static void CreateUnitData(XmlDocument xmlDoc, XmlNode node, IList<UnitData> unitDatas)
        {
            // Appends one unit element to node and writes one item per UnitData, in list order,
            // with row and column attributes and the children GetUnitData reads. Called on an
            // outputData node, this gives the outputData/unit/item layout that
            // CreateDefaultUnitData looks up. An empty list still writes an empty unit element.
            XmlNode unitList = xmlDoc.CreateNode(XmlNodeType.Element, "unit", "");
            node.AppendChild(unitList);
            foreach (UnitData data in unitDatas)
            {
                XmlNode item = xmlDoc.CreateNode(XmlNodeType.Element, "item", "");
                unitList.AppendChild(item);
                XmlAttribute row = xmlDoc.CreateAttribute("row");
                item.Attributes.Append(row);
                // Values are written with the invariant culture so the int.Parse and double.Parse
                // calls in the readers, which also use it, accept them on any locale.
                item.Attributes["row"].Value = data.Row.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                XmlAttribute column = xmlDoc.CreateAttribute("column");
                item.Attributes.Append(column);
                item.Attributes["column"].Value = data.Column.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

                #region 整屏配置数据

                XmlNode brightness = xmlDoc.CreateNode(XmlNodeType.Element, "brightness", "");
                item.AppendChild(brightness);
                XmlAttribute brightness_value = xmlDoc.CreateAttribute("value");
                brightness.Attributes.Append(brightness_value);
                // Each new child is appended to item before its value is set through
                // item.SelectSingleNode. That select returns the first child with the name, which
                // is the one just made only because item starts empty for each unit.
                item.SelectSingleNode("brightness").Attributes["value"].Value = data.Brightness.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

                XmlNode colortemperature = xmlDoc.CreateNode(XmlNodeType.Element, "colortemperature", "");
                item.AppendChild(colortemperature);
                XmlAttribute colortemperature_value = xmlDoc.CreateAttribute("value");
                colortemperature.Attributes.Append(colortemperature_value);
                item.SelectSingleNode("colortemperature").Attributes["value"].Value = data.ColorTemperature.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

                XmlNode bri_rgb = xmlDoc.CreateNode(XmlNodeType.Element, "brightRGB", "");
                item.AppendChild(bri_rgb);
                XmlAttribute bri_r = xmlDoc.CreateAttribute("r");
                bri_rgb.Attributes.Append(bri_r);
                item.SelectSingleNode("brightRGB").Attributes["r"].Value = data.BrightnessR.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                XmlAttribute bri_g = xmlDoc.CreateAttribute("g");
                bri_rgb.Attributes.Append(bri_g);
                item.SelectSingleNode("brightRGB").Attributes["g"].Value = data.BrightnessG.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                XmlAttribute bri_b = xmlDoc.CreateAttribute("b");
                bri_rgb.Attributes.Append(bri_b);
                item.SelectSingleNode("brightRGB").Attributes["b"].Value = data.BrightnessB.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

                XmlNode gamma = xmlDoc.CreateNode(XmlNodeType.Element, "gamma", "");
                item.AppendChild(gamma);
                XmlAttribute gamma_all = xmlDoc.CreateAttribute("all");
                gamma.Attributes.Append(gamma_all);
                // Gamma values are doubles written with the invariant culture, so 2.2 is written
                // as "2.2" on every locale, and double.Parse in GetUnitData reads it back.
                gamma.Attributes["all"].Value = data.GammaRGB.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                bri_r = xmlDoc.CreateAttribute("r");
                gamma.Attributes.Append(bri_r);
                gamma.Attributes["r"].Value = data.GammaR.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                bri_g = xmlDoc.CreateAttribute("g");
                gamma.Attributes.Append(bri_g);
                gamma.Attributes["g"].Value = data.GammaG.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                bri_b = xmlDoc.CreateAttribute("b");
                gamma.Attributes.Append(bri_b);
                gamma.Attributes["b"].Value = data.GammaB.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

                XmlNode colorSpaceMode = xmlDoc.CreateNode(XmlNodeType.Element, "colorspacemode", "");
                item.AppendChild(colorSpaceMode);
                XmlAttribute colorSpaceMode_modeID = xmlDoc.CreateAttribute("modeid");
                colorSpaceMode.Attributes.Append(colorSpaceMode_modeID);
                item.SelectSingleNode("colorspacemode").Attributes["modeid"].Value = data.ColorSpaceModeID.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

                // WorkMode and BaseColor are read from data without a null check; a UnitData whose
                // WorkMode or BaseColor is null throws at the first property read.
                WorkMode mode = data.WorkMode;
                XmlNode workMode = xmlDoc.CreateNode(XmlNodeType.Element, "workmode", "");
                item.AppendChild(workMode);
                XmlAttribute displayMode = xmlDoc.CreateAttribute("displaymode");
                workMode.Attributes.Append(displayMode);
                workMode.Attributes["displaymode"].Value = mode.DisplayMode.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                XmlAttribute pixelAdjust = xmlDoc.CreateAttribute("pixeladjust");
                workMode.Attributes.Append(pixelAdjust);
                workMode.Attributes["pixeladjust"].Value = mode.PixelAdjust.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                XmlAttribute zoomMode = xmlDoc.CreateAttribute("zoommode");
                workMode.Attributes.Append(zoomMode);
                workMode.Attributes["zoommode"].Value = mode.ZoomMode.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                XmlAttribute testMode = xmlDoc.CreateAttribute("testmode");
                workMode.Attributes.Append(testMode);
                workMode.Attributes["testmode"].Value = mode.TestMode.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                XmlAttribute video2D3D = xmlDoc.CreateAttribute("video2d3d");
                workMode.Attributes.Append(video2D3D);
                workMode.Attributes["video2d3d"].Value = mode.Video2D3D.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                // The attribute for Hz50Or60 is named hz5060, the name every reader in this class
                // uses.
                XmlAttribute mode3D2D = xmlDoc.CreateAttribute("hz5060");
                workMode.Attributes.Append(mode3D2D);
                workMode.Attributes["hz5060"].Value = mode.Hz50Or60.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

                BaseColor baseColor = data.BaseColor;
                XmlNode base_color = xmlDoc.CreateNode(XmlNodeType.Element, "basecolor", "");
                item.AppendChild(base_color);
                XmlAttribute t1 = xmlDoc.CreateAttribute("pixeladjust");
                base_color.Attributes.Append(t1);
                base_color.Attributes["pixeladjust"].Value = baseColor.PixelAdjust.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                XmlAttribute base_oddeven = xmlDoc.CreateAttribute("oddeven");
                base_color.Attributes.Append(base_oddeven);
                base_color.Attributes["oddeven"].Value = baseColor.OddEven.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                XmlAttribute base_brightness = xmlDoc.CreateAttribute("brightness");
                base_color.Attributes.Append(base_brightness);
                base_color.Attributes["brightness"].Value = baseColor.Brightness.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                XmlAttribute base_color_value = xmlDoc.CreateAttribute("color");
                base_color.Attributes.Append(base_color_value);
                base_color.Attributes["color"].Value = baseColor.Color.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

                XmlNode shadow = xmlDoc.CreateNode(XmlNodeType.Element, "shadow", "");
                item.AppendChild(shadow);
                XmlAttribute blacktime = xmlDoc.CreateAttribute("blacktime");
                shadow.Attributes.Append(blacktime);
                shadow.Attributes["blacktime"].Value = data.BlackTime.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                XmlAttribute balnktime = xmlDoc.CreateAttribute("blanktime");
                shadow.Attributes.Append(balnktime);
                shadow.Attributes["blanktime"].Value = data.BlankTime.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

                #endregion
            }
        }

        /// <summary>
        /// 创建输出数据节点
        /// </summary>
        /// <param name="xmlDoc">xml文档实例</param>
        /// <param name="node">要添加到的目标节点</param>
        /// <param name="pType">播放器类型</param>
        /// <param name="outputName">输出节点名称 - 一般是整屏和单个输出</param>
        /// <param name="data">当前播放器配置信息</param>
        /// <returns>输出节点</returns>
        private static XmlNode CreateOutputData(XmlDocument xmlDoc, XmlNode node, PlayerType pType, string outputName, PlayerData data)
        {
            // Creates a child element named outputName under node, fills it with the shared
            // settings and returns it so the caller can add more. It writes a narrower set than
            // SetGlobalPlayer: no signal sync, video mode or optional nodes. It does include
            // output, backup output, rightbottom and origin.
            XmlNode retNode = null;

            retNode = xmlDoc.CreateNode(XmlNodeType.Element, outputName, "");
            node.AppendChild(retNode);

            XmlNode brightness = xmlDoc.CreateNode(XmlNodeType.Element, "brightness", "");
            retNode.AppendChild(brightness);
            XmlAttribute brightness_value = xmlDoc.CreateAttribute("value");
            brightness.Attributes.Append(brightness_value);
            // retNode is new and empty, so SelectSingleNode finds exactly the brightness node
            // appended just above.
            retNode.SelectSingleNode("brightness").Attributes["value"].Value = data.Brightness.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode colortemperature = xmlDoc.CreateNode(XmlNodeType.Element, "colortemperature", "");
            retNode.AppendChild(colortemperature);
            XmlAttribute colortemperature_value = xmlDoc.CreateAttribute("value");
            colortemperature.Attributes.Append(colortemperature_value);
            retNode.SelectSingleNode("colortemperature").Attributes["value"].Value = data.ColorTemperature.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode bri_rgb = xmlDoc.CreateNode(XmlNodeType.Element, "brightRGB", "");
            retNode.AppendChild(bri_rgb);
            XmlAttribute bri_r = xmlDoc.CreateAttribute("r");
            bri_rgb.Attributes.Append(bri_r);
            retNode.SelectSingleNode("brightRGB").Attributes["r"].Value = data.BrightnessR.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute bri_g = xmlDoc.CreateAttribute("g");
            bri_rgb.Attributes.Append(bri_g);
            retNode.SelectSingleNode("brightRGB").Attributes["g"].Value = data.BrightnessG.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute bri_b = xmlDoc.CreateAttribute("b");
            bri_rgb.Attributes.Append(bri_b);
            retNode.SelectSingleNode("brightRGB").Attributes["b"].Value = data.BrightnessB.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode gamma = xmlDoc.CreateNode(XmlNodeType.Element, "gamma", "");
            retNode.AppendChild(gamma);
            XmlAttribute gamma_all = xmlDoc.CreateAttribute("all");
            gamma.Attributes.Append(gamma_all);
            gamma.Attributes["all"].Value = data.GammaRGB.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            bri_r = xmlDoc.CreateAttribute("r");
            gamma.Attributes.Append(bri_r);
            gamma.Attributes["r"].Value = data.GammaR.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            bri_g = xmlDoc.CreateAttribute("g");
            gamma.Attributes.Append(bri_g);
            gamma.Attributes["g"].Value = data.GammaG.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            bri_b = xmlDoc.CreateAttribute("b");
            gamma.Attributes.Append(bri_b);
            gamma.Attributes["b"].Value = data.GammaB.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode colorSpaceMode = xmlDoc.CreateNode(XmlNodeType.Element, "colorspacemode", "");
            retNode.AppendChild(colorSpaceMode);
            XmlAttribute colorSpaceMode_modeID = xmlDoc.CreateAttribute("modeid");
            colorSpaceMode.Attributes.Append(colorSpaceMode_modeID);
            retNode.SelectSingleNode("colorspacemode").Attributes["modeid"].Value = data.ColorSpaceModeID.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            WorkMode mode = data.WorkMode;
            XmlNode workMode = xmlDoc.CreateNode(XmlNodeType.Element, "workmode", "");
            retNode.AppendChild(workMode);
            XmlAttribute displayMode = xmlDoc.CreateAttribute("displaymode");
            workMode.Attributes.Append(displayMode);
            workMode.Attributes["displaymode"].Value = mode.DisplayMode.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute pixelAdjust = xmlDoc.CreateAttribute("pixeladjust");
            workMode.Attributes.Append(pixelAdjust);
            workMode.Attributes["pixeladjust"].Value = mode.PixelAdjust.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute zoomMode = xmlDoc.CreateAttribute("zoommode");
            workMode.Attributes.Append(zoomMode);
            workMode.Attributes["zoommode"].Value = mode.ZoomMode.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute testMode = xmlDoc.CreateAttribute("testmode");
            workMode.Attributes.Append(testMode);
            workMode.Attributes["testmode"].Value = mode.TestMode.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute video2D3D = xmlDoc.CreateAttribute("video2d3d");
            workMode.Attributes.Append(video2D3D);
            workMode.Attributes["video2d3d"].Value = mode.Video2D3D.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute mode3D2D = xmlDoc.CreateAttribute("hz5060");
            workMode.Attributes.Append(mode3D2D);
            workMode.Attributes["hz5060"].Value = mode.Hz50Or60.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            BaseColor baseColor = data.BaseColor;
            XmlNode base_color = xmlDoc.CreateNode(XmlNodeType.Element, "basecolor", "");
            retNode.AppendChild(base_color);
            XmlAttribute t1 = xmlDoc.CreateAttribute("pixeladjust");
            base_color.Attributes.Append(t1);
            base_color.Attributes["pixeladjust"].Value = baseColor.PixelAdjust.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute base_oddeven = xmlDoc.CreateAttribute("oddeven");
            base_color.Attributes.Append(base_oddeven);
            base_color.Attributes["oddeven"].Value = baseColor.OddEven.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute base_brightness = xmlDoc.CreateAttribute("brightness");
            base_color.Attributes.Append(base_brightness);
            base_color.Attributes["brightness"].Value = baseColor.Brightness.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute base_color_value = xmlDoc.CreateAttribute("color");
            base_color.Attributes.Append(base_color_value);
            base_color.Attributes["color"].Value = baseColor.Color.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode shadow = xmlDoc.CreateNode(XmlNodeType.Element, "shadow", "");
            retNode.AppendChild(shadow);
            XmlAttribute blacktime = xmlDoc.CreateAttribute("blacktime");
            shadow.Attributes.Append(blacktime);
            shadow.Attributes["blacktime"].Value = data.BlackTime.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute balnktime = xmlDoc.CreateAttribute("blanktime");
            shadow.Attributes.Append(balnktime);
            shadow.Attributes["blanktime"].Value = data.BlankTime.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlNode output = xmlDoc.CreateNode(XmlNodeType.Element, "output", "");
            retNode.AppendChild(output);
            XmlAttribute openstate = xmlDoc.CreateAttribute("openstate");
            output.Attributes.Append(openstate);
            output.Attributes["openstate"].Value = data.OutputStatus.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode backupOutput = xmlDoc.CreateNode(XmlNodeType.Element, "backupoutput", "");
            retNode.AppendChild(backupOutput);
            XmlAttribute backup_openstate = xmlDoc.CreateAttribute("openstate");
            backupOutput.Attributes.Append(backup_openstate);
            backupOutput.Attributes["openstate"].Value = data.BackupOutputStatus.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            // rightbottom and origin are written as x and y attributes with the invariant culture,
            // the form GetSinglePlayerData reads back as points.
            XmlNode rightbottom = xmlDoc.CreateNode(XmlNodeType.Element, "rightbottom", "");
            retNode.AppendChild(rightbottom);
            XmlAttribute rightbottom_x = xmlDoc.CreateAttribute("x");
            rightbottom.Attributes.Append(rightbottom_x);
            rightbottom.Attributes["x"].Value = data.RightBottom.X.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute rightbottom_y = xmlDoc.CreateAttribute("y");
            rightbottom.Attributes.Append(rightbottom_y);
            rightbottom.Attributes["y"].Value = data.RightBottom.Y.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode originNode = xmlDoc.CreateNode(XmlNodeType.Element, "origin", "");
            retNode.AppendChild(originNode);
            // The rightbottom_x and rightbottom_y variables are reused for origin; the attributes
            // themselves are new ones from CreateAttribute, so rightbottom keeps its own.
            rightbottom_x = xmlDoc.CreateAttribute("x");
            originNode.Attributes.Append(rightbottom_x);
            originNode.Attributes["x"].Value = data.Origin.X.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            rightbottom_y = xmlDoc.CreateAttribute("y");
            originNode.Attributes.Append(rightbottom_y);
            originNode.Attributes["y"].Value = data.Origin.Y.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            return retNode;
        }

        /// <summary>
        /// 写入全局配置数据
        /// </summary>
        /// <param name="xmlDoc">xml文档实例</param>
        /// <param name="playerData">播放器配置信息</param>
        /// <param name="itemNode">保存到目标节点</param>
        private static void SetGlobalPlayer(XmlDocument xmlDoc, PlayerData playerData, XmlNode itemNode)
        {
            // Appends the full settings set to itemNode, covering every node GetGlobalPlayer and
            // GetSinglePlayerData read, optional ones included, so a saved file always has them.
            // Values are set through itemNode.SelectSingleNode, which takes the first child of
            // that name. itemNode must therefore not already hold these children, which is why
            // SetScreen50Data clears global with RemoveAll and gives each player a new item node.
            XmlNode brightness = xmlDoc.CreateNode(XmlNodeType.Element, "brightness", "");
            itemNode.AppendChild(brightness);
            XmlAttribute brightness_value = xmlDoc.CreateAttribute("value");
            brightness.Attributes.Append(brightness_value);
            itemNode.SelectSingleNode("brightness").Attributes["value"].Value = playerData.Brightness.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode colortemperature = xmlDoc.CreateNode(XmlNodeType.Element, "colortemperature", "");
            itemNode.AppendChild(colortemperature);
            XmlAttribute colortemperature_value = xmlDoc.CreateAttribute("value");
            colortemperature.Attributes.Append(colortemperature_value);
            itemNode.SelectSingleNode("colortemperature").Attributes["value"].Value = playerData.ColorTemperature.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode bri_rgb = xmlDoc.CreateNode(XmlNodeType.Element, "brightRGB", "");
            itemNode.AppendChild(bri_rgb);
            XmlAttribute bri_r = xmlDoc.CreateAttribute("r");
            bri_rgb.Attributes.Append(bri_r);
            itemNode.SelectSingleNode("brightRGB").Attributes["r"].Value = playerData.BrightnessR.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute bri_g = xmlDoc.CreateAttribute("g");
            bri_rgb.Attributes.Append(bri_g);
            itemNode.SelectSingleNode("brightRGB").Attributes["g"].Value = playerData.BrightnessG.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute bri_b = xmlDoc.CreateAttribute("b");
            bri_rgb.Attributes.Append(bri_b);
            itemNode.SelectSingleNode("brightRGB").Attributes["b"].Value = playerData.BrightnessB.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode gamma = xmlDoc.CreateNode(XmlNodeType.Element, "gamma", "");
            itemNode.AppendChild(gamma);
            XmlAttribute gamma_all = xmlDoc.CreateAttribute("all");
            gamma.Attributes.Append(gamma_all);
            gamma.Attributes["all"].Value = playerData.GammaRGB.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            bri_r = xmlDoc.CreateAttribute("r");
            gamma.Attributes.Append(bri_r);
            gamma.Attributes["r"].Value = playerData.GammaR.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            bri_g = xmlDoc.CreateAttribute("g");
            gamma.Attributes.Append(bri_g);
            gamma.Attributes["g"].Value = playerData.GammaG.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            bri_b = xmlDoc.CreateAttribute("b");
            gamma.Attributes.Append(bri_b);
            gamma.Attributes["b"].Value = playerData.GammaB.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode colorSpaceMode = xmlDoc.CreateNode(XmlNodeType.Element, "colorspacemode", "");
            itemNode.AppendChild(colorSpaceMode);
            XmlAttribute colorSpaceMode_modeID = xmlDoc.CreateAttribute("modeid");
            colorSpaceMode.Attributes.Append(colorSpaceMode_modeID);
            itemNode.SelectSingleNode("colorspacemode").Attributes["modeid"].Value = playerData.ColorSpaceModeID.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            // WorkMode, BaseColor and SignalSync on playerData must be non-null, since their
            // properties are read directly.
            WorkMode mode = playerData.WorkMode;
            XmlNode workMode = xmlDoc.CreateNode(XmlNodeType.Element, "workmode", "");
            itemNode.AppendChild(workMode);
            XmlAttribute displayMode = xmlDoc.CreateAttribute("displaymode");
            workMode.Attributes.Append(displayMode);
            workMode.Attributes["displaymode"].Value = mode.DisplayMode.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute pixelAdjust = xmlDoc.CreateAttribute("pixeladjust");
            workMode.Attributes.Append(pixelAdjust);
            workMode.Attributes["pixeladjust"].Value = mode.PixelAdjust.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute zoomMode = xmlDoc.CreateAttribute("zoommode");
            workMode.Attributes.Append(zoomMode);
            workMode.Attributes["zoommode"].Value = mode.ZoomMode.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute testMode = xmlDoc.CreateAttribute("testmode");
            workMode.Attributes.Append(testMode);
            workMode.Attributes["testmode"].Value = mode.TestMode.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute video2D3D = xmlDoc.CreateAttribute("video2d3d");
            workMode.Attributes.Append(video2D3D);
            workMode.Attributes["video2d3d"].Value = mode.Video2D3D.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute mode3D2D = xmlDoc.CreateAttribute("hz5060");
            workMode.Attributes.Append(mode3D2D);
            workMode.Attributes["hz5060"].Value = mode.Hz50Or60.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            BaseColor baseColor = playerData.BaseColor;
            XmlNode base_color = xmlDoc.CreateNode(XmlNodeType.Element, "basecolor", "");
            itemNode.AppendChild(base_color);
            XmlAttribute t1 = xmlDoc.CreateAttribute("pixeladjust");
            base_color.Attributes.Append(t1);
            base_color.Attributes["pixeladjust"].Value = baseColor.PixelAdjust.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute base_oddeven = xmlDoc.CreateAttribute("oddeven");
            base_color.Attributes.Append(base_oddeven);
            base_color.Attributes["oddeven"].Value = baseColor.OddEven.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute base_brightness = xmlDoc.CreateAttribute("brightness");
            base_color.Attributes.Append(base_brightness);
            base_color.Attributes["brightness"].Value = baseColor.Brightness.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute base_color_value = xmlDoc.CreateAttribute("color");
            base_color.Attributes.Append(base_color_value);
            base_color.Attributes["color"].Value = baseColor.Color.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode shadow = xmlDoc.CreateNode(XmlNodeType.Element, "shadow", "");
            itemNode.AppendChild(shadow);
            XmlAttribute blacktime = xmlDoc.CreateAttribute("blacktime");
            shadow.Attributes.Append(blacktime);
            shadow.Attributes["blacktime"].Value = playerData.BlackTime.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute balnktime = xmlDoc.CreateAttribute("blanktime");
            shadow.Attributes.Append(balnktime);
            shadow.Attributes["blanktime"].Value = playerData.BlankTime.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            // signalsync is written here for both the global node and player items. GetUnitData
            // does not read it, so it round-trips only for players and the global node.
            SignalSync sync = playerData.SignalSync;
            XmlNode signalsync = xmlDoc.CreateNode(XmlNodeType.Element, "signalsync", "");
            itemNode.AppendChild(signalsync);
            XmlAttribute mode_value = xmlDoc.CreateAttribute("mode");
            signalsync.Attributes.Append(mode_value);
            signalsync.Attributes["mode"].Value = sync.Mode.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute ttlrs232 = xmlDoc.CreateAttribute("ttlrs232");
            signalsync.Attributes.Append(ttlrs232);
            signalsync.Attributes["ttlrs232"].Value = sync.TTLRS232.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode output = xmlDoc.CreateNode(XmlNodeType.Element, "output", "");
            itemNode.AppendChild(output);
            XmlAttribute openstate = xmlDoc.CreateAttribute("openstate");
            output.Attributes.Append(openstate);
            output.Attributes["openstate"].Value = playerData.OutputStatus.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode backupOutput = xmlDoc.CreateNode(XmlNodeType.Element, "backupoutput", "");
            itemNode.AppendChild(backupOutput);
            XmlAttribute backup_openstate = xmlDoc.CreateAttribute("openstate");
            backupOutput.Attributes.Append(backup_openstate);
            backupOutput.Attributes["openstate"].Value = playerData.BackupOutputStatus.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode video = xmlDoc.CreateNode(XmlNodeType.Element, "videomode", "");
            itemNode.AppendChild(video);
            XmlAttribute mode_attr = xmlDoc.CreateAttribute("value");
            video.Attributes.Append(mode_attr);
            // These values use the current culture's ToString. They are plain integers, which the
            // readers parse with ToInt32 or int.Parse.
            video.Attributes["value"].Value = playerData.VideoMode.ToString();
            XmlAttribute color_attr = xmlDoc.CreateAttribute("testcolor");
            video.Attributes.Append(color_attr);
            video.Attributes["testcolor"].Value = playerData.TestColor.ToString();


            XmlNode hdmiInput = xmlDoc.CreateNode(XmlNodeType.Element, "hdmiinput", "");
            itemNode.AppendChild(hdmiInput);
            XmlAttribute hdmiINputMode = xmlDoc.CreateAttribute("value");
            hdmiInput.Attributes.Append(hdmiINputMode);
            hdmiInput.Attributes["value"].Value = playerData.HDMIInputMode.ToString();


            XmlNode MbCorrectionONOFF = xmlDoc.CreateNode(XmlNodeType.Element, "MbCorrectionONOFF", "");
            itemNode.AppendChild(MbCorrectionONOFF);
            XmlAttribute mb_smvalue = xmlDoc.CreateAttribute("value");
            MbCorrectionONOFF.Attributes.Append(mb_smvalue);
            MbCorrectionONOFF.Attributes["value"].Value = playerData.MbCorrectionONOFF.ToString();

            XmlNode AssignAddrMode = xmlDoc.CreateNode(XmlNodeType.Element, "AssignAddrMode", "");
            itemNode.AppendChild(AssignAddrMode);
            XmlAttribute AssignAddrModesmvalue = xmlDoc.CreateAttribute("value");
            AssignAddrMode.Attributes.Append(AssignAddrModesmvalue);
            AssignAddrMode.Attributes["value"].Value = playerData.AssignAddrMode.ToString();

            XmlNode playerType = xmlDoc.CreateNode(XmlNodeType.Element, "playerType", "");
            itemNode.AppendChild(playerType);
            XmlAttribute playerTypeValue = xmlDoc.CreateAttribute("value");
            playerType.Attributes.Append(playerTypeValue);
            // PlayerType is written as its text value; the readers keep it as a string.
            playerType.Attributes["value"].Value = playerData.PlayerType.ToString();

            XmlNode offsetX = xmlDoc.CreateNode(XmlNodeType.Element, "offsetX", "");
            itemNode.AppendChild(offsetX);
            XmlAttribute offsetXvalue = xmlDoc.CreateAttribute("value");
            offsetX.Attributes.Append(offsetXvalue);
            offsetX.Attributes["value"].Value = playerData.OffsetX.ToString();

            XmlNode offsetY = xmlDoc.CreateNode(XmlNodeType.Element, "offsetY", "");
            itemNode.AppendChild(offsetY);
            XmlAttribute offsetYvalue = xmlDoc.CreateAttribute("value");
            offsetY.Attributes.Append(offsetYvalue);
            offsetY.Attributes["value"].Value = playerData.OffsetY.ToString();

            /*2016-09-20 更新 级联机不是级联口都有*/
            XmlNode cascadeONOFF = xmlDoc.CreateNode(XmlNodeType.Element, "cascadeONOFF", "");
            itemNode.AppendChild(cascadeONOFF);
            XmlAttribute cascadeONOFFvalue = xmlDoc.CreateAttribute("value");
            cascadeONOFF.Attributes.Append(cascadeONOFFvalue);
            cascadeONOFF.Attributes["value"].Value = playerData.CascadeONOFF.ToString();

            XmlNode cascadeSpeed = xmlDoc.CreateNode(XmlNodeType.Element, "cascadeSpeed", "");
            itemNode.AppendChild(cascadeSpeed);
            XmlAttribute cascadeSpeedvalue = xmlDoc.CreateAttribute("value");
            cascadeSpeed.Attributes.Append(cascadeSpeedvalue);
            cascadeSpeed.Attributes["value"].Value = playerData.CascadeSpeed.ToString();




            // Both rightbottom and origin are written here, matching what GetSinglePlayerData
            // reads.
            XmlNode rightbottomNode = xmlDoc.CreateNode(XmlNodeType.Element, "rightbottom", "");
            itemNode.AppendChild(rightbottomNode);
            XmlAttribute rightbottomNode_x = xmlDoc.CreateAttribute("x");
            rightbottomNode.Attributes.Append(rightbottomNode_x);
            rightbottomNode.Attributes["x"].Value = playerData.RightBottom.X.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute rightbottomNode_y = xmlDoc.CreateAttribute("y");
            rightbottomNode.Attributes.Append(rightbottomNode_y);
            rightbottomNode.Attributes["y"].Value = playerData.RightBottom.Y.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode originNode = xmlDoc.CreateNode(XmlNodeType.Element, "origin", "");
            itemNode.AppendChild(originNode);
            XmlAttribute originNode_x = xmlDoc.CreateAttribute("x");
            originNode.Attributes.Append(originNode_x);
            originNode.Attributes["x"].Value = playerData.Origin.X.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            XmlAttribute originNode_y = xmlDoc.CreateAttribute("y");
            originNode.Attributes.Append(originNode_y);
            originNode.Attributes["y"].Value = playerData.Origin.Y.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// 保存Player的配置信息
        /// </summary>
        /// <param name="playerBase">播放器信息</param>
        /// <param name="node">目标节点</param>
        /// <param name="xmlDoc">xml文档对象</param>
        private static void SetAllSinglePlayer(PlayerBase playerBase, XmlNode node, XmlDocument xmlDoc)
        {
            // Writes the player's identity, layout and connection attributes on node, then its
            // settings as child nodes. playerBase must be a PlayerTW54: the "as" cast gives null
            // otherwise, and the first property read throws. Attribute names here must stay in
            // step with GetSinglePlayer: isused, enable, row, column, isMain, id, subID,
            // subUnitCount, Color, packetdelay, sendwait and enablebackup.
            PlayerTW54 player = playerBase as PlayerTW54;

            XmlAttribute isused = xmlDoc.CreateAttribute("isused");
            node.Attributes.Append(isused);
            // Booleans are written with ToString, which gives True or False, the text that
            // bool.Parse and bool.TryParse in GetSinglePlayer accept.
            node.Attributes["isused"].Value = player.IsUsed.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlAttribute id = xmlDoc.CreateAttribute("id");
            node.Attributes.Append(id);
            node.Attributes["id"].Value = player.ID.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlAttribute isMain = xmlDoc.CreateAttribute("isMain");
            node.Attributes.Append(isMain);
            node.Attributes["isMain"].Value = player.IsMain.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlAttribute subUnitCount = xmlDoc.CreateAttribute("subUnitCount");
            node.Attributes.Append(subUnitCount);
            node.Attributes["subUnitCount"].Value = player.SubUnitCount.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlAttribute subID = xmlDoc.CreateAttribute("subID");
            node.Attributes.Append(subID);

            // Joins the sub IDs with ';' and drops the trailing one: [3,4] becomes "3;4", and an
            // empty list becomes "", which the reader turns back into an empty list.
            string strIDList = "";
            // player.SubIDList must not be null. A player loaded by GetSinglePlayer always has a
            // list, which may be empty.
            foreach (int tmp in player.SubIDList)
            {
                strIDList += tmp + ";";
            }
            strIDList = strIDList.EndsWith(";") ? strIDList.Substring(0, strIDList.LastIndexOf(';')) : strIDList;
            node.Attributes["subID"].Value = strIDList;

            XmlAttribute enable = xmlDoc.CreateAttribute("enable");
            node.Attributes.Append(enable);
            node.Attributes["enable"].Value = player.Enable.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlAttribute row = xmlDoc.CreateAttribute("row");
            node.Attributes.Append(row);
            node.Attributes["row"].Value = player.Row.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlAttribute column = xmlDoc.CreateAttribute("column");
            node.Attributes.Append(column);
            node.Attributes["column"].Value = player.Column.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            // outputrowcount and outputcolumncount are always written, so a file saved here always
            // carries both counts for GetSinglePlayer to read instead of falling back to the
            // default.
            XmlAttribute outputrowcount = xmlDoc.CreateAttribute("outputrowcount");
            node.Attributes.Append(outputrowcount);
            node.Attributes["outputrowcount"].Value = player.OutputRowCount.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlAttribute outputcolumncount = xmlDoc.CreateAttribute("outputcolumncount");
            node.Attributes.Append(outputcolumncount);
            node.Attributes["outputcolumncount"].Value = player.OutputColumnCount.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlAttribute packetdelay = xmlDoc.CreateAttribute("packetdelay");
            node.Attributes.Append(packetdelay);
            node.Attributes["packetdelay"].Value = player.PacketDelay.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlAttribute sendwait = xmlDoc.CreateAttribute("sendwait");
            node.Attributes.Append(sendwait);
            node.Attributes["sendwait"].Value = player.SendWait.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);


            XmlAttribute enablebackup = xmlDoc.CreateAttribute("enablebackup");
            node.Attributes.Append(enablebackup);
            node.Attributes["enablebackup"].Value = player.EnableBackup.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            #region 播放器连接参数

            XmlAttribute xaColor = xmlDoc.CreateAttribute("Color");
            node.Attributes.Append(xaColor);
            // Written as "R,G,B" to match the split on ',' in GetSinglePlayer. Alpha is not kept.
            node.Attributes["Color"].Value = player.GroupColor.R.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + "," + player.GroupColor.G.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + "," + player.GroupColor.B.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlNode xnip = xmlDoc.CreateNode(XmlNodeType.Element, "ip", "");
            node.AppendChild(xnip);
            XmlAttribute ip_value = xmlDoc.CreateAttribute("value");
            xnip.Attributes.Append(ip_value);
            // player.IP is written as is; GetSinglePlayer reads it back from this ip child's value
            // attribute.
            node.SelectSingleNode("ip").Attributes["value"].Value = player.IP;

            XmlNode xnbackupip = xmlDoc.CreateNode(XmlNodeType.Element, "backupip", "");
            node.AppendChild(xnbackupip);
            XmlAttribute backupip_value = xmlDoc.CreateAttribute("value");
            xnbackupip.Attributes.Append(backupip_value);
            node.SelectSingleNode("backupip").Attributes["value"].Value = player.BackupIP;



            #endregion

            // The per-player settings are written straight under the player's item, the same level
            // where GetSinglePlayerData reads them.
            SetGlobalPlayer(xmlDoc, player.Data, node);
        }

        #endregion

        /// <summary>
        /// 保存触摸拼接屏配置
        /// </summary>
        /// <param name="scr">屏幕配置实例</param>
        /// <param name="dataFile">满屏异方大屏幕配置数据文件</param>
        public static void SetScreen50Data(ScreenBase scr, string dataFile)
        {
            // Loads the existing file, updates the screen attributes, rebuilds global, group and
            // single from scr, and saves over the same file; anything else in the document is
            // kept. scr must be a Screen50, or screen is null and the first attribute write
            // throws.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(dataFile);
            Screen50 screen = scr as Screen50;
            XmlNode screenNode = xmlDoc.SelectSingleNode("root/screen");
            // row, column, OutputRowCount and OutputColumnCount are set through the indexer, so
            // they must already exist on root/screen; the attributes further down are added if
            // they are missing.
            screenNode.Attributes["row"].Value = screen.PlayerRowCount.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            screenNode.Attributes["column"].Value = screen.PlayerColumnCount.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            screenNode.Attributes["OutputRowCount"].Value = screen.OutputRowCount.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            screenNode.Attributes["OutputColumnCount"].Value = screen.OutputColumnCount.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            // XmlAttributeCollection.Append replaces an existing attribute with the same name, so
            // this creates the attribute if it is missing and overwrites it if present.
            XmlAttribute packetdelay = xmlDoc.CreateAttribute("packetdelay");
            screenNode.Attributes.Append(packetdelay);
            screenNode.Attributes["packetdelay"].Value = screen.PacketDelay.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlAttribute unitmonitorzoom = xmlDoc.CreateAttribute("unitmonitorzoom");
            screenNode.Attributes.Append(unitmonitorzoom);
            screenNode.Attributes["unitmonitorzoom"].Value = screen.UnitMonitorZoom.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlAttribute commonzoom = xmlDoc.CreateAttribute("commonzoom");
            screenNode.Attributes.Append(commonzoom);
            screenNode.Attributes["commonzoom"].Value = screen.CommonZoom.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlAttribute earlywarntemperature = xmlDoc.CreateAttribute("earlywarntemperature");
            screenNode.Attributes.Append(earlywarntemperature);
            // The temperatures are written through double, so a whole value like 45 gives "45"
            // and a fractional one like 45.5 gives "45.5"; Get50ScreenData and ImportScreenData
            // read both back.
            screenNode.Attributes["earlywarntemperature"].Value = ((double)screen.EarlyWarnTemperature).ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlAttribute warntemperature = xmlDoc.CreateAttribute("warntemperature");
            screenNode.Attributes.Append(warntemperature);
            screenNode.Attributes["warntemperature"].Value = ((double)screen.WarnTemperature).ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlAttribute timeInterval = xmlDoc.CreateAttribute("timeInterval");
            screenNode.Attributes.Append(timeInterval);
            // TimeInterval also goes through double; a whole value such as 5 gives "5", which the
            // readers parse with int.Parse.
            screenNode.Attributes["timeInterval"].Value = ((double)screen.TimeInterval).ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlAttribute enablebackup = xmlDoc.CreateAttribute("enablebackup");
            screenNode.Attributes.Append(enablebackup);
            screenNode.Attributes["enablebackup"].Value = screen.EnableBackup.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            XmlAttribute sendwait = xmlDoc.CreateAttribute("sendwait");
            screenNode.Attributes.Append(sendwait);
            screenNode.Attributes["sendwait"].Value = screen.SendWait.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

            // players/global, group and players/single must already exist in the file; if one is
            // missing, SelectSingleNode returns null and the next call on it throws.
            XmlNode globalPlayer = xmlDoc.SelectSingleNode("root/screen/players/global");
            // RemoveAll clears both the child nodes and the attributes of global before it is
            // rebuilt, so no stale settings remain.
            globalPlayer.RemoveAll();
            SetGlobalPlayer(xmlDoc, screen.GlobalData, globalPlayer);
            XmlNode group = xmlDoc.SelectSingleNode("root/screen/group");
            // RemoveAll also drops any attributes on group; the readers use only its item
            // children.
            group.RemoveAll();
            foreach (IList<int> ids in scr.Group)
            {
                // Empty groups are not written, so the number of groups can shrink after a save
                // and reload.
                if (ids.Count == 0)
                {
                    continue;
                }
                XmlNode item = xmlDoc.CreateNode(XmlNodeType.Element, "item", "");
                XmlAttribute idList = xmlDoc.CreateAttribute("ids");
                string strValue = "";
                foreach (int id in ids)
                {
                    strValue += id + ";";
                }
                // Same joining rule as subID: [1,2,3] becomes "1;2;3".
                strValue = strValue.EndsWith(";") ? strValue.Substring(0, strValue.LastIndexOf(";")) : strValue;
                idList.Value = strValue;
                item.Attributes.Append(idList);
                group.AppendChild(item);
            }
            XmlNode single = xmlDoc.SelectSingleNode("root/screen/players/single");
            // All player items are rebuilt from screen.Players in list order. Every entry must be
            // a PlayerTW54, or the typed foreach throws an InvalidCastException.
            single.RemoveAll();
            foreach (PlayerTW54 tmp in screen.Players)
            {
                // Each player gets a new, empty item, which SetAllSinglePlayer needs for its
                // SelectSingleNode lookups. The readers find players by their row and column
                // attributes, so the order written here does not change which player a cell gets.
                XmlNode p = xmlDoc.CreateNode(XmlNodeType.Element, "item", "");
                SetAllSinglePlayer(tmp, p, xmlDoc);
                single.AppendChild(p);
            }
            // Nothing is written to disk before this call, so an exception in any step above
            // leaves the file as it was.
            xmlDoc.Save(dataFile);
            xmlDoc = null;
        }

        /// <summary>
        /// 由行列值获取物理地址值
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="column">列</param>
        /// <returns>物理地址值</returns>
        public static ushort GetBoardAddr(int row, int column)
        {
            // Packs row and column into one 16-bit value. The column gives the low byte as 0x0A +
            // column − 1 and the row gives the high byte as 0x0A + row − 1, so counting starts at
            // 1. Row 1, column 1 gives 0x0A0A (2570); row 2, column 3 gives 0x0B0C (2828). Row 0
            // or column 0 gives 0x09 for that byte. The ushort cast keeps only the low 16 bits, so
            // rows above 246 do not fit in the high byte.
            ushort boardAddr = 0;
            int X = 0x0A + (column - 1);
            int Y = 0x0A + (row - 1);
            boardAddr = (ushort)((Y << 8) | X);
            return boardAddr;
        }

        /// <summary>
        /// 保存IP
        /// </summary>
        /// <param name="scr">屏幕数据实例</param>
        /// <param name="filename">保存到的目标文件路径</param>
        public static void SaveIPS(ScreenBase scr, string filename)
        {
            // Writes one line per main player, in scr.Players order, using the pattern "{0}:{1}"
            // with a running index and the IP; the index counts only main players and starts at 0.
            // The StreamWriter is opened with append set to false, so an existing file is
            // replaced, and it writes UTF-8 without a byte order mark by default.
            IList<PlayerBase> playerList = GetAllEntrancePlayer(scr.Players);
            TextWriter tw = new StreamWriter(filename, false);
            int i = 0;
            foreach (PlayerBase tmp in playerList)
            {
                string str = "{0}:{1}".FormatWith(i, tmp.IP);
                tw.WriteLine(str);
                i++;
            }
            tw.Flush();
            tw.Dispose();
        }
    }
}

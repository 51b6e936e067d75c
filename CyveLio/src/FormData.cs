/*
 * Reads and writes a screen configuration XML file as a FormData tree. LoadData parses the root
 * version, the screen element's unit-type attributes, the EdgStatus values, then nested players,
 * outputs, panels and modules, each panel and module carrying nine section gray values, and
 * finally the previewForm position and lock flag. Each child object is linked back to its parent
 * while it is built. Save and SaveAs need a file that already has root, EdgStatus and previewForm
 * with their attributes: those attributes are overwritten in place, while the screen element is
 * cleared and rebuilt from the players by the Create*Node helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using TWishEdgModel_9553;
using PluginLib;

namespace CyveLio
{
    /// <summary>
    /// In-memory settings that FormDataHelper loads from and writes to the configuration file.
    /// </summary>
    public class FormData
    {
        /// <summary>
        ///  箱体类型
        /// </summary>
        public UnitTypeV2 UnitType { get; set; }

        /// <summary>
        /// Keyed by Player.ID; LoadData adds each player with Dictionary.Add, so a file with two
        /// players of the same id makes loading throw.
        /// </summary>
        private readonly IDictionary<int, Player> players = new Dictionary<int, Player>();

        /// <summary>
        /// Backs Gamma and starts at 1.0; FormDataHelper neither reads nor writes it, so it keeps
        /// its default after LoadData.
        /// </summary>
        private double gammaValue = 1.0;

        /// <summary>
        /// Parsed from the EdgStatus "object" attribute by enum name, and copied onto every player
        /// during loading.
        /// </summary>
        public EdgState EdgState { get; set; }

        /// <summary>
        /// Stored in the EdgStatus "backColor" attribute; Save and SaveAs write it back to that
        /// same attribute.
        /// </summary>
        public float StartGray { get; set; }
        /// <summary>
        /// 箱体地址
        /// </summary>
        public IDictionary<int, Player> Players => players;

        /// <summary>
        /// Set from the root "version" attribute on load, and reset from the file during Save and
        /// SaveAs, so a value set by the caller is never written.
        /// </summary>
        public string Version { get; set; }

        public Point PreviewFormLocation { get; set; }

        public bool LockThis { get; set; }

        public double InitPercent { get; set; }

        public double Gamma { get => gammaValue; set => gammaValue = value; }

        /// <summary>
        /// Stored in the EdgStatus "startGray" attribute; the loader and both save methods use this
        /// same pairing, so it must change in all three places at once.
        /// </summary>
        public double datapercent { get; set; }
    }

    /// <summary>
    /// Converts between FormData and the XML file; the Create*Node helpers build the screen subtree
    /// in the same element and attribute names that LoadData looks up.
    /// </summary>
    public class FormDataHelper
    {
        /// <summary>
        /// Replaced by each LoadData call; the save methods work on the FormData passed in and do
        /// not use this field.
        /// </summary>
        private FormData formData = new FormData();

        /// <summary>
        /// Any missing element or attribute ends in a NullReferenceException and any bad number in
        /// a FormatException, so a partly valid file yields no object.
        /// </summary>
        public FormData LoadData(string file)
        {
            // A fresh object each time, so a second load does not add its players to a dictionary
            // that already holds them, which Dictionary.Add would reject.
            formData = new FormData();
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // With no resolver, external resources referenced by the file are not fetched while it
            // loads.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(file);
            System.Xml.XmlNode root = xmlDoc.SelectSingleNode("root");
            formData.Version = root.Attributes["version"].Value;
            System.Xml.XmlNode screen = root.SelectSingleNode("screen");
            UnitTypeV2 unitType = new UnitTypeV2();
            unitType.MainName = screen.Attributes["mainType"].Value;
            unitType.SubName = screen.Attributes["subType"].Value;
            // moduleRow maps to ModuleHeight and moduleColumn to ModuleWidth; both are passed into
            // every Output constructor below.
            unitType.ModuleHeight = int.Parse(screen.Attributes["moduleRow"].Value);
            unitType.ModuleWidth = int.Parse(screen.Attributes["moduleColumn"].Value);
            unitType.ModulePixelHeight = int.Parse(screen.Attributes["modulePixelH"].Value);
            unitType.ModulePixelWidth = int.Parse(screen.Attributes["modulePixelW"].Value);
            formData.UnitType = unitType;
            // initPercent and the section values are written with the current culture and read
            // back accepting a comma or a dot as decimal mark, while the EdgStatus numbers use the
            // invariant culture.
            formData.InitPercent = ParseStoredDouble(screen.Attributes["initPercent"].Value);

            System.Xml.XmlNode edgStatus = root.SelectSingleNode("EdgStatus");
            // Enum.Parse matches the name written by EdgState.ToString() in Save, so the value
            // round-trips.
            formData.EdgState =
                (EdgState)Enum.Parse(typeof(EdgState), edgStatus.Attributes["object"].Value);
            formData.StartGray = float.Parse(edgStatus.Attributes["backColor"].Value, System.Globalization.CultureInfo.InvariantCulture);
            formData.datapercent = double.Parse(edgStatus.Attributes["startGray"].Value, System.Globalization.CultureInfo.InvariantCulture);

            System.Xml.XmlNodeList playerNodes = screen.SelectNodes("player");
            foreach (System.Xml.XmlNode playerItem in playerNodes)
            {
                Player player = new Player();
                player.ID = int.Parse(playerItem.Attributes["id"].Value);
                player.IP = playerItem.Attributes["ip"].Value;
                player.OutputCount = int.Parse(playerItem.Attributes["outputCount"].Value);
                player.UnitType = unitType;
                player.EdgState = formData.EdgState;
                // Reads output_0 through output_{OutputCount-1}; if outputCount exceeds the child
                // elements present, outputNode is null and loading throws.
                for (int k = 0; k < player.OutputCount; ++k)
                {
                    System.Xml.XmlNode outputNode = playerItem.SelectSingleNode("output_" + k);
                    // row and column are the cabinate counts written by CreateOutputNode; the
                    // loops below walk CabinateRowCount by CabinateColumnCount and take each
                    // cabinate from GetCabinate.
                    Output output = new Output(int.Parse(outputNode.Attributes["row"].Value), 
                        int.Parse(outputNode.Attributes["column"].Value),
                        unitType.ModuleHeight, unitType.ModuleWidth, 100, 100);
                    // Save names the element after the ID: it is the output's position.
                    output.ID = k;
                    output.Player = player;
                    for (int i = 0; i < output.CabinateRowCount; ++i)
                    {
                        for (int j = 0; j < output.CabinateColumnCount; ++j)
                        {
                            Cabinate cabinate = output.GetCabinate(i, j);
                            cabinate.Output = output;
                            // CreateCabinateNode writes RowIndex and ColumnIndex as these
                            // attributes, so a panel is found only when its saved indices equal
                            // the loop's i and j.
                            System.Xml.XmlNode cabinateNode =  outputNode.SelectSingleNode(
                                string.Format("panel[@row='{0}'][@column='{1}']", i, j));
                            // section0 to section8 map to LT, TC, RT, L, C, R, BL, BC, BR in that
                            // order; CreateCabinateNode and CreateModuleNode must keep the same
                            // order or values land in the wrong area.
                            cabinate.Area.AreaLT.HGray = ParseStoredDouble(cabinateNode.Attributes["section0"].Value);
                            cabinate.Area.AreaTC.HGray = ParseStoredDouble(cabinateNode.Attributes["section1"].Value);
                            cabinate.Area.AreaRT.HGray = ParseStoredDouble(cabinateNode.Attributes["section2"].Value);
                            cabinate.Area.AreaL.HGray = ParseStoredDouble(cabinateNode.Attributes["section3"].Value);
                            cabinate.Area.AreaC.HGray = ParseStoredDouble(cabinateNode.Attributes["section4"].Value);
                            cabinate.Area.AreaR.HGray = ParseStoredDouble(cabinateNode.Attributes["section5"].Value);
                            cabinate.Area.AreaBL.HGray = ParseStoredDouble(cabinateNode.Attributes["section6"].Value);
                            cabinate.Area.AreaBC.HGray = ParseStoredDouble(cabinateNode.Attributes["section7"].Value);
                            cabinate.Area.AreaBR.HGray = ParseStoredDouble(cabinateNode.Attributes["section8"].Value);

                            // Counts modules row by row, matching mI * ModuleColumnCount + mJ in
                            // CreateCabinateNode: with 4 module columns, module (1, 2) is the
                            // seventh visited and reads m_6.
                            int moduleInxex = 0;
                            for(int mI = 0; mI < cabinate.ModuleRowCount; ++mI)
                            {
                                for(int mJ = 0; mJ < cabinate.ModuleColumnCount; ++mJ)
                                {
                                    Module module = cabinate.GetModule(mI, mJ);
                                    module.Cabinate = cabinate;
                                    System.Xml.XmlNode moduleNode = cabinateNode.SelectSingleNode(string.Format("m_{0}", moduleInxex));
                                    module.Area.AreaLT.HGray = ParseStoredDouble(moduleNode.Attributes["section0"].Value);
                                    module.Area.AreaTC.HGray = ParseStoredDouble(moduleNode.Attributes["section1"].Value);
                                    module.Area.AreaRT.HGray = ParseStoredDouble(moduleNode.Attributes["section2"].Value);
                                    module.Area.AreaL.HGray = ParseStoredDouble(moduleNode.Attributes["section3"].Value);
                                    module.Area.AreaC.HGray = ParseStoredDouble(moduleNode.Attributes["section4"].Value);
                                    module.Area.AreaR.HGray = ParseStoredDouble(moduleNode.Attributes["section5"].Value);
                                    module.Area.AreaBL.HGray = ParseStoredDouble(moduleNode.Attributes["section6"].Value);
                                    module.Area.AreaBC.HGray = ParseStoredDouble(moduleNode.Attributes["section7"].Value);
                                    module.Area.AreaBR.HGray = ParseStoredDouble(moduleNode.Attributes["section8"].Value);

                                    ++moduleInxex;
                                }
                            }
                        }
                    }
                    // Outputs are appended in file order, output_0 first; CreatePlayerNode later
                    // reads them back through GetOutput(i).
                    player.Outputs.Add(output);
                }
                // Throws on a repeated player id, as the dictionary allows one entry per key.
                formData.Players.Add(player.ID, player);
            }
            System.Xml.XmlNode prvFrmNode = root.SelectSingleNode("previewForm");
            formData.PreviewFormLocation = new System.Drawing.Point(int.Parse(prvFrmNode.Attributes["x"].Value), int.Parse(prvFrmNode.Attributes["y"].Value));
            // bool.Parse accepts "True" and "False" in any case, which covers what Save writes
            // with LockThis.ToString().
            formData.LockThis = bool.Parse(prvFrmNode.Attributes["lock"].Value);
            xmlDoc = null;
            return formData;
        }

        /// <summary>
        /// Element with an empty namespace URI, so it takes no namespace.
        /// </summary>
        private System.Xml.XmlNode CreateNodeItem(string name, System.Xml.XmlDocument xmlDoc)
        {
            return xmlDoc.CreateNode(System.Xml.XmlNodeType.Element, name, "");
        }

        /// <summary>
        /// The attribute is created by the same document it will be appended to, as XmlDocument
        /// requires.
        /// </summary>
        private System.Xml.XmlAttribute CreateAttr(string name, string value, System.Xml.XmlDocument xmlDoc)
        {
            System.Xml.XmlAttribute attr = xmlDoc.CreateAttribute(name);
            attr.Value = value;
            return attr;
        }

        /// <summary>
        /// A comma becomes a dot before an invariant-culture parse, so "0,75" and "0.75" both give
        /// 0.75; NumberStyles.Float allows a sign, surrounding white space and an exponent, but no
        /// thousands separators.
        /// </summary>
        private static double ParseStoredDouble(string value)
        {
            return double.Parse(value.Replace(',', '.'), System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The element is named m_{index}, which is how LoadData finds a module; index must be the
        /// module's row-major position within its panel.
        /// </summary>
        private System.Xml.XmlNode CreateModuleNode(System.Xml.XmlDocument xmlDoc, Module module, int index)
        {
            System.Xml.XmlNode moduleNode = CreateNodeItem("m_" + index, xmlDoc);
            moduleNode.Attributes.Append(CreateAttr("section0", module.Area.AreaLT.HGray.ToString(), xmlDoc));
            moduleNode.Attributes.Append(CreateAttr("section1", module.Area.AreaTC.HGray.ToString(), xmlDoc));
            moduleNode.Attributes.Append(CreateAttr("section2", module.Area.AreaRT.HGray.ToString(), xmlDoc));
            moduleNode.Attributes.Append(CreateAttr("section3", module.Area.AreaL.HGray.ToString(), xmlDoc));
            moduleNode.Attributes.Append(CreateAttr("section4", module.Area.AreaC.HGray.ToString(), xmlDoc));
            moduleNode.Attributes.Append(CreateAttr("section5", module.Area.AreaR.HGray.ToString(), xmlDoc));
            moduleNode.Attributes.Append(CreateAttr("section6", module.Area.AreaBL.HGray.ToString(), xmlDoc));
            moduleNode.Attributes.Append(CreateAttr("section7", module.Area.AreaBC.HGray.ToString(), xmlDoc));
            moduleNode.Attributes.Append(CreateAttr("section8", module.Area.AreaBR.HGray.ToString(), xmlDoc));
            return moduleNode;
        }

        /// <summary>
        /// The row and column attributes carry the cabinate's own RowIndex and ColumnIndex, which
        /// LoadData matches against its loop indices.
        /// </summary>
        private System.Xml.XmlNode CreateCabinateNode(System.Xml.XmlDocument xmlDoc, Cabinate cabinate)
        {
            System.Xml.XmlNode cabinateNode = CreateNodeItem("panel", xmlDoc);
            cabinateNode.Attributes.Append(CreateAttr("row", cabinate.RowIndex.ToString(), xmlDoc));
            cabinateNode.Attributes.Append(CreateAttr("column", cabinate.ColumnIndex.ToString(), xmlDoc));
            cabinateNode.Attributes.Append(CreateAttr("section0", cabinate.Area.AreaLT.HGray.ToString(), xmlDoc));
            cabinateNode.Attributes.Append(CreateAttr("section1", cabinate.Area.AreaTC.HGray.ToString(), xmlDoc));
            cabinateNode.Attributes.Append(CreateAttr("section2", cabinate.Area.AreaRT.HGray.ToString(), xmlDoc));
            cabinateNode.Attributes.Append(CreateAttr("section3", cabinate.Area.AreaL.HGray.ToString(), xmlDoc));
            cabinateNode.Attributes.Append(CreateAttr("section4", cabinate.Area.AreaC.HGray.ToString(), xmlDoc));
            cabinateNode.Attributes.Append(CreateAttr("section5", cabinate.Area.AreaR.HGray.ToString(), xmlDoc));
            cabinateNode.Attributes.Append(CreateAttr("section6", cabinate.Area.AreaBL.HGray.ToString(), xmlDoc));
            cabinateNode.Attributes.Append(CreateAttr("section7", cabinate.Area.AreaBC.HGray.ToString(), xmlDoc));
            cabinateNode.Attributes.Append(CreateAttr("section8", cabinate.Area.AreaBR.HGray.ToString(), xmlDoc));
            for (int mI = 0; mI < cabinate.ModuleRowCount; ++mI)
            {
                for (int mJ = 0; mJ < cabinate.ModuleColumnCount; ++mJ)
                {
                    Module module = cabinate.GetModule(mI, mJ);
                    // Row-major position: with 3 module columns, mI = 2 and mJ = 1 give 2 * 3 + 1
                    // = 7, so the element is m_7.
                    int moduleInxex = mI * cabinate.ModuleColumnCount + mJ;
                    System.Xml.XmlNode moduleNode = CreateModuleNode(xmlDoc, module, moduleInxex);
                    cabinateNode.AppendChild(moduleNode);
                }
            }
            return cabinateNode;
        }

        private System.Xml.XmlNode CreateOutputNode(System.Xml.XmlDocument xmlDoc, Output output)
        {
            // LoadData looks up output_k by position k, so output.ID must equal the output's index
            // in its player for the file to load back.
            System.Xml.XmlNode outputNode = CreateNodeItem("output_" + output.ID, xmlDoc);
            // row and column hold the cabinate counts, not a position; LoadData passes them to the
            // Output constructor to size the grid.
            outputNode.Attributes.Append(CreateAttr("row", output.CabinateRowCount.ToString(), xmlDoc));
            outputNode.Attributes.Append(CreateAttr("column", output.CabinateColumnCount.ToString(), xmlDoc));
            for (int i = 0; i < output.CabinateRowCount; ++i)
            {
                for (int j = 0; j < output.CabinateColumnCount; ++j)
                {
                    Cabinate cabinate = output.GetCabinate(i, j);
                    System.Xml.XmlNode cabinateNode = CreateCabinateNode(xmlDoc, cabinate);
                    outputNode.AppendChild(cabinateNode);
                }
            }
            return outputNode;
        }

        private System.Xml.XmlNode CreatePlayerNode(System.Xml.XmlDocument xmlDoc, Player player)
        {
            System.Xml.XmlNode playerNode = CreateNodeItem("player", xmlDoc);
            //创建属性  
            System.Xml.XmlAttribute playerId = CreateAttr("id", player.ID.ToString(), xmlDoc);
            System.Xml.XmlAttribute playerIp = CreateAttr("ip", player.IP, xmlDoc);
            System.Xml.XmlAttribute playerOutputCount = CreateAttr("outputCount", player.OutputCount.ToString(), xmlDoc);
            playerNode.Attributes.Append(playerId);
            playerNode.Attributes.Append(playerIp);
            playerNode.Attributes.Append(playerOutputCount);
            // The outputCount attribute and the number of output children written here both come
            // from OutputCount.
            for (int i = 0; i < player.OutputCount; ++i)
            {
                Output output = player.GetOutput(i);
                System.Xml.XmlNode outputNode = CreateOutputNode(xmlDoc, output);
                playerNode.AppendChild(outputNode);
            }
            return playerNode;
        }

        /// <summary>
        /// Edits the existing file in place: it is loaded, the known nodes are updated, and the
        /// whole document is written back to the same path.
        /// </summary>
        public void Save(FormData formData, string sysFile)   //保存
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(sysFile);
            System.Xml.XmlNode root = xmlDoc.SelectSingleNode("root");
            // Overwrites the caller's Version with the one already in the file.
            formData.Version = root.Attributes["version"].Value;

            System.Xml.XmlNode edgStatus = root.SelectSingleNode("EdgStatus");
            edgStatus.Attributes["object"].Value = formData.EdgState.ToString();
            edgStatus.Attributes["backColor"].Value = formData.StartGray.ToString(System.Globalization.CultureInfo.InvariantCulture);
            edgStatus.Attributes["startGray"].Value = formData.datapercent.ToString(System.Globalization.CultureInfo.InvariantCulture);

            System.Xml.XmlNode screen = root.SelectSingleNode("screen");
            UnitTypeV2 unitType = formData.UnitType;
            // Drops every attribute and child of screen, so each attribute is re-added below and
            // players that are no longer in Players disappear from the file.
            screen.RemoveAll();
            screen.Attributes.Append(CreateAttr("mainType", unitType.MainName, xmlDoc));
            screen.Attributes.Append(CreateAttr("subType", unitType.SubName, xmlDoc));
            screen.Attributes.Append(CreateAttr("moduleRow", unitType.ModuleHeight.ToString(), xmlDoc));
            screen.Attributes.Append(CreateAttr("moduleColumn", unitType.ModuleWidth.ToString(), xmlDoc));
            screen.Attributes.Append(CreateAttr("modulePixelH", unitType.ModulePixelHeight.ToString(), xmlDoc));
            screen.Attributes.Append(CreateAttr("modulePixelW", unitType.ModulePixelWidth.ToString(), xmlDoc));
            // Written with the current culture, unlike the EdgStatus values above; the loader reads
            // it back with either decimal mark.
            screen.Attributes.Append(CreateAttr("initPercent", formData.InitPercent.ToString(), xmlDoc));

            // Players are written in dictionary enumeration order; LoadData keys them by id, so
            // that order has no effect on loading.
            foreach (KeyValuePair<int, Player> item in formData.Players)
            {
                Player player = item.Value;
                System.Xml.XmlNode playerNode = CreatePlayerNode(xmlDoc, player);
                screen.AppendChild(playerNode);
            }
            // previewForm and its x, y and lock attributes must already exist; setting Value on a
            // missing one throws before the file is saved.
            System.Xml.XmlNode prvFrmNode = root.SelectSingleNode("previewForm");
            prvFrmNode.Attributes["x"].Value = formData.PreviewFormLocation.X.ToString();
            prvFrmNode.Attributes["y"].Value = formData.PreviewFormLocation.Y.ToString();
            prvFrmNode.Attributes["lock"].Value = formData.LockThis.ToString();
            xmlDoc.Save(sysFile);
            xmlDoc = null;
        }

        /// <summary>
        /// Copies sysFile over newFile, replacing any file there, then applies the same updates as
        /// Save to the copy only, leaving sysFile unchanged; the two bodies are the same, so a
        /// change to one must be made to the other.
        /// </summary>
        public void SaveAs(FormData formData, string sysFile, string newFile)   //另存为
        {
            System.IO.File.Copy(sysFile, newFile, true);
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(newFile);
            System.Xml.XmlNode root = xmlDoc.SelectSingleNode("root");
            formData.Version = root.Attributes["version"].Value;

            System.Xml.XmlNode edgStatus = root.SelectSingleNode("EdgStatus");
            edgStatus.Attributes["object"].Value = formData.EdgState.ToString();
            edgStatus.Attributes["backColor"].Value = formData.StartGray.ToString(System.Globalization.CultureInfo.InvariantCulture);
            edgStatus.Attributes["startGray"].Value = formData.datapercent.ToString(System.Globalization.CultureInfo.InvariantCulture);

            System.Xml.XmlNode screen = root.SelectSingleNode("screen");
            UnitTypeV2 unitType = formData.UnitType;
            screen.RemoveAll();
            screen.Attributes.Append(CreateAttr("mainType", unitType.MainName, xmlDoc));
            screen.Attributes.Append(CreateAttr("subType", unitType.SubName, xmlDoc));
            screen.Attributes.Append(CreateAttr("moduleRow", unitType.ModuleHeight.ToString(), xmlDoc));
            screen.Attributes.Append(CreateAttr("moduleColumn", unitType.ModuleWidth.ToString(), xmlDoc));
            screen.Attributes.Append(CreateAttr("modulePixelH", unitType.ModulePixelHeight.ToString(), xmlDoc));
            screen.Attributes.Append(CreateAttr("modulePixelW", unitType.ModulePixelWidth.ToString(), xmlDoc));
            screen.Attributes.Append(CreateAttr("initPercent", formData.InitPercent.ToString(), xmlDoc));

            foreach (KeyValuePair<int, Player> item in formData.Players)
            {
                Player player = item.Value;
                System.Xml.XmlNode playerNode = CreatePlayerNode(xmlDoc, player);
                screen.AppendChild(playerNode);
            }
            System.Xml.XmlNode prvFrmNode = root.SelectSingleNode("previewForm");
            prvFrmNode.Attributes["x"].Value = formData.PreviewFormLocation.X.ToString();
            prvFrmNode.Attributes["y"].Value = formData.PreviewFormLocation.Y.ToString();
            prvFrmNode.Attributes["lock"].Value = formData.LockThis.ToString();
            // Only newFile is written.
            xmlDoc.Save(newFile);
            xmlDoc = null;
        }
    }
}

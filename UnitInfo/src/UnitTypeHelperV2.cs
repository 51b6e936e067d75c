using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace UnitInfo
{
    /// <summary>
    /// Reads the unit types of UnitInfoCurrent.xml:
    /// &lt;UnitInfo&gt;&lt;Type name="TW"&gt;&lt;SubType name="..." unitPixelH=".." unitPixelV=".."
    /// unitSizeH=".." unitSizeV=".."/&gt;...&lt;/Type&gt;&lt;/UnitInfo&gt;.
    /// </summary>
    public class UnitTypeHelperV2
    {
        private readonly XDocument document;

        private UnitTypeHelperV2(string xmlPath)
        {
            document = XDocument.Load(xmlPath);
        }

        public static UnitTypeHelperV2 CreateInstance(string xmlPath)
        {
            return new UnitTypeHelperV2(xmlPath);
        }

        /// <summary>
        /// The sub-types of a type, in file order (none for a type the file lacks).
        /// </summary>
        public IList<UnitSubType> GetAllSubType(string type)
        {
            return document.Root.Elements("Type").Where(t => (string)t.Attribute("name") == type).Elements("SubType").Select(s => new UnitSubType
            {
                Name = (string)s.Attribute("name"),
                UnitPixelH = (int)s.Attribute("unitPixelH"),
                UnitPixelV = (int)s.Attribute("unitPixelV"),
                UnitSizeH = (int)s.Attribute("unitSizeH"),
                UnitSizeV = (int)s.Attribute("unitSizeV")
            }).ToList();
        }

        /// <summary>
        /// The sub-type of that name, or null.
        /// </summary>
        public UnitSubType GetSubType(string type, string name)
        {
            return GetAllSubType(type).FirstOrDefault(s => s.Name == name);
        }
    }
}

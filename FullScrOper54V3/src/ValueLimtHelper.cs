/*
 * Reads and writes range limits kept in an XML file whose root element is named root, with a
 * valuelimit element holding two sections, custom and default. Each section has one child element
 * per setting, carrying min and max attributes. Both getters load the file afresh on every call
 * and copy all thirty attributes of their section into a new ValueLimit. The setter loads the same
 * file, overwrites only the custom section's attributes in place, and saves the whole document
 * back.
 */
using System.Xml;
using CustomizeExtention;

namespace FullScrOper_54_V3
{
    public class ValueLimtHelper
    {
        /// <summary>
        /// Precondition: custom must hold all fifteen elements, each with both a min and a max
        /// attribute. A missing element or attribute yields null, and the next member access throws
        /// NullReferenceException, so the method returns nothing partial. If an element name
        /// appears twice, SelectSingleNode takes the first in document order.
        /// </summary>
        public static ValueLimit GetCustomValueLimit(string file)
        {
            ValueLimit limit = new ValueLimit();
            XmlDocument doc = new XmlDocument();
            // With no resolver, Load does not fetch any external DTD or entity that the file
            // refers to.
            doc.XmlResolver = null;
            doc.Load(file);

            // This path is relative to the document node, so the top element must be named root.
            // XPath names are case-sensitive.
            XmlNode customV = doc.SelectSingleNode("root/valuelimit/custom");
            // Each element is looked up twice, once per attribute. For example, <playerRow min="1"
            // max="64"/> gives PlayerRow.Min 1 and PlayerRow.Max 64 through the ToInt32 extension.
            limit.PlayerRow.Min = customV.SelectSingleNode("playerRow").Attributes["min"].Value.ToInt32();
            limit.PlayerRow.Max = customV.SelectSingleNode("playerRow").Attributes["max"].Value.ToInt32();
            limit.PlayerColumn.Min = customV.SelectSingleNode("playerColumn").Attributes["min"].Value.ToInt32();
            limit.PlayerColumn.Max = customV.SelectSingleNode("playerColumn").Attributes["max"].Value.ToInt32();
            // The element name is all lower case, unlike its neighbours. Because matching is
            // case-sensitive, "multiPackage" in the file would not be found.
            limit.MultiPackage.Min = customV.SelectSingleNode("multipackage").Attributes["min"].Value.ToInt32();
            limit.MultiPackage.Max = customV.SelectSingleNode("multipackage").Attributes["max"].Value.ToInt32();
            limit.SendWait.Min = customV.SelectSingleNode("sendWait").Attributes["min"].Value.ToInt32();
            limit.SendWait.Max = customV.SelectSingleNode("sendWait").Attributes["max"].Value.ToInt32();
            limit.Light.Min = customV.SelectSingleNode("light").Attributes["min"].Value.ToInt32();
            limit.Light.Max = customV.SelectSingleNode("light").Attributes["max"].Value.ToInt32();
            limit.CT.Min = customV.SelectSingleNode("ct").Attributes["min"].Value.ToInt32();
            limit.CT.Max = customV.SelectSingleNode("ct").Attributes["max"].Value.ToInt32();
            limit.Red.Min = customV.SelectSingleNode("red").Attributes["min"].Value.ToInt32();
            limit.Red.Max = customV.SelectSingleNode("red").Attributes["max"].Value.ToInt32();
            limit.Green.Min = customV.SelectSingleNode("green").Attributes["min"].Value.ToInt32();
            limit.Green.Max = customV.SelectSingleNode("green").Attributes["max"].Value.ToInt32();
            limit.Blue.Min = customV.SelectSingleNode("blue").Attributes["min"].Value.ToInt32();
            limit.Blue.Max = customV.SelectSingleNode("blue").Attributes["max"].Value.ToInt32();
            limit.Gamma.Min = customV.SelectSingleNode("gamma").Attributes["min"].Value.ToDouble();
            limit.Gamma.Max = customV.SelectSingleNode("gamma").Attributes["max"].Value.ToDouble();
            // Some element names differ from the field names: blackTime feeds BlackScence, eWarnT
            // feeds EarlyWarnTemperature and warnT feeds WarnTemperature. Renaming one requires
            // the same change in all three methods.
            limit.BlackScence.Min = customV.SelectSingleNode("blackTime").Attributes["min"].Value.ToInt32();
            limit.BlackScence.Max = customV.SelectSingleNode("blackTime").Attributes["max"].Value.ToInt32();
            limit.LineErase.Min = customV.SelectSingleNode("lineErase").Attributes["min"].Value.ToInt32();
            limit.LineErase.Max = customV.SelectSingleNode("lineErase").Attributes["max"].Value.ToInt32();
            limit.EarlyWarnTemperature.Min = customV.SelectSingleNode("eWarnT").Attributes["min"].Value.ToInt32();
            limit.EarlyWarnTemperature.Max = customV.SelectSingleNode("eWarnT").Attributes["max"].Value.ToInt32();
            limit.WarnTemperature.Min = customV.SelectSingleNode("warnT").Attributes["min"].Value.ToInt32();
            limit.WarnTemperature.Max = customV.SelectSingleNode("warnT").Attributes["max"].Value.ToInt32();
            limit.TimeStep.Min = customV.SelectSingleNode("timeStep").Attributes["min"].Value.ToInt32();
            limit.TimeStep.Max = customV.SelectSingleNode("timeStep").Attributes["max"].Value.ToInt32();

            doc = null;

            // No check is made that Min is at most Max, so the values come back exactly as stored.
            return limit;
        }


        /// <summary>
        /// Reads the default section with the same element names, conversions and failure rules as
        /// GetCustomValueLimit. The two readers are line-for-line parallel and must be kept in
        /// step.
        /// </summary>
        public static ValueLimit GetDefaultValueLimit(string file)
        {
            ValueLimit limit = new ValueLimit();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(file);

            // Despite its name, customV points at the default section here.
            XmlNode customV = doc.SelectSingleNode("root/valuelimit/default");
            limit.PlayerRow.Min = customV.SelectSingleNode("playerRow").Attributes["min"].Value.ToInt32();
            limit.PlayerRow.Max = customV.SelectSingleNode("playerRow").Attributes["max"].Value.ToInt32();
            limit.PlayerColumn.Min = customV.SelectSingleNode("playerColumn").Attributes["min"].Value.ToInt32();
            limit.PlayerColumn.Max = customV.SelectSingleNode("playerColumn").Attributes["max"].Value.ToInt32();
            limit.MultiPackage.Min = customV.SelectSingleNode("multipackage").Attributes["min"].Value.ToInt32();
            limit.MultiPackage.Max = customV.SelectSingleNode("multipackage").Attributes["max"].Value.ToInt32();
            limit.SendWait.Min = customV.SelectSingleNode("sendWait").Attributes["min"].Value.ToInt32();
            limit.SendWait.Max = customV.SelectSingleNode("sendWait").Attributes["max"].Value.ToInt32();
            limit.Light.Min = customV.SelectSingleNode("light").Attributes["min"].Value.ToInt32();
            limit.Light.Max = customV.SelectSingleNode("light").Attributes["max"].Value.ToInt32();
            limit.CT.Min = customV.SelectSingleNode("ct").Attributes["min"].Value.ToInt32();
            limit.CT.Max = customV.SelectSingleNode("ct").Attributes["max"].Value.ToInt32();
            limit.Red.Min = customV.SelectSingleNode("red").Attributes["min"].Value.ToInt32();
            limit.Red.Max = customV.SelectSingleNode("red").Attributes["max"].Value.ToInt32();
            limit.Green.Min = customV.SelectSingleNode("green").Attributes["min"].Value.ToInt32();
            limit.Green.Max = customV.SelectSingleNode("green").Attributes["max"].Value.ToInt32();
            limit.Blue.Min = customV.SelectSingleNode("blue").Attributes["min"].Value.ToInt32();
            limit.Blue.Max = customV.SelectSingleNode("blue").Attributes["max"].Value.ToInt32();
            limit.Gamma.Min = customV.SelectSingleNode("gamma").Attributes["min"].Value.ToDouble();
            limit.Gamma.Max = customV.SelectSingleNode("gamma").Attributes["max"].Value.ToDouble();
            limit.BlackScence.Min = customV.SelectSingleNode("blackTime").Attributes["min"].Value.ToInt32();
            limit.BlackScence.Max = customV.SelectSingleNode("blackTime").Attributes["max"].Value.ToInt32();
            limit.LineErase.Min = customV.SelectSingleNode("lineErase").Attributes["min"].Value.ToInt32();
            limit.LineErase.Max = customV.SelectSingleNode("lineErase").Attributes["max"].Value.ToInt32();
            limit.EarlyWarnTemperature.Min = customV.SelectSingleNode("eWarnT").Attributes["min"].Value.ToInt32();
            limit.EarlyWarnTemperature.Max = customV.SelectSingleNode("eWarnT").Attributes["max"].Value.ToInt32();
            limit.WarnTemperature.Min = customV.SelectSingleNode("warnT").Attributes["min"].Value.ToInt32();
            limit.WarnTemperature.Max = customV.SelectSingleNode("warnT").Attributes["max"].Value.ToInt32();
            limit.TimeStep.Min = customV.SelectSingleNode("timeStep").Attributes["min"].Value.ToInt32();
            limit.TimeStep.Max = customV.SelectSingleNode("timeStep").Attributes["max"].Value.ToInt32();

            doc = null;

            return limit;
        }

        /// <summary>
        /// Only existing attribute values are overwritten. No element or attribute is ever created,
        /// so the custom section must already contain all thirty attributes. The default section
        /// and anything else in the file are saved as they were loaded.
        /// </summary>
        public static void SetCustomValueLimit(string file, ValueLimit limit)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(file);
            // If custom is missing, customV is null and the first assignment throws before
            // anything is saved.
            XmlNode customV = doc.SelectSingleNode("root/valuelimit/custom");

           
            // Integers are written with ToString, so a PlayerRow.Min of 1 becomes min="1", which
            // GetCustomValueLimit can read back.
            customV.SelectSingleNode("playerRow").Attributes["min"].Value = limit.PlayerRow.Min.ToString();
            customV.SelectSingleNode("playerRow").Attributes["max"].Value = limit.PlayerRow.Max.ToString();
            customV.SelectSingleNode("playerColumn").Attributes["min"].Value = limit.PlayerColumn.Min.ToString();
            customV.SelectSingleNode("playerColumn").Attributes["max"].Value = limit.PlayerColumn.Max.ToString();
            customV.SelectSingleNode("multipackage").Attributes["min"].Value = limit.MultiPackage.Min.ToString();
            customV.SelectSingleNode("multipackage").Attributes["max"].Value = limit.MultiPackage.Max.ToString();
            customV.SelectSingleNode("sendWait").Attributes["min"].Value = limit.SendWait.Min.ToString();
            customV.SelectSingleNode("sendWait").Attributes["max"].Value = limit.SendWait.Max.ToString();
            customV.SelectSingleNode("light").Attributes["min"].Value = limit.Light.Min.ToString();
            customV.SelectSingleNode("light").Attributes["max"].Value = limit.Light.Max.ToString();
            customV.SelectSingleNode("ct").Attributes["min"].Value = limit.CT.Min.ToString();
            customV.SelectSingleNode("ct").Attributes["max"].Value = limit.CT.Max.ToString();
            customV.SelectSingleNode("red").Attributes["min"].Value = limit.Red.Min.ToString();
            customV.SelectSingleNode("red").Attributes["max"].Value = limit.Red.Max.ToString();
            customV.SelectSingleNode("green").Attributes["min"].Value = limit.Green.Min.ToString();
            customV.SelectSingleNode("green").Attributes["max"].Value = limit.Green.Max.ToString();
            customV.SelectSingleNode("blue").Attributes["min"].Value = limit.Blue.Min.ToString();
            customV.SelectSingleNode("blue").Attributes["max"].Value = limit.Blue.Max.ToString();
            // With the invariant culture, 2.2 is written as "2.2" even where the current culture
            // uses a comma as the decimal separator.
            customV.SelectSingleNode("gamma").Attributes["min"].Value = limit.Gamma.Min.ToString(System.Globalization.CultureInfo.InvariantCulture);
            customV.SelectSingleNode("gamma").Attributes["max"].Value = limit.Gamma.Max.ToString(System.Globalization.CultureInfo.InvariantCulture);
            customV.SelectSingleNode("blackTime").Attributes["min"].Value = limit.BlackScence.Min.ToString();
            customV.SelectSingleNode("blackTime").Attributes["max"].Value = limit.BlackScence.Max.ToString();
            customV.SelectSingleNode("lineErase").Attributes["min"].Value = limit.LineErase.Min.ToString();
            customV.SelectSingleNode("lineErase").Attributes["max"].Value = limit.LineErase.Max.ToString();
            customV.SelectSingleNode("eWarnT").Attributes["min"].Value = limit.EarlyWarnTemperature.Min.ToString();
            customV.SelectSingleNode("eWarnT").Attributes["max"].Value = limit.EarlyWarnTemperature.Max.ToString();
            customV.SelectSingleNode("warnT").Attributes["min"].Value = limit.WarnTemperature.Min.ToString();
            customV.SelectSingleNode("warnT").Attributes["max"].Value = limit.WarnTemperature.Max.ToString();
            customV.SelectSingleNode("timeStep").Attributes["min"].Value = limit.TimeStep.Min.ToString();
            customV.SelectSingleNode("timeStep").Attributes["max"].Value = limit.TimeStep.Max.ToString();
            // Nothing reaches disk until this call, so an exception on any attribute above leaves
            // the file unchanged. Save writes the whole document back to the path it was loaded
            // from.
            doc.Save(file);
            doc = null;
        }
    }
}

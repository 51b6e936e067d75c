using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace LanguageLib
{
    /// <summary>
    /// Texts by section (a form's name) and key, read from a language file
    /// (&lt;folder&gt;/&lt;language&gt;.xml: Language/Form[@Name]/Item[@Key,@Text]). Where no loaded file holds a
    /// key, the key itself is the text.
    /// </summary>
    public static class MultiLanguage
    {
        static readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        /// <summary>
        /// The language of the user interface, e.g. "zh-CN".
        /// </summary>
        public static string ReadDefaultLanguage()
        {
            return CultureInfo.CurrentUICulture.Name;
        }

        public static string GetNames(string section, string key)
        {
            string text;
            lock (texts)
                return texts.TryGetValue(section + "/" + key, out text) ? text : key;
        }

        /// <summary>
        /// Loads the form's (or user control's) section from folder/lang.xml, where there is one,
        /// and gives each control the text its name is a key for.
        /// </summary>
        public static void GetNames(Control form, string lang, string folder)
        {
            string file = Path.Combine(folder.Replace('\\', Path.DirectorySeparatorChar), lang + ".xml");
            if (File.Exists(file))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(file);
                lock (texts)
                    foreach (XmlElement item in doc.SelectNodes("Language/Form[@Name='" + form.Name + "']/Item"))
                        texts[form.Name + "/" + item.GetAttribute("Key")] = item.GetAttribute("Text");
            }
            ApplyTexts(form.Name, form.Controls);
        }

        static void ApplyTexts(string section, Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                string text;
                lock (texts)
                    if (texts.TryGetValue(section + "/" + control.Name, out text))
                        control.Text = text;
                ApplyTexts(section, control.Controls);
            }
        }
    }
}

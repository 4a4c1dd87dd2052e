using System;
using System.Linq;
using System.Xml.Linq;

namespace XML_Helper
{
    /// <summary>
    /// Reads the label file (HauptMenü.XML): one &lt;Label Key=".." German=".." English=".."/&gt; per
    /// text, one attribute per language.
    /// </summary>
    public static class XML_Helper_Functions
    {
        /// <summary>
        /// The text of the key in the language (named as EASYBUSCommands.Sprache names it). A
        /// language the label does not have gives the English text; a missing file or key gives the
        /// key itself.
        /// </summary>
        public static void GetLabelFromXMLFile(string param_str_XMLFile, string param_str_Key, string param_str_Language, out string out_str_Text)
        {
            try
            {
                XElement xe_Label = XDocument.Load(param_str_XMLFile).Descendants("Label").FirstOrDefault(l => (string)l.Attribute("Key") == param_str_Key);
                out_str_Text = (string)xe_Label.Attribute(param_str_Language) ?? (string)xe_Label.Attribute("English") ?? param_str_Key;
            }
            catch
            {
                out_str_Text = param_str_Key;
            }
        }
    }
}

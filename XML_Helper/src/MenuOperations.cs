using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using ErrorLogging;

namespace XML_Helper
{
    /// <summary>
    /// Names the main menu from the label file.
    /// </summary>
    public static class MenuOperations
    {
        /// <summary>
        /// The languages offered in cb_EinstellungenSprache, in the order of EASYBUSCommands.Sprache.
        /// </summary>
        private static readonly string[] str_Sprachen = { "German", "English" };

        /// <summary>
        /// Names every item of the strip, sub-items included, with the label of its Name in the
        /// language (combo boxes only when their Name has a label), gives an item the icon
        /// param_str_IconPath + Name + ".png" when that file exists, and fills cb_EinstellungenSprache
        /// with the language names as spelt in that language.
        /// </summary>
        /// <param name="out_str_MenuText">The texts given to the items, one per line.</param>
        public static ErrorReport.ProgrammErrors SetMainMenuNames(ref MenuStrip param_MenuStrip, string param_str_XMLFile, string param_str_IconPath, string param_str_Language, out string out_str_MenuText)
        {
            out_str_MenuText = NameItems(param_MenuStrip.Items, param_str_XMLFile, param_str_IconPath, param_str_Language);
            return ErrorReport.ProgrammErrors.NoError;
        }

        private static string NameItems(ToolStripItemCollection param_Items, string param_str_XMLFile, string param_str_IconPath, string param_str_Language)
        {
            string str_MenuText = "";
            foreach (ToolStripItem tsi_Item in param_Items)
            {
                string str_Text;
                XML_Helper_Functions.GetLabelFromXMLFile(param_str_XMLFile, tsi_Item.Name, param_str_Language, out str_Text);
                if (!(tsi_Item is ToolStripComboBox) || (str_Text != tsi_Item.Name))
                {
                    tsi_Item.Text = str_Text;
                    str_MenuText += str_Text + "\n";
                }

                string str_IconFile = param_str_IconPath + tsi_Item.Name + ".png";
                if (File.Exists(str_IconFile))
                    tsi_Item.Image = Image.FromFile(str_IconFile);

                // Searched here: Mono's ToolStripItemCollection.Find does not look into drop-downs.
                if ((tsi_Item.Name == "cb_EinstellungenSprache") && (tsi_Item is ToolStripComboBox))
                    FillLanguageBox(((ToolStripComboBox)tsi_Item).Items, param_str_XMLFile, param_str_Language);

                if (tsi_Item is ToolStripDropDownItem)
                    str_MenuText += NameItems(((ToolStripDropDownItem)tsi_Item).DropDownItems, param_str_XMLFile, param_str_IconPath, param_str_Language);
            }
            return str_MenuText;
        }

        /// <summary>
        /// The box is filled from inside its own SelectedIndexChanged handler, which reads
        /// SelectedItem. The entries are therefore replaced in place and only when their text
        /// changes: the selected index stays, so SelectedItem is never null and still names the
        /// same language if the event fires again.
        /// </summary>
        private static void FillLanguageBox(ComboBox.ObjectCollection param_Items, string param_str_XMLFile, string param_str_Language)
        {
            for (int i = 0; i < str_Sprachen.Length; i++)
            {
                string str_Name;
                XML_Helper_Functions.GetLabelFromXMLFile(param_str_XMLFile, str_Sprachen[i], param_str_Language, out str_Name);
                if (i >= param_Items.Count)
                    param_Items.Add(str_Name);
                else if (!str_Name.Equals(param_Items[i]))
                    param_Items[i] = str_Name;
            }
        }
    }
}

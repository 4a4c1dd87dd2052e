/*
 * Checks label lookup, menu renaming and error message boxes, all of which read their texts from
 * HauptMenü.XML in the current directory. Texts are chosen by an English language name. A language
 * missing from the file falls back to English, and a missing key comes back as the key itself.
 * Renaming the menu also refills the language box, including when this is done from that box's own
 * selection handler.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ErrorLogging;
using NeedfulThings;
using XML_Helper;
using Xunit;

namespace Tests
{
    public class HelpersTests
    {
        /// <summary>
        /// The path is resolved against SystemInfo.CurrentDirectory, so these tests depend on the
        /// XML file sitting beside the test binaries.
        /// </summary>
        private static readonly string XmlFile = Path.Combine(SystemInfo.CurrentDirectory, "HauptMenü.XML");

        [Fact]
        public void Label_InEachLanguage_EnglishForAMissingLanguage_KeyForAMissingKey()
        {
            string str_Text;
            XML_Helper_Functions.GetLabelFromXMLFile(XmlFile, "Load", "German", out str_Text);
            Assert.Equal("Hochladen", str_Text);
            XML_Helper_Functions.GetLabelFromXMLFile(XmlFile, "Load", "English", out str_Text);
            Assert.Equal("Upload", str_Text);
            // French has no entries, so the English label is returned.
            XML_Helper_Functions.GetLabelFromXMLFile(XmlFile, "Load", "French", out str_Text);
            Assert.Equal("Upload", str_Text);
            // An unknown key is returned unchanged as the label.
            XML_Helper_Functions.GetLabelFromXMLFile(XmlFile, "NoSuchKey", "German", out str_Text);
            Assert.Equal("NoSuchKey", str_Text);
        }

        [Fact]
        public void MenuNames_AndLanguageBox_RefilledFromInsideItsOwnHandler()
        {
            // Only the Name of each item matters, because SetMainMenuNames sets the Text of the
            // items it finds by name.
            var laden = new ToolStripMenuItem { Name = "HM_DateiLaden" };
            var datei = new ToolStripMenuItem { Name = "HM_Datei" };
            datei.DropDownItems.Add(laden);
            var sprache = new ToolStripComboBox { Name = "cb_EinstellungenSprache" };
            var einstellungen = new ToolStripMenuItem { Name = "HM_Einstellungen" };
            einstellungen.DropDownItems.Add(sprache);
            var menu = new MenuStrip();
            menu.Items.AddRange(new ToolStripItem[] { datei, einstellungen });
            string str_MenuText;

            MenuOperations.SetMainMenuNames(ref menu, XmlFile, "Icons", "German", out str_MenuText);
            Assert.Equal(new[] { "Datei", "Laden...", "Einstellungen" }, new[] { datei.Text, laden.Text, einstellungen.Text });
            Assert.Equal(new object[] { "Deutsch", "Englisch" }, sprache.Items.Cast<object>());
            // Filling the language box selects no entry, so its text stays empty.
            Assert.Equal("", sprache.Text);

            // Form1's wiring: the handler reads SelectedItem and renames the menu in the new language.
            string str_Language = "German";
            // The handler accepts both the English and the German word, because the box lists the
            // language names in the current language.
            sprache.SelectedIndexChanged += (s, e) =>
            {
                string str_Selected = ((ToolStripComboBox)s).SelectedItem.ToString();
                str_Language = (str_Selected == "German" || str_Selected == "Deutsch") ? "German" : "English";
                // This refills the same box from inside its SelectedIndexChanged handler;
                // afterwards the selection sits on the matching entry of the new list.
                MenuOperations.SetMainMenuNames(ref menu, XmlFile, "Icons", str_Language, out str_MenuText);
            };
            // Index 1 is "Englisch" in the German list.
            sprache.SelectedIndex = 1;

            Assert.Equal("English", str_Language);
            Assert.Equal("File", datei.Text);
            Assert.Equal(new object[] { "German", "English" }, sprache.Items.Cast<object>());
            Assert.Equal("English", sprache.SelectedItem);
        }

        [Fact]
        public void MessageBox_ShowsTheTextOfAnErrorCode_AndAMessageWithItsArguments()
        {
            ErrorReport.XMLPathAndFileName = XmlFile;
            ErrorReport.LanguageNameInEnglish = "German";
            // NumToEnum maps -259 to the ProgrammErrors member with that value, NoAnswer.
            ErrorReport.ProgrammErrors err = (-259).NumToEnum<ErrorReport.ProgrammErrors>();
            Assert.Equal(ErrorReport.ProgrammErrors.NoAnswer, err);
            // The shown text is prefixed "Fehler: " because the error is reported in German.
            var shown = UiHelper.CloseMessageBoxes(() => ErrorReport.ShowMessageBox(err));
            Assert.Equal(new[] { "Fehler: Unter dieser Adresse antwortet kein Modul." }, shown);

            ErrorReport.LanguageNameInEnglish = "English";
            // The arguments fill the message in order: expected type, found type, then ID number.
            shown = UiHelper.CloseMessageBoxes(() => ErrorReport.ShowMessageBox(ErrorReport.ProgramMessages.WrongModuleTyp, new[] { "GIA 20 EB PK", "GIA 20 EB", "7912345" }));
            Assert.Equal(new[] { "Message: Wrong module type: expected GIA 20 EB PK, found GIA 20 EB (ID number 7912345)." }, shown);
        }
    }
}

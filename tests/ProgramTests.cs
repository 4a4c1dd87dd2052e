/*
 * Runs the configurator's form end to end. Each test clears the per-user config folder, resets
 * ErrorReport to German, builds a new Form1 and reaches its private controls by field name through
 * reflection. Opening an address reads the module into the panel and turns button1 between Open
 * and Close. button4 uploads, the File menu saves and loads XG2 files, and closing the form writes
 * a CFX file that the next start reads. The address box is driven by calling OnKeyPress and then
 * inserting the key the way a TextBox does.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EASYBUSModule;
using GIA_20_EB_PK_Konfigurator;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The program's jobs, driven through Form1's controls as Program starts it, on the stand-in
    /// line. The .CFX file goes to the HOME that tests/test.runsettings sets.
    /// </summary>
    [Collection("Bus")]
    public class ProgramTests : IDisposable
    {
        /// <summary>
        /// The folder under the user's Personal folder where the form keeps its config file. It is
        /// cleared before each test so that no earlier port or language choice carries over.
        /// </summary>
        private static readonly string ConfigFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "GIA 20 EB PK Konfigurator");
        private Form1 form;

        public ProgramTests()
        {
            // Read-only files would make the recursive delete fail, so their attributes are reset
            // first.
            if (Directory.Exists(ConfigFolder))
            {
                foreach (string str_File in Directory.GetFiles(ConfigFolder))
                    File.SetAttributes(str_File, FileAttributes.Normal);
                Directory.Delete(ConfigFolder, true);
            }
            // A new process starts with ErrorReport in German; an earlier test may have switched it.
            ErrorLogging.ErrorReport.LanguageNameInEnglish = "German";
            // xUnit creates a new class instance for each test, so each test gets its own form.
            form = Start();
        }

        public void Dispose()
        {
            // Disposes whichever form the field holds at the end, which is the restarted one after
            // the closing test.
            form.Dispose();
        }

        private static Form1 Start()
        {
            var f = new Form1();
            f.Show();
            // DoEvents lets Load and the first layout run before the test touches any control.
            Application.DoEvents();
            return f;
        }

        private T Get<T>(string name)
        {
            // A field renamed in Form1 makes GetField return null, and this line then throws.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private uc_GIA20EB_Einstellungen Panel { get { return Get<uc_GIA20EB_Einstellungen>("uc_GIA20EB_Einstellungen1"); } }

        /// <summary>Types the keys into the address box as the TextBox would: a key the handler lets through is inserted.</summary>
        private void Type(string keys)
        {
            TextBox tb = Get<TextBox>("tb_Address");
            // The protected OnKeyPress raises KeyPress to the form's handler. Calling it directly
            // inserts nothing, so the loop inserts the key itself.
            MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char c in keys)
            {
                var e = new KeyPressEventArgs(c);
                onKeyPress.Invoke(tb, new object[] { e });
                // Whether a key is inserted depends on KeyChar after the handler has run, not on
                // Handled.
                if (char.IsDigit(e.KeyChar))
                    tb.AppendText(e.KeyChar.ToString());
                else if (e.KeyChar == '\b' && tb.Text.Length > 0)
                    tb.Text = tb.Text.Remove(tb.Text.Length - 1);
            }
        }

        /// <summary>Types the address and presses Open; gives the message boxes shown.</summary>
        private string[] Open(string address)
        {
            Get<TextBox>("tb_Address").Text = "";
            Type(address);
            // button1 is the Open/Close toggle, and the texts of any message boxes its click
            // raises are returned.
            return UiHelper.CloseMessageBoxes(() => Get<Button>("button1").PerformClick()).ToArray();
        }

        private void Close()
        {
            Get<Button>("button1").PerformClick();
        }

        [Fact]
        public void Start_IsLabelledInGerman_AndLanguageBoxSwitchesEverything()
        {
            // label2 is the address caption and button4 the upload button.
            Assert.Equal(new[] { "Datei", "Adresse", "Hochladen" }, new[] { Get<ToolStripMenuItem>("HM_Datei").Text, Get<Label>("label2").Text, Get<Button>("button4").Text });
            Label lbl_Input = (Label)Panel.Controls.Find("lbl_GIA_Input", true)[0];
            string str_German = lbl_Input.Text;

            ToolStripComboBox cb = Get<ToolStripComboBox>("cb_EinstellungenSprache");
            Assert.Equal("Deutsch", cb.SelectedItem);
            // Choosing the German word for English switches the menus, the form's labels and the
            // panel.
            cb.SelectedItem = "Englisch";

            Assert.Equal(new[] { "File", "Address", "Upload" }, new[] { Get<ToolStripMenuItem>("HM_Datei").Text, Get<Label>("label2").Text, Get<Button>("button4").Text });
            Assert.NotEqual(str_German, lbl_Input.Text);
            // After the switch the box lists English names, so German is chosen as "German".
            cb.SelectedItem = "German";
            Assert.Equal("Datei", Get<ToolStripMenuItem>("HM_Datei").Text);
        }

        [Fact]
        public void ComPortList_ShowsTheLine_AndOpenUsesTheChosenPort()
        {
            // The port box is read only after the Einstellungen drop-down has been shown.
            Get<ToolStripMenuItem>("HM_Einstellungen").ShowDropDown();
            ToolStripComboBox cb = Get<ToolStripComboBox>("HM_EinstellungenCOMPortSelection");
            Assert.Equal(new object[] { "COM 1", "COM 2" }, cb.Items.Cast<object>());
            Assert.Equal("COM 1", cb.SelectedItem);

            cb.SelectedItem = "COM 2";
            // No module answers at address 1 on COM 2, so Open reports no answer and the panel
            // stays hidden.
            Assert.Equal(new[] { "Fehler: Unter dieser Adresse antwortet kein Modul." }, Open("1"));
            Assert.False(Panel.Visible);
        }

        [Fact]
        public void AddressBox_TakesThreeDigits_CapsAt239_EnablesOpen_AndEnterOpens()
        {
            Button button1 = Get<Button>("button1");
            TextBox tb = Get<TextBox>("tb_Address");
            // A fourth digit is refused, so "1234" leaves "123".
            Type("1234");
            Assert.Equal("123", tb.Text);
            Assert.True(button1.Enabled);
            // Emptying the box disables Open.
            Type("\b\b\b");
            Assert.False(button1.Enabled);
            // The letter is refused, and a number above 239 is capped, so "245" ends as "239".
            Type("x245");
            Assert.Equal("239", tb.Text);

            tb.Text = "";
            Type("1");
            // Enter in the box opens the address, as button1 would.
            UiHelper.CloseMessageBoxes(() => Type("\r"));
            Assert.Equal("Close", button1.Text);
            Assert.True(Panel.Visible);
        }

        [Fact]
        public void Open_FillsThePanelFromThePK_OtherModulesAndEmptyAddressesGiveTheirMessages()
        {
            Assert.Empty(Open("1"));
            Assert.True(Panel.Visible);
            Assert.Equal("Halle 1", Panel.Identification);
            Assert.Equal(0x07912345, Panel.IDNumber);
            Assert.Equal(uc_GIA20EB_Einstellungen.e_GIA_GeräteType.GIA20EB_PK, Panel.GeräteType);
            // The sensor value combines high byte 1 and low byte 2: (1 << 8) | 2 is 258.
            Assert.Equal((e_GIA20EB_Sens)((1 << 8) | 2), Panel.Sensor);
            Assert.Equal("Close", Get<Button>("button1").Text);
            Close();
            Assert.Equal("Open", Get<Button>("button1").Text);

            // Address 2 holds the plain GIA 20 EB and address 3 an EBB-OUT. Each is refused with
            // its expected type, the found type and the ID in its shown form.
            Assert.Equal(new[] { "Meldung: Falscher Modultyp: erwartet GIA 20 EB /PK, gefunden GIA 20 EB (ID-Nummer 079 54321)." }, Open("2"));
            Assert.Equal(new[] { "Meldung: Falscher Modultyp: erwartet GIA 20 EB PK, gefunden EBB-OUT (ID-Nummer 035 12345)." }, Open("3"));
            Assert.Equal(new[] { "Fehler: Unter dieser Adresse antwortet kein Modul." }, Open("9"));
            // After a refused or failed open the panel stays hidden.
            Assert.False(Panel.Visible);
        }

        [Fact]
        public void Upload_WritesThePanel_DisablesTheFormMeanwhile_AndCloseOpenReadsItBack()
        {
            Open("1");
            Int32 i32_Offset = Panel.Offset;
            bool bln_Disabled = false;
            // Records whether the form was disabled at any status event of the upload.
            Panel.evh_LongRunningProcess += (s, e) => bln_Disabled |= !form.Enabled;
            try
            {
                // Offset + 7 gives a value the second Open can only show if the upload reached the
                // module.
                Panel.Offset = i32_Offset + 7;
                Get<Button>("button4").PerformClick();
                // Waits until the form is enabled again after it was seen disabled, which means
                // the upload has finished.
                Assert.True(UiHelper.PumpUntil(() => form.Enabled && bln_Disabled));
                Close();
                // The panel value is cleared first, so the next Open has to fill it from the
                // module.
                Panel.Offset = 0;
                Open("1");
                Assert.Equal(i32_Offset + 7, Panel.Offset);
                Assert.False(Panel.GIA20EB.SettingsChanged);
            }
            finally
            {
                // Uploads the original offset back so that address 1 keeps its starting values.
                Panel.Offset = i32_Offset;
                Get<Button>("button4").PerformClick();
                UiHelper.PumpUntil(() => form.Enabled);
                Close();
            }
        }

        [Fact]
        public void FileMenu_SavesAnXG2File_AndLoadsItBack()
        {
            // The file is deleted first, so File.Exists proves the save.
            string str_File = Path.Combine(Path.GetTempPath(), "gia20ebpk-test.XG2");
            File.Delete(str_File);
            Open("1");
            Int32 i32_Limit = Panel.Limit;
            // AnswerFileDialog gives the path to the file dialog that the menu item opens.
            UiHelper.AnswerFileDialog(str_File, () => Get<ToolStripMenuItem>("HM_DateiSpeichern").PerformClick());
            Assert.True(File.Exists(str_File));

            // Limit is changed after saving, so loading has to bring back the saved value.
            Panel.Limit = (Int16)(i32_Limit + 1);
            UiHelper.AnswerFileDialog(str_File, () => Get<ToolStripMenuItem>("HM_DateiLaden").PerformClick());
            Assert.Equal(i32_Limit, Panel.Limit);
            Close();
        }

        [Fact]
        public void Help_ShowsProductNameAndVersion()
        {
            string[] shown = UiHelper.CloseMessageBoxes(() => Get<ToolStripMenuItem>("HM_HelpQuestionMark").PerformClick()).ToArray();
            Assert.Single(shown);
            // Only the prefix is checked, so more version digits may follow.
            Assert.StartsWith("Info: GIA 20 EB PK Konfigurator V1.0", shown[0]);
        }

        [Fact]
        public void Closing_WritesTheConfigFile_AndTheNextStartRestoresPortAndLanguage()
        {
            Get<ToolStripMenuItem>("HM_Einstellungen").ShowDropDown();
            Get<ToolStripComboBox>("HM_EinstellungenCOMPortSelection").SelectedItem = "COM 2";
            Get<ToolStripComboBox>("cb_EinstellungenSprache").SelectedItem = "Englisch";
            // Closing writes the CFX file into ConfigFolder.
            form.Close();
            Assert.True(File.Exists(Path.Combine(ConfigFolder, "GIA 20 EB PK Konfigurator.CFX")));

            // The new form reads that file and starts on COM 2 in English, so the language box now
            // lists English names.
            form = Start();
            Assert.Equal("COM 2", Get<ToolStripComboBox>("HM_EinstellungenCOMPortSelection").SelectedItem);
            Assert.Equal("English", Get<ToolStripComboBox>("cb_EinstellungenSprache").SelectedItem);
            Assert.Equal("File", Get<ToolStripMenuItem>("HM_Datei").Text);
        }
    }
}

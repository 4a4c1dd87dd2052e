/*
 * Drives a serial-bus device at a user-entered address: it opens the COM port, checks the device's
 * ID number and type, reads its configuration into the embedded settings control, and offers
 * upload to the device, load and save of settings files, and language and COM-port menus. The
 * constructor registers event logging, builds the controls, fixes the resource folder, restores
 * the COM port and language from a per-user config file, and then names the menus and labels from
 * HauptMenü.XML. The port number, baud rate, converter number and address fields are shared state:
 * they are pushed to the settings control whenever the port changes and at each Open. Closing the
 * form saves pending device changes and writes the COM port and language back to the config file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Xml;
using XML_Helper;

using EASYBUSCommands;
using EASYBUSFunctions;
using EASYBUSModule;

using NeedfulThings;
using ErrorLogging;

namespace GIA_20_EB_PK_Konfigurator
{

    public partial class Form1 : Form
    {

        #region private Variablen
        /// <summary>
        /// Current UI language; changed through SystemLanguage, or set directly when the config
        /// file is read at startup, before the menus are named.
        /// </summary>
        private Sprache ecs_Language;
        /// <summary>
        /// Folder holding HauptMenü.XML, stored with a trailing backslash so file names can be
        /// appended directly.
        /// </summary>
        private string XMLPath;
        private Boolean _b_DeviceWasFound = false;
        /// <summary>
        /// Write-only switch for the connected state: it enables or disables the file menu entries
        /// and the upload button together. Only true changes button1 to "Close" and locks the
        /// address box; the Close branch of button1_Click restores those two itself.
        /// </summary>
        private Boolean DeviceWasFound
        {
            set
            {
                _b_DeviceWasFound = value;

                HM_DateiLaden.Enabled = value;
                HM_DateiSpeichern.Enabled = value;

                button4.Enabled = value;

                if (value)
                {
                    button1.Text = "Close";
                    tb_Address.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Filled with the user's Documents folder by CreateOrReadInternalConfigFile;
        /// WriteToInternalConfigFile builds its path from it, so the read must run first.
        /// </summary>
        private string MyDocumentsDirectoryName = "";
        /// <summary>
        /// Defaults used until the config file or the COM menu changes them: port 1, 4800 baud,
        /// converter 6, address 1.
        /// </summary>
        private Int16 i16_ComPortNumber = 1;
        private Int16 i16_BaudRate = 4800;
        private Int16 i16_Pegelwandler = 6;
        private Int16 i16_Address = 1;
        #endregion Ende private Variablen

        #region Formular Helper Funktionen

        /// <summary>
        /// Rebuilds the COM list each time the settings menu opens, and is also called with null
        /// arguments while the config file is read.
        /// </summary>
        private void HM_Einstellungen_DropDownOpening(object sender, EventArgs e)
        {
            // The handler is detached while the list is cleared and refilled, so emptying the list
            // does not run the parsing handler on a vanished item.
            HM_EinstellungenCOMPortSelection.SelectedIndexChanged -= new System.EventHandler(this.HM_EinstellungenCOMPortSelection_SelectedIndexChanged);

            Int16[] myResults;
            Int16 i16_MinComPortNumber = 256;
            // Fills myResults with the port numbers found; the minimum starts at 256 and is passed
            // by reference.
            Functions.SearchForComPorts(out myResults, ref i16_MinComPortNumber);

            HM_EinstellungenCOMPortSelection.Items.Clear();
            foreach (Int16 i16_temp in myResults)
            {
                HM_EinstellungenCOMPortSelection.Items.Add("COM " + i16_temp.ToString());
            }
            HM_EinstellungenCOMPortSelection.SelectedIndexChanged += new System.EventHandler(this.HM_EinstellungenCOMPortSelection_SelectedIndexChanged);

            // The handler is attached again first, so this selection runs it and sends the
            // settings on. With i16_ComPortNumber 3 and ports 1 and 3 found, "COM 3" is kept; if
            // port 3 is gone, the first entry is chosen and becomes the new port number.
            if (HM_EinstellungenCOMPortSelection.Items.Contains("COM " + i16_ComPortNumber.ToString()))
                HM_EinstellungenCOMPortSelection.SelectedItem = ("COM " + i16_ComPortNumber.ToString());
            else
            {
                if (HM_EinstellungenCOMPortSelection.Items.Count > 0)
                {
                    HM_EinstellungenCOMPortSelection.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Turns an entry built as "COM n" back into a number, e.g. "COM 12" gives 12, and passes
        /// all four connection fields to the settings control.
        /// </summary>
        private void HM_EinstellungenCOMPortSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToolStripComboBox Temp = (ToolStripComboBox)sender;
            string str_Dummy = Temp.SelectedItem.ToString().Replace("COM ", "");

            i16_ComPortNumber = Convert.ToInt16(str_Dummy);

            uc_GIA20EB_Einstellungen1.Einstellungen(i16_ComPortNumber, i16_BaudRate, i16_Pegelwandler, i16_Address);
        }

        /// <summary>
        /// Re-sends the unchanged connection fields; the converter box is hidden in the designer
        /// layout.
        /// </summary>
        private void HM_EinstellungenConverterSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            uc_GIA20EB_Einstellungen1.Einstellungen(i16_ComPortNumber, i16_BaudRate, i16_Pegelwandler, i16_Address);
        }

        /// <summary>
        /// Setting a new language stores it globally, renames the menus and static labels, and
        /// updates the settings control; setting the same language only repeats the update of the
        /// lower modules.
        /// </summary>
        public Sprache SystemLanguage
        {
            get
            {
                return ecs_Language;
            }
            set
            {
                // The selected COM entry is captured before the menu and labels are renamed, and
                // assigned again afterwards so the selection and its displayed text are kept.
                string str_temp = null;
                if (HM_EinstellungenCOMPortSelection.SelectedItem != null)
                {
                    str_temp = HM_EinstellungenCOMPortSelection.SelectedItem.ToString();
                }
                if (ecs_Language != value)
                {
                    ecs_Language = value;
                    EASYBUSCommands.SystemInformation.SystemLanguage = value;

                    InitializeMainMenu();

                    NameStaticLabels();

                    // Only the empty string triggers a new path; XMLPath is already filled by the
                    // constructor.
                    if (XMLPath == "")
                        XMLPath = GetXMLPath();
                }
                SetLanguageInLowerModules(ecs_Language);

                if (str_temp != null)
                {
                    HM_EinstellungenCOMPortSelection.SelectedItem = str_temp;
                    HM_EinstellungenCOMPortSelection.Text = HM_EinstellungenCOMPortSelection.SelectedItem.ToString();
                }
            }
        }

        /// <summary>
        /// Sends the language to the global system information, to the error reporter as the enum
        /// name (for example "German"), to the output panel and to the settings control.
        /// </summary>
        private void SetLanguageInLowerModules(Sprache param_Language)
        {
            EASYBUSCommands.SystemInformation.SystemLanguage = param_Language;

            ErrorReport.LanguageNameInEnglish = param_Language.ToString();
            uc_GIA20EB_Einstellungen1.uc_OutputPanel1.SystemLanguage = param_Language;
            uc_GIA20EB_Einstellungen1.SystemLanguage = param_Language;
        }

        /// <summary>
        /// Items read "German" or "Deutsch" select German; any other item text, whatever its
        /// language, selects English.
        /// </summary>
        private void cb_EinstellungenSprache_SelectedIndexChanged(object sender, EventArgs e)
        {
            var tempSender = (ToolStripComboBox)sender;
            if ((tempSender.SelectedItem.ToString() == "German") || (tempSender.SelectedItem.ToString() == "Deutsch"))
                this.SystemLanguage = Sprache.German;
            else
                this.SystemLanguage = Sprache.English;
        }

        #endregion Ende Formular Helper Funktionen

        #region Konfiguration des Programms in den Ordner "Eigene Dateien" schreiben und daraus auch lesen
        /// <summary>
        /// Reads the per-user config file from a folder named after the product in the Documents
        /// folder. On first run the folder does not exist: it is created hidden and nothing is
        /// read, so the field defaults stay. Any read or parse failure is written to the event log
        /// and the defaults are kept.
        /// </summary>
        private void CreateOrReadInternalConfigFile()
        {
            MyDocumentsDirectoryName = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            FileVersionInfo Temp_instance = SystemInfo.GetFileInfoFromMainProgramm();
            string str_temp = Temp_instance.ProductName;

            if (!(Directory.Exists(MyDocumentsDirectoryName + "\\" + str_temp)))
            {
                DirectoryInfo myDir = new DirectoryInfo(MyDocumentsDirectoryName + "\\" + str_temp);
                myDir.Create();

                myDir.Attributes = FileAttributes.Hidden | FileAttributes.Normal;
            }
            else
            {
                try
                {
                    // Path form: Documents\<product>\<product>.CFX, the same path
                    // WriteToInternalConfigFile deletes and writes.
                    string myFileName = MyDocumentsDirectoryName + "\\" + str_temp + "\\" + str_temp + ".CFX";

                    if (File.Exists(myFileName))
                    {
                        XmlReader myXML_Reader;
                        XmlReaderSettings mySettings = new XmlReaderSettings();

                        // Fragment conformance lets the reader accept the content without
                        // insisting on a single well-formed document.
                        mySettings.ConformanceLevel = ConformanceLevel.Fragment;
                        mySettings.IgnoreWhitespace = true;
                        mySettings.IgnoreComments = false;

                        myXML_Reader = XmlReader.Create(myFileName, mySettings);

                        try
                        {
                            myXML_Reader.MoveToContent();
                            // Only the first Programm element is examined; its Text attribute must
                            // match the one written on close, and at least four attributes must be
                            // present.
                            myXML_Reader.ReadToFollowing("Programm");

                            if (myXML_Reader.HasAttributes)
                            {
                                if (myXML_Reader.AttributeCount >= 4)
                                {
                                    if (myXML_Reader.GetAttribute("Text") == "GIA 20 EB PK GUI")
                                    {
                                        string val = myXML_Reader.GetAttribute("COMPort");
                                        Int16 i16_temp = -1;
                                        try
                                        {
                                            // A missing attribute gives null, which
                                            // Convert.ToInt16 turns into 0, so the port is then
                                            // skipped; text that is not a number throws and is
                                            // logged with i16_temp still -1.
                                            i16_temp = Convert.ToInt16(val);
                                        }
                                        catch (Exception e)
                                        {
                                            // Frame 0 is the current method; file name and line
                                            // are present only when debug symbols are available.
                                            StackTrace tempWhereWeAre = new StackTrace(true);
                                            var sEntry = "Function: " + tempWhereWeAre.GetFrame(0).GetMethod().ToString() + "in File: " + tempWhereWeAre.GetFrame(0).GetFileName() + " in Line: " + tempWhereWeAre.GetFrame(0).GetFileLineNumber().ToString();
                                            EventLogging.WriteEventLog(sEntry + " failed...\n" , Assembly.GetExecutingAssembly(), e);
                                        }
                                        // The "-1" written when no port was selected, and 0, are
                                        // ignored. For a valid port the list is refilled first so
                                        // the "COM n" entry can be selected, and that selection
                                        // runs the handler that stores the port number.
                                        if (i16_temp > 0)
                                        {
                                            HM_Einstellungen_DropDownOpening(null, null);
                                            HM_EinstellungenCOMPortSelection.SelectedItem = "COM " + i16_temp.ToString();
                                        }

                                        val = myXML_Reader.GetAttribute("Language");

                                        try
                                        {
                                            // A missing Language attribute likewise gives 0 and so
                                            // selects the enum value 0, while an unparsable value
                                            // falls back to -1 and leaves the language unchanged.
                                            i16_temp = Convert.ToInt16(val);
                                        }
                                        catch (Exception e)
                                        {
                                            i16_temp = -1;

                                            StackTrace tempWhereWeAre = new StackTrace(true);
                                            var sEntry = "Function: " + tempWhereWeAre.GetFrame(0).GetMethod().ToString() + "in File: " + tempWhereWeAre.GetFrame(0).GetFileName() + " in Line: " + tempWhereWeAre.GetFrame(0).GetFileLineNumber().ToString();
                                            EventLogging.WriteEventLog(sEntry + " failed...\n" , Assembly.GetExecutingAssembly(), e);
                                        }

                                        if (i16_temp >= 0)
                                        {
                                            // The field is set directly instead of through
                                            // SystemLanguage, so menus are not renamed here; the
                                            // constructor calls InitializeComponents right after
                                            // this method.
                                            ecs_Language = ((Int32)i16_temp).NumToEnum<Sprache>();
                                            SetLanguageInLowerModules(ecs_Language);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            StackTrace tempWhereWeAre = new StackTrace(true);
                            var sEntry = "Function: " + tempWhereWeAre.GetFrame(0).GetMethod().ToString() + "in File: " + tempWhereWeAre.GetFrame(0).GetFileName() + " in Line: " + tempWhereWeAre.GetFrame(0).GetFileLineNumber().ToString();
                            EventLogging.WriteEventLog(sEntry + " failed...\n" , Assembly.GetExecutingAssembly(), e);
                        }
                        myXML_Reader.Close();
                    }
                }
                catch (Exception e)
                {
                    StackTrace tempWhereWeAre = new StackTrace(true);
                    var sEntry = "Function: " + tempWhereWeAre.GetFrame(0).GetMethod().ToString() + "in File: " + tempWhereWeAre.GetFrame(0).GetFileName() + " in Line: " + tempWhereWeAre.GetFrame(0).GetFileLineNumber().ToString();
                    EventLogging.WriteEventLog(sEntry + " failed...\n" , Assembly.GetExecutingAssembly(), e);
                }
            }
        }

        /// <summary>
        /// Rewrites the config file from scratch on each close: it writes an empty File root in
        /// Windows-1252, reloads the file as an XmlDocument, adds one Programm element with six
        /// attributes, saves it, and marks the file read-only and hidden.
        /// </summary>
        private void WriteToInternalConfigFile()
        {
            FileVersionInfo Temp_instance = SystemInfo.GetFileInfoFromMainProgramm();
            string str_temp = Temp_instance.ProductName;
            FileAttributes myFileAttributes;

            // The attributes are reset to Normal first because the read-only flag set by the
            // previous write would make File.Delete fail.
            if (File.Exists(MyDocumentsDirectoryName + "\\" + str_temp + "\\" + str_temp + ".CFX"))
            {
                myFileAttributes = FileAttributes.Normal;
                File.SetAttributes(MyDocumentsDirectoryName + "\\" + str_temp + "\\" + str_temp + ".CFX", myFileAttributes);
                File.Delete(MyDocumentsDirectoryName + "\\" + str_temp + "\\" + str_temp + ".CFX");
            }

            XmlTextWriter MyXmlTextWriter = new XmlTextWriter(MyDocumentsDirectoryName + "\\" + str_temp + "\\" + str_temp + ".CFX", System.Text.Encoding.GetEncoding("Windows-1252"));
            MyXmlTextWriter.WriteProcessingInstruction("xml", "version=\"1.0\"");
            MyXmlTextWriter.WriteStartElement("File");
            MyXmlTextWriter.WriteEndElement();
            MyXmlTextWriter.Close();

            XmlDocument myXmlDocument = new XmlDocument();
            myXmlDocument.Load(MyDocumentsDirectoryName + "\\" + str_temp + "\\" + str_temp + ".CFX");
            XmlNode rootNode = myXmlDocument.DocumentElement;
            XmlNode myMainNode;
            XmlAttribute myAttribute;

            // Text must match the value CreateOrReadInternalConfigFile checks, and the six
            // attributes written meet its minimum of four.
            myMainNode = myXmlDocument.CreateElement("Programm");
            myAttribute = myXmlDocument.CreateAttribute("Text");
            myAttribute.InnerText = "GIA 20 EB PK GUI";
            myMainNode.Attributes.Append(myAttribute);

            myAttribute = myXmlDocument.CreateAttribute("Version");
            myAttribute.InnerText = Temp_instance.FileVersion.ToString();
            myMainNode.Attributes.Append(myAttribute);

            myAttribute = myXmlDocument.CreateAttribute("ComputerName");
            myAttribute.InnerText = Networking.GetMachineName();
            myMainNode.Attributes.Append(myAttribute);
            myAttribute = myXmlDocument.CreateAttribute("UserName");
            myAttribute.InnerText = Networking.GetLoggedInUserName();
            myMainNode.Attributes.Append(myAttribute);
            rootNode.AppendChild(myMainNode);

            // The port is stored as the bare number without "COM ", or "-1" with no selection,
            // which the reader then ignores.
            myAttribute = myXmlDocument.CreateAttribute("COMPort");
            if (HM_EinstellungenCOMPortSelection.SelectedItem != null)
                myAttribute.InnerText = HM_EinstellungenCOMPortSelection.SelectedItem.ToString().Replace("COM ", "");
            else
                myAttribute.InnerText = "-1";
            myMainNode.Attributes.Append(myAttribute);

            myAttribute = myXmlDocument.CreateAttribute("Language");
            // The language is stored as its enum integer, which the reader maps back with
            // NumToEnum.
            myAttribute.InnerText = Convert.ToInt16(ecs_Language).ToString();
            myMainNode.Attributes.Append(myAttribute);
            rootNode.AppendChild(myMainNode);

            myXmlDocument.Save(MyDocumentsDirectoryName + "\\" + str_temp + "\\" + str_temp + ".CFX");

            myFileAttributes = FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.Encrypted;
            File.SetAttributes(MyDocumentsDirectoryName + "\\" + str_temp + "\\" + str_temp + ".CFX", myFileAttributes);
        }

        #endregion

        #region Hauptmenü

        /// <summary>
        /// Reads the button, label and language texts for the current language from HauptMenü.XML;
        /// when the folder is missing the designer texts stay.
        /// </summary>
        private void NameStaticLabels()
        {
            if (XMLPath != null)
            {
                if (Directory.Exists(XMLPath))
                {
                    String str_Result;
                    String str_Language = ecs_Language.ToString();

                    // The "Load" entry supplies the caption of the upload button.
                    XML_Helper_Functions.GetLabelFromXMLFile(XMLPath + @"HauptMenü.XML", "Load", str_Language, out str_Result);
                    button4.Text = str_Result;
                    XML_Helper_Functions.GetLabelFromXMLFile(XMLPath + @"HauptMenü.XML", "Adresse", str_Language, out str_Result);
                    label2.Text = str_Result;

                    // The language's own name is looked up in its own language, e.g. "Deutsch" for
                    // German, and selected in the language box with the handler detached so this
                    // does not call SystemLanguage again.
                    XML_Helper_Functions.GetLabelFromXMLFile(XMLPath + @"HauptMenü.XML", str_Language, str_Language, out str_Result);
                    cb_EinstellungenSprache.SelectedIndexChanged -= cb_EinstellungenSprache_SelectedIndexChanged;
                    cb_EinstellungenSprache.SelectedItem = str_Result;
                    cb_EinstellungenSprache.SelectedIndexChanged += cb_EinstellungenSprache_SelectedIndexChanged;
                }
            }
        }

        /// <summary>
        /// Stores the program folder plus a backslash in XMLPath and also returns it.
        /// </summary>
        private string GetXMLPath()
        {
            XMLPath = SystemInfo.CurrentDirectory + @"\";

            return XMLPath;
        }
        #endregion

        private string str_IconPath
        {
            get
            {
                return SystemInfo.CurrentDirectory + @"\" + @"Icons" + @"\";
            }
        }

        /// <summary>
        /// Order matters: logging is registered before anything can log, the controls exist before
        /// the config read touches the COM box, XMLPath is set before the error reporter and the
        /// menus use it, and the menus are named only after the saved language is known.
        /// </summary>
        public Form1()
        {
            EventLogging.EventLogSourceName = SystemInfo.FileName;
            EventLogging.RegisterApplication();

            InitializeComponent();

            GetXMLPath();

            ErrorReport.XMLPathAndFileName = XMLPath + "\\HauptMenü.XML";

            CreateOrReadInternalConfigFile();

            InitializeComponents();
        }

        private void InitializeComponents()
        {
            InitializeMainMenu();

            NameStaticLabels();
        }

        /// <summary>
        /// Names the main menu entries from HauptMenü.XML in the current language, passing the menu
        /// strip by reference together with the icon folder.
        /// </summary>
        private void InitializeMainMenu()
        {

            String str_MenuText;

            MenuOperations.SetMainMenuNames(ref ms_MainMenu, XMLPath + @"HauptMenü.XML", str_IconPath, ecs_Language.ToString(), out str_MenuText);
        }

        #region BusCommands

        /// <summary>
        /// Open and Close share this button and are told apart by its caption. The button is
        /// disabled while either runs and enabled again at the end, including after a failed Open.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            uc_GIA20EB_Einstellungen1.Einstellungen(i16_ComPortNumber, i16_BaudRate, i16_Pegelwandler, i16_Address);

            button1.Enabled = false;

            if (button1.Text == "Open")
            {
                // The settings panel stays hidden and the file and upload controls stay off until
                // a matching device has been read completely.
                DeviceWasFound = false;

                uc_GIA20EB_Einstellungen1.Visible = false;

                try
                {
                    // An empty or non-numeric address throws here, and the empty catch below ends
                    // the click without a message.
                    i16_Address = Convert.ToInt16(tb_Address.Text);
                    Int16 iResult = Functions.OpenCom(i16_ComPortNumber, i16_BaudRate, i16_Pegelwandler);

                    // A negative result from opening the port is an error code and is shown as a
                    // ProgrammErrors message.
                    if (iResult >= 0)
                    {
                        i16_Address = Convert.ToInt16(tb_Address.Text);
                        try
                        {
                            // A positive value is an ID number; zero or below is treated as an
                            // error code and shown after the port is closed.
                            Int32 iIDNumber = Functions.GetIDNumber(i16_Address);
                            if (iIDNumber > 0)
                            {
                                // The ID is accepted only when every bit of 0x7900000 is set in
                                // it; otherwise the device's type name is looked up and a
                                // wrong-module message is shown.
                                if ((iIDNumber & 0x7900000) == 0x7900000)
                                {
                                    uc_GIA20EB_Einstellungen1.IDNumber = iIDNumber;
                                    // The device object is created on the first Open and reused
                                    // afterwards with the new address, ID and port settings.
                                    if (uc_GIA20EB_Einstellungen1.GIA20EB == null)
                                    {
                                        uc_GIA20EB_Einstellungen1.GIA20EB = new GIA20EB(iIDNumber, i16_Address);
                                        uc_GIA20EB_Einstellungen1.GIA20EB.PortSettings(i16_ComPortNumber, i16_BaudRate, i16_Pegelwandler);
                                    }
                                    else
                                    {
                                        uc_GIA20EB_Einstellungen1.GIA20EB.Address = i16_Address;
                                        uc_GIA20EB_Einstellungen1.GIA20EB.ID_Number = iIDNumber;
                                        uc_GIA20EB_Einstellungen1.GIA20EB.PortSettings(i16_ComPortNumber, i16_BaudRate, i16_Pegelwandler);
                                    }

                                    iResult = uc_GIA20EB_Einstellungen1.GIA20EB.GetGIA20Information();
                                    // The port is closed right after the information request; the
                                    // reads below go through the device object, which has its own
                                    // port settings.
                                    Functions.CloseCom(i16_ComPortNumber);
                                    if (iResult >= 0)
                                    {
                                        // Only the PK variant is loaded; a plain device of the
                                        // family gets a wrong-module message and the panel stays
                                        // hidden.
                                        if (uc_GIA20EB_Einstellungen1.GIA20EB.GeräteType == uc_GIA20EB_Einstellungen.e_GIA_GeräteType.GIA20EB_PK)
                                        {
                                            Int32 i32_DummyValue = -1;
                                            Int16 i16_DummyValue = -1;
                                            String str_Dummy = "";

                                            // The out values of these reads are discarded; the
                                            // control is filled from the device object's
                                            // properties below.
                                            iResult = uc_GIA20EB_Einstellungen1.GIA20EB.GetModuleName(out str_Dummy);

                                            iResult = uc_GIA20EB_Einstellungen1.GIA20EB.GetInput(out i32_DummyValue);
                                            iResult = uc_GIA20EB_Einstellungen1.GIA20EB.GetSensor(out i32_DummyValue);
                                            iResult = uc_GIA20EB_Einstellungen1.GIA20EB.GetDecimalPointPosition(out i16_DummyValue);
                                            iResult = uc_GIA20EB_Einstellungen1.GIA20EB.GetFilter(out i32_DummyValue);
                                            iResult = uc_GIA20EB_Einstellungen1.GIA20EB.GetLimit(out i32_DummyValue);
                                            iResult = uc_GIA20EB_Einstellungen1.GIA20EB.GetVorteiler(out i32_DummyValue);
                                            iResult = uc_GIA20EB_Einstellungen1.GIA20EB.GetOffset(out i32_DummyValue);
                                            iResult = uc_GIA20EB_Einstellungen1.GIA20EB.GetScale(out i32_DummyValue);

                                            iResult = uc_GIA20EB_Einstellungen1.GIA20EB.GetInHigh(out i32_DummyValue);
                                            uc_GIA20EB_Einstellungen1.UpdateInHigh();

                                            uc_GIA20EB_Einstellungen1.DecimalPointPosition = uc_GIA20EB_Einstellungen1.GIA20EB.DecimalPointPosition;

                                            uc_GIA20EB_Einstellungen1.GeräteType = uc_GIA20EB_Einstellungen1.GIA20EB.GeräteType;
                                            uc_GIA20EB_Einstellungen1.Input = uc_GIA20EB_Einstellungen1.GIA20EB.Input.NumToEnum<e_GIA20EB_Input>();

                                            // The sensor enum value combines the input in the high
                                            // byte with the sensor in the low byte, e.g. input 2
                                            // and sensor 5 give 0x205, which is 517.
                                            uc_GIA20EB_Einstellungen1.Sensor = ((uc_GIA20EB_Einstellungen1.GIA20EB.Input << 8) | uc_GIA20EB_Einstellungen1.GIA20EB.Sensor).NumToEnum<e_GIA20EB_Sens>();

                                            uc_GIA20EB_Einstellungen1.uc_OutputPanel1.DecimalPointPosition = uc_GIA20EB_Einstellungen1.GIA20EB.DecimalPointPosition;
                                            uc_GIA20EB_Einstellungen1.Offset = uc_GIA20EB_Einstellungen1.GIA20EB.Offset;
                                            uc_GIA20EB_Einstellungen1.Scale = uc_GIA20EB_Einstellungen1.GIA20EB.Scale;

                                            uc_GIA20EB_Einstellungen1.Identification = uc_GIA20EB_Einstellungen1.GIA20EB.ModuleName;
                                            uc_GIA20EB_Einstellungen1.IDNumber = uc_GIA20EB_Einstellungen1.GIA20EB.ID_Number;
                                            uc_GIA20EB_Einstellungen1.Filter = uc_GIA20EB_Einstellungen1.GIA20EB.Filter;
                                            uc_GIA20EB_Einstellungen1.Limit = uc_GIA20EB_Einstellungen1.GIA20EB.Limit;
                                            uc_GIA20EB_Einstellungen1.Vorteiler = uc_GIA20EB_Einstellungen1.GIA20EB.Vorteiler;

                                            uc_GIA20EB_Einstellungen1.uc_OutputPanel1.OutputConfiguration = uc_GIA20EB_Einstellungen1.GIA20EB.Output;

                                            // The output panel holds two outputs, numbered 1 and
                                            // 2, each read for maximum, minimum, delay, preferred
                                            // position and output kind.
                                            for (Int16 i16_index = 1; i16_index <= 2; i16_index++)
                                            {
                                                iResult = uc_GIA20EB_Einstellungen1.GIA20EB.GetMaxOutputValue(out i32_DummyValue, i16_index);
                                                uc_GIA20EB_Einstellungen1.uc_OutputPanel1.MaxOutputValue(i32_DummyValue, i16_index);
                                                iResult = uc_GIA20EB_Einstellungen1.GIA20EB.GetMinOutputValue(out i32_DummyValue, i16_index);
                                                uc_GIA20EB_Einstellungen1.uc_OutputPanel1.MinOutputValue(i32_DummyValue, i16_index);
                                                iResult = uc_GIA20EB_Einstellungen1.GIA20EB.GetVerzögerungsValue(out i32_DummyValue, i16_index);
                                                uc_GIA20EB_Einstellungen1.uc_OutputPanel1.OutputDelayValue(i32_DummyValue, i16_index);
                                                iResult = uc_GIA20EB_Einstellungen1.GIA20EB.GetVorzugsLage(out i32_DummyValue, i16_index);
                                                uc_GIA20EB_Einstellungen1.uc_OutputPanel1.OutputVorzugsLage(i32_DummyValue, i16_index);
                                                iResult = uc_GIA20EB_Einstellungen1.GIA20EB.GetAusgangsArt(out i32_DummyValue, i16_index);
                                                uc_GIA20EB_Einstellungen1.uc_OutputPanel1.AusgangsArt(i32_DummyValue, i16_index);
                                            }

                                            // Only after all values are copied is the panel shown
                                            // and the connected state set.
                                            uc_GIA20EB_Einstellungen1.Visible = true;
                                            DeviceWasFound = true;
                                        }
                                        else
                                        {
                                            string[] strDummy = new[] { "GIA 20 EB /PK", "GIA 20 EB", iIDNumber.GetIDNumberAsString() };
                                            ErrorReport.ShowMessageBox(ErrorReport.ProgramMessages.WrongModuleTyp, strDummy);
                                        }
                                    }
                                }
                                else
                                {
                                    // The error code is cleared before the wrong-module message,
                                    // so only this message is reported.
                                    ErrorReport.SetErrorCode(0, 0, null);
                                    Functions.CloseCom(i16_ComPortNumber);

                                    string str_DeviceType = "";
                                    Functions.GetType(iIDNumber, out str_DeviceType);

                                    string[] strDummy = new[] { "GIA 20 EB PK", str_DeviceType, iIDNumber.GetIDNumberAsString() };
                                    ErrorReport.ShowMessageBox(ErrorReport.ProgramMessages.WrongModuleTyp, strDummy);
                                }
                            }
                            else
                            {
                                Functions.CloseCom(i16_ComPortNumber);
                                ErrorReport.ShowMessageBox(iIDNumber.NumToEnum<ErrorReport.ProgrammErrors>());
                            }
                        }
                        catch (Exception myCatchedException)
                        {
                            StackTrace tempWhereWeAre = new StackTrace(true);
                            var sEntry = "Function: " + tempWhereWeAre.GetFrame(0).GetMethod().ToString() + "in File: " + tempWhereWeAre.GetFrame(0).GetFileName() + " in Line: " + tempWhereWeAre.GetFrame(0).GetFileLineNumber().ToString();
                            EventLogging.WriteEventLog(sEntry + " failed...\n", Assembly.GetExecutingAssembly(), myCatchedException);
                        }
                    }
                    else
                    {
                        ErrorReport.ShowMessageBox(((Int32)iResult).NumToEnum<ErrorReport.ProgrammErrors>());
                    }
                }
                catch
                {
                }
            }
            else
            {
                // Close restores the Open caption and the address box itself, because the
                // DeviceWasFound setter only does that for true.
                button1.Text = "Open";
                tb_Address.Enabled = true;

                uc_GIA20EB_Einstellungen1.Visible = false;

                HM_DateiLaden.Enabled = false;
                HM_DateiSpeichern.Enabled = false;

                button4.Enabled = false;

                if (uc_GIA20EB_Einstellungen1 != null)
                {
                    if (uc_GIA20EB_Einstellungen1.GIA20EB != null)
                    {
                        // Pending changes on the device are saved before the connection is given
                        // up.
                        if (uc_GIA20EB_Einstellungen1.GIA20EB.SettingsChanged)
                        {
                            uc_GIA20EB_Einstellungen1.GIA20EB.SaveSettingsAndReset();
                        }
                    }
                }
            }

            button1.Enabled = true;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            string str_Temp0 = Networking.GetMACAddress();
            string str_Temp1 = Networking.GetMachineName();
            string str_Temp2 = Networking.GetLoggedInUserName();
            string str_Temp3 = Networking.GetDomainName();
            string str_Temp4 = Networking.GetIPAddress();
            EBSearchModulesInBackground mySMB = new EBSearchModulesInBackground();
            mySMB.evh_FoundModule += new EventHandler(SMB_evh_FoundModule);
            mySMB.evh_ProcessFinished += new EventHandler(SMB_evh_ProcessFinished);
            mySMB.PortSettings(i16_ComPortNumber, i16_BaudRate, i16_Pegelwandler);
            mySMB.StartProcessInBackground();

            string str = SystemInfo.CurrentDirectory;

            str = SystemInfo.FileName;
        }

        private void SMB_evh_ProcessFinished(object sender, EventArgs e)
        {
        }

        void SMB_evh_FoundModule(object sender, EventArgs e)
        {
        }

        #endregion

        #region Benutzer Aktionen
        #endregion

        #region Dialoge
        #endregion

        #region Programm schließen
        /// <summary>
        /// Pending device changes are saved first, then the COM port and language are written to
        /// the config file on every close.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (uc_GIA20EB_Einstellungen1 != null)
            {
                if (uc_GIA20EB_Einstellungen1.GIA20EB != null)
                {
                    if (uc_GIA20EB_Einstellungen1.GIA20EB.SettingsChanged)
                    {
                        uc_GIA20EB_Einstellungen1.GIA20EB.SaveSettingsAndReset();
                    }
                }
            }

            WriteToInternalConfigFile();
        }
        #endregion

        #region Upload to Device
        /// <summary>
        /// Uploads all settings in the background; the control's long-running event disables the
        /// form while that runs.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            uc_GIA20EB_Einstellungen1.ProgrammEverythingInBackground();
        }
        #endregion

        #region Daten aus einer Datei laden und in einer Datei speichern
        /// <summary>
        /// Pending changes on the device are saved before a file is loaded over the control's
        /// values; cancelling the dialog changes nothing.
        /// </summary>
        private void HM_DateiLaden_Click(object sender, EventArgs e)
        {
            if (uc_GIA20EB_Einstellungen1 != null)
            {
                if (uc_GIA20EB_Einstellungen1.GIA20EB != null)
                {
                    if (uc_GIA20EB_Einstellungen1.GIA20EB.SettingsChanged)
                    {
                        uc_GIA20EB_Einstellungen1.GIA20EB.SaveSettingsAndReset();
                    }
                }
            }

            DialogResult dialogResult = FileOpenDialog.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                string filename = FileOpenDialog.FileName;
                uc_GIA20EB_Einstellungen1.LoadSettingsFromFile(filename);
            }
        }

        /// <summary>
        /// An existing file of the chosen name is deleted first, so SaveSettingsToFile always
        /// writes a new file.
        /// </summary>
        private void HM_DateiSpeichern_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = FileSaveDialog.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                string filename = FileSaveDialog.FileName;
                if (System.IO.File.Exists(filename))
                    System.IO.File.Delete(filename);
                uc_GIA20EB_Einstellungen1.SaveSettingsToFile(filename);
            }
        }
        #endregion

        #region Eventausgabe von den Submenus
        /// <summary>
        /// The sender carries an object array whose first element is the status; "Finished" enables
        /// the form again, and any other status disables it and blocks input.
        /// </summary>
        private void uc_GIA20EB_Einstellungen1_evh_LongRunningProcess(object sender, EventArgs e)
        {
            object[] obj_Status = (object[])sender;

            if (obj_Status[0].ToString() == "Finished")
            {
                this.Enabled = true;
            }
            else
            {
                this.Enabled = false;
            }
        }
        #endregion

        #region Tastatureingabe / Tasteneingabe abfangen und Tasteneingabe nach Wunsch verändern.
        /// <summary>
        /// Lets only digits, Enter, line feed and Backspace reach the address box; any other key is
        /// cancelled by turning it into '\0'.
        /// </summary>
        private void tb_Address_KeyPress(object sender, KeyPressEventArgs e)
        {
            const string PrüfString = "0123456789";
            const string SpezialChar = "\x0D\x0A\x08";

            if (PrüfString.Contains(e.KeyChar.ToString()))
            {
                // The length test uses the current text, so "12" still takes a third digit, while
                // "123" refuses a fourth.
                if (tb_Address.Text.Length < 3)
                {
                    char char_KeyPressed = e.KeyChar;
                    AdresseingabePrüfen(ref char_KeyPressed);
                    e.KeyChar = char_KeyPressed;
                }
                else
                {
                    e.KeyChar = '\0';
                }
            }
            else if (SpezialChar.Contains(e.KeyChar.ToString()))
            {
                char char_KeyPressed = e.KeyChar;
                AdresseingabePrüfen(ref char_KeyPressed);
                e.KeyChar = char_KeyPressed;
                // Enter opens the port only when validation left button1 enabled, that is, when
                // the address is valid.
                if (e.KeyChar == (char)Keys.Return)
                {
                    if (button1.Enabled)
                    {
                        button1_Click(null, null);
                    }
                }
            }
            else
            {
                e.KeyChar = '\0';
            }
        }

        /// <summary>
        /// Works out the text the box will hold after this key and enables button1 only when that
        /// text is one to three digits with a value up to 239; an empty result, for example after
        /// deleting the last digit, leaves it disabled.
        /// </summary>
        private void AdresseingabePrüfen(ref char param_char_PressedKey)
        {
            button1.Enabled = false;

            string str_TempAdress = tb_Address.Text;
            const string PrüfString = "0123456789";

            if (param_char_PressedKey == (char)Keys.Back)
            {
                if (str_TempAdress.Length > 0)
                {
                    // Backspace removes the last character, so the check runs on the text as it
                    // will be once the key has been applied.
                    str_TempAdress = str_TempAdress.Remove(str_TempAdress.Length - 1);
                }
            }
            else if (PrüfString.Contains(param_char_PressedKey.ToString()))
            {
                str_TempAdress = tb_Address.Text + param_char_PressedKey.ToString();
            }

            if (str_TempAdress.Length > 0)
            {
                if (str_TempAdress.Length <= 3)
                {
                    try
                    {
                        UInt16 ui16_Address = Convert.ToUInt16(str_TempAdress);
                        // Values above 239 are clamped: typing 5 after "25" gives 255, the box is
                        // set to "239", and the key becomes Keys.None so the digit is not appended
                        // as well.
                        if (ui16_Address > 239)
                        {
                            ui16_Address = 239;
                            tb_Address.Text = ui16_Address.ToString();
                            param_char_PressedKey = (char)Keys.None;
                        }
                        button1.Enabled = true;
                    }
                    catch
                    {
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Shows program and bus-DLL version information; right-clicking also lists the version of
        /// every DLL in the program folder. Errors are logged and then raised again as a new
        /// exception carrying the assembly name.
        /// </summary>
        private void HM_HelpQuestionMark_Click(object sender, EventArgs e)
        {
            try
            {
                // The mouse buttons are taken at the moment of the click, so a right-click can be
                // recognised later in the method.
                var MButton = MouseButtons;
                string strInfo = SystemInfo.CurrentDirectory + "\n";
                string DialogTitle = "Info";

                FileVersionInfo HM_versionInfo = SystemInfo.GetFileInfoFromMainProgramm();
                strInfo = HM_versionInfo.ProductName + " V" + HM_versionInfo.FileMajorPart + "." + HM_versionInfo.FileMinorPart;

                // A non-zero build or private part marks a pre-release. The private part is padded
                // to five digits and split, e.g. build 3 and private 1234 give "01234" and the
                // title "PreRelease Version 3-01-23".
                if ((HM_versionInfo.FilePrivatePart != 0) || (HM_versionInfo.FileBuildPart != 0))
                {
                    string tempstring = HM_versionInfo.FilePrivatePart.ToString();
                    while (tempstring.Length < 5)
                    {
                        tempstring = "0" + tempstring;
                    }

                    DialogTitle = "PreRelease Version " + HM_versionInfo.FileBuildPart.ToString() + "-" + tempstring.Remove(2) + "-" + tempstring.Remove(0, 2).Remove(2);
                    strInfo = strInfo + " PreRelease " + HM_versionInfo.FileBuildPart.ToString() + "." + HM_versionInfo.FilePrivatePart.ToString();
                }

                string str_SystemDirectory = Environment.GetFolderPath(Environment.SpecialFolder.System);
                strInfo = strInfo + "\n" + str_SystemDirectory;

                // When the system folder is reported as SysWOW64, the DLL is looked up under
                // System32, while the info text keeps the folder as reported.
                if (str_SystemDirectory.Contains("SysWOW64"))
                {
                    str_SystemDirectory = str_SystemDirectory.Replace("SysWOW64", "System32");
                }

                string str_EB32Directory = str_SystemDirectory + "\\" + "EASYB32E.dll";

                if (File.Exists(str_EB32Directory))
                {
                    FileVersionInfo EB32_instance = FileVersionInfo.GetVersionInfo(str_EB32Directory);

                    strInfo = strInfo + "\\";
                    // Only the file name is kept by stripping the folder prefix; the build number
                    // is added only when the private part is non-zero.
                    strInfo = strInfo + EB32_instance.FileName.Replace(str_SystemDirectory + "\\", "");

                    strInfo = strInfo + " V" + EB32_instance.FileMajorPart + "." + EB32_instance.FileMinorPart;
                    strInfo = strInfo + "." + EB32_instance.FileBuildPart;
                    if (EB32_instance.FilePrivatePart != 0)
                    {
                        strInfo = strInfo + " Build " + EB32_instance.FilePrivatePart;
                    }
                }

                if ((MButton & MouseButtons.Right) == MouseButtons.Right)
                {
                    strInfo = strInfo + "\n" + SystemInfo.CurrentDirectory;

                    // Only the program folder itself is searched, and each DLL is listed with its
                    // file name and four-part version.
                    string[] allfiles = System.IO.Directory.GetFiles(SystemInfo.CurrentDirectory, "*.dll", System.IO.SearchOption.TopDirectoryOnly);
                    foreach (string sFile in allfiles)
                    {
                        FileVersionInfo myFileInstance = FileVersionInfo.GetVersionInfo(sFile);
                        if (myFileInstance != null)
                        {
                            strInfo = strInfo + "\n";
                            strInfo = strInfo + myFileInstance.FileName.Replace(SystemInfo.CurrentDirectory + "\\", "");
                            strInfo = strInfo + "\t" + myFileInstance.FileMajorPart + "." + myFileInstance.FileMinorPart + "." + myFileInstance.FileBuildPart + "." + myFileInstance.FilePrivatePart;
                        }
                    }
                };

                MessageBox.Show(strInfo, DialogTitle);
            }
            catch (Exception myCatchedException)
            {
                StackTrace tempWhereWeAre = new StackTrace(true);
                var sEntry = "Function: " + tempWhereWeAre.GetFrame(0).GetMethod().ToString() + "in File: " + tempWhereWeAre.GetFrame(0).GetFileName() + " in Line: " + tempWhereWeAre.GetFrame(0).GetFileLineNumber().ToString();
                EventLogging.WriteEventLog(sEntry + " failed...\n", Assembly.GetExecutingAssembly(), myCatchedException);
                throw new Exception(sEntry + " failed...\n" + Assembly.GetExecutingAssembly().FullName, myCatchedException);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using EASYBUSCommands;
using EASYBUSFunctions;
using NeedfulThings;
using XML_Helper;

namespace EASYBUSModule
{
    /// <summary>
    /// The settings panel of a GIA 20 EB PK: shows the values read from the module, lets the user
    /// change them, uploads them through GIA20EB and saves or loads them as an .XG2 file.
    /// </summary>
    public partial class uc_GIA20EB_Einstellungen : UserControl
    {
        /// <summary>The numbers are those the module gives for GERÄTETYP.</summary>
        public enum e_GIA_GeräteType
        {
            GIA20EB = 0,
            GIA20EB_PK = 1
        }

        #region private Variablen
        private Sprache ecs_Language;
        private e_GIA_GeräteType ecs_GeräteType;
        private Int32 i32_IDNumber;
        private Int16 i16_ComPortNumber = 1;
        private Int16 i16_BaudRate = 4800;
        private Int16 i16_Pegelwandler = 6;
        private Int16 i16_Address = 1;
        /// <summary>The attribute names of an output in the .XG2 file, in the order of OutputValues.</summary>
        private static readonly String[] str_AusgangsWerte = { "MaxOutputValue", "MinOutputValue", "OutputDelayValue", "OutputVorzugsLage", "AusgangsArt" };
        #endregion

        /// <summary>
        /// Sender: object[] { "Started" } when the upload starts and object[] { "Finished", error
        /// code of the first failed write or 0 } when it ends; raised on the UI thread.
        /// </summary>
        public event EventHandler evh_LongRunningProcess;

        public uc_GIA20EB_Einstellungen()
        {
            InitializeComponent();
            foreach (NumericUpDown nud_temp in new[] { nud_Offset, nud_Scale, nud_Limit, nud_Vorteiler, nud_InHigh })
            {
                nud_temp.Minimum = Int16.MinValue;
                nud_temp.Maximum = Int16.MaxValue;
            }
            NameStaticLabels();
        }

        #region Eigenschaften
        public GIA20EB GIA20EB { get; set; }

        public Int32 HöchsteFrequenz { get; set; }

        public Sprache SystemLanguage
        {
            get { return ecs_Language; }
            set
            {
                ecs_Language = value;
                NameStaticLabels();
            }
        }

        public e_GIA_GeräteType GeräteType
        {
            get { return ecs_GeräteType; }
            set
            {
                ecs_GeräteType = value;
                tb_GeräteType.Text = (value == e_GIA_GeräteType.GIA20EB_PK) ? "GIA 20 EB PK" : "GIA 20 EB";
            }
        }

        /// <summary>The module name.</summary>
        public String Identification { get { return tb_Identification.Text; } set { tb_Identification.Text = value; } }

        /// <summary>Shown as text, e.g. "079 12345".</summary>
        public Int32 IDNumber
        {
            get { return i32_IDNumber; }
            set
            {
                i32_IDNumber = value;
                tb_IDNumber.Text = value.GetIDNumberAsString();
            }
        }

        /// <summary>NULL while no input is chosen.</summary>
        public e_GIA20EB_Input Input { get { return (e_GIA20EB_Input)(cb_Input.SelectedIndex + 1); } set { cb_Input.SelectedIndex = (Int32)value - 1; } }

        /// <summary>Setting a sensor also chooses its input.</summary>
        public e_GIA20EB_Sens Sensor
        {
            get { return (cb_Sensor.SelectedItem == null) ? default(e_GIA20EB_Sens) : (e_GIA20EB_Sens)cb_Sensor.SelectedItem; }
            set
            {
                Input = (e_GIA20EB_Input)((Int32)value >> 8);
                cb_Sensor.SelectedItem = value;
            }
        }

        /// <summary>The number of decimal places; the output panel follows it.</summary>
        public Int32 DecimalPointPosition { get { return (Int32)nud_DecimalPointPosition.Value; } set { nud_DecimalPointPosition.Value = value; } }

        public Int32 Offset { get { return (Int32)nud_Offset.Value; } set { nud_Offset.Value = value; } }

        public new Int32 Scale { get { return (Int32)nud_Scale.Value; } set { nud_Scale.Value = value; } }

        /// <summary>The filter time in seconds.</summary>
        public double Filter { get { return (double)nud_Filter.Value; } set { nud_Filter.Value = (Decimal)value; } }

        public Int16 Limit { get { return (Int16)nud_Limit.Value; } set { nud_Limit.Value = value; } }

        public Int32 Vorteiler { get { return (Int32)nud_Vorteiler.Value; } set { nud_Vorteiler.Value = value; } }

        public uc_GIA20EPPK_DataGrid.cl_GIA20EBUserWerteTabelleDataSource[] TabellenWerte { get { return uc_GIA20EPPK_DataGrid1.Werte; } set { uc_GIA20EPPK_DataGrid1.Werte = value; } }

        /// <summary>The number fields as the .XG2 file names them; the decimal places first.</summary>
        private NumericUpDown[] Zahlen
        {
            get { return new[] { nud_DecimalPointPosition, nud_Offset, nud_Scale, nud_Filter, nud_Limit, nud_Vorteiler, nud_InHigh }; }
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Keeps the port settings and the address; GIA20EB, if there is one, gets the port settings.
        /// </summary>
        public void Einstellungen(Int16 param_i16_Port, Int16 param_i16_BaudRate, Int16 param_i16_Converter, Int16 param_i16_Address)
        {
            i16_ComPortNumber = param_i16_Port;
            i16_BaudRate = param_i16_BaudRate;
            i16_Pegelwandler = param_i16_Converter;
            i16_Address = param_i16_Address;
            if (GIA20EB != null)
                GIA20EB.PortSettings(i16_ComPortNumber, i16_BaudRate, i16_Pegelwandler);
        }

        /// <summary>Shows the InHigh value last read by GIA20EB.GetInHigh.</summary>
        public void UpdateInHigh()
        {
            if (GIA20EB != null)
                nud_InHigh.Value = GIA20EB.InHigh;
        }

        /// <summary>
        /// Writes every shown value to the module through GIA20EB on a worker thread. The values
        /// are taken on the UI thread before the thread starts.
        /// </summary>
        public void ProgrammEverythingInBackground()
        {
            GIA20EB myGIA20EB = GIA20EB;
            if (myGIA20EB == null)
                return;

            String str_Name = Identification;
            Int32 i32_Input = (Int32)Input, i32_Sensor = (Int32)Sensor & 0xFF, i32_Offset = Offset, i32_Scale = Scale;
            Int32 i32_Vorteiler = Vorteiler, i32_InHigh = (Int32)nud_InHigh.Value, i32_Output = uc_OutputPanel1.OutputConfiguration;
            Int16 i16_DecimalPointPosition = (Int16)DecimalPointPosition, i16_Limit = Limit;
            double dbl_Filter = Filter;
            Int32[][] i32_Ausgänge = { uc_OutputPanel1.OutputValues(1), uc_OutputPanel1.OutputValues(2) };
            var Tabelle = TabellenWerte;

            LongRunningProcess(new object[] { "Started" });

            Thread myThread = new Thread(() =>
            {
                List<Int16> l_Results = new List<Int16> { myGIA20EB.SetModuleName(str_Name), myGIA20EB.SetInput(i32_Input), myGIA20EB.SetSensor(i32_Sensor),
                    myGIA20EB.SetDecimalPointPosition(i16_DecimalPointPosition), myGIA20EB.SetOffset(i32_Offset), myGIA20EB.SetScale(i32_Scale),
                    myGIA20EB.SetFilter(dbl_Filter), myGIA20EB.SetLimit(i16_Limit), myGIA20EB.SetVorteiler(i32_Vorteiler), myGIA20EB.SetInHigh(i32_InHigh),
                    myGIA20EB.SetOutput(i32_Output) };
                for (Int16 i16_Index = 1; i16_Index <= 2; i16_Index++)
                {
                    Int32[] i32_Werte = i32_Ausgänge[i16_Index - 1];
                    l_Results.AddRange(new[] { myGIA20EB.SetMaxOutputValue(i32_Werte[0], i16_Index), myGIA20EB.SetMinOutputValue(i32_Werte[1], i16_Index),
                        myGIA20EB.SetVerzögerungsValue(i32_Werte[2], i16_Index), myGIA20EB.SetVorzugsLage(i32_Werte[3], i16_Index), myGIA20EB.SetAusgangsArt(i32_Werte[4], i16_Index) });
                }
                for (Int16 i16_Zeile = 0; i16_Zeile < Tabelle.Length; i16_Zeile++)
                    l_Results.Add(myGIA20EB.SetTabellenWert(i16_Zeile, Tabelle[i16_Zeile].Eingangswert, Tabelle[i16_Zeile].Anzeigewert));

                Int16 i16_Result = l_Results.FirstOrDefault(i16_temp => i16_temp < 0);
                BeginInvoke(new Action(() => LongRunningProcess(new object[] { "Finished", i16_Result })));
            });
            myThread.IsBackground = true;
            myThread.Start();
        }

        /// <summary>
        /// Writes every shown value, the table included, to an .XG2 file. ID number and device
        /// type go into attributes for information; LoadSettingsFromFile leaves them alone.
        /// </summary>
        public void SaveSettingsToFile(String param_str_FileName)
        {
            XmlWriterSettings mySettings = new XmlWriterSettings();
            mySettings.Indent = true;
            using (XmlWriter myXmlWriter = XmlWriter.Create(param_str_FileName, mySettings))
            {
                myXmlWriter.WriteStartElement("GIA20EB");
                myXmlWriter.WriteAttributeString("IDNumber", tb_IDNumber.Text);
                myXmlWriter.WriteAttributeString("GeraeteType", GeräteType.ToString());
                myXmlWriter.WriteElementString("Identification", Identification);
                myXmlWriter.WriteElementString("Input", Input.ToString());
                myXmlWriter.WriteElementString("Sensor", Sensor.ToString());
                foreach (NumericUpDown nud_temp in Zahlen)
                    myXmlWriter.WriteElementString(nud_temp.Name, XmlConvert.ToString(nud_temp.Value));
                myXmlWriter.WriteElementString("OutputConfiguration", uc_OutputPanel1.OutputConfiguration.ToString());

                for (Int16 i16_Index = 1; i16_Index <= 2; i16_Index++)
                {
                    myXmlWriter.WriteStartElement("Ausgang");
                    myXmlWriter.WriteAttributeString("Nummer", i16_Index.ToString());
                    Int32[] i32_Werte = uc_OutputPanel1.OutputValues(i16_Index);
                    for (Int32 i32_Wert = 0; i32_Wert < str_AusgangsWerte.Length; i32_Wert++)
                        myXmlWriter.WriteAttributeString(str_AusgangsWerte[i32_Wert], i32_Werte[i32_Wert].ToString());
                    myXmlWriter.WriteEndElement();
                }

                foreach (var Zeile in TabellenWerte)
                {
                    myXmlWriter.WriteStartElement("Tabelle");
                    myXmlWriter.WriteAttributeString("Eingangswert", Zeile.Eingangswert.ToString());
                    myXmlWriter.WriteAttributeString("Anzeigewert", Zeile.Anzeigewert.ToString());
                    myXmlWriter.WriteEndElement();
                }
                myXmlWriter.WriteEndElement();
            }
        }

        /// <summary>Puts the values of an .XG2 file written by SaveSettingsToFile into the panel.</summary>
        public void LoadSettingsFromFile(String param_str_FileName)
        {
            XmlDocument myXmlDocument = new XmlDocument();
            myXmlDocument.Load(param_str_FileName);
            XmlElement rootNode = myXmlDocument.DocumentElement;

            Identification = rootNode["Identification"].InnerText;
            Input = (e_GIA20EB_Input)Enum.Parse(typeof(e_GIA20EB_Input), rootNode["Input"].InnerText);
            Sensor = (e_GIA20EB_Sens)Enum.Parse(typeof(e_GIA20EB_Sens), rootNode["Sensor"].InnerText);
            foreach (NumericUpDown nud_temp in Zahlen)
                nud_temp.Value = XmlConvert.ToDecimal(rootNode[nud_temp.Name].InnerText);
            uc_OutputPanel1.OutputConfiguration = Convert.ToInt32(rootNode["OutputConfiguration"].InnerText);

            foreach (XmlElement myAusgang in rootNode.GetElementsByTagName("Ausgang"))
            {
                Int16 i16_Index = Convert.ToInt16(myAusgang.GetAttribute("Nummer"));
                Int32[] i32_Werte = str_AusgangsWerte.Select(str_Name => Convert.ToInt32(myAusgang.GetAttribute(str_Name))).ToArray();
                uc_OutputPanel1.MaxOutputValue(i32_Werte[0], i16_Index);
                uc_OutputPanel1.MinOutputValue(i32_Werte[1], i16_Index);
                uc_OutputPanel1.OutputDelayValue(i32_Werte[2], i16_Index);
                uc_OutputPanel1.OutputVorzugsLage(i32_Werte[3], i16_Index);
                uc_OutputPanel1.AusgangsArt(i32_Werte[4], i16_Index);
            }

            TabellenWerte = rootNode.GetElementsByTagName("Tabelle").Cast<XmlElement>()
                .Select(myZeile => new uc_GIA20EPPK_DataGrid.cl_GIA20EBUserWerteTabelleDataSource
                {
                    Eingangswert = Convert.ToInt32(myZeile.GetAttribute("Eingangswert")),
                    Anzeigewert = Convert.ToInt32(myZeile.GetAttribute("Anzeigewert"))
                }).ToArray();
        }
        #endregion

        #region Beschriftungen
        /// <summary>
        /// The text of a key in the label file beside the program, or param_str_Default if the
        /// file or the key is missing (GetLabelFromXMLFile then gives the key itself).
        /// </summary>
        internal static String Caption(String param_str_Key, Sprache param_Language, String param_str_Default)
        {
            String str_Text;
            XML_Helper_Functions.GetLabelFromXMLFile(Path.Combine(SystemInfo.CurrentDirectory, "HauptMenü.XML"), param_str_Key, param_Language.ToString(), out str_Text);
            return (str_Text == param_str_Key) ? param_str_Default : str_Text;
        }

        /// <summary>Every label in the container gets the text of the key named as the label.</summary>
        internal static void NameLabels(Control param_Container, Sprache param_Language)
        {
            foreach (Control myControl in param_Container.Controls)
            {
                if (myControl is Label)
                    myControl.Text = Caption(myControl.Name, param_Language, myControl.Text);
            }
        }

        /// <summary>
        /// Names the labels, the table columns and the inputs; the chosen input and sensor stay.
        /// </summary>
        private void NameStaticLabels()
        {
            NameLabels(tlp_Einstellungen, ecs_Language);
            foreach (DataGridViewColumn myColumn in new[] { uc_GIA20EPPK_DataGrid1.col_GIA_Eingangswert, uc_GIA20EPPK_DataGrid1.col_GIA_Anzeigewert })
                myColumn.HeaderText = Caption(myColumn.Name, ecs_Language, myColumn.HeaderText);

            e_GIA20EB_Input ecs_Input = Input;
            e_GIA20EB_Sens ecs_Sensor = Sensor;
            cb_Input.Items.Clear();
            foreach (e_GIA20EB_Input ecs_temp in Enum.GetValues(typeof(e_GIA20EB_Input)))
            {
                if (ecs_temp != e_GIA20EB_Input.NULL)
                    cb_Input.Items.Add(Caption("GIA_" + ecs_temp.ToString(), ecs_Language, ecs_temp.ToString()));
            }
            Input = ecs_Input;
            cb_Sensor.SelectedItem = ecs_Sensor;
        }
        #endregion

        #region Ereignisse
        /// <summary>The sensor list holds the sensors of the chosen input; the first is chosen.</summary>
        private void cb_Input_SelectedIndexChanged(object sender, EventArgs e)
        {
            cb_Sensor.Items.Clear();
            foreach (e_GIA20EB_Sens ecs_temp in Enum.GetValues(typeof(e_GIA20EB_Sens)))
            {
                if (((Int32)ecs_temp >> 8) == (Int32)Input)
                    cb_Sensor.Items.Add(ecs_temp);
            }
            if (cb_Sensor.Items.Count > 0)
                cb_Sensor.SelectedIndex = 0;
        }

        private void nud_DecimalPointPosition_ValueChanged(object sender, EventArgs e)
        {
            uc_OutputPanel1.DecimalPointPosition = DecimalPointPosition;
        }

        private void LongRunningProcess(object[] param_Status)
        {
            if (evh_LongRunningProcess != null)
                evh_LongRunningProcess(param_Status, EventArgs.Empty);
        }
        #endregion
    }
}

/*
 * Shows the GIA 20 EB output settings as spin boxes and converts between the module's integer
 * words and the displayed numbers. The rows and outputs are held in the nud_Werte grid. SetWert
 * writes a module word into a box, and Wert reads one back. Maximum and minimum are divided or
 * multiplied by Faktor on the way, while delay, Vorzugslage and Ausgangsart pass through unscaled.
 */
using System;
using System.Windows.Forms;
using EASYBUSCommands;

namespace EASYBUSModule
{
    /// <summary>
    /// The outputs of the GIA 20 EB: the output configuration and, for outputs 1 and 2, maximum,
    /// minimum, delay, Vorzugslage and Ausgangsart. Values come and go as the module's words;
    /// maximum and minimum are shown with DecimalPointPosition decimal places.
    /// </summary>
    public partial class uc_OutputPanel : UserControl
    {
        #region private Variablen
        private Sprache ecs_Language;
        private Int32 i32_DecimalPointPosition;
        /// <summary>[value: 0 max, 1 min, 2 delay, 3 Vorzugslage, 4 Ausgangsart; output - 1]</summary>
        private NumericUpDown[,] nud_Werte;
        #endregion

        public uc_OutputPanel()
        {
            InitializeComponent();
            // Grid rows are value kinds and columns are outputs, so output n sits in column n - 1.
            nud_Werte = new NumericUpDown[,] { { nud_Max1, nud_Max2 }, { nud_Min1, nud_Min2 }, { nud_Delay1, nud_Delay2 }, { nud_Vorzug1, nud_Vorzug2 }, { nud_Art1, nud_Art2 } };
            foreach (NumericUpDown nud_temp in nud_Werte)
            {
                // The range applies to the displayed Value, and NumericUpDown throws when a value
                // outside it is assigned.
                nud_temp.Minimum = Int16.MinValue;
                nud_temp.Maximum = Int16.MaxValue;
            }
        }

        #region Eigenschaften
        public Sprache SystemLanguage
        {
            get { return ecs_Language; }
            set
            {
                ecs_Language = value;
                uc_GIA20EB_Einstellungen.NameLabels(tlp_Ausgang, value);
            }
        }

        /// <summary>
        /// The decimal places of maximum and minimum; the module values shown stay the same.
        /// </summary>
        public Int32 DecimalPointPosition
        {
            get { return i32_DecimalPointPosition; }
            set
            {
                // The module words are read with the old factor before the position changes; read
                // afterwards, they would be rescaled by the new factor. Example: 1234 shown as
                // 123.4 at one place becomes 12.34 at two places.
                Int32[] i32_Werte = { Wert(0, 0), Wert(0, 1), Wert(1, 0), Wert(1, 1) };
                i32_DecimalPointPosition = value;
                for (Int32 i32_Index = 0; i32_Index < 4; i32_Index++)
                {
                    // Index 0 to 3 maps to max output 1, max output 2, min output 1 and min output
                    // 2.
                    nud_Werte[i32_Index / 2, i32_Index % 2].DecimalPlaces = value;
                    // One step is one module unit, for example 0.01 at two places.
                    nud_Werte[i32_Index / 2, i32_Index % 2].Increment = 1 / Faktor;
                    SetWert(i32_Index / 2, i32_Werte[i32_Index], (Int16)(i32_Index % 2 + 1));
                }
            }
        }

        public Int32 OutputConfiguration
        {
            get { return (Int32)nud_Konfiguration.Value; }
            set { nud_Konfiguration.Value = value; }
        }
        #endregion

        #region Werte der Ausgänge 1 und 2
        public void MaxOutputValue(Int32 param_i32_Value, Int16 param_i16_Index) { SetWert(0, param_i32_Value, param_i16_Index); }
        public void MinOutputValue(Int32 param_i32_Value, Int16 param_i16_Index) { SetWert(1, param_i32_Value, param_i16_Index); }
        public void OutputDelayValue(Int32 param_i32_Value, Int16 param_i16_Index) { SetWert(2, param_i32_Value, param_i16_Index); }
        public void OutputVorzugsLage(Int32 param_i32_Value, Int16 param_i16_Index) { SetWert(3, param_i32_Value, param_i16_Index); }
        public void AusgangsArt(Int32 param_i32_Value, Int16 param_i16_Index) { SetWert(4, param_i32_Value, param_i16_Index); }

        /// <summary>
        /// The module values of one output (1 or 2): max, min, delay, Vorzugslage, Ausgangsart.
        /// </summary>
        internal Int32[] OutputValues(Int16 param_i16_Index)
        {
            Int32[] i32_Werte = new Int32[5];
            for (Int32 i32_Zeile = 0; i32_Zeile < 5; i32_Zeile++)
                i32_Werte[i32_Zeile] = Wert(i32_Zeile, param_i16_Index - 1);
            return i32_Werte;
        }

        private Decimal Faktor
        {
            // Position 0 gives 1, so the values stay unscaled.
            get { return (Decimal)Math.Pow(10, i32_DecimalPointPosition); }
        }

        private void SetWert(Int32 param_i32_Zeile, Int32 param_i32_Value, Int16 param_i16_Index)
        {
            // The index must be 1 or 2, and other values fall outside the grid.
            nud_Werte[param_i32_Zeile, param_i16_Index - 1].Value = param_i32_Zeile < 2 ? param_i32_Value / Faktor : param_i32_Value;
        }

        private Int32 Wert(Int32 param_i32_Zeile, Int32 param_i32_Spalte)
        {
            Decimal dec_Wert = nud_Werte[param_i32_Zeile, param_i32_Spalte].Value;
            // Math.Round on a decimal rounds halves to even, which turns the scaled-back display
            // value into a whole module word, for example 12.34 * 100 = 1234.
            return (Int32)Math.Round(param_i32_Zeile < 2 ? dec_Wert * Faktor : dec_Wert);
        }
        #endregion
    }
}

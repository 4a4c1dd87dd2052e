using System;
using EASYBUSCommands;
using EASYBUSFunctions;

namespace EASYBUSModule
{
    /// <summary>
    /// A GIA 20 EB (or GIA 20 EB PK) on the bus. Every read and write opens the COM port given to
    /// PortSettings, sends one request per 16-bit word with Functions.Transmit and closes the port
    /// again. Each Get… puts the value read into the property of the same name and into its out
    /// value; each Set… writes a value, keeps it in the property and sets SettingsChanged.
    /// All of them return 0 or the negative error code of the bus.
    /// </summary>
    public class GIA20EB : cl_AttachedModule
    {
        #region private Variablen
        private Int16 i16_ComPort = -1;
        private Int16 i16_BaudRate = 4800;
        private Int16 i16_Pegelwandler = 6;
        /// <summary>
        /// The module name is stored as pairs of characters, at most this many pairs (16 characters).
        /// </summary>
        private const Int16 i16_MaxNamePairs = 8;
        #endregion

        public GIA20EB(Int32 param_i32_IDNumber, Int16 param_i16_Address)
            : base(param_i32_IDNumber, param_i16_Address)
        {
        }

        /// <summary>
        /// The COM port, baud rate and converter that every later read and write opens.
        /// </summary>
        public void PortSettings(Int16 param_i16_Port, Int16 param_i16_BaudRate, Int16 param_i16_Converter)
        {
            i16_ComPort = param_i16_Port;
            i16_BaudRate = param_i16_BaudRate;
            i16_Pegelwandler = param_i16_Converter;
        }

        #region Eigenschaften
        public uc_GIA20EB_Einstellungen.e_GIA_GeräteType GeräteType { get; private set; }
        public String ModuleName { get; private set; }
        public Int32 Input { get; private set; }
        /// <summary>The sensor number of the input (the low byte of e_GIA20EB_Sens).</summary>
        public Int32 Sensor { get; private set; }
        /// <summary>The number of decimal places (the module stores it in the EASYBus form).</summary>
        public Int16 DecimalPointPosition { get; private set; }
        /// <summary>The filter time in seconds (the module stores hundredths).</summary>
        public double Filter { get; private set; }
        public Int16 Limit { get; private set; }
        public Int32 Vorteiler { get; private set; }
        public Int32 Offset { get; private set; }
        public Int32 Scale { get; private set; }
        public Int32 InHigh { get; private set; }
        /// <summary>The output configuration, read by GetGIA20Information.</summary>
        public Int32 Output { get; private set; }
        /// <summary>Set by every successful write, cleared by SaveSettingsAndReset.</summary>
        public Boolean SettingsChanged { get; private set; }
        #endregion

        #region Bus Zugriff
        /// <summary>
        /// One request: read (float 0) or write (float 0x0100) of one word at a place (output,
        /// name pair or table row) in the high 16 bits of the integer. A read returns the word as
        /// a signed 16-bit value.
        /// </summary>
        private Int16 Senden(EBTransmitFunktion param_Funktion, Int16 param_i16_Platz, Boolean param_b_Schreiben, ref Int32 ref_i32_Wert)
        {
            Int16 i16_Result = Functions.OpenCom(i16_ComPort, i16_BaudRate, i16_Pegelwandler);
            if (i16_Result < 0)
                return i16_Result;

            Int16 i16_Priority = 0;
            double dbl_Float = param_b_Schreiben ? 0x0100 : 0;
            Int32 i32_Integer = (param_i16_Platz << 16) | (param_b_Schreiben ? (ref_i32_Wert & 0xFFFF) : 0);
            i16_Result = Functions.Transmit(Address, param_Funktion, ref i16_Priority, ref dbl_Float, ref i32_Integer);
            Functions.CloseCom(i16_ComPort);

            if (i16_Result < 0)
                return i16_Result;
            if (!param_b_Schreiben)
                ref_i32_Wert = (Int16)(i32_Integer & 0xFFFF);
            return 0;
        }

        /// <summary>A read; on success merken (if any) keeps the value in its property.</summary>
        private Int16 Lesen(EBTransmitFunktion param_Funktion, Int16 param_i16_Platz, out Int32 out_i32_Wert, Action<Int32> merken)
        {
            out_i32_Wert = 0;
            Int16 i16_Result = Senden(param_Funktion, param_i16_Platz, false, ref out_i32_Wert);
            if (i16_Result >= 0 && merken != null)
                merken(out_i32_Wert);
            return i16_Result;
        }

        /// <summary>A write; on success SettingsChanged is set and merken (if any) keeps the value.</summary>
        private Int16 Schreiben(EBTransmitFunktion param_Funktion, Int16 param_i16_Platz, Int32 param_i32_Wert, Action merken)
        {
            Int16 i16_Result = Senden(param_Funktion, param_i16_Platz, true, ref param_i32_Wert);
            if (i16_Result >= 0)
            {
                SettingsChanged = true;
                if (merken != null)
                    merken();
            }
            return i16_Result;
        }
        #endregion

        #region Lesen
        /// <summary>
        /// Reads the device type (GIA 20 EB or GIA 20 EB PK) into GeräteType and the output
        /// configuration into Output.
        /// </summary>
        public Int16 GetGIA20Information()
        {
            Int32 i32_Wert;
            Int16 i16_Result = Lesen(EBTransmitFunktion.GERÄTETYP_ABRUFEN, 0, out i32_Wert, null);
            if (i16_Result < 0)
                return i16_Result;
            GeräteType = (uc_GIA20EB_Einstellungen.e_GIA_GeräteType)i32_Wert;

            return Lesen(EBTransmitFunktion.AUSGANGSKONFIGURATION_ABRUFEN, 0, out i32_Wert, i32_Output => Output = i32_Output);
        }

        /// <summary>
        /// Reads the name pair by pair (first character in the low byte) up to the first 0 byte.
        /// </summary>
        public Int16 GetModuleName(out String out_str_ModuleName)
        {
            out_str_ModuleName = "";
            String str_Name = "";
            for (Int16 i16_Paar = 0; i16_Paar < i16_MaxNamePairs; i16_Paar++)
            {
                Int32 i32_Wert;
                Int16 i16_Result = Lesen(EBTransmitFunktion.MODULNAME_ABRUFEN, i16_Paar, out i32_Wert, null);
                if (i16_Result < 0)
                    return i16_Result;

                String str_Paar = Conversions.ConvertDecimalToHexNumber((Int16)i32_Wert);
                Int32 i32_Ende = str_Paar.IndexOf('\0');
                if (i32_Ende >= 0)
                {
                    str_Name += str_Paar.Remove(i32_Ende);
                    break;
                }
                str_Name += str_Paar;
            }
            ModuleName = out_str_ModuleName = str_Name;
            return 0;
        }

        public Int16 GetInput(out Int32 out_i32_Input) { return Lesen(EBTransmitFunktion.EINGANG_ABRUFEN, 0, out out_i32_Input, i32_Wert => Input = i32_Wert); }
        /// <summary>The sensor number of the input (the low byte of e_GIA20EB_Sens).</summary>
        public Int16 GetSensor(out Int32 out_i32_Sensor) { return Lesen(EBTransmitFunktion.SENSOR_ABRUFEN, 0, out out_i32_Sensor, i32_Wert => Sensor = i32_Wert); }

        /// <summary>Gives the number of decimal places (converted from the EASYBus form).</summary>
        public Int16 GetDecimalPointPosition(out Int16 out_i16_DecimalPointPosition)
        {
            Int32 i32_Wert;
            Int16 i16_Result = Lesen(EBTransmitFunktion.DEZIMALPUNKT_ABRUFEN, 0, out i32_Wert, null);
            out_i16_DecimalPointPosition = Conversions.ConvertFromEasyBusDecimalPointPosition((Int16)i32_Wert);
            if (i16_Result >= 0)
                DecimalPointPosition = out_i16_DecimalPointPosition;
            return i16_Result;
        }

        /// <summary>Gives the filter in hundredths of a second; Filter holds it in seconds.</summary>
        public Int16 GetFilter(out Int32 out_i32_Filter) { return Lesen(EBTransmitFunktion.FILTER_ABRUFEN, 0, out out_i32_Filter, i32_Wert => Filter = i32_Wert / 100.0); }
        public Int16 GetLimit(out Int32 out_i32_Limit) { return Lesen(EBTransmitFunktion.GRENZWERT_ABRUFEN, 0, out out_i32_Limit, i32_Wert => Limit = (Int16)i32_Wert); }
        public Int16 GetVorteiler(out Int32 out_i32_Vorteiler) { return Lesen(EBTransmitFunktion.VORTEILER_ABRUFEN, 0, out out_i32_Vorteiler, i32_Wert => Vorteiler = i32_Wert); }
        public Int16 GetOffset(out Int32 out_i32_Offset) { return Lesen(EBTransmitFunktion.OFFSET_ABRUFEN, 0, out out_i32_Offset, i32_Wert => Offset = i32_Wert); }
        public Int16 GetScale(out Int32 out_i32_Scale) { return Lesen(EBTransmitFunktion.SKALIERUNG_ABRUFEN, 0, out out_i32_Scale, i32_Wert => Scale = i32_Wert); }
        public Int16 GetInHigh(out Int32 out_i32_InHigh) { return Lesen(EBTransmitFunktion.INHIGH_ABRUFEN, 0, out out_i32_InHigh, i32_Wert => InHigh = i32_Wert); }

        /// <summary>Outputs are numbered 1 and 2.</summary>
        public Int16 GetMaxOutputValue(out Int32 out_i32_Value, Int16 param_i16_Index) { return Lesen(EBTransmitFunktion.AUSGANG_MAXWERT_ABRUFEN, param_i16_Index, out out_i32_Value, null); }
        public Int16 GetMinOutputValue(out Int32 out_i32_Value, Int16 param_i16_Index) { return Lesen(EBTransmitFunktion.AUSGANG_MINWERT_ABRUFEN, param_i16_Index, out out_i32_Value, null); }
        public Int16 GetVerzögerungsValue(out Int32 out_i32_Value, Int16 param_i16_Index) { return Lesen(EBTransmitFunktion.AUSGANG_VERZÖGERUNG_ABRUFEN, param_i16_Index, out out_i32_Value, null); }
        public Int16 GetVorzugsLage(out Int32 out_i32_Value, Int16 param_i16_Index) { return Lesen(EBTransmitFunktion.AUSGANG_VORZUGSLAGE_ABRUFEN, param_i16_Index, out out_i32_Value, null); }
        public Int16 GetAusgangsArt(out Int32 out_i32_Value, Int16 param_i16_Index) { return Lesen(EBTransmitFunktion.AUSGANG_ART_ABRUFEN, param_i16_Index, out out_i32_Value, null); }
        #endregion

        #region Schreiben
        /// <summary>
        /// Writes the name pair by pair up to and including the pair that holds the closing 0 byte;
        /// longer names are cut to 16 characters.
        /// </summary>
        public Int16 SetModuleName(String param_str_ModuleName)
        {
            String str_Name = (param_str_ModuleName ?? "").PadRight(i16_MaxNamePairs * 2, '\0').Substring(0, i16_MaxNamePairs * 2);
            for (Int16 i16_Paar = 0; i16_Paar < i16_MaxNamePairs; i16_Paar++)
            {
                String str_Paar = str_Name.Substring(i16_Paar * 2, 2);
                Int16 i16_Result = Schreiben(EBTransmitFunktion.MODULNAME_ABRUFEN, i16_Paar, Conversions.ConvertHexToDecimalNumber(str_Paar), null);
                if (i16_Result < 0)
                    return i16_Result;
                if (str_Paar.Contains("\0"))
                    break;
            }
            ModuleName = str_Name.TrimEnd('\0');
            return 0;
        }

        public Int16 SetInput(Int32 param_i32_Input) { return Schreiben(EBTransmitFunktion.EINGANG_ABRUFEN, 0, param_i32_Input, () => Input = param_i32_Input); }

        /// <summary>The sensor number of the input (the low byte of e_GIA20EB_Sens).</summary>
        public Int16 SetSensor(Int32 param_i32_Sensor) { return Schreiben(EBTransmitFunktion.SENSOR_ABRUFEN, 0, param_i32_Sensor, () => Sensor = param_i32_Sensor); }

        /// <summary>Takes the number of decimal places and writes it in the EASYBus form.</summary>
        public Int16 SetDecimalPointPosition(Int16 param_i16_DecimalPointPosition) { return Schreiben(EBTransmitFunktion.DEZIMALPUNKT_ABRUFEN, 0, Conversions.ConvertToEasyBusDecimalPointPosition(param_i16_DecimalPointPosition), () => DecimalPointPosition = param_i16_DecimalPointPosition); }

        /// <summary>Takes the filter in seconds and writes hundredths.</summary>
        public Int16 SetFilter(double param_dbl_Filter) { return Schreiben(EBTransmitFunktion.FILTER_ABRUFEN, 0, (Int32)Math.Round(param_dbl_Filter * 100), () => Filter = param_dbl_Filter); }

        public Int16 SetLimit(Int16 param_i16_Limit) { return Schreiben(EBTransmitFunktion.GRENZWERT_ABRUFEN, 0, param_i16_Limit, () => Limit = param_i16_Limit); }
        public Int16 SetVorteiler(Int32 param_i32_Vorteiler) { return Schreiben(EBTransmitFunktion.VORTEILER_ABRUFEN, 0, param_i32_Vorteiler, () => Vorteiler = param_i32_Vorteiler); }
        public Int16 SetOffset(Int32 param_i32_Offset) { return Schreiben(EBTransmitFunktion.OFFSET_ABRUFEN, 0, param_i32_Offset, () => Offset = param_i32_Offset); }
        public Int16 SetScale(Int32 param_i32_Scale) { return Schreiben(EBTransmitFunktion.SKALIERUNG_ABRUFEN, 0, param_i32_Scale, () => Scale = param_i32_Scale); }
        public Int16 SetInHigh(Int32 param_i32_InHigh) { return Schreiben(EBTransmitFunktion.INHIGH_ABRUFEN, 0, param_i32_InHigh, () => InHigh = param_i32_InHigh); }
        public Int16 SetOutput(Int32 param_i32_Output) { return Schreiben(EBTransmitFunktion.AUSGANGSKONFIGURATION_ABRUFEN, 0, param_i32_Output, () => Output = param_i32_Output); }

        public Int16 SetMaxOutputValue(Int32 param_i32_Value, Int16 param_i16_Index) { return Schreiben(EBTransmitFunktion.AUSGANG_MAXWERT_ABRUFEN, param_i16_Index, param_i32_Value, null); }
        public Int16 SetMinOutputValue(Int32 param_i32_Value, Int16 param_i16_Index) { return Schreiben(EBTransmitFunktion.AUSGANG_MINWERT_ABRUFEN, param_i16_Index, param_i32_Value, null); }
        public Int16 SetVerzögerungsValue(Int32 param_i32_Value, Int16 param_i16_Index) { return Schreiben(EBTransmitFunktion.AUSGANG_VERZÖGERUNG_ABRUFEN, param_i16_Index, param_i32_Value, null); }
        public Int16 SetVorzugsLage(Int32 param_i32_Value, Int16 param_i16_Index) { return Schreiben(EBTransmitFunktion.AUSGANG_VORZUGSLAGE_ABRUFEN, param_i16_Index, param_i32_Value, null); }
        public Int16 SetAusgangsArt(Int32 param_i32_Value, Int16 param_i16_Index) { return Schreiben(EBTransmitFunktion.AUSGANG_ART_ABRUFEN, param_i16_Index, param_i32_Value, null); }

        /// <summary>One row (from 0) of the user value table: input value and display value.</summary>
        public Int16 SetTabellenWert(Int16 param_i16_Zeile, Int32 param_i32_Eingangswert, Int32 param_i32_Anzeigewert)
        {
            Int16 i16_Result = Schreiben(EBTransmitFunktion.TABELLE_EINGANGSWERT_ABRUFEN, param_i16_Zeile, param_i32_Eingangswert, null);
            if (i16_Result < 0)
                return i16_Result;
            return Schreiben(EBTransmitFunktion.TABELLE_ANZEIGEWERT_ABRUFEN, param_i16_Zeile, param_i32_Anzeigewert, null);
        }

        /// <summary>
        /// The module stores its settings and restarts; SettingsChanged is cleared.
        /// </summary>
        public Int16 SaveSettingsAndReset()
        {
            return Schreiben(EBTransmitFunktion.EINSTELLUNGEN_SPEICHERN_RESET, 0, 1, () => SettingsChanged = false);
        }
        #endregion
    }
}

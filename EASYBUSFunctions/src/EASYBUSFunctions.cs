/*
 * Converts between EASYBus wire formats and .NET values, and maps module IDs and codes to display
 * keys. Conversions is a set of stateless helpers. A 16-bit EASYBus integer carries a
 * decimal-point position in its top two bits and an offset value in the low fourteen. Two 16-bit
 * words are reinterpreted as one IEEE single float, and 32-bit module IDs are written as and
 * parsed from a spaced hex string, stepped to neighbours and classified by bits 27–20.
 * EBBOUT_SpecialFunctions reads and writes the EBB-OUT module configuration through
 * Functions.Transmit, keeping its request buffers and last error code in static fields shared by
 * both calls.
 */
using System;
using System.Collections.Generic;
using EASYBUSCommands;

namespace EASYBUSFunctions
{
    public static class Conversions
    {
        #region Integer -> ...

        /// <summary>
        /// Convenience overload that discards the decoded decimal-point position.
        /// </summary>
        public static double ConvertFromEASYBusInteger(System.UInt16 param_ui16_IntegerValue)
        {
            System.UInt16 out_ui16_DecimalPointPosition;
            return (ConvertFromEASYBusInteger(param_ui16_IntegerValue, out out_ui16_DecimalPointPosition));
        }
        /// <summary>
        /// Decodes a 16-bit EASYBus integer: bits 15–14 give the number of decimal places, and bits
        /// 13–0 hold the value plus 2048. Example: 0x4BE8 gives position 1 and a raw field of
        /// 0x0BE8 = 3048, so 3048 − 2048 = 1000, and 1000 / 10 = 100.0.
        /// </summary>
        public static double ConvertFromEASYBusInteger(System.UInt16 param_ui16_IntegerValue, out System.UInt16 out_ui16_DecimalPointPosition)
        {
            System.Int16 i16_DecimalPoint = System.Convert.ToInt16((param_ui16_IntegerValue & 0xC000) >> 14);
            out_ui16_DecimalPointPosition = System.Convert.ToUInt16(i16_DecimalPoint);
            // The offset 2048 is subtracted after masking, so a raw field of exactly 2048 decodes
            // to zero.
            System.UInt16 ui16_FloatWithOffset = System.Convert.ToUInt16((param_ui16_IntegerValue & 0x3FFF) - 2048);
            double dbl_FloatValue = ui16_FloatWithOffset / System.Math.Pow(10.0, i16_DecimalPoint);
            return dbl_FloatValue;
        }       
        #endregion
        
        #region Float -> EASYBus Integer
        /// <summary>
        /// Inverse of ConvertFromEASYBusInteger for inputs below 0x3FE0: scales by 10^position,
        /// adds 2048 and puts the position in bits 15–14. Example: 100.0 with position 1 gives
        /// 1000, then 3048 = 0x0BE8, then 0x4BE8. Inputs at or above 0x3FE0 come back as the plain
        /// rounded number, without offset or position bits.
        /// </summary>
        public static System.UInt16 ConvertToEASYBusInteger(double param_dbl_FloatValue, System.UInt16 param_ui16_DecimalPointPosition)
        {
            
            // The threshold is compared with the unscaled input, before the multiplication by the
            // decimal power.
            if (param_dbl_FloatValue < 0x3FE0)
            {
                // Convert.ToUInt16 rounds the scaled double to the nearest integer, with ties
                // going to the even neighbour.
                System.UInt16 ui16_EASYBusInteger = System.Convert.ToUInt16(param_dbl_FloatValue * System.Math.Pow(10.0, param_ui16_DecimalPointPosition)); 
                ui16_EASYBusInteger += 2048; 
                // Positions 0–3 fill bits 15–14, the same two bits the decoder reads back.
                ui16_EASYBusInteger = System.Convert.ToUInt16(ui16_EASYBusInteger | (param_ui16_DecimalPointPosition << 14));
                return ui16_EASYBusInteger;
            }
            else
            {
                return System.Convert.ToUInt16(param_dbl_FloatValue);
            }
        }
        #endregion

        #region Diverse Konvertierungen
        /// <summary>
        /// Parses hex text such as "1a2f" into a signed 16-bit value. Hex parsing takes the digits
        /// as a bit pattern, so "FFFF" yields −1. Any parse failure, including null, empty or
        /// too-long input, returns 0 instead of throwing.
        /// </summary>
        public static System.Int16 ConvertHexStringToInt16(string HexValue)
        {
            System.Int16 Number;
            try
            {
                Number = System.Int16.Parse(HexValue, System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
                Number = 0;
            }
            return Number;
        }
        /// <summary>
        /// Lowercase hex left-padded with zeros; a UInt16 never needs more than four digits, so the
        /// result is always four characters, e.g. 10 gives "000a".
        /// </summary>
        public static string GetHexString(System.UInt16 param_ui16_Number)
        {
            string str_HexString;
            str_HexString = string.Format("{0:x}", param_ui16_Number);
            while (str_HexString.Length < 4)
            {
                str_HexString = str_HexString.Insert(0, "0");
            }
            return str_HexString;
        }
        /// <summary>
        /// Reads the character codes of the first two characters as a 16-bit number, with the first
        /// character as the low byte and the second as the high byte. Example: "AB" gives 0x41 and
        /// 0x42, formatted as "4241" and parsed to 0x4241 = 16961. A one-character string leaves
        /// the high byte 0; the string must not be empty. ConvertDecimalToHexNumber is the inverse.
        /// </summary>
        public static System.Int16 ConvertHexToDecimalNumber(string HexValue)
        {
            char[] chrHexStringArray = HexValue.ToCharArray();
            System.Int16 LSB = 0;
            System.Int16 MSB = 0;
         
            LSB = System.Convert.ToInt16(chrHexStringArray[0]);
            if(chrHexStringArray.Length > 1)
            {
                MSB = System.Convert.ToInt16(chrHexStringArray[1]);
            }
            
            // The high byte is written first so the hex parse places it in the upper eight bits.
            string str_HexNumberStrings = string.Format("{0:x2}", MSB) + string.Format("{0:x2}", LSB);
            System.Int16 HexNumber = System.Int16.Parse(str_HexNumberStrings, System.Globalization.NumberStyles.HexNumber);
            return HexNumber;
        }
        /// <summary>
        /// Packs a 16-bit number into a two-character string, with the low byte as the first
        /// character and the high byte as the second. Example: 16961 is "4241", so the high byte
        /// 0x42 becomes 'B', the low byte 0x41 becomes 'A', and the result is "AB". Negative
        /// numbers format as their four-digit two's-complement hex.
        /// </summary>
        public static string ConvertDecimalToHexNumber(System.Int16 DecNumber)
        {
            char[] chr_Array = new char[2];
            string HexString;
            HexString = string.Format("{0:x}", DecNumber);
            System.Int16 value;

            //HexString auf vier Stellen verlängern!
            while (HexString.Length < 4)
            {
                HexString = "0" + HexString;
            }

            // Remove(2, 2) keeps the first two hex digits, the high byte; Remove(0, 2) below keeps
            // the last two, the low byte.
            value = System.Int16.Parse(HexString.Remove(2, 2), System.Globalization.NumberStyles.HexNumber);
            chr_Array[0] = System.Convert.ToChar(value);
            value = System.Int16.Parse(HexString.Remove(0, 2), System.Globalization.NumberStyles.HexNumber);
            chr_Array[1] = System.Convert.ToChar(value);
            // The order is swapped here so the low byte comes first, matching what
            // ConvertHexToDecimalNumber reads.
            HexString = chr_Array[1].ToString() + chr_Array[0].ToString();

            return HexString;
        }
        /// <summary>
        /// Joins two 16-bit words into one 32-bit pattern, with the second word high and the first
        /// word low, and reinterprets those bits through pointers as an IEEE single-precision
        /// float. Example: words 0x0000 and 0x3F80 give 0x3F800000, which is 1.0f.
        /// </summary>
        public static unsafe Fehlermeldungen ConvertIntsToFloat(System.UInt16 param_ui16_IntegerWert1, System.UInt16 param_ui16_IntegerWert2, out float out_flt_Float)
        {
            // A high word of 65535 with a low word of 65535 or 0 is not decoded: it is reported as
            // ERR_ZWEI_EINS_AKTOR, with the float set to 0.
            if (param_ui16_IntegerWert2 == 65535)
            {
                if (param_ui16_IntegerWert1 == 65535 || param_ui16_IntegerWert1 == 0)
                {
                    out_flt_Float = 0;
                    return Fehlermeldungen.ERR_ZWEI_EINS_AKTOR;
                }
            }
            // Multiplying by 65536 moves the high word into bits 31–16 before the low word is
            // added.
            int i32_Int = param_ui16_IntegerWert2 * 65536 + param_ui16_IntegerWert1;
            float* fp;
            int* ip;
            ip = &i32_Int;
            fp = (float*)ip;
            out_flt_Float = *fp;
            return Fehlermeldungen.KEIN_FEHLER;
        } 

        /// <summary>
        /// Inverse of ConvertIntsToFloat: splits the float's 32 raw bits into a low word (first
        /// out) and a high word (second out). Example: 1.0f is 0x3F800000, giving 0x0000 and
        /// 0x3F80. There is no error path, and it returns KEIN_FEHLER on every call.
        /// </summary>
        public static unsafe Fehlermeldungen ConvertFloatToInts(out System.UInt16 out_ui16_IntegerWert1, out System.UInt16 out_ui16_IntegerWert2, float param_flt_Float)
        {
            float* fp;
            int* ip;
            fp = &param_flt_Float;
            ip = (int*)fp;
            out_ui16_IntegerWert1 = (System.UInt16)(*ip);
            out_ui16_IntegerWert2 = (System.UInt16)((*ip) >> 16);
            return Fehlermeldungen.KEIN_FEHLER;
        }

        /// <summary>
        /// Looks up the module type name through Functions.GetType, using the ID with its top four
        /// bits cleared, and maps that name case-insensitively to an image key. For module types
        /// with several channels, a positive ChannelNumber selects that channel's key, while zero
        /// or a negative number selects the combined key. A channel number with no case, and any
        /// unknown type name, give "?".
        /// </summary>
        public static string GetImageKeyFromIDNumber(System.Int32 IDNumber, System.Int16 ChannelNumber)
        {
            string str_ModuleString = "";
            string str_ImageKey = "?";
            Functions.GetType(IDNumber & 0x0FFFFFFF, out str_ModuleString);
            switch (str_ModuleString.ToUpper())
            {
                case "EBB-OUT":
                    str_ImageKey = "SWITCH"; break;
                case "MINILOG":
                case "EBT":
                case "EASYLOG 40K":
                    str_ImageKey = "T"; break;
                // Example: an EBHT with channel 1 gives "F", with channel 2 gives "T", with
                // channel 3 stays "?", and with channel -1 gives "TF".
                case "EBHT":
                case "EASYLOG 24RFT":
                    if (ChannelNumber > 0)
                    {
                        switch (ChannelNumber)
                        {
                            case 1: str_ImageKey = "F"; break;
                            case 2: str_ImageKey = "T"; break;
                        }
                    }
                    else
                    {
                        str_ImageKey = "TF";
                    }
                    break;
                case "EASYLOG 80":
                case "EASYLOG 80CL":
                    // Example: an EASYLOG 80 with channel 3 gives "D", and with channel 0 gives
                    // "TFD".
                    if (ChannelNumber > 0)
                    {
                        switch (ChannelNumber)
                        {
                            case 1: str_ImageKey = "T"; break;
                            case 2: str_ImageKey = "F"; break;
                            case 3: str_ImageKey = "D"; break;
                            case 4: str_ImageKey = "?"; break;
                        }
                    }
                    else
                    {
                        str_ImageKey = "TFD";
                    }
                    break;
                case "EBH":
                case "EASYLOG 40RF":
                    str_ImageKey = "F"; break;
                case "EASYLOG NS":
                    str_ImageKey = "NORMSIGNAL"; break;
                case "EASYLOG 40IMP":
                    str_ImageKey = "IMPULS"; break;
                case "GIA 2000":
                case "GIR 2000 PT":
                case "GIR 2002":
                case "GIA 20 EB":
                case "GIA 2\t0EB":
                case "GIR 230":
                case "BUS-DAG 30B0":
                case "BUS-DAG 20B0":
                    str_ImageKey = "REGLER"; break;
                case "EB 3000":
                    str_ImageKey = "EB3000"; break;
                case "EB 2000":
                    str_ImageKey = "REGLER"; break;
                default:
                    str_ImageKey = "?"; break;

            }
            return str_ImageKey;
        }

        public static string GetImageKeyFromIDNumber(System.Int32 IDNumber)
        {
            // Passes -1 as the channel so that multi-channel modules get their combined key, such
            // as "TF" or "TFD".
            return (GetImageKeyFromIDNumber(IDNumber, -1));
        }

        /// <summary>
        /// Maps a measuring-kind code to an image key by fixed groups, e.g. 1–2 give "T", 10–18
        /// give "F" and 20–28 give "D". Codes in the gaps between groups, such as 3 or 19, fall to
        /// "?".
        /// </summary>
        public static string GetImageKeyFromMeasuringKind(System.Int16 MeasuringKind)
        {
            string str_ImageKey;
            switch (MeasuringKind)
            {
                case 1:
                case 2: str_ImageKey = "T"; break;
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18: str_ImageKey = "F"; break;
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28: str_ImageKey = "D"; break;
                case 30:
                case 31:
                case 32:
                case 33:
                case 34:
                case 35: str_ImageKey = "LEITFÄHIGKEIT"; break;
                case 40:
                case 41:
                case 42:
                case 43: str_ImageKey = "PH"; break;
                case 50:
                case 51:
                case 52: str_ImageKey = "O2FLÜSSIG"; break;
                case 53:
                case 54: str_ImageKey = "O2GAS"; break;
                case 60: str_ImageKey = "CO"; break;
                case 61: str_ImageKey = "CO2"; break;
                case 100:
                case 101: str_ImageKey = "NORMSIGNAL"; break;
                case 180: str_ImageKey = "NORMSIGNAL"; break;
                case 200: str_ImageKey = "R"; break;
                case 160: str_ImageKey = "NORMSIGNAL"; break;
                case 103: str_ImageKey = "IMPULS"; break;

                default: str_ImageKey = "?"; break;


            }
            return str_ImageKey;

        }

        /// <summary>
        /// Maps a unit code through its own table, separate from the measuring-kind table, so the
        /// same number can give different keys: 50 gives "NORMSIGNAL" here but "O2FLÜSSIG" in
        /// GetImageKeyFromMeasuringKind. Unlisted codes give "?".
        /// </summary>
        public static string GetImageKeyFromUnitCode(System.Int16 MeasuringCode)
        {
            string str_ImageKey = "?";
            switch (MeasuringCode)
            {
                case 1:
                case 2:
                case 3: str_ImageKey = "T"; break;
                case 10: str_ImageKey = "F"; break;
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 27:
                case 28:
                case 29: str_ImageKey = "D"; break;
                case 30:
                case 31:
                case 32: str_ImageKey = "LEITFÄHIGKEIT"; break;
                case 40:
                case 42: str_ImageKey = "ph"; break;
                case 45:
                case 46: str_ImageKey = "O2FLÜSSIG"; break;
                case 47: str_ImageKey = "O2GAS"; break;
                case 50: str_ImageKey = "NORMSIGNAL"; break;
                case 55:
                case 53: str_ImageKey = "IMPULS"; break;
                case 79:
                case 80:
                case 81:
                case 82:
                case 83:
                case 84: str_ImageKey = "DURCHFLUSS"; break;
                case 100:
                case 101:
                case 102: str_ImageKey = "NORMSIGNAL"; break;
                case 70:
                case 71:
                case 72:
                case 73: str_ImageKey = "DISTANZ"; break;
                case 90:
                case 91:
                case 92:
                case 93: str_ImageKey = "GEWICHT"; break;
                case 111:
                case 112:
                case 115:
                case 116:
                case 119: str_ImageKey = "NORMSIGNAL"; break;
                case 120:
                case 121:
                case 122:
                case 123:
                case 124:
                case 125:
                case 126: str_ImageKey = "R"; break;
                case 105:
                case 106:
                case 107: str_ImageKey = "NORMSIGNAL"; break;
                case 150: str_ImageKey = "%"; break;
                case 151: str_ImageKey = "°"; break;


                default: str_ImageKey = "?"; break;


            }
            return str_ImageKey;

        }

        /// <summary>
        /// Konvertiert die Dezimalstelle aus der EASYBus-Kodierung 
        /// (1=3Stellen, 2=2Stellen...) in die richtige Anzahl~ 
        /// </summary>
        public static System.Int16 ConvertFromEasyBusDecimalPointPosition(System.Int16 param_i16_EasybusDecimalPointPosition)
        {
            System.Int16 i16_DecimalPoint=0;

            // The EASYBus code counts the other way from the number of decimal places: 1 means
            // three places and 3 means one. Zero and any other value mean none.
            switch (param_i16_EasybusDecimalPointPosition)
            {
                case 1: i16_DecimalPoint = 3; break;
                case 2: i16_DecimalPoint = 2; break;
                case 3: i16_DecimalPoint = 1; break;
                default: 
                    i16_DecimalPoint = 0; 
                    break;
            }
            return i16_DecimalPoint;
        }

        /// <summary>
        /// Konvertiert die Dezimalstelle in die Abbildung nach EASYBus. 
        /// </summary>
        public static short ConvertToEasyBusDecimalPointPosition(short param_i16_DecimalPointPosition)
        {
            System.Int16 i16_EasybusDecimalPointPositon = 0;
            // Uses the same table as ConvertFromEasyBusDecimalPointPosition because the mapping
            // 1↔3, 2↔2 is its own inverse. Applying both in turn returns 1–3 unchanged and turns
            // anything else into 0.
            switch (param_i16_DecimalPointPosition)
            {
                case 1: i16_EasybusDecimalPointPositon = 3; break;
                case 2: i16_EasybusDecimalPointPositon = 2; break;
                case 3: i16_EasybusDecimalPointPositon = 1; break;
                default:
                    i16_EasybusDecimalPointPositon = 0; break;
            }
            return i16_EasybusDecimalPointPositon;
        }

        #endregion

        #region Konvertierung Seriennummer
        /// <summary>
        /// Extension method that renders an ID as eight lowercase hex digits with a space after the
        /// third, e.g. 0x12345678 gives "123 45678". Negative IDs show their 32-bit pattern.
        /// GetIDNumberFromString reverses it.
        /// </summary>
        public static string GetIDNumberAsString(this System.Int32 param_i32_IDNumber)
        {
            string str_IDNumber = string.Format("{0:x}", param_i32_IDNumber);
            while (str_IDNumber.Length < 8)
            {
                str_IDNumber = str_IDNumber.Insert(0, "0");
            }
            str_IDNumber = str_IDNumber.Insert(3, " ");
            return str_IDNumber.Replace("\t", "").Replace("\0", "");
        }
        /// <summary>
        /// Accepts only nine-character text that leaves exactly eight hex digits once all spaces
        /// are removed, e.g. "123 45678" gives 0x12345678. A wrong length, a bad hex digit or any
        /// other parse failure returns 0.
        /// </summary>
        public static System.Int32 GetIDNumberFromString(string param_str_IDNumber)
        {
            System.Int32 i32_IDNumber=0;
            string str_IDNumber;
            if (param_str_IDNumber.Length == 9)
            {
                str_IDNumber = param_str_IDNumber.Replace(" ", "");
                if (str_IDNumber.Length == 8)
                {
                    try
                    {
                        //Die Erweiterung um die NumberStyles war unter W2k nötig, wohl ein Bug im NET. Dieser taucht außer
                        //bei W2k auch bei der Umwandlung von "FF" auf. Dort wird ein OverflowException geworfen...
                        i32_IDNumber = System.Int32.Parse(str_IDNumber, System.Globalization.NumberStyles.AllowHexSpecifier);
                    }
                    catch
                    {

                    }
                }
            }
            return i32_IDNumber;
        }

        /// <summary>
        /// Ermittelt aus der übergebenen Seriennummer die Seriennummer des Folgemoduls
        /// </summary>
        public static System.Int32 GetFollowingIDNumber(System.Int32 param_i32_IDNumber)
        {
            // Steps forward by one module.
            return (GetFollowingIDNumber(param_i32_IDNumber, 1));
        }

        /// <summary>
        /// Ermittelt aus der übergebenen Seriennummer die Seriennummer des Folgemoduls
        /// </summary>
        public static System.Int32 GetFollowingIDNumber(System.Int32 param_i32_IDNumber, System.Int16 ModuleOffset)
        {
            // The ID's uppercase hex text is read as a decimal number, the offset is added in
            // decimal, and the decimal result is read back as hex, so the counting works on the
            // hex digits as if they were decimal. Example: 0x10000009 gives 10000009, plus 1 is
            // 10000010, read back as 0x10000010. IDs whose hex form contains A–F make ToInt64
            // throw a FormatException.
            System.Int64 i64_IDNumber = System.Convert.ToInt64(param_i32_IDNumber.ToString("X"));
            i64_IDNumber = i64_IDNumber + ModuleOffset;
            System.Int32 i32_Result = System.Convert.ToInt32(i64_IDNumber.ToString(), 16);
            return i32_Result;
        }

        /// <summary>
        /// Ermittelt aus der übergebenen Seriennummer die Seriennummer des Vorgängermoduls
        /// </summary>
        public static System.Int32 GetPreviousIDNumber(System.Int32 param_i32_IDNumber)
        {
            // Steps back by one module.
            return (GetPreviousIDNumber(param_i32_IDNumber, 1));
        }

        /// <summary>
        /// Ermittelt aus der übergebenen Seriennummer die Seriennummer des Vorgängermoduls
        /// </summary>
        public static System.Int32 GetPreviousIDNumber(System.Int32 param_i32_IDNumber, System.Int16 ModuleOffset)
        {
            // Uses the same digit-wise decimal arithmetic as GetFollowingIDNumber but subtracts
            // the offset: 0x10000010 minus 1 gives 10000009, read back as 0x10000009.
            System.Int64 i64_IDNumber = System.Convert.ToInt64(param_i32_IDNumber.ToString("X"));
            i64_IDNumber = i64_IDNumber - ModuleOffset;
            System.Int32 i32_Result = System.Convert.ToInt32(i64_IDNumber.ToString(), 16);
            return i32_Result;
        }

        /// <summary>
        /// Keeps bits 27–20 with the mask 0x0FF00000, which are the second and third hex digits,
        /// and compares them against a fixed list. Example: 0x02312345 masks to 0x02300000, which
        /// is listed, so it returns true; in the form "023 12345" these are the digits "23".
        /// </summary>
        public static bool IsLogger(System.Int32 param_i32_IDNumber)
        {
            bool bln_IsLogger;
            switch ((param_i32_IDNumber & 0x0FF00000))
            {
                case 0x200000:
                case 0x1200000:
                case 0x2200000:
                case 0x2300000:
                case 0x3200000:
                case 0x3300000:
                case 0x4200000:
                case 0x4300000:
                case 0x5200000:
                case 0x5300000:
                case 0x6200000:
                case 0x6300000:
                case 0x7200000:
                case 0x7300000:
                case 0x8200000:
                case 0x9200000:
                case 0x9300000:
                    bln_IsLogger = true;
                    break;

                default:
                    bln_IsLogger = false;
                    break;
            }
            return bln_IsLogger;
        }

        /// <summary>
        /// Uses the same mask as IsLogger against a separate list, and an ID can match both;
        /// 0x2300000 and 0x5200000 appear in each.
        /// </summary>
        public static bool IsMultiChannel(System.Int32 param_i32_IDNumber)
        {
            bool bln_IsMultiChannel;
            //Hier sind die Seriennummern der Module eingetragen, die mehrere Kanäle haben
            switch ((param_i32_IDNumber & 0x0FF00000))
            {
                case 0x2300000:
                case 0x2500000:
                case 0x5200000:
                case 0x5800000:
                case 0x7200000:
                case 0x7900000:
                case 0x8100000:
                    bln_IsMultiChannel = true;
                    break;

                default:
                    bln_IsMultiChannel = false;
                    break;
            }
            return bln_IsMultiChannel;
        }
        #endregion

        #region Darstellung von Messwerten
        /// <summary>
        /// Builds a custom format with one "0" per decimal place, e.g. 2 gives "0.00", so 12.3456
        /// becomes "12.35". Zero or a negative count gives "0" and rounds to a whole number.
        /// ToString uses the current culture, so the decimal mark may come out as ',' or '.'. The
        /// format has no group separator, so replacing both characters with
        /// NeedfulThings.SystemInfo.DecimalPointSeperator touches only the decimal mark.
        /// </summary>
        public static string GetMeasuringValueAsString(double param_FloatValue, System.Int16 param_DecimalPointPosition)
        {
            string str_FormatString = "0";
            if (param_DecimalPointPosition > 0)
            {
                str_FormatString += ".";
            }
            System.Int16 i16_Counter = param_DecimalPointPosition;
            while (i16_Counter > 0)
            {
                str_FormatString += "0";
                i16_Counter -= 1;
            }
            return (param_FloatValue.ToString(str_FormatString).Replace(",", NeedfulThings.SystemInfo.DecimalPointSeperator).Replace(".",NeedfulThings.SystemInfo.DecimalPointSeperator));
            
        }
        #endregion
    }
    #region Spezielle Konfigurationsdialoge EBB-OUT
    /// <summary>
    /// Reads and writes the configuration word of an EBB-OUT module at a bus address. Both methods
    /// fill the static request fields, call Functions.Transmit and store its result through
    /// ErrorCode, so the fields hold the values of the most recent call.
    /// </summary>
    public static class EBBOUT_SpecialFunctions
    {
        /// <summary>
        /// Request and reply buffers passed by ref to Functions.Transmit; Integer carries the
        /// configuration word in both directions.
        /// </summary>
        static System.Int16 Priority, i16_ErrorCode;
        static System.Int32 Integer;
        static double Float;

        /// <summary>
        /// Storing a negative code also refreshes _ErrorMessages with one message per language
        /// index 0–4, each cast to Sprache. Storing zero or a positive code leaves the previous
        /// messages in place.
        /// </summary>
        static System.Int16 ErrorCode
        {
            set
            {
                if (value < 0)
                {
                    for (System.UInt16 x = 0; x < _ErrorMessages.Length; x++)
                    {
                        _ErrorMessages[x] = EASYBUSCommands.EasyBusFehlerMeldungen.GetEasybusFehlermeldung(value, (EASYBUSCommands.Sprache)x);
                    }
                }
                i16_ErrorCode = value;
            }
            get
            {
                return i16_ErrorCode;
            }
        }
        /// <summary>
        /// All buffers are cleared before the call so that no value from an earlier call is sent.
        /// The configuration comes back in Integer and is copied to the out parameter even when
        /// ErrorCode is negative.
        /// </summary>
        public static System.Int16 GetModuleSettings(out System.Int32 out_i32_ModuleSettings, System.Int16 param_Address)
        {
            Priority = 0;
            Integer = 0;
            Float = 0.0;
            ErrorCode = Functions.Transmit(param_Address, EASYBUSCommands.EBTransmitFunktion.MODULKONFIGURATION_EBB_ABRUFEN, ref Priority,
            ref Float, ref Integer);
            out_i32_ModuleSettings = Integer;
            return ErrorCode;
        }

        /// <summary>
        /// Sends the new configuration in Integer, with Float set to 0x0100, under the same
        /// transmit function the read uses, then reads the module back. The write's error code is
        /// replaced by that of the read, and ref_i32_ModuleSettings ends up holding the value read
        /// back rather than the value sent.
        /// </summary>
        public static System.Int16 SetModuleSettings(ref System.Int32 ref_i32_ModuleSettings, System.Int16 param_Address)
        {
            Priority = 0;
            Integer = ref_i32_ModuleSettings;
            Float = 0x0100;
            ErrorCode = Functions.Transmit(param_Address, EASYBUSCommands.EBTransmitFunktion.MODULKONFIGURATION_EBB_ABRUFEN, ref Priority,
            ref Float, ref Integer);
            return (GetModuleSettings(out ref_i32_ModuleSettings, param_Address));
        }

        /// <summary>
        /// Holds one message per language index and is filled by the ErrorCode setter; each slot
        /// stays null until a negative code is first stored.
        /// </summary>
        public static string[] _ErrorMessages = new string[5];
    }
    #endregion
}

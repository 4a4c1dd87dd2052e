/*
 * Prints the results of the EASYBUSCommands conversion helpers for fixed inputs. It then opens COM
 * 1 and works with the EBB-OUT at address 3: its settings are read, replaced and restored, and an
 * address with no module shows the error path. Each console line pairs its inputs with the
 * outputs, so the run can be checked by eye.
 */
using System;
using EASYBUSCommands;
using EASYBUSFunctions;

namespace EASYBUSFunctionsExample
{
    /// <summary>
    /// The calls of EASYBUSFunctions, the EBB-OUT at address 3 of COM 1 of the stand-in line included.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            UInt16 ui16_Integer = Conversions.ConvertToEASYBusInteger(123.4, 1);
            Console.WriteLine("123.4 (1 place) -> EASYBus 0x{0:x4} -> {1}", ui16_Integer, Conversions.ConvertFromEASYBusInteger(ui16_Integer));

            string str_Chars = Conversions.ConvertDecimalToHexNumber(0x1205);
            Console.WriteLine("\"1a\" -> {0}; 0x1a -> \"{1}\"; 0x1205 -> 2 chars -> 0x{2:x4}", Conversions.ConvertHexStringToInt16("1a"),
                Conversions.GetHexString(0x1a), Conversions.ConvertHexToDecimalNumber(str_Chars));

            UInt16 ui16_Low, ui16_High;
            float flt_Value;
            Conversions.ConvertFloatToInts(out ui16_Low, out ui16_High, 1.5f);
            Fehlermeldungen err = Conversions.ConvertIntsToFloat(ui16_Low, ui16_High, out flt_Value);
            Console.WriteLine("1.5f -> 0x{0:x4} 0x{1:x4} -> {2} ({3}); 0x0000 0xffff -> {4}", ui16_High, ui16_Low, flt_Value, err,
                Conversions.ConvertIntsToFloat(0, 0xFFFF, out flt_Value));

            // Linie gives this ID number to the GIA 20 EB PK at address 1 of COM 1, and 0x03512345
            // below to the EBB-OUT at address 3, so the image keys printed belong to modules on
            // the line.
            Int32 i32_ID = 0x07912345;
            string str_ID = i32_ID.GetIDNumberAsString();
            Console.WriteLine("ID \"{0}\" -> 0x{1:x8}; following 0x{2:x8}, previous 0x{3:x8}", str_ID, Conversions.GetIDNumberFromString(str_ID),
                Conversions.GetFollowingIDNumber(i32_ID), Conversions.GetPreviousIDNumber(i32_ID));
            Console.WriteLine("logger {0}, multi-channel {1}; image keys: ID {2}, EBB-OUT {3}, EASYLOG 80 {4} / channel 3 {5}, kind 1 {6}, unit 40 {7}",
                Conversions.IsLogger(i32_ID), Conversions.IsMultiChannel(i32_ID), Conversions.GetImageKeyFromIDNumber(i32_ID),
                Conversions.GetImageKeyFromIDNumber(0x03512345), Conversions.GetImageKeyFromIDNumber(0x05200001),
                Conversions.GetImageKeyFromIDNumber(0x05200001, 3), Conversions.GetImageKeyFromMeasuringKind(1), Conversions.GetImageKeyFromUnitCode(40));
            Console.WriteLine("decimal point 1 <-> EASYBus {0}; 12.5 with 2 places: {1}", Conversions.ConvertToEasyBusDecimalPointPosition(1),
                Conversions.GetMeasuringValueAsString(12.5, 2));

            // The EBB-OUT at address 3 of COM 1: read its settings, write others, write the old ones back.
            Functions.OpenCom(1, 4800, 6);
            Int32 i32_Old, i32_New = 0x000A;
            // i32_Old keeps the settings read here; the write below uses i32_New, which goes in by
            // ref and is printed afterwards as the value read back.
            Int16 i16_Result = EBBOUT_SpecialFunctions.GetModuleSettings(out i32_Old, 3);
            Console.WriteLine("EBB-OUT settings 0x{0:x4} (result {1})", i32_Old, i16_Result);
            i16_Result = EBBOUT_SpecialFunctions.SetModuleSettings(ref i32_New, 3);
            Console.WriteLine("written and read back 0x{0:x4} (result {1})", i32_New, i16_Result);
            // Writes the saved settings back so the module ends the run as it started; the result
            // of this call is not checked.
            EBBOUT_SpecialFunctions.SetModuleSettings(ref i32_Old, 3);
            // Linie puts modules only at addresses 1 to 3 of COM 1, so address 9 has none; the
            // result and both _ErrorMessages entries are printed for that case.
            i16_Result = EBBOUT_SpecialFunctions.GetModuleSettings(out i32_New, 9);
            Console.WriteLine("address 9: result {0}: {1} / {2}", i16_Result, EBBOUT_SpecialFunctions._ErrorMessages[0], EBBOUT_SpecialFunctions._ErrorMessages[1]);
            Functions.CloseCom(1);
        }
    }
}

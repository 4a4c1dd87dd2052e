/*
 * Checks the pure conversion helpers between bus words and values: EASYBus integers, hex text,
 * float word pairs, ID number text, type-bit predicates, image keys and decimal point codes. The
 * last test opens COM 1 and reads and writes EBB-OUT module settings, closing the port in finally
 * so that later bus tests can open it again.
 */
using System;
using System.Linq;
using EASYBUSCommands;
using EASYBUSFunctions;
using Xunit;

namespace Tests
{
    [Collection("Bus")]
    public class EASYBUSFunctionsTests
    {
        [Fact]
        public void EASYBusInteger_ToValueAndBack()
        {
            // 123.4 with one decimal place encodes as 0x4CD2 (19666), and decoding that word gives
            // back 123.4 to six digits.
            Assert.Equal(0x4CD2, Conversions.ConvertToEASYBusInteger(123.4, 1));
            Assert.Equal(123.4, Conversions.ConvertFromEASYBusInteger(Conversions.ConvertToEASYBusInteger(123.4, 1)), 6);
            Assert.Equal(0x3FE0, Conversions.ConvertToEASYBusInteger(0x3FE0, 2)); // plain integer, no offset or places
            ushort places;
            // The out overload also reports the decimal places the word carries, which is 1 for
            // 0x4CD2.
            Conversions.ConvertFromEASYBusInteger(0x4CD2, out places);
            Assert.Equal(1, places);
        }

        [Fact]
        public void HexHelpers_RoundTrip()
        {
            Assert.Equal(0x1a, Conversions.ConvertHexStringToInt16("1a"));
            // Text that is not hex gives 0 instead of throwing.
            Assert.Equal(0, Conversions.ConvertHexStringToInt16("zz"));
            Assert.Equal("001a", Conversions.GetHexString(0x1a));
            // The values cover one to four hex digits, including 0x1205 with a zero digit inside.
            foreach (short n in new short[] { 0x1, 0x123, 0x1205, 0x1234 })
                Assert.Equal(n, Conversions.ConvertHexToDecimalNumber(Conversions.ConvertDecimalToHexNumber(n)));
            // Each byte becomes one character, low byte first, so 0x1234 gives '\x34' and then
            // '\x12'.
            Assert.Equal("\x34\x12", Conversions.ConvertDecimalToHexNumber(0x1234));
        }

        [Fact]
        public void IntsToFloat_AndBack_ErrorPair()
        {
            float f; ushort lo, hi;
            // Low word 0 and high word 0x3F80 form the IEEE 754 single 0x3F800000, which is 1.0.
            Assert.Equal((Fehlermeldungen)0, Conversions.ConvertIntsToFloat(0, 0x3F80, out f));
            Assert.Equal(1.0f, f);
            Conversions.ConvertFloatToInts(out lo, out hi, -2.5f);
            Conversions.ConvertIntsToFloat(lo, hi, out f);
            Assert.Equal(-2.5f, f);
            // A high word of 0xFFFF with a low word of 0 or 0xFFFF is a NaN bit pattern. The call
            // returns ERR_ZWEI_EINS_AKTOR for both instead of success.
            foreach (ushort w in new ushort[] { 0, 0xFFFF })
                Assert.Equal(Fehlermeldungen.ERR_ZWEI_EINS_AKTOR, Conversions.ConvertIntsToFloat(w, 0xFFFF, out f));
        }

        [Fact]
        public void IDNumber_TextAndBack_FollowingAndPrevious()
        {
            // The ID is written as hex digits, three, then a space, then five, so 0x01234567
            // becomes "012 34567".
            Assert.Equal("012 34567", 0x01234567.GetIDNumberAsString());
            Assert.Equal(0x07912345, Conversions.GetIDNumberFromString(0x07912345.GetIDNumberAsString()));
            // Text with a non-hex digit, or text one digit short, gives 0.
            Assert.Equal(0, Conversions.GetIDNumberFromString("079 1234g"));
            Assert.Equal(0, Conversions.GetIDNumberFromString("079 1234"));
            // The next ID after 0x1239 is 0x1240, not 0x123A, and the previous ID steps back the
            // same way, so the digits count as decimal.
            Assert.Equal(0x1240, Conversions.GetFollowingIDNumber(0x1239));
            Assert.Equal(0x1239, Conversions.GetPreviousIDNumber(0x1240));
        }

        [Fact]
        public void IsLoggerAndIsMultiChannel_AgreeWithTypeNames()
        {
            var multi = new[] { "EBHT", "EASYLOG 24RFT", "EASYLOG 80", "EASYLOG 80CL", "GIA 20 EB" };
            for (int code = 0; code < 256; code++)
            {
                string n; Functions.GetType(code << 20, out n);
                // Codes that GetType leaves unnamed ("?") are skipped. For every named code, the
                // logger and multi-channel flags must match the name lists.
                if (n == "?") continue;
                Assert.Equal(n == "MINILOG" || n.StartsWith("EASYLOG"), Conversions.IsLogger(code << 20));
                Assert.Equal(multi.Contains(n), Conversions.IsMultiChannel(code << 20));
            }
        }

        [Fact]
        public void ImageKeys_OfID_WithChannelBranch_MeasuringKind_UnitCode()
        {
            // 0x035 IDs are the EBB-OUT found at address 3 and show the SWITCH key. Type bits 0xFF
            // have no name and give "?".
            Assert.Equal("SWITCH", Conversions.GetImageKeyFromIDNumber(0x03512345));
            Assert.Equal("?", Conversions.GetImageKeyFromIDNumber(0x0FF00000));
            // The channel argument picks a key for one channel: the same ID gives "TFD" on its own
            // and "D" for channel 3.
            Assert.Equal("TFD", Conversions.GetImageKeyFromIDNumber(0x05212345));
            Assert.Equal("D", Conversions.GetImageKeyFromIDNumber(0x05212345, 3));
            Assert.Equal("T", Conversions.GetImageKeyFromMeasuringKind(1));
            Assert.Equal("ph", Conversions.GetImageKeyFromUnitCode(40));
        }

        [Fact]
        public void DecimalPointPosition_ToAndFromEASYBus()
        {
            // EASYBus code 1 stands for three places. The loop checks that 0 to 3 survive the trip
            // to the bus code and back.
            Assert.Equal(3, Conversions.ConvertFromEasyBusDecimalPointPosition(1));
            for (short p = 0; p <= 3; p++)
                Assert.Equal(p, Conversions.ConvertFromEasyBusDecimalPointPosition(Conversions.ConvertToEasyBusDecimalPointPosition(p)));
        }

        [Fact]
        public void MeasuringValueAsString_UsesSystemInfoSeparator()
        {
            // The separator is taken from SystemInfo, so the expected text holds under any
            // culture.
            Assert.Equal("12" + NeedfulThings.SystemInfo.DecimalPointSeperator + "50", Conversions.GetMeasuringValueAsString(12.5, 2));
        }

        [Fact]
        public void EBBOUT_ReadWriteModuleSettings_ErrorFillsMessages()
        {
            // Uses the same port settings as the other bus tests. The finally closes the port even
            // when an assertion fails.
            Functions.OpenCom(1, 4800, 6);
            try
            {
                // old keeps the module's settings at address 3 so that they can be written back
                // after the test value 0x0A.
                int old, s = 0x0A;
                Assert.Equal(0, EBBOUT_SpecialFunctions.GetModuleSettings(out old, 3));
                Assert.Equal(0, EBBOUT_SpecialFunctions.SetModuleSettings(ref s, 3));
                Assert.Equal(0x0A, s);
                EBBOUT_SpecialFunctions.SetModuleSettings(ref old, 3);
                // No module answers at address 9, so the call returns a negative code and fills
                // _ErrorMessages.
                Assert.True(EBBOUT_SpecialFunctions.GetModuleSettings(out s, 9) < 0);
                Assert.All(EBBOUT_SpecialFunctions._ErrorMessages, m => Assert.False(string.IsNullOrEmpty(m)));
                // The two message entries must be different texts, not one text repeated.
                Assert.NotEqual(EBBOUT_SpecialFunctions._ErrorMessages[0], EBBOUT_SpecialFunctions._ErrorMessages[1]);
            }
            finally { Functions.CloseCom(1); }
        }
    }
}

/*
 * Exercises the bus command layer: COM port discovery, mapping of ID number bits to type names,
 * error texts per language, and a background module search that reports through events. The "Bus"
 * collection makes xUnit run these tests one after another with the other bus tests, because they
 * all open the same COM ports and talk to the same addresses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using EASYBUSCommands;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Shares the "Bus" collection so that no two tests use the line at the same time.
    /// </summary>
    [Collection("Bus")]
    public class EASYBUSCommandsTests
    {
        [Fact]
        public void SearchForComPorts_ListsPortsAndLowersMinPort()
        {
            // min starts at 256, so any port found below it lowers it; the expected ports are 1
            // and 2, so min ends at 1.
            short[] ports; short min = 256;
            Functions.SearchForComPorts(out ports, ref min);
            Assert.Equal(new short[] { 1, 2 }, ports);
            Assert.Equal(1, min);
        }

        [Fact]
        public void GetType_NamesEveryImageKeyTypeFromBits20To27()
        {
            var names = new HashSet<string>();
            for (int code = 0; code < 256; code++)
            {
                // code << 20 places each 8-bit value in bits 20 to 27, the bits GetType reads. For
                // example, code 0x79 gives 0x07900000.
                string s; Functions.GetType(code << 20, out s); names.Add(s);
            }
            foreach (var n in new[] { "EBB-OUT", "MINILOG", "EBT", "EASYLOG 40K", "EBHT", "EASYLOG 24RFT", "EASYLOG 80", "EASYLOG 80CL",
                "EBH", "EASYLOG 40RF", "EASYLOG NS", "EASYLOG 40IMP", "GIA 2000", "GIR 2000 PT", "GIR 2002", "GIA 20 EB", "GIA 2\t0EB",
                "GIR 230", "BUS-DAG 30B0", "BUS-DAG 20B0", "EB 3000", "EB 2000" })
                Assert.Contains(n, names);
            // 0x07912345 >> 20 is 0x79, the same key as code 0x79 in the loop, so the low 20 bits
            // leave the name unchanged.
            string t; Functions.GetType(0x07912345, out t);
            Assert.Equal("GIA 20 EB", t);
        }

        [Fact]
        public void GetEasybusFehlermeldung_TextForEveryCodeAndLanguage()
        {
            // Each of these negative codes must have an English text that differs from the German
            // one, and a non-empty text in every Sprache value.
            foreach (short code in new short[] { -257, -258, -259, -260, -264, -265 })
            {
                string en = EasyBusFehlerMeldungen.GetEasybusFehlermeldung(code, Sprache.English);
                Assert.NotEqual(en, EasyBusFehlerMeldungen.GetEasybusFehlermeldung(code, Sprache.German));
                foreach (Sprache s in Enum.GetValues(typeof(Sprache)))
                    Assert.False(string.IsNullOrEmpty(EasyBusFehlerMeldungen.GetEasybusFehlermeldung(code, s)));
            }
        }

        [Fact]
        public void EBSearchModulesInBackground_FindsEachModuleThenFinishes()
        {
            var found = new List<object[]>();
            var finished = new ManualResetEvent(false);
            var smb = new EBSearchModulesInBackground();
            // The sender of each FoundModule event is an object array holding the address as a
            // short and then the ID number.
            smb.evh_FoundModule += (s, e) => found.Add((object[])s);
            smb.evh_ProcessFinished += (s, e) => finished.Set();
            smb.PortSettings(1, 4800, 6);
            smb.StartProcessInBackground();
            // The events arrive from the search's own thread, so the test blocks on the
            // ManualResetEvent for up to 10 s rather than polling.
            Assert.True(finished.WaitOne(10000));
            // Three modules answer, and the last one found is at address 3 with ID 0x03512345.
            Assert.Equal(new object[] { (short)3, 0x03512345 }, found.Last());
            Assert.Equal(3, found.Count);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using EASYBUSCommands;
using Xunit;

namespace Tests
{
    [Collection("Bus")]
    public class EASYBUSCommandsTests
    {
        static double Read = 0, Write = 0x0100;
        static short Prio = 0;

        [Fact]
        public void SearchForComPorts_ListsPortsAndLowersMinPort()
        {
            short[] ports; short min = 256;
            Functions.SearchForComPorts(out ports, ref min);
            Assert.Equal(new short[] { 1, 2 }, ports);
            Assert.Equal(1, min);
        }

        [Fact]
        public void OpenCom_AbsentPortNegative_CloseComCloses()
        {
            Assert.True(Functions.OpenCom(7, 4800, 6) < 0);
            Assert.True(Functions.OpenCom(1, 4800, 6) >= 0);
            Assert.True(Functions.GetIDNumber(1) > 0);
            Functions.CloseCom(1);
            Assert.True(Functions.GetIDNumber(1) < 0);
        }

        [Fact]
        public void GetIDNumber_ModulesOnCom1_NegativeWhenEmptyOrCom2()
        {
            Assert.Equal(-258, Functions.GetIDNumber(1));
            Functions.OpenCom(1, 4800, 6);
            try
            {
                Assert.Equal(new[] { 0x07912345, 0x07954321, 0x03512345 }, new short[] { 1, 2, 3 }.Select(a => Functions.GetIDNumber(a)));
                Assert.Equal(-259, Functions.GetIDNumber(4));
            }
            finally { Functions.CloseCom(1); }
            Functions.OpenCom(2, 4800, 6);
            try { Assert.True(Functions.GetIDNumber(1) < 0); }
            finally { Functions.CloseCom(2); }
        }

        [Fact]
        public void GetType_NamesEveryImageKeyTypeFromBits20To27()
        {
            var names = new HashSet<string>();
            for (int code = 0; code < 256; code++)
            {
                string s; Functions.GetType(code << 20, out s); names.Add(s);
            }
            foreach (var n in new[] { "EBB-OUT", "MINILOG", "EBT", "EASYLOG 40K", "EBHT", "EASYLOG 24RFT", "EASYLOG 80", "EASYLOG 80CL",
                "EBH", "EASYLOG 40RF", "EASYLOG NS", "EASYLOG 40IMP", "GIA 2000", "GIR 2000 PT", "GIR 2002", "GIA 20 EB", "GIA 2\t0EB",
                "GIR 230", "BUS-DAG 30B0", "BUS-DAG 20B0", "EB 3000", "EB 2000" })
                Assert.Contains(n, names);
            string t; Functions.GetType(0x07912345, out t);
            Assert.Equal("GIA 20 EB", t);
        }

        [Fact]
        public void Transmit_ReadsAndWritesTheModuleStore()
        {
            Functions.OpenCom(1, 4800, 6);
            try
            {
                double f = Read; int i = 0;
                Assert.Equal(0, Functions.Transmit(3, EBTransmitFunktion.MODULKONFIGURATION_EBB_ABRUFEN, ref Prio, ref f, ref i));
                int old = i;
                f = Write; i = 0x1234;
                Assert.Equal(0, Functions.Transmit(3, EBTransmitFunktion.MODULKONFIGURATION_EBB_ABRUFEN, ref Prio, ref f, ref i));
                f = Read; i = 0;
                Functions.Transmit(3, EBTransmitFunktion.MODULKONFIGURATION_EBB_ABRUFEN, ref Prio, ref f, ref i);
                Assert.Equal(0x1234, i);
                f = Write; i = old;
                Functions.Transmit(3, EBTransmitFunktion.MODULKONFIGURATION_EBB_ABRUFEN, ref Prio, ref f, ref i);
                // A GIA value with a place: output 2 of the PK.
                f = Read; i = 2 << 16;
                Functions.Transmit(1, EBTransmitFunktion.AUSGANG_MAXWERT_ABRUFEN, ref Prio, ref f, ref i);
                Assert.Equal(900, i);
            }
            finally { Functions.CloseCom(1); }
        }

        [Fact]
        public void Transmit_UnknownOrReadOnlyFunction_Negative()
        {
            Functions.OpenCom(1, 4800, 6);
            try
            {
                double f = Read; int i = 0;
                Assert.Equal(-260, Functions.Transmit(3, EBTransmitFunktion.EINGANG_ABRUFEN, ref Prio, ref f, ref i));
                Assert.Equal(-260, Functions.Transmit(1, EBTransmitFunktion.MODULKONFIGURATION_EBB_ABRUFEN, ref Prio, ref f, ref i));
                f = Write;
                Assert.Equal(-260, Functions.Transmit(1, EBTransmitFunktion.GERÄTETYP_ABRUFEN, ref Prio, ref f, ref i));
                Assert.Equal(-259, Functions.Transmit(9, EBTransmitFunktion.EINGANG_ABRUFEN, ref Prio, ref f, ref i));
            }
            finally { Functions.CloseCom(1); }
        }

        [Fact]
        public void GetEasybusFehlermeldung_TextForEveryCodeAndLanguage()
        {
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
            smb.evh_FoundModule += (s, e) => found.Add((object[])s);
            smb.evh_ProcessFinished += (s, e) => finished.Set();
            smb.PortSettings(1, 4800, 6);
            smb.StartProcessInBackground();
            Assert.True(finished.WaitOne(10000));
            Assert.Equal(new object[] { (short)3, 0x03512345 }, found.Last());
            Assert.Equal(3, found.Count);
        }
    }
}

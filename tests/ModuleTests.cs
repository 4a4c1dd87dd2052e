/*
 * Drives GIA20EB objects against fixed addresses: address 1 answers as the PK variant, 2 as the
 * plain one, 3 as another module type, and 5 not at all. Gia builds an object with one fixed ID
 * and port settings. ReadAll calls every getter, requires each to return 0, and collects the
 * properties the getters fill followed by the values of both outputs. PanelTests reuses ReadAll to
 * check an upload.
 */
using System.Collections.Generic;
using EASYBUSModule;
using Xunit;
using GeräteType = EASYBUSModule.uc_GIA20EB_Einstellungen.e_GIA_GeräteType;

namespace Tests
{
    [Collection("Bus")]
    public class ModuleTests
    {
        /// <summary>
        /// The ID 0x07912345 is passed whatever module the address holds; port 1 is the default.
        /// </summary>
        internal static GIA20EB Gia(short address, short port = 1)
        {
            var g = new GIA20EB(0x07912345, address);
            g.PortSettings(port, 4800, 6);
            return g;
        }

        // Reads (each must succeed) the values below, then outputs 1 and 2.
        internal static object[] ReadAll(GIA20EB g)
        {
            string name; int v, max, min, delay, lage, art; short dpp;
            // The out values are discarded, and the properties read next hold what the getters
            // stored on the object.
            var results = new List<short> { g.GetGIA20Information(), g.GetModuleName(out name), g.GetInput(out v), g.GetSensor(out v),
                g.GetDecimalPointPosition(out dpp), g.GetFilter(out v), g.GetLimit(out v), g.GetVorteiler(out v), g.GetOffset(out v), g.GetScale(out v), g.GetInHigh(out v) };
            var values = new List<object> { g.ModuleName, g.Input, g.Sensor, g.DecimalPointPosition, g.Filter, g.Limit, g.Vorteiler, g.Offset, g.Scale, g.InHigh, g.Output };
            // Each of outputs 1 and 2 adds five values: max, min, delay, Vorzugslage and
            // Ausgangsart.
            for (short i = 1; i <= 2; i++)
            {
                results.AddRange(new[] { g.GetMaxOutputValue(out max, i), g.GetMinOutputValue(out min, i), g.GetVerzögerungsValue(out delay, i),
                    g.GetVorzugsLage(out lage, i), g.GetAusgangsArt(out art, i) });
                values.AddRange(new object[] { max, min, delay, lage, art });
            }
            Assert.All(results, r => Assert.Equal(0, r));
            return values.ToArray();
        }

        [Fact]
        public void ReadsEveryValueOfThePK()
        {
            // DEZIMALPUNKT 3: one decimal; FILTER 10: 0.1 s.
            Assert.Equal(new object[] { "Halle 1", 1, 2, (short)1, 0.1, (short)1000, 1, 0, 1000, 10000, 1, 800, 100, 5, 0, 0, 900, 200, 10, 1, 1 }, ReadAll(Gia(1)));
        }

        [Fact]
        public void GeräteTypeOfAddresses1And2()
        {
            GIA20EB pk = Gia(1), plain = Gia(2);
            // GetGIA20Information has to succeed before GeräteType is read, since it is what tells
            // the PK from the plain module.
            Assert.Equal(new short[] { 0, 0 }, new[] { pk.GetGIA20Information(), plain.GetGIA20Information() });
            Assert.Equal(new[] { GeräteType.GIA20EB_PK, GeräteType.GIA20EB }, new[] { pk.GeräteType, plain.GeräteType });
        }

        [Fact]
        public void WriteReadBack_SaveClearsSettingsChanged()
        {
            var g = Gia(2);
            try
            {
                // Both setters mark the object as changed until SaveSettingsAndReset is called.
                Assert.Equal(new short[] { 0, 0 }, new[] { g.SetModuleName("Kühlraum 12"), g.SetDecimalPointPosition(3) });
                Assert.True(g.SettingsChanged);
                // A second object reads address 2 afresh, which shows the writes reached the
                // module before saving.
                var r = Gia(2);
                string name; short dpp;
                r.GetModuleName(out name);
                r.GetDecimalPointPosition(out dpp);
                Assert.Equal(new object[] { "Kühlraum 12", (short)3 }, new object[] { name, dpp });
                // Saving clears SettingsChanged on the object that wrote.
                Assert.Equal(0, g.SaveSettingsAndReset());
                Assert.False(g.SettingsChanged);
            }
            finally
            {
                // Restores the name and decimal point code so that address 2 keeps its starting
                // values for the other tests.
                g.SetModuleName("Lager");
                g.SetDecimalPointPosition(2);
            }
        }

        [Fact]
        public void ErrorCodes()
        {
            int v; string n;
            var empty = Gia(5);
            // -259 comes from the silent address 5 for both a read and a write, -260 from the
            // other module type at address 3, and -257 from port 7.
            Assert.Equal(new short[] { -259, -259, -260, -257 }, new[] { empty.GetModuleName(out n), empty.SetOffset(1), Gia(3).GetGIA20Information(), Gia(1, 7).GetInput(out v) });
            // A failed write does not set SettingsChanged.
            Assert.False(empty.SettingsChanged);
        }

        [Fact]
        public void AttachedModule_UnsetAndRejectedIdAndAddress()
        {
            // 0 is rejected for both properties, which then read as the unset markers -264 and
            // -265.
            var m = new cl_AttachedModule { Address = 0, ID_Number = 0 };
            Assert.Equal(new[] { -264, -265 }, new[] { (int)m.Address, m.ID_Number });
            var rejected = new GIA20EB(0, 0);
            Assert.Equal(new[] { -264, -265 }, new[] { (int)rejected.Address, rejected.ID_Number });
            m.Address = 7;
            m.ID_Number = 0x07912345;
            // Invalid values after valid ones are ignored, so the earlier valid address and ID
            // stay.
            m.Address = -1;
            m.ID_Number = 0;
            Assert.Equal(new[] { 7, 0x07912345 }, new[] { (int)m.Address, m.ID_Number });
        }
    }
}

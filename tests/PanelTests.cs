/*
 * Tests the GIA20EB settings panel: filling its fields, saving to and loading from a file,
 * uploading to the module at address 2 in the background, and how the sensor list and captions
 * follow the input and the language. Fill sets every panel value through properties, one
 * NumericUpDown and the output panel. Upload starts the background job and waits for its Finished
 * status while messages are pumped.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EASYBUSCommands;
using EASYBUSModule;
using Xunit;
using S = EASYBUSModule.e_GIA20EB_Sens;
using Zeile = EASYBUSModule.uc_GIA20EPPK_DataGrid.cl_GIA20EBUserWerteTabelleDataSource;

namespace Tests
{
    [Collection("Bus")]
    public class PanelTests
    {
        // Max, min, delay, Vorzugslage, Ausgangsart of output 1, then 2.
        private static readonly int[] TestOutputs = { 1234, -56, 7, 1, 1, 890, 12, 3, 0, 0 };

        /// <summary>
        /// Searches all nested controls and requires exactly one match, so a renamed or duplicated
        /// control fails the test.
        /// </summary>
        private static Control Find(Control c, string name) => c.Controls.Find(name, true).Single();

        private static void Fill(uc_GIA20EB_Einstellungen uc, string name, S sensor, int dpp, int offset, int scale, double filter,
            short limit, int vorteiler, int inHigh, int config, int[] o, params Zeile[] table)
        {
            uc.Identification = name;
            uc.Sensor = sensor;
            uc.DecimalPointPosition = dpp;
            uc.Offset = offset;
            uc.Scale = scale;
            uc.Filter = filter;
            uc.Limit = limit;
            uc.Vorteiler = vorteiler;
            ((NumericUpDown)Find(uc, "nud_InHigh")).Value = inHigh;
            var op = uc.uc_OutputPanel1;
            op.OutputConfiguration = config;
            // The five setters of one output, in the same order as the values in TestOutputs.
            var set = new Action<int, short>[] { op.MaxOutputValue, op.MinOutputValue, op.OutputDelayValue, op.OutputVorzugsLage, op.AusgangsArt };
            for (int k = 0; k < 10; k++)
                set[k % 5](o[k], (short)(k / 5 + 1));
            uc.TabellenWerte = table;
        }

        /// <summary>
        /// Most of these values differ from the ones address 2 is restored to, so an upload that
        /// skipped one of them would show in the read-back.
        /// </summary>
        private static void FillTestValues(uc_GIA20EB_Einstellungen uc) => Fill(uc, "Kessel 3", S.Pt100, 3, -7, 1500, 0.25, 321, 4, 999, 1,
            TestOutputs, new Zeile { Eingangswert = 5, Anzeigewert = 50 }, new Zeile { Eingangswert = 6, Anzeigewert = -60 });

        [Fact]
        public void SaveThenLoad_RestoresEveryValue()
        {
            string file = Path.GetTempFileName();
            var saved = new uc_GIA20EB_Einstellungen();
            FillTestValues(saved);
            saved.SaveSettingsToFile(file);
            string text = File.ReadAllText(file);
            // Spot checks that the file holds the values as text, including 0.25 written with a
            // point.
            Assert.All(new[] { "Kessel 3", "Pt100", "-7", "0.25", "999", "1234", "-56", "-60" }, t => Assert.Contains(t, text));
            var loaded = new uc_GIA20EB_Einstellungen();
            loaded.LoadSettingsFromFile(file);
            // Input is taken from the sensor, so Pt100 gives Temperatur. The saved maximum of 1234
            // shows in nud_Max1 as 1.234.
            Assert.Equal(new object[] { e_GIA20EB_Input.Temperatur, 3, 1.234m }, new object[] { loaded.Input, loaded.DecimalPointPosition, ((NumericUpDown)Find(loaded, "nud_Max1")).Value });
            // Saved again, it gives the same file.
            loaded.SaveSettingsToFile(file);
            // Identical text shows that loading kept everything that saving writes.
            Assert.Equal(text, File.ReadAllText(file));
            File.Delete(file);
        }

        private static void Upload(uc_GIA20EB_Einstellungen uc)
        {
            object[] status = null;
            // The event sender is a status array: [0] is "Started" or "Finished", and [1] is the
            // result code once finished.
            uc.evh_LongRunningProcess += (s, e) => status = (object[])s;
            uc.ProgrammEverythingInBackground();
            Assert.Equal("Started", status[0]);
            // The upload reports back while this thread pumps, and result code 0 means every write
            // succeeded.
            Assert.True(UiHelper.PumpUntil(() => "Finished".Equals(status[0])));
            Assert.Equal((short)0, status[1]);
        }

        [Fact]
        public void Upload_WritesPanelValuesIntoModule()
        {
            using (var form = new Form())
            {
                // The panel's module is ID 0x07954321 at address 2, the plain GIA 20 EB.
                var uc = new uc_GIA20EB_Einstellungen { GIA20EB = new GIA20EB(0x07954321, 2) };
                form.Controls.Add(uc);
                form.CreateControl();
                // Reading Handle makes the window handle exist, which calls marshalled to this
                // thread need.
                var handle = uc.Handle;
                uc.Einstellungen(1, 4800, 6, 2);
                FillTestValues(uc);
                try
                {
                    Upload(uc);

                    // A fresh object reads address 2 back. Pt100 reads as input 4 and sensor 1,
                    // and the outputs must equal TestOutputs.
                    Assert.Equal(new object[] { "Kessel 3", 4, 1, (short)3, 0.25, (short)321, 4, -7, 1500, 999, 1 }.Concat(TestOutputs.Cast<object>()),
                        ModuleTests.ReadAll(ModuleTests.Gia(2)));

                    // row goes in as 1 << 16 (65536), and its low 16 bits come back as the display
                    // value of the second table row, saved as -60.
                    short p = 0; double f = 0; int row = 1 << 16;
                    // Transmit runs on a port opened just for this call and closed straight after.
                    Functions.OpenCom(1, 4800, 6);
                    Functions.Transmit(2, EBTransmitFunktion.TABELLE_ANZEIGEWERT_ABRUFEN, ref p, ref f, ref row);
                    Functions.CloseCom(1);
                    Assert.Equal(-60, (short)row);
                }
                finally
                {
                    // Address 2 gets its first values back.
                    Fill(uc, "Lager", S.mA_0_20, 2, 5, 2000, 0.5, 500, 10, 2000, 0, new[] { 700, 50, 1, 1, 1, 600, 60, 2, 0, 0 }, new Zeile(), new Zeile());
                    // Runs in finally, so address 2 is restored even after a failed check.
                    Upload(uc);
                }
            }
        }

        [Fact]
        public void SensorListFollowsTheInput()
        {
            // Setting Input refills cb_Sensor with the sensors for current, and Sensor becomes the
            // first of them.
            var uc = new uc_GIA20EB_Einstellungen { Input = e_GIA20EB_Input.Strom };
            var items = ((ComboBox)Find(uc, "cb_Sensor")).Items.Cast<object>();
            Assert.Equal(new object[] { S.mA_0_20, S.mA_4_20, S.mA_0_20 }, items.Append(uc.Sensor));
            // Choosing a temperature sensor switches Input and the sensor list together.
            uc.Sensor = S.NiCrNi;
            Assert.Equal(new object[] { S.Pt100, S.NiCrNi, e_GIA20EB_Input.Temperatur }, items.Append(uc.Input));
            // items is a lazy Cast over Items, so it sees the now empty list.
            uc.Input = e_GIA20EB_Input.NULL;
            Assert.Empty(items);
        }

        [Fact]
        public void CaptionsFollowSystemLanguage()
        {
            var uc = new uc_GIA20EB_Einstellungen { Sensor = S.mVolt };
            Func<Sprache, object[]> captions = l =>
            {
                // Both the panel and its output panel take the language, and the chosen sensor
                // stays mVolt across the switch.
                uc.SystemLanguage = uc.uc_OutputPanel1.SystemLanguage = l;
                return new[] { Find(uc, "lbl_GIA_Input").Text, Find(uc, "lbl_GIA_Ausgang1").Text, ((ComboBox)Find(uc, "cb_Input")).SelectedItem,
                    ((DataGridView)Find(uc, "dgv_Tabelle")).Columns[0].HeaderText, uc.Sensor };
            };
            Assert.Equal(new object[] { "Input", "Output 1", "Voltage", "Input value", S.mVolt }, captions(Sprache.English));
            Assert.Equal(new object[] { "Eingang", "Ausgang 1", "Spannung", "Eingangswert", S.mVolt }, captions(Sprache.German));
        }
    }
}

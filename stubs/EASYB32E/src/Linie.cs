// STAND-IN: the line of the stand-in for EASYB32E.dll: its COM ports, the modules on them and
// their initial values. Tune the values here; nothing else holds them.
using System;
using System.Collections.Generic;

namespace EASYB32E
{
    internal static class Linie
    {
        /// <summary>COM port -> (address -> module). COM 2 has no modules.</summary>
        internal static readonly Dictionary<Int16, Dictionary<Int16, Modul>> ComPorts = new Dictionary<Int16, Dictionary<Int16, Modul>>
        {
            { 1, new Dictionary<Int16, Modul> { { 1, GIA(0x07912345, true) }, { 2, GIA(0x07954321, false) }, { 3, EBBOUT(0x03512345) } } },
            { 2, new Dictionary<Int16, Modul>() }
        };

        /// <summary>An EBB-OUT (type code 0x35).</summary>
        private static Modul EBBOUT(Int32 param_i32_IDNumber)
        {
            return new Modul(param_i32_IDNumber)
                .Function(1, "rw", 0, 0x0005);          // MODULKONFIGURATION_EBB_ABRUFEN
        }

        /// <summary>A GIA 20 EB (type code 0x79), a PK or a plain one. Outputs are places 1 and 2.</summary>
        private static Modul GIA(Int32 param_i32_IDNumber, bool pk)
        {
            return new Modul(param_i32_IDNumber)
                .Function(10, "r", 0, pk ? 1 : 0)                                  // GERÄTETYP_ABRUFEN
                .Function(11, "rw", 0, NameWords(pk ? "Halle 1" : "Lager"))         // MODULNAME_ABRUFEN
                .Function(12, "rw", 0, pk ? 1 : 2)                                  // EINGANG_ABRUFEN
                .Function(13, "rw", 0, pk ? 2 : 1)                                  // SENSOR_ABRUFEN
                .Function(14, "rw", 0, pk ? 3 : 2)                                  // DEZIMALPUNKT_ABRUFEN
                .Function(15, "rw", 0, pk ? 10 : 50)                                // FILTER_ABRUFEN
                .Function(16, "rw", 0, pk ? 1000 : 500)                             // GRENZWERT_ABRUFEN
                .Function(17, "rw", 0, pk ? 1 : 10)                                 // VORTEILER_ABRUFEN
                .Function(18, "rw", 0, pk ? 0 : 5)                                  // OFFSET_ABRUFEN
                .Function(19, "rw", 0, pk ? 1000 : 2000)                            // SKALIERUNG_ABRUFEN
                .Function(20, "rw", 0, pk ? 10000 : 2000)                           // INHIGH_ABRUFEN
                .Function(21, "rw", 0, pk ? 1 : 0)                                  // AUSGANGSKONFIGURATION_ABRUFEN
                .Function(22, "rw", 1, pk ? new[] { 800, 900 } : new[] { 700, 600 }) // AUSGANG_MAXWERT_ABRUFEN
                .Function(23, "rw", 1, pk ? new[] { 100, 200 } : new[] { 50, 60 })  // AUSGANG_MINWERT_ABRUFEN
                .Function(24, "rw", 1, pk ? new[] { 5, 10 } : new[] { 1, 2 })       // AUSGANG_VERZÖGERUNG_ABRUFEN
                .Function(25, "rw", 1, pk ? new[] { 0, 1 } : new[] { 1, 0 })        // AUSGANG_VORZUGSLAGE_ABRUFEN
                .Function(26, "rw", 1, pk ? new[] { 0, 1 } : new[] { 1, 0 })        // AUSGANG_ART_ABRUFEN
                .Function(27, "rw", 0)                                              // TABELLE_EINGANGSWERT_ABRUFEN (rows unset)
                .Function(28, "rw", 0)                                              // TABELLE_ANZEIGEWERT_ABRUFEN (rows unset)
                .Function(29, "w", 0);                                              // EINSTELLUNGEN_SPEICHERN_RESET
        }

        /// <summary>Two characters per word, the first in the low byte; the name ends at a 0 byte.</summary>
        private static Int32[] NameWords(string param_str_Name)
        {
            Int32[] words = new Int32[param_str_Name.Length / 2 + 1];
            for (Int32 i = 0; i < param_str_Name.Length; i++)
                words[i / 2] |= (param_str_Name[i] & 0xFF) << (8 * (i % 2));
            return words;
        }
    }
}

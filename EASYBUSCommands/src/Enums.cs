using System;

namespace EASYBUSCommands
{
    /// <summary>
    /// The languages of the program. The index is stored in the .CFX file and used as the index of
    /// EBBOUT_SpecialFunctions._ErrorMessages, so the order must not change.
    /// </summary>
    public enum Sprache
    {
        German = 0,
        English = 1,
        French = 2,
        Italian = 3,
        Spanish = 4
    }

    /// <summary>
    /// Errors of the conversions. 0 means no error.
    /// </summary>
    public enum Fehlermeldungen
    {
        KEIN_FEHLER = 0,
        /// <summary>
        /// The two words hold the error pair (high word 0xFFFF, low word 0 or 0xFFFF) and no value.
        /// </summary>
        ERR_ZWEI_EINS_AKTOR = -1
    }

    /// <summary>
    /// The requests that Functions.Transmit sends to a module. The number is the function code of
    /// the bus interface DLL.
    /// Every value is one 16-bit word. Read: FloatValue is 0, the word comes back in the low 16
    /// bits of IntegerValue. Write: FloatValue is 0x0100 and the low 16 bits of IntegerValue are
    /// the word to store. A value with several places (an output 1 or 2, a pair of name
    /// characters from 0, a table row from 0) takes the place number in the high 16 bits of
    /// IntegerValue, for a read as for a write.
    /// </summary>
    public enum EBTransmitFunktion
    {
        MODULKONFIGURATION_EBB_ABRUFEN = 1,
        /// <summary>0 for a GIA 20 EB, 1 for a GIA 20 EB PK (read only).</summary>
        GERÄTETYP_ABRUFEN = 10,
        /// <summary>Two characters of the module name, the first in the low byte; place = pair.</summary>
        MODULNAME_ABRUFEN = 11,
        EINGANG_ABRUFEN = 12,
        SENSOR_ABRUFEN = 13,
        DEZIMALPUNKT_ABRUFEN = 14,
        FILTER_ABRUFEN = 15,
        GRENZWERT_ABRUFEN = 16,
        VORTEILER_ABRUFEN = 17,
        OFFSET_ABRUFEN = 18,
        SKALIERUNG_ABRUFEN = 19,
        INHIGH_ABRUFEN = 20,
        AUSGANGSKONFIGURATION_ABRUFEN = 21,
        AUSGANG_MAXWERT_ABRUFEN = 22,
        AUSGANG_MINWERT_ABRUFEN = 23,
        AUSGANG_VERZÖGERUNG_ABRUFEN = 24,
        AUSGANG_VORZUGSLAGE_ABRUFEN = 25,
        AUSGANG_ART_ABRUFEN = 26,
        TABELLE_EINGANGSWERT_ABRUFEN = 27,
        TABELLE_ANZEIGEWERT_ABRUFEN = 28,
        /// <summary>Write only: the module stores its settings and restarts.</summary>
        EINSTELLUNGEN_SPEICHERN_RESET = 29
    }
}

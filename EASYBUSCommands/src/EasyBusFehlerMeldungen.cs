using System;
using System.Collections.Generic;

namespace EASYBUSCommands
{
    /// <summary>
    /// The texts of the negative bus error codes.
    /// </summary>
    public static class EasyBusFehlerMeldungen
    {
        /// <summary>Code -> { German, English }.</summary>
        private static readonly Dictionary<Int16, string[]> Texts = new Dictionary<Int16, string[]>
        {
            { -257, new[] { "Der COM-Port ist nicht vorhanden.", "The COM port is not present." } },
            { -258, new[] { "Es ist kein COM-Port geöffnet.", "No COM port is open." } },
            { -259, new[] { "Keine Antwort unter dieser Adresse.", "No answer at this address." } },
            { -260, new[] { "Das Modul kennt diese Funktion nicht.", "The module does not know this function." } },
            { -264, new[] { "Die Adresse ist nicht gesetzt.", "The address is not set." } },
            { -265, new[] { "Die ID-Nummer ist nicht gesetzt.", "The ID number is not set." } }
        };

        /// <summary>
        /// The text of the code in the language; languages other than German give the English text.
        /// </summary>
        public static string GetEasybusFehlermeldung(Int16 param_i16_Code, Sprache param_Language)
        {
            string[] str_Texts;
            if (!Texts.TryGetValue(param_i16_Code, out str_Texts))
                str_Texts = new[] { "Unbekannter Fehler " + param_i16_Code, "Unknown error " + param_i16_Code };
            return param_Language == Sprache.German ? str_Texts[0] : str_Texts[1];
        }
    }
}

using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ErrorLogging
{
    /// <summary>
    /// Shows the program's errors and messages in a message box, with the texts from the label
    /// file (XMLPathAndFileName) in the language LanguageNameInEnglish.
    /// </summary>
    public static class ErrorReport
    {
        #region Enums
        /// <summary>
        /// Messages to the user. The label key is "ProgramMessages." + the member name.
        /// </summary>
        public enum ProgramMessages
        {
            /// <summary>Arguments: {0} the expected type, {1} the type found, {2} the ID number.</summary>
            WrongModuleTyp
        }

        /// <summary>
        /// The error codes of EASYBUSCommands.Functions (OpenCom, GetIDNumber, Transmit). The label
        /// key is "ProgrammErrors." + the member name.
        /// </summary>
        public enum ProgrammErrors
        {
            NoError = 0,
            ComPortNotAvailable = -257,
            NoComPortOpen = -258,
            NoAnswer = -259,
            FunctionUnknown = -260,
            AddressNotSet = -264,
            IDNumberNotSet = -265
        }
        #endregion

        #region private Variablen
        private static Int32 i32_ErrorCode = 0;
        private static Int32 i32_AdditionalInfo = 0;
        private static object obj_Sender = null;
        #endregion

        /// <summary>
        /// The language of the texts as EASYBUSCommands.Sprache names it ("German", "English").
        /// </summary>
        public static string LanguageNameInEnglish { get; set; } = "German";

        /// <summary>
        /// The label file (HauptMenü.XML).
        /// </summary>
        public static string XMLPathAndFileName { get; set; } = "";

        /// <summary>
        /// Records the current error; an error code of 0 clears it.
        /// </summary>
        public static void SetErrorCode(Int32 param_i32_ErrorCode, Int32 param_i32_AdditionalInfo, object param_Sender)
        {
            i32_ErrorCode = param_i32_ErrorCode;
            i32_AdditionalInfo = (param_i32_ErrorCode == 0) ? 0 : param_i32_AdditionalInfo;
            obj_Sender = (param_i32_ErrorCode == 0) ? null : param_Sender;
        }

        #region Meldungen anzeigen
        /// <summary>
        /// Shows the text of the message, with param_str_Args put into its {0}, {1}, ...
        /// </summary>
        public static void ShowMessageBox(ProgramMessages param_Message, string[] param_str_Args)
        {
            MessageBox.Show(String.Format(GetText("ProgramMessages." + param_Message), param_str_Args), GetText("ProgramMessages"));
        }

        /// <summary>
        /// Shows the text of the error.
        /// </summary>
        public static void ShowMessageBox(ProgrammErrors param_Error)
        {
            MessageBox.Show(GetText("ProgrammErrors." + param_Error), GetText("ProgrammErrors"));
        }

        /// <summary>
        /// The text of the key in LanguageNameInEnglish, the English text when that language has
        /// none, and the key itself when the file or the key is missing. (Read here and not with
        /// XML_Helper, which references this library.)
        /// </summary>
        private static string GetText(string param_str_Key)
        {
            try
            {
                XElement xe_Label = XDocument.Load(XMLPathAndFileName).Descendants("Label").FirstOrDefault(l => (string)l.Attribute("Key") == param_str_Key);
                return (string)xe_Label.Attribute(LanguageNameInEnglish) ?? (string)xe_Label.Attribute("English") ?? param_str_Key;
            }
            catch
            {
                return param_str_Key;
            }
        }
        #endregion
    }
}

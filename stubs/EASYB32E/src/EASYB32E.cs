// STAND-IN: this assembly stands in for the bus interface DLL EASYB32E.dll and for the modules on
// the EASYBus line behind its COM ports. It is not the vendor's DLL. Every answer is computed from
// the store of the modules (Linie.cs) and the inputs of the call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace EASYB32E
{
    /// <summary>
    /// Stand-in for the calls of EASYB32E.dll. One COM port is open at a time. Error codes are
    /// negative: -257 COM port not present, -258 no COM port open, -259 no answer at that address,
    /// -260 the module does not know that function.
    /// </summary>
    public static class EasyBusDLL
    {
        #region Fehlercodes
        private const Int16 ERR_COM_NICHT_VORHANDEN = -257;
        private const Int16 ERR_KEIN_COM_OFFEN = -258;
        private const Int16 ERR_KEINE_ANTWORT = -259;
        private const Int16 ERR_FUNKTION_UNBEKANNT = -260;
        #endregion

        #region Zustand
        private static readonly object Sperre = new object();
        /// <summary>The open COM port, 0 when none is open.</summary>
        private static Int16 i16_OpenPort = 0;
        #endregion

        #region Aufrufe
        /// <summary>The numbers of the COM ports present, smallest first.</summary>
        public static Int16[] SearchComPorts()
        {
            return Linie.ComPorts.Keys.OrderBy(p => p).ToArray();
        }

        /// <summary>Opens the port (closing the one open before). 0 opened, -257 port not present.</summary>
        public static Int16 OpenCom(Int16 param_i16_Port, Int16 param_i16_BaudRate, Int16 param_i16_Converter)
        {
            lock (Sperre)
            {
                if (!Linie.ComPorts.ContainsKey(param_i16_Port))
                    return ERR_COM_NICHT_VORHANDEN;
                i16_OpenPort = param_i16_Port;
                return 0;
            }
        }

        public static void CloseCom(Int16 param_i16_Port)
        {
            lock (Sperre)
            {
                if (i16_OpenPort == param_i16_Port)
                    i16_OpenPort = 0;
            }
        }

        /// <summary>The ID number of the module at the address of the open port, or an error code.</summary>
        public static Int32 GetIDNumber(Int16 param_i16_Address)
        {
            lock (Sperre)
            {
                Modul m;
                Int16 i16_Error = FindModule(param_i16_Address, out m);
                return i16_Error < 0 ? i16_Error : m.IDNumber;
            }
        }

        /// <summary>
        /// One request to the module at the address. The place is the high 16 bits of the integer.
        /// Float 0x0100: the low 16 bits of the integer are stored. Else a read: the stored word
        /// (0 if never stored) comes back in the integer.
        /// </summary>
        public static Int16 Transmit(Int16 param_i16_Address, Int16 param_i16_FunctionCode, ref Int16 ref_i16_Priority, ref double ref_dbl_Float, ref Int32 ref_i32_Integer)
        {
            lock (Sperre)
            {
                Modul m;
                Int16 i16_Error = FindModule(param_i16_Address, out m);
                if (i16_Error < 0)
                    return i16_Error;
                bool bln_Write = ref_dbl_Float == 0x0100;
                string str_Access;
                if (!m.Access.TryGetValue(param_i16_FunctionCode, out str_Access) || str_Access.IndexOf(bln_Write ? 'w' : 'r') < 0)
                    return ERR_FUNKTION_UNBEKANNT;
                Int32 i32_Key = Modul.Key(param_i16_FunctionCode, (ref_i32_Integer >> 16) & 0xFFFF);
                if (bln_Write)
                {
                    m.Store[i32_Key] = (UInt16)ref_i32_Integer;
                }
                else
                {
                    UInt16 ui16_Word;
                    m.Store.TryGetValue(i32_Key, out ui16_Word);
                    ref_i32_Integer = ui16_Word;
                }
                return 0;
            }
        }
        #endregion

        private static Int16 FindModule(Int16 param_i16_Address, out Modul out_Modul)
        {
            out_Modul = null;
            if (i16_OpenPort == 0)
                return ERR_KEIN_COM_OFFEN;
            return Linie.ComPorts[i16_OpenPort].TryGetValue(param_i16_Address, out out_Modul) ? (Int16)0 : ERR_KEINE_ANTWORT;
        }
    }

    /// <summary>
    /// Stand-in for one module on the line: its ID number, the functions it knows ("r" read,
    /// "w" write, "rw" both) and its store of 16-bit words keyed by function code and place.
    /// </summary>
    internal class Modul
    {
        internal readonly Int32 IDNumber;
        internal readonly Dictionary<Int16, string> Access = new Dictionary<Int16, string>();
        internal readonly Dictionary<Int32, UInt16> Store = new Dictionary<Int32, UInt16>();

        internal Modul(Int32 param_i32_IDNumber)
        {
            IDNumber = param_i32_IDNumber;
        }

        internal static Int32 Key(Int16 param_i16_FunctionCode, Int32 param_i32_Place)
        {
            return (param_i16_FunctionCode << 16) | param_i32_Place;
        }

        /// <summary>Makes the function known and stores the words from the first place on.</summary>
        internal Modul Function(Int16 param_i16_FunctionCode, string param_str_Access, Int32 param_i32_FirstPlace, params Int32[] param_Words)
        {
            Access[param_i16_FunctionCode] = param_str_Access;
            for (Int32 i = 0; i < param_Words.Length; i++)
                Store[Key(param_i16_FunctionCode, param_i32_FirstPlace + i)] = (UInt16)param_Words[i];
            return this;
        }
    }
}

using System;
using System.Collections.Generic;
using EASYB32E;

namespace EASYBUSCommands
{
    /// <summary>
    /// The language the libraries give their texts in; Form1 sets it.
    /// </summary>
    public static class SystemInformation
    {
        public static Sprache SystemLanguage { get; set; }
    }

    /// <summary>
    /// The program's calls to the bus interface DLL (here the stand-in EASYB32E). Error codes are
    /// negative and passed on as the DLL gives them.
    /// </summary>
    public static class Functions
    {
        #region Modultypen
        /// <summary>
        /// Type code (bits 20 to 27 of the ID number) -> module type name. Logger names sit on the
        /// codes Conversions.IsLogger lists, EBHT and the multi-channel loggers on codes
        /// Conversions.IsMultiChannel lists.
        /// </summary>
        private static readonly Dictionary<Int32, string> ModuleTypes = new Dictionary<Int32, string>
        {
            { 0x02, "MINILOG" }, { 0x12, "EASYLOG 40K" }, { 0x22, "EASYLOG 40RF" }, { 0x32, "EASYLOG NS" },
            { 0x33, "EASYLOG 40IMP" }, { 0x23, "EASYLOG 24RFT" }, { 0x52, "EASYLOG 80" }, { 0x72, "EASYLOG 80CL" },
            { 0x25, "EBHT" }, { 0x79, "GIA 20 EB" }, { 0x7A, "GIA 2\t0EB" }, { 0x10, "EBT" }, { 0x11, "EBH" },
            { 0x35, "EBB-OUT" }, { 0x60, "GIA 2000" }, { 0x61, "GIR 2000 PT" }, { 0x64, "GIR 2002" },
            { 0x65, "GIR 230" }, { 0x90, "BUS-DAG 30B0" }, { 0x91, "BUS-DAG 20B0" }, { 0xA0, "EB 3000" },
            { 0xA1, "EB 2000" }
        };
        #endregion

        #region COM Port
        /// <summary>
        /// The numbers of the COM ports present; minPort is lowered to the smallest of them.
        /// </summary>
        public static void SearchForComPorts(out Int16[] out_i16_Ports, ref Int16 ref_i16_MinPort)
        {
            out_i16_Ports = EasyBusDLL.SearchComPorts();
            foreach (Int16 i16_Port in out_i16_Ports)
            {
                if (i16_Port < ref_i16_MinPort)
                    ref_i16_MinPort = i16_Port;
            }
        }

        /// <summary>
        /// 0 or more: the port is open. Negative: error code.
        /// </summary>
        public static Int16 OpenCom(Int16 param_i16_Port, Int16 param_i16_BaudRate, Int16 param_i16_Converter)
        {
            return EasyBusDLL.OpenCom(param_i16_Port, param_i16_BaudRate, param_i16_Converter);
        }

        public static void CloseCom(Int16 param_i16_Port)
        {
            EasyBusDLL.CloseCom(param_i16_Port);
        }
        #endregion

        #region Module
        /// <summary>
        /// More than 0: the ID number of the module at the address. 0 or less: error code.
        /// </summary>
        public static Int32 GetIDNumber(Int16 param_i16_Address)
        {
            return EasyBusDLL.GetIDNumber(param_i16_Address);
        }

        /// <summary>
        /// The module type name of the type code in bits 20 to 27 of the ID number; "?" for an
        /// unknown code.
        /// </summary>
        public static void GetType(Int32 param_i32_IDNumber, out string out_str_ModuleType)
        {
            if (!ModuleTypes.TryGetValue((param_i32_IDNumber >> 20) & 0xFF, out out_str_ModuleType))
                out_str_ModuleType = "?";
        }

        /// <summary>
        /// One request to the module at the address (protocol: see EBTransmitFunktion). 0 or a
        /// negative error code.
        /// </summary>
        public static Int16 Transmit(Int16 param_i16_Address, EBTransmitFunktion param_Function, ref Int16 ref_i16_Priority, ref double ref_dbl_FloatValue, ref Int32 ref_i32_IntegerValue)
        {
            return EasyBusDLL.Transmit(param_i16_Address, (Int16)param_Function, ref ref_i16_Priority, ref ref_dbl_FloatValue, ref ref_i32_IntegerValue);
        }
        #endregion
    }
}

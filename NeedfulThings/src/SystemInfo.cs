using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace NeedfulThings
{
    /// <summary>
    /// Facts about the running program and the culture it runs in.
    /// </summary>
    public static class SystemInfo
    {
        #region Zahlenformat
        /// <summary>
        /// The decimal separator of the current culture, e.g. "," for German and "." for English.
        /// </summary>
        public static string DecimalPointSeperator
        {
            get { return System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; }
        }
        #endregion

        #region Programmdatei
        /// <summary>
        /// The version information of the running program's .exe.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static FileVersionInfo GetFileInfoFromMainProgramm()
        {
            return FileVersionInfo.GetVersionInfo(MainAssembly(Assembly.GetCallingAssembly()).Location);
        }

        /// <summary>
        /// The folder of the running program, where HauptMenü.XML lies, without a trailing
        /// separator (the callers append @"\" themselves).
        /// </summary>
        public static string CurrentDirectory
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar); }
        }

        /// <summary>
        /// The file name of the running program's .exe, e.g. "GIA_20_EB_PK_Konfigurator.exe".
        /// </summary>
        public static string FileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Path.GetFileName(MainAssembly(Assembly.GetCallingAssembly()).Location); }
        }

        /// <summary>
        /// The .exe that started the program; a host without one (e.g. a test runner) gives the
        /// assembly that asked.
        /// </summary>
        private static Assembly MainAssembly(Assembly param_CallingAssembly)
        {
            return Assembly.GetEntryAssembly() ?? param_CallingAssembly;
        }
        #endregion
    }
}

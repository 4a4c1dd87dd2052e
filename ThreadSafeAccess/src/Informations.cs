using System;
using System.Linq;
using System.Reflection;

namespace ThreadSafeAccess
{
    /// <summary>
    /// This class is static, and contains all relevant informations about the released dll.
    /// </summary>
    public static class Informations
    {
        /// <summary>
        /// The ATIN-GUID of the DLL.
        /// </summary>
        public static Guid GUID
        {
            // The value is fixed and stays the same across versions; only Version changes with
            // enhancements.
            get { return new Guid("{88808635-f5b3-46ff-a6de-1338910c20d8}"); }
        }

        /// <summary>
        /// The Version of the DLL. This is independant from GUID-Version. The Version is increasing
        /// with enhancements. The GUID is the same, even if enhancements exists.
        /// </summary>
        public static Version Version
        {
            get
            {
                // GetExecutingAssembly resolves to the assembly holding this code, so a caller's
                // own assembly version is never returned here.
                Assembly thisAssembly = Assembly.GetExecutingAssembly();
                AssemblyName thisAssemblyName = thisAssembly.GetName();
                return (thisAssemblyName.Version);
            }
        }

        /// <summary>
        /// Returns the filename of the assembly.
        /// </summary>
        public static String Filename
        {
            get 
            {
                // The assembly is looked up on each read and nothing is cached.
                Assembly thisAssembly = Assembly.GetExecutingAssembly();
                return (System.IO.Path.GetFileName(thisAssembly.Location));
            }
        }

        /// <summary>
        /// This property returns the point-in-time in UTC, when the class was programmed.
        /// </summary>
        public static DateTime ProgrammedOn
        {
            // The value is fixed and marked as UTC, so no local-time conversion is applied when it
            // is read.
            get { return (new DateTime(2008, 12, 17, 10, 50, 00, DateTimeKind.Utc)); }
        }

        /// <summary>
        /// This property returns the Name of the programmer of the class.
        /// </summary>
        public static String ProgrammedFrom
        {
            get { return ("Doe, Jane"); }
        }
    }
}

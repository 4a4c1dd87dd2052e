using System;
using System.Diagnostics;
using System.Reflection;

namespace ErrorLogging
{
    /// <summary>
    /// Writes the program's failures to the system event log ("Application") under one source.
    /// Under Mono the entries land in files only when MONO_EVENTLOG_TYPE=local:&lt;folder&gt; is set;
    /// without it they go nowhere. A log that cannot be written never throws to the caller.
    /// </summary>
    public static class EventLogging
    {
        #region private Variablen
        private static string str_EventLogSourceName = "";
        #endregion

        /// <summary>
        /// The event source the entries are written under, e.g. the program's file name.
        /// </summary>
        public static string EventLogSourceName
        {
            set { str_EventLogSourceName = value; }
        }

        /// <summary>
        /// Creates the event source in the "Application" log if it does not exist yet.
        /// </summary>
        public static void RegisterApplication()
        {
            try
            {
                if (!EventLog.SourceExists(str_EventLogSourceName))
                    EventLog.CreateEventSource(str_EventLogSourceName, "Application");
            }
            catch
            {
                // No rights to create the source, or no name set: the entries are not logged.
            }
        }

        /// <summary>
        /// Writes the text, the assembly's name and the exception as one error entry.
        /// </summary>
        public static void WriteEventLog(string param_str_Text, Assembly param_Assembly, Exception param_Exception)
        {
            try
            {
                EventLog.WriteEntry(str_EventLogSourceName, param_str_Text + "\nAssembly: " + param_Assembly.FullName + "\n" + param_Exception, EventLogEntryType.Error);
            }
            catch
            {
            }
        }
    }
}

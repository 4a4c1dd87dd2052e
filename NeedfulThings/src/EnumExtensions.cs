using System;

namespace NeedfulThings
{
    /// <summary>
    /// Extension methods for enums.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// The member of T with this number, e.g. (-259).NumToEnum&lt;ErrorReport.ProgrammErrors&gt;().
        /// A number that T does not name gives that number as T.
        /// </summary>
        public static T NumToEnum<T>(this Int32 value)
        {
            return (T)Enum.ToObject(typeof(T), value);
        }
    }
}

/*
 * Declares three shared static dictionaries that map string keys to integers.
 */
using System.Windows.Forms;
using NeedfulThings;
using ErrorLogging;


internal class LookupTables
{
    #region Class-scope Variables
    /// <summary>
    /// None of the three is created here, so each stays null until assigned before lookups.
    /// </summary>
    internal static System.Collections.Generic.Dictionary<string, int> PrimaryIndex;
    internal static System.Collections.Generic.Dictionary<string, int> SecondaryIndex;
    internal static System.Collections.Generic.Dictionary<string, int> TertiaryIndex;
    #endregion
}

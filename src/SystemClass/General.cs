using System;

namespace SystemClass
{
    /// <summary>
    /// Settings that the host program sets for the whole library.
    /// </summary>
    public static class General
    {
        public static string gblstrExecutableDir = "";
        public static DateTime gbldtCurrFRDate;
        public static DateTime gbldtCurrTODate;
        /// <summary>
        /// True only where the GST Export To Excel option was bought.
        /// </summary>
        public static bool gblboolIsGSTExcel = false;
    }
}

using System;
using System.Collections;

namespace CYVETO.Sestavy
{
    /// <summary>
    /// Pomocne metody pro definici sestavy.
    /// </summary>
    public static class UtilsReport
    {
        /// <summary>
        /// Zapise formula field sestavy; hodnota pod stejnym klicem se prepise.
        /// </summary>
        public static void AddFormulaField(Hashtable formulaFields, string key, string sValue)
        {
            formulaFields[key] = sValue;
        }
    }
}

/*
 * A list data source built on DataProSeznam that adds one helper for setting a single string entry
 * in AdditionalParms.
 */
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;
using System.Collections;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Data pro seznam
    /// </summary>
    public class IsDataProSeznam : DataProSeznam
    {
        public IsDataProSeznam()
        {}

        public IsDataProSeznam(string asqlObjectName, DBGuid asessionId)
            : base(asqlObjectName, asessionId)
        { }

        /// <summary>
        /// Builds a new Hashtable from a copy of the current AdditionalParms, or an empty one if
        /// there is none, and assigns it back. A key that already holds a non-null value is removed
        /// first, so Add replaces it instead of throwing on the duplicate.
        /// </summary>
        public void of_addHastableStringParm(string aParm, string aValue)
        {
            Hashtable loch_parms = new Hashtable();
            if (AdditionalParms != null) loch_parms = (Hashtable)AdditionalParms.Clone();
            if (loch_parms[aParm] != null) loch_parms.Remove(aParm);
            loch_parms.Add(aParm, aValue);
            AdditionalParms = loch_parms;
        }
    }
}

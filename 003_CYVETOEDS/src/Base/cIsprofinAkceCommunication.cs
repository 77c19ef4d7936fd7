using System;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Zaklad business objektu EDS na urovni akce (projektu): zaznam s historii zmen.
    /// </summary>
    [Serializable]
    public abstract class cIsprofinAkceCommunication : cIsprofinCommunication
    {
        protected cIsprofinAkceCommunication()
        {
        }

        public cIsprofinAkceCommunication(DBGuid sId)
            : base(sId)
        {
        }
    }
}

using System;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Zaklad business objektu EDS bez historie zmen (vazebni a pomocne tabulky): cteni, ukladani a mazani
    /// jednoho zaznamu SQL objektu SQLObjectName bez zapisu do historie.
    /// </summary>
    [Serializable]
    public abstract class cIsprofinCommunicationBezHistorie : SmallBaseObject
    {
        protected cIsprofinCommunicationBezHistorie()
        {
        }

        public cIsprofinCommunicationBezHistorie(DBGuid sId)
            : base(sId)
        {
        }
    }
}

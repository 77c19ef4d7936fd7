/*
 * Billing stage of a contract with no fields of its own. It supplies only SQLObjectName and the
 * modelled-object flag and overrides neither fill method, so no columns are copied into fields
 * here.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.SmlouvyAObjednavky
{
    /// <summary>
    /// Fakturacni etapa smlouvy.
    /// </summary>
    [Serializable]
    public class cSmlouvaFakturacniEtapa : SmallBaseObject
    {

        private cSmlouvaFakturacniEtapa()
        {
        }

        public cSmlouvaFakturacniEtapa(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cSmlouvaFakturacniEtapa"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }
    }
}

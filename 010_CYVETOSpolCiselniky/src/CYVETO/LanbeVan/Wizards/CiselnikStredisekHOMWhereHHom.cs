/*
 * Fixes the HOM part's UID as "H$hom", leaves the CiselnikStrediskoWhere UID empty, sets that
 * part's organisation-structure state and turns Aktual off; assigning UID also copies the value
 * onto CiselnikStrediskoWhere.
 */
using CYVETO.WinControls.CiselnikyWhere;

namespace CYVETO.LanbeVan.Wizards
{
    public class CiselnikStredisekHOMWhereHHom : CiselnikStredisekHOMWhere2
    {
        public CiselnikStredisekHOMWhereHHom()
            : base("", "H$hom")
        {
            CiselnikStrediskoWhere.SetOrganizacniStrukturaStav(CYVETO.CYVETOFramework.VyberPodleOrgStrukturaStav.V2014_I_AND_V2015_RZ);
            CiselnikStrediskoWhere.Aktual = false;
        }

        public override string UID
        {
            get
            {
                return base.UID;
            }
            set
            {
                setTxtStrediskosUID(value);
                base.UID = value;
            }
        }
    }
}

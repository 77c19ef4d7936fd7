/*
 * Cash register picker for filters, bound to the register in AktualniPristup: disabled, mandatory,
 * limited to the = operator and preset to that register's ID. When VeFiltruJsemOd is true, each
 * IsValid call may call AktualniPristup.JePrihlasen(true) and then copies the register ID, or
 * null, into Key before base validation.
 */
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.LanbeVan.Pokladna;
using CYVETO.LanbeVan.PKPokladna;

namespace CYVETO.WinControls.Ciselniky
{
	public class CiselnikPokladnaPrihlaseny : CiselnikPokladna
	{
		public CiselnikPokladnaPrihlaseny() :
			base()
		{
			CoMamVracetDoFiltru = CoMamVracetDoFiltruEnum.ObjektVse;
			this.Enabled = false;
			this.Povinne = true;
			DoplnovatHodnotuProPovinnePriJednomZaznamu = false;


			if (AktualniPristup.Pokladna != null)
				Key = AktualniPristup.Pokladna.ID;

			povoleneOperatory = new string[] { "=" };
			prednastavitOperator = "=";
		}

		protected override void nastavSiPrihlPokladnu(bool prihlasit)
		{

            if (VeFiltruJsemOd)
            {
                if (prihlasit && !AktualniPristup.JePrihlasen(false))
                    AktualniPristup.JePrihlasen(true);

                if (AktualniPristup.Pokladna == null)
                    Key = null;
                else
                    Key = AktualniPristup.Pokladna.ID;
            }
		}

        public override bool IsValid()
        {
            nastavSiPrihlPokladnu(true);
            return base.IsValid();
        }

	}
}

/*
 * Accounting store picker bound to the store in Prihlaseni_UsSklad. It is created disabled and
 * mandatory and takes the current store as its key without logging in. The first HandleCreated
 * event and every IsValid call refresh the key and may log in.
 */
using System;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.LanbeVan.VystrojniSklad;
using CYVETO.LanbeVan.UcetniSklad;

namespace CYVETO.WinControls.Ciselniky
{
	public class CiselnikUsSkladPrihlaseny : CiselnikUsSklad
	{
        /// <summary>
        /// True until the first HandleCreated has run, so the log-in attempt there happens once per
        /// control.
        /// </summary>
        private bool panna;

		public CiselnikUsSkladPrihlaseny() :
			base()
		{
            panna = true;

            CoMamVracetDoFiltru = CoMamVracetDoFiltruEnum.ObjektVse;
			this.Enabled = false;
			this.Povinne = true;
			DoplnovatHodnotuProPovinnePriJednomZaznamu = false;

            // Passing false sets the key from an existing log-in without starting one during
            // construction.
            nastavSiPrihlSklad(false);

            this.HandleCreated+=new EventHandler(CiselnikVsSkladPrihlaseny_HandleCreated);
		}

        /// <summary>
        /// When asked to and no store is logged in, logs in through Prihlaseni_UsSklad. The key follows
        /// Prihlaseni_UsSklad.ID_Skladu and becomes null when that is null.
        /// </summary>
        protected override void nastavSiPrihlSklad(bool prihlasit)
        {
            if (VeFiltruJsemOd)
            {
                if (prihlasit && Prihlaseni_UsSklad.ID_Skladu == null)
                    Prihlaseni_UsSklad.Prihlasit(false, null);
                if (Prihlaseni_UsSklad.ID_Skladu == null)
                    Key = null;
                else
                    Key = Prihlaseni_UsSklad.ID_Skladu;
            }
        }

        public override bool IsValid()
        {
            // The key is refreshed, with log-in allowed, so base validation checks the current
            // store.
            nastavSiPrihlSklad(true);
            return base.IsValid();
        }

        private void CiselnikVsSkladPrihlaseny_HandleCreated(object sender, EventArgs e)
        {
            if (panna)
            {
                nastavSiPrihlSklad(true);
                panna = false;
            }
        }
           
	}
}

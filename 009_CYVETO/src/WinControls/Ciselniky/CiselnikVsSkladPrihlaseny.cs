/*
 * Equipment store picker bound to the store in VsAktualniPristup. It starts disabled and mandatory
 * and takes the current store ID as its key without logging in. The first HandleCreated event and
 * each IsValid call refresh the key, calling VsAktualniPristup.JePrihlasen(true) when no store is
 * selected.
 */
using System;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.LanbeVan.VystrojniSklad;

namespace CYVETO.WinControls.Ciselniky
{
	public class CiselnikVsSkladPrihlaseny : CiselnikVsSklad
	{
        /// <summary>
        /// True until the first HandleCreated has run, so that handler attempts a log-in only once.
        /// </summary>
        private bool panna;

		public CiselnikVsSkladPrihlaseny() :
			base()
		{
            panna = true;
            
            this.Enabled = false;
            this.Povinne = true;
            DoplnovatHodnotuProPovinnePriJednomZaznamu = false;

            nastavSiPrihlSklad(false);

            this.HandleCreated += new EventHandler(CiselnikVsSkladPrihlaseny_HandleCreated);
		}

        protected override void nastavSiPrihlSklad(bool prihlasit)
        {
            // Acts only when VeFiltruJsemOd is true; Key follows VsAktualniPristup.Sklad and
            // becomes null when no store is selected.
            if (VeFiltruJsemOd)
            {
                if (prihlasit && VsAktualniPristup.Sklad == null)
                    VsAktualniPristup.JePrihlasen(true);

                if (VsAktualniPristup.Sklad == null)
                    Key = null;
                else
                    Key = VsAktualniPristup.Sklad.ID;
            }
        }

        public override bool IsValid()
        {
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

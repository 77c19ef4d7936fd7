/*
 * Cash register picker for report filters, bound to the register selected in PKAktualniPristup. It
 * starts disabled and mandatory, allows only the = operator, and is preset to the current
 * register's ID. Before each validation it may call PKAktualniPristup.JePrihlasen(true) and then
 * copies the register ID, or null, into Key. For report PK-13 it is enabled and its list is
 * limited to the registers the current user may access.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.LanbeVan.PKPokladna;
using CYVETO.LanbeVan.Pokladna;
using CYVETO.Sestavy;


namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikPKPokladnaPrihlaseny : CiselnikPKPokladna
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// With DoplnovatHodnotuProPovinnePriJednomZaznamu off, the key is set only from
        /// PKAktualniPristup; with no register, Key is left as the base set it.
        /// </summary>
        public CiselnikPKPokladnaPrihlaseny()
        {
            components = null;
            InitializeComponent();
            CoMamVracetDoFiltru = CoMamVracetDoFiltruEnum.ObjektVse;
            this.Enabled = false;
            this.Povinne = true;
            DoplnovatHodnotuProPovinnePriJednomZaznamu = false;


            if (PKAktualniPristup.Pokladna != null)
                Key = PKAktualniPristup.Pokladna.ID;

            povoleneOperatory = new string[] { "=" };
            prednastavitOperator = "=";
        }

        protected override void nastavSiPrihlPokladnu(bool prihlasit)
        {

            // Acts only when VeFiltruJsemOd is true; otherwise the key is left untouched.
            if (VeFiltruJsemOd)
            {
                // JePrihlasen(true) is called only when asked and only when JePrihlasen(false)
                // returns false.
                if (prihlasit && !PKAktualniPristup.JePrihlasen(false))
                    PKAktualniPristup.JePrihlasen(true);

                if (PKAktualniPristup.Pokladna == null)
                    Key = null;
                else
                    Key = PKAktualniPristup.Pokladna.ID;

            }
        }
        #region DefiniceSestavy

        public override DefiniceSestavy DefiniceSestavy
        {
            get
            {
                return base.DefiniceSestavy;
            }
            set
            {
                base.DefiniceSestavy = value;

                // The definition is stored before CisloSestavy is read, so value must not be null
                // here.
                if (value.CisloSestavy.ToString() == "PK-13")
                {
                    this.Enabled = true;
                    nastavPouzeNaKteryMaPristup();
                }


            }
        }

        #endregion DefiniceSestavy
        public void nastavPouzeNaKteryMaPristup()
        {
            // Restricts the list to IDs listed in cPKPokladnaPristupy for
            // Session.Current.CUzivatel_id. WHEre is set before RefreshDataSet, so the reload uses
            // it.
            string where = " HL.id in (select cPKPokladna_id from cPKPokladnaPristupy where cUzivatel_id=''" + Session.Current.CUzivatel_id.ToString() + "'') ";
            WHEre = where;
            RefreshDataSet();
        }

        public override bool IsValid()
        {
            // The key is refreshed, with log-in allowed, before base validation, so validation
            // sees the current register.
            nastavSiPrihlPokladnu(true);
            return base.IsValid();
        }
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }
        #endregion

    }
}

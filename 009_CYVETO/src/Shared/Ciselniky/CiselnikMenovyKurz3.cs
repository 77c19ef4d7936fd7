/*
 * Provides a currency rate input that keeps a rate for a number of currency units together with
 * the derived rate per single unit. Rates come from the cMenovyKurzAgenda data store through
 * VratRadekKurzu. When no rate is found, NactiKurz opens the rate editing form and looks once
 * more; if that also fails, it only refreshes the currency's unit count. The inner
 * CiselnikMenovyKurz2 box shows the rate for all units, and its text changes are parsed back into
 * kurzZaVsechny, except while SetKurzZaVsechny writes it, as the bezimZMetodySetKurzZaVsechny flag
 * marks. Identifier, security, validity and requiredness are forwarded to that inner box, and
 * lblPocetJednotek shows the unit count with a Czech plural.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using System.Data;
using CYVETO.LanbeVan.GlobalniCiselniky;
using CYVETO.WinControls.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.CYVETOFramework.Interfaces;
using CYVETO.CYVETOFramework.Security;

namespace CYVETO.Shared.Ciselniky
{
    /// <summary>
    /// Masked numeric text box that holds the rate for all units inside CiselnikMenovyKurz3.
    /// </summary>
    class CiselnikMenovyKurz2 : AvTextBoxMask
    {
        public CiselnikMenovyKurz2()
        {
            this.Mask = "%#15,3KF ";
            this.ZobrazitMasku = false;
        }

        /// <summary>
        /// Reports invalid only when the text is empty or only whitespace; any other content
        /// passes, as no numeric check is done here.
        /// </summary>
        public override bool IsValid()
        {
            bool jePlatny = true;
            if (Text.Trim().Length == 0)
                jePlatny = false;
            return jePlatny;
        }
    }

    /// <summary>
    /// Ciselnik pro zadavani kurzu
    /// </summary>
    [MDAName("SharedClasses:CiselnikMenovyKurz3")]
    public class CiselnikMenovyKurz3 : AvUserControl, ISecurityWinControl, IUID
    {
        #region Events

        /// <summary>
        /// Raised with a null sender and null arguments after each text change of the inner box,
        /// including changes that leave the stored rate as it was.
        /// </summary>
        public event EventHandler KurzChanged;

        #endregion Events

        #region Properties
        
        /// <summary>
        /// vychozi text - vrati null
        /// </summary>
        public override string Text
        {
            // Throws when neither InOnHandleDestroyed nor NotDesignMode is true; otherwise it
            // returns null. The rate itself is read through KurzZaVsechny, KurzZaJednotku or
            // KurzMDA.
            get 
            {
                if (!InOnHandleDestroyed && !NotDesignMode) throw new Exception("Špatné použití vlastnosti Text u kurzu");
                return null; 
            }
            // Throws when odstranSiObjektyVolano is false and NotDesignMode is true; in every
            // other case the assigned value is discarded.
            set
            {
                if (!odstranSiObjektyVolano && NotDesignMode)
                    throw new Exception("Špatné použití vlastnosti Text u kurzu");
            }
        }

        /// <summary>
        /// nastavi kurz (za vsechny)
        /// </summary>
        /// <param name="zaVsechny">kurz za vsechny</param>
        public void SetKurzZaVsechny(string zaVsechny)
        {
            // A null or empty string leaves the rate unchanged; other text goes through the
            // explicit DBDecimal conversion and on to the DBDecimal overload.
            if (!string.IsNullOrEmpty(zaVsechny))
            {
                DBDecimal kurz = (DBDecimal)zaVsechny;
                SetKurzZaVsechny(kurz);
            }
        }

        /// <summary>
        /// nastavi kurz (za vsechny)
        /// </summary>
        /// <param name="zaVsechny">kurz za vsechny</param>
        public void SetKurzZaVsechny(DBDecimal zaVsechny)
        {
            // A null DBDecimal is ignored, so the previous rates stay.
            if (!zaVsechny.IsNull)
            {
                SetKurzZaVsechny(zaVsechny.ToDecimal());
            }
        }

        /// <summary>
        /// Set only while SetKurzZaVsechny writes the inner box text. prepoctiKurzPoZmeneTextu,
        /// which that write triggers, then does not parse the displayed text back over the decimal
        /// just stored.
        /// </summary>
        private bool bezimZMetodySetKurzZaVsechny = false;

        /// <summary>
        /// nastavi kurz (za vsechny)
        /// </summary>
        /// <param name="zaVsechny">kurz za vsechny</param>
        public void SetKurzZaVsechny(decimal zaVsechny)
        {
            try
            {
                // The flag must be raised before the Text write below and lowered in finally, so a
                // throwing write cannot leave later user edits ignored.
                bezimZMetodySetKurzZaVsechny = true;
                kurzZaVsechny = zaVsechny;
                // Divides by the current unit count, so PocetJednotek must be set first. Example:
                // 25.50 for 100 units gives 0.255 per unit.
                kurzZaJednotku = kurzZaVsechny / pocetJednotek;
                // This write runs the inner box TextChanged handler; with the flag set, that
                // handler only raises KurzChanged.
                cisMenovyKurz.Text = kurzZaVsechny.ToString();
            }
            finally
            {
                bezimZMetodySetKurzZaVsechny = false;
            }
        }

        /// <summary>
        /// Vraci/nastavuje kurz (za jednotku)
        /// </summary>
        public DBDecimal KurzMDA
        {
            // The getter returns the per-unit rate, while the setter hands the value to
            // SetKurzZaVsechny as the rate for all units; they agree only when pocetJednotek is 1.
            // Example: with 100 units, setting 25 and reading back gives 0.25.
            get { return kurzZaJednotku; }
            set 
            {
                SetKurzZaVsechny(value);
            }
        }
        
        private int pocetJednotek = 1;
        /// <summary>
        /// Setting the count recomputes neither kurzZaJednotku nor the unit label; call
        /// SetKurzZaVsechny or a load method afterwards to bring them in line.
        /// </summary>
        public int PocetJednotek
        {
            get { return pocetJednotek; }
            set 
            { 
                pocetJednotek = value; 
            }
        }

        private decimal kurzZaVsechny = 1;
        /// <summary>
        /// Vraci kurz (za vsechny)
        /// </summary>
        public decimal KurzZaVsechny
        {
            get { return kurzZaVsechny; }
        }

        private decimal kurzZaJednotku = 1;
        /// <summary>
        /// Vraci kurz (za jednotku)
        /// </summary>
        public decimal KurzZaJednotku
        {
            get { return kurzZaJednotku; }
        }

        
        /// <summary>
        /// Empty means VratRadekKurzu takes the rate type from the module parameter;
        /// NastavTypKurzuDleUzivatelKurzAgenda overwrites this field.
        /// </summary>
        private string typKurzu = "";
        /// <summary>
        /// nastavuje typ kurzu pro hledani kurzu
        /// </summary>
        public string TypKurzu
        {
            get { return typKurzu; }
            set { typKurzu = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Nacte kurz
        /// </summary>
        /// <param name="cMena_id">Mena</param>
        /// <param name="kdatu">Datum platnosti kurzu</param>
        public void NactiKurz(string cMena_id, DateTime kdatu, string modul)
        {
            NactiKurz(cMena_id, kdatu, modul, false);
        }

        /// <summary>
        /// Nacte kurz
        /// </summary>
        /// <param name="cMena_id">Mena</param>
        /// <param name="kdatu">Datum platnosti kurzu</param>
        /// <param name="defaultMena">kurz agendy nebo defaultni ? </param>
        public void NactiKurz(string cMena_id, DateTime kdatu, string modul, bool defaultMena)
        {
            // The first attempt uses only what is stored. On a miss, the editing form is opened
            // for the same currency, date, module and type, and the lookup runs once more.
            bool maKurz = nactiKurz(cMena_id, kdatu, modul, defaultMena);

            if (!maKurz)
            {
                nahodFormularKDoplneni(cMena_id, kdatu, modul, typKurzu);
                maKurz = nactiKurz(cMena_id, kdatu, modul, defaultMena);
            }

            // When there is still no rate, only the unit count is refreshed from the currency
            // record, and the previously held rates remain.
            if (!maKurz)
            {
                NactiPocetjednotekMeny(cMena_id);
            }

            // The label is refreshed in all cases, since a successful load may have changed
            // pocetJednotek.
            refreshPopisekJednotek();
        }

        /// <summary>
        /// Chooses the Czech plural: 1 gives jednotka, 2 to 4 give jednotky, and 5 and above give
        /// jednotek; zero and negative counts keep jednotka. Example: 100 yields (100 jednotek).
        /// </summary>
        private void refreshPopisekJednotek()
        {
            string slovo1Jednotka = "jednotka";
            if (pocetJednotek > 1 && pocetJednotek < 5)
                slovo1Jednotka = "jednotky";

            if (pocetJednotek >= 5)
                slovo1Jednotka = "jednotek";

            lblPocetJednotek.Text = string.Format("({0} {1})", pocetJednotek, slovo1Jednotka);
        }

        
        /// <summary>
        /// Nacte pocet jednotek dane meny
        /// </summary>
        public void NactiPocetjednotekMeny(string cMena_id)
        {
            // Loads the currency record for the current session and takes its Mnozstvi as the unit
            // count; the rates are not recomputed here.
            cMena mena = new cMena(Session.Current.ID);
            mena = (cMena)mena.ClientLoad(cMena_id);
            pocetJednotek = mena.Mnozstvi.ToInt32();
            refreshPopisekJednotek();
        }

        private bool nactiKurz(string cMena_id, DateTime kdatu, string modul, bool defaultMena)
        {
            bool vysledek = false;
            DataRow drKurz = null; 
            // Both branches pass the type on, but a null typKurzu set through TypKurzu becomes an
            // empty string, which makes VratRadekKurzu read the module parameter.
            if(string.IsNullOrEmpty(typKurzu))
                drKurz = VratRadekKurzu(cMena_id, kdatu, modul, defaultMena, "");
            else
                drKurz = VratRadekKurzu(cMena_id, kdatu, modul, defaultMena, typKurzu);
            // A row whose kurz column is DBNull counts as no rate, the same as no row at all.
            if (drKurz != null && drKurz["kurz"] != DBNull.Value)
            {
                kurzZaVsechny = Convert.ToDecimal(drKurz["kurz"]);
                // The unit count comes from the rate row, so the per-unit rate below uses the
                // count stored with that rate rather than the currency record.
                pocetJednotek = Convert.ToInt32(drKurz["mnozstvi"]);
                kurzZaJednotku = kurzZaVsechny / (decimal)pocetJednotek;
                // This write is not guarded by bezimZMetodySetKurzZaVsechny, so the inner
                // TextChanged handler compares the new text against the value just stored.
                cisMenovyKurz.Text = kurzZaVsechny.ToString();
                vysledek = true;
            }
            return vysledek;
        }

        private void prepoctiKurzPoZmeneTextu()
        {
            // Reparses only when three things hold: the text is not empty, it differs from the
            // stored rate written with a dot separator, and SetKurzZaVsechny is not running.
            // Convert.ToDecimal uses the current culture and throws FormatException on text it
            // cannot parse.
            if (string.IsNullOrEmpty(cisMenovyKurz.Text.Replace(",", ".")) == false &&
                cisMenovyKurz.Text != kurzZaVsechny.ToString().Replace(",", ".") && !bezimZMetodySetKurzZaVsechny)
            {
                kurzZaVsechny = Convert.ToDecimal(cisMenovyKurz.Text);
                kurzZaJednotku = kurzZaVsechny / (decimal)pocetJednotek;
            }
            // Raised after every text change, whether or not the stored rate was recomputed.
            if (KurzChanged != null) KurzChanged(null, null);
        }

        public static DataRow VratRadekKurzu(string cMena_id, DateTime kdatu, string modul)
        {
            return VratRadekKurzu(cMena_id, kdatu, modul, false, "");
        }
        /// <summary>
        /// Returns the first row the data store gives for the currency, date and type, or null when
        /// it gives none.
        /// </summary>
        public static DataRow VratRadekKurzu(string cMena_id, DateTime kdatu, string modul, bool defaultMena, string typKurzu = "")
        {
            DataRow ret = null;

            string where;

            // Module PO keeps its default rate type under parameter TypKurzu, and every other
            // module under MenovyKurzTyp; group OO is read only when no type is passed.
            string typKurzuModul = "MenovyKurzTyp";
            if (modul == "PO")
                typKurzuModul = "TypKurzu";

            if (string.IsNullOrEmpty(typKurzu))
                typKurzu = cParametr.DejHodnotu("OO", modul, typKurzuModul, Session.Current.ID);

            string totoUZadouProKalendarniRok;

            // Without defaultMena, the rate is matched by the calendar period of datumKurzu: type
            // R matches the year only, type D matches year, month and day, and any other type
            // matches year and month.
            if (!defaultMena)
            {
                totoUZadouProKalendarniRok = string.Format(" and year(HL.datumKurzu)={0}", kdatu.Year);

                if (typKurzu != "R")
                    totoUZadouProKalendarniRok += string.Format(" and month(HL.datumKurzu)={0}", kdatu.Month);

                if (typKurzu == "D")
                    totoUZadouProKalendarniRok += string.Format(" and day(HL.datumKurzu)={0}", kdatu.Day);

                where = string.Format(" HL.cMena_id ='{0}' and HL.typKurzu = '{1}' {2}", textDoSql(cMena_id), textDoSql(typKurzu), totoUZadouProKalendarniRok);
            }
            else
            {
                // With defaultMena, the date is written as year.MM.dd and must fall between
                // platnostOd and platnostDo; a missing bound is replaced by an offset from
                // getDate().
                string kdatuString = kdatu.Year + "." + kdatu.Month.ToString().PadLeft(2, '0') + "." + kdatu.Day.ToString().PadLeft(2, '0');
                where = string.Format(" HL.cMena_id ='{0}' and HL.typKurzu = '{1}' and cast('{2}' as datetime) between IsNull(HL.platnostOd,getDate()-90000) and IsNull(HL.platnostDo,getDate()+200000) ", textDoSql(cMena_id), textDoSql(typKurzu), kdatuString);
            }

            DataTable kurzy = CYVETODataCommunication.GetDataTableFromDataStore("cMenovyKurzAgenda", Session.Current.ID, null, where);

            if (kurzy.Rows.Count > 0)
            {
                ret = kurzy.Rows[0];
            }

            return ret;
        }

        /// <summary>
        /// Doubles each single quote so the value stays within its quoted SQL literal; for example,
        /// O'Neil becomes O''Neil. Null returns null, which string.Format renders as empty text.
        /// </summary>
        private static string textDoSql(string hodnota)
        {
            return hodnota == null ? null : hodnota.Replace("'", "''");
        }

        #region Function/Method Users
        /// <summary>
        /// nastavi typ kurzu dle kurz agendy uzivatele
        /// </summary>
        /// <param name="cUzivatel_id">uzivatel</param>
        /// <param name="kodAgendy">kod agendy</param>
        /// <param name="datum">datum</param>
        public void NastavTypKurzuDleUzivatelKurzAgenda(DBGuid cUzivatel_id, string kodAgendy, DateTime datum)
        {
            // Selects the user's rate agenda rows for kodAgendy whose validity contains datum. A
            // missing platnostOd is treated as 0, and a missing platnostDo as the far-future
            // literal in the query.
            string where = string.Format("HL.[cUzivatel_id] = '{0}' and UKAS.[kodAgendy] = '{1}' and ISNULL(HL.[platnostOd], 0) <= '{2}' and ISNULL(HL.[platnostDo], '9999-12-31') >= '{2}'",
                cUzivatel_id, textDoSql(kodAgendy), datum.ToString("yyyy-MM-dd HH:mm:ss"));

            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStore("cUzivatelKurzAgendaAgenda", Session.Current.ID, where, (CYVETODataCommunication.CYVETODataProviderParameters)null);

            // The first row's typKurzu is used; with no row the type is cleared, so later lookups
            // fall back to the module parameter.
            if (dt.Rows.Count != 0)
                typKurzu = dt.Rows[0]["typKurzu"].ToString();
            else
                typKurzu = "";
        }
        #endregion

        /// <summary>
        /// Opens rate editing through frmMenovyKurz.UpravKurz with DBDecimal.Null as the rate;
        /// NactiKurz then reads the data store again.
        /// </summary>
        public static void nahodFormularKDoplneni(string cMena_id, DateTime kdatu, string modul, string typKurzu)
        {
            CYVETO.LanbeVan.GlobalniCiselniky.frmMenovyKurz.UpravKurz(cMena_id, kdatu, modul, DBDecimal.Null, typKurzu);
        }
        /// <summary>
        /// vraci/nastavuje povoleni editace kurzu
        /// </summary>
        public bool KurzEnabled
        {
            get { return cisMenovyKurz.Enabled; }
            set
            {
                cisMenovyKurz.Enabled = value;
            }
        }

        /// <summary>
        /// This and the following members forward the identifier, security settings, validity and
        /// requiredness to the inner text box, so they apply to the rate field itself.
        /// </summary>
        public string UID
        {
            get { return ((IUID)cisMenovyKurz).UID; }
            set { ((IUID)cisMenovyKurz).UID = value; }
        }

        public string GuidProPravo
        {
            get { return ((ISecurityWinControl)cisMenovyKurz).GuidProPravo; }
            set { ((ISecurityWinControl)cisMenovyKurz).GuidProPravo = value; }
        }

        public Pristupnosti Pristup
        {
            get { return ((ISecurityWinControl)cisMenovyKurz).Pristup; }
            set { ((ISecurityWinControl)cisMenovyKurz).Pristup = value; }
        }

        public ConditionList CondList
        {
            get { return ((ISecurityWinControl)cisMenovyKurz).CondList; }
            set { ((ISecurityWinControl)cisMenovyKurz).CondList = value; }
        }

        public void RefreshSecurityStatus()
        {
            ((ISecurityWinControl)cisMenovyKurz).RefreshSecurityStatus();
        }

        public bool IsValid()
        {
            return ((IAvControl)cisMenovyKurz).IsValid();
        }

        public bool Povinne
        {
            get { return cisMenovyKurz.Povinne; }
            set { cisMenovyKurz.Povinne = value; }
        }

        public bool NenastavovatNahodnouHodnotu
        {
            get
            {
                return cisMenovyKurz.NenastavovatNahodnouHodnotu;
            }
            set
            {
                cisMenovyKurz.NenastavovatNahodnouHodnotu = value;
            }
        }

        public bool NastavSiNahodnouHodnotu()
        {
            return cisMenovyKurz.NastavSiNahodnouHodnotu(); 
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Text is set to 1, matching the initial kurzZaVsechny, before the TextChanged handler is
        /// attached, so construction raises no KurzChanged.
        /// </summary>
        public CiselnikMenovyKurz3()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            this.cisMenovyKurz.Text = "1";
            this.cisMenovyKurz.KladnaZapornaOboji = AvTextBoxMask.KladnaZapornaObojiEnum.ZadneOboji;
            this.cisMenovyKurz.TextChanged += new EventHandler(cisMenovyKurz_TextChanged);
            this.cisMenovyKurz.OddelovacTisicu = " ";
            this.cisMenovyKurz.TextAlign = HorizontalAlignment.Right;
        }

        void cisMenovyKurz_TextChanged(object sender, EventArgs e)
        {
            prepoctiKurzPoZmeneTextu();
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

        /// <summary>
        /// Shows the unit count text built by refreshPopisekJednotek.
        /// </summary>
        private AvLabel lblPocetJednotek;
        /// <summary>
        /// Holds the rate for all units as text; its TextChanged drives prepoctiKurzPoZmeneTextu.
        /// </summary>
        private CiselnikMenovyKurz2 cisMenovyKurz;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cisMenovyKurz = new CYVETO.Shared.Ciselniky.CiselnikMenovyKurz2();
            this.lblPocetJednotek = new CYVETO.WinControls.Basic.AvLabel();
            this.SuspendLayout();
            // 
            // cisMenovyKurz
            // 
            this.cisMenovyKurz.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.ZadneOboji;
            this.cisMenovyKurz.Location = new System.Drawing.Point(0, 0);
            this.cisMenovyKurz.Name = "cisMenovyKurz";
            this.cisMenovyKurz.NenastavovatNahodnouHodnotu = false;
            this.cisMenovyKurz.ObjektVyplneneHodnoty = null;
            this.cisMenovyKurz.OddelovacTisicu = " ";
            this.cisMenovyKurz.Size = new System.Drawing.Size(75, 20);
            this.cisMenovyKurz.TabIndex = 0;
            this.cisMenovyKurz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPocetJednotek
            // 
            this.lblPocetJednotek.Location = new System.Drawing.Point(96, 4);
            this.lblPocetJednotek.Name = "lblPocetJednotek";
            this.lblPocetJednotek.Size = new System.Drawing.Size(63, 13);
            this.lblPocetJednotek.TabIndex = 1;
            this.lblPocetJednotek.Text = "(1 jednotka)";
            // 
            // CiselnikmenovyKurz3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblPocetJednotek);
            this.Controls.Add(this.cisMenovyKurz);
            this.Name = "CiselnikmenovyKurz3";
            this.Size = new System.Drawing.Size(170, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }


}

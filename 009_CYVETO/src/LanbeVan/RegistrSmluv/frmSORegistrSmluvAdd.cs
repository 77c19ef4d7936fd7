/*
 * Edits one cSORegistrSmluv record. It copies the record's fields into text, date and lookup
 * controls and back again, and it validates that the contract and order numbers are paired with
 * their RS identifiers and dates. When some values are typed in or assigned, it fills related
 * fields from data-store queries. NaciDataDoZalozky reads CVazebniSloupec_id, CDoklad_id and
 * CZamestnanec_id to find and load the record, so they must be set before it is called.
 * UlozDataZeZalozky copies the controls into BusObject and exposes it through CSORegistrSmluv. The
 * nacitam flag is raised in AdjustControls and cleared in AfterDataDoFormu, which keeps the
 * lookups from overwriting values while a record is loading.
 */
using System;
using System.Data;
using System.Windows;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.LanbeVan.RegistrSmluv
{
    public partial class frmSORegistrSmluvAdd : CYVETOFormUlozAPridej<cSORegistrSmluv>, IDetailForm
    {
        /// <summary>
        /// Set to true in AdjustControls and back to false at the end of AfterDataDoFormu. While it
        /// is true, the CZamestnanec_id setter and both lost-focus handlers skip their queries, so
        /// loaded values are not replaced by looked-up ones.
        /// </summary>
        private bool nacitam = false;
        /// <summary>
        /// Used directly as a condition. When true, NaciDataDoZalozky disables several controls and
        /// pre-fills a record that has no stored id, and the CZamestnanec_id setter is allowed to
        /// query the responsible person.
        /// </summary>
        private DBBool prenosDoRS;

        public DBBool PrenosDoRS
        {
            get { return prenosDoRS; }
            set { prenosDoRS = value; }
        }

        public frmSORegistrSmluvAdd(PraAgenda agenda)
            : base(agenda)
        {
            this.InitializeComponent();
            this.ReadLookups();
        }

        /// <summary>
        /// RefreshMenu runs after the visibility change so the rebuilt menu no longer offers the
        /// save-and-add item.
        /// </summary>
        protected override void setVisibleButtons()
        {
            // nema masterform pridej
            this.btnUloz.ItemUlozAPridej.Visible = false;
            this.btnUloz.RefreshMenu();
        }
        /// <summary>
        /// Identifier of the owning document, passed as a string to GetIdSORegistrSmluvZalozka;
        /// ClearForm resets it to null.
        /// </summary>
        DBString cDoklad_id;
        public DBString CDoklad_id
        {
            get { return cDoklad_id; }
            set { cDoklad_id = value; }
        }
        /// <summary>
        /// The object handed back to the caller. It is set to BusObject after NaciDataDoZalozky and
        /// UlozDataZeZalozky, and to a new cSORegistrSmluv in ClearForm, so it is not always the
        /// same instance as BusObject.
        /// </summary>
        cSORegistrSmluv registrSmluv;
        public cSORegistrSmluv CSORegistrSmluv
        {
            get { return registrSmluv; }
            set { registrSmluv = value; }
        }

        #region implementation of IDetailForm
        /// <summary>
        /// Each date goes through ToString and is then cast to DBDateTime. Stav is written to the
        /// drop-down's Kod rather than Text, so it must match one of the codes loaded in
        /// adjustControlsMDA.
        /// </summary>
        protected override void DataDoFormu()
        {
            this.txtCisloDokladu.Text = this.BusObject.CisloDokladu.ToString();
            this.txtCisloSmlouvy.Text = this.BusObject.CisloSmlouvy.ToString();
            this.txtOdpovednaOsobaJmeno.Text = this.BusObject.OdpovednaOsobaJmeno.ToString();
            this.txtCisloObjednavky.Text = this.BusObject.CisloObjednavky.ToString();
            this.txtOdpovednaOsobaPrijmeni.Text = this.BusObject.OdpovednaOsobaPrijmeni.ToString();
            this.ciselnikCACDefinovatelnyCiselnik.Key = this.BusObject.CACDefinovatelnyCiselnik_id.ToString();
            this.txtCisloDokladuRS.Text = this.BusObject.CisloDokladuRS.ToString();
            this.txtCisloSmlouvyRS.Text = this.BusObject.CisloSmlouvyRS.ToString();
            this.txtCisloObjednavkyRS.Text = this.BusObject.CisloObjednavkyRS.ToString();
            this.txtStav.Kod = this.BusObject.Stav.ToString();
            this.txtOdpovednaOsobaPozice.Text = this.BusObject.OdpovednaOsobaPozice.ToString();
            this.datDatumPodpisuSmlouvy.Datum = (DBDateTime)this.BusObject.DatumPodpisuSmlouvy.ToString();
            this.datDatumVystaveniObjednavky.Datum = (DBDateTime)this.BusObject.DatumVystaveniObjednavky.ToString();
            this.datDatumExportu.Datum = (DBDateTime)this.BusObject.DatumExportu.ToString();
            this.datDatumZverejneniRS.Datum = (DBDateTime)this.BusObject.DatumZverejneniRS.ToString();
        }
        /// <summary>
        /// Mirror of DataDoFormu: text values are cast to DBString, the lookup Key to DBGuid, and
        /// dates are assigned as they are. A field added to one method needs a matching line in the
        /// other.
        /// </summary>
        protected override void DataZFormu()
        {
            this.BusObject.CisloDokladu = (DBString)this.txtCisloDokladu.Text;
            this.BusObject.CisloSmlouvy = (DBString)this.txtCisloSmlouvy.Text;
            this.BusObject.OdpovednaOsobaJmeno = (DBString)this.txtOdpovednaOsobaJmeno.Text;
            this.BusObject.CisloObjednavky = (DBString)this.txtCisloObjednavky.Text;
            this.BusObject.OdpovednaOsobaPrijmeni = (DBString)this.txtOdpovednaOsobaPrijmeni.Text;
            this.BusObject.CACDefinovatelnyCiselnik_id = (DBGuid)this.ciselnikCACDefinovatelnyCiselnik.Key;
            this.BusObject.CisloDokladuRS = (DBString)this.txtCisloDokladuRS.Text;
            this.BusObject.CisloSmlouvyRS = (DBString)this.txtCisloSmlouvyRS.Text;
            this.BusObject.CisloObjednavkyRS = (DBString)this.txtCisloObjednavkyRS.Text;
            this.BusObject.Stav = (DBString)this.txtStav.Kod;
            this.BusObject.OdpovednaOsobaPozice = (DBString)this.txtOdpovednaOsobaPozice.Text;
            this.BusObject.DatumPodpisuSmlouvy = this.datDatumPodpisuSmlouvy.Datum;
            this.BusObject.DatumVystaveniObjednavky = this.datDatumVystaveniObjednavky.Datum;
            this.BusObject.DatumExportu = this.datDatumExportu.Datum;
            this.BusObject.DatumZverejneniRS = this.datDatumZverejneniRS.Datum;
        }
        /// <summary>
        /// Each control gets a rights key made of "cSORegistrSmluv_" plus the field name in lower
        /// camel case; a new bound control needs a key in the same pattern.
        /// </summary>
        protected override void initRights()
        {
            this.txtCisloDokladu.GuidProPravo = "cSORegistrSmluv_cisloDokladu";
            this.txtCisloSmlouvy.GuidProPravo = "cSORegistrSmluv_cisloSmlouvy";
            this.txtOdpovednaOsobaJmeno.GuidProPravo = "cSORegistrSmluv_odpovednaOsobaJmeno";
            this.txtCisloObjednavky.GuidProPravo = "cSORegistrSmluv_cisloObjednavky";
            this.txtOdpovednaOsobaPrijmeni.GuidProPravo = "cSORegistrSmluv_odpovednaOsobaPrijmeni";
            this.ciselnikCACDefinovatelnyCiselnik.GuidProPravo = "cSORegistrSmluv_cACDefinovatelnyCiselnik_id";
            this.txtCisloDokladuRS.GuidProPravo = "cSORegistrSmluv_cisloDokladuRS";
            this.txtCisloSmlouvyRS.GuidProPravo = "cSORegistrSmluv_cisloSmlouvyRS";
            this.txtCisloObjednavkyRS.GuidProPravo = "cSORegistrSmluv_cisloObjednavkyRS";
            this.txtStav.GuidProPravo = "cSORegistrSmluv_stav";
            this.txtOdpovednaOsobaPozice.GuidProPravo = "cSORegistrSmluv_odpovednaOsobaPozice";
            this.datDatumPodpisuSmlouvy.GuidProPravo = "cSORegistrSmluv_datumPodpisuSmlouvy";
            this.datDatumVystaveniObjednavky.GuidProPravo = "cSORegistrSmluv_datumVystaveniObjednavky";
            this.datDatumExportu.GuidProPravo = "cSORegistrSmluv_datumExportu";
            this.datDatumZverejneniRS.GuidProPravo = "cSORegistrSmluv_datumZverejneniRS";
        }
        #endregion

        protected override void adjustControlsMDA()
        {
            // The status items come from a list keyed by entity "cSORegistrSmluv" and column
            // "stav", which supplies the codes used by DataDoFormu, DataZFormu and the Vytvoreny
            // default.
            this.txtStav.DDItems = new DropDownSeznam("cSORegistrSmluv", "stav");
        }


        /// <summary>
        /// Identifier used to look up the responsible person, both in this setter and in
        /// NaciDataDoZalozky.
        /// </summary>
        DBString cZamestnanec_id;
        public DBString CZamestnanec_id
        {
            set
            {
                cZamestnanec_id = value;
                // Assigning a value fills the person fields only outside the detail view, outside
                // loading, and when PrenosDoRS is true; otherwise only the field is stored.
                if ((!this.JsemVDetailu && !nacitam) && PrenosDoRS)
                {
                    DataTable dOdpovednaOsoba = cSORegistrSmluv.GetOdpovednaOsoba(cZamestnanec_id.ToString(), Session.Current.ID);
                    // Only the first returned row is used. If the query returns no rows, the name,
                    // surname and position are cleared rather than left as they were.
                    if (dOdpovednaOsoba.Rows.Count > 0)
                    {
                        this.txtOdpovednaOsobaJmeno.Text = dOdpovednaOsoba.Rows[0].Field<string>("jmeno");
                        this.txtOdpovednaOsobaPrijmeni.Text = dOdpovednaOsoba.Rows[0].Field<string>("prijmeni");
                        this.txtOdpovednaOsobaPozice.Text = dOdpovednaOsoba.Rows[0].Field<string>("pozice");
                    }
                    else
                    {
                        this.txtOdpovednaOsobaJmeno.Text = null;
                        this.txtOdpovednaOsobaPrijmeni.Text = null;
                        this.txtOdpovednaOsobaPozice.Text = null;
                    }
                }
            }
            get
            {
                return cZamestnanec_id;
            }
        }


        /// <summary>
        /// Backing field for CisloDokladuRS. ClearForm and NaciDataDoZalozky read and reset it
        /// directly, so assigning it there does not trigger the setter's copy.
        /// </summary>
        DBString cisloDokladuRS;
        public DBString CisloDokladuRS
        {
            get
            {
                return cisloDokladuRS;
            }
            set
            {
                cisloDokladuRS = value;
                // Only a new record takes the value. It is copied into the document number with
                // every slash removed, so "AB/12/3" becomes "AB123"; a null value leaves the
                // document number unchanged.
                if (BusObject.JeToNovyObjekt)
                {
                    if (!cisloDokladuRS.IsNull)
                        txtCisloDokladu.Text = cisloDokladuRS.ToString().Replace("/", "");
                }
            }
        }

        /// <summary>
        /// Sets the required flag on the lookup, the three person fields and the status, then
        /// highlights them through ZvyrazniPovinne.
        /// </summary>
        public void NastavPovinne(bool povinne)
        {
            this.ciselnikCACDefinovatelnyCiselnik.Povinne = povinne;
            this.txtOdpovednaOsobaJmeno.Povinne = povinne;
            this.txtOdpovednaOsobaPrijmeni.Povinne = povinne;
            this.txtOdpovednaOsobaPozice.Povinne = povinne;
            this.txtStav.Povinne = povinne;
            // For the RegistrSmluv binding, the document number is forced to not required. This
            // method never sets it to required, so any other requirement comes from elsewhere.
            if(CVazebniSloupec_id.Equals(cSORegistrSmluv.VazebniSloupec_id.RegistrSmluv))
            {
                this.txtCisloDokladu.Povinne = false;
            }
            base.ZvyrazniPovinne(this, povinne);
            
        }
        /// <summary>
        /// Selects which kind of owning document the record belongs to. It is passed to
        /// GetIdSORegistrSmluvZalozka and compared with RegistrSmluv to decide about the document
        /// number.
        /// </summary>
        cSORegistrSmluv.VazebniSloupec_id cVazebniSloupec_id;
        public cSORegistrSmluv.VazebniSloupec_id CVazebniSloupec_id
        {
            get { return cVazebniSloupec_id; }
            set { cVazebniSloupec_id = value; }
        }
        /// <summary>
        /// Copied into BusObject only when UlozDataZeZalozky saves a new record.
        /// </summary>
        string typDokladuRS;
        public string TypDokladuRS
        {
            get { return typDokladuRS; }
            set { typDokladuRS = value; }
        }
        protected override void AddEventsToControls()
        {
            // Base wiring runs first; the two lost-focus handlers are then added on top.
            base.AddEventsToControls();


            this.txtCisloSmlouvy.CYVETOLostFocus += new EventHandler(txtCisloSmlouvy_CYVETOLostFocus);
            this.txtCisloObjednavky.CYVETOLostFocus += new EventHandler(txtCisloObjednavky_CYVETOLostFocus);
        }

        /// <summary>
        /// When the order number matches a cObjednavka row, the RS number and issue date come from
        /// data linked to that order. An unknown number clears both fields. Empty text, loading and
        /// the detail view change nothing.
        /// </summary>
        private void txtCisloObjednavky_CYVETOLostFocus(object sender, EventArgs e)
        {
            if (!this.JsemVDetailu && !nacitam)
            {
                if (!string.IsNullOrEmpty(this.txtCisloObjednavky.Text))
                {
                    // Apostrophes are doubled because the number is placed inside a quoted literal
                    // in the where clause; for example, O'1 becomes O''1.
                    DataTable tObjednavka = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cObjednavka", Session.Current.ID, where: String.Format("o.[cislo] = '{0}'", this.txtCisloObjednavky.Text.Replace("'", "''")));
                    if (tObjednavka.Rows.Count > 0)
                    {
                        // Looks for a cSORegistrSmluv row linked to the first matching order's id.
                        // Its cisloDokladuRS fills the order RS field, or the field is cleared if
                        // no row exists.
                        DataTable tSORS = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cSORegistrSmluv", Session.Current.ID, where: String.Format("HL.[cObjednavka_id] = '{0}'", tObjednavka.Rows[0].Field<Guid>("id")));
                        if (tSORS.Rows.Count > 0)
                            this.txtCisloObjednavkyRS.Text = tSORS.Rows[0].Field<string>("cisloDokladuRS");
                        else
                            this.txtCisloObjednavkyRS.Text = null;
                        this.datDatumVystaveniObjednavky.Datum = (DBDateTime)tObjednavka.Rows[0].Field<DateTime>("datumVystaveni");
                    }
                    else
                    {
                        this.txtCisloObjednavkyRS.Text = null;
                        this.datDatumVystaveniObjednavky.Datum = null;
                    }
                }
            }
            
        }

        /// <summary>
        /// Same flow as the order handler, but it matches cSmlouva by number and takes the signing
        /// date from datumPodpisu.
        /// </summary>
        private void txtCisloSmlouvy_CYVETOLostFocus(object sender, EventArgs e)
        {
            if (!this.JsemVDetailu && !nacitam)
            {
                if(!string.IsNullOrEmpty(this.txtCisloSmlouvy.Text))
                {
                    DataTable tSmlouva = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cSmlouva", Session.Current.ID, where: String.Format("HL.[cislo] = '{0}'", this.txtCisloSmlouvy.Text.Replace("'", "''")));
                    if (tSmlouva.Rows.Count > 0)
                    {
                        DataTable tSORS = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cSORegistrSmluv", Session.Current.ID, where: String.Format("HL.[cSmlouva_id] = '{0}'", tSmlouva.Rows[0].Field<Guid>("id")));
                        if (tSORS.Rows.Count > 0)
                            this.txtCisloSmlouvyRS.Text = tSORS.Rows[0].Field<string>("cisloDokladuRS");
                        else
                            this.txtCisloSmlouvyRS.Text = null;
                        this.datDatumPodpisuSmlouvy.Datum = (DBDateTime)tSmlouva.Rows[0].Field<DateTime>("datumPodpisu");
                    }
                    else
                    {
                        this.txtCisloSmlouvyRS.Text = null;
                        this.datDatumPodpisuSmlouvy.Datum = null;
                    }
                }
            }
            
        }

        /// <summary>
        /// Empties every bound control, resets the backing field and CDoklad_id, and replaces
        /// CSORegistrSmluv with a new object for the current session; BusObject itself is not
        /// replaced here.
        /// </summary>
        public void ClearForm()
        {
            this.txtCisloDokladu.Text = null;
            this.txtCisloSmlouvy.Text = null;
            this.txtOdpovednaOsobaJmeno.Text = null;
            this.txtCisloObjednavky.Text = null;
            this.txtOdpovednaOsobaPrijmeni.Text = null;
            this.ciselnikCACDefinovatelnyCiselnik.Key = null;
            this.txtCisloDokladuRS.Text = null;
            this.txtCisloSmlouvyRS.Text = null;
            this.txtCisloObjednavkyRS.Text = null;
            this.txtStav.Kod = null;
            this.txtOdpovednaOsobaPozice.Text = null;
            this.datDatumPodpisuSmlouvy.Datum = null;
            this.datDatumVystaveniObjednavky.Datum = null;
            this.datDatumExportu.Datum = null;
            this.datDatumZverejneniRS.Datum = null;

            // Written to the field rather than the property, so the setter's copy into the
            // document number is bypassed.
            this.cisloDokladuRS = null;
            this.CDoklad_id = null;

            this.CSORegistrSmluv = new cSORegistrSmluv(Session.Current.ID);
        }

        public void NaciDataDoZalozky()
        {
            // Finds the id of the stored record for this binding and document; an empty result
            // means there is no stored record to load.
            String s = cSORegistrSmluv.GetIdSORegistrSmluvZalozka(this.CVazebniSloupec_id, this.CDoklad_id.ToString(), Session.Current.ID.ToString());
            this.Nacti(s);
            // Publishes the loaded object so the caller can read it through CSORegistrSmluv.
            this.CSORegistrSmluv = this.BusObject;
            if (PrenosDoRS)
            {
                // With PrenosDoRS set, the document number, export date, status and both RS number
                // fields cannot be edited.
                txtCisloDokladu.Enabled = false;
                datDatumExportu.Enabled = false;
                txtStav.Enabled = false;
                txtCisloSmlouvyRS.Enabled = false;
                txtCisloObjednavkyRS.Enabled = false;

                // Pre-filling happens only when no stored record exists, so an existing record
                // keeps its saved values.
                if (string.IsNullOrEmpty(s))
                {
                    // pokud neexistuji data v SO - naciti odp. osobu pokud existuje
                    DataTable dOdpovednaOsoba = cSORegistrSmluv.GetOdpovednaOsoba(this.CZamestnanec_id.ToString(), Session.Current.ID);
                    if (dOdpovednaOsoba.Rows.Count > 0)
                    {
                        this.txtOdpovednaOsobaJmeno.Text = dOdpovednaOsoba.Rows[0].Field<string>("jmeno");
                        this.txtOdpovednaOsobaPrijmeni.Text = dOdpovednaOsoba.Rows[0].Field<string>("prijmeni");
                        this.txtOdpovednaOsobaPozice.Text = dOdpovednaOsoba.Rows[0].Field<string>("pozice");
                    }

                    // A record with no stored id starts in the Vytvoreny status.
                    this.txtStav.Kod = CYVETOFramework.PrevodniTabulka.cSORegistrSmluv.Stav.Vytvoreny;


                    // For any binding other than RegistrSmluv, a non-blank RS number is copied
                    // into the document number without slashes, the same way the CisloDokladuRS
                    // setter does it.
                    if (!this.CVazebniSloupec_id.Equals(cSORegistrSmluv.VazebniSloupec_id.RegistrSmluv) && !string.IsNullOrWhiteSpace(cisloDokladuRS.ToString()))
                    {
                        this.txtCisloDokladu.Text = cisloDokladuRS.ToString().Replace("/", "");
                    }
                }
            }
        }

        protected override void AdjustControls()
        {
            // Raised before the base call so that control changes during adjustment and the data
            // load that follows do not start lookups.
            nacitam = true;
            base.AdjustControls();
            // These three fields are always read-only on this form; NaciDataDoZalozky locks more
            // of them under PrenosDoRS.
            txtCisloDokladu.Enabled = false;
            datDatumExportu.Enabled = false;
            txtStav.Enabled = false;
        }

        protected override void AfterDataDoFormu(DataDoFormuPoAkciEnum jak)
        {
            base.AfterDataDoFormu(jak);
            //pokud je defaultni stav definovatelneho ciselniku povinny tak ho nastav
            if (!this.JsemVDetailu && !ReadOnly)
                ciselnikCACDefinovatelnyCiselnik.DoplnHodnotuProPovinnePriJednomZaznamu();

            // Loading is finished, so the lookup handlers and setter may react to user input
            // again.
            nacitam = false;
        }
        public void UlozDataZeZalozky()
        {
            
            // Nothing here writes to the data store; the method only fills BusObject from the
            // controls.
            this.DataZFormu();
            if (BusObject.JeToNovyObjekt)
            {
                // Only a new record receives the RS document type and has slashes removed from its
                // document number, for example "AB/12/3" becomes "AB123".
                this.BusObject.TypDokladuRS = TypDokladuRS;
                if (!this.BusObject.CisloDokladu.IsNull)
                    this.BusObject.CisloDokladu = this.BusObject.CisloDokladu.Replace("/", "");
            }
            this.CSORegistrSmluv = this.BusObject;
            
        }

        /// <summary>
        /// Runs the base checks first, then four paired-field rules in order. Each rule runs only
        /// if all earlier ones passed, so at most one message is shown.
        /// </summary>
        public override bool CheckControl()
        {
            bool result = base.CheckControl();
            if (result)
            {
                if (result)
                {
                    //Pokud je vyplněno Číslo smlouvy, musí být vyplněné i ID smlouvy v RS a naopak, pokud je Číslo smlouvy prázdné, musí být prázdné i toto pole.
                    if ((string.IsNullOrWhiteSpace(this.txtCisloSmlouvy.Text) && !string.IsNullOrWhiteSpace(this.txtCisloSmlouvyRS.Text)) ||
                        (!string.IsNullOrWhiteSpace(this.txtCisloSmlouvy.Text) && string.IsNullOrWhiteSpace(this.txtCisloSmlouvyRS.Text)))
                    {
                        CYVETOAplication.MessageBox.Show("Pokud je vyplněno Číslo smlouvy, musí být vyplněné i ID smlouvy v RS a naopak, pokud je Číslo smlouvy prázdné, musí být prázdné i toto pole.", "Zveřejnění v RS", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Error);
                        result = false;
                    }
                }
                if (result)
                {
                    //Pokud je vyplněno Číslo smlouvy, musí být vyplněn i Datum podpisu smlouvy a naopak, pokud je číslo smlouvy prázdné, musí být prázdné i toto pole.
                    if ((!string.IsNullOrWhiteSpace(this.txtCisloSmlouvy.Text) && this.datDatumPodpisuSmlouvy.Datum.IsNull) ||
                        (string.IsNullOrWhiteSpace(this.txtCisloSmlouvy.Text) && !this.datDatumPodpisuSmlouvy.Datum.IsNull))
                    {
                        CYVETOAplication.MessageBox.Show("Pokud je vyplněno Číslo smlouvy, musí být vyplněn i Datum podpisu smlouvy a naopak, pokud je číslo smlouvy prázdné, musí být prázdné i toto pole.", "Zveřejnění v RS", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Error);
                        result = false;
                    }
                }
                // The order rules repeat the contract rules with the order number, the order RS
                // field and the issue date.
                if (result)
                {
                    //Pokud je vyplněno Číslo objednávky, musí být vyplněné i ID objednávky v RS a naopak, pokud je Číslo objednávky prázdné, musí být prázdné i toto pole.
                    if ((string.IsNullOrWhiteSpace(this.txtCisloObjednavky.Text) && !string.IsNullOrWhiteSpace(this.txtCisloObjednavkyRS.Text)) ||
                        (!string.IsNullOrWhiteSpace(this.txtCisloObjednavky.Text) && string.IsNullOrWhiteSpace(this.txtCisloObjednavkyRS.Text)))
                    {
                        CYVETOAplication.MessageBox.Show("Pokud je vyplněno Číslo objednávky, musí být vyplněné i ID objednávky v RS a naopak, pokud je Číslo objednávky prázdné, musí být prázdné i toto pole.", "Zveřejnění v RS", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Error);
                        result = false;
                    }
                }
                if (result)
                {
                    //Pokud je vyplněno Číslo objednávky, musí být vyplněn i Datum vystavení objednávky a naopak, pokud je číslo objednávky prázdné, musí být prázdné i toto pole.
                    if ((!string.IsNullOrWhiteSpace(this.txtCisloObjednavky.Text) && this.datDatumVystaveniObjednavky.Datum.IsNull) ||
                        (string.IsNullOrWhiteSpace(this.txtCisloObjednavky.Text) && !this.datDatumVystaveniObjednavky.Datum.IsNull))
                    {
                        CYVETOAplication.MessageBox.Show("Pokud je vyplněno Číslo objednávky, musí být vyplněn i Datum vystavení objednávky a naopak, pokud je číslo objednávky prázdné, musí být prázdné i toto pole.", "Zveřejnění v RS", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Error);
                        result = false;
                    }
                }
            }
            return result;
        }
    }
}

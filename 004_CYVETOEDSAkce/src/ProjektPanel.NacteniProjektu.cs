/*
 * Moves a project between its cProjekt object and the Identification tab controls in both
 * directions. Nacti obtains the project, from the form data or from the server by id, and
 * dataDoFormulare copies it into the controls. While that copying runs, change handlers are kept
 * from clearing values or marking edits. Then the dependent rules run once: house numbers,
 * country, exchange rate, transfer cost centre, chapter and financing years. Afterwards the
 * AfterKeyChange and TextChanged handlers rerun the same rules as the user edits. VratBusiness
 * copies the controls back into the project for saving, and NaplnReportTable writes them into a
 * report row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Base;
using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Záložka Identifikace formuláře EDS: prvky (z návrháře), načtení projektu do prvků a jeho sestavení z prvků,
    /// pravidla povinnosti prvků a řádek sestavy.
    /// </summary>
    public partial class ProjektPanel
    {
        private System.ComponentModel.IContainer components = null;

        private CYVETO.WinControls.Basic.AvGroupBox avGroupBox1;
        private CYVETO.EDS.Base.IsLabel lblUcel;
        private CYVETO.EDS.Ciselniky.CiselnikKodyUcel ciselnikUcel;
        private CYVETO.EDS.Base.IsTextBox txtDotacniTitul;
        private CYVETO.EDS.Ciselniky.CiselnikKodyTypyProjektuVazba cisKodyTypyProjektuVazba;
        private CYVETO.EDS.Ciselniky.ciselnikStrediskoEDS cisStredisko;
        private CYVETO.EDS.Ciselniky.ciselnikStrediskoEDS cisCiselnikStredisek;
        private CYVETO.EDS.Base.IsLabel lblUcelovyPrevodProstredku;
        private CYVETO.EDS.Base.IsTextBox txtPrioritaSpravce2;
        private CYVETO.EDS.Base.IsLabel lblPrioritaSpravce2;
        private CYVETO.EDS.Base.IsLabel lblPrioritaSpravce;
        private CYVETO.EDS.Base.IsLabel lblStredisko;
        private CYVETO.EDS.Base.IsLabel lblKodPriority;
        private CYVETO.EDS.Ciselniky.ciselnikKodyPrioritaProjektu cisKodPriority;
        private CYVETO.EDS.Base.IsLabel lblVykonovaStruktura;
        private CYVETO.EDS.Base.IsLabel lblIdentcisloSf;
        private CYVETO.EDS.Base.IsLabel lblTyp;
        private CYVETO.EDS.Ciselniky.CiselnikKodyFunkceStatuTree cisUrovenVydaje;
        private CYVETO.EDS.Base.IsLabel lblCiselnikStredisek;
        private CYVETO.EDS.Base.IsLabel lblUrovenVydaje;
        private CYVETO.EDS.Base.txtEvidencniCisloEDS txtIdentCisloEds;
        private CYVETO.WinControls.Basic.AvTextBoxMask txtIdentCisloSf;
        private CYVETO.EDS.Base.IsTextBox txtPrioritaSpravce;
        private CYVETO.EDS.Ciselniky.CiselnikKodyCinnost cisVykonovaStruktura;
        private CYVETO.EDS.Ciselniky.CiselnikKodyFunkceStatu1U cisDotacniTitul;
        private CYVETO.EDS.Ciselniky.CiselnikKodyKa cisKapitola;
        private CYVETO.EDS.Base.IsTextBox txtCisloZadosti;
        private CYVETO.EDS.Base.IsLabel lblKapitola;
        private CYVETO.EDS.Base.IsLabel lblCisloZadosti;
        private CYVETO.EDS.Base.IsLabel lblDotacniTitul;
        private CYVETO.EDS.Base.IsLabel lblIdentCisloEds;
        private CYVETO.EDS.Base.IsLabel lblNazev;
        private CYVETO.EDS.Base.IsTextBox txtNazev;
        private CYVETO.EDS.Base.IsTextBoxMask txtRok;
        private CYVETO.EDS.Base.IsLabel lblRok;
        private CYVETO.EDS.Ciselniky.DDFormaDotace ddlFormaPoskytnutiDotace;
        private CYVETO.EDS.Base.IsLabel lblFormaPoskytnutiDotace;
        private CYVETO.EDS.Ciselniky.CiselnikMena cisMena;
        private CYVETO.WinControls.Basic.AvGroupBox avGroupBox4;
        private CYVETO.WinControls.Basic.AvCheckBox chbLiniovaStavba;
        private CYVETO.EDS.Base.IsLabel lblDorucovaciPosta;
        private CYVETO.EDS.Base.IsTextBox txtDorucovaciPosta;
        private CYVETO.EDS.Base.IsTextBox txtUlice;
        private CYVETO.EDS.Base.IsLabel lblCisloEvidencni;
        private CYVETO.EDS.Base.IsTextBoxMask txtCisloPopisne;
        private CYVETO.EDS.Base.IsTextBoxMask txtCisloEvidencni;
        private CYVETO.EDS.Base.IsLabel lblUlice;
        private CYVETO.EDS.Base.IsLabel lblOkres;
        private CYVETO.EDS.Ciselniky.CiselnikKodyUzemiTree cisOkres;
        private CYVETO.EDS.Ciselniky.ciselnikPSC ciselnikPsc;
        private CYVETO.EDS.Base.IsTextBox txtObec;
        private CYVETO.EDS.Base.IsLabel lblCisloPopisne;
        private CYVETO.EDS.Base.IsTextBoxMask txtCisloOrientacni;
        private CYVETO.EDS.Base.IsLabel lblCisloOrientacni;
        private CYVETO.EDS.Base.IsLabel lblPsc;
        private CYVETO.EDS.Base.IsLabel lblObec;
        private CYVETO.EDS.Ciselniky.CiselnikStat cisStat;
        private CYVETO.EDS.Base.IsLabel lblStat;
        private CYVETO.EDS.Base.IsLabel lbl_Verze;
        private CYVETO.EDS.Base.IsLabel lbl_build;
        private CYVETO.WinControls.Basic.AvGroupBox avGroupBox2;
        private CYVETO.WinControls.Basic.AvCheckBox chbMinimis;
        private CYVETO.EDS.Base.IsLabel lblKurz;
        private CYVETO.WinControls.Basic.AvTextBoxMoney txtKurz;
        private CYVETO.EDS.Base.IsTextBoxMask txtPoslednirokFinancovani;
        private CYVETO.EDS.Base.IsTextBoxMask txtPrvniRokFinancovani;
        private CYVETO.EDS.Base.IsLabel lblPoslednirokFinancovani;
        private CYVETO.EDS.Base.IsLabel lblPrvniRokfinancovani;
        private System.Windows.Forms.Panel panDotace;
        private CYVETO.WinControls.Basic.AvRadioButton rbtDotacesystemova;
        private CYVETO.WinControls.Basic.AvRadioButton rbtDotaceIndividualni;
        private System.Windows.Forms.Panel panZobrazeniBilance;
        private CYVETO.WinControls.Basic.AvRadioButton rbtZobrazeniVKorunach;
        private CYVETO.WinControls.Basic.AvRadioButton rbtZobrazeniVMilionech;
        private CYVETO.EDS.Ciselniky.CiselnikKoduKSDTree cisKsd;
        private CYVETO.EDS.Ciselniky.CiselnikRSPKodyZaznamovaJednotka cisRSPKodyZaznamovaJednotka;
        private CYVETO.EDS.Base.IsLabel lblMena;
        private CYVETO.EDS.Base.IsTextBoxMask txtCilovyrokIndikatoru;
        private CYVETO.EDS.Base.IsTextBoxMask txtVychoziRokIndikatoru;
        private CYVETO.EDS.Base.IsTextBox txtNaZaklade;
        private CYVETO.EDS.Base.IsTextBox txtDoAplikaceVlozil;
        private CYVETO.EDS.Base.IsTextBoxDatum txtPosledniZmena;
        private CYVETO.EDS.Base.IsTextBoxDatum txtVypracovano;
        private CYVETO.EDS.Base.IsLabel lblZobrazeniBilance;
        private CYVETO.EDS.Base.IsLabel lblCilovyRokIndikatoru;
        private CYVETO.EDS.Base.IsLabel lblVychoziRokIndikatoru;
        private CYVETO.EDS.Base.IsLabel lblKsd;
        private CYVETO.EDS.Base.IsLabel lblDotace;
        private CYVETO.EDS.Base.IsLabel lblNazZaklade;
        private CYVETO.EDS.Base.IsLabel lblDoAplikaceZalozil;
        private CYVETO.EDS.Base.IsLabel lblPosledniZmena;
        private CYVETO.EDS.Base.IsLabel lblVypracovano;
        private CYVETO.EDS.Base.IsLabel lblParagrafOdvetvovehoTrideni;

        /// <summary>
        /// Null means nothing is loaded: Zmeneno is then false, jeNacteno false, and the next
        /// Nacti() loads again; Reset and ResetNacteno clear it for that reason.
        /// </summary>
        private cProjekt projekt;
        /// <summary>
        /// True only while dataDoFormulare copies values into controls; handlers triggered by that
        /// copying must not clear dependent fields or mark the project as edited.
        /// </summary>
        private bool nereagovatNaUdalosti;
        /// <summary>
        /// Makes NastavOnChangeUdalosti run only on the first fill, however many times the project
        /// is reloaded.
        /// </summary>
        private bool udalostiNastaveny;

        public ProjektPanel()
        {
            InitializeComponent();
            // Set after InitializeComponent, so these masks are the ones in effect.
            txtCisloEvidencni.Mask = "####";
            txtCisloOrientacni.Mask = "$$$$";
            txtCisloPopisne.Mask = "####";
        }

        public override bool Zmeneno
        {
            get
            {
                // With no project there is nothing to save, so VratBusiness returns null.
                if (projekt == null)
                    return false;
                return base.Zmeneno;
            }
        }

        /// <summary>
        /// Načte projekt z dat formuláře, pokud ještě není načten.
        /// </summary>
        public override void Nacti()
        {
            if (projekt == null)
            {
                projekt = ObjDataZalozek.DataFormu.Nacti<cProjekt>();
                // projekt otevřený ze souboru nese své ID jen v datech souboru: formulář podle něj ukládá a hledá v databázi
                if (ObjDataZalozek.DataFormu.KamUkladamData == KamSDatyEnum.XML && !String.IsNullOrEmpty(projekt.ID))
                    ObjDataZalozek.eProjektID = projekt.ID;
                dataDoFormulare();
            }
        }

        /// <summary>
        /// Prázdné ID jen znovu naplní prvky z načteného projektu.
        /// </summary>
        public override void Nacti(DBGuid businessId)
        {
            // With a null id the current projekt is refilled, which requires a project to be
            // loaded already.
            if (!businessId.IsNull)
                projekt = (cProjekt)new cProjekt(Session.Current.ID).ClientLoad(businessId.ToString());
            dataDoFormulare();
        }

        public override bool jeNacteno()
        {
            return projekt != null;
        }

        public void ResetNacteno()
        {
            projekt = null;
        }

        /// <summary>
        /// Nezměněný panel vrací null (není co ukládat).
        /// </summary>
        public override T VratBusiness<T>()
        {
            // Any other type is a caller error and throws.
            if (typeof(T) != typeof(cProjekt))
                throw new Exception("Panel Identifikace vrací business objekt typu cProjekt");
            if (!this.Zmeneno)
                return (T)((Object)null);
            // A panel changed before any load gets a fresh project for the session.
            if (projekt == null)
                projekt = new cProjekt(Session.Current.ID);
            // nový projekt má ID už před uložením: cProjektSingle.UlozData podle něj připravuje řádky záložek
            if (String.IsNullOrEmpty(projekt.ID))
                projekt.ID = Guid.NewGuid().ToString();

            // bez zadané číselné části je text jen kapitola a úroveň (9 znaků): projekt číslo EDS nemá, jako při odeslání
            // na web (cDataFormu.supNaWeb)
            projekt.CisloEDS = txtIdentCisloEds.Text.Length < 10 ? (string)null : txtIdentCisloEds.Text;
            projekt.StrukturalniFond = txtIdentCisloSf.Text;
            projekt.EKodyKapitola_id = cisKapitola.Key;
            projekt.CStredisko_id = cisCiselnikStredisek.Key;
            projekt.EKodyKapitola_id_trankap = cisUcelovyPrevodProstredku.Key;
            projekt.CStredisko_id_trankap = cisStredisko.Key;
            projekt.EKodyTypuProjektu_id = cisKodyTypyProjektuVazba.Key;
            projekt.EKodyPrioritaProjektu_id = cisKodPriority.Key;
            projekt.Priorita = txtPrioritaSpravce.Text;
            projekt.PrioritaII = txtPrioritaSpravce2.Text;
            projekt.EKodyCinnost_id = cisVykonovaStruktura.Key;
            projekt.EKodyFunkceStatu_id_1u = cisDotacniTitul.Key;
            projekt.EKodyFunkceStatu_id = cisUrovenVydaje.Key;
            projekt.CisloZadosti = txtCisloZadosti.Text;
            projekt.Nazev = txtNazev.Text;
            projekt.Rok = txtRok.Text;
            projekt.FormaDotace = ddlFormaPoskytnutiDotace.Value;
            projekt.CMena_id = cisMena.Key;
            projekt.KurzPrijeti = txtKurz.Hodnota;
            // The "A"/"N" and "M"/"K" codes are the stored forms that dataDoFormulare compares
            // against when loading.
            projekt.Individualni = rbtDotaceIndividualni.Checked ? "A" : "N";
            projekt.DeMinimis = chbMinimis.Checked ? "A" : "N";
            projekt.DispBilance = rbtZobrazeniVMilionech.Checked ? "M" : "K";
            // Recomputing here makes the saved first and last years follow the current balances
            // rather than what the boxes showed earlier.
            nastavRokyFinancovani();
            projekt.Zacatek = txtPrvniRokFinancovani.Text;
            projekt.Konec = txtPoslednirokFinancovani.Text;
            projekt.VychoziRokIndikatoru = txtVychoziRokIndikatoru.Text;
            projekt.CilovyRokIndikatoru = txtCilovyrokIndikatoru.Text;
            projekt.EKodySKP_id = cisKsd.Key;
            projekt.CRSPKodyZaznamovaJednotka_id = cisRSPKodyZaznamovaJednotka.Key;
            projekt.VstupNaZaklade = txtNaZaklade.Text;
            projekt.DatumVypracovani = txtVypracovano.Datum;
            projekt.Ulice = txtUlice.Text;
            projekt.CisloEvidencni = txtCisloEvidencni.Text;
            projekt.CisloPopisne = txtCisloPopisne.Text;
            projekt.CisloOrientacni = txtCisloOrientacni.Text;
            // The postal code is stored as its displayed text, not as a code-list key.
            projekt.Psc = ciselnikPsc.Display;
            projekt.Obec = txtObec.Text;
            projekt.DorucovaciPosta = txtDorucovaciPosta.Text;
            projekt.EKodyUzemi_id = cisOkres.Key;
            projekt.CStat_id = cisStat.Key;
            projekt.Linie = chbLiniovaStavba.Checked ? "A" : "N";
            return projekt as T;
        }

        /// <summary>
        /// Nastaví typ projektu podle kódu typu (kodTypProjektu); neznámý kód typ nezmění.
        /// </summary>
        public void NastavTypProjektu(string typProjektu)
        {
            // Looks through the loaded code-list rows; the first row with that code is selected.
            foreach (DataRowView drv in cisKodyTypyProjektuVazba.DataProCiselnik)
            {
                if (drv["kodTypProjektu"].ToString() == typProjektu)
                {
                    cisKodyTypyProjektuVazba.Key = drv["id"].ToString();
                    return;
                }
            }
        }

        /// <summary>
        /// Kopie projektu: vyprázdní čísla, která patří jen původnímu projektu (ident. čísla EDS a EIS, číslo žádosti).
        /// Vrací název kopírovaného projektu.
        /// </summary>
        public string ResetProKopirovani()
        {
            string nazev = txtNazev.Text;
            if (projekt != null)
            {
                // Clearing the ID makes VratBusiness assign a new Guid unless zmenitID sets one
                // first.
                projekt.ID = null;
                projekt.CisloEDS = (string)null;
                projekt.StrukturalniFond = (string)null;
                projekt.CisloZadosti = (string)null;
            }
            txtIdentCisloEds.VynulujCislo();
            txtIdentCisloSf.Text = "";
            txtCisloZadosti.Text = "";
            // Marking the panel changed makes VratBusiness return the copy instead of null.
            NastavZmeneno(true);
            return nazev;
        }

        public override void zmenitID(DBGuid EProjekt_id)
        {
            // Only a loaded project can receive a new id.
            if (projekt == null)
                throw new CYVETO.CYVETOFramework.Exceptions.OnlyMessageBoxException("problém s kopírováním projektu");
            // kopie je nový projekt se stavem nového projektu (cProjekt.of_DataVychozi) a s údaji původního: uložení ji
            // vloží a dá jí systémové řádky harmonogramu jejího typu
            projekt.JeToNovyObjekt = true;
            projekt.Stav = "N";
            projekt.ID = EProjekt_id.ToString();
        }

        /// <summary>
        /// Údaje projektu do řádku sestavy formuláře (MainReportData).
        /// </summary>
        public void NaplnReportTable(DataRow dr)
        {
            dr["cisloEDS"] = txtIdentCisloEds.Text;
            dr["cisloSF"] = txtIdentCisloSf.Text;
            dr["nazev"] = txtNazev.Text;
            dr["kodKapitola"] = cisKapitola.Display;
            dr["kodTypProjektu"] = cisKodyTypyProjektuVazba.Display;
            dr["kodDotacniTitul"] = txtDotacniTitul.Text;
            dr["kodUcel"] = ciselnikUcel.Display;
            dr["kodStredisko"] = cisCiselnikStredisek.Display;
            dr["kodPriority"] = cisKodPriority.Display;
            dr["prioritaSpravce"] = txtPrioritaSpravce.Text;
            dr["prioritaSpravce2"] = txtPrioritaSpravce2.Text;
            dr["formaDotace"] = ddlFormaPoskytnutiDotace.Text;
            dr["mena"] = cisMena.Display;
            // Example: street "Nova", popisné "12", orientační "3a", postal code "11000", town
            // "Brno" gives "Nova 12/3a 11000 Brno"; the orientační number always gets a slash,
            // even without the popisné.
            string misto = txtUlice.Text.Trim();
            if (txtCisloEvidencni.Text.Length > 0)
                misto += " " + txtCisloEvidencni.Text;
            if (txtCisloPopisne.Text.Length > 0)
                misto += " " + txtCisloPopisne.Text;
            if (txtCisloOrientacni.Text.Length > 0)
                misto += "/" + txtCisloOrientacni.Text;
            if (ciselnikPsc.Display.Length > 0)
                misto += " " + ciselnikPsc.Display;
            if (txtObec.Text.Length > 0)
                misto += " " + txtObec.Text;
            if (txtDorucovaciPosta.Text.Length > 0)
                misto += " Pošta " + txtDorucovaciPosta.Text;
            // The trim removes the leading space left when the street is empty.
            dr["mistoRealizace"] = misto.Trim();
            dr["kodUzemiRealizace"] = cisOkres.Display;
            dr["kodStatuRealizace"] = cisStat.Display;
            dr["ksd"] = cisKsd.Display;
            dr["paragraf"] = cisRSPKodyZaznamovaJednotka.Display;
            dr["liniovaStavba"] = chbLiniovaStavba.Checked ? "Ano" : "Ne";
        }

        public override void Reset()
        {
            projekt = null;
        }

        private void dataDoFormulare()
        {
            // při plnění prvků se nereaguje na jejich změny
            nereagovatNaUdalosti = true;
            // Each property is read through ToString, so the controls get texts and key strings.
            txtIdentCisloEds.Text = projekt.CisloEDS.ToString() ?? "";
            txtIdentCisloSf.Text = projekt.StrukturalniFond.ToString();
            cisKapitola.Key = projekt.EKodyKapitola_id.ToString();
            cisCiselnikStredisek.Key = projekt.CStredisko_id.ToString();
            cisUcelovyPrevodProstredku.Key = projekt.EKodyKapitola_id_trankap.ToString();
            cisStredisko.Key = projekt.CStredisko_id_trankap.ToString();
            cisKodyTypyProjektuVazba.Key = projekt.EKodyTypuProjektu_id.ToString();
            cisKodPriority.Key = projekt.EKodyPrioritaProjektu_id.ToString();
            txtPrioritaSpravce.Text = projekt.Priorita.ToString();
            txtPrioritaSpravce2.Text = projekt.PrioritaII.ToString();
            cisVykonovaStruktura.Key = projekt.EKodyCinnost_id.ToString();
            cisDotacniTitul.Key = projekt.EKodyFunkceStatu_id_1u.ToString();
            // The trim gives an empty text when no titul is selected.
            txtDotacniTitul.Text = (cisDotacniTitul.Display + " " + cisDotacniTitul.DisplayDetail).Trim();
            cisUrovenVydaje.Key = projekt.EKodyFunkceStatu_id.ToString();
            txtCisloZadosti.Text = projekt.CisloZadosti.ToString();
            txtNazev.Text = projekt.Nazev.ToString();
            txtRok.Text = projekt.Rok.ToString();
            ddlFormaPoskytnutiDotace.Value = projekt.FormaDotace.ToString();
            cisMena.Key = projekt.CMena_id.ToString();
            txtKurz.Hodnota = projekt.KurzPrijeti;
            rbtDotaceIndividualni.Checked = projekt.Individualni.ToString() == "A";
            // Anything other than "A" counts as systémová; the same applies to
            // kroner-versus-millions below.
            rbtDotacesystemova.Checked = !rbtDotaceIndividualni.Checked;
            chbMinimis.Checked = projekt.DeMinimis.ToString() == "A";
            rbtZobrazeniVMilionech.Checked = projekt.DispBilance.ToString() == "M";
            rbtZobrazeniVKorunach.Checked = !rbtZobrazeniVMilionech.Checked;
            txtPrvniRokFinancovani.Text = projekt.Zacatek.ToString();
            txtPoslednirokFinancovani.Text = projekt.Konec.ToString();
            txtVychoziRokIndikatoru.Text = projekt.VychoziRokIndikatoru.ToString();
            txtCilovyrokIndikatoru.Text = projekt.CilovyRokIndikatoru.ToString();
            cisKsd.Key = projekt.EKodySKP_id.ToString();
            cisRSPKodyZaznamovaJednotka.Key = projekt.CRSPKodyZaznamovaJednotka_id.ToString();
            txtNaZaklade.Text = projekt.VstupNaZaklade.ToString();
            txtDoAplikaceVlozil.Text = projekt.Vypracoval.ToString();
            txtVypracovano.Datum = projekt.DatumVypracovani;
            txtPosledniZmena.Datum = projekt.DatumZapisu;
            txtUlice.Text = projekt.Ulice.ToString();
            txtCisloEvidencni.Text = projekt.CisloEvidencni.ToString();
            txtCisloPopisne.Text = projekt.CisloPopisne.ToString();
            txtCisloOrientacni.Text = projekt.CisloOrientacni.ToString();
            ciselnikPsc.Display = projekt.Psc.ToString();
            txtObec.Text = projekt.Obec.ToString();
            txtDorucovaciPosta.Text = projekt.DorucovaciPosta.ToString();
            cisOkres.Key = projekt.EKodyUzemi_id.ToString();
            cisStat.Key = projekt.CStat_id.ToString();
            chbLiniovaStavba.Checked = projekt.Linie.ToString() == "A";

            // Key setting above may already raise handlers, and the flag keeps them inert until
            // this point.
            if (!udalostiNastaveny)
            {
                NastavOnChangeUdalosti(this);
                udalostiNastaveny = true;
            }
            // The flag is cleared before the rules run, so they may correct loaded data. Example:
            // a project stored with the default currency and a rate loses its rate in nastavKurz.
            nereagovatNaUdalosti = false;
            nastavPovinostCisloPopisne();
            nastavDleStatu();
            nastavKurz();
            nastavStrediskoPrevodu();
            nastavDleKapitoly();
            // Runs last so that a missing year range can fall back to the Rok the chapter step may
            // just have filled.
            nastavRokyFinancovani();
        }

        /// <summary>
        /// Středisko a úroveň výdaje (a podle ní dotační titul) se vybírají z číselníků zvolené kapitoly v jejím roce:
        /// se zvolenou kapitolou se povolí, data formuláře dostanou rok kapitoly (nový projekt i do pole Rok);
        /// bez kapitoly zůstávají zakázané.
        /// </summary>
        private void nastavDleKapitoly()
        {
            // Only an empty Key counts as no chapter.
            bool zvolena = !String.IsNullOrEmpty(cisKapitola.Key);
            // formulář (aplikace pro žadatele) má rok ze souboru projektu, rok kapitoly nezjišťuje
            if (zvolena && ObjDataZalozek != null && !CYVETO.Prizpusobeni.CYVETOAplication.Instance.BezimJakoFormular())
            {
                // The chapter year is fetched from the server for every chapter change, so
                // dependent code lists use the chapter's year.
                ObjDataZalozek.DataFormu.KapitolaRok = caMain.KapitolaRok((DBGuid)cisKapitola.Key);
                // An existing Rok is kept; only an empty one takes the chapter year.
                if (txtRok.Text.Length == 0)
                    txtRok.Text = ObjDataZalozek.DataFormu.KapitolaRok.ToString();
            }
            // Without a chapter both pickers stay disabled; their keys are not cleared here.
            NastavEnabled(zvolena, cisCiselnikStredisek, cisUrovenVydaje);
            nastavPredponuCislaEDS();
        }

        /// <summary>
        /// Číslo EDS začíná kódem zvolené kapitoly a úrovně výdaje (dokud nejsou zvoleny, maskou KKK a TTTTTT).
        /// </summary>
        private void nastavPredponuCislaEDS()
        {
            // The placeholders stand in the number mask until a real chapter and level are picked.
            txtIdentCisloEds.Kapitola = String.IsNullOrEmpty(cisKapitola.Key) ? "KKK" : cisKapitola.Display;
            txtIdentCisloEds.FunkceStatu = String.IsNullOrEmpty(cisUrovenVydaje.Key) ? "TTTTTT" : cisUrovenVydaje.Display;
        }

        /// <summary>
        /// První a poslední rok financování: první a poslední rok s částkou ve změněné investiční a neinvestiční
        /// bilanci formuláře; bez nich zůstávají uložené roky, a nejsou-li to roky s prvním nejvýše posledním, dostanou oba
        /// rok projektu.
        /// </summary>
        private void nastavRokyFinancovani()
        {
            // The sentinels make prvni <= posledni true only after at least one year with an
            // amount has been found.
            int prvni = int.MaxValue, posledni = int.MinValue, rok;
            if (ObjDataZalozek != null && ObjDataZalozek.bilance.InvestPanel != null && ObjDataZalozek.bilance.NeinvestPanel != null)
            {
                // Both balance panels must exist; otherwise only the fallback below applies.
                foreach (GridBilancePanel panel in new GridBilancePanel[] { ObjDataZalozek.bilance.InvestPanel, ObjDataZalozek.bilance.NeinvestPanel })
                {
                    DataTable dt = panel.VratBusiness<DataTable>();
                    // A panel returning no table contributes no years.
                    if (dt == null)
                        continue;
                    foreach (DataRow radek in dt.Rows)
                        foreach (DataColumn sloupec in dt.Columns)
                            if (radek.RowState != DataRowState.Deleted && !true.Equals(radek["deleteRow"]) && sloupec.ColumnName.StartsWith("R")
                                && int.TryParse(sloupec.ColumnName.Substring(1), out rok) && radek[sloupec] != DBNull.Value && Convert.ToDecimal(radek[sloupec]) != 0m)
                            {
                                prvni = Math.Min(prvni, rok);
                                posledni = Math.Max(posledni, rok);
                            }
                }
            }
            if (prvni <= posledni)
            {
                txtPrvniRokFinancovani.Text = prvni.ToString();
                txtPoslednirokFinancovani.Text = posledni.ToString();
            }
            else if (!(int.TryParse(txtPrvniRokFinancovani.Text, out prvni) && int.TryParse(txtPoslednirokFinancovani.Text, out posledni) && prvni <= posledni))
            {
                txtPrvniRokFinancovani.Text = txtRok.Text;
                txtPoslednirokFinancovani.Text = txtRok.Text;
            }
        }

        /// <summary>
        /// Dotační titul úrovně výdaje: její předek 1. úrovně hierarchie (úroveň 1 je titulem sama); program (úroveň 0)
        /// ani prázdná úroveň titul nemají.
        /// </summary>
        private string dotacniTitulUrovne(string urovenVydaje_id)
        {
            // Walks up the hierarchy through eKodyFunkceStatu_id. Example: a level-3 row leads to
            // its level-2 parent and then to the level-1 ancestor, whose id is returned.
            DataView data = cisUrovenVydaje.CurrentDataView;
            string id = urovenVydaje_id;
            while (id != null && data != null)
            {
                DataRow radek = null;
                // Ids are compared as case-insensitive strings, and the last matching row wins.
                foreach (DataRow r in data.Table.Rows)
                    if (String.Equals(r["id"].ToString(), id, StringComparison.OrdinalIgnoreCase))
                        radek = r;
                // An unknown id, a missing level, or level 0 ends the walk with no titul.
                if (radek == null || radek["urovenHierarchie"] == DBNull.Value || Convert.ToInt32(radek["urovenHierarchie"]) < 1)
                    return null;
                if (Convert.ToInt32(radek["urovenHierarchie"]) == 1)
                    return id;
                id = radek["eKodyFunkceStatu_id"] == DBNull.Value ? null : radek["eKodyFunkceStatu_id"].ToString();
            }
            return null;
        }

        /// <summary>
        /// Číslo evidenční a číslo popisné se vylučují: bez obou jsou obě povinná, vyplněné jedno vypne druhé.
        /// Liniová stavba číslo domu nemá.
        /// </summary>
        private void nastavPovinostCisloPopisne()
        {
            // Example: evidenční "12" disables popisné, and neither box is mandatory; clearing it
            // enables popisné again.
            bool ceVyplnen = (txtCisloEvidencni.Text.Length > 0);
            bool cpVyplnen = (txtCisloPopisne.Text.Length > 0);
            bool povinne = !ceVyplnen && !cpVyplnen && !chbLiniovaStavba.Checked;
            txtCisloEvidencni.Povinne = povinne;
            txtCisloPopisne.Povinne = povinne;
            txtCisloEvidencni.Enabled = !cpVyplnen;
            txtCisloPopisne.Enabled = !ceVyplnen;
        }

        /// <summary>
        /// Místo realizace v zahraničí: PSČ není pětimístné a okres se nevybírá (zástupný okres 999999).
        /// Bez vybraného státu se místo bere jako tuzemské.
        /// </summary>
        private void nastavDleStatu()
        {
            // A null country key is treated the same as the default country.
            bool jetuzemi = cisStat.Key == null || cisStat.Key == caMain.DefaultStat_ID;
            if (jetuzemi)
            {
                ciselnikPsc.MaxLength = 5;
                cisOkres.Enabled = true;
                // Going back to domestic clears the foreign placeholder district so a real one
                // must be chosen.
                if (cisOkres.Display == "999999")
                    cisOkres.Key = null;
            }
            else
            {
                ciselnikPsc.MaxLength = 256;
                // The district is set by its display code, not by key.
                cisOkres.Display = "999999";
                cisOkres.Enabled = false;
            }
        }

        /// <summary>
        /// Kurz se zadává jen u jiné než výchozí měny.
        /// </summary>
        private void nastavKurz()
        {
            // A null currency counts as domestic, so no rate is needed.
            bool cizi = cisMena.Key != null && cisMena.Key != caMain.DefaultMena_ID;
            txtKurz.Enabled = cizi;
            txtKurz.Povinne = cizi;
            // While loading, the rate is kept, because the currency handler can fire during the
            // fill before the stored rate is set.
            if (!cizi && !nereagovatNaUdalosti)
                txtKurz.Hodnota = (string)null;
        }

        /// <summary>
        /// Středisko převodu se vybírá jen u účelového převodu do jiné kapitoly.
        /// </summary>
        private void nastavStrediskoPrevodu()
        {
            // Choosing the project's own chapter is not a transfer.
            bool prevod = !String.IsNullOrEmpty(cisUcelovyPrevodProstredku.Key) && cisUcelovyPrevodProstredku.Key != cisKapitola.Key;
            cisStredisko.Enabled = prevod;
            cisStredisko.Povinne = prevod;
            // Kept during loading for the same reason as the rate.
            if (!prevod && !nereagovatNaUdalosti)
                cisStredisko.Key = null;
        }

        private void cisKapitola_AfterKeyChangeEvent(object sender, string newKey)
        {
            // The tab data always get the new chapter, even during loading; only the dependent
            // rules wait.
            if (ObjDataZalozek != null)
                ObjDataZalozek.Kapitola_id = newKey;
            if (!nereagovatNaUdalosti)
            {
                nastavStrediskoPrevodu();
                nastavDleKapitoly();
            }
        }

        /// <summary>
        /// Změna typu projektu u vyplněné bilance vyžaduje kontrolu bilance (jako změna právní formy účastníka).
        /// </summary>
        private void cisKodyTypyProjektuVazba_AfterKeyChangeEvent(object sender, string newKey)
        {
            // Warns only on a user change: not while a lookup is being read, not during loading,
            // and only when a balance has been filled in.
            if (ObjDataZalozek != null && !this.ReadingLookUp && !nereagovatNaUdalosti && ObjDataZalozek.IsVyplnenaBilance())
            {
                ObjDataZalozek.ZkontrolujBilanci = true;
                AvMessageBox.Show("Byl změněn typ projektu. Je třeba zkontrolovat finanční bilanci.", "Varování", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void cisMena_AfterKeyChangeEvent(object sender, string newKey)
        {
            nastavKurz();
        }

        private void cisStat_AfterKeyChangeEvent(object sender, string newKey)
        {
            nastavDleStatu();
        }

        private void cisUcelovyPrevodProstredku_AfterKeyChangeEvent(object sender, string newKey)
        {
            nastavStrediskoPrevodu();
        }

        /// <summary>
        /// Úroveň výdaje určuje dotační titul projektu (jejího předka 1. úrovně).
        /// </summary>
        private void cisUrovenVydaje_AfterKeyChangeEvent(object sender, string newKey)
        {
            if (nereagovatNaUdalosti)
                return;
            nastavPredponuCislaEDS();
            // Null when the level has no level-1 ancestor, which clears the titul.
            cisDotacniTitul.Key = dotacniTitulUrovne(newKey);
            txtDotacniTitul.Text = (cisDotacniTitul.Display + " " + cisDotacniTitul.DisplayDetail).Trim();
            // The tab data get the new titul, so other tabs see it.
            if (ObjDataZalozek != null)
                ObjDataZalozek.DotacniTitul_id = cisDotacniTitul.Key;
        }

        private void ciselnikPsc_AfterKeyChangeEvent(object sender, string newKey)
        {
            // vybrané PSČ přepíše obec a poštu podle číselníku PSČ
            if (!nereagovatNaUdalosti && ciselnikPsc.CurrentDataRow != null)
            {
                // This overwrites anything typed into the town and post-office boxes.
                txtObec.Text = ciselnikPsc.CurrentDataRow["obec"].ToString();
                txtDorucovaciPosta.Text = ciselnikPsc.CurrentDataRow["posta"].ToString();
            }
        }

        private void chbLiniovaStavba_CheckedChanged(object sender, EventArgs e)
        {
            nastavPovinostCisloPopisne();
        }

        private void refreshButtonTypyProjektu_Click(object sender, EventArgs e)
        {
            cisKodyTypyProjektuVazba.NactiRucneData();
        }

        private void txtCisloEvidencni_TextChanged(object sender, EventArgs e)
        {
            nastavPovinostCisloPopisne();
        }

        private void txtCisloPopisne_TextChanged(object sender, EventArgs e)
        {
            nastavPovinostCisloPopisne();
        }

        /// <summary>
        /// Změna názvu uživatelem (ne při plnění prvků) je změnou projektu.
        /// </summary>
        private void txtNazev_TextChanged(object sender, EventArgs e)
        {
            // Other boxes are tracked by NastavOnChangeUdalosti; the name is marked here, and only
            // for user edits.
            if (!nereagovatNaUdalosti)
                NastavZmeneno(true);
        }
    }
}

/*
 * Defines the project list agenda on top of AgendaGrid. The grid is filled from the stored
 * procedure named by ProceduraProNacteni, and GetColumnMapping turns result column names into
 * Czech captions. An opened project record uses frmProjektWPF, flagged read-only. The detail view
 * is a tab container whose tabs each come from a protected virtual factory method, so a subclass
 * such as AgendaProjektWPF can replace a single tab or rebuild the whole set. Most factories build
 * a frmGridSeznam from a procedure name and parallel arrays of column names and captions. The rest
 * wrap a child agenda, or use a dedicated bilance or čerpání form that receives this agenda.
 */
using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Base;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Custom;
using System.Windows.Threading;
using System.Collections;
using System.Xml.XPath;
using CYVETO.XAMLControls.Agendy;
using frmGridSeznam = CYVETO.XAMLControls.Agendy.frmGridSeznam;
using System.Windows.Controls;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Agenda s generizovaným chováním pro projekty, používá se současně ve WPF i Winforms agendě
    /// </summary>
    public class AgendaProjektWPFGen : AgendaGrid
    {        
        #region ======= Konstruktory =======

        /// <summary>
        /// kontruktor
        /// </summary>
        public AgendaProjektWPFGen(IDefiniceAgendy agenda)
            : base(agenda)
        {

        }

        /// <summary>
        /// kontruktor
        /// </summary>
        public AgendaProjektWPFGen(CYVETOFramework.PraAgenda.NoInitializeEnum ee)
            : base(ee)
        {

        }

        /// <summary>
        /// kontruktor
        /// </summary>
        public AgendaProjektWPFGen(PraAgenda nadAgenda, Hashtable addp, String IDAgendy, String idForXML, String nadpisNadAgendou)
            : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
        {

        }

        #endregion ======= Konstruktory =======

        #region ========= Nová Naplnění z databáze==========        

        /// <summary>
        /// jméno procedury
        /// </summary>
        public override string ProceduraProNacteni
        {
            // The keys returned by GetColumnMapping are column names expected in this procedure's
            // result.
            get { return "_eProjektGrid"; }
        }

        #endregion ========= Nová Naplnění z databáze==========

        #region ========= FieldMapping a volání metody okna editace ========

        /// <summary>
        /// Sestavení mapa sloupců
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<string, string> GetColumnMapping()
        {
            // Keys are result column names and values are the displayed captions; a new dictionary
            // is built on every call, so AgendaProjektWPF can change the one it receives without
            // affecting later calls.
            return new Dictionary<string, string>
            {
                { "kodTypProjektu", "Typ projektu"},
                { "cisloZadosti", "Číslo žádosti"},
                { "cisloEDS", "Identifikační číslo"},
                { "nazev", "Název projektu"},
                { "IC", "IČ"},
                { "ucastnik", "Název účastníka programu"},
                { "kodFunkceStatu1u", "Titul"},
                { "popisFunkceStatu1u", "Název titulu"},
                { "kodFunkceStatu2u", "Subtitul"},
                { "popisFunkceStatu2u", "Název subtitulu"},
                { "kodFunkceStatu", "Podmnožina subtitulu"},
                { "popisFunkceStatu", "Název podmnožiny"},
                { "mistoRealizace", "Místo realizace"},
                { "kodPrioritaProjektu", "Priorita projektu"},
                { "kodKapitola", "Kapitola"},
                { "stredisko", "Středisko"},
                { "datumZapisu", "Datum zápisu"},
                { "datumVypracovani", "Datum vypracování"},
                { "priorita", "Priorita"},
                { "prioritaII", "Priorita II"},
                { "kodCinnosti", "Kód výkonové struktury"},
                { "popisCinnosti", "Název výkonové struktury"},
                { "kodUzemi", "Kód okresu"},
                { "nazevUzemi", "Název okresu"},
                { "zacatek", "Začátek financování"},
                { "konec", "Konec financování"},
                { "financovanoLetos", "Financováno"} // Implicitní hodnota: Financováno ve vychoziniRok, je rozšířen podle daného roku
            };
        }



        /// <summary>
        /// SQL koresponduje s colMapping a zajišťuje mapování sloupců
        /// </summary>
        protected override void SetSQLColumnMapping()
        {
            /* Mapování sloupců provede jak IDataGrid pomocí ColumnMapping.
             */
        }

        /// <summary>
        /// Volá se během InitGridProZobrazeniDatMDA
        /// Zde se dělá speciální nastavení podle požadavků konkretní Agendy nezávislé na jejím serveru
        /// </summary>
        protected override void AfterInitGridProZobrazeniDatMDA()
        {
            // Lets users select several project rows at once; the base class calls this hook
            // during grid initialization.
            GridProZobrazeniDat.IsMultiSelect = true;
        }

        #endregion ========= FieldMapping a volání metody okna editace ========

        #region ========= Získání atributů na detail ==========

        /// <summary>
        /// Form type used for a project record.
        /// </summary>
        public override Type GetTypeOfEditForm()
        {
            return typeof(frmProjektWPF);
        }

        public override IDetailForm GetEditForm()
        {
            // The form from the base class is flagged read-only before it is returned.
            IDetailForm res = base.GetEditForm();
            res.SetReadOnly(true);
            return res;
        }

        #endregion ========= Získání atributů na detail ==========

        #region ============= DETAIL AGENDY =============

        /// <summary>
        /// Seznam indikátorů projektu
        /// </summary>
        /// <returns-></returns->
        protected virtual frmGridSeznam getProjektDetailTabIdentifikatory()
        {

            // Pattern shared by the list tabs: a procedure name plus parallel arrays, where
            // captions[i] labels cols[i]; here both arrays hold eight entries.
            string proc = "_eIndikator";
            string[] cols =
					{
            			"poradoveCislo"
               			,"indikator"
            			,"typIndikatoru"
               			,"zdroj"
               			,"jednotka"
               			,"vychoziHodnota"
               			,"cilovaHodnota"
               			,"datumCile"
                     };
            string[] captions =
					{
							"Kód řádku"
						,"Název indikátoru"
						,"Typ indikátoru"
						,"Zdroj"
						,"Měrná jednotka"
						,"Výchozí hodnota"
						,"Cílová hodnota"
						,"Datum cílové hodnoty"
					};

            // Passes "id" and "eProjekt_ID" as key names. The indicator, term, parameter, goal,
            // participant and attachment tabs pass "eProjekt_ID", while the limit,
            // governing-document and bank tabs pass "idObjektu".
            return new frmGridSeznam(proc, cols, captions, false, "id", "eProjekt_ID");

        }

        /// <summary>
        /// Seznam termínu projektu
        /// </summary>
        /// <returns-></returns->
        protected virtual frmGridSeznam getProjektDetailTabTerminy()
        {

            // Six columns and six captions in matching order.
            string proc = "_eHarmonogramGrid";
            string[] cols =
					{
							"kodRadku"
						,"popisRadku"
						,"datumZahajeni"
						,"datumUkonceni"
						,"zavaznostDatumZahajeni"
						,"zavaznostDatumUkonceni"
               		};
            string[] captions =
					{
							"Kód řádku"
						,"Název termínu"
						,"Termín zahájení"
						,"Termín ukončení"
						,"Závaznost zahájení"
						,"Závaznost ukončení"
					};

            return new frmGridSeznam(proc, cols, captions, false, "id", "eProjekt_ID");

        }

        /// <summary>
        /// Seznam parametrů projektu
        /// </summary>
        /// <returns-></returns->
        protected virtual frmGridSeznam getProjektDetailTabParametry()
        {

            // Seven columns and seven captions; minHodnota and maxHodnota are shown as "Min" and
            // "Max".
            string proc = "_eParametr";
            string[] cols =
					{
							"poradoveCislo"
						,"parametr"
						,"jednotka"
						,"hodnota"
						,"zavaznost"
						,"minHodnota"
						,"maxHodnota"
           			};
            string[] captions =
					{
							"Kód řádku"
						,"Název parametru"
						,"Měrná jednotka"
						,"Hodnota"
						,"Závaznost"
						,"Min"
						,"Max"
					};

            return new frmGridSeznam(proc, cols, captions, false, "id", "eProjekt_ID");

        }

        /// <summary>
        /// Cíl projektu
        /// </summary>
        /// <returns-></returns->
        protected virtual frmGridSeznam getProjektDetailTabCil()
        {

            // Single-column grid showing only "cil", captioned "Cíl".
            string proc = "_eCil";
            string[] cols =
					{
					"cil"
					};
            string[] captions =
					{
						"Cíl"
					};

            return new frmGridSeznam(proc, cols, captions, false, "id", "eProjekt_ID");

        }

        /// <summary>
        /// Detail agendy + taby
        /// </summary>
        /// <returns-></returns->
        public override object SestavDetailX()
        {
            // Starts from AgendaGrid's detail. If that is null, a container is created around the
            // indicator grid, and only in that case is it assigned to
            // Seznam.ObjektProSynchronizaci.
            CYVETODetailTabProAgendu wpfAgendaDetail = (CYVETODetailTabProAgendu)base.SestavDetailX();

            if (wpfAgendaDetail == null)
            {
                wpfAgendaDetail = new CYVETODetailTabProAgendu(getProjektDetailTabIdentifikatory());
                this.Seznam.ObjektProSynchronizaci = wpfAgendaDetail;
            }

            // Adds all thirteen tabs unconditionally in this order. AgendaProjektWPF overrides
            // this method without calling it, and there four of these tabs need the portal value
            // "A".
            wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabIdentifikatory(), "Indikátory");  //Indikátory projektu
            wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabTerminy(), "Termíny");  //Termíny projektu
            wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabParametry(), "Parametry");  //Parametry projektu
            wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabCil(), "Cíl");  //Cíl
            wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabInvesticniBilance(), "Investiční bilance");  //Investiční bilance
            wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabNeinvesticniBilance(), "Neinvestiční bilance");  //Neinvestiční bilance
            wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabSouhrnnaBilance(), "Souhrnná bilance");  //Souhrnná bilance
            wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabLimity(), "Limity");  //Limity
            wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabRidiciDokumentace(), "Řídící dokumentace");  //Řídící dokumentace
            wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabUcastnikIdentifikaceOsob(), "Účastník identifikace osob");  //Účastník
            wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabPriloha(), "Příloha");  //Příloha
            wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabPrehledCerpani(), "Přehled čerpání"); //Přehled čerpání
            wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabBankaImportExport(), "Banka Export-import, jen CYVETO účty");  //Banka Export-import, jen CYVETO účty

            return wpfAgendaDetail;
        }


        /// <summary>
        /// The three bilance tabs use dedicated form types constructed with this agenda, not a
        /// procedure-driven frmGridSeznam; they are returned as IDetailForm, which AddFormAsTabPage
        /// takes just like the grid lists.
        /// </summary>
        protected virtual IDetailForm getProjektDetailTabInvesticniBilance()
        {
            return new frmGridSeznamBilanceWPFR160(this);

        }

        /// <summary>
        /// Same construction pattern as the investment bilance tab, using the R150 form type for
        /// the non-investment tab.
        /// </summary>
        protected virtual IDetailForm getProjektDetailTabNeinvesticniBilance()
        {
            return new frmGridSeznamBilanceWPFR150(this);

        }

        /// <summary>
        /// Same pattern again, using the R1x0 form type for the summary tab.
        /// </summary>
        protected virtual IDetailForm getProjektDetailTabSouhrnnaBilance()
        {
            return new frmGridSeznamBilanceWPFR1x0(this);

        }

        /// <summary>
        /// Nine columns and nine captions in matching order.
        /// </summary>
        protected virtual frmGridSeznam getProjektDetailTabLimity()
        {

            string proc = "_eLimitPrikazGrid";

            string[] cols =
					{
							  "cisloJednaci"
							,"datumSchvaleni"
							,"datumUlozeni"
							,"limitLong"
							,"castka"
							,"rok"
						,"cisloEDS"
							,"stavZablokovani"
						,"variabilniSymbol"
					};

            string[] captions =
					{
					"Číslo jednací"
					,"Datum a čas schválení"
					,"Datum uložení"
					 ,"Typ dokumentu"
					,"Částka celkem"
					,"Rok"
					,"Evidenční číslo"
					,"Zrušeno"
					,"Variabilní symbol"
					};

            // Key names are "id" and "idObjektu" rather than "eProjekt_ID".
            return new frmGridSeznam(proc, cols, captions, false, "id", "idObjektu");
        }

        /// <summary>
        /// Vrací formulář se seznamem informací obsahujícím ridici dokumentace
        /// </summary>
        /// <returns-></returns->
        protected virtual frmGridSeznam getProjektDetailTabRidiciDokumentace()
        {

            // Each column has its caption as an inline comment above it; the captions array holds
            // the same eleven labels in the same order.
            string proc = "_eRidiciDokumentaceGrid";
            string[] cols ={
							// Rok vydání řídící dokumentace
							 "rok"
							// Pořadové číslo
							,"poradi"
							// Číslo jednací
							,"cisloJednaci"
							// Typ dokumentu
							,"popis"
							// Typ financování
							,"dotaceLong"
							// Dokument vydal
							,"vypracoval"
							// Platný
							,"platnyProVyhodnoceni"
							// Identifikační číslo
							,"identifikacniCisloEDS"
							// Datum schválení
							,"datumSchvaleni"
							// Číslo jednací MF
							,"cisloMF"
							// Datum schválení MF
							,"datumSchvaleniMF"  			 };
            string[] captions =
					{
						"Rok vydání",
						"Pořadové číslo",
						"Číslo jednací",
						"Typ dokumentu",
						"Typ financování",
						"Dokument vydal",
						"Platný",
						"Identifikační číslo",
						"Datum schválení",
						"Číslo jednací MF",
						"Datum schválení MF" 			};

            // Uses the same "id" and "idObjektu" key names as the limit tab.
            return new frmGridSeznam(proc, cols, captions, false,"id","idObjektu" );

        }

        /// <summary>
        /// Instead of column arrays, the grid receives a child agenda object created with
        /// NoInitialize, together with the "id" and "eProjekt_ID" key names and a null final
        /// argument.
        /// </summary>
        protected virtual frmGridSeznam getProjektDetailTabUcastnikIdentifikaceOsob()
        {
            AgendaProjektUcastnik agenda = new AgendaProjektUcastnik(PraAgenda.NoInitializeEnum.NoInitialize);
            return new frmGridSeznam(agenda, false, "id", "eProjekt_ID", null);
        }

        /// <summary>
        /// Same pattern as the participant tab, but with AgendaPriloha as the child agenda.
        /// </summary>
        protected virtual frmGridSeznam getProjektDetailTabPriloha()
        {
            AgendaPriloha agenda = new AgendaPriloha(PraAgenda.NoInitializeEnum.NoInitialize);
            return new frmGridSeznam(agenda, false, "id", "eProjekt_ID", null);
        }

        /// <summary>
        /// Dedicated form constructed with this agenda, like the bilance tabs.
        /// </summary>
        protected virtual IDetailForm getProjektDetailTabPrehledCerpani()
        {
            return new frmGridSeznamCerpaniWPF(this);
        }

        /// <summary>
        /// Seventeen columns and seventeen captions in matching order; "KodZdrojFin" and
        /// "ZdrojFinancovani" use the raw column names as their captions.
        /// </summary>
        protected virtual frmGridSeznam getProjektDetailTabBankaImportExport()
        {
            string proc = "_eLimitPrikazPrehledBankyGrid";
            string[] cols =
					{  
							"doklad",
							"smer",
							"cisloJednaci",
							"datumSchvaleni",
							"datumUlozeni",
							"rok",
							"kodRadku",
							"kodDruhoveTrideni",
							"spolufinancovani",
							"kodZdrojFin",
							"ZdrojFinancovani",
							"castka",
							"Zustatek",
							"stavZablokovani",
							"poradiCerpaniRadku",
							"id_platby", 
							"stavPlatby"
                     };
            string[] captions =
					{       
							"Limit/Příkaz",
							"Pohyb",
							"Číslo jednací",
							"Datum a čas schválení",
							"Datum uložení",
							"Rok",
							"Kód řádku",
							"Druhové tř.",
							"Spolufinancování",
							"KodZdrojFin",
							"ZdrojFinancovani",
							"Částka",
							"Zůstatek",
							"Zrušeno",
							"Pořadí čerpání",
							"ID platby",
							"Stav platby"
					};

            frmGridSeznam frm = new frmGridSeznam(proc, cols, captions, false,"id","idObjektu" );
            // Adds sum summaries for the amount and balance columns; the keys are the same
            // strings, with the same casing, as the "castka" and "Zustatek" entries in cols.
            frm.CYVETOAggregateColumns = new Dictionary<string, SummaryType>() 
					{
                        { "castka", SummaryType.Sum },
                        { "Zustatek", SummaryType.Sum }
                    };

            return frm;
        }

        #endregion ============= DETAIL AGENDY =============

        /// <summary>
        /// Builds the agenda menu from this agenda with two null arguments, then
        /// AutomatickyVyplnPolozky fills in its items.
        /// </summary>
        protected override CYVETOObecneMenu GetMenu()
        {
            CYVETOObecneMenu menu = new CYVETOObecneMenu(this, null, null);
            menu.AutomatickyVyplnPolozky();

            return menu;
        }
    }
}

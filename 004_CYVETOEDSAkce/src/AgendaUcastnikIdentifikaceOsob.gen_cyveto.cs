/*
 * Builds a grid agenda over participant person-identification records. The base class returns a
 * fixed load procedure name and a history object name. It maps grid column keys to Czech captions,
 * and the same keys to SQL columns on the aliases HL, ST, KPF and KU. It attaches lookup filters
 * to three coded columns, and names the edit form and the business object. The derived class reads
 * the project id from the parameter hashtable while it is being built. After the grid is set up,
 * it marks the export column for long date-time display.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using System.Windows;
using CYVETO.WinControls;
using System.Windows.Controls;
using CYVETO.EDS;


#endregion


namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Holds only mapping data and fixed names. The per-instance behaviour (project id, date
    /// display) is in the subclass below.
    /// </summary>
    public class AgendaUcastnikIdentifikaceOsobGen : CYVETOFramework.AgendaGrid
    {
        #region Constructors

        public AgendaUcastnikIdentifikaceOsobGen(CYVETO.CYVETOFramework.IDefiniceAgendy agenda)
            : base(agenda)
        {
        }
        /// <summary>
        /// Passes the NoInitializeEnum value straight to the base and sets nothing here, so
        /// EProjekt_id keeps its default.
        /// </summary>
        public AgendaUcastnikIdentifikaceOsobGen(CYVETO.CYVETOFramework.PraAgenda.NoInitializeEnum ee)
            : base(ee)
        {
        }

        /*konstruktor najdetailněji používaný pro inicializaci agendy*/
        public AgendaUcastnikIdentifikaceOsobGen(PraAgenda nadAgenda, System.Collections.Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
            : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
        {

        }
        #endregion

        #region Execute Procedure

        /// <summary>
        /// Fixed procedure name for loading rows. It differs from SQLObjectNameProHistorii only by
        /// the trailing "Agenda".
        /// </summary>
        public override string ProceduraProNacteni
        {
            get
            {
                return "isp_eUcastnikIdentifikaceOsobAgenda";
            }
        }

        #endregion
        /// <summary>
        /// Only the derived five-argument constructor assigns this, from the "eProjekt_id" entry of
        /// the parameter hashtable. Every other constructor leaves it at its default.
        /// </summary>
        private DBGuid eProjekt_id;
        public DBGuid EProjekt_id
        {
            get
            {
                return eProjekt_id;
            }
            set
            {
                eProjekt_id = value;
            }
        }
        #region Initialization for Grid

        /// <summary>
        /// Returns a new dictionary on each call, keyed by the same short names that
        /// SetSQLColumnMapping and SetFilterTypeMapping use. A key that is missing there has a
        /// caption but no SQL source. A key repeated inside the initializer would make it throw
        /// ArgumentException at run time, because the collection initializer calls Add.
        /// </summary>
        protected override System.Collections.Generic.Dictionary<string, string> GetColumnMapping()
        {
            System.Collections.Generic.Dictionary<string, string> vratit = new System.Collections.Generic.Dictionary<string, string>
            {
                //zde uvádějte jména, která budou v gridu
                                { "pravnickaOsobaLong"  , "Právnická osoba" },
                { "kodVztahuOsobaUcastnikLong"  , "Vztah Osoba Účastník" },
                { "poradoveCislo"  , "Pořadové číslo" },
                { "statutarniOrganLong"  , "Statutární orgán" },
                { "podil"  , "Podíl" },
                { "ic"  , "IČ" },
                { "dic"  , "DIČ" },
                { "rodneCislo"  , "Rodné číslo" },
                { "datumNarozeni"  , "Datum narození" },
                { "icZahranici"  , "IČ zahraniční" },
                { "obchodniJmeno"  , "Obchodní jméno" },
                { "jmeno"  , "Jméno" },
                { "prijmeni"  , "Příjmení" },
                { "titulPred"  , "Titul před" },
                { "titulZa"  , "Titul za" },
                { "datumVzniku"  , "Datum vzniku" },
                { "datumZaniku"  , "Datum zániku" },
                { "datumZapisu"  , "Datum zápisu" },
                { "datumVymazu"  , "Datum výmazu" },
                { "nazevObce"  , "Název obce" },
                { "dorucovaciPosta"  , "Doručovací pošta" },
                { "ulice"  , "Ulice" },
                { "cisloPopisne"  , "Číslo popisné" },
                { "cisloEvidencni"  , "Číslo evidenční" },
                { "cisloOrientacni"  , "Číslo orientační" },
                { "kodRS"  , "Kód RS" },
                { "nazevRS"  , "Název RS" },
                { "kodKraje"  , "Kód kraje" },
                { "nazevKraje"  , "Název kraje" },
                { "kodVUSC"  , "Kód VÚSC" },
                { "nazevVUSC"  , "Název VÚSC" },
                { "kodOkresu"  , "Kód okresu" },
                { "nazevOkresu"  , "Název okresu" },
                { "kodORP"  , "Kód ORP" },
                { "nazevORP"  , "Název ORP" },
                { "kodPOU"  , "Kód POU" },
                { "nazevPOU"  , "Název POU" },
                { "kodObce"  , "Kód obce" },
                { "kodNadOkresu"  , "Kód nadř. okresu" },
                { "kodStatusObce"  , "Kód statusu obce" },
                { "kodSOP"  , "Kód SOP" },
                { "nazevSOP"  , "Název SOP" },
                { "kodMOP"  , "Kód MOP" },
                { "nazevMOP"  , "Název MOP" },
                { "kodMOMC"  , "Kód MOMC" },
                { "nazevMOMC"  , "Název MOMC" },
                { "kodCastiObce"  , "Kód části obce" },
                { "nazevCastiObce"  , "Název části obce" },
                { "psc"  , "PSČ" },
                { "exportovano"  , "Datum exportu" },
                { "kodUzemi"  , "Okres LAU" },
                { "kodPravniForma"  , "Kód právní formy" },
                { "ST_"  , "kodStatu" }
            };
            // The "ST_" key is the one entry whose caption is a column name rather than Czech
            // text. It pairs with ST.kodStatu below.
            return vratit;
        }

        /// <summary>
        /// Each short key is bound to a SQL column or expression. Most come from alias HL. ST_,
        /// kodPravniForma and kodUzemi come from the aliases ST, KPF and KU. The three keys ending
        /// in "Long" point at the plain code column, for example pravnickaOsobaLong to
        /// HL.pravnickaOsoba. The order of the calls does not follow the caption order, so look a
        /// key up by name.
        /// </summary>
        protected override void SetSQLColumnMapping()
        {
            //zde uvádějte jména krátká a k nimi příslušný sloupec či výraz SQL. Krátké jméno není nutné uvádět, jen pokud to vůbec nebudete chtít používat. 
            SetSQLColumnMappingGrid("kodVztahuOsobaUcastnikLong", "HL.kodVztahuOsobaUcastnik");
            SetSQLColumnMappingGrid("poradoveCislo", "HL.poradoveCislo");
            SetSQLColumnMappingGrid("statutarniOrganLong", "HL.statutarniOrgan");
            SetSQLColumnMappingGrid("podil", "HL.podil");
            SetSQLColumnMappingGrid("ic", "HL.ic");
            SetSQLColumnMappingGrid("dic", "HL.dic");
            SetSQLColumnMappingGrid("rodneCislo", "HL.rodneCislo");
            SetSQLColumnMappingGrid("datumNarozeni", "HL.datumNarozeni");
            SetSQLColumnMappingGrid("icZahranici", "HL.icZahranici");
            SetSQLColumnMappingGrid("obchodniJmeno", "HL.obchodniJmeno");
            SetSQLColumnMappingGrid("jmeno", "HL.jmeno");
            SetSQLColumnMappingGrid("prijmeni", "HL.prijmeni");
            SetSQLColumnMappingGrid("titulPred", "HL.titulPred");
            SetSQLColumnMappingGrid("titulZa", "HL.titulZa");
            SetSQLColumnMappingGrid("datumVzniku", "HL.datumVzniku");
            SetSQLColumnMappingGrid("datumZaniku", "HL.datumZaniku");
            SetSQLColumnMappingGrid("datumZapisu", "HL.datumZapisu");
            SetSQLColumnMappingGrid("datumVymazu", "HL.datumVymazu");
            SetSQLColumnMappingGrid("nazevObce", "HL.nazevObce");
            SetSQLColumnMappingGrid("dorucovaciPosta", "HL.dorucovaciPosta");
            SetSQLColumnMappingGrid("cisloPopisne", "HL.cisloPopisne");
            SetSQLColumnMappingGrid("cisloEvidencni", "HL.cisloEvidencni");
            SetSQLColumnMappingGrid("cisloOrientacni", "HL.cisloOrientacni");
            SetSQLColumnMappingGrid("ulice", "HL.ulice");
            SetSQLColumnMappingGrid("kodRS", "HL.kodRS");
            SetSQLColumnMappingGrid("nazevRS", "HL.nazevRS");
            SetSQLColumnMappingGrid("kodKraje", "HL.kodKraje");
            SetSQLColumnMappingGrid("nazevKraje", "HL.nazevKraje");
            SetSQLColumnMappingGrid("kodVUSC", "HL.kodVUSC");
            SetSQLColumnMappingGrid("nazevVUSC", "HL.nazevVUSC");
            SetSQLColumnMappingGrid("kodOkresu", "HL.kodOkresu");
            SetSQLColumnMappingGrid("nazevOkresu", "HL.nazevOkresu");
            SetSQLColumnMappingGrid("kodORP", "HL.kodORP");
            SetSQLColumnMappingGrid("nazevORP", "HL.nazevORP");
            SetSQLColumnMappingGrid("kodPOU", "HL.kodPOU");
            SetSQLColumnMappingGrid("kodObce", "HL.kodObce");
            SetSQLColumnMappingGrid("kodNadOkresu", "HL.kodNadOkresu");
            SetSQLColumnMappingGrid("kodStatusObce", "HL.kodStatusObce");
            SetSQLColumnMappingGrid("kodSOP", "HL.kodSOP");
            SetSQLColumnMappingGrid("nazevSOP", "HL.nazevSOP");
            SetSQLColumnMappingGrid("kodMOP", "HL.kodMOP");
            SetSQLColumnMappingGrid("nazevMOP", "HL.nazevMOP");
            SetSQLColumnMappingGrid("kodMOMC", "HL.kodMOMC");
            SetSQLColumnMappingGrid("nazevMOMC", "HL.nazevMOMC");
            SetSQLColumnMappingGrid("kodCastiObce", "HL.kodCastiObce");
            SetSQLColumnMappingGrid("nazevCastiObce", "HL.nazevCastiObce");
            SetSQLColumnMappingGrid("psc", "HL.psc");
            SetSQLColumnMappingGrid("nazevPOU", "HL.nazevPOU");
            SetSQLColumnMappingGrid("pravnickaOsobaLong", "HL.pravnickaOsoba");
            SetSQLColumnMappingGrid("exportovano", "HL.exportovano");
            SetSQLColumnMappingGrid("ST_", "ST.kodStatu");
            SetSQLColumnMappingGrid("kodPravniForma", "KPF.kodPravniForma");
            SetSQLColumnMappingGrid("kodUzemi", "KU.kodUzemi");
        }

        #endregion

        #region Initialization for FilterTypes

        /// <summary>
        /// Gives three display columns a dropdown filter. It then ties each one to the matching
        /// code column through SetFilterColumnMapping. The pairs of calls must stay together,
        /// because the code column name is the same one used in the SQL mapping.
        /// </summary>
        protected override void SetFilterTypeMapping()
        {
            //vazby na lookupy
            SetFilterTypeMappingGrid("kodVztahuOsobaUcastnikLong", new CYVETO.WinControls.Custom.DropDownSeznam("cDOUcastnikIdentifikaceOsob", "kodVztahuOsobaUcastnik"));
            GridProZobrazeniDat.SetFilterColumnMapping("kodVztahuOsobaUcastnikLong", "kodVztahuOsobaUcastnik");
            // The statutory-body and legal-person columns both use the same yes/no list,
            // "DropDown"/"SeznamAnoNe". Only the relationship column uses its own list.
            SetFilterTypeMappingGrid("statutarniOrganLong", new CYVETO.WinControls.Custom.DropDownSeznam("DropDown", "SeznamAnoNe"));
            GridProZobrazeniDat.SetFilterColumnMapping("statutarniOrganLong", "statutarniOrgan");
            SetFilterTypeMappingGrid("pravnickaOsobaLong", new CYVETO.WinControls.Custom.DropDownSeznam("DropDown", "SeznamAnoNe"));
            GridProZobrazeniDat.SetFilterColumnMapping("pravnickaOsobaLong", "pravnickaOsoba");

        }

        #endregion

        #region StandardProcedures

        public override Type GetTypeOfEditForm()
        {
            // The form opened to edit a row of this agenda. It is frmPriloha-style code in the
            // same namespace and built on the same framework.
            return typeof(frmUcastnikIdentifikaceOsob);
        }
        public override CYVETOFramework.SmallBaseObject GetBusinessObject()
        {
            // Each call creates a new business object bound to the current session id.
            return new cUcastnikIdentifikaceOsob(CYVETOFramework.Session.Current.ID);
        }

        #endregion


        #region Properties

        public override string SQLObjectNameProHistorii
        {
            // Object name used for history, without the "Agenda" suffix of the load procedure.
            get { return "isp_eUcastnikIdentifikaceOsob"; }
        }
        #endregion
    }

    /// <summary>
    /// Adds behaviour that depends on instance data on top of the mapping-only base class.
    /// </summary>
    public class AgendaUcastnikIdentifikaceOsob : AgendaUcastnikIdentifikaceOsobGen
    {
        #region Constructors

        public AgendaUcastnikIdentifikaceOsob(CYVETO.CYVETOFramework.IDefiniceAgendy agenda)
            : base(agenda)
        {
        }

        /*konstruktor najdetailněji používaný pro inicializaci agendy*/
        public AgendaUcastnikIdentifikaceOsob(PraAgenda nadAgenda, System.Collections.Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
            : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
        {
            // The hashtable must hold "eProjekt_id". A missing key gives null from the Hashtable
            // indexer, and ToString then throws NullReferenceException. The string is turned into
            // a DBGuid through DBGuid's explicit conversion from string.
            EProjekt_id = (DBGuid)addp["eProjekt_id"].ToString();

        }
        public override void AfterInitGridProZobrazeniDat()
        {
            // The base grid setup runs first, so the column list below is applied to the
            // initialised gridProZobrazeniDat.
            base.AfterInitGridProZobrazeniDat();
            // Assigning a new array replaces any earlier list. "exportovano" is then the only
            // column given long date-time display, which matches the "Datum exportu" caption.
            this.gridProZobrazeniDat.LongDateTimeColumns = new string[] {"exportovano" };
        }

        public AgendaUcastnikIdentifikaceOsob(PraAgenda.NoInitializeEnum ee)
            : base(ee)
        {
        }
        #endregion

    }


}

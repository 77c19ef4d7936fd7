/*
 * Defines a grid agenda over project records. Rows load through the procedure named by
 * ProceduraProNacteni. GetColumnMapping gives each of 27 field keys a Czech header, and
 * SetSQLColumnMapping binds the same 27 keys, in the same order, to columns under the HL alias.
 * Editing uses PanelZakladniInfoWPF with a new cProjekt for the current session. The menu is cut
 * down to five actions, and nazev is reported as the unique column.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls;
using CYVETO.XAMLControls.Agendy;
using System.Data.SqlClient;
using CYVETO.EDS;
using CYVETO.SpolCiselniky.EDS;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Grid agenda that also implements IUniqueColumns; that interface's single member is at the
    /// end of the class.
    /// </summary>
    public class AgendaProjektTestCiselnikuGen:AgendaGrid, IUniqueColumns
    {   
        public AgendaProjektTestCiselnikuGen(IDefiniceAgendy agenda) : base(agenda) { }
        public AgendaProjektTestCiselnikuGen(NoInitializeEnum ee) : base(ee) { }
        /// <summary>
        /// Used when this grid opens beneath a parent agenda; all five arguments go to the base
        /// unchanged.
        /// </summary>
        public AgendaProjektTestCiselnikuGen(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML,
                             string nadpisNadAgendou) : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou) { }

        #region Properties
        /// <summary>
        /// Procedure name handed to the base grid for loading rows; the field keys in both mappings
        /// refer to its results.
        /// </summary>
        public override string ProceduraProNacteni { get { return "_eProjektGrid"; } }

        /// <summary>
        /// Builds a new dictionary on every call that maps a field key to its Czech column header;
        /// the blank lines inside the initializer only group entries, such as the address fields,
        /// and have no effect.
        /// </summary>
        protected override Dictionary<string, string> GetColumnMapping()
        {
            return new Dictionary<string, string>
            {
                { "cisloZadosti",                  "Číslo žádosti"},
                { "cisloEDS",                      "Ident. č. EDS"},
                { "strukturalniFond",              "Ident. č. EIS"},
                { "rok",                           "Rok"},
                { "priorita",                      "Priorita správce titulu"},
                { "prioritaII",                    "Priorita správce titulu II"},
                { "nazev",                         "Název"},

                { "ulice",                         "Ulice"},
                { "cisloEvidencni",                "č.e."},
                { "cisloPopisne",                  "č.p."},
                { "cisloOrientacni",               "č.o."},
                { "obec",                          "Obec"},
                { "dorucovaciPosta",               "Doručovací pošta"},
                { "linie",                         "Liniová stavba"},
                { "psc",                           "PSČ / Postcode"},
                { "formaDotace",                   "Forma poskytnutí dotace"},

                { "datumVypracovani",              "Vypracováno"},
                { "datumZapisu",                   "Poslední změna"},
                { "vypracoval",                    "Do aplikace založil"},
                { "vstupNaZaklade",                "Na základě"},
                { "individualni",                  "Individuální dotace"},
                { "vychoziRokIndikatoru",          "Výchozí rok indikátoru"},
                { "cilovyRokIndikatoru",           "Cílový rok indikátoru"},
                { "kurzPrijeti",                   "Kurz"},
                { "deMinimis",                     "De minimis"},
                { "zacatek",                       "První rok financování SR"},
                { "konec",                         "Poslední rok financování SR"},
            };
        }

        /// <summary>
        /// Binds each header key to its HL-qualified column, one call per key in the header map's
        /// order; a column added to or removed from one map should be matched in the other to keep
        /// them in step.
        /// </summary>
        protected override void SetSQLColumnMapping()
        {
            SetSQLColumnMappingGrid("cisloZadosti", "HL.cisloZadosti");
            SetSQLColumnMappingGrid("cisloEDS", "HL.cisloEDS");
            SetSQLColumnMappingGrid("strukturalniFond", "HL.strukturalniFond");
            SetSQLColumnMappingGrid("rok", "HL.rok");
            SetSQLColumnMappingGrid("priorita", "HL.priorita");
            SetSQLColumnMappingGrid("prioritaII", "HL.prioritaII");
            SetSQLColumnMappingGrid("nazev", "HL.nazev");
            SetSQLColumnMappingGrid("ulice", "HL.ulice");
            SetSQLColumnMappingGrid("cisloEvidencni", "HL.cisloEvidencni");
            SetSQLColumnMappingGrid("cisloPopisne", "HL.cisloPopisne");
            SetSQLColumnMappingGrid("cisloOrientacni", "HL.cisloOrientacni");
            SetSQLColumnMappingGrid("obec", "HL.obec");
            SetSQLColumnMappingGrid("dorucovaciPosta", "HL.dorucovaciPosta");
            SetSQLColumnMappingGrid("linie", "HL.linie");
            SetSQLColumnMappingGrid("psc", "HL.psc");
            SetSQLColumnMappingGrid("formaDotace", "HL.formaDotace");
            SetSQLColumnMappingGrid("datumVypracovani", "HL.datumVypracovani");
            SetSQLColumnMappingGrid("datumZapisu", "HL.datumZapisu");
            SetSQLColumnMappingGrid("vypracoval", "HL.vypracoval");
            SetSQLColumnMappingGrid("vstupNaZaklade", "HL.vstupNaZaklade");
            SetSQLColumnMappingGrid("individualni", "HL.individualni");
            SetSQLColumnMappingGrid("vychoziRokIndikatoru", "HL.vychoziRokIndikatoru");
            SetSQLColumnMappingGrid("cilovyRokIndikatoru", "HL.cilovyRokIndikatoru");
            SetSQLColumnMappingGrid("kurzPrijeti", "HL.kurzPrijeti");
            SetSQLColumnMappingGrid("deMinimis", "HL.deMinimis");
            SetSQLColumnMappingGrid("zacatek", "HL.zacatek");
            SetSQLColumnMappingGrid("konec", "HL.konec");
        }

        /// <summary>
        /// Edits open in PanelZakladniInfoWPF; GetBusinessObject creates a fresh cProjekt from the
        /// current session ID on every call rather than reusing one.
        /// </summary>
        public override Type GetTypeOfEditForm() { return typeof(PanelZakladniInfoWPF); }
        public override SmallBaseObject GetBusinessObject() { return new cProjekt(Session.Current.ID); }

        /// <summary>
        /// AutomatickyVyplnPolozky runs before SetItems, which then lists exactly five items read
        /// from the menu: add, edit, delete, refresh and refresh-criteria, in that order.
        /// </summary>
        protected override CYVETOObecneMenu GetMenu()
        {
            CYVETOObecneMenu m = new CYVETOObecneMenu(this);
            m.AutomatickyVyplnPolozky();
            m.SetItems(new AvSeznamMenu.Item[] { m.ItemAdd, m.ItemEdit, m.ItemDelete, m.ItemRefresh, m.ItemRefreshCriteria});
            return m;
        }

        /// <summary>
        /// Name reported as the SQL object for history; it differs from the loading procedure name
        /// above.
        /// </summary>
        public override string SQLObjectNameProHistorii { get { return "isp_eProjekt"; } }
        #endregion

        #region interfaces
        /// <summary>
        /// Reports a single column, nazev, as the unique column for this grid.
        /// </summary>
        public string GetUniqueColumns() { return "nazev"; }
        #endregion interfaces
    }
}

/*
 * Defines a grid agenda over project participants. Rows load through the procedure named by
 * ProceduraProNacteni. Each of 23 field keys gets a Czech header, and the same 23 keys are bound
 * to SQL columns. Most keys map under the HL alias, while the four code fields use the KK, KPF, KU
 * and ST aliases. Edits open frmProjektUcastnik with a new cProjektUcastnik for the current
 * session, and a project key can be kept on the instance through EProjekt_id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls;

namespace CYVETO.EDS.Akce
{
    public class AgendaUcastnikGen : AgendaGrid
    {
        /// <summary>
        /// Project key held on the instance and read or written only through EProjekt_id; nothing
        /// in this class assigns it, so it keeps its default until a caller sets it.
        /// </summary>
        protected DBGuid eProjekt_id;

        public AgendaUcastnikGen(IDefiniceAgendy agenda) : base(agenda) { }
        public AgendaUcastnikGen(NoInitializeEnum ee) : base(ee) { }
        /// <summary>
        /// Parent-agenda constructor; all five arguments pass to the base unchanged.
        /// </summary>
        public AgendaUcastnikGen(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
            : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou) { }

        public override string ProceduraProNacteni { get { return "_eProjektUcastnikAgenda"; } }

        public DBGuid EProjekt_id
        {
            get { return eProjekt_id; }
            set { eProjekt_id = value; }
        }

        /// <summary>
        /// Fresh dictionary per call. Its order differs from the SQL mapping: kodPravniForma is
        /// first here but near the end below. Only the keys tie the two maps together, not their
        /// order.
        /// </summary>
        protected override Dictionary<string, string> GetColumnMapping()
        {
            return new Dictionary<string, string>
            {
                { "kodPravniForma",        "Právní forma"},
                { "obchodniJmeno",         "Obchodní jméno"},
                { "ulice",                 "Ulice"},
                { "cisloEvidencni",        "Číslo evidenční"},
                { "cisloPopisne",          "Č.p."},
                { "cisloOrientacni",       "Č.o."},
                { "kodStatuZkraceny",      "Stát"},
                { "psc",                   "PSČ"},
                { "obec",                  "Obec"},
                { "dorucovaciPosta",       "Doručovací pošta"},
                { "iC",                    "IČ"},
                { "dIC",                   "DIČ"},
                { "iCZahranici",           "Zahraniční účastník"},
                { "rodneCislo",            "RČ"},
                { "datumNarozeni",         "Datum narození"},
                { "prijmeni",              "Příjmení"},
                { "jmeno",                 "Jméno"},
                { "titulPred",             "Titul před"},
                { "titulZa",               "Titul za"},
                { "statutar",              "Stat. zást. účast"},
                { "statutarEmail",         "E-mail"},
                { "kodKapitola",           "Kapitola"},
                { "kodUzemi",              "OKRES LAU"}
            };
        }

        /// <summary>
        /// Covers the same 23 keys as the header map; the last four codes come from the KK, KPF, KU
        /// and ST aliases rather than HL.
        /// </summary>
        protected override void SetSQLColumnMapping()
        {
            SetSQLColumnMappingGrid("obchodniJmeno", "HL.obchodniJmeno");
            SetSQLColumnMappingGrid("ulice", "HL.ulice");
            SetSQLColumnMappingGrid("cisloEvidencni", "HL.cisloEvidencni");
            SetSQLColumnMappingGrid("cisloPopisne", "HL.cisloPopisne");
            SetSQLColumnMappingGrid("cisloOrientacni", "HL.cisloOrientacni");            
            SetSQLColumnMappingGrid("psc", "HL.psc");
            SetSQLColumnMappingGrid("obec", "HL.obec");
            SetSQLColumnMappingGrid("dorucovaciPosta", "HL.dorucovaciPosta");
            SetSQLColumnMappingGrid("iC", "HL.iC");
            SetSQLColumnMappingGrid("dIC", "HL.dIC");
            SetSQLColumnMappingGrid("iCZahranici", "HL.iCZahranici");
            SetSQLColumnMappingGrid("rodneCislo", "HL.rodneCislo");
            SetSQLColumnMappingGrid("prijmeni", "HL.prijmeni");
            SetSQLColumnMappingGrid("jmeno", "HL.jmeno");
            SetSQLColumnMappingGrid("titulPred", "HL.titulPred");
            SetSQLColumnMappingGrid("titulZa", "HL.titulZa");
            SetSQLColumnMappingGrid("statutar", "HL.statutar");
            SetSQLColumnMappingGrid("statutarEmail", "HL.statutarEmail");
            SetSQLColumnMappingGrid("datumNarozeni", "HL.datumNarozeni");
            SetSQLColumnMappingGrid("kodKapitola", "KK.kodKapitola");
            SetSQLColumnMappingGrid("kodPravniForma", "KPF.kodPravniForma");
            SetSQLColumnMappingGrid("kodUzemi", "KU.kodUzemi");
            SetSQLColumnMappingGrid("kodStatuZkraceny", "ST.kodStatuZkraceny");
        }

        /// <summary>
        /// Edit form type; the business object below is built from the current session ID on every
        /// call, and the last member reports the object name used for history.
        /// </summary>
        public override Type GetTypeOfEditForm() { return typeof(frmProjektUcastnik); }
        public override SmallBaseObject GetBusinessObject() { return new cProjektUcastnik(Session.Current.ID); }
        public override string SQLObjectNameProHistorii { get { return "isp_eProjektUcastnik"; } }
    }
}

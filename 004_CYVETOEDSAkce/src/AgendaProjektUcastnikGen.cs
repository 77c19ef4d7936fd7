/*
 * Sets up a grid agenda for project participant records, and the framework base class drives it
 * through these overrides. It supplies the load procedure and history object names and captions
 * for 31 column keys. For SQL, it maps every one of those keys to a column of the same name under
 * the HL prefix. Rows open in PanelProjektUcastnikWPF, and each new business object is a
 * cProjektUcastnik for the current session. A project ID can be kept on the agenda through
 * EProjekt_id.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls;
using System.Collections;
using System.Windows;
using CYVETO.XAMLControls.Agendy;

namespace CYVETO.EDS.Akce {
    public class AgendaProjektUcastnikGen : AgendaGrid {
        /// <summary>
        /// Holds whatever was last assigned through EProjekt_id; nothing else in this class sets or
        /// reads it.
        /// </summary>
        protected DBGuid eProjekt_id;

        public AgendaProjektUcastnikGen(IDefiniceAgendy agenda)
            : base(agenda) {
        }

        public AgendaProjektUcastnikGen(NoInitializeEnum ee)
            : base(ee) {
        }
        
        /// <summary>
        /// The body is empty; all five arguments go unchanged to the base constructor.
        /// </summary>
        public AgendaProjektUcastnikGen(PraAgenda nadAgenda, System.Collections.Hashtable addp, string IDAgendy,
           string idForXML, string nadpisNadAgendou) : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou) {
            
            
        }

        /// <summary>
        /// Procedura pro nacteni a prizpusobeni GUI, musi nacitat presne Jmeno Sloupce tak, jak jste je zadali 
        /// do definice agendy.
        /// </summary>
        public override string ProceduraProNacteni {
            get { return "_eProjektUcastnik"; }
        }
        
        /// <summary>
        /// Plain pass-through to eProjekt_id with no checks, so any value, including null, is
        /// stored as given.
        /// </summary>
        public DBGuid EProjekt_id
		{
			get { return this.eProjekt_id; }
			set { this.eProjekt_id = value; }
		}
        
        /// <summary>
        /// Pripravi pro pouziti v QuickRefreshi nastaveni mapovani
        /// </summary>
        protected override Dictionary<string, string> GetColumnMapping() {
            // Keys must be unique, or the collection initializer throws ArgumentException when the
            // dictionary is built. Captions may repeat: Telefon, Fax and E-mail each appear for
            // both the kontakt and the statutar keys. Example: key psc is shown as PSČ.
            return new Dictionary<string, string> { { "obchodniJmeno", "Obchodní jméno" }, { "ulice", "Ulice" }, { "cisloEvidencni", "Číslo evidenční" }, { "cisloPopisne", "Č.p." }, { "cisloOrientacni", "Č.o." }, { "psc", "PSČ" }, { "obec", "Obec" }, { "dorucovaciPosta", "Doručovací pošta" }, { "iC", "IČ" }, { "dIC", "DIČ" }, { "iCZahranici", "Zahraniční účastník" }, { "rodneCislo", "RČ" }, { "datumNarozeni", "Datum narození" }, { "prijmeni", "Příjmení" }, { "jmeno", "Jméno" }, { "titulPred", "Titul před" }, { "titulZa", "Titul za" }, { "ucet", "Bankovní účet" }, { "iban", "IBAN - pro dotace EU" }, { "swift", "SWIFT kód - pro dotace EU" }, { "kontakt", "Kontaktní osoba" }, { "kontaktTelefon", "Telefon" }, { "kontaktFax", "Fax" }, { "kontaktEmail", "E-mail" }, { "statutar", "Stat. zást. účast" }, { "statutarFunkce", "Funkce" }, { "statutarTelefon", "Telefon" }, { "statutarFax", "Fax" }, { "statutarEmail", "E-mail" }, { "platnostOd", "Od:" }, { "platnostDo", "Do:" } };
        }
 
        /// <summary>
        /// Pripravi pro pouziti v QuickRefreshi nastaveni mapovani SQL prikazu
        /// </summary>       
        protected override void SetSQLColumnMapping() {
            
            // Each of the 31 keys from GetColumnMapping is mapped once, to HL plus the same name
            // (psc becomes HL.psc). Here datumNarozeni comes last, although it follows rodneCislo
            // in the caption list. Keep the two lists in step when adding a key.
            base.SetSQLColumnMappingGrid("obchodniJmeno", "HL.obchodniJmeno");                        base.SetSQLColumnMappingGrid("ulice", "HL.ulice");                        base.SetSQLColumnMappingGrid("cisloEvidencni", "HL.cisloEvidencni");                        base.SetSQLColumnMappingGrid("cisloPopisne", "HL.cisloPopisne");            base.SetSQLColumnMappingGrid("cisloOrientacni", "HL.cisloOrientacni");            base.SetSQLColumnMappingGrid("psc", "HL.psc");            base.SetSQLColumnMappingGrid("obec", "HL.obec");            base.SetSQLColumnMappingGrid("dorucovaciPosta", "HL.dorucovaciPosta");            base.SetSQLColumnMappingGrid("iC", "HL.iC");            base.SetSQLColumnMappingGrid("dIC", "HL.dIC");            base.SetSQLColumnMappingGrid("iCZahranici", "HL.iCZahranici");            base.SetSQLColumnMappingGrid("rodneCislo", "HL.rodneCislo");            base.SetSQLColumnMappingGrid("prijmeni", "HL.prijmeni");                        base.SetSQLColumnMappingGrid("jmeno", "HL.jmeno");            base.SetSQLColumnMappingGrid("titulPred", "HL.titulPred");            base.SetSQLColumnMappingGrid("titulZa", "HL.titulZa");            base.SetSQLColumnMappingGrid("ucet", "HL.ucet");            base.SetSQLColumnMappingGrid("iban", "HL.iban");            base.SetSQLColumnMappingGrid("swift", "HL.swift");            base.SetSQLColumnMappingGrid("kontakt", "HL.kontakt");            base.SetSQLColumnMappingGrid("kontaktTelefon", "HL.kontaktTelefon");            base.SetSQLColumnMappingGrid("kontaktFax", "HL.kontaktFax");            base.SetSQLColumnMappingGrid("kontaktEmail", "HL.kontaktEmail");            base.SetSQLColumnMappingGrid("statutar", "HL.statutar");            base.SetSQLColumnMappingGrid("statutarFunkce", "HL.statutarFunkce");            base.SetSQLColumnMappingGrid("statutarTelefon", "HL.statutarTelefon");            base.SetSQLColumnMappingGrid("statutarFax", "HL.statutarFax");            base.SetSQLColumnMappingGrid("statutarEmail", "HL.statutarEmail");            base.SetSQLColumnMappingGrid("platnostOd", "HL.platnostOd");            base.SetSQLColumnMappingGrid("platnostDo", "HL.platnostDo");            base.SetSQLColumnMappingGrid("datumNarozeni", "HL.datumNarozeni");
        }
    
        public override Type GetTypeOfEditForm() {
            // Returns the edit form's type rather than an instance, so the caller decides when to
            // create it.
            return typeof(PanelProjektUcastnikWPF);
        }

        public override SmallBaseObject GetBusinessObject() {
            // Returns a new object on each call, built with the current session ID.
            return new cProjektUcastnik(Session.Current.ID);
        }

        public override string SQLObjectNameProHistorii {
            get { return "isp_eProjektUcastnik"; }
        }
    } // class
} // namespace

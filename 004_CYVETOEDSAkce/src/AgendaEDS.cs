/*
 * Defines two agendas. AgendaEDS picks a help file by application identifier and builds a menu and
 * a list form around itself. It then links them back as AvMenu and Seznam, sends its close event
 * to the form, and lets callers enable only chosen menu items. AgendaProjektUcastnikTestGen is a
 * grid agenda for project participants. It supplies a load procedure name, column labels,
 * grid-to-SQL column mappings, an edit panel type and a new business object per call. Both
 * mappings use the same thirty keys, so a column added to one needs a matching entry in the other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls;
using CYVETO.CYVETOFramework.Exceptions; 
using CYVETO.EDS.Base; 

namespace CYVETO.EDS.Akce
{
	public class AgendaEDS : AgendaIsprofinBase
	{
		public AgendaEDS ( IDefiniceAgendy agenda ): base(agenda)
		{
			// Only the eds and svms identifiers choose a help file; for any other identifier
			// CYVETOHelpFile keeps its previous value.
			switch (CYVETOAplication.Instance.ApplicationIdentifier)
			{
				case CYVETOAplication.ApplicationIdentifierEnum.eds : this.CYVETOHelpFile = "EDSForm.chm"; break;
				case CYVETOAplication.ApplicationIdentifierEnum.svms : this.CYVETOHelpFile = "SVMSForm.chm"; break;
			}

			// The menu and the list form each receive this agenda, and the assignments below point
			// AvMenu and Seznam back at them.
			MenuEDS	menu = new MenuEDS(this);
		    frmEDS form = new frmEDS(this); 			
		
			this.AvMenu = menu;
			this.NadpisNadAgendou = agenda.Label;
		    this.Seznam = form; 		
			
			this.AfterLoadEvent += new EventHandler(AgendaEDS_AfterLoadEvent);
            // The close handler lives on the list form; as a CancelEventHandler it gets
            // CancelEventArgs, whose Cancel flag it may set.
            this.BeforeCloseEvent += new System.ComponentModel.CancelEventHandler(form.frmEDS_ClosingForm); 									
		}

        
        
		private void AgendaEDS_AfterLoadEvent ( object sender, EventArgs e )
		{

		}

		/// <summary>
		/// Skryje z menu všechny položky s uid, které nejsou uvedeny v parametru uids
		/// </summary>
		/// <param name="uids"></param>
		public void HideMenuItemsExcept ( params string[] uids )
		{
			foreach (AvSeznamMenu.Item item in AvMenu.Items)
			{
				// Items are not removed, only enabled or disabled: an item is enabled exactly when
				// its ID appears in uids (exact match through Array.IndexOf).
				// HideMenuItemsExcept("a", "b") enables a and b and disables the rest, and a call
				// with no arguments disables every item.
				AvMenu.SetEnableOnMenuItem(this.ID, item.ID, Array.IndexOf(uids, item.ID) > -1);
			}
		}


		/// <summary>
		/// Pokud je nedefinovaný nedělá nic. Definovat jej můžu v potomkovi.
		/// </summary>
		protected override void InitAgenda()
		{
		}
        /// <summary>
        /// Returns null, so this agenda supplies no communication object of its own.
        /// </summary>
        public override cIsprofinCommunication of_getBusinessObject()
        {
            return null;
        }

	}



    //Pozor! Název třídy je vázán na název agendy. Pokud se změní jméno třídy, je třeba změnit jméno agendy v designeru!
    public class AgendaProjektUcastnikTestGen : AgendaGrid
    {
        private DBGuid eProjekt_id;
        /// <summary>
        /// Konstruktor pro vytvoření agendy
        /// </summary>
        /// <param name="agenda">definice agendy (název, menu, ...)</param>
        public AgendaProjektUcastnikTestGen(IDefiniceAgendy agenda)
            : base(agenda) { }

        /// <summary>
        /// Konstruktor pro rychlou práci s agendou. POZOR! Nepoužívat pro večší množství objektů.
        /// Úzce souvisí s katalogem (agenda XXXXXXX).  
        /// </summary>
        /// <param name="ee">parametr pro rozlišení od konstruktoru s parametrem IDefiniceAgendy</param>
        public AgendaProjektUcastnikTestGen(PraAgenda.NoInitializeEnum ee)
            : base(ee) { }

        /// <summary>
        /// Hands the parent agenda, extra parameters, agenda ID, XML ID and heading to AgendaGrid
        /// unchanged.
        /// </summary>
        public AgendaProjektUcastnikTestGen(PraAgenda nadAgenda, Hashtable addp,
            string IDAgendy, string idForXML, string nadpisNadAgendou)
            : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou) { }


        public override string ProceduraProNacteni
        {
            get { return "_eProjektUcastnik"; }
        }

        #region Editovatelné property


        public DBGuid EProjekt_id
        {
            set { this.eProjekt_id = value; }
            get { return this.eProjekt_id; }
        }
        #endregion

        /// <summary>
        /// Maps each data key to its column label. Labels repeat (Telefon, Fax and E-mail appear
        /// for both kontakt and statutar), so only the key identifies a column. Every key here has
        /// a line in SetSQLColumnMapping.
        /// </summary>
        protected override Dictionary<string, string> GetColumnMapping()
        {
            return new Dictionary<string, string>
                {
					{"obchodniJmeno", "Obchodní jméno"},
                    {"ulice", "Ulice"},
                    {"cisloEvidencni", "Číslo evidenční"},
                    {"cisloPopisne", "Č.p."},
                    {"cisloOrientacni", "Č.o."},
                    {"psc", "PSČ"},
                    {"obec", "Obec"},
                    {"dorucovaciPosta", "Doručovací pošta"},
                    {"iC", "IČ"},
                    {"dIC", "DIČ"},
                    {"iCZahranici", "Zahraniční účastník"},
                    {"rodneCislo", "RČ"},
                    {"prijmeni", "Příjmení"},
                    {"jmeno", "Jméno"},
                    {"titulPred", "Titul před"},
                    {"titulZa", "Titul za"},
                    {"ucet", "Bankovní účet"},
                    {"iban", "IBAN - pro dotace EU"},
                    {"swift", "SWIFT kód - pro dotace EU"},
                    {"kontakt", "Kontaktní osoba"},
                    {"kontaktTelefon", "Telefon"},
                    {"kontaktFax", "Fax"},
                    {"kontaktEmail", "E-mail"},
                    {"statutar", "Stat. zást. účast"},
                    {"statutarFunkce", "Funkce"},
                    {"statutarTelefon", "Telefon"},
                    {"statutarFax", "Fax"},
                    {"statutarEmail", "E-mail"},
                    {"platnostOd", "Od:"},
                    {"platnostDo", "Do:"},
                
                };
        }
        /// <summary>
        /// Gives each of the thirty keys its SQL expression, always the same name prefixed with
        /// HL., e.g. psc becomes HL.psc. A key added to GetColumnMapping needs a matching line
        /// here.
        /// </summary>
        protected override void SetSQLColumnMapping()
        {
            base.SetSQLColumnMappingGrid("obchodniJmeno", "HL.obchodniJmeno");
		    base.SetSQLColumnMappingGrid("ulice", "HL.ulice");
		    base.SetSQLColumnMappingGrid("cisloEvidencni", "HL.cisloEvidencni");
		    base.SetSQLColumnMappingGrid("cisloPopisne", "HL.cisloPopisne");
		    base.SetSQLColumnMappingGrid("cisloOrientacni", "HL.cisloOrientacni");
		    base.SetSQLColumnMappingGrid("psc", "HL.psc");
		    base.SetSQLColumnMappingGrid("obec", "HL.obec");
		    base.SetSQLColumnMappingGrid("dorucovaciPosta", "HL.dorucovaciPosta");
		    base.SetSQLColumnMappingGrid("iC", "HL.iC");
		    base.SetSQLColumnMappingGrid("dIC", "HL.dIC");
		    base.SetSQLColumnMappingGrid("iCZahranici", "HL.iCZahranici");
		    base.SetSQLColumnMappingGrid("rodneCislo", "HL.rodneCislo");
		    base.SetSQLColumnMappingGrid("prijmeni", "HL.prijmeni");
		    base.SetSQLColumnMappingGrid("jmeno", "HL.jmeno");
		    base.SetSQLColumnMappingGrid("titulPred", "HL.titulPred");
		    base.SetSQLColumnMappingGrid("titulZa", "HL.titulZa");
		    base.SetSQLColumnMappingGrid("ucet", "HL.ucet");
		    base.SetSQLColumnMappingGrid("iban", "HL.iban");
		    base.SetSQLColumnMappingGrid("swift", "HL.swift");
		    base.SetSQLColumnMappingGrid("kontakt", "HL.kontakt");
		    base.SetSQLColumnMappingGrid("kontaktTelefon", "HL.kontaktTelefon");
		    base.SetSQLColumnMappingGrid("kontaktFax", "HL.kontaktFax");
		    base.SetSQLColumnMappingGrid("kontaktEmail", "HL.kontaktEmail");
		    base.SetSQLColumnMappingGrid("statutar", "HL.statutar");
		    base.SetSQLColumnMappingGrid("statutarFunkce", "HL.statutarFunkce");
		    base.SetSQLColumnMappingGrid("statutarTelefon", "HL.statutarTelefon");
		    base.SetSQLColumnMappingGrid("statutarFax", "HL.statutarFax");
		    base.SetSQLColumnMappingGrid("statutarEmail", "HL.statutarEmail");
		    base.SetSQLColumnMappingGrid("platnostOd", "HL.platnostOd");
		    base.SetSQLColumnMappingGrid("platnostDo", "HL.platnostDo");
        }     
        public override Type GetTypeOfEditForm()
            {
            return typeof(PanelProjektUcastnik);
            }

        /// <summary>
        /// Each call creates a new cProjektUcastnik tied to the current session ID, so separate
        /// calls never share an object.
        /// </summary>
        public override SmallBaseObject GetBusinessObject()
        {
            return new cProjektUcastnik(Session.Current.ID);
        }

		/// <summary>
		/// History object name; it is the load name _eProjektUcastnik with an isp prefix.
		/// </summary>
		public override string SQLObjectNameProHistorii
		{
			get
			{
				return "isp_eProjektUcastnik";
			}
		}

    }
    

}

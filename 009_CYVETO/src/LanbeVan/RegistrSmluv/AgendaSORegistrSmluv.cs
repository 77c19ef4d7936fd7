/*
 * Grid agenda listing contract-register documents of cSORegistrSmluv. The Gen class supplies
 * everything the base AgendaGrid asks for: column captions, grid-to-SQL column mapping on alias
 * HL, dropdown filters for type and state, the edit form type, a new business object, the menu,
 * the object name used for history, and the unique column. AgendaSORegistrSmluv adds only
 * constructors. The keys in GetColumnMapping, SetSQLColumnMapping and SetFilterTypeMapping are the
 * same grid column names, so renaming a column means changing it in all three.
 */
using System;
using System.Collections.Generic;
using CYVETO.XAMLControls.Custom;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Agendy;
using CYVETO.WinControls;
using System.Collections;



namespace CYVETO.LanbeVan.RegistrSmluv
{
    public class AgendaSORegistrSmluvGen : AgendaGrid, IUniqueColumns
    {
        #region Konstruktory agendy
        public AgendaSORegistrSmluvGen(IDefiniceAgendy agenda) : base(agenda) { }

        public AgendaSORegistrSmluvGen(PraAgenda.NoInitializeEnum ee) : base(ee) { }

        public AgendaSORegistrSmluvGen(PraAgenda nadAgenda, Hashtable addp,
		   string IDAgendy, string idForXML, string nadpisNadAgendou)
            : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou) { }
        #endregion Konstruktory agendy

        #region Virtual methods
        public override string ProceduraProNacteni
        {
            // The same name is returned by SQLObjectNameProHistorii and used as the source of both
            // filter dropdowns.
            get { return "cSORegistrSmluv"; }
        }
        #endregion

        #region Overrides
        protected override Dictionary<string, string> GetColumnMapping()
        {
            // Keys are grid column names and values are the Czech captions shown to the user.
            // There are sixteen entries, matching the sixteen SQL mappings below.
            return new Dictionary<string, string>()
				{			
					{"cisloDokladu", "Číslo dokladu"},
					{"cisloDokladuRS", "ID dokladu z RS"},
					{"typDokladuRSLong", "Typ dokladu"},
					{"datumDoruceni", "Datum doručení"},
					{"datumExportu", "Datum exportu"},
					{"datumZverejneniRS", "Datum zveřejnění v RS"},
					{"odpovednaOsobaJmeno", "Odpovědná osoba - jméno"},
					{"odpovednaOsobaPrijmeni", "Odpovědná osoba - příjmení"},
					{"odpovednaOsobaPozice", "Odpovědná sosba - pozice"},
					{"cisloSmlouvy", "Číslo smlouvy"},
					{"cisloSmlouvyRS", "ID smlouvy v RS"},
					{"datumPodpisuSmlouvy", "Datum podpisu smlouvy"},
					{"cisloObjednavky", "Číslo objednávky"},
					{"cisloObjednavkyRS", "ID objednávky v RS"},
					{"datumVystaveniObjednavky", "Datum vystavení objednávky"},
					{"stavLong", "Stav"}
				};
        }

        /// <summary>
        /// Most columns map one to one to HL columns. The two "Long" display columns,
        /// typDokladuRSLong and stavLong, map to the stored code columns HL.typDokladuRS and
        /// HL.stav.
        /// </summary>
        protected override void SetSQLColumnMapping()
        {
            SetSQLColumnMappingGrid("cisloDokladu", "HL.cisloDokladu"); 
            SetSQLColumnMappingGrid("cisloDokladuRS", "HL.cisloDokladuRS");
            SetSQLColumnMappingGrid("typDokladuRSLong", "HL.typDokladuRS");
            SetSQLColumnMappingGrid("datumDoruceni", "HL.datumDoruceni");
            SetSQLColumnMappingGrid("datumExportu", "HL.datumExportu");
            SetSQLColumnMappingGrid("datumZverejneniRS", "HL.datumZverejneniRS");
            SetSQLColumnMappingGrid("odpovednaOsobaJmeno", "HL.odpovednaOsobaJmeno");
            SetSQLColumnMappingGrid("odpovednaOsobaPrijmeni", "HL.odpovednaOsobaPrijmeni");
            SetSQLColumnMappingGrid("odpovednaOsobaPozice", "HL.odpovednaOsobaPozice");
            SetSQLColumnMappingGrid("cisloSmlouvy", "HL.cisloSmlouvy");
            SetSQLColumnMappingGrid("cisloSmlouvyRS", "HL.cisloSmlouvyRS");
            SetSQLColumnMappingGrid("datumPodpisuSmlouvy", "HL.datumPodpisuSmlouvy");
            SetSQLColumnMappingGrid("cisloObjednavky", "HL.cisloObjednavky");
            SetSQLColumnMappingGrid("cisloObjednavkyRS", "HL.cisloObjednavkyRS");
            SetSQLColumnMappingGrid("datumVystaveniObjednavky", "HL.datumVystaveniObjednavky");
            SetSQLColumnMappingGrid("stavLong", "HL.stav");
        }

        protected override void SetFilterTypeMapping()
        {
            // Each coded column gets a dropdown filled from cSORegistrSmluv plus the column name.
            // SetFilterColumnMapping then points the filter of the "Long" display column at the
            // raw code column, consistent with the SQL mapping above.
            SetFilterTypeMappingGrid("typDokladuRSLong", new WinControls.Custom.DropDownSeznam("cSORegistrSmluv", "typDokladuRS"));
            GridProZobrazeniDat.SetFilterColumnMapping("typDokladuRSLong", "typDokladuRS");
			SetFilterTypeMappingGrid("stavLong", new WinControls.Custom.DropDownSeznam("cSORegistrSmluv", "stav"));
            GridProZobrazeniDat.SetFilterColumnMapping("stavLong", "stav");				
	    }

        public override Type GetTypeOfEditForm()
        {
            // Type of the form opened to edit or add a row.
            return typeof(frmSORegistrSmluvAdd);
        }

        public override SmallBaseObject GetBusinessObject()
        {
            // A new empty object bound to the current session ID.
            return new cSORegistrSmluv(CYVETO.CYVETOFramework.Session.Current.ID);
        }

        protected override CYVETOObecneMenu GetMenu()
        {
            CYVETOObecneMenu menu = new CYVETOObecneMenu(this, null, null);
			// The menu is first filled automatically. SetItems is then given print, print history,
			// refresh and refresh criteria.
			menu.AutomatickyVyplnPolozky();			
			menu.SetItems(menu.ItemPrint, menu.ItemPrintHistory, menu.ItemRefresh, menu.ItemRefreshCriteria); 
            return menu;
        }

        public override string SQLObjectNameProHistorii
        {
            get { return "cSORegistrSmluv"; }
        }

		#endregion

		public string GetUniqueColumns()
        {
            // cisloDokladu identifies a row; it is one of the grid keys mapped above.
            return "cisloDokladu";
        }
    }

	/// <summary>
	/// Exposes only the two shorter constructors. The five-argument constructor of the Gen class is
	/// not forwarded, so it cannot be used to create this type.
	/// </summary>
	public class AgendaSORegistrSmluv : AgendaSORegistrSmluvGen
    {
		#region Konstruktory agendy
		public AgendaSORegistrSmluv(IDefiniceAgendy agenda) : base(agenda) { }

        public AgendaSORegistrSmluv(PraAgenda.NoInitializeEnum ee) : base(ee) { }
        #endregion Konstruktory agendy
    }
}

/*
 * Defines the grid agenda for report timers. Rows come from the cRDTimerAgenda source, and columns
 * get Czech captions plus SQL expressions for searching. Editing uses frmRDTimer with a cRDTimer
 * business object. The detail area shows the timer's sent e-mail log, linked by cRDTimer_id.
 * GetMenu adds two custom items whose handlers do nothing here, so subclasses supply the add and
 * start actions by overriding them.
 */
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Agendy;
using System;
using System.Collections.Generic;

namespace CYVETO.CYVETOFramework.RDReports
{
	#region AgendaRDTimerGen
	public class AgendaRDTimerGen : AgendaGrid
	{
		#region Constructors
		/// <summary> Konstruktor agendy. </summary>
		public AgendaRDTimerGen(CYVETOFramework.IDefiniceAgendy agenda)
			: base(agenda) { }

		public AgendaRDTimerGen(CYVETOFramework.PraAgenda.NoInitializeEnum ee)
			: base(ee) { }

		public AgendaRDTimerGen(PraAgenda nadAgenda, System.Collections.Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
			: base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou) { }
		#endregion

		#region PraAgenda + AgendaGrid
		/// <summary>
		/// Name of the source the grid loads its rows from.
		/// </summary>
		public override string ProceduraProNacteni
		{
			get
			{
				return "cRDTimerAgenda";
			}
		}
		#endregion PraAgenda

		#region Controls
		#endregion Controls

		#region Menu
		/// <summary>
		/// Both items are created in GetMenu, so they stay null until the menu is built.
		/// </summary>
		protected AvItem menuItemPridatCustom, menuItemSpustCasovac;
		#endregion Menu

		#region AgendaGrid
		/// <summary> Vraci zakladni mapovani jmen sloupcu Gridu na Textove popisy (vyhledavaci nabidka). </summary>
		protected override Dictionary<string, string> GetColumnMapping()
		{
			// Keys must match the grid column names and the keys used in SetSQLColumnMapping.
			// casSpusteni and casSpusteniTime share a caption, as do nasledujiciOdeslani and
			// nasledujiciOdeslaniLong.
			return new Dictionary<string, string>
				{
					{ "nasledujiciOdeslaniLong","Následující odeslání" },
					{ "casSpusteniTime","Čas spuštění" },
					{ "nazev","Název" },
					{ "vychozi","Výchozí" },
					{ "popis","Popis" },
					{ "typCasovani","Typ časování" },
					{ "casSpusteni","Čas spuštění" },
					{ "pevneDatum","Pevné datum" },
					{ "tydne","Týdně" },
					{ "mesicne","Měsíčně" },
					{ "denVMesici","Den v měsíci" },
					{ "zacatek","Začátek" },
					{ "rozsahOpakovani","Rozsah opakování" },
					{ "konecPocet","Konec po" },
					{ "konecDatum","Datum ukončení" },
					{ "filtr","Filtr" },
					{ "formatSestavy","Formát sestavy" },
					{ "mailSubject","Předmět e-mailu" },
					{ "mailBody","Obsah" },
					{ "nasledujiciOdeslani","Následující odeslání" },
					{ "posledniOdeslani","Poslední odeslání" },
					{ "pocetOdeslani","Počet odeslání" },
					{ "zipovat","Zipovat" },
					{ "podepsatSestavu","Podepsat sestavu" },
					{ "casoveRazitko","Časové razítko" }
				};
		}
		/// <summary>
		/// Each call ties a grid column to the SQL expression used when filtering on it; most
		/// columns map straight onto the HL table.
		/// </summary>
		protected override void SetSQLColumnMapping()
		{
			SetSQLColumnMappingGrid("typCasovani", "HL.typCasovani");
			SetSQLColumnMappingGrid("casSpusteni", "HL.casSpusteni");
			SetSQLColumnMappingGrid("pevneDatum", "HL.pevneDatum");
			SetSQLColumnMappingGrid("tydne", "HL.tydne");
			SetSQLColumnMappingGrid("mesicne", "HL.mesicne");
			SetSQLColumnMappingGrid("denVMesici", "HL.denVMesici");
			SetSQLColumnMappingGrid("konecPocet", "HL.konecPocet");
			SetSQLColumnMappingGrid("konecDatum", "HL.konecDatum");
			SetSQLColumnMappingGrid("filtr", "HL.filtr");
			SetSQLColumnMappingGrid("formatSestavy", "HL.formatSestavy");
			SetSQLColumnMappingGrid("mailSubject", "HL.mailSubject");
			SetSQLColumnMappingGrid("nasledujiciOdeslani", "HL.nasledujiciOdeslani");
			SetSQLColumnMappingGrid("posledniOdeslani", "HL.posledniOdeslani");
			SetSQLColumnMappingGrid("pocetOdeslani", "HL.pocetOdeslani");
			SetSQLColumnMappingGrid("zacatek", "HL.zacatek");
			SetSQLColumnMappingGrid("rozsahOpakovani", "HL.rozsahOpakovani");
			SetSQLColumnMappingGrid("zipovat", "HL.zipovat");
			SetSQLColumnMappingGrid("mailBody", "HL.mailBody");
			SetSQLColumnMappingGrid("nazev", "HL.nazev");
			SetSQLColumnMappingGrid("popis", "HL.popis");
			SetSQLColumnMappingGrid("podepsatSestavu", "HL.podepsatSestavu");
			SetSQLColumnMappingGrid("casoveRazitko", "HL.casoveRazitko");
			// A value of 9999-12-31 or later comes out as NULL, while any earlier date passes
			// through unchanged.
			SetSQLColumnMappingGrid("nasledujiciOdeslaniLong", "(case when HL.nasledujiciOdeslani < '9999-12-31' then HL.nasledujiciOdeslani else NULL end)");
			// Keeps only the time of day of casSpusteni.
			SetSQLColumnMappingGrid("casSpusteniTime", "CAST(HL.[casSpusteni] as time)");
			// Shows the data source name from alias RDDZ when the timer has a cRDDatovyZdroj_id;
			// otherwise it shows jmeno from alias RDRD.
			SetSQLColumnMappingGrid("vychozi","(case when HL.cRDDatovyZdroj_id is not null then RDDZ.nazev else RDRD.jmeno end)");
		}
		public override Type GetTypeOfEditForm()
		{
			return typeof(CYVETOFramework.RDReports.frmRDTimer);
		}
		public override SmallBaseObject GetBusinessObject()
		{
			return new cRDTimer(Session.Current.ID);
		}

		/// <summary>
		/// Builds a new mail log list on every call. The six column names pair with the six
		/// captions by position, and log rows link to the timer's id through cRDTimer_id.
		/// </summary>
		protected virtual XAMLControls.Agendy.frmGridSeznam getRDTimerDetailTab()
		{
			var detailAgenda = "cRDTimerMailLogAgenda";
			XAMLControls.Agendy.frmGridSeznam f = new XAMLControls.Agendy.frmGridSeznam(detailAgenda,
				new string[]
				{
					"mailTo",
					"datumOdeslani",
					"hashPrilohy",
					"velikostPrilohy",
					"dobaZpracovani",
					"status"
				},
				new string[]
				{
					"Příjemce",
					"Datum odeslání",
                    "Hash přílohy",
                    "Velikost přílohy (kB)",
                    "Čas zpracování přílohy (ms)",
					"Status"
				},
				false, "id", "cRDTimer_id");

			return f;
		}

		public override object SestavDetailX()
		{
			// The base may return no tab. In that case one is created around a mail log list and
			// set as the list's synchronization target. In either case another mail log list is
			// then added as the Odeslané e-maily tab.
			XAMLControls.Agendy.CYVETODetailTabProAgendu detailTab = (XAMLControls.Agendy.CYVETODetailTabProAgendu)base.SestavDetailX();

			if (detailTab == null)
			{
				detailTab = new CYVETO.XAMLControls.Agendy.CYVETODetailTabProAgendu(getRDTimerDetailTab());
				Seznam.ObjektProSynchronizaci = detailTab;
			}

			detailTab.AddFormAsTabPage(getRDTimerDetailTab(), "Odeslané e-maily", -1);
			return detailTab;
		}

		protected override CYVETO.XAMLControls.Agendy.CYVETOObecneMenu GetMenu()
		{
			// Starts from the standard items and then adds two custom ones.
			var cyvetoMenu = new CYVETO.XAMLControls.Agendy.CYVETOObecneMenu(this, null, null);
			cyvetoMenu.AutomatickyVyplnPolozky();

			menuItemPridatCustom = new CYVETO.XAMLControls.Agendy.AvItem(CYVETO.XAMLControls.Agendy.MenuItemType.ItemMenu, cyvetoMenu);
			menuItemPridatCustom.ID = "menuItemPridatCustom";
			menuItemPridatCustom.Label = "&Přidat";
			menuItemPridatCustom.Description = "";
			menuItemPridatCustom.Action += new System.ComponentModel.CancelEventHandler(menuItemPridatCustom_OnItemClick);

			// OR-ing NevidetelnaPolozka into Group hides delete while keeping its other group
			// flags; the start item below gets the same flag.
			cyvetoMenu.ItemDelete.Group |= CYVETO.XAMLControls.Agendy.CYVETOObecneMenu.NevidetelnaPolozka;
			

			menuItemSpustCasovac = new CYVETO.XAMLControls.Agendy.AvItem(CYVETO.XAMLControls.Agendy.MenuItemType.ItemMenu, cyvetoMenu);
			menuItemSpustCasovac.ID = "menuItemSpustCasovac";
			menuItemSpustCasovac.Label = "Spus&ť časovač";
			menuItemSpustCasovac.Description = "";
			menuItemSpustCasovac.Action += new System.ComponentModel.CancelEventHandler(menuItemSpustCasovac_OnItemClick);
			menuItemSpustCasovac.Group |= CYVETO.XAMLControls.Agendy.CYVETOObecneMenu.NevidetelnaPolozka;


			// This array fixes the order of items in the menu, with menuItemPridatCustom placed
			// before the standard add.
			cyvetoMenu.SetItems(new CYVETOFramework.AvSeznamMenu.Item[]{menuItemPridatCustom, cyvetoMenu.ItemAdd, cyvetoMenu.ItemEdit, cyvetoMenu.ItemDelete, menuItemSpustCasovac,
                cyvetoMenu.ItemPrint, cyvetoMenu.ItemPrintHistory, cyvetoMenu.ItemRefresh, cyvetoMenu.ItemRefreshCriteria });

			return cyvetoMenu;
		}
		/// <summary>
		/// Object name used for this agenda's history.
		/// </summary>
		public override string SQLObjectNameProHistorii
		{
			get { return "cRDTimer" ;}
		}
		#endregion AgendaGrid

		#region Nezobrazovane metody
		#endregion Nezobrazovane metody

		#region UserCodes

		/// <summary>
		/// Hooks for subclasses; without an override the custom add and start items do nothing.
		/// </summary>
		protected virtual void menuItemPridatCustom_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			return;
		}

		protected virtual void menuItemSpustCasovac_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			return;
		}


		#endregion UserCodes
	}
	#endregion AgendaRDTimerGen
}

/*
 * Presents report timer records in a grid agenda built on a generated base. It hides the schedule,
 * filter and mail-body columns, shows two columns as long date-times, and picks which add item to
 * remove by whether the agenda ID starts with "Pod". The custom add first asks for a data source
 * and a report definition in a dialog, stores their keys in two fields, and then triggers the
 * standard add action. Another menu item runs the selected timer on the server and then refreshes
 * its row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using CYVETO.XAMLControls.Agendy;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.Custom;
using CYVETO.WinControls.Custom;

namespace CYVETO.CYVETOFramework.RDReports
{
	public class AgendaRDTimer : AgendaRDTimerGen
	{
		/// <summary>
		/// Set from the optional constructor arguments or from the source dialog before an add, and
		/// empty by default.
		/// </summary>
		internal string CRDDatovyZdroj_id;
		internal string CRDReportDefinition_id;

		public AgendaRDTimer(IDefiniceAgendy agenda)
			: base(agenda)
		{
		}

		public AgendaRDTimer(PraAgenda nadAgenda, Hashtable addp, string idAgendy, string idForXml, string nadpisAgendy, string cRDDatovyZdroj_id = "", string cRDReportDefinition_id = "")
			: base(nadAgenda, addp, idAgendy, idForXml, nadpisAgendy)
		{
			CRDDatovyZdroj_id = cRDDatovyZdroj_id;
			CRDReportDefinition_id = cRDReportDefinition_id;
		}

		public AgendaRDTimer(PraAgenda.NoInitializeEnum ee)
			: base(ee)
		{
		}

		public override void AfterInitGridProZobrazeniDat()
		{
			gridProZobrazeniDat.LongDateTimeColumns = new string[] { "nasledujiciOdeslaniLong", "posledniOdeslani" };
		}

		protected override CYVETOObecneMenu GetMenu()
		{
			CYVETOObecneMenu menu = base.GetMenu();

			// Agendas whose ID starts with "Pod" lose the custom add item and keep the plain one.
			// All others lose the plain add, so adding goes through the source dialog.
			if (ID.StartsWith("Pod"))
				menu.RemoveItem(menuItemPridatCustom);
			else
				menu.RemoveItem(menu.ItemAdd);
			
			return menu;
		}

		protected override Dictionary<string, string> GetColumnMapping()
		{
			Dictionary<string, string> idAgendaToGridColumnMapping = base.GetColumnMapping();
			idAgendaToGridColumnMapping.Remove("nasledujiciOdeslani");
			idAgendaToGridColumnMapping.Remove("casSpusteni");
			idAgendaToGridColumnMapping.Remove("filtr");
			idAgendaToGridColumnMapping.Remove("tydne");
			idAgendaToGridColumnMapping.Remove("mesicne");
			idAgendaToGridColumnMapping.Remove("denVMesici");
			idAgendaToGridColumnMapping.Remove("mailBody");
			return idAgendaToGridColumnMapping;
		}

		protected override void SynchronizeNonCommonItems(string UID, DataRow dr)
		{
			// The run-timer item is enabled only while a row is selected, that is, while dr is not
			// null.
			SetEnableOnMenuItem(menuItemSpustCasovac, dr != null);
		}

		protected override void menuItemPridatCustom_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			frmRDTimerSource frm = new frmRDTimerSource(this);

			if (frm.ShowAsDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// The keys are stored before the add action runs. Cancelling the dialog leaves
				// them unchanged and adds nothing.
				CRDDatovyZdroj_id = frm.cisDatovyZdroj.Key;
				CRDReportDefinition_id = frm.cisReportDefinition.Key;
				CYVETOMenu.ItemAdd.AvItem_AddToGrid_Action(null, e);
			}
		}

		protected override void menuItemSpustCasovac_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string id = GridProZobrazeniDat.CurrentDataRow["id"].ToString();
			DBGuid admUID = Session.Current.ID;
			cRDTimer c = new cRDTimer(Session.Current.ID);
			// ClientLoad returns the loaded record, which replaces the empty instance built just
			// above.
			c = (cRDTimer) c.ClientLoad(id);
			cRDTimerSingl_Proxy.SpustCasovac(admUID, c, Session.Current.DbServerName.ToString(), Session.Current.DbName.ToString());
			// Reloads only this row after the timer has run.
			GridProZobrazeniDat.RefreshRow(id, false);
		}

		protected override frmGridSeznam getRDTimerDetailTab()
		{
			var form = base.getRDTimerDetailTab();
			form.LongDateTimeColumns = new string[] { "datumOdeslani" };
			return form;
		}
	}
}

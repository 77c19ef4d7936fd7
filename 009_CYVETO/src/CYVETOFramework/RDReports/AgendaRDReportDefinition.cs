/*
 * Provides the agenda for report definitions and its edit form. The agenda passes a non-admin flag
 * to its forms. It exports selected definitions to an .rd file and imports one back through
 * cRDReportDefinitionSingl_Proxy. It disables edit and delete for rows owned by another user
 * unless they are shared, and picks one of two editor forms when editing. Outside detail mode, the
 * form hosts a ReportDesignController that AdjustControls creates. Loading, saving and
 * NactiDefiniciZAgendy all work through that controller, so AdjustControls must run before them.
 */
using CYVETO.Prizpusobeni;
using CYVETO.SpolCiselniky.RD;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces.Reports;
using CYVETO.CYVETOFramework.RD;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Agendy;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.XAMLControls.Reports.Designer;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using System.Windows;


namespace CYVETO.CYVETOFramework.RDReports
{
	#region AgendaRDReportDefinition
	public class AgendaRDReportDefinition : AgendaRDReportDefinitionGen
	{
		public AgendaRDReportDefinition(IDefiniceAgendy agenda) : base(agenda) { }

		#region Parametry prerenos
		/// <summary>
		/// Administrators get an empty table, so the adminSestav key is absent for them; every
		/// other user gets adminSestav set to false.
		/// </summary>
		protected override Hashtable GetAdditionalParams()
		{
			bool adm = Session.Current.Rights.IsAccessExecute("cRDReportDefinition_AdministratorSestav");
			Hashtable ret = new Hashtable();
			if (!adm) ret.Add("adminSestav", false);

			return ret;
		}
		#endregion


		/// <summary>
		/// Takes id and nadpis from the current grid row and opens the timer subagenda for that
		/// report, passing an empty string as the second argument.
		/// </summary>
		protected override void menuItemTimer_OnItemClick(object sender, CancelEventArgs e)
		{
			var reportId = GridProZobrazeniDat.CurrentDataRow["id"].ToString();
			var reportNazev = GridProZobrazeniDat.CurrentDataRow["nadpis"].ToString();

			ReportsUtils.SpustPodAgenduRDTimer(this, reportNazev, "", reportId);

		}


		#region Import/Export 

		/// <summary>
		/// Export and import both use this, so both dialogs filter on .rd files and append rd when
		/// the user types no extension.
		/// </summary>
		private void initFileDialog(FileDialog fd)
		{
			fd.Filter = "Definice sestavy|*.rd";
			fd.DefaultExt = "rd";
		}

		/// <summary>
		/// Menu pro export definice sestav
		/// </summary>
		protected override void menuItemExport_OnItemClick(object sender, CancelEventArgs e)
		{

			SaveFileDialog gen = new SaveFileDialog();
			initFileDialog(gen);
			if (gen.ShowDialog() == true)
			{
				string okno = CYVETOAplication.Instance.cekaciOkno.NahodOkno("Export definic sestavy zdrojů...");
				try
				{
					var selectedReports = GridProZobrazeniDat.GetSelectedRows();
					// Each selected row's id is parsed as a Guid. All chosen definitions go to the
					// proxy in one request and come back as a single XML string.
					Guid[] reportGuids = selectedReports.Rows.Cast<DataRow>().Select(row => Guid.Parse(row["id"].ToString())).ToArray();
					string xml = cRDReportDefinitionSingl_Proxy.ExportReport(Session.Current.ID, reportGuids);
					// Overwrites any existing file at the chosen path.
					File.WriteAllText(gen.FileName, xml);
				}
				finally
				{
					// Runs in finally, so the wait window closes even when the export throws.
					CYVETOAplication.Instance.cekaciOkno.ShodOkno(okno);
				}
			}
		}

		/// <summary>
		/// Menu pro import jedne definice sestavy.
		/// </summary>
		protected override void menuItemImport_OnItemClick(object sender, CancelEventArgs e)
		{
			// Stays null when the dialog is cancelled, so the protocol dialog below appears only
			// after an import has returned.
			RDProtocol result = null;
			var gen = new OpenFileDialog();
			initFileDialog(gen);
			if (gen.ShowDialog() == true)
			{
				var okno = CYVETOAplication.Instance.cekaciOkno.NahodOkno("Import definic sestav ...");
				try
				{
					var xml = File.ReadAllText(gen.FileName);
					result = cRDReportDefinitionSingl_Proxy.ImportReport(Session.Current.ID, xml);
				}
				finally
				{
					// Runs in finally, so the grid reloads even if reading or importing fails; the
					// reload happens before the wait window closes.
					GridProZobrazeniDat.RefreshDataset();
					CYVETOAplication.Instance.cekaciOkno.ShodOkno(okno);

				}
			}

			if (result != null)
			{
				// The protocol returned by the import is shown as text in frmShowError.
				frmShowError td = new frmShowError(result.ToString(), "", Session.Current.ID);
				td.ShowDialog();
			}
		}

		#endregion

		#region specificka prava k otevrenym oknum

		/// <summary>
		/// After the base handling, rows owned by the current user stay editable. Rows owned by
		/// others are editable only when their disposition is Shared.
		/// </summary>
		protected override void SynchronizeNonCommonItems(string UID, DataRow dr)
		{
			base.SynchronizeNonCommonItems(UID, dr);
			if (dr != null)
			{
				bool edit = true;
				if (dr.Field<Guid>("cUzivatel_id_vlastnik") != Session.Current.CUzivatel_id.ToGuid())
				{
					// Only the first character of the trimmed dispozice value is looked up in
					// DispositionCharToEnum, so the column must hold a non-blank value whose first
					// character is a key of that map.
					var disp = DispositionConvert.DispositionCharToEnum[dr.Field<string>("dispozice").Trim()[0]];
					if (disp != DispositionEnum.Shared)
					{
						edit = false;
					}
			}
				// With a null row nothing is changed here, so edit and delete keep whatever state
				// the base method set.
				SetEnableOnMenuItem(CYVETOMenu.ItemEdit, edit);
				SetEnableOnMenuItem(CYVETOMenu.ItemDelete, edit);
		}
		}

		#endregion


		/// <summary>
		/// Opens the designer editor for a new definition; Nacti gets nulls because there is no row
		/// to load.
		/// </summary>
		protected override void menuPridatDesigner_OnItemClick(object sender, CancelEventArgs e)
		{
			frmRDReportDefinitionFormEditor frm = new frmRDReportDefinitionFormEditor(this);
			frm.NadpisNadForm = NadpisNadAgendou;
			frm.RefreshObject = GridProZobrazeniDat;
			frm.ItemType = MenuItemType.ItemAdd;
			frm.Nacti(null,null);
			frm.ShowAsForm(this);
		}
		


		protected override void menuOpravit_OnItemClick(object sender, CancelEventArgs e)
		{
			// A row number of -1 means there is no current row, and then no form opens.
			if (GridProZobrazeniDat.CurrentRowNumber > -1)
			{
				Guid _id = GridProZobrazeniDat.CurrentDataRow.Field<Guid>("id");
				// Reports that already have any field definition open in
				// frmRDReportDefinitionFormEditor; all others open in frmRDReportDefinition. Both
				// forms get the same title, refresh target and edit mode.
				if (cRDFieldDefinition.ExistsRecords(Session.Current.ID, HL => HL.CRDReportDefinition_id.ToGuid() == _id))
				{
					var frm = new frmRDReportDefinitionFormEditor(this);
					frm.NadpisNadForm = NadpisNadAgendou + " - oprava ";
					frm.RefreshObject = GridProZobrazeniDat;
					frm.ItemType = MenuItemType.ItemEdit;
					frm.Nacti(GridProZobrazeniDat.CurrentDataRow["id"].ToString(), GridProZobrazeniDat.CurrentDataRow);
					frm.ShowAsForm(this);
}
				else
				{
				var frm = new frmRDReportDefinition(this);
				frm.NadpisNadForm = NadpisNadAgendou + " - oprava ";
				frm.RefreshObject = GridProZobrazeniDat;
				frm.ItemType = MenuItemType.ItemEdit;
				frm.Nacti(GridProZobrazeniDat.CurrentDataRow["id"].ToString(), GridProZobrazeniDat.CurrentDataRow);
				frm.ShowAsForm(this);
			}
			}
		}

		#region Konstruktory
		public AgendaRDReportDefinition(PraAgenda.NoInitializeEnum ee)
			: base(ee)
		{ }

		#endregion

	}
	#endregion AgendaRDReportDefinition

	#region frmRDReportDefinition
		public partial class frmRDReportDefinition : CYVETOFormUlozAPridej<cRDReportDefinition>, IRDReportDefinitionWindow, IDetailForm
	{
		#region Vlastni implementace
		/// <summary>
		/// Created only in the non-detail branch of AdjustControls. Saving, loading and
		/// NactiDefiniciZAgendy use it.
		/// </summary>
		ReportDesignController reportDesignControler;
		protected override void AdjustControls()
		{
			// In detail mode the plain detail grid is shown. Otherwise the placeholder hosts the
			// designer editor built around a DataSourceSelector, outside the scroll view.
			if (JsemVDetailu)
			{
				//detail reportu
				txtPlaceholder.Visibility = Visibility.Collapsed;
				txtDetailGrid.Visibility = Visibility.Visible;
			}
			else
			{
				//seznam reportu
				txtDetailGrid.Visibility = Visibility.Collapsed;
				txtPlaceholder.Visibility = Visibility.Visible;
				DoCYVETOFormuVlozitDoScrollView = false;

				reportDesignControler = new ReportDesignController();
				txtPlaceholder.Content = reportDesignControler.CreateEditorControl(new XAMLControls.Reports.Controls.DataSourceSelector());
			}

			base.AdjustControls();
		}

		public override void ShowAsForm(PraAgenda agenda)
		{
			base.ShowAsForm(agenda);
			// Manual sizing is set before maximizing so the window is not sized back to its
			// content.
			Thisform.SizeToContent=SizeToContent.Manual ;
			Thisform.WindowState = WindowState.Maximized;
		}

		/// <summary>
		/// Always passes validation; it only re-maximizes the window.
		/// </summary>
		public override bool CheckControl() 
		{
			Thisform.WindowState = WindowState.Maximized;
			return true;
		}

		protected override NH_ulozObjektBezRefreshATryCatch ulozObjektBezRefreshATryCatch(DataDoFormuPoAkciEnum poAkci)
		{
			// Detail mode saves through the base class. In designer mode a blank design ID is
			// first replaced with a new GUID. Success then depends only on GetCopyOfReportDesign
			// returning a value, and the reported saved ID is BusObject.ID.
			if (JsemVDetailu) return base.ulozObjektBezRefreshATryCatch(poAkci);
			NH_ulozObjektBezRefreshATryCatch ret = new NH_ulozObjektBezRefreshATryCatch(false, null);
			try
		{
				if (String.IsNullOrWhiteSpace(reportDesignControler.ReportDesign.ID))
					reportDesignControler.ReportDesign.ID = Guid.NewGuid().ToString();

				var reportWithDBDifferences = reportDesignControler.GetCopyOfReportDesign(BusObject, true);



				if (reportWithDBDifferences != null)
				{
					ret.SavedObject_ID = this.BusObject.ID;
					ret.Success = true; 
				}
				else
					ret.Success = false;
			}
			catch (Exception ex)
			{
				// Errors are shown to the user and turned into a failed result instead of
				// propagating.
				CYVETOErrors.UserErrors(ex);
				ret.Success = false;
			}
			return ret;

		}

		protected override void AfterDataDoFormu(DataDoFormuPoAkciEnum poAkci)
		{
			
			// Only existing definitions in designer mode are loaded. The proxy copies the business
			// object into a fresh ReportDesignData, and the controller then shows that design.
			if ((!JsemVDetailu) && (!BusObject.JeToNovyObjekt))
			{
				ReportDesignData reportDesign = new ReportDesignData();   //local object of type return by server
				reportDesign = cRDReportDefinitionSingl_Proxy.CopyReportDesign(this.BusObject, reportDesign) as ReportDesignData;

				reportDesignControler.Load(reportDesign);
			}
		}
		#endregion

		#region Voláno z RD
		/// <summary>
		/// Bundles the data source, definition, column list, group list and column mapping for the
		/// proxy, which builds the design from them. The current user is set as owner before the
		/// controller loads the design.
		/// </summary>
		public void NactiDefiniciZAgendy(cRDDatovyZdroj _cRDDatovyZdroj, cRDReportDefinition _cRDReportDefinition, List<cRDColumnDefinition> _cRDColumnDefinition_list, List<cRDGroupDefinition> _cRDGroupDefinition_list, string[,] _sQLColumnMapping)
		{
		ReportDesignData reportDesign = new ReportDesignData();   //local object of type return by server

			//predani po proxy 
			RDReportDefinitionDBObjects reportDefinition = new RDReportDefinitionDBObjects
			{
				RDDatovyZdroj = _cRDDatovyZdroj,
				RDReportDefinition = _cRDReportDefinition,
				RDGroupDefinitions = _cRDGroupDefinition_list,
				RDColumnDefinitions = _cRDColumnDefinition_list,
				SQLColumnMapping = _sQLColumnMapping
			};

			reportDesign = cRDReportDefinitionSingl_Proxy.NactiReportDesignZDb(reportDefinition, reportDesign) as ReportDesignData;
			reportDesign.Owner = Session.Current.CUzivatel_id.ToGuid();

			reportDesignControler.Load(reportDesign);
		}
		#endregion
	}
		#endregion

}

/*
 * Shows one selected contact in a tabbed detail panel: a read-only contacts form on one tab and a
 * history page over the cKontakt table on another. The synchronize event, wired in
 * InitializeComponent, stores the record's UID and data row and then calls the tab-change handler.
 * That handler reloads only the tab that is currently selected. Switching tabs later reloads the
 * newly shown tab from the stored values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Interfaces;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.Obecne.PodAgendy
{
	/// <summary>
	/// Detail podagendy kontakty v sestavách agendy.
	/// </summary>
	public partial class DetailPodAgendaKontakty : AvDetailTabProAgendu {

		/// <summary>
		/// Formulář kontakty.
		/// </summary>
		private frmPodAgendaKontakty frmKontakty = null;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Panel historie.
		/// </summary>
		private TabPageHistorie tabPageHistorie = null;

		/// <summary>
		/// dr Kontakty pro předání
		/// </summary>
		private DataRow drKontakty = null;

		/// <summary>
		/// hlavní agenda
		/// </summary>
		private PraAgenda m_MainAgenda = null;

		private PraAgenda agenda = null;

		/// <summary>
		/// A null or empty value means no record is selected, and both cases make the handler load
		/// the form or history with nulls.
		/// </summary>
		protected string lastID = "";

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public DetailPodAgendaKontakty(PraAgenda Agenda)
			: base() {
			agenda = Agenda;
			// m_MainAgenda stays null when the agenda has no parent agenda.
			if (agenda.NadAgenda != null)
				m_MainAgenda = agenda.NadAgenda;

			InitializeComponent();

			//Historie
			this.tabPageHistorie = new TabPageHistorie();
			this.tabPageHistorie.Name = "tabPageHistorie";
			this.tabPageHistorie.ObjectTable = "cKontakt";
			this.tabPageHistorie.SQLObjectName = "cHistoryShow";
			this.AvTabControl1.Controls.Add(this.tabPageHistorie);

			this.frmKontakty = new frmPodAgendaKontakty(agenda);
			this.frmKontakty.NadpisNadForm = null;
			this.frmKontakty.Name = "frmKontakty";
			this.frmKontakty.Size = new System.Drawing.Size(368, 280);
			this.frmKontakty.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.frmKontakty.TabIndex = 0;
			this.frmKontakty.Thisform = null;
			this.tabPage1.Controls.Add(this.frmKontakty);
			// The embedded form is only for display, so it is made read-only here.
			frmKontakty.SetReadOnly();
		}
		/// <summary>
		/// Metoda nastaví podagendě všechny data z Form.
		/// </summary>
		/// <param name="UID"></param>
		private void detailPodAgendaBankovniUcty_SynchronizeEvent(string UID, DataRow dr) {

			lastID = UID;
			drKontakty = dr;

			// Calling the handler directly with null arguments refreshes whichever tab is
			// currently selected.
			this.AvTabControl1_SelectedIndexChanged(null,null);
		}

		private void AvTabControl1_SelectedIndexChanged(object sender, EventArgs e) {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// 0 Info
			if (this.AvTabControl1.SelectedIndex == 0) {
				if (lastID != null) {
					// With a non-empty ID, drKontakty must be non-null and contain the idObjektu
					// and cObjectName columns.
					if (lastID != "")
						this.frmKontakty.NactiData(lastID, drKontakty["idObjektu"].ToString(), drKontakty["cObjectName"].ToString());
					else
						this.frmKontakty.NactiData(null, null, null);
				}
				else
					this.frmKontakty.NactiData(null, null, null);
			}
			// 1 Historie
			if (this.AvTabControl1.SelectedIndex == 1) {
				if (lastID != null) {
					if (lastID != "")
						this.tabPageHistorie.NactiHistorii(lastID);
					else
						this.tabPageHistorie.NactiHistorii(null);
				}
				else
					this.tabPageHistorie.NactiHistorii(null);
			}
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}
}

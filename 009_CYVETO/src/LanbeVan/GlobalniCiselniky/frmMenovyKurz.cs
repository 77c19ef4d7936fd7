/*
 * Edits one exchange-rate record: a currency, a rate type, a date, a bank, one main rate and six
 * devizy/valuty buy, sell and middle rates. The constructor sets up the controls and creates the
 * cMenovyKurz business object that holds the record. Nacti copies a loaded record into the
 * controls. uloz validates through CheckControl, copies the controls back into the object, saves
 * it and refreshes the owning grid row. The static UpravKurz looks up an existing rate, asks the
 * user, and opens this form as a prefilled dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using CYVETO.CYVETOFramework;
using CYVETO.WinControls.BasicForms;

namespace CYVETO.LanbeVan.GlobalniCiselniky
{
	public class frmMenovyKurz : frmUlozAPridej, CYVETO.WinControls.Interfaces.IDetailForm
	{
		private CYVETO.WinControls.Basic.AvLabel lblMnozstvi;
		private CYVETO.WinControls.Basic.AvTextBox txtMnozstvi;
		private CYVETO.WinControls.Basic.AvLabel lblMena;
		private CYVETO.WinControls.Ciselniky.CiselnikMena cisMena;

		/// <summary>
		/// Business object behind the form. Nacti replaces it with a loaded record, ClientSave sets
		/// its ID, and Reset clears it after a save-and-add.
		/// </summary>
		cMenovyKurz cMenovyKurz;
		private CYVETO.WinControls.Basic.AvLabel lblDatumKurzu;
		private CYVETO.WinControls.Basic.AvLabel lblTypKurzu;
		private CYVETO.WinControls.Basic.AvLabel lblKurz;
		private CYVETO.WinControls.Basic.AvTextBoxDatum dateKurz;
		private CYVETO.WinControls.Basic.AvTextBoxMask decKurz;
		private CYVETO.WinControls.Basic.AvTextBoxMask decDevizyStred;
		private CYVETO.WinControls.Basic.AvLabel lblDevizyStred;
		private CYVETO.WinControls.Basic.AvTextBoxMask decDevizyProdej;
		private CYVETO.WinControls.Basic.AvLabel lblDevizyProdej;
		private CYVETO.WinControls.Basic.AvTextBoxMask decDevizyNakup;
		private CYVETO.WinControls.Basic.AvLabel lblDevizyNakup;
		private CYVETO.WinControls.Basic.AvTextBoxMask decValutyStred;
		private CYVETO.WinControls.Basic.AvLabel lblValutyStred;
		private CYVETO.WinControls.Basic.AvTextBoxMask decValutyProdej;
		private CYVETO.WinControls.Basic.AvLabel lblValutyProdej;
		private CYVETO.WinControls.Basic.AvTextBoxMask decValutyNakup;
		private CYVETO.WinControls.Basic.AvLabel lblValutyNakup;
		private CYVETO.WinControls.Basic.AvLabel lblBanka;
		private CYVETO.WinControls.Ciselniky.CiselnikBanka cisBanka;
		private CYVETO.WinControls.Basic.AvGroupBox grpDevizyValuty;
		private CYVETO.WinControls.Basic.AvGroupBox grpKurzCNB;
		private System.Windows.Forms.Integration.ElementHost whfGCTypKurzu;
		private CYVETO.SpolCiselniky.GC.CiselnikGCTypKurzu cisGCTypKurzu;
		public bool FromAgenda
		{
			get { return fromAgenda; }
			// Passing false disables currency, date and rate type so the caller's keys cannot
			// change. Passing true does not re-enable them.
			set
			{
				fromAgenda = value;
				if (!fromAgenda)
				{
					cisMena.Enabled = false;
					dateKurz.Enabled = false;
					this.cisGCTypKurzu.Enabled = false;
					this.whfGCTypKurzu.Enabled = false;
				}
			}
		}
		private bool fromAgenda = true;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmMenovyKurz()
		{
			fromAgenda = true;
			InitializeComponent();
			
			// All seven rate fields share one mask, so the validation and parsing in uloz and
			// CheckControl treat them the same way.
			decKurz.Mask = "%#15,3KF";
			decDevizyNakup.Mask = "%#15,3KF";
			decDevizyProdej.Mask = "%#15,3KF";
			decDevizyStred.Mask = "%#15,3KF";
			decValutyNakup.Mask = "%#15,3KF";
			decValutyProdej.Mask = "%#15,3KF";
			decValutyStred.Mask = "%#15,3KF";
			// Starts as an empty record tied to the session, so saving without calling Nacti
			// creates a new row.
			cMenovyKurz = new cMenovyKurz(Session.Current.ID);

			btnUloz.ItemUloz.Click += new EventHandler(btnUloz_Click);
			btnUloz.ItemUlozAPridej.Click += new EventHandler(btnUlozAPridej_Click);

			// Must run after InitializeComponent, because it assigns permission GUIDs to the
			// controls before CheckSecurity reads them.
			this.inicializujPrava();

			this.cisBanka.JenImportKurzu = true;


			// The rate-type lookup is configured before NactiRucneData loads its rows, and the
			// default display value "D" is set only after that load. The same "D" is restored in
			// btnUlozAPridej_Click.
			this.cisGCTypKurzu.Aktual = true;
			this.cisGCTypKurzu.ZpusobNacteni = SpolCiselniky.GC.CiselnikGCTypKurzu.ZpusobNacteniEnum.Vsichni;
			this.cisGCTypKurzu.Povinne = true;

			this.ReadLookups();
			this.cisGCTypKurzu.NactiRucneData();
			this.cisGCTypKurzu.Display = "D";
		}

		/// <summary>
		/// Reads the rate type from the "MenovyKurzTyp" parameter, or "TypKurzu" for module "PO",
		/// when none is passed. It then looks up the matching rate row and offers to add or update
		/// it. For example, type "R" with a found row in module "FA" skips the prompt entirely,
		/// while module "PO" with a found row asks whether to update.
		/// </summary>
		public static void UpravKurz(string cMena_id, DateTime kdatu, string modul, DBDecimal castka, string typKurzu = "")
		{
			string hodnotaParametruMenovyKurzTyp = "MenovyKurzTyp";
			if (modul == "PO")
				hodnotaParametruMenovyKurzTyp = "TypKurzu";

			if (string.IsNullOrEmpty(typKurzu))
			{
				typKurzu = CYVETO.CYVETOFramework.cParametr.DejHodnotu("OO", modul, hodnotaParametruMenovyKurzTyp, CYVETO.CYVETOFramework.Session.Current.ID);
			}

			DataRow drKurzy = CYVETO.Shared.Ciselniky.CiselnikMenovyKurz3.VratRadekKurzu(cMena_id, kdatu, modul, false, typKurzu);
			bool preferovatFa = true;
			// preferovatFa turns false only when the type is "R", a row exists, and the module
			// text occurs within "SO|FA".
			if (typKurzu.Equals("R") && drKurzy != null && "SO|FA".IndexOf(modul) > -1)
				preferovatFa = false;
			if (preferovatFa)
			{
				string zprava = drKurzy == null ? "Požadovaný kurz ČNB nebyl nalezen. Přejete si doplnit kurzovní lístek?" : "Přejete si aktualizovat kurzovní lístek?";
				if (DialogResult.Yes == CYVETO.WinControls.Basic.AvMessageBox.Show(zprava, "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					frmMenovyKurz detail = new frmMenovyKurz();
					detail.NadpisNadForm = "Kurzovní lístek - zadání nového";
					// Invoice and "SO" callers get the currency, date and type locked.
					if (modul.Equals("FA") || modul.Equals("SO"))
						detail.FromAgenda = false;
					if (drKurzy != null)
					{
						// With an existing row, the loaded record is edited and the save updates
						// it. Otherwise a new record is prefilled with the requested currency,
						// type and date.
						detail.Nacti(drKurzy["id"].ToString(), null);
					}
					else
					{
						detail.cisMena.Key = cMena_id;
						detail.cisGCTypKurzu.Display = typKurzu;
						detail.dateKurz.Datum = kdatu;
					}
					// A non-null amount overrides the main rate in both branches, including one
					// just loaded by Nacti.
					if (!castka.IsNull)
						detail.decKurz.Text = castka.ToString();
					detail.ShowAsDialog();
				}
			}
		}

		#region Metody
		private void inicializujPrava()
		{
			cisMena.GuidProPravo = "cMenovyKurz_cMena_id";
			cisGCTypKurzu.GuidProPravo = "cMenovyKurz_cGCTypKurzu_id";
			dateKurz.GuidProPravo = "cMenovyKurz_datumKurzu";
			decKurz.GuidProPravo = "cMenovyKurz_kurz";
			this.CheckSecurity(); // Opravneni
		}

		/// <summary>
		/// Nacteni detailu
		/// </summary>
		/// <param name="uid">primarni klic na nacitany radek</param>
		/// <param name="dr">parametr pro preneseni sestavy do detailu</param>
		public void Nacti(string uid, DataRow dr)
		{
			// A null uid leaves the current object and controls untouched. Either way, the
			// rate-type enabled state is then set from ReadOnly, replacing any earlier setting.
			if (uid != null)
			{
				cMenovyKurz = (cMenovyKurz)cMenovyKurz.ClientLoad(uid);
				cisMena.Key = cMenovyKurz.CMena_id.ToString();
				cisGCTypKurzu.Key = cMenovyKurz.CGCTypKurzu_id.ToString();
				dateKurz.Datum = cMenovyKurz.DatumKurzu;
				decKurz.Text = cMenovyKurz.Kurz.ToString();
				decDevizyNakup.Text = cMenovyKurz.DevizyNakup.ToString();
				decDevizyProdej.Text = cMenovyKurz.DevizyProdej.ToString();
				decDevizyStred.Text = cMenovyKurz.DevizyStred.ToString();
				decValutyNakup.Text = cMenovyKurz.ValutyNakup.ToString();
				decValutyProdej.Text = cMenovyKurz.ValutyProdej.ToString();
				decValutyStred.Text = cMenovyKurz.ValutyStred.ToString();
				cisBanka.Key = cMenovyKurz.CBanka_id.ToString();
			}
			cisGCTypKurzu.Enabled = !this.ReadOnly;
		}

		/// <summary>
		/// Ulozi zaznam
		/// </summary>
		/// <returns>pokud ulozeno, vraci true, v opacnem pripade false</returns>
		private bool uloz()
		{
			// ok stays true only if CheckControl passes and ClientSave throws nothing. Any
			// exception is reported through UserErrors and turned into false.
			bool ok = true;
			try
			{
				if (CheckControl())
				{
					cMenovyKurz.CMena_id = cisMena.Key;
					cMenovyKurz.CGCTypKurzu_id = cisGCTypKurzu.Key;
					cMenovyKurz.DatumKurzu = dateKurz.Datum;
					// An empty field is stored as DBDecimal.Null. Any other text goes through
					// Convert.ToDecimal, so unparsable text lands in the catch and the save fails.
					// The six fields below follow the same rule.
					if (decKurz.Text.Trim().Length > 0)
					{
						cMenovyKurz.Kurz = (DBDecimal)Convert.ToDecimal(decKurz.Text);
					}
					else
					{
						cMenovyKurz.Kurz = DBDecimal.Null;
					}
					if (decDevizyNakup.Text.Trim().Length > 0)
					{
						cMenovyKurz.DevizyNakup = (DBDecimal)Convert.ToDecimal(decDevizyNakup.Text);
					}
					else
					{
						cMenovyKurz.DevizyNakup = DBDecimal.Null;
					}

					if (decDevizyProdej.Text.Trim().Length > 0)
					{
						cMenovyKurz.DevizyProdej = (DBDecimal)Convert.ToDecimal(decDevizyProdej.Text);
					}
					else
					{
						cMenovyKurz.DevizyProdej = DBDecimal.Null;
					}

					if (decDevizyStred.Text.Trim().Length > 0)
					{
						cMenovyKurz.DevizyStred = (DBDecimal)Convert.ToDecimal(decDevizyStred.Text);
					}
					else
					{
						cMenovyKurz.DevizyStred = DBDecimal.Null;
					}
					if (decValutyNakup.Text.Trim().Length > 0)
					{
						cMenovyKurz.ValutyNakup = (DBDecimal)Convert.ToDecimal(decValutyNakup.Text);
					}
					else
					{
						cMenovyKurz.ValutyNakup = DBDecimal.Null;
					}
					if (decValutyProdej.Text.Trim().Length > 0)
					{
						cMenovyKurz.ValutyProdej = (DBDecimal)Convert.ToDecimal(decValutyProdej.Text);
					}
					else
					{
						cMenovyKurz.ValutyProdej = DBDecimal.Null;
					}
					if (decValutyStred.Text.Trim().Length > 0)
					{
						cMenovyKurz.ValutyStred = (DBDecimal)Convert.ToDecimal(decValutyStred.Text);
					}
					else
					{
						cMenovyKurz.ValutyStred = DBDecimal.Null;
					}
					cMenovyKurz.CBanka_id = cisBanka.Key;

					// Storing the returned ID makes a later save of the same object update rather
					// than insert.
					cMenovyKurz.ID = cMenovyKurz.ClientSave();
				}
				else
					ok = false;
			}
			catch (Exception ex)
			{
				ok = false;
				CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
			}

			if (ok)
			{
				// The grid row is refreshed only after a successful save and only when a refresh
				// target was supplied. That target must implement IDataGridProAgendu.
				if (cMenovyKurz.ID != null && this.RefreshObject != null)
				{
					((CYVETO.Prizpusobeni.IDataGridProAgendu)this.RefreshObject).RefreshRow(cMenovyKurz.ID, false);
				}
			}
			return ok;
		}
		#endregion Metody

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblMnozstvi = new CYVETO.WinControls.Basic.AvLabel();
            this.txtMnozstvi = new CYVETO.WinControls.Basic.AvTextBox();
            this.cisMena = new CYVETO.WinControls.Ciselniky.CiselnikMena();
            this.lblMena = new CYVETO.WinControls.Basic.AvLabel();
            this.lblDatumKurzu = new CYVETO.WinControls.Basic.AvLabel();
            this.lblKurz = new CYVETO.WinControls.Basic.AvLabel();
            this.lblTypKurzu = new CYVETO.WinControls.Basic.AvLabel();
            this.dateKurz = new CYVETO.WinControls.Basic.AvTextBoxDatum();
            this.decKurz = new CYVETO.WinControls.Basic.AvTextBoxMask();
            this.decDevizyNakup = new CYVETO.WinControls.Basic.AvTextBoxMask();
            this.lblDevizyNakup = new CYVETO.WinControls.Basic.AvLabel();
            this.decDevizyProdej = new CYVETO.WinControls.Basic.AvTextBoxMask();
            this.lblDevizyProdej = new CYVETO.WinControls.Basic.AvLabel();
            this.decDevizyStred = new CYVETO.WinControls.Basic.AvTextBoxMask();
            this.lblDevizyStred = new CYVETO.WinControls.Basic.AvLabel();
            this.decValutyStred = new CYVETO.WinControls.Basic.AvTextBoxMask();
            this.lblValutyStred = new CYVETO.WinControls.Basic.AvLabel();
            this.decValutyProdej = new CYVETO.WinControls.Basic.AvTextBoxMask();
            this.lblValutyProdej = new CYVETO.WinControls.Basic.AvLabel();
            this.decValutyNakup = new CYVETO.WinControls.Basic.AvTextBoxMask();
            this.lblValutyNakup = new CYVETO.WinControls.Basic.AvLabel();
            this.cisBanka = new CYVETO.WinControls.Ciselniky.CiselnikBanka();
            this.lblBanka = new CYVETO.WinControls.Basic.AvLabel();
            this.grpDevizyValuty = new CYVETO.WinControls.Basic.AvGroupBox();
            this.grpKurzCNB = new CYVETO.WinControls.Basic.AvGroupBox();
            this.whfGCTypKurzu = new System.Windows.Forms.Integration.ElementHost();
            this.cisGCTypKurzu = new CYVETO.SpolCiselniky.GC.CiselnikGCTypKurzu();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.grpDevizyValuty.SuspendLayout();
            this.grpKurzCNB.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUloz
            // 
            this.btnUloz.Location = new System.Drawing.Point(114, 9);
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new System.Drawing.Point(239, 9);
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 312);
            this.DolniPanel.Size = new System.Drawing.Size(429, 40);
            // 
            // HorniPanel
            // 
            this.HorniPanel.AutoScroll = true;
            this.HorniPanel.Controls.Add(this.whfGCTypKurzu);
            this.HorniPanel.Controls.Add(this.grpKurzCNB);
            this.HorniPanel.Controls.Add(this.grpDevizyValuty);
            this.HorniPanel.Controls.Add(this.lblBanka);
            this.HorniPanel.Controls.Add(this.cisBanka);
            this.HorniPanel.Controls.Add(this.dateKurz);
            this.HorniPanel.Controls.Add(this.lblTypKurzu);
            this.HorniPanel.Controls.Add(this.lblDatumKurzu);
            this.HorniPanel.Controls.Add(this.lblMena);
            this.HorniPanel.Controls.Add(this.cisMena);
            this.HorniPanel.Controls.Add(this.lblMnozstvi);
            this.HorniPanel.Controls.Add(this.txtMnozstvi);
            this.HorniPanel.Size = new System.Drawing.Size(429, 312);
            this.HorniPanel.TabIndex = 0;
            // 
            // lblMnozstvi
            // 
            this.lblMnozstvi.Location = new System.Drawing.Point(223, 15);
            this.lblMnozstvi.Name = "lblMnozstvi";
            this.lblMnozstvi.Size = new System.Drawing.Size(54, 13);
            this.lblMnozstvi.TabIndex = 2;
            this.lblMnozstvi.Text = "Množství:";
            // 
            // txtMnozstvi
            // 
            this.txtMnozstvi.Enabled = false;
            this.txtMnozstvi.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtMnozstvi.Location = new System.Drawing.Point(305, 11);
            this.txtMnozstvi.Name = "txtMnozstvi";
            this.txtMnozstvi.NenastavovatNahodnouHodnotu = false;
            this.txtMnozstvi.ObjektVyplneneHodnoty = null;
            this.txtMnozstvi.Povinne = true;
            this.txtMnozstvi.Size = new System.Drawing.Size(80, 20);
            this.txtMnozstvi.CYVETOWinFormHost = null;
            this.txtMnozstvi.TabIndex = 20;
            // 
            // cisMena
            // 
            this.cisMena.DalsiWhere = null;
            this.cisMena.Display = "";
            this.cisMena.DisplayWidth = 90;
            this.cisMena.FillText = true;
            this.cisMena.FiltrMen = null;
            this.cisMena.JsemVeFiltru = false;
            this.cisMena.Key = null;
            this.cisMena.Location = new System.Drawing.Point(98, 10);
            this.cisMena.MaxLength = 32767;
            this.cisMena.MenuAgendy = null;
            this.cisMena.ModAddParams = false;
            this.cisMena.MultiCiselnikVSestave = null;
            this.cisMena.Name = "cisMena";
            this.cisMena.NenastavovatNahodnouHodnotu = false;
            this.cisMena.ObjektVyplneneHodnoty = null;
            this.cisMena.ParametryProAgendu = null;
            this.cisMena.PictureBoxProNevyplneny = null;
            this.cisMena.PolozkaContextMenu = null;
            this.cisMena.PopisekVisible = false;
            this.cisMena.Povinne = true;
            this.cisMena.PovolitDonacistJedenZaznamPodleKey = false;
            this.cisMena.SelectionLength = 0;
            this.cisMena.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.cisMena.Size = new System.Drawing.Size(100, 21);
            this.cisMena.CYVETOWinFormHost = null;
            this.cisMena.TabIndex = 10;
            this.cisMena.VsechnyVyrazy = false;
            this.cisMena.Where = null;
            this.cisMena.WHEre = null;
            this.cisMena.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.cisMena_AfterKeyChangeEvent);
            // 
            // lblMena
            // 
            this.lblMena.Location = new System.Drawing.Point(16, 15);
            this.lblMena.Name = "lblMena";
            this.lblMena.Size = new System.Drawing.Size(37, 13);
            this.lblMena.TabIndex = 0;
            this.lblMena.Text = "Měna:";
            // 
            // lblDatumKurzu
            // 
            this.lblDatumKurzu.Location = new System.Drawing.Point(17, 75);
            this.lblDatumKurzu.Name = "lblDatumKurzu";
            this.lblDatumKurzu.Size = new System.Drawing.Size(70, 13);
            this.lblDatumKurzu.TabIndex = 6;
            this.lblDatumKurzu.Text = "Datum kurzu:";
            // 
            // lblKurz
            // 
            this.lblKurz.Location = new System.Drawing.Point(6, 23);
            this.lblKurz.Name = "lblKurz";
            this.lblKurz.Size = new System.Drawing.Size(56, 13);
            this.lblKurz.TabIndex = 8;
            this.lblKurz.Text = "Kurz ČNB:";
            // 
            // lblTypKurzu
            // 
            this.lblTypKurzu.Location = new System.Drawing.Point(16, 45);
            this.lblTypKurzu.Name = "lblTypKurzu";
            this.lblTypKurzu.Size = new System.Drawing.Size(57, 13);
            this.lblTypKurzu.TabIndex = 4;
            this.lblTypKurzu.Text = "Typ kurzu:";
            // 
            // dateKurz
            // 
            this.dateKurz.DalsiWhere = null;
            this.dateKurz.Location = new System.Drawing.Point(98, 73);
            this.dateKurz.MenuAgendy = null;
            this.dateKurz.ModAddParams = false;
            this.dateKurz.Name = "dateKurz";
            this.dateKurz.NenastavovatNahodnouHodnotu = false;
            this.dateKurz.ObjektVyplneneHodnoty = null;
            this.dateKurz.PictureBoxProNevyplneny = null;
            this.dateKurz.Povinne = true;
            this.dateKurz.ReadOnly = false;
            this.dateKurz.SelectionLength = 0;
            this.dateKurz.Size = new System.Drawing.Size(80, 24);
            this.dateKurz.CYVETOWinFormHost = null;
            this.dateKurz.TabIndex = 40;
            this.dateKurz.VsechnyVyrazy = false;
            // 
            // decKurz
            // 
            this.decKurz.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.decKurz.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.Plus;
            this.decKurz.Location = new System.Drawing.Point(91, 19);
            this.decKurz.MaxLength = 20;
            this.decKurz.Name = "decKurz";
            this.decKurz.NenastavovatNahodnouHodnotu = false;
            this.decKurz.ObjektVyplneneHodnoty = null;
            this.decKurz.OddelovacTisicu = " ";
            this.decKurz.Size = new System.Drawing.Size(100, 20);
            this.decKurz.CYVETOWinFormHost = null;
            this.decKurz.TabIndex = 50;
            // 
            // decDevizyNakup
            // 
            this.decDevizyNakup.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.decDevizyNakup.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.Plus;
            this.decDevizyNakup.Location = new System.Drawing.Point(91, 15);
            this.decDevizyNakup.MaxLength = 20;
            this.decDevizyNakup.Name = "decDevizyNakup";
            this.decDevizyNakup.NenastavovatNahodnouHodnotu = false;
            this.decDevizyNakup.ObjektVyplneneHodnoty = null;
            this.decDevizyNakup.OddelovacTisicu = " ";
            this.decDevizyNakup.Size = new System.Drawing.Size(100, 20);
            this.decDevizyNakup.CYVETOWinFormHost = null;
            this.decDevizyNakup.TabIndex = 60;
            // 
            // lblDevizyNakup
            // 
            this.lblDevizyNakup.Location = new System.Drawing.Point(6, 19);
            this.lblDevizyNakup.Name = "lblDevizyNakup";
            this.lblDevizyNakup.Size = new System.Drawing.Size(75, 13);
            this.lblDevizyNakup.TabIndex = 10;
            this.lblDevizyNakup.Text = "Devizy nákup:";
            // 
            // decDevizyProdej
            // 
            this.decDevizyProdej.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.decDevizyProdej.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.Plus;
            this.decDevizyProdej.Location = new System.Drawing.Point(295, 15);
            this.decDevizyProdej.MaxLength = 20;
            this.decDevizyProdej.Name = "decDevizyProdej";
            this.decDevizyProdej.NenastavovatNahodnouHodnotu = false;
            this.decDevizyProdej.ObjektVyplneneHodnoty = null;
            this.decDevizyProdej.OddelovacTisicu = " ";
            this.decDevizyProdej.Size = new System.Drawing.Size(100, 20);
            this.decDevizyProdej.CYVETOWinFormHost = null;
            this.decDevizyProdej.TabIndex = 70;
            // 
            // lblDevizyProdej
            // 
            this.lblDevizyProdej.Location = new System.Drawing.Point(213, 19);
            this.lblDevizyProdej.Name = "lblDevizyProdej";
            this.lblDevizyProdej.Size = new System.Drawing.Size(74, 13);
            this.lblDevizyProdej.TabIndex = 12;
            this.lblDevizyProdej.Text = "Devizy prodej:";
            // 
            // decDevizyStred
            // 
            this.decDevizyStred.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.decDevizyStred.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.Plus;
            this.decDevizyStred.Location = new System.Drawing.Point(91, 41);
            this.decDevizyStred.MaxLength = 20;
            this.decDevizyStred.Name = "decDevizyStred";
            this.decDevizyStred.NenastavovatNahodnouHodnotu = false;
            this.decDevizyStred.ObjektVyplneneHodnoty = null;
            this.decDevizyStred.OddelovacTisicu = " ";
            this.decDevizyStred.Size = new System.Drawing.Size(100, 20);
            this.decDevizyStred.CYVETOWinFormHost = null;
            this.decDevizyStred.TabIndex = 80;
            // 
            // lblDevizyStred
            // 
            this.lblDevizyStred.Location = new System.Drawing.Point(6, 45);
            this.lblDevizyStred.Name = "lblDevizyStred";
            this.lblDevizyStred.Size = new System.Drawing.Size(69, 13);
            this.lblDevizyStred.TabIndex = 14;
            this.lblDevizyStred.Text = "Devizy střed:";
            // 
            // decValutyStred
            // 
            this.decValutyStred.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.decValutyStred.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.Plus;
            this.decValutyStred.Location = new System.Drawing.Point(91, 93);
            this.decValutyStred.MaxLength = 20;
            this.decValutyStred.Name = "decValutyStred";
            this.decValutyStred.NenastavovatNahodnouHodnotu = false;
            this.decValutyStred.ObjektVyplneneHodnoty = null;
            this.decValutyStred.OddelovacTisicu = " ";
            this.decValutyStred.Size = new System.Drawing.Size(100, 20);
            this.decValutyStred.CYVETOWinFormHost = null;
            this.decValutyStred.TabIndex = 110;
            // 
            // lblValutyStred
            // 
            this.lblValutyStred.Location = new System.Drawing.Point(6, 97);
            this.lblValutyStred.Name = "lblValutyStred";
            this.lblValutyStred.Size = new System.Drawing.Size(66, 13);
            this.lblValutyStred.TabIndex = 20;
            this.lblValutyStred.Text = "Valuty střed:";
            // 
            // decValutyProdej
            // 
            this.decValutyProdej.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.decValutyProdej.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.Plus;
            this.decValutyProdej.Location = new System.Drawing.Point(295, 67);
            this.decValutyProdej.MaxLength = 20;
            this.decValutyProdej.Name = "decValutyProdej";
            this.decValutyProdej.NenastavovatNahodnouHodnotu = false;
            this.decValutyProdej.ObjektVyplneneHodnoty = null;
            this.decValutyProdej.OddelovacTisicu = " ";
            this.decValutyProdej.Size = new System.Drawing.Size(100, 20);
            this.decValutyProdej.CYVETOWinFormHost = null;
            this.decValutyProdej.TabIndex = 100;
            // 
            // lblValutyProdej
            // 
            this.lblValutyProdej.Location = new System.Drawing.Point(213, 71);
            this.lblValutyProdej.Name = "lblValutyProdej";
            this.lblValutyProdej.Size = new System.Drawing.Size(71, 13);
            this.lblValutyProdej.TabIndex = 18;
            this.lblValutyProdej.Text = "Valuty prodej:";
            // 
            // decValutyNakup
            // 
            this.decValutyNakup.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.decValutyNakup.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.Plus;
            this.decValutyNakup.Location = new System.Drawing.Point(91, 67);
            this.decValutyNakup.MaxLength = 20;
            this.decValutyNakup.Name = "decValutyNakup";
            this.decValutyNakup.NenastavovatNahodnouHodnotu = false;
            this.decValutyNakup.ObjektVyplneneHodnoty = null;
            this.decValutyNakup.OddelovacTisicu = " ";
            this.decValutyNakup.Size = new System.Drawing.Size(100, 20);
            this.decValutyNakup.CYVETOWinFormHost = null;
            this.decValutyNakup.TabIndex = 90;
            // 
            // lblValutyNakup
            // 
            this.lblValutyNakup.Location = new System.Drawing.Point(6, 71);
            this.lblValutyNakup.Name = "lblValutyNakup";
            this.lblValutyNakup.Size = new System.Drawing.Size(72, 13);
            this.lblValutyNakup.TabIndex = 16;
            this.lblValutyNakup.Text = "Valuty nákup:";
            // 
            // cisBanka
            // 
            this.cisBanka.DalsiWhere = null;
            this.cisBanka.Display = "";
            this.cisBanka.DisplayWidth = 250;
            this.cisBanka.FillText = true;
            this.cisBanka.JsemVeFiltru = false;
            this.cisBanka.Key = null;
            this.cisBanka.Location = new System.Drawing.Point(98, 103);
            this.cisBanka.MaxLength = 32767;
            this.cisBanka.MenuAgendy = null;
            this.cisBanka.ModAddParams = false;
            this.cisBanka.MultiCiselnikVSestave = null;
            this.cisBanka.Name = "cisBanka";
            this.cisBanka.NenastavovatNahodnouHodnotu = false;
            this.cisBanka.ObjektVyplneneHodnoty = null;
            this.cisBanka.ParametryProAgendu = null;
            this.cisBanka.PictureBoxProNevyplneny = null;
            this.cisBanka.PolozkaContextMenu = null;
            this.cisBanka.Povinne = true;
            this.cisBanka.PovolitDonacistJedenZaznamPodleKey = false;
            this.cisBanka.SelectionLength = 0;
            this.cisBanka.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.cisBanka.Size = new System.Drawing.Size(304, 20);
            this.cisBanka.CYVETOWinFormHost = null;
            this.cisBanka.TabIndex = 43;
            this.cisBanka.VsechnyVyrazy = false;
            this.cisBanka.Where = null;
            this.cisBanka.WHEre = null;
            this.cisBanka.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.cisBanka_AfterKeyChangeEvent);
            // 
            // lblBanka
            // 
            this.lblBanka.Location = new System.Drawing.Point(17, 103);
            this.lblBanka.Name = "lblBanka";
            this.lblBanka.Size = new System.Drawing.Size(41, 13);
            this.lblBanka.TabIndex = 112;
            this.lblBanka.Text = "Banka:";
            // 
            // grpDevizyValuty
            // 
            this.grpDevizyValuty.Controls.Add(this.decDevizyProdej);
            this.grpDevizyValuty.Controls.Add(this.lblDevizyNakup);
            this.grpDevizyValuty.Controls.Add(this.decDevizyNakup);
            this.grpDevizyValuty.Controls.Add(this.decValutyStred);
            this.grpDevizyValuty.Controls.Add(this.lblDevizyProdej);
            this.grpDevizyValuty.Controls.Add(this.lblValutyStred);
            this.grpDevizyValuty.Controls.Add(this.lblDevizyStred);
            this.grpDevizyValuty.Controls.Add(this.decValutyProdej);
            this.grpDevizyValuty.Controls.Add(this.decDevizyStred);
            this.grpDevizyValuty.Controls.Add(this.lblValutyProdej);
            this.grpDevizyValuty.Controls.Add(this.lblValutyNakup);
            this.grpDevizyValuty.Controls.Add(this.decValutyNakup);
            this.grpDevizyValuty.Location = new System.Drawing.Point(10, 185);
            this.grpDevizyValuty.Name = "grpDevizyValuty";
            this.grpDevizyValuty.Size = new System.Drawing.Size(401, 118);
            this.grpDevizyValuty.TabIndex = 55;
            this.grpDevizyValuty.TabStop = false;
            // 
            // grpKurzCNB
            // 
            this.grpKurzCNB.Controls.Add(this.decKurz);
            this.grpKurzCNB.Controls.Add(this.lblKurz);
            this.grpKurzCNB.Location = new System.Drawing.Point(10, 131);
            this.grpKurzCNB.Name = "grpKurzCNB";
            this.grpKurzCNB.Size = new System.Drawing.Size(401, 58);
            this.grpKurzCNB.TabIndex = 45;
            this.grpKurzCNB.TabStop = false;
            // 
            // whfGCTypKurzu
            // 
            this.whfGCTypKurzu.Location = new System.Drawing.Point(98, 42);
            this.whfGCTypKurzu.Name = "whfGCTypKurzu";
            this.whfGCTypKurzu.Size = new System.Drawing.Size(307, 25);
            this.whfGCTypKurzu.TabIndex = 30;
            this.whfGCTypKurzu.Text = "elementHost1";
            this.whfGCTypKurzu.Child = this.cisGCTypKurzu;
            // 
            // frmMenovyKurz
            // 
            this.AutoScroll = true;
            this.NadpisNadForm = "Kurzovní lístek";
            this.Name = "frmMenovyKurz";
            this.Size = new System.Drawing.Size(429, 352);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.HorniPanel.PerformLayout();
            this.grpDevizyValuty.ResumeLayout(false);
            this.grpDevizyValuty.PerformLayout();
            this.grpKurzCNB.ResumeLayout(false);
            this.grpKurzCNB.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion


		#region Udalosti

		private void cisMena_AfterKeyChangeEvent(object sender, string newKey)
		{
			// The quantity box is read-only and mirrors the "mnozstvi" column of the selected
			// currency row. A null key clears it.
			if (newKey == null)
				txtMnozstvi.Text = "";
			else
				txtMnozstvi.Text = cisMena.CurrentDataRow["mnozstvi"].ToString();
		}
		
		private void btnUloz_Click(object sender, EventArgs e)
		{
			// The form stays open when saving fails, so the user can correct the input.
			if (this.uloz())
				this.Thisform.Close();
		}

		private void btnUlozAPridej_Click(object sender, EventArgs e)
		{
			if (this.uloz())
			{
				// Reset must come first so the next save creates a new record instead of
				// overwriting the one just saved. The rate type returns to "D" and every other
				// field is emptied.
				cMenovyKurz.Reset();
				this.NadpisNadForm = "Kurzovní lístek - zadání nového";
				cisMena.Key = null;
				txtMnozstvi.Text = "";
				cisGCTypKurzu.Display = "D";
				vymazKurzCNB();
				dateKurz.Datum = null;
				vymazDevizyValuty();
				cisBanka.Key=null;
				// Re-marks the now empty required fields.
				this.ZvyrazniPovinne(this, true);
			}
		}
		private void vymazDevizyValuty()
		{
			decDevizyNakup.Text = "";
			decDevizyProdej.Text = "";
			decDevizyStred.Text = "";
			decValutyNakup.Text = "";
			decValutyProdej.Text = "";
			decValutyStred.Text = "";
		}
		private void vymazKurzCNB()
		{
			decKurz.Text = "";
		}

		private void cisBanka_AfterKeyChangeEvent(object sender, string newKey)
		{
			// In read-only mode the group states are left as they are. An empty bank enables both
			// groups. Bank code "0710" also enables both. Any other code disables the main rate
			// group and clears its value, so only devizy/valuty rates can be entered.
			if (!this.ReadOnly)
			{
				if (string.IsNullOrEmpty(newKey))
				{
					grpKurzCNB.Enabled = true;
					grpDevizyValuty.Enabled = true;
				}
				else
				{
					string kodBanky = cisBanka.CurrentDataRow["kodBanky"].ToString();
					switch (kodBanky)
					{
						case "0710":
							grpKurzCNB.Enabled = true;
							grpDevizyValuty.Enabled = true;
							break;
						default:
							grpKurzCNB.Enabled = false;
							grpDevizyValuty.Enabled = true;
							vymazKurzCNB();
							break;
					}
				}
			}
		}
		public override bool CheckControl()
		{
			// Runs the base required-field check first. It then demands at least one of the seven
			// rate fields. If all are blank, it shows a message and moves focus to the first
			// devizy field, which stays enabled under every bank choice.
			bool ok = base.CheckControl();

			if (ok)
			{
				if (decKurz.Text.Trim().Length == 0 &&
					decDevizyNakup.Text.Trim().Length == 0 &&
					decDevizyProdej.Text.Trim().Length == 0 &&
					decDevizyStred.Text.Trim().Length == 0 &&
					decValutyNakup.Text.Trim().Length == 0 &&
					decValutyProdej.Text.Trim().Length == 0 &&
					decValutyStred.Text.Trim().Length == 0)
				{
					ok = false;
					CYVETO.WinControls.Basic.AvMessageBox.Show("Není zadaný žádný kurz. Musí být vyplněn aspoň jeden.", "Kurz", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					decDevizyNakup.CYVETOFocus();
				}
			}

			return ok;
		}
		#endregion
	}
}

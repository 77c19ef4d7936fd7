/*
 * Dialog to add or edit one link between a bank account and a synthetic account for an accounting
 * year. The constructor takes the bank account id from the PodAgendaBankovniUcetUcet agenda, sets
 * filters on the two lookups and disables Save-and-Add. Nacti picks edit or add by id and fills
 * the lookups; ulozObjekt checks the controls, copies them back, saves through ClientSave and
 * refreshes the agenda's row. Changing the year enables Save only for a year whose stav is 'A' or
 * 'N', and, for a new record, only if the bank account has no link for that year yet.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.Prizpusobeni;
using CYVETO.LanbeVan.RegistrZamestnancu;
using System.Data;


namespace CYVETO.LanbeVan.RegistrZamestnancu
{
	/// <summary>
	/// Summary description for frmSyntUcetPrirad, formulář pro přidání, editaci přiřazení účtu bankovního účtu k syntetickému účtu
	/// </summary>
    public class frmSyntUcetPrirad : frmUlozAPridej, IDetailForm
	{ 
        /// <summary>
        /// Lookups whose WHEre filters are set in the constructor.
        /// </summary>
        private CYVETO.WinControls.Ciselniky.CiselnikUcetniRok ciselnikUcetniRok1;
        private CYVETO.WinControls.Ciselniky.CiselnikUcet ciselnikUcet1;
        private CYVETO.WinControls.Basic.AvLabel avLabel1;
        private CYVETO.WinControls.Basic.AvLabel avLabel2;
        /// <summary>
        /// Comes from the agenda and is written into every saved record by nactiObjektZTextBoxu.
        /// </summary>
        private string cBankovniUcet_id;

        // Required designer variable.
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Used for the cast in the constructor and passed to error reporting.
        /// </summary>
        private PraAgenda agenda = null;

        /// <summary>
        /// Replaced by Nacti with either the loaded record or a new one.
        /// </summary>
        private cBankovniUcetUcet _cBankovniUcetUcet = null;

        /// <summary>
        /// Konstruktor formuláře přidání a editace
        /// </summary>
        public frmSyntUcetPrirad(PraAgenda Agenda)
		{
            agenda = Agenda;
            // Read before InitializeComponent; the cast throws InvalidCastException if the agenda
            // is not a PodAgendaBankovniUcetUcet.
            cBankovniUcet_id = ((CYVETO.LanbeVan.Obecne.PodAgendy.PodAgendaBankovniUcetUcet)agenda).CBankovniUcet_id;
            InitializeComponent();
            
            // nacteni trid s databazi
            _cBankovniUcetUcet = new cBankovniUcetUcet(Session.Current.ID);

            // zaregistrovani obsluzych metod k tlacitkum
            btnUloz.ItemUloz.Click += new EventHandler(btnUloz_Click);
            btnUloz.ItemUlozAPridej.Click += new EventHandler(btnUlozAPridej_Click);

            // Only years with stav 'N' or 'A' and only accounts with isAnal = 0 are offered.
            ciselnikUcetniRok1.WHEre = " stav = 'N' OR stav = 'A' ";
            ciselnikUcet1.WHEre = " isAnal = 0 ";
            // Nothing in this form enables it again, so its click handler runs only if it gets
            // enabled from outside.
            btnUloz.ItemUlozAPridej.Enabled = false;

            this.ReadLookups(); 
		}

        /// <summary>
        /// Načte data do formuláře a sám rozpozná jestli se jedná o načtení pro editaci nebo pro přidání.
        /// Toto rozhodnutí je na základě parametru id.
        /// </summary>
        /// <param name="id">Id už existujícího objektu, který se má editovat. Pokud se nebude editovat, pak je null.</param>
        /// <param name="dr">Datový řádek, z kterého se mají načíst data do objektu(slouží pro načítání formulářů formou seznamu)</param>
        public void Nacti(string id, DataRow dr)
        {
            // The dr parameter is not used; only id decides between edit and add.
            if (id != null)	// editace
            {
                // Replaces the working object with the loaded record, so its ID is set and the
                // year lookup will be locked.
                _cBankovniUcetUcet = (cBankovniUcetUcet)_cBankovniUcetUcet.ClientLoad(id);
                this.NadpisNadForm = "Oprava"; // nasteveni pozice formulare
            }
            else			// pridani
            {
                _cBankovniUcetUcet = new cBankovniUcetUcet(Session.Current.ID);
                this.NadpisNadForm = "Přidání nového"; // nasteveni pozice formulare
            }
            // Runs for both branches so the lookups always show the current object.
            nactiObjektDoTextBoxu();
        }

        
        /// <summary>
        /// Volá se pro každé načtení do editačního boxu. Jen v případě editace nebo přidání, nebo 
        /// pokud je chceme načíst jen jako data, (jen data se načítají při používání editačního
        /// boxu jako seznanu)
        /// </summary>
        private void nactiObjektDoTextBoxu()
        {
            ciselnikUcet1.Key = _cBankovniUcetUcet.CUcet_id.ToString();
            ciselnikUcetniRok1.Key = _cBankovniUcetUcet.CUcetniRok_id.ToString();

            // The year is editable only for a new record (ID null); on edit only the account can
            // be changed.
            ciselnikUcetniRok1.Enabled = (this._cBankovniUcetUcet.ID == null);
           
        }

        /// <summary>
        /// Načtení dat z editačních prvků do objektu
        /// </summary>
        private void nactiObjektZTextBoxu()
        {
            // Lookup keys are converted to DBGuid; the bank account id is always taken from the
            // agenda, so an edited record keeps this agenda's bank account.
            _cBankovniUcetUcet.CUcet_id = (DBGuid)ciselnikUcet1.Key;
            _cBankovniUcetUcet.CUcetniRok_id = (DBGuid)ciselnikUcetniRok1.Key;
            _cBankovniUcetUcet.CBankovniUcet_id = (DBGuid)cBankovniUcet_id;
        }

        /// <summary>
        /// Ulozeni objektu, zavola se z metod btnUloz_Click() a btnUlozAPridej_Click()
        /// </summary>
        private bool ulozObjekt()
        {

            bool ret = false;

            // If CheckControl fails nothing is saved and false keeps the form open.
            if (this.CheckControl())
            {
                // nacteni objektu podle textboxu    
                nactiObjektZTextBoxu();

                try
                {
                    // ClientSave's result is stored as ID before RefreshRow, so a new record is
                    // refreshed under its new id.
                    this._cBankovniUcetUcet.ID = this._cBankovniUcetUcet.ClientSave();
                    // ret is set before RefreshRow; if that call throws, the error is reported but
                    // ret stays true and the form still closes.
                    ret = true;

                    ((IDataGridProAgendu)RefreshObject).RefreshRow(this._cBankovniUcetUcet.ID, false);

                }
                catch (Exception e)
                {
                    // A failed save is reported with the agenda and leaves ret false, so the form
                    // stays open.
                    CYVETOErrors.UserErrors(e, Session.Current.ID, Session.Current.LoginName, agenda);
                }
            }

            return ret;
        }

        #region Formulář - události

        private void btnUloz_Click(object sender, EventArgs e)
        {
            // Closes only after a successful save.
            if (ulozObjekt())
                Thisform.Close();
        }

        private void btnUlozAPridej_Click(object sender, EventArgs e)
        {
            if (ulozObjekt())
            {
                // Resets to a new record and puts focus on the year lookup for the next entry.
                this.Nacti(null, null);
                ciselnikUcetniRok1.CYVETOFocus();
            }
        }
        #endregion    

        #region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only on an explicit dispose, then lets the base
			// class clean up.
			if( disposing )
			{				
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.ciselnikUcetniRok1 = new CYVETO.WinControls.Ciselniky.CiselnikUcetniRok();
            this.ciselnikUcet1 = new CYVETO.WinControls.Ciselniky.CiselnikUcet();
            this.avLabel1 = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel2 = new CYVETO.WinControls.Basic.AvLabel();
            this.HorniPanel.SuspendLayout();
            // 
            // btnUloz
            // 
            this.btnUloz.Location = new System.Drawing.Point(140, 9);
            this.btnUloz.Name = "btnUloz";
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new System.Drawing.Point(265, 9);
            this.btnZrus.Name = "btnZrus";
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 88);
            this.DolniPanel.Name = "DolniPanel";
            this.DolniPanel.Size = new System.Drawing.Size(480, 40);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.avLabel2);
            this.HorniPanel.Controls.Add(this.avLabel1);
            this.HorniPanel.Controls.Add(ciselnikUcet1);
            this.HorniPanel.Controls.Add(ciselnikUcetniRok1);
            this.HorniPanel.Name = "HorniPanel";
            this.HorniPanel.Size = new System.Drawing.Size(480, 88);
            this.HorniPanel.TabIndex = 0;
            // 
            // ciselnikUcetniRok1
            // 
            this.ciselnikUcetniRok1.Display = null;
            this.ciselnikUcetniRok1.FillText = true;
            this.ciselnikUcetniRok1.Location = new System.Drawing.Point(104, 16);
            this.ciselnikUcetniRok1.Name = "ciselnikUcetniRok1";
            this.ciselnikUcetniRok1.PolozkaContextMenu = null;
            this.ciselnikUcetniRok1.Povinne = true;
            this.ciselnikUcetniRok1.Size = new System.Drawing.Size(344, 21);
            this.ciselnikUcetniRok1.TabIndex = 0;
            this.ciselnikUcetniRok1.WHEre = null;
            this.ciselnikUcetniRok1.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.ciselnikUcetniRok1_AfterKeyChangeEvent);
            // 
            // ciselnikUcet1
            // 
            this.ciselnikUcet1.Display = null;
            this.ciselnikUcet1.DisplayWidth = 96;
            this.ciselnikUcet1.FillText = true;
            this.ciselnikUcet1.Location = new System.Drawing.Point(104, 40);
            this.ciselnikUcet1.Name = "ciselnikUcet1";
            this.ciselnikUcet1.PolozkaContextMenu = null;
            this.ciselnikUcet1.Povinne = true;
            this.ciselnikUcet1.Size = new System.Drawing.Size(344, 21);
            this.ciselnikUcet1.TabIndex = 1;
            this.ciselnikUcet1.WHEre = null;
            // 
            // avLabel1
            // 
            this.avLabel1.Location = new System.Drawing.Point(16, 18);
            this.avLabel1.Name = "avLabel1";
            this.avLabel1.Size = new System.Drawing.Size(58, 16);
            this.avLabel1.TabIndex = 2;
            this.avLabel1.Text = "Účetní rok:";
            // 
            // avLabel2
            // 
            this.avLabel2.Location = new System.Drawing.Point(16, 42);
            this.avLabel2.Name = "avLabel2";
            this.avLabel2.Size = new System.Drawing.Size(83, 16);
            this.avLabel2.TabIndex = 3;
            this.avLabel2.Text = "Syntetický účet:";
            // 
            // frmSyntUcetPrirad
            // 
            this.Name = "frmSyntUcetPrirad";
            this.Size = new System.Drawing.Size(480, 128);
            this.HorniPanel.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Example: for a new record with the stav 'A' year and no existing link, Save is enabled;
        /// if a link for that year exists it is disabled; when editing (ID set) only the year check
        /// counts. Each change runs up to three queries.
        /// </summary>
        private void ciselnikUcetniRok1_AfterKeyChangeEvent(object sender, string newKey)
        {
            string ucetniRokId = ciselnikUcetniRok1.Key;

            if ((ucetniRokId == ucetniRokA() || ucetniRokId == ucetniRokN()) && (ucetUcetniRok() || this._cBankovniUcetUcet.ID != null))
                btnUloz.Enabled = true;
            else
                btnUloz.Enabled = false;
        }
        
        /// <summary>
        /// Returns the id of the first stav 'A' year, or a single space when none exists so no real
        /// key can match.
        /// </summary>
        private string ucetniRokA()
        {
            string sklad = " ";
            DataTable dtUcetniRok = cBaseDataCommunication.VratTabulkuZSQL("cUcetniRok", Session.Current.ID, "stav = 'A'", null);

            if (dtUcetniRok.Rows.Count > 0)
                sklad = dtUcetniRok.Rows[0]["id"].ToString();
            return sklad;
        }

        /// <summary>
        /// Same as ucetniRokA for stav 'N'.
        /// </summary>
        private string ucetniRokN()
        {
            string sklad = " ";
            DataTable dtUcetniRok = cBaseDataCommunication.VratTabulkuZSQL("cUcetniRok", Session.Current.ID, "stav = 'N'", null);
            if (dtUcetniRok.Rows.Count > 0)
                sklad = dtUcetniRok.Rows[0]["id"].ToString();
            return sklad;
        }

        /// <summary>
        /// Returns true only when the query finds no row: ToString never gives null, so any found
        /// row makes sklad non-null.
        /// </summary>
        private bool ucetUcetniRok()
        {
            string sklad = null;
            bool ret = false;

            string ucetniRokId = ciselnikUcetniRok1.Key;
            // The condition is built by concatenation, with single quotes in both ids doubled by
            // escapujSql.
            DataTable dtUcetniUcet = cBaseDataCommunication.VratTabulkuZSQL("cBankovniUcetUcetExist", Session.Current.ID, " cBankovniUcet_id = '" + escapujSql(cBankovniUcet_id) + "' and cUcetniRok_id = '" + escapujSql(ucetniRokId) + "'", null);
            if (dtUcetniUcet.Rows.Count > 0)
                sklad = dtUcetniUcet.Rows[0]["cUcetniRok"].ToString();
            if (sklad == null)
                ret= true;

            return ret;
        }

        /// <summary>
        /// Doubles each single quote, e.g. a'b becomes a''b; null is returned as null.
        /// </summary>
        private static string escapujSql(string hodnota)
        {
            return hodnota == null ? null : hodnota.Replace("'", "''");
        }
    }
}

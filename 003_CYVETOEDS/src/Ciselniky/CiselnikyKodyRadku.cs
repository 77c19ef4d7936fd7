/*
 * Row-code pickers over the eKodyRadku data in several forms. CiselnikKodyRadkuTree filters by the
 * form code passed to its constructor and adds a tree button. CiselnikKodyRadku and
 * CiselnikKodyRadkuSuperAgregace store a where string and copy it into WHEre at the start of each
 * ReadData. CiselnikKodyRadkuLimity reads limit rows, builds a composite key for each row after
 * loading and uses it as KeyField; its Vratka subclass then hides rows whose jizUvolnenoLimit is
 * zero. The " 1 = 1 " defaults leave rows unrestricted.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;
using System.Data;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// Summary description for CiselnikKodyRadkuTree.
	/// </summary>
    public class CiselnikKodyRadkuTree : ciselnikPredek
	{
        /// <summary>
        /// With an empty form code, the cache id is the bare eKodyRadku name and the filter becomes
        /// kodFormulare = ''.
        /// </summary>
        public CiselnikKodyRadkuTree() : this(""){}
        private System.ComponentModel.Container components = null;

        public CiselnikKodyRadkuTree(string co)
		{
			InitializeComponent();
			this.AutoWidth = false;
			this.KeyField = "id";
			this.DisplayField = "kodRadku";
			this.DetailField = "popis";
			// The form code is appended to the cache id, so each form gets its own id; for
			// example, co = SR gives prefix + eKodyRadkuSR. Init below always uses the shared
			// eKodyRadku name.
			IDProCache = is_SQLSpPrefix + "eKodyRadku"+ co;
			this.AddPopupColumn("kodRadku", "Kód", 50);
			this.AddPopupColumn("popis", "Popis", 500);
            this.AddPopupColumn("charakter", "Charakter", 50);
			this.AddPopupColumn("sr", "SVSR", 50);
			//nastaveni pro datovani
            this.Init(is_SQLSpPrefix + "eKodyRadku" + is_SQLPostfix);
            // Quotes in co are doubled and null becomes empty, so co = SR gives kodFormulare =
            // 'SR'. The same text is then copied into Where as well.
            this.WHEre = " kodFormulare = '" + (co ?? "").Replace("'", "''") + "'";
            this.Where = this.WHEre;
			//nastaveni buttonu stromu		
			CYVETO.WinControls.Custom.AvCiselnik.AddTreeViewButtonParams btnParam = new CYVETO.WinControls.Custom.AvCiselnik.AddTreeViewButtonParams();
			btnParam.Column_id = this.KeyField;
			btnParam.Column_parent_id = "eKodyRadku_ID";
			btnParam.UseRowFilter = true;
			btnParam.Column_text = "proStrom";
			btnParam.Column_imageIndexField = "ikona";
			btnParam.Column_isSelectAllowed = "vybratelny";
			btnParam.Pictures = new string[]{"\\Images\\EDS\\EDS_Vydaje.ico", 
											"\\Images\\EDS\\EDS_Vydaje_Bloky.ico",
											"\\Images\\EDS\\EDS_Vydaje_Okruhy.ico",
											"\\Images\\EDS\\EDS_Vydaje_Mnozina.ico"};
			
			btnParam.Width = 600;
            
			this.AddTreeViewButton(btnParam);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.DisplayWidth = 80;
		}
		#endregion
    }	
    
    public class CiselnikKodyRadku : ciselnikPredek
	{
        /// <summary>
        /// An always-true condition, so the default instance restricts nothing.
        /// </summary>
        public CiselnikKodyRadku() : this(" 1 = 1 "){}
        private System.ComponentModel.Container components = null;

        string _where;

        public CiselnikKodyRadku(string where)
		{
            
			InitializeComponent();
			this.AutoWidth = false;
			this.KeyField = "id";
			this.DisplayField = "kodRadku";
			this.DetailField = "popis";
			IDProCache = is_SQLSpPrefix + "eKodyRadku";
			this.AddPopupColumn("kodRadku", "Kód", 50);
			this.AddPopupColumn("popis", "Popis", 500);
            this.AddPopupColumn("charakter", "Charakter", 50);
			this.AddPopupColumn("sr", "SVSR", 50);
			//nastaveni pro datovani

            this.Init(is_SQLSpPrefix + "eKodyRadkuCiselnik" + is_SQLPostfix);
            // Only stored here. ReadData writes it into WHEre before each read, so any other value
            // set on WHEre beforehand is overwritten.
            _where = where;
		}

        public override void ReadData(System.Data.DataTable source)
        {
            this.WHEre = _where;
            base.ReadData(source);
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.DisplayWidth = 80;
		}
		#endregion
	}


    public class CiselnikKodyRadkuLimity : ciselnikPredek
    {
        public CiselnikKodyRadkuLimity() : this(" 1 = 1 "){}
        private System.ComponentModel.Container components = null;

        public CiselnikKodyRadkuLimity(string where)
        {
            InitializeComponent();
            this.AutoWidth = false;
            // The key is kodRadkuARPD rather than id. AfterLoad fills it from seven columns per
            // row, so the picker key exists only after that step.
            this.KeyField = "kodRadkuARPD";
            this.DisplayField = "kodRadku";
            this.DetailField = "popis";
            // Unlike the other pickers here, this cache id already includes is_SQLPostfix.
            this.IDProCache = is_SQLSpPrefix + "eKodyRaLimity" + is_SQLPostfix;
            this.AddPopupColumn("kodRadku", "Kód", 50);
            this.AddPopupColumn("popis", "Popis", 400);
            this.AddPopupColumn("kodDruhoveTrideni", "Kód druhového třídění", 50);
            this.AddPopupColumn("spolufinancovani", "Spolufinancování", 50);
            this.AddPopupColumn("ucelovyZnak", "Účelový znak", 50);
            //nastaveni pro datovani
            this.Init(is_SQLSpPrefix + "eKodyRaLimity" + is_SQLPostfix);
            // The where text goes straight into WHEre at construction rather than being reapplied
            // on each read.
            this.WHEre = where;
        }

        protected override void AfterLoad(DataTable table)
        {
            base.AfterLoad(table);

            foreach (DataRow row in table.Rows)
            {
                // Builds kodRadkuARPD from id, kodDruhoveTrideni, spolufinancovani, ucelovyZnak,
                // cRSPKodyUcel_id, cRSPKodyZdroj_id and eKodyOdvetvoveTrideni_id. Each value goes
                // through ToString, so a DBNull becomes an empty string.
                row["kodRadkuARPD"] = CYVETO.EDS.Akce.RDLUtils.VytvoreniKliceProUnikatnostRadkuRidiciDokumentace(row["id"].ToString(), row["kodDruhoveTrideni"].ToString(),
                    row["spolufinancovani"].ToString(), row["ucelovyZnak"].ToString(),
                    row["cRSPKodyUcel_id"].ToString(), row["cRSPKodyZdroj_id"].ToString(), row["eKodyOdvetvoveTrideni_id"].ToString());
            }
            // AcceptChanges marks every row Unchanged, so the computed keys do not count as
            // pending edits.
            table.AcceptChanges();
        }

  
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void
            Dispose(bool disposing)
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DisplayWidth = 80;
        }
        #endregion
    }

    public class CiselnikKodyRadkuLimityVratka : CiselnikKodyRadkuLimity
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;


        /// <summary>
        /// Runs the base default constructor, so the where is " 1 = 1 ".
        /// </summary>
        public CiselnikKodyRadkuLimityVratka()
        {
        }

        public CiselnikKodyRadkuLimityVratka(string where)
            : base(where)
        {
        }

        protected override void AfterLoad(DataTable table)
        {

            base.AfterLoad(table);

            // Applied after the base has built the keys. The row filter hides rows whose
            // jizUvolnenoLimit is 0; for example, with values 0, 150 and -20, the rows with 150
            // and -20 stay visible.
            base.CurrentDataView.RowFilter = " jizUvolnenoLimit <> 0 ";

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void
            Dispose(bool disposing)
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DisplayWidth = 80;
        }
        #endregion
    }

    public class CiselnikKodyRadkuSuperAgregace : ciselnikPredek
    {
        string _where;

        public CiselnikKodyRadkuSuperAgregace()
        {
            InitializeComponent();
            // The fixed form code SR drives both the cache id (prefix + eKodyRadkuSR) and the
            // stored filter, while Init uses the shared eKodyRadku name.
            string kodFormulare = "SR";
            this.AutoWidth = false;
            this.KeyField = "id";
            this.DisplayField = "kodRadku";
            this.DetailField = "popis";
            this.IDProCache = is_SQLSpPrefix + "eKodyRadku" + kodFormulare;
            this.AddPopupColumn("kodRadku", "Kód", 50);
            this.AddPopupColumn("popis", "Popis", 500);
            this.AddPopupColumn("charakter", "Charakter", 50);
            this.AddPopupColumn("sr", "SVSR", 50);
            //nastaveni pro datovani
            this.Init(is_SQLSpPrefix + "eKodyRadku" + is_SQLPostfix);
            // Only stored here; ReadData copies it into WHEre before each read.
            _where = " kodFormulare = '" + kodFormulare + "'";

        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DisplayWidth = 80;
        }
        #endregion

        public override void ReadData(System.Data.DataTable source)
        {
            this.WHEre = _where;
            base.ReadData(source);
        }
    }
}

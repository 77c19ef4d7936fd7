/*
 * Sets up an AvCiselnik lookup of accounts from the cUTCiselnikUcetAllYears source, showing
 * cisloUctu with nazevUctu as detail and taking input through a regular-expression mask. The
 * property setters copy their values into the base class's additional parameters, adding an entry
 * for a set value and removing it for null or zero. The filter methods instead rewrite
 * CurrentDataView.RowFilter on the rows already in the view. NastavSePodleOperace and
 * NastavSePodleSyntetiky rebuild the filter from VratRowFilter(), while VynechUcty and
 * VyberJenUcty AND their clauses onto whatever filter is current, so the order of calls changes
 * the result.
 */
using System;
using System.ComponentModel;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky {
	/// <summary>
	/// Summary description for CiselnikUTUcetAllYears.
	/// </summary>
	public class CiselnikUTUcetAllYears : AvCiselnik, AvICiselnik {

		/// <summary>
		/// Both short constructors end in the (string, bool) constructor, with key column "id" and
		/// Aktual false by default.
		/// </summary>
		public CiselnikUTUcetAllYears():this(false){}
        public CiselnikUTUcetAllYears(bool aktual) : this("id", aktual) { }
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private string cModul_id = null;
		private string cUcetniRok_id=null;
		private int jenEMU = 0;
		private int dph = 0;
		private string saldokontni=null;
		private bool sledovatCM=false;

		public CiselnikUTUcetAllYears(string keyFieldColumn, bool aktual)
		{
            init(keyFieldColumn, aktual);
        }

        /// <summary>
        /// Passes the operator settings to the base constructor, then sets up the same way as the
        /// default constructor.
        /// </summary>
        public CiselnikUTUcetAllYears(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni) { init("id", false); }
        /// <summary>
        /// InitializeComponent runs before any setting. The key, display and cache fields are
        /// assigned before Init(...), and Aktual and the popup columns after it. Any exception is
        /// shown in a message box instead of being thrown, so construction can finish only partly
        /// set up.
        /// </summary>
        private void init(string keyFieldColumn, bool aktual){
			try {
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				KeyField = keyFieldColumn;
				DisplayField = "cisloUctu";
				DetailField = "nazevUctu";
				IDProCache="cUTUcet";
				Init("cUTCiselnikUcetAllYears");
				Aktual=aktual;
				AddPopupColumn("cisloUctu", "Číslo účtu", 120);
				AddPopupColumn("nazevUctu", "Název účtu", 150);
				UseMaskBox=true;
				MaskType=MaskTypes.Regular;
				// A regular expression of three digits, a space and fourteen digits, e.g. "123
				// 45678901234567".
				EditMask="\\d{3} \\d{14}";
				Blank="_";
				SaveLiteral=true;
			} catch (System.Exception ex) {
				AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: "+ex.Message,"Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Umoznuje nastavit filtr, tak, aby obsahoval pouze urcity kod operace
		/// </summary>
		/// <param name="pouzeRegenerace"></param>
		public void NastavPouzeRP(bool pouzeRegenerace){
			// Always adds zobrazeniRP: "R" when pouzeRegenerace is true and "V" otherwise.
			string PovolenejSubjekt = "V";
			if (pouzeRegenerace)
				PovolenejSubjekt = "R";

			PridejAdditionalParms("zobrazeniRP",PovolenejSubjekt);
		}


		/// <summary>
		/// Officionalni ID modulu
		/// </summary>
		[DefaultValue(null)]
		public string CModul_id{
			get{return cModul_id;}
			// Null removes the cModul_id parameter. Any other string, including "", is added.
			set {
				cModul_id = value; 
				if (value ==null)
					SmazAdditionalParms("cModul_id");
				else
					PridejAdditionalParms("cModul_id", value);
			}
		}


		[DefaultValue(null)]
		public string CUcetniRok_id{
			get{return cUcetniRok_id;}
			set {
				cUcetniRok_id = value; 
				if (value ==null)
					SmazAdditionalParms("cUcetniRok_id");
				else
					PridejAdditionalParms("cUcetniRok_id", value);
			}
		}
		/// <summary>
		/// Zero means unset: 0 removes jenEMU, and any other number, negatives included, is added.
		/// </summary>
		public int JenEMU{
			get{return jenEMU;}
			set {
				jenEMU = value;				
				if (value ==0)
					SmazAdditionalParms("jenEMU");
				else
					PridejAdditionalParms("jenEMU", value);
			}
		}

		/// <summary>
		/// Follows the same zero-means-unset rule as JenEMU, under the parameter name DPH.
		/// </summary>
		public int DPH{
			get{return dph;}
			set {
				dph = value;				
				if (value ==0)
					SmazAdditionalParms("DPH");
				else
					PridejAdditionalParms("DPH", value);
			}
		}

		/// <summary>
		/// DefaultValue only informs the designer. The field starts null, so no saldokontni
		/// parameter exists until the property is set.
		/// </summary>
		[DefaultValue(("A"))]
		public string Saldokontni{
			get{return saldokontni;}
			set {
				saldokontni = value; 
				if (value ==null)
					SmazAdditionalParms("saldokontni");
				else
					PridejAdditionalParms("saldokontni", value);
			}
		}
		


		/// <summary>
		/// Unlike the other setters, this one always adds the parameter, so false is passed as a
		/// value rather than removed.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool SledovatCM{
			get{return sledovatCM;}
			set {
				sledovatCM=value;				
				PridejAdditionalParms("sledovatCM", value);
			}
		}

		/// <summary>
		/// Podle syntetickeho uctu skrivame ty dalsi v tomtez ciselniku
		/// a podle toho take nastavujeme povinny atd
		/// </summary>
		/// <param name="CUcet_id"></param>
		/// <param name="CUcet2_id"></param>
		/// <param name="IsAnal"></param>
		public void NastavSePodleOperace(DBGuid CUcet_id, DBGuid CUcet2_id, DBBool IsAnal)
		{
			// With no CUcet_id, or an analytical one, the view gets the base filter and CUcet_id
			// becomes the Key. Otherwise only rows whose cUcet_id_Syntetika equals CUcet_id remain
			// and Key is cleared. E.g. base "a=1" gives "a=1 AND  cUcet_id_Syntetika = '…'".
			if (CUcet_id.IsNull || (bool)IsAnal)
			
			{
				CurrentDataView.RowFilter = VratRowFilter();
				Key = CUcet_id.ToString(); // hodit ten uctik do ciselniku
			}
			else
			{				
				string rowfilter = VratRowFilter();
				if (!string.IsNullOrEmpty( rowfilter)) rowfilter+=" AND ";
				CurrentDataView.RowFilter =rowfilter + " cUcet_id_Syntetika = '" + CUcet_id.ToString()+"'";
				Key = null;
			}
			
			// Example: CUcet_id set, CUcet2_id null and IsAnal true leave the control disabled,
			// with Povinne false.
			this.Enabled = ((CUcet_id.IsNull && CUcet2_id.IsNull) || 
				     !IsAnal.IsNull && !(bool)IsAnal);
			Povinne = (!IsAnal.IsNull && !(bool)IsAnal);
		}


		/// <summary>
		/// Builds "id &lt;&gt; 'a' and id &lt;&gt; 'b'" by appending " and " after each id and
		/// cutting the last one. An empty array leaves the filter unchanged, and a null array
		/// throws in the foreach.
		/// </summary>
		public void VynechUcty(string[] cUcty_id){			
			string uctyKvynuti = "";
			foreach (string ucetId in cUcty_id)
				uctyKvynuti += "id <> '" + ucetId + "' and ";
			if (uctyKvynuti.Length > 0 ) {
				uctyKvynuti = uctyKvynuti.Remove(uctyKvynuti.Length - " and ".Length, " and ".Length);
				CurrentDataView.RowFilter = string.IsNullOrEmpty(CurrentDataView.RowFilter) ? uctyKvynuti : "(" + CurrentDataView.RowFilter + ") and " + uctyKvynuti;
			}
		}

		/// <summary>
		/// For {"a","b"}, ANDs "(id = 'a' or id = 'b')" onto any existing filter, so each call
		/// narrows the rows further.
		/// </summary>
		public void VyberJenUcty(string[] cUcty_id){			
			string uctykVyberu = "";
			foreach (string ucetId in cUcty_id)
				uctykVyberu += "id = '" + ucetId + "' or ";
				
			if (uctykVyberu.Length > 0 ) {
				uctykVyberu = uctykVyberu.Remove(uctykVyberu.Length - " or ".Length, " or ".Length);
				CurrentDataView.RowFilter = string.IsNullOrEmpty(CurrentDataView.RowFilter) ? "(" + uctykVyberu + ")" : "(" + CurrentDataView.RowFilter + ") and (" + uctykVyberu + ")";
			}
		}

		/// <summary>
		/// Aktualni rowfilter a připojí seznam syntetických účtů
		/// </summary>
		/// <param name="cUcty_id_Syntetika"></param>
		public void NastavSePodleSyntetiky(string[] cUcty_id_Syntetika)
		{

			// Discards any filter set directly on the view. Substring(3) drops the leading " or".
			// A null or empty array yields " 1=2 ", which hides every row.
			string rowfilter = VratRowFilter();
			if (!string.IsNullOrEmpty( rowfilter)) rowfilter+=" AND ";
			if (cUcty_id_Syntetika != null && cUcty_id_Syntetika.Length > 0) 
			{
				string str = "";
				foreach (string cur in cUcty_id_Syntetika) str += 
					string.Format(" or cUtUcet_id_Syntetika = '{0}' ",cur);
				//odstrani prvni or
				str = "(" + str.Substring(3) + ")";

				CurrentDataView.RowFilter = rowfilter + str;
			}
			else CurrentDataView.RowFilter = rowfilter+" 1=2 ";
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Releases the components container on the disposing path before the base cleanup
			// runs.
			if( disposing ) {
				if( components != null ) {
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
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}

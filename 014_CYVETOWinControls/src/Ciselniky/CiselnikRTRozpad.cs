namespace CYVETO.WinControls.Ciselniky
{
	#region using

	using System.Windows.Forms;
	using System.ComponentModel;

	using CYVETO.WinControls.Basic;
	using CYVETO.WinControls.Interfaces;
	using CYVETO.CYVETOFramework;

	#endregion

	/// <summary>
	/// Summary description for CiselnikRTRozpad.
	/// </summary>
	public class CiselnikRTRozpad : Custom.AvCiselnik, AvICiselnik
	{

		private System.ComponentModel.Container components = null;
		private bool nePrRozpady = false;
		private bool neVdRozpady = false;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public CiselnikRTRozpad()
		{
			// Both constructors share this setup.
			Init();
		}

		private void Init()
		{
			KeyField="id";
			DisplayField="nazev";
			DetailField="popis";
			AddPopupColumn("nazev","Název",80);
			AddPopupColumn("popis","Popis",150);
			// The charakter column is what FiltrNePrRozpady and FiltrNeVdRozpady filter on.
			AddPopupColumn("charakter","Charakter",30);

			IDProCache="cRTRozpad";
			Init("cRTRozpadCiselnik");

			// Results default to the accounting year of the current session. Setting the property
			// empty removes the narrowing by year.
			this.CUcetniRok_id = CYVETOFramework.Session.Current.CUcetniRok_id;
		}


		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="_povoleneOperatory">Mezerama oddělený řetězec povolených operátorů (viz AvICiselnik.Operator)</param>
		/// <param name="_prednastavitOperator">Operátor, kterým se mají prednastavit query.</param>
		/// <param name="_hodnotaKPredvyplneni">Hodnota ciselniku, který se má přibrat</param>
		public CiselnikRTRozpad(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni)
			: base(_povoleneOperatory,
			 _prednastavitOperator,
			 _hodnotaKPredvyplneni)
		{
			// The operator arguments go to the base control first, and then the same setup runs.
			Init();
		}

		#region vlastnosti

		/// <summary>
		/// id ucetního roku (pokud je prázdné, není zúžen
		/// výsledek podle účetního roku)
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DBGuid CUcetniRok_id
		{
			get
			{
				// This value is stored only in the additional server parameters, not in a field.
				return GetAdditionalParmsValue_DBGuid("cUcetniRok_id");
			}
			set
			{
				SetAdditionalParmsValue_DBGuid("cUcetniRok_id", value);
			}
		}


		/// <summary>
		/// cUTUcet_id_MD - analytický účet MD (vyplňuje se pokud je podúčtování podle AU) 
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DBGuid CUTUcet_id_MD
		{
			get
			{
				// This value is stored only in the additional server parameters.
				return GetAdditionalParmsValue_DBGuid("cUTUcet_id_MD");
			}
			set
			{
				SetAdditionalParmsValue_DBGuid("cUTUcet_id_MD", value);
			}
		}

		/// <summary>
		/// cUTUcet_id_D - analytický účet D (vyplňuje se pokud je podúčtování podle AU) 
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DBGuid CUTUcet_id_D
		{
			get
			{
				return GetAdditionalParmsValue_DBGuid("cUTUcet_id_D");
			}
			set
			{
				SetAdditionalParmsValue_DBGuid("cUTUcet_id_D", value);
			}
		}

		/// <summary>
		/// cGCTypDokladu_id - id typu dokladu (vyplňuje se pokud je podúčtování podle PU) 
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DBGuid CGCTypDokladu_id
		{
			get
			{
				return GetAdditionalParmsValue_DBGuid("cGCTypDokladu_id");
			}
			set
			{
				SetAdditionalParmsValue_DBGuid("cGCTypDokladu_id", value);
			}
		}

		/// <summary>
		/// jenSchvalene
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DBBool JenSchvalene
		{
			get
			{
				return GetAdditionalParmsValue_DBBool("jenSchvalene");
			}
			set
			{
				// This value is passed to the server as jenSchvalene.
				SetAdditionalParmsValue_DBBool("jenSchvalene", value);
			}
		}

		/// <summary>
		/// JenRegenerovane, zda se ma tahat i do tabulek, ktere jsou jiz zregenerovany.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DBBool JenRegenerovane
		{
			get
			{
				return GetAdditionalParmsValue_DBBool("jenRegenerovane");
			}
			set
			{
				SetAdditionalParmsValue_DBBool("jenRegenerovane", value);
			}
		}


		#endregion vlastnosti

		#region Component Designer generated code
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

		/// <summary>
		/// Pokud je nastaveno, bude se zobrazovat vše mimo priorizační rozpady.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public bool FiltrNePrRozpady
		{
			set
			{ 
				// A repeated value is ignored. A change clears the chosen key, because it may be
				// filtered out.
				if (value != this.nePrRozpady)
				{
					this.nePrRozpady = value;
					Key = "";
					// If the view does not exist yet, the filter applies when it is next built.
					if (CurrentDataView != null) CurrentDataView.RowFilter = VratRowFilter();
				}
			}
		}

		/// <summary>
		/// Pokud je nastaveno, bude se zobrazovat vše mimo disponibilní rozpady.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public bool FiltrNeVdRozpady
		{
			set
			{ 
				// A repeated value is ignored. A change clears the chosen key.
				if (value != this.neVdRozpady)
				{
					this.neVdRozpady = value;
					Key = "";
					if (CurrentDataView != null) CurrentDataView.RowFilter = VratRowFilter();
				}
			}
		}

		public override string VratRowFilter()
		{
			string sfilter = base.VratRowFilter();

			// The two conditions combine. With both set and no base filter, the result is "
			// charakter<>'Pr'  and  charakter<>'Vd' ".
			if (nePrRozpady)
			{
				if ((sfilter != null) && (sfilter.Length > 0)) sfilter += " and ";
				sfilter += " charakter<>'Pr' ";
			}

			if (neVdRozpady)
			{
				if ((sfilter != null) && (sfilter.Length > 0)) sfilter += " and ";
				sfilter += " charakter<>'Vd' ";
			}

			return sfilter;

		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion


	}
}

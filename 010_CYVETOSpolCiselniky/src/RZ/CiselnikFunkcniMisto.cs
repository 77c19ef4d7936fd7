/*
 * Configures a lookup keyed on id with five popup columns, then specialises it.
 * CiselnikFunkcniMisto rebinds display and detail, selects ZpusobNacteniEnum.Postupne, and
 * forwards changes of OrganizacniStrukturaStav to CiselnikUtvar. CiselnikFunkcniMistoAktualniDatum
 * also applies the VratitPlatnost2 filter outside design mode.
 */
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Ciselniky;

namespace CYVETO.SpolCiselniky.RZ
{
	public class CiselnikFunkcniMistoGen : CYVETOCiselnik
	{
		public CiselnikFunkcniMistoGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}

		public CiselnikFunkcniMistoGen()
		{
		}

		protected override void InitializeFromMDA()
		{
			this.KeyField = "id";
			this.DisplayField = "zamestnanec";
			this.AddPopupColumn("zamestnanec", "Zaměstnanec", 80);

			this.DetailField = "kodMista";
			this.AddPopupColumn("kodMista", "Funkční místo", 80);

			this.AddPopupColumn("osobniCislo", "Číslo zaměstnance", 80);

			this.AddPopupColumn("nazevMista", "Název", 80);

			this.AddPopupColumn("nazevFmZamestnanec", "", 80);

			this.IDProCache = "cFunkcniMisto";

			this.Init("cFunkcniMistoZamestnanec");
		}
	}

	[MDAName("CYVETOSpolCiselniky:CiselnikFunkcniMisto")]
	public class CiselnikFunkcniMisto : CiselnikFunkcniMistoGen
	{
		public CiselnikFunkcniMisto()
			: base()
		{
			// This assignment goes through the property setter, so CiselnikUtvar is told only if
			// OrgStrukturaBezVyberu differs from the field's default enum value.
			OrganizacniStrukturaStav = VyberPodleOrgStrukturaStav.OrgStrukturaBezVyberu;
			ZpusobNacteni = CYVETOCiselnik.ZpusobNacteniEnum.Postupne;
		}

		#region InitializeFromMda
		protected override void InitializeFromMDA()
		{
			// The base settings run first and the two fields are replaced afterwards; in the
			// reverse order, the base would restore zamestnanec and kodMista. The popup columns
			// from the base stay unchanged.
			base.InitializeFromMDA();

			this.DisplayField = "kodMista";
			this.DetailField = "nazevFmZamestnanec";
		}
		#endregion

		/// <summary>
		/// Vraci/Nastavuje nazev stavu aktualne platne organizacni struktury
		/// </summary>
		public VyberPodleOrgStrukturaStav OrganizacniStrukturaStav
		{
			get
			{
				return this.organizacniStrukturaStav;
			}
			set
			{
				// Equal values are ignored, so SetParamOrganizacniStrukturaStav is called once for
				// each actual change.
				if (this.organizacniStrukturaStav != value)
				{
					this.organizacniStrukturaStav = value;
					CiselnikUtvar.SetParamOrganizacniStrukturaStav(this, value);
				}
			}
		}

		private VyberPodleOrgStrukturaStav organizacniStrukturaStav;
	}


	/// <summary>
	/// Ciselnik funkcniMisto s orgStrukturaStavem: VratitPlatnost2!!
	/// </summary>
	[MDAName("CYVETOSpolCiselniky:CiselnikFunkcniMistoAktualniDatum")]
	public class CiselnikFunkcniMistoAktualniDatum : CiselnikFunkcniMisto
	{
		public CiselnikFunkcniMistoAktualniDatum()
			: base()
		{
			// This runs after the base constructor, so the VratitPlatnost2 filter is applied on
			// top of OrgStrukturaBezVyberu, and only while SharedFramework.NotDesignMode is true.
			if (SharedFramework.NotDesignMode)
			{
				this.SetFiltrOrganizacniStrukturaStav(VyberPodleOrgStrukturaStav.VratitPlatnost2);
			}
		}
	}
}

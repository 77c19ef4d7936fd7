using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;
using CYVETO.SpolCiselniky.RZ;
using System.ComponentModel;
using System.Windows.Forms.Integration;
using CYVETO.WinControls.CiselnikyWhere;

#region Obsolete.
namespace CYVETO.WinControls.Ciselniky
{
	/// <summary>
	/// Ciselnik strediska (gen VO externí plus GF kombo interní).
	/// </summary>
	[Obsolete]
	public class CiselnikStredisko : XAMLControls.Custom.CYVETOCiselnikElementHost, CYVETO.CYVETOFramework.Interfaces.ISourceProFiltry, CYVETO.CYVETOFramework.IVratVsechnyKdyzNeniVybranZadny, Interfaces.IUID
	{
		/// <summary>
		/// Defaultní konstruktor.
		/// </summary>
		public CiselnikStredisko () : base ( new CiselnikRZStredisko() )
		{
            // Removes a stale structure id before the state is set. Any exception here is
            // swallowed, so construction never fails but the control may be left without these
            // settings.
            try
            {
                if (this.ciselnikStredisko.AdditionalParms.ContainsKey("cOrganizacniStruktura_id"))
                    this.ciselnikStredisko.AdditionalParms.Remove("cOrganizacniStruktura_id");

                ciselnikStredisko.OrganizacniStrukturaStav = CYVETOFramework.VyberPodleOrgStrukturaStav.RozpoctovyStromAll;
                // Always passes RozpocetRezijni, not the RozpoctovyStromAll value set on the line
                // above.
                this.ciselnikStredisko.SetFiltrOrganizacniStrukturaStav(CYVETOFramework.VyberPodleOrgStrukturaStav.RozpocetRezijni);
            }
            catch
            {
            }
		}

		#region CiselnikStrediskoWhere.
		#region Zvykle v commonu.
		/// <summary>
		/// Skrytý Child (vnitřní prvek je WPF).
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		[DefaultValue(null)]
		[Browsable(false)]
		public new System.Windows.UIElement Child
		{
			// Hides the hosted WPF element from the designer and from callers; ChildElement reads
			// the real child through the ElementHost base.
			get { return null; }
			set { }
		}
		/// <summary>
		/// Ciselnik strediska.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		[DefaultValue(null)]
		[Browsable(false)]
		public CiselnikRZStredisko ChildElement
		{
			get { return ((ElementHost)this).Child as CiselnikRZStredisko; }
		}
		#endregion
		#endregion

		/// <summary>
		/// Pokusí se určit vlastní OOS na základě filtrů (je to jen pro route z RZ).
		/// </summary>
		public void SetFiltrOrganizacniStrukturaStav(CYVETOFramework.VyberPodleOrgStrukturaStav orgStrukturaStav)
		{
			// The parameter is ignored; RozpocetRezijni is always used.
			this.ciselnikStredisko.SetFiltrOrganizacniStrukturaStav(CYVETOFramework.VyberPodleOrgStrukturaStav.RozpocetRezijni);
		}

		/// <summary>
		/// Změna velikosti.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);

			// Keeps the displayed text 40 px narrower than the control, e.g. a control 200 wide
			// limits the width to 160. A zero or negative result and an unset width of 0 are left
			// as they are.
			if ((this.Width - 40 > 0) && (this.ciselnikStredisko.DisplayWidth > 0))
				this.ciselnikStredisko.DisplayWidth = Math.Min(this.ciselnikStredisko.DisplayWidth, this.Width - 40);
		}

		/// <summary>
		/// Modul
		/// </summary>
		[DefaultValue("")]
		public string Modul
		{
			get { return this.ciselnikStredisko.Modul; }
			set	{ this.ciselnikStredisko.Modul = value;	}
		}

		/// <summary>
		/// Nastaví se strukturu tak jak si přeje uživatel.
		/// </summary>
		[DefaultValue(typeof(CYVETOFramework.VyberPodleOrgStrukturaStav), "All")]
		public CYVETO.CYVETOFramework.VyberPodleOrgStrukturaStav OrganizacniStrukturaStav
		{
            get
			{
				return ciselnikStredisko.OrganizacniStrukturaStav;
			}
			set
			{
				ciselnikStredisko.OrganizacniStrukturaStav = value;
			}
		}

		/// <summary>
		/// Pro pripad, že další číselník provede INNER JOIN a tím omezí výsledek. Nejedná se o where.
		/// <see cref="CiselnikRZStredisko.SetUtvarJoin"/>
		/// </summary>
		public void SetUtvarJoin()
		{
			this.ciselnikStredisko.SetUtvarJoin();
		}

		/// <summary>
		/// Čísi jen uzlove pracoviště
		/// </summary>
		[DefaultValue(false)]
		public bool UzlovaStrediska
		{
			get { return this.ciselnikStredisko.UzlovaStrediska; }
			set { this.ciselnikStredisko.UzlovaStrediska = value; }
		}

		/// <summary>
		/// UID vnitřního prvku.
		/// </summary>
		[DefaultValue("")]
		public string UID
		{
			// Throws a NullReferenceException when the hosted element is not a
			// CiselnikRZStredisko.
			get { return this.ciselnikStredisko.Uid; }
			set { this.ciselnikStredisko.Uid = value; }
		}

		/// <summary>
		/// Nastaví číselník pro rozpočet (RT).
		/// </summary>
		public void SetAsRO()
		{
			this.ciselnikStredisko.SetAsRO();
		}

		/// <summary>
		/// Událost z textboxu uvnitř
		/// </summary>
		public event EventHandler AvLostFocus
		{
			add { this.ciselnikStredisko.CYVETOLostFocus += value; }
			remove { this.ciselnikStredisko.CYVETOLostFocus -= value; }
		}

		/// <summary>
		/// Tohle by mohlo fungovat automaticky. Ale ještě nefunguje.
		/// </summary>
		[DefaultValue(false)]
		[Obsolete("Tohle by mohlo fungovat automaticky. Ale ještě nefunguje.")]
		[Browsable(false)]
		public bool DoplnovatHodnotuProPovinnePriJednomZaznamu
		{
			get { return this.ciselnikStredisko.DoplnovatHodnotuProPovinnePriJednomZaznamu; }
			set { this.ciselnikStredisko.DoplnovatHodnotuProPovinnePriJednomZaznamu = value; }
		}

		/// <summary>
		/// Je to nedodělané, reps. neudělané. Spadne to, pokud je vyplněn db parametr ViditelnostStredisekVOpraveKapitola.
		/// </summary>
		[Obsolete("Je to nedodělané, reps. neudělané. Spadne to, pokud je vyplněn db parametr ViditelnostStredisekVOpraveKapitola.")]
		[Browsable(false)]
		[DefaultValue(false)]
		public bool OpravaKartyMajetku
		{
			get { return this.ciselnikStredisko.OpravaKartyMajetku; }
			set { this.ciselnikStredisko.OpravaKartyMajetku = value; }
		}

		/// <summary>
		/// see <see cref="CYVETO.Sys.XamlPrizpusobeni.TypStrediskaEnum"/>
		/// </summary>
		public CYVETO.Sys.XamlPrizpusobeni.TypStrediskaEnum TypStrediska
		{
			get { return this.ciselnikStredisko.TypStrediska; }
			set	{ this.ciselnikStredisko.TypStrediska = value; }
		}


		#region Region wrapperu.
		/// <summary>
		/// Strom pracovišť místo struktury.
		/// </summary>
		public void SetAsRozpoctovyStromStredisek()
		{
			this.ciselnikStredisko.SetAsRozpoctovyStromStredisek();
			
			// A fixed size that fits the wider tree text, which joins code and name.
			this.Width = 600;
			this.Height = 24;
		}

		/// <summary>
		/// Ciselnik strediska.
		/// </summary>
		CiselnikRZStredisko ciselnikStredisko
		{
			get { return Ciselnik as CiselnikRZStredisko; }
		}
		#endregion

		#region Navazovani tridy.
		/// <summary>
		/// UI.
		/// </summary>
		[DefaultValue(false)]
		[Browsable(false)]
		public bool Vsechny
		{ 
			get { return this.ciselnikStredisko.Vsechny;	}
			set { this.ciselnikStredisko.Vsechny = value; }
		}
		#endregion
		#region Autogenerated
		/// <summary>
		/// Událost před změnou klíče.
		/// </summary>
		public event CYVETOCiselnik.KeyChangeCancelEventHandler BeforeKeyChangeEvent
		{
			add { this.Ciselnik.CYVETOBeforeKeyChangeEvent += value;	}
			remove { this.Ciselnik.CYVETOBeforeKeyChangeEvent -= value; }
		}

		/// <summary>
		/// Způsob načítání.
		/// </summary>
		[DefaultValue(typeof(CYVETOCiselnik.ZpusobNacteniEnum), "ReadLookUps")]
		public XAMLControls.Custom.CYVETOCiselnik.ZpusobNacteniEnum ZpusobNacteni
		{
			get	{ return this.Ciselnik.ZpusobNacteni; }
			set
			{ this.Ciselnik.ZpusobNacteni = value; }
		}

		/// <summary>
		/// Zvýraznění (zastaralé).
		/// </summary>
		[Browsable(false)]
		[Obsolete("Raději použij CYVETOHighlight.")]
		[DefaultValue(false)]
		public bool Zvyraznit
		{
			get	{ return this.CYVETOHighlight; }
			set { this.CYVETOHighlight = value; }
		}

		/// <summary>
		/// Change color.
		/// </summary>
		[DefaultValue(false)]
		public bool CYVETOHighlight
		{
			get { return this.Ciselnik.CYVETOHighlight; }
			set { this.Ciselnik.CYVETOHighlight = value; }
		}

		/// <summary>
		/// Sloupec s ID nadřízeného ve stromu.
		/// </summary>
		[DefaultValue("")]
		public string IDParentTreeView
		{
			get { return this.Ciselnik.IDParentTreeView; }
			set { this.Ciselnik.IDParentTreeView = value; }
		}

		/// <summary>
		/// Zobrazovaný sloupec ve stromu.
		/// </summary>
		[DefaultValue("")]
		public string DisplayFieldTreeView
		{
			get { return this.Ciselnik.DisplayFieldTreeView; }
			set { this.Ciselnik.DisplayFieldTreeView = value; }
		}

		/// <summary>
		/// Sloupec s indexem ikony.
		/// </summary>
		public string ImageIndexField
		{
			get { return this.Ciselnik.ImageIndexField; }
			set { this.Ciselnik.ImageIndexField = value; }
		}

		/// <summary>
		/// Způsob zobrazení.
		/// </summary>
		[DefaultValue(typeof(CYVETOCiselnik.ZpusobZobrazeniEnum), "Both")]
		public CYVETOCiselnik.ZpusobZobrazeniEnum ZpusobZobrazeni
		{
			get { return this.Ciselnik.ZpusobZobrazeni; }
			set { this.Ciselnik.ZpusobZobrazeni = value; }
		}

		/// <summary>
		/// Změna textu.
		/// </summary>
		public event CYVETOFramework.CYVETOTextChangedEventHandler CYVETOTextChanged
		{
			add { this.Ciselnik.CYVETOTextChanged += value; }
			remove { this.Ciselnik.CYVETOTextChanged-= value; }
		}

		/// <summary>
		/// Vrátí data z cache.
		/// </summary>
		public System.Data.DataTable GetCacheNew()
		{
			return this.Ciselnik.GetCacheNew();
		}

		/// <summary>
		/// Jména setů.
		/// </summary>
		[Browsable(false)]
		public string[] DataSetNames
		{
			get { return this.Ciselnik.DataSetNames; }
		}

		/// <summary>
		/// GUID pro XML.
		/// </summary>
		[Browsable(false)]
		public string GuidProXML
		{
			get { return this.Ciselnik.GuidProXML;}
		}

		/// <summary>
		/// Hodnota k předvyplnění.
		/// </summary>
		[Browsable(false)]
		public string HodnotaKPredvyplneni
		{
			get { return this.Ciselnik.HodnotaKPredvyplneni; }
		}

		/// <summary>
		/// Otevřít v novém okně.
		/// </summary>
		[Browsable(false)]
		public bool NewWindow
		{
			get { return this.Ciselnik.NewWindow; }
		}

		/// <summary>
		/// Vyplněné hodnoty.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(null)]
		public CYVETO.CYVETOFramework.Interfaces.VyplneneHodnoty ObjektVyplneneHodnoty
		{
			get { return this.Ciselnik.ObjektVyplneneHodnoty;}
			set { this.Ciselnik.ObjektVyplneneHodnoty = value; }
		}

		/// <summary>
		/// Toto druh filtru povazuje za povoleny.
		/// </summary>
		[Browsable(false)]
		public string[] PovoleneOperatory
		{
			get { return this.Ciselnik.PovoleneOperatory; }
		}

		/// <summary>
		/// Přednastavený operátor.
		/// </summary>
		[Browsable(false)]
		public string PrednastavitOperator
		{
			get	{ return this.Ciselnik.PrednastavitOperator;}
		}

		/// <summary>
		/// Veřejná jména.
		/// </summary>
		[Browsable(false)]
		public string[] PublicNames
		{
			get	{ return this.Ciselnik.PublicNames;}
		}

		/// <summary>
		/// Zpracuje změnu při zadání.
		/// </summary>
		public void ZpracujZmenuPriZadani()
		{
			this.Ciselnik.ZpracujZmenuPriZadani();
		}

		/// <summary>
		/// Zobrazovaný text.
		/// </summary>
		[DefaultValue("")]
		public string Display
		{
			get { return this.Ciselnik.Display; }
			set	{ this.Ciselnik.Display = value; }
		}

		/// <summary>
		/// Detail aktuálního řádku.
		/// </summary>
		[Browsable(false)]
		public string DisplayDetail
		{
			get
			{
				// Returns null when no row is selected; DetailField must name a column of the
				// loaded data.
				if (this.Ciselnik.CurrentDataRow != null)
					return this.Ciselnik.CurrentDataRow[this.DetailField].ToString();
				else
					return null;
			}
		}

		/// <summary>
		/// Vyplňovat text.
		/// </summary>
		[DefaultValue(false)]
		public bool FillText
		{
			get { return this.Ciselnik.FillText; }
			set { this.Ciselnik.FillText = value; }
		}

		/// <summary>
		/// Zda je číselník ve filtru.
		/// </summary>
		[DefaultValue(false)]
		[Browsable(false)]
		public bool JsemVeFiltru
		{
			get	{ return this.Ciselnik.JsemVeFiltru; }
			set { this.Ciselnik.JsemVeFiltru = value; }
		}

		/// <summary>
		/// Maximální počet znaků v Textboxu
		/// </summary>
		[DefaultValue(32768)]
		[Browsable(false)]
		public int MaxLength
		{
			get	{ return this.Ciselnik.MaxLength; }
			set	{ this.Ciselnik.MaxLength = value; }
		}

		/// <summary>
		/// Úprava dodatečných parametrů.
		/// </summary>
		[DefaultValue(false)]
		[Browsable(false)]
		public bool ModAddParams
		{
			get	{ return this.Ciselnik.ModAddParams; }
			set { this.Ciselnik.ModAddParams = value; }
		}

		/// <summary>
		/// Další where, používá se na dynamické volání seznamu
		/// </summary>
		[DefaultValue(null)]
		public string DalsiWhere
		{
			get { return this.Ciselnik.DalsiWhere; }
			set	{ this.Ciselnik.DalsiWhere= value; }
		}

		/// <summary>
		/// Neimplementováno.
		/// </summary>
		[Browsable(false)]
		[Obsolete("Není to implementováno. A nevím, jestli někdy bude.")]
		[DefaultValue(false)]
		public bool NevyvolavejKeyChangeOkamzite
		{ 
			// Write-only, and the value is discarded.
			set	{}
		}

		/// <summary>
		/// Všechny výrazy.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(false)]
		public bool VsechnyVyrazy
		{
			get	{ return this.Ciselnik.VsechnyVyrazy; }
			set { this.Ciselnik.VsechnyVyrazy = value; }
		}

		/// <summary>
		/// Načte seznam z tabulky.
		/// </summary>
		public void LoadSeznam(System.Data.DataTable tabulka)
		{
			this.Ciselnik.LoadSeznam(tabulka);
		}

		/// <summary>
		/// Focus.
		/// </summary>
		public void CYVETOFocus()
		{
			this.Ciselnik.CYVETOFocus();
		}

		/// <summary>
		/// Nastaví náhodnou hodnotu.
		/// </summary>
		public bool NastavSiNahodnouHodnotu()
		{
			return this.Ciselnik.NastavSiNahodnouHodnotu();
		}

		/// <summary>
		/// Nastaví data do cache.
		/// </summary>
		public void SetCacheNew(System.Data.DataTable table)
		{
			this.Ciselnik.SetCacheNew(table);
		}

		/// <summary>
		/// Po načtení číselníku.
		/// </summary>
		public event Action CYVETOAfterCiselnikNacten
		{
			add { this.Ciselnik.CYVETOAfterCiselnikNacten += value; }
			remove { this.Ciselnik.CYVETOAfterCiselnikNacten -= value; }
		}

		/// <summary>
		/// Smaže všechny dodatečné parametry.
		/// </summary>
		public void SmazVsechnyAdditionalParms()
		{
			this.Ciselnik.SmazVsechnyAdditionalParms(); 
		}
		#endregion
	}
}
#endregion

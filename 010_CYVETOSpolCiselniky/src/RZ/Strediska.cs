using System;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

#region CYVETO.XAMLControls.Custom.CYVETOCiselnik

namespace CYVETO.SpolCiselniky.RZ
{
	/// <summary>
	/// Číselník středisek s vícenásobným výběrem.
	/// </summary>
	public class CiselnikRZStrediskoMultiselect : WinControls.CiselnikyWhere.CiselnikRZStrediskoWhereWin
	{
		/// <summary>
		/// Tvůrce instance.
		/// </summary>
		public CiselnikRZStrediskoMultiselect () : base ()
		{
		}
	}

}

#endregion


#region XAMLControls.Custom.CYVETOCiselnikElementHost
namespace CYVETO.SpolCiselniky.RZ
{
	/// <summary>
	/// Ciselnik generika.
	/// </summary>
	public class CiselnikRZStrediskoGen : CYVETOCiselnik
	{
		/// <summary>
		/// <see cref="CYVETOCiselnik.CYVETOCiselnik(string, string, string)"/>
		/// </summary>
		public CiselnikRZStrediskoGen (string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory,_prednastavitOperator,_hodnotaKPredvyplnen) {}
		/// <summary>
		/// <see cref="CYVETOCiselnik.CYVETOCiselnik()"/>
		/// </summary>
		public CiselnikRZStrediskoGen () : base() {}

		/// <summary>
		/// <see cref="CYVETOCiselnik.InitializeFromMDA()"/>
		/// </summary>
		protected override void InitializeFromMDA()
		{
			// Rows are keyed by "id" and shown by their "cislo" code, with "nazev" as the detail;
			// the popup lists code then name, each column 80 wide.
			this.KeyField = "id";
			this.DisplayField = "cislo";
			this.AddPopupColumn("cislo", "Kód", 80);
			this.DetailField = "nazev";
			this.AddPopupColumn("nazev", "Název", 80);
			// Cache key shared by every control that loads this list; controls with different
			// AdditionalParms still read the same cached data.
			this.IDProCache = "cStredisko";

			// Init runs last so that every key, display and column setting above is already in
			// place when loading starts.
			this.Init("cRZStrediskoCiselnik");
		}
	}

	/// <summary>
	/// Ciselnik pro MDA. Účel metody je v tom že je možné rychle MDA změnit podle potřeby.
	/// </summary>
	[MDANameAttribute("CYVETOSpolCiselniky:CiselnikRZStredisko")]
	public class CiselnikRZStredisko : CiselnikRZStrediskoGen, CYVETO.CYVETOFramework.Interfaces.ISourceProFiltry, CYVETO.CYVETOFramework.IVratVsechnyKdyzNeniVybranZadny
	{
		/// <summary>
		/// <see cref="XAMLControls.Custom.CYVETOCiselnik.CoMamVracetDoFiltruEnum"/>
		/// </summary>
		public CiselnikRZStredisko(XAMLControls.Custom.CYVETOCiselnik.CoMamVracetDoFiltruEnum _coMamVracetDoFiltruEnum)
		{
			// Only records the filter mode; InitializeFromMDA still sets module RZ and the budget
			// structure state afterwards.
			this.CoMamVracetDoFiltru = _coMamVracetDoFiltruEnum;
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public CiselnikRZStredisko () : base ()
		{			
		}

        /// <summary>
        /// <see cref="CYVETOCiselnik.InitializeFromMDA"/>
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // The hashtable must exist before Modul and OrganizacniStrukturaStav are assigned
            // below, because both of their setters write into it.
            ZpusobNacteni = XAMLControls.Custom.CYVETOCiselnik.ZpusobNacteniEnum.ReadLookUps;

            if (AdditionalParms == null)
                AdditionalParms = new System.Collections.Hashtable();

            // Assigning RZ switches Vsechny on through the Modul setter, so visibility by module
            // is not applied.
            Modul = "RZ";
            Aktual = true;
            OrganizacniStrukturaStav = CYVETOFramework.VyberPodleOrgStrukturaStav.RozpocetRezijni;

            // The base call comes last; it calls Init, which loads with the parameters set above.
            base.InitializeFromMDA();			
        }

        private CYVETO.CYVETOFramework.VyberPodleOrgStrukturaStav organizacniStrukturaStav;
        /// <summary>
        /// Nastaví se strukturu tak jak si přeje uživatel.
        /// </summary>
        public CYVETO.CYVETOFramework.VyberPodleOrgStrukturaStav OrganizacniStrukturaStav
        {
            get
            {
                return this.organizacniStrukturaStav;
            }
            set
            {
                if (this.organizacniStrukturaStav != value)
                {
                    this.organizacniStrukturaStav = value;

                    // Passes the state on as a load parameter; the setter does nothing when the
                    // value is unchanged, so setting the same value again does not reapply it.
                    CYVETO.WinControls.Ciselniky.CiselnikUtvar.SetParamOrganizacniStrukturaStav(this, value);
                }
            }
        }

        private Guid cOrganizacniStruktura_id;
        /// <summary>
        /// Zde je možno dosan i prepsat cOrganizacniStruktura_id.
        /// </summary>
        public Guid COrganizacniStruktura_id
        {
            get { return this.cOrganizacniStruktura_id; }
            set
            {
                cOrganizacniStruktura_id = value;
                // Stored as the Guid's text form, so Guid.Empty is still sent as a value and does
                // not clear the filter.
                setAdditionalParms_string("cOrganizacniStruktura_id", value.ToString());
            }
        }

        /// <summary>
        /// <see cref="CYVETOCiselnik.VratRowFilter"/>
        /// </summary>
        public override string VratRowFilter()
        {
            // "1=1" gives the type conditions below a start, so they can always begin with " and"
            // even when the base filter is empty.
            string vratit = base.VratRowFilter();

            if (string.IsNullOrWhiteSpace(vratit))
                vratit = "1=1";

            // PUaEM matches two type codes; None adds no condition; any other value is matched by
            // its enum name, so the enum names must equal the stored typStrediska codes.
            if (typStrediska == Sys.XamlPrizpusobeni.TypStrediskaEnum.PUaEM)
                vratit += " and (typStrediska='PU' or typStrediska='EM')";
            else if(!(this.TypStrediska == TypStrediskaEnum.None))
                vratit += " and typStrediska='" + typStrediska.ToString() + "' ";

            return vratit;
        }

        /// <summary>
        /// Applies the filter straight away only once the data has been read; before that the
        /// filter is built on load. Throws if the read is flagged as done but no view exists.
        /// </summary>
        private void invalidateRowFilter()
        {
            if (this.NacteniDatProbehlo)
            {
                if (this.CurrentDataView == null)
                    throw new Exception("Číselník ještě není načtený.");

                this.CurrentDataView.RowFilter =
                    this.VratRowFilter();
            }
        }
        /// <summary>
        /// Pro čísení s readonly orgstrukturou.
        /// </summary>
        public void SetAsRO()
        {
            // Switches to module RT, which clears Vsechny and limits visibility to that module.
            // The type is narrowed only when the GC parameter reads "true", ignoring case and
            // surrounding spaces.
            this.Modul = "RT";
            if (CYVETOFramework.cParametry.DejHodnotu("PouzitSpravceRozpoctu", CYVETOFramework.Session.Current.ID, "GC").Trim().ToLower() == "true")
                TypStrediska = Sys.XamlPrizpusobeni.TypStrediskaEnum.GlobalniAUcelovy;
        }

        /// <summary>
        /// Pro priprad, že další číselník provede INNER JOIN a tím omezí výsledek. Nejedná se o where.
        /// </summary>
        public void SetUtvarJoin()
        {
            // Shares the "join" key with UzlovaStrediska, so whichever is set last replaces the
            // other.
            setAdditionalParms_string("join", " inner join cUtvar U (nolock) on U.id = HL.cUtvar_id ");
        }

        private bool uzlovaStrediska;
        /// <summary>
        /// Čísi jen uzlove pracoviště
        /// </summary>
        public bool UzlovaStrediska
        {
            get { return this.uzlovaStrediska; }
            set
            {
                if (this.uzlovaStrediska != value)
                {
                    if (value)
                    {
                        // Keeps only centres that have a unit linked to a node; inner joins can
                        // return a centre once for each matching unit.
                        this.setAdditionalParms_string("join", @"
							inner join cUtvar U (nolock) on U.cStredisko_id = HL.id
							inner join cUzel Z (nolock) on U.cUzel_id = Z.id 
						");
                    }
                    else
                        this.setAdditionalParms_string("join", null);

                    this.uzlovaStrediska = value;
                }
            }
        }

        /// <summary>
        /// Strom pracovišť místo struktury.
        /// </summary>
        public void SetAsRozpoctovyStromStredisek()
        {
            // Builds a parent/child list from budget tree branches: id is the branch's centre,
            // cStredisko_ID is its parent, and platnost is P when the centre is valid today,
            // otherwise N. The doubled quotes are written that way for the SQL text that consumes
            // them.
            this.PridejAdditionalParms("select", @"
				select HL.[typStrediska],
					STROMVETEV.cStredisko_id as id,  
					HL.cislo, HL.nazev, HL.cislo+''  ''+ HL.nazev as proStrom, 
					S2.id AS cStredisko_ID,
					0 as ikona,
					CASE WHEN (dbo.fnc_ValidOdDo(HL.platnostOd ,HL.platnostDo, getDate()) = 1) THEN  ''P'' else  ''N'' end  AS platnost 
			");
            // Only trees of module RT are read. The accounting year comes from the current session
            // id and is placed into the SQL as text.
            this.PridejAdditionalParms("join", @"
				inner join cRZStrediskoStromVetev (NOLOCK)  STROMVETEV on HL.id = STROMVETEV.cStredisko_id
				inner join cRZStrediskoStrom (NOLOCK) STROM on STROMVETEV.cRZStrediskoStrom_id = STROM.id
				inner join cModul MODUL on STROM.cModul_id = MODUL.id and kodModulu = 'RT'
				left join cStredisko (NOLOCK) S2 on  S2.id = STROMVETEV.cStredisko_id_nadrizeny 
				join cUcetniRok (NOLOCK) R on R.id = dbo.fnc_GetUcetniRokForSession('" + CYVETO.CYVETOFramework.Session.Current.ID.ToString() + @"')
			");
            // A centre is kept when the year of the accounting year's end lies within its validity
            // years. A missing start counts as 1901 and a missing end as 2100, e.g. start 2015
            // with no end covers every year from 2015.
            this.where_nemenny = " YEAR(R.platiDo) between YEAR(isnull(HL.platnostOd,'1901-01-01 00:00:00.000')) and YEAR(isnull(HL.platnostDo,'2100-01-01 00:00:00.000')) ";
            // All centres are shown whatever their visibility or current validity, because
            // validity is already decided by the year condition above.
            this.Vsechny = true;
            this.Aktual = false;
            this.ZpusobZobrazeni = XAMLControls.Custom.CYVETOCiselnik.ZpusobZobrazeniEnum.TreeViewWithAllHodnoty;
            this.IDParentTreeView = "cStredisko_ID";
            this.DisplayFieldTreeView = "proStrom";
            this.ImageIndexField = "ikona";
        }

        private string modul;
        /// <summary>
        /// Modul.
        /// </summary>
        public string Modul
        {
            get
            {
                return this.modul;
            }
            set
            {
                if (this.modul != value)
                {
                    this.modul = value;
                    // Empty or RZ shows every centre. Any other module turns on visibility by that
                    // module; switching back to RZ leaves the old modulViditelnost value in place,
                    // but it is ignored while Vsechny is true.
                    if (string.IsNullOrWhiteSpace(modul) || this.Modul == "RZ")
                        this.Vsechny = true;		// Při modulu RZ se ukazují automaticky všechny střediska.	
                    else
                    {
                        this.Vsechny = false;
                        this.setAdditionalParms_string("modulViditelnost", modul);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the key or replaces its value, so assigning the same name again never throws for a
        /// duplicate key.
        /// </summary>
        private void setAdditionalParms_string(string parmName, string value)
        {
            if (AdditionalParms.ContainsKey(parmName))
                AdditionalParms[parmName] = value;
            else
                AdditionalParms.Add(parmName, value);
        }

        private Sys.XamlPrizpusobeni.TypStrediskaEnum typStrediska;
        /// <summary>
        /// <see cref="CYVETO.Sys.XamlPrizpusobeni.TypStrediskaEnum"/>
        /// </summary>
        public CYVETO.Sys.XamlPrizpusobeni.TypStrediskaEnum TypStrediska
        {
            get
            {
                return typStrediska;
            }
            set
            {
                if (typStrediska != value)
                {
                    typStrediska = value;
                    // Refilters already loaded rows at once; no new read is needed.
                    invalidateRowFilter();
                }
            }
        }

        /// <summary>
        /// Zobrazit všechna střediska bez omezení viditelnosti.
        /// </summary>
        public bool Vsechny
        {
            get
            {
                // A missing or null parameter counts as false, so all centres are shown only after
                // true has been set explicitly.
                CYVETOFramework.DBBool nenastavovatViditelnost = GetAdditionalParmsValue_DBBool("nenastavovatViditelnost");
                return !nenastavovatViditelnost.IsNull && nenastavovatViditelnost.ToBoolean();
            }
            set
            {
                this.SetAdditionalParmsValue_DBBool("nenastavovatViditelnost", value);
            }
        }
        /// <summary>
        /// Když toto pracoviště patří do filtru pro modul opravy, pak je třeba se odkazovat na param, který to řídí.
        /// </summary>
        public bool OpravaKartyMajetku
        {
            get
            {
                return false;
            }
            set
            {
                // Applies only when all centres are shown for module EM and the parameter is
                // longer than two characters; the parameter text goes into the SQL unchanged.
                string vrstvy = CYVETOFramework.cParametry.DejHodnotu("ViditelnostStredisekVOpraveKapitola", CYVETOFramework.Session.Current.ID, "EM");
                if (this.Vsechny
                    && Modul == "EM"
                        && !string.IsNullOrWhiteSpace(vrstvy)
                    && vrstvy.Length > 2
                )
                {
                    // Parameter vraci hodnoty: 101,102,103
                    addWhere("substring(HL.cislo, 3, 3) in (" + vrstvy + ")");
                }
            }
        }

        private void addWhere(string apendix)
        {
            // Brackets the existing condition so that an OR inside it cannot take in the new term.
            if (!string.IsNullOrWhiteSpace(Where))
                Where = "(" + Where + ") and ";
            Where += apendix;
        }

        /// <summary>
        /// Doplňovat hodnotu u povinného číselníku při jednom záznamu.
        /// </summary>
        [Obsolete("Tohle by mohlo fungovat automaticky. Ale ještě nefunguje.")]
        public bool DoplnovatHodnotuProPovinnePriJednomZaznamu
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// Doplní hodnotu u povinného číselníku při jednom záznamu.
        /// </summary>
        [Obsolete]
        public void DoplnHodnotuProPovinnePriJednomZaznamu()
        {

        }

        /// <summary>
        /// Set focus (pro javascript).
        /// </summary>
        public void Select()
        {
            this.CYVETOFocus();
        }
    }

    /// <summary>
    /// RO varianta.
    /// Use z programu i pro zadavani, aby se nelisil vizualni design.
    /// </summary>
    public class CiselnikRZStrediskoRO : CiselnikRZStredisko
    {
        ///<summary>Konstructor.</summary>
        public CiselnikRZStrediskoRO()
        {
            // SetAsRO turns Aktual off through Vsechny; Aktual is set again afterwards so that
            // only current centres are listed.
            this.SetAsRO();
            this.Aktual = true;
        }
    }

}
#endregion


// ciselnik strediska vo where
namespace CYVETO.WinControls.CiselnikyWhere
{
	/// <summary>
	/// CiselnikRZStrediskoWhereWin s predpripravenou bezny filtro pro modul EM (Evidence majetku)
	/// </summary>
	public class CiselnikRZStrediskoWhereWinEM : CiselnikRZStrediskoWhereWin 
	{
		/// <summary>
		/// Konstruktor 
		/// </summary>
		public CiselnikRZStrediskoWhereWinEM() : base()
		{
			// The false value here takes the place of the Vsechny flag, so visibility for module
			// EM is enforced.
			System.Collections.Hashtable hashAddParams = new System.Collections.Hashtable();
			hashAddParams.Add("nenastavovatViditelnost", false);
            hashAddParams.Add("modulViditelnost", "EM");
			base.PridejAddParams(ref hashAddParams, true);

			// The row filter is applied on top of any existing one; which types pass depends on
			// the PouzitUmisteniMajetku parameter, which must be exactly "true" in lower case.
			string filtr = this.DataProCiselnik.RowFilter;
			if(!String.IsNullOrEmpty(filtr))
				filtr += " and ";
			// podle parametru PouzitUmisteniMajetku jen EM, jinak PU i EM
            if (CYVETOFramework.cParametry.DejHodnotu("PouzitUmisteniMajetku", CYVETOFramework.Session.Current.ID, "") == "true")
			    filtr += " typStrediska='EM' " ;
            else
                filtr += " (typStrediska='PU' or typStrediska='EM') ";
			this.DataProCiselnik.RowFilter = filtr;
		}
	}

	/// <summary>
	/// Číselník středisek pro filtr sestav. 
	/// </summary>
	public class CiselnikRZStrediskoWhereWinReportFilter : CiselnikRZStrediskoWhereWin
	{
		/// <summary>
		/// Tvůrce instance.
		/// </summary>
		public CiselnikRZStrediskoWhereWinReportFilter () : base(XAMLControls.Custom.CYVETOCiselnik.CoMamVracetDoFiltruEnum.Filter)
		{
			// Report filters start from the full budget tree structure.
			this.SetOrganizacniStrukturaStav (CYVETOFramework.VyberPodleOrgStrukturaStav.RozpoctovyStromAll);
		}
	}
}

// ciselnik strediska 
namespace CYVETO.WinControls.CiselnikyWhere
{
	/// <summary>
	/// Ciselnik strediska (gen VO where).
	/// </summary>
	public class CiselnikRZStrediskoWhereWin : CYVETOCiselnikWhereHost, CYVETO.CYVETOFramework.Interfaces.ISourceProFiltry, CYVETO.CYVETOFramework.IVratVsechnyKdyzNeniVybranZadny, CYVETO.WinControls.Interfaces.AvICiselnik
	{
		/// <summary>
		/// Defaultní konstruktor.
		/// </summary>
		public CiselnikRZStrediskoWhereWin() : base( new CiselnikRZStrediskoWhereWpf() )
		{
		}

		/// <summary>
		/// Konstruktor s určením, co vracet do filtru.
		/// </summary>
		public CiselnikRZStrediskoWhereWin(XAMLControls.Custom.CYVETOCiselnik.CoMamVracetDoFiltruEnum _coMamVracetDoFiltru) : base(new CiselnikRZStrediskoWhereWpf (_coMamVracetDoFiltru))
		{
		}

		/// <summary>
		/// Konstruktor s vlastním vnitřním prvkem.
		/// </summary>
		public CiselnikRZStrediskoWhereWin(Interfaces.IWhereAbleControl cis) : base(cis)
		{
		}
		
		/// <summary>
		/// <see cref="CiselnikRZStrediskoWhereWpf.SetAsRozpoctovyStromStredisek"/>
		/// </summary>
		public void SetAsRozpoctovyStromStredisek()
		{
			this.ciselnikStrediskoWhere.SetAsRozpoctovyStromStredisek();
		}

		/// <summary>
		/// CiselnikRZStrediskoWhereWpf.SetOrganizacniStrukturaStav v .host wrapperu
		/// </summary>
		public void SetOrganizacniStrukturaStav(CYVETO.CYVETOFramework.VyberPodleOrgStrukturaStav organizacniStrukturaStav)
		{
			this.ciselnikStrediskoWhere.SetOrganizacniStrukturaStav(organizacniStrukturaStav);
		}

		/// <summary>
		/// Zajišťuje "compatibility" se starým ciselníkem (CiselnikStrediskoPopup), jelikož nemuže volat SetAsRO protože je tato metoda jen v CiselnikRZStrediskoWPF
		/// </summary>
		public void SetAsRO()
		{
			this.ciselnikStrediskoWhere.SetAsRO();
		}

		/// <summary>
		/// <see cref="CiselnikRZStrediskoWhereWpf.Modul"/>
		/// </summary>
		public void Modul(string modul)
		{
			this.ciselnikStrediskoWhere.Modul(modul);
		}
		
		/// <summary>
		/// Pouze aktuální středisko
		/// </summary>
		public bool Aktual 
		{
			get
			{
				return this.ciselnikStrediskoWhere.Aktual;
			}
			set
			{
				this.ciselnikStrediskoWhere.Aktual = value;
			}
		}
		/// <summary>
		/// Vnitřní číselník středisek.
		/// </summary>
		protected CiselnikRZStrediskoWhereWpf ciselnikStrediskoWhere
		{
			get
			{
				// Null when the hosted child is of another type, for example one passed to the
				// constructor that takes IWhereAbleControl; every forwarding member then throws.
				return this.Child as CiselnikRZStrediskoWhereWpf;
			}
		}

		/// <summary>
		/// Zobrazit vsechny operatory
		/// </summary>
		public bool ZobrazitOperatorVycet
		{
			get
			{
				return ciselnikStrediskoWhere.ZobrazitOperatorVycet;
			}
			set
			{
				ciselnikStrediskoWhere.ZobrazitOperatorVycet = value;
			}
		}
		#region Autogenerated
		/// <summary>
		/// Data pro číselník.
		/// </summary>
		public System.Data.DataView DataProCiselnik
		{
			get { return this.ciselnikStrediskoWhere.DataProCiselnik; }
		}

		/// <summary>
		/// Jména setů.
		/// </summary>
		public string[] DataSetNames
		{
			get { return this.ciselnikStrediskoWhere.DataSetNames; }
		}

		/// <summary>
		/// Definice sestavy.
		/// </summary>
		public CYVETO.Sestavy.DefiniceSestavy DefiniceSestavy
		{
			get
			{
				return this.ciselnikStrediskoWhere.DefiniceSestavy;
			}
			set
			{
				this.ciselnikStrediskoWhere.DefiniceSestavy = value;
			}
		}

		/// <summary>
		/// Název detail klice.
		/// </summary>
		public string DetailField
		{
			get { return this.ciselnikStrediskoWhere.DetailField; }
		}

		/// <summary>
		/// Název ident klice.
		/// </summary>
		public string DisplayField
		{
			get { return this.ciselnikStrediskoWhere.DisplayField; }
		}

		/// <summary>
		/// GUID pro XML.
		/// </summary>
		public string GuidProXML
		{
			get { return this.ciselnikStrediskoWhere.GuidProXML; }
		}

		/// <summary>
		/// Hodnota k předvyplnění.
		/// </summary>
		public string HodnotaKPredvyplneni
		{
			get { return this.ciselnikStrediskoWhere.HodnotaKPredvyplneni; }
		}

		/// <summary>
		/// Název klíče.
		/// </summary>
		public string KeyField
		{
			get	{ return this.ciselnikStrediskoWhere.KeyField; }
		}

		/// <summary>
		/// Vícenásobný výběr.
		/// </summary>
		public bool Multiselect
		{
			get { return this.ciselnikStrediskoWhere.Multiselect; }
		}

		/// <summary>
		/// Otevřít v novém okně.
		/// </summary>
		public bool NewWindow
		{
			get { return this.ciselnikStrediskoWhere.NewWindow; }
		}

		/// <summary>
		/// Vyplněné hodnoty.
		/// </summary>
		public CYVETO.CYVETOFramework.Interfaces.VyplneneHodnoty ObjektVyplneneHodnoty
		{
			get
			{
				return this.ciselnikStrediskoWhere.ObjektVyplneneHodnoty;
			}
			set
			{
				this.ciselnikStrediskoWhere.ObjektVyplneneHodnoty = value;
			}
		}

		/// <summary>
		/// Toto druh filtru povazuje za povoleny.
		/// </summary>
		public string[] PovoleneOperatory
		{
			get { return this.ciselnikStrediskoWhere.PovoleneOperatory; }
		}

		/// <summary>
		/// Přednastavený operátor.
		/// </summary>
		public string PrednastavitOperator
		{
			get	{ return this.ciselnikStrediskoWhere.PrednastavitOperator; }
		}

		/// <summary>
		/// Veřejná jména.
		/// </summary>
		public string[] PublicNames
		{
			get { return this.ciselnikStrediskoWhere.PublicNames; }
		}

		/// <summary>
		/// Použít dočasnou tabulku.
		/// </summary>
		public bool UseTempTable
		{
			get { return this.ciselnikStrediskoWhere.UseTempTable; }
		}

		/// <summary>
		/// Zpracuje změnu při zadání.
		/// </summary>
		public void ZpracujZmenuPriZadani()
		{
			this.ciselnikStrediskoWhere.ZpracujZmenuPriZadani();
		}

		/// <summary>
		/// Načte data.
		/// </summary>
		public void DoReadData()
		{
			this.ciselnikStrediskoWhere.DoReadData();
		}
		/// <summary>
		/// Načítat z cache.
		/// </summary>
		public bool FromCache
		{
			get { return this.ciselnikStrediskoWhere.FromCache; }
			set { this.ciselnikStrediskoWhere.FromCache = value; }
		}

		/// <summary>
		/// Identifikační řetězec.
		/// </summary>
		public string IdentString
		{
			get	{ return this.ciselnikStrediskoWhere.IdentString; }
		}

		/// <summary>
		/// Je to načtený.
		/// </summary>
		public bool Loaded
		{
			get	{ return this.ciselnikStrediskoWhere.Loaded; }
			set	{ this.ciselnikStrediskoWhere.Loaded = value; }
		}

		/// <summary>
		/// Nečekat na načtení.
		/// </summary>
		public bool NoWait
		{
			get	{ return this.ciselnikStrediskoWhere.NoWait; }
			set { this.ciselnikStrediskoWhere.NoWait = value; }
		}

		/// <summary>
		/// Načte data.
		/// </summary>
		public void ReadData()
		{
			this.ciselnikStrediskoWhere.ReadData();
		}

		/// <summary>
		/// Zda proběhlo ReadLookups.
		/// </summary>
		public bool ReadLookupsProbehlo
		{
			get { return this.ciselnikStrediskoWhere.ReadLookupsProbehlo; }
		}

		/// <summary>
		/// Označí ReadLookups jako proběhlé.
		/// </summary>
		public void SetReadLookupsProbehlo()
		{
			this.ciselnikStrediskoWhere.SetReadLookupsProbehlo();
		}

		/// <summary>
		/// Načítání ve vlákně.
		/// </summary>
		public bool ThreadingRead
		{
			get { return this.ciselnikStrediskoWhere.ThreadingRead; }
			set { this.ciselnikStrediskoWhere.ThreadingRead = value; }
		}

		#endregion
	}
}

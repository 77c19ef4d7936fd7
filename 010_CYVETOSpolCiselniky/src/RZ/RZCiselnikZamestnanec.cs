/*
 * Builds the employee lookup on the generated base and adds many switches that narrow which
 * employees it offers. Most switches write keys through PridejAdditionalParms or
 * SmazAdditionalParms, replace Where, or set named popup filters. VratRowFilter adds a same-unit
 * filter on top of the base row filter. Assigning DefiniceSestavy derives the module from the
 * report code and reloads only when it changes. The subclasses at the end each preset one
 * combination in their constructors, after the base constructor has run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using CYVETO.CYVETOFramework;
using CYVETO.Sys.XamlPrizpusobeni;

using MsgBox = CYVETO.Prizpusobeni.CYVETOAplication.MessageBox;

namespace CYVETO.SpolCiselniky.RZ
{
	/// <summary>
	/// Popis třídy RZCiselnikZamestnanec
	/// </summary>
	/// <remarks>
	/// Třída je topologicky zdokumentována v souboru CiselnikSeznamOW.cd
	/// </remarks>
	[MDAName("CYVETOSpolCiselniky:CiselnikZamestnanec")]
	public class CiselnikZamestnanec : CiselnikZamestnanecGen
	{
		private string cVsSklad_id = null;
		private string modul = null;

		/// <summary>
		/// Both flags only ever move from false to true; each setter adds its popup column at that
		/// change.
		/// </summary>
		private bool showKonto = false;
		private bool showStredisko = false;
		/// <summary>
		/// Set by UpravSeProStejnyUtvar and read by VratRowFilter; null means no same-unit filter.
		/// </summary>
		private string filtrProStejnyUtvar = null;

		/// <summary>
		/// Only the parameterless constructor presets the org-structure parameter to mojeZaklad;
		/// the overload with operators leaves it unset.
		/// </summary>
		public CiselnikZamestnanec():base()
		{
			NastavParametrOrganizacniStruktura(CYVETOFramework.VyberPodleOrgStrukturaStav.mojeZaklad);
		}

		public CiselnikZamestnanec(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen) { }

		/// <summary>
		/// The base adds the personal-number and full-name columns; this override then replaces the
		/// detail field with celePrijmeni before Init is called.
		/// </summary>
		protected override void InitializeFromMDA()
		{
			base.InitializeFromMDA();
			DetailField = "celePrijmeni";
			Init("cZamestnanecCiselnik");
		}

		public string CVsSklad_id
		{
			get { return cVsSklad_id; }
			set 
			{ 
				cVsSklad_id = value;
				if (value == null)
					SmazAdditionalParms("cVsSklad_id");
				else
					PridejAdditionalParms("cVsSklad_id", value); 
			}
		}

		public string Modul
		{
			get { return modul; }
			set 
			{
				modul = value;
				if (value == null)
					SmazAdditionalParms("modul");
				else
				{
					// "SS" is stored and sent as "RZ". For example, Modul = "SS" leaves the getter
					// returning "RZ" and the modul parameter set to "RZ".
					if (modul == "SS")
						modul = "RZ";
					PridejAdditionalParms("modul", modul);
				}
			}
		}

		/// <summary>
		/// Je potřeba přepsat u všech číselníků, které mají samostatnou udržovací obrazovku z důvodu kontroly práv a hledání agendy
		/// </summary>
		public override string GetIdProAgenduNaCudliku()
		{
			return "RZ_ZAMESTNANCI";
		}

		public bool ShowKonto
		{
			get { return showKonto; }
			set
			{
				// Only a change is acted on. False to true adds the zustatek column once, while
				// true to false throws before the flag changes, so the column is never removed.
				if (value != showKonto)
				{
					if (value)
						AddPopupColumn("zustatek", "Zustatek", 100);
					else
						throw new Exception("Value do ShowKonto nemůže nabývat hodnoty null.");

					showKonto = value;
				}
			}
		}

		public bool ShowStredisko
		{
			get { return showStredisko; }
			set
			{
				// Follows the same rule as ShowKonto: the first switch to true adds
				// cisloStredisko, and switching back throws.
				if (value != showStredisko)
				{
					if (value)
						AddPopupColumn("cisloStredisko", "Středisko", 100);
					else
						throw new Exception("Value do ShowStredisko nemůže nabývat hodnoty null.");

					showStredisko = value;
				}
			}
		}

		public override CYVETO.Sestavy.DefiniceSestavy DefiniceSestavy
		{
			get { return base.DefiniceSestavy; }
			set 
			{
				// The base value is stored first because setniSeAModul reads DefiniceSestavy back
				// through the getter.
				base.DefiniceSestavy = value;
				setniSeAModul();
			}
		}

		/// <summary>
		/// Ciselnik je pouzit pro odvolavani z INFO -> odvolavatel. Zmeni se sloupecky a query tak, aby se pouzilo klicove pole 'id'.
		/// </summary>
		public void SwitchToBasicPopupColumn()
		{
			// Tohle je tady, protože na seznamu personalisty už zaměstnanců není 'id', ale 'cZamestnanec_id'
			PridejAdditionalParms("select", "select distinct HL.id, HL.osobniCislo, HL.jmeno, HL.prijmeni, HL.jmeno + '' '' + HL.prijmeni as celeJmeno, HL.ukonceniPPV ");
			// Turns off the org-structure restriction and rebuilds the popup from scratch. Columns
			// added earlier by ShowKonto or UpravSeProVS are dropped too, while their flags stay
			// set.
			PridejAdditionalParms("jenPatriciDoVybraneOrgStruktury", "0");
			PopupColumns.Clear();

			DetailField = "celeJmeno";
			AddPopupColumn("osobniCislo", "Osobní číslo", 80);
			AddPopupColumn("jmeno", "Jméno", 80);
			AddPopupColumn("prijmeni", "Příjmení", 80);
		}

		public void JenZamestnanceBezUzivatele(String cUzivatel_id, bool neboSmazaneUzivatelskeUcty)
		{
			// The second argument is passed as a bool. cUzivatel_id is added only when non-empty,
			// and this method never removes one set earlier.
			PridejAdditionalParms("nemaUzivatele", "1");
			PridejAdditionalParms("smazaneUzivatelskeUcty", neboSmazaneUzivatelskeUcty);
			if (!string.IsNullOrEmpty(cUzivatel_id))
			{
				PridejAdditionalParms("cUzivatel_id", cUzivatel_id);
			}
		}

		public void JenNeukoncenyPracPomer()
		{
			Where = " ukonceniPPV is null ";
		}
		public void JenNeukoncenyPracPomerDnesVcetne()
		{

			JenNeukoncenyPracPomer();
			// Wraps the condition so that employments ending today or later also pass. Here >=
			// keeps those ending today, while JenNeukoncenyPracPomerDnes uses > and excludes them.
			Where = " (" + Where + " or ukonceniPPV >= '" + CYVETO.CYVETOFramework.UserFunction.GetDateTimeWhere(Enviroment.ServerInfo.Now.Date) + "') ";
		}
		/// <summary>
		/// Lze vybrat, nezadavat...
		/// </summary>
		public void JenNeukoncenyPracPomerDnes()
		{
			JenNeukoncenyPracPomer();
			Where = " (" + Where + " or ukonceniPPV > '" + CYVETO.CYVETOFramework.UserFunction.GetDateTimeWhere(Enviroment.ServerInfo.Now.Date) + "')";
		}


		public void JenNeukoncenyPracPomerFiltr(bool aktivovat = true, string id = null)
		{
			// All three Filtr methods share the PlatnyPracPomer key, so aktivovat false removes
			// the filter whichever method set it. A non-empty id lets that one record pass even
			// when its ukonceniPPV is set.
			if (aktivovat)
			{
				if (string.IsNullOrEmpty(id)) SetPopupFilter("PlatnyPracPomer", " (ukonceniPPV is null) ");
				else SetPopupFilter("PlatnyPracPomer", string.Format(" (ukonceniPPV is null) or id = '{0}' ", id));
			}
			else RemovePopupFilter("PlatnyPracPomer");
		}
		public void JenNeukoncenyPracPomerDnesVcetneFiltr(bool aktivovat = true, string id = null)
		{
			if (aktivovat)
			{
				// Today's date is read from Enviroment.ServerInfo.Now when the filter is set, so
				// it stays fixed until the filter is set again.
				if (string.IsNullOrEmpty(id)) SetPopupFilter("PlatnyPracPomer", string.Format(" (ukonceniPPV is null or ukonceniPPV >= '{0}') ", CYVETO.CYVETOFramework.UserFunction.GetDateTimeWhere(Enviroment.ServerInfo.Now.Date)));
				else SetPopupFilter("PlatnyPracPomer", string.Format(" (ukonceniPPV is null or ukonceniPPV >= '{0}') or id = '{1}' ", CYVETO.CYVETOFramework.UserFunction.GetDateTimeWhere(Enviroment.ServerInfo.Now.Date), id));
			}
			else RemovePopupFilter("PlatnyPracPomer");
		}
		/// <summary>
		/// Lze vybrat, nezadavat...
		/// </summary>
		public void JenNeukoncenyPracPomerDnesFiltr(bool aktivovat = true, string id = null)
		{
			if (aktivovat)
			{
				if (string.IsNullOrEmpty(id)) SetPopupFilter("PlatnyPracPomer", string.Format(" (ukonceniPPV is null or ukonceniPPV > '{0}') ", CYVETO.CYVETOFramework.UserFunction.GetDateTimeWhere(Enviroment.ServerInfo.Now.Date)));
				else SetPopupFilter("PlatnyPracPomer", string.Format(" (ukonceniPPV is null or ukonceniPPV > '{0}') or id = '{1}' ", CYVETO.CYVETOFramework.UserFunction.GetDateTimeWhere(Enviroment.ServerInfo.Now.Date), id));
			}
			else RemovePopupFilter("PlatnyPracPomer");
		}

		public void UpravSeProVS()
		{
			// Turns Aktual on, adds the vsSazba parameter, shows prijmeniFunc as the detail, and
			// adds the Kategorie column.
			Aktual = true;
			PridejAdditionalParms("vsSazba", "1");
			DetailField = "prijmeniFunc";
			AddPopupColumn("sazbaNazev", "Kategorie", 100);
		}

		public void UpravSeProStejnyUtvar(CYVETOFramework.VyberPodleOrgStrukturaStav podleCeho)
		{
			// The filter is reset first, so any state other than aktualniDatum or mojeZaklad
			// leaves only the mujUtvar parameter. An earlier mujUtvar is not removed when
			// switching back.
			filtrProStejnyUtvar = null;
			if (podleCeho == CYVETOFramework.VyberPodleOrgStrukturaStav.aktualniDatum || podleCeho == CYVETOFramework.VyberPodleOrgStrukturaStav.mojeZaklad)
			{
				string kodUtvaru;
				if (podleCeho == CYVETOFramework.VyberPodleOrgStrukturaStav.aktualniDatum)
					kodUtvaru = Session.Current.UserSessionInfo_proAktualniDatum.KodUtvaru.ToString().Substring(0, 3);
				else
					kodUtvaru = Session.Current.KodUtvaru.ToString().Substring(0, 3); 

				// Matches units that share the first three characters of the session unit code.
				// For example, unit code 12345 gives kodUtvaru like '123%'.
				filtrProStejnyUtvar = "kodUtvaru like '" + kodUtvaru + "%'";
			}
			else
				PridejAdditionalParms("mujUtvar", "1");
		}

		public override string VratRowFilter()
		{
			// For example, base "a = 1" gives "(a = 1) and (kodUtvaru like '123%')", and an empty
			// base filter yields the unit filter alone.
			string parentFilter = base.VratRowFilter();
			if (!string.IsNullOrWhiteSpace(filtrProStejnyUtvar))
			{
				if (string.IsNullOrWhiteSpace(parentFilter))
					parentFilter = filtrProStejnyUtvar;
				else
					parentFilter = "(" + parentFilter + ") and (" + filtrProStejnyUtvar + ")";
			}
			return parentFilter;
		}

		public void UpravSeProMajetek()
		{
			PridejAdditionalParms("ViditelnostMajetku", 1);
		}

		public void ZrusDetailField()
		{
			DetailField = null;
		}

		public void OdstranSloupeckyZaUtvar()
		{
			RemovePopupColumn("kodUtvaru");
			RemovePopupColumn("nazevUtvaru");
		}

		private void setniSeAModul()
		{
			// viditelny is cleared first, so it remains "0" only while no report definition is
			// assigned.
			SmazAdditionalParms("viditelny");
			string puvodniModul = modul;
			if (DefiniceSestavy == null)
			{
				// Sestava může být null, když uživatel nemá na zákl. cDruhVypoctuAgendy žádnou střediskem omezovanou tiskovou sestavu.
				PridejAdditionalParms("viditelny", "0");
			}
			else
			{
				// Maps the first two characters of the report code to a module, with several
				// prefixes sharing one module. The "06" entry goes through the Modul setter, which
				// turns SS into RZ.
				Dictionary<string, string> kodyModuluSPrv = new Dictionary<string, string>();
				kodyModuluSPrv.Add("01", "EM");
				kodyModuluSPrv.Add("03", "OP");
				kodyModuluSPrv.Add("04", "RZ");
				kodyModuluSPrv.Add("05", "PU");
				kodyModuluSPrv.Add("06", "SS");
				kodyModuluSPrv.Add("07", "PO");
				kodyModuluSPrv.Add("08", "RO");
				kodyModuluSPrv.Add("09", "FA");
				kodyModuluSPrv.Add("10", "SO");
				kodyModuluSPrv.Add("11", "SB");
				kodyModuluSPrv.Add("12", "VS");
				kodyModuluSPrv.Add("13", "US");
				kodyModuluSPrv.Add("14", "IN");
				kodyModuluSPrv.Add("15", "PU");
				kodyModuluSPrv.Add("40", "UT");
				kodyModuluSPrv.Add("42", "UT");
				kodyModuluSPrv.Add("45", "PK");
				kodyModuluSPrv.Add("46", "PK");
				kodyModuluSPrv.Add("50", "RT");
				kodyModuluSPrv.Add("70", "MTZ");

				string kodSestavy = DefiniceSestavy.Kod.ToString();
				if (!string.IsNullOrEmpty(kodSestavy))
				{
					// For example, a code starting "09" sets Modul to "FA". An unknown prefix
					// leaves Modul unchanged and only shows a message when
					// Enviroment.JsemNaProseku() is true.
					kodSestavy = kodSestavy.Substring(0, 2);
					if (kodyModuluSPrv.ContainsKey(kodSestavy))
						Modul = kodyModuluSPrv[kodSestavy];
					else if (Enviroment.JsemNaProseku())
						MsgBox.Show(string.Format("{0} není nastaveno na viditelnost středisek. Nebude fungovat korektně viditelnost.", kodSestavy));
				}

				// Reloads only when the derived module differs from the one before, so reassigning
				// a report with the same prefix causes no reload.
				if (modul != puvodniModul)
					RefreshDataSet();
			}
		}


		public enum TypStrediskaEnum
		{
			Default = 0,
			EM = 1,
			UM = 2,
			RO = 3,
			All = 4
		}

		public void NastavParametrTypStrediska(TypStrediskaEnum _typ)
		{
			PridejAdditionalParms("typStrediska", _typ.ToString());
		}

		public void NastavParametrOrganizacniStruktura(CYVETOFramework.VyberPodleOrgStrukturaStav _oStruktura)
		{
			// Unlike typStrediska, which is sent by name, this enum is cast to char, so its
			// underlying value becomes the parameter.
			PridejAdditionalParms("organizacniStrukturaStav", (char)_oStruktura);
		}

		public override DataView DataProCiselnik
		{
			get
			{
				if (DefiniceSestavy != null)
				{
					// Checked on every read, before the base data is returned. The path match
					// ignores case, and Aktual is never switched back off here.
					if (DefiniceSestavy.PathRpt.ToString().ToLower().IndexOf("em16") != -1)
					{
						// Ekonomicky management
						// U této sestavy se musí zakázat cache pro zaměstnance.
						Aktual = true;
					}
				}

				return base.DataProCiselnik;
			}
		}
	}

	public class CiselnikZamestnanecFakturace : CiselnikZamestnanec
	{
		/// <summary>
		/// Modul goes through its setter, so the FA parameter is added, and Aktual is turned on.
		/// </summary>
		public CiselnikZamestnanecFakturace()
		{
			Modul = "FA";
			Aktual = true;
		}
	}

	/// <summary>
	///		Tato Třída pouze upravuje specifické chování jak seznamu tak i editace zaměstnance 
	///		v případě volby osoby v VS (1800) - zakáže možnost zadávat nového resp. upravovat stávající záznam.
	///		Typicky se jedná o operaci zadání osobní sazby optimalizace(1335) nebo příplatky / odměny. 
	/// </summary>
	[MDAName("CYVETOSpolCiselniky:CiselnikZamestnanecVS")]
	public class CiselnikZamestnanecVS : CiselnikZamestnanec
	{
		public CiselnikZamestnanecVS()
			: base()
		{
			UpravSeProVS();
		}
	}

	public class CiselnikZamestnanecStejnyUtvar : CiselnikZamestnanec
	{
		public CiselnikZamestnanecStejnyUtvar(): base()
		{
			UpravSeProStejnyUtvar(CYVETOFramework.VyberPodleOrgStrukturaStav.mojeZaklad);
		}
	}

	public class CiselnikZamestnanecAktualniDatum : CiselnikZamestnanec
	{
		public CiselnikZamestnanecAktualniDatum()
			: base()
		{
			// Replaces the mojeZaklad preset from the base constructor with aktualniDatum, both as
			// the parameter and as the filter state.
			NastavParametrOrganizacniStruktura(CYVETOFramework.VyberPodleOrgStrukturaStav.aktualniDatum);
			SetFiltrOrganizacniStrukturaStav(CYVETOFramework.VyberPodleOrgStrukturaStav.aktualniDatum);
			PovolitDonacistJedenZaznamPodleKey = true;		// Potřeba k donačtení jednoho záznamu při namapování, které může podle potřeby vyvolat modul, kde se ciselnik používá, případně modul RZ. 
															// Pokud je záznam mimo větev zaměstnance, který zakládá dokument, je potřeba to povolit, aby šel dokument uložit
		}

		#region Nastavení organizační struktury
		public CYVETOFramework.DBGuid COrganizacniStruktura_id
		{
			get { return GetAdditionalParmsValue_DBGuid("cOrganizacniStruktura_id"); }
			set
			{
				// A null id returns to the current-date structure. A real id filters by that node
				// and sends the default enum value as the state. The id itself is stored last in
				// both cases.
				if (value.IsNull)
				{
					SetFiltrOrganizacniStrukturaStav(CYVETOFramework.VyberPodleOrgStrukturaStav.aktualniDatum);
					NastavParametrOrganizacniStruktura(CYVETOFramework.VyberPodleOrgStrukturaStav.aktualniDatum);
				}
				else
				{
					SetFiltrOrganizacniStruktura_id(value);
					NastavParametrOrganizacniStruktura(default(CYVETOFramework.VyberPodleOrgStrukturaStav));
				}
				SetAdditionalParmsValue_DBGuid("cOrganizacniStruktura_id", value);
			}
		}
		#endregion
	}

	public class CiselnikZamestnanecStejnyUtvarAktualniDatum : CiselnikZamestnanecAktualniDatum
	{
		public CiselnikZamestnanecStejnyUtvarAktualniDatum()
			: base()
		{
			// The base constructor has already switched to aktualniDatum, so the unit prefix is
			// read from the current-date session info.
			UpravSeProStejnyUtvar(CYVETOFramework.VyberPodleOrgStrukturaStav.aktualniDatum);
		}
	}

	public class CiselnikZamestnanecMulti : CiselnikZamestnanec
	{
		public CiselnikZamestnanecMulti()
			: base()
		{
		}

		/// <summary>
		/// Both values are fixed at true, so every instance allows multiple selection and uses a
		/// temp table.
		/// </summary>
		public override bool Multiselect
		{
			get { return true; }
		}

		public override bool UseTempTable
		{
			get { return true; }
		}
	}
}

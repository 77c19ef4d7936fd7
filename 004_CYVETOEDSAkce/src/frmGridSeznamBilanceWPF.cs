/*
 * List form for balance rows in the _eBilanceGrid grid. The constructor pairs 33 column names with
 * headings, several of them built from caMain.Rok. It initialises the list and, for a non-empty
 * formular, adds that value and the application identifier to AdditionalParams. AdjustControls
 * drops zebra striping and colours rows by typRadku.
 */
using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.Agendy;
using frmGridSeznam = CYVETO.XAMLControls.Agendy.frmGridSeznam;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Base;
using CYVETO.WinControls.Custom;
using System.Collections;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.EDS.Akce
{
	public class frmGridSeznamBilanceWPF : frmGridSeznam
	{
		/// <summary>
		/// formular is stored as a parameter only when it is non-empty; with an empty string
		/// neither formular nor AppIdentifier is added.
		/// </summary>
		public frmGridSeznamBilanceWPF(string formular)
		{
			// Year headings depend on rok: castkar_2 is headed "Do" with rok-1, castkar_1 with
			// rok-1, castkar with "Návrh" and rok, castkar1 to castkar4 with rok+1 to rok+4, and
			// castkar5 with "Po" and rok+4.
			int rok = caMain.Rok;
			string gridName = "_eBilanceGrid";
			string[] sql = { "kodRadku", "popis", "kodPolozky", "nazevPolozky", "kodOdvetvi", "nazevOdvetvi",
							   "kodZdroj", "nazevZdroj", "kodUcel", "nazevUcel", "kodUcelovyZnak",
							   "popisUcelovehoZnaku", "spolufinancovani", "castkar_2", "castkar_1", "schvaleny",
							   "upraveny", "dokumentace", "castkar", "skutecnostRoku", "castkar1",
							   "castkar2", "castkar3", "castkar4", "castkar5", "datzap", "celkem",
							   "skutecnostProjektu", "prevodDoAgregace", "odvodDoSR", "zavaznost",
							   "minHodnota", "maxHodnota" };
			// Must stay the same length and order as sql; both hold 33 entries.
			string[] naslovy = { "Kód", "Popis", "Kód položky", "Název položky", "Kód odvětví", "Název odvětví",
							     "Kód IISSP Zdroj ", "Název IISSP Zdroj", "Kód IISSP Účel ", "Název IISSP Účel",
							     "Účelový znak", "Název účelového znaku", "Typ výdaje SR",
							     "Do " + (rok - 1), (rok - 1).ToString(), "Schvál.r.", "Uprav.r.",
							     "Dokumentace", "Návrh " + rok, "Skutečnost", (rok + 1).ToString(),
							     (rok + 2).ToString(),	(rok + 3).ToString(), (rok + 4).ToString(), "Po " + (rok + 4), "Datum",
							     "Celkem", "Skut. projektu v Kč",  "Do agregace", "Odvod SR",
							     "Závaznost", "Min. hodnota", "Max. hodnota" };
			Init(gridName, null, columnMapingFromArrays(sql, naslovy), false, "id", "eProjekt_ID", null);
			if (formular != "")
			{
				if (AdditionalParams == null)
					AdditionalParams = new Hashtable();
				// Hashtable.Add throws if either key is already present.
				AdditionalParams.Add("formular", formular);
				AdditionalParams.Add("AppIdentifier", CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier.ToString());
			}
		}

		protected override void AdjustControls()
		{
			base.AdjustControls();
			this.Grid.ZrusZebru();
			this.Grid.ColorStyles = new AvisGridStyle[2];
			// Rows with typRadku "s" get the Hotovo colour and rows with "k" get Megahlava, as in
			// GridBilanceSoucetDisp.
			this.Grid.ColorStyles[0] = new CYVETO.WinControls.Custom.AvisGridStyle(CYVETO.WinControls.Custom.ColorConditionsEnum.ColumnEquals, "s", null, "typRadku", AvisGridStyle.GridColors.Hotovo);
			this.Grid.ColorStyles[1] = new CYVETO.WinControls.Custom.AvisGridStyle(CYVETO.WinControls.Custom.ColorConditionsEnum.ColumnEquals, "k", null, "typRadku", AvisGridStyle.GridColors.Megahlava);
		}
	}
}

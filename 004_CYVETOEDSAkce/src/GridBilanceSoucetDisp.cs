/*
 * Shows balance rows in a read-only, multi-select grid with one column per year of a given range.
 * When the running application is not a Default-type project, the current year also gets extra
 * state columns. The constructors only call init, which sets projektType from the application
 * identifier. Nacti then builds the column and heading lists, colours rows by typRadku, binds the
 * table, and sets sorting, grouping and panel visibility.
 */
using System;
using System.Collections;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.EDS.Base;
using System.Windows.Forms;
using System.Data;

namespace CYVETO.EDS.Akce
{
	public class GridBilanceSoucetDisp : AvROGrid
	{
		public GridBilanceSoucetDisp()
			: base()
		{
			init();
		}

		public GridBilanceSoucetDisp(AgendaIsprofinBase aAgenda)
			: base()
		{
			init();
		}

		/// <summary>
		/// Turns on multi-select and sets projektType from the application identifier; CZV and any
		/// identifier not listed leave the field at its default enum value.
		/// </summary>
		private void init()
		{
			this.IsMultiSelect = true;
			switch (CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier)
			{
				case CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.LPSh:
					projektType = ProjektType.LPSh;
					break;
				case CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.Kvalita:
					projektType = ProjektType.RR;
					break;
				case CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.CZV:
					break;
				case CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.Databand3:
				case CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.Pregent:
					projektType = ProjektType.Default;
					break;
			}
		}

		protected Hashtable adp;
		private ProjektType projektType;

		/// <summary>
		/// Builds two comma-joined strings in step, one of column names and one of headings, so
		/// item i of each array belongs together; a heading must never contain a comma. Example
		/// with minRok 1, maxRok 2, aktualniRok 2 and a non-Default projektType: kodRadku, R1,
		/// schvaleny, upraveny, dokumentace, skutecnost, R2, cel.
		/// </summary>
		public void Nacti(DataTable tabulka, int minRok, int maxRok, int aktualniRok)
		{
			// A table without columns returns early and leaves the grid as it was.
			if (tabulka.Columns.Count == 0)
				return;
			string mapovaniSloupcu = "kodRadku";
			string mapovaniNadpisu = "Kód řádku";
			// The range includes maxRok; if minRok is above maxRok, only kodRadku and cel are
			// mapped.
			for (int rok = minRok; rok < maxRok + 1; rok++)
			{
				// The four state columns go in just before the current year's R column; Default
				// projects get only R columns.
				if ((rok == aktualniRok) && (projektType != ProjektType.Default))
				{
					mapovaniSloupcu += ",schvaleny";
					mapovaniNadpisu += ",Počáteční stav " + rok;
					mapovaniSloupcu += ",upraveny";
					mapovaniNadpisu += ",Stav po změnách " + rok;
					mapovaniSloupcu += ",dokumentace";
					mapovaniNadpisu += ",Řídící dokumentace " + rok;
					mapovaniSloupcu += ",skutecnost";
					mapovaniNadpisu += ",Skutečnost v Kč";
				}
				mapovaniSloupcu += ",R" + rok;
				mapovaniNadpisu += ",Rok " + rok;
			}
			mapovaniSloupcu += ",cel";
			mapovaniNadpisu += ",Celkem";

			ZrusZebru();
			this.ColorStyles = new AvisGridStyle[2];
			this.ColorStyles[0] = new CYVETO.WinControls.Custom.AvisGridStyle(CYVETO.WinControls.Custom.ColorConditionsEnum.ColumnEquals, "s", null, "typRadku", AvisGridStyle.GridColors.Hotovo);
			this.ColorStyles[1] = new CYVETO.WinControls.Custom.AvisGridStyle(CYVETO.WinControls.Custom.ColorConditionsEnum.ColumnEquals, "k", null, "typRadku", AvisGridStyle.GridColors.Megahlava);
			this.SetDataTable(tabulka);

			// Splitting both strings yields arrays of equal length because every append above adds
			// one name and one heading.
			string[] mapovaniSloupcuPole = mapovaniSloupcu.Split(new char[] { ',' });
			string[] mapovaniNadpisuPole = mapovaniNadpisu.Split(new char[] { ',' });
			this.ColumnMapping(mapovaniSloupcuPole, mapovaniNadpisuPole);
			string[] sort = { "kodRadku" };
			this.SetSortOrder(sort, CYVETO.WinControls.Custom.ColumnSortOrder.Asc);
			//Grupovani
			Grupovani(new string[] { "skupina" });
			this.AutoSize = true;
			this.GroupPanelShow = true;
			NastavViditelnostSumBaru(false);
			this.ShowFilterPanel = true;
			this.StatusBarVisible = false;
			this.UpravSloupce();
		}
	}
}

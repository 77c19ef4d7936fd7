/*
 * Grid panel for _eParametr records with seven columns. AdjustControls sets the object, runs the
 * base setup, hides two toolbar rows and writes the help text. CreateMapping, called by the base
 * Nacti before the table is loaded, declares the columns with fixed widths. It also sets two
 * read-only conditions tying zavaznost to the min and max columns.
 */
using System.Windows;

using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.EDS.Base;
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Basic;
using CYVETO.EDS.Base.DDDW;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.EDS.Akce
{
	/// <summary>
	/// Panelový form
	/// </summary>
	[MDAName("EDSForm:PanelParametryWPF")]
	public class PanelParametryWPF : PanelPredekGridWPF
	{
		#region Metody
		#region Protected metody

		protected override void AdjustControls()
		{
			SqlObjekt = "_eParametr";
			base.AdjustControls();
			// Hidden after the base setup, as in the indicators panel.
			mainGrid.CYVETOSuppressRow(tlPridatRok);
			mainGrid.CYVETOSuppressRow(tlRozdelitEU);
			Popis.Text = "Do této agendy se vkládají záznamy popisující, jaké parametry budou změněny z plánovaných finančních prostředků. " +
				"Žadatel doplní název realizovaného parametru, měrnou jednotku, a hodnotu.\r\n" +
				"Podle těchto hodnot bude provedena následná kontrola realizace schválených parametrů této dotace. Příkladem mohou být: ";
			groupBoxGroupBoxHlavni.Header = "Jak vyplnit parametry";
		}

		/// <summary>
		/// Each call passes column name, heading, a flag, an optional type and two sizes; only
		/// zavaznost passes a type, DDZavaznostParametryGrid.
		/// </summary>
		public override void CreateMapping()
		{
			rwDataGrid.AddMetaDataInfo("poradoveCislo", "Kód řádku", true, null, 50, 50);
			rwDataGrid.AddMetaDataInfo("parametr", "Název parametru", false, null, 300, 300);
			rwDataGrid.AddMetaDataInfo("jednotka", "Měrná jednotka", false, null, 150, 150);
			rwDataGrid.AddMetaDataInfo("hodnota", "Hodnota", false, null, 50, 200);
			rwDataGrid.AddMetaDataInfo("zavaznost", "Závaznost", false, typeof(DDZavaznostParametryGrid), 200, 200);
			rwDataGrid.AddMetaDataInfo("minHodnota", "Min", false, null, 50, 200);
			rwDataGrid.AddMetaDataInfo("maxHodnota", "Max", false, null, 50, 200);
			// The array has exactly two slots, one for each condition assigned below.
			rwDataGrid.ColumnsConditions =
				new CYVETO.WinControls.Custom.ReadOnlyConditions[2];
			// A BigAndsmall condition of kind "int" linking zavaznost to maxHodnota; the next
			// entry links zavaznost to minHodnota in the same way.
			rwDataGrid.ColumnsConditions[0] =
				new ReadOnlyConditions(ColumnsConditionsEnum.BigAndsmall, "int", null,
					"zavaznost", "maxHodnota");
			rwDataGrid.ColumnsConditions[1] =
				new CYVETO.WinControls.Custom.ReadOnlyConditions(ColumnsConditionsEnum.BigAndsmall, "int", null,
					"zavaznost", "minHodnota");

		}

		#endregion
		#endregion
	}
}

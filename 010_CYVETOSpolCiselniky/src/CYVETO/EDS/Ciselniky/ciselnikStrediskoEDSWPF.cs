using System;
using System.Data;

namespace CYVETO.EDS.Ciselniky
{
    /// <remarks>
    /// Číselník org. jednotek - KST pro EDS. Je to kopie CiselnikStrediskoWPF z
    /// CYVETOSpolCiselniky/RZ/CiselnikRZStredisko, kde je upraven jen dataset v metodě nastavSelectJoin
    /// </remarks> 
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("EDSBase:ciselnikStrediskoEDSWPF")]
    public class ciselnikStrediskoEDSWPF : CYVETO.SpolCiselniky.RZ.CiselnikRZStredisko
    {
        #region Constructors

        /// <summary>
        /// Cost-centre picker for EDS. It inherits the RZ cost-centre picker and replaces the
        /// select and join so each row carries its chapter link and a validity flag.
        /// </summary>
        public ciselnikStrediskoEDSWPF()
            : base()
        {
            // The module is taken from the running application's identifier, so the same picker
            // serves whichever application hosts it.
            Modul = CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier.ToString();
            nastavSelectJoin();
            // This runs after nastavSelectJoin, which sets Aktual to false. Keep the order or the
            // picker loses the current-only restriction.
            base.Aktual = true;
        }

        #endregion Constructors

        /// <summary>
        /// Vynucené nastavení zdrojových dat číselníku
        /// </summary>
        public new void ReadData(DataTable source)
        {
            // Does nothing in the designer. Outside it, data comes from the given table, or from
            // the cache or a placeholder when running without a database.
            if (CYVETO.Sys.SharedFramework.NotDesignMode)
            {
                if (CYVETO.Sys.AvTrace.BezimBezDatabaze)  //for Unit Testing
                    nactiDataBezDatabaze();
                else
                    base.LoadSeznam(source);
            }
        }
        /// <summary>
        /// Loads the list without a database. It uses the cached table when there is one; otherwise
        /// it builds a one-row table marked valid ("P") that says the data could not be loaded.
        /// That table is cached so later loads reuse it.
        /// </summary>
        private void nactiDataBezDatabaze()
        {
                System.Data.DataTable tabulkaZCache = GetCacheNew();
                System.Data.DataTable dt = null;
                if (tabulkaZCache == null)
                {
                    dt = new System.Data.DataTable(IDProCache);
                    dt.Columns.Add(KeyField);
                    dt.Columns.Add(DisplayField);
                    dt.Columns.Add(DetailField);
                    dt.Columns.Add("platnost");
                    System.Data.DataRow dr = dt.NewRow();
                    dr[KeyField] = Guid.NewGuid();
                    dr[DisplayField] = "0000";
                    dr[DetailField] = "Nelze načíst data číselníku";
                    dr["platnost"] = "P";
                    dt.Rows.Add(dr);
                    // Stores the placeholder under IDProCache, so the next call takes the else
                    // branch and does not build it again.
                    SetCacheNew(dt);
                }
                else
                    dt = tabulkaZCache;
                base.LoadSeznam(dt);
                // The row filter is reapplied after loading because LoadSeznam may replace the
                // current view.
                if (base.CurrentDataView != null) base.CurrentDataView.RowFilter = VratRowFilter();
        }

        /// <summary>
        /// Do metody předá SQL-chunk doplňující data signalizací, zda se jedna o aktuální stredisko
        /// </summary>
        private void nastavSelectJoin()
        {
            // Quote marks are doubled because the chunk is passed on inside a SQL string literal.
            // "platnost" is 'P' when the row is valid today and 'N' otherwise. proStrom joins
            // number and name as the tree label.
            PridejAdditionalParms("select", @"
	            SELECT  HL.id, HL.cislo, HL.nazev, HL.cislo+''  ''+ HL.nazev as proStrom, V.eKodyKapitola_id,HL.[typStrediska],
			    HL.cStredisko_ID_parent  AS	cStredisko_ID, 0 as ikona, 
			    CASE WHEN (dbo.fnc_ValidOdDo(HL.platnostOd ,HL.platnostDo, getDate()) = 1)  THEN ''P'' ELSE ''N'' END AS platnost, HL.cOrganizacniStruktura_id 
    			");
            // An inner join, so cost centres with no chapter link are left out of the list.
            PridejAdditionalParms("join", @"
				inner join dbo.isp_eKodyKapitolaVazbaStredisko V with (nolock) on (V.[cStredisko_id] = HL.id) 

				");

            Vsechny = true;
            base.Aktual = false;
            // stromová struktura
            ZpusobZobrazeni = CYVETO.XAMLControls.Custom.CYVETOCiselnik.ZpusobZobrazeniEnum.StromaticePouzeData;
            // The parent key column must match the cStredisko_ID alias in the select above, or the
            // tree cannot be built.
            IDParentTreeView = "cStredisko_ID";
            DisplayFieldTreeView = "proStrom";
            ImageIndexField = "ikona";
        }
    }
}

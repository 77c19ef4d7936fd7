/*
 * Copies the filter-type, SQL-column and filter-column mappings of an agenda grid into this
 * read-only grid's base class. Each mapping arrives as a two-column string table. That table is
 * split into parallel from and to arrays, which are then passed to the matching base setter. A
 * mapping that is null is skipped, so the base keeps whatever it had before.
 */
using System;
using C1.WPF.FlexGrid;
using CYVETO.WinControls.Prizpusobeni;

namespace CYVETO.XAMLControls.Custom
{
    public class SSWC1CiselnikROGrid : Basic.AbsDataGridC1Base
    {
        public SSWC1CiselnikROGrid()
        {
            this.typGridu = Basic.AbsDataGridC1Enum.SSWC1CiselnikROGrid;
        }

        internal void NastavFiltryPodleAgendovehoGridu(ISeznamSCudlySeVsemaVlastnostma agendaGrid)
        {
            String[,] filterTypMapping = agendaGrid.GetFilterTypeMapping();
            Type[] customFilterTypes = agendaGrid.GetRealFilterTypeMapping();
            String[,] sqlRealMapping = agendaGrid.GetSQLColumnMapping();
            String[,] filterColumnMapping = agendaGrid.GetFilterColumnMapping();

            if (filterTypMapping != null)
            {
                String[] mapfroreom, maptoreom;
                vytvorDveDimenzeZ2DPole(filterTypMapping, out mapfroreom, out maptoreom);
                // The real filter types go along with the split type mapping, so they reach the
                // base only when the type mapping itself is not null.
                base.SetFilterTypeMapping(mapfroreom, maptoreom, customFilterTypes);
            }

            if (sqlRealMapping != null)
            {
                String[] dfrom, dto;
                vytvorDveDimenzeZ2DPole(sqlRealMapping, out dfrom, out dto);
                base.SetSQLColumnMapping(dfrom, dto);
            }

            if (filterColumnMapping != null)
            {
                String[] filterMapFrom, filterMapTo;
                vytvorDveDimenzeZ2DPole(filterColumnMapping, out filterMapFrom, out filterMapTo);
                base.SetFilterColumnMapping(filterMapFrom, filterMapTo);
            }
        }

        /// <summary>
        /// Only columns 0 and 1 of each row are read, so the source needs at least two columns and
        /// any extra ones are dropped. For example, {{"a","x"},{"b","y"}} yields {"a","b"} and
        /// {"x","y"}, and an empty table yields two empty arrays.
        /// </summary>
        private void vytvorDveDimenzeZ2DPole(String[,] zdroj, out String[] dimenze1, out String[] dimenze2)
        {
            int pozice1Dimenze = zdroj.GetLength(0);
            dimenze1 = new string[pozice1Dimenze];
            dimenze2 = new string[pozice1Dimenze];

            for (int i = 0; i < pozice1Dimenze; i++)
            {
                dimenze1[i] = zdroj[i, 0];
                dimenze2[i] = zdroj[i, 1];
            }
        }
    }
}

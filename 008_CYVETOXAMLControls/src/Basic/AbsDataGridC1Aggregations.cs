/*
 * Computes one summary value (sum, absolute sum, average, minimum, maximum or count) over a single
 * column of a list of DataRowView rows. VypoctiAgregacniFunkci is the entry point: it picks one
 * private helper by the SummaryType and returns that helper's result boxed as object. It returns
 * DBNull.Value when the type has no helper or when no row qualifies. The numeric helpers keep only
 * cells whose text parses as decimal, while minimum, maximum and count work on the raw non-DBNull
 * cell values, so those results keep the column's own type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CYVETO.WinControls.Custom;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Třída obsahující pomocné metody pro výpočet agregací
    /// </summary>
    public static class AbsDataGridC1Aggregations
    {
        /// <summary>
        /// Metoda vypočítá agregaci pro jeden sloupec v daté
        /// </summary>
        /// <param name="data">Kolekce s daty, která se mají agregovat</param>
        /// <param name="columnName">Název sloupce, který se má agregovat</param>
        /// <param name="aggregation">Typ agregace</param>
        /// <returns>Agregační hodnota</returns>
        public static object VypoctiAgregacniFunkci(List<DataRowView> data, string columnName, CYVETO.WinControls.Custom.SummaryType aggregation)
        {
            // DBNull.Value stays the result for Sum_NoDecimals and for any unlisted type, so
            // callers must treat it as "no value".
            object ret = DBNull.Value;
            var drvs = data.Select(drv => drv[columnName]).Where(drv => drv != DBNull.Value);
            switch (aggregation)
            {
                case WinControls.Custom.SummaryType.Sum:
                    ret = suma(data, columnName);
                    break;
                case WinControls.Custom.SummaryType.Min:
                    ret = minimum(data, columnName);
                    break;
                case WinControls.Custom.SummaryType.Max:
                    ret = maximum(data, columnName);
                    break;
                case WinControls.Custom.SummaryType.Count:
                    // Count is the one case that yields an int even for an empty list, for example
                    // 0 rather than DBNull.
                    ret = pocet(data, columnName);
                    break;
                case WinControls.Custom.SummaryType.Avg:
                    ret = prumer(data, columnName);
                    break;
                case WinControls.Custom.SummaryType.Sum_NoDecimals:
                    break;
                case WinControls.Custom.SummaryType.SumAbs:
                    ret = absSuma(data, columnName);
                    break;
                default:
                    break;
            }
            return ret;
        }

        #region Agregační funkce

        private static object suma(List<DataRowView> data, string columnName)
        {
            decimal tryParseDec;
            object ret = DBNull.Value;
            // A cell counts only if it is not DBNull and its text parses as decimal under the
            // current culture; other cells are skipped without error. For example, cells 3,
            // DBNull, "x" and -5 give -2 here, 8 from absSuma and -1 from prumer.
            IEnumerable<decimal> drvs = data.Where(drv => drv[columnName] != DBNull.Value && decimal.TryParse(drv[columnName].ToString(), out tryParseDec)).Select(drv => decimal.Parse(drv[columnName].ToString())).Cast<decimal>();
            // The query is lazy, so Count() and the later aggregate each re-read and re-parse
            // every row.
            if (drvs != null && drvs.Count() > 0)
            {
                ret = drvs.Sum();
            }
            return ret;
        }

        private static object absSuma(List<DataRowView> data, string columnName)
        {
            decimal tryParseDec;
            object ret = DBNull.Value;
            IEnumerable<decimal> drvs = data.Where(drv => drv[columnName] != DBNull.Value && decimal.TryParse(drv[columnName].ToString(), out tryParseDec)).Select(drv => decimal.Parse(drv[columnName].ToString())).Cast<decimal>();
            if (drvs != null && drvs.Count() > 0)
            {
                ret = drvs.Sum(h => Math.Abs(h));
            }
            return ret;
        }

        private static object prumer(List<DataRowView> data, string columnName)
        {
            decimal tryParseDec;
            object ret = DBNull.Value;
            IEnumerable<decimal> drvs = data.Where(drv => drv[columnName] != DBNull.Value && decimal.TryParse(drv[columnName].ToString(), out tryParseDec)).Select(drv => decimal.Parse(drv[columnName].ToString())).Cast<decimal>();
            if (drvs != null && drvs.Count() > 0)
            {
                ret = drvs.Average();
            }
            return ret;
        }

        private static object minimum(List<DataRowView> data, string columnName)
        {
            object ret = DBNull.Value;
            IEnumerable<DataRowView> drvs = data.Where(drv => drv[columnName] != DBNull.Value);
            if (drvs != null && drvs.Count() > 0)
            {
                // Min and Max compare the raw cell objects through their IComparable, so text
                // sorts alphabetically and dates chronologically. The result keeps the column
                // type, and that type later picks the display converter.
                ret = drvs.Min(drv => drv[columnName]);
            }
            return ret;
        }

        private static object maximum(List<DataRowView> data, string columnName)
        {
            object ret = DBNull.Value;
            IEnumerable<DataRowView> drvs = data.Where(drv => drv[columnName] != DBNull.Value);
            if (drvs != null && drvs.Count() > 0)
            {
                ret = drvs.Max(drv => drv[columnName]);
            }
            return ret;
        }

        private static int pocet(List<DataRowView> data, string columnName)
        {
            // Any non-DBNull cell counts here, whether it is numeric or not.
            return data.Where(drv => drv[columnName] != DBNull.Value).Count();
        }

        #endregion
    }
}

/*
 * Declares the overloads through which a caller registers, one column at a time, how a data
 * property maps to a grid column. Each overload adds optional pieces to the two required names: a
 * read-only flag, a cell control type, extra parameters, size limits and a default empty value.
 */
using System;
using System.Collections;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Editovatelny grid: sloupce se mu popisuji metadaty (sloupec dat, nadpis, jen pro cteni, editacni
    /// kontrolka, sirky, vychozi hodnota, polozka DD seznamu).
    /// </summary>
    public interface ISSWRWGrid
    {
        void AddMetaDataInfo(string DataPropertyName, string ColumnName);
        void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, Type ColumnTypeForCell);
        void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, Type ColumnTypeForCell, Hashtable AdditionalParameters);
        void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, Type ColumnTypeForCell, int MaxAllowedColumnSize, int MinAllowedColumnSize);
        void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, Type ColumnTypeForCell, Hashtable AdditionalParameters, int MaxAllowedColumnSize, int MinAllowedColumnSize);
        void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, Type ColumnTypeForCell, Hashtable AdditionalParameters, int MaxAllowedColumnSize, int MinAllowedColumnSize, object columnDefaultEmptyValue);
        /// <summary>
        /// This is the only overload without a cell control type. After the sizing and default
        /// arguments it takes objectName and polozka instead.
        /// </summary>
        void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, int MaxAllowedColumnSize, int MinAllowedColumnSize, object columnDefaultEmptyValue, string objectName, string polozka);
    }
}

/*
 * Declares the full contract of an agenda list control, grouped into data, rows and selection,
 * columns, sorting/grouping/filter, and settings and menu. It also inherits ISeznamProMenu,
 * IDataGridProAgendu and IOptionToXML, so an implementer must satisfy all four contracts together.
 * Several operations come as overload families differing only in parameters, and a change to the
 * contract forces every implementer to change.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.Prizpusobeni
{
    /// <summary>
    /// Seznam agendy (WinForms AvSeznamSCudly i WPF gridy): data a jejich nacteni, sloupce a jejich mapovani na SQL a filtr,
    /// vyber radku, souctove radky, nastaveni ukladane do XML a povoleni polozek menu.
    /// Identifikace, synchronizace a nacitani jsou z IDataGridProAgendu, ukladani bez UID z IOptionToXML.
    /// </summary>
    public interface ISeznamSCudlySeVsemaVlastnostma : CYVETO.WinControls.Interfaces.ISeznamProMenu, IDataGridProAgendu, IOptionToXML
    {
        #region Data
        /// <summary>
        /// Three entry points take either a DataTable or a DataView, with or without a
        /// createColumns flag.
        /// </summary>
        void SetDataTable(DataTable sourceTable);
        void SetDataTable(DataTable sourceTable, bool createColumns);
        void SetDataTable(DataView sourceView, bool createColumns);
        void Requery(int maxCount);
        void RequeryVeVlakne();
        bool UzProbehlRequery { get; }
        void RefreshDataset(bool vzdyBezVlakna);
        void DruhyRefreshKvuliSumamPodruhe();
        /// <summary>
        /// Two BeginUpdate overloads share one EndUpdate; only the second takes the odeberZdroj
        /// flag.
        /// </summary>
        void BeginUpdate();
        void BeginUpdate(bool odeberZdroj);
        void EndUpdate();
        string LoadKeyValue { get; set; }
        string SqlPanelText { get; set; }
        void SetInfoBarText(int index, string newText);
        void StopniTimerOdeberEvent();
        bool NevyvolavejSynchroEventy { get; set; }
        #endregion

        #region Radky a vyber
        /// <summary>
        /// Selection accepts a single column and value (returning an int), a column with several
        /// values, or row indexes given as ints.
        /// </summary>
        int SelectRows(string sColumn, string sValue);
        void SelectRows(string sColumn, string[] sValues);
        void SelectRows(int[] radky);
        void UnselectRow(int rowHandle);
        DataTable GetSelectedRows();
        DataRow[] GetSelectedRowsSpojeneSGridem();
        void ShowSelectedRow();
        object LocateObject(Point point);
        string FocusedColumnName { get; set; }
        AvSeznamMenu.Item ItemForDoubleClick { get; set; }
        void SetOnMouseClick(Action<object, MouseEventArgs> delegateClick);
        #endregion

        #region Sloupce
        /// <summary>
        /// The mapping setters come in array and single-name forms. The getters return the stored
        /// mapping as a two-dimensional string array.
        /// </summary>
        void ColumnMapping(string[] dataSetNames, string[] publicNames);
        void ColumnMapping(string[] dataSetNames, string[] publicNames, string[] guidsProPravo);
        string[,] GetColumnMapping();
        string[,] GetGridColumns();
        void SetSQLColumnMapping(string[] nazevSloupecku, string[] nazevProSQL);
        void SetSQLColumnMapping(string nazevSloupecku, string nazevProSQL);
        string[,] GetSQLColumnMapping();
        string IdSqlColumnMaping { get; set; }
        string IdParentSQLColumnName { get; set; }
        void UpravSloupce();
        void ColumnsCustomization();
        string[] InvisibleColumns { get; set; }
        string[] CheckBoxColumns { get; set; }
        string[] LongDateTimeColumns { get; set; }
        void SetColumnNumericFormat(string nazevSloupce, int pocetDesetin);
        AvisGridStyle[] ColorStyles { get; set; }
        void ZrusZebru();
        /// <summary>
        /// Aggregates are described by separate arrays of names, SummaryType functions and
        /// optionally target columns and texts.
        /// </summary>
        void SetAggregateColumns(string[] names, SummaryType[] functions, string[] inColumns, string[] texts);
        void SetAggregateColumns(string[] names, SummaryType[] functions);
        string[] GetSummaryItem();
        string[,] PolozkyProGridReport { get; set; }
        #endregion

        #region Trideni, seskupovani a filtr
        bool SortEnabled { get; set; }
        /// <summary>
        /// The sort order is given as column names with a ColumnSortOrder array alongside.
        /// </summary>
        void SetSortOrder(string[] columns, ColumnSortOrder[] order);
        string GetSort();
        bool GroupingEnabled { get; set; }
        bool GroupPanelShow { get; set; }
        bool FilterEnabled { get; set; }
        bool FilterTabPageVisible { get; set; }
        bool ZobrazitFilterPriPrvnimNacteni { get; set; }
        string FilterExpression { get; set; }
        string GetFilter();
        void FiltrujSe(string filter);
        void FilterData();
        void FilterData(bool vzdyBezVlakna);
        /// <summary>
        /// Filter types can be set by type names, by names plus real Type values, by a Type, or by
        /// an object. GetRealFilterTypeMapping returns only the Type array.
        /// </summary>
        void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ);
        void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ, Type[] realTypy);
        void SetFilterTypeMapping(string _nazevSloupecku, Type _typ);
        void SetFilterTypeMapping(string _nazevSloupecku, object _object);
        string[,] GetFilterTypeMapping();
        Type[] GetRealFilterTypeMapping();
        void SetFilterColumnMapping(string nazevSloupecku, string nazevProFilter);
        void SetFilterColumnMapping(string[] nazevSloupecku, string[] nazevProFilter);
        string[,] GetFilterColumnMapping();
        bool VratFilterProPodSeznam(string guidProFrmWorking);
        #endregion

        #region Nastaveni a menu
        string GuidForXML { get; set; }
        string PrefixForGuidForXML { get; set; }
        /// <summary>
        /// Saving and reading settings here take an explicit uid, alongside the uid-less saving
        /// inherited from IOptionToXML.
        /// </summary>
        void SaveOptionToXML(string uid);
        void ReadOptionFromXML(string uid);
        void SmazNastaveniZXml();
        string NazevNadrizAgendy { get; }
        /// <summary>
        /// Menu items are enabled or disabled by UID string.
        /// </summary>
        void SetEnableOnMenuItem(string UID, bool enable);
        #endregion
    }
}

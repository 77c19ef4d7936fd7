using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using CYVETO.CYVETOFramework;

namespace CYVETO.Sestavy
{
    /// <summary>
    /// Definice generovane RDLC sestavy nad daty (DataSet): sloupce, skupiny, razeni, oddily a papir.
    /// Z ni generator sestavi RDLC definici.
    /// </summary>
    [Serializable]
    public class GeneralReportRdlc
    {
        public enum PaperSize { A4, A3 }
        public enum ReportTypeEnum { Table, Standard, Tree, GeneralTemplate, Form }
        public enum SortDirection { None, Ascending, Descending }
        public enum Aggregate { Nothing, Sum, Count }
        public enum Alignment { Default, Left, Center, Right }

        public GeneralReportRdlc()
        {
            TypeOfReport = ReportTypeEnum.Table;
            ReportPaperOrientation = ReportUtility.ReportPaperOrientations.Portrait;
            ReportPaperSize = PaperSize.A4;
            ReportSections = new Sections();
            GroupDefinitionStyle = new GroupStyle();
            ColumnsToSort = new Dictionary<string, SortDirection>();
            ColumnsMapping = new Dictionary<string, string>();
            ReportColumnDefinition = new Dictionary<string, ColumnDefinition>();
            ReportGroupDefinition = new Dictionary<string, GroupDefinition>();
            FilterOnReport = "";
            SumPrefix = "";
        }

        public ReportTypeEnum TypeOfReport { get; set; }
        public ReportUtility.ReportPaperOrientations ReportPaperOrientation { get; set; }
        public PaperSize ReportPaperSize { get; set; }
        public DataSet ReportSource { get; set; }
        public string JmenoSestavy { get; set; }
        /// <summary>
        /// Nazev organizace a jeji IC v zahlavi sestavy.
        /// </summary>
        public string Organizace { get; set; }
        public string Ic { get; set; }
        public Sections ReportSections { get; private set; }
        public GroupStyle GroupDefinitionStyle { get; private set; }
        /// <summary>
        /// Sirky sloupcu se berou z nastaveni seznamu a nepocitaji se podle dat.
        /// </summary>
        public bool FixedColumnWidth { get; set; }
        public bool ShowFilterKriteriaOnReport { get; set; }
        public bool ShowSortKriteriaOnReport { get; set; }
        public bool SortKriteriaVisibleOnReport { get; set; }
        public bool FilterKriteriaVisibleOnReport { get; set; }
        public bool ShowNumberOfRecords { get; set; }
        public bool IsHistoryPrint { get; set; }
        /// <summary>
        /// Text filtru tistenny na sestave.
        /// </summary>
        public string FilterOnReport { get; set; }
        /// <summary>
        /// Text trideni tistenny na sestave.
        /// </summary>
        public string SortKriteriaOnReport { get; set; }
        /// <summary>
        /// Predpona souctu (napr. "Σ ").
        /// </summary>
        public string SumPrefix { get; set; }
        /// <summary>
        /// Sloupec -> smer razeni, v poradi razeni.
        /// </summary>
        public Dictionary<string, SortDirection> ColumnsToSort { get; private set; }
        /// <summary>
        /// Sloupec dat -> nadpis sloupce na sestave.
        /// </summary>
        public Dictionary<string, string> ColumnsMapping { get; private set; }
        /// <summary>
        /// Sloupce sestavy v poradi zobrazeni.
        /// </summary>
        public Dictionary<string, ColumnDefinition> ReportColumnDefinition { get; private set; }
        /// <summary>
        /// Skupiny sestavy v poradi vnoreni.
        /// </summary>
        public Dictionary<string, GroupDefinition> ReportGroupDefinition { get; private set; }

        [Serializable]
        public class ColumnDefinition
        {
            public ColumnDefinition()
            {
                ColumnMapping = new Dictionary<string, string>();
                ShowInReport = true;
                Aggregate = Aggregate.Nothing;
                SortDirection = SortDirection.None;
                Alignment = Alignment.Default;
                Type = typeof(string);
            }

            public ColumnDefinition(int width, Dictionary<string, string> columnMapping, bool showInReport, Aggregate aggregate,
                SortDirection sortDirection, Type type, bool canGrow, Alignment alignment)
            {
                Width = width;
                ColumnMapping = columnMapping;
                ShowInReport = showInReport;
                Aggregate = aggregate;
                SortDirection = sortDirection;
                Type = type;
                CanGrow = canGrow;
                Alignment = alignment;
            }

            public int Width { get; set; }
            /// <summary>
            /// Sloupec dat -> nadpis sloupce.
            /// </summary>
            public Dictionary<string, string> ColumnMapping { get; private set; }
            public bool ShowInReport { get; set; }
            public Aggregate Aggregate { get; set; }
            public SortDirection SortDirection { get; set; }
            public Type Type { get; set; }
            /// <summary>
            /// Bunka se muze zvetsit na vice radku.
            /// </summary>
            public bool CanGrow { get; set; }
            public Alignment Alignment { get; set; }
        }

        [Serializable]
        public class GroupDefinition
        {
            public GroupDefinition(SectionGroupFooter groupFooter, SectionGroupHeader groupHeader, Aggregate aggregate,
                SortDirection sortDirection, string groupExpression, bool hideDetailColumn)
            {
                GroupFooter = groupFooter;
                GroupHeader = groupHeader;
                Aggregate = aggregate;
                SortDirection = sortDirection;
                GroupExpression = groupExpression;
                HideDetailColumn = hideDetailColumn;
            }

            public SectionGroupFooter GroupFooter { get; private set; }
            public SectionGroupHeader GroupHeader { get; private set; }
            public Aggregate Aggregate { get; set; }
            public SortDirection SortDirection { get; set; }
            /// <summary>
            /// Vyraz skupiny; bez nej se seskupuje podle hodnoty sloupce.
            /// </summary>
            public string GroupExpression { get; set; }
            /// <summary>
            /// Sloupec skupiny se tiskne jen v hlavicce skupiny, ne v radcich.
            /// </summary>
            public bool HideDetailColumn { get; set; }
        }

        /// <summary>
        /// Oddil sestavy (zahlavi, radky, zapati ...).
        /// </summary>
        [Serializable]
        public class Section
        {
            public Section()
            {
                Font = new Font("Arial", 8);
                BackgroundColor = Color.White;
                Height = 5;
            }

            public bool Supress { get; set; }
            public int Height { get; set; }
            public Font Font { get; set; }
            public Color BackgroundColor { get; set; }
        }

        [Serializable]
        public class SectionPageHeader : Section
        {
            public string Nadpis { get; set; }
        }

        [Serializable]
        public class SectionTableDetail : Section
        {
            public SectionTableDetail()
            {
                BackgroundColorAlternate = Color.WhiteSmoke;
            }

            /// <summary>
            /// Barva kazdeho druheho radku.
            /// </summary>
            public Color BackgroundColorAlternate { get; set; }
            /// <summary>
            /// RDLC vyraz barvy pozadi radku; kdyz je zadan, ma prednost pred BackgroundColor.
            /// </summary>
            public string BackgroundColorExpression { get; set; }
        }

        [Serializable]
        public class SectionGroupHeader : Section
        {
            /// <summary>
            /// Odsazeni hlavicky skupiny.
            /// </summary>
            public int GroupPadding { get; set; }
        }

        [Serializable]
        public class SectionGroupFooter : Section
        {
        }

        [Serializable]
        public class Sections
        {
            public Sections()
            {
                PageHeader = new SectionPageHeader();
                TableHeader = new Section();
                TableDetail = new SectionTableDetail();
                TableFooter = new Section();
                PageFooter = new Section();
            }

            public SectionPageHeader PageHeader { get; private set; }
            public Section TableHeader { get; private set; }
            public SectionTableDetail TableDetail { get; private set; }
            public Section TableFooter { get; private set; }
            public Section PageFooter { get; private set; }
        }

        /// <summary>
        /// Spolecny vzhled hlavicek a zapati skupin.
        /// </summary>
        [Serializable]
        public class GroupStyle
        {
            public GroupStyle()
            {
                GroupHeader = new SectionGroupHeader();
                GroupFooter = new SectionGroupFooter();
            }

            public SectionGroupHeader GroupHeader { get; private set; }
            public SectionGroupFooter GroupFooter { get; private set; }
        }
    }
}

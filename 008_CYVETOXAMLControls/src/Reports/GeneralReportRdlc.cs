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
        public enum ReportTypeEnum { Table, Standard, Tree, GeneralTemplate, Form, Listing }
        /// <summary>
        /// Smer razeni; generatory a sestavy z navrhare pisou tytez hodnoty jinymi jmeny.
        /// </summary>
        public enum SortDirection { None, Ascending, Descending, Undefined = None, NONE = None, Asc = Ascending, ASC = Ascending, Desc = Descending, DESC = Descending }
        public enum Aggregate { Nothing, Sum, Count, Undefined = Nothing, SUM = Sum, COUNT = Count }
        public enum Alignment { Default, Left, Center, Right }
        /// <summary>
        /// Druh prvku formularove sestavy (z navrhare FenriRex).
        /// </summary>
        public enum FieldTypeEnum { Label, Line, Data, Image, Pdf, RectangleOutline }
        /// <summary>
        /// Styl cary ohraniceni; jmena jsou hodnoty RDL elementu Border/Style.
        /// </summary>
        public enum BorderStyle { None, Dotted, Dashed, Solid, Double }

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
            ReportFormFieldDefinition = new Dictionary<string, FormFieldDefinition>();
            FilterOnReport = "";
            SumPrefix = "";
            CountPrefix = "";
        }

        public ReportTypeEnum TypeOfReport { get; set; }
        public ReportUtility.ReportPaperOrientations ReportPaperOrientation { get; set; }
        public PaperSize ReportPaperSize { get; set; }
        public DataSet ReportSource { get; set; }
        public string JmenoSestavy { get; set; }
        /// <summary>
        /// Id definice sestavy z navrhare (cRDReportDefinition), podle ktere se sestava tiskne.
        /// </summary>
        public string CRDReportDefinition_id { get; set; }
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
        /// Z dat se tisknou jen viditelne sloupce a stejne radky jen jednou.
        /// </summary>
        public bool HideDuplicate { get; set; }
        public bool OrganizaceVisibleOnReport { get; set; }
        public bool ICVisibleOnReport { get; set; }
        public bool DateOfPrintVisibleOnReport { get; set; }
        public bool UcelVznikuOrganizaceVisibleOnReport { get; set; }
        /// <summary>
        /// Ucel vzniku organizace v zapati sestavy.
        /// </summary>
        public string UcelVznikuOrganizace { get; set; }
        /// <summary>
        /// Rozvrzeni, ktere generator prave sestavuje (formular, mrizka, strom); nastavuje ho generator.
        /// </summary>
        public bool IsForm { get; set; }
        public bool IsGrid { get; set; }
        public bool IsTree { get; set; }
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
        /// Predpona poctu (napr. "⌂ ").
        /// </summary>
        public string CountPrefix { get; set; }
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
        /// <summary>
        /// Prvky formularove sestavy podle jmena.
        /// </summary>
        public Dictionary<string, FormFieldDefinition> ReportFormFieldDefinition { get; private set; }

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
            /// <summary>
            /// Sloupec skryty, protoze se nevesel na sirku stranky (prizpusobeni sestavy strance).
            /// </summary>
            public bool HideByShrinkReport { get; set; }
            /// <summary>
            /// Sloupec pridany z definice skupiny.
            /// </summary>
            public bool FromGroupDefinition { get; set; }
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
            /// <summary>
            /// Hodnoty skupiny jsou v mape dokumentu sestavy.
            /// </summary>
            public bool ShowDocumentMap { get; set; }
        }

        /// <summary>
        /// Prvek formularove sestavy: poloha a rozmery (mm), pismo, barvy, ohraniceni a obsah.
        /// </summary>
        [Serializable]
        public class FormFieldDefinition
        {
            public FormFieldDefinition()
            {
                Font = new Font("Arial", 8);
                TextColor = Color.Black;
                BackgroundColor = Color.White;
                Borders = new Borders();
                Type = typeof(string);
            }

            public string Name { get; set; }
            /// <summary>
            /// Obsah obrazku nebo pdf.
            /// </summary>
            public byte[] Source { get; set; }
            /// <summary>
            /// Text popisku nebo jmeno sloupce dat.
            /// </summary>
            public string Hodnota { get; set; }
            public FieldTypeEnum FieldType { get; set; }
            public Type Type { get; set; }
            public Alignment Alignment { get; set; }
            public int Top { get; set; }
            public int Left { get; set; }
            public int Width { get; set; }
            public int Heigth { get; set; }
            public Font Font { get; set; }
            public Color TextColor { get; set; }
            public Color BackgroundColor { get; set; }
            public Borders Borders { get; set; }
            public int ZIndex { get; set; }
        }

        /// <summary>
        /// Jedna cara ohraniceni; sirka v bodech.
        /// </summary>
        [Serializable]
        public class Border
        {
            public Border()
            {
                Color = Color.Black;
                Style = BorderStyle.None;
                Width = 1;
            }

            public Color Color { get; set; }
            public BorderStyle Style { get; set; }
            public double Width { get; set; }
        }

        /// <summary>
        /// Ohraniceni bunky: spolecne (Border) a po stranach; strana se pise jen s jinym stylem nez spolecne.
        /// </summary>
        [Serializable]
        public class Borders
        {
            public Borders()
            {
                Border = new Border();
                LeftBorder = new Border();
                RightBorder = new Border();
                TopBorder = new Border();
                BottomBorder = new Border();
            }

            public Border Border { get; set; }
            public Border LeftBorder { get; set; }
            public Border RightBorder { get; set; }
            public Border TopBorder { get; set; }
            public Border BottomBorder { get; set; }
        }

        /// <summary>
        /// Vlastni radek pod tabulkou: popisek a text.
        /// </summary>
        [Serializable]
        public class CustomField
        {
            public string Label { get; set; }
            public string Text { get; set; }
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
                TextColor = Color.Black;
                BackgroundColorAlternate = Color.White;
                TextColorAlternate = Color.Black;
                Borders = new Borders();
                CustomFooterFields = new List<CustomField>();
                Height = 5;
            }

            public bool Supress { get; set; }
            public int Height { get; set; }
            public Font Font { get; set; }
            public Color BackgroundColor { get; set; }
            public Color TextColor { get; set; }
            /// <summary>
            /// Barva pozadi a pisma kazdeho druheho radku (pouziva je radek dat tabulky).
            /// </summary>
            public Color BackgroundColorAlternate { get; set; }
            public Color TextColorAlternate { get; set; }
            public Borders Borders { get; set; }
            /// <summary>
            /// Vlastni radky tistene pod tabulkou (u zapati tabulky).
            /// </summary>
            public List<CustomField> CustomFooterFields { get; private set; }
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

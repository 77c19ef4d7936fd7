/*
 * Builds the tablix part of a report definition, using the Rdl2008 schema types, from a
 * GeneralReportRdlc settings object. It produces either an empty form layout or a data grid with
 * header, detail and footer rows, optional nested groups, and summary rows. Each public entry
 * stores the settings in instance fields, and the private builders then read them to produce the
 * body (columns and rows) and the column and row hierarchies. The grid's row hierarchy and its
 * body rows are built by separate methods that must list their rows in the same order. Every row
 * must carry one cell per non-group column. Cell textboxes, styles, borders and visibility are
 * assembled by createTablixCell and a few small type-mapping helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using CYVETO.Sestavy;
using CYVETO.XAMLControls.Reports.Rdl2008;
using Aggregate = CYVETO.Sestavy.GeneralReportRdlc.Aggregate;
using Alignment = CYVETO.Sestavy.GeneralReportRdlc.Alignment;
using Borders = CYVETO.Sestavy.GeneralReportRdlc.Borders;
using CustomField = CYVETO.Sestavy.GeneralReportRdlc.CustomField;
using GroupDefinition = CYVETO.Sestavy.GeneralReportRdlc.GroupDefinition;
using SortDirection = CYVETO.Sestavy.GeneralReportRdlc.SortDirection;

namespace CYVETO.XAMLControls.Reports
{
    /// <summary>
    /// Holds the settings of one report at a time. A public entry point must run before any private
    /// builder, because they all read the two fields it sets. Calling an entry point again on the
    /// same instance replaces those fields for every later build.
    /// </summary>
    class TablixRdlGenerator
    {
        /// <summary>
        /// Selects how createTablixCell treats a cell. TableDetail cells get a typed value.
        /// TableDetail, TableFooter and GroupHeader cells get a Format style. Bool cells in
        /// TableDetail or GroupHeader are switched to the Wingdings font. TableHeader cells get
        /// none of these. Group header and group footer caption cells in this class are passed
        /// TableDetail.
        /// </summary>
        public enum Section
        {
            TableHeader,
            TableDetail,
            TableFooter,
            GroupHeader,
            GroupFooter
        }

        /// <summary>
        /// The first table of this DataSet supplies the DataColumn (name and DataType) for each
        /// group in createTablixRowsTypeGrid. Each public entry sets it from ReportSource.
        /// </summary>
        DataSet reportSource { get; set; }
        /// <summary>
        /// Settings of the report currently being built; every private builder reads columns,
        /// groups, sections and flags from here.
        /// </summary>
        GeneralReportRdlc _generalReportRdlc;

        #region Public
        /// <summary>
        /// Builds a tablix named Table1 from empty pieces: the body has no columns or rows, and the
        /// column hierarchy has an empty member list. The settings are stored first because the
        /// builders rely on the shared fields.
        /// </summary>
        public TablixType CreateTablixForm(GeneralReportRdlc generalReportRdlc)
        {
            _generalReportRdlc = generalReportRdlc;
            reportSource = _generalReportRdlc.ReportSource;

            // Items and ItemsElementName are parallel arrays in the XmlSerializer choice pattern.
            // Each object is written as the element named at the same index, so both arrays must
            // keep the same length and order. The trailing true becomes RepeatRowHeaders.
            TablixType tablixType = new TablixType
            {
                Name = "Table1",
                Items = new object[] { createTablixBodyForm(), createTablixColumnHierarchyForm(), createTablixRowHierarchyForm(), true },
                ItemsElementName = new ItemsChoiceType73[] { ItemsChoiceType73.TablixBody, ItemsChoiceType73.TablixColumnHierarchy, ItemsChoiceType73.TablixRowHierarchy, ItemsChoiceType73.RepeatRowHeaders }
            };

            return tablixType;
        }

        /// <summary>
        /// Builds the grid tablix with one column per ReportColumnDefinition entry that is not also
        /// a group key. Its rows are header, detail, footer, optional group headers and footers,
        /// the record counter, sort and filter criteria, and custom footer fields.
        /// </summary>
        public TablixType CreateTablixGrid(GeneralReportRdlc generalReportRdlc)
        {
            _generalReportRdlc = generalReportRdlc;
            reportSource = _generalReportRdlc.ReportSource;

            TablixType tablixType = new TablixType()
            {
                Name = "Table1",
                Items = new object[] { createTablixBodyGrid(), createTablixColumnHierarchyGrid(), createTablixRowHierarchyGrid(), true },
                ItemsElementName = new ItemsChoiceType73[] { ItemsChoiceType73.TablixBody, ItemsChoiceType73.TablixColumnHierarchy, ItemsChoiceType73.TablixRowHierarchy, ItemsChoiceType73.RepeatRowHeaders }
            };

            return tablixType;
        }
        #endregion Public


        #region Form
        /// <summary>
        /// Form body: an empty column list followed by an empty rows element.
        /// </summary>
        TablixBodyType createTablixBodyForm()
        {
            TablixBodyType tablixBodyType = new TablixBodyType();

            tablixBodyType.Items = new object[] { createTablixColumnsTypeForm(), createTablixRowsTypeForm() };

            return tablixBodyType;
        }


        /// <summary>
        /// Column hierarchy with a member array of length zero, matching the empty column list of
        /// createTablixColumnsTypeForm.
        /// </summary>
        TablixHierarchyType createTablixColumnHierarchyForm()
        {
            TablixHierarchyType tablixHierarchyType = new TablixHierarchyType();
            TablixMembersType tablixTablixMembersType = new TablixMembersType();
            List<TablixMemberType> tablixMemberTypeList = new List<TablixMemberType>();
            tablixTablixMembersType.TablixMember = tablixMemberTypeList.ToArray();

            tablixHierarchyType.Items = new object[] { tablixTablixMembersType };

            return tablixHierarchyType;
        }


        /// <summary>
        /// Row hierarchy whose members element is created, but its TablixMember array is left
        /// unset, in line with the form body having no rows.
        /// </summary>
        TablixHierarchyType createTablixRowHierarchyForm()
        {
            TablixHierarchyType tablixHierarchyType = new TablixHierarchyType();
            TablixMembersType tablixTablixMembersType = new TablixMembersType();
            tablixHierarchyType.Items = new object[] { tablixTablixMembersType };

            return tablixHierarchyType;
        }

        /// <summary>
        /// Returns a columns element with a zero-length column array.
        /// </summary>
        TablixColumnsType createTablixColumnsTypeForm()
        {
            TablixColumnsType tablixColumnsType = new TablixColumnsType();
            List<TablixColumnType> tablixColumnTypeList = new List<TablixColumnType>();
            tablixColumnsType.Items = tablixColumnTypeList.ToArray();
            return tablixColumnsType;
        }

        /// <summary>
        /// Rows element with no TablixRow array assigned.
        /// </summary>
        TablixRowsType createTablixRowsTypeForm()
        {
            return new TablixRowsType();
        }
        #endregion Form
        #region Grid
        /// <summary>
        /// Grid body: columns first, then rows. Both lists skip group key columns, so their counts
        /// agree with the column hierarchy built in createTablixColumnHierarchyGrid.
        /// </summary>
        TablixBodyType createTablixBodyGrid()
        {
            TablixBodyType tablixBodyType = new TablixBodyType();
            tablixBodyType.Items = new object[] { createTablixColumnsTypeGrid(), createTablixRowsTypeGrid() };
            return tablixBodyType;
        }

        /// <summary>
        /// Adds one bare member per non-group column, in the key order of ReportColumnDefinition.
        /// This count must equal the number of TablixColumn entries and the number of cells in each
        /// row. For example, columns A, B and C with B grouped give two members.
        /// </summary>
        TablixHierarchyType createTablixColumnHierarchyGrid()
        {
            TablixHierarchyType tablixHierarchyType = new TablixHierarchyType();
            TablixMembersType tablixTablixMembersType = new TablixMembersType();
            List<TablixMemberType> tablixMemberTypeList = new List<TablixMemberType>();

            foreach (var colName in _generalReportRdlc.ReportColumnDefinition.Keys)
            {
                // Group keys are left out because grouped columns are shown in the group header
                // and footer caption rows, not as grid columns.
                if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(colName))
                {
                    TablixMemberType tablixMemberType = new TablixMemberType();
                    // Members carry no properties; the empty arrays keep Items and
                    // ItemsElementName paired.
                    tablixMemberType.Items = new object[0];
                    tablixMemberType.ItemsElementName = new ItemsChoiceType72[0];
                    tablixMemberTypeList.Add(tablixMemberType);
                }
            }
            
            tablixTablixMembersType.TablixMember = tablixMemberTypeList.ToArray();
            tablixHierarchyType.Items = new object[] { tablixTablixMembersType };
            
            return tablixHierarchyType;
        }

        /// <summary>
        /// Builds the row hierarchy. Its leaf members line up one to one, in order, with the rows
        /// that createTablixRowsTypeGrid emits, so the two must agree in count and order. Without
        /// groups the leaves are header, detail, footer, an optional counter member, sort and
        /// filter criteria, then one member per custom footer field. With groups, the header and
        /// detail are nested inside generateGroup's tree, and the footer members follow that tree.
        /// </summary>
        TablixHierarchyType createTablixRowHierarchyGrid()
        {
            TablixHierarchyType tablixHierarchyType = new TablixHierarchyType();
            TablixMembersType tablixTablixMembersType = new TablixMembersType();

            #region Table header
            TablixMemberType tablixMemberType_TableHeader = new TablixMemberType();
            // Hidden takes the lowered text of Supress, so a suppressed table header is hidden.
            // RepeatOnNewPage and KeepWithGroup After make the column headings repeat on each page
            // and stay with the rows below them.
            tablixMemberType_TableHeader.Items = new object[] { visibilityType(_generalReportRdlc.ReportSections.TableHeader.Supress.ToString().ToLower()), true, TablixMemberTypeKeepWithGroup.After };
            tablixMemberType_TableHeader.ItemsElementName = new[] { ItemsChoiceType72.Visibility, ItemsChoiceType72.RepeatOnNewPage, ItemsChoiceType72.KeepWithGroup };
            #endregion
            #region Table detail
            TablixMemberType tablixMemberType_TableDetail = new TablixMemberType();
            // A group with a name but no group expressions is a details group: its member renders
            // once per dataset row, and createSortExpressions orders those rows.
            GroupType tablixGroupTable_TableDetail = new GroupType();
            tablixGroupTable_TableDetail.Name = "Detail";
            tablixMemberType_TableDetail.Items = new object[] { visibilityType(_generalReportRdlc.ReportSections.TableDetail.Supress.ToString().ToLower()), tablixGroupTable_TableDetail, createSortExpressions() };
            tablixMemberType_TableDetail.ItemsElementName = new[] { ItemsChoiceType72.Visibility, ItemsChoiceType72.Group, ItemsChoiceType72.SortExpressions };
            #endregion
            #region Table footer
            TablixMemberType tablixMemberType_TableFooter = new TablixMemberType();
            // Hidden when TableFooter.Supress is true; this member pairs with the aggregate footer
            // row.
            tablixMemberType_TableFooter.Items = new object[] { visibilityType(_generalReportRdlc.ReportSections.TableFooter.Supress.ToString().ToLower()) };
            tablixMemberType_TableFooter.ItemsElementName = new[] { ItemsChoiceType72.Visibility };
            #endregion
            #region Table footerEmpty
            TablixMemberType tablixMemberType_TableFooterEmpty = new TablixMemberType();
            // Always visible. It pairs with the record counter row, which is only added when
            // ShowNumberOfRecords is set.
            tablixMemberType_TableFooterEmpty.Items = new object[] { visibilityType("false") };
            tablixMemberType_TableFooterEmpty.ItemsElementName = new[] { ItemsChoiceType72.Visibility };
            #endregion
            #region Table sort criteria
            TablixMemberType tablixMemberType_TableSortCriteria = new TablixMemberType();
            // Negated: when SortKriteriaVisibleOnReport is false, Hidden becomes "true". The
            // filter member below follows the same rule with FilterKriteriaVisibleOnReport.
            tablixMemberType_TableSortCriteria.Items = new object[] { visibilityType((!_generalReportRdlc.SortKriteriaVisibleOnReport).ToString().ToLower()) };
            tablixMemberType_TableSortCriteria.ItemsElementName = new[] { ItemsChoiceType72.Visibility };
            #endregion
            #region Table filter criteria
            TablixMemberType tablixMemberType_TableFilterCriteria = new TablixMemberType();
            tablixMemberType_TableFilterCriteria.Items = new object[] { visibilityType((!_generalReportRdlc.FilterKriteriaVisibleOnReport).ToString().ToLower()) };
            tablixMemberType_TableFilterCriteria.ItemsElementName = new[] { ItemsChoiceType72.Visibility };
            #endregion
            #region Table menu
            List<TablixMemberType> tablixMemberTypeList = new List<TablixMemberType>();

            //if group not exist
            if (_generalReportRdlc.ReportGroupDefinition.Count == 0)
            {
                // The counter member is inserted only together with the counter row. The order
                // header, detail, footer, counter, sort, filter must equal the row order in
                // createTablixRowsTypeGrid.
                if (_generalReportRdlc.ShowNumberOfRecords)
                {
                    tablixMemberTypeList.AddRange(new[]
                    {
                        tablixMemberType_TableHeader,
                        tablixMemberType_TableDetail,
                        tablixMemberType_TableFooter,
                        tablixMemberType_TableFooterEmpty,
                        tablixMemberType_TableSortCriteria,
                        tablixMemberType_TableFilterCriteria
                    });
                }
                else
                {
                    tablixMemberTypeList.AddRange(new[]
                    {
                        tablixMemberType_TableHeader,
                        tablixMemberType_TableDetail,
                        tablixMemberType_TableFooter,
                        tablixMemberType_TableSortCriteria,
                        tablixMemberType_TableFilterCriteria
                    });
                }
            }
            else
            {
                //else group exists
                if (_generalReportRdlc.ReportGroupDefinition.Count > 0)
                {
                    //first will generate group with footer
                    TablixMemberType tablixMemberType_Group = new TablixMemberType();
                    // generateGroup fills the passed member with the outermost group and nests
                    // every deeper group inside it. The table header and detail members end up
                    // inside the innermost group, so the column headings repeat for each instance
                    // of that group.
                    tablixMemberType_Group = generateGroup(tablixMemberType_Group, tablixMemberType_TableHeader, tablixMemberType_TableDetail, 0);

                    if (_generalReportRdlc.ShowNumberOfRecords)
                    {
                        // In the grouped layout the nested group member replaces the separate
                        // header and detail members. Footer, counter, sort and filter follow it,
                        // in the same order as the rows.
                        tablixMemberTypeList.AddRange(new[]
                        {
                            tablixMemberType_Group,
                            tablixMemberType_TableFooter,
                            tablixMemberType_TableFooterEmpty,
                            tablixMemberType_TableSortCriteria,
                            tablixMemberType_TableFilterCriteria
                        });
                    }
                    else
                    {
                        tablixMemberTypeList.AddRange(new[]
                        {
                            tablixMemberType_Group,
                            tablixMemberType_TableFooter,
                            tablixMemberType_TableSortCriteria,
                            tablixMemberType_TableFilterCriteria
                        });
                    }
                }
            }
            #endregion
            #region Custom Footer Row
            // Adds one always-visible member per custom footer field, after the criteria members,
            // matching the custom rows that createTablixRowsTypeGrid appends last.
            foreach (var customPageFooterField in _generalReportRdlc.ReportSections.TableFooter.CustomFooterFields)
            {
                TablixMemberType tablixMemberType_TableFooterCustomRow = new TablixMemberType();
                tablixMemberType_TableFooterCustomRow.Items = new object[] { visibilityType(false.ToString().ToLower()) };
                tablixMemberType_TableFooterCustomRow.ItemsElementName = new[] { ItemsChoiceType72.Visibility };

                tablixMemberTypeList.Add(tablixMemberType_TableFooterCustomRow);
            }
            #endregion
            
            tablixTablixMembersType.TablixMember = tablixMemberTypeList.ToArray();
            tablixHierarchyType.Items = new object[] { tablixTablixMembersType };
            return tablixHierarchyType;
        }

        /// <summary>
        /// One TablixColumn per non-group column, in ReportColumnDefinition key order. Widths come
        /// from createTablixColumnType, so hidden columns stay in the grid with zero width.
        /// </summary>
        TablixColumnsType createTablixColumnsTypeGrid()
        {
            TablixColumnsType tablixColumnsType = new TablixColumnsType();
            List<TablixColumnType> tablixColumnTypeList = new List<TablixColumnType>();
            foreach (var colName in _generalReportRdlc.ReportColumnDefinition.Keys)
            {
                if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(colName))
                {
                    tablixColumnTypeList.Add(createTablixColumnType(colName));
                }
            }
            tablixColumnsType.Items = tablixColumnTypeList.ToArray();
            return tablixColumnsType;
        }

        /// <summary>
        /// Builds every body row of the grid tablix first, then picks which rows to emit and in
        /// what order. The choice depends on whether groups exist and whether ShowNumberOfRecords
        /// is set. Each row holds exactly one cell per non-group column, or one spanning cell plus
        /// empty cells that make up that count.
        /// </summary>
        TablixRowsType createTablixRowsTypeGrid()
        {
            TablixRowsType tablixRowsType = new TablixRowsType();

            // row doubles as the ZIndex of each cell and, in the group footers, as a suffix that
            // keeps textbox names unique. It is reset before the detail, footer and group
            // sections.
            uint row = 0;

            #region TableHeader
            TablixRowType tablixRowType_Header = new TablixRowType();

            TablixCellsType tablixCellsType_header = new TablixCellsType();
            List<TablixCellType> tablixCellTypeList_header = new List<TablixCellType>();

            string colNameHeader;
            string tablixCellName_header;
            string textboxValue;
            Type type;
            string textAlign;
            string backgrColor;
            string textColor;
            bool visibility;

            foreach (var colName in _generalReportRdlc.ReportColumnDefinition.Keys)
            {
                colNameHeader = colName;
                if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(colNameHeader))
                {
                    // Counted only for non-group columns, so ZIndex runs 1, 2, 3 across the grid
                    // columns.
                    row++;
                    // Textbox names replace every $ with _, so a column A$B becomes
                    // table_header_A_B. The same rule applies to the detail and footer names.
                    tablixCellName_header = "table_header_" + colNameHeader.Replace("$", "_");

                    //value
                    textboxValue = colNameHeader;
                    //textAlign by template or ColumnDefinition propertis
                    type = _generalReportRdlc.ReportColumnDefinition[colNameHeader].Type;

                    // The heading text comes from the column's ColumnMapping entry keyed by the
                    // column's own name, overwriting the name assigned just above.
                    textboxValue = _generalReportRdlc.ReportColumnDefinition[colNameHeader].ColumnMapping[colNameHeader].ToString();

                    //if alignment is Default, set alignment by column type
                    textAlign = _generalReportRdlc.ReportColumnDefinition[colNameHeader].Alignment == Alignment.Default ? determineTextAlign(type) : _generalReportRdlc.ReportColumnDefinition[colNameHeader].Alignment.ToString();
                    // Header colors come from the TableHeader section and are written as HTML
                    // color text by ColorTranslator.ToHtml.
                    backgrColor = ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableHeader.BackgroundColor);
                    textColor = ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableHeader.TextColor);

                    // A column is shown only when ShowInReport is set and HideByShrinkReport is
                    // not. Hidden cells keep their place, so every row still has one cell per
                    // column.
                    visibility = _generalReportRdlc.ReportColumnDefinition[colNameHeader].ShowInReport && !_generalReportRdlc.ReportColumnDefinition[colNameHeader].HideByShrinkReport;
                    // Header cells use the TableHeader section, so createTablixCell adds no data
                    // type and no Format. The font size is written with a dot: 8,5 under a comma
                    // culture becomes 8.5pt.
                    tablixCellTypeList_header.Add(createTablixCell(
                        Section.TableHeader,
                        tablixCellName_header,
                        backgrColor,
                        textColor,
                        textAlign,
                        _generalReportRdlc.ReportSections.TableHeader.Font.Style.ToString(),
                            // fontWeight
                        _generalReportRdlc.ReportSections.TableHeader.Font.SizeInPoints.ToString().Replace(",", ".") + "pt",
                            // fontSize
                        row,
                            // zindex
                        textboxValue,
                        _generalReportRdlc.ReportSections.TableHeader.Font.FontFamily.Name,
                            // fontandly
                        type,
                            // type
                        _generalReportRdlc.ReportSections.TableHeader.Borders,
                            // borders
                        0,
                        visibility.ToString().ToLower(), //visibility
                        true
                        // canGrow
                    ));
                }
            }

            tablixCellsType_header.Items = tablixCellTypeList_header.ToArray();
            // The first item is the row height in millimetres, the second the cells; Height 6
            // gives a 6mm row.
            tablixRowType_Header.Items = new object[] { _generalReportRdlc.ReportSections.TableHeader.Height.ToString() + "mm"
                    // height
                , tablixCellsType_header
            };
            #endregion
            #region TableDetail
            TablixRowType tablixRowType_Detail = new TablixRowType();

            TablixCellsType tablixCellsType_detail = new TablixCellsType();
            List<TablixCellType> tablixCellTypeList_detail = new List<TablixCellType>();

            // Restarts the ZIndex count for the detail cells.
            row = 0;

            string colNameDetail;
            string tablixCellName_detail;

            foreach (var colName in _generalReportRdlc.ReportColumnDefinition.Keys)
            {
                colNameDetail = colName;
                if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(colNameDetail))
                {
                    row++;
                    type = _generalReportRdlc.ReportColumnDefinition[colNameDetail].Type;
                    tablixCellName_detail = "table_detail_" + colNameDetail.Replace("$", "_"); ;

                    //value
                    textboxValue = "=Fields!" + colNameDetail + ".Value";
                    // Bool columns show one of two character codes, depending on whether the value
                    // is true; createTablixCell switches such detail cells to Wingdings.
                    if (type.Equals(typeof(bool))) textboxValue = "=IIf(Fields!" + colNameDetail + ".Value=true,Chr(254),Chr(168))";
                    //textValign by template or ColumnDefinition propertis

                    textAlign = _generalReportRdlc.ReportColumnDefinition[colNameDetail].Alignment == Alignment.Default ? determineTextAlign(type) : _generalReportRdlc.ReportColumnDefinition[colNameDetail].Alignment.ToString();
                    // Alternating stripes: RowNumber(Nothing) Mod 2 is 1 for rows 1, 3, 5, so
                    // those rows use BackgroundColor and rows 2, 4, 6 use
                    // BackgroundColorAlternate.
                    backgrColor = "=iif(RowNumber(Nothing) Mod 2, \"" + ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableDetail.BackgroundColor) + "\", \"" + ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableDetail.BackgroundColorAlternate) + "\")";
                    // A custom expression replaces the striping. Each @Value in it becomes the
                    // cell expression without its leading '=', for example "Fields!Price.Value";
                    // the "=true" inside the bool IIf is kept.
                    if (!string.IsNullOrEmpty(_generalReportRdlc.ReportSections.TableDetail.BackgroundColorExpression)) backgrColor = _generalReportRdlc.ReportSections.TableDetail.BackgroundColorExpression.Replace("@Value", textboxValue.TrimStart('='));
                    // Text color alternates by the same odd/even rule as the background, using
                    // TextColor and TextColorAlternate. Unlike the background, it has no custom
                    // expression override.
                    textColor = "=iif(RowNumber(Nothing) Mod 2, \"" + ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableDetail.TextColor) + "\", \"" + ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableDetail.TextColorAlternate) + "\")";


                    visibility = _generalReportRdlc.ReportColumnDefinition[colNameDetail].ShowInReport && !_generalReportRdlc.ReportColumnDefinition[colNameDetail].HideByShrinkReport;
                    // Detail cells use the TableDetail section, which gives them a data type and
                    // Format from the column type. Their CanGrow is true when the column's CanGrow
                    // is set or FixedColumnWidth is false.
                    tablixCellTypeList_detail.Add(createTablixCell(
                        Section.TableDetail,
                        tablixCellName_detail,
                        backgrColor,
                        textColor,
                        textAlign,
                        _generalReportRdlc.ReportSections.TableDetail.Font.Style.ToString(),
                            // fontWeight
                        _generalReportRdlc.ReportSections.TableDetail.Font.SizeInPoints.ToString().Replace(",", ".") + "pt",
                            // fontSize
                        row,
                            // zindex
                        textboxValue,
                        _generalReportRdlc.ReportSections.TableDetail.Font.FontFamily.Name,
                            //font family
                        type,
                            //type
                        _generalReportRdlc.ReportSections.TableDetail.Borders,
                            //borders
                        0,
                            //colSpan
                        visibility.ToString().ToLower(), //visibility
                        _generalReportRdlc.ReportColumnDefinition[colNameDetail].CanGrow
                            //canGrow
                    ));

                }
            }

            tablixCellsType_detail.Items = tablixCellTypeList_detail.ToArray();

            tablixRowType_Detail.Items = new object[] { _generalReportRdlc.ReportSections.TableDetail.Height.ToString() + "mm"
                    // height
                , tablixCellsType_detail
            };
            #endregion
            #region TableFooter
            TablixRowType tablixRowType_Footer = new TablixRowType();

            TablixCellsType tablixCellsType_footer = new TablixCellsType();
            List<TablixCellType> tablixCellTypeList_footer = new List<TablixCellType>();

            // Restarts the ZIndex count for the footer cells.
            row = 0;
            string colNameFooter;
            string tablixCellName_footer;
            foreach (var colName in _generalReportRdlc.ReportColumnDefinition.Keys)
            {
                colNameFooter = colName;
                if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(colNameFooter))
                {
                    row++;

                    type = _generalReportRdlc.ReportColumnDefinition[colNameFooter].Type;
                    tablixCellName_footer = "table_footer_" + colNameFooter.Replace("$", "_");

                    //value
                    textboxValue = "";
                    if (_generalReportRdlc.ReportColumnDefinition.ContainsKey(colNameFooter))
                    {
                        // Footer text is empty unless the column's Aggregate is COUNT or SUM. For
                        // a column Price with SUM, it becomes an expression that joins the quoted
                        // SumPrefix text with Format(Sum(Fields!Price.Value),"N"). This row sits
                        // outside any group, so the sum covers all detail rows.
                        if (_generalReportRdlc.ReportColumnDefinition[colNameFooter].Aggregate.Equals(Aggregate.COUNT))
                            textboxValue = "=\"" + _generalReportRdlc.CountPrefix + "\"+Format(Count(Fields!" + colNameFooter + ".Value),\"N\")";
                        if (_generalReportRdlc.ReportColumnDefinition[colNameFooter].Aggregate.Equals(Aggregate.SUM))
                            textboxValue = "=\"" + _generalReportRdlc.SumPrefix + "\"+Format(Sum(Fields!" + colNameFooter + ".Value),\"N\")";
                    }
                    // Footer colors are plain HTML colors from the TableFooter section, without
                    // the alternation used in the detail row.
                    backgrColor = ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableFooter.BackgroundColor);
                    textColor = ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableFooter.TextColor);

                    //textValign by template or ColumnDefinition propertis
                    textAlign = _generalReportRdlc.ReportColumnDefinition[colNameFooter].Alignment == Alignment.Default ? determineTextAlign(type) : _generalReportRdlc.ReportColumnDefinition[colNameFooter].Alignment.ToString();

                    visibility = _generalReportRdlc.ReportColumnDefinition[colNameFooter].ShowInReport && !_generalReportRdlc.ReportColumnDefinition[colNameFooter].HideByShrinkReport;
                    tablixCellTypeList_footer.Add(createTablixCell(
                        Section.TableFooter,
                        tablixCellName_footer,
                        backgrColor,
                        textColor,
                        textAlign,
                        _generalReportRdlc.ReportSections.TableFooter.Font.Style.ToString(),
                            // fontWeight
                        _generalReportRdlc.ReportSections.TableFooter.Font.SizeInPoints.ToString().Replace(",", ".") + "pt",
                            // fontSize
                        row,
                            // zindex
                        textboxValue,
                        _generalReportRdlc.ReportSections.TableFooter.Font.FontFamily.Name,
                            // fontFamily
                        type,
                            // type
                        _generalReportRdlc.ReportSections.TableFooter.Borders,
                            // borders
                        0,
                        visibility.ToString().ToLower(), //visibility
                        false
                        // canGrow
                    ));

                }
            }

            tablixCellsType_footer.Items = tablixCellTypeList_footer.ToArray();

            // The row height adds the section's border width to its height: Height 5 and
            // Border.Width 1 give 6mm.
            tablixRowType_Footer.Items = new object[] { (_generalReportRdlc.ReportSections.TableFooter.Height + _generalReportRdlc.ReportSections.TableFooter.Borders.Border.Width).ToString() + "mm"
                , tablixCellsType_footer
            };
            #endregion
            #region reportTableRowDetailEmpty
            // columnsForRow counts the non-group columns. It is the colSpan of every full-width
            // row, and minus one it is the number of empty cells padding those rows.
            int columnsForRow = 0;

            foreach (var colNameCounter in _generalReportRdlc.ReportColumnDefinition.Keys)
            {
                if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(colNameCounter))
                    columnsForRow++;
            }
            TablixRowType tablixRowType_DetailCounter = new TablixRowType();
            TablixCellsType tablixCellsType_CounterRecord = new TablixCellsType();
            List<TablixCellType> tablixCellTypeList_CounterRecord = new List<TablixCellType>();

            string tablixCellName_counter = "number_Of_Records";
            // The counter value is a RowNumber expression scoped by the DataSetName of
            // ReportSource.
            textboxValue = string.Format("=RowNumber(\"{0}\")", _generalReportRdlc.ReportSource.DataSetName);

            // The counter run mixes sources: size from PageFooter, family, colors and borders from
            // TableDetail, and a regular weight.
            string fontSize = _generalReportRdlc.ReportSections.PageFooter.Font.SizeInPoints.ToString().Replace(",", ".") + "pt";
            string fontFamily = _generalReportRdlc.ReportSections.TableDetail.Font.FontFamily.Name.ToString();
            string backgroundColorDetail = ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableDetail.BackgroundColor);
            string textColorDetail = ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableDetail.TextColor);
            string fontWeight = FontStyle.Regular.ToString();
            Borders border = _generalReportRdlc.ReportSections.TableDetail.Borders;

            // RdlGenerator.CreateTextRun is given the counter expression and returns the run that
            // is appended after the label run createTablixCell makes itself, so label and value
            // share one paragraph.
            TextRunType tablixTextRunType_counterRecordValue = RdlGenerator.CreateTextRun(tablixCellName_counter, textboxValue, fontSize, fontFamily, backgroundColorDetail, textColorDetail, fontWeight, border);
            List<TextRunType> textRunTypeList_CounterRecord = new List<TextRunType>();
            textRunTypeList_CounterRecord.Add(tablixTextRunType_counterRecordValue);

            // One cell spans all columnsForRow columns and shows a fixed label. The label run
            // comes first, then the counter run from textRunTypeList_CounterRecord. The cell is
            // always visible and gets a new Borders object.
            tablixCellTypeList_CounterRecord.Add(createTablixCell(Section.TableFooter, "numberOfRecords", ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor),
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor), "Left", _generalReportRdlc.ReportSections.TableHeader.Font.Style.ToString(),
                _generalReportRdlc.ReportSections.PageFooter.Font.SizeInPoints.ToString().Replace(",", ".") + "pt", row, "Počet položek: ",
                _generalReportRdlc.ReportSections.TableFooter.Font.FontFamily.Name, typeof(string), new Borders(), (uint)columnsForRow, textRunTypeList_CounterRecord, "true", true));

            //add empty td for span
            for (int i = 0; i < columnsForRow - 1; i++)
            {
                // Empty cells fill the positions covered by the span. With four columns the row
                // holds the spanning cell plus three empty cells, so the cell count still equals
                // the column count. With columnsForRow 0 the loop adds nothing, and colSpan 0
                // leaves ColSpan out.
                TablixCellType tablixCellType = new TablixCellType();
                tablixCellTypeList_CounterRecord.Add(tablixCellType);
            }

            tablixCellsType_CounterRecord.Items = tablixCellTypeList_CounterRecord.ToArray();

            // Counter, criteria and custom footer rows have a fixed height of 5mm.
            tablixRowType_DetailCounter.Items = new object[] { "5mm", tablixCellsType_CounterRecord };
            #endregion
            #region reportSortCriteria
            TablixRowType tablixRowType_SortCriteria = new TablixRowType();
            TablixCellsType tablixCellsType_SortCriteria = new TablixCellsType();
            List<TablixCellType> tablixCellTypeList_SortCriteria = new List<TablixCellType>();
            string tablixCellName_sKriteria = "sort_data";

            // The sort criteria row shows SortKriteriaOnReport as its value run. The run is styled
            // from PageFooter, apart from the TableDetail font family.
            textboxValue = _generalReportRdlc.SortKriteriaOnReport;

            fontSize = _generalReportRdlc.ReportSections.PageFooter.Font.SizeInPoints.ToString().Replace(",", ".") + "pt";
            fontFamily = _generalReportRdlc.ReportSections.TableDetail.Font.FontFamily.Name.ToString();
            backgroundColorDetail = ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor);
            textColorDetail = ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor);
            fontWeight = FontStyle.Regular.ToString();
            border = _generalReportRdlc.ReportSections.PageFooter.Borders;

            TextRunType tablixTextRunType_sKriteria = RdlGenerator.CreateTextRun(tablixCellName_sKriteria, textboxValue, fontSize, fontFamily, backgroundColorDetail, textColorDetail, fontWeight, border);
            List<TextRunType> textRunTypeList_sKriteria = new List<TextRunType>();
            textRunTypeList_sKriteria.Add(tablixTextRunType_sKriteria);


            // Same span pattern as the counter row: a fixed label as the cell's own run, the
            // criteria run after it, then empty cells up to columnsForRow.
            tablixCellTypeList_SortCriteria.Add(createTablixCell(Section.TableFooter, "sortKriteria", ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor),
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor), "Left", _generalReportRdlc.ReportSections.TableHeader.Font.Style.ToString(),
                _generalReportRdlc.ReportSections.PageFooter.Font.SizeInPoints.ToString().Replace(",", ".") + "pt", row, "Třídící kriteria: ",
                _generalReportRdlc.ReportSections.TableFooter.Font.FontFamily.Name, typeof(string), new Borders(), (uint)columnsForRow, textRunTypeList_sKriteria, "true", true));

            //add empty td for span
            for (int i = 0; i < columnsForRow - 1; i++)
            {
                TablixCellType tablixCellType = new TablixCellType();
                tablixCellTypeList_SortCriteria.Add(tablixCellType);
            }

            tablixCellsType_SortCriteria.Items = tablixCellTypeList_SortCriteria.ToArray();
            tablixRowType_SortCriteria.Items = new object[] { "5mm", tablixCellsType_SortCriteria };


            #endregion
            #region reportFilterCriteria
            TablixRowType tablixRowType_FilterCriteria = new TablixRowType();
            TablixCellsType tablixCellsType_FilterCriteria = new TablixCellsType();
            List<TablixCellType> tablixCellTypeList_FilterCriteria = new List<TablixCellType>();

            string tablixCellName_fKriteria = "filterKriteria";

            // The filter criteria row follows the same span pattern, showing FilterOnReport after
            // its fixed label.
            textboxValue = _generalReportRdlc.FilterOnReport;

            fontSize = _generalReportRdlc.ReportSections.PageFooter.Font.SizeInPoints.ToString().Replace(",", ".") + "pt";
            fontFamily = _generalReportRdlc.ReportSections.TableDetail.Font.FontFamily.Name.ToString();
            backgroundColorDetail = ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor);
            textColorDetail = ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor);
            fontWeight = FontStyle.Regular.ToString();
            border = _generalReportRdlc.ReportSections.PageFooter.Borders;

            TextRunType tablixTextRunType_fKriteria = RdlGenerator.CreateTextRun(tablixCellName_fKriteria, textboxValue, fontSize, fontFamily, backgroundColorDetail, textColorDetail, fontWeight, border);
            List<TextRunType> textRunTypeList_fKriteria = new List<TextRunType>();
            textRunTypeList_fKriteria.Add(tablixTextRunType_fKriteria);

            tablixCellTypeList_FilterCriteria.Add(createTablixCell(Section.TableFooter, "filterKriteria", ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor),
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor), "Left", _generalReportRdlc.ReportSections.TableHeader.Font.Style.ToString(),
                _generalReportRdlc.ReportSections.PageFooter.Font.SizeInPoints.ToString().Replace(",", ".") + "pt", row, "Výběrová kriteria: ",
                _generalReportRdlc.ReportSections.TableFooter.Font.FontFamily.Name, typeof(string), new Borders(), (uint)columnsForRow, textRunTypeList_fKriteria, "true", true));

            //add empty td for span
            for (int i = 0; i < columnsForRow - 1; i++)
            {
                TablixCellType tablixCellType = new TablixCellType();
                tablixCellTypeList_FilterCriteria.Add(tablixCellType);
            }

            tablixCellsType_FilterCriteria.Items = tablixCellTypeList_FilterCriteria.ToArray();
            tablixRowType_FilterCriteria.Items = new object[] { "5mm", tablixCellsType_FilterCriteria };
            #endregion
            #region reportCustomPageFooterRow
            List<TablixRowType> tablixRowTypeList_CustomFooterRows = new List<TablixRowType>();

            int customRowIndex = 0;
            // Each custom footer field yields one spanning row whose label is the field's Label
            // and whose value run is its Text. Names get the running index, so the first field
            // uses custom_PageFooterRow_label_0 and custom_PageFooterRow_data_0.
            foreach (CustomField customPageFooterField in _generalReportRdlc.ReportSections.TableFooter.CustomFooterFields)
            {
                TablixRowType tablixRowType_PFooterCustom = new TablixRowType();
                TablixCellsType tablixCellsType_PFooterCustom = new TablixCellsType();
                List<TablixCellType> tablixCellTypeList_PFooterCustom = new List<TablixCellType>();

                tablixCellName_fKriteria = "custom_PageFooterRow_data_" + customRowIndex;
                textboxValue = customPageFooterField.Text;

                fontSize = _generalReportRdlc.ReportSections.PageFooter.Font.SizeInPoints.ToString().Replace(",", ".") + "pt";
                fontFamily = _generalReportRdlc.ReportSections.TableDetail.Font.FontFamily.Name.ToString();
                backgroundColorDetail = ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor);
                textColorDetail = ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor);
                fontWeight = FontStyle.Regular.ToString();
                border = _generalReportRdlc.ReportSections.PageFooter.Borders;

                TextRunType tablixTextRunType_PageFooterCustom = RdlGenerator.CreateTextRun(tablixCellName_fKriteria, textboxValue, fontSize, fontFamily, backgroundColorDetail, textColorDetail, fontWeight, border);
                List<TextRunType> textRunTypeList_PFooterCustom = new List<TextRunType>();
                textRunTypeList_PFooterCustom.Add(tablixTextRunType_PageFooterCustom);

                // The field's Label is passed as the cell's own value, so it appears before the
                // Text run.
                tablixCellTypeList_PFooterCustom.Add(createTablixCell(Section.TableFooter, "custom_PageFooterRow_label_" + customRowIndex, ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor),
                    ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor), "Left",
                    _generalReportRdlc.ReportSections.TableHeader.Font.Style.ToString(),
                    _generalReportRdlc.ReportSections.PageFooter.Font.SizeInPoints.ToString().Replace(",", ".") + "pt", row, customPageFooterField.Label,
                    _generalReportRdlc.ReportSections.TableFooter.Font.FontFamily.Name, typeof(string), new Borders(), (uint)columnsForRow, textRunTypeList_PFooterCustom, "true", true));

                //add empty td for span
                for (int i = 0; i < columnsForRow - 1; i++)
                {
                    TablixCellType tablixCellType = new TablixCellType();
                    tablixCellTypeList_PFooterCustom.Add(tablixCellType);
                }

                tablixCellsType_PFooterCustom.Items = tablixCellTypeList_PFooterCustom.ToArray();
                tablixRowType_PFooterCustom.Items = new object[] { "5mm", tablixCellsType_PFooterCustom };

                tablixRowTypeList_CustomFooterRows.Add(tablixRowType_PFooterCustom);

                customRowIndex++;
            }
            #endregion
            #region generate tablix menu for group
            // Picks the rows in the order that createTablixRowHierarchyGrid lists its leaf
            // members; the two must agree in count and order.
            if (_generalReportRdlc.ReportGroupDefinition.Count == 0)
            {
                List<TablixRowType> tablixRowTypeList = new List<TablixRowType>();

                if (_generalReportRdlc.ShowNumberOfRecords)
                {
                    tablixRowTypeList.Add(tablixRowType_Header);
                    tablixRowTypeList.Add(tablixRowType_Detail);
                    tablixRowTypeList.Add(tablixRowType_Footer);
                    // The counter row is emitted only with ShowNumberOfRecords, just as its
                    // always-visible member is added only then.
                    tablixRowTypeList.Add(tablixRowType_DetailCounter);
                    tablixRowTypeList.Add(tablixRowType_SortCriteria);
                    tablixRowTypeList.Add(tablixRowType_FilterCriteria);
                }
                else
                {
                    tablixRowTypeList.Add(tablixRowType_Header);
                    tablixRowTypeList.Add(tablixRowType_Detail);
                    tablixRowTypeList.Add(tablixRowType_Footer);
                    tablixRowTypeList.Add(tablixRowType_SortCriteria);
                    tablixRowTypeList.Add(tablixRowType_FilterCriteria);
                }

                //add custom rows to tablix;
                tablixRowTypeList.AddRange(tablixRowTypeList_CustomFooterRows.ToArray());

                tablixRowsType.Items = tablixRowTypeList.ToArray();
            }
            else
            {
                //generate group
                if (_generalReportRdlc.ReportGroupDefinition.Count > 0)
                {
                    //variables
                    row = 0;
                    // Group keys in the key order of ReportGroupDefinition. Index 0 is the
                    // outermost group, matching the nesting built by generateGroup.
                    string[] groupDefArray = _generalReportRdlc.ReportGroupDefinition.Keys.ToArray();
                    // groupCounter holds the indent, in spaces, for the group being built: the sum
                    // of the GroupPadding values of all outer groups.
                    int groupCounter = 0;

                    List<TablixRowType> tablixRowTypeListHeaders = new List<TablixRowType>();

                    #region generate group headers
                    // One header row per group, outermost first. These rows precede the table
                    // header because generateGroup puts each group header member before its body.
                    for (int i = 0; i < groupDefArray.Length; i++)
                    {
                        List<TablixCellType> tablixCellTypeList_GroupHeader = new List<TablixCellType>();

                        // Each group key must name a column of the first table in ReportSource,
                        // since that column's name and DataType drive the header text.
                        DataColumn reportColumn = reportSource.Tables[0].Columns[groupDefArray[i]];
                        GroupDefinition gDef = _generalReportRdlc.ReportGroupDefinition[groupDefArray[i]];

                        TablixRowType tablixRowType_GroupHeader = new TablixRowType();

                        tablixCellsType_header = new TablixCellsType();
                        row++;

                        // The header textbox name ends with the running row count, so a first
                        // group on City gives group_header_City1.
                        tablixCellName_header = "group_header_" + reportColumn.ColumnName.Replace("$", "_") + row;

                        type = reportColumn.DataType;

                        // Indent for this level: with paddings 2 and 3 on the first two groups,
                        // the headers of groups 0, 1 and 2 get 0, 2 and 5 leading spaces.
                        string textPadding = "".PadLeft(groupCounter, ' ');

                        // Default header text is the indent followed by the value as a string, or
                        // RdlcConstant.NullValueCaption when the value is Nothing. Bool and
                        // DateTime columns override it below.
                        textboxValue = string.Format("=\"{1}\" + IIf(IsNothing(CStr(Fields!{0}.Value)),\"{2}\",CStr(Fields!{0}.Value))",
                            reportColumn.ColumnName, textPadding, RdlcConstant.NullValueCaption);
                        if (type.Equals(typeof(bool))) textboxValue = string.Format("=\"{1}\" +IIf(Fields!{0}.Value=true,Chr(254),Chr(168))",
                            reportColumn.ColumnName, textPadding);
                        // DateTime headers print the short date form, with the same null caption.
                        // Bool headers print one of two character codes and have no null branch.
                        if (type.Equals(typeof(DateTime))) textboxValue = string.Format("=\"{1}\" + IIf(IsNothing(Fields!{0}.Value),\"{2}\",FormatDateTime(Fields!{0}.Value, DateFormat.ShortDate))",
                            reportColumn.ColumnName, textPadding, RdlcConstant.NullValueCaption);

                        textAlign = "Left";
                        backgrColor = ColorTranslator.ToHtml(_generalReportRdlc.GroupDefinitionStyle.GroupHeader.BackgroundColor);
                        // In grid mode deeper headers are lightened. Each channel gains 5 × i ×
                        // groupCounter, but only if the result stays below 255; otherwise that
                        // channel keeps its base value.
                        if (_generalReportRdlc.IsGrid)
                        {
                            int bgColorR = System.Convert.ToInt32(_generalReportRdlc.GroupDefinitionStyle.GroupHeader.BackgroundColor.R);
                            int bgColorG = System.Convert.ToInt32(_generalReportRdlc.GroupDefinitionStyle.GroupHeader.BackgroundColor.G);
                            int bgColorB = System.Convert.ToInt32(_generalReportRdlc.GroupDefinitionStyle.GroupHeader.BackgroundColor.B);
                            // For base RGB 200, 220, 240 at i = 2 with groupCounter 3, the change
                            // is 30, giving 230, 250, 240, since blue would reach 270. The
                            // outermost group (i = 0) always keeps the base color.
                            int bgColorChange = 5 * i * groupCounter;

                            if ((bgColorR + bgColorChange) < 255)
                            {
                                bgColorR = bgColorR + bgColorChange;
                            }
                            
                            if ((bgColorG + bgColorChange) < 255)
                            {
                                bgColorG = bgColorG + bgColorChange;
                            }
                            
                            if ((bgColorB + bgColorChange) < 255)
                            {
                                bgColorB = bgColorB + bgColorChange;
                            }
                            
                            Color bgColor = Color.FromArgb(bgColorR, bgColorG, bgColorB);
                            
                            backgrColor = ColorTranslator.ToHtml(bgColor);
                        }
                        textColor = ColorTranslator.ToHtml(_generalReportRdlc.GroupDefinitionStyle.GroupHeader.TextColor);


                        // The header cell spans all grid columns and is always visible. It is
                        // passed the TableDetail section, so bool values get Wingdings and the
                        // value gets a data type and Format from the column type.
                        tablixCellTypeList_GroupHeader.Add(createTablixCell(
                            TablixRdlGenerator.Section.TableDetail,
                            tablixCellName_header,
                            backgrColor,
                            textColor,
                            textAlign,
                            _generalReportRdlc.GroupDefinitionStyle.GroupHeader.Font.Style.ToString(),
                                // fontWeight
                            _generalReportRdlc.GroupDefinitionStyle.GroupHeader.Font.SizeInPoints.ToString().Replace(",", ".") + "pt",
                                // fontSize
                            row,
                                // zindex
                            textboxValue,
                            _generalReportRdlc.GroupDefinitionStyle.GroupHeader.Font.FontFamily.Name,
                                // fontFamily
                            type,
                                // type
                            _generalReportRdlc.GroupDefinitionStyle.GroupHeader.Borders,
                                // borders
                            (uint)columnsForRow,
                                // colSpan
                            "true",
                            //visibility
                            false
                            // canGrow
                        ));

                        //for expand/collapse generate empty textboxes
                        for (int j = 0; j < columnsForRow - 1; j++)
                        {
                            // Empty cells with empty Items make the row hold one cell per column
                            // behind the span.
                            TablixCellType tablixCellType = new TablixCellType();
                            tablixCellType.Items = new object[] { };
                            tablixCellTypeList_GroupHeader.Add(tablixCellType);
                        }

                        tablixCellsType_header.Items = tablixCellTypeList_GroupHeader.ToArray();
                        tablixRowType_GroupHeader.Items = new object[] { _generalReportRdlc.GroupDefinitionStyle.GroupHeader.Height.ToString() + "mm"
                            // height
                            , tablixCellsType_header
                        };

                        tablixRowTypeListHeaders.Add(tablixRowType_GroupHeader);

                        // The current group's padding is added only when a deeper group follows.
                        // After the loop, groupCounter equals the indent of the innermost group,
                        // which the footer loop starts from.
                        if (i < groupDefArray.Length - 1)
                            groupCounter = groupCounter + gDef.GroupHeader.GroupPadding;
                    }
                    #endregion
                    #region generate group footers
                    // Footer rows reset row to zero. From here it increases across all groups, so
                    // caption and value cell names never repeat.
                    row = 0;

                    List<TablixRowType> tablixRowTypeList_GroupFooters = new List<TablixRowType>();

                    // Footers are built innermost first, the order in which the nested groups
                    // close. This matches the footer and footer-value members that each
                    // generateGroup level appends after its body.
                    for (int i = groupDefArray.Length - 1; i > -1; i--)
                    {
                        List<TablixCellType> tablixCellTypeList_GroupFooter = new List<TablixCellType>();
                        List<TablixCellType> tablixCellTypeList_GroupFooterValues = new List<TablixCellType>();

                        DataColumn reportColumn = reportSource.Tables[0].Columns[groupDefArray[i]];
                        GroupDefinition gDef = _generalReportRdlc.ReportGroupDefinition[groupDefArray[i]];

                        tablixCellsType_footer = new TablixCellsType();
                        TablixCellsType tablixCellsType_footerValues = new TablixCellsType();

                        TablixRowType tablixRowType_GroupFooterCaption = new TablixRowType();


                        #region generate footer for group header + values

                        // The caption name uses row before this group's value cells advance it.
                        // With three value columns and two groups, the inner caption ends in 0 and
                        // its values in 1 to 3; the outer caption ends in 3 and its values in 4 to
                        // 6.
                        tablixCellName_fKriteria = "group_footerCaption_" + reportColumn.ColumnName.Replace("$", "_") + row;
                        string textPadding = "".PadLeft(groupCounter, ' ');
                        type = reportColumn.DataType;
                        textAlign = "Left";

                        int gfcR = System.Convert.ToInt32(_generalReportRdlc.GroupDefinitionStyle.GroupFooter.BackgroundColor.R);
                        int gfcG = System.Convert.ToInt32(_generalReportRdlc.GroupDefinitionStyle.GroupFooter.BackgroundColor.G);
                        int gfcB = System.Convert.ToInt32(_generalReportRdlc.GroupDefinitionStyle.GroupFooter.BackgroundColor.B);
                        // The caption background is lightened by the same rule as the grid header
                        // shading, but here it applies regardless of IsGrid.
                        int gfcChange = 5 * i * groupCounter;

                        if ((gfcR + gfcChange) < 255)
                        {
                            gfcR = gfcR + gfcChange;
                        }
                            
                        if ((gfcG + gfcChange) < 255)
                        {
                            gfcG = gfcG + gfcChange;
                        }
                            
                        if ((gfcB + gfcChange) < 255)
                        {
                            gfcB = gfcB + gfcChange;
                        }
                        
                        Color gfColor = Color.FromArgb(gfcR, gfcG, gfcB);

                        backgrColor = ColorTranslator.ToHtml(gfColor);
                        textColor = ColorTranslator.ToHtml(_generalReportRdlc.GroupDefinitionStyle.GroupFooter.TextColor);

                        // Caption text repeats the group value with its indent, using the same
                        // null, bool and DateTime handling as the header.
                        textboxValue = string.Format("=\"{1}\" + IIf(IsNothing(CStr(Fields!{0}.Value)),\"{2}\",CStr(Fields!{0}.Value))",
                            reportColumn.ColumnName, textPadding, RdlcConstant.NullValueCaption);
                        if (type.Equals(typeof(bool))) textboxValue = string.Format("=\"{1}\" +IIf(Fields!{0}.Value=true,Chr(254),Chr(168))",
                            reportColumn.ColumnName, textPadding);
                        if (type.Equals(typeof(DateTime))) textboxValue = string.Format("=\"{1}\" + IIf(IsNothing(Fields!{0}.Value),\"{2}\",FormatDateTime(Fields!{0}.Value, DateFormat.ShortDate))",
                            reportColumn.ColumnName, textPadding, RdlcConstant.NullValueCaption);



                        // The caption cell spans all grid columns and is always visible; the loop
                        // below adds the empty cells behind it.
                        TablixCellType tablixCellType_FooterCaption = createTablixCell(TablixRdlGenerator.Section.TableDetail, tablixCellName_fKriteria,
                            backgrColor, textColor, textAlign, _generalReportRdlc.GroupDefinitionStyle.GroupFooter.Font.Style.ToString(),
                            // fontWeight
                            _generalReportRdlc.GroupDefinitionStyle.GroupFooter.Font.SizeInPoints.ToString().Replace(",", ".") + "pt",
                            // fontSize
                            row,
                            // zindex
                            textboxValue,
                            _generalReportRdlc.GroupDefinitionStyle.GroupFooter.Font.FontFamily.Name,
                            // fontFamily
                            type,
                            // type
                            _generalReportRdlc.GroupDefinitionStyle.GroupFooter.Borders,
                            // borders
                            (uint)columnsForRow,
                            // colSpan
                            "true",
                            //visibility
                            false
                            // canGrow
                        );

                        tablixCellTypeList_GroupFooter.Add(tablixCellType_FooterCaption);

                        //for expand/collapse generate empty textboxes
                        for (int j = 0; j < columnsForRow - 1; j++)
                        {
                            TablixCellType tablixCellType = new TablixCellType();
                            tablixCellType.Items = new object[] { };
                            tablixCellTypeList_GroupFooter.Add(tablixCellType);
                        }

                        tablixCellsType_footer.Items = tablixCellTypeList_GroupFooter.ToArray();

                        tablixRowType_GroupFooterCaption.Items = new object[] { _generalReportRdlc.GroupDefinitionStyle.GroupFooter.Height.ToString() + "mm",
                            // height
                            tablixCellsType_footer
                        };
                        #endregion

                        //create row for group name
                        tablixRowTypeList_GroupFooters.Add(tablixRowType_GroupFooterCaption);

                        //create footer for group values
                        #region footer for group values
                        foreach (string reportCol in _generalReportRdlc.ReportColumnDefinition.Keys)
                        {
                            colNameFooter = reportCol;
                            if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(colNameFooter))
                            {
                                type = _generalReportRdlc.ReportColumnDefinition[colNameFooter].Type;

                                // row keeps counting from where the previous group's value cells
                                // stopped, giving unique ZIndex values and names.
                                row++; //continue where I left in first action
                                // Value cell names carry the group column's name, not the value
                                // column's, plus the running row, e.g. group_footer_City4.
                                tablixCellName_footer = "group_footer_" + reportColumn.ColumnName.Replace("$", "_") + row;

                                //value
                                textboxValue = "";
                                if (_generalReportRdlc.ReportColumnDefinition.ContainsKey(colNameFooter))
                                {
                                    // Same COUNT and SUM expressions as the table footer. Placed
                                    // inside the group, they are evaluated in that group's scope,
                                    // so each instance shows the totals of its own rows.
                                    if (_generalReportRdlc.ReportColumnDefinition[colNameFooter].Aggregate.Equals(Aggregate.COUNT))
                                        textboxValue = "=\"" + _generalReportRdlc.CountPrefix + "\"+Format(Count(Fields!" + colNameFooter + ".Value),\"N\")";
                                    if (_generalReportRdlc.ReportColumnDefinition[colNameFooter].Aggregate.Equals(Aggregate.SUM))
                                        textboxValue = "=\"" + _generalReportRdlc.SumPrefix + "\"+Format(Sum(Fields!" + colNameFooter + ".Value),\"N\")";
                                }
                                // Value cells use a fixed white background and black text rather
                                // than the GroupFooter colors; font and borders still come from
                                // GroupFooter.
                                backgrColor = ColorTranslator.ToHtml(Color.White);
                                textColor = ColorTranslator.ToHtml(Color.Black);

                                //textValign by template or ColumnDefinition propertis
                                textAlign = _generalReportRdlc.ReportColumnDefinition[colNameFooter].Alignment == Alignment.Default ? determineTextAlign(type) : _generalReportRdlc.ReportColumnDefinition[colNameFooter].Alignment.ToString();

                                visibility = _generalReportRdlc.ReportColumnDefinition[colNameFooter].ShowInReport && !_generalReportRdlc.ReportColumnDefinition[colNameFooter].HideByShrinkReport;
                                // Value cells do not span and take the column's own visibility, so
                                // this row has one cell per non-group column, like the detail row.
                                TablixCellType tablixCellType_FooterValue = createTablixCell(TablixRdlGenerator.Section.TableFooter, tablixCellName_footer,
                                    backgrColor, textColor, textAlign,
                                    _generalReportRdlc.GroupDefinitionStyle.GroupFooter.Font.Style.ToString(),
                                    // fontWeight
                                    _generalReportRdlc.GroupDefinitionStyle.GroupFooter.Font.SizeInPoints.ToString().Replace(",", ".") + "pt",
                                    // fontSize
                                    row,
                                    // zindex
                                    textboxValue,
                                    _generalReportRdlc.GroupDefinitionStyle.GroupFooter.Font.FontFamily.Name,
                                    // fontFamily
                                    type,
                                    // type
                                    _generalReportRdlc.GroupDefinitionStyle.GroupFooter.Borders,
                                    // borders
                                    0,
                                    visibility.ToString().ToLower(),
                                    //visibility
                                    false
                                    // canGrow
                                );

                                tablixCellTypeList_GroupFooterValues.Add(tablixCellType_FooterValue);
                            }
                        }

                        tablixCellsType_footerValues.Items = tablixCellTypeList_GroupFooterValues.ToArray();
                        TablixRowType tablixRowType_GroupFooterValue = new TablixRowType();
                        tablixRowType_GroupFooterValue.Items = new object[] { _generalReportRdlc.GroupDefinitionStyle.GroupFooter.Height.ToString() + "mm"
                            // height
                            , tablixCellsType_footerValues
                        };

                        //create row for group aggregates
                        tablixRowTypeList_GroupFooters.Add(tablixRowType_GroupFooterValue);
                        #endregion

                        // Removing the next outer group's padding restores its indent before its
                        // footer is built.
                        if (i > 0)
                            groupCounter = groupCounter - _generalReportRdlc.ReportGroupDefinition[groupDefArray[i - 1]].GroupHeader.GroupPadding;

                    }

                    // Final grouped order: group headers outermost first, column headings, detail,
                    // then the caption and value rows of each group from innermost out. After them
                    // come the footer, the optional counter, sort and filter criteria, and the
                    // custom rows. This is the flattened leaf order of generateGroup's member tree
                    // followed by the members added after it.
                    List<TablixRowType> tablixRowTypeList = new List<TablixRowType>();
                    tablixRowTypeList.AddRange(tablixRowTypeListHeaders.ToArray());
                    tablixRowTypeList.AddRange(new[] { tablixRowType_Header, tablixRowType_Detail });

                    //add group footers
                    tablixRowTypeList.AddRange(tablixRowTypeList_GroupFooters.ToArray());


                    if (_generalReportRdlc.ShowNumberOfRecords)
                        tablixRowTypeList.AddRange(new[] { tablixRowType_Footer, tablixRowType_DetailCounter, tablixRowType_SortCriteria, tablixRowType_FilterCriteria });
                    else
                        tablixRowTypeList.AddRange(new[] { tablixRowType_Footer, tablixRowType_SortCriteria, tablixRowType_FilterCriteria });

                    //add custom rows to tablix;
                    tablixRowTypeList.AddRange(tablixRowTypeList_CustomFooterRows.ToArray());

                    tablixRowsType.Items = tablixRowTypeList.ToArray();
                    #endregion
                }
            }

            #endregion
            return tablixRowsType;
        }
        #endregion Grid
        #region generateGroup
        //recursion
        TablixMemberType generateGroup(TablixMemberType tablixMemberType_Group, TablixMemberType tablixMembersRowTableHeader, TablixMemberType tablixMembersRowTableDetail, int index)
        {
            // Recursively fills tablixMemberType_Group with the group at position index and,
            // inside its body, every deeper group; it returns the same member it was given. At
            // each level the members are header, body, footer caption and footer values, which
            // flatten to the row order built in createTablixRowsTypeGrid. index must be within the
            // group count, and each group key must also be a key of ReportColumnDefinition.
            var groupDefArray = _generalReportRdlc.ReportGroupDefinition.Keys.ToArray();
            int groupCount = _generalReportRdlc.ReportGroupDefinition.Keys.Count;

            //aktual group
            GroupDefinition gDef = _generalReportRdlc.ReportGroupDefinition[groupDefArray[index]];

            TablixMembersType tablixMembersType_TablixMembers = new TablixMembersType();
            GroupType groupType = new GroupType();
            StringLocIDType stringLocIDType = null;
            GroupExpressionsType groupExpressionsType_Group = new GroupExpressionsType();
            SortExpressionsType sortExpressionsType_Group = new SortExpressionsType();
            SortExpressionType sortExpressionType_Group = new SortExpressionType();

            // The group expression is the raw field, except for DateTime fields. Those group by
            // their short date text, so rows with different times on the same date share one
            // group.
            string value = "=Fields!" + groupDefArray[index] + ".Value";

            if (_generalReportRdlc.ReportColumnDefinition[groupDefArray[index]].Type.Equals(typeof(DateTime)))
                value = string.Format("=FormatDateTime(Fields!{0}.Value, DateFormat.ShortDate)", groupDefArray[index]);

            // Document map label text: the value as a string, or NullValueCaption when Nothing.
            // Bool fields give one of two fixed words, and DateTime fields give the short date or
            // the null caption.
            string valueIfNull = string.Format("=IIf(IsNothing(CStr(Fields!{0}.Value)),\"{1}\",CStr(Fields!{0}.Value))", groupDefArray[index], RdlcConstant.NullValueCaption);
            if (_generalReportRdlc.ReportColumnDefinition[groupDefArray[index]].Type.Equals(typeof(bool))) valueIfNull = string.Format("=IIf(Fields!{0}.Value=true,\"Ano\",\"Ne\")", groupDefArray[index]);
            if (_generalReportRdlc.ReportColumnDefinition[groupDefArray[index]].Type.Equals(typeof(DateTime))) valueIfNull = string.Format("=IIf(IsNothing(Fields!{0}.Value),\"{1}\",FormatDateTime(Fields!{0}.Value, DateFormat.ShortDate))", groupDefArray[index],
                RdlcConstant.NullValueCaption);

            // stringLocIDType stays null unless ShowDocumentMap is set, and it is placed at the
            // DocumentMapLabel position either way.
            if (_generalReportRdlc.ReportGroupDefinition[groupDefArray[index]].ShowDocumentMap)
            {
                stringLocIDType = new StringLocIDType();
                stringLocIDType.Value = valueIfNull;
            }

            groupExpressionsType_Group.GroupExpression = new[] { value };
            // Group names replace $ with _, so key A$B gives group_A_B.
            groupType.Name = "group_" + groupDefArray[index].Replace("$", "_");
            groupType.Items = new object[] { groupExpressionsType_Group, stringLocIDType };
            groupType.ItemsElementName = new ItemsChoiceType17[] { ItemsChoiceType17.GroupExpressions, ItemsChoiceType17.DocumentMapLabel };

            // Tree reports sort every group by the poradi field ascending, instead of by the
            // group's own SortDirection.
            if (_generalReportRdlc.IsTree)
            {
                sortExpressionType_Group.Items = new object[] { "=Fields!poradi.Value", SortExpressionTypeDirection.Ascending };
            }
            else
            {
                // ASC and DESC set an explicit direction; any other value leaves only the sort
                // expression.
                if (_generalReportRdlc.ReportGroupDefinition[groupDefArray[index]].SortDirection.Equals(SortDirection.ASC))
                    sortExpressionType_Group.Items = new object[] { "=Fields!" + groupDefArray[index] + ".Value", SortExpressionTypeDirection.Ascending };
                else if (_generalReportRdlc.ReportGroupDefinition[groupDefArray[index]].SortDirection.Equals(SortDirection.DESC))
                    sortExpressionType_Group.Items = new object[] { "=Fields!" + groupDefArray[index] + ".Value", SortExpressionTypeDirection.Descending };
                else
                    sortExpressionType_Group.Items = new object[] { "=Fields!" + groupDefArray[index] + ".Value" };
            }
            sortExpressionsType_Group.SortExpression = new[] { sortExpressionType_Group };

            //------------------------------------------------------------------------------------------------------------------------------------------------------
            //Header
            //------------------------------------------------------------------------------------------------------------------------------------------------------
            TablixMemberType tablixMemberType_Header = new TablixMemberType();

            // In tree mode a group header is hidden for rows where the group field is Nothing.
            // Otherwise GroupHeader.Supress decides, so a suppressed header is hidden.
            if (_generalReportRdlc.IsTree)
            {
                tablixMemberType_Header.Items = new object[] { visibilityType("=IsNothing(Fields!" + groupDefArray[index] + ".Value)") };
            }
            else
            {
                tablixMemberType_Header.Items = new object[] { visibilityType(_generalReportRdlc.ReportGroupDefinition[groupDefArray[index]].GroupHeader.Supress.ToString().ToLower()) };
            }

            tablixMemberType_Header.ItemsElementName = new[] { ItemsChoiceType72.Visibility };

            //------------------------------------------------------------------------------------------------------------------------------------------------------
            //BODY
            //------------------------------------------------------------------------------------------------------------------------------------------------------
            TablixMemberType tablixMemberType_Body = new TablixMemberType();
            //if yes -> generate tablixMembers
            if (index == groupCount - 1)
            {
                // At the innermost level the body holds the shared table header and detail
                // members. At other levels the recursive call with index + 1 fills
                // tablixMemberType_Body in place, so its return value is not needed.
                var tablixMembersType_lastRow = new TablixMembersType();
                tablixMembersType_lastRow.TablixMember = new[] { tablixMembersRowTableHeader, tablixMembersRowTableDetail };
                tablixMemberType_Body.Items = new object[] { tablixMembersType_lastRow };
                tablixMemberType_Body.ItemsElementName = new[] { ItemsChoiceType72.TablixMembers };
            }
            else
            {
                //if not -> použijte index+1
                generateGroup(tablixMemberType_Body, tablixMembersRowTableHeader, tablixMembersRowTableDetail, index + 1);
            }
            //------------------------------------------------------------------------------------------------------------------------------------------------------
            //FOOTER
            //------------------------------------------------------------------------------------------------------------------------------------------------------

            //footer column caption
            TablixMemberType tablixMemberType_Footer = new TablixMemberType();
            // Both footer members take Hidden from GroupFooter.Supress, so a group's caption row
            // and values row are shown or hidden together.
            tablixMemberType_Footer.Items = new object[] { visibilityType(_generalReportRdlc.ReportGroupDefinition[groupDefArray[index]].GroupFooter.Supress.ToString().ToLower()) };
            tablixMemberType_Footer.ItemsElementName = new[] { ItemsChoiceType72.Visibility };

            //footer aggregate function
            TablixMemberType tablixMemberType_footerValue = new TablixMemberType();
            tablixMemberType_footerValue.Items = new object[] { visibilityType(_generalReportRdlc.ReportGroupDefinition[groupDefArray[index]].GroupFooter.Supress.ToString().ToLower()) };
            tablixMemberType_footerValue.ItemsElementName = new[] { ItemsChoiceType72.Visibility };

            //set value for returned tablixMemberType_Group
            tablixMembersType_TablixMembers.TablixMember = new[] { tablixMemberType_Header, tablixMemberType_Body, tablixMemberType_Footer, tablixMemberType_footerValue };

            // Group, sort and member list are the group member's items; their order must match the
            // ItemsElementName array on the next line.
            tablixMemberType_Group.Items = new object[] { groupType, sortExpressionsType_Group, tablixMembersType_TablixMembers };
            tablixMemberType_Group.ItemsElementName = new[] { ItemsChoiceType72.Group, ItemsChoiceType72.SortExpressions, ItemsChoiceType72.TablixMembers };

            return tablixMemberType_Group;
        }
        #endregion
        #region Help
        /// <summary>
        /// Returns null when ColumnsToSort is empty, which leaves the detail group unsorted.
        /// Otherwise it adds one sort expression per column in key order, skipping NONE; if every
        /// entry is NONE, the result holds an empty list.
        /// </summary>
        SortExpressionsType createSortExpressions()
        {
            SortExpressionsType sortExpressionsType = null;

            //set sorting
            bool sorting = false;
            sorting = _generalReportRdlc.ColumnsToSort.Count > 0;
            if (sorting)
            {
                sortExpressionsType = new SortExpressionsType();
                List<SortExpressionType> sortExpressionTypeList = new List<SortExpressionType>();

                foreach (var sKey in _generalReportRdlc.ColumnsToSort.Keys)
                {
                    SortDirection orderDirection = _generalReportRdlc.ColumnsToSort[sKey];
                    if (!orderDirection.Equals(SortDirection.NONE))
                    {
                        var sortExpressionType = new SortExpressionType();
                        if (orderDirection.Equals(SortDirection.ASC))
                            sortExpressionType.Items = new object[] { "=Fields!" + sKey + ".Value", SortExpressionTypeDirection.Ascending };
                        else if (orderDirection.Equals(SortDirection.DESC))
                            sortExpressionType.Items = new object[] { "=Fields!" + sKey + ".Value", SortExpressionTypeDirection.Descending };
                        else
                            sortExpressionType.Items = new object[] { "=Fields!" + sKey + ".Value" };

                        sortExpressionTypeList.Add(sortExpressionType);
                    }
                }

                sortExpressionsType.SortExpression = sortExpressionTypeList.ToArray();
            }
            return sortExpressionsType;
        }

        /// <summary>
        /// Column width in points: the column's Width when it is shown, otherwise 0pt, which
        /// collapses a hidden column while its cells keep their place. Width 80 gives 80pt.
        /// </summary>
        TablixColumnType createTablixColumnType(string colName)
        {
            var tablixColumnType = new TablixColumnType();
            //set column width
            string width = "100pt";
            if (_generalReportRdlc.ReportColumnDefinition[colName].ShowInReport && !_generalReportRdlc.ReportColumnDefinition[colName].HideByShrinkReport)
                width = _generalReportRdlc.ReportColumnDefinition[colName].Width.ToString() + "pt";
            else
                width = "0pt";

            tablixColumnType.Items = new object[] { width };

            return tablixColumnType;
        }

        /// <summary>
        /// Overload for cells that need no extra text runs; it passes an empty list.
        /// </summary>
        TablixCellType createTablixCell(Section _section, string _name, string backgroundColor, string textColor, string textAlign, string fontWeight, string fontSize, uint _zindex, string _value, string fontFamily, Type _type, Borders _borders, uint colSpan, string visibility, bool _canGrow)
        {
            return createTablixCell(_section, _name, backgroundColor, textColor, textAlign, fontWeight, fontSize, _zindex, _value, fontFamily, _type, _borders, colSpan, new List<TextRunType>(), visibility, _canGrow);
        }

        /// <summary>
        /// Builds a cell holding one textbox with one paragraph. Its first text run shows _value
        /// with color, size, family, and optional format and font style, followed by any runs in
        /// textRunTypeToAdd. The textbox style sets background, uniform padding and borders, and
        /// colSpan 0 leaves out ColSpan. visibility is the shown state as "true" or "false"; it is
        /// negated into Hidden, so it must parse as a bool.
        /// </summary>
        TablixCellType createTablixCell(Section _section, string _name, string backgroundColor, string textColor, string textAlign, string fontWeight, string fontSize, uint _zindex, string _value, string fontFamily, Type _type, Borders _borders, uint colSpan, List<TextRunType> textRunTypeToAdd, string visibility, bool _canGrow)
        {
            TablixCellType tablixCellType = new TablixCellType();
            var reportTableCellContents = new CellContentsType();
            var reportTableTextbox = new TextboxType();
            var reportTableParagraphs = new ParagraphsType();
            var reportTableParagraph = new ParagraphType();
            var reportTableTextRuns = new TextRunsType();
            var reportTableTextRun = new TextRunType();

            var reportTableStyleRuns = new StyleType();
            var reportTableStyle = new StyleType();
            var reportTableStyleParagraph = new StyleType();

            var reportTableStyleBorder = new BorderType(); //identical for all cells

            // Bool values in TableDetail or GroupHeader cells are drawn in Wingdings; this pairs
            // with the character-code expressions built for bool columns.
            if (_type.Equals(typeof(bool)) && (_section.Equals(Section.TableDetail) || _section.Equals(Section.GroupHeader)))
                fontFamily = "Wingdings";


            //create style for textbox
            List<ItemsChoiceType4> tablixTextRun = new List<ItemsChoiceType4>();
            List<object> objTableTextRun = new List<object>();

            // objTableTextRun and tablixTextRun grow in step, so every value added must get its
            // element name at the same position.
            objTableTextRun.AddRange(new object[] { textColor, fontSize, fontFamily });
            tablixTextRun.AddRange(new[] { ItemsChoiceType4.Color, ItemsChoiceType4.FontSize, ItemsChoiceType4.FontFamily });

            // The value starts typed as String with automatic evaluation, so text beginning with =
            // is treated as an expression.
            var valEval = new LocIDStringWithDataTypeAttribute();
            valEval.DataType = StringWithDataTypeAttributeDataType.String;
            valEval.DataTypeSpecified = true;
            valEval.EvaluationMode = EvaluationModeType.Auto;
            valEval.Value = _value;

            // Only TableDetail cells get a data type from determineColumnDataType; header, footer
            // and group footer value cells keep String.
            if (_type != null && _section.Equals(Section.TableDetail))
            {
                valEval.DataType = determineColumnDataType(_type);
            }

            // Format is added for the detail, footer and group header sections: dd.MM.yyyy for
            // DateTime, N for double and decimal, and empty text for other types.
            if (_type != null && (_section.Equals(Section.TableDetail) || _section.Equals(Section.TableFooter) || _section.Equals(Section.GroupHeader)))
            {
                //set text format
                string format = determineFormat(_type);
                objTableTextRun.Add(format);
                tablixTextRun.Add(ItemsChoiceType4.Format);
            }

                
            //font style
            string[] fontStyle = fontWeight.Split('|');
            // fontWeight holds a FontStyle name. A value such as "Bold, Italic" has no '|', so it
            // stays one item and matches both tests, adding FontStyle Italic and then FontWeight
            // Bold. Regular adds neither.
            foreach (string fontStyleItem in fontStyle)
            {
                //font style italic
                if (fontStyleItem.ToLower().IndexOf("italic") > -1)
                {
                    objTableTextRun.Add("Italic");
                    tablixTextRun.Add(ItemsChoiceType4.FontStyle);
                }

                //font style bold
                if (fontStyleItem.ToLower().IndexOf("bold") > -1)
                {
                    objTableTextRun.Add("Bold");
                    tablixTextRun.Add(ItemsChoiceType4.FontWeight);
                }

            }

            reportTableStyleRuns.Items = objTableTextRun.ToArray();
            reportTableStyleRuns.ItemsElementName = tablixTextRun.ToArray();

            // Style and Value of the text run, paired with their element names.
            reportTableTextRun.Items = new object[] { reportTableStyleRuns, valEval };
            reportTableTextRun.ItemsElementName = new ItemsChoiceType11[] { ItemsChoiceType11.Style, ItemsChoiceType11.Value };

            List<TextRunType> reportTableTextRunTypeList = new List<TextRunType>();
            reportTableTextRunTypeList.Add(reportTableTextRun);
            // Extra runs follow the cell's own run, so a label passed as _value is shown before
            // the appended value.
            if (textRunTypeToAdd.Count > 0)
            {
                reportTableTextRunTypeList.AddRange(textRunTypeToAdd.ToArray());
            }
            reportTableTextRuns.TextRun = reportTableTextRunTypeList.ToArray();

            // Alignment is set on the paragraph, not on the text run.
            reportTableStyleParagraph.Items = new object[] { textAlign };
            reportTableStyleParagraph.ItemsElementName = new[] { ItemsChoiceType4.TextAlign };

            reportTableParagraph.Items = new object[] { reportTableTextRuns, reportTableStyleParagraph };
            reportTableParagraph.ItemsElementName = new[] { ItemsChoiceType12.TextRuns, ItemsChoiceType12.Style };

            reportTableParagraphs.Paragraph = new[] { reportTableParagraph };

            //create border for textbox
            reportTableStyleBorder = ReturnBorderType(_borders.Border); // global border

            List<object> tablixStyleBorder = new List<object>();
            List<ItemsChoiceType4> tablixStyleBorderElements = new List<ItemsChoiceType4>();

            // Background, four equal paddings from RdlcConstant.CellPadding, and the general
            // border are always present, in this order, alongside their element names.
            tablixStyleBorder.AddRange(new object[] { backgroundColor, RdlcConstant.CellPadding, RdlcConstant.CellPadding, RdlcConstant.CellPadding, RdlcConstant.CellPadding, reportTableStyleBorder });
            tablixStyleBorderElements.AddRange(new[] { ItemsChoiceType4.BackgroundColor, ItemsChoiceType4.PaddingLeft, ItemsChoiceType4.PaddingRight, ItemsChoiceType4.PaddingTop, ItemsChoiceType4.PaddingBottom, ItemsChoiceType4.Border });

            // A side border is written only when its Style differs from the general border's
            // style. A side that differs only in color or width keeps the general border.
            if (!_borders.LeftBorder.Style.Equals(_borders.Border.Style))
            {
                tablixStyleBorder.Add(ReturnBorderType(_borders.LeftBorder));
                tablixStyleBorderElements.Add(ItemsChoiceType4.LeftBorder);
            }

            if (!_borders.RightBorder.Style.Equals(_borders.Border.Style))
            {
                tablixStyleBorder.Add(ReturnBorderType(_borders.RightBorder));
                tablixStyleBorderElements.Add(ItemsChoiceType4.RightBorder);
            }

            if (!_borders.TopBorder.Style.Equals(_borders.Border.Style))
            {
                tablixStyleBorder.Add(ReturnBorderType(_borders.TopBorder));
                tablixStyleBorderElements.Add(ItemsChoiceType4.TopBorder);
            }

            if (!_borders.BottomBorder.Style.Equals(_borders.Border.Style))
            {
                tablixStyleBorder.Add(ReturnBorderType(_borders.BottomBorder));
                tablixStyleBorderElements.Add(ItemsChoiceType4.BottomBorder);
            }

            reportTableStyle.Items = tablixStyleBorder.ToArray();
            reportTableStyle.ItemsElementName = tablixStyleBorderElements.ToArray();

            reportTableTextbox.Name = _name;
            // CanGrow is true when FixedColumnWidth is false or _canGrow is set, and KeepTogether
            // is always true. Hidden is the negation of visibility, so "true" gives Hidden
            // "false".
            reportTableTextbox.Items = new object[] { (_generalReportRdlc.FixedColumnWidth == false || _canGrow == true) ? true : false, true, _zindex, reportTableParagraphs, reportTableStyle, visibilityType((!bool.Parse(visibility)).ToString().ToLower()) };
            reportTableTextbox.ItemsElementName = new[] { ItemsChoiceType14.CanGrow, ItemsChoiceType14.KeepTogether, ItemsChoiceType14.ZIndex, ItemsChoiceType14.Paragraphs, ItemsChoiceType14.Style, ItemsChoiceType14.Visibility };

            //markup header
            if (colSpan != 0)
            {
                // A spanning cell carries its ColSpan; the caller must follow it with colSpan - 1
                // empty cells in the same row.
                reportTableCellContents.Items = new object[] { reportTableTextbox, colSpan };
                reportTableCellContents.ItemsElementName = new[] { ItemsChoiceType71.Textbox, ItemsChoiceType71.ColSpan };
            }
            else
            {
                reportTableCellContents.Items = new object[] { reportTableTextbox };
                reportTableCellContents.ItemsElementName = new[] { ItemsChoiceType71.Textbox };
            }

            tablixCellType.Items = new object[] { reportTableCellContents };

            return tablixCellType;
        }

        TablixRowType createTablixRowType()
        {
            return new TablixRowType();
        }

        /// <summary>
        /// Wraps a Hidden value in a Visibility element. The value is "true", "false", or an
        /// expression such as =IsNothing(...).
        /// </summary>
        VisibilityType visibilityType(string visibility)
        {
            return new VisibilityType { Items = new object[] { visibility }, ItemsElementName = new[] { ItemsChoiceType7.Hidden } };
        }

        /// <summary>
        /// Right for double, decimal, short, int and long, Center for bool, Left for everything
        /// else. Used when a column's Alignment is Default.
        /// </summary>
        private static string determineTextAlign(Type _type)
        {
            string text = "";
            if (_type.Equals(typeof(double)) || _type.Equals(typeof(decimal)) || _type.Equals(typeof(short)) || _type.Equals(typeof(int)) || _type.Equals(typeof(long)))
                text = "Right";
            else if (_type.Equals(typeof(bool)))
                text = "Center";
            else
                text = "Left";

            return text;
        }
        /// <summary>
        /// Format text for a cell: dd.MM.yyyy for DateTime, N for double and decimal, empty for all
        /// other types.
        /// </summary>
        private static string determineFormat(Type _type)
        {
            string text = "";
            if (_type.Equals(typeof(DateTime)))
                text = "dd.MM.yyyy";
            else if (_type.Equals(typeof(double)) || _type.Equals(typeof(decimal)))
                text = "N";

            return text;
        }

        /// <summary>
        /// Converts a border setting into a border element with the HTML color, the style name and
        /// the width in points, so width 1 gives 1pt. Being static, it needs no instance state.
        /// </summary>
        public static BorderType ReturnBorderType(CYVETO.Sestavy.GeneralReportRdlc.Border border)
        {
            return new BorderType { Items = new object[] { ColorTranslator.ToHtml(border.Color), border.Style.ToString(), border.Width.ToString() + "pt" }, ItemsElementName = new[] { ItemsChoiceType2.Color, ItemsChoiceType2.Style, ItemsChoiceType2.Width } };
        }

        /// <summary>
        /// Maps a CLR type to the textbox value data type: DateTime, Float for double and decimal,
        /// Boolean for bool, Integer for short, int and long, otherwise String.
        /// </summary>
        private StringWithDataTypeAttributeDataType determineColumnDataType(Type _type)
        {
            StringWithDataTypeAttributeDataType text = StringWithDataTypeAttributeDataType.Boolean;
            if (_type.Equals(typeof(DateTime)))
                text = StringWithDataTypeAttributeDataType.DateTime;
            else if (_type.Equals(typeof(double)) || _type.Equals(typeof(decimal)))
                text = StringWithDataTypeAttributeDataType.Float;
            else if (_type.Equals(typeof(bool)))
                text = StringWithDataTypeAttributeDataType.Boolean;
            else if (_type.Equals(typeof(short)) || _type.Equals(typeof(int)) || _type.Equals(typeof(long)))
                text = StringWithDataTypeAttributeDataType.Integer;
            else
                text = StringWithDataTypeAttributeDataType.String;

            return text;
        }
        #endregion Help
    }
}

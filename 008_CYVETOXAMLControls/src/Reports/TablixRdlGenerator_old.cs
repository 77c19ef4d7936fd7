/*
 * Builds the RDL 2008 tablix object model for a generated table report from a report description:
 * visible columns, nested groups, per-section colours, fonts and borders, sort settings, and
 * optional record-count, sort-criteria and filter-criteria rows. CreateTablix must be called
 * first, because it stores the description and its data set in fields that every private builder
 * reads. The body rows from createTablixRowsType and the leaf members from
 * createTablixRowHierarchy are built with the same branching on group count and
 * ShowNumberOfRecords, so the nth row lines up with the nth leaf member. Columns that are group
 * keys are left out the same way in the column hierarchy, the column widths and every row's cells,
 * which keeps the cell counts equal. createTablixCell turns each value into a styled, bordered
 * textbox.
 */
using CYVETO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CYVETO.XAMLControls.Reports.Rdl2008;
using System.Drawing;
using System.Data;

namespace CYVETO.XAMLControls.Reports
{
    /// <summary>
    /// Keeps per-call state in fields. A second CreateTablix call on the same instance replaces the
    /// description and data set before anything is rebuilt.
    /// </summary>
    class TablixRdlGenerator_old
    {
        //*** DECLARATION ***
        //* Section initial values
        private int _groupSpacing = 10;

        /// <summary>
        /// Report description set by CreateTablix. Its column, group and section definitions drive
        /// every builder below.
        /// </summary>
        private Sestavy.GeneralReportRdlc _generalReportRdlc;
        /// <summary>
        /// Data set of the description. Group header rows take their column names and data types
        /// from its first table.
        /// </summary>
        private DataSet reportSource { get; set; }

        //* Enums
        public enum Section { TableHeader, TableDetail, TableFooter, GroupHeader, GroupFooter };

        /// <summary>
        /// Fills the description fields, then builds the body, both hierarchies and the sort
        /// expressions in one object initializer. The builders run in the order they are listed,
        /// after both fields are set.
        /// </summary>
        public TablixType CreateTablix(Sestavy.GeneralReportRdlc generalReportRdlc)
        {
            // Must be assigned before the builders in the initializer run, since they read these
            // fields rather than taking parameters.
            _generalReportRdlc = generalReportRdlc;
            reportSource = _generalReportRdlc.ReportSource;

            // Items and ItemsElementName are parallel arrays: the element name at index i tells
            // the serializer which RDL element Items[i] becomes. Reordering or inserting an entry
            // in one array without the other produces the wrong elements.
            TablixType tablixType1 = new TablixType()
            {
                Name = "Table1",
                Items = new object[]
                {
                    createTablixBody(),
                    createTablixColumnHierarchy(),
                    createTablixRowHierarchy(),
                    createSortExpressions(),
                    true //RepeatRowHeaders
                },
                ItemsElementName = new ItemsChoiceType73[]
                { 
                    ItemsChoiceType73.TablixBody, 
                    ItemsChoiceType73.TablixColumnHierarchy, 
                    ItemsChoiceType73.TablixRowHierarchy,
                    ItemsChoiceType73.SortExpressions,
                    ItemsChoiceType73.RepeatRowHeaders
                }
            };

            return tablixType1;
        }

        /// <summary>
        /// Body holds the column widths first and then the rows. Both lists count only the columns
        /// that are not group keys.
        /// </summary>
        private TablixBodyType createTablixBody()
        {
            return new TablixBodyType()
            {
                Items = new object[] { createTablixColumnsType(), createTablixRowsType() }
            };
        }

        /// <summary>
        /// Adds one empty column member for each column that is not also a group key. The member
        /// count must equal the number of TablixColumns and the number of cells in each ordinary
        /// row.
        /// </summary>
        private TablixHierarchyType createTablixColumnHierarchy()
        {
            TablixHierarchyType tablixHierarchyType = new TablixHierarchyType();
            TablixMembersType tablixMembersType = new TablixMembersType();
            List<TablixMemberType> tablixMemberColumnList = new List<TablixMemberType>();
            TablixMemberType tablixMemberColumn;

            // Enumerates the same Keys collection, with the same group-key filter, as the column
            // widths and the row cells, so all three stay in step.
            foreach (string contentExpression in _generalReportRdlc.ReportColumnDefinition.Keys)
            {
                if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(contentExpression))
                {
                    tablixMemberColumn = new TablixMemberType();
                    tablixMemberColumn.Items = new object[] { };
                    tablixMemberColumn.ItemsElementName = new ItemsChoiceType72[] { };
                    tablixMemberColumnList.Add(tablixMemberColumn);
                }
            }

            tablixMembersType.TablixMember = tablixMemberColumnList.ToArray();
            tablixHierarchyType.Items = new object[] { tablixMembersType };

            return tablixHierarchyType;
        }

        /// <summary>
        /// Builds the row members, one leaf per body row, in the same order that
        /// createTablixRowsType emits the rows. Each visibility is a Hidden value of the text
        /// "true" or "false".
        /// </summary>
        private TablixHierarchyType createTablixRowHierarchy()
        {
            TablixHierarchyType tablixHierarchyType = new TablixHierarchyType();
            TablixMembersType tablixMembersType = new TablixMembersType();

            // Header member repeats on each new page and is kept with the following group
            // (KeepWithGroup After). Its hidden state is the lower-cased text of the header
            // Supress setting.
            TablixMemberType tablixMembersRowTableHeader = new TablixMemberType();
            tablixMembersRowTableHeader.Items = new object[] { 
                visibilityType(_generalReportRdlc.ReportSections.TableHeader.Supress.ToString().ToLower()),
                true, //RepeatOnNewPage
                TablixMemberTypeKeepWithGroup.After
            }; //KeepWithGroup
            tablixMembersRowTableHeader.ItemsElementName = new ItemsChoiceType72[] { 
                ItemsChoiceType72.Visibility,
                ItemsChoiceType72.RepeatOnNewPage,
                ItemsChoiceType72.KeepWithGroup
            };

            // A group with a name but no group expression gives one instance per data row, so this
            // member matches the detail row.
            TablixMemberType tablixMembersRowTableDetail = new TablixMemberType();
            GroupType groupDetail = new GroupType()
                {
                    Name = "Detail"
                };
            tablixMembersRowTableDetail.Items = new object[] { 
                    visibilityType(_generalReportRdlc.ReportSections.TableDetail.Supress.ToString().ToLower()),
                    groupDetail
                };
            tablixMembersRowTableDetail.ItemsElementName = new ItemsChoiceType72[] { 
                    ItemsChoiceType72.Visibility,
                    ItemsChoiceType72.Group
                };

            TablixMemberType tablixMembersRowTableFooter = new TablixMemberType();
            tablixMembersRowTableFooter.Items = new object[] { visibilityType(_generalReportRdlc.ReportSections.TableFooter.Supress.ToString().ToLower()) }; //Visibility
            tablixMembersRowTableFooter.ItemsElementName = new ItemsChoiceType72[] { ItemsChoiceType72.Visibility }; //Visibility

            // Matches the record-count row. It is always visible, and the arrays below include it
            // only when ShowNumberOfRecords is true.
            TablixMemberType tablixMembersRowEmptyRow1 = new TablixMemberType();
            tablixMembersRowEmptyRow1.Items = new object[] { visibilityType("false") }; //Visibility
            tablixMembersRowEmptyRow1.ItemsElementName = new ItemsChoiceType72[] { ItemsChoiceType72.Visibility }; //Visibility

            TablixMemberType tablixMembersRowEmptyRow2 = new TablixMemberType();
            // Matches the sort-criteria row. It is hidden when SortKriteriaVisibleOnReport is
            // false, because the negated flag becomes the Hidden text.
            tablixMembersRowEmptyRow2.Items = new object[] { visibilityType((!_generalReportRdlc.SortKriteriaVisibleOnReport).ToString().ToLower()) }; //Visibility
            tablixMembersRowEmptyRow2.ItemsElementName = new ItemsChoiceType72[] { ItemsChoiceType72.Visibility }; //Visibility

            TablixMemberType tablixMembersRowEmptyRow3 = new TablixMemberType();
            // Matches the filter-criteria row. It is hidden when FilterKriteriaVisibleOnReport is
            // false.
            tablixMembersRowEmptyRow3.Items = new object[] { visibilityType((!_generalReportRdlc.FilterKriteriaVisibleOnReport).ToString().ToLower()) }; //Visibility
            tablixMembersRowEmptyRow3.ItemsElementName = new ItemsChoiceType72[] { ItemsChoiceType72.Visibility }; //Visibility

            // With no groups, the header, detail and footer are top-level members. The branch must
            // match the one in createTablixRowsType: six members with the record count and five
            // without.
            if (_generalReportRdlc.ReportGroupDefinition.Count == 0)
            {//no groups
                if (_generalReportRdlc.ShowNumberOfRecords)
                {
                    tablixMembersType.TablixMember = new TablixMemberType[] 
                    { 
                        tablixMembersRowTableHeader, 
                        tablixMembersRowTableDetail,
                        tablixMembersRowTableFooter,
                        tablixMembersRowEmptyRow1,
                        tablixMembersRowEmptyRow2,
                        tablixMembersRowEmptyRow3
                    };
                }
                else
                {
                    tablixMembersType.TablixMember = new TablixMemberType[] 
                    { 
                        tablixMembersRowTableHeader, 
                        tablixMembersRowTableDetail,
                        tablixMembersRowTableFooter,
                        tablixMembersRowEmptyRow2,
                        tablixMembersRowEmptyRow3
                    };
                }
            }
            else if (_generalReportRdlc.ReportGroupDefinition.Count > 0)
            {//generate group
                // With groups, the table header and detail move inside the nested group members,
                // followed by the footer and trailer members, giving five or four top-level
                // members.
                TablixMemberType tablixMemberType_Group = new TablixMemberType();
                // Starts at group index 0. The call fills the passed member in place and also
                // returns it.
                tablixMemberType_Group = generateGroup(tablixMemberType_Group, tablixMembersRowTableHeader, tablixMembersRowTableDetail, 0);

                if (_generalReportRdlc.ShowNumberOfRecords)
                {
                    tablixMembersType.TablixMember = new TablixMemberType[] {
                        tablixMemberType_Group,
                        tablixMembersRowTableFooter,
                        tablixMembersRowEmptyRow1,
                        tablixMembersRowEmptyRow2,
                        tablixMembersRowEmptyRow3
                    };
                }
                else
                {
                    tablixMembersType.TablixMember = new TablixMemberType[] {
                        tablixMemberType_Group,
                        tablixMembersRowTableFooter,
                        tablixMembersRowEmptyRow2,
                        tablixMembersRowEmptyRow3
                    };
                }
            }

            tablixHierarchyType.Items = new object[] { tablixMembersType };

            return tablixHierarchyType;
        }

        /// <summary>
        /// Fills tablixMemberType_Group for the group at index with three children: group header, a
        /// nested member, and group footer. It recurses into the nested member until the last
        /// group, whose nested member holds the table header and detail. With groups [A, B], the
        /// leaf order is A header, B header, table header, detail, B footer, A footer, which
        /// matches the row order built in createTablixRowsType.
        /// </summary>
        private TablixMemberType generateGroup(TablixMemberType tablixMemberType_Group,
            TablixMemberType tablixMembersRowTableHeader,
            TablixMemberType tablixMembersRowTableDetail,
            int index)
        {
            // Both this method and createTablixRowsType take group order from Keys.ToArray(), so
            // nesting depth and header row order agree.
            string[] arrayGroupList = _generalReportRdlc.ReportGroupDefinition.Keys.ToArray();
            int groupCount = _generalReportRdlc.ReportGroupDefinition.Keys.Count;
            Sestavy.GeneralReportRdlc.GroupDefinition groupDefinition = _generalReportRdlc.ReportGroupDefinition[arrayGroupList[index]];

            TablixMembersType tablixMembersType = new TablixMembersType();

            GroupType groupType = new GroupType();

            StringLocIDType groupLocIDType = null;

            GroupExpressionsType groupExpressionsType = new GroupExpressionsType();
            SortExpressionsType sortExpressionsType = new SortExpressionsType();
            SortExpressionType sortExpressionType = new SortExpressionType();

            // DateTime groups use the short-date text as the group key. Values that fall on the
            // same day at different times therefore share one group instance.
            string groupExpression = "=Fields!" + arrayGroupList[index] + ".Value";
            if (_generalReportRdlc.ReportColumnDefinition[arrayGroupList[index]].Type.Equals(typeof(DateTime)))
            {
                groupExpression = string.Format("=FormatDateTime(Fields!{0}.Value, DateFormat.ShortDate)", arrayGroupList[index]);
            }

            // The header text replaces a null value with RdlcConstant.NullValueCaption. Bool keys
            // show a character chosen by value instead, and DateTime keys show the short date. The
            // column type comes from ReportColumnDefinition.
            string groupHeaderText = string.Format("=IIf(IsNothing(CStr(Fields!{0}.Value)),\"{1}\",CStr(Fields!{0}.Value))",
                arrayGroupList[index],
                RdlcConstant.NullValueCaption);
            if (_generalReportRdlc.ReportColumnDefinition[arrayGroupList[index]].Type.Equals(typeof(bool)))
            {
                groupHeaderText = string.Format("=IIf(Fields!{0}.Value=true,Chr(254),Chr(168))",
                    arrayGroupList[index]);
            }
            if (_generalReportRdlc.ReportColumnDefinition[arrayGroupList[index]].Type.Equals(typeof(DateTime)))
            {
                groupHeaderText = string.Format("=IIf(IsNothing(Fields!{0}.Value),\"{1}\",FormatDateTime(Fields!{0}.Value, DateFormat.ShortDate))",
                    arrayGroupList[index],
                    RdlcConstant.NullValueCaption);
            }

            // The document-map label is set only when ShowDocumentMap is true. Otherwise it stays
            // null.
            if (_generalReportRdlc.ReportGroupDefinition[arrayGroupList[index]].ShowDocumentMap)
            {
                groupLocIDType = new StringLocIDType();
                groupLocIDType.Value = groupHeaderText;
            }

            groupExpressionsType.GroupExpression = new string[] { groupExpression };
            // The name is the group key prefixed with "group_", for example "group_City" for key
            // City.
            groupType.Name = "group_" + arrayGroupList[index];
            groupType.Items = new object[] { groupExpressionsType, groupLocIDType };
            groupType.ItemsElementName = new ItemsChoiceType17[] {
                    ItemsChoiceType17.GroupExpressions,
                    ItemsChoiceType17.DocumentMapLabel
                    };

            // Sorts the group instances by the raw field value, not the formatted key. A direction
            // that is neither Ascending nor Descending emits the expression without a direction
            // item.
            if (groupDefinition.SortDirection.Equals(Sestavy.GeneralReportRdlc.SortDirection.Ascending))
            {
                sortExpressionType.Items = new object[] { "=Fields!" + arrayGroupList[index] + ".Value", SortExpressionTypeDirection.Ascending };
            }
            else if (groupDefinition.SortDirection.Equals(Sestavy.GeneralReportRdlc.SortDirection.Descending))
            {
                sortExpressionType.Items = new object[] { "=Fields!" + arrayGroupList[index] + ".Value", SortExpressionTypeDirection.Descending };
            }
            else
            {
                sortExpressionType.Items = new object[] { "=Fields!" + arrayGroupList[index] + ".Value" };
            }

            sortExpressionsType.SortExpression = new SortExpressionType[] { sortExpressionType };

            // Header visibility is taken from this group's own GroupHeader.Supress setting.
            TablixMemberType tablixMembersGroupHeader = new TablixMemberType();
            tablixMembersGroupHeader.Items = new object[] { visibilityType(groupDefinition.GroupHeader.Supress.ToString().ToLower()) }; //Visibility
            tablixMembersGroupHeader.ItemsElementName = new ItemsChoiceType72[] { ItemsChoiceType72.Visibility }; //Visibility

            TablixMemberType tablixMembersRowGroup = new TablixMemberType();

            // The last group gets the shared table header and detail members as its nested
            // children. The same two member objects are used whatever the group count.
            if (index == groupCount - 1)
            {
                TablixMembersType tablixMembersType2 = new TablixMembersType();
                tablixMembersType2.TablixMember = new TablixMemberType[]
                { 
                    tablixMembersRowTableHeader, 
                    tablixMembersRowTableDetail
                };
                tablixMembersRowGroup.Items = new object[] { tablixMembersType2 };
                tablixMembersRowGroup.ItemsElementName = new ItemsChoiceType72[] { ItemsChoiceType72.TablixMembers };
            }
            else
            {
                // The return value is ignored because the call fills tablixMembersRowGroup in
                // place.
                generateGroup(tablixMembersRowGroup, tablixMembersRowTableHeader, tablixMembersRowTableDetail, index + 1);
            }

            TablixMemberType tablixMembersGroupFooter = new TablixMemberType();
            tablixMembersGroupFooter.Items = new object[] { visibilityType(groupDefinition.GroupFooter.Supress.ToString().ToLower()) }; //Visibility
            tablixMembersGroupFooter.ItemsElementName = new ItemsChoiceType72[] { ItemsChoiceType72.Visibility }; //Visibility

            // The header, nested and footer order must match the rows: this group's header row
            // before the deeper rows, and its footer row after them.
            tablixMembersType.TablixMember = new TablixMemberType[] {
                        tablixMembersGroupHeader,
                        tablixMembersRowGroup,
                        tablixMembersGroupFooter
                    };

            // Group, sort and child members go in parallel Items and ItemsElementName arrays. The
            // order of the two arrays must stay aligned.
            tablixMemberType_Group.Items = new object[] { groupType, sortExpressionsType, tablixMembersType };
            tablixMemberType_Group.ItemsElementName = new ItemsChoiceType72[] { 
                        ItemsChoiceType72.Group,
                        ItemsChoiceType72.SortExpressions,
                        ItemsChoiceType72.TablixMembers
                        };

            return tablixMemberType_Group;
        }

        /// <summary>
        /// Returns null when no column has a sort direction. Otherwise it returns one sort
        /// expression per sorted column, in column order, group-key columns included. The first
        /// loop only detects whether any sort exists. The second builds the list.
        /// </summary>
        private SortExpressionsType createSortExpressions()
        {
            SortExpressionsType sortExpressionsType = null;

            bool isSortDefined = false;
            foreach (string contentExpression in _generalReportRdlc.ReportColumnDefinition.Keys)
            {
                string colName = contentExpression;
                if (!_generalReportRdlc.ReportColumnDefinition[colName].SortDirection.Equals(Sestavy.GeneralReportRdlc.SortDirection.None))
                {
                    isSortDefined = true;
                    break;
                }
            }

            if (isSortDefined)
            {
                sortExpressionsType = new SortExpressionsType();
                List<SortExpressionType> sortExpressionList = new List<SortExpressionType>();
                SortExpressionType sortExpressionType;
                // The key order gives sort precedence: the first sorted column in the collection
                // becomes the primary sort.
                foreach (string contentExpression in _generalReportRdlc.ReportColumnDefinition.Keys)
                {
                    string colName = contentExpression;
                    if (!_generalReportRdlc.ReportColumnDefinition[colName].SortDirection.Equals(Sestavy.GeneralReportRdlc.SortDirection.None))
                    {
                        sortExpressionType = new SortExpressionType();
                        if (_generalReportRdlc.ReportColumnDefinition[colName].SortDirection.Equals(Sestavy.GeneralReportRdlc.SortDirection.Ascending))
                        {
                            sortExpressionType.Items = new object[] { "=Fields!" + colName + ".Value", SortExpressionTypeDirection.Ascending };
                        }
                        else if (_generalReportRdlc.ReportColumnDefinition[colName].SortDirection.Equals(Sestavy.GeneralReportRdlc.SortDirection.Descending))
                        {
                            sortExpressionType.Items = new object[] { "=Fields!" + colName + ".Value", SortExpressionTypeDirection.Descending };
                        }
                        else
                        {
                            sortExpressionType.Items = new object[] { "=Fields!" + colName + ".Value" };
                        }
                        sortExpressionList.Add(sortExpressionType);
                    }
                }
                sortExpressionsType.SortExpression = sortExpressionList.ToArray();
            }

            return sortExpressionsType;
        }

        /// <summary>
        /// One TablixColumn per column that is not a group key, in key order, matching the column
        /// hierarchy members.
        /// </summary>
        private TablixColumnsType createTablixColumnsType()
        {
            TablixColumnsType tablixColumnsType = new TablixColumnsType();
            List<TablixColumnType> tablixColumnsList = new List<TablixColumnType>();

            foreach (string contentExpression in _generalReportRdlc.ReportColumnDefinition.Keys)
            {
                if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(contentExpression))
                {
                    tablixColumnsList.Add(createTablixColumnType(contentExpression));
                }
            }

            tablixColumnsType.Items = tablixColumnsList.ToArray();

            return tablixColumnsType;
        }

        /// <summary>
        /// Width is the column's Width text with "pt" added, for example Width 80 gives "80pt". The
        /// "100pt" value is replaced before use.
        /// </summary>
        private TablixColumnType createTablixColumnType(string colName)
        {
            TablixColumnType tablixColumnType = new TablixColumnType();
            string widthString = "100pt";

            widthString = _generalReportRdlc.ReportColumnDefinition[colName].Width.ToString() + "pt";
            
            tablixColumnType.Items = new object[] { widthString };
            return tablixColumnType;
        }

        /// <summary>
        /// Builds every body row. The header, detail and footer rows have one cell per visible
        /// column. The record-count, sort and filter rows have one spanning cell plus empty cells.
        /// With groups, it also builds one header row and one footer row per group. The final order
        /// must match the leaf order of createTablixRowHierarchy.
        /// </summary>
        private TablixRowsType createTablixRowsType()
        {
            TablixRowsType tablixRowsType = new TablixRowsType();

            // Running counter used as each textbox ZIndex and, in group rows, as a suffix that
            // keeps textbox names unique. It is reset before each block.
            uint cellCount = 0;

            //Row Header
            TablixRowType tablixRow_Header = new TablixRowType();
            TablixCellsType tablixCells_Header = new TablixCellsType();
            List<TablixCellType> tablixCellsList = new List<TablixCellType>();

            foreach (string contentExpression in _generalReportRdlc.ReportColumnDefinition.Keys)
            {
                string colName = contentExpression;
                if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(colName))
                {
                    cellCount += 1;
                    string name = "table_header_" + colName;
                    string value = colName;
                    Type type = _generalReportRdlc.ReportColumnDefinition[colName].Type;
                    // Header caption comes from the column's ColumnMapping entry for its own name,
                    // not the key itself.
                    value = _generalReportRdlc.ReportColumnDefinition[colName].ColumnMapping[colName].ToString();
                    string textAlign = determineTextAlign(type);
                    // ColorTranslator.ToHtml gives a known colour's name or "#RRGGBB" for other
                    // colours.
                    string backgroundColor = ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableHeader.BackgroundColor);
                    string textColor = ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableHeader.TextColor);

                    // The font size text has its comma replaced, so 9.75 printed as "9,75" under a
                    // comma-decimal culture becomes "9.75pt". The size value must use a dot.
                    tablixCellsList.Add(createTablixCell(Section.TableHeader,
                        name,
                        backgroundColor,
                        textColor,
                        textAlign,
                        _generalReportRdlc.ReportSections.TableHeader.Font.Style.ToString(),
                        _generalReportRdlc.ReportSections.TableHeader.Font.SizeInPoints.ToString().Replace(',', '.') + "pt",
                        cellCount,
                        value,
                        _generalReportRdlc.ReportSections.TableHeader.Font.FontFamily.Name,
                        type,
                        _generalReportRdlc.ReportSections.TableHeader.Borders,
                        0));
                }
            }
            tablixCells_Header.Items = tablixCellsList.ToArray();
            // Row height is the section Height followed by "mm".
            tablixRow_Header.Items = new object[] { (_generalReportRdlc.ReportSections.TableHeader.Height).ToString() + "mm", tablixCells_Header }; //Height

            //Row Detail
            TablixRowType tablixRow_Detail = new TablixRowType();
            TablixCellsType tablixCells_Detail = new TablixCellsType();
            List<TablixCellType> tablixCellList_Detail = new List<TablixCellType>();

            cellCount = 0;

            foreach (string contentExpression in _generalReportRdlc.ReportColumnDefinition.Keys)
            {
                string colName = contentExpression;
                if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(colName))
                {
                    cellCount += 1;
                    Type type = _generalReportRdlc.ReportColumnDefinition[colName].Type;
                    string name = "table_detail_" + colName;
                    // Detail cells show the field value. Bool columns show one of two characters
                    // picked by the value, drawn in the Wingdings font that createTablixCell sets
                    // for bool detail cells.
                    string value = "=Fields!" + colName + ".Value";
                    if (type.Equals(typeof(bool))) value = "=IIf(Fields!" + colName + ".Value=true,Chr(254),Chr(168)" + ")";
                    string textAlign = determineTextAlign(type);
                    // Alternates by row: RowNumber 1 Mod 2 = 1 counts as true and takes
                    // BackgroundColor, while row 2 gives 0 and takes BackgroundColorAlternate.
                    string backgroundColor = "=iif(RowNumber(Nothing) Mod 2, \"" + ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableDetail.BackgroundColor) + "\", \"" + ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableDetail.BackgroundColorAlternate) + "\")";
                    // A custom expression replaces the alternating colour. "@Value" is substituted
                    // with the cell expression after its leading '=' is stripped. For example
                    // "=Fields!Amount.Value" becomes "Fields!Amount.Value". The "=true" inside
                    // the bool IIf is kept.
                    if (!String.IsNullOrEmpty(_generalReportRdlc.ReportSections.TableDetail.BackgroundColorExpression)) backgroundColor = _generalReportRdlc.ReportSections.TableDetail.BackgroundColorExpression.Replace("@Value", value.TrimStart('='));
                    // Text colour alternates with the same odd/even rule as the background. The
                    // background custom expression has no effect on it.
                    string textColor = "=iif(RowNumber(Nothing) Mod 2, \"" + ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableDetail.TextColor) + "\", \"" + ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableDetail.TextColorAlternate) + "\")";

                    tablixCellList_Detail.Add(createTablixCell(Section.TableDetail,
                        name,
                        backgroundColor,
                        textColor,
                        textAlign,
                        _generalReportRdlc.ReportSections.TableDetail.Font.Style.ToString(),
                        _generalReportRdlc.ReportSections.TableDetail.Font.SizeInPoints.ToString().Replace(',', '.') + "pt",
                        cellCount,
                        value,
                        _generalReportRdlc.ReportSections.TableDetail.Font.FontFamily.Name,
                        type,
                        _generalReportRdlc.ReportSections.TableDetail.Borders,
                        0));
                }
            }
            tablixCells_Detail.Items = tablixCellList_Detail.ToArray();
            // Detail row height uses the detail section Height in millimetres.
            tablixRow_Detail.Items = new object[] { (_generalReportRdlc.ReportSections.TableDetail.Height).ToString() + "mm", tablixCells_Detail };

            //Row Footer
            TablixRowType tablixRow_Footer = new TablixRowType();
            TablixCellsType tablixCells_Footer = new TablixCellsType();
            List<TablixCellType> tablixCellList_Footer = new List<TablixCellType>();

            cellCount = 0;

            foreach (string contentExpression in _generalReportRdlc.ReportColumnDefinition.Keys)
            {
                string colName = contentExpression;
                if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(colName))
                {
                    cellCount += 1;
                    Type type = _generalReportRdlc.ReportColumnDefinition[colName].Type;
                    string name = "table_footer_" + colName;
                    // Footer cells stay empty unless the column's Aggregate is Count or Sum.
                    string value = "";

                    if (_generalReportRdlc.ReportColumnDefinition.ContainsKey(colName))
                    {
                        if (_generalReportRdlc.ReportColumnDefinition[colName].Aggregate.Equals(Sestavy.GeneralReportRdlc.Aggregate.Count))
                        {
                            value = "=Count(Fields!" + colName + ".Value)";
                        }

                        if (_generalReportRdlc.ReportColumnDefinition[colName].Aggregate.Equals(Sestavy.GeneralReportRdlc.Aggregate.Sum))
                        {
                            // For column Amount this gives
                            // ="<SumPrefix>"+Format(Sum(Fields!Amount.Value),"N"): the prefix text
                            // followed by the sum in number format.
                            value = "=\"" + _generalReportRdlc.SumPrefix + "\"" + "+Format(Sum(Fields!" + colName + ".Value),\"N\")";
                        }
                    }


                    string backgroundColor = ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableFooter.BackgroundColor);
                    string textColor = ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.TableFooter.TextColor);
                    string textAlign = determineTextAlign(type);

                    tablixCellList_Footer.Add(createTablixCell(Section.TableFooter,
                        name,
                        backgroundColor,
                        textColor,
                        textAlign,
                        _generalReportRdlc.ReportSections.TableFooter.Font.Style.ToString(),
                        _generalReportRdlc.ReportSections.TableFooter.Font.SizeInPoints.ToString().Replace(',', '.') + "pt",
                        cellCount,
                        value,
                        _generalReportRdlc.ReportSections.TableFooter.Font.FontFamily.Name,
                        type,
                        _generalReportRdlc.ReportSections.TableFooter.Borders,
                        0));
                }
            }
            tablixCells_Footer.Items = tablixCellList_Footer.ToArray();
            // Footer height adds the footer border width to the section height. Height 5 and
            // border width 1 give "6mm".
            tablixRow_Footer.Items = new object[] { (_generalReportRdlc.ReportSections.TableFooter.Height + _generalReportRdlc.ReportSections.TableFooter.Borders.Border.Width).ToString() + "mm", tablixCells_Footer }; //Height

            //Row NumberOfRecords
            int numCols = 0;
            // numCols is the count of visible columns. The spanning trailer cells and the group
            // header cells use it as their ColSpan.
            foreach (string contentExpression in _generalReportRdlc.ReportColumnDefinition.Keys)
            {
                string colName = contentExpression;
                if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(colName)) numCols++;

            }
            TablixRowType tablixRow_FooterNumberOfRecords = new TablixRowType();
            TablixCellsType tablixCells_FooterNumberOfRecords = new TablixCellsType();
            List<TablixCellType> tablixCellList_NumberOfRecords = new List<TablixCellType>();

            // Extra run appended after the label run in the same paragraph. Its value is RowNumber
            // over the data set scope, named by the data set's DataSetName.
            TextRunType textRunType_RowNumber = RdlGenerator_old.CreateTextRun("number_Of_Records", "=RowNumber(\"" + _generalReportRdlc.ReportSource.DataSetName + "\")", _generalReportRdlc.ReportSections.PageFooter.Font.SizeInPoints.ToString().Replace(',', '.') + "pt", false, _generalReportRdlc.ReportSections.TableDetail.Font.FontFamily.Name.ToString());
            List<TextRunType> textRunTypeList_ToAdd_RowNumber = new List<TextRunType>();
            textRunTypeList_ToAdd_RowNumber.Add(textRunType_RowNumber);

            // One cell spanning all visible columns, styled from the page footer section with an
            // empty Borders object. The fixed label text is its first run.
            tablixCellList_NumberOfRecords.Add(createTablixCell(Section.TableFooter,
                "numberOfRecords",
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor),
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor),
                "Left",
                _generalReportRdlc.ReportSections.TableHeader.Font.Style.ToString(),
                _generalReportRdlc.ReportSections.PageFooter.Font.SizeInPoints.ToString().Replace(',', '.') + "pt",
                cellCount,
                "Počet položek: ",
                _generalReportRdlc.ReportSections.TableFooter.Font.FontFamily.Name,
                typeof(string),
                new Sestavy.GeneralReportRdlc.Borders(),
                (uint)numCols,
                textRunTypeList_ToAdd_RowNumber));

            // A spanning cell still needs one TablixCell per column, so numCols - 1 empty cells
            // fill the spanned positions. With 4 columns, 3 empty cells follow.
            for (int i = 0; i < numCols - 1; i++)
            {
                TablixCellType tablixCellType_Empty = new TablixCellType();
                tablixCellList_NumberOfRecords.Add(tablixCellType_Empty);
            }

            tablixCells_FooterNumberOfRecords.Items = tablixCellList_NumberOfRecords.ToArray();
            // Trailer rows have a fixed 5mm height, whatever their font size.
            tablixRow_FooterNumberOfRecords.Items = new object[] { "5mm", tablixCells_FooterNumberOfRecords };

            //Row Sort Criteria
            TablixRowType tablixRow_SortCriteria = new TablixRowType();
            TablixCellsType tablixCells_SortCriteria = new TablixCellsType();
            List<TablixCellType> tablixCellList_SortCriteria = new List<TablixCellType>();

            // Sort row text comes from SortKriteriaOnReport, placed after the fixed label in one
            // spanning cell.
            TextRunType textRunType_SortCriteria = RdlGenerator_old.CreateTextRun("sort_data", _generalReportRdlc.SortKriteriaOnReport, _generalReportRdlc.ReportSections.PageFooter.Font.SizeInPoints.ToString().Replace(',', '.') + "pt", false, _generalReportRdlc.ReportSections.TableDetail.Font.FontFamily.Name.ToString());
            List<TextRunType> textRunTypeList_ToAdd_SortCriteria = new List<TextRunType>();
            textRunTypeList_ToAdd_SortCriteria.Add(textRunType_SortCriteria);

            tablixCellList_SortCriteria.Add(createTablixCell(Section.TableFooter,
                "sortKriteria",
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor),
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor),
                "Left",
                _generalReportRdlc.ReportSections.TableHeader.Font.Style.ToString(),
                _generalReportRdlc.ReportSections.PageFooter.Font.SizeInPoints.ToString().Replace(',', '.') + "pt",
                cellCount,
                "Třídící kriteria: ",
                _generalReportRdlc.ReportSections.TableFooter.Font.FontFamily.Name,
                typeof(string),
                new Sestavy.GeneralReportRdlc.Borders(),
                (uint)numCols,
                textRunTypeList_ToAdd_SortCriteria));

            for (int i = 0; i < numCols - 1; i++)
            {
                TablixCellType tablixCellType_Empty = new TablixCellType();
                tablixCellList_SortCriteria.Add(tablixCellType_Empty);
            }

            tablixCells_SortCriteria.Items = tablixCellList_SortCriteria.ToArray();
            tablixRow_SortCriteria.Items = new object[] { "5mm", tablixCells_SortCriteria };

            //Row Filter Criteria
            TablixRowType tablixRow_FilterCriteria = new TablixRowType();
            TablixCellsType tablixCells_FilterCriteria = new TablixCellsType();
            List<TablixCellType> tablixCellList_FilterCriteria = new List<TablixCellType>();

            // Filter row text comes from FilterOnReport, built the same way as the sort row.
            TextRunType textRunType_FilterCriteria = RdlGenerator_old.CreateTextRun("filterKriteria", _generalReportRdlc.FilterOnReport, _generalReportRdlc.ReportSections.PageFooter.Font.SizeInPoints.ToString().Replace(',', '.') + "pt", false, _generalReportRdlc.ReportSections.TableDetail.Font.FontFamily.Name.ToString());
            List<TextRunType> textRunTypeList_ToAdd_FilterCriteria = new List<TextRunType>();
            textRunTypeList_ToAdd_FilterCriteria.Add(textRunType_FilterCriteria);

            tablixCellList_FilterCriteria.Add(createTablixCell(Section.TableFooter,
                "filterKriteria",
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor),
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor),
                "Left",
                _generalReportRdlc.ReportSections.TableHeader.Font.Style.ToString(),
                _generalReportRdlc.ReportSections.PageFooter.Font.SizeInPoints.ToString().Replace(',', '.') + "pt",
                cellCount,
                "Výběrová kriteria: ",
                _generalReportRdlc.ReportSections.TableFooter.Font.FontFamily.Name,
                typeof(string),
                new Sestavy.GeneralReportRdlc.Borders(),
                (uint)numCols,
                textRunTypeList_ToAdd_FilterCriteria));

            for (int i = 0; i < numCols - 1; i++)
            {
                TablixCellType tablixCellType_Empty = new TablixCellType();
                tablixCellList_FilterCriteria.Add(tablixCellType_Empty);
            }

            tablixCells_FilterCriteria.Items = tablixCellList_FilterCriteria.ToArray();
            tablixRow_FilterCriteria.Items = new object[] { "5mm", tablixCells_FilterCriteria };

            // Row sets must match the member arrays in createTablixRowHierarchy: header, detail,
            // footer, optional record count, sort, filter.
            if (_generalReportRdlc.ReportGroupDefinition.Count == 0)
            {
                if (_generalReportRdlc.ShowNumberOfRecords)
                {
                    tablixRowsType.Items = new object[] { tablixRow_Header, tablixRow_Detail, tablixRow_Footer, tablixRow_FooterNumberOfRecords, tablixRow_SortCriteria, tablixRow_FilterCriteria };
                }
                else
                {
                    tablixRowsType.Items = new object[] { tablixRow_Header, tablixRow_Detail, tablixRow_Footer, tablixRow_SortCriteria, tablixRow_FilterCriteria };
                }
            }
            else if (_generalReportRdlc.ReportGroupDefinition.Count > 0)
            {//generate group rows
                //Row Group Header
                cellCount = 0;
                // Same Keys.ToArray() order that generateGroup uses, so header row i belongs to
                // nesting level i.
                string[] arrayGroupList = _generalReportRdlc.ReportGroupDefinition.Keys.ToArray();
                int groupIndentCount = 0;
                List<TablixRowType> tablixRowTypeList_Header = new List<TablixRowType>();
                for (int i = 0; i < arrayGroupList.Length; i++)
                {
                    List<TablixCellType> tablixCellTypeList_ToAdd = new List<TablixCellType>();
                    // The group column is looked up by name in the data set's first table, so each
                    // group key must exist there.
                    DataColumn dataColumn = reportSource.Tables[0].Columns[arrayGroupList[i]]; //first table in reportSource
                    Sestavy.GeneralReportRdlc.GroupDefinition groupDefinition = _generalReportRdlc.ReportGroupDefinition[arrayGroupList[i]];

                    TablixRowType tablixRowType_GroupHeader = new TablixRowType();
                    TablixCellsType tablixCellsType_GroupHeader = new TablixCellsType();

                    cellCount += 1;
                    // A running suffix keeps names distinct, for example "group_header_City1" and
                    // then "group_header_Region2".
                    string name = "group_header_" + dataColumn.ColumnName + cellCount.ToString();
                    Type type = dataColumn.DataType;
                    // PadLeft on an empty string yields groupIndentCount spaces, which are quoted
                    // into the expression ahead of the value.
                    string indent = "".PadLeft(groupIndentCount, ' ');
                    // Same null, bool and DateTime handling as the group label in generateGroup,
                    // with the indent text concatenated in front.
                    string textValue = String.Format("=\"{1}\" + IIf(IsNothing(CStr(Fields!{0}.Value)),\"{2}\",CStr(Fields!{0}.Value))",
                        dataColumn.ColumnName,
                        indent,
                        RdlcConstant.NullValueCaption);
                    if (type.Equals(typeof(bool)))
                    {
                        textValue = String.Format("=\"{1}\" +IIf(Fields!{0}.Value=true,Chr(254),Chr(168))",
                            dataColumn.ColumnName,
                            indent);
                    }
                    if (type.Equals(typeof(DateTime)))
                    {
                        textValue = String.Format("=\"{1}\" + IIf(IsNothing(Fields!{0}.Value),\"{2}\",FormatDateTime(Fields!{0}.Value, DateFormat.ShortDate))",
                            dataColumn.ColumnName,
                            indent,
                            RdlcConstant.NullValueCaption);
                    }
                    string textAlign = "Left";
                    string backgroundColor = ColorTranslator.ToHtml(groupDefinition.GroupHeader.BackgroundColor);
                    string textColor = ColorTranslator.ToHtml(groupDefinition.GroupHeader.TextColor);

                    // Passed as TableDetail, so a bool group gets the Wingdings font and the
                    // value's DataType follows the column type. The cell spans all visible
                    // columns.
                    TablixCellType tablixCellType_ToAdd = createTablixCell(Section.TableDetail,
                        name,
                        backgroundColor,
                        textColor,
                        textAlign,
                        groupDefinition.GroupHeader.Font.Style.ToString(),
                        groupDefinition.GroupHeader.Font.SizeInPoints.ToString().Replace(',', '.') + "pt",
                        cellCount,
                        textValue,
                        groupDefinition.GroupHeader.Font.FontFamily.Name,
                        type,
                        groupDefinition.GroupHeader.Borders,
                        (uint)numCols
                        );
                    tablixCellTypeList_ToAdd.Add(tablixCellType_ToAdd);

                    // Fillers give the row numCols cells in total, like the trailer rows.
                    for (int j = 0; j < numCols - 1; j++)
                    {
                        TablixCellType tablixCellType_Empty = new TablixCellType();
                        tablixCellType_Empty.Items = new object[] { };
                        tablixCellTypeList_ToAdd.Add(tablixCellType_Empty);
                    }

                    tablixCellsType_GroupHeader.Items = tablixCellTypeList_ToAdd.ToArray();
                    tablixRowType_GroupHeader.Items = new object[] { groupDefinition.GroupHeader.Height.ToString() + "mm", tablixCellsType_GroupHeader };

                    tablixRowTypeList_Header.Add(tablixRowType_GroupHeader);
                    // Each deeper group's header text is indented by _groupSpacing more spaces.
                    groupIndentCount = groupIndentCount + _groupSpacing;
                }
                //Row Group Footer
                cellCount = 0;
                List<TablixRowType> tablixRowTypeList_Footer = new List<TablixRowType>();
                // Footer rows run from the innermost group outward, matching generateGroup, where
                // deeper footers come before outer ones.
                for (int i = arrayGroupList.Length - 1; i > -1; i--)
                {
                    List<TablixCellType> tablixCellTypeList_ToAdd = new List<TablixCellType>();
                    DataColumn dataColumn = reportSource.Tables[0].Columns[arrayGroupList[i]]; //first table in reportSource
                    Sestavy.GeneralReportRdlc.GroupDefinition groupDefinition = _generalReportRdlc.ReportGroupDefinition[arrayGroupList[i]];

                    TablixRowType tablixRowType_GroupFooter = new TablixRowType();
                    TablixCellsType tablixCellsType_GroupFooter = new TablixCellsType();

                    foreach (string contentExpression in _generalReportRdlc.ReportColumnDefinition.Keys)
                    {
                        string colName = contentExpression;
                        if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(colName))
                        {
                            cellCount += 1;
                            Type type = _generalReportRdlc.ReportColumnDefinition[colName].Type;
                            // The counter is not reset between groups, so with groups [A, B] and
                            // two visible columns the names are B1, B2, then A3, A4.
                            string name = "group_footer_" + dataColumn.ColumnName + cellCount.ToString();
                            string value = "";

                            if (_generalReportRdlc.ReportColumnDefinition.ContainsKey(colName))
                            {
                                if (_generalReportRdlc.ReportColumnDefinition[colName].Aggregate.Equals(Sestavy.GeneralReportRdlc.Aggregate.Count))
                                {
                                    value = "=Count(Fields!" + colName + ".Value)";
                                }

                                if (_generalReportRdlc.ReportColumnDefinition[colName].Aggregate.Equals(Sestavy.GeneralReportRdlc.Aggregate.Sum))
                                {
                                    value = "=\"" + _generalReportRdlc.SumPrefix + "\"" + "+Format(Sum(Fields!" + colName + ".Value),\"N\")";
                                }
                            }


                            string backgroundColor = ColorTranslator.ToHtml(groupDefinition.GroupFooter.BackgroundColor);
                            string textColor = ColorTranslator.ToHtml(groupDefinition.GroupFooter.TextColor);
                            string textAlign = determineTextAlign(type);

                            TablixCellType tablixCellType_ToAdd = createTablixCell(Section.TableFooter,
                                name,
                                backgroundColor,
                                textColor,
                                textAlign,
                                groupDefinition.GroupFooter.Font.Style.ToString(),
                                groupDefinition.GroupFooter.Font.SizeInPoints.ToString().Replace(',', '.') + "pt",
                                cellCount,
                                value,
                                groupDefinition.GroupFooter.Font.FontFamily.Name,
                                type,
                                groupDefinition.GroupFooter.Borders,
                                0);
                            tablixCellTypeList_ToAdd.Add(tablixCellType_ToAdd);
                        }
                    }
                    tablixCellsType_GroupFooter.Items = tablixCellTypeList_ToAdd.ToArray();
                    tablixRowType_GroupFooter.Items = new object[] { groupDefinition.GroupFooter.Height.ToString() + "mm", tablixCellsType_GroupFooter };

                    tablixRowTypeList_Footer.Add(tablixRowType_GroupFooter);
                }

                //Add all rows into row list
                List<TablixRowType> tablixRowTypeList_ToBeAdded = new List<TablixRowType>();
                // Final order: group headers outer to inner, column header, detail, group footers
                // inner to outer, then the table footer and trailer rows.
                tablixRowTypeList_ToBeAdded.AddRange(tablixRowTypeList_Header.ToArray());
                tablixRowTypeList_ToBeAdded.AddRange(new TablixRowType[] { tablixRow_Header, tablixRow_Detail });
                tablixRowTypeList_ToBeAdded.AddRange(tablixRowTypeList_Footer.ToArray());

                if (_generalReportRdlc.ShowNumberOfRecords)
                {
                    tablixRowTypeList_ToBeAdded.AddRange(new TablixRowType[] { tablixRow_Footer, tablixRow_FooterNumberOfRecords, tablixRow_SortCriteria, tablixRow_FilterCriteria });
                }
                else
                {
                    tablixRowTypeList_ToBeAdded.AddRange(new TablixRowType[] { tablixRow_Footer, tablixRow_SortCriteria, tablixRow_FilterCriteria });
                }

                tablixRowsType.Items = tablixRowTypeList_ToBeAdded.ToArray();
            }

            return tablixRowsType;
        }

        /// <summary>
        /// Convenience overload that passes an empty list of extra text runs.
        /// </summary>
        private TablixCellType createTablixCell(Section _section,
            string _name,
            string backgroundColor,
            string textColor,
            string textAlign,
            string fontWeight,
            string fontSize,
            uint _zindex,
            string _value,
            string fontFamily,
            Type _type,
            Sestavy.GeneralReportRdlc.Borders _borders,
            uint colSpan)
        {
            return createTablixCell(_section, _name, backgroundColor,
                textColor, textAlign, fontWeight,
                fontSize, _zindex, _value, fontFamily,
                 _type, _borders, colSpan, new List<TextRunType>());
        }

        /// <summary>
        /// Builds a cell holding one textbox with one paragraph. The value goes in a styled first
        /// text run, followed by any extra runs. The paragraph carries the alignment. The textbox
        /// style carries the background, the fixed padding and the borders. A nonzero colSpan adds
        /// a ColSpan element.
        /// </summary>
        private TablixCellType createTablixCell(Section _section,
            string _name,
            string backgroundColor,
            string textColor,
            string textAlign,
            string fontWeight,
            string fontSize,
            uint _zindex,
            string _value,
            string fontFamily,
            Type _type,
            Sestavy.GeneralReportRdlc.Borders _borders,
            uint colSpan,
            List<TextRunType> textRunTypeToAdd
            )
        {
            TablixCellType tablixCellType = new TablixCellType();
            CellContentsType cellContentsType = new CellContentsType();
            TextboxType textboxType = new TextboxType();
            ParagraphsType paragraphsType = new ParagraphsType();

            ParagraphType paragraphType = new ParagraphType();
            TextRunsType textRunsType = new TextRunsType();
            TextRunType textRunType = new TextRunType();
            StyleType styleType_Text = new StyleType();
            StyleType styleType_TextAlign = new StyleType();
            StyleType styleType = new StyleType();

            BorderType borderType = new BorderType();

            // Bool values in detail or group-header sections switch to Wingdings so the
            // value-picked character is drawn from that font.
            if (_type.Equals(typeof(bool)) && (_section.Equals(Section.TableDetail) || _section.Equals(Section.GroupHeader))) fontFamily = "Wingdings";

            // Run style built as parallel value and element-name lists: colour, size and family
            // always, then optional format, italic and bold entries in that order.
            List<ItemsChoiceType4> itemsChoiceType4_Text = new List<ItemsChoiceType4>();
            List<object> itemsChoiceType4_Text_Value = new List<object>();
            itemsChoiceType4_Text_Value.AddRange(new object[] { 
                    textColor, 
                    fontSize, 
                    fontFamily
                });
            itemsChoiceType4_Text.AddRange(new ItemsChoiceType4[] { 
                    ItemsChoiceType4.Color, 
                    ItemsChoiceType4.FontSize, 
                    ItemsChoiceType4.FontFamily 
                });

            // The value defaults to a String data type with automatic evaluation.
            LocIDStringWithDataTypeAttribute locIDStringWithDataTypeAttribute_Text = new LocIDStringWithDataTypeAttribute()
            {
                DataType = StringWithDataTypeAttributeDataType.String,
                DataTypeSpecified = true,
                EvaluationMode = EvaluationModeType.Auto,
                Value = _value
            };

            // Only TableDetail cells get a data type taken from the column's type.
            if (_type != null && _section.Equals(Section.TableDetail))
            {
                locIDStringWithDataTypeAttribute_Text.DataType = determineColumnDataType(_type);
            }
            // Detail, footer and group-header cells get a Format entry. For types other than
            // DateTime, double and decimal, determineFormat returns an empty string, which is
            // still added.
            if (_type != null && (_section.Equals(Section.TableDetail) || _section.Equals(Section.TableFooter) || _section.Equals(Section.GroupHeader)))
            {
                string valueFormat = determineFormat(_type);
                itemsChoiceType4_Text_Value.Add(valueFormat);
                itemsChoiceType4_Text.Add(ItemsChoiceType4.Format);
            }

            // Substring tests on each '|' token add FontStyle Italic and FontWeight Bold. For a
            // flags text such as "Bold, Italic", the split leaves one token and both tests still
            // match.
            string[] wordsToSplit = fontWeight.Split('|');
            foreach (string word in wordsToSplit)
            {
                if (word.ToLower().IndexOf("italic") > -1)
                {
                    itemsChoiceType4_Text_Value.Add("Italic");
                    itemsChoiceType4_Text.Add(ItemsChoiceType4.FontStyle);
                }
                if (word.ToLower().IndexOf("bold") > -1)
                {
                    itemsChoiceType4_Text_Value.Add("Bold");
                    itemsChoiceType4_Text.Add(ItemsChoiceType4.FontWeight);
                }
            }

            styleType_Text.Items = itemsChoiceType4_Text_Value.ToArray();
            styleType_Text.ItemsElementName = itemsChoiceType4_Text.ToArray();

            // The run pairs its style with its value. The extra runs passed in are appended after
            // this first run.
            textRunType.Items = new object[] { styleType_Text, locIDStringWithDataTypeAttribute_Text };
            textRunType.ItemsElementName = new ItemsChoiceType11[] { ItemsChoiceType11.Style, ItemsChoiceType11.Value };

            List<TextRunType> _textRunList = new List<TextRunType>();
            _textRunList.Add(textRunType);
            if (textRunTypeToAdd.Count > 0)
            {
                _textRunList.AddRange(textRunTypeToAdd.ToArray());
            }

            textRunsType.TextRun = _textRunList.ToArray();
            styleType_TextAlign.Items = new object[] { textAlign };
            styleType_TextAlign.ItemsElementName = new ItemsChoiceType4[] { ItemsChoiceType4.TextAlign };

            paragraphType.Items = new object[] { textRunsType, styleType_TextAlign };
            paragraphType.ItemsElementName = new ItemsChoiceType12[] { ItemsChoiceType12.TextRuns, ItemsChoiceType12.Style };
            paragraphsType.Paragraph = new ParagraphType[] { paragraphType };

            // Base border for all sides, converted by ReturnBorderType.
            borderType = ReturnBorderType(_borders.Border);

            List<object> itemsChoiceType4List = new List<object>();
            List<ItemsChoiceType4> itemsChoiceType4ListI4 = new List<ItemsChoiceType4>();
            itemsChoiceType4List.AddRange(new object[] { 
                            backgroundColor,
                            RdlcConstant.CellPadding, 
                            RdlcConstant.CellPadding, 
                            RdlcConstant.CellPadding,
                            RdlcConstant.CellPadding,
                            borderType
                        });
            itemsChoiceType4ListI4.AddRange(new ItemsChoiceType4[] { 
                        ItemsChoiceType4.BackgroundColor, 
                        ItemsChoiceType4.PaddingLeft, 
                        ItemsChoiceType4.PaddingRight,
                        ItemsChoiceType4.PaddingTop,
                        ItemsChoiceType4.PaddingBottom,
                        ItemsChoiceType4.Border
                    });

            // A side border is added only when its Style differs from the base border's Style. A
            // side that differs only in colour or width is not written.
            if (!_borders.LeftBorder.Style.Equals(_borders.Border.Style))
            {
                itemsChoiceType4List.Add(ReturnBorderType(_borders.LeftBorder));
                itemsChoiceType4ListI4.Add(ItemsChoiceType4.LeftBorder);
            }

            if (!_borders.RightBorder.Style.Equals(_borders.Border.Style))
            {
                itemsChoiceType4List.Add(ReturnBorderType(_borders.RightBorder));
                itemsChoiceType4ListI4.Add(ItemsChoiceType4.RightBorder);
            }

            if (!_borders.TopBorder.Style.Equals(_borders.Border.Style))
            {
                itemsChoiceType4List.Add(ReturnBorderType(_borders.TopBorder));
                itemsChoiceType4ListI4.Add(ItemsChoiceType4.TopBorder);
            }

            if (!_borders.BottomBorder.Style.Equals(_borders.Border.Style))
            {
                itemsChoiceType4List.Add(ReturnBorderType(_borders.BottomBorder));
                itemsChoiceType4ListI4.Add(ItemsChoiceType4.BottomBorder);
            }

            styleType.Items = itemsChoiceType4List.ToArray();
            styleType.ItemsElementName = itemsChoiceType4ListI4.ToArray();

            textboxType.Name = _name;
            // CanGrow is the inverse of FixedColumnWidth. KeepTogether is always true. ZIndex is
            // the caller's counter.
            textboxType.Items = new object[] { !_generalReportRdlc.FixedColumnWidth, true, _zindex, paragraphsType, styleType }; //CanGrow, KeepTogether, ZIndex, Paragraphs, Style
            textboxType.ItemsElementName = new ItemsChoiceType14[] { 
                ItemsChoiceType14.CanGrow, 
                ItemsChoiceType14.KeepTogether,
                ItemsChoiceType14.ZIndex,
                ItemsChoiceType14.Paragraphs, 
                ItemsChoiceType14.Style
            };

            // colSpan 0 means no span. Any other value is written as ColSpan, for example 4 over a
            // four-column row.
            if (colSpan != 0)
            {
                cellContentsType.Items = new object[] { textboxType, colSpan };
                cellContentsType.ItemsElementName = new ItemsChoiceType71[] { 
                    ItemsChoiceType71.Textbox, 
                    ItemsChoiceType71.ColSpan
                };

            }
            else
            {
                cellContentsType.Items = new object[] { textboxType };
                cellContentsType.ItemsElementName = new ItemsChoiceType71[] { 
                    ItemsChoiceType71.Textbox
                };

            }


            tablixCellType.Items = new object[] { cellContentsType };

            return tablixCellType;
        }

        private TablixRowType createTablixRowType()
        {
            return new TablixRowType();
        }

        /// <summary>
        /// Hidden takes the given text, expected to be "true" or "false" as built by the callers.
        /// </summary>
        private VisibilityType visibilityType(string visibility)
        {
            return new VisibilityType()
            {
                Items = new object[] { visibility },
                ItemsElementName = new ItemsChoiceType7[] { ItemsChoiceType7.Hidden }
            };
        }

        /// <summary>
        /// Right alignment applies only to double, decimal, short, int and long. Bool is centred,
        /// and every other type, float included, is left aligned.
        /// </summary>
        private static string determineTextAlign(Type _type)
        {
            string _align = "";
            if (_type.Equals(typeof(double)) || _type.Equals(typeof(decimal)) || _type.Equals(typeof(short)) || _type.Equals(typeof(int)) || _type.Equals(typeof(long)))
                _align = "Right";
            else if (_type.Equals(typeof(bool))) _align = "Center";
            else _align = "Left";

            return _align;
        }

        /// <summary>
        /// DateTime uses the fixed "dd.MM.yyyy" format and double/decimal use "N". Every other type
        /// returns an empty string.
        /// </summary>
        private static string determineFormat(Type _type)
        {
            string _format = "";
            if (_type.Equals(typeof(DateTime)))
                _format = "dd.MM.yyyy";
            else if (_type.Equals(typeof(double)) ||
                     _type.Equals(typeof(decimal)))
                _format = "N";

            return _format;
        }

        /// <summary>
        /// Writes colour as HTML text, style as the enum name, and width with "pt" added, so width
        /// 1 gives "1pt".
        /// </summary>
        public static CYVETO.XAMLControls.Reports.Rdl2008.BorderType ReturnBorderType(Sestavy.GeneralReportRdlc.Border border)
        {
            return new CYVETO.XAMLControls.Reports.Rdl2008.BorderType()
            {
                Items = new object[] {
                    ColorTranslator.ToHtml(border.Color),
                    border.Style.ToString(),
                    border.Width.ToString() + "pt"
                },
                ItemsElementName = new ItemsChoiceType2[] { 
                    ItemsChoiceType2.Color, 
                    ItemsChoiceType2.Style, 
                    ItemsChoiceType2.Width
                }
            };
        }

        /// <summary>
        /// Maps DateTime to DateTime, double/decimal to Float, bool to Boolean, and short/int/long
        /// to Integer. Every other type maps to String, because each branch overwrites the Boolean
        /// start value.
        /// </summary>
        private StringWithDataTypeAttributeDataType determineColumnDataType(Type _type)
        {
            StringWithDataTypeAttributeDataType _dataType = StringWithDataTypeAttributeDataType.Boolean;
            if (_type.Equals(typeof(DateTime)))
                _dataType = StringWithDataTypeAttributeDataType.DateTime;
            else if (_type.Equals(typeof(double)) ||
                     _type.Equals(typeof(decimal)))
                _dataType = StringWithDataTypeAttributeDataType.Float;
            else if (_type.Equals(typeof(bool)))
                _dataType = StringWithDataTypeAttributeDataType.Boolean;
            else if (_type.Equals(typeof(short)) || _type.Equals(typeof(int)) || _type.Equals(typeof(long)))
                _dataType = StringWithDataTypeAttributeDataType.Integer;
            else _dataType = StringWithDataTypeAttributeDataType.String;

            return _dataType;
        }
    }
}

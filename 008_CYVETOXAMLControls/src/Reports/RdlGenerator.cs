/*
 * Builds an RDL 2008 report definition as an object graph from the settings of a GeneralReportRdlc
 * and writes it as XML to a caller's stream. The two public Create methods set the form, grid and
 * tree flags, then call createReportForm or createReportGrid. Those methods copy the data set and
 * page geometry into fields and assemble the report from the data source, body, data set and page
 * builders. The fields are shared state: createPage and the page header and footer read the
 * dimensions and pageWidth, and the data source, query and data set read reportSource, so they
 * only hold usable values once a createReport method has filled them. Most RDL nodes are filled as
 * two parallel arrays, Items and ItemsElementName. The element name at each index tells the XML
 * serializer which element the item at the same index becomes, so both arrays must keep the same
 * length and order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using Microsoft.Reporting.WinForms;
using C1.WPF.FlexGrid;
using System.Drawing;
using System.Windows.Media;
using System.Windows;

namespace CYVETO.XAMLControls.Reports
{
    /// <summary>
    /// Holds the settings object and the page geometry of the current build. Each build overwrites
    /// the geometry fields and reportSource, so an instance carries the values of its last build.
    /// </summary>
    class RdlGenerator
    {
        /// <summary>
        /// Source of every setting; it must be assigned through GeneralReportRdlc before a Create
        /// method is called, otherwise the first member access on it throws NullReferenceException.
        /// </summary>
        private CYVETO.Sestavy.GeneralReportRdlc _generalReportRdlc;
        public CYVETO.Sestavy.GeneralReportRdlc GeneralReportRdlc
        {
            get { return _generalReportRdlc; }
            set { _generalReportRdlc = value; }
        }

        /// <summary>
        /// Page size and margins in centimetres, since createPage appends "cm" to them; the
        /// createReport methods set them from RdlcConstant according to orientation and paper size.
        /// </summary>
        double reportWidth;
        double reportHeight;
        double reportLeftMargin;
        double reportRightMargin;
        double reportTopMargin;
        double reportBottomMargin;

        /// <summary>
        /// Only the grid path resets and sums it on each build. The form path writes whatever
        /// value it currently holds.
        /// </summary>
        int tableWidth = 0;
        /// <summary>
        /// Printable width in millimetres, used as the width of every header and footer text box.
        /// For example, a 21 cm page with 1 cm margins on each side gives (21 - 1 - 1) * 10 = 190.
        /// </summary>
        double pageWidth;

        /// <summary>
        /// Overwritten from GeneralReportRdlc.ReportSource at the start of each build, so a value
        /// assigned from outside before a Create call is replaced. Its DataSetName names the data
        /// source and the data set, and is the query's data source name.
        /// </summary>
        public DataSet reportSource { get; set; }
        
        /// <summary>
        /// Builds the report for the form layout. It runs the same geometry steps as
        /// createReportGrid but does not touch tableWidth before writing it as the report width.
        /// </summary>
        private Rdl2008.Report createReportForm()
        {
            // Must come first, because createDataSources and createDataSets, called in the array
            // below, read reportSource.DataSetName.
            reportSource = _generalReportRdlc.ReportSource;

            // Landscape picks the landscape constants and any other orientation the portrait ones.
            // A paper size other than A3 or A4 matches no case and leaves width and height as the
            // previous build left them, or 0 on the first build.
            if (_generalReportRdlc.ReportPaperOrientation == CYVETO.CYVETOFramework.ReportUtility.ReportPaperOrientations.Landsacpe)
            {
                switch (_generalReportRdlc.ReportPaperSize)
                {
                    case Sestavy.GeneralReportRdlc.PaperSize.A3:
                        reportWidth = RdlcConstant.ReportWidthLandscapeA3;
                        reportHeight = RdlcConstant.ReportHeightLandscapeA3;
                        break;
                    case Sestavy.GeneralReportRdlc.PaperSize.A4:
                        reportWidth = RdlcConstant.ReportWidthLandscapeA4;
                        reportHeight = RdlcConstant.ReportHeightLandscapeA4;
                        break;
                }
            }
            else
                switch (_generalReportRdlc.ReportPaperSize)
                {
                    case Sestavy.GeneralReportRdlc.PaperSize.A3:
                        reportHeight = RdlcConstant.ReportHeightPortraitA3;
                        reportWidth = RdlcConstant.ReportWidthPortraitA3;
                        break;
                    case Sestavy.GeneralReportRdlc.PaperSize.A4:
                        reportHeight = RdlcConstant.ReportHeightPortraitA4;
                        reportWidth = RdlcConstant.ReportWidthPortraitA4;
                        break;
                }

            // The margins do not depend on orientation or paper size.
            reportLeftMargin = RdlcConstant.ReportLeftMargin;
            reportRightMargin = RdlcConstant.ReportRightMargin;
            reportTopMargin = RdlcConstant.ReportTopMargin;
            reportBottomMargin = RdlcConstant.ReportBottomMargin;
            // Converts the width left between the margins from centimetres to millimetres, the
            // unit used by the header and footer text boxes.
            pageWidth = (reportWidth - reportLeftMargin - reportRightMargin) * 10;

            // The builders run in the order of the initializer, after all the fields above are
            // set. Entries pair by index with ItemsElementName, so the Width string lands under
            // Width, true under ConsumeContainerWhitespace and "cs-CZ" under Language.
            Rdl2008.Report tempRdl = new Rdl2008.Report();
            tempRdl.Items = new Object[]
            {
                createDataSources(), 
                createBody(), 
                createDataSets(), 
                createPage(),
                tableWidth.ToString() + "pt",
                true, 
                "cs-CZ"
            };
            // Must match Items in length and order; adding or reordering an element means changing
            // both arrays together.
            tempRdl.ItemsElementName = new Rdl2008.ItemsChoiceType80[]
            {
                Rdl2008.ItemsChoiceType80.DataSources, 
                Rdl2008.ItemsChoiceType80.Body, 
                Rdl2008.ItemsChoiceType80.DataSets, 
                Rdl2008.ItemsChoiceType80.Page, 
                Rdl2008.ItemsChoiceType80.Width,
                Rdl2008.ItemsChoiceType80.ConsumeContainerWhitespace,
                Rdl2008.ItemsChoiceType80.Language
            };

            return tempRdl;
        }

        /// <summary>
        /// Builds the report for the grid layout. Unlike the form path, it recomputes tableWidth
        /// from the visible columns before assembling the report.
        /// </summary>
        private Rdl2008.Report createReportGrid()
        {
            reportSource = _generalReportRdlc.ReportSource;

            if (_generalReportRdlc.ReportPaperOrientation == CYVETO.CYVETOFramework.ReportUtility.ReportPaperOrientations.Landsacpe)
            {
                switch (_generalReportRdlc.ReportPaperSize)
                {
                    case Sestavy.GeneralReportRdlc.PaperSize.A3:
                        reportWidth = RdlcConstant.ReportWidthLandscapeA3;
                        reportHeight = RdlcConstant.ReportHeightLandscapeA3;
                        break;
                    case Sestavy.GeneralReportRdlc.PaperSize.A4:
                        reportWidth = RdlcConstant.ReportWidthLandscapeA4;
                        reportHeight = RdlcConstant.ReportHeightLandscapeA4;
                        break;
                }
            }
            else
                switch (_generalReportRdlc.ReportPaperSize)
                {
                    case Sestavy.GeneralReportRdlc.PaperSize.A3:
                        reportHeight = RdlcConstant.ReportHeightPortraitA3;
                        reportWidth = RdlcConstant.ReportWidthPortraitA3;
                        break;
                    case Sestavy.GeneralReportRdlc.PaperSize.A4:
                        reportHeight = RdlcConstant.ReportHeightPortraitA4;
                        reportWidth = RdlcConstant.ReportWidthPortraitA4;
                        break;
                }
            reportLeftMargin = RdlcConstant.ReportLeftMargin;
            reportRightMargin = RdlcConstant.ReportRightMargin;
            reportTopMargin = RdlcConstant.ReportTopMargin;
            reportBottomMargin = RdlcConstant.ReportBottomMargin;
            pageWidth = (reportWidth - reportLeftMargin - reportRightMargin) * 10;

            // For a flat grid the report width is the sum of the widths of the columns that become
            // table columns. For example, columns of width 100 and 60 plus a grouped column of
            // width 80 give 160, written as "160pt". A tree report uses a fixed 500 instead.
            if (!_generalReportRdlc.IsTree)
            {
                // Reset so that widths from an earlier build on this instance are not added again.
                tableWidth = 0;
                foreach (string headerName in _generalReportRdlc.ReportColumnDefinition.Keys)
                {
                    // A column counts only if it is not a group key, is shown in the report and is
                    // not hidden by shrinking. Group columns are skipped here, although
                    // createFields still declares them as fields.
                    if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(headerName) &&
                    _generalReportRdlc.ReportColumnDefinition[headerName].ShowInReport &&
                    !_generalReportRdlc.ReportColumnDefinition[headerName].HideByShrinkReport)
                        tableWidth += _generalReportRdlc.ReportColumnDefinition[headerName].Width;
                }
            }else
                tableWidth = 500;

            // Same structure as the form report; only the Width value differs, taken from the
            // tableWidth just computed.
            Rdl2008.Report tempRdl = new Rdl2008.Report();
            tempRdl.Items = new Object[]
            {
                createDataSources(), 
                createBody(), 
                createDataSets(), 
                createPage(),
                tableWidth.ToString() + "pt",
                true, 
                "cs-CZ"
            };
            tempRdl.ItemsElementName = new Rdl2008.ItemsChoiceType80[]
            {
                Rdl2008.ItemsChoiceType80.DataSources, 
                Rdl2008.ItemsChoiceType80.Body, 
                Rdl2008.ItemsChoiceType80.DataSets, 
                Rdl2008.ItemsChoiceType80.Page, 
                Rdl2008.ItemsChoiceType80.Width,
                Rdl2008.ItemsChoiceType80.ConsumeContainerWhitespace,
                Rdl2008.ItemsChoiceType80.Language
            };
            return tempRdl;
        }
        /// <summary>
        /// Wraps the single data source in the DataSources container of the report.
        /// </summary>
        private Rdl2008.DataSourcesType createDataSources()
        {
            Rdl2008.DataSourcesType tempDataSource = new Rdl2008.DataSourcesType();
            tempDataSource.DataSource = new Rdl2008.DataSourceType[] { createDataSource() };

            return tempDataSource;
        }
        /// <summary>
        /// Names the data source after the DataSet. createQuery gives the same name as its
        /// DataSourceName, which ties the data set to this source.
        /// </summary>
        private Rdl2008.DataSourceType createDataSource()
        {
            Rdl2008.DataSourceType tempDataSource = new Rdl2008.DataSourceType();
            tempDataSource.Name = reportSource.DataSetName;

            tempDataSource.Items = new Object[]
            { createConnectionProperties() };

            return tempDataSource;
        }
        /// <summary>
        /// Declares an SQL provider with an empty connection string and integrated security. The
        /// three values pair by index with the three element names below.
        /// </summary>
        private Rdl2008.ConnectionPropertiesType createConnectionProperties()
        {
            Rdl2008.ConnectionPropertiesType connectionPropertiesType = new Rdl2008.ConnectionPropertiesType();
            connectionPropertiesType.Items = new object[] 
            {
                "",
                "SQL",
                true
            };
            connectionPropertiesType.ItemsElementName = new Rdl2008.ItemsChoiceType[] 
            {
                Rdl2008.ItemsChoiceType.ConnectString,
                Rdl2008.ItemsChoiceType.DataProvider,
                Rdl2008.ItemsChoiceType.IntegratedSecurity,
            };
            return connectionPropertiesType;
        }
        /// <summary>
        /// Wraps the single data set, built from reportSource, in the DataSets container.
        /// </summary>
        private Rdl2008.DataSetsType createDataSets()
        {
            Rdl2008.DataSetsType tempDataSet = new Rdl2008.DataSetsType();
            tempDataSet.DataSet = new Rdl2008.DataSetType[] { createDataSet() };
        
            return tempDataSet;
        }

        /// <summary>
        /// The data set has the same name as the data source and holds the query followed by the
        /// field list.
        /// </summary>
        private Rdl2008.DataSetType createDataSet()
        {
            Rdl2008.DataSetType tempDataSet = new Rdl2008.DataSetType();
            tempDataSet.Name = reportSource.DataSetName;


            tempDataSet.Items = new Object[]
            {
                createQuery(),
                createFields()
            };

            return tempDataSet;
        }

        /// <summary>
        /// Text command with empty command text. The DataSourceName value links the query to the
        /// data source created in createDataSource.
        /// </summary>
        private Rdl2008.QueryType createQuery()
        {
            Rdl2008.QueryType tempQuery = new Rdl2008.QueryType();
            tempQuery.Items = new object[]
            {
                reportSource.DataSetName,
                Rdl2008.QueryTypeCommandType.Text,
                ""
            };
            tempQuery.ItemsElementName = new Rdl2008.ItemsChoiceType1[]
            { 
                Rdl2008.ItemsChoiceType1.DataSourceName, 
                Rdl2008.ItemsChoiceType1.CommandType, 
                Rdl2008.ItemsChoiceType1.CommandText
            };
            return tempQuery;
        }

        /// <summary>
        /// Declares one field per key of ReportColumnDefinition, including grouped and hidden
        /// columns, in the dictionary's enumeration order.
        /// </summary>
        private Rdl2008.FieldsType createFields()
        {
            Rdl2008.FieldsType tempFields = new Rdl2008.FieldsType();
            int i = 0;
            
            // Sized from Keys.Count so the running index fills every slot exactly; an empty
            // definition yields an empty field array.
            tempFields.Field = new Rdl2008.FieldType[_generalReportRdlc.ReportColumnDefinition.Keys.Count];

            foreach (string fieldName in _generalReportRdlc.ReportColumnDefinition.Keys)
            {
                tempFields.Field[i] = createField(fieldName);
                i++;
            }

            return tempFields;
        }

        /// <summary>
        /// The column key is used both as the field name and as the field's only item.
        /// </summary>
        private Rdl2008.FieldType createField(string fieldName)
        {
            Rdl2008.FieldType tempField = new Rdl2008.FieldType();

            tempField.Name = fieldName;
            tempField.Items = new Object[]{fieldName};

            return tempField;
        }

        /// <summary>
        /// Body height in millimetres is the sum of the heights of the table header, detail and
        /// footer sections; for example 8 + 6 + 8 gives "22mm".
        /// </summary>
        private Rdl2008.BodyType createBody()
        {
            Rdl2008.BodyType tempBody = new Rdl2008.BodyType();

            String heightAll = Convert.ToString(_generalReportRdlc.ReportSections.TableHeader.Height +
                                                _generalReportRdlc.ReportSections.TableDetail.Height +
                                                _generalReportRdlc.ReportSections.TableFooter.Height) + "mm";

            tempBody.Items = new Object[]
            {
                heightAll,
                createReportItems()
            };
            return tempBody;
        }

        /// <summary>
        /// Hands the table itself to a new TablixRdlGenerator and passes it the whole settings
        /// object. IsForm, set by the public Create method, picks the form or the grid tablix.
        /// </summary>
        private Rdl2008.ReportItemsType createReportItems()
        {
            Rdl2008.ReportItemsType tempReportItemsType = new Rdl2008.ReportItemsType();

            TablixRdlGenerator tablixRdlGenerator = new TablixRdlGenerator();


            if (_generalReportRdlc.IsForm)
            {
                tempReportItemsType.Items = new object[] { tablixRdlGenerator.CreateTablixForm(_generalReportRdlc) };
            }
            else
            {
                tempReportItemsType.Items = new object[] { tablixRdlGenerator.CreateTablixGrid(_generalReportRdlc) };
            }
            return tempReportItemsType;
        }
        
        /// <summary>
        /// Builds the page node in centimetres. Each number passes through Replace so that a
        /// culture with a decimal comma, such as cs-CZ, still gives a dot; for example 29,7 becomes
        /// "29.7cm".
        /// </summary>
        private Rdl2008.PageType createPage()
        {
            Rdl2008.PageType tempPage = new Rdl2008.PageType();

            // ColumnSpacing is fixed at "1.00cm"; the header and footer are built here and read
            // pageWidth, which is already set.
            tempPage.Items = new Object[]
            {
                reportWidth.ToString().Replace(",",".") + "cm",
                reportHeight.ToString().Replace(",",".") + "cm",
                reportRightMargin.ToString().Replace(",", ".") + "cm",
                reportLeftMargin.ToString().Replace(",", ".") + "cm",
                reportTopMargin.ToString().Replace(",",".") + "cm",
                reportBottomMargin.ToString().Replace(",",".") + "cm",
                "1.00cm",
                createPageHeader(),
                createPageFooter()
            };

            // Pairs with Items by position; the nine names match the nine values above.
            tempPage.ItemsElementName = new Rdl2008.ItemsChoiceType77[]
                { 
                    Rdl2008.ItemsChoiceType77.PageWidth, 
                    Rdl2008.ItemsChoiceType77.PageHeight, 
                    Rdl2008.ItemsChoiceType77.LeftMargin,
                    Rdl2008.ItemsChoiceType77.RightMargin,
                    Rdl2008.ItemsChoiceType77.TopMargin,
                    Rdl2008.ItemsChoiceType77.BottomMargin,
                    Rdl2008.ItemsChoiceType77.ColumnSpacing,
                    Rdl2008.ItemsChoiceType77.PageHeader,
                    Rdl2008.ItemsChoiceType77.PageFooter
                };
            return tempPage;
        }

        /// <summary>
        /// Builds the page header from a background style and up to four text boxes: organisation,
        /// title, print date and IČ. Each box has its own visibility flag, except the title, which
        /// is always added.
        /// </summary>
        private Rdl2008.PageSectionType createPageHeader()
        {
            Rdl2008.PageSectionType pageHeaderType = new Rdl2008.PageSectionType();

            Rdl2008.StyleType tempStyleType = new Rdl2008.StyleType();
            tempStyleType.Items = new Object[]
            {
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageHeader.BackgroundColor)
            };
            tempStyleType.ItemsElementName = new Rdl2008.ItemsChoiceType4[] { Rdl2008.ItemsChoiceType4.BackgroundColor };


            Rdl2008.ReportItemsType tempReportItemsType = new Rdl2008.ReportItemsType();

            // The organisation name goes into a second text run after the caption, so the caption
            // and its value share one paragraph and one line.
            List<Rdl2008.TextRunType> organizaceAdresaList = new List<Rdl2008.TextRunType>();
            
            // This value run takes its font family from the table detail section, while the
            // caption box uses the page header font; the weight is fixed to Regular.
            Rdl2008.TextRunType organizaceAdresaData = CreateTextRun(
                "organizace_data", 
                _generalReportRdlc.Organizace,
                "8pt",
                _generalReportRdlc.ReportSections.TableDetail.Font.FontFamily.Name.ToString(),
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageHeader.BackgroundColor),
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageHeader.TextColor),
                System.Drawing.FontStyle.Regular.ToString(),
                _generalReportRdlc.ReportSections.PageHeader.Borders);
            organizaceAdresaList.Add(organizaceAdresaData);

            // Placed at the top left, 5 mm high, across the full printable width and left-aligned.
            Rdl2008.TextboxType organizace = addTexBoxType(
                "organizace_caption", 
                "Organizace: ", 
                0, 
                0, 
                pageWidth, 
                5, 
                "8pt",
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageHeader.BackgroundColor),
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageHeader.TextColor),
                System.Drawing.FontStyle.Regular.ToString(),
                _generalReportRdlc.ReportSections.PageHeader.Borders,
                _generalReportRdlc.ReportSections.PageHeader.Font.FontFamily.Name.ToString(),
                "Left",
                organizaceAdresaList);
            
            List<Rdl2008.TextRunType> IcAdresaList = new List<Rdl2008.TextRunType>();

            Rdl2008.TextRunType Ic = CreateTextRun(
                "ico_caption",
                _generalReportRdlc.Ic,
                "8pt",
                _generalReportRdlc.ReportSections.TableDetail.Font.FontFamily.Name.ToString(),
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageHeader.BackgroundColor),
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageHeader.TextColor),
                System.Drawing.FontStyle.Regular.ToString(),
                _generalReportRdlc.ReportSections.PageHeader.Borders);
            IcAdresaList.Add(Ic);

            // A top offset of 5 puts the IČ line directly under the 5 mm organisation line.
            Rdl2008.TextboxType icField = addTexBoxType(
                "ico_caption",
                "IČ: ",
                5,
                0,
                pageWidth,
                5,
                "8pt",
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageHeader.BackgroundColor),
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageHeader.TextColor),
                System.Drawing.FontStyle.Regular.ToString(),
                _generalReportRdlc.ReportSections.PageHeader.Borders,
                _generalReportRdlc.ReportSections.PageHeader.Font.FontFamily.Name.ToString(),
                "Left",
                IcAdresaList);

            // The title spans the whole header height and width and is centred, using the size in
            // points and the style of the header font. SizeInPoints goes through Replace for the
            // decimal separator, so 12,5 becomes "12.5pt".
            Rdl2008.TextboxType nadpis = addTexBoxType(
                "nadpis",
                _generalReportRdlc.ReportSections.PageHeader.Nadpis,
                0,
                0,
                pageWidth,
                _generalReportRdlc.ReportSections.PageHeader.Height,
                _generalReportRdlc.ReportSections.PageHeader.Font.SizeInPoints.ToString().Replace(",", ".") + "pt",
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageHeader.BackgroundColor),
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageHeader.TextColor),
                _generalReportRdlc.ReportSections.PageHeader.Font.Style.ToString(),
                _generalReportRdlc.ReportSections.PageHeader.Borders,
                _generalReportRdlc.ReportSections.PageHeader.Font.FontFamily.Name.ToString(),
                "Center");


            // An RDL expression evaluated at render time that gives the current date followed by
            // the time in parentheses. The box shares its top-left position and full width with
            // the title and organisation boxes and is told apart from them by right alignment.
            Rdl2008.TextboxType dateTime = addTexBoxType(
                "printDateTime",
                "=DateValue(Now())+ \" (\"+TimeValue(Now())+\")\"",
                0,
                0,
                pageWidth,
                5,
                "8pt",
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageHeader.BackgroundColor),
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageHeader.TextColor),
                System.Drawing.FontStyle.Regular.ToString(),
                _generalReportRdlc.ReportSections.PageHeader.Borders,
                _generalReportRdlc.ReportSections.PageHeader.Font.FontFamily.Name.ToString(),
                "Right");

            // The order in which boxes are added sets the order of the header's report items:
            // organisation, title, date, IČ.
            List<Rdl2008.TextboxType> tempReportItemsList = new List<Rdl2008.TextboxType>();


            if (_generalReportRdlc.OrganizaceVisibleOnReport)
                tempReportItemsList.Add(organizace);

            tempReportItemsList.Add(nadpis);

            if (_generalReportRdlc.DateOfPrintVisibleOnReport)
                tempReportItemsList.Add(dateTime);

            if(_generalReportRdlc.ICVisibleOnReport)
                tempReportItemsList.Add(icField);

            tempReportItemsType.Items = tempReportItemsList.ToArray();

            // Header height in millimetres, printed on the first and last pages too, followed by
            // the background style and the collected boxes.
            pageHeaderType.Items = new Object[]
            {
                _generalReportRdlc.ReportSections.PageHeader.Height.ToString() + "mm",
                true,
                true,
                tempStyleType,
                tempReportItemsType
            };

            pageHeaderType.ItemsElementName = new Rdl2008.ItemsChoiceType76[] 
            { 
                Rdl2008.ItemsChoiceType76.Height, 
                Rdl2008.ItemsChoiceType76.PrintOnFirstPage,
                Rdl2008.ItemsChoiceType76.PrintOnLastPage, 
                Rdl2008.ItemsChoiceType76.Style, 
                Rdl2008.ItemsChoiceType76.ReportItems
            };
            return pageHeaderType;
        }

        /// <summary>
        /// Builds the page footer: the report name on the left, optionally the organisation's
        /// purpose in the centre and the page number on the right. All three boxes share the same
        /// full-width, full-height area and are told apart by alignment.
        /// </summary>
        private Rdl2008.PageSectionType createPageFooter()
        {
            Rdl2008.PageSectionType pageFooterType = new Rdl2008.PageSectionType();

            Rdl2008.StyleType tempStyleType = new Rdl2008.StyleType();
            tempStyleType.Items = new Object[]
            {
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor)
            };
            tempStyleType.ItemsElementName = new Rdl2008.ItemsChoiceType4[] { Rdl2008.ItemsChoiceType4.BackgroundColor };


            Rdl2008.ReportItemsType tempReportItemsType = new Rdl2008.ReportItemsType();

            Rdl2008.TextboxType jmenoSestavy = addTexBoxType(
                "jmenoSestavy",
                _generalReportRdlc.JmenoSestavy,
                0,
                0,
                pageWidth,
                _generalReportRdlc.ReportSections.PageFooter.Height,
                "8pt",
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor),
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor),
                System.Drawing.FontStyle.Regular.ToString(),
                _generalReportRdlc.ReportSections.PageFooter.Borders,
                _generalReportRdlc.ReportSections.PageFooter.Font.FontFamily.Name.ToString(),
                "Left");
            // Initialised so the variable is assigned on every path. The empty box is never added,
            // because the same flag guards its addition below.
            Rdl2008.TextboxType ucelVznik = new Rdl2008.TextboxType();

            if (_generalReportRdlc.UcelVznikuOrganizaceVisibleOnReport)
            {
                ucelVznik = addTexBoxType(
                    "ucelVznikuOrganizace",
                    _generalReportRdlc.UcelVznikuOrganizace,
                    0,
                    0,
                    pageWidth,
                    _generalReportRdlc.ReportSections.PageFooter.Height,
                    "8pt",
                    ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor),
                    ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor),
                    System.Drawing.FontStyle.Regular.ToString(),
                    _generalReportRdlc.ReportSections.PageFooter.Borders,
                    _generalReportRdlc.ReportSections.PageFooter.Font.FontFamily.Name.ToString(),
                    "Center");
            }
            // The page number is a value run after the "Strana: " caption; the expression renders,
            // for example, "3/10" for page 3 of 10.
            List<Rdl2008.TextRunType> pageNumber = new List<Rdl2008.TextRunType>();
            Rdl2008.TextRunType stranaTextData = CreateTextRun(
                "pageNumber_data",
                "=CStr(Globals!PageNumber)+\"/\"+CStr(Globals!TotalPages)",
                "8pt",
                _generalReportRdlc.ReportSections.PageFooter.Font.FontFamily.Name.ToString(),
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor),
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor),
                System.Drawing.FontStyle.Regular.ToString(),
                _generalReportRdlc.ReportSections.PageFooter.Borders);
            pageNumber.Add(stranaTextData);
            Rdl2008.TextboxType strana = addTexBoxType(
                "pageNumber_caption",
                "Strana: ",
                0,
                0,
                pageWidth,
                _generalReportRdlc.ReportSections.PageFooter.Height,
                "8pt",
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor),
                ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.TextColor),
                System.Drawing.FontStyle.Regular.ToString(),
                _generalReportRdlc.ReportSections.PageFooter.Borders,
                _generalReportRdlc.ReportSections.PageFooter.Font.FontFamily.Name.ToString(),
                "Right",
                pageNumber);


            // The report name and the page number are always added; only the purpose box depends
            // on its flag.
            List<Rdl2008.TextboxType> tempReportItemsList = new List<Rdl2008.TextboxType>();

            tempReportItemsList.Add(jmenoSestavy);

            if(_generalReportRdlc.UcelVznikuOrganizaceVisibleOnReport)
                tempReportItemsList.Add(ucelVznik);

            tempReportItemsList.Add(strana);

            tempReportItemsType.Items = tempReportItemsList.ToArray();

            // Same shape as the header: height in millimetres, printed on the first and last
            // pages, then the style and the items.
            pageFooterType.Items = new Object[]
            {
                _generalReportRdlc.ReportSections.PageFooter.Height.ToString() + "mm",
                true,
                true,
                tempStyleType,
                tempReportItemsType
            };
            pageFooterType.ItemsElementName = new Rdl2008.ItemsChoiceType76[] 
            { 
                Rdl2008.ItemsChoiceType76.Height, 
                Rdl2008.ItemsChoiceType76.PrintOnFirstPage,
                Rdl2008.ItemsChoiceType76.PrintOnLastPage, 
                Rdl2008.ItemsChoiceType76.Style, 
                Rdl2008.ItemsChoiceType76.ReportItems
            };
            return pageFooterType;
        }

        /// <summary>
        /// Public entry point for a grid report. It sets the flags read by createReportItems,
        /// builds the report and serializes it as XML into stream, which is not closed here.
        /// </summary>
        public void CreateTemplateReportGrid(System.IO.Stream stream)
        {
            // IsGrid is set and IsForm cleared. IsTree is also cleared, so createReportGrid sums
            // column widths instead of using the fixed tree width.
            _generalReportRdlc.IsForm = false;
            _generalReportRdlc.IsGrid = true;
            _generalReportRdlc.IsTree = false;

            System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(Rdl2008.Report));

            // The flags must be set before this call, because createReportItems reads IsForm while
            // the report is built.
            Rdl2008.Report tempReport = createReportGrid();
            xs.Serialize(stream, tempReport);
        }

        /// <summary>
        /// Form counterpart of CreateTemplateReportGrid. Setting IsForm makes createReportItems
        /// build the form tablix, and the report width comes from tableWidth as it currently
        /// stands.
        /// </summary>
        public void CreateTemplateReportForm(System.IO.Stream stream)
        {
            _generalReportRdlc.IsForm = true;
            _generalReportRdlc.IsGrid = false;
            _generalReportRdlc.IsTree = false;

            System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(Rdl2008.Report));

            Rdl2008.Report tempReport = createReportForm();
            xs.Serialize(stream, tempReport);
        }
        /// <summary>
        /// Builds a standalone styled text run that text boxes can append after their caption. The
        /// style starts with background colour, colour, font size and family, then adds italic and
        /// bold entries found in fontWeight.
        /// </summary>
        public static CYVETO.XAMLControls.Reports.Rdl2008.TextRunType CreateTextRun(string name, string expression, string fontSize, string fontFamily, string backgroundColor, string textColor, string fontWeight, CYVETO.Sestavy.GeneralReportRdlc.Borders _borders)
        {
            Rdl2008.TextRunType tempTextRun = new Rdl2008.TextRunType();

            Rdl2008.StyleType textRunTypeStyle = new Rdl2008.StyleType();

            List<Object> styleTextRunItemsList = new List<object>();
            List<Rdl2008.ItemsChoiceType4> styleTextRunItemsElementList = new List<CYVETO.XAMLControls.Reports.Rdl2008.ItemsChoiceType4>();
            styleTextRunItemsList.AddRange(new object[]
                {
                    backgroundColor,
                    textColor,
                    fontSize,
                    fontFamily
                });
            styleTextRunItemsElementList.AddRange(new Rdl2008.ItemsChoiceType4[]
	            { 
                    Rdl2008.ItemsChoiceType4.BackgroundColor,
                    Rdl2008.ItemsChoiceType4.Color,
                    Rdl2008.ItemsChoiceType4.FontSize,
                    Rdl2008.ItemsChoiceType4.FontFamily
                });

            // fontWeight holds a FontStyle name, possibly several joined by '|', and each segment
            // is searched case-insensitively. So "Bold, Italic" adds FontStyle Italic and
            // FontWeight Bold, while "Regular" adds nothing. A style repeated in several segments
            // adds a duplicate entry.
            foreach (string fontSettings in fontWeight.Split('|'))
            {
                if (fontSettings.ToLower().IndexOf(System.Drawing.FontStyle.Italic.ToString().ToLower()) > -1)
                {
                    styleTextRunItemsList.Add("Italic");
                    styleTextRunItemsElementList.Add(Rdl2008.ItemsChoiceType4.FontStyle);

                }
                if (fontSettings.ToLower().IndexOf(System.Drawing.FontStyle.Bold.ToString().ToLower()) > -1)
                {
                    styleTextRunItemsList.Add("Bold");
                    styleTextRunItemsElementList.Add(Rdl2008.ItemsChoiceType4.FontWeight);
                }
            }

            textRunTypeStyle.Items = styleTextRunItemsList.ToArray();
            textRunTypeStyle.ItemsElementName = styleTextRunItemsElementList.ToArray();

            // With EvaluationMode Auto, a value that starts with "=" is evaluated as an expression
            // and anything else is shown as literal text; the data type is declared as String.
            Rdl2008.LocIDStringWithDataTypeAttribute loc = new Rdl2008.LocIDStringWithDataTypeAttribute();
            loc.DataType = Rdl2008.StringWithDataTypeAttributeDataType.String;
            loc.DataTypeSpecified = true;
            loc.EvaluationMode = Rdl2008.EvaluationModeType.Auto;
            loc.Value = expression;

            // Style and Value pair by index with the two element names below.
            tempTextRun.Items = new Object[]
            {
                textRunTypeStyle,
                loc
            };
            tempTextRun.ItemsElementName = new Rdl2008.ItemsChoiceType11[]
            {
                Rdl2008.ItemsChoiceType11.Style,
                Rdl2008.ItemsChoiceType11.Value
            };

            return tempTextRun;
        }
        /// <param name="top">Vzdálenost od horní části reportu aktuálního textboxu.</param>
        /// <param name="left">Vzdálenost od leva reportu aktuálního textboxu.</param>
        /// <param name="width">Šířka aktuálního textboxu.</param>
        /// <param name="height">Výška aktuálního textboxu.</param>
        /// <param name="fontSize">Velikost textu.</param>
        /// <param name="backgroundColor">Barva pozadí</param>
        /// <param name="textColor">Barva písma</param>
        /// <param name="fontWeight">Zda-li je text tučný.</param>
        /// <param name="_borders">Ohraničení textboxu.</param>
        private Rdl2008.TextboxType addTexBoxType(string name, string expression, double top, double left, double width, double height,
                                                    string fontSize, string backgroundColor, string textColor, string fontWeight,
                                                    CYVETO.Sestavy.GeneralReportRdlc.Borders _borders, string fontFamily, string textAlign)
        {
            // Delegates with an empty list, so the box holds only the run built from expression.
            List<Rdl2008.TextRunType> textRunListEmpty = new List<CYVETO.XAMLControls.Reports.Rdl2008.TextRunType>();

            return addTexBoxType(
               name, expression, top, left, width, height,
               fontSize, backgroundColor, textColor, fontWeight,
               _borders, fontFamily, textAlign, textRunListEmpty
               );
        }
        /// <summary>
        /// Builds a positioned text box holding one paragraph. The paragraph has a run for
        /// expression with the given style first, then any runs in textRunTypeToAdd, so a caption
        /// and its value print on the same line.
        /// </summary>
        private Rdl2008.TextboxType addTexBoxType(string name, string expression, double top, double left, double width, double height,
                                                    string fontSize, string backgroundColor, string textColor, string fontWeight,
                                                    CYVETO.Sestavy.GeneralReportRdlc.Borders _borders, string fontFamily, string textAlign,
                                                    List<CYVETO.XAMLControls.Reports.Rdl2008.TextRunType> textRunTypeToAdd)
        {
            Rdl2008.TextboxType textBoxType = new Rdl2008.TextboxType();

            Rdl2008.StyleType textBoxStyle = new Rdl2008.StyleType();

            Rdl2008.ParagraphsType paragraphType = new Rdl2008.ParagraphsType();
            Rdl2008.ParagraphType paragraph = new Rdl2008.ParagraphType();
            Rdl2008.StyleType paragraphStyle = new Rdl2008.StyleType();

            Rdl2008.TextRunsType textRunsParagraphType = new Rdl2008.TextRunsType();
            Rdl2008.TextRunType textRunType = new Rdl2008.TextRunType();
            Rdl2008.StyleType textRunTypeStyle = new Rdl2008.StyleType();

            //vytvoření stylu
            List<Rdl2008.ItemsChoiceType4> styleTextRunItemsElementList = new List<Rdl2008.ItemsChoiceType4>();
            List<Object> styleTextRunItemsList = new List<Object>();
            // Same style construction as in CreateTextRun: four base entries, then the italic and
            // bold entries derived from fontWeight.
            styleTextRunItemsList.AddRange(
            new object[]
                {
                    backgroundColor,
                    textColor,
                    fontSize,
                    fontFamily
                }
            );
            styleTextRunItemsElementList.AddRange(
            new Rdl2008.ItemsChoiceType4[]
            { 
                Rdl2008.ItemsChoiceType4.BackgroundColor,
                Rdl2008.ItemsChoiceType4.Color,
                Rdl2008.ItemsChoiceType4.FontSize,
                Rdl2008.ItemsChoiceType4.FontFamily
            }
            );
            foreach (string fontSettings in fontWeight.Split('|'))
            {
                if (fontSettings.ToLower().IndexOf(System.Drawing.FontStyle.Italic.ToString().ToLower()) > -1)
                {
                    styleTextRunItemsList.Add("Italic");
                    styleTextRunItemsElementList.Add(Rdl2008.ItemsChoiceType4.FontStyle);
                    
                }
                if (fontSettings.ToLower().IndexOf(System.Drawing.FontStyle.Bold.ToString().ToLower()) > -1)
                {
                    styleTextRunItemsList.Add("Bold");
                    styleTextRunItemsElementList.Add(Rdl2008.ItemsChoiceType4.FontWeight);
                }
            }
            textRunTypeStyle.Items = styleTextRunItemsList.ToArray();
            textRunTypeStyle.ItemsElementName = styleTextRunItemsElementList.ToArray();

            Rdl2008.LocIDStringWithDataTypeAttribute loc = new Rdl2008.LocIDStringWithDataTypeAttribute();
            loc.DataType = Rdl2008.StringWithDataTypeAttributeDataType.String;
            loc.DataTypeSpecified = true;
            loc.EvaluationMode = Rdl2008.EvaluationModeType.Auto;
            loc.Value = expression;

            textRunType.Items = new Object[]
            {
                textRunTypeStyle,
                loc
            };
            textRunType.ItemsElementName = new Rdl2008.ItemsChoiceType11[]
            {
                Rdl2008.ItemsChoiceType11.Style,
                Rdl2008.ItemsChoiceType11.Value
            };

            // The run built from expression always comes first; extra runs follow in list order.
            List<Rdl2008.TextRunType> tempTextRunList = new List<CYVETO.XAMLControls.Reports.Rdl2008.TextRunType>();
            tempTextRunList.Add(textRunType);

            if (textRunTypeToAdd.Count > 0)
            {
                tempTextRunList.AddRange(textRunTypeToAdd.ToArray());
            }

            textRunsParagraphType.TextRun = tempTextRunList.ToArray();


            // TextAlign is set on the paragraph, so Left, Center or Right places the whole line of
            // runs inside the box.
            paragraphStyle.Items = new Object[]
            {
                textAlign
            };
            paragraphStyle.ItemsElementName = new Rdl2008.ItemsChoiceType4[]
            {
                Rdl2008.ItemsChoiceType4.TextAlign
            };

            paragraph.Items = new Object[]
            {
                textRunsParagraphType,
                paragraphStyle
            };

            paragraph.ItemsElementName = new Rdl2008.ItemsChoiceType12[]
            { 
                Rdl2008.ItemsChoiceType12.TextRuns,
                Rdl2008.ItemsChoiceType12.Style
            };

            paragraphType.Paragraph = new Rdl2008.ParagraphType[] { paragraph };

            // The box style centres the text vertically and applies RdlcConstant.CellPadding on
            // all four sides.
            textBoxStyle.Items = new Object[]
            {
                "Middle",
                RdlcConstant.CellPadding,
                RdlcConstant.CellPadding,
                RdlcConstant.CellPadding,
                RdlcConstant.CellPadding
            };
            textBoxStyle.ItemsElementName = new Rdl2008.ItemsChoiceType4[]
            { 
                Rdl2008.ItemsChoiceType4.VerticalAlign,
                   Rdl2008.ItemsChoiceType4.PaddingLeft,
                   Rdl2008.ItemsChoiceType4.PaddingRight,
                   Rdl2008.ItemsChoiceType4.PaddingTop,
                   Rdl2008.ItemsChoiceType4.PaddingBottom
            };

            textBoxType.Name = name;
            // CanGrow and KeepTogether are true and ZIndex is 1. Positions and sizes are written
            // in millimetres with a dot separator, and only left is rounded to one decimal; for
            // example 12.345 gives "12.3mm".
            textBoxType.Items = new Object[]
            {
                true,
                true,
                (uint)(1),
                top.ToString().Replace(",", ".") + "mm",
                (Math.Round(left, 1)).ToString().Replace(",", ".") + "mm",
                height.ToString().Replace(",", ".") + "mm",
                width.ToString().Replace(",", ".") + "mm",
                textBoxStyle,
                paragraphType
            };
            textBoxType.ItemsElementName = new Rdl2008.ItemsChoiceType14[]
            { 
                Rdl2008.ItemsChoiceType14.CanGrow,
                Rdl2008.ItemsChoiceType14.KeepTogether,
                Rdl2008.ItemsChoiceType14.ZIndex,
                Rdl2008.ItemsChoiceType14.Top,
                Rdl2008.ItemsChoiceType14.Left,
                Rdl2008.ItemsChoiceType14.Height,
                Rdl2008.ItemsChoiceType14.Width,
                Rdl2008.ItemsChoiceType14.Style,
                Rdl2008.ItemsChoiceType14.Paragraphs
            };

            return textBoxType;
        }
    }
}

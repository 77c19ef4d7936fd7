/*
 * Builds an RDL 2008 report definition in memory from a GeneralReportRdlc description and
 * serializes it as XML to a stream. WriteXml calls createReport, which first sets the page size,
 * margins, printable width and table width in fields, then asks the create* helpers for data
 * sources, body, data sets and page. Header and footer text boxes read the pageWidth field, so
 * createReport must fill it before createPage runs. Every RDL node is filled as a pair of parallel
 * arrays, Items and ItemsElementName, whose positions must line up. The table body itself is built
 * by TablixRdlGenerator_old.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO;
using CYVETO.Sestavy;
using CYVETO.CYVETOFramework;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Data.OleDb;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using CYVETO.XAMLControls.Reports.Rdl2008;

namespace CYVETO.XAMLControls.Reports
{
    /// <summary>
    /// generovani RDL reportu
    /// </summary>
    class RdlGenerator_old
    {
        /// <summary>
        /// Report description that every create* method reads; it must be set before WriteXml,
        /// because createReport dereferences it first.
        /// </summary>
        private GeneralReportRdlc _generalReportRdlc;
        public GeneralReportRdlc GeneralReportRdlc
        {
            get { return _generalReportRdlc; }
            set { _generalReportRdlc = value; }
        }

        //velikost stranky
        private double reportWidth;
        private double reportHeight;
        private double reportLeftMargin;
        private double reportRightMargin;
        private double reportTopMargin;
        private double reportBottomMargin;
        /// <summary>
        /// Printable width in millimetres, set by createReport and used as the width of every page
        /// header and footer text box.
        /// </summary>
        private double pageWidth;

        /// <summary>
        /// Sum of the widths of the non-grouped columns, emitted as the report Width with a "pt"
        /// suffix; reset on each createReport call.
        /// </summary>
        private int tableWidth = 0;

        /// <summary>
        /// Overwritten from GeneralReportRdlc.ReportSource at the start of createReport, so a value
        /// assigned through the setter does not survive report creation.
        /// </summary>
        private DataSet _reportSource;
        public DataSet reportSource
        {
            get { return _reportSource; }
            set { _reportSource = value; }
        }

        /// <summary>
        /// Fills the page-geometry fields, then builds the Report root. The field assignments must
        /// come before the Items array is built, because createPage and the header and footer
        /// helpers read them.
        /// </summary>
        private Rdl2008.Report createReport()
        {
            reportSource = _generalReportRdlc.ReportSource;

            // Only Landscape swaps the two page dimensions; any other orientation gets the taller
            // height.
            if (_generalReportRdlc.ReportPaperOrientation.Equals(ReportUtility.ReportPaperOrientations.Landscape))
            {
                reportWidth = 27.94;
                reportHeight = 21.59;
            }
            else
            {
                reportHeight = 27.94;
                reportWidth = 21.59;
            }

            reportLeftMargin = RdlcConstant.ReportLeftMargin;
            reportRightMargin = RdlcConstant.ReportRightMargin;
            reportTopMargin = RdlcConstant.ReportTopMargin;
            reportBottomMargin = RdlcConstant.ReportBottomMargin;
            // Converts centimetres to millimetres. With a portrait width of 21.59 and margins of 1
            // each, for example, this gives (21.59 - 1 - 1) * 10 = 195.9 mm.
            pageWidth = (reportWidth - reportLeftMargin - reportRightMargin) * 10;//page width v mm, vsechny tyto hodnoty musi byt mm

            tableWidth = 0;
            // Columns that also appear in the group definition are skipped. For example, with
            // widths A=100 and B=50 and B grouped, tableWidth is 100 and the Width item becomes
            // "100pt".
            foreach (String propertyName in _generalReportRdlc.ReportColumnDefinition.Keys)
            {
                if (!_generalReportRdlc.ReportGroupDefinition.ContainsKey(propertyName))
                    tableWidth += _generalReportRdlc.ReportColumnDefinition[propertyName].Width;//shirina tabulky
            }


            // The seven Items correspond position by position to the seven ItemsElementName
            // entries, so an item added or reordered in one array must be matched in the other.
            Report report = new Report()
            {
                Items = new object[]
                {
                    createDataSources(),
                    createBody(),
                    createDataSets(),
                    createPage(),
                    tableWidth.ToString() + "pt",
                    true,
                    "cs-CZ"
                },

                ItemsElementName = new ItemsChoiceType80[]
                {
                    ItemsChoiceType80.DataSources,
                    ItemsChoiceType80.Body,
                    ItemsChoiceType80.DataSets,
                    ItemsChoiceType80.Page,
                    ItemsChoiceType80.Width,
                    ItemsChoiceType80.ConsumeContainerWhitespace,
                    ItemsChoiceType80.Language
                }
            };
            return report;
        }

        /// <summary>
        /// Wraps the single data source in the DataSources collection that the report root expects.
        /// </summary>
        private DataSourcesType createDataSources()
        {
            DataSourcesType dataSources = new DataSourcesType()
            {
                DataSource = new DataSourceType[]
                {
                    createDataSource()
                }
            };

            return dataSources;
        }

        /// <summary>
        /// Named after the DataSet's DataSetName, the same name the query later uses as its
        /// DataSourceName, which links the two by name.
        /// </summary>
        private DataSourceType createDataSource()
        {
            DataSourceType dataSource = new DataSourceType()
            {
                Name = reportSource.DataSetName,
                Items = new object[]
                {
                    createConnectionProperties()
                }
            };

            return dataSource;
        }

        /// <summary>
        /// Emits an empty connect string, the "SQL" provider and integrated security, again as
        /// parallel Items and element-name arrays.
        /// </summary>
        private ConnectionPropertiesType createConnectionProperties()
        {
            ConnectionPropertiesType connectionProperties = new ConnectionPropertiesType()
            {
                Items = new object[]
                {
                    "",
                    "SQL",
                    true
                },
                ItemsElementName = new ItemsChoiceType[]
                {
                    ItemsChoiceType.ConnectString,
                    ItemsChoiceType.DataProvider,
                    ItemsChoiceType.IntegratedSecurity
                }
            };

            return connectionProperties;
        }

        /// <summary>
        /// Wraps the single data set in the DataSets collection.
        /// </summary>
        private DataSetsType createDataSets()
        {
            DataSetsType dataSets = new DataSetsType()
            {
                DataSet = new DataSetType[]
                {
                    createDataSet()
                }
            };

            return dataSets;
        }

        /// <summary>
        /// Uses the same DataSetName as the data source, and holds the query followed by the field
        /// list.
        /// </summary>
        private DataSetType createDataSet()
        {
            DataSetType dataSet = new DataSetType()
            {
                Name = reportSource.DataSetName,
                Items = new object[]
                {
                    createQuery(),
                    createFields()
                }
            };

            return dataSet;
        }

        /// <summary>
        /// Points the query at the data source by name, with a Text command type and an empty
        /// command text.
        /// </summary>
        private QueryType createQuery()
        {
            QueryType query = new QueryType()
            {
                Items = new object[]
                {
                    reportSource.DataSetName,
                    QueryTypeCommandType.Text,
                    ""
                },
                ItemsElementName = new ItemsChoiceType1[]
                {
                    ItemsChoiceType1.DataSourceName,
                    ItemsChoiceType1.CommandType,
                    ItemsChoiceType1.CommandText
                }
            };

            return query;
        }

        /// <summary>
        /// Declares one field for every key in the column definition, grouped columns included.
        /// This differs from tableWidth, which skips grouped ones.
        /// </summary>
        private FieldsType createFields()
        {
            FieldsType fields = new FieldsType();
            int index = 0;
            // The array is sized to the key count and filled in dictionary enumeration order, so
            // index ends exactly at Length.
            fields.Field = new FieldType[_generalReportRdlc.ReportColumnDefinition.Keys.Count];
            foreach (String columnName in _generalReportRdlc.ReportColumnDefinition.Keys)
            {
                fields.Field[index] = createField(columnName);
                index++;
            }

            return fields;
        }

        /// <summary>
        /// The field's Name and its single item are both the column name, so the field maps to the
        /// data column of the same name.
        /// </summary>
        private FieldType createField(String fieldName)
        {
            FieldType field = new FieldType()
            {
                Name = fieldName,
                Items = new object[]
                {
                    fieldName,
                }
            };

            return field;
        }

        private BodyType createBody()
        {
            // Body height is the sum of the table header, detail and footer section heights,
            // suffixed with "mm"; the tablix built by createReportItems is its only report item.
            BodyType body = new BodyType()
            {
                Items = new object[]
                {
                    Convert.ToString(_generalReportRdlc.ReportSections.TableHeader.Height + 
                                    _generalReportRdlc.ReportSections.TableDetail.Height + 
                                    _generalReportRdlc.ReportSections.TableFooter.Height) + "mm", 
                    createReportItems()
                }
            };

            return body;
        }

        private ReportItemsType createReportItems()
        {
            ReportItemsType reportItems = new ReportItemsType();
            // The whole table comes from TablixRdlGenerator_old, which receives the same report
            // description.
            TablixRdlGenerator_old tablix = new TablixRdlGenerator_old();
            reportItems.Items = new object[]
            {
                tablix.CreateTablix(_generalReportRdlc)
            };
            return reportItems;
        }

        /// <summary>
        /// Turns the centimetre page-geometry fields into strings, replacing a comma with a dot.
        /// For example, 21,59 under a comma-decimal culture becomes "21.59cm". Column spacing is
        /// fixed at "1.00cm", and the header and footer follow.
        /// </summary>
        private PageType createPage()
        {
            PageType page = new PageType()
            {
                Items = new object[]
                {
                    (reportWidth).ToString().Replace(",", ".") + "cm",
                    (reportHeight).ToString().Replace(",", ".") + "cm",
                    (reportRightMargin).ToString().Replace(",", ".") + "cm",
                    (reportLeftMargin).ToString().Replace(",", ".") + "cm",
                    (reportTopMargin).ToString().Replace(",", ".") + "cm",
                    (reportBottomMargin).ToString().Replace(",", ".") + "cm",
                    "1.00cm",
                    createPageHeader(),
                    createPageFooter()
                },
                ItemsElementName = new ItemsChoiceType77[]
                {
                    ItemsChoiceType77.PageWidth,
                    ItemsChoiceType77.PageHeight,
                    ItemsChoiceType77.LeftMargin,
                    ItemsChoiceType77.RightMargin,
                    ItemsChoiceType77.TopMargin,
                    ItemsChoiceType77.BottomMargin,
                    ItemsChoiceType77.ColumnSpacing,
                    ItemsChoiceType77.PageHeader,
                    ItemsChoiceType77.PageFooter
                }
            };

            return page;
        }

        /// <summary>
        /// Builds the page header, which is printed on the first and last pages, has the configured
        /// background colour (converted to an HTML colour string), and holds four text boxes, all
        /// starting at left 0 and spanning pageWidth.
        /// </summary>
        private PageSectionType createPageHeader()
        {
            PageSectionType pageHeader = new PageSectionType();

            /*pageHeader height, print*/
            /*styl*/
            StyleType style = new StyleType()
            {
                Items = new object[]
                {
                    System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageHeader.BackgroundColor)
                },
                ItemsElementName = new ItemsChoiceType4[]
                {
                    ItemsChoiceType4.BackgroundColor
                }
            };
            /*report items*/
            ReportItemsType pageHeaderReportItems = new ReportItemsType();

            List<TextRunType> data_orgTextRunList = new List<TextRunType>();             
            // Data run appended after the "Organizace: " caption run, so the box renders the
            // caption in bold and then the organisation value at 8pt.
            TextRunType data_orgTextRun = CreateTextRun("organizace_data", _generalReportRdlc.Organizace, "8pt", false, _generalReportRdlc.ReportSections.TableDetail.Font.FontFamily.Name.ToString());
            data_orgTextRunList.Add(data_orgTextRun);
            //Organizace je pevne nastaveno na 1/2 horni casti
            TextboxType organizaceTextBox = addTexBoxType("organizace_caption", "Organizace: ", 0, 0, pageWidth, _generalReportRdlc.ReportSections.PageHeader.Height / 2, "8pt", true, "Left", data_orgTextRunList);

            List<TextRunType> data_icoTextRunList = new List<TextRunType>();
            // Holds the IČ value, appended after the "IČ: " caption run in the same way as the
            // organisation.
            TextRunType data_icoTextRun = CreateTextRun("ico_caption", _generalReportRdlc.Ic, "8pt", false, _generalReportRdlc.ReportSections.TableDetail.Font.FontFamily.Name.ToString());
            data_icoTextRunList.Add(data_icoTextRun);
            //ICO je pevne nastavena na 1/2 horni casti
            TextboxType icoTextBox = addTexBoxType("ico_caption", "IČ: ", _generalReportRdlc.ReportSections.PageHeader.Height / 2, 0, pageWidth, _generalReportRdlc.ReportSections.PageHeader.Height / 2, "8pt", true, "Left", data_icoTextRunList);

            //nahore - nadpis
            TextboxType nadpisTextBox = addTexBoxType("nadpis", _generalReportRdlc.ReportSections.PageHeader.Nadpis, 0, 0, pageWidth, _generalReportRdlc.ReportSections.PageHeader.Height , "12pt", true, "Center");
  
            /*dateTimeTextBox*/
            TextboxType dateTimeTextBox = addTexBoxType("printDateTime", "=DateValue(Now())+ " + "\" (\"+" + "TimeValue(Now())+\")\"", 0, 0, pageWidth, _generalReportRdlc.ReportSections.PageHeader.Height, _generalReportRdlc.ReportSections.PageHeader.Font.SizeInPoints.ToString().Replace(",", ".") + "pt", false, "Right");

            pageHeaderReportItems.Items = new object[]
            {
                organizaceTextBox,
                nadpisTextBox,
                dateTimeTextBox,
                icoTextBox
            };
            // Height in mm, both print flags, style and items, paired by position with
            // ItemsChoiceType76 below.
            pageHeader.Items = new object[]
            {
                _generalReportRdlc.ReportSections.PageHeader.Height.ToString() + "mm",
                true,//print first
                true,//print last
                style,
                pageHeaderReportItems
            };
            pageHeader.ItemsElementName = new ItemsChoiceType76[]
            {
                ItemsChoiceType76.Height,
                ItemsChoiceType76.PrintOnFirstPage,
                ItemsChoiceType76.PrintOnLastPage,
                ItemsChoiceType76.Style,
                ItemsChoiceType76.ReportItems
            };

            return pageHeader;
        }

        /// <summary>
        /// Builds the page footer the same way as the header: a background colour, the report name
        /// on the left and the page number on the right. Both boxes span the full pageWidth and
        /// footer height and are told apart only by alignment.
        /// </summary>
        private PageSectionType createPageFooter()
        {
            PageSectionType pageFooter = new PageSectionType();

            /*pageFooter height, print*/
            /*styl*/
            StyleType style = new StyleType()
            {
                Items = new object[]
                {
                    System.Drawing.ColorTranslator.ToHtml(_generalReportRdlc.ReportSections.PageFooter.BackgroundColor)
                },
                ItemsElementName = new ItemsChoiceType4[]
                {
                    ItemsChoiceType4.BackgroundColor
                }
            };
            /*report items*/
            ReportItemsType pageFooterReportItems = new ReportItemsType();
            /*TextBox sestava*/
            TextboxType reportBoxForSestava = addTexBoxType("jmenoSestavy", _generalReportRdlc.JmenoSestavy, 0, 0, pageWidth, _generalReportRdlc.ReportSections.PageFooter.Height, "8pt", false, "Left");

            /*textbox strana*/
            List<TextRunType> strana_dataTextRunList = new List<TextRunType>();
            // RDL expression producing "current/total", e.g. "3/10", appended after the bold
            // "Strana: " caption.
            TextRunType strana_dataTextRun = CreateTextRun("pageNumber_data", "=CStr(Globals!PageNumber)+\"/\"+CStr(Globals!TotalPages)", "8pt", false, _generalReportRdlc.ReportSections.TableDetail.Font.FontFamily.Name.ToString());
            strana_dataTextRunList.Add(strana_dataTextRun);
            TextboxType strana_pageNumber = addTexBoxType("pageNumber_caption", "Strana: ", 0, 0, pageWidth, _generalReportRdlc.ReportSections.PageFooter.Height, "8pt", true, "Right", strana_dataTextRunList);

            // Only these two boxes go into the footer, in this order.
            pageFooterReportItems.Items = new object[]
            {
                reportBoxForSestava,
                strana_pageNumber
            };
            pageFooter.Items = new object[]
            {
                _generalReportRdlc.ReportSections.PageFooter.Height.ToString() + "mm",
                true,
                true,
                style,
                pageFooterReportItems
            };
            pageFooter.ItemsElementName = new ItemsChoiceType76[]
            {
                ItemsChoiceType76.Height,
                ItemsChoiceType76.PrintOnFirstPage,
                ItemsChoiceType76.PrintOnLastPage,
                ItemsChoiceType76.Style,
                ItemsChoiceType76.ReportItems
            };

            return pageFooter;
        }
        /// <summary>
        /// vytvori novy textRun
        /// </summary>
        /// <param name="name">nazev textRun</param>
        /// <param name="expression">vyraz pro vyhodnocesi</param>
        /// <param name="fontSize">velikost pisma</param>
        /// <param name="bold">zda je pismo tucne</param>
        /// <param name="fontFamily_Name">vybrany font</param>
        /// <returns></returns>
        public static TextRunType CreateTextRun(string name, string expression, string fontSize, bool bold, string fontFamily_Name)
        {
            // Builds a text run whose style always has FontSize and FontFamily and gets FontWeight
            // "Bold" only when bold is true. The name parameter is not written into the run.
            TextRunType textRun = new TextRunType();
            StyleType style = new StyleType();

            // Values and element names are collected in two lists that are extended together, so
            // their positions stay aligned when the optional weight is added.
            List<Object> itemsList = new List<object>();
            List<ItemsChoiceType4> itemsChoiceType4List = new List<ItemsChoiceType4>();
            itemsList.AddRange(new Object[] {
                fontSize,
                fontFamily_Name
            });
            itemsChoiceType4List.AddRange(new ItemsChoiceType4[]
            {
                ItemsChoiceType4.FontSize,
                ItemsChoiceType4.FontFamily
            });
            if (bold)
            {
                itemsList.Add("Bold");
                itemsChoiceType4List.Add(ItemsChoiceType4.FontWeight);
            }
            style.Items = itemsList.ToArray();
            style.ItemsElementName = itemsChoiceType4List.ToArray();
            // The expression is stored as a string value. A leading "=" makes it an RDL
            // expression, as in the page-number run; otherwise it is literal text.
            LocIDStringWithDataTypeAttribute value = new LocIDStringWithDataTypeAttribute()
            {
                DataType = StringWithDataTypeAttributeDataType.String,
                DataTypeSpecified = true,
                EvaluationMode = EvaluationModeType.Auto, //promenne se vypocitavaji ve vychozim stavu
                Value = expression
            };
            textRun.Items = new object[]
            {
                style,
                value
            };
            textRun.ItemsElementName = new ItemsChoiceType11[]
            {
                ItemsChoiceType11.Style,
                ItemsChoiceType11.Value
            };

            return textRun;
        }

        /// <summary>
        /// Convenience overload for a text box with a single run; it passes an empty extra-run
        /// list.
        /// </summary>
        private TextboxType addTexBoxType(string name, string expression, double top, double left, double width, double height, string fontSize, bool bold, string textAlign)
        {
            return addTexBoxType(name, expression, top, left, width, height, fontSize, bold, textAlign, new List<TextRunType>());
        }

        private TextboxType addTexBoxType(string name, string expression, double top, double left, double width, double height, string fontSize, bool bold, string textAlign, List<TextRunType> textRunTypeToAdd)
        {
            TextboxType textBoxType = new TextboxType();
            StyleType style = new StyleType();
            ParagraphsType paragraphsType = new ParagraphsType();
            ParagraphType paragraph = new ParagraphType();
            StyleType styleParagraph = new StyleType();
            TextRunsType textRunsType = new TextRunsType();
            TextRunType textRun = new TextRunType();
            StyleType styleTextRunType = new StyleType();
            // Style lists for the caption run. Its font family always comes from the table detail
            // font, and only its size and weight come from the parameters.
            List<ItemsChoiceType4> itemsChoiceType4TextRunType = new List<ItemsChoiceType4>();
            List<Object> itemsList = new List<object>();
            /*textun*/
            itemsList.AddRange(new Object[] {
                fontSize, 
                _generalReportRdlc.ReportSections.TableDetail.Font.FontFamily.Name.ToString()
            });
            /*textrun*/
            itemsChoiceType4TextRunType.AddRange(new ItemsChoiceType4[]
            {
                                    ItemsChoiceType4.FontSize,
                                    ItemsChoiceType4.FontFamily
            });

            /*textrun -bold*/
            if (bold)
            {
                itemsList.Add("Bold");
                itemsChoiceType4TextRunType.Add(ItemsChoiceType4.FontWeight);
            }
            styleTextRunType.Items = itemsList.ToArray();
            styleTextRunType.ItemsElementName = itemsChoiceType4TextRunType.ToArray();
            // Same value construction as CreateTextRun, using the caption expression.
            LocIDStringWithDataTypeAttribute value = new LocIDStringWithDataTypeAttribute()
            {
                DataType = StringWithDataTypeAttributeDataType.String,
                DataTypeSpecified = true,
                EvaluationMode = EvaluationModeType.Auto, //promenne se vypocitavaji ve vychozim stavu
                Value = expression
            };
            /*TextRun*/
            textRun.Items = new object[]
            {
                styleTextRunType,
                value
            };
            textRun.ItemsElementName = new ItemsChoiceType11[]
            {
                ItemsChoiceType11.Style,
                ItemsChoiceType11.Value
            };

            // The caption run goes first and any extra runs follow in the given order, which is
            // why "Organizace: " precedes the organisation data within one paragraph.
            List<TextRunType> textRunTypeList = new List<TextRunType>();
            textRunTypeList.Add(textRun);
            if (textRunTypeToAdd.Count > 0) //caption (Organizace, ICO)
            {
                textRunTypeList.AddRange(textRunTypeToAdd.ToArray());
            }

            textRunsType.TextRun = textRunTypeList.ToArray();
            /*Styl*/
            style.Items = new object[]
            {
                textAlign
            };
            style.ItemsElementName = new ItemsChoiceType4[]
            {
                ItemsChoiceType4.TextAlign
            };
            /*Paragraph*/
            paragraph.Items = new object[]
            {
                /*Textrun*/
                textRunsType,
                /*Styl*/
                style
            };
            paragraph.ItemsElementName = new ItemsChoiceType12[]
            {
                ItemsChoiceType12.TextRuns,
                ItemsChoiceType12.Style
            };
            paragraphsType.Paragraph = new ParagraphType[] { paragraph };
            // Text box style: text is vertically centred and padded on all four sides with
            // RdlcConstant.CellPadding; the five values match the five element names below by
            // position.
            styleParagraph.Items = new object[]
            {
                "Middle",
                RdlcConstant.CellPadding,
                RdlcConstant.CellPadding,
                RdlcConstant.CellPadding,
                RdlcConstant.CellPadding
            };
            styleParagraph.ItemsElementName = new ItemsChoiceType4[]
                {
                    ItemsChoiceType4.VerticalAlign,
                    ItemsChoiceType4.PaddingLeft,
                    ItemsChoiceType4.PaddingRight,
                    ItemsChoiceType4.PaddingTop,
                    ItemsChoiceType4.PaddingBottom
                };
            textBoxType.Name = name;
            // Every box can grow, is kept together and has ZIndex 1. The position and size values
            // get "mm" with the comma replaced by a dot; only left is rounded, to one decimal,
            // e.g. 12.345 becomes "12.3mm".
            textBoxType.Items = new object[]
            {
                true,
                true,
                1u,
                top.ToString().Replace(",", ".") + "mm",
                Math.Round(left, 1).ToString().Replace(",", ".") + "mm",
                height.ToString().Replace(",", ".") + "mm",
                width.ToString().Replace(",", ".") + "mm",
                styleParagraph,
                paragraphsType
            };
            textBoxType.ItemsElementName = new ItemsChoiceType14[]
            {
                ItemsChoiceType14.CanGrow,
                ItemsChoiceType14.KeepTogether,
                ItemsChoiceType14.ZIndex,
                ItemsChoiceType14.Top,
                ItemsChoiceType14.Left,
                ItemsChoiceType14.Height,
                ItemsChoiceType14.Width,
                ItemsChoiceType14.Style,
                ItemsChoiceType14.Paragraphs
            };

            return textBoxType;
        }


        /// <summary>
        /// zapise report Rdl zvoleneho typu do stream-u
        /// </summary>
        /// <param name="stream"></param>
        public void WriteXml(Stream stream)
        {
            // Serializer for the Rdl2008.Report type, created on each call.
            XmlSerializer serializer = new XmlSerializer(typeof(CYVETO.XAMLControls.Reports.Rdl2008.Report));
            Report report = createReport();
            // Writes the whole definition into the caller's stream, which this method neither
            // flushes nor closes.
            serializer.Serialize(stream, report);
            return;
        }
    }
}

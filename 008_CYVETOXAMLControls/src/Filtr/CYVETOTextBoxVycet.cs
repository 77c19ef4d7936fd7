/*
 * Text box with a three-dots button that opens a popup for picking several values for an "in"
 * style filter. It belongs to a CYVETOControlWhere. The list of offered values is built lazily on
 * the first button press or the first user edit, and is then cached. How that list is built
 * depends on the owner: drop-down items (code plus description), a code list's own view or its
 * distinct display values, or distinct values from the owner grid's data or from a database query.
 * User-typed text is turned into sqlExpression, and the popup writes its choice back through Fill.
 * ObjectValue prefers sqlExpression and falls back to the raw Text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.CYVETOFramework;
using static CYVETO.WinControls.Custom.DropDownSeznam;
using CYVETO.XAMLControls.Basic;
using static CYVETO.XAMLControls.Basic.IsValidBaseControl;
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;

namespace CYVETO.XAMLControls.Filtr
{
    /// <summary>
    /// Textbox s tlačitkem pro otevreni Popupu s nabídkou hodnota pro výcet
    /// </summary>
    public class CYVETOTextBoxVycet : CYVETOTextBox, IDropDownControl
    {
        /// <summary>
        /// Decides whether the code-list branch uses the full code-list view with all its columns,
        /// or only a distinct list of display values.
        /// </summary>
        private bool veVyctuCiselnikuZobrazitVsechnySloupce = true;
        public CYVETOControlWhere MainControlWhere = null;
        public DataTable CYVETOSelectedRows = null;
        private popupWindow winPopup = null;
        /// <summary>
        /// Cached source for the popup list. Once it is non-null, createVycetDataSource returns
        /// true at once and never rebuilds it.
        /// </summary>
        private DataView vycetDataSource = null;
        /// <summary>
        /// The defaults "value" and "kod" are also written literally into the text-change handler's
        /// Select filter. This only works because the drop-down branch keeps these names.
        /// </summary>
        private string valueColumnName = "value";
        private string kodColumnName = "kod";
        /// <summary>
        /// Null means "same as the value column", as resolved by IdColumnName.
        /// </summary>
        private string idColumnName = null;
        private bool useKodColumn = false;
        private string[] datasetNames = null;
        private string[] publicNames = null;

        /// <summary>
        /// objekt kvuli vyhledavani prave pro distinct
        /// </summary>
        public IDataSource ObjektProLoad_gridu = null;

        /// <summary>
        /// pro prirazeni datasource gridu (neda se pouzit ObjektProLoad_gridu protoze na formulari se nic nefetchuje kde se to nacita i z guiobjektu)
        /// </summary>
        public DataTable OwnerGridDataSource = null;

        /// <summary>
        /// Filter value sent onward, such as codes instead of descriptions for drop-downs. Null
        /// means that ObjectValue falls back to Text.
        /// </summary>
        private string sqlExpression = null;

        /// <param name="mainControlWhere"></param>
        public CYVETOTextBoxVycet(CYVETOControlWhere mainControlWhere)
        {
            MainControlWhere = mainControlWhere;
            // Configures the popup button: vycetPopUpControl shown in a sizable 300x465 window
            // with OK/Cancel. BeforeClick returns createVycetDataSource's result, so a list source
            // is attempted before every click.
            AddButtonParameters tmpParams = new AddButtonParameters();
            tmpParams.UID = "vycetButton";
            tmpParams.ToolTip = "Vybrat...";
            tmpParams.ButtonType = AddButtonParameters.ButtonTypeEnum.ThreeDots;
            tmpParams.ControlToPopupType = typeof(vycetPopUpControl);
            tmpParams.UseButtonsOKZrus = true;
            tmpParams.IsPopupSizable = true;
            tmpParams.DefaultPopupWidth = 300;
            tmpParams.DefaultPopupHeight = 465;
            tmpParams.BeforeClick += new AddButtonParameters.BeforeButtonClickHandler(txtVycet_BeforeClick);
            tmpParams.ButtonClick += new AddButtonParameters.ButtonClickHandler(txtVycet_ButtonClick);
            this.CYVETOTextChanged += new CYVETOTextChangedEventHandler(cyvetoTextBoxVycet_CYVETOTextChanged);
            DrzetMistoProIkonuStavu = false;
            AddButton(tmpParams);
            VeVyctuCiselnikuZobrazitVsechnySloupce = true;
        }

        #region public properties

        public event CYVETOTextChangedEventHandler VycetChanged;

        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cyvetoTextBoxVycet_CYVETOTextChanged(object sender, CYVETOTextChangedEventArgs e)
        {
            // Only user edits recompute sqlExpression. A change flagged as programmatic leaves it
            // alone, so a value stored by Fill, which sets sqlExpression before Text, is kept
            // through such a change.
            if (!e.VyvolanoProgramove)
            {
                sqlExpression = null;
                // Empty or whitespace text leaves sqlExpression null, so ObjectValue then returns
                // Text.
                if (!String.IsNullOrWhiteSpace(Text))
                {
                    if (MainControlWhere is CYVETODropDownWhere)
                    {
                        // Drop-down owners need codes rather than descriptions. Each ';'-separated
                        // description is looked up in the list built from the drop-down items.
                        string[] splitedText = Text.Split(new char[]{';'}, StringSplitOptions.RemoveEmptyEntries);
                        createVycetDataSource();
                        DataRow[] drs;
                        foreach (string SplitedTextItem in splitedText)
                        {
                            // Single quotes are doubled because the description is embedded in a
                            // DataTable.Select string literal. For example, O'Neil becomes
                            // 'O''Neil'.
                            drs = vycetDataSource.Table.Select("value = '" + SplitedTextItem.Trim().Replace("'", "''") + "'");
                            if (drs != null && drs.Length > 0)
                            {
                                sqlExpression += drs[0]["kod"].ToString() + "; ";
                            }
                            else
                            {
                                // Text that matches no description is passed through as typed. For
                                // "Alpha; X" where Alpha has code A, the result is "A; X".
                                sqlExpression += SplitedTextItem.Trim() + "; ";
                            }
                        }
                        // Text made only of separators such as ";;" yields no entries, so
                        // sqlExpression is still null here. Otherwise the trailing "; " is
                        // removed.
                        if (sqlExpression != null)
                        {
                            sqlExpression = sqlExpression.Trim().Trim(new char[] { ';' });
                        }
                    }
                    else
                    {
                        // For other owner types, the typed text is used as the filter expression
                        // unchanged.
                        sqlExpression = this.Text;
                    }
                }
            }

            // Raised for every text change, whether made by the user or by code.
            if (VycetChanged != null)
            {
                VycetChanged(this, e);
            }
        }

        /// <summary>
        /// Tlačítko pro otevření popupu s výběrem výčtu
        /// </summary>
        /// <param name="param"></param>
        void txtVycet_ButtonClick(AddButtonParameters param)
        {
            if (param.ControlToPopupType != null)
            {
                // The popup window is created once and reused, and Init is called again on each
                // open to bind it to this control.
                if (winPopup == null)
                {
                    winPopup = new popupWindow(param, true);
                }
                winPopup.Init(this);
                winPopup.NadpisNadForm = "Vícenásobný výběr výčtu hodnot";
                winPopup.Show();
            }
        }

        /// <summary>
        /// The attribute is designer metadata only. The actual initial value comes from the field
        /// initializer and the constructor.
        /// </summary>
        [DefaultValue(true)]
        public bool VeVyctuCiselnikuZobrazitVsechnySloupce
        {
            get { return veVyctuCiselnikuZobrazitVsechnySloupce; }
            set { veVyctuCiselnikuZobrazitVsechnySloupce = value; }
        }

        internal DataView VycetDataSource
        {
            get
            {
                return vycetDataSource;
            }
        }

        public string ValueColumnName
        {
            get
            {
                return valueColumnName;
            }
        }

        public string KodColumnName
        {
            get { return kodColumnName; }
        }

        public string IdColumnName
        {
            get
            {
                // In the code-list branch this becomes the list's KeyField, and in the drop-down
                // branch the kod column.
                if (idColumnName == null)
                {
                    return valueColumnName;
                }
                else
                {
                    return idColumnName;
                }
            }
        }

        public bool UseKodColumn
        {
            get { return useKodColumn; }
        }

        public string[] DatasetNames
        {
            get
            {
                // Without explicit dataset names, the popup gets a single column, which is the
                // value column.
                if (datasetNames == null)
                {
                    return new string[] { valueColumnName };
                }
                else
                {
                    return datasetNames;
                }
            }
        }

        public string[] PublicNames
        {
            get
            {
                // The fallback caption is the owner control's PolozkaCZ, so MainControlWhere must
                // not be null when this is read.
                if (publicNames == null)
                {
                    return new string[] { MainControlWhere.PolozkaCZ };
                }
                else
                {
                    return publicNames;
                }
            }
        }
        #endregion

        #region public methods

        /// <param name="param"></param>
        /// <returns></returns>
        bool txtVycet_BeforeClick(AddButtonParameters param)
        {
            return createVycetDataSource();
        }
             
        /// <returns></returns>
        private bool createVycetDataSource()
        {
            // The cached view short-circuits the method. The branches below run in a fixed order,
            // and each later one is skipped once result is true.
            bool result = vycetDataSource != null;
            if (!result)
            {
                bool sort = false;
                DataTable dtForVycetView = null;

                #region CYVETODropDownWhere
                if (MainControlWhere is CYVETODropDownWhere)
                {
                    dtForVycetView = new DataTable();
                    dtForVycetView.Columns.Add(KodColumnName);
                    dtForVycetView.Columns.Add(ValueColumnName);
                    // Marks that values carry separate codes. The kod column becomes the
                    // identifier the popup returns.
                    useKodColumn = true;
                    idColumnName = KodColumnName;
                    DataRow newRow;
                    foreach (DDItem DDItem in ((CYVETODropDownWhere)MainControlWhere).txtOd.DDItems.Items)
                    {
                        newRow = dtForVycetView.NewRow();
                        newRow[KodColumnName] = DDItem.Kod;
                        newRow[ValueColumnName] = DDItem.Popis;
                        dtForVycetView.Rows.Add(newRow);
                    }
                    sort = true;
                    result = true;
                }
                #endregion

                #region CYVETOCiselnikWhere
                if (!result && MainControlWhere is CYVETOCiselnikWhere)
                {
                    CYVETOCiselnik tmpCiselnik = ((CYVETOCiselnikWhere)MainControlWhere).txtOd;
                    // The code list is loaded on demand so that CurrentDataView has rows before it
                    // is used or copied.
                    if (!tmpCiselnik.NacteniDatProbehlo)
                    {
                        tmpCiselnik.LoadSeznam(false, true);
                    }

                    if (VeVyctuCiselnikuZobrazitVsechnySloupce)
                    {
                        // The popup shows the code list's own view with its key, display and
                        // column names. The sort flag stays false, so that view's existing order
                        // is kept.
                        idColumnName = tmpCiselnik.KeyField;
                        valueColumnName = tmpCiselnik.DisplayField;
                        datasetNames = tmpCiselnik.DataSetNames;
                        publicNames = tmpCiselnik.PublicNames;
                        vycetDataSource = tmpCiselnik.CurrentDataView;
                    }
                    else
                    {
                        // Only the distinct display values go into a new single-column table,
                        // which is then sorted by that column.
                        dtForVycetView = new DataTable();
                        dtForVycetView.Columns.Add(ValueColumnName);
                        getDisctinctFromTable(tmpCiselnik.CurrentDataView, dtForVycetView, ValueColumnName, tmpCiselnik.DisplayField);
                        sort = true;
                    }
                    result = true;
                }
                #endregion

                #region Data vs database
                // Fallback for plain columns. It prefers the owner grid's already loaded data, and
                // only queries the database when that is absent.
                if (!result)
                {
                    DataView loadedDataView = null;
                    if (MainControlWhere.OwnerGridDataSource != null)
                    {
                        loadedDataView = MainControlWhere.OwnerGridDataSource.DefaultView;
                    }
                    if (loadedDataView == null && MainControlWhere.ObjektProLoad_gridu != null && !String.IsNullOrWhiteSpace(MainControlWhere.ObjektProLoad_gridu.SQLObjectName))
                    {
                        try
                        {
                            // Asks the data store for the distinct non-null values of the owner's
                            // SQL column expression in its SQL object.
                            loadedDataView = CYVETODataCommunication.GetDataTableFromDataStoreVS2010(MainControlWhere.ObjektProLoad_gridu.SQLObjectName,
                                Session.Current.ID, null,
                                " " + MainControlWhere.GetRightSQLColumnExpression() + " is not null ",
                                new CYVETODataCommunication.CYVETODataProviderParameters("select", " select distinct " + MainControlWhere.GetRightSQLColumnExpression() + " ")).DefaultView;
                        }
                        catch (Exception ex)
                        {
                            // A failed query is swallowed. The error is reported to the user only
                            // when Enviroment.JsemNaProseku() is true, and otherwise the method
                            // falls through to the "unsupported" message.
                            if (Enviroment.JsemNaProseku())
                            {
                                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex);
                            }
                        }
                    }
                    if (loadedDataView != null)
                    {
                        dtForVycetView = new DataTable();
                        // The new column copies the source column's data type, so sorting follows
                        // that type, for example numbers order as 2, 10 rather than "10", "2".
                        dtForVycetView.Columns.Add(ValueColumnName, loadedDataView.Table.Columns[MainControlWhere.UID].DataType);
                        getDisctinctFromTable(loadedDataView, dtForVycetView, ValueColumnName, MainControlWhere.UID);
                        sort = true;
                        result = true;
                    }
                }
                #endregion

                if (result)
                {
                    if (dtForVycetView != null)
                    {
                        // Only the branches that built a fresh table replace the view. The full
                        // code-list branch already assigned vycetDataSource directly.
                        vycetDataSource = dtForVycetView.DefaultView;
                    }
                    if (sort)
                    {
                        vycetDataSource.Sort = ValueColumnName;
                    }
                }
                else
                {
                    // Tells the user that only a manually typed list is supported for this item.
                    // The method returns false, and the next call tries again because nothing was
                    // cached.
                    MessageBox.Show("Pro tuto položku je podporován pouze ručně zadaný výčet.");
                }
            }
            return result;
        }

        /// <summary>
        /// Metoda pro zjištění distinct hodnot do kontrolního datového zdroje
        /// </summary>
        /// <param name="source">zdrojová hodnota</param>
        /// <param name="dtForVycetView">nastavovaná hodnota s distinct hodnotami</param>
        /// <param name="distinctColumn">název sloupce v cílové tabulce</param>
        /// <param name="sourceColumn">název sloupce ve zdrojové tabulce</param>
        private void getDisctinctFromTable(DataView source, DataTable dtForVycetView, string distinctColumn, string sourceColumn)
        {
            // This temporarily replaces any RowFilter already on the source view, including the
            // code list's or owner grid's view, and restores it afterwards.
            string originalRowFilter = source.RowFilter;
            source.RowFilter = sourceColumn + " is not null";
            // Distinct compares the dc<object> wrappers, so duplicate detection follows that
            // type's equality.
            IEnumerable<dc<object>> distinctLoadedDataView = source.Cast<DataRowView>().Select(dRow => new dc<object>(dRow[sourceColumn])).Distinct();
            DataRow drNew;
            foreach (dc<object> d in distinctLoadedDataView)
            {
                // Wrappers whose ColumnValue is null add no row, in addition to the RowFilter that
                // excludes null cells.
                if (d.ColumnValue != null)
                {
                    drNew = dtForVycetView.NewRow();
                    drNew[distinctColumn] = d.ColumnValue;
                    dtForVycetView.Rows.Add(drNew);
                }
            }
            source.RowFilter = originalRowFilter;
        }
        #endregion

        #region IDropDownControl Members

        /// <summary>
        /// Vraci text ovladaciho prvku
        /// </summary>
        public string TextValue
        {
            get
            {
                return Text;
            }
        }

        /// <summary>
        /// Vraci objekt ovladaciho prvku
        /// </summary>
        public object ObjectValue
        {
            get
            {
                // Returns the translated expression when there is one, otherwise the visible text.
                return sqlExpression == null ? Text : sqlExpression;
            }
        }

        /// <summary>
        /// hodnota sqlExpression
        /// </summary>
        public string SqlExpression
        {
            get
            {
                return sqlExpression;
            }
            set
            {
                sqlExpression = value;
            }
        }

        /// <summary>
        /// Instance prvku, ktera je obsazena v popup formulari
        /// </summary>
        /// <param name="selectedText">Text zvoleny v popup formulari</param>
        /// <param name="selectedValue">Value zvolena v popup formulari</param>
        public virtual void Fill(string selectedText, object selectedValue, object flags)
        {
            // With no value from the popup, the selected text itself becomes the expression. Text
            // is set last, after sqlExpression is ready.
            if (selectedValue == null)
            {
                sqlExpression = selectedText;
            }
            else
            {
                sqlExpression = selectedValue.ToString();
            }
            Text = selectedText;
        }

        /// <summary>
        /// Zavre aktualne otevreny popup 
        /// </summary>
        public virtual void ClosePopup()
        {
            // Does nothing if the popup has never been opened.
            if (winPopup != null)
            {
                winPopup.Close();
            }
        }
        #endregion IDropDownControl Members
    }
}

/*
 * Builds one filter row in a 24-pixel-high grid, with a checkbox in a 30-pixel column, a label in
 * a 160-pixel column that callers can resize, and a value-entry control in the remaining column.
 * SestavControl picks that value control from a type or a mapping object, connects its change
 * event, and hosts WinForms controls through a WindowsFormsHost. VratPodminkyFiltru reads the
 * control back into an NH_VratPodminkyFiltru holding the SQL and CZ expressions, per-item
 * conditions and extra parameters. NastavPodminkyFiltru pushes a saved item condition back into
 * the row. NH_VratPodminkyFiltru is serializable and stores its parameter dictionary for XML as
 * parallel key and value arrays.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Automation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Data;
using CYVETO.XAMLControls.Basic;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Prizpusobeni;
using CYVETO.XAMLControls.Filtr;
using CYVETO.CYVETOFramework;
using CYVETODataProviderParameters = CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters;

namespace CYVETO.XAMLControls.Filtr
{
    /// <summary>
    /// SestavControl must run before VratPodminkyFiltru, SmazPodminkyFiltru, NastavPodminkyFiltru
    /// with a non-null argument, or the DoSimplu setter, because those use the checkbox and value
    /// control that SestavControl creates.
    /// </summary>
    public class CYVETOWhereableItem : CYVETOUserControl
    {
        #region Nested types

        /// <summary>
        /// Carries what VratPodminkyFiltru reads from a row: the SQL and CZ expressions, a list of
        /// per-item conditions and extra provider parameters; Clone makes an independent copy of
        /// the list and the dictionary.
        /// </summary>
        [Serializable]
        public class NH_VratPodminkyFiltru
        {
            /// <summary>
            /// XmlSerializer needs a parameterless constructor; the field initializers supply the
            /// defaults.
            /// </summary>
            public NH_VratPodminkyFiltru()
            {
            }

            /// <summary>
            /// Sets only the display name from filterType; the FilterType field is not assigned
            /// here and keeps its SQL initializer.
            /// </summary>
            public NH_VratPodminkyFiltru(CYVETOFilterPanel.FilterTypeEnum filterType)
            {
                if (filterType == CYVETOFilterPanel.FilterTypeEnum.Grid)
                    NazevFiltru = "Filtr";
                else
                    NazevFiltru = "Vstupní výběr";
            }

            /// <summary>
            /// Neither constructor assigns this field, so it stays SQL unless code sets it
            /// directly.
            /// </summary>
            public CYVETOFilterPanel.FilterTypeEnum FilterType = CYVETOFilterPanel.FilterTypeEnum.SQL;
            public string NazevFiltru = "Vstupní výběr";

            public bool IsSimple = false;

            public bool LogickyOperatorOR = false;
            public string VyrazSQL = null;
            public string VyrazCZ = null;
            public bool IsDefault = false;
            public bool IsCount = false;

            /// <summary>
            /// Copies the scalar fields, clones each condition item into a new list and rebuilds
            /// AdditionalParams entry by entry. A null list or a null dictionary stays null in the
            /// copy. Parameter values are object references, so the copy shares them.
            /// </summary>
            public NH_VratPodminkyFiltru Clone()
            {
                // The name that this constructor derives from FilterType is replaced with this
                // instance's NazevFiltru right after.
                NH_VratPodminkyFiltru result = new NH_VratPodminkyFiltru(this.FilterType);
                result.NazevFiltru = this.NazevFiltru;
                result.LogickyOperatorOR = this.LogickyOperatorOR;
                result.VyrazSQL = this.VyrazSQL;
                result.VyrazCZ = this.VyrazCZ;
                result.IsDefault = this.IsDefault;
                result.IsCount = this.IsCount;
                result.IsSimple = this.IsSimple;
                if (this.VyberovePodminkyPolozky != null)
                {
                    result.VyberovePodminkyPolozky = new List<VyberovePodminkyPrvku>();
                    foreach (var item in this.VyberovePodminkyPolozky)
                        result.VyberovePodminkyPolozky.Add(item.Clone());
                }

                if (this.AdditionalParams != null)
                {
                    result.AdditionalParams = new CYVETODataProviderParameters();
                    foreach (KeyValuePair<string, object> keyValue in this.AdditionalParams)
                        result.AdditionalParams.Add(keyValue.Key, keyValue.Value);
                }
                
                return result;
            }
            #region Nested types

            /// <summary>
            /// XmlInclude lets the serializer write the date control's selected-value type when it
            /// sits in the object-typed HodnotaOdSQL or HodnotaDoSQL fields.
            /// </summary>
            [Serializable, System.Xml.Serialization.XmlInclude(typeof(CYVETOTextBoxDateWhereControl.CYVETOTextBoxDateWhereControlSelectedValue))]
            public class VyberovePodminkyPrvku
            {
                public VyberovePodminkyPrvku Clone()
                {
                    // A field-by-field copy; the two object-typed values are copied as references,
                    // so the clone shares those objects.
                    return new VyberovePodminkyPrvku(this.IsSimple, this.PolozkaSQL, this.OperatorSQL, this.HodnotaOdSQL, this.HodnotaDoSQL, this.HodnotaVyctuSql, this.HodnotaVyctuCZ, this.CelyVyraz);
                }
                /// <summary>
                /// Needed by XmlSerializer to create items while reading a list.
                /// </summary>
                public VyberovePodminkyPrvku()
                {
                }

                public VyberovePodminkyPrvku(bool isSimple, string polozkaSQL, CYVETOWhereOperators.OperatorsEnum operatorSQL, object hodnotaOdSQL, object hodnotaDoSQL, string hodnotaVyctuSql, string hodnotaVyctuCZ, string celyVyraz)
                {
                    this.IsSimple = isSimple;
                    this.PolozkaSQL = polozkaSQL;
                    this.OperatorSQL = operatorSQL;
                    this.HodnotaOdSQL = hodnotaOdSQL;
                    this.HodnotaDoSQL = hodnotaDoSQL;
                    this.HodnotaVyctuSql = hodnotaVyctuSql;
                    this.HodnotaVyctuCZ = hodnotaVyctuCZ;
                    this.CelyVyraz = celyVyraz;
                }

                public bool IsSimple = false;
                public string PolozkaSQL = null;
                public CYVETOWhereOperators.OperatorsEnum OperatorSQL = CYVETOWhereOperators.OperatorsEnum.JeRovno;
                /// <summary>
                /// VratPodminkyFiltru fills these two from VratHodnotuOd and VratHodnotuDo for
                /// every operator except Vycet, which uses the two HodnotaVyctu strings instead.
                /// </summary>
                public object HodnotaOdSQL = null;
                public object HodnotaDoSQL = null;
                /// <summary>
                /// Filled from VratHodnotuVyctu(false) and VratHodnotuVyctu(true) when the operator
                /// is Vycet.
                /// </summary>
                public string HodnotaVyctuSql = null;
                public string HodnotaVyctuCZ = null;
                /// <summary>
                /// Holds the control's SQL expression; NastavPodminkyFiltru passes only this value
                /// to RozeberVyraz for controls that are not CYVETOControlWhere.
                /// </summary>
                public string CelyVyraz = null;
            }
            #endregion
            public List<VyberovePodminkyPrvku> VyberovePodminkyPolozky = null;

            /// <summary>
            /// Keep one half of the parameter data received through the array properties until the
            /// matching other half arrives.
            /// </summary>
            private string[] additionalParamsKeys = null;
            private object[] additionalParamsValues = null;

            //Not Serializable - Serialization provedena pomocí additionalParamsKeys + additionalParamsValues
            [System.Xml.Serialization.XmlIgnore]
            public CYVETODataProviderParameters AdditionalParams = null;

            /// <summary>
            /// Returns null for a missing or empty dictionary. Otherwise the keys are copied into
            /// an array that pairs with AdditionalParamsValues by index.
            /// </summary>
            public string[] AdditionalParamsKeys
            {
                get
                {
                    string[] result = null;
                    if (this.AdditionalParams != null && this.AdditionalParams.Count > 0)
                    {
                        result = new string[this.AdditionalParams.Count];
                        this.AdditionalParams.Keys.CopyTo(result, 0);
                    }
                    return result;
                }
                // The pending values half goes with the new keys. Example: the serializer sets
                // keys ["a","b"] while values are still null, so the keys are parked; setting
                // values [1,2] later builds {a:1, b:2}.
                set
                {
                    setAdditionalParams(value, this.additionalParamsValues);
                }
            }
            public object[] AdditionalParamsValues
            {
                get
                {
                    object[] result = null;
                    if (this.AdditionalParams != null && this.AdditionalParams.Count > 0)
                    {
                        result = new object[this.AdditionalParams.Count];
                        this.AdditionalParams.Values.CopyTo(result, 0);
                    }
                    return result;
                }
                // Mirrors the keys setter, pairing the new values with any keys already parked.
                set
                {
                    setAdditionalParams(this.additionalParamsKeys, value);
                }

            }
            /// <summary>
            /// Builds the dictionary only when both arrays are non-null, non-empty and of equal
            /// length. Otherwise it parks both arrays and sets AdditionalParams to null. Example:
            /// keys of length 2 with values of length 3 are parked, and AdditionalParams becomes
            /// null.
            /// </summary>
            private void setAdditionalParams(string[] _additionalParamsKeys, object[] _additionalParamsValues)
            {
                if (_additionalParamsKeys != null && _additionalParamsValues != null && _additionalParamsKeys.Length == _additionalParamsValues.Length && _additionalParamsKeys.Length > 0)
                {
                    // An existing dictionary is cleared and refilled rather than replaced.
                    if (this.AdditionalParams == null)
                        this.AdditionalParams = new CYVETODataProviderParameters();
                    else
                        this.AdditionalParams.Clear();
                    int index = 0;
                    foreach (string key in _additionalParamsKeys)
                    {
                        this.AdditionalParams.Add(key, _additionalParamsValues[index]);
                        index++;
                    }
                    // The parked halves are dropped once they have been turned into the
                    // dictionary, so a later single-half set starts again from nothing.
                    this.additionalParamsKeys = null;
                    this.additionalParamsValues = null;
                }
                else
                {
                    this.additionalParamsKeys = _additionalParamsKeys;
                    this.additionalParamsValues = _additionalParamsValues;
                    // While one half is pending, any earlier dictionary is discarded.
                    this.AdditionalParams = null;
                }
            }

            /// <summary>
            /// Adds an item only when it has content: a lower value, either list string or the full
            /// expression. An upper value alone does not count. Example: everything null except
            /// hodnotaDoSQL adds nothing. The list is created on the first accepted item.
            /// </summary>
            public void PridejPodminkuPolozky(bool isSimple, string polozkaSQL, CYVETOWhereOperators.OperatorsEnum operatorSQL, object hodnotaOdSQL, object hodnotaDoSQL, string hodnotaVyctuSql, string hodnotaVyctuCZ, string celyVyraz)
            {
                if (hodnotaOdSQL != null || !string.IsNullOrEmpty(hodnotaVyctuSql) || !string.IsNullOrEmpty(hodnotaVyctuCZ) ||
                    !string.IsNullOrEmpty(celyVyraz))
                {
                    if (this.VyberovePodminkyPolozky == null)
                        this.VyberovePodminkyPolozky = new List<VyberovePodminkyPrvku>();
                    this.VyberovePodminkyPolozky.Add(new VyberovePodminkyPrvku(isSimple, polozkaSQL, operatorSQL,hodnotaOdSQL, hodnotaDoSQL, hodnotaVyctuSql, hodnotaVyctuCZ, celyVyraz));
                }
            }

            /// <summary>
            /// Ignores null and stores the given item itself, not a copy.
            /// </summary>
            public void PridejPodminkuPolozky(VyberovePodminkyPrvku podminkyPrvku)
            {
                if (podminkyPrvku != null)
                {
                    if (this.VyberovePodminkyPolozky == null)
                        this.VyberovePodminkyPolozky = new List<VyberovePodminkyPrvku>();
                    this.VyberovePodminkyPolozky.Add(podminkyPrvku);
                }
            }

            /// <summary>
            /// Returns the first item whose PolozkaSQL equals uid, ignoring letter case and
            /// surrounding whitespace, or null when uid is empty or there are no items. Example:
            /// uid " ABC " matches PolozkaSQL "abc".
            /// </summary>
            public VyberovePodminkyPrvku VratPodminkyPrvku(string uid)
            {
                VyberovePodminkyPrvku result = null;
                if (!String.IsNullOrEmpty(uid) && this.VyberovePodminkyPolozky != null && this.VyberovePodminkyPolozky.Count > 0)
                {
                    foreach (VyberovePodminkyPrvku podminkyPrvku in this.VyberovePodminkyPolozky)
                        if (podminkyPrvku.PolozkaSQL.ToLower().Trim() == uid.ToLower().Trim())
                        {
                            result = podminkyPrvku;
                            break;
                        }
                }
                return result;
            }
        }

        /// <summary>
        /// Tells VratPodminkyFiltru whether to fill VyrazSQL, VyrazCZ or both.
        /// </summary>
        public enum VratPodminkyFiltruEnum
        {
            PouzeSQL = 0,
            PouzeCZ = 1,
            Oboje = 2
        }

        #endregion

        /// <summary>
        /// Only the grid layout is built here: a fixed 30-pixel column, a 160-pixel label column
        /// and a column taking the remaining width, in one 24-pixel row. The child controls are
        /// added by SestavControl.
        /// </summary>
        public CYVETOWhereableItem()
        {
            this.Height = 24;

            //inicializace vnitřních prvků
            this.gridZaklad = new CYVETOGrid();
            ColumnDefinition cd = new ColumnDefinition();
            cd.Width = new GridLength(30);
            this.gridZaklad.ColumnDefinitions.Add(cd);

            this.gcd_lblPopisek = new ColumnDefinition();
            this.gcd_lblPopisek.Width = new GridLength(160);
            this.gridZaklad.ColumnDefinitions.Add(this.gcd_lblPopisek);
            ColumnDefinition cd2 = new ColumnDefinition();
            this.gridZaklad.ColumnDefinitions.Add(cd2);
            RowDefinition rd = new RowDefinition();
            rd.Height = new GridLength(24);
            this.gridZaklad.RowDefinitions.Add(rd);

            this.Content = this.gridZaklad;
        }

        /// <summary>
        /// NaN before SestavControl creates the label; after that, WPF's ActualWidth stays 0 until
        /// the label has been laid out.
        /// </summary>
        public double LblPopisekActualWidth
        {
            get
            {
                if (this.lblPopisek == null)
                    return Double.NaN;
                else
                    return lblPopisek.ActualWidth;
            }
        }

        /// <summary>
        /// Replaces the 160-pixel starting width of the label column.
        /// </summary>
        public void SetLblPopisekColumnWidth(double width)
        {
            this.gcd_lblPopisek.Width = new GridLength(width);
        }

        public CYVETOFilterPanel.FilterTypeEnum FilterType
        {
            get
            {
                return this.filterType;
            }
        }


        /// <summary>
        /// Column 0 holds chckDoSimplu, column 1 holds lblPopisek, and column 2 holds the value
        /// control or its WindowsFormsHost.
        /// </summary>
        protected CYVETOGrid gridZaklad = null;
        private ColumnDefinition gcd_lblPopisek = null;
        private CYVETOFilterPanel.FilterTypeEnum filterType = CYVETOFilterPanel.FilterTypeEnum.SQL;
        private CYVETOCheckBox chckDoSimplu = null;
        private CYVETOLabel lblPopisek = null;
        private IWhereAbleControl whereableControl = null;

        //Z důvodu implementace propojení filtru a dataSource gridu, aby wheraControl pomocí modu "EnableFilterValueFromDataSourceGrid" byl schopen detekovat nastavené hodnoty ve filtru ze sloupce gridu. 
        //Data jsou konkrétně předávána z metody CYVETOPanelFilter.filtrPridejTextBoxIntWhere(.....)
        private CYVETOFramework.IDataSource objektProLoad_gridu = null;
        /// <summary>
        /// Passed on to a new CYVETOControlWhere together with objektProLoad_gridu when
        /// SestavControl builds it.
        /// </summary>
        private DataTable ownerGridDataSource = null;

        /// <summary>
        /// Metoda pro sestavení user controlu
        /// </summary>
        /// <param name="filterType">SQL / Grid</param>
        /// <param name="UID">Jednoznačný identifikátor na které se user controlu pracuje</param>
        /// <param name="popisek">Popisek controlu pro uživatele</param>
        /// <param name="typeOfControl">Konkrétní typ control pro zobrazení hodnot</param>
        public void SestavControl(CYVETOFilterPanel.FilterTypeEnum filterType, string UID, string popisek, Type typeOfControl, object _objectsForFilterTypeMapping = null, string _sqlColumnMapping = null, CYVETOFramework.IDataSource objektProLoad_gridu = null, DataTable ownerGridDataSource = null)
        {
            // Safe to call again on the same row: the checkbox and label are created once, the
            // label text is always updated, and the value control is rebuilt only when
            // typeOfControl differs from the current control's type.
            this.filterType = filterType;

            // Stored before the value control is built so they can be handed to it further down.
            this.objektProLoad_gridu = objektProLoad_gridu;
            this.ownerGridDataSource = ownerGridDataSource;

            if (this.chckDoSimplu == null)
            {
                this.chckDoSimplu = new CYVETOCheckBox();
                this.chckDoSimplu.Text = null;
                // Checkbox changes are forwarded as DoSimpluChanged.
                this.chckDoSimplu.CheckedChanged += new EventHandler(chckDoSimplu_CheckedChanged);
                Grid.SetColumn(this.chckDoSimplu, 0);
                Grid.SetRow(this.chckDoSimplu, 0);
                gridZaklad.Children.Add(this.chckDoSimplu);
            }
            if (this.lblPopisek == null)
            {
                this.lblPopisek = new CYVETOLabel();
                this.lblPopisek.HorizontalAlignment = HorizontalAlignment.Left;
                
                Grid.SetColumn(this.lblPopisek, 1);
                Grid.SetRow(this.lblPopisek, 0);
                gridZaklad.Children.Add(this.lblPopisek);
            }
            this.lblPopisek.Text = popisek;

            //pokud je rozdílný typ vyhledavacího prvku - musem prvek přetvořit
            if (this.whereableControl == null || typeOfControl != this.whereableControl.GetType())
            {
                // The old control is unhooked and removed from column 2 before the new one is added.
                if (this.whereableControl != null)
                {
                    this.whereableControl.AfterValueChange -= new EventHandler(whereableControl_AfterValueChange);
                    // Everything in column 2 is removed, which also catches a WindowsFormsHost
                    // wrapper. Walking backwards keeps the indexes of the children not yet visited
                    // unchanged.
                    for (int i = gridZaklad.Children.Count - 1; i >= 0; i--)
                        if (Grid.GetColumn(gridZaklad.Children[i]) == 2) gridZaklad.Children.RemoveAt(i);
                }
                this.whereableControl = null;
                object control = null;

                // Without a mapping object the first match wins: a CYVETOCiselnik subclass, an
                // AvCiselnik subclass, any IWhereAbleControl type created through its
                // parameterless constructor, and otherwise the type chosen by
                // GetIWhereAbleControlType.
                if (_objectsForFilterTypeMapping == null)
                {
                    control = null;
                    //pokud je typ controlu výběru z ciselniku
                    if (typeOfControl.IsSubclassOf(typeof(CYVETOCiselnik)))
                    {
                        control = new CYVETOCiselnikWhere();
                        ((CYVETOCiselnikWhere)control).SestavControl(filterType, typeOfControl);
                    }
                    //pokud je typ controlu výběru z ciselniku
                    if (control == null && typeOfControl.IsSubclassOf(typeof(CYVETO.WinControls.Custom.AvCiselnik)))
                    {
                        control = new CYVETO.WinControls.CiselnikyWhere.ObecnyCiselnikWhere(typeOfControl, _sqlColumnMapping);
                    }
                    if (control == null && typeof(IWhereAbleControl).IsAssignableFrom(typeOfControl)) 
                        control = System.Activator.CreateInstance(typeOfControl);
                    // Example: typeOfControl int implements no IWhereAbleControl, so it is mapped
                    // to CYVETOTextBoxIntWhere and that control is created.
                    if (control == null && typeOfControl.GetInterface(typeof(IWhereAbleControl).FullName) == null)
                    {
                        typeOfControl = GetIWhereAbleControlType(typeOfControl);
                        control = (IWhereAbleControl)System.Activator.CreateInstance(typeOfControl);
                    }
                    if (control == null) throw new Exception("Typ výběrového prvku '" + typeOfControl.ToString() + "' není podporován.");

                    // A where-control that has not yet run SestavControl is built for the same
                    // filter type; SestavControlVolano stops a control that is already built from
                    // being built a second time.
                    if (control is CYVETOControlWhere && !((CYVETOControlWhere)control).SestavControlVolano) ((CYVETOControlWhere)control).SestavControl(filterType);
                    if (control is IWhereAbleControl)
                    {
                        this.whereableControl = (IWhereAbleControl)control;
                    }
                }
                else
                {
                    // A mapping object is used directly when it is already a where-control.
                    // CYVETOCiselnik, AvCiselnik and DropDownSeznam objects are wrapped in a
                    // matching where-control.
                    control = _objectsForFilterTypeMapping;
                    if (control is CYVETOCiselnik)
                    {
                        control = new CYVETOCiselnikWhere();
                        ((CYVETOCiselnikWhere)control).SestavControl(filterType, (CYVETOUserControl)_objectsForFilterTypeMapping);
                    }
                    if (control is CYVETO.WinControls.Custom.AvCiselnik)
                    {
                        control = new CYVETO.WinControls.CiselnikyWhere.ObecnyCiselnikWhere(control.GetType(), _sqlColumnMapping);
                    }
                    // The drop-down list is placed in a DDItemsComboBox, and a CYVETODropDownWhere
                    // is then built around that combo box.
                    if (control is CYVETO.WinControls.Custom.DropDownSeznam)
                    {
                        CYVETOUserControl tmpUC;
                        DDItemsComboBox tmpCombo = new DDItemsComboBox();
                        tmpCombo.DDItems = (CYVETO.WinControls.Custom.DropDownSeznam)control;
                        tmpUC = tmpCombo;
                        CYVETO.XAMLControls.Filtr.CYVETODropDownWhere tmpWhere = new Filtr.CYVETODropDownWhere();
                        tmpWhere.SestavControl(filterType, tmpUC); 
                        control = tmpWhere;
                    }


                    // Anything that still does not implement IWhereAbleControl is rejected with an
                    // exception that names it.
                    if (!(control is CYVETO.WinControls.Interfaces.IWhereAbleControl)) throw new Exception("Typ výběrového prvku '" + control.ToString() + "' není podporován.");
                    if (control is CYVETOControlWhere && !((CYVETOControlWhere)control).SestavControlVolano) ((CYVETOControlWhere)control).SestavControl(filterType);
                    this.whereableControl = (IWhereAbleControl)control;
                }

                //připojím event o změně controlu
                this.whereableControl.AfterValueChange += new EventHandler(whereableControl_AfterValueChange);

                // UID and VratPodminkyFiltru read the row's identifier back from the control.
                this.whereableControl.UID = UID;
                if (this.whereableControl is CYVETOControlWhere)
                {
                    ((CYVETOControlWhere)this.whereableControl).ObjektProLoad_gridu = this.objektProLoad_gridu;
                    ((CYVETOControlWhere)this.whereableControl).OwnerGridDataSource = this.ownerGridDataSource;
                    ((CYVETOControlWhere)this.whereableControl).PolozkaCZ = popisek;
                    // A non-blank column mapping replaces the control's SQL column expression; a
                    // blank one leaves it unchanged.
                    if (!string.IsNullOrWhiteSpace(_sqlColumnMapping))
                        ((CYVETOControlWhere)this.whereableControl).SQLColumnExpression = _sqlColumnMapping;
                }
                // WPF elements go into the grid directly; any other control is wrapped by
                // zapojStaryKontrolky.
                UIElement el = null;
                if (this.whereableControl is UIElement)
                    el = (UIElement)this.whereableControl;
                else
                    el = zapojStaryKontrolky();
                Grid.SetColumn(el, 2);
                Grid.SetRow(el, 0);
                gridZaklad.Children.Add(el);
            }
        }

        /// <summary>
        /// Puts a WinForms control into a WindowsFormsHost. For anything else the host is returned
        /// empty.
        /// </summary>
        private UIElement zapojStaryKontrolky()
        {
            WindowsFormsHost el = new WindowsFormsHost();
            if (whereableControl is System.Windows.Forms.Control)
            {
                el.Child = (System.Windows.Forms.Control)whereableControl;
            }
            return el;
        }

        public event EventHandler DoSimpluChanged;
        private void chckDoSimplu_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox is passed on as the sender.
            if (DoSimpluChanged != null) DoSimpluChanged.Invoke(sender, e);
        }

        public event EventHandler ValueChanged;
        private void whereableControl_AfterValueChange(object sender, EventArgs e)
        {
            // The label turns bold while a CYVETOControlWhere reports HasValue. For other control
            // types the label weight stays as it is, and the event is still forwarded with the
            // original sender.
            if (whereableControl is CYVETOControlWhere) lblPopisek.FontWeight = ((CYVETOControlWhere)whereableControl).HasValue ? FontWeights.Bold : FontWeights.Normal;
            if (ValueChanged != null) ValueChanged.Invoke(sender, e);
        }

        public string UID
        {
            get
            {
                // Null until SestavControl has built a value control.
                string result = null;
                if (this.whereableControl != null)
                    result = this.whereableControl.UID;
                return result;
            }
        }

        public string Popisek
        {
            get
            {
                string result = null;
                if (this.lblPopisek != null)
                    result = this.lblPopisek.Text;
                return result;
            }
        }

        public bool DoSimplu
        {
            get
            {
                // Reads false before SestavControl; the setter needs the checkbox to exist
                // already.
                bool result = false;
                if (this.chckDoSimplu != null)
                    result = this.chckDoSimplu.Checked;
                return result;

            }
            set
            {
                this.chckDoSimplu.Checked = value;
            }
        }
        
        /// <summary>
        /// Maps string, int, Decimal, DateTime and bool to default where-controls and returns a
        /// type that implements IWhereAbleControl unchanged. Any other type falls back to
        /// CYVETOTextBoxWhere. Example: Guid gives CYVETOTextBoxWhere.
        /// </summary>
        internal static Type GetIWhereAbleControlType(Type typ)
        {
            if (typ == typeof(string)) typ = typeof(CYVETOTextBoxWhere);
            if (typ == typeof(int)) typ = typeof(CYVETOTextBoxIntWhere);
            if (typ == typeof(Decimal)) typ = typeof(CYVETOTextBoxDecimalWhere);
            if (typ == typeof(DateTime)) typ = typeof(CYVETOTextBoxDateWhere);
            if (typ == typeof(bool)) typ = typeof(CYVETOCheckBoxWhere);

            if (typ.GetInterface(typeof(IWhereAbleControl).FullName) == null) typ = typeof(CYVETOTextBoxWhere); //pokud není instance of whereabletype - ošetříme výjimku

            return typ;
        }

        #region Zapouzdření metod a properties IWhereAbleControl

        public NH_VratPodminkyFiltru VratPodminkyFiltru(CYVETODataProviderParameters additionalParams, VratPodminkyFiltruEnum vratPodminky)
        {

            // The row's filterType chooses the default name of the result.
            NH_VratPodminkyFiltru result = new NH_VratPodminkyFiltru(this.filterType);
            // This argument is overwritten at the end by the parameters converted from the table,
            // so the caller's object does not end up in the result.
            result.AdditionalParams = additionalParams;

            // Starts as null and is passed by ref to both PridejAddParams calls, so the SQL and CZ
            // passes add to the same table.
            Hashtable aditionalParams = null;
            if (vratPodminky == VratPodminkyFiltruEnum.PouzeSQL || vratPodminky == VratPodminkyFiltruEnum.Oboje)
            {
                string vyrazSQL = null;
                if (whereableControl.ModAddParams)
                    vyrazSQL = whereableControl.PridejAddParams(ref aditionalParams, false);
                else
                    vyrazSQL = whereableControl.VratVyrazWhere(false);
                result.VyrazSQL = vyrazSQL;

                // A ticked checkbox also leads here when the expression is empty. The item is
                // still dropped by PridejPodminkuPolozky unless some value is present. Example:
                // operator JeRovno, lower value null and empty expression add nothing.
                if (!String.IsNullOrEmpty(vyrazSQL) || this.DoSimplu)
                {
                    CYVETOWhereOperators.OperatorsEnum oper;

                    if (this.whereableControl is CYVETOControlWhere)
                    {
                        oper = ((CYVETOControlWhere)whereableControl).VratVybranyOperator();
                        object hodnotaOdSQL = null;
                        object hodnotaDoSQL = null;
                        string hodnotaVyctuSql = null;
                        string hodnotaVyctuCZ = null;
                        // Vycet reads the list as SQL and CZ text; every other operator reads the
                        // lower and upper values.
                        if (oper == CYVETOWhereOperators.OperatorsEnum.Vycet)
                        {
                            hodnotaVyctuSql = ((CYVETOControlWhere)whereableControl).VratHodnotuVyctu(false);
                            hodnotaVyctuCZ = ((CYVETOControlWhere)whereableControl).VratHodnotuVyctu(true);
                        }
                        else
                        {
                            hodnotaOdSQL = ((CYVETOControlWhere)whereableControl).VratHodnotuOd();
                            hodnotaDoSQL = ((CYVETOControlWhere)whereableControl).VratHodnotuDo();
                        }
                        result.PridejPodminkuPolozky(isSimple: this.DoSimplu, polozkaSQL: this.whereableControl.UID, operatorSQL: oper,
                            hodnotaOdSQL: hodnotaOdSQL, hodnotaDoSQL: hodnotaDoSQL, hodnotaVyctuSql: hodnotaVyctuSql,
                            hodnotaVyctuCZ: hodnotaVyctuCZ, celyVyraz: vyrazSQL);
                    }
                    else if (this.whereableControl is CYVETO.WinControls.CiselnikyWhere.ObecnyCiselnikWhere)
                    {
                        CYVETO.WinControls.CiselnikyWhere.ObecnyCiselnikWhere ciseWhere = (CYVETO.WinControls.CiselnikyWhere.ObecnyCiselnikWhere)whereableControl;
                        // This WinForms code-list control reports its operator as text, which is
                        // mapped to the enum. Its values are not read, so the item keeps only the
                        // full expression.
                        oper = nactiOperatorZeWinControlsOperatoru(ciseWhere.VratVybranyOperator());
                        result.PridejPodminkuPolozky(isSimple: this.DoSimplu, polozkaSQL: this.whereableControl.UID, operatorSQL: oper,
                            hodnotaOdSQL: null, hodnotaDoSQL: null, hodnotaVyctuSql: null,
                            hodnotaVyctuCZ: null, celyVyraz: vyrazSQL);
                    }
                    else
                        result.PridejPodminkuPolozky(isSimple: this.DoSimplu, polozkaSQL: this.whereableControl.UID, operatorSQL: CYVETOWhereOperators.OperatorsEnum.JeRovno,
                            hodnotaOdSQL: null, hodnotaDoSQL: null, hodnotaVyctuSql: null,
                            hodnotaVyctuCZ: null, celyVyraz: vyrazSQL);
                }
            }
            if (this.whereableControl != null)
            {
                // The CZ pass uses the same two routes with true, adding to the same parameter
                // table.
                if (vratPodminky == VratPodminkyFiltruEnum.PouzeCZ || vratPodminky == VratPodminkyFiltruEnum.Oboje)
                {
                    if (whereableControl.ModAddParams)
                        result.VyrazCZ = whereableControl.PridejAddParams(ref aditionalParams, true);
                    else
                        result.VyrazCZ = whereableControl.VratVyrazWhere(true);
                }
            }
            result.AdditionalParams = CYVETODataCommunication.GetCYVETODataProviderParametersFromHashTable(aditionalParams);

            return result;
        }

        /// <summary>
        /// Maps operator text to the enum by exact, case-sensitive match. "=" and any unknown text
        /// give JeRovno. Example: "LIKE" gives JeRovno, not Obsahuje.
        /// </summary>
        private CYVETOWhereOperators.OperatorsEnum nactiOperatorZeWinControlsOperatoru(string staryOperator)
        {
            CYVETOWhereOperators.OperatorsEnum result = CYVETOWhereOperators.OperatorsEnum.JeRovno;
            switch (staryOperator)
            {
                case "=":
                    result = CYVETOWhereOperators.OperatorsEnum.JeRovno;
                    break;
                case "<>":
                    result = CYVETOWhereOperators.OperatorsEnum.JeRuzne;
                    break;
                case ">":
                    result = CYVETOWhereOperators.OperatorsEnum.JeVetsi;
                    break;
                case "<":
                    result = CYVETOWhereOperators.OperatorsEnum.JeMensi;
                    break;
                case "like":
                    result = CYVETOWhereOperators.OperatorsEnum.Obsahuje;
                    break;
                case "between":
                    result = CYVETOWhereOperators.OperatorsEnum.OdDo;
                    break;
                case "in":
                    result = CYVETOWhereOperators.OperatorsEnum.Vycet;
                    break;
                case "is null":
                    result = CYVETOWhereOperators.OperatorsEnum.JePrazdny;
                    break;
                case "is not null":
                    result = CYVETOWhereOperators.OperatorsEnum.NeniPrazdny;
                    break;
                default:
                    break;
            }
            return result;
        }


        /// <summary>
        /// Null clears the control. Otherwise the checkbox is restored, then the value. Controls
        /// other than CYVETOControlWhere get only the full expression to parse again.
        /// </summary>
        public void NastavPodminkyFiltru(NH_VratPodminkyFiltru.VyberovePodminkyPrvku podminkyPolozky)
        {
            if (podminkyPolozky != null)
            {
                // Restores the checkbox before the value, which needs the checkbox to exist
                // already.
                this.chckDoSimplu.Checked = podminkyPolozky.IsSimple;
                if (this.whereableControl is CYVETOControlWhere)
                    ((CYVETOControlWhere)this.whereableControl).NastavVyberovePodminkyPolozky(podminkyPolozky);
                else
                    whereableControl.RozeberVyraz(podminkyPolozky.CelyVyraz);
            }
            else
            {
                // With a null argument the control is cleared only if one has been built.
                if(this.whereableControl!=null)
                    this.whereableControl.Smaz();
            }
        }

        public void SmazPodminkyFiltru()
        {
            // Needs SestavControl to have built the value control.
            this.whereableControl.Smaz();
        }

        #endregion

    }
}

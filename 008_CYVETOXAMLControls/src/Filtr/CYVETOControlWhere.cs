/*
 * Builds one filter row: an operator combo box beside one or two value editors, and turns the
 * chosen operator and values into a WHERE condition, as SQL text or as readable text when cesky is
 * true. A SestavControl overload must run first, because it lays out the grid, creates
 * cmbOperators and places ctrlOd. Changing the operator re-runs the layout logic, which shows or
 * hides ctrlDo, the separator label and the txtVycet box. Subclasses choose the editor type and
 * supply the value getters and setters. VratVyrazWhere reads them, escapes apostrophes for SQL and
 * sends the result to a per-operator builder that subclasses may override.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Controls;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using System.Windows;
using CYVETO.WinControls.CiselnikyWhere;

namespace CYVETO.XAMLControls.Filtr
{
    /// <summary>
    /// Abstract base for one filter item. The operator combo, the editors and the grid columns are
    /// shared state, and every method here reads or changes them. Almost every public member reads
    /// cmbOperators, so a SestavControl overload must be called before anything else.
    /// </summary>
    public abstract class CYVETOControlWhere : Basic.CYVETOUserControl, IWhereAbleControl, ICloneable, Interfaces.IIsValid
    {
        /// <summary>
        /// Editor instance passed in by the caller. While it is set, sestavControl reuses it as
        /// ctrlOd and does not create a new editor from the type.
        /// </summary>
        private Basic.CYVETOUserControl napevnoControlkaCtrl;
        /// <summary>
        /// Root grid set as Content by init. It holds the operator, spacer, value, separator and
        /// upper-bound columns.
        /// </summary>
        protected Basic.CYVETOGrid gridZaklad = null;
        /// <summary>
        /// Operator combo box, created once in sestavControl and never replaced. Its current
        /// selection decides the layout, validation and output.
        /// </summary>
        protected CYVETOWhereOperators cmbOperators = null;
        /// <summary>
        /// Text box for the Vycet operator, created only the first time Vycet is shown. It shares
        /// column 2 with ctrlOd, and the two are swapped by visibility.
        /// </summary>
        protected CYVETOTextBoxVycet txtVycet = null;
        /// <summary>
        /// Main value editor in column 2, used as the lower bound for OdDo and as the only value
        /// for the other operators.
        /// </summary>
        protected Basic.CYVETOUserControl ctrlOd = null;
        /// <summary>
        /// Upper-bound editor for OdDo, created lazily with the same runtime type as ctrlOd.
        /// </summary>
        protected Basic.CYVETOUserControl ctrlDo = null;
        /// <summary>
        /// Label containing "-", placed between the two OdDo editors in column 3.
        /// </summary>
        protected Basic.CYVETOLabel lblOdDoSepar = null;
        /// <summary>
        /// Column 3 definition. Its width is switched between 0 and 15 so the separator takes no
        /// space outside OdDo.
        /// </summary>
        private ColumnDefinition gcd_between = null;
        /// <summary>
        /// Column 4 definition. Its width is switched between 0 and star so ctrlDo only takes space
        /// for OdDo.
        /// </summary>
        private ColumnDefinition gcd_ctrlDo = null;
        /// <summary>
        /// Editor type returned by the default vratTypKontrolky. It is set by the SestavControl
        /// overloads that receive a control or a type.
        /// </summary>
        private Type _typeOfControl = null;
        
        /// <summary>
        /// Nastavi se pri replikaci. Puvodni zdroj dat gridu, ktery je tazen a je NH_Objekt - NEMUSI existovat
        /// </summary>
        public IDataSource ObjektProLoad_gridu = null;
        /// <summary>
        /// Puvodni zdroj dat gridu, ktery je tazen a je DataTable - MUSI existovat, nemusi se nastavovat
        /// </summary>
        public DataTable OwnerGridDataSource = null;

        /// <summary>
        /// When true and SQL text is being built, each value is wrapped in single quotes. Readable
        /// text never gets quotes.
        /// </summary>
        private bool doApostrofu = true;
        /// <summary>
        /// Label used as the column in readable output, in place of the SQL column expression.
        /// </summary>
        private string polozkaCZ = null;

        /// <summary>
        /// Backing delegate behind the AfterValueChange event.
        /// </summary>
        private EventHandler afterValueChange = null;

        /// <summary>
        /// UID polozky, aka ji zna database
        /// </summary>
        private string uid = null;

        /// <summary>
        /// Pokud je NULL pouzije se UID.
        /// </summary>
        private string sqlColumnExpression = null;

        /// <summary>
        /// When true, VratVyrazWhere always returns null, and values are expected to go through
        /// PridejAddParams.
        /// </summary>
        private bool modAddParams = false;

        /// <summary>
        /// Builds nothing, so cmbOperators and the grid stay null until a SestavControl overload is
        /// called. Clone relies on this constructor through Activator.CreateInstance.
        /// </summary>
        public CYVETOControlWhere() { }
        /// <summary>
        /// Builds the row at once with the Grid filter type, adopting the given control as its
        /// editor.
        /// </summary>
        public CYVETOControlWhere(Basic.CYVETOUserControl ctrlOd)
        {
            SestavControl(CYVETOFilterPanel.FilterTypeEnum.Grid, ctrlOd);
        }


        /// <summary>
        /// Lays out a single 24-pixel row with five columns: operators at 80 px, an 8 px spacer,
        /// the value column (default star width), and two columns at width 0 that nastavTxtDo later
        /// opens for OdDo. Assigning Content replaces anything the control showed before.
        /// </summary>
        private void init(CYVETOFilterPanel.FilterTypeEnum filterType, bool trySestavControl)
        {
            SestavControlVolano = true;
            FilterType = filterType;
            Height = 24;

            gridZaklad = new Basic.CYVETOGrid();
            ColumnDefinition gcd_operators = new ColumnDefinition();
            gcd_operators.Width = new GridLength(80);
            gridZaklad.ColumnDefinitions.Add(gcd_operators);
            ColumnDefinition gcd_mezera = new ColumnDefinition();
            gcd_mezera.Width = new GridLength(8);
            gridZaklad.ColumnDefinitions.Add(gcd_mezera);
            ColumnDefinition gcd_value = new ColumnDefinition();
            gridZaklad.ColumnDefinitions.Add(gcd_value);
            gcd_between = new ColumnDefinition();
            gcd_between.Width = new GridLength(0);
            gridZaklad.ColumnDefinitions.Add(gcd_between);
            gcd_ctrlDo = new ColumnDefinition();
            gcd_ctrlDo.Width = new GridLength(0);
            gridZaklad.ColumnDefinitions.Add(gcd_ctrlDo);
            RowDefinition grd_line = new RowDefinition();
            grd_line.Height = new GridLength(24);
            gridZaklad.RowDefinitions.Add(grd_line);
            Content = gridZaklad;

            // Only the type-less SestavControl passes true. In that case the editors are built
            // only when a subclass override or an earlier assignment supplies a type; otherwise
            // just the empty grid is shown.
            if (trySestavControl && vratTypKontrolky() != null)
                sestavControl();
        }

        /// <summary>
        /// Guard that lets only the first SestavControl call on an instance do any work. Later
        /// calls are ignored, even when they pass different arguments.
        /// </summary>
        public bool SestavControlVolano
        {
            get;
            private set;
        }

        /// <summary>
        /// Builds the row using the editor type from vratTypKontrolky, for subclasses that override
        /// it.
        /// </summary>
        public void SestavControl(CYVETOFilterPanel.FilterTypeEnum filterType)
        {
            if (SestavControlVolano == false)
            {
                SestavControlVolano = true;
                init(filterType, true);
            }
        }
        /// <summary>
        /// Adopts an existing editor. It is first detached from its Panel parent, because a WPF
        /// element can have only one parent. Any other kind of parent causes an exception before
        /// the control is placed.
        /// </summary>
        public void SestavControl(CYVETOFilterPanel.FilterTypeEnum filterType, Basic.CYVETOUserControl ctrl)
        {
            if (SestavControlVolano == false)
            {
                SestavControlVolano = true;
                init(filterType, false);

                if (ctrl.Parent != null)
                {
                    if (ctrl.Parent is Panel)
                        ((Panel)ctrl.Parent).Children.Remove(ctrl);
                    else
                        throw new Exception("Filtrovaci prvek ma parenta, ktery neni typu Panel, prvek nelze pridat na formular.");
                }
                 

                // The instance and its type are stored before sestavControl, so the type check
                // there matches and the given instance is used instead of creating a new one.
                napevnoControlkaCtrl = ctrl;
                _typeOfControl = ctrl.GetType();
                sestavControl();
            }
        }
        /// <summary>
        /// Uses an editor type. sestavControl creates the instance with Activator.CreateInstance,
        /// so the type needs a public parameterless constructor and must derive from
        /// CYVETOUserControl.
        /// </summary>
        public void SestavControl(CYVETOFilterPanel.FilterTypeEnum filterType, Type typeOfControl)
        {
            if (SestavControlVolano == false)
            {
                SestavControlVolano = true;
                init(filterType, false);
                
                _typeOfControl = typeOfControl;
                sestavControl();
            }
        }
        /// <summary>
        /// typ kontrolky (usercontrolu) v kterem je vnitrni kontrolka
        /// </summary>
        /// <returns></returns>
        protected virtual Type vratTypKontrolky()
        {
            // Default is the type stored by SestavControl, or null if none was given. Subclasses
            // override this to fix the editor type.
            return _typeOfControl;
        }
        /// <summary>
        /// Povolene operatory ( <see cref="CYVETOWhereOperators" />
        /// </summary>
        /// <returns></returns>
        protected virtual CYVETOWhereOperators.OperatorsEnum vratPovoleneOperatory()
        {
            // The values are combined with |, so the combo receives a set of allowed operators.
            // The default set has nine operators and leaves out JeRovnoAPodrizene.
            return CYVETOWhereOperators.OperatorsEnum.JeRovno | CYVETOWhereOperators.OperatorsEnum.Obsahuje | CYVETOWhereOperators.OperatorsEnum.OdDo | CYVETOWhereOperators.OperatorsEnum.JeMensi | CYVETOWhereOperators.OperatorsEnum.JeVetsi | CYVETOWhereOperators.OperatorsEnum.Vycet | CYVETOWhereOperators.OperatorsEnum.JePrazdny | CYVETOWhereOperators.OperatorsEnum.NeniPrazdny | CYVETOWhereOperators.OperatorsEnum.JeRuzne;
        }
        /// <summary>
        /// Prednastaveny operator (nyni predpisuje, aby se vybralo)
        /// </summary>
        /// <returns></returns>
        protected virtual CYVETOWhereOperators.OperatorsEnum vratPrednastavitOperator()
        {
            // Operator selected when the row is built and whenever Smaz or
            // NastavDefaultOperatorVComboBoxu resets it.
            return CYVETOWhereOperators.OperatorsEnum.JeRovno;
        }

        /// <summary>
        /// The combo is built first, because initCtrl receives its current operator. ctrlOd is
        /// created again only when it is missing or its type no longer matches vratTypKontrolky.
        /// Width and the upper-bound editor are refreshed on every call.
        /// </summary>
        protected void sestavControl()
        {

            if (cmbOperators == null)
            {
                cmbOperators = new CYVETOWhereOperators();
                cmbOperators.SestavControl(vratPovoleneOperatory(), vratPrednastavitOperator());
                cmbOperators.OperatorChanged += new EventHandler(cmbOperators_OperatorChanged);
                Grid.SetColumn(cmbOperators, 0);
                Grid.SetRow(cmbOperators, 0);
                gridZaklad.Children.Add(cmbOperators);
            }
            if (ctrlOd == null || ctrlOd.GetType() != vratTypKontrolky())
            {
                if (napevnoControlkaCtrl != null)
                    ctrlOd = napevnoControlkaCtrl;
                else
                    ctrlOd = (Basic.CYVETOUserControl)Activator.CreateInstance(vratTypKontrolky());

                // Subclass hook that configures the new editor as the lower or only bound, given
                // the filter type and the operator.
                initCtrl(ctrlOd, true, FilterType, cmbOperators.VratOperatorZComboBoxu());
                
                if (ctrlOd is Basic.IsValidBaseControl)
                    ((Basic.IsValidBaseControl)ctrlOd).DrzetMistoProIkonuStavu = false;

                Grid.SetColumn(ctrlOd, 2);
                Grid.SetRow(ctrlOd, 0);
                gridZaklad.Children.Add(ctrlOd);
            }

            // Subclasses decide the width. The default NaN leaves the editor auto-sized across
            // column 2, while a fixed number pins it to the left.
            ctrlOd.Width = getCtrlWidth(ctrlOd);

            if (!Double.IsNaN(ctrlOd.Width))
                ctrlOd.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;

            // Brings ctrlDo and the separator in line with the preset operator. This matters when
            // the default operator is OdDo.
            nastavTxtDo();

        }

        /// <summary>
        /// Width hook for both editors. NaN means WPF automatic sizing.
        /// </summary>
        protected virtual double getCtrlWidth(Basic.CYVETOUserControl ctrl)
        { 
            return Double.NaN;
        }
        /// <summary>
        /// Empty by default. It is called once for ctrlOd (isCtrlOd true) and once for ctrlDo
        /// (false) when each is created.
        /// </summary>
        protected virtual void initCtrl(Basic.CYVETOUserControl ctrl, bool isCtrlOd, CYVETOFilterPanel.FilterTypeEnum filterType, CYVETOWhereOperators.OperatorsEnum op)
        {
        }

        /// <summary>
        /// Rebuilds the layout and then raises AfterValueChange, so listeners are told when only
        /// the operator changed.
        /// </summary>
        private void cmbOperators_OperatorChanged(object sender, EventArgs e)
        {
            nastavCtrlPoZmeneOper();
            zavolejAfterValueChange();
        }

        /// <summary>
        /// Applies the selected operator to every editor. The visibility set for ctrlOd here is
        /// then overwritten by nastavTextBoxVycet: collapsed for Vycet, visible for every other
        /// operator.
        /// </summary>
        private void nastavCtrlPoZmeneOper()
        {
            CYVETOWhereOperators.OperatorsEnum op = cmbOperators.VratOperatorZComboBoxu();
            ctrlOd.Visibility = CYVETOWhereOperators.IsOperatorBezHodnoty(op) ? Visibility.Collapsed : Visibility.Visible;

            nastavTxtDo();

            nastavTextBoxVycet(op == CYVETOWhereOperators.OperatorsEnum.Vycet);

            // Only JePrazdny and NeniPrazdny disable the value editors. Every other operator
            // enables them again.
            bool enabled = (op != CYVETOWhereOperators.OperatorsEnum.JePrazdny && op != CYVETOWhereOperators.OperatorsEnum.NeniPrazdny);
            setEnabled(enabled);

            // The subclass hook runs last, after visibility and enabled state are final.
            poZmeneOperatoru(op);
        }

        /// <summary>
        /// Null checks are needed because txtVycet and ctrlDo exist only after Vycet or OdDo has
        /// been chosen once.
        /// </summary>
        private void setEnabled(bool enabled)
        {
            if (txtVycet != null) txtVycet.Enabled = enabled;
            if (ctrlOd != null) ctrlOd.Enabled = enabled;
            if (ctrlDo !=  null) ctrlDo.Enabled = enabled;
        }

        protected virtual void poZmeneOperatoru(CYVETOWhereOperators.OperatorsEnum op)
        {

        }


        #region zpracovani Vycet

        /// <summary>
        /// The first time Vycet is shown, creates txtVycet in column 2 and keeps it in the grid.
        /// After that, switching only flips visibility between txtVycet and ctrlOd.
        /// </summary>
        private void nastavTextBoxVycet(bool zobrazit)
        {
            if (zobrazit)
            {
                if (txtVycet == null)
                {
                    txtVycet = new CYVETOTextBoxVycet(this);
                    // Edits in the Vycet box raise AfterValueChange, in the same way as an
                    // operator change.
                    txtVycet.VycetChanged += new CYVETOTextChangedEventHandler(txtVycet_VycetChanged);
                    Grid.SetColumn(txtVycet, 2);
                    Grid.SetRow(txtVycet, 0);
                    gridZaklad.Children.Add(txtVycet);

                    if (!Double.IsNaN(txtVycet.Width))
                        txtVycet.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                }

                ctrlOd.Visibility = Visibility.Collapsed;
                txtVycet.Visibility = Visibility.Visible;
            }
            else
            {
                if (txtVycet != null)
                    txtVycet.Visibility = Visibility.Collapsed;

                ctrlOd.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Forwards Vycet text changes to AfterValueChange listeners.
        /// </summary>
        void txtVycet_VycetChanged(object sender, CYVETOTextChangedEventArgs e)
        {
            zavolejAfterValueChange();
        }

        #endregion

        /// <summary>
        /// daNastavit is true only for OdDo. The separator label is created once. ctrlDo is created
        /// with the runtime type of ctrlOd, and created again if that type has changed, so both
        /// bounds use the same kind of editor. Columns 3 and 4 open to 15 px and star for OdDo and
        /// shrink to 0 otherwise.
        /// </summary>
        private void nastavTxtDo()
        {
            bool daNastavit = (cmbOperators.VratOperatorZComboBoxu() == CYVETOWhereOperators.OperatorsEnum.OdDo);

            if (daNastavit && lblOdDoSepar == null)
            {
                lblOdDoSepar = new CYVETO.XAMLControls.Basic.CYVETOLabel();
                lblOdDoSepar.Text = "-";
                Grid.SetColumn(lblOdDoSepar, 3);
                Grid.SetRow(lblOdDoSepar, 0);
                gridZaklad.Children.Add(lblOdDoSepar);
            }

            if (daNastavit && (ctrlDo == null || ctrlDo.GetType() != ctrlOd.GetType()))
            {
                ctrlDo = (Basic.CYVETOUserControl)Activator.CreateInstance(ctrlOd.GetType());

                // The same hook as for ctrlOd, with isCtrlOd false, so the subclass can configure
                // the upper bound differently.
                initCtrl(ctrlDo, false, FilterType, cmbOperators.VratOperatorZComboBoxu());

                if (ctrlDo is Basic.IsValidBaseControl)
                    ((Basic.IsValidBaseControl)ctrlDo).DrzetMistoProIkonuStavu = false;


                Grid.SetColumn(ctrlDo, 4);
                Grid.SetRow(ctrlDo, 0);
                gridZaklad.Children.Add(ctrlDo);
            }

            if (daNastavit)
            {
                ctrlDo.Width = getCtrlWidth(ctrlDo);

                if (!Double.IsNaN(ctrlDo.Width))
                    ctrlDo.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            }

            if (lblOdDoSepar != null)
            {
                if (daNastavit)
                {
                    lblOdDoSepar.Visibility = Visibility.Visible;
                    gcd_between.Width = new GridLength(15);
                }
                else
                {
                    lblOdDoSepar.Visibility = Visibility.Collapsed;
                    gcd_between.Width = new GridLength(0);
                }
            }

            if (ctrlDo != null)
            {
                if (daNastavit)
                {
                    // The visible upper bound copies the required flag from ctrlOd. A hidden
                    // ctrlDo is made not required.
                    if (ctrlDo is Interfaces.IIsValid)
                        ((Interfaces.IIsValid)ctrlDo).Povinne = ((Interfaces.IIsValid)ctrlOd).Povinne;

                    ctrlDo.Visibility = Visibility.Visible;
                    gcd_ctrlDo.Width = new GridLength(1, GridUnitType.Star);
                }
                else
                {
                    if (ctrlDo is Interfaces.IIsValid)
                        ((Interfaces.IIsValid)ctrlDo).Povinne = false;

                    ctrlDo.Visibility = Visibility.Collapsed;
                    gcd_ctrlDo.Width = new GridLength(0);
                }
            }
        }

        /// <summary>
        /// Passes the setting through to the combo, so it works only after SestavControl has
        /// created cmbOperators.
        /// </summary>
        public bool ZobrazitOperatorVycet 
        { 
            get { return cmbOperators.ZobrazitOperatorVycet; } 
            set { cmbOperators.ZobrazitOperatorVycet = value; }
        }
        

        /// <summary>
        /// Raises AfterValueChange with this control as sender. With no subscribers, nothing
        /// happens.
        /// </summary>
        protected void zavolejAfterValueChange()
        {
            if (afterValueChange != null)
                afterValueChange(this, new EventArgs());
        }

        #region Hodnoty

        /// <summary>
        /// Text of the lower value. The base returns null, so VratVyrazWhere produces nothing
        /// unless a subclass overrides this or the operator needs no value.
        /// </summary>
        public virtual string VratTextOd(bool cesky)
        {
            return null;
        }
        /// <summary>
        /// Text of the upper value. The base returns null, and OdDo then yields no condition.
        /// </summary>
        public virtual string VratTextDo(bool cesky)
        {
            return null;
        }
        /// <summary>
        /// Raw lower value used by HasValue and PridejAddParams. The base returns null.
        /// </summary>
        public virtual object VratHodnotuOd()
        {
            return null;
        }
        /// <summary>
        /// Raw upper value used by HasValue and PridejAddParams. The base returns null.
        /// </summary>
        public virtual object VratHodnotuDo()
        {
            return null;
        }
        /// <summary>
        /// Key of the lower value. The base returns null, and subclasses override it.
        /// </summary>
        public virtual string VratKeyOd()
        {
            return null;
        }
        /// <summary>
        /// Key of the upper value. The base returns null, and subclasses override it.
        /// </summary>
        public virtual string VratKeyDo()
        {
            return null;
        }
        /// <summary>
        /// Reads Text when cesky is true and SqlExpression otherwise. It returns null when the box
        /// was never created or the chosen text is blank. The result is trimmed of whitespace and
        /// then of ';' at both ends, so " a;b; " becomes "a;b".
        /// </summary>
        public virtual string VratHodnotuVyctu(bool cesky)
        {
            string retVal = null;
            if (txtVycet != null && String.IsNullOrWhiteSpace(cesky ? txtVycet.Text : txtVycet.SqlExpression) == false)
            {
                retVal = cesky ? txtVycet.Text : txtVycet.SqlExpression;
                retVal = retVal.Trim().Trim(new char[] { ';' });
            }
            return retVal;
        }
        /// <summary>
        /// Subclass hook that loads a lower value into ctrlOd. NastavVyberovePodminkyPolozky calls
        /// it when restoring a condition.
        /// </summary>
        public virtual void NastavHodnotuOd(object o)
        {
        }
        /// <summary>
        /// Subclass hook that loads an upper value into ctrlDo. It is called only for OdDo, after
        /// nastavTxtDo has ensured ctrlDo exists.
        /// </summary>
        public virtual void NastavHodnotuDo(object o)
        {
        }

        public bool DoApostrofu { get { return doApostrofu; } set { doApostrofu = value; } }
        public string PolozkaCZ { get { return polozkaCZ; } set { polozkaCZ = value; } }

        #endregion

        /// <summary>
        /// Reads the current selection straight from the combo, so it needs SestavControl first.
        /// </summary>
        public CYVETOWhereOperators.OperatorsEnum VratVybranyOperator()
        {
            return cmbOperators.VratOperatorZComboBoxu();
        }
        /// <summary>
        /// Restores a saved condition, selecting the operator first. For Vycet, the box is shown,
        /// and created if needed, before its SQL and readable texts are assigned. For OdDo,
        /// nastavTxtDo runs first so that ctrlDo exists before the upper value is set.
        /// </summary>
        public void NastavVyberovePodminkyPolozky(CYVETOWhereableItem.NH_VratPodminkyFiltru.VyberovePodminkyPrvku podminkyPrvku)
        {
            cmbOperators.NastavOperatorVComboBoxu(podminkyPrvku.OperatorSQL);

            if (podminkyPrvku.OperatorSQL == CYVETOWhereOperators.OperatorsEnum.Vycet)
            {
                nastavTextBoxVycet(true);
                txtVycet.SqlExpression = podminkyPrvku.HodnotaVyctuSql; 
                txtVycet.Text = podminkyPrvku.HodnotaVyctuCZ;
            }
            else
            {
                NastavHodnotuOd(podminkyPrvku.HodnotaOdSQL);

                if (podminkyPrvku.OperatorSQL == CYVETOWhereOperators.OperatorsEnum.OdDo)
                {
                    nastavTxtDo();
                    NastavHodnotuDo(podminkyPrvku.HodnotaDoSQL);
                }
            }
        }

        /// <summary>
        /// Set only by init. The DefaultValue attribute is read by designers and serializers and
        /// does not set the initial value.
        /// </summary>
        [System.ComponentModel.DefaultValue(CYVETOFilterPanel.FilterTypeEnum.SQL)]
        public CYVETOFilterPanel.FilterTypeEnum FilterType { get; private set; }

        /// <summary>
        /// Explicit add and remove accessors that store handlers in afterValueChange, which
        /// zavolejAfterValueChange invokes.
        /// </summary>
        public event EventHandler AfterValueChange { add { afterValueChange += value; } remove { afterValueChange -= value; } }


        /// <summary>
        /// Column identifier. An empty UID makes VratVyrazWhere return null, and it forms the key
        /// prefix in PridejAddParams.
        /// </summary>
        public string UID { get { return uid; } set { uid = value; } }
        public string SQLColumnExpression { get { return sqlColumnExpression; } set { sqlColumnExpression = value; } }

        /// <summary>
        /// Returns SQLColumnExpression unless it is null or empty, otherwise UID. For example, UID
        /// "CENA" with no expression gives "CENA".
        /// </summary>
        public string GetRightSQLColumnExpression()
        {
            return String.IsNullOrEmpty(SQLColumnExpression) ? UID : SQLColumnExpression;
        }

        /// <summary>
        /// zda je vyplnen nejakym udajem z vystupu funkci VratHodnotuOd (resp. Do a Vycet)
        /// </summary>
        public bool HasValue
        {
            get
            {
                // True when any of the lower value, the upper value or the readable Vycet text is
                // non-blank. The raw values are compared through ToString, so an object whose
                // ToString is blank counts as no value.
                object odV = VratHodnotuOd();

                object doV = VratHodnotuDo();

                string vycetV = VratHodnotuVyctu(true);

                return
                    (odV != null && !String.IsNullOrWhiteSpace(odV.ToString())) ||
                    (doV != null && !String.IsNullOrWhiteSpace(doV.ToString())) ||
                    !String.IsNullOrWhiteSpace(vycetV);
            }
        }


        /// <summary>
        /// Returns null in AddParams mode or when UID is empty. Otherwise a condition is built only
        /// when the operator needs no value, the lower text is present, or Vycet has text. For SQL,
        /// every apostrophe is doubled to stay inside a quoted literal, so O'Neil becomes O''Neil.
        /// The readable form uses polozkaCZ as the column, and SQL uses
        /// GetRightSQLColumnExpression.
        /// </summary>
        public virtual string VratVyrazWhere(bool cesky)
        {
            string retVal = null;
            if (this.modAddParams == false && !String.IsNullOrEmpty(UID))
            {
                CYVETOWhereOperators.OperatorsEnum op = cmbOperators.VratOperatorZComboBoxu();
                string odText = VratTextOd(cesky);
                string vycetText = VratHodnotuVyctu(cesky);

                if (CYVETOWhereOperators.IsOperatorBezHodnoty(op) || !String.IsNullOrEmpty(odText) || (op == CYVETOWhereOperators.OperatorsEnum.Vycet && !String.IsNullOrEmpty(vycetText)))
                {
                    if (!cesky && !String.IsNullOrEmpty(odText))
                        odText = odText.Replace(@"'", @"''");
                    string doText = VratTextDo(cesky);
                    if (!cesky && !String.IsNullOrEmpty(doText))
                        doText = doText.Replace(@"'", @"''");
                    if (!cesky && !String.IsNullOrEmpty(vycetText))
                        vycetText = vycetText.Replace(@"'", @"''");

                    string operatorText = null;
                    if (cesky)
                        operatorText = CYVETOWhereOperators.GetOperatorText(op);
                    else
                        operatorText = CYVETOWhereOperators.GetOperatorSqlText(op);

                    string sloupec = cesky ? polozkaCZ : GetRightSQLColumnExpression();
                    retVal = vratVyrazWhere(cesky, op, operatorText, sloupec, odText, doText, vycetText);
                }
            }
            return retVal;
        }
        /// <summary>
        /// Sends each operator to its own overridable builder. JePrazdny and NeniPrazdny become
        /// just the column followed by the operator text. Any operator not listed throws.
        /// </summary>
        protected virtual string vratVyrazWhere(bool cesky, CYVETOWhereOperators.OperatorsEnum oper, string operatorText, string sloupec, string textOd, string textDo, string textVycet)
        {
            string retVal = null;

            switch (oper)
            {
                case CYVETOWhereOperators.OperatorsEnum.OdDo:
                    retVal = vratVyrazWhereOdDo(cesky, sloupec, operatorText, textOd, textDo); 
                    break;
                case CYVETOWhereOperators.OperatorsEnum.Obsahuje:
                    retVal = vratVyrazWhereObsahuje(cesky, sloupec, operatorText, textOd); 
                    break;
                case CYVETOWhereOperators.OperatorsEnum.JePrazdny:
                case CYVETOWhereOperators.OperatorsEnum.NeniPrazdny:
                    retVal = sloupec + " " + operatorText; 
                    break;
                case CYVETOWhereOperators.OperatorsEnum.Vycet:
                    retVal = vratVyrazWhereVycet(cesky, sloupec, operatorText, textVycet); 
                    break;
                case CYVETOWhereOperators.OperatorsEnum.JeRovno:
                    retVal = vratVyrazWhereJeRovno(cesky, sloupec, CYVETOWhereOperators.OperatorsEnum.JeRovno, operatorText, textOd);
                    break;
                case CYVETOWhereOperators.OperatorsEnum.JeMensi:
                    retVal = vratVyrazWhereJeMensi(cesky, sloupec, CYVETOWhereOperators.OperatorsEnum.JeMensi, operatorText, textOd);
                    break;
                case CYVETOWhereOperators.OperatorsEnum.JeVetsi:
                    retVal = vratVyrazWhereJeVetsi(cesky, sloupec, CYVETOWhereOperators.OperatorsEnum.JeVetsi, operatorText, textOd);
                    break;
                case CYVETOWhereOperators.OperatorsEnum.JeRuzne:
                    retVal = vratVyrazWhereJeRuzne(cesky, sloupec, CYVETOWhereOperators.OperatorsEnum.JeRuzne, operatorText, textOd);
                    break;
                case CYVETOWhereOperators.OperatorsEnum.JeRovnoAPodrizene:
                    retVal = vratVyrazWhereJeRovnoAPodrizene(cesky, sloupec, oper, operatorText, textOd); 
                    break;
                default:
                    throw new Exception(oper + " - neni zapracovano");
            }

            return retVal;
        }
        /// <summary>
        /// pravidlo, které je použito pro vytvoření SQL where výrazu pokud je FilterType = SQL.
        /// Kód je upraven dle typů Control, které jsou napevno vnitřkem nastaveny 
        /// (műže se lišit dle vnitř napevno přiřazeného Control)
        ///soucastí funkce je "VratVyrazWhere"
        ///Může být přetížena.
        /// </summary>
        /// <param name="cesky"></param>
        /// <param name="sloupec"></param>
        /// <param name="operatorText"></param>
        /// <param name="textOd"></param>
        /// <param name="textDo"></param>
        /// <returns></returns>
        protected virtual string vratVyrazWhereOdDo(bool cesky, string sloupec, string operatorText, string textOd, string textDo)
        {
            string retVal = null;
            if (!String.IsNullOrEmpty(textDo))
            {
                string apostrof = cesky || !doApostrofu ? "" : "'";
                retVal = "(" + sloupec + " >= " + apostrof + textOd + apostrof;
                retVal += (cesky ? " a zároveň " : " and ") + sloupec + " <= " + apostrof + textDo + apostrof + ")";
            }
            return retVal;
        }
        /// <summary>
        /// pravidlo, které je použito pro vytvoření SQL where výrazu pokud je FilterType = SQL.
        /// Kód je upraven dle typů Control, které jsou napevno vnitřkem nastaveny 
        /// (műže se lišit dle vnitř napevno přiřazeného Control)
        ///soucastí funkce je "VratVyrazWhere"
        ///Může být přetížena.
        /// </summary>
        /// <param name="cesky"></param>
        /// <param name="sloupec"></param>
        /// <param name="operatorText"></param>
        /// <param name="textOd"></param>
        /// <returns></returns>
        protected virtual string vratVyrazWhereObsahuje(bool cesky, string sloupec, string operatorText, string textOd)
        {
            string apostrof = cesky || !doApostrofu ? "" : "'";
            string retVal = sloupec + " " + operatorText + " ";
            if (textOd.IndexOf("%") > -1)
                retVal += apostrof + textOd + apostrof;
            else
                retVal += apostrof + "%" + textOd + "%" + apostrof;
            return retVal;
        }
        /// <summary>
        /// pravidlo, které je použito pro vytvoření SQL where výrazu pokud je FilterType = SQL.
        /// Kód je upraven dle typů Control, které jsou napevno vnitřkem nastaveny 
        /// (műže se lišit dle vnitř napevno přiřazeného Control)
        ///soucastí funkce je "VratVyrazWhere"
        ///Může být přetížena.
        /// </summary>
        /// <param name="cesky"></param>
        /// <param name="sloupec"></param>
        /// <param name="operatorText"></param>
        /// <param name="textVycet"></param>
        /// <returns></returns>
        protected virtual string vratVyrazWhereVycet(bool cesky, string sloupec, string operatorText, string textVycet)
        {
            string apostrof = cesky || !doApostrofu ? "" : "'";
            string retVal = null;
            if (!String.IsNullOrWhiteSpace(textVycet))
            {
                retVal = sloupec + " " + operatorText + " (";
                foreach (string s in textVycet.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    retVal += apostrof + s.Trim() + apostrof + ", ";
                retVal = retVal.Trim().Trim(new char[] { ',' }) + ")";
            }
            return retVal;
        }
        /// <summary>
        /// Always throws in the base. A subclass that offers JeRovnoAPodrizene among its operators
        /// must override this.
        /// </summary>
        protected virtual string vratVyrazWhereJeRovnoAPodrizene(bool cesky, string sloupec, CYVETOWhereOperators.OperatorsEnum operatorEnum, string operatorText, string textOd)
        {
            throw new NotImplementedException("Virtuální metoda CYVETOControlWhere.vratVyrazWhereJeRovnoAPodrizene není implementována.");
        }
        /// <summary>
        /// pravidlo, které je použito pro vytvoření SQL where výrazu pokud je FilterType = SQL.
        /// Kód je upraven dle typů Control, které jsou napevno vnitřkem nastaveny 
        /// (műže se lišit dle vnitř napevno přiřazeného Control)
        ///soucastí funkce je "VratVyrazWhere"
        ///Může být přetížena. Pokud není přetížena, použije se metoda <see cref="vratVyrazWhereJeRovnoJeMensiJeVetsiJeRuzne"/>
        /// </summary>
        /// <param name="cesky"></param>
        /// <param name="sloupec"></param>
        /// <param name="operatorText"></param>
        /// <param name="textVycet"></param>
        /// <returns></returns>
        protected virtual string vratVyrazWhereJeRovno(bool cesky, string sloupec, CYVETOWhereOperators.OperatorsEnum operatorEnum, string operatorText, string textOd)
        {
            // Equality uses the shared single-value builder unless a subclass overrides it.
            return vratVyrazWhereJeRovnoJeMensiJeVetsiJeRuzne(cesky, sloupec, operatorEnum, operatorText, textOd);
        }
        /// <summary>
        /// pravidlo, které je použito pro vytvoření SQL where výrazu pokud je FilterType = SQL.
        /// Kód je upraven dle typů Control, které jsou napevno vnitřkem nastaveny 
        /// (műže se lišit dle vnitř napevno přiřazeného Control)
        ///soucastí funkce je "VratVyrazWhere"
        ///Může být přetížena. Pokud není přetížena, použije se metoda <see cref="vratVyrazWhereJeRovnoJeMensiJeVetsiJeRuzne"/>
        /// </summary>
        /// <param name="cesky"></param>
        /// <param name="sloupec"></param>
        /// <param name="operatorText"></param>
        /// <param name="textVycet"></param>
        /// <returns></returns>
        protected virtual string vratVyrazWhereJeMensi(bool cesky, string sloupec, CYVETOWhereOperators.OperatorsEnum operatorEnum, string operatorText, string textOd)
        {
            // Less-than uses the shared single-value builder unless a subclass overrides it.
            return vratVyrazWhereJeRovnoJeMensiJeVetsiJeRuzne(cesky, sloupec, operatorEnum, operatorText, textOd); 
        }
        /// <summary>
        /// pravidlo, které je použito pro vytvoření SQL where výrazu pokud je FilterType = SQL.
        /// Kód je upraven dle typů Control, které jsou napevno vnitřkem nastaveny 
        /// (műže se lišit dle vnitř napevno přiřazeného Control)
        ///soucastí funkce je "VratVyrazWhere"
        ///Může být přetížena. Pokud není přetížena, použije se metoda <see cref="vratVyrazWhereJeRovnoJeMensiJeVetsiJeRuzne"/>
        /// </summary>
        /// <param name="cesky"></param>
        /// <param name="sloupec"></param>
        /// <param name="operatorText"></param>
        /// <param name="textVycet"></param>
        /// <returns></returns>
        protected virtual string vratVyrazWhereJeVetsi(bool cesky, string sloupec, CYVETOWhereOperators.OperatorsEnum operatorEnum, string operatorText, string textOd)
        {
            // Greater-than uses the shared single-value builder unless a subclass overrides it.
            return vratVyrazWhereJeRovnoJeMensiJeVetsiJeRuzne(cesky, sloupec, operatorEnum, operatorText, textOd);
        }
        /// <summary>
        /// pravidlo, které je použito pro vytvoření SQL where výrazu pokud je FilterType = SQL.
        /// Kód je upraven dle typů Control, které jsou napevno vnitřkem nastaveny 
        /// (műže se lišit dle vnitř napevno přiřazeného Control)
        ///soucastí funkce je "VratVyrazWhere"
        ///Může být přetížena. Pokud není přetížena, použije se metoda <see cref="vratVyrazWhereJeRovnoJeMensiJeVetsiJeRuzne"/>
        /// </summary>
        /// <param name="cesky"></param>
        /// <param name="sloupec"></param>
        /// <param name="operatorText"></param>
        /// <param name="textVycet"></param>
        /// <returns></returns>
        protected virtual string vratVyrazWhereJeRuzne(bool cesky, string sloupec, CYVETOWhereOperators.OperatorsEnum operatorEnum, string operatorText, string textOd)
        {
            // Not-equal uses the shared single-value builder unless a subclass overrides it.
            return vratVyrazWhereJeRovnoJeMensiJeVetsiJeRuzne(cesky, sloupec, operatorEnum, operatorText, textOd);
        }
        /// <summary>
        /// pravidlo, které je použito pro vytvoření SQL where výrazu pokud je FilterType = SQL.
        /// Kód je upraven dle typů Control, které jsou napevno vnitřkem nastaveny 
        /// (műže se lišit dle vnitř napevno přiřazeného Control)
        /// soucastí funkce je "VratVyrazWhere"
        /// </summary>
        /// <param name="cesky"></param>
        /// <param name="sloupec"></param>
        /// <param name="operatorText"></param>
        /// <param name="textVycet"></param>
        /// <returns></returns>
        protected virtual string vratVyrazWhereJeRovnoJeMensiJeVetsiJeRuzne(bool cesky, string sloupec, CYVETOWhereOperators.OperatorsEnum operatorEnum, string operatorText, string textOd)
        {
            // Produces column, operator text and value separated by spaces. For example, Cena, ">"
            // and "5" give "Cena > '5'", or "Cena > 5" when DoApostrofu is false or the text is
            // readable.
            string apostrof = cesky || !doApostrofu ? "" : "'";
            return sloupec + " " + operatorText + " " + apostrof + textOd + apostrof;
        }


        #region AddParams

        /// <summary>
        /// Has two modes. With cesky true, it returns a readable phrase and leaves addp unchanged.
        /// Otherwise it writes raw values into addp under UID + "_od" and, for OdDo with a non-null
        /// upper value, UID + "_do", then returns null. With UID "Cena", the keys are "Cena_od" and
        /// "Cena_do".
        /// </summary>
        public virtual string PridejAddParams(ref Hashtable addp, bool cesky)
        {
            CYVETOWhereOperators.OperatorsEnum op = cmbOperators.VratOperatorZComboBoxu();
            string retVal = null;

            if (cesky)
            {
                // The "od … do" phrase is used only for OdDo with an upper value. Every other case
                // falls back to column, operator text and lower value.
                if (op == CYVETOWhereOperators.OperatorsEnum.OdDo && VratHodnotuDo() != null)
                    retVal = polozkaCZ + " od " + VratHodnotuOd() + " do " + VratHodnotuDo();
                else
                    retVal = polozkaCZ + " " + CYVETOWhereOperators.GetOperatorText(op) + " " + VratHodnotuOd();
            }
            else
            {
                // Writes the lower value even when it is null, so the key is always present in SQL
                // mode.
                addp[UID + "_od"] = VratHodnotuOd();
                if (op == CYVETOWhereOperators.OperatorsEnum.OdDo && VratHodnotuDo() != null)
                    addp[UID + "_do"] = VratHodnotuDo();
            }

            return retVal;
        }
        
        #endregion
        /// <summary>
        /// Does nothing in the base.
        /// </summary>
        [Obsolete]
        public virtual void RozeberVyraz(string vyraz)
        {

        }

        /// <summary>
        /// The base only resets the operator. Subclasses that hold values clear them in their
        /// override.
        /// </summary>
        public virtual void Smaz()
        {
            NastavDefaultOperatorVComboBoxu();
        }

        public void NastavDefaultOperatorVComboBoxu()
        {
            // Selects the operator from vratPrednastavitOperator, so it needs cmbOperators to
            // exist.
            cmbOperators.NastavOperatorVComboBoxu(vratPrednastavitOperator());
        }


        /// <summary>
        /// Switches VratVyrazWhere off, leaving PridejAddParams to supply values.
        /// </summary>
        public bool ModAddParams { get { return modAddParams; } set { modAddParams = value; } }
        [Obsolete]
        public bool VsechnyVyrazy { get; set; }

        /// <summary>
        /// Defaults to FilterRezim.All. It is stored only here.
        /// </summary>
        private FilterRezim rezim = FilterRezim.All;
        [System.ComponentModel.DefaultValue(FilterRezim.All)]
        public FilterRezim Rezim { get { return rezim; } set { rezim = value; } }


        /// <summary>
        /// Defaults to -1 and is stored only here.
        /// </summary>
        private int topProSimple = -1;
        public int TopProSimple { get { return topProSimple; } set { topProSimple = value; } }
        
        [Obsolete]
        public string DalsiWhere { get; set; }
        [Obsolete]
        public int TabIndexProDetail { get; set; }
        [Obsolete]
        public int TabIndexProSimple { get; set; }
        [Obsolete]
        public int TopProDetail { get; set; }

        #region IsValid

        /// <summary>
        /// False when ctrlOd is missing or does not implement IIsValid. For OdDo, ctrlDo must also
        /// be valid, and it is checked only when ctrlOd already is.
        /// </summary>
        public bool IsValid
        {
            get
            {
                bool retVal = false;
                if (ctrlOd != null && ctrlOd is Interfaces.IIsValid)
                {
                    retVal = ((Interfaces.IIsValid)ctrlOd).IsValid;
                    if (retVal && cmbOperators.VratOperatorZComboBoxu() == CYVETOWhereOperators.OperatorsEnum.OdDo)
                        retVal = retVal && ((Interfaces.IIsValid)ctrlDo).IsValid;
                }
                return retVal;
            }
        }

        /// <summary>
        /// The getter reads ctrlOd only. The setter also updates ctrlDo while OdDo is selected.
        /// When the operator changes later, nastavTxtDo copies or clears the flag on ctrlDo.
        /// </summary>
        public bool Povinne
        {
            get
            {
                bool retVal = false;
                if (ctrlOd != null && ctrlOd is Interfaces.IIsValid)
                    retVal = ((Interfaces.IIsValid)ctrlOd).Povinne;
                return retVal;
            }
            set
            {
                if (ctrlOd != null && ctrlOd is Interfaces.IIsValid)
                {
                    ((Interfaces.IIsValid)ctrlOd).Povinne = value;
                    if (cmbOperators.VratOperatorZComboBoxu() == CYVETOWhereOperators.OperatorsEnum.OdDo)
                        ((Interfaces.IIsValid)ctrlDo).Povinne = value;
                }
            }
        }

        /// <summary>
        /// Message taken from ctrlOd, or null when ctrlOd is missing or does not implement
        /// IIsValid.
        /// </summary>
        public string ErrorMessageProNevyplneny
        {
            get
            {
                string retVal = null;
                if (ctrlOd != null && ctrlOd is Interfaces.IIsValid)
                    retVal = ((Interfaces.IIsValid)ctrlOd).ErrorMessageProNevyplneny;
                return retVal;
            }
        }

        /// <summary>
        /// Tooltip text taken from ctrlOd, with the same null cases as the message above.
        /// </summary>
        public string ErrorMessageToolTipNadVykricnikemProNevyplneny
        {
            get
            {
                string retVal = null;
                if (ctrlOd != null && ctrlOd is Interfaces.IIsValid)
                    retVal = ((Interfaces.IIsValid)ctrlOd).ErrorMessageToolTipNadVykricnikemProNevyplneny;
                return retVal;
            }
        }

        /// <summary>
        /// Forwards the state to ctrlOd and, while OdDo is selected, to ctrlDo, matching what
        /// IsValid checks.
        /// </summary>
        public void NastavSe(XAMLControls.Interfaces.StavyPovinne stav)
        {
            if (ctrlOd != null && ctrlOd is Interfaces.IIsValid)
            {
                ((Interfaces.IIsValid)ctrlOd).NastavSe(stav);
                if (cmbOperators.VratOperatorZComboBoxu() == CYVETOWhereOperators.OperatorsEnum.OdDo)
                    ((Interfaces.IIsValid)ctrlDo).NastavSe(stav);
            }
        }

        /// <summary>
        /// Creates a fresh instance of the runtime type through its parameterless constructor. Only
        /// CYVETOCiselnikWhere instances are built, with the same filter type and editor type. The
        /// operator, values, UID and other settings are not copied, and other clones need
        /// SestavControl before use.
        /// </summary>
        public object Clone()
        {
            CYVETOControlWhere retVal = (CYVETOControlWhere)Activator.CreateInstance(this.GetType());
            if (retVal is CYVETOCiselnikWhere)
                retVal.SestavControl(FilterType, vratTypKontrolky());

            return retVal;
        }

        /// <summary>
        /// Explicit interface implementation that reads and writes the control's own
        /// HorizontalAlignment.
        /// </summary>
        HorizontalAlignment Interfaces.IIsValid.HorizontalAlignment
        {
          get { return this.HorizontalAlignment; }
          set { this.HorizontalAlignment = value; }
        }
        #endregion
    }


}

using System;
using System.Windows.Forms;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Buttons;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Nejdulezitejší uživatelský prvek na formuláři - každý aplikační formulář je tímto UserControlem uzavřen.
    /// Postará se o prenos změn do datové vrstvy.
    /// </summary>
    public class EDSFormPanel : AvUserControl
    {

        /// <summary>
        /// Prenáší udalost o tom, že byla změněna hodnota - obvykle vyvolává Button.Enable = true
        /// </summary>
        /// <param name="zmeneno">Je true, když bylo něco změněno</param>
        public delegate void MeniSe(bool zmeneno);
        public event MeniSe OnZmeneno;

        private bool zmeneno;
        /// <summary>
        /// Vrací zda bylo neco zmeněno, nebo jako ne.
        /// </summary>
        public virtual bool Zmeneno
        {
            get
            {
                return zmeneno;
            }            
        }

        /// <summary>
        /// Vola se z derivovaneho formulare i z vnitrku a nastavuje priznak o tom, zda byl formular v uzivatelskem vstupu zmenen nebo ne
        /// </summary>
        /// <param name="zmeneno"></param>
        public virtual void NastavZmeneno(bool zmeneno)
        {
            // The flag is stored before subscribers are notified, so a handler that reads Zmeneno
            // sees the new value. The event fires on every call, even when the value has not
            // changed.
            this.zmeneno = zmeneno;
            if (OnZmeneno != null)
            {
                OnZmeneno(zmeneno);
            }
        }        

        /// <summary>
        /// odkaz na synchro data, ze kterych formular cte a na ktera v pripade zmeny zapisuje
        /// </summary>
        protected cSynchroDataFormu ObjDataZalozek;

        private bool readingLookUp;
        /// <summary>
        /// Nothing in this class reads this flag. It is stored for derived screens and callers.
        /// </summary>
        public bool ReadingLookUp
        {
            get { return readingLookUp; }
            set { readingLookUp = value; }
        }

        public EDSFormPanel()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // EDSFormPanel
            // 
            this.Name = "EDSFormPanel";
            this.Size = new System.Drawing.Size(581, 150);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// predpriprava formu pred nacitanim dat
        /// </summary>
        /// <param name="objDataZalozek"></param>
        public virtual void Init(cSynchroDataFormu objDataZalozek)
        {
            // Only the reference is stored. Derived loading methods read ObjDataZalozek, so Init
            // must be called before them.
            ObjDataZalozek = objDataZalozek;            
        }

        /// <summary>
        /// Nacte prepisat
        /// </summary>
        /// <param name="businessId">Id entity Businessu</param>
        public virtual void Nacti(DBGuid businessId)
        {
            // Derived screens that are opened through this entry point must override it, because
            // the base implementation always throws.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Nacte prepisat
        /// </summary>
        public virtual void Nacti()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Snaha vytazeni dat z bufferu.
        /// </summary>
        /// <returns></returns>
        public virtual bool jeNacteno()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual T Nacti<T>() where T : class
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void SetAdded()
        {
            
        }

        /// <summary>
        /// Snada vrace business z aktualniho formulare. Behem zpracovani formu mohou vznikat nove id, protoze business jeste nebyl validovan
        /// </summary>
        /// <typeparam name="T">Typ businessu konretni entity</typeparam>
        /// <returns>Aktualni business</returns>
        public virtual T VratBusiness<T>() where T : class
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Umoznuje pred ulozenim vyvolani validace hodnot prvku na aktualnim formu.
        /// </summary>
        /// <returns>Uspesnost validace - pokud validace neprosla, nema se business ukladat</returns>
        public virtual bool ValidujHodnoty()
        {
            // By default nothing is checked and saving is allowed. Derived screens return false to
            // block saving.
            return true;
        }

        /// <summary>
        /// Funkce nastaví danému prvkovi požadovanou viditelnost (visible).
        /// Téžprocházi prvek tag, kde očekává id dalších prvků, které se mají ovlivnit. 
        /// </summary>
        /// <param name="visible"></param>
        /// <param name="ctls"></param>
        public void NastavVisible(bool visible, params Control[] ctls)
        {
            // A null array returns quietly. An empty params call runs the loop zero times.
            if (ctls == null)
                return;

            foreach (Control control in ctls)
            {
                // A null element in ctls throws NullReferenceException here. Only a null array is
                // tolerated.
                control.Visible = visible;
                if (control.Tag != null)
                {
                    // The tag is read as a comma-separated list of control names, for example
                    // "txtA,lblA". The names are not trimmed, so "txtA, lblA" looks for " lblA"
                    // with a leading space and finds nothing.
                    string[] tagIds = Convert.ToString(control.Tag).Split(',');
                    // Split always returns at least one element, so this check never skips the
                    // loop. An empty tag gives one empty name, which FindControl looks up and does
                    // not find.
                    if (tagIds.Length > 0)
                    {
                        foreach (string tagId in tagIds)
                        {
                            // Names that are not found are skipped silently. Only the first match
                            // is changed, even if several nested controls share the name.
                            Control ctlFromTag = FindControl(tagId);
                            if (ctlFromTag != null)
                                ctlFromTag.Visible = visible;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Funkce nastaví danému prvkovi požadovanou hodnotou enabled.
        /// Téžprocházi prvek tag, kde očekává id dalších prvků, které se mají ovlivnit. 
        /// </summary>
        /// <param name="enabled"></param>
        /// <param name="ctls"></param>
        public void NastavEnabled(bool enabled, params Control[] ctls)
        {
            if (ctls == null)
                return;

            foreach (Control control in ctls)
            {
                control.Enabled = enabled;
                if (control.Tag != null)
                {
                    string[] tagIds = Convert.ToString(control.Tag).Split(',');
                    if (tagIds.Length > 0)
                    {
                        foreach (string tagId in tagIds)
                        {
                            Control ctlFromTag = FindControl(tagId);
                            if (ctlFromTag != null)
                                ctlFromTag.Enabled = enabled;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dostane input formatter a nastavi jeho povinnost. 
        /// </summary>
        /// <param name="povinne"></param>
        /// <param name="ctls"></param>
        public void NastavPovinne(bool povinne, params ICheckable[] ctls)
        {
            if (ctls == null)
                return;

            // A null element throws NullReferenceException when Povinne is set on it.
            foreach (ICheckable ovladac in ctls)
                ovladac.Povinne = povinne;
        }

        /// <summary>
        /// Prepis metody u data access
        /// </summary>
        public virtual void AcceptChanges()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Rekurzivni funkce, ktera navesi obsluhu zmen na uzivatelske ovladace formulare
        /// </summary>
        /// <param name="container"></param>
        protected void NastavOnChangeUdalosti(Control container)
        {
            // The type checks run in order and each match continues, so a matched control's
            // children are never searched. Unmatched containers are walked recursively. Calling
            // this twice on the same container subscribes the handlers twice.
            foreach (Control control in container.Controls)
            {
                if (control is TextBox)
                {
                    (control as TextBox).TextChanged += new EventHandler(anyCtrl_Changed);
                    continue;
                }

                if (control is RadioButton)
                {
                    (control as RadioButton).CheckedChanged += new EventHandler(anyCtrl_Changed);
                    continue;
                }

                // RadioButton is tested before this branch, so its CheckedChanged is attached
                // exactly once.
                if (control is CheckBox)
                {
                    (control as CheckBox).CheckedChanged += new EventHandler(anyCtrl_Changed);
                    continue;
                }

                if (control is DropDownComboBox)
                {
                    (control as DropDownComboBox).ValueChanged += new EventHandler(anyCtrl_Changed);
                    continue;
                }

                if (control is AvCiselnik)
                {
                    (control as AvCiselnik).AfterKeyChangeEvent += new KeyChangeEventHandler(anyCtrl_Changed);
                    continue;
                }

                if (CYVETO.WinControls.Utils.Utils.JeTypu(control, "CYVETO.XAMLControls.Custom.CYVETOCiselnikElementHost"))
                {
                    napojCiselnikWpf(control);
                    continue;
                }

                // GridPredek inherits ColumnValueChanged from AvRWGrid2.
                if (control is GridPredek)
                {
                    (control as GridPredek).ColumnValueChanged += new ColumnChangedEventHandler(AnyGridPredek_ColumnValueChanged);
                    continue;
                }

                if (control.Controls.Count > 0)
                    NastavOnChangeUdalosti(control);
            }
        }

        /// <summary>
        /// This overload serves the plain EventHandler subscriptions. The string overload below
        /// serves KeyChangeEventHandler. Any change, including a programmatic one made while
        /// loading, marks the form as changed.
        /// </summary>
        private void anyCtrl_Changed(object sender, EventArgs e)
        {
            NastavZmeneno(true);
        }

        // WPF typy jen zde: pod Mono WPF neni a metoda s nimi se neprelozi.
        private void napojCiselnikWpf(Control control)
        {
            (control as CYVETO.XAMLControls.Custom.CYVETOCiselnikElementHost).AfterKeyChangeEvent += new KeyChangeEventHandler(anyCtrl_Changed);
        }

        private void anyCtrl_Changed(object sender, string key)
        {
            NastavZmeneno(true);
        }

        private void AnyGridPredek_ColumnValueChanged(object sender, AvCellValueChangedEventArgs2 e)
        {
            NastavZmeneno(true);
        }

        private Control FindControl(string controlId)
        {
            // The search is recursive (searchAllChildren is true), so the named control may sit
            // inside any nested container of this panel. The name match is case-insensitive.
            if (string.IsNullOrEmpty(controlId))
                return null;
            Control[] ctls = Controls.Find(controlId, true);

            if (ctls.Length > 0)
                return ctls[0];

            return null;
        }

        /// <summary>
        /// Reset veskerych vstupnich promennych na formu.
        /// </summary>
        public virtual void Reset()
        {

        }

        public virtual void zmenitID(DBGuid EProjekt_id)
        {

        }
    }
}

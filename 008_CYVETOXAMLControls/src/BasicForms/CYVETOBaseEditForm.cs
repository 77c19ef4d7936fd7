using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.Agendy;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;

namespace CYVETO.XAMLControls.BasicForms
{
    /// <summary>
    /// Zaklad editacnich formularu. Formular se zobrazuje bud v detailu agendy, nebo ve vlastnim okne
    /// (Thisform), kde je vlozen do ramu CYVETOFormButtons s tlacitky Uložit (btnUloz) a Zruš.
    /// Poradi inicializace: initRights, setVisibleButtons, pak adjustControlsMDA, AdjustControls, AddEventsToControls.
    /// </summary>
    public class CYVETOBaseEditForm : CYVETOBaseForm
    {
        private static bool jeVidet = true;

        /// <summary>
        /// Zda se nova okna formularu maji pri zobrazeni aktivovat.
        /// </summary>
        public static bool JeVidet
        {
            get { return jeVidet; }
            set { jeVidet = value; }
        }

        private readonly CYVETOFormButtons formButtons;
        protected BtnSpecialForFrmUlozAPridejAOK btnUloz;
        protected DataDoFormuPoAkciEnum DataDoFormuPoAkci_ = DataDoFormuPoAkciEnum.Edit;
        private PraAgenda agenda;
        private CYVETOWindow thisform;
        private WindowStartupLocation windowStartupLocation = WindowStartupLocation.CenterOwner;
        private bool setFocusToFirstControl = true;
        private MenuItemType itemType;
        private object refreshObject;
        private string uid_fieldName;
        private bool disposeAfterCloseWindow = true;

        /// <summary>
        /// Zda se formular po zavreni sveho okna uvolni (CYVETODispose); false = formular se pouzije znovu.
        /// </summary>
        public bool DisposeAfterCloseWindow
        {
            get { return disposeAfterCloseWindow; }
            set { disposeAfterCloseWindow = value; }
        }

        public CYVETOBaseEditForm() : this(null) { }

        /// <summary>
        /// Nacte ciselniky formulare (viz CYVETOReadLookups); vola se po InitializeComponent.
        /// </summary>
        public virtual void ReadLookups() { CYVETOReadLookups.ReadLookups(this); }

        public CYVETOBaseEditForm(PraAgenda agenda)
        {
            this.agenda = agenda;
            formButtons = new CYVETOFormButtons();
            btnUloz = formButtons.btOK;
            initializeAll(agenda);
        }

        /// <summary>
        /// Nastaveni podle agendy, ze ktere se formular otevira (nadpis okna).
        /// </summary>
        protected virtual void initializeAll(PraAgenda agenda)
        {
            if (NotDesignMode && agenda != null && NadpisNadForm == null)
                NadpisNadForm = agenda.Label;
        }

        protected override void initializeAll()
        {
            if (NotDesignMode)
            {
                initRights();
                setVisibleButtons();
            }
            base.initializeAll();
        }

        /// <summary>
        /// Nastaveni prav (GuidProPravo) jednotlivych kontrolek.
        /// </summary>
        protected virtual void initRights() { }

        /// <summary>
        /// Nastaveni viditelnych polozek tlacitka Uložit.
        /// </summary>
        protected virtual void setVisibleButtons() { }

        /// <summary>
        /// Vytvori (nebo ponecha) obchodni objekt podle akce, po ktere se data plni do formulare.
        /// </summary>
        protected virtual void createNewBusObject(DataDoFormuPoAkciEnum poAkci) { }

        public PraAgenda Agenda
        {
            get { return agenda; }
        }

        /// <summary>
        /// Okno, ve kterem je formular zobrazen; null, dokud neni zobrazen samostatne.
        /// </summary>
        public CYVETOWindow Thisform
        {
            get { return thisform; }
        }

        /// <summary>
        /// Formular je vlozen v detailu agendy (ma rodice a nema vlastni okno).
        /// </summary>
        public bool JsemVDetailu
        {
            get { return thisform == null && Parent != null; }
        }

        /// <summary>
        /// Skryje dolni panel ramu s tlacitky (Uloz, Zrus).
        /// </summary>
        public void SkryjDolniPanel()
        {
            formButtons.SkryjDolniPanel();
        }

        public WindowStartupLocation WindowStartupLocation
        {
            get { return windowStartupLocation; }
            set { windowStartupLocation = value; }
        }

        /// <summary>
        /// Zda se po otevreni okna ma dat fokus prvni kontrolce.
        /// </summary>
        public bool SetFocusToFirstControl
        {
            get { return setFocusToFirstControl; }
            set { setFocusToFirstControl = value; }
        }

        public MenuItemType ItemType
        {
            get { return itemType; }
            set { itemType = value; }
        }

        /// <summary>
        /// Seznam (grid), ktery se po ulozeni obnovi.
        /// </summary>
        public object RefreshObject
        {
            get { return refreshObject; }
            set { refreshObject = value; }
        }

        public string UID_fieldName
        {
            get { return uid_fieldName; }
            set { uid_fieldName = value; }
        }

        /// <summary>
        /// Zkontroluje povinne polozky: nevyplnene oznaci, prvni z nich dostane fokus a uzivatel dostane zpravu.
        /// </summary>
        public virtual bool CheckControl()
        {
            List<IIsValid> nevyplnene = new List<IIsValid>();
            najdiNevyplnene(this, nevyplnene);
            if (nevyplnene.Count == 0)
                return true;

            foreach (IIsValid kontrolka in nevyplnene)
                kontrolka.NastavSe(StavyPovinne.Nevyplneno);
            if (nevyplnene[0] is UIElement)
                ((UIElement)nevyplnene[0]).Focus();
            CYVETOAplication.MessageBox.Show(nevyplnene[0].ErrorMessageProNevyplneny, "Kontrola", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Warning);
            return false;
        }

        private static void najdiNevyplnene(DependencyObject prvek, List<IIsValid> nevyplnene)
        {
            foreach (object child in LogicalTreeHelper.GetChildren(prvek))
            {
                IIsValid kontrolka = child as IIsValid;
                if (kontrolka != null && kontrolka.Povinne && !kontrolka.IsValid && ((UIElement)child).IsVisible)
                    nevyplnene.Add(kontrolka);
                else if (child is DependencyObject)
                    najdiNevyplnene((DependencyObject)child, nevyplnene);
            }
        }

        /// <summary>
        /// Ulozi data formulare; zaklad nema co ukladat a vrati vysledek kontroly.
        /// </summary>
        public virtual bool UlozObjektARefreshGridVTryCatch(DataDoFormuPoAkciEnum poAkci)
        {
            return CheckControl();
        }

        /// <summary>
        /// Zavre okno formulare s danym vysledkem.
        /// </summary>
        /// <summary>
        /// Vysledek, se kterym byl formular zavren (nastavi CloseWithDialogResult).
        /// </summary>
        public CYVETODialogResult CYVETODialogResult { get; set; }

        public void CloseWithDialogResult(CYVETODialogResult result)
        {
            CYVETODialogResult = result;
            if (thisform != null)
            {
                thisform.CYVETODialogResult = result;
                thisform.Close();
            }
        }

        /// <summary>
        /// Vytvori okno formulare s ramem tlacitek.
        /// </summary>
        protected virtual void cretaWindow()
        {
            thisform = new CYVETOWindow();
            thisform.Title = NadpisNadForm;
            thisform.SizeToContent = SizeToContent.WidthAndHeight;
            thisform.WindowStartupLocation = windowStartupLocation;
            thisform.ShowActivated = jeVidet;
            formButtons.SetMainEditControl(this);
            thisform.Content = formButtons;
            CYVETOWindow okno = thisform;
            okno.Closed += (s, e) =>
            {
                // Ram s tlacitky se uvolni, aby formular slo zobrazit znovu v novem okne.
                okno.Content = null;
                if (thisform == okno)
                    thisform = null;
                if (disposeAfterCloseWindow)
                    Dispose();
            };
        }

        public virtual void ShowAsForm(PraAgenda agenda)
        {
            if (agenda != null)
                this.agenda = agenda;
            cretaWindow();
            thisform.Show();
        }

        public System.Windows.Forms.DialogResult ShowAsDialog()
        {
            cretaWindow();
            CYVETOWindow okno = thisform;
            okno.CYVETODialogResult = CYVETODialogResult.Cancel;
            okno.ShowDialog();
            CYVETODialogResult vysledek = okno.CYVETODialogResult;
            return vysledek <= CYVETODialogResult.No ? (System.Windows.Forms.DialogResult)(int)vysledek : System.Windows.Forms.DialogResult.None;
        }

        /// <summary>
        /// Formular vlozeny do casti seznamu agendy vyplni cely prostor.
        /// </summary>
        public void AdjustForSeznam()
        {
            Width = double.NaN;
            Height = double.NaN;
            HorizontalAlignment = HorizontalAlignment.Stretch;
            VerticalAlignment = VerticalAlignment.Stretch;
        }

        /// <summary>
        /// Zrusi povinnost vsech polozek prvku (detail agendy jen zobrazuje).
        /// </summary>
        public static void OdstranPovinnePolozky(UIElement prvek)
        {
            if (prvek is IIsValid)
                ((IIsValid)prvek).Povinne = false;
            foreach (object child in LogicalTreeHelper.GetChildren(prvek))
                if (child is UIElement)
                    OdstranPovinnePolozky((UIElement)child);
        }
    }
}

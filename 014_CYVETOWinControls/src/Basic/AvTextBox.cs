/*
 * Text box that plugs into the application's form framework. It reports text changes with a flag
 * saying whether the user typed them, marks itself required and treats non-blank text as valid. It
 * applies access rights that make it read-only or hide its content, and it can act as a
 * single-value filter field. The filter constructor splits the allowed operators and prefills the
 * value through the overridable nastavSiHodnotu. RefreshSecurityStatus feeds Pristup, whose setter
 * drives ReadOnly and Text, and NastavSiNahodnouHodnotu fills empty editable boxes during
 * automated runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Security;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// TextBox aplikace: povinnost vyplneni, prava k polozce, zvyrazneni, operatory pro filtry a nahodne vyplneni pro automat.
    /// </summary>
    public class AvTextBox : TextBox, IUID, ICheckable, IAvControl, IAutofillControl, ISecurityWinControl, IDeveloperToolTip, CYVETO.CYVETOFramework.Interfaces.ISourceProFiltry
    {
        public static string ErrorMessageProNevyplnenyGlobal = "Některé povinné položky nejsou vyplněny.";
        public static string ErrorMessageToolTipProNevyplneneControlkyGlobal = "Špatně či neúplně vyplněno.";

        #region Variables
        private string uid;
        private string textProDeveloperToolTip;
        /// <summary>
        /// IsValid does not read this flag; it only marks the box as required.
        /// </summary>
        private bool povinne = false;
        private object pictureBoxProNevyplneny;
        /// <summary>
        /// Takes the global message when the box is constructed, so changing
        /// ErrorMessageProNevyplnenyGlobal later affects only boxes created afterwards.
        /// </summary>
        private string errorMessageProNevyplneny = ErrorMessageProNevyplnenyGlobal;
        private bool nenastavovatNahodnouHodnotu = false;
        private CYVETO.CYVETOFramework.Interfaces.VyplneneHodnoty objektVyplneneHodnoty;
        private ConditionList condList;
        /// <summary>
        /// While this is null, RefreshSecurityStatus leaves Pristup untouched.
        /// </summary>
        private string guidProPravo = null;
        /// <summary>
        /// Write by default, which matches the box starting out editable.
        /// </summary>
        private Pristupnosti pristup = Pristupnosti.Write;
        private bool zvyraznit = false;
        /// <summary>
        /// Null unless it is set by the filter constructor or through PovoleneOperatory.
        /// </summary>
        private string[] povoleneOperatory;
        private string prednastavitOperator;
        /// <summary>
        /// Kept even when empty, although only a non-empty value is written into Text.
        /// </summary>
        private string hodnotaKPredvyplneni;
        private ISSWWinFormsHost cyvetoWinFormHost;
        #endregion

        #region Constructors
        public AvTextBox()
        {
            // Both handlers relay the base events, so CYVETOTextChanged and CYVETOLostFocus work
            // for every instance without further wiring.
            base.TextChanged += new EventHandler(avTextBox_TextChanged);
            base.LostFocus += new EventHandler(avTextBox_LostFocus);
        }

        /// <summary>
        /// Textbox pouzity jako polozka filtru: povolene operatory (oddelene carkou), predvybrany operator a hodnota,
        /// kterou se ma predvyplnit.
        /// </summary>
        public AvTextBox(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni)
            : this()
        {
            // Commas and semicolons both act as separators, and empty pieces are dropped, so
            // "=,<>;;like" gives three operators. Pieces are not trimmed: "=, <>" keeps " <>" with
            // its leading space. Null or empty input leaves the array null.
            povoleneOperatory = String.IsNullOrEmpty(_povoleneOperatory) ? null : _povoleneOperatory.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            prednastavitOperator = _prednastavitOperator;
            hodnotaKPredvyplneni = _hodnotaKPredvyplneni;
            // An empty prefill value leaves Text as it is rather than clearing it.
            if (!String.IsNullOrEmpty(_hodnotaKPredvyplneni))
                nastavSiHodnotu(_hodnotaKPredvyplneni);
        }
        #endregion

        #region Events
        /// <summary>
        /// Zmena textu; argument rika, zda ji vyvolal program.
        /// </summary>
        public event CYVETOTextChangedEventHandler CYVETOTextChanged;

        /// <summary>
        /// Ztrata focusu (i pri volani zvenku pres CYVETOFocus jine polozky).
        /// </summary>
        public event EventHandler CYVETOLostFocus;

        /// <summary>
        /// Zmenu, ktera neprisla z klavesnice (polozka nema focus), hlasi jako vyvolanou programove.
        /// </summary>
        private void avTextBox_TextChanged(object sender, EventArgs e)
        {
            // Focused decides the flag. Typing in the focused box passes false, and Text set from
            // code on an unfocused box passes true. Code that sets Text while the box has focus is
            // reported as user input.
            if (CYVETOTextChanged != null)
                CYVETOTextChanged(this, new CYVETOTextChangedEventArgs(!Focused));
        }

        private void avTextBox_LostFocus(object sender, EventArgs e)
        {
            // The original EventArgs are passed on unchanged.
            if (CYVETOLostFocus != null)
                CYVETOLostFocus(this, e);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Nastavi hodnotu prichazejici zvenku (predvyplneni); potomci ji mohou upravit (napr. doplnit prefix).
        /// </summary>
        protected virtual void nastavSiHodnotu(string hodnota)
        {
            // Setting Text raises TextChanged, but during the filter constructor no
            // CYVETOTextChanged handler can be attached yet, so nothing is reported then.
            Text = hodnota;
        }

        public bool CYVETOFocus()
        {
            // Returns whether the focus request succeeded.
            return Focus();
        }
        #endregion

        #region Properties
        [DefaultValue(null)]
        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string TextProDeveloperToolTip
        {
            get { return textProDeveloperToolTip; }
            set { textProDeveloperToolTip = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ISSWWinFormsHost CYVETOWinFormHost
        {
            get { return cyvetoWinFormHost; }
            set { cyvetoWinFormHost = value; }
        }

        /// <summary>
        /// Zvyrazneni polozky barvou pozadi; vypnuti vraci barvu okna.
        /// </summary>
        [DefaultValue(false)]
        public bool Zvyraznit
        {
            get { return zvyraznit; }
            set
            {
                zvyraznit = value;
                // Turning highlighting off sets SystemColors.Window, not whatever BackColor the
                // box had before.
                BackColor = zvyraznit ? AvStyle.Zvyraznit : SystemColors.Window;
            }
        }

        [DefaultValue(null)]
        public string[] PovoleneOperatory
        {
            get { return povoleneOperatory; }
            set { povoleneOperatory = value; }
        }

        [DefaultValue(null)]
        public string PrednastavitOperator
        {
            get { return prednastavitOperator; }
            set { prednastavitOperator = value; }
        }

        [DefaultValue(null)]
        public string HodnotaKPredvyplneni
        {
            get { return hodnotaKPredvyplneni; }
            set { hodnotaKPredvyplneni = value; }
        }

        [DefaultValue(null)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CYVETO.CYVETOFramework.Interfaces.VyplneneHodnoty ObjektVyplneneHodnoty
        {
            get { return objektVyplneneHodnoty; }
            set { objektVyplneneHodnoty = value; }
        }

        #endregion

        #region Security
        [DefaultValue(null)]
        public string GuidProPravo
        {
            get { return guidProPravo; }
            set { guidProPravo = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ConditionList CondList
        {
            get { return condList; }
            set { condList = value; }
        }

        /// <summary>
        /// Write = editovatelne, Read = jen pro cteni, Deny = obsah skryt.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Pristupnosti Pristup
        {
            get { return pristup; }
            set
            {
                pristup = value;
                // Any value other than Write makes the box read-only, so both Read and Deny block
                // editing.
                ReadOnly = !pristup.Equals(Pristupnosti.Write);
                // Deny replaces the content with DBString.AccessDeny through base.Text, which
                // still raises TextChanged. Setting Write again later does not bring back the
                // earlier text.
                if (pristup.Equals(Pristupnosti.Deny))
                    base.Text = DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Nacte prava k polozce podle GuidProPravo (a podminek); prvni povolene z Write, Read, Deny vyhrava.
        /// </summary>
        public void RefreshSecurityStatus()
        {
            if (GuidProPravo == null)
                return;
            // A null result leaves the current Pristup in place.
            Pristupnosti? p = Utils.Utils.VratPristup(GuidProPravo, CondList);
            if (p != null)
                Pristup = p.Value;
        }
        #endregion

        #region ICheckable Members
        [DefaultValue(false)]
        public bool Povinne
        {
            get { return povinne; }
            set { povinne = value; }
        }

        [DefaultValue(null)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object PictureBoxProNevyplneny
        {
            get { return pictureBoxProNevyplneny; }
            set { pictureBoxProNevyplneny = value; }
        }

        /// <summary>
        /// Vyplneno = text neni prazdny ani jen mezery.
        /// </summary>
        public virtual bool IsValid()
        {
            // For example, "  " trims to length 0 and is invalid, while " a " is valid.
            return Text != null && Text.Trim().Length > 0;
        }

        public virtual string ErrorMessageProNevyplneny
        {
            get { return errorMessageProNevyplneny; }
            set { errorMessageProNevyplneny = value; }
        }

        public virtual string ErrorMessageToolTipNadVykricnikemProNevyplneny
        {
            // Always returns the shared global text; unlike ErrorMessageProNevyplneny, it has no
            // per-instance value.
            get { return ErrorMessageToolTipProNevyplneneControlkyGlobal; }
        }
        #endregion

        #region IAutofillControl Members
        public bool NenastavovatNahodnouHodnotu
        {
            get { return nenastavovatNahodnouHodnotu; }
            set { nenastavovatNahodnouHodnotu = value; }
        }

        /// <summary>
        /// Pro automat: prazdnou editovatelnou polozku vyplni nahodnym textem do delky MaxLength.
        /// </summary>
        public virtual bool NastavSiNahodnouHodnotu()
        {
            // Returns false and changes nothing when the box is excluded, read-only, disabled or
            // already holds text, so existing values are never overwritten.
            if (NenastavovatNahodnouHodnotu || ReadOnly || !Enabled || Text.Length > 0)
                return false;
            // The upper bound of Random.Next is exclusive, so the number runs from 1 to 99998 and
            // the string is 2 to 6 characters long, for example "A4711".
            string nahodny = "A" + new Random().Next(1, 99999).ToString();
            // Cut to MaxLength so the value fits the box's limit; with MaxLength 3, "A4711"
            // becomes "A47".
            Text = nahodny.Length > MaxLength ? nahodny.Substring(0, MaxLength) : nahodny;
            return true;
        }
        #endregion

        #region ISourceProFiltry (textove pole jako zdroj hodnoty filtru)
        /// <summary>
        /// Klic pro ulozeni nastaveni ve filtru: UID, jinak jmeno prvku.
        /// </summary>
        [Browsable(false)]
        public virtual string GuidProXML
        {
            // An empty UID falls back to the control Name, just as a null one does.
            get { return string.IsNullOrEmpty(uid) ? Name : uid; }
        }

        /// <summary>
        /// Textove pole nema ciselnikova data.
        /// </summary>
        [Browsable(false)]
        public virtual System.Data.DataView DataProCiselnik
        {
            get { return null; }
        }

        /// <summary>
        /// Do textoveho pole se zadava jedna hodnota.
        /// </summary>
        [Browsable(false)]
        public virtual bool Multiselect
        {
            get { return false; }
        }

        /// <summary>
        /// The box reports no temp table, dataset names, public names, display field or key field.
        /// Together with the null DataProCiselnik, these tell the filter that the box has no lookup
        /// source, and derived classes can override them.
        /// </summary>
        [Browsable(false)]
        public virtual bool UseTempTable
        {
            get { return false; }
        }

        [Browsable(false)]
        public virtual string[] DataSetNames
        {
            get { return null; }
        }

        [Browsable(false)]
        public virtual string[] PublicNames
        {
            get { return null; }
        }

        [Browsable(false)]
        public virtual string DisplayField
        {
            get { return null; }
        }

        [Browsable(false)]
        public virtual string KeyField
        {
            get { return null; }
        }

        /// <summary>
        /// Zmena hodnot ostatnich prvku filtru (ObjektVyplneneHodnoty): textove pole nema z ceho
        /// znovu nacitat, hodnoty si jen pamatuje pro dalsi zpracovani.
        /// </summary>
        public virtual void ZpracujZmenuPriZadani()
        {
        }
        #endregion
    }
}

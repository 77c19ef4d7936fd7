/*
 * Extends the DevExpress ButtonEdit with the ICheckable and autofill members the framework calls
 * on its editors. These are a required flag with a non-empty-text check, shared error texts taken
 * from AvTextBox, a highlight toggle that recolours the background, and a border setting mirrored
 * into the editor's Properties. The class is abstract, so it is used through a concrete subclass
 * such as the nested editor inside AvTextBoxButton. The Visible setter also passes the new value,
 * parent and name to a shared utility after changing the base visibility.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Tato classa slouzi k Sjednoceni volani DevExpress.XtraEditors.BaseEdit v AuroraVision
    /// Jedna se o potomka tridy ButtonEdit, ktery se pouziva v kombinaci AvTextBoxButton
    /// </summary>
    public abstract class AvButtonEditM : DevExpress.XtraEditors.ButtonEdit, ICheckable, CYVETO.Sys.XamlPrizpusobeni.IAutofillControl
    {
        #region metody nutne k tomu aby to sedelo s rozhranim ICheckable nova verze od 25.1.2007

        #region nahodna hodnota
        /// <summary>
        /// flazek zda nenastavovat nahodnou hodnotu
        /// </summary>
        public bool NenastavovatNahodnouHodnotu
        {
            get { return this.nenastavovatNahodnouHodnotu; }
            set { this.nenastavovatNahodnouHodnotu = value; }
        }
        private bool nenastavovatNahodnouHodnotu = false;
        /// <summary>
        /// The default sets nothing and always returns false; unless NenastavovatNahodnouHodnotu is
        /// true it shows a developer-only message, so subclasses that can generate a value override
        /// this and return true.
        /// </summary>
        public virtual bool NastavSiNahodnouHodnotu()
        {
            bool vysledek = false;
            if (!this.NenastavovatNahodnouHodnotu) OnlyDevelopers.MessageBoxShow("AvButtonEditM: neni zvolen zpusob nastaveni nahodne hodnoty");
            return vysledek;
        }
        #endregion

        /// <summary>
        /// implementace chyby s tooltipem pro povinne ale nevyplnene
        /// </summary>
        public virtual string ErrorMessageProNevyplneny
        {
            // Both error texts come from static members on AvTextBox, so every instance reports
            // the same message unless a subclass overrides these virtual getters.
            get { return AvTextBox.ErrorMessageProNevyplnenyGlobal; }
        }
        public virtual string ErrorMessageToolTipNadVykricnikemProNevyplneny
        {
            get { return AvTextBox.ErrorMessageToolTipProNevyplneneControlkyGlobal; }
        }
        private object pictureBoxProNevyplneny;
        public object PictureBoxProNevyplneny
        {
            get { return this.pictureBoxProNevyplneny; }
            set { this.pictureBoxProNevyplneny = value; }
        }
        //uid
        private string uid;
        [DefaultValue(null)]
        public string UID
        {
            get { return this.uid;  }
            set { this.uid = value;}
        }

        [DefaultValue(false)]
        public bool Povinne
        {
            get { return this.povinne; }
            set { this.povinne = value; }
        }
        /// <summary>
        /// Only checks that Text is non-empty; Povinne is not consulted here, so callers decide
        /// whether an empty required field is an error.
        /// </summary>
        public virtual bool IsValid()
        {
            return this.Text.Length > 0;
        }
        private bool povinne = false;
        #endregion

        #region zvyrazneni
        private bool zvyraznit = false;

        [DefaultValue(false)]
        public bool Zvyraznit
        {
            get { return this.zvyraznit; }
            set
            {
                this.zvyraznit = value;
                // Turning the highlight off sets SystemColors.Window rather than restoring any
                // earlier background.
                if (this.zvyraznit)
                {
                    this.BackColor = AvStyle.Zvyraznit;
                }
                else
                {
                    this.BackColor = SystemColors.Window;
                }
            }
        }
        #endregion

         #region Velikost a kresleni hranic
        private AvBorderStyles borderStyle = AvBorderStyles.Style3D;
        /// <summary>
        /// Nastaveni stylu a tvaru okraje pro dany AvTextBox
        /// </summary>
        [DefaultValue(AvBorderStyles.Style3D)]
        public AvBorderStyles BorderStyle
        {
            get { return this.borderStyle; }
            set
            {
                this.borderStyle = value;
                // The cast converts by underlying numeric value, so each AvBorderStyles member
                // must keep the same value as its DevExpress BorderStyles counterpart.
                this.Properties.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)value;
            }
        }
        #endregion


        /// <summary>
        /// pres zmenu visible se lze dostat do dispose proto je nutne toto osetrit
        /// </summary>
        public new bool Visible
        {
            set
            {
                // Because the property is declared new, this path runs only when Visible is set
                // through an AvButtonEditM-typed reference; setting it through Control skips the
                // utility call.
                base.Visible = value;
                Utils.Utils.NastavVisibilityParenta(value,this.Parent, this.Name);
            }
            get { return base.Visible; }
        }
    }
}

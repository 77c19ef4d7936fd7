/*
 * ComboBox that takes part in required-field checks and in random autofill. IsValid treats the box
 * as filled when a list item is selected or the typed text has non-whitespace characters, so a
 * free-typed value also counts. NastavSiNahodnouHodnotu picks a random item only under narrow
 * conditions: the box is enabled, it has items, nothing is selected yet and
 * NenastavovatNahodnouHodnotu is off. It returns whether it set anything.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// ComboBox aplikace: povinnost vyberu a nahodny vyber pro automat.
    /// </summary>
    public class AvComboBox : ComboBox, IUID, ICheckable, IAutofillControl
    {
        private string uid;
        private bool povinne = false;
        private object pictureBoxProNevyplneny;
        /// <summary>
        /// The initializer assigns the AvTextBox global once per instance, so later changes to that
        /// global do not reach existing boxes; the ErrorMessageProNevyplneny setter overrides it
        /// for one instance.
        /// </summary>
        private string errorMessageProNevyplneny = AvTextBox.ErrorMessageProNevyplnenyGlobal;
        private bool nenastavovatNahodnouHodnotu = false;
        private ISSWWinFormsHost cyvetoWinFormHost;

        [DefaultValue(null)]
        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ISSWWinFormsHost CYVETOWinFormHost
        {
            get { return cyvetoWinFormHost; }
            set { cyvetoWinFormHost = value; }
        }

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
        /// Vyplneno = je vybrana polozka nebo napsan text.
        /// </summary>
        public virtual bool IsValid()
        {
            // Whitespace-only text fails the check: with SelectedIndex -1 and Text "  ", the
            // trimmed length is 0 and the result is false.
            return SelectedIndex >= 0 || (Text != null && Text.Trim().Length > 0);
        }

        public virtual string ErrorMessageProNevyplneny
        {
            get { return errorMessageProNevyplneny; }
            set { errorMessageProNevyplneny = value; }
        }

        public virtual string ErrorMessageToolTipNadVykricnikemProNevyplneny
        {
            // Unlike the message, the tooltip text has no per-instance override and always reads
            // the current AvTextBox global.
            get { return AvTextBox.ErrorMessageToolTipProNevyplneneControlkyGlobal; }
        }
        #endregion

        #region IAutofillControl Members
        public bool NenastavovatNahodnouHodnotu
        {
            get { return nenastavovatNahodnouHodnotu; }
            set { nenastavovatNahodnouHodnotu = value; }
        }

        /// <summary>
        /// Pro automat: bez vyberu vybere nahodnou polozku seznamu.
        /// </summary>
        public bool NastavSiNahodnouHodnotu()
        {
            // An existing selection is never replaced, so a pick made earlier survives the
            // autofill pass; false tells the caller nothing was set.
            if (NenastavovatNahodnouHodnotu || !Enabled || Items.Count == 0 || SelectedIndex >= 0)
                return false;
            // The upper bound of Next is exclusive, so with 5 items the chosen index is 0 to 4.
            SelectedIndex = new Random().Next(0, Items.Count);
            return true;
        }
        #endregion
    }
}

/*
 * A price control that takes part in required-field validation through IIsValid and exposes two
 * change events. Callers raise CastkaChanged and SazbaChanged through the protected On methods,
 * which skip the call when nothing is subscribed. Validity depends only on the Povinne flag and
 * whether Content is set, and NastavSe swaps the theme style to show the matching required-field
 * state.
 */
namespace CYVETO.XAMLControls.Custom
{
    using System;
    using CYVETO.XAMLControls.Basic;
    using CYVETO.XAMLControls.Interfaces;

    /// <summary>
    /// CYVETOCena
    /// </summary>
  [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOCustom:CYVETOCena")]
  public class CYVETOCena : CYVETOUserControl, IIsValid
    {
        /// <summary>
        /// SazbaChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public delegate void AfterSazbaChanged(object sender, System.EventArgs e);

        /// <summary>
        /// CastkaChanged
        /// </summary>
        public event AfterCastkaChanged CastkaChanged;

        /// <summary>
        /// OnCastkaChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        protected virtual void OnCastkaChanged(object sender, EventArgs e)
        {
            // With no subscribers the event field is null, so invoking it without this check would
            // throw NullReferenceException.
            if (this.CastkaChanged != null)
            {
                this.CastkaChanged(sender, e);
            }
        }

        /// <summary>
        /// SazbaChanged
        /// </summary>
        public event CYVETOCena.AfterSazbaChanged SazbaChanged;

        /// <summary>
        /// OnSazbaChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected virtual void OnSazbaChanged(object sender, EventArgs e)
        {
            // Same guard as OnCastkaChanged: nothing is raised when no handler is attached.
            if (this.SazbaChanged != null)
            {
                this.SazbaChanged(sender, e);
            }
        }

        #region IIsValid Members

        private bool povinne;

        /// <summary>
        /// Cena nema vlastni vstup; je platna, kdyz neni povinna nebo ma obsah.
        /// </summary>
        public bool IsValid
        {
            // Example: with Povinne false this gives true whatever Content holds; with Povinne
            // true and Content null it gives false.
            get { return !povinne || Content != null; }
        }

        public bool Povinne
        {
            get { return povinne; }
            set { povinne = value; }
        }

        public string ErrorMessageProNevyplneny
        {
            // Returns the global message text that text boxes use, so this control reports the
            // same wording as they do.
            get { return AbsTextBox.ErrorMessageProNevyplnenyGlobal; }
        }

        public string ErrorMessageToolTipNadVykricnikemProNevyplneny
        {
            get { return AbsTextBox.ErrorMessageToolTipProNevyplneneControlkyGlobal; }
        }

        public void NastavSe(StavyPovinne stav)
        {
            // A state with no case here leaves the current style unchanged.
            switch (stav)
            {
                case StavyPovinne.Nepovinny:
                    CYVETO.XAMLControls.Utils.ThemeUtils.SetStyle(this, "WinControlsNepovinny");
                    break;
                case StavyPovinne.Vyplneno:
                    CYVETO.XAMLControls.Utils.ThemeUtils.SetStyle(this, "WinControlsCYVETOIndicator");
                    break;
                case StavyPovinne.Nevyplneno:
                    CYVETO.XAMLControls.Utils.ThemeUtils.SetStyle(this, "WinControlsCYVETOIndicatorNevyplneno");
                    break;
                case StavyPovinne.SpatneVyplneno:
                    CYVETO.XAMLControls.Utils.ThemeUtils.SetStyle(this, "WinControlsCYVETOIndicatorSpatneVyplneno");
                    break;
            }
        }

        #region IIsValid Members

        /// <summary>
        /// This explicit implementation routes the interface member to the element's own
        /// HorizontalAlignment, so setting it through IIsValid moves the control itself.
        /// </summary>
        System.Windows.HorizontalAlignment IIsValid.HorizontalAlignment
        {
          get { return  base.HorizontalAlignment; }
          set { base.HorizontalAlignment = value; }
        }
        #endregion
        #endregion
    }
}

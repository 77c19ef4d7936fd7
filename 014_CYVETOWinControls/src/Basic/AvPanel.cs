using System;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Utils;

namespace CYVETO.WinControls.Basic {
    /// <summary>
    /// Panel with a thread-aware invoke helper, a lookup of the checked radio button and a Visible
    /// that is passed on to the parent.
    /// </summary>
    public class AvPanel : Panel {
        #region Novy invoke, pro thready (viz. Soubory v adresari Tasks..)
        public virtual object AvInvoke(Delegate method) {
            return AvInvoke(method, null);
        }

        public virtual object AvInvoke(Delegate method, params object[] args) {
            object obj = null;
            try {
                // Before a handle exists InvokeRequired cannot marshal, so the method runs
                // directly on the calling thread.
                if (this.IsHandleCreated && this.InvokeRequired) {
                    /// pokud controls pro ktery chceme 
                    /// vyvolat metodu nema aktualni souvisejici thread 
                    /// funkcni handler (jedna se o jinej thread nez ten, pres ktery 
                    /// se vkladaji prikazy do buildeni toho contolu - treba threadu na pozadi
                    /// a nebo agendy a treba onPaint bezici v Main threadu
                    /// pak pomoci BeginInvoke dokazeme pozadovat danou event od ridiciho threadu
                    obj = this.BeginInvoke(method, args);
                } else {
                    // DynamicInvoke wraps exceptions from the method in TargetInvocationException,
                    // which the catch unwraps.
                    obj = method.DynamicInvoke(args);
                }
            } catch (Exception ex) {
                /// kdyz controls z nejakyho duvodu neni jeste aktivni, tak misto vrazeni teto metody
                /// mezi Invoke calls pracujicich s eventama, vyvola se ArgumentException
                if (ex.InnerException != null) {
                    // ArgumentException from a control that is not ready yet is swallowed; other
                    // inner exceptions are logged, and exceptions with no inner exception are
                    // dropped without logging. On failure null is returned.
                    if (!(ex.InnerException is ArgumentException))
                        CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
                }
            }
            return obj;
        }
        #endregion

        #region Metoda, ktera kontroluje, jestli je v tomto formu nejaky Checked RadioButton
        /// <summary>
        /// Metoda, ktera kontroluje, jestli je v tomto panelu nejaky Checked RadioButton. Jestli ano, vraci ho, jinak null
        /// </summary>
        public AvRadioButton VratRadioButton() {
            // Only direct children are searched, and the first checked one is returned.
            foreach (Control ctr in Controls) {
                if (ctr is AvRadioButton) {
                    if (((AvRadioButton) ctr).CYVETOChecked)
                        return (AvRadioButton) ctr;
                }
            }
            return null;
        }
        #endregion

    	#region Visible
    	/// <summary>
    	/// Hides Control.Visible, so the parent is notified only when this is set through an
    	/// AvPanel-typed reference.
    	/// </summary>
    	public new bool Visible
    	{
    		get { return base.Visible; }
    		set 
    		{ 
    			base.Visible = value;
    			Utils.Utils.NastavVisibilityParenta(value, Parent, this.Name);
    		}
    	}    
    	#endregion
    }
}

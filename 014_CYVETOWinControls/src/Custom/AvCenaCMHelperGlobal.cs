using System;
using System.Windows.Forms;
using CYVETO.WinControls.Agendy;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using DevExpress.XtraEditors;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Static, so one value is shared by every form and control in the process. It starts false,
    /// and nothing here resets it.
    /// </summary>
    public static class AvCenaCMHelperGlobal
    {
        #region - Globálky -

        /// <summary>
        /// Globálka pro ošetření pole VYDANA (na straně A) pouze pro RazítkoVydanoA
        /// </summary>
        public static Boolean FieldIsVydanaIsChecked = false;

        #endregion
    }
}

using System;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Delegát pro situace, kdy se na SsDynamicSazbyDPH na SsTextBoxCastkaKc(SsTextBoxKc) změní castka.
    /// </summary>
    /// <param name="sender">Odesílatel události.</param>
    /// <param name="e">Další parametry události.</param>
    public delegate void AfterCastkaChanged(object sender, EventArgs e);
}

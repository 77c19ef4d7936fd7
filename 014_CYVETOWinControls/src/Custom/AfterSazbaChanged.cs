using System;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Delegát pro situace, kdy se na SsDynamicSazbyDPH změní sazba.
    /// </summary>
    /// <param name="sender">Odesílatel události.</param>
    /// <param name="e">Další parametry události.</param>
    public delegate void AfterSazbaChanged(object sender, EventArgs e);
}

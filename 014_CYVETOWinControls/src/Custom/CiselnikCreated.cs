using System;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Delegát pro situace, kdy se vytvoří SsCiselnik.
    /// </summary>
    /// <param name="sender">Odesílatel události.</param>
    /// <param name="args">Další parametry události.</param>
    public delegate void CiselnikCreated(object sender, EventArgs args);
}

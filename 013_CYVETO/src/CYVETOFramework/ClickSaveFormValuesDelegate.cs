using System;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Vlastni obsluha tlacitka Ulozit formulare (napr. ulozeni hodnot filtru sestavy misto ulozeni zaznamu).
    /// </summary>
    public delegate void ClickSaveFormValuesDelegate(object sender, EventArgs e);
}

namespace CYVETO.XAMLControls.Basic
{
    using System.Windows.Controls;

    /// <summary>
    /// Vodorovna cara pres celou sirku, ktera oddeluje casti formulare.
    /// </summary>
    public class CYVETOLine : Separator
    {
    }
}

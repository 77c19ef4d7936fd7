/*
 * A plain Separator subclass that adds nothing of its own.
 */
namespace CYVETO.XAMLControls.Basic
{
    using System.Windows.Controls;

    public class CYVETOSeparator : Separator
    {
        public CYVETOSeparator()
        {
        }
    }
}

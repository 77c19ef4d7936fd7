/*
 * Repeats a subset of Windows Forms Control properties, so a class derived from Control already
 * has every member this interface requires.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CYVETO.WinControls.Interfaces
{
    public interface IControl
    {
        DockStyle Dock { get; set; }

        string Text { get; set; }
        Size Size { get; set; }

	    Point Location { get; set; }
        
        string Name { get; set; }

	    int TabIndex { get; set; }
    }
}

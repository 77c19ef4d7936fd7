// Stand-in for DevExpress.Utils.DXMouseEventArgs (DevExpress WinForms): mouse arguments a handler can mark handled.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseEventArgs e)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
        }

        public bool Handled { get; set; }
    }
}

// Stand-in for AxAcroPDFLib.AxAcroPDF (Adobe Reader ActiveX control wrapper): a PDF preview control.
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace AxAcroPDFLib
{
    /// <summary>
    /// There is no Adobe Reader here to draw the pages: the control shows which file is loaded.
    /// </summary>
    public class AxAcroPDF : Control, ISupportInitialize
    {
        private string file;

        public AxAcroPDF()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>The saved state of the ActiveX control; kept as it is given.</summary>
        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public bool LoadFile(string fileName)
        {
            if (!File.Exists(fileName))
                return false;
            file = Path.GetFullPath(fileName);
            Invalidate();
            return true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (file != null)
                TextRenderer.DrawText(e.Graphics, "PDF: " + file, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}

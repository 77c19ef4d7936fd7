// Stand-in for DevExpress.Utils.Drawing.GraphicsCache (DevExpress WinForms): the Graphics a painter draws on.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public GraphicsCache(PaintEventArgs e)
            : this(e.Graphics)
        {
        }

        public Graphics Graphics { get; private set; }

        /// <summary>
        /// The Graphics belongs to whoever made it, so it is only let go here.
        /// </summary>
        public void Dispose()
        {
            Graphics = null;
        }
    }
}

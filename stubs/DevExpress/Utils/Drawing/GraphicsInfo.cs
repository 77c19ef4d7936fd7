// Stand-in for DevExpress.Utils.Drawing.GraphicsInfo (DevExpress WinForms): a Graphics for measuring outside painting, made when none is given.
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    public class GraphicsInfo
    {
        private Bitmap bitmap;

        public Graphics Graphics { get; private set; }
        public GraphicsCache Cache { get; private set; }

        /// <summary>
        /// Uses the given Graphics, or with null makes one on a small bitmap.
        /// </summary>
        public void AddGraphics(Graphics g)
        {
            if (g == null)
            {
                bitmap = new Bitmap(1, 1);
                g = Graphics.FromImage(bitmap);
            }
            Graphics = g;
            Cache = new GraphicsCache(g);
        }

        public void ReleaseGraphics()
        {
            if (bitmap != null)
            {
                Graphics.Dispose();
                bitmap.Dispose();
                bitmap = null;
            }
            if (Cache != null)
                Cache.Dispose();
            Cache = null;
            Graphics = null;
        }
    }
}

// Stand-in for DevExpress.Utils.Drawing.BorderObjectInfoArgs (DevExpress WinForms): what a border painter draws around.
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    public class BorderObjectInfoArgs
    {
        public BorderObjectInfoArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, ObjectState state)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
            State = state;
        }

        /// <summary>
        /// In this stub Cache and Bounds cannot be changed after construction, unlike DevExpress,
        /// where ObjectInfoArgs has setters for both.
        /// </summary>
        public GraphicsCache Cache { get; private set; }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public ObjectState State { get; private set; }
    }
}

/*
 * Panel that, whenever it paints outside design mode, checks whether the EP_Solution two or three
 * levels up its parent chain has BylaZmenaVelikosti set and, if so, calls its Renderuj.
 */
using System.Windows.Forms;

namespace CYVETO.WinControls.Filter
{
    public class EPSPanel : Panel
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!DesignMode)
            {
                if (Parent.Parent is EP_Solution)
                {
                    if (((EP_Solution)Parent.Parent).BylaZmenaVelikosti)
                    {

                        ((EP_Solution)Parent.Parent).Renderuj();
                    }
                }

                // The two ancestor levels are checked independently, so each one that is an
                // EP_Solution may render.
                if (Parent.Parent.Parent is EP_Solution)
                {
                    if (((EP_Solution)Parent.Parent.Parent).BylaZmenaVelikosti)
                    {

                        ((EP_Solution)Parent.Parent.Parent).Renderuj();
                    }
                }
            }
        }
    }
}

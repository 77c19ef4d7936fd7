/*
 * A panel for the MDI container whose border depends on Enviroment.VisualStyleClient. In the WinXP
 * style it has no standard border and paints its own 2-pixel frame in AvStyle.GradientDarkColor.
 * Other styles get a Fixed3D border and normal painting.
 */
using System;
using System.Drawing;
using System.Runtime.Remoting;
using System.Text;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Interfaces;
using CYVETO.Prizpusobeni;
using CYVETO.Sys;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Utils;
using System.Security.Cryptography;
using DevExpress.XtraGrid.Columns;


namespace CYVETO.Client
{
    /// <summary>
    /// Panel s objekty pro MDIContainer
    /// </summary>
    internal class panelProMDIContainer : AvPanel
    {
        /// <summary>
        /// Recomputed on every WinXP paint from the current size, so resizing never leaves a stale
        /// frame.
        /// </summary>
        private Rectangle bckRectangle;
        public panelProMDIContainer()
        {
            if (Enviroment.VisualStyleClient == CYVETOFramework.Enviroment.VisualStyleEnum.WinXP)
            {
                this.BorderStyle = BorderStyle.None;
            }
            else
            {
                this.BorderStyle = BorderStyle.Fixed3D;
            }
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            if (Enviroment.VisualStyleClient == CYVETOFramework.Enviroment.VisualStyleEnum.WinXP)
            {
                int badeWidth = this.Width;
                // Width and height are clamped to at least 1, so a collapsed panel still gets a
                // 1×1 rectangle rather than a zero or negative one.
                if (badeWidth <= 0) badeWidth = 1;
                int badeHeight = this.Height;
                if (badeHeight <= 0) badeHeight = 1;
                bckRectangle = new Rectangle(0, 0, badeWidth, badeHeight);
                System.Drawing.Pen ramecek = new Pen(AvStyle.GradientDarkColor, 2);
                e.Graphics.DrawRectangle(ramecek, bckRectangle);
            }
            else
            {
                // base.OnPaint runs only in this branch, so in the WinXP style handlers attached
                // to the Paint event are not raised.
                base.OnPaint(e);
            }
        }
    }
}

/*
 * Draws a title strip across the top of an agenda, showing a heading with an optional status
 * suffix and one right-aligned close button. Init must run before the other methods, because it
 * creates the ImageList and the button tb that later calls use. The loading and assembly state
 * from NastavProbihaNacitaniVlakno and NastavProbihaSestaveniAgendy is kept in fields and read
 * only in OnPaint, which picks the text, colours and layout from LightMode and the client visual
 * style. OdstranSiObjekty detaches handlers and empties the strip, and sets a flag after which the
 * setters and OnPaint do nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Agendy {
    /// <summary>
    /// Panel u horniho okraje agendy, ktery nese informaci v podstate
    /// o obsahu agendy.
    /// </summary>
    internal class panelProNadpis : ToolStrip, IOdstranSiObjekty
    {
        /// <summary>
        /// Set by OdstranSiObjekty; once true, the state setters and OnPaint return without
        /// touching the strip.
        /// </summary>
        protected bool odstranSiObjektyVolano = false;
                
        /// <summary>
        /// Base heading text; outside LightMode, OnPaint appends a bracketed status suffix to it.
        /// </summary>
        public string NadpisNadAgendou = "";
        /// <summary>
        /// When false, OnPaint keeps the normal colours even while loading or assembly is in
        /// progress; the suffix text is still appended.
        /// </summary>
        private bool zvyraznitTextAOstatni = true;
        /// <summary>
        /// Appended while probihaNacitani is true; rebuilt on every NastavProbihaNacitaniVlakno
        /// call.
        /// </summary>
        private string textProNacitani = " [probíhá načítání dat agendy...]";
        /// <summary>
        /// Starts true, so until NastavProbihaSestaveniAgendy(false) runs, the paint shows the
        /// opening suffix and, when highlighting is enabled, the highlight colours.
        /// </summary>
        private bool probihaSestaveniAgendy = true;
        private bool probihaNacitani = false;
        /// <summary>
        /// Created in Init. ImageIndex 0 is the normal image and 1 the pressed one; index 1 exists
        /// only outside LightMode.
        /// </summary>
        private ToolStripButton tb;
        /// <summary>
        /// Created on the first paint with a positive size and then reused, so the LightMode value
        /// at that moment fixes the font.
        /// </summary>
        private Font fnt = null;

        #region IOdstranSiObjekty Members

        /// <summary>
        /// Each section has its own try, so a failure in one still lets the later ones run. The
        /// mouse handlers are removed only outside LightMode, matching Init, which attaches them
        /// only then.
        /// </summary>
        public void OdstranSiObjekty()
        {
            odstranSiObjektyVolano = true;

            #region zrusit obsluhu tb_Click
            try
            {
                tb.Click -= new EventHandler(tb_Click);

                if (!WinControls.Prizpusobeni.HlavniTrida.Instance.LightMode)
                {
                    tb.MouseDown -= new MouseEventHandler(tb_MouseDown);
                    tb.MouseUp -= new MouseEventHandler(tb_MouseUp);
                    tb.MouseLeave -= new EventHandler(tb_MouseLeave);
                }

                #region zrusit odchytavani udalosti CloseClick
                if (!(closeClick == null))
                {
                    // Each subscriber is removed one by one through the CloseClick remove
                    // accessor, so closeClick ends up without any listener still held by this strip.
                    Delegate d = closeClick;
                    if (!(d == null))
                    {
                        Delegate[] dary = d.GetInvocationList();
                        foreach (Delegate dx in dary)
                            CloseClick -= (System.EventHandler)dx;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrorsDeveloperOnly(ex);
            }
            #endregion

            #region Vycistit images
            try
            {
                // The images are cleared before the list is detached from the strip.
                ImageList.Images.Clear();
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrorsDeveloperOnly(ex);
            }

            try
            {
                // Failures here are ignored without logging.
                ImageList = null;
            }
            catch
            {
            }
            #endregion

            #region Odstranit objekty z kolekce
            try
            {
                Items.Clear();
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrorsDeveloperOnly(ex);
            }
            #endregion
        }

        /// <summary>
        /// Vraci true, jestlize byla funkce OdstranSiObjekty jiz spustena
        /// </summary>
        public bool OdstranSiObjektyVolano
        {
            get { return odstranSiObjektyVolano; }
        }

        #endregion

        /// <summary>
        /// Teardown is skipped when application closing has already started or OdstranSiObjekty has
        /// already run. Its exceptions are logged, so the event list and base disposal still run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!Enviroment.ZaviraniAplikaceZahajenoB && !odstranSiObjektyVolano)
                    OdstranSiObjekty();
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrorsDeveloperOnly(ex);
            }

            Events.Dispose();
            base.Dispose(disposing);
        }


        public panelProNadpis()
        {
        }

        /// <summary>
        /// If canClose is false, no handler is attached and both the button and the whole strip are
        /// disabled, so CloseClick is never raised. NastavProbihaSestaveniAgendy dereferences tb,
        /// so calling it before Init throws.
        /// </summary>
        public void Init(bool canClose)
        {
            this.ImageList = new ImageList();

            this.ImageList.ColorDepth = ColorDepth.Depth24Bit;

            if (WinControls.Prizpusobeni.HlavniTrida.Instance.LightMode)
            {
                // LightMode loads a single 19x19 image, and no pressed-state handlers are
                // attached.
                this.ImageList.ImageSize = new Size(19, 19);
                this.ImageScalingSize = new Size(19, 19);

                this.Padding = new Padding(0, 0, 15, 0);

                this.ImageList.Images.Add(CYVETO.CYVETOFramework.IcoManager.LoadBitmapFromResource("Images", "CloseButtonLight.bmp"));
            }
            else
            {
                // Outside LightMode there are two 21x21 images: index 0 for normal and index 1 for
                // pressed.
                this.ImageList.ImageSize = new Size(21, 21);
                this.ImageScalingSize = new Size(21, 21);

                this.Padding = new Padding(0, 3, 15, 3);

                this.ImageList.Images.Add(CYVETO.CYVETOFramework.IcoManager.LoadBitmapFromResource("Images", "CloseButton1.bmp"));
                this.ImageList.Images.Add(CYVETO.CYVETOFramework.IcoManager.LoadBitmapFromResource("Images", "CloseButton3.bmp"));
            }

            tb = new ToolStripButton();
            tb.Alignment = ToolStripItemAlignment.Right;
            tb.ImageIndex = 0;

            if (canClose)
            {
                tb.Click += new EventHandler(tb_Click);
                if (!WinControls.Prizpusobeni.HlavniTrida.Instance.LightMode)
                {
                    tb.MouseDown += new MouseEventHandler(tb_MouseDown);
                    tb.MouseUp += new MouseEventHandler(tb_MouseUp);
                    tb.MouseLeave += new EventHandler(tb_MouseLeave);
                }
            }
            else
            {
                tb.Enabled = false;
                this.Enabled = false;
            }

            this.Items.Add(tb);
        }

        /// <summary>
        /// Backing delegate for CloseClick, combined and removed by hand; it is null when nothing
        /// is subscribed.
        /// </summary>
        private EventHandler closeClick;
        public event EventHandler CloseClick
        {
            add { closeClick = (System.EventHandler)System.Delegate.Combine(closeClick, value); }
            remove { closeClick = (System.EventHandler)System.Delegate.Remove(closeClick, value); }
        }
        /// <summary>
        /// Raises CloseClick with this strip as sender rather than the button.
        /// </summary>
        private void tb_Click(object sender, System.EventArgs e)
        {
            if (closeClick != null)
                closeClick(this, new System.EventArgs());
        }

        /// <summary>
        /// Leaving the button restores the normal image, so it does not stay pressed if the mouse
        /// is released outside it.
        /// </summary>
        private void tb_MouseLeave(object sender, EventArgs e)
        {
            tb.ImageIndex = 0;
        }

        private void tb_MouseUp(object sender, MouseEventArgs e)
        {
            tb.ImageIndex = 0;
        }

        /// <summary>
        /// Shows the pressed image until MouseUp or MouseLeave resets the index to 0.
        /// </summary>
        private void tb_MouseDown(object sender, MouseEventArgs e)
        {
            tb.ImageIndex = 1;
        }

        /// <summary>
        /// Forwards without any thread handling of its own; the marshalling happens in
        /// NastavProbihaNacitaniVlakno.
        /// </summary>
        public void NastavProbihaNacitani(bool probiha, string text, bool zvyraznitTextAOstatni)
        {
            NastavProbihaNacitaniVlakno(probiha, text, zvyraznitTextAOstatni);
        }

        /// <summary>
        /// The fields are set on the calling thread before the repaint. For example, text
        /// "ukládání" becomes " [ukládání]", and null or "" restores the default suffix.
        /// </summary>
        public void NastavProbihaNacitaniVlakno(bool probiha, string text, bool zvyraznitTextAOstatni)
        {
            if (!odstranSiObjektyVolano)
            {
                if (text != null && text != "")
                    textProNacitani = " [" + text + "]";
                else
                    textProNacitani = " [probíhá načítání dat agendy...]";

                probihaNacitani = probiha;
                this.zvyraznitTextAOstatni = zvyraznitTextAOstatni;

                try
                {
                    // From another thread, with a handle already created, Refresh is queued
                    // asynchronously on the UI thread; otherwise it runs directly.
                    if (this.IsHandleCreated && this.InvokeRequired)
                        this.BeginInvoke(new EmptyDelegate(this.Refresh));
                    else
                        this.Refresh();
                }
                catch (Exception ex)
                {
                    // An exception is logged only when it has an inner exception that is not an
                    // ArgumentException; all others are dropped.
                    if (ex.InnerException != null && !(ex.InnerException is System.ArgumentException))
                        CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
                }
            }
        }

        /// <summary>
        /// The close button is disabled while assembly is running. While loading is in progress,
        /// OnPaint shows the loading suffix and the highlight whatever this flag is, so the repaint
        /// is skipped. Refresh is called directly, without marshalling.
        /// </summary>
        public void NastavProbihaSestaveniAgendy(bool probiha)
        {
            if (!odstranSiObjektyVolano)
            {
                tb.Enabled = !probiha;
                this.probihaSestaveniAgendy = probiha;

                if (!probihaNacitani)
                    this.Refresh();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!odstranSiObjektyVolano)
            {
                base.OnPaint(e);

                int w = this.Width;
                int h = this.Height;
                // A strip with zero width or height is not painted, and no font is created for it.
                if (h > 0 && w > 0)
                {
                    if (fnt == null)
                    {
                        if (WinControls.Prizpusobeni.HlavniTrida.Instance.LightMode)
                            fnt = new Font("Arial CE", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
                        else
                            fnt = new Font("Comic Sans MS", 16, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(238)));
                    }

                    string t = NadpisNadAgendou;
                    // The loading suffix takes precedence over the opening one. For example,
                    // heading "Faktury" while loading with the default text becomes "Faktury
                    // [probíhá načítání dat agendy...]".
                    if (!WinControls.Prizpusobeni.HlavniTrida.Instance.LightMode)
                    {
                        if (probihaNacitani)
                            t += textProNacitani;
                        else
                            if (probihaSestaveniAgendy)
                                t += " [probíhá otevírání agendy]";
                    }

                    if (WinControls.Prizpusobeni.HlavniTrida.Instance.LightMode)
                    {
                        // In LightMode the background is set from system colours during every
                        // paint.
                        this.BackColor = System.Drawing.SystemColors.ActiveCaption;

                        sb = new System.Drawing.SolidBrush(System.Drawing.SystemColors.ActiveCaptionText);

                        // Centres the text, shifted 35 px left, at y=3. For example, w=600 and a
                        // text 200 px wide give x = 300-35-100 = 165.
                        e.Graphics.DrawString(t, fnt
                            , sb, w / 2 - 35 - Convert.ToInt32(e.Graphics.MeasureString(t, fnt).Width) / 2, 3);
                    }
                    else
                    {
                        switch (Enviroment.VisualStyleClient)
                        {
                            case Enviroment.VisualStyleEnum.Normalni:
                            case Enviroment.VisualStyleEnum.VistaGlass:
                                if (zvyraznitTextAOstatni && (probihaNacitani || probihaSestaveniAgendy))
                                {
                                    sb = new System.Drawing.SolidBrush(System.Drawing.Color.WhiteSmoke);
                                    // Uses the style's loading colour with alpha 200, so the pale
                                    // shadow underneath shows through.
                                    colorComputeForNadpis = System.Drawing.Color.FromArgb(200, Basic.AvStyle.ProbihaNacitaniDatColor);
                                }                                    
                                else
                                {
                                    sb = new System.Drawing.SolidBrush(System.Drawing.Color.LightYellow);
                                    colorComputeForNadpis = Basic.AvStyle.NadpisNadAgendouColor;
                                }
                                

                                // Two pale passes, at (41,0) and (39,-2), are drawn first, and
                                // then the coloured pass at (39,-2) covers the second one. Only
                                // the (41,0) copy stays visible, as a shadow 2 px right and 2 px
                                // down.
                                e.Graphics.DrawString(t, fnt
                                    , sb, 41, 0);
                                e.Graphics.DrawString(t, fnt
                                    , sb, 39, -2);

                                sb = new System.Drawing.SolidBrush(colorComputeForNadpis);

                                e.Graphics.DrawString(t, fnt
                                    , sb, 39, -2);
                                break;
                            // This style signals the state through the background colour and
                            // always draws white text.
                            case Enviroment.VisualStyleEnum.Tulipany:
                                if (zvyraznitTextAOstatni && (probihaNacitani || probihaSestaveniAgendy))
                                    this.BackColor = System.Drawing.Color.Red;
                                else
                                    this.BackColor = System.Drawing.Color.Teal;

                                sb = new System.Drawing.SolidBrush(System.Drawing.Color.White);

                                e.Graphics.DrawString(t, fnt
                                    , sb, 39, -2);
                                break;
                            // Any other visual style uses a system caption colour, or the loading
                            // colour when highlighting is active.
                            default:
                                if (zvyraznitTextAOstatni && (probihaNacitani || probihaSestaveniAgendy))
                                    this.BackColor = System.Drawing.Color.FromArgb(200, Basic.AvStyle.ProbihaNacitaniDatColor);
                                else
                                    this.BackColor = System.Drawing.SystemColors.InactiveCaption;

                                sb = new System.Drawing.SolidBrush(System.Drawing.SystemColors.ActiveCaptionText);

                                e.Graphics.DrawString(t, fnt
                                    , sb, 39, -2);
                                break;
                        }
                    }
                }

                // The brush reference is cleared after each paint, and a new brush is created on
                // the next paint.
                sb = null;
            }
        }

        /// <summary>
        /// Holds the brush used for the current paint only.
        /// </summary>
        private SolidBrush sb = null;
        /// <summary>
        /// Colour of the final text pass in the Normalni and VistaGlass styles, chosen in OnPaint.
        /// </summary>
        private Color colorComputeForNadpis = Color.Empty;
    }
}

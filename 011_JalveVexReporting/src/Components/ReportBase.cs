using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using JalveVex.Basics.Drawing;
using JalveVex.Basics.Serialization;
using JalveVex.Reporting.DOM;
using JalveVex.Reporting.Rendering;
using JalveVex.Reporting.View;

namespace JalveVex.Reporting.Components
{
    // A report as a component: a template document, rendered by Prepare with the data objects of
    // the derived class, then shown (Document is the rendered document once prepared), saved,
    // loaded and printed. It is the render site of its engine.
    public abstract class ReportBase : Component, IRenderSite
    {
        private Document template;
        private Document result;
        private ExceptionMode exceptionMode = ExceptionMode.Fail;

        protected ReportBase()
        {
        }

        protected ReportBase(IContainer container)
        {
            container.Add(this);
        }

        // The template until Prepare has run, then the rendered document; setting it gives a new
        // template.
        [DefaultValue(null), Category("Data")]
        public virtual Document Document
        {
            get { return result ?? template; }
            set
            {
                template = value;
                result = null;
            }
        }

        // What a failing script or data field does during the render.
        [DefaultValue(ExceptionMode.Fail), Category("Behavior")]
        public ExceptionMode ExceptionMode
        {
            get { return exceptionMode; }
            set { exceptionMode = value; }
        }

        // The named data objects of the report.
        protected abstract ObjectPointerCollection GetDataObjects();

        public event EventHandler RenderComplited;
        public event EventHandler CancelRender;
        public event EventHandler<HyperlinkEventArgs> HyperlinkClick;

        public void Prepare()
        {
            if (template == null)
                throw new InvalidOperationException("Report has no document");
            RenderEngine engine = new RenderEngine(this);
            engine.Objects = GetDataObjects();
            engine.RenderDocument(template);
        }

        public void SaveDocument(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                new XmlSerializationManager().Serialize(Document, fs);
        }

        public void LoadDocument(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                Document = (Document)new XmlSerializationManager().DeSerialize(fs);
        }

        // Prints the pages of the document (FromPage..ToPage when the settings ask for some pages).
        public void Print(PrinterSettings settings)
        {
            Document doc = Document;
            int page = 0, last = doc.Pages.Count - 1;
            if (settings.PrintRange == PrintRange.SomePages)
            {
                page = Math.Max(0, settings.FromPage - 1);
                last = Math.Min(last, settings.ToPage - 1);
            }
            using (PrintDocument pd = new PrintDocument())
            {
                pd.PrinterSettings = settings;
                pd.DocumentName = doc.Title;
                pd.QueryPageSettings += delegate(object s, QueryPageSettingsEventArgs e)
                {
                    e.PageSettings.Landscape = doc.Pages[page].Orientation == PageOrientation.Landscape;
                };
                pd.PrintPage += delegate(object s, PrintPageEventArgs e)
                {
                    Page p = doc.Pages[page];
                    Graphics g = e.Graphics;
                    g.PageUnit = GraphicsUnit.Document;
                    // The page is drawn from the paper's corner, not from the printer's margin.
                    g.TranslateTransform(-e.PageSettings.HardMarginX * 3f, -e.PageSettings.HardMarginY * 3f);
                    p.Paint(new PaintArguments(g, new VectorRect(0, 0, p.Size.Width, p.Size.Height)));
                    page++;
                    e.HasMorePages = page <= last;
                };
                if (page <= last)
                    pd.Print();
            }
        }

        public virtual void OnHyperlinkClick(HyperlinkEventArgs e)
        {
            if (HyperlinkClick != null)
                HyperlinkClick(this, e);
        }

        protected virtual void OnRenderComplited(EventArgs e)
        {
            if (RenderComplited != null)
                RenderComplited(this, e);
        }

        #region IRenderSite

        void IRenderSite.ProgressStart()
        {
        }

        void IRenderSite.ProgressEnd()
        {
        }

        void IRenderSite.ShowProgress(string state, string subState)
        {
        }

        void IRenderSite.ShowError(Exception e)
        {
            // The engine throws the error on after this.
        }

        void IRenderSite.DocumentCreated(Document document)
        {
        }

        void IRenderSite.DocumentCompleted(Document document)
        {
            if (document != null)
            {
                result = document;
                OnRenderComplited(EventArgs.Empty);
            }
        }

        event EventHandler IRenderSite.CancelRender
        {
            add { CancelRender += value; }
            remove { CancelRender -= value; }
        }

        void IRenderSite.HandleException(Exception e)
        {
            if (exceptionMode == ExceptionMode.Fail)
                throw e;
            if (exceptionMode == ExceptionMode.Warning)
                System.Diagnostics.Trace.WriteLine(e.Message, "Report");
        }

        #endregion
    }
}

/*
 * Box is a report control that paints itself in three layers: background fill, content drawn by
 * subclasses, then border. Border and Fill resolve lazily: a locally assigned value wins,
 * otherwise the value comes from the style returned by GetStyle, and a missing style yields null,
 * which skips that layer. Margins only shape ContentRectangle, the inset area subclasses are
 * expected to draw into. PopulateProperties copies locally set appearance values into another Box
 * by cloning them.
 */
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;

using JalveVex;
using JalveVex.Basics;
using JalveVex.Basics.Drawing;

namespace JalveVex.Reporting.DOM
{
    [ToolboxBitmap(typeof(Box))]
    public class Box : VisualControl
    {
        #region appearance characteristics

        #region Border - public property/field
        /// <summary>
        /// Local border only; null means the getter falls back to the style's border.
        /// </summary>
        JalveVex.Basics.Drawing.Border border=null;
        /// <summary>
        /// Отрисовщик границы
        /// </summary>
        [Category("Appearance")]
        [Stored(StoredModes.Entity)]
        [ReportBindable]
        public JalveVex.Basics.Drawing.Border Border
        {
            get
            {
                // When neither a local value nor a style is available the getter returns null, and
                // PaintBorder then draws nothing.
                if(border!=null)
                    return border;
                else
                {
                    Style st=GetStyle();
                    if(st!=null)
                        return st.Border;
                    else
                        return null;
                }
            }
            set
            {
                border=value;
            }
        }
        /// <summary>
        /// True only for a locally assigned border, so a border inherited from the style is not
        /// serialized; ResetBorder restores inheritance by clearing the local value.
        /// </summary>
        public bool ShouldSerializeBorder()
        {
            return !(border==null);
        }
        public void ResetBorder()
        {
            border=null;
        }
        #endregion
        #region Fill - public property/field
        /// <summary>
        /// Local fill only; null means the getter falls back to the style's fill, as with the
        /// border.
        /// </summary>
        private JalveVex.Basics.Drawing.FillPattern fill=null;
        /// <summary>
        /// Заливка фона
        /// </summary>
        [ReportBindable]
        [Stored(StoredModes.Entity)]
        [Category("Appearance")]
        public JalveVex.Basics.Drawing.FillPattern Fill
        {
            get
            {
                if(fill!=null)
                    return fill;
                else
                {
                    Style st=GetStyle();
                    if(st!=null)
                        return st.Fill;
                    else
                        return null;
                }
            }
            set
            {
                fill=value;
            }
        }
        /// <summary>
        /// True only for a locally assigned fill; ResetFill returns to the style's value.
        /// </summary>
        public bool ShouldSerializeFill()
        {
            return !(fill==null);
        }
        public void ResetFill()
        {
            fill=null;
        }

        #endregion
        #region Margins - public property/field
        /// <summary>
        /// Initialized to an instance rather than null, so ContentRectangle and
        /// ShouldSerializeMargins read it without checks.
        /// </summary>
        private Margins margins=new Margins();
        /// <summary>
        /// Отступы до границы и заливки
        /// </summary>
        [Category("Appearance")]
        [Stored(StoredModes.Entity)]
        [ReportBindable]
        public Margins Margins
        {
            get
            {
                return margins;
            }
            set
            {
                margins=value;
            }
        }
        public bool ShouldSerializeMargins()
        {
            return !margins.IsEmpty;
        }
        #endregion
        #region ContentRectangle - public property
        /// <summary>
        /// Область содержимого (за вычетом отступов)
        /// </summary>
        [Browsable(false)]
        public VectorRect ContentRectangle
        {
            get
            {
                Vector sz=this.Size;
                // Example: size 100×50 with margins left 10, top 5, right 10, bottom 5 gives a
                // rectangle at (10,5) of size 80×40.
                return new VectorRect(margins.Left,margins.Top,sz.X-margins.Right-margins.Left,sz.Y-margins.Bottom-margins.Top);
            }
        }
        #endregion
        #region Paint - system handling
        /// <summary>
        /// Отрисовка фона
        /// </summary>
        /// <param name="args">Интерфейс для рисования</param>
        protected void PaintBackground(PaintArguments args)
        {
            Graphics graphics=args.Graphics;

            RectangleF box=DisplayRectangle;

            // The Fill getter may return the style's fill; the brush is built for the same
            // rectangle it fills and disposed right after use.
            if(Fill!=null)
            {
                Brush brush=Fill.CreateBrush(box);
                graphics.FillRectangle(brush,box);
                brush.Dispose();
            }
        }
        /// <summary>
        /// Отрисовка границы
        /// </summary>
        /// <param name="args"></param>
        protected void PaintBorder(PaintArguments args)
        {
            Graphics graphics=args.Graphics;

            RectangleF box=DisplayRectangle;

            // Draws on DisplayRectangle, the same area the background covers, not on
            // ContentRectangle.
            if(Border!=null)
                Border.DrawBorder(graphics,box);
        }
        /// <summary>
        /// Отрисовка содержимого (потомками)
        /// </summary>
        /// <remarks>Содержимое может быть сдвинуто относительно бокса за счет отступов. Используйте свойство <c>ContentRectangle</c></remarks>
        /// <param name="args">Интерфейс для рисования</param>
        protected virtual void PaintContent(PaintArguments args)
        {
        }
        #endregion
        #endregion
        #region Paint - system handling
        /// <summary>
        /// Обработка отрисовки
        /// </summary>
        /// <param name="args">Интерфейс для рисования</param>
        protected override void OnPaint(PaintArguments args)
        {
            try
            {
                // Background first and border last, so content covers the fill and the border is
                // drawn over the content.
                PaintBackground(args);
                PaintContent(args);
                PaintBorder(args);
            }
            catch
            {
            }
        }
        #endregion

        protected override void PopulateProperties(ReportControl production)
        {
            base.PopulateProperties(production);
            Box res=production as Box;
            // Only locally set values are cloned into the copy; inherited ones stay unset, so the
            // copy also resolves them from its style.
            if(ShouldSerializeBorder())
                res.Border=(JalveVex.Basics.Drawing.Border)Border.Clone();
            if(ShouldSerializeFill())
                res.Fill=(JalveVex.Basics.Drawing.FillPattern)Fill.Clone();
            if(!margins.IsEmpty)
                res.Margins=(Margins)Margins.Clone();
        }
    }
}

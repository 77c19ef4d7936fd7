using System;
using System.ComponentModel;
using System.Drawing;

namespace JalveVex.Basics.Drawing
{
    // Fill of a box, shape or text: a solid colour.
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class FillPattern : ICloneable
    {
        private Color color = Color.White;

        public FillPattern()
        {
        }

        public FillPattern(Color color)
        {
            this.color = color;
        }

        [Stored(StoredModes.Value)] public Color Color { get { return color; } set { color = value; } }

        public Brush CreateBrush(RectangleF rect)
        {
            return new SolidBrush(color);
        }

        // The one colour that stands for this fill where only a colour can be used.
        public Color GetReplaceColor()
        {
            return color;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return color.Name;
        }
    }
}

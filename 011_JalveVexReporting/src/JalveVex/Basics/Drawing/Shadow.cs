/*
 * The offset of a shape's shadow as two floats. The PDF exporter writes a rectangle shape as a
 * path only when both are zero. Clone gives a full copy because the class has only value fields.
 */
using System;
using System.ComponentModel;

namespace JalveVex.Basics.Drawing
{
    // Offset of a shape's shadow in internal units.
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Shadow : ICloneable
    {
        private float dx;
        private float dy;

        [Stored(StoredModes.Value), DefaultValue(0f)] public float DX { get { return dx; } set { dx = value; } }
        [Stored(StoredModes.Value), DefaultValue(0f)] public float DY { get { return dy; } set { dy = value; } }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return dx + "; " + dy;
        }
    }
}

/*
 * Converts a float length kept in internal units to display text in the measure unit of the design
 * surface, and converts such text back. GetUnit picks the unit from the context's
 * IMeasureUnitService, and uses centimetres when there is no context or no service. ConvertTo
 * rounds the value to three decimals and adds the unit suffix. ConvertFrom lets a typed suffix
 * override that unit, parses the number with the given culture and converts it back to internal
 * units.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using JalveVex.Basics.Drawing;
using JalveVex.Basics.Drawing.Design;

namespace JalveVex.Basics
{
    // Shows a length kept in internal units (1/300 in) in the measure unit of the design
    // surface (IMeasureUnitService from the context, otherwise centimetres), e.g. "1.5 cm".
    public class MeasuredFloatConverter : SingleConverter
    {
        private static Unit GetUnit(ITypeDescriptorContext context)
        {
            IMeasureUnitService s = context == null ? null : context.GetService(typeof(IMeasureUnitService)) as IMeasureUnitService;
            return s == null ? Unit.Centimeter : s.MeasureUnit;
        }

        private static string Suffix(Unit u)
        {
            switch (u)
            {
                case Unit.Centimeter: return "cm";
                case Unit.Millimeter: return "mm";
                case Unit.Inch: return "in";
                default: return "";
            }
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is float)
            {
                Unit u = GetUnit(context);
                float v = UnitConverter.Convert((float)value, Unit.InternalUnit, u);
                // Trim drops the trailing space that is left when Suffix returns an empty string,
                // which happens for any unit other than cm, mm and in.
                return (Math.Round(v, 3).ToString(culture) + " " + Suffix(u)).Trim();
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string s = value as string;
            if (s != null)
            {
                Unit u = GetUnit(context);
                s = s.Trim();
                // A suffix typed by the user wins over the surface unit: with the surface in
                // inches, "12 mm" sets u to Millimeter, strips the suffix so s is "12", and 12 mm
                // is converted to internal units.
                foreach (Unit k in new Unit[] { Unit.Centimeter, Unit.Millimeter, Unit.Inch })
                    if (Suffix(k) != "" && s.EndsWith(Suffix(k)))
                    {
                        u = k;
                        s = s.Substring(0, s.Length - Suffix(k).Length).Trim();
                    }
                // Text that is not a number after the suffix is removed makes float.Parse throw.
                float v = float.Parse(s, culture);
                return UnitConverter.Convert(v, u, Unit.InternalUnit);
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}

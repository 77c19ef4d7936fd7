/*
 * Converts lengths by scaling to internal units and back.
 */
namespace JalveVex.Basics.Drawing
{
    public static class UnitConverter
    {
        // Internal units (1/300 in) in one unit of the given kind.
        public static float Factor(Unit unit)
        {
            switch (unit)
            {
                case Unit.Centimeter: return 3000f / 25.4f;
                case Unit.Millimeter: return 300f / 25.4f;
                case Unit.Inch: return 300f;
                default: return 1f;
            }
        }

        /// <summary>
        /// Example: 1 inch to millimetres is 1 * 300 / (300 / 25.4) = 25.4. A unit not listed
        /// counts as one internal unit.
        /// </summary>
        public static float Convert(float value, Unit from, Unit to)
        {
            return value * Factor(from) / Factor(to);
        }
    }
}

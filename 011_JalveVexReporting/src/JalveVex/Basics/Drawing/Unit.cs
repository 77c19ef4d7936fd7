namespace JalveVex.Basics.Drawing
{
    public enum Unit
    {
        Centimeter,
        Millimeter,
        Inch,
        // 1/300 inch, the unit of GraphicsUnit.Document
        InternalUnit,
    }
}

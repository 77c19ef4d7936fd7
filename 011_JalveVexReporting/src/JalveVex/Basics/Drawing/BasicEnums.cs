namespace JalveVex.Basics.Drawing
{
    /// <summary>
    /// Specifies the supported line direction.
    /// </summary>
    public enum LineDirection
    {
        /// <summary>
        /// Slash runs bottom-left to top-right, BackSlash top-left to bottom-right, as the slash
        /// characters do.
        /// </summary>
        Slash,
        BackSlash,
    }

    /// <summary>
    /// Specifies the supported line style.
    /// </summary>
    public enum LineStyle
    {
        /// <summary>
        /// None draws no line at all, unlike the dash patterns that follow.
        /// </summary>
        None,
        Solid,
        Dot,
        Dash,
        DashDot,
        DashDotDot,
    }


    /// <summary>
    /// Specifies the supported shape direction.
    /// </summary>
    public enum ShapeDirection
    {
        Up,
        Down,
        Left,
        Right,
    }

    /// <summary>
    /// Specifies the supported bar code type.
    /// </summary>
    public enum BarCodeType
    {
        /// <summary>
        /// Values are explicit from zero, so stored or cast integers depend on this order; add new
        /// kinds only at the end.
        /// </summary>
        Code_2_5_interleaved = 0,
        Code_2_5_industrial,
        Code_2_5_matrix,
        Code39,
        Code39Extended,
        Code128A,
        Code128B,
        Code128C,
        Code93,
        Code93Extended,
        CodeMSI,
        CodePostNet,
        CodeCodabar,
        CodeEAN8,
        CodeEAN13,
        CodeUPC_A,
        CodeUPC_E0,
        CodeUPC_E1,
        CodeUPC_Supp2,
        CodeUPC_Supp5,
        CodeEAN128A,
        CodeEAN128B,
        CodeEAN128C,
    }

    /// <summary>
    /// Specifies the supported bar code label positions.
    /// </summary>
    public enum BarCodeLabelPosition
    {
        /// <summary>
        /// Starts at zero; inserting a member shifts every later stored value.
        /// </summary>
        BottomLeft = 0,
        BottomCenter,
        BottomRight,
        TopLeft,
        TopCenter,
        TopRight,
    }
}

/*
 * Lists the modes a designer drag can take: none, move, copy, eight resize variants and rectangle.
 */
namespace JalveVex.Reporting.Designer
{
    /// <summary>
    /// Describes the drag mode.
    /// </summary>
    internal enum DragMode
    {
        /// <summary>
        /// None has value zero, so it is the default of any uninitialized DragMode field.
        /// </summary>
        None,
        Move,
        Copy,
        ReSizeT,
        ReSizeL,
        ReSizeR,
        ReSizeB,
        ReSizeTL,
        ReSizeTR,
        ReSizeBL,
        ReSizeBR,
        Rectangle,
    }
}

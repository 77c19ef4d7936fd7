namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Datový typ přebíraného operandu - volba ciselniku pro Where
    /// </summary>
    public enum TypyOperandu
    {
        /// <summary>
        /// Members carry no explicit values, so they are numbered 0 to 3 in order; reordering
        /// changes stored or compared values.
        /// </summary>
        TO00,
        TO01,
        TO10,
        TO11
    }
}

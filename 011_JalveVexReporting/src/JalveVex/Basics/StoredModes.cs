namespace JalveVex.Basics
{
    /// <summary>
    /// Psecifies what type of items are saved in the settings file.
    /// </summary>
    public enum StoredModes
    {
        /// <summary>
        /// Items saved as plain values, as opposed to Entity below.
        /// </summary>
        Value,
        Entity,
    }
}

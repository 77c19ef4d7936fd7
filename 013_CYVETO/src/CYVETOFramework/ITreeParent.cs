namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Zaznam stromoveho ciselniku: ParentID je id nadrizeneho zaznamu (u korene prazdne).
    /// </summary>
    public interface ITreeParent
    {
        string ParentID { get; }
    }
}

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Menu agendy, jak ho shell zapojuje do sveho okna.
    /// </summary>
    public interface IAvSeznamMenu
    {
        string Caption { get; }
        AvSeznamMenu.Item[] Items { get; }
        void Click(string uid);
    }
}

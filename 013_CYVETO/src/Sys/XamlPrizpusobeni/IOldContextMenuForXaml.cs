namespace CYVETO.Sys.XamlPrizpusobeni
{
    /// <summary>
    /// WinForms seznam, ktery v XAML agende pouzije menu agendy (AvSeznamMenu) jako kontextove menu.
    /// </summary>
    public interface IOldContextMenuForXaml
    {
        void ZapojStareMENUZXaml(object _menu);
    }
}

// Stand-in for DevExpress.Skins.ISkinProvider (DevExpress WinForms): gives the name of the skin a form paints with, as 005's FromNativeWindow passes it.
namespace DevExpress.Skins.Info
{
    public interface ISkinProvider
    {
        string SkinName { get; }
    }
}

/*
 * Declares a parameterless Clean method callable without knowing the implementing type.
 */
namespace CYVETO.WinControls.Basic
{
    public interface IHasAvTextBoxButton
    {
        void Clean();
    }
}

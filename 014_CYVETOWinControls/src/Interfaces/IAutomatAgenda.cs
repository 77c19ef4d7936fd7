/*
 * Declares a single parameterless method, SpustAutomat, with no return value.
 */
namespace CYVETO.WinControls.Interfaces
{
    public interface IAutomatAgenda
    {
        void SpustAutomat();
    }
}

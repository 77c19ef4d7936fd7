using CYVETO.WinControls.CiselnikyWhere;

namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Prvek filtru s operatorem a dvema hodnotami (od-do): hlasi zmenu operatoru, umi nastavit
    /// povinnost a hodnoty a vycistit se.
    /// </summary>
    public interface IWhereAbleControlPlus
    {
        event AfterOperatorChangedDelegate AfterOperatorChanged;
        void NastavPovinne(bool jak);
        void NastavHodnoty(string hodnota1, string hodnota2);
        void Clean();
    }
}

namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Prvek filtru, ktery pred spustenim filtru dopocita svou podminku (napr. dotazem na jiny zdroj).
    /// </summary>
    public interface IWhereAbleControlAdditional
    {
        void SestavKompletniFiltr();
    }
}

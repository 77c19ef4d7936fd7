namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Класс с параметрами для использования в качестве справочника множественного выбора.
    /// </summary>
    public class CiselnikUcetAnalMulti : CiselnikUcetAnal
    {
        /// <summary>
        /// Always true; the analytic account lookup is multi-select with a temp table for the
        /// selection.
        /// </summary>
        public override bool Multiselect
        {
            get { return true; }
        }

        public override bool UseTempTable
        {
            get { return true; }
        }
    }
}

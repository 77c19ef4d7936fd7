namespace CYVETO.WinControls.Agendy
{
    public partial class AvTreeViewSCudly
    {
        /// <summary>
        /// Strom nema vlastni filtr: nove nacte data (jako RefreshDataset) a vybere znovu aktualni uzel.
        /// </summary>
        public void FilterData(bool vzdyBezVlakna)
        {
            RefreshDataset(vzdyBezVlakna);
        }
    }
}

namespace CYVETO.WinControls.Custom
{
    public partial class AvRWGrid
    {
        /// <summary>
        /// IOdstranSiObjekty: uvolni objekty vnitrniho gridu (AvGrid). OdstranSiObjektyVolano gridu zustava false, volani se muze opakovat.
        /// </summary>
        public void OdstranSiObjekty()
        {
            if (grid != null && !grid.OdstranSiObjektyVolano)
                grid.OdstranSiObjekty();
        }
    }
}

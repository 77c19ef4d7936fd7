using CYVETO.WinControls.Utils;

namespace CYVETO.WinControls.Report
{
    public partial class frmReports
    {
        /// <summary>
        /// Filtr, trideni a nahledy sestavy vytvorene formularem; uvolni se spolu s formularem.
        /// </summary>
        private readonly SeznamObjektuKUvolneni objectsToDispose = new SeznamObjektuKUvolneni();

        public override void OdstransiPredDispose()
        {
            objectsToDispose.UvolniVse();
            base.OdstransiPredDispose();
        }
    }
}

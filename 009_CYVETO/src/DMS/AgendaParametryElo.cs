/*
 * Module parameter agenda whose constructor assigns frmParametryElo as its parameter window type,
 * then initializes.
 */
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;

namespace CYVETO.DMS
{
    public class AgendaParametryElo : AgParametryModulu
    {
        public AgendaParametryElo(IDefiniceAgendy agenda)
            : base(agenda)
        {
            // Stores only the form type rather than an instance, and does so before init() is
            // called.
            TypeOknoSParametryWin = typeof(frmParametryElo);
            this.init();
        }
    }
}

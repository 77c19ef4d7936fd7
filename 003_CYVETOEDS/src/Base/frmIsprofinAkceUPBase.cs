/*
 * Adds nothing to its base form; both constructors only forward to the base.
 */
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.EDS.Base
{
    public class frmIsprofinAkceUPBase : frmIsprofinUPBase
    {
        public frmIsprofinAkceUPBase() : base()
        { }

        public frmIsprofinAkceUPBase(AgendaIsprofinBase Agenda)
            : base(Agenda)
        {
        }
    }
}

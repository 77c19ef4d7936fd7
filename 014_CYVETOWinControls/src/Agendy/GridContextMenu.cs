/*
 * Wraps a context menu around one agenda so that menu actions can read the data row currently
 * selected in that agenda's list. Teardown drops the agenda reference before the shared base
 * teardown runs.
 */
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;

namespace CYVETO.WinControls.Agendy
{
    
    public class GridContextMenu : AvContextMenu
    {
        private PraAgenda agenda;

        public GridContextMenu(PraAgenda ag)
        {
            Agenda = ag;
        }

        public PraAgenda Agenda
        {
            get
            {
                return agenda;
            }

            set
            {
                agenda = value;
            }
        }

        public System.Data.DataRow CurrentDataRow()
        {
            System.Data.DataRow dr = null;
            try
            {
                // Returns null instead of failing when the agenda or its list is missing, because
                // the NullReferenceException is swallowed and dr keeps its null start value.
                dr = ((ISeznamSCudlySeVsemaVlastnostma)Agenda.Seznam).CurrentDataRow;
            }
            catch (System.NullReferenceException)
            {
            }

            return dr;
        }


        public override void OdstranSiObjekty()
        {
            agenda = null;
            base.OdstranSiObjekty();
        }
    }
}

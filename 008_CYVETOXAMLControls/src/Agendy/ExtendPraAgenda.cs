/*
 * Builds the detail tab for a sub-module and makes it the sync object of the sub-module's list.
 */
using System.Windows.Forms;
using CYVETO.Prizpusobeni;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.XAMLControls.Agendy
{
    public static class ExtendPraAgenda
    {
        public static CYVETODetailTabProAgendu CreateDetail(this CYVETO.CYVETOFramework.PraAgenda praAgenda, IDetailForm dForm)
        {
            CYVETODetailTabProAgendu detail = null;
            // With no history object name, a detail exists only if dForm is given; otherwise null
            // is returned and still set as the sync object.
            if (string.IsNullOrEmpty(praAgenda.SQLObjectNameProHistorii))
            {
                if (dForm != null)
                    detail = new CYVETODetailTabProAgendu(dForm);
            }
            else
            {
                detail = new CYVETODetailTabProAgendu(dForm, "cHistoryShow", praAgenda.SQLObjectNameProHistorii);
            }

            ((IDataGridProAgendu)praAgenda.Seznam).ObjektProSynchronizaci = detail;
            return detail;
        }
    }
}

using CYVETO.EDS.Base;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using System.ServiceModel;
using NS = CYVETO.JalveVex.WS;
using CYVETO.JalveVex.DbSchema.BaseObjects;
using CYVETO.JalveVex.DbSchema;
using CYVETO.JalveVex.WS.Common;

namespace CYVETO.EDS.Akce.NaplnitCiselniky
{
    /// <summary>
    /// Has only an empty constructor and holds no state.
    /// </summary>
    class Naplnit
    {
        public Naplnit()
        {

        }
    }
}

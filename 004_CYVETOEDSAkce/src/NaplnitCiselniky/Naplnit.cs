/*
 * Declares an internal class that holds no state and has only an empty constructor.
 */
using CYVETO.EDS.Base;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using System.ServiceModel;

namespace CYVETO.EDS.Akce.NaplnitCiselniky
{
    class Naplnit
    {
        public Naplnit()
        {

        }
    }
}

/*
 * Adds nothing to its generated base grid; both constructors pass an agenda definition or a
 * no-initialize marker straight through.
 */
using CYVETO.EDS;
using CYVETO.EDS.Akce;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Akce
{
    public class AgendaProjektTestCiselniku : AgendaProjektTestCiselnikuGen
    {
        public AgendaProjektTestCiselniku(IDefiniceAgendy agenda) : base(agenda) { }
        public AgendaProjektTestCiselniku(NoInitializeEnum ee) : base(ee) { }
    }
}

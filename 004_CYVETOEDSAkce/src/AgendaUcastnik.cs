/*
 * Adds no members to the generated participant grid; both constructors simply forward to the base.
 */
using CYVETO.EDS;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Akce
{
    public class AgendaUcastnik : AgendaUcastnikGen
    {
        public AgendaUcastnik(IDefiniceAgendy agenda) : base(agenda) { }
        public AgendaUcastnik(NoInitializeEnum ee) : base(ee) { }
    }
}

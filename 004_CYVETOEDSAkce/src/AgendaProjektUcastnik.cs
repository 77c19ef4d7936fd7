/*
 * Adds nothing to AgendaProjektUcastnikGen; its two constructors pass their arguments to the
 * matching base ones.
 */
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Agendy;

namespace CYVETO.EDS.Akce {
    public class AgendaProjektUcastnik : AgendaProjektUcastnikGen {

        public AgendaProjektUcastnik(IDefiniceAgendy agenda)
            : base(agenda) {
        }

        public AgendaProjektUcastnik(NoInitializeEnum ee)
            : base(ee) {
        }
    } // class
} // namespace

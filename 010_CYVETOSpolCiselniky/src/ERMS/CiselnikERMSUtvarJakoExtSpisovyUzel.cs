using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;
using System;

namespace CYVETO.SpolCiselniky.ERMS
{
    /// <summary>
    /// Implementuje generické vyhledávání pro číselník <see cref="cERMSUtvarJakoExtSpisovyUzel"/>.
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikERMSUtvarJakoExtSpisovyUzel")]
    public class CiselnikERMSUtvarJakoExtSpisovyUzel : CiselnikERMSUtvarJakoExtSpisovyUzelGen
    {
        /// <summary>
        /// Omezuje seznam zobrazovaných hodnot pro uživatele.
        /// </summary>
        /// <param name="cERMSExterniPodatelna_id">GUID extPodatelny</param>
        public void WhereProExterniPodatelnu(string cERMSExterniPodatelna_id)
        {
            // A null or empty id leaves the current Where untouched, so an earlier filter stays in
            // place. Single quotes are doubled so the value stays inside the SQL string literal.
            if (!String.IsNullOrEmpty(cERMSExterniPodatelna_id))
                this.Where = string.Format(" HL.cERMSExterniPodatelna_id = '{0}' ", cERMSExterniPodatelna_id.Replace("'", "''"));
        }
    }

}

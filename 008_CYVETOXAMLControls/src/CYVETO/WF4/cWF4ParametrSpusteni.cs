using System;

namespace CYVETO.WF4
{
    /// <summary>
    /// Parametry spusteni workflow: zaznam agendy, pro ktery se workflow spousti, a agenda (cAgenda).
    /// Workflow je dostane jako vstupni argumenty stejnych jmen.
    /// </summary>
    [Serializable]
    public class cWF4ParametrSpusteni
    {
        /// <summary>
        /// ID zaznamu agendy (sloupec id radku seznamu).
        /// </summary>
        public string HlavniObjektID { get; set; }

        /// <summary>
        /// ID agendy v tabulce cAgenda.
        /// </summary>
        public Guid CAgenda_id { get; set; }
    }
}

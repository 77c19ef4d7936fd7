/*
 * Declares the two agenda types, MojeWFDoklady and WFDoklady, nested in AgWFdoklady.
 */
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.SharedClasses
{
    public class AgWFdoklady
    {
        public enum TypAgendy
        {
            MojeWFDoklady,
            WFDoklady
        }
    }
}

/*
 * Seven enum codes whose values follow declaration order, 0 through 6.
 */
using CYVETO.CYVETOFramework;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.ERMS
{
    public enum ERMSAgendaTypDokladu {
        PF,VF,SML,OBJ,OR,OP,ZPK
    }
}

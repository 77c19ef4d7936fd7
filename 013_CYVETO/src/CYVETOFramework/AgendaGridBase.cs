using System;
using System.Collections;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Zaklad agendy se seznamem v gridu a editacnim formularem. Odvozena agenda rekne, kterym
    /// formularem se zaznam edituje (GetTypeOfEditForm) a ktery obchodni objekt formular plni
    /// (GetBusinessObject); menu agendy (Pridat, Opravit, Smazat) je pouziva.
    /// </summary>
    public class AgendaGridBase : PraAgenda
    {
        public AgendaGridBase(PraAgenda.NoInitializeEnum ee)
            : base(ee)
        {
        }

        public AgendaGridBase(IDefiniceAgendy agenda)
            : base(agenda)
        {
        }

        public AgendaGridBase(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
            : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
        {
        }

        /// <summary>
        /// Typ editacniho formulare zaznamu; null znamena, ze agenda editacni formular nema.
        /// </summary>
        public virtual Type GetTypeOfEditForm()
        {
            return null;
        }

        /// <summary>
        /// Novy obchodni objekt agendy pro editacni formular; null, kdyz ho agenda nema.
        /// </summary>
        public virtual SmallBaseObject GetBusinessObject()
        {
            return null;
        }
    }
}

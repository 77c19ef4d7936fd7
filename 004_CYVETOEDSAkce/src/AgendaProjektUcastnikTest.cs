using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Akce
{
    //Pozor! Název třídy je vázán na název agendy. Pokud se změní jméno třídy, je třeba změnit jméno agendy v designeru!
    public class AgendaProjektUcastnikTest : AgendaProjektUcastnikTestGen
    {
        /// <summary>
        /// Konstruktor pro vytvoření agendy
        /// </summary>
        /// <param name="agenda">definice agendy (název, menu, ...)</param>
        public AgendaProjektUcastnikTest(IDefiniceAgendy agenda)
            : base(agenda) { }

        /// <summary>
        /// Konstruktor pro rychlou práci s agendou. POZOR! Nepoužívat pro večší množství objektů.
        /// Úzce souvisí s katalogem (agenda XXXXXXX).  
        /// </summary>
        /// <param name="ee">parametr pro rozlišení od konstruktoru s parametrem IDefiniceAgendy</param>
        public AgendaProjektUcastnikTest(PraAgenda.NoInitializeEnum ee)
            : base(ee) { }


        //Ostatní metody jsou definovány v AgendaProjektUcastnikTestGen !!!





    }
}

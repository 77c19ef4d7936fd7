/*
 * Returns a SQL bit expression: 1 when the joined isrc row exists, else 0.
 */
namespace CYVETO.LanbeVan.SharedClasses
{
    public class AgendaRTRozpisCerpaniRadek
    {
        public static string VratVyrazDoWheruProSloupecMaRozpisCerpani()
        {
            return "cast(case when isrc.id is null then 0 else 1 end as bit)";
        }
    }
}

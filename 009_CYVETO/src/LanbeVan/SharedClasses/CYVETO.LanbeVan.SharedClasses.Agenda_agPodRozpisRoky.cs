/*
 * Supplies five index-paired column keys and Czech captions for AgPodRozpisRoky, e.g.
 * "castkaRozepsana" shows as "Částka s DPH rozepsaná".
 */
namespace CYVETO.LanbeVan.SharedClasses
{
    public class AgPodRozpisRoky
    {
        public static string[] DataSetNames()
        {
            string[] dataSetNames = { "rok", "castkaRozepsana", "castkaBezDPH", "sazbaPopis", "kodMeny" };
            return dataSetNames;
        }

        public static string[] PublicNames()
        {
            string[] publicNames = { "Účetní rok", "Částka s DPH rozepsaná", "Částka bez DPH rozepsaná", "Sazba DPH", "Měna" };
            return publicNames;
        }
    }
}

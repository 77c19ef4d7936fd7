using CYVETO.WinControls;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EM
{
   [MDAName("CYVETOSpolCiselniky:CiselnikKartaMajetkuPrislusenstviHistorie")]
   public class CiselnikKartaMajetkuPrislusenstviHistorie : SpolCiselniky.EM.CiselnikKartaMajetkuPrislusenstviHistorieGen
   {
      /// <summary>
      /// Pokud je ciselnik na editacni obrazovce karty majetku, pouzije se pro filtrovani
      /// </summary>
      public void NactiKartuMajetku(string _cKartaMajetku_id)
      {
         PridejAdditionalParms(@"cKartaMajetku_id", _cKartaMajetku_id);
         NactiRucneData();
      }
   }
}

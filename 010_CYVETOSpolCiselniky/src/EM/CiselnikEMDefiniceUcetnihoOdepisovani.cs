/*
 * Builds two lookups on top of CiselnikEMDefiniceUcetnihoOdepisovaniGen. The first sets Aktual
 * after the inherited setup. The second also fixes a Where filter when it is constructed.
 */
using CYVETO.WinControls;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EM
{
   [MDAName("CYVETOSpolCiselniky:CiselnikEMDefiniceUcetnihoOdepisovani")]
   public class CiselnikEMDefiniceUcetnihoOdepisovani : SpolCiselniky.EM.CiselnikEMDefiniceUcetnihoOdepisovaniGen
   {
      protected override void InitializeFromMDA()
      {
         // The base setup runs first, so Aktual is set only after the keys, columns and the Init
         // call are in place.
         base.InitializeFromMDA();
         Aktual = true;
      }
   }

   [MDAName("CYVETOSpolCiselniky:CiselnikEMDefiniceUcetnihoOdepisovaniDMNull")]
   public class CiselnikEMDefiniceUcetnihoOdepisovaniDMNull : CiselnikEMDefiniceUcetnihoOdepisovani
   {
      public CiselnikEMDefiniceUcetnihoOdepisovaniDMNull()
      {
         // This filter keeps only rows whose cDruhMajetku_id is null. It replaces any Where that
         // was set earlier.
         Where = " cDruhMajetku_id is null ";
      }
   }
}

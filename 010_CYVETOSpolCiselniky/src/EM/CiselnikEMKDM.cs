/*
 * Builds a lookup from CiselnikEMKDMGen that is marked Aktual after the base setup, plus a variant
 * that sends an extra "interni" parameter.
 */
using System.Collections;
using CYVETO.WinControls;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EM
{
   [MDAName("CYVETOSpolCiselniky:CiselnikEMKDM")]
   public class CiselnikEMKDM : SpolCiselniky.EM.CiselnikEMKDMGen
   {
      protected override void InitializeFromMDA()
      {
         base.InitializeFromMDA();
         Aktual = true;
      }
   }

   [MDAName("CYVETOSpolCiselniky:CiselnikEMKDMInterni")]
   public class CiselnikEMKDMInterni : CiselnikEMKDM
   {
      public CiselnikEMKDMInterni()
      {
         // Keeps any parameters that are already present and creates a new table only when
         // AdditionalParms is null. Hashtable.Add throws if "interni" is already a key. The value
         // stored is the string "true", not a bool.
         Hashtable parms = AdditionalParms;

         if (parms == null) parms = new Hashtable();
         parms.Add("interni","true");

         AdditionalParms = parms;
      }

   }
}

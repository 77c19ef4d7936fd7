/*
 * Narrows the CiselnikVsKartaSlevaGen lookup by store, item and modification. The store id goes
 * into AdditionalParms. The item and modification ids are combined with ThisWhere into a WHEre
 * clause. Setting JenKladneSlevy toggles two parameters at once, clears Key, calls NactiRucneData
 * and then sets Aktual.
 */
using System;
using CYVETO.WinControls;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.VS
{
   [MDAName("CYVETOSpolCiselniky:CiselnikVsKartaSleva")]
   public class CiselnikVsKartaSleva : SpolCiselniky.VS.CiselnikVsKartaSlevaGen
   {
      public string ThisWhere;

      private string cVsSklad_id;
      private string cVsPolozka_id;
      private string cVsModifikace_id;

      public string CVsSklad_id
      {
         get { return cVsSklad_id; }
         set
         {
            cVsSklad_id = value;
            // This setter only updates the parameter. Unlike the store setters in the sibling
            // lookups, it does not call NactiRucneData.
            if (cVsSklad_id != null)
               PridejAdditionalParms("cVsSklad_id", cVsSklad_id);
            else
               SmazAdditionalParms("cVsSklad_id");
         }
      }

      public string CVsPolozka_id
      {
         get { return cVsPolozka_id; }
         set
         {
            cVsPolozka_id = value;

            regenerateWhere();
         }
      }

      public string CVsModifikace_id
      {
         get { return cVsModifikace_id; }
         set
         {
            cVsModifikace_id = value;

            regenerateWhere();
         }
      }

      /// <summary>
      /// Rebuilds the whole clause from the current fields, so it uses whatever ThisWhere holds at
      /// that moment. A later change to ThisWhere has no effect until an id setter runs again.
      /// Example: with item "P1", no modification and no ThisWhere, the result is "
      /// HL.cVsPolozka_id = ''P1'' and HL.cVsModifikace_id  is null and  9 = 9 ". A null item
      /// compares the column with itself, and each ' inside an id becomes ''''.
      /// </summary>
      private void regenerateWhere()
      {
         string s_thiswhere = " 9 = 9 ";

         if (ThisWhere != null) s_thiswhere = ThisWhere;

         WHEre = " HL.cVsPolozka_id = "
              + (cVsPolozka_id == null ? @"HL.cVsPolozka_id" : @"''" + cVsPolozka_id.Replace("'", "''''") + @"''")
              + " and HL.cVsModifikace_id "
              + (cVsModifikace_id == null ? @" is null" : @" = ''" + cVsModifikace_id.Replace("'", "''''") + @"''")
              + " and " + s_thiswhere;
      }

      private bool jenKladneSlevy = false;
      /// <summary>
      /// Vsechny proměnné modifikačního a slevového systému jsou false a to znamená, že se zobrazí celý seznam položek. Pokuď chci zobrazit 
      /// pouze položky na kterou se vztahují kladné slevy nebo kladná množství, potřeba je nastavit př. JenKladneSlevy = true.
      /// </summary>
      public bool JenKladneSlevy
      {
         get
         {
            return jenKladneSlevy;
         }
         set
         {
            jenKladneSlevy = value;
            // Both keys are removed or added together, so on this lookup JenKladneSlevy also
            // controls the "JenKladneMnozstvi" parameter.
            if (!value)
            {
               SmazAdditionalParms("JenKladneSlevy");
               SmazAdditionalParms("JenKladneMnozstvi");
            }
            else
               if (value == true)
               {
                  PridejAdditionalParms("JenKladneSlevy", 1);
                  PridejAdditionalParms("JenKladneMnozstvi", 1);
               }
            Key = null;
            this.NactiRucneData();
            Aktual = true;
         }
      }
   }
}

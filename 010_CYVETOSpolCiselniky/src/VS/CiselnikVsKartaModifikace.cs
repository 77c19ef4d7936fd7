using System;
using CYVETO.WinControls;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.VS
{
   [MDAName("CYVETOSpolCiselniky:CiselnikVsKartaModifikace")]
   public class CiselnikVsKartaModifikace : SpolCiselniky.VS.CiselnikVsKartaModifikaceGen
   {
      /// <summary>
      /// If set, this condition replaces the always-true " 8 = 8 " in the WHERE text built by
      /// CVsPolozka_id. It is read only when that setter runs.
      /// </summary>
      public string ThisWhere;

      private string cVsSklad_id;
      private string cVsPolozka_id;

      public string CVsSklad_id
      {
         get { return cVsSklad_id; }
         set
         {
            // As in the item picker, null removes the warehouse filter, and every change reloads
            // the list.
            cVsSklad_id = value;
            if (cVsSklad_id != null)
            {
               PridejAdditionalParms("cVsSklad_id", cVsSklad_id);
            }
            else
            {
               SmazAdditionalParms("cVsSklad_id");
            }

            NactiRucneData();
         }
      }
      /// <summary>
      /// This setter rebuilds the WHERE text but does not reload the data. Set ThisWhere before
      /// this property, because it is read here.
      /// </summary>
      public string CVsPolozka_id
      {
         get { return cVsPolozka_id; }
         set
         {
            cVsPolozka_id = value;
            string s_thiswhere = " 8 = 8 ";
           
            if (ThisWhere != null) s_thiswhere = ThisWhere;

            // The id is wrapped in doubled quotes, and each of its quotes is written as four. For
            // example, id O'K becomes ''O''''K''. A null id compares the column with itself, so no
            // particular item is required.
            WHEre = @" HL.cVsModifikace_id is not null and HL.cVsPolozka_id = "
               + (cVsPolozka_id == null ? @" HL.cVsPolozka_id" : @"''" + cVsPolozka_id.Replace("'", "''''") + @"''")
               + " and " + s_thiswhere;
         }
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
            if (!value)
               SmazAdditionalParms("JenKladneSlevy");
            else
               if (value == true)
                  PridejAdditionalParms("JenKladneSlevy", 1);
            // As in the item picker, the selection is cleared and the list is reloaded whenever a
            // flag changes.
            Key = null;
            this.NactiRucneData();
            Aktual = true;
         }
      }

      private bool jenKladneMnozstvi = false;
      /// <summary>
      /// Vsechny proměnné modifikačního a slevového systému jsou false a to znamená, že se zobrazí celý seznam položek. Pokuď chci zobrazit 
      /// pouze položky na kterou se vztahují kladné slevy nebo kladná množství, potřeba je nastavit př. JenKladneSlevy = true.
      /// </summary>
      public bool JenKladneMnozstvi
      {
         get
         {
            return jenKladneMnozstvi;
         }
         set
         {
            jenKladneMnozstvi = value;
            if (!value)
               SmazAdditionalParms("JenKladneMnozstvi");
            else
               if (value == true)
                  PridejAdditionalParms("JenKladneMnozstvi", 1);
            Key = null;
            this.NactiRucneData();
            Aktual = true;
         }

      }

      /// <summary>
      /// The select text is registered before the base call, so Init can see it. The id alias is
      /// the modification id, which matches KeyField "id".
      /// </summary>
      protected override void InitializeFromMDA()
      {
         //základní SQL
         PridejAdditionalParms("select",
            "select distinct " +
            "HL.cVsModifikace_id as id, " +
            "M.kod as cVsModifikace_kod, " +
            "M.nazev as cVsModifikace_nazev, " +
            "M.platnostOd, M.platnostDo ");
         
         //volání příslušného ciselniku
         base.InitializeFromMDA();
      }
   }
}

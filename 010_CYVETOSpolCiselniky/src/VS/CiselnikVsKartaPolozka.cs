using CYVETO.WinControls;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.VS
{
   [MDAName("CYVETOSpolCiselniky:CiselnikVsKartaPolozka")]
   public class CiselnikVsKartaPolozka : SpolCiselniky.VS.CiselnikVsKartaPolozkaGen
   {
      /// <summary>
      /// Warehouse filter. Setting it reloads the list at once, so a caller does not need to
      /// refresh after the change.
      /// </summary>
      private string cVsSklad_id;
      public string CVsSklad_id
      {
         get { return cVsSklad_id; }
         set
         {
            cVsSklad_id = value;
            // A null value removes the parameter, so the list is no longer limited by warehouse.
            // Any other value, including an empty string, is sent as the parameter value.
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
      /// The two flags below are stored as separate parameters, so they can be combined. The
      /// parameter exists only while its flag is true.
      /// </summary>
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
            // The selection is cleared before reloading, because the chosen item may not be in the
            // narrower or wider list.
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
            Aktual = true;
            this.NactiRucneData();
         }
      }

      /// <summary>
      /// The select text has to be registered before the base call, because the base initialisation
      /// runs Init, which builds the query from the parameters.
      /// </summary>
      protected override void InitializeFromMDA()
      {

         //základní SQL
         PridejAdditionalParms("select",
            "select distinct " +
            "HL.cVsPolozka_id as id, " +
            "P.kod as cVsPolozka_kod, " +
            "P.nazev cVsPolozka_nazev, " +
            "P.prodejniCena as cena,  " +
            "HL.platnostOd as platnostOd, " +
            "HL.platnostDo as platnostDo " +
            " ");

         //volání příslušného ciselniku
         base.InitializeFromMDA();
      }
   }
}

/*
 * Extends the CiselnikUTOperaceGen lookup with typed filter properties. Each setter stores its
 * value in a backing field and mirrors it into AdditionalParms under a key equal to the field
 * name. AdjustControls keeps the base behaviour and then sets SqlTablePrefix to "O". None of these
 * setters calls NactiRucneData or sets Aktual, so a caller that needs the new filters applied must
 * trigger that separately.
 */
using CYVETO.WinControls;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.UT
{   
   [MDAName("CYVETOSpolCiselniky:CiselnikUTOperace")]
   public class CiselnikUTOperace : SpolCiselniky.UT.CiselnikUTOperaceGen
   {
      protected override void AdjustControls()
      {
         // The base call runs first, so the prefix set afterwards overrides any value the base
         // assigned.
         base.AdjustControls();

         this.SqlTablePrefix = "O";
      }

      private string cModul_id = null;
      public string CModul_id
      {
         get
         {
            return cModul_id;
         }
         set
         {
            cModul_id = value;
            // A null id removes the "cModul_id" parameter rather than sending null. Any other
            // value is stored as given.
            if(value == null)
               SmazAdditionalParms("cModul_id");
            else
               PridejAdditionalParms("cModul_id", value);
         }

      }

      private bool typyDokladu = false;
      public bool TypyDokladu
      {
         get
         {
            return typyDokladu;
         }
         set
         {
            typyDokladu = value;
            // False removes the "typyDokladu" key, and true adds it with the bool value true.
            if(value == false) SmazAdditionalParms("typyDokladu");
            else               
               PridejAdditionalParms("typyDokladu", value);
         }
      }

      private string cUTOperace_id = null;
      public string CUTOperace_id
      {
         get
         {
            return cUTOperace_id;
         }
         set
         {
            cUTOperace_id = value;
            if(value == null)
               SmazAdditionalParms("cUTOperace_id");
            else
               PridejAdditionalParms("cUTOperace_id", value);
         }

      }

      private bool bezVolneOperace = false;
      public bool BezVolneOperace
      {
         get
         {
            return bezVolneOperace;
         }
         set
         {
            bezVolneOperace = value;
            
            // Unlike TypyDokladu, this setter and the three below always add their key, so false
            // is sent as a value rather than the key being removed.
            PridejAdditionalParms("bezVolneOperace", value);
         }

      }

      private bool pouzeOboustranneOperace = false;
      public bool PouzeOboustranneOperace
      {
         get
         {
            return pouzeOboustranneOperace;
         }
         set
         {
            pouzeOboustranneOperace = value;
            
            PridejAdditionalParms("pouzeOboustranneOperace", value);
         }

      }

      private bool povinneStredisko = false;
      public bool PovinneStredisko
      {
         get
         {
            return povinneStredisko;
         }
         set
         {
            povinneStredisko = value;            
            PridejAdditionalParms("povinneStredisko", value);
         }
      }

      private bool bezNasledneOperace = false;
      public bool BezNasledneOperace
      {
         get
         {
            return bezNasledneOperace;
         }
         set
         {
            bezNasledneOperace = value;
            
            PridejAdditionalParms("bezNasledneOperace", value);
         }

      }
   }
}

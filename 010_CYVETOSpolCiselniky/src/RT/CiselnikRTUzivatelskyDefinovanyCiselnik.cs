using CYVETO.Prizpusobeni;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.SpolCiselniky.RT
{
   /// <summary>
   /// Generovaná třída reprezentující číselník RTUzivatelskyDefinovanyCiselnik
   /// </summary>
     /// <example> 
     ///    namespace CYVETO.SpolCiselniky.RT;
     ///    CiselnikRTUzivatelskyDefinovanyCiselnik cisnikRTUzivatelskyDefinovanyCiselnik = new CiselnikRTUzivatelskyDefinovanyCiselnik();
     /// </example>
   public class CiselnikRTUzivatelskyDefinovanyCiselnikGen : AvCiselnik, AvICiselnik
   {
      /// <summary>
      /// konstruktor objektu
      /// </summary>
    public CiselnikRTUzivatelskyDefinovanyCiselnikGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
     : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
    {
      
    }
    /// <summary>
    /// Configuration happens in InitializeFromMDA, which is called by the base class, not in this
    /// constructor.
    /// </summary>
    public CiselnikRTUzivatelskyDefinovanyCiselnikGen()
    {
      
    }
	// vlastní kód číselníku nastavit v InitializeFromMDA, neměnit zde

	protected override void InitializeFromMDA()
	{
      // Generated settings. Changes belong in the derived class so that they survive regeneration.
      KeyField = "id"; 
      DisplayField = "kod";
	   AddPopupColumn("kod", "Kód", 60);
      DetailField = "nazev";
	   AddPopupColumn("nazev", "Název", 150);

      IDProCache = "cRTUzivatelskyDefinovanyCiselnik";
      // Init comes last, after the key, display, detail, columns and cache id are set.
      Init("cRTUzivatelskyDefinovanyCiselnikAgenda");
	}
   }

   // v této třídě možno danému číselníku případně omezit / rozšířit / upravit povolené operatory a / či nastavit prefix.
   /// <summary>
   /// Třída reprezentující číselník RTUzivatelskyDefinovanyCiselnik - vlastní verze může dědit z CiselnikRTUzivatelskyDefinovanyCiselnik a případně, po znovu vygenerování, tím budou 
   ///    zachovány - př. pro ukázku je změněno nastavení 
   /// </summary>
     /// <example> 
     ///    namespace CYVETO.SpolCiselniky.RT;
     ///    CiselnikRTUzivatelskyDefinovanyCiselnik cisnikRTUzivatelskyDefinovanyCiselnik = new CiselnikRTUzivatelskyDefinovanyCiselnik();
     /// </example>
   [MDAName("CYVETOSpolCiselniky:CiselnikRTUzivatelskyDefinovanyCiselnik")]
   public class CiselnikRTUzivatelskyDefinovanyCiselnik: CiselnikRTUzivatelskyDefinovanyCiselnikGen
   {
       public CiselnikRTUzivatelskyDefinovanyCiselnik()
    
      {
    
         // Aktual is set to true, so this picker and every class derived from it start with Aktual
         // on.
         Aktual = true;

      }

   }



    /// <summary>
    /// Inicializace s klíčem na kod
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikRTUzivatelskyDefinovanyKeyFieldKod")]
    public class CiselnikRTUzivatelskyDefinovanyKeyFieldKod : CiselnikRTUzivatelskyDefinovanyCiselnik
    {
        /// <summary>
        /// This picker keys on the code instead of the id, and allows only the "=" and "in"
        /// operators. Stored values are therefore codes, so they are not interchangeable with
        /// id-keyed values of the parent picker.
        /// </summary>
        public CiselnikRTUzivatelskyDefinovanyKeyFieldKod()
        {
            povoleneOperatory = new string[] { "=", "in" };
            KeyField = "kod";
        }
    }
}

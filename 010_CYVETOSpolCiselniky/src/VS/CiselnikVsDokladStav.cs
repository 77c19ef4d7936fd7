using CYVETO.Prizpusobeni;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.VS
{
   /// <summary>
   /// Generovaná třída reprezentující číselník VsDokladStav
   /// </summary>
     /// <example> 
     ///    namespace CYVETO.SpolCiselniky.VS;
     ///    CiselnikVsDokladStav cisnikVsDokladStav = new CiselnikVsDokladStav();
     /// </example>
   public class CiselnikVsDokladStavGen : CYVETOCiselnik 
   {
      /// <summary>
      /// konstruktor objektu
      /// </summary>
    public CiselnikVsDokladStavGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
     : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
    {
      
    }
    /// <summary>
    /// Configuration happens in InitializeFromMDA, which is called by the base class, not in this
    /// constructor.
    /// </summary>
    public CiselnikVsDokladStavGen()
    {
      
    }
	// vlastní kód číselníku nastavit v InitializeFromMDA, neměnit zde

	protected override void InitializeFromMDA()
	{
      // Generated settings. The detail column is "popis", and no IDProCache is set. Changes belong
      // in the derived CiselnikVsDokladStav.
      KeyField = "id"; 
      DisplayField = "kod";
      AddPopupColumn("kod", "Kód", 80);
      DetailField = "popis";
      AddPopupColumn("popis", "Popis", 80);

      // Init comes last, after the key, display, detail and columns are set.
      Init("cVsDokladStav");
	}
   }

   // v této třídě možno danému číselníku případně omezit / rozšířit / upravit povolené operatory a / či nastavit prefix.
   /// <summary>
   /// Třída reprezentující číselník VsDokladStav - vlastní verze může dědit z CiselnikVsDokladStav a případně, po znovu vygenerování, tím budou 
   ///    zachovány - př. pro ukázku je změněno nastavení 
   /// </summary>
     /// <example> 
     ///    namespace CYVETO.SpolCiselniky.VS;
     ///    CiselnikVsDokladStav cisnikVsDokladStav = new CiselnikVsDokladStav();
     /// </example>
   [MDAName("CYVETOSpolCiselniky:CiselnikVsDokladStav")]
   public class CiselnikVsDokladStav: CiselnikVsDokladStavGen
   {
       /// <summary>
       /// The empty body leaves every generated setting unchanged.
       /// </summary>
       public CiselnikVsDokladStav()
    
      {
    
         

      }

   }
}

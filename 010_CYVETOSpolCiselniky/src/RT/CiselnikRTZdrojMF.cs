using CYVETO.Prizpusobeni;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.SpolCiselniky.RT
{
   /// <summary>
   /// Generovaná třída reprezentující číselník RTZdrojMF
   /// </summary>
     /// <example> 
     ///    namespace CYVETO.SpolCiselniky.RT;
     ///    CiselnikRTZdrojMF cisnikRTZdrojMF = new CiselnikRTZdrojMF();
     /// </example>
   public class CiselnikRTZdrojMFGen : AvCiselnik, AvICiselnik
   {
      /// <summary>
      /// konstruktor objektu
      /// </summary>
    public CiselnikRTZdrojMFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
     : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
    {
      
    }
    /// <summary>
    /// Configuration happens in InitializeFromMDA, which is called by the base class, not in this
    /// constructor.
    /// </summary>
    public CiselnikRTZdrojMFGen()
    {
      
    }
	// vlastní kód číselníku nastavit v InitializeFromMDA, neměnit zde

	protected override void InitializeFromMDA()
	{
      // Generated settings. No IDProCache is set here. Changes belong in the derived
      // CiselnikRTZdrojMF.
      KeyField = "id"; 
      DisplayField = "kod";
	   AddPopupColumn("kod", "Kód", 80);
      DetailField = "nazev";
	   AddPopupColumn("nazev", "Název", 80);
      AddPopupColumn("zkratka", "Zkratka", 80);

      // Init comes last, after the key, display, detail and columns are set.
      Init("cRTZdrojMF");
	}
   }

   // v této třídě možno danému číselníku případně omezit / rozšířit / upravit povolené operatory a / či nastavit prefix.
   /// <summary>
   /// Třída reprezentující číselník RTZdrojMF - vlastní verze může dědit z CiselnikRTZdrojMF a případně, po znovu vygenerování, tím budou 
   ///    zachovány - př. pro ukázku je změněno nastavení 
   /// </summary>
     /// <example> 
     ///    namespace CYVETO.SpolCiselniky.RT;
     ///    CiselnikRTZdrojMF cisnikRTZdrojMF = new CiselnikRTZdrojMF();
     /// </example>
   [MDAName("CYVETOSpolCiselniky:CiselnikRTZdrojMF")]
   public class CiselnikRTZdrojMF: CiselnikRTZdrojMFGen
   {
       /// <summary>
       /// The empty body leaves every generated setting unchanged.
       /// </summary>
       public CiselnikRTZdrojMF()
    
      {
    
         

      }

   }
}

using CYVETO.Prizpusobeni;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.SpolCiselniky.RT
{
   /// <summary>
   /// Generovaná třída reprezentující číselník RTNastrojMF
   /// </summary>
     /// <example> 
     ///    namespace CYVETO.SpolCiselniky.RT;
     ///    CiselnikRTNastrojMF cisnikRTNastrojMF = new CiselnikRTNastrojMF();
     /// </example>
   public class CiselnikRTNastrojMFGen : AvCiselnik, AvICiselnik
   {
      /// <summary>
      /// konstruktor objektu
      /// </summary>
    public CiselnikRTNastrojMFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
     : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
    {
      
    }
    /// <summary>
    /// Configuration happens in InitializeFromMDA, which is called by the base class, not in this
    /// constructor.
    /// </summary>
    public CiselnikRTNastrojMFGen()
    {
      
    }
	// vlastní kód číselníku nastavit v InitializeFromMDA, neměnit zde

	protected override void InitializeFromMDA()
	{
      // Generated settings. Changes belong in the derived CiselnikRTNastrojMF, which is not
      // overwritten on regeneration.
      KeyField = "id"; 
      DisplayField = "kod";
	   AddPopupColumn("kod", "Kód", 80);
      DetailField = "nazev";
	   AddPopupColumn("nazev", "Název", 80);
      AddPopupColumn("fond", "Fond", 80);
      AddPopupColumn("zkratka", "Zkratka", 80);

      IDProCache = "cRTNastrojMF";
      // Init comes last, after the key, display, detail, columns and cache id are set.
      Init("cRTNastrojMFAgenda");
	}
   }

   // v této třídě možno danému číselníku případně omezit / rozšířit / upravit povolené operatory a / či nastavit prefix.
   /// <summary>
   /// Třída reprezentující číselník RTNastrojMF - vlastní verze může dědit z CiselnikRTNastrojMF a případně, po znovu vygenerování, tím budou 
   ///    zachovány - př. pro ukázku je změněno nastavení 
   /// </summary>
     /// <example> 
     ///    namespace CYVETO.SpolCiselniky.RT;
     ///    CiselnikRTNastrojMF cisnikRTNastrojMF = new CiselnikRTNastrojMF();
     /// </example>
   [MDAName("CYVETOSpolCiselniky:CiselnikRTNastrojMF")]
   public class CiselnikRTNastrojMF: CiselnikRTNastrojMFGen
   {
       /// <summary>
       /// The empty body leaves every generated setting unchanged.
       /// </summary>
       public CiselnikRTNastrojMF()
    
      {
    
         

      }

   }
}

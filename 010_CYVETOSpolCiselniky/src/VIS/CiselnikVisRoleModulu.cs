using CYVETO.Prizpusobeni;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.VIS
{
   /// <summary>
   /// Generovaná třída reprezentující číselník VisRoleModulu
   /// </summary>
     /// <example> 
     ///    namespace CYVETO.SpolCiselniky.VIS;
     ///    CiselnikVisRoleModulu cisnikVisRoleModulu = new CiselnikVisRoleModulu();
     /// </example>
   public class CiselnikVisRoleModuluGen : CYVETOCiselnik 
   {
      /// <summary>
      /// konstruktor objektu
      /// </summary>
    public CiselnikVisRoleModuluGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
     : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
    {
      
    }
    /// <summary>
    /// Configuration happens in InitializeFromMDA, which is called by the base class, not in this
    /// constructor.
    /// </summary>
    public CiselnikVisRoleModuluGen()
    {
      
    }
	// vlastní kód číselníku nastavit v InitializeFromMDA, neměnit zde

	protected override void InitializeFromMDA()
	{
      // Generated settings. No IDProCache is set here. Changes belong in the derived
      // CiselnikVisRoleModulu.
      KeyField = "id"; 
      DisplayField = "kod";
      AddPopupColumn("kod", "Kód", 80);
      DetailField = "nazev";
      AddPopupColumn("nazev", "Název", 80);

      // Init comes last, after the key, display, detail and columns are set.
      Init("cVisRoleModulu");
	}
   }

   // v této třídě možno danému číselníku případně omezit / rozšířit / upravit povolené operatory a / či nastavit prefix.
   /// <summary>
   /// Třída reprezentující číselník VisRoleModulu - vlastní verze může dědit z CiselnikVisRoleModulu a případně, po znovu vygenerování, tím budou 
   ///    zachovány - př. pro ukázku je změněno nastavení 
   /// </summary>
     /// <example> 
     ///    namespace CYVETO.SpolCiselniky.VIS;
     ///    CiselnikVisRoleModulu cisnikVisRoleModulu = new CiselnikVisRoleModulu();
     /// </example>
   [MDAName("CYVETOSpolCiselniky:CiselnikVisRoleModulu")]
   public class CiselnikVisRoleModulu: CiselnikVisRoleModuluGen
   {
       /// <summary>
       /// The empty body leaves every generated setting unchanged.
       /// </summary>
       public CiselnikVisRoleModulu()
    
      {
    
         

      }

   }
}

using CYVETO.Prizpusobeni;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.VIS
{
   /// <summary>
   /// Generovaná třída reprezentující číselník VisGcZakaznikOsoba
   /// </summary>
     /// <example> 
     ///    namespace CYVETO.SpolCiselniky.VIS;
     ///    CiselnikVisGcZakaznikOsoba cisnikVisGcZakaznikOsoba = new CiselnikVisGcZakaznikOsoba();
     /// </example>
   public class CiselnikVisGcZakaznikOsobaGen : CYVETOCiselnik 
   {
      /// <summary>
      /// konstruktor objektu
      /// </summary>
    public CiselnikVisGcZakaznikOsobaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
     : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
    {
      
    }
    /// <summary>
    /// Configuration happens in InitializeFromMDA, which is called by the base class, not in this
    /// constructor.
    /// </summary>
    public CiselnikVisGcZakaznikOsobaGen()
    {
      
    }
	// vlastní kód číselníku nastavit v InitializeFromMDA, neměnit zde

	protected override void InitializeFromMDA()
	{
      // Generated settings. The surname is the display text and the first name is the detail.
      // Changes belong in the derived class.
      KeyField = "id"; 
      DisplayField = "prijmeni";
      AddPopupColumn("prijmeni", "prijmeni", 80);
      DetailField = "jmeno";
      AddPopupColumn("jmeno", "jmeno", 80);

      IDProCache = "cVisGcZakaznikOsoba";
      // Init comes last, after the key, display, detail, columns and cache id are set.
      Init("cVisGcZakaznikOsobaAgenda");
	}
   }

   // v této třídě možno danému číselníku případně omezit / rozšířit / upravit povolené operatory a / či nastavit prefix.
   /// <summary>
   /// Třída reprezentující číselník VisGcZakaznikOsoba - vlastní verze může dědit z CiselnikVisGcZakaznikOsoba a případně, po znovu vygenerování, tím budou 
   ///    zachovány - př. pro ukázku je změněno nastavení 
   /// </summary>
     /// <example> 
     ///    namespace CYVETO.SpolCiselniky.VIS;
     ///    CiselnikVisGcZakaznikOsoba cisnikVisGcZakaznikOsoba = new CiselnikVisGcZakaznikOsoba();
     /// </example>
   [MDAName("CYVETOSpolCiselniky:CiselnikVisGcZakaznikOsoba")]
   public class CiselnikVisGcZakaznikOsoba: CiselnikVisGcZakaznikOsobaGen
   {
       /// <summary>
       /// The empty body leaves every generated setting unchanged.
       /// </summary>
       public CiselnikVisGcZakaznikOsoba()
    
      {
    
         

      }

   }
}

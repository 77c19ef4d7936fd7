using CYVETO.Prizpusobeni;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.VIS
{
   /// <summary>
   /// Generovaná třída reprezentující číselník VisNastaveniVystaveni
   /// </summary>
     /// <example> 
     ///    namespace CYVETO.SpolCiselniky.VIS;
     ///    CiselnikVisNastaveniVystaveni cisnikVisNastaveniVystaveni = new CiselnikVisNastaveniVystaveni();
     /// </example>
   public class CiselnikVisNastaveniVystaveniGen : CYVETOCiselnik 
   {
      /// <summary>
      /// konstruktor objektu
      /// </summary>
    public CiselnikVisNastaveniVystaveniGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
     : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
    {
      
    }
    /// <summary>
    /// Configuration happens in InitializeFromMDA, which is called by the base class, not in this
    /// constructor.
    /// </summary>
    public CiselnikVisNastaveniVystaveniGen()
    {
      
    }
	// vlastní kód číselníku nastavit v InitializeFromMDA, neměnit zde

	protected override void InitializeFromMDA()
	{
      // Generated settings. No IDProCache is set here. Changes belong in the derived
      // CiselnikVisNastaveniVystaveni.
      KeyField = "id"; 
      DisplayField = "nazev";
      AddPopupColumn("nazev", "Název", 80);
      DetailField = "nazevAplikace";
      AddPopupColumn("nazevAplikace", "Název aplikace", 80);
      AddPopupColumn("isXbap", "XBap", 80);
      AddPopupColumn("spoustak", "Spoušťák", 80);

      // Init comes last, after the key, display, detail and columns are set.
      Init("cVisNastaveniVystaveni");
	}
   }

   // v této třídě možno danému číselníku případně omezit / rozšířit / upravit povolené operatory a / či nastavit prefix.
   /// <summary>
   /// Třída reprezentující číselník VisNastaveniVystaveni - vlastní verze může dědit z CiselnikVisNastaveniVystaveni a případně, po znovu vygenerování, tím budou 
   ///    zachovány - př. pro ukázku je změněno nastavení 
   /// </summary>
     /// <example> 
     ///    namespace CYVETO.SpolCiselniky.VIS;
     ///    CiselnikVisNastaveniVystaveni cisnikVisNastaveniVystaveni = new CiselnikVisNastaveniVystaveni();
     /// </example>
   [MDAName("CYVETOSpolCiselniky:CiselnikVisNastaveniVystaveni")]
   public class CiselnikVisNastaveniVystaveni: CiselnikVisNastaveniVystaveniGen
   {
       /// <summary>
       /// The empty body leaves every generated setting unchanged.
       /// </summary>
       public CiselnikVisNastaveniVystaveni()
    
      {
    
         

      }

   }
}

using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.IS
{
   /// <summary>
   /// Generovaná třída reprezentující číselník RSPKodyPVSPrvek
   /// </summary>
     /// <example> 
     ///    namespace CYVETO.SpolCiselniky.IS;
     ///    CiselnikRSPKodyPVSPrvek cisnikRSPKodyPVSPrvek = new CiselnikRSPKodyPVSPrvek();
     /// </example>
   public class CiselnikRSPKodyPVSPrvekGen : CYVETOCiselnik 
   {
      /// <summary>
      /// konstruktor objektu
      /// </summary>
    public CiselnikRSPKodyPVSPrvekGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
     : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
    {
      
    }
    /// <summary>
    /// The parameterless constructor configures nothing here. The columns and key come from
    /// InitializeFromMDA, which is called by the base class.
    /// </summary>
    public CiselnikRSPKodyPVSPrvekGen()
    {
      
    }
	// vlastní kód číselníku nastavit v InitializeFromMDA, neměnit zde

	protected override void InitializeFromMDA()
	{
      // Generated settings. Local changes belong in the derived CiselnikRSPKodyPVSPrvek so that
      // they survive regeneration.
      KeyField = "id"; 
      DisplayField = "logickyKlic";
      AddPopupColumn("logickyKlic", "Logický klíč", 80);
      DetailField = "nazev";
      AddPopupColumn("nazev", "Název PVS prvku", 80);
      AddPopupColumn("rok", "Rok", 80);
      AddPopupColumn("kod", "Kód PVS prvku", 80);
      AddPopupColumn("kapitolaKod", "Kód kapitoly", 80);

      IDProCache = "cRSPKodyPVSPrvek";
      // Init comes last, after the key, display, detail, columns and cache id are set.
      Init("cRSPKodyPVSPrvekCiselnik");
	}
   }

   // v této třídě možno danému číselníku případně omezit / rozšířit / upravit povolené operatory a / či nastavit prefix.
   /// <summary>
   /// Třída reprezentující číselník RSPKodyPVSPrvek - vlastní verze může dědit z CiselnikRSPKodyPVSPrvek a případně, po znovu vygenerování, tím budou 
   ///    zachovány - př. pro ukázku je změněno nastavení 
   /// </summary>
     /// <example> 
     ///    namespace CYVETO.SpolCiselniky.IS;
     ///    CiselnikRSPKodyPVSPrvek cisnikRSPKodyPVSPrvek = new CiselnikRSPKodyPVSPrvek();
     /// </example>
   [MDAName("CYVETOSpolCiselniky:CiselnikRSPKodyPVSPrvek")]
   public class CiselnikRSPKodyPVSPrvek: CiselnikRSPKodyPVSPrvekGen
   {
       /// <summary>
       /// The empty body keeps every generated setting from CiselnikRSPKodyPVSPrvekGen. Overrides
       /// of operators or prefix belong here.
       /// </summary>
       public CiselnikRSPKodyPVSPrvek()
    
      {
    
         

      }

   }
}

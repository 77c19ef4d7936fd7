using CYVETO.Prizpusobeni;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.SpolCiselniky.RT
{
   /// <summary>
   /// Generovaná třída reprezentující číselník RTZaznamovaPolozka
   /// </summary>
     /// <example> 
     ///    namespace CYVETO.SpolCiselniky.RT;
     ///    CiselnikRTZaznamovaPolozka cisnikRTZaznamovaPolozka = new CiselnikRTZaznamovaPolozka();
     /// </example>
   public class CiselnikRTZaznamovaPolozkaGen : AvCiselnik, AvICiselnik
   {
      /// <summary>
      /// konstruktor objektu
      /// </summary>
    public CiselnikRTZaznamovaPolozkaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
     : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
    {
      
    }
    /// <summary>
    /// Configuration happens in InitializeFromMDA, which is called by the base class, not in this
    /// constructor.
    /// </summary>
    public CiselnikRTZaznamovaPolozkaGen()
    {
      
    }
	// vlastní kód číselníku nastavit v InitializeFromMDA, neměnit zde

	protected override void InitializeFromMDA()
	{
      // Generated settings. Unlike the sibling pickers, this one sets no IDProCache before Init.
      KeyField = "id"; 
      DisplayField = "kod";
	   AddPopupColumn("kod", "Kód", 60);
      DetailField = "nazev";
	   AddPopupColumn("nazev", "Název", 150);

      // Init comes last, after the key, display, detail and columns are set.
      Init("cRTZaznamovaPolozka");
	}
   }

   // v této třídě možno danému číselníku případně omezit / rozšířit / upravit povolené operatory a / či nastavit prefix.
   /// <summary>
   /// Třída reprezentující číselník RTZaznamovaPolozka - vlastní verze může dědit z CiselnikRTZaznamovaPolozka a případně, po znovu vygenerování, tím budou 
   ///    zachovány - př. pro ukázku je změněno nastavení 
   /// </summary>
     /// <example> 
     ///    namespace CYVETO.SpolCiselniky.RT;
     ///    CiselnikRTZaznamovaPolozka cisnikRTZaznamovaPolozka = new CiselnikRTZaznamovaPolozka();
     /// </example>
   [MDAName("CYVETOSpolCiselniky:CiselnikRTZaznamovaPolozka")]
   public class CiselnikRTZaznamovaPolozka: CiselnikRTZaznamovaPolozkaGen
   {
       /// <summary>
       /// The empty body leaves every generated setting unchanged.
       /// </summary>
       public CiselnikRTZaznamovaPolozka()
    
      {
    
          

      }

   }



    /// <summary>
    /// Inicializace s klíčem na kod
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikRTZaznamovaPolozkaKeyFieldKod")]
    public class CiselnikRTZaznamovaPolozkaKeyFieldKod : CiselnikRTZaznamovaPolozka
    {
        /// <summary>
        /// This picker keys on the code instead of the id, and allows only the "=" and "in"
        /// operators. Stored values are therefore codes rather than ids.
        /// </summary>
        public CiselnikRTZaznamovaPolozkaKeyFieldKod()
        {
            povoleneOperatory = new string[] { "=", "in" };
            KeyField = "kod";
        }
    }
}

/*
 * Configures a selection control and three variants, each with a fixed group number. The generated
 * base declares key, display and detail columns, a cache identifier and the source.
 * CiselnikEMSkupinaMajetku adds CisloSkupiny: its setter passes the number on through
 * PridejAdditionalParms under the key cisloSkupiny and keeps a copy for the getter. Each of the
 * three numbered subclasses sets it in its constructor, to 1, 2 or 3.
 */
namespace CYVETO.SpolCiselniky.EM
{
    /// <summary>
    /// Skupina majetku
    /// </summary>
    public class CiselnikEMSkupinaMajetkuGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="_povoleneOperatory">_povoleneOperatory</param>
        /// <param name="_prednastavitOperator">_prednastavitOperator</param>
        /// <param name="_hodnotaKPredvyplnen">_hodnotaKPredvyplnen</param>
        public CiselnikEMSkupinaMajetkuGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikEMSkupinaMajetkuGen()
        { }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayField = "kod";
            AddPopupColumn("kod", "Kód", 30);

            DetailField = "popis";
            AddPopupColumn("popis", "Popis", 150);

            IDProCache = "cSkupina";

            Init("cSkupinaAgenda");
        }



    }

    /// <summary>
    /// Skupina majetku
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikEMSkupinaMajetku")]
    public class CiselnikEMSkupinaMajetku : CiselnikEMSkupinaMajetkuGen
    {
        /// <summary>
        /// Last value given to CisloSkupiny; it is 0 until set.
        /// </summary>
        private int cisloSkupiny;

        public int CisloSkupiny
        {
            get
            {

                return cisloSkupiny;
            }
            set
            {
                // The parameter is recorded before the field, so once the setter returns normally
                // both hold the same number.
                PridejAdditionalParms("cisloSkupiny", value);

                cisloSkupiny = value;
            }
        }

        
    }


    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikEMSkupinaMajetku1")]
    public class CiselnikEMSkupinaMajetku1 : CiselnikEMSkupinaMajetku
    {
        /// <summary>
        /// This body runs after the parameterless base constructors, so the group number is set on
        /// an already constructed base.
        /// </summary>
        public CiselnikEMSkupinaMajetku1()
        {
            CisloSkupiny = 1;
        }
    }

    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikEMSkupinaMajetku2")]
    public class CiselnikEMSkupinaMajetku2 : CiselnikEMSkupinaMajetku
    {
        public CiselnikEMSkupinaMajetku2()
        {
            CisloSkupiny = 2;
        }
    }

    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikEMSkupinaMajetku3")]
    public class CiselnikEMSkupinaMajetku3 : CiselnikEMSkupinaMajetku
    {
        public CiselnikEMSkupinaMajetku3()
        {
            CisloSkupiny = 3;
        }
    }





}

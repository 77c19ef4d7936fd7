/*
 * Configures an AvCiselnik-based lookup keyed by id and shown by kod, with typLong as the detail
 * field. It has two 80-wide popup columns, uses cRTRozpoctoveObdobi as the cache id, and passes
 * cRTRozpoctoveObdobiCiselnikSestava to Init.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.RT
{
    public class CiselnikRTRozpoctoveObdobiSestavyGen : AvCiselnik, AvICiselnik
    {
        public CiselnikRTRozpoctoveObdobiSestavyGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }
        public CiselnikRTRozpoctoveObdobiSestavyGen()
        {
        }
        protected override void InitializeFromMDA()
        {
            // The derived class's constructor sets KeyField to kod. Which value holds depends on
            // when InitializeFromMDA runs relative to that constructor.
            this.KeyField = @"id";
            this.DisplayField = @"kod";
            this.AddPopupColumn(@"kod", @"Kód", 80);
            this.DetailField = @"typLong";
            this.AddPopupColumn(@"typLong", @"Typ", 80);
            this.IDProCache = @"cRTRozpoctoveObdobi";
            Init(@"cRTRozpoctoveObdobiCiselnikSestava");
        }
    }
}

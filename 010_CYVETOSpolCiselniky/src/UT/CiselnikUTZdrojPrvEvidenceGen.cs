/*
 * Configures a lookup over cUTZdrojPrvEvidence keyed by id and shown by kod, with popis as the
 * detail field and two 80-wide popup columns. No cache id is set.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;


namespace CYVETO.SpolCiselniky.UT
{
    public class CiselnikUTZdrojPrvEvidenceGen : CYVETOCiselnik
    {
        public CiselnikUTZdrojPrvEvidenceGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }

        public CiselnikUTZdrojPrvEvidenceGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = @"id";
            this.DisplayField = @"kod";
            this.AddPopupColumn(@"kod", @"Kód", 80);
            this.DetailField = @"popis";
            this.AddPopupColumn(@"popis", @"Popis", 80);
            // Init is called last, after the key, display and detail fields and both columns are
            // set.
            Init(@"cUTZdrojPrvEvidence");
        }
    }
}

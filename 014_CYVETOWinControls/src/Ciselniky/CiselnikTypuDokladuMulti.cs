/*
 * Same document-type lookup as CiselnikTypuDokladu, with Multiselect and UseTempTable both fixed
 * to true.
 */
namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikTypuDokladuMulti : Ciselniky.CiselnikTypuDokladu
    {
        public override bool Multiselect
        {
            get { return true; }
        }

        public override bool UseTempTable
        {
            get { return true; }
        }
    }
}

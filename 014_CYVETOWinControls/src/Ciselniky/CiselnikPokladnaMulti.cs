/*
 * Cash-desk lookup with multiple selection switched on and the temp-table option on, both fixed by
 * overrides.
 */
namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikPokladnaMulti : CiselnikPokladna
    {
        public CiselnikPokladnaMulti()
            : base()
        {

        }

        public override bool Multiselect
        {
            get { return true; }
        }

        public override bool UseTempTable
        {
            get
            {
                return true;
            }
        }
    }
}

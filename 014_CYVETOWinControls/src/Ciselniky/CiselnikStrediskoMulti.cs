namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Cost centre lookup for report filters that allows picking several centres, with the selection
    /// kept in a temp table; an empty selection can mean all centres (frmFilter).
    /// </summary>
    public class CiselnikStrediskoMulti : CiselnikStrediskoX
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

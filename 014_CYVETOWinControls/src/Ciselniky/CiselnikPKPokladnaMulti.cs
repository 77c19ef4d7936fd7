/*
 * Multi-select form of the cash-desk lookup that keeps the parent's setup and returns true from
 * both Multiselect and UseTempTable.
 */
namespace CYVETO.WinControls.Ciselniky
{
  public class CiselnikPKPokladnaMulti : CiselnikPKPokladna
  {
    public CiselnikPKPokladnaMulti()
      : base()
    { }

    public override bool Multiselect
    {
      get
      {
        return true;
      }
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

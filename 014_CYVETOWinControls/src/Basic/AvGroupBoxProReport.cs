namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Ramecek, kterym formular sestavy obaluje prvek filtru; podle typu se prvek v nem pozna.
    /// </summary>
    public class AvGroupBoxProReport : AvGroupBox
    {
    }
}

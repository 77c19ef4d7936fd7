namespace CYVETO.WinControls.Prizpusobeni
{
    /// <summary>
    /// Starsi jmeno okna CYVETO.Client.frmAbout; vse dedi od nej.
    /// </summary>
    public class frmAbout : CYVETO.Client.frmAbout
    {
        public frmAbout(string jmenoModulu) : base(jmenoModulu)
        {
        }
    }
}

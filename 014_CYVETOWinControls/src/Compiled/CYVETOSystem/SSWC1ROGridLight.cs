namespace CYVETO.WinControls.Compiled.CYVETOSystem
{
    /// <summary>
    /// Read only grid SSWC1ROGridLight v podobe pro system CYVETO (levy a pravy seznam CYVETOGrid2Grid);
    /// chovani ma zakladni tridy.
    /// </summary>
    public class SSWC1ROGridLight : CYVETO.XAMLControls.Custom.SSWC1ROGridLight
    {
    }
}

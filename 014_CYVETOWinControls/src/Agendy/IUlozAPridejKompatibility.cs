namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// Starsi WinForms formular (frmUlozAPridej) zapojovany jako seznam nebo detail agendy: vydava
    /// ovladaci prvek, ktery se vlozi do zalozky nebo panelu agendy.
    /// </summary>
    public interface IUlozAPridejKompatibility
    {
        System.Windows.Forms.Control GetOldControl();
    }
}

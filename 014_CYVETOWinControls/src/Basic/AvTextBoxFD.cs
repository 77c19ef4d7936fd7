namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// TextBox aplikace, od ktereho odvozuje IsTextBoxFD (003) svuj text chyby pro nevyplneny stav;
    /// vse ostatni dedi z AvTextBox.
    /// </summary>
    public class AvTextBoxFD : AvTextBox
    {
    }
}

namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// Volani metody se dvema texty v UI vlakne, napr. nazev a text SQL panelu seznamu.
    /// </summary>
    public delegate void String2Delegate(string text1, string text2);
}

using System;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Udaje o zmene textu: zda text zmenil program (nastaveni hodnoty), ne uzivatel.
    /// </summary>
    public class CYVETOTextChangedEventArgs : EventArgs
    {
        public CYVETOTextChangedEventArgs(bool vyvolanoProgramove)
        {
            this.VyvolanoProgramove = vyvolanoProgramove;
        }

        public bool VyvolanoProgramove { get; private set; }
    }
}

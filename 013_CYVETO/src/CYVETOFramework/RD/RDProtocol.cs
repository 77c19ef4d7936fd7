using System;
using System.Collections.Generic;

namespace CYVETO.CYVETOFramework.RD
{
    /// <summary>
    /// Protokol importu zdroju a definic sestav: jeden radek na importovany nebo odmitnuty zaznam.
    /// </summary>
    [Serializable]
    public class RDProtocol
    {
        private readonly List<string> radky = new List<string>();

        public List<string> Radky
        {
            get { return this.radky; }
        }

        public void Pridej(string radek)
        {
            this.radky.Add(radek);
        }

        public override string ToString()
        {
            return string.Join(Environment.NewLine, this.radky);
        }
    }
}

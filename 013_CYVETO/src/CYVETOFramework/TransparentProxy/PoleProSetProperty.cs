using System.Collections.Generic;

namespace CYVETO.CYVETOFramework.TransparentProxy
{
    /// <summary>
    /// Sbira dvojice klic/hodnota pro jedno volani AvClientUserConfigSingl.SetProperty(string[], string[]).
    /// </summary>
    public class PoleProSetProperty
    {
        private readonly List<string> klice = new List<string>();
        private readonly List<string> hodnoty = new List<string>();

        public void PridejDoPoleProSetProperty(string klic, string hodnota)
        {
            klice.Add(klic);
            hodnoty.Add(hodnota);
        }

        /// <summary>
        /// [0] pole klicu (string[]), [1] pole hodnot (string[]).
        /// </summary>
        public object[] VratPoleProSetProperty()
        {
            return new object[] { klice.ToArray(), hodnoty.ToArray() };
        }
    }
}

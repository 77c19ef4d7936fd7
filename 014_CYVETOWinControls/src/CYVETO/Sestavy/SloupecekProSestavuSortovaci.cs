using System;

namespace CYVETO.Sestavy
{
    /// <summary>
    /// Sloupec, podle ktereho lze sestavu tridit: jmeno v databazi a popis pro uzivatele.
    /// </summary>
    [Serializable]
    public class SloupecekProSestavuSortovaci
    {
        public string JmenoVDatabazi { get; set; }
        public string UzivatelskeJmeno { get; set; }
    }
}

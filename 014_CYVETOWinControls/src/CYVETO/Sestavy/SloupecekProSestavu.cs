using System;
using CYVETO.WinControls.Custom;

namespace CYVETO.Sestavy
{
    /// <summary>
    /// Polozka filtru sestavy: sloupec v databazi, jeho popis pro uzivatele a trida prvku, ktery hodnotu
    /// zadava (bez tridy je to textove pole filtru).
    /// </summary>
    [Serializable]
    public class SloupecekProSestavu
    {
        public string JmenoVDatabazi { get; set; }
        public string UzivatelskeJmeno { get; set; }
        /// <summary>
        /// Plne jmeno tridy prvku (napr. ciselniku); null = textove pole.
        /// </summary>
        public string ClassName { get; set; }
        public bool Povinne { get; set; }
        /// <summary>
        /// Podminka predava hodnoty parametry procedury misto textu where.
        /// </summary>
        public bool DoAdditionalParams { get; set; }
        public string DalsiWhere { get; set; }

        /// <summary>
        /// Novy prvek tridy ClassName (null bez tridy); ciselnik dostane definici sestavy, podle ktere
        /// si upravi nabidku.
        /// </summary>
        public object VratTriduZDefinice(DefiniceSestavy definice)
        {
            if (string.IsNullOrEmpty(ClassName))
                return null;
            Type typ = Type.GetType(ClassName);
            if (typ == null)
            {
                foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    typ = a.GetType(ClassName);
                    if (typ != null)
                        break;
                }
            }
            if (typ == null)
                throw new TypeLoadException("Třída prvku filtru sestavy " + ClassName + " nebyla nalezena.");
            object prvek = Activator.CreateInstance(typ);
            if (prvek is AvCiselnik)
                ((AvCiselnik)prvek).DefiniceSestavy = definice;
            else if (prvek is AvFormBasedOnUserControl)
                ((AvFormBasedOnUserControl)prvek).DefiniceSestavy = definice;
            return prvek;
        }
    }
}

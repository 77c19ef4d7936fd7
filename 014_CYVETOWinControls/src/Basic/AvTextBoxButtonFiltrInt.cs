using System;

using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// specialni druh AvTextBoxButton, ktery generuje nahodne CELE CISLA ve spravne syntaxi Filtru
    /// </summary>
    public class AvTextBoxButtonFiltrInt : AvTextBoxButton
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public AvTextBoxButtonFiltrInt()
        { 
         }

        /// <summary>
        /// nastavi do textoveho pole nahodnou hodnotu
        /// </summary>
        /// <returns>true - hodnota byla nastavena</returns>
        public override bool NastavSiNahodnouHodnotu()
        {
            bool vysledek = false;
            if (!this.NenastavovatNahodnouHodnotu)
            {
                // A new Random per call is seeded from the clock, so calls close together can
                // produce the same text.
                Random generator = new Random();
                int vygenerovane_cislo = generator.Next(1, 10);
                
                string vysledek_operace ="";
                
                for (int i = 0; i < vygenerovane_cislo; i++)
                {
                    // Exclusive upper bound: each number is 1 to 9998, for example "17;4302;9".
                    vysledek_operace += generator.Next(1, 9999).ToString();

                    if (i < vygenerovane_cislo - 1)
                        vysledek_operace += ";";
                    
                }
                
                this.Text = vysledek_operace;

                vysledek = true;
            }
            return vysledek;
        }
     }
}

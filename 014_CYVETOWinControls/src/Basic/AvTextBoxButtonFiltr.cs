using System;
using System.Windows.Forms;

using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// specialni druh AvTextBoxButton, ktery generuje nahodne hodnoty ve spravne syntaxi Filtru
    /// </summary>
    public class AvTextBoxButtonFiltr : AvTextBoxButton
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public AvTextBoxButtonFiltr()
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
                Random generator = new Random();
                // Random.Next upper bounds are exclusive: 1 to 9 items, each 1 to 9 letters.
                int vygenerovane_cislo = generator.Next(1, 10);
           
                string vysledek_operace ="";
                
                for (int i = 0; i < vygenerovane_cislo; i++)
                {
                    int pocet_znaku = generator.Next(1, 10);
                    for (int z = 0; z < pocet_znaku; z++)
                        vysledek_operace += Convert.ToString(Convert.ToChar(generator.Next(97, 122)));

                    // Separator only between items, so there is no trailing semicolon.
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

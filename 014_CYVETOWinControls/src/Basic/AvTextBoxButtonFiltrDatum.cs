using System;
using System.Windows.Forms;

using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// specialni druh AvTextBoxButton, ktery generuje nahodne DATA ve spravne syntaxi Filtru
    /// </summary>
    public class AvTextBoxButtonFiltrDatum : AvTextBoxButton
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public AvTextBoxButtonFiltrDatum()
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
                int vygenerovane_cislo = generator.Next(1, 10);
           
                string vysledek_operace ="";
                
                for (int i = 0; i < vygenerovane_cislo; i++)
                {
                    // Bounds are exclusive: years 1950 to 2006, months 1 to 11, days 1 to 27, so
                    // every date is valid and December never appears.
                    DateTime dat = new DateTime(generator.Next(1950,2007),generator.Next(1,12),generator.Next(1,28));
                    // Each date is formatted with the framework's short date extension before the
                    // items are joined with semicolons.
                    vysledek_operace += dat.CYVETOToShortDateString(true);
                   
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

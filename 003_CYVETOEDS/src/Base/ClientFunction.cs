using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Kontroly udaju na klientu EDS, ktere pri chybe upozorni uzivatele.
    /// </summary>
    public static class ClientFunction
    {
        /// <summary>
        /// Kontrola bankovniho spojeni: vyplneny tuzemsky ucet "[predcisli-]cislo" musi vyhovet modulu 11,
        /// vyplneny IBAN mezinarodni kontrole. Nevyplnene pole se nekontroluje. Pri chybe zobrazi hlasku
        /// a vrati false.
        /// </summary>
        public static bool KontrolaBankovniUcet_IBAN(string ucet, string iban)
        {
            if (!string.IsNullOrWhiteSpace(ucet) && !UserFunction.KontrolaBankovniUcet(ucet))
            {
                AvMessageBox.Show("Vyplněný bankovní účet nemůže existovat nebo neodpovídá struktura účtu.");
                return false;
            }
            if (!string.IsNullOrWhiteSpace(iban) && !UserFunction.KontrolaBankovniUcetIBAN(iban))
            {
                AvMessageBox.Show("Vložené číslo IBAN neodpovídá mezinárodnímu formátu.");
                return false;
            }
            return true;
        }
    }
}

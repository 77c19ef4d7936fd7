/*
 * Loads rows for one inventory number (invCislo) or for one cKartaMajetkuHistorie_id. Both public
 * methods go through NactiCiselnik, which clears AdditionalParms, adds a single filter parameter
 * and then calls NactiRucneData.
 */
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EM
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKartaMajetkuHistorie")]
    public partial class CiselnikKartaMajetkuHistorie : CiselnikKartaMajetkuHistorieGen
    {
        public void NactiInventarniCislo(int _invCislo)
        {
            NactiCiselnik(_invCislo, null);
        }

        public void NactiKonkretniID(string _cKartaMajetkuHistorie_id)
        {
            NactiCiselnik(-1, _cKartaMajetkuHistorie_id);
        }

        private void NactiCiselnik(int _invCislo = -1, string _cKartaMajetkuHistorie_id = null)
        {
            if (this.AdditionalParms != null)
            {
                // Clearing first keeps a parameter from an earlier call from being sent along with
                // the new one.
                this.AdditionalParms.Clear();
            }

            // A null id selects the invCislo branch.
            if (_cKartaMajetkuHistorie_id == null)
            {
                this.PridejAdditionalParms("invCislo", _invCislo.ToString());
            }
            else
            {
                this.PridejAdditionalParms("cKartaMajetkuHistorie_id", _cKartaMajetkuHistorie_id);
            }

            NactiRucneData();
        }
    }
}

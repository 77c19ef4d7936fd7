/*
 * Two MDA-registered pickers built on the generated base. The first switches loading to DbView and
 * sets DisplayWidth to 100. The second also puts a nenastavovatViditelnost flag into
 * AdditionalParms.
 */
using System.Collections;

namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Ukázka, jak poslat číselník do okýnka.
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikProjektEDSWPF")]
    public class CiselnikProjektEDSWPF : CiselnikProjektEDSWPFGen
	{
        #region Constructors

        public CiselnikProjektEDSWPF()
            : base()
        {
            ZpusobNacteni = CYVETO.XAMLControls.Custom.CYVETOCiselnik.ZpusobNacteniEnum.DbView;
            DisplayWidth = 100;
        }

        #endregion Constructors
    }

    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikProjektEDSViditelnostWPF")]
    public class CiselnikProjektEDSViditelnostWPF : CiselnikProjektEDSWPF
    {
        public CiselnikProjektEDSViditelnostWPF()
            : base()
        {
            // Creates the Hashtable if it is still null, so the key check below works on an
            // object.
            AdditionalParms = AdditionalParms ?? new Hashtable();
            // Skips the add when the key already exists, because Hashtable.Add throws on a
            // duplicate key; an existing value is left unchanged.
            if (!AdditionalParms.ContainsKey("nenastavovatViditelnost"))
            {
                AdditionalParms.Add("nenastavovatViditelnost", true);
            }
        }
    }
}

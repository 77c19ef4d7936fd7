/*
 * Variant of CiselnikEMKategorieMajetku that only sets Aktual to true after the base constructor
 * has run.
 */
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikEMKategorieMajetkuNeplatne : CiselnikEMKategorieMajetku
    {
        public CiselnikEMKategorieMajetkuNeplatne()
        {
            this.Aktual= true;
        }

    }
}

using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.SpolCiselniky.RZ;
using CYVETO.WinControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Read-only cost-centre filter that always starts with Aktual set to true.
    /// </summary>
    public class CiselnikRZStrediskoROWhereWin : CiselnikRZStrediskoWhereWin
    {
        public CiselnikRZStrediskoROWhereWin()
        {
            SetAsRO();
            Aktual = true;
        }
    }
}

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Výhradně pro účely filtru.
    /// Problém tkví ve inicializaci. Potřebuju nastavit na "CiselnikRZStredisko" hodnotu TypStrediska=TypStrediskaEnum.KeFiltraci
    /// Ale jelikož "CiselnikRZStredisko" je spoločný ciselník pro všechny výpisy potřebuju tuto inicializaci někde oddělit.
    /// </summary>
    public class CiselnikRZStrediskoROFilter : CiselnikRZStredisko
    {
        /// <summary>
        /// Filter-only setup kept out of the shared cost-centre picker so its other uses keep their
        /// own cost-centre type; Vsechny is also switched on.
        /// </summary>
        public CiselnikRZStrediskoROFilter()
        {
            TypStrediska = TypStrediskaEnum.KeFiltraci;
            Vsechny = true;
        }
    }
}

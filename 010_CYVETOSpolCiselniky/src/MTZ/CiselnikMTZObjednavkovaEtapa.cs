using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.MTZ
{
    /// <summary>
    /// Implementuje generické vyhledávání pro číselník cMTZObjednavkovaEtapa.
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikMTZObjednavkovaEtapa")]
    public class CiselnikMTZObjednavkovaEtapa : CiselnikMTZObjednavkovaEtapaGen
    {
        #region Properties

        /// <summary>
        /// The stored flag mirrors whether the named popup filter is currently set.
        /// </summary>
        bool pouzeAktualniAHistoricke = false;
        /// <summary>
        /// Omezí výběr na položky s definovanými stavy Aktuální a Historické
        /// </summary>
        public bool PouzeAktualniAHistoricke
        {
            get
            {
                return pouzeAktualniAHistoricke;
            }
            set
            {
                pouzeAktualniAHistoricke = value;
                // The filter is set or removed under its own name, so it can combine with the A/B
                // filter. Turning both on leaves only state A.
                if (value )
                    this.SetPopupFilter("PouzeAktualniAHistoricke", "(stav = 'A' or stav = 'H')");
                else
                    this.RemovePopupFilter("PouzeAktualniAHistoricke");
            }
        }

        bool pouzeAktualniABudouci = false;
        /// <summary>
        /// Omezí výběr na položky s definovanými stavy Aktuální a Budoucí
        /// </summary>
        public bool PouzeAktualniABudouci
        {
            get
            {
                return pouzeAktualniABudouci;
            }
            set
            {
                // With PouzeAktualniAHistoricke also true, both named filters apply, and only stav
                // 'A' rows pass.
                pouzeAktualniABudouci = value;
                if (value)
                    this.SetPopupFilter("PouzeAktualniABudouci", "(stav = 'A' or stav = 'B')");
                else
                    this.RemovePopupFilter("PouzeAktualniABudouci");
            }
        }

        #endregion Properties
    }
}

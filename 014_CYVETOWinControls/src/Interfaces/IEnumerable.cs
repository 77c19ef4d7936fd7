using System;
using CYVETO.WinControls.Filter;

namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Vlastnosti pro runtime a statické Enumy. Těmto vlastnostem se podle definic/nastavení naplní FiltrOstatní
    /// v položkách agend a sestav. Ve formulářích filtru a sestav jsou pak podle podle FiltrOstatní vytvořeni
    /// objekty grafického zobrazení (SSčkové, editovatelné SSLabely apod.).
    /// </summary>
    public interface IEnumerable : ICloneable
    {
        /// <summary>
        /// DefiniceEnum: Definice enumeratorových hodnot použitá pro ovlivnění vzhledu filtru.
        /// </summary>
        cDefiniceEnum DefiniceEnum { get; set; }
        /// <summary>
        /// ZobrazitOperatorVycet: Indikuje, jestli se v definici FiltrOstatní bude zobrazovat
        /// i definice operátora "VYCET". Když se používá, tak se v controlu pro další operand zobrazuje seznam enumerátorových 
        /// hodnot. Nepoužívá se u sestav.
        /// </summary>
        bool ZobrazitOperatorVycet { get; set; }
    }
}

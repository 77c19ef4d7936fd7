using CYVETO.Sestavy;
using CYVETO.WinControls.BasicForms;

namespace CYVETO.WinControls.Prizpusobeni
{
    /// <summary>
    /// Interface pro formuláře sestav, dřívější podoba
    /// </summary>
    public interface ISestavyOld
    {
        /// <summary>
        /// definiceSestavy is passed by ref, so the implementation may replace the caller's
        /// definition.
        /// </summary>
        frmFilter ReturnFilter(ref DefiniceSestavy definiceSestavy);
    }
}

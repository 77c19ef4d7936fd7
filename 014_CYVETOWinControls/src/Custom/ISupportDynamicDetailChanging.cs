using System.Windows.Forms;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Interface pro controly, které prohodí svůj velký dynamic detail za jinou věc, která jim tam dává smysl.
    /// </summary>
    public interface ISupportDynamicDetailChanging
    {
        /// <summary>
        /// Získá kontrol, který se momentálně zobrazuje (jedna buňka).
        /// </summary>
        DataGridViewCell DetailCell { get; }
        /// <summary>
        /// Je nastavena jakákoliv datová buňka, spolupracující s tímto kontrolem (pro případ SsDynamicTextData).
        /// </summary>
        bool IsDataColumnForDetailSet { get; }
        /// <summary>
        /// Název datové buňky, spolupracující s tímto kontrolem (pro případ SsDynamicTextData).
        /// </summary>
        string DataColumnForDetail { get; set; }
    }
}

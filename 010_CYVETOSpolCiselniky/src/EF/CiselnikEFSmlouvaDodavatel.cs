using System.Data;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EF
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikEFSmlouvaDodavatel")]
    public partial class CiselnikEFSmlouvaDodavatel: CiselnikEFSmlouvaDodavatelGen
    {
        /// <summary>
        /// Metoda, jejímž prostřednictvím lze definovat podmínku, za jaké se budou nebo nebudou data z databáze při
        /// naplňování dat ciselníku načítat. Metoda je volána poté, kdy již byla data načtena, tzn. v parametru rowCount
        /// lze již testovat i počet načtených dat - rowCount = AdditionalParms.GetValue("SelectedDataCount");
        /// </summary>
        /// <param name="rowCount">Počet hodnot - řádků, které vrátila databáze.</param>
        /// <returns>True - požadavek na zobrazení ciselnikuvěteny do mříže ciselníku. False - poadavek na zrušení dat
        /// ciselníku a propadnutí do kouzelné formy.</returns>
        public override bool LzeNacistData(int rowCount)
        {
            // Always accepts the loaded rows; the row count has no effect.
            return true;
        }
    }
}

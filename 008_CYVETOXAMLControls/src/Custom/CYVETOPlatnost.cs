/*
 * Lays out two date boxes, each after its own label, in a four-column grid, and exposes their
 * dates and permission GUIDs as pass-through properties. The control keeps no state beyond the two
 * boxes, so every get and set goes straight to the matching box.
 */
using System.Windows;
using System.Windows.Controls;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Platnost zaznamu od - do: dve data s popisky vedle sebe. Prazdne datum je neomezena platnost;
    /// kazde datum ma sve pravo (GuidProPravoOD, GuidProPravoDO).
    /// </summary>
    public class CYVETOPlatnost : CYVETOUserControl
    {
        private readonly CYVETOTextBoxDate txtOd = new CYVETOTextBoxDate();
        private readonly CYVETOTextBoxDate txtDo = new CYVETOTextBoxDate();

        public CYVETOPlatnost()
        {
            Grid grid = new Grid();
            // Label columns are Auto so they fit their caption text, and the two date columns
            // split the remaining width equally as 1* each. The order of this array fixes the
            // column indexes 0 to 3 that the pridej calls below rely on.
            foreach (GridLength sirka in new[] { GridLength.Auto, new GridLength(1, GridUnitType.Star), GridLength.Auto, new GridLength(1, GridUnitType.Star) })
                grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = sirka });
            pridej(grid, new CYVETOLabel("Platnost od:"), 0);
            pridej(grid, txtOd, 1);
            pridej(grid, new CYVETOLabel("Platnost do:"), 2);
            pridej(grid, txtDo, 3);
            this.Content = grid;
        }

        private static void pridej(Grid grid, UIElement prvek, int sloupec)
        {
            Grid.SetColumn(prvek, sloupec);
            grid.Children.Add(prvek);
        }

        public DBDateTime Od
        {
            get { return txtOd.Datum; }
            set { txtOd.Datum = value; }
        }

        public DBDateTime Do
        {
            get { return txtDo.Datum; }
            set { txtDo.Datum = value; }
        }

        public string GuidProPravoOD
        {
            get { return txtOd.GuidProPravo; }
            set { txtOd.GuidProPravo = value; }
        }

        public string GuidProPravoDO
        {
            get { return txtDo.GuidProPravo; }
            set { txtDo.GuidProPravo = value; }
        }
    }
}

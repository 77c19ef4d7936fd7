/*
 * Builds a document menu and a panel that fills its parent with one list control. The menu sets
 * its caption and registers four items, each placed in a menu group. The panel adds the given list
 * as its only child, docked to fill. It passes XML option saving and loading on to that list, and
 * skips both when the list is missing or its GuidForXML is null or empty.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CYVETO.WinControls;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Prizpusobeni;

namespace CYVETO.WinControls.BasicForms
{
    class MenuProDoklady : AvSeznamMenu
    {
        public MenuProDoklady() : base(null)
        {
            Caption = "Doklady";
            Item a = new Item("PRIDAT", "Přidat", "Přidá záznam.");
            a.Group = Item.ItemLocation.HLAVNI_SKUPINA_MENU;
            Item b = new Item("OPRAVIT", "Opravit", "Opraví záznam.");
            b.Group = Item.ItemLocation.HLAVNI_SKUPINA_MENU;
            // Delete is the only item in the additional editing group; add, edit and detail use
            // the main group.
            Item c = new Item("SMAZAT", "Smazat", "Smaže záznam.");
            c.Group = Item.ItemLocation.EDITACE_DODATECNA_SKUPINA_MENU;
            Item d = new Item("DETAIL", "Detail", "Ukáže/skryje detail.");
            d.Group = Item.ItemLocation.HLAVNI_SKUPINA_MENU;
            SetItems(new Item[] { a, b, c, d });
        }
    }

    /// <summary>
    /// Panel, který přes celou plochu zobrazuje seznam s cudly
    /// a ukládá/načítá jeho nastavení do XML.
    /// </summary>
    public class PanelProRadkyDoDetailu : AvPanel, IOptionToXML
    {
        /// <summary>
        /// Prvek pro editaci úplně všech hodnot (nikoliv omezeně dostupných).
        /// </summary>
        private ISeznamSCudlySeVsemaVlastnostma seznamSCudly;

        /// <summary>
        /// Panel pro zobrazení všech řádek.
        /// </summary>
        public PanelProRadkyDoDetailu(ISeznamSCudlySeVsemaVlastnostma _seznamSCudly)
        {
            Dock = DockStyle.Fill;
            seznamSCudly = _seznamSCudly;
            ((Control)seznamSCudly).Dock = DockStyle.Fill;
            Controls.Add((Control)seznamSCudly);
        }

        public void SaveOptionToXML()
        {
            if (seznamSCudly != null &&
                seznamSCudly.GuidForXML != null &&
                seznamSCudly.GuidForXML.Length > 0)
                seznamSCudly.SaveOptionToXML();
        }

        public void ReadOptionFromXML()
        {
            if (seznamSCudly != null &&
                seznamSCudly.GuidForXML != null &&
                seznamSCudly.GuidForXML.Length > 0)
                seznamSCudly.ReadOptionFromXML();
        }
    }
}

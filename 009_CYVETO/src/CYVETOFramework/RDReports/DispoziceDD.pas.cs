/*
 * Combo box whose drop-down items come from the "dispozice" list of the cRDDatovyZdroj source.
 */
namespace CYVETO.CYVETOFramework.RDReports
{
    public class DispoziceDD : CYVETO.XAMLControls.Custom.DDItemsComboBox
    {
        public DispoziceDD()
        {
            DDItems = new WinControls.Custom.DropDownSeznam("cRDDatovyZdroj", "dispozice");
        }
    }
}

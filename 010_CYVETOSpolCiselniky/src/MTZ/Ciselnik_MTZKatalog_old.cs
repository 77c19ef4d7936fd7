/*
 * Sets up a lookup built on AvCiselnik and AvICiselnik from CYVETO.WinControls, not on
 * CYVETOCiselnik. It reads cMTZKatalogAgenda, keyed by id, displays nazevKatalogu with popis as
 * detail, and has six 80-wide popup columns. It caches as cMTZKatalog. The form class only adds a
 * parameterless constructor.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.SpolCiselniky.MTZ
{
    public class CiselnikMTZKatalogOldGen : AvCiselnik, AvICiselnik
    {
        public CiselnikMTZKatalogOldGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
             {}

        public CiselnikMTZKatalogOldGen() : base()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "nazevKatalogu";
            this.AddPopupColumn("nazevKatalogu", "Název", 80);
            this.DetailField = "popis";
            this.AddPopupColumn("popis", "Popis", 80);
            // platnostOd, platnostDo, kodPobocky and nazevPartnera appear only as popup columns,
            // not as the display or detail field.
            this.AddPopupColumn("platnostOd", "Platnost od", 80);
            this.AddPopupColumn("platnostDo", "Platnost do", 80);
            this.AddPopupColumn("kodPobocky", "Dodavatel - kód", 80);
            this.AddPopupColumn("nazevPartnera", "Dodavatel - název", 80);
            this.IDProCache = "cMTZKatalog";
            this.Init("cMTZKatalogAgenda");
        }
    }

    /// <summary>
    /// Implementace třídy CiselnikMTZKatalogOld použité na formulářích
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikMTZKatalogOld")]
    public class CiselnikMTZKatalogOld : CiselnikMTZKatalogOldGen
    {
        public CiselnikMTZKatalogOld()
        {
        }
    }
}

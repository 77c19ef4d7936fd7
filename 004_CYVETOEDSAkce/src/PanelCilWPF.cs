/*
 * Informational panel with one text box, bound to the _eCil object. AdjustControls sets SqlObjekt
 * before running the base setup, then fills in the help text and group header. Nacti puts a fixed
 * text into the box.
 */
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.EDS.Akce
{
    [MDAName("EDSForm:PanelCilWPF")]
    public class PanelCilWPF : PanelPredekTxtBoxWPF
    {
        #region Interface metody
        public override void Nacti()
        {
            // Writes a fixed string and reads nothing from SqlObjekt.
            txtBox.Text = "Text z databáze?";
        }
        #endregion

        #region Metody
        #region Protected metody
        protected override void AdjustControls()
        {
            // SqlObjekt is assigned before base.AdjustControls, so the base setup already sees it.
            SqlObjekt = "_eCil";
            base.AdjustControls();
            Popis.Text = "Do této agendy se vkládají záznamy o záměru realizace cíle, na který je požadována dotace ze státního rozpočtu. " +
                "Žadatel doplní důvod realizace cíle, měrnou jednotku, výchozí hodnoty a jejich změny (zvýšení/snížení).\r\n" +
                "Podle těchto hodnot bude provedena následná kontrola realizace dosažení cíle.";
            groupBoxGroupBoxHlavni.Header = "Jak vyplnit záměr";

        }
        #endregion
        #endregion
    }
}

/*
 * MDA-registered picker on CYVETOCiselnik. The parameterless constructor sets the widths, the key,
 * display and detail fields, calls Init with cPartner, and then adds two popup columns. Any error
 * during this setup is shown in a message box and is not rethrown. The three-string constructor
 * only forwards its arguments to the base.
 */
using System;
using System.Windows.Controls;
using CYVETO.Prizpusobeni;

namespace CYVETO.SpolCiselniky
{
    /// <summary>
    /// Ukázka, jak poslat číselník do okýnka.
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikPartnerWpf")]
    public class CiselnikPartnerWpf : XAMLControls.Custom.CYVETOCiselnik
    {
        #region Constructors

        public CiselnikPartnerWpf(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikPartnerWpf()
            : base()
        {
            try
            {
                Width = 296;

                DisplayWidth = 96;
                // Atributy
                KeyField = "id";
                DisplayField = "kodPartnera";
                DetailField = "nazev";
                // Init runs here before the popup columns are added, unlike the bank account
                // picker, which adds its columns first.
                Init("cPartner");
                AddPopupColumn("kodPartnera", "Kód partnera", 30);
                AddPopupColumn("nazev", "Název", 30);

            }
            catch (Exception ex)
            {
                // Because the error is not rethrown, a failed setup still produces a control.
                CYVETOAplication.MessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Stop);
            }
        }
        #endregion Constructors
    }
}

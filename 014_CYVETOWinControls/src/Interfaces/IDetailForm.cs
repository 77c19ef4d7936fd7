using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Detail agendy: formular, ktery nacte zaznam z radku seznamu a ukaze se v detailu, v okne nebo jako dialog.
    /// </summary>
    public interface IDetailForm
    {
        /// <summary>
        /// Nacte zaznam s danym UID (radek seznamu muze byt null).
        /// </summary>
        void Nacti(string uid, DataRow dr);

        /// <summary>
        /// Pred zobrazenim pro zadani noveho zaznamu naplni vychozi hodnoty; e.Cancel zobrazeni zrusi.
        /// </summary>
        void NactiDoTextBoxuNewBusiness(object sender, CancelEventArgs e);

        void SetReadOnly(bool readOnly);

        DialogResult ShowAsDialog();

        void ShowAsForm(PraAgenda agenda);

        /// <summary>
        /// Akce menu (pridani, oprava ...), kterou byl formular otevren.
        /// </summary>
        CYVETO.XAMLControls.Agendy.MenuItemType ItemType { get; set; }

        string NadpisNadForm { get; set; }

        /// <summary>
        /// Seznam (strom), ktery se po ulozeni obnovi.
        /// </summary>
        object RefreshObject { get; set; }

        /// <summary>
        /// Sloupec radku seznamu, jehoz hodnota je UID zaznamu detailu (prazdne = identifikator seznamu).
        /// </summary>
        string UID_fieldName { get; set; }
    }
}

/*
 * Panel that satisfies IDetailForm with fixed answers. Loading, read-only and show calls ignore
 * their arguments, ShowAsDialog returns None, ItemType is Nothing, NadpisNadForm is empty and
 * RefreshObject is null, and their setters discard the value. Only UID_fieldName keeps what is
 * assigned.
 */
namespace CYVETO.WinControls.Custom
{
    using CYVETO.CYVETOFramework;
    using CYVETO.WinControls.Basic;
    using CYVETO.WinControls.Interfaces;
    using CYVETO.XAMLControls.Agendy;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    public class AgendaEmptyPanel : AvPanel, IDetailForm
    {
        /// <summary>
        /// Backing field of UID_fieldName, null until set.
        /// </summary>
        private string lv;

        public void Nacti(string uid, DataRow dr)
        {
        }

        public void NactiDoTextBoxuNewBusiness(object sender, CancelEventArgs e)
        {
        }

        public void SetReadOnly(bool readOnly)
        {
        }

        public DialogResult ShowAsDialog()
        {
            return DialogResult.None;
        }

        public void ShowAsForm(PraAgenda agenda)
        {
        }

        public MenuItemType ItemType
        {
            get
            {
                return MenuItemType.Nothing;
            }
            set
            {
            }
        }

        public string NadpisNadForm
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        public object RefreshObject
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public string UID_fieldName
        {
            get
            {
                return this.lv;
            }
            set
            {
                this.lv = value;
            }
        }
    }
}

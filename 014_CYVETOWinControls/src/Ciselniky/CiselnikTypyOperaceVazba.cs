using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;

using CYVETO.Sestavy;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Ciselnik pro typy PU3Vazba a namapování je na ID v c_UcOperace.
    /// </summary>
    public class CiselnikTypyOperaceVazba : AvCiselnik, AvICiselnik
    {
        /// <summary>
        /// Vse is sent with every list request, so false is sent as an explicit value.
        /// </summary>
        private bool vse = false;

        /// <summary>
        /// Если True, все строки из кэша будут обновлены.
        /// </summary>
        public bool Vse
        {
            get { return this.vse; }
            set
            {
                this.vse = value;
                this.PridejAdditionalParms("vse", value);
            }
        }

        #region Код, автоматически созданный конструктором компонентов
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        public CiselnikTypyOperaceVazba()
        {
            try
            {
                InitializeComponent();

                // The key is the operation type code rather than an id column, so Key holds a
                // typOperace value.
                KeyField = "typOperace";
                DisplayField = "typOperaceLong";
                // An empty DetailField means no detail text is shown next to the displayed value.
                DetailField = "";
                this.IDProCache = "cPU3Vazba";

                AddPopupColumn("typOperaceLong", "Typ operace", 30);

                // Loads the list from cCiselnikPUVazba; the cache id cPU3Vazba does not match that
                // name, so both must be kept in step by hand.
                this.Init("cCiselnikPUVazba");
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and swallowed, so the control may exist with an
                // empty list.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Освобождение всех используемых ресурсов.
        /// </summary>
        /// <param name="disposing">Значение, указывающее, запущен ли процесс освобождения управляемых ресурсов.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}

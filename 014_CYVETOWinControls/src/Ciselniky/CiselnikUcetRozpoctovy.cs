/*
 * Configures a masked account lookup that loads through Init("cCiselnikUcetRozpoctovy"). It shares
 * with CiselnikUcet the "cUcet" cache id, the key "id", the display "cisloUctu", the detail
 * "nazevUctu" and the mask of three digits, a space and fourteen digits. It adds no parameters of
 * its own.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;

using CYVETO.CYVETOFramework;
using CYVETO.Sestavy;
using CYVETO.WinControls;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Вызывает справочник UcetRozpoctovyX.
    /// Визывает cCiselnikUcetRozpoctovy с выбранными (AdditionalParms) параметрами предоставленными пользователю.
    /// </summary>
    public class CiselnikUcetRozpoctovy : AvCiselnik, AvICiselnik
    {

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

        /// <summary>
        /// Конструктор справочника
        /// </summary>
        public CiselnikUcetRozpoctovy()
        {
                    // All setup sits in one try. Any throw skips the remaining steps, including
                    // Init, and is shown in a message box.
                    try
                    {
                        InitializeComponent();

                        // Width 296 and display width 96 size the control before the fields and
                        // columns are set.
                        this.Width = 296;
                        this.DisplayWidth = 96;
                        this.IDProCache = "cUcet";
                        this.KeyField = "id";
                        this.DisplayField = "cisloUctu";
                        this.DetailField = "nazevUctu";


                        this.AddPopupColumn("cisloUctu", "Číslo účtu", 120);
                        this.AddPopupColumn("nazevUctu", "Název účtu", 150);

                        // Here the mask is configured before Init, the reverse of the order in
                        // CiselnikUcet, so Init runs on a control that already has its mask
                        // settings.
                        this.UseMaskBox = true;
                        this.MaskType = MaskTypes.Regular;
                        this.EditMask = "\\d{3} \\d{14}";
                        this.Blank = "_";
                        this.SaveLiteral = true;
                        // Init is the final step, after the fields, popup columns and mask.
                        this.Init("cCiselnikUcetRozpoctovy");
                    }
                    catch (Exception ex)
                    {
                        AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

        }


        /// <summary>
        /// Освобождение всех используемых ресурсов.
        /// </summary>
        /// <param name="disposing">Значение, указывающее, запущен ли процесс освобождения управляемых ресурсов.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on the managed path; base.Dispose always
            // runs.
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

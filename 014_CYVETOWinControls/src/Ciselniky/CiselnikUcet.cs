/*
 * Configures a masked lookup control over accounts. It is keyed by "id", shows "cisloUctu" with
 * "nazevUctu" as detail, is cached under "cUcet" and is loaded through Init("cCiselnikUcet").
 * After Init, input is switched to a regular-expression mask of three digits, a space and fourteen
 * digits. Two properties feed AdditionalParms: ForRPRozUcet passes every value, and CRPRozUcet_id
 * passes only non-null values.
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
    /// Вызывает справочник cCiselnikUcet.
    /// Визывает cCiselnikUcet с выбранными (AdditionalParms) параметрами предоставленными пользователю.
    /// </summary>
    public class CiselnikUcet : AvCiselnik, AvICiselnik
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
        public CiselnikUcet()
        {

            try
            {
                InitializeComponent();


                // Width 296 and display width 96 are set before the data fields and before Init.
                this.Width = 296;
                this.DisplayWidth = 96;
                this.IDProCache = "cUcet";
                this.KeyField = "id";
                this.DisplayField = "cisloUctu";
                this.DetailField = "nazevUctu";


                this.AddPopupColumn("cisloUctu", "Číslo účtu", 120);
                this.AddPopupColumn("nazevUctu", "Název účtu", 150);

                // Init runs before the mask settings below, so the mask is applied to an already
                // initialized control. If Init throws, the mask setup is skipped.
                this.Init("cCiselnikUcet");

                // The pattern "\\d{3} \\d{14}" accepts, for example, "123 00000000000042": three
                // digits, a literal space, then fourteen digits. Blank is set to "_" and
                // SaveLiteral to true.
                this.UseMaskBox = true;
                this.MaskType = MaskTypes.Regular;
                this.EditMask = "\\d{3} \\d{14}";
                this.Blank = "_";
                this.SaveLiteral = true;

            }
            catch (Exception ex)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


        private bool forRPRozUcet = false;

        /// <summary>
        /// Выводить только счета, которые относятся к регенерации после розпочьету.
        /// </summary>
        [DefaultValue(false)]
        public bool ForRPRozUcet
        {
            set
            {
                forRPRozUcet = value;
                // The flag is passed on for both true and false, so after the first assignment the
                // parameter stays present.
                this.PridejAdditionalParms("forRPRozUcet", value);
            }
            get { return forRPRozUcet; }
        }

        private string cRPRozUcet_id;

        /// <summary>
        /// для заполнения из гарда.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue("")]
        public string CRPRozUcet_id
        {
            get { return this.cRPRozUcet_id; }
            set
            {
                // A null assignment is ignored: the field and the "cRPRozUcet_id" parameter keep
                // their previous values, so this property cannot remove the parameter.
                if (value != null)
                {
                    cRPRozUcet_id = value;
                    PridejAdditionalParms("cRPRozUcet_id", value);
                }
            }
        }


        /// <summary>
        /// Освобождение всех используемых ресурсов.
        /// </summary>
        /// <param name="disposing">Значение, указывающее, запущен ли процесс освобождения управляемых ресурсов.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only when disposing; base.Dispose always runs.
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

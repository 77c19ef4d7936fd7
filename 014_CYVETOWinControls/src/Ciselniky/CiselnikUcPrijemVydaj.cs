/*
 * Configures a lookup control keyed by "id" that shows "kod" with "nazev" as detail. It has two
 * popup columns and the cache id "cUcPrijemVydaj", and it loads through
 * Init("cCiselnikUcPrijemVydaj"). The Vydaj flag is mirrored into AdditionalParms under "vydaj"
 * whenever it is set.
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
    /// Вызывает справочник cUcPrijemVydaj.
    /// </summary>
    public class CiselnikUcPrijemVydaj : AvCiselnik, AvICiselnik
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
        /// Backing field for Vydaj. It reads false until set, and the "vydaj" parameter is not
        /// added until the setter runs.
        /// </summary>
        private bool vydaj;

        /// <summary>
        /// Конструктор, вызывает справочник.
        /// </summary>
        public CiselnikUcPrijemVydaj()
        {
                    // Setup runs inside one try. A throw skips the remaining steps, including
                    // Init, and the message is shown in a box instead of reaching the code that
                    // creates the control.
                    try
                    {
                        InitializeComponent();

                        // Fields and popup columns are configured before Init so that Init sees
                        // them.
                        this.KeyField = "id";
                        this.DisplayField = "kod";
                        this.DetailField = "nazev";
                        this.IDProCache = "cUcPrijemVydaj";

                        this.AddPopupColumn("kod", "Kód", 30);
                        this.AddPopupColumn("nazev", "Název", 80);

                        this.Init("cCiselnikUcPrijemVydaj");
                    }
                    catch (Exception ex)
                    {
                        AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

        }

        /// <summary>
        /// Функция для заполнения параметра vydaj.
        /// </summary>
        public bool Vydaj
        {
            get { return this.vydaj; }
            // Both true and false are passed to PridejAdditionalParms, so after the first
            // assignment the parameter is always present.
            set { this.vydaj = value; this.PridejAdditionalParms("vydaj", value); }
        }


        /// <summary>
        /// Освобождение всех используемых ресурсов.
        /// </summary>
        /// <param name="disposing">Значение, указывающее, запущен ли процесс освобождения управляемых ресурсов.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on the managed path; base.Dispose is always
            // called.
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

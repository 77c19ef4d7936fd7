using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;

using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Вызывает справочник cUcKategorieZamestnancu.
    /// </summary>
    public class CiselnikUcKategorieZamestnancu : AvCiselnik, AvICiselnik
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
        /// Конструктор, вызывает справочник.
        /// </summary>
        public CiselnikUcKategorieZamestnancu()
        {
            // There is no try/catch here, so setup or Init errors reach the caller.
            InitializeComponent();

            // Aktual is set before Init so that the first load already has only current records.
            this.Aktual = true;
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.DetailField = "popis";

            this.AddPopupColumn("kod", "Kód", 30);
            this.AddPopupColumn("popis", "Popis", 150);

            this.Init("cUcKategorieZamestnancu");
        }

        /// <summary>
        /// Данные справочника, только актуальные записи.
        /// </summary>
        public override DataView DataProCiselnik
        {
            get
            {

                // Forces Aktual back to true on every read, so a caller cannot show non-current
                // categories.
                this.Aktual = true;
                return base.DataProCiselnik;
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

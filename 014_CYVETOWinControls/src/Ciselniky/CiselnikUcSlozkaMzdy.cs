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
    /// Вызывает справочник cUcSlozkaMzdy.
    /// </summary>
    public class CiselnikUcSlozkaMzdy : AvCiselnik, AvICiselnik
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
        public CiselnikUcSlozkaMzdy()
        {
            // There is no try/catch, so construction errors reach the caller.
            InitializeComponent();

            this.Aktual = true;
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.DetailField = "popis";

            this.AddPopupColumn("kod", "Kód", 30);
            this.AddPopupColumn("popis", "Popis", 150);

            this.Init("cUcSlozkaMzdy");
        }

        /// <summary>
        /// Данные справочника, только актуальные записи.
        /// </summary>
        public override DataView DataProCiselnik
        {
            get
            {
                // Resets Aktual on every read so only current pay components are ever offered.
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

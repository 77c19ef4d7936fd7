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
	/// Вызывает справочник cCiselnikUcel.
	/// Визывает cCiselnikUcel с выбранными (AdditionalParms) параметрами предоставленными пользователю.
	/// </summary>
    public class CiselnikUcel : AvCiselnik, AvICiselnik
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
        public CiselnikUcel()
        {            
                    try
                    {
                        InitializeComponent();

                        // The width of 296 and display width of 96 leave room for the detail text
                        // next to the purpose code.
                        this.Width = 296;
                        this.DisplayWidth = 96;
                        this.KeyField = "id";
                        this.DisplayField = "kodUcelu";
                        this.DetailField = "nazevUcelu";
                        this.IDProCache = "cUcel";

                        this.AddPopupColumn("kodUcelu", "Číslo účelu", 40);
                        this.AddPopupColumn("nazevUcelu", "Název účelu", 180);

                        // Init runs last, after the key fields and popup columns it relies on are
                        // set.
                        this.Init("cCiselnikUcel");
                    }
                    catch (Exception ex)
                    {
                        // Setup errors are shown and swallowed, so the constructor never throws.
                        AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

        }

        /// <summary>
        /// Вызывает справочник cCiselnikUcel с выбранными (AdditionalParms) параметрами предоставленными пользователю.
        /// </summary>
        /// <param name="polozka"> Параметр</param>
        /// <param name="id">Id соответствующей записи</param>
        public void PreNactiData(string polozka,string id)
        {
            // The whole parameter table is replaced, so filters set earlier by other callers are
            // dropped before this reload.
            this.AdditionalParms = new System.Collections.Hashtable();
            // Only one filter pair is sent; calling this again with a different polozka replaces
            // the previous one.
            this.AdditionalParms.Add(polozka, id);
            // Reloads the list directly by procedure name and does not go through Init again.
            this.LoadSeznam("cCiselnikUcel");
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

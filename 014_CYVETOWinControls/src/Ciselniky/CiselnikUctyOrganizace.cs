/*
 * Configures a lookup over the accounts of one organization, showing "longKodBanky" with
 * "poznamka" as detail. It does not call Init. Instead, the constructor fills AdditionalParms with
 * "cOrganizace_id" set to a newly generated Guid and loads through
 * LoadSeznam("cCiselnikUctyOrganizace"). Setting IDOrganizace later replaces that parameter with
 * the given id and reloads through RefreshDataSet.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;

using CYVETO.CYVETOFramework;
using CYVETO.WinControls;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.Ciselniky
{
	/// <summary>
	/// Вызывает справочник cCiselnikUctyOrganizace.
	/// Визывает cCiselnikUctyOrganizace с выбранными (AdditionalParms) параметрами предоставленными пользователю.
	/// </summary>
    public class CiselnikUctyOrganizace : AvCiselnik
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
        public CiselnikUctyOrganizace()
        {            
                    try
                    {
                        InitializeComponent();

                        this.DisplayWidth = 150;
                        this.KeyField = "id";
                        this.DisplayField = "longKodBanky";
                        this.DetailField = "poznamka";

                        // The table is replaced, and "cOrganizace_id" gets a Guid generated anew
                        // for each instance. It is held as a Guid object, whereas IDOrganizace
                        // later stores a string.
                        this.AdditionalParms = new System.Collections.Hashtable();
                        this.AdditionalParms.Add("cOrganizace_id", Guid.NewGuid());
                        // The list is loaded here, before the popup columns are added.
                        this.LoadSeznam("cCiselnikUctyOrganizace");

                        AddPopupColumn("longKodBanky", "Kód", 30);
                        AddPopupColumn("poznamka", "Poznámka", 150);
                    }
                    catch (Exception ex)
                    {
                        AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

        }

        private DBString idOrganizace;

        /// <summary>
        /// Идентификатор организации, по которой отбираются счета.
        /// </summary>
        [DefaultValue(null)]
        public DBString IDOrganizace
        {
            get { return this.idOrganizace; }
            set
            {
                // Values are compared by their ToString text. If the text is equal, nothing
                // changes and the reload is skipped.
                if (this.idOrganizace.ToString() != value.ToString())
                {
                    this.idOrganizace = value;
                    // Clear removes every other entry in AdditionalParms as well, so only
                    // "cOrganizace_id" is left when RefreshDataSet reloads.
                    this.AdditionalParms.Clear();
                    this.AdditionalParms.Add("cOrganizace_id", this.idOrganizace.ToString());
                    this.RefreshDataSet();
                }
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

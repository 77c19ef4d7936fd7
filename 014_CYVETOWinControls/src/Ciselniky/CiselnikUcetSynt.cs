/*
 * Configures a masked account lookup that loads through the same source name as CiselnikUcetAnal,
 * Init("cCiselnikUcetAnal"), but always carries "jenAnalyticke" = 0 in AdditionalParms. The
 * constructor writes that entry straight into the Hashtable, then sets the popup columns and the
 * mask of three digits, a space and fourteen digits before Init. Later calls add "zobrazeniRP",
 * "jenSchvalenePravomoce" or "cModul_id" to the same table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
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
    /// Вызывает справочник cCiselnikUcetAnal c признаком jenAnalyticke=0.
    /// </summary>
    public class CiselnikUcetSynt : AvCiselnik, AvICiselnik
    {
        /// <summary>
        /// Backing field for CModul_id. It stays null until a non-null value is assigned.
        /// </summary>
        private string cModul_id = null;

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
        /// Конструктор, вызывает справочник с параметром jenAnalyticke=0.
        /// </summary>
        public CiselnikUcetSynt()
        {
            try
            {
                InitializeComponent();

                this.KeyField = "id";
                this.DisplayField = "cisloUctu";
                this.DetailField = "nazevUctu";
                this.IDProCache = "cUcet";

                // AdditionalParms may still be null here, so a table is created if needed.
                // Otherwise an existing "jenAnalyticke" entry is removed first, because
                // Hashtable.Add throws on a key that is already present.
                if (AdditionalParms == null)
                    AdditionalParms = new Hashtable();
                else
                {
                    if (AdditionalParms["jenAnalyticke"] != null)
                        AdditionalParms.Remove("jenAnalyticke");
                }

                // The int 0 is written straight into the table, not through PridejAdditionalParms.
                AdditionalParms.Add("jenAnalyticke", 0);
                
                this.AddPopupColumn("cisloUctu", "Číslo účtu", 120);
                this.AddPopupColumn("stredisko", "Středisko", 80);
                this.AddPopupColumn("nazevUctu", "Název účtu", 150);

                // The mask is set before Init, as in CiselnikUcetRozpoctovy.
                this.UseMaskBox = true;
                this.MaskType = MaskTypes.Regular;
                this.EditMask = "\\d{3} \\d{14}";
                this.Blank = "_";
                this.SaveLiteral = true;

                // Init runs last, after the parameter, columns and mask are in place, so it sees
                // "jenAnalyticke" = 0.
                this.Init("cCiselnikUcetAnal");
            }
            catch (Exception ex)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Функция для заполнения параметра - "zobrazeniRP".
        /// </summary>
        public void NastavPouzeRP(bool pouzeRegenerace)
        {
            // pouzeRegenerace true sends "R" and false sends "V"; the parameter is set for either
            // value.
            string zobrazeni = "V";
            if (pouzeRegenerace) zobrazeni = "R";

            this.PridejAdditionalParms("zobrazeniRP", zobrazeni);
        }

        /// <summary>
        /// Функция для заполнения параметра "jenSchvalenePravomoce".
        /// </summary>
        public void NastavPouzeSchvalenePravomoce()
        {
            // Sets the parameter to 1; nothing in this class removes it again.
            this.PridejAdditionalParms("jenSchvalenePravomoce", 1);
        }

        ///<summary>
        /// Параметр, для отбора, согласно "cModul_id".
        ///</summary>
        [DefaultValue(null)]
        public string CModul_id
        {
            get { return this.cModul_id; }
            set
            {
                // Null assignments are ignored, leaving both the field and the "cModul_id" entry
                // unchanged.
                if (value != null)
                {
                    this.cModul_id = value;
                    if (AdditionalParms == null)
                        AdditionalParms = new Hashtable();
                    else
                    {
                        // The old entry is removed before Add, because Hashtable.Add throws on a
                        // duplicate key. The table is edited directly here, not through
                        // PridejAdditionalParms.
                        if (AdditionalParms["cModul_id"] != null)
                            AdditionalParms.Remove("cModul_id");
                    }
                    AdditionalParms.Add("cModul_id", cModul_id);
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

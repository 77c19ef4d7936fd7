/*
 * Configures an AvCiselnik lookup keyed on id, showing cisloMistnosti with poloha as detail and
 * three popup columns, and can narrow its rows to one IDBudova value. Setting IDBudova clears Key
 * and, for a non-empty value, refreshes the data set and enables the control. The AfterLoad
 * override then drops every row whose cBudova_id text differs from that value. While IDBudova is
 * empty, rows are left as loaded.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using CYVETO.WinControls.Ciselniky;
using CYVETO.Sestavy;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.RegistrZamestnancu
{
	/// <summary>
	/// Ciselnik mistnosti
	/// </summary>
    public class CiselnikMistnost : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik
    {

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Konstruktory

        public CiselnikMistnost()
        {
            InitializeComponent();
            KeyField = "id";
            DisplayField = "cisloMistnosti";
            DetailField = "poloha";

            AddPopupColumn("cisloMistnosti", "Číslo místnosti", 30);
            AddPopupColumn("poloha", "Poloha", 150);
            AddPopupColumn("patro", "Patro", 20);

            // Init receives the same source name that the parameterless LoadSeznam reloads from;
            // IDProCache is assigned only after Init has run.
            Init("cCiselnikMistnost");

            IDProCache = "cMistnost";
        }
        #endregion

        /// <summary>
        /// Reloads from cCiselnikMistnost, the source the constructor passes to Init.
        /// </summary>
        public void LoadSeznam()
        {
            LoadSeznam("cCiselnikMistnost");
        }

        string idBudova = "";
        [DefaultValue("")]
        public string IDBudova
        {
            get { return idBudova; }
            set
            {
                // Assigning the current value again does nothing, so there is no refresh and no
                // Key reset. An empty value clears Key and the stored id, but it neither refreshes
                // nor changes Enabled, so rows already loaded stay as they are.
                if (value != idBudova)
                {
                    idBudova = value;
                    Key = "";
                    if (idBudova.Length > 0)
                    {
                        RefreshDataSet();
                        Enabled = true;
                    }
                }
            }
        }

        protected override void AfterLoad(DataTable table)
        {
            if (idBudova.Length > 0)
            {
                int i = 0;
                // The index advances only when a row is kept, because Remove shifts later rows
                // down. With rows matching, not matching, matching, i goes from 0 to 1, the second
                // row is removed, the third moves to index 1 and is kept, and the loop ends at
                // i=2.
                while (i < table.Rows.Count)
                {
                    DataRow dr = table.Rows[i];
                    if (dr["cBudova_id"].ToString() == idBudova)
                        i++;
                    else
                        table.Rows.Remove(dr);
                }
            }
        }

        #region "Protected & Private functions & procedures"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, when disposing is true; the base
            // class is always called last.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region  Private Functions


        #endregion
    }
}

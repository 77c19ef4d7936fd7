/*
 * Configures an AvCiselnik lookup over cPSC keyed on id, showing obecPsc with psc as detail and
 * with obec, psc and posta as popup columns. The Display override trims a trailing comma segment
 * from the text the base class returns. The setter passes values through unchanged.
 */
using CYVETO.WinControls.Ciselniky;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.Sys;
using CYVETO.CYVETOFramework;
using CYVETO.Sestavy;

namespace CYVETO.WinControls.Ciselniky
{
	/// <summary>
	/// Summary description for CiselnikObec.
	/// </summary>
	public class CiselnikObec : CYVETO.WinControls.Custom.AvCiselnik, Interfaces.AvICiselnik
    {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        #region Konstruktory

		public CiselnikObec()
		{
			InitializeComponent();
            KeyField = "id";
            DisplayField = "obecPsc";
            DetailField = "psc";
            AddPopupColumn("obec", "Obec", 120);
            AddPopupColumn("psc", "PSČ", 80);
            AddPopupColumn("posta", "Doručovací pošta", 200);
            PopisekVisible = false;
            Init("cPSC");
		}


        #endregion

        public override string Display
        {
            get
            {
                string display = base.Display;
                // Trims only when the last comma is exactly seven characters from the end, that
                // is, followed by six characters. For example, "Obec,123 45" has length 11 with
                // its comma at index 4, so "Obec" is returned. Other texts, and null, come back as
                // they are.
                if (display != null && display.LastIndexOf(",") != -1 && display.LastIndexOf(",") == display.Length - 7)
                    display = display.Substring(0, display.Length - 7);

                return display;
            }
            set
            {
                base.Display = value;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
        }
		#endregion
	}
}

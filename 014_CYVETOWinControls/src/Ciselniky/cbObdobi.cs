/*
 * Fills a combo box with twelve period strings for one year and preselects one of them while it is
 * constructed. The year comes from the first row of cRokPlatnostiUcetnihoRoku, and each item is
 * that year text followed by 01 to 12. The selection comes from characters 2 and 3 of the obdobi
 * value in cUcObdobiOpen. Both queries run through cBaseDataCommunication.VratTabulkuZSQL with
 * Session.Current.ID, so a current session must exist before the control is created.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.ComponentModel;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Ciselniky;
using CYVETO.Sestavy;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Summary description for cbObdobi.
    /// </summary>
    public class cbObdobi : AvComboBox
    {
        public void NactiData()
        {
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public cbObdobi()
        {
            InitializeComponent();
            try
            {
                DataTable tb = CYVETO.CYVETOFramework.cBaseDataCommunication.VratTabulkuZSQL("cRokPlatnostiUcetnihoRoku", Session.Current.ID);
                // With no row, no items are added and only an informational message is shown.
                if (tb.Rows.Count > 0)
                {
                    string rok = tb.Rows[0]["rok"].ToString();
                    Items.Add(rok + "01");
                    Items.Add(rok + "02");
                    Items.Add(rok + "03");
                    Items.Add(rok + "04");
                    Items.Add(rok + "05");
                    Items.Add(rok + "06");
                    Items.Add(rok + "07");
                    Items.Add(rok + "08");
                    Items.Add(rok + "09");
                    Items.Add(rok + "10");
                    Items.Add(rok + "11");
                    Items.Add(rok + "12");
                    DataTable tb2 = CYVETO.CYVETOFramework.cBaseDataCommunication.VratTabulkuZSQL("cUcObdobiOpen", CYVETO.CYVETOFramework.Session.Current.ID);
                    if (tb2.Rows.Count > 0)
                    {
                        try
                        {
                            // The characters at index 2 and 3 are parsed as the month number: "07"
                            // there gives index 6, which is item rok+"07". A shorter text,
                            // non-digits, or a value such as "13" (index 12, past the list)
                            // throws, and the first item is selected instead.
                            SelectedIndex = Convert.ToUInt16(tb2.Rows[0]["obdobi"].ToString().Substring(2, 2)) - 1;
                        }
                        catch (Exception)
                        {

                            SelectedIndex = 0;
                        }

                    }
                    else
                    {
                        // Without an open obdobi row the first item, rok+"01", is selected.
                        SelectedIndex = 0;
                    }
                }
                else
                {
                    AvMessageBox.Show("K této účetní osnově neexistuje začátek platnosti", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (NullReferenceException)
            {

                // Only NullReferenceException is caught here, for example when Session.Current is
                // null; any other exception leaves the constructor.
                AvMessageBox.Show("System.NullReferenceException");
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #endregion
    }
}

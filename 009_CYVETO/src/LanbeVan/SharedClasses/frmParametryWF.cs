/*
 * Provides a form for editing two workflow notification settings, the sender e-mail address and
 * its password. The constructor seeds a Hashtable with both keys and loads them through
 * UserFunctionSingl_Proxy for the current session under the "WF" group. Saving copies the text
 * boxes back into the same table, stores it through the proxy and closes the form.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;

using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Interfaces;

using CYVETO.CYVETOFramework;
namespace CYVETO.LanbeVan.SharedClasses
{
    /// <summary>
    /// 
    /// Vizualni rozhrani pro nastaveni parametru notifikaci workflow
    /// 
    /// </summary>
    public class frmParametryWF : frmUlozAPridej, IDetailForm
    {
        private CYVETO.WinControls.Basic.AvLabel lblMailOdesilatel;
        private CYVETO.WinControls.Basic.AvTextBox txtMailOdesilatel;
        CYVETO.WinControls.Basic.AvPasswordBox txtHeslo;
        CYVETO.WinControls.Basic.AvLabel lblheslo;


        #region Interni promene
        // slovnik parametru
        private Hashtable param = null;
        /// <summary>
        /// 
        /// Container
        /// 
        /// </summary>
        private System.ComponentModel.Container components = null;


        #endregion

        #region Konstruktory
        public frmParametryWF()
        {
            InitializeComponent();
            param = new Hashtable();
            // These two keys are the whole set handed to LoadParameters and SaveParameters, and
            // the reads in Nacti and writes in ulozParametry use the same names.
            param.Add("AdresaOdesilateleNotifikace", null);
            param.Add("HesloOdesilateleNotifikace", null);
            // Only the plain save item stays visible, and it is the only one wired to
            // btnUloz_Click.
            this.btnUloz.ItemUlozAPridej.Visible = false;
            this.btnUloz.ItemUloz.Click += new EventHandler(btnUloz_Click);
            
            // Nacti ignores both arguments, so the empty uid and null row here have no effect on
            // loading.
            this.Nacti("", null);
        }
       #endregion

        #region Metody
        /// <summary>
        /// 
        /// Metoda pro nacteni parametru
        /// 
        /// </summary>
        public void Nacti(string uid, DataRow dr)
        {
            try
            {
                // The table returned by the proxy replaces the seeded one, so later saves use
                // whatever the proxy hands back.
                this.param = UserFunctionSingl_Proxy.LoadParameters(this.param, Session.Current.ID, "WF");
                // A key left null by the loader makes ToString throw; the catch reports that, like
                // any load failure, and leaves the text boxes as they were.
                txtMailOdesilatel.Text = this.param["AdresaOdesilateleNotifikace"].ToString();
                txtHeslo.Password = this.param["HesloOdesilateleNotifikace"].ToString();              
            }
            catch (Exception e)
            {
                CYVETOErrors.UserErrors(e, Session.Current.ID, Session.Current.LoginName);
            }
        }

        /// <summary>
        /// 
        /// Metoda pro ulozeni parametru
        /// 
        /// </summary>
        private void ulozParametry()
        {
            //ulozeni parametru                                 
            this.param["AdresaOdesilateleNotifikace"] = txtMailOdesilatel.Text;
            this.param["HesloOdesilateleNotifikace"] = txtHeslo.Password;

            // With no try block here, a save failure reaches btnUloz_Click before Close runs, so
            // the form stays open.
            UserFunctionSingl_Proxy.SaveParameters(this.param, Session.Current.ID, "WF");
        }
        #endregion

        #region Destruktor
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
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMailOdesilatel = new CYVETO.WinControls.Basic.AvLabel();
            this.txtMailOdesilatel = new CYVETO.WinControls.Basic.AvTextBox();
            this.lblheslo = new CYVETO.WinControls.Basic.AvLabel();
            this.txtHeslo = new CYVETO.WinControls.Basic.AvPasswordBox();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUloz
            // 
            this.btnUloz.Location = new System.Drawing.Point(90, 9);
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new System.Drawing.Point(215, 9);
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 136);
            this.DolniPanel.Size = new System.Drawing.Size(381, 40);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.txtHeslo);
            this.HorniPanel.Controls.Add(this.lblheslo);
            this.HorniPanel.Controls.Add(this.txtMailOdesilatel);
            this.HorniPanel.Controls.Add(this.lblMailOdesilatel);
            this.HorniPanel.Size = new System.Drawing.Size(381, 136);
            // 
            // lblMailOdesilatel
            // 
            this.lblMailOdesilatel.GuidProText = "frmParametryWF.lblTempFile";
            this.lblMailOdesilatel.Location = new System.Drawing.Point(8, 29);
            this.lblMailOdesilatel.Name = "lblMailOdesilatel";
            this.lblMailOdesilatel.Size = new System.Drawing.Size(194, 13);
            this.lblMailOdesilatel.TabIndex = 2;
            this.lblMailOdesilatel.Text = "E-mail adresa pro odesilatele notifikací :";
            // 
            // txtMailOdesilatel
            // 
            this.txtMailOdesilatel.Location = new System.Drawing.Point(11, 45);
            this.txtMailOdesilatel.MaxLength = 50;
            this.txtMailOdesilatel.Name = "txtMailOdesilatel";
            this.txtMailOdesilatel.NenastavovatNahodnouHodnotu = false;
            this.txtMailOdesilatel.ObjektVyplneneHodnoty = null;
            this.txtMailOdesilatel.Povinne = true;
            this.txtMailOdesilatel.Size = new System.Drawing.Size(348, 20);
            this.txtMailOdesilatel.TabIndex = 0;
            // 
            // lblheslo
            // 
            this.lblheslo.GuidProText = "frmParametryWF.lblTempFile";
            this.lblheslo.Location = new System.Drawing.Point(8, 68);
            this.lblheslo.Name = "lblheslo";
            this.lblheslo.Size = new System.Drawing.Size(40, 13);
            this.lblheslo.TabIndex = 3;
            this.lblheslo.Text = "Heslo :";
            // 
            // txtHeslo
            // 
            this.txtHeslo.Location = new System.Drawing.Point(11, 84);
            this.txtHeslo.MaxLength = 50;
            this.txtHeslo.Name = "txtHeslo";
            this.txtHeslo.NenastavovatNahodnouHodnotu = false;
            this.txtHeslo.ObjektVyplneneHodnoty = null;
            this.txtHeslo.Povinne = true;
            this.txtHeslo.Size = new System.Drawing.Size(178, 20);
            this.txtHeslo.TabIndex = 1;
            // 
            // frmParametryWF
            // 
            this.NadpisNadForm = "Nastavení parametrů";
            this.Name = "frmParametryWF";
            this.Size = new System.Drawing.Size(381, 176);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.HorniPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Metody udalosti tlacitek
        private void btnUloz_Click(object sender, EventArgs e)
        {
            // Nothing is saved or closed unless CheckControl passes.
            if (this.CheckControl())
            {
                this.ulozParametry();
                this.Thisform.Close();
            }
        }
        #endregion


    }
}

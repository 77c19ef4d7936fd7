/*
 * Settings form that loads and saves the parameters for the DMS connection, the electronic mail
 * room (incoming POP3, outgoing SMTP and the signing certificate), the electronic dispatch office
 * with its time-stamp settings, and ISDS. Nacti fills the controls in two passes, DataDoFormu and
 * then nactiParametryVypravny, each reading values from cParametry by key name and
 * Session.Current.ID. The save handler runs only after CheckControl succeeds; it writes the same
 * keys back through cParametry.UlozHodnotu in both groups and then closes the hosting form. The
 * checkbox and text-change handlers keep dependent controls enabled, cleared or required, and the
 * constructor calls several of them directly to set a consistent starting state before any data is
 * loaded.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework.Security;
using CYVETO.WinControls.Interfaces;
using CYVETO.DMS.Security;


namespace CYVETO.DMS
{
    /// <summary>
    /// Editovaci okno pro ELO parametry
    /// </summary>
    public partial class frmParametryElo : WinControls.BasicForms.frmUlozAPridej, IDetailForm
    {
        /// <summary>
        /// konstruktor okna
        /// </summary>
        public frmParametryElo()
        {
            // Must run first, because every following line and every handler called here touches
            // controls created by it.
            InitializeComponent();

            // napojeni udalosti na tlacitka
            btnUloz.ItemUloz.Click += new EventHandler(btnUloz_Click);
            // Only the plain save item is wired to btnUloz_Click; the save-and-add item is hidden,
            // so this form offers a single save path.
            btnUloz.ItemUlozAPridej.Visible = false;

            txtEmailVypravny.Mask = "@email";
            // The handlers read only control state and never use sender or e, so null arguments
            // are enough. At this point the certificate password is empty, so the cert-only option
            // ends up disabled and unchecked, and the unchecked "use certificate" box then
            // disables the whole certificate group.
            avTextBox_ISDSCertPassword_TextChanged(null, null);
            avCheckBox_ISDSUsingCert_CheckedChanged(null, null);

            // useZnacka starts unchecked, so this enables the time-stamp login and password boxes,
            // which the designer creates disabled. The ReadOnly guard inside leaves them disabled
            // on a read-only form.
            avCheckBox1_CheckedChanged(null, null);

        }

        public override void SetReadOnly()
        {
            // Both test buttons are made visible before the base class switches the form to
            // read-only. Nacti hides btnTestDMS again when ReadOnly is set.
            btnTestDMS.Visible = true; 
            btnTestPop3.Visible = true;
            base.SetReadOnly();
        }

        /// <summary>
        /// nacteni
        /// </summary>
        /// <param name="ignored1"></param>
        /// <param name="ignored2"></param>
        public void Nacti(string ignored1, DataRow ignored2)
        {
            // test prava 
            if (this.ReadOnly) btnTestDMS.Visible = false; 

            //nalezeni a znovunacteni
            DataDoFormu();

            // Must follow DataDoFormu; this second pass fills the dispatch-office and ISDS tabs,
            // which DataDoFormu does not touch.
            nactiParametryVypravny();

        }

        /// <summary>
        /// Nacte data do okna
        /// </summary>
        private void DataDoFormu()
        {
            // Most values here are read under scope "EL"; only the SMTP server below uses "GC".
            // The save handler writes each key back under the same scope.
            txtURL.Text = cParametry.DejHodnotu("ELOUrl", Session.Current.ID, "EL");
            txtUsername.Text = cParametry.DejHodnotu("ELOAdminUsername", Session.Current.ID, "EL");

            // The admin password goes through DMSUtils.Decrypt into Password. The POP3 and
            // certificate passwords are instead assigned to the box's CryptedText, so each field
            // must be saved back through the matching mechanism.
            txtPassword.Password = DMSUtils.Decrypt(cParametry.DejHodnotu("ELOAdminPassword", Session.Current.ID, "EL"));

            txtPOP3Server.Text = cParametry.DejHodnotu("MAILPOP3Servername", Session.Current.ID, "EL");
            txtPOP3Ucet.Text = cParametry.DejHodnotu("MAILPOP3Username", Session.Current.ID, "EL");
            txtPOP3Heslo.CryptedText = cParametry.DejHodnotu("MAILPOP3Password", Session.Current.ID, "EL"); ;
            // Convert.ToInt32 throws FormatException for an empty or non-numeric stored value and
            // returns 0 for null. Unlike the loads in nactiParametryVypravny, this one has no
            // emptiness check.
            txtPOP3Port.Value = System.Convert.ToInt32(cParametry.DejHodnotu("MAILPort", Session.Current.ID, "EL")); 
            checkSSL.Checked = CYVETOFramework.UserFunction.GetBoolFromString(cParametry.DejHodnotu("MAILUseSSL", Session.Current.ID, "EL"));
            
            txtMailAdresar.Text = cParametry.DejHodnotu("MAILAdresar", Session.Current.ID, "EL");

            txtEmailOdesilatel.Text = cParametry.DejHodnotu("MAILEmail", Session.Current.ID, "EL");

            txtCertifikat.Text = cParametry.DejHodnotu("MAILCert", Session.Current.ID, "EL");
            avCheckBoxPodepsat.Checked = CYVETOFramework.UserFunction.GetBoolFromString(cParametry.DejHodnotu("MAILCertPouzit", Session.Current.ID, "EL"));
            txtCertifikatHeslo.CryptedText = cParametry.DejHodnotu("MAILCertPassword", Session.Current.ID, "EL");

            txtSMTPserver.Text = cParametry.DejHodnotu("SMTPmailServer", Session.Current.ID, "GC");

            // Called explicitly so the certificate fields' enabled state matches the loaded
            // checkbox value.
            this.avCheckBoxPodepsat_CheckedChanged(null, null);

        }

        #region UDALOSTI  OKNA

        /// <summary>
        /// Je-li vse ok, ulozi hodnoty do db.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUloz_Click(object sender, EventArgs e)
        {            
            try
            {
                // When CheckControl fails, nothing is written and the form stays open. Keys are
                // written one at a time, so an exception partway through leaves the earlier keys
                // already stored. The catch reports it and the form is not closed.
                if (this.CheckControl())
                {
                    cParametry.UlozHodnotu("ELOUrl", Session.Current.ID, txtURL.Text, "EL");
                    cParametry.UlozHodnotu("ELOAdminUsername", Session.Current.ID, txtUsername.Text, "EL");

                    // Encrypt mirrors the Decrypt in DataDoFormu, so the stored admin password
                    // round-trips.
                    cParametry.UlozHodnotu("ELOAdminPassword", Session.Current.ID, DMSUtils.Encrypt(txtPassword.Password), "EL");

                    cParametry.UlozHodnotu("MAILPOP3Servername", Session.Current.ID, txtPOP3Server.Text, "EL");
                    cParametry.UlozHodnotu("MAILPOP3Username", Session.Current.ID, txtPOP3Ucet.Text, "EL");
                    cParametry.UlozHodnotu("MAILPOP3Password", Session.Current.ID, txtPOP3Heslo.CryptedText, "EL");
                    // The port is saved from the control's Text, whereas the dispatch-office
                    // numeric values are saved with Value.ToString().
                    cParametry.UlozHodnotu("MAILPort", Session.Current.ID, txtPOP3Port.Text, "EL");
                    // bool.ToString() stores "True" or "False", which DataDoFormu reads back
                    // through GetBoolFromString.
                    cParametry.UlozHodnotu("MAILUseSSL", Session.Current.ID, checkSSL.Checked.ToString(), "EL");
                    cParametry.UlozHodnotu("MAILAdresar", Session.Current.ID, txtMailAdresar.Text, "EL");

                    cParametry.UlozHodnotu("MAILEmail", Session.Current.ID, txtEmailOdesilatel.Text, "EL");

                    cParametry.UlozHodnotu("MAILCert", Session.Current.ID, txtCertifikat.Text, "EL");
                    cParametry.UlozHodnotu("MAILCertPassword", Session.Current.ID, txtCertifikatHeslo.CryptedText, "EL");
                    cParametry.UlozHodnotu("MAILCertPouzit", Session.Current.ID,avCheckBoxPodepsat.Checked.ToString(), "EL");

                    cParametry.UlozHodnotu("SMTPmailServer", Session.Current.ID, txtSMTPserver.Text, "GC");


                    // The dispatch and ISDS keys are saved last, and the form closes only after
                    // every write has succeeded.
                    this.ulozParametryVypravny();

                    this.Thisform.Close();
                }
            }
            catch (Exception exc)
            {
                CYVETOErrors.UserErrors(exc);
            }

        }

        private void chckHidePassword_CheckedChanged(object sender, EventArgs e)
        {
            // Passes true when the box is unchecked. The checkbox itself is hidden by the
            // designer.
            txtPassword.ZobrazSkryjHeslo(chckHidePassword.Checked == false);
        }

        private void btnSmazCache_Click(object sender, EventArgs e)
        {
            // The returned handle is kept so that the finally block can close this same wait
            // window whether the test succeeds or throws.
            string nahozeneOkno =  WinControls.Custom.CekaciOkno.NahodOkno("Test připojení k POP3 serveru...");
            try
            {
                // The test uses the unsaved values currently in the boxes. Convert.ToInt16
                // overflows for ports above 32767 even though the control allows up to 102400, and
                // the resulting exception is shown by the catch below.
                CYVETOFramework.Mail.cMailLoader_Proxy.TestSpojeni(txtPOP3Server.Text, Convert.ToInt16(this.txtPOP3Port.Value), this.checkSSL.Checked, this.txtPOP3Ucet.Text, this.txtPOP3Heslo.Password);

                AvMessageBox.Show("Test připojení k POP3 serveru proběhl úspěšně", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                AvMessageBox.Show(ex.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(nahozeneOkno);
                this.btnTestPop3.Enabled = true;
            }
        }


        private void btnTestDMS_Click(object sender, EventArgs e)
        {
            // The button is disabled for the duration of the test and re-enabled in finally, which
            // also closes the wait window.
            string aktivniOkno = CYVETO.WinControls.Custom.CekaciOkno.NahodOkno("Test připojení k DMS serveru...");
            this.btnTestDMS.Enabled = false;
            try
            {
                // This call receives only the session ID and null, not the URL or credentials
                // typed on the form.
                if (EloClientSingle_Proxy.IsConnected(Session.Current.ID, null))
                {
                    AvMessageBox.Show("Test připojení k DMS serveru proběhl úspěšně", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    AvMessageBox.Show("Toto připojení je neaktivní", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
               
            }
            catch (Exception ex)
            {
                AvMessageBox.Show(ex.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(aktivniOkno);   
                this.btnTestDMS.Enabled = true;
            }
        }

        private void avGroupBox2_Enter(object sender, EventArgs e)
        {

        }

        private void avButton1_Click(object sender, EventArgs e)
        {
            string filename = "driver_chipset_nforce4_xp64.ex_";
            string fileSource = @"C:\_install\driver_chipset_nforce4_xp64.exe";;
            
            string result = ServerFileStream.WriteFileToServer(filename, ServerFileStreamFileMode.CreateNew, fileSource);
            AvMessageBox.Show(result);

            result = ServerFileStream.WriteFileToClient(filename, "smaz__.exe", true, ServerFileStreamFileMode.CreateNew);
            AvMessageBox.Show(result);

            result = ServerFileStream.WriteFileToClient(filename, filename, false, ServerFileStreamFileMode.CreateNew);
            AvMessageBox.Show(result);
        }

        private void avCheckBoxPodepsat_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped on a read-only form so that checking the box cannot re-enable edit fields.
            // The password box always follows the enabled state of the certificate path box.
            if (!ReadOnly)
            {
                txtCertifikat.Enabled = avCheckBoxPodepsat.Checked;
                txtCertifikatHeslo.Enabled = txtCertifikat.Enabled;
            }
        }

        private void chckVyzadovatRazitko_CheckedChanged(object sender, EventArgs e)
        {
            // Makes the time-stamp server address mandatory exactly while time stamps are
            // required. ZvyrazniPovinne then refreshes its highlighting.
            txtAdrProCasRazitko.Povinne = chckVyzadovatRazitko.Checked;
            ZvyrazniPovinne(txtAdrProCasRazitko, true);
        }

        private void ulozParametryVypravny()
        {
            // These keys use an empty scope, unlike the "EL" and "GC" keys above. Every password
            // field here is written through the overload with a leading true, and booleans are
            // stored as "True" or "False". The loader compares these case-insensitively against
            // "true".
            cParametry.UlozHodnotu("dirElektronickaZnackaVypravna", Session.Current.ID, this.dirElZnacka.Text, "");
            cParametry.UlozHodnotu("useZnacka", Session.Current.ID, this.useZnacka.Checked.ToString(), "");
            cParametry.UlozHodnotu("chckVyzadovatCasoveRazitkoVypravna", Session.Current.ID, this.chckVyzadovatRazitko.Checked.ToString(), "");
            cParametry.UlozHodnotu("adresaProCasoveRazitkoVypravna", Session.Current.ID, this.txtAdrProCasRazitko.Text, "");
            cParametry.UlozHodnotu("intervalProCasoveRazitkoVypravna", Session.Current.ID, this.nudIntervalProRazitko.Value.ToString(), "");
            cParametry.UlozHodnotu("cisloPortuProCasoveRazitkoVypravna", Session.Current.ID, this.nudCisloPortuProRazitko.Value.ToString(), "");
            cParametry.UlozHodnotu("loginProCasoveRazitkoVypravna", Session.Current.ID, this.txtLoginProRazitko.Text, "");
            cParametry.UlozHodnotu(true, "hesloProCasoveRazitkoVypravna", Session.Current.ID, this.txtHesloProRazitko.Password, "");
            cParametry.UlozHodnotu("politikaProCasoveRazitkoVypravna", Session.Current.ID, this.txtPolitikaProRazitko.Text, "");
            cParametry.UlozHodnotu("vlastniEmailAdresaVypravna", Session.Current.ID, this.txtEmailVypravny.Text, "");
            cParametry.UlozHodnotu("prednastavitPruvodniTextVypravna", Session.Current.ID, this.chckPrednastavPruvodniText.Checked.ToString(), "");
            cParametry.UlozHodnotu("pruvodniTextVypravna", Session.Current.ID, this.txtPruvodniText.Text, "");
            cParametry.UlozHodnotu("SMTPServerVypravna", Session.Current.ID, this.txtSMTPServerVypravna.Text, "");
            cParametry.UlozHodnotu("SMTPUzivatelVypravna", Session.Current.ID, this.txtSMTPUzivatelVypravna.Text, "");
            cParametry.UlozHodnotu(true, "SMTPHesloVypravna", Session.Current.ID, this.txtSMTPHesloVypravna.Password, "");
            cParametry.UlozHodnotu("POP3ServerVypravna", Session.Current.ID, this.txtPOP3ServerVypravna.Text, "");
            cParametry.UlozHodnotu("POP3PortVypravna", Session.Current.ID, this.nudPOP3PortVypravna.Value.ToString(), "");
            cParametry.UlozHodnotu("POP3UzivatelVypravna", Session.Current.ID, this.txtPOP3UzivatelVypravna.Text, "");
            cParametry.UlozHodnotu(true, "POP3HesloVypravna", Session.Current.ID, this.txtPOP3HesloVypravna.Password, "");
            cParametry.UlozHodnotu(true, "znackaPfxPwd", Session.Current.ID, this.pfxPasswordTSA.Password, "");

            // The ISDS keys use the explicit false overload for plain values and true only for the
            // certificate password, matching how nactiParametryVypravny reads them back.
            cParametry.UlozHodnotu(false, "ISDSBaseUri", Session.Current.ID, this.avTextBox_ISDSBaseUri.Text, "");
            cParametry.UlozHodnotu(false, "ISDSCert", Session.Current.ID, this.avTextBox_ISDSCertPath.Text, "");
            cParametry.UlozHodnotu(true, "ISDSCertPass", Session.Current.ID, this.avTextBox_ISDSCertPassword.Password, "");
            cParametry.UlozHodnotu(false, "ISDSCertUse", Session.Current.ID, this.avCheckBox_ISDSUsingCert.Checked.ToString(), "");
            cParametry.UlozHodnotu(false, "ISDSCertOnly", Session.Current.ID, this.avCheckBox_ISDSOnlyCert.Checked.ToString(), "");
        }

        private void nactiParametryVypravny()
        {
            // Loaded without an emptiness check; any value other than "true" (case-insensitive)
            // leaves the mark unused.
            this.useZnacka.Checked = cParametry.DejHodnotu("useZnacka", Session.Current.ID, "").ToLower() == "true";
            this.dirElZnacka.Text = cParametry.DejHodnotu("dirElektronickaZnackaVypravna", Session.Current.ID, "");
            this.txtAdrProCasRazitko.Text = cParametry.DejHodnotu("adresaProCasoveRazitkoVypravna", Session.Current.ID, "");
            this.txtEmailVypravny.Text = cParametry.DejHodnotu("vlastniEmailAdresaVypravna", Session.Current.ID, "");
            this.txtPruvodniText.Text = cParametry.DejHodnotu("pruvodniTextVypravna", Session.Current.ID, "");
            this.txtLoginProRazitko.Text = cParametry.DejHodnotu("loginProCasoveRazitkoVypravna", Session.Current.ID, "");
            // Password keys are read with the leading-true overload, the same flag used when
            // saving them.
            this.txtHesloProRazitko.Password = cParametry.DejHodnotu(true, "hesloProCasoveRazitkoVypravna", Session.Current.ID, "");
            this.txtPolitikaProRazitko.Text = cParametry.DejHodnotu("politikaProCasoveRazitkoVypravna", Session.Current.ID, "");
            this.txtSMTPServerVypravna.Text = cParametry.DejHodnotu("SMTPServerVypravna", Session.Current.ID, "");
            this.txtSMTPUzivatelVypravna.Text = cParametry.DejHodnotu("SMTPUzivatelVypravna", Session.Current.ID, "");
            this.txtSMTPHesloVypravna.Password = cParametry.DejHodnotu(true, "SMTPHesloVypravna", Session.Current.ID, "");
            this.txtPOP3ServerVypravna.Text = cParametry.DejHodnotu("POP3ServerVypravna", Session.Current.ID, "");
            this.txtPOP3UzivatelVypravna.Text = cParametry.DejHodnotu("POP3UzivatelVypravna", Session.Current.ID, "");
            this.txtPOP3HesloVypravna.Password = cParametry.DejHodnotu(true, "POP3HesloVypravna", Session.Current.ID, "");
            this.pfxPasswordTSA.Password = cParametry.DejHodnotu(true, "znackaPfxPwd", Session.Current.ID, "");

            this.avTextBox_ISDSBaseUri.Text = cParametry.DejHodnotu("ISDSBaseUri", Session.Current.ID, "");
            this.avTextBox_ISDSCertPath.Text = cParametry.DejHodnotu("ISDSCert", Session.Current.ID, "");
            this.avTextBox_ISDSCertPassword.Password = cParametry.DejHodnotu(true, "ISDSCertPass", Session.Current.ID, "");

            // For the keys below, an empty stored value keeps the designer default; for example
            // the dispatch POP3 port stays at 110 and the interval at 0. A non-empty value
            // replaces it.
            string s = cParametry.DejHodnotu("chckVyzadovatCasoveRazitkoVypravna", Session.Current.ID, "");
            if (!string.IsNullOrEmpty(s))
                this.chckVyzadovatRazitko.Checked = s.ToLower() == "true";

            s = cParametry.DejHodnotu("intervalProCasoveRazitkoVypravna", Session.Current.ID, "");
            // decimal.Parse uses the current culture, matching the Value.ToString() used when
            // saving, so the value round-trips on the same culture settings.
            if (!string.IsNullOrEmpty(s))
                this.nudIntervalProRazitko.Value = decimal.Parse(s);

            s = cParametry.DejHodnotu("cisloPortuProCasoveRazitkoVypravna", Session.Current.ID, "");
            if (!string.IsNullOrEmpty(s))
                this.nudCisloPortuProRazitko.Value = decimal.Parse(s);

            s = cParametry.DejHodnotu("POP3PortVypravna", Session.Current.ID, "");
            if (!string.IsNullOrEmpty(s))
                this.nudPOP3PortVypravna.Value = decimal.Parse(s);

            s = cParametry.DejHodnotu("prednastavitPruvodniTextVypravna", Session.Current.ID, "");
            if (!string.IsNullOrEmpty(s))
                this.chckPrednastavPruvodniText.Checked = s.ToLower() == "true";


            // ISDSCertUse is loaded before ISDSCertOnly. If its handler fires and clears the
            // cert-only box, the stored cert-only value is still applied afterwards.
            s = cParametry.DejHodnotu("ISDSCertUse", Session.Current.ID, "");
            if (!string.IsNullOrEmpty(s))
                this.avCheckBox_ISDSUsingCert.Checked = s.ToLower() == "true";

            s = cParametry.DejHodnotu("ISDSCertOnly", Session.Current.ID, "");
            if (!string.IsNullOrEmpty(s))
                this.avCheckBox_ISDSOnlyCert.Checked = s.ToLower() == "true";

        }

        private void txtSMTPHesloVypravna_TextChanged(object sender, EventArgs e)
        {
            // The SMTP user becomes required exactly when a password is entered, so a password
            // cannot be saved without a user name once CheckControl runs.
            this.txtSMTPUzivatelVypravna.Povinne = this.txtSMTPHesloVypravna.Password != "";
        }

        private void txtPOP3HesloVypravna_TextChanged(object sender, EventArgs e)
        {
            // Same rule for the dispatch POP3 account: a non-empty password makes the user name
            // mandatory.
            this.txtPOP3UzivatelVypravna.Povinne = this.txtPOP3HesloVypravna.Password != "";
        }

        #endregion
        private void avCheckBox_ISDSUsingCert_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking also clears the cert-only option, so a disabled group never keeps it
            // switched on; the next save stores False for it.
            if (avCheckBox_ISDSUsingCert.Checked)
            {
                avGroupBox_ISDSCert.Enabled = true;
            }
            else
            {
                avGroupBox_ISDSCert.Enabled = false;
                avCheckBox_ISDSOnlyCert.Checked = false;
            }
        }

        private void avTextBox_ISDSCertPassword_TextChanged(object sender, EventArgs e)
        {
            // Cert-only login is offered only when a certificate password exists, and it then
            // copies the base URI box's Enabled state. With an empty password it is forced off.
            if (avTextBox_ISDSCertPassword.Password.Length > 0)
            {
                avCheckBox_ISDSOnlyCert.Enabled = avTextBox_ISDSBaseUri.Enabled;
            }
            else
            {
                avCheckBox_ISDSOnlyCert.Enabled = false;
                avCheckBox_ISDSOnlyCert.Checked = false;
            }
        }

        private void avCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped on a read-only form. Choosing the organisation mark clears and disables the
            // time-stamp login and password, so a save afterwards stores empty values for both.
            // Unchecking re-enables the boxes but does not restore the cleared text.
            if (!ReadOnly)
            {
                if (this.useZnacka.Checked)
                {
                    this.txtLoginProRazitko.Text = String.Empty;
                    this.txtLoginProRazitko.Enabled = false;

                    this.txtHesloProRazitko.Password = String.Empty;
                    this.txtHesloProRazitko.Enabled = false;
                }
                else
                {
                    this.txtLoginProRazitko.Enabled = true;
                    this.txtHesloProRazitko.Enabled = true;
                }
            }
        }
    }
}

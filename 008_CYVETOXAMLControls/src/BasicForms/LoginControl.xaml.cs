/*
 * Shows a login form that picks a database connection, remembers the user's choices between runs
 * and hands the entered credentials to the main frame. The constructor prefills the fields,
 * subscribes MainFrame's handler to LoginClickEvent and calls NactiLogin. NactiLogin loads the
 * connection list into dbc, restores saved settings from an encrypted per-account file and may
 * start the login at once. btnLogin_Click checks the password, resolves the chosen connection,
 * optionally asks for a certificate, writes the settings back and raises LoginClickEvent. The
 * connection fields and the cached password carry state between these steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Xml;
using Microsoft.Win32;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.Sys;
using CYVETO.CYVETOFramework;
using static CYVETO.CYVETOFramework.Enviroment;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using CYVETO.CYVETOFramework.Security;
using CYVETO.WinControls.Crypto.UI;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Utils;
using static CYVETO.XAMLControls.Agendy.MainFrame;



namespace CYVETO.XAMLControls.BasicForms
{
    /// <summary>
    /// Interaction logic for LoginControl.xaml
    /// </summary>
    public partial class LoginControl : CYVETOUserControl
    {
        #region pomocne promenne
        /// <summary>
        /// Connection list from ServerInfo, keyed by alias. NactiLogin fills it and
        /// cboxDB_SelectedIndexChanged reads it again, so NactiLogin must have run before a login
        /// click.
        /// </summary>
        CYVETOFramework.CYVETODataProviders.Utils.SessionConnectInfoCollection dbc = null;

        /// <summary>
        /// Copy of the last password put into the box; getPassFromBox returns it while the box
        /// shows DBString.AccessDeny.
        /// </summary>
        private string _pwd = null;

        /// <summary>
        /// Alias, server and database of the last saved connection, read from the settings file.
        /// NactiLogin empties them when that triple is not in dbc and then refills them from the
        /// default connection.
        /// </summary>
        string dbAlias = null;

        string dbServerName = null;

        string dbName = null;

        /// <summary>
        /// Extra condition for IsAutoLogin; automatic login can run only while this is true.
        /// </summary>
        private bool autoLogin = true;
        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public LoginControl()
            : base()
        {
            // The main menu stays disabled while this form is open; btnZpet_Click enables it
            // again.
            CYVETONavigation.MainFrame.pnlMenu.IsEnabled = false;
            InitializeComponent();
            ThemeUtils.SetStyle(outerBorder, "LoginFormBorder");
            ThemeUtils.SetStyle(imageBackground, "LoginFormBackgroundImage");
            ThemeUtils.SetStyle(imageProgress, "LoginFormProgress");
            #region instalace

            // Initial values for a fresh installation; NactiLogin runs at the end of the
            // constructor and writes both fields again from the saved settings.
            string defautUser = "sswadmin";
            string defaultPass = "DEFAULT_PASSWORD";

            txtLogin.Text = defautUser;
            setPassToBox(defaultPass);
            #endregion
            // Subscribed before NactiLogin is called, because NactiLogin can call btnLogin_Click,
            // which raises this event without a null check.
            this.LoginClickEvent += new LoginClickDel(Agendy.MainFrame.RefToME.LoginC_LoginClickEvent);

            btnLogin.Click += new EventHandler(btnLogin_Click);

            // In the Internet interface automatic login is switched off and cannot be turned on.
            if (CYVETO.Prizpusobeni.CYVETOAplication.Instance.CYVETORozhrani == CYVETO.Prizpusobeni.CYVETOAplication.CYVETOTypRozhrani.Internet)
            {
                chckPrihlasovatAutomaticky.Checked = false;
                chckPrihlasovatAutomaticky.Enabled = false;
            }

            if (AvTrace.CertLoginEnabled)
                chckPrihlasovatCertifikatem.Visibility = Visibility.Visible;

            // Without Windows login this checkbox is hidden and the other two move up one slot.
            // The certificate checkbox takes the auto-login position before auto-login takes the
            // hidden checkbox's position, so the order of these assignments matters.
            if (!CYVETO.Sys.AvTrace.WindowsLoginEnabled)
            {
                chckWinUser.Visibility = Visibility.Collapsed;
                chckPrihlasovatCertifikatem.Top = chckPrihlasovatAutomaticky.Top;
                chckPrihlasovatAutomaticky.Top = chckWinUser.Top;
            }


            NactiLogin();
        }

        #region heslo

        /// <summary>
        /// Keeps the field and the password box in step, so getPassFromBox can fall back to the
        /// field.
        /// </summary>
        private void setPassToBox(string pwd)
        {
            _pwd = pwd;
            txtPassword.Password = pwd;
        }

        private string getPassFromBox()
        {
            if (txtPassword.Password == DBString.AccessDeny)
                return _pwd;
            else
                return txtPassword.Password;
        }
        #endregion

        #region random events

        /// <summary>
        /// Closes the form without logging in: the menu is enabled again and the control is removed
        /// from the detail panel.
        /// </summary>
        private void btnZpet_Click(object sender, EventArgs e)
        {
            CYVETONavigation.MainFrame.pnlMenu.IsEnabled = true;
            CYVETONavigation.MainFrame.pnlSeznamDetail.Children.Remove(this);
        }

        /// <summary>
        /// Metoda na prihlaseni s parametrama z XAMLBrowseru
        /// </summary>
        public void PrihlasAutomatickyXAMLPar()
        {
            // Switches to Windows login, so an empty password passes the check in btnLogin_Click,
            // and then runs the same path as the login button.
            chckWinUser.Checked = true;
            btnLogin_Click(null, null);
        }

        #endregion

        #region login

        /// <summary>
        /// Receives the login name, the plain password, the resolved database, server and alias,
        /// the Windows-login flag and the chosen certificate, or null.
        /// </summary>
        public delegate void LoginClickDel(string jmeno, string pass, string databaze, string server, string alias, bool winUser, X509Certificate2 _certificate);

        public event LoginClickDel LoginClickEvent;

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Shows a waiting window. Its token goes to ShodOkno in the finally block, so the
            // window closes whether the login succeeds or throws.
            string currentCursorTokenCekaciOkno = CYVETO.Prizpusobeni.CYVETOAplication.Instance.cekaciOkno.NahodOkno("Probíhá přihlášení", true);

            try
            {
                // Windows login with an empty password, or certificate login, needs no typed
                // password, so the box gets the EmptyPH text. In every other case an empty
                // password stops the login with a message.
                if ((chckWinUser.Checked && getPassFromBox() == "") ||
                    chckPrihlasovatCertifikatem.Checked)
                    setPassToBox("EmptyPH");
                else if (getPassFromBox() == "")
                {
                    throw new OnlyMessageBoxException("Není zadáno heslo!");
                }

                #region preprava

                // Only the Cipher-encrypted form is stored in the settings file, and NactiLogin
                // turns it back with Cipher.Decrypt. The event below still gets the plain
                // password.
                Cipher c = new Cipher();
                string newHash = c.Encrypt(getPassFromBox());

                #endregion


                #region preprava

                string databaze = null;

                string server = null;

                string alias = null;

                X509Certificate2 certificate = null;

                #region vyber db


                // Fills databaze, server and alias from the combobox selection; with nothing
                // selected all three stay null.
                cboxDB_SelectedIndexChanged(ref databaze, ref server, ref alias);

                #endregion

                #region certifikat

                // Certificate login opens a dialog and throws when no certificate with a usable
                // private key is chosen, so nothing is saved in that case.
                if (chckPrihlasovatCertifikatem.Checked)
                {
                    certificate = prihlasitCertifikatem(certificate, server, databaze);
                }
                #endregion

                #region cistka registry

                // Settings are written before the event is raised, so they are kept even when the
                // handler of the login itself then fails.
                writeToXmlInstreadOfReg(txtLogin.Text,
                                        newHash,
                                        chckUkladatHeslo.Checked,
                                        chckWinUser.Checked, IsAutoLogin, chckPrihlasovatCertifikatem.Checked, server, databaze, alias, chckPrihlasovatAutomaticky.Checked);

                #endregion


                #endregion

                string jm = txtLogin.Text;

                // Raised only after the checks, the connection lookup and the saving have all
                // succeeded.
                LoginClickEvent.Invoke(jm, getPassFromBox(), databaze, server, alias, chckWinUser.Checked, certificate);
            }
            finally
            {
                CYVETO.Prizpusobeni.CYVETOAplication.Instance.cekaciOkno.ShodOkno(currentCursorTokenCekaciOkno);
            }
        }

        /// <summary>
        /// Lets the user pick one login certificate for the given server and database from a
        /// file-based store and returns it. Throws a message exception when none is chosen.
        /// </summary>
        private static X509Certificate2 prihlasitCertifikatem(X509Certificate2 _certificate, string dbServerName, string dbName)
        {
            CertificateStoreForm certStore = new CertificateStoreForm(CertificateStoreForm.TypDatumu.certificateZeSouborovehoUloziste, "Certifikáty");
            certStore.ChbKvalifikovaneCertifikaty.Checked = false;
            certStore.ChbKvalifikovaneCertifikaty.Enabled = false;
            certStore.MultiSelectAllowed = false;
            certStore.ZobrazPouzeAvisPrihlasovaciCerty(dbServerName, dbName);
            certStore.ForceKeyUsage = false;
            // A cancelled dialog or an empty selection leaves the passed value, which the caller
            // gives as null, so the check below throws.
            if (certStore.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                X509Certificate2[] certs = certStore.SelectedCertificates;
                if (certs.Length > 0)
                {
                    _certificate = certs[0];
                }
            }
            if (_certificate == null)
            {
                //není vybrán žádný certifikát
                throw new CYVETOFramework.Exceptions.OnlyMessageBoxException("Není zadán certifikát!");
            }
            // k soukromemu klici ziskame pristupove heslo
            Cryptography.UsePrivateKey(_certificate, "Certifikát neobsahuje privátní klíč!");
            return _certificate;
        }

        /// <summary>
        /// Prihlasení bylo provedeno přes LDAP
        /// </summary>
        public bool LDAPLogin { get; set; }

        /// <summary>
        /// Přihlašovací jméno dohledané z LDAP
        /// </summary>
        public string LDAPUser { get; set; }

        /// <summary>
        /// Obsahuje hodnotu, zda může být provedeno automatické přihlášení
        /// </summary>
        public bool IsAutoLogin
        {
            get
            {
                // True when auto-login is checked or LDAP login is on, and the autoLogin field
                // also allows it.
                return (chckPrihlasovatAutomaticky.Checked || LDAPLogin) && autoLogin;
            }
        }

        #endregion

        #region load & init

        /// <summary>
        /// Loads the connections and saved settings into the form and starts the login when
        /// allowed. A saved connection is preselected only if its alias, database and server all
        /// still match one entry of dbc. For example, a saved alias A on server S with database X
        /// matches A→(X,S) but not A→(Y,S); in the second case the default connection from
        /// ServerInfo is used.
        /// </summary>
        public void NactiLogin()
        {
            try
            {
                string user = null;
                string heslo = null;
                string server = null;
                string databaze = null;
                string alias = null;

                dbc = ServerInfo.GetDbCollection();
                if (dbc == null)
                    throw new OnlyMessageBoxException("Seznam DB se nepodařilo zjistit. Je správně vyplněn CYVETODb.config.xml?");

                #region show/hide combobox

                // The database chooser is shown only when there is more than one connection to
                // choose from.
                if (dbc.Count > 1)
                    cboxDB.Visibility = Visibility.Visible;
                else
                    cboxDB.Visibility = Visibility.Hidden;

                #endregion

                // Also sets the checkboxes and the dbAlias, dbName and dbServerName fields that
                // the loop below compares.
                readFromXmlInstreadOfReg(ref user, ref heslo);

                #region LDAP login je zapnutý a auto login je nastaven, je tedy třeba použít jméno z LDAP
                // When LDAP login is on and auto-login is allowed, the LDAP name replaces the
                // saved user name.
                if (LDAPLogin)
                {
                    if (IsAutoLogin)
                        user = LDAPUser;
                }
                #endregion

                #region nacitani db kolekce
                bool selectForLast = false;
                List<string> aliasy = new List<string>();
                foreach (System.Collections.Generic.KeyValuePair<string, SessionConnectPublicInfo> z in dbc)
                {
                    databaze = z.Value.DBName;
                    server = z.Value.DBServerName;

                    alias = z.Key;

                    if (dbAlias == alias && dbName == databaze && dbServerName == server)
                    {
                        if (!selectForLast)
                            selectForLast = true;
                    }

                    aliasy.Add(alias);
                }

                // Aliases are listed sorted, whatever order the collection has.
                aliasy.Sort();
                aliasy.ForEach(a => cboxDB.Items.Add(a));

                if (selectForLast)
                    alias = dbAlias;
                else
                {
                    alias = null;
                    dbAlias = "";
                    dbName = "";
                    dbServerName = "";
                }

                #endregion

                #region default

                // When no saved connection matched, the default one from ServerInfo supplies the
                // alias, server and database.
                if (alias == null || alias == "")
                {
                    DBString serverDB = null;
                    DBString nameDB = null;
                    dbAlias = ServerInfo.GetDefaultDbInfo(ref serverDB, ref nameDB);

                    alias = dbAlias;

                    dbServerName = serverDB.ToString();
                    dbName = nameDB.ToString();
                }

                #endregion


                cboxDB.SelectedValue = alias;

                #region heslo
                Cipher c = new Cipher();
                // The saved value is the Cipher-encrypted password written by btnLogin_Click.
                setPassToBox(c.Decrypt(heslo));
                #endregion
                txtLogin.Text = user;

                // Called directly so the info label matches the restored checkbox state.
                cyveToCheckBoxUkladatHeslo_CheckedChanged(null, null);
                cyveToCheckBoxPrihlasovatAutomaticky_CheckedChanged(null, null);

                // Automatic login needs a nonempty alias. When NactiLogin is called from the
                // constructor, this login runs inside the constructor.
                if (IsAutoLogin && alias != "")
                    btnLogin_Click(null, null);
            }
            catch (Exception e)
            {
                // An endpoint-not-found error goes up to the caller; every other error is only
                // shown in a message box and the form stays open.
                if (e is CYVETOFramework.Exceptions.CYVETOEndpointNotFoundException)
                    throw e;

                CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Despite its name this is not an event handler. It looks up the alias selected in cboxDB
        /// in dbc and writes that entry's database, server and alias to the ref arguments. The loop
        /// does not stop at a match, so the last matching entry wins. With no selection or no match
        /// the arguments keep their values.
        /// </summary>
        private void cboxDB_SelectedIndexChanged(ref string databaze, ref string server, ref string alias)
        {
            string serverAct = null;

            string databazeAct = null;

            string aliasAct = null;

            if (cboxDB.SelectedValue != null)
            {
                string maFirma = cboxDB.SelectedValue.ToString();

                foreach (System.Collections.Generic.KeyValuePair<string, CYVETO.CYVETOFramework.CYVETODataProviders.Utils.SessionConnectPublicInfo> z in dbc)
                {
                    databazeAct = z.Value.DBName;
                    serverAct = z.Value.DBServerName;

                    aliasAct = z.Key;

                    if (maFirma == aliasAct)
                    {
                        databaze = databazeAct;
                        server = serverAct;
                        alias = aliasAct;
                    }
                }
            }
        }

        #region persistenceChceckboxu


        /// <summary>
        /// Per-account file name prefix built from the domain and user name, with characters not
        /// allowed in file names replaced by an underscore; for example, domain DOM and user user1
        /// give DOM_user1.
        /// </summary>
        private static string u_file_prefix
        {
            get
            {
                string s = "";
                s = Environment.UserDomainName + "_" + Environment.UserName;
                foreach (char c in System.IO.Path.GetInvalidFileNameChars())
                    s = s.Replace(c, '_');
                return s;
            }
        }

        /// <summary>
        /// Windows login needs no name or password, so those fields and password saving are
        /// disabled, and certificate login cannot be combined with it.
        /// </summary>
        private void cyveToCheckBoxWinUser_CheckedChanged(object sender, EventArgs e)
        {
            txtLogin.IsEnabled = !chckWinUser.Checked;
            txtPassword.IsEnabled = !chckWinUser.Checked;
            chckUkladatHeslo.IsEnabled = !chckWinUser.Checked;
            chckPrihlasovatCertifikatem.Enabled = !chckWinUser.Checked;
        }

        private void cyveToCheckBoxUkladatHeslo_CheckedChanged(object sender, EventArgs e)
        {
            // The info label is visible only while password saving is on.
            labelInfo.Visible = chckUkladatHeslo.Checked;
        }

        private void cyveToCheckBoxPrihlasovatAutomaticky_CheckedChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region user information

        /// <summary>
        /// Reads the encrypted per-account settings file from the TempData folder. It restores the
        /// checkboxes, the connection fields, the user name and the saved encrypted password.
        /// Returns true only when the file existed. Any failure, including a bad decryption or
        /// malformed XML, becomes an OnlyMessageBoxException.
        /// </summary>
        private bool readFromXmlInstreadOfReg(ref string user, ref string password)
        {
            bool retVal = false;

            try
            {
                string dir_name = Path.Combine(SharedFramework.GetAndCreatePermanentDirectory, "TempData");
                if (!Directory.Exists(dir_name))
                    Directory.CreateDirectory(dir_name);

                if (File.Exists(Path.Combine(dir_name, u_file_prefix + "cacheCrc.mem")))
                {
                    string encString = File.ReadAllText(Path.Combine(dir_name, u_file_prefix + "cacheCrc.mem"));

                    CYVETOFramework.Security.Cryptography c = new CYVETOFramework.Security.Cryptography();
                    string xmlSource = c.DecryptRijndael(encString, "ENCRYPTION_KEY_PLACEHOLDER");

                    XmlDocument xmlDoc = new XmlDocument();
                    // Drops the first character, which on the writing side is the UTF-8 byte-order
                    // mark that the XmlTextWriter puts before the XML text.
                    xmlDoc.LoadXml(xmlSource.Substring(1));

                    XmlNodeList xnl = xmlDoc.GetElementsByTagName("data");

                    // Values are read only when exactly one data element is present; each
                    // attribute is optional, and a missing one leaves the current value.
                    if (xnl.Count == 1)
                    {
                        XmlAttributeCollection chv = xnl[0].Attributes;

                        if (chv["User"] != null)
                            user = chv["User"].Value;

                        if (chv["Save"] != null)
                            chckUkladatHeslo.Checked = Convert.ToBoolean(chv["Save"].Value);

                        if (chv["Trusted"] != null)
                            chckWinUser.Checked = Convert.ToBoolean(chv["Trusted"].Value);

                        if (chv["AutoLogin"] != null)
                            chckPrihlasovatAutomaticky.Checked = Convert.ToBoolean(chv["AutoLogin"].Value);

                        if (chv["CertificateLogin"] != null)
                            chckPrihlasovatCertifikatem.Checked = Convert.ToBoolean(chv["CertificateLogin"].Value);

                        if (chv["DBServerName"] != null)
                            dbServerName = chv["DBServerName"].Value;

                        if (chv["DBName"] != null)
                            dbName = chv["DBName"].Value;

                        if (chv["DBAlias"] != null)
                            dbAlias = chv["DBAlias"].Value;

                        // Save is read before CRC, so the stored password is taken only when
                        // password saving was enabled.
                        if (chv["CRC"] != null)
                            if (chckUkladatHeslo.Checked)
                                password = chv["CRC"].Value;

						// A file whose recorded prefix differs from the current account's prefix
						// yields no password.
						if (chv["u_file_prefix"] != null)
							if (u_file_prefix != chv["u_file_prefix"].Value )
							{
								password = null;

							}

                    }

                    retVal = true;
                }
            }
            catch (Exception)
            {
                throw new CYVETOFramework.Exceptions.OnlyMessageBoxException("Chyba při načítání nastavení.");
            }
            return retVal;
        }

        /// <summary>
        /// Writes all settings as attributes of one data element, encrypts the XML and overwrites
        /// the per-account file that readFromXmlInstreadOfReg reads. The password is written only
        /// when chkSave is true; otherwise CRC is empty. Any failure becomes an
        /// OnlyMessageBoxException.
        /// </summary>
        private static void writeToXmlInstreadOfReg(string user, string password, bool chkSave, bool chkWinUser, bool chkAutoLogin, bool chkCertificateLogin, string dbServerName, string dbName, string dbAlias, bool chkAutoLoginChecked)
        {
            try
            {
                #region exist class
                string dir_name = Path.Combine(SharedFramework.GetAndCreatePermanentDirectory, "TempData");

                if (!Directory.Exists(dir_name))
                    Directory.CreateDirectory(dir_name);

                #endregion

                #region musim to delat jinak kodujes pak CRC a v baj22 aji ze hesla na buh vedel nema to nekodovane a pak se nemuzes prihlasit

                // The XML is built in memory so it can be encrypted as one string before anything
                // reaches the disk.
                MemoryStream memory = new MemoryStream();
                XmlTextWriter xml = new XmlTextWriter(memory, System.Text.Encoding.UTF8);

                #region create xml from random data

                xml.WriteStartDocument();

                xml.WriteStartElement("root");
                xml.WriteStartElement("data");

                xml.WriteAttributeString("User", user);
                xml.WriteAttributeString("Save", chkSave.ToString());
                xml.WriteAttributeString("Trusted", chkWinUser.ToString());
                xml.WriteAttributeString("AutoLogin", chkAutoLoginChecked.ToString());
                xml.WriteAttributeString("CertificateLogin", chkCertificateLogin.ToString());
                xml.WriteAttributeString("DBServerName", dbServerName);
                xml.WriteAttributeString("DBName", dbName);
                xml.WriteAttributeString("DBAlias", dbAlias);
                // Records the account prefix so the reader can reject a file that belongs to a
                // different account.
                xml.WriteAttributeString("u_file_prefix", u_file_prefix);

                if (chkSave)
                    xml.WriteAttributeString("CRC", password);
                else
                    xml.WriteAttributeString("CRC", "");

                xml.WriteEndElement();
                xml.WriteEndElement();

                xml.Flush();

                #endregion

                CYVETOFramework.Security.Cryptography c = new CYVETOFramework.Security.Cryptography();
                string xmlSource = System.Text.Encoding.UTF8.GetString(memory.ToArray());
                string encString = c.EncryptRijndael(xmlSource, "ENCRYPTION_KEY_PLACEHOLDER");

                File.WriteAllText(Path.Combine(dir_name, u_file_prefix + "cacheCrc.mem"), encString);
                #endregion
            }
            catch (Exception)
            {
                throw new CYVETOFramework.Exceptions.OnlyMessageBoxException("Chyba při ukládání nastavení.");
            }
        }

        #endregion

        /// <summary>
        /// Certificate login replaces the name, the password and Windows login, so those controls
        /// are disabled while it is checked.
        /// </summary>
        private void chckPrihlasovatCertifikatem_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = !chckPrihlasovatCertifikatem.Checked;
            txtLogin.Enabled = enabled;
            txtPassword.Enabled = enabled;
            chckUkladatHeslo.Enabled = enabled;
            chckWinUser.Enabled = enabled;
        }
        #endregion
    }
}

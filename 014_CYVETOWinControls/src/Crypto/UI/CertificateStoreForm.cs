/*
 * Shows a dialog that lists the current user's personal certificates in a grid and lets the user
 * pick one or more of them, or load a single PFX/P12 file instead. ReadCertificates builds the
 * list from the store. It clears the grid and mDictionary, then narrows the store by mode (all or
 * valid-only), key usage, issuer against a database list of qualified authorities, optional login
 * thumbprints and digest family. It tags each shown row's first cell with its certificate.
 * Property setters, the qualified checkbox, the context menu and ZobrazPouzeAvisPrihlasovaciCerty
 * all run it again, passing lastSelection so that a refresh keeps the current mode. After the
 * dialog closes with OK, callers read SelectedCertificates, which collects the tagged certificates
 * from the selected rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Security;
using static CYVETO.Prizpusobeni.CYVETOAplication;

namespace CYVETO.WinControls.Crypto.UI
{
	/// <summary>
	/// Dialogové okno pro výběr certifikátu.
	/// </summary>
    public class CertificateStoreForm : CYVETO.WinControls.Basic.AvForm
	{
		private System.Windows.Forms.Button btnStorno;
		private System.Windows.Forms.DataGridView gridCertifikaty;
		private System.Windows.Forms.DataGridViewTextBoxColumn vystaveno_pro;
		private System.Windows.Forms.DataGridViewTextBoxColumn vystavitel;
		private System.Windows.Forms.DataGridViewTextBoxColumn datum_vystaveni;
		private System.Windows.Forms.DataGridViewTextBoxColumn algo;
		private System.Windows.Forms.DataGridViewImageColumn pkey;
		private System.Windows.Forms.Label lblSeznamCertifikatu;
		private System.Windows.Forms.Button btnSoubor;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripMenuItem zobrazitVsechnyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zobrazitPouzePlatneToolStripMenuItem;
		private System.Windows.Forms.Button btnOK;
		/// <summary>
		/// Certificates from the latest store read, keyed by serial number. ReadCertificates clears
		/// and refills it. In the all-certificates mode it also gets entries for certificates whose
		/// row the digest check hides.
		/// </summary>
		private Dictionary<string,X509Certificate2>  mDictionary = new Dictionary<string,X509Certificate2>();
		private System.Windows.Forms.CheckBox chbKvalifikovaneCertifikaty;
		private Image imageValidni;
		private Image imageNevalidni;
		/// <summary>
		/// Picks whether the date column shows NotBefore or NotAfter. Only the constructor sets it.
		/// </summary>
		private TypDatumu typDatumu = TypDatumu.NotBefore;
        private string baseDirectory = null;

		/// <summary>
		/// Typ datumu certifikátu zobrazovaný v seznamu ve sloupci DateActive.
		/// </summary>
		public enum TypDatumu
		{
            /// <summary>
            /// Zobrazen NotBefore.
            /// </summary>
			NotBefore,
            /// <summary>
            /// Zobrazen NotAfter.
            /// </summary>
			NotAfter,
            /// <summary>
            /// Certifikat ze souboroveho uloziste (prihlaseni certifikatem); zobrazen NotBefore.
            /// </summary>
            certificateZeSouborovehoUloziste = NotBefore
		};

        /// <summary>
        /// Adresář, z kterého se inicializuje souborová volba.
        /// </summary>
        public string BaseDirectory
        {
            // Only btnSoubor_Click reads this, as the file dialog's starting folder when it is not
            // null.
            get { return this.baseDirectory; }
            set { this.baseDirectory = value; }
        }


        /// <summary>
        /// Digest family passed to SignatureAlgorithmHelpers.HasCertificateDigestAlgorithm for
        /// every candidate row. It starts as None.
        /// </summary>
        private SignatureAlgorithmFamily allowedDigestAlgorithm = SignatureAlgorithmFamily.None;
        /// <summary>
        /// Povoluje výběr více certifikátů.
        /// </summary>
        public bool MultiSelectAllowed
        {
            // Kept on the grid itself, so it decides whether SelectedCertificates can return more
            // than one certificate.
            get { return this.gridCertifikaty.MultiSelect; }
            set { this.gridCertifikaty.MultiSelect = value; }
        }

        /// <summary>
        /// Algoritmus, který musí certifikát vyžadovat.
        /// </summary>
        public SignatureAlgorithmFamily AllowedDigestAlgorithm
        {
            get { return this.allowedDigestAlgorithm; }
            // Unlike ForcedKeyUsage, this setter rebuilds the list on every assignment, even when
            // the value is unchanged, and keeps the current all/valid mode.
            set { this.allowedDigestAlgorithm = value; this.ReadCertificates(this.lastSelection); }
        }

        /// <summary>
        /// Key-usage bits a certificate must have in valid-only mode. The default is digital
        /// signature.
        /// </summary>
        private X509KeyUsageFlags forcedKeyUsage = X509KeyUsageFlags.DigitalSignature;
        /// <summary>
        /// Zaciluje Key Usage.
        /// </summary>
        public X509KeyUsageFlags ForcedKeyUsage
        {
            get { return this.forcedKeyUsage; }
            set
            {
                if (forcedKeyUsage != value)
                {
                    // The list is rebuilt only when the value really changes. The key-usage filter
                    // takes effect in valid-only mode alone.
                    this.forcedKeyUsage = value; this.ReadCertificates(this.lastSelection); 
                }
            }
        }

        private bool forceKeyUsage = true;
        /// <summary>
        /// Zaciluje Key Usage.
        /// </summary>
        public bool ForceKeyUsage
        {
            get { return this.forceKeyUsage; }
            set 
            {
                if (forceKeyUsage != value)
                {
                    // Turning this off drops the key-usage filter from the next read. Like
                    // ForcedKeyUsage, it re-reads only on change.
                    this.forceKeyUsage = value; this.ReadCertificates(this.lastSelection); 
                }
            }
        }  

        /// <summary>
        /// Pokud je true, pak nejsou nabízeny certifikáty na jiné hodnotě než SHA1.
        /// Jinak jsou podporovány všechny algoritmy.
        /// </summary>
        public bool OnlySHA1
        {
            get { return this.AllowedDigestAlgorithm == SignatureAlgorithmFamily.SHA1; }
            // Goes through AllowedDigestAlgorithm, so every assignment rebuilds the list. Reading
            // gives true only while that property equals SHA1, whichever setter put it there.
            set { this.AllowedDigestAlgorithm = value ? SignatureAlgorithmFamily.SHA1 : SignatureAlgorithmFamily.None; }
        }

        private X509Certificate2[] selectedCertificates = null;
        /// <summary>
        /// Certifikát, který byl zvolen uživatelem. 
        /// </summary>
        public X509Certificate2[] SelectedCertificates
        {
            get
            {
                // Recomputed from the grid's current selection on every read, so the field only
                // holds the last answer.
                this.selectedCertificates = this.getSelectedCertificates();
                return this.selectedCertificates;
            }
        }
        /// <summary>
        /// Zobrazí pouze kvalifikované certifikáty.
        /// </summary>
        public bool QualifiedCertsOnly
        {
            get
            {
                return qualifiedCertsOnly;
            }
            set
            {
                // Changing Checked fires CheckedChanged when the state differs, and that rebuilds
                // the list. True also locks the box so the user cannot widen the list; false
                // unlocks it and clears the filter.
                qualifiedCertsOnly = value;
                if (value)
                {
                    chbKvalifikovaneCertifikaty.Checked = true;
                    chbKvalifikovaneCertifikaty.Enabled = false;
                }
                else
                {
                    chbKvalifikovaneCertifikaty.Checked = false;
                    chbKvalifikovaneCertifikaty.Enabled = true;
                }
            }
        }
        /// <summary>
        /// All/valid mode of the latest read. Setters and the checkbox pass it back to
        /// ReadCertificates so a refresh keeps the mode the user chose.
        /// </summary>
        private CertificateSelection lastSelection = CertificateSelection.Valid;
        private bool qualifiedCertsOnly = false;
        private bool forceCertificateSelection = false;
        public bool ForceCertificateSelection
        {
            get { return forceCertificateSelection; }
            set 
            {
                forceCertificateSelection = value;
                // The read also runs btnOk_enabledSet, so turning this on disables OK at once when
                // the list is empty.
                ReadCertificates(this.lastSelection); 
            }
        }

        /// <summary>
        /// Set by ZobrazPouzeAvisPrihlasovaciCerty and never cleared in this form, so the
        /// login-thumbprint filter stays in force for every later read.
        /// </summary>
        private bool zobrazPouzeAvisPrihlasovaciCertyFlag = false;
        /// <summary>
        /// Names of qualified issuing authorities, compared with each certificate's issuer CN. The
        /// list is loaded on demand and reloaded on each read while it is still empty.
        /// </summary>
        private List<string> seznamQA = new List<string>();
        /// <summary>
        /// Thumbprints allowed for login. It stays empty until ZobrazPouzeAvisPrihlasovaciCerty
        /// fills it.
        /// </summary>
        private HashSet<string> seznamAvisPrihlasCertu = new HashSet<string>();

        public System.Windows.Forms.CheckBox ChbKvalifikovaneCertifikaty
        {
            // Gives callers the checkbox itself, so they can change Checked or Enabled directly. A
            // change of Checked rebuilds the list through CheckedChanged.
            get { return chbKvalifikovaneCertifikaty; }
        }

        /// <summary>
        /// Vyfiltruje pouze AVIS přihlášovací certifikáty v aktuálním seznamu certifikátů
        /// </summary>
        /// <param name="dbServerName">Název AvisDB serveru</param>
        /// <param name="dbName">Název AvisDB</param>
        public void ZobrazPouzeAvisPrihlasovaciCerty(string dbServerName, string dbName, CertificateSelection zobrazeneCertifikaty = CertificateSelection.None)
        {
            var allCertificateThumbprints = CYVETOFramework.Security.Cryptography.GetAllUsableCertificatesThumbprints();
            // The thumbprints of usable certificates go to the data provider together with the
            // server and database names. Its result becomes the set that testPouzeAvisPrihlasovaci
            // checks each certificate against.
            seznamAvisPrihlasCertu = new HashSet<string>(CYVETOFramework.CYVETODataProviders.CYVETODataProviderSingl_Proxy.GetAvailableOnlyThumbprintsForLogin(allCertificateThumbprints, dbServerName, dbName));
            this.zobrazPouzeAvisPrihlasovaciCertyFlag = true;
            // The default argument None lists every certificate, valid or not, unless the caller
            // passes Valid.
            ReadCertificates(zobrazeneCertifikaty);
        }

		/// <summary>
		/// Konstruktor okna pro vytvoření objektu certifikátu.
		/// </summary>
		/// <param name="typDatumu">Určuje hodnotu která se zobrazí ve sloupci DateActive (IMPLICITNĚ NotBefore).</param>
		/// <param name="titulek">Titulek okna</param>
        public CertificateStoreForm(TypDatumu typDatumu = TypDatumu.NotBefore, string titulek = "Certifikáty")
		{
            // InitializeComponent leaves the qualified checkbox checked and attaches
            // CheckedChanged only after that, so the first list is already limited to qualified
            // issuers without an extra read.
            InitializeComponent();
            imageValidni = IcoManager.LoadBitmapFromResource("Images", "\\Images\\univerzalni\\tick.png");
            imageNevalidni = IcoManager.LoadBitmapFromResource("Images", "\\Images\\univerzalni\\cross.png");
            this.typDatumu = typDatumu;
            modifyControls();
            // The first read is valid-only. Properties the caller sets afterwards may each trigger
            // another read.
            this.ReadCertificates(CertificateSelection.Valid);
            // A 1×1 bitmap is the column's image for cells that have no value.
            this.pkey.Image = new Bitmap(1, 1);

            this.Text = titulek;
        }

        public CertificateStoreForm(string titulek)
            : this(TypDatumu.NotBefore, titulek)
        {
        }

		/// <summary>
		/// Aplikuje požadavky jako volba typu dat a stavu
		/// </summary>
		private void modifyControls()
		{
			// Only the header text changes here. ReadCertificates itself chooses NotBefore or
			// NotAfter for each row from typDatumu.
			if(this.typDatumu == TypDatumu.NotAfter) 
			{
				this.datum_vystaveni.HeaderText = "Datum expirace";
			}
		}
				
		/// <summary>
		/// Čte certifikáty z osobního úložiště aktuálního uživatele.
		/// </summary>
		/// <param name="certValiditySelection"></param>
		private void ReadCertificates(CertificateSelection certValiditySelection)
		{
            // Both the dictionary and the grid are emptied first, so every read rebuilds from
            // scratch and row striping restarts at index 0.
            this.mDictionary.Clear();

            this.gridCertifikaty.Rows.Clear();
			X509Store store = new X509Store(StoreName.My,StoreLocation.CurrentUser);
			// With OpenExistingOnly, Open throws instead of creating the store if this user has no
			// personal store.
			store.Open(OpenFlags.OpenExistingOnly);
		    X509Certificate2Collection seznamCertifikaty = store.Certificates;
			X509Certificate2Collection seznamFiltrovanychCertifikaty = null;
			switch(certValiditySelection) 
			{
                case CertificateSelection.None:
                    // Zobrazit seznam všech certifikátů.
					seznamFiltrovanychCertifikaty = seznamCertifikaty;
					break;
			    case CertificateSelection.Valid:
                    // Zobrazit pouze platné certifikáty.
                    if (this.ForceKeyUsage)
                    {
                        // Key-usage filtering happens only in valid-only mode. With validOnly
                        // true, Find also leaves out certificates that fail validation.
                        seznamCertifikaty = seznamCertifikaty.Find(X509FindType.FindByKeyUsage, ForcedKeyUsage, true);
                    }
					// Narrows further to certificates valid at the current local time. The per-row
					// Verify below checks them again.
					seznamFiltrovanychCertifikaty = seznamCertifikaty.Find(X509FindType.FindByTimeValid,DateTime.Now,true);
					break;
			}

            // Načíst seznam certifikačních autorit
            if (this.seznamQA == null || this.seznamQA.Count == 0)
            {
                // An empty result, for example when there is no session, makes the qualified
                // filter reject every certificate while the checkbox is checked.
                seznamQA = getQualifiedCertificateAuthorities();
            }

			foreach(X509Certificate2 certifikat in seznamFiltrovanychCertifikaty) 
			{
				Image validita = null;
				DateTime zobrazeneDatum = new DateTime();
				// The enum member certificateZeSouborovehoUloziste has the same value as
				// NotBefore, so it falls into the first case.
				switch (this.typDatumu)
				{
				    case TypDatumu.NotBefore:
					    zobrazeneDatum = certifikat.NotBefore.ToLocalTime();
					    break;
				    case TypDatumu.NotAfter:
					    zobrazeneDatum = certifikat.NotAfter.ToLocalTime();
					    break;
				}
                // The true argument reads the issuer's name and false the subject's. They fill the
                // "issued by" and "issued to" columns.
                string vystavitelInfo = certifikat.GetNameInfo(X509NameType.DnsName, true);
                string vystavenoProInfo = certifikat.GetNameInfo(X509NameType.DnsName, false); 
							    
		        string algorithmName = "Nepodporovaný";
		        // An empty friendly name leaves the "unsupported" label in the algorithm column.
		        if(certifikat.SignatureAlgorithm.FriendlyName != string.Empty) algorithmName = certifikat.SignatureAlgorithm.FriendlyName;
                bool pridej = true;
                //Pokud bylo nastaveno zobrazit pouze kvalifikované certifikáty, tak testuj.
                if (pridej)
                {
                    // The qualified-issuer and login-thumbprint filters run in both modes and
                    // before any Verify call. A certificate they reject gets neither a row nor a
                    // dictionary entry.
                    pridej = testPouzeKvalifikovane(certifikat);
                }
                
                //test zobrazit pouze AVIS přihlašovací certifikáty
                if (pridej)
                {
                    pridej = testPouzeAvisPrihlasovaci(certifikat);
                }
                
                if (!pridej)
                    continue;
                // Testujo pouze platné.
                if(certValiditySelection == CertificateSelection.Valid) 
                {
	                // In valid-only mode, a certificate that fails Verify or the digest-family
	                // check is skipped entirely.
	                if(certifikat.Verify()) 
	                {
                        if (SignatureAlgorithmHelpers.HasCertificateDigestAlgorithm(certifikat, AllowedDigestAlgorithm))
                        {
                            this.mDictionary.Add(certifikat.SerialNumber, certifikat);
                            this.gridCertifikaty.Rows.Add(vystavenoProInfo, vystavitelInfo, zobrazeneDatum.ToLongDateString(), algorithmName, imageValidni);
                            // Column 0's Tag holds the certificate itself. getSelectedCertificates
                            // reads it back from there, so the row text is for display only.
                            this.gridCertifikaty[0, this.gridCertifikaty.Rows.Count - 1].Tag = certifikat;
                        }
	                }
                }
                // Nebo třeba prostě všechny.
                if (certValiditySelection == CertificateSelection.None)
                {
                    // In the all mode the dictionary entry is made before the digest check, so
                    // certificates hidden by that check still get a key.
                    this.mDictionary.Add(certifikat.SerialNumber, certifikat);
                    // Here Verify only chooses the tick or the cross image. Certificates that fail
                    // are still listed.
                    if (certifikat.Verify())
                    {
                        validita = imageValidni;
                    }
                    else
                    {
                        validita = imageNevalidni;
                    }
                    
                    if (SignatureAlgorithmHelpers.HasCertificateDigestAlgorithm(certifikat, AllowedDigestAlgorithm))
                    {
                        this.gridCertifikaty.Rows.Add(vystavenoProInfo, vystavitelInfo, zobrazeneDatum.ToLongDateString(), algorithmName, validita);
                        this.gridCertifikaty[0, this.gridCertifikaty.Rows.Count - 1].Tag = certifikat;
                    }
		        }
	        }

            // Records the mode just used and updates the OK button for the new row count.
            lastSelection = certValiditySelection;
            btnOk_enabledSet();
		
		}

        /// <summary>
        /// Vrací true pokud není nastaven ze zobrazit pouze kvalifikované certifikáty, 
        /// nebo pokud je true a certifikát vydal posytovatel certifikačních služeb.
        /// Jinak vrací false.
        /// </summary>
        /// <param name="certificate">Certifikát/</param>
        /// <returns>True pokud se má certifikát přidat.</returns>
        private bool testPouzeKvalifikovane(X509Certificate2 certificate)
        {
            bool returnValue = true;
            // With the box unchecked, every certificate passes. When it is checked, the issuer CN
            // must exactly match an entry of seznamQA, and List.Contains compares
            // case-sensitively.
            if (chbKvalifikovaneCertifikaty.Checked)
            {
                if (!seznamQA.Contains(getCNFromIssuer(certificate.Issuer)))
                {//Certifikát vydal někdo, o kom nemám ponětí.
                    returnValue = false;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Vrací true pokud není nastaven ze zobrazit pouze AVIS přihlašovací certifikáty, 
        /// nebo pokud je true a certifikát je uložen v AvisDB.
        /// Jinak vrací false.
        /// </summary>
        /// <param name="certificate">Certifikát.</param>
        /// <returns>True pokud se má certifikát přidat.</returns>
        private bool testPouzeAvisPrihlasovaci(X509Certificate2 certificate)
        {
            bool returnValue = true;
            // Without the flag, every certificate passes. With it, only thumbprints found in
            // seznamAvisPrihlasCertu pass, so an empty set rejects all of them. The match uses the
            // set's default, case-sensitive string comparison.
            if (this.zobrazPouzeAvisPrihlasovaciCertyFlag)
            {
                returnValue = false;
                if (seznamAvisPrihlasCertu.Contains(certificate.Thumbprint))
                {
                    returnValue = true;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the text after the last "CN=" up to the next comma, or to the end of the string.
        /// A name without "CN=" comes back unchanged. Example: "CN=Beta, O=X" gives indexCN 0 and a
        /// comma at 7, so the length is 7-0-3 = 4 and the result is "Beta".
        /// </summary>
        private string getCN(string name)
        {
            int indexCN = name.LastIndexOf("CN=");
            if (indexCN != -1)
            {
                int indexCNEnd = name.IndexOf(',', indexCN + 1);
                if (indexCNEnd != -1)
                {
                    int CNLength = indexCNEnd - indexCN - 3;
                    name = name.Substring(indexCN + 3, CNLength);
                }
                else
                {
                    name = name.Substring(indexCN + 3, name.Length - indexCN - 3);
                }
            }
            return name;
        }

		/// <summary>
		/// Inicializace 
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.components = new System.ComponentModel.Container();
            this.btnStorno = new System.Windows.Forms.Button();
            this.gridCertifikaty = new System.Windows.Forms.DataGridView();
            this.vystaveno_pro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vystavitel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datum_vystaveni = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.algo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pkey = new System.Windows.Forms.DataGridViewImageColumn();
            this.lblSeznamCertifikatu = new System.Windows.Forms.Label();
            this.btnSoubor = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zobrazitVsechnyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zobrazitPouzePlatneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOK = new System.Windows.Forms.Button();
            this.chbKvalifikovaneCertifikaty = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridCertifikaty)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStorno
            // 
			this.btnStorno.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.btnStorno.Location = new System.Drawing.Point(451, 235);
			this.btnStorno.Name = "btnStorno";
			this.btnStorno.Size = new System.Drawing.Size(75, 24);
			this.btnStorno.TabIndex = 0;
			this.btnStorno.Text = "Storno";
			this.btnStorno.UseVisualStyleBackColor = true;
			this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // gridCertifikaty
            // 
            this.gridCertifikaty.AllowUserToAddRows = false;
            this.gridCertifikaty.AllowUserToDeleteRows = false;
            this.gridCertifikaty.AllowUserToResizeRows = false;
            this.gridCertifikaty.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridCertifikaty.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.gridCertifikaty.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.gridCertifikaty.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridCertifikaty.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridCertifikaty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridCertifikaty.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.vystaveno_pro,
            this.vystavitel,
            this.datum_vystaveni,
            this.algo,
            this.pkey});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridCertifikaty.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridCertifikaty.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridCertifikaty.GridColor = System.Drawing.Color.White;
            this.gridCertifikaty.Location = new System.Drawing.Point(12, 31);
            this.gridCertifikaty.Name = "gridCertifikaty";
            this.gridCertifikaty.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.gridCertifikaty.RowHeadersVisible = false;
            this.gridCertifikaty.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridCertifikaty.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridCertifikaty.ShowEditingIcon = false;
            this.gridCertifikaty.Size = new System.Drawing.Size(514, 198);
            this.gridCertifikaty.TabIndex = 2;
            this.gridCertifikaty.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridCertifikaty_RowsAdded);
            this.gridCertifikaty.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridCertifikaty_MouseClick);
            // 
            // vystaveno_pro
            // 
            this.vystaveno_pro.FillWeight = 144.8424F;
            this.vystaveno_pro.HeaderText = "Vystaveno pro";
            this.vystaveno_pro.Name = "vystaveno_pro";
            this.vystaveno_pro.ReadOnly = true;
            // 
            // vystavitel
            // 
            this.vystavitel.FillWeight = 112.3503F;
            this.vystavitel.HeaderText = "Vystavitel";
            this.vystavitel.Name = "vystavitel";
            this.vystavitel.ReadOnly = true;
            // 
            // datum_vystaveni
            // 
            this.datum_vystaveni.FillWeight = 120F;
            this.datum_vystaveni.HeaderText = "Datum Vystavení";
            this.datum_vystaveni.Name = "datum_vystaveni";
            this.datum_vystaveni.ReadOnly = true;
            // 
            // algo
            // 
            this.algo.FillWeight = 60F;
            this.algo.HeaderText = "Algoritmus";
            this.algo.Name = "algo";
            // 
            // pkey
            // 
            this.pkey.FillWeight = 35F;
            this.pkey.HeaderText = "Platný";
            this.pkey.Name = "pkey";
            // 
            // lblSeznamCertifikatu
            // 
            this.lblSeznamCertifikatu.AutoSize = true;
            this.lblSeznamCertifikatu.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSeznamCertifikatu.Location = new System.Drawing.Point(10, 9);
            this.lblSeznamCertifikatu.Name = "lblSeznamCertifikatu";
            this.lblSeznamCertifikatu.Size = new System.Drawing.Size(107, 16);
            this.lblSeznamCertifikatu.TabIndex = 3;
            this.lblSeznamCertifikatu.Text = "Seznam certifikátů:";
            // 
            // btnSoubor
            // 
            this.btnSoubor.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSoubor.Location = new System.Drawing.Point(13, 235);
            this.btnSoubor.Name = "btnSoubor";
            this.btnSoubor.Size = new System.Drawing.Size(75, 24);
            this.btnSoubor.TabIndex = 4;
            this.btnSoubor.Text = "&Soubor";
            this.btnSoubor.UseVisualStyleBackColor = true;
            this.btnSoubor.Click += new System.EventHandler(this.btnSoubor_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zobrazitVsechnyToolStripMenuItem,
            this.zobrazitPouzePlatneToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(192, 48);
            // 
            // zobrazitVsechnyToolStripMenuItem
            // 
            this.zobrazitVsechnyToolStripMenuItem.Name = "zobrazitVsechnyToolStripMenuItem";
            this.zobrazitVsechnyToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.zobrazitVsechnyToolStripMenuItem.Text = "Zobrazit všechny";
            this.zobrazitVsechnyToolStripMenuItem.Click += new System.EventHandler(this.zobrazitVsechnyToolStripMenuItem_Click);
            // 
            // zobrazitPouzePlatneToolStripMenuItem
            // 
            this.zobrazitPouzePlatneToolStripMenuItem.Name = "zobrazitPouzePlatneToolStripMenuItem";
            this.zobrazitPouzePlatneToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.zobrazitPouzePlatneToolStripMenuItem.Text = "Zobrazit pouze platné ";
            this.zobrazitPouzePlatneToolStripMenuItem.Click += new System.EventHandler(this.zobraiztPouzePlatneToolStripMenuItem_Click);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnOK.Location = new System.Drawing.Point(370, 235);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 24);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // chbKvalifikovaneCertifikaty
            // 
            this.chbKvalifikovaneCertifikaty.AutoSize = true;
            this.chbKvalifikovaneCertifikaty.Checked = true;
            this.chbKvalifikovaneCertifikaty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbKvalifikovaneCertifikaty.Location = new System.Drawing.Point(388, 8);
            this.chbKvalifikovaneCertifikaty.Name = "chbKvalifikovaneCertifikaty";
            this.chbKvalifikovaneCertifikaty.Size = new System.Drawing.Size(138, 17);
            this.chbKvalifikovaneCertifikaty.TabIndex = 6;
            this.chbKvalifikovaneCertifikaty.Text = "Kvalifikované certifikáty";
            this.chbKvalifikovaneCertifikaty.UseVisualStyleBackColor = true;
            this.chbKvalifikovaneCertifikaty.CheckedChanged += new System.EventHandler(this.chbKvalifikovaneCertifikaty_CheckedChanged);
            // 
            // CertificateStoreForm
            // 
            this.ClientSize = new System.Drawing.Size(538, 278);
            this.Controls.Add(this.chbKvalifikovaneCertifikaty);
            this.Controls.Add(this.btnSoubor);
            this.Controls.Add(this.lblSeznamCertifikatu);
            this.Controls.Add(this.gridCertifikaty);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnStorno);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CertificateStoreForm";
            this.Text = " Výběr certifikátu";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.gridCertifikaty)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        /// <summary>
        /// Vrátí CN certifikátu vydavatele.
        /// </summary>
        /// <param name="issuer"></param>
        /// <returns></returns>
        private string getCNFromIssuer(string issuer)
        {          
            //1.krok odstranit první napsané CN
            string returnValue = issuer;
            // Starts at the first "CN=". Example: "CN=Alpha CA, O=Org, C=CZ" becomes "Alpha CA,
            // O=Org, C=CZ". Cutting before the first "=" leaves "Alpha CA, O", and cutting before
            // the last ", " leaves "Alpha CA". An issuer with only "CN=Alpha" gives "Alpha".
            int indexCN = returnValue.IndexOf("CN=");
            if (indexCN > -1)
                returnValue = returnValue.Substring(indexCN + 3);
            int indexEQ = returnValue.IndexOf('=');
            if (indexEQ > -1)
                returnValue = returnValue.Substring(0, indexEQ);

            // This cut removes only the attribute name left before the "=". A quoted CN with a
            // comma survives: "CN=\"A, B\", O=X" reaches this step as "\"A, B\", O" and leaves
            // "\"A, B\"".
            int indexLastComma = returnValue.LastIndexOf(", ");
            if (indexLastComma > -1)
                returnValue = returnValue.Substring(0, indexLastComma);

            // Removes the surrounding quotes, so "\"A, B\"" becomes "A, B". The database names get
            // the same trim in getQualifiedCertificateAuthorities, so both sides compare alike.
            returnValue = returnValue.Trim('"');
            return returnValue;
        }

        private List<string> getQualifiedCertificateAuthorities()
        {
            List<string> returnValue = new List<string>();
            // Without a session no query is made, and the list stays empty.
            if (!Session.Current.ID.IsNull)
            {
                try
                {
                    DataTable validniQualifikovaneCARecords = CYVETO.CYVETOFramework.CYVETODataCommunication.GetDataTableFromDataStore("cGCKvalifikovanaCA", CYVETO.CYVETOFramework.Session.Current.ID, new CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters());
                    if (validniQualifikovaneCARecords != null && validniQualifikovaneCARecords.Rows.Count > 0)
                    {
                        foreach (DataRow dataRowRecord in validniQualifikovaneCARecords.Rows)
                        {
                            // Takes each row's "certifikat" column value and trims spaces and
                            // quotes, to match the output of getCNFromIssuer.
                            returnValue.Add(dataRowRecord["certifikat"].ToString().Trim().Trim('"'));
                        }
                    }
                }
                catch (Exception exc)
                {
                    // A failed query is reported to the user, and the method returns whatever
                    // names were collected before the failure, possibly none.
                    CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(exc);
                }
            }
            
            return returnValue;
        }

        /// <summary>
        /// Vrací true, je-li číslo liché.
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static bool OddOrEven(int number)
        {
            // Tests the lowest bit: 5 & 1 = 1 gives true and 4 & 1 = 0 gives false. With two's
            // complement this also holds for negative numbers, so -3 gives true.
            return (number & 1) != 0;
        }

        /// <summary>
        /// Zobrazí popup menu pro volbu viditelnosti platných certifikátů.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridCertifikaty_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Cursor.Position is in screen coordinates, which is what this Show overload
                // takes.
                this.contextMenuStrip1.Show(Cursor.Position.X, Cursor.Position.Y);
            }
        }
        
        private void btnOk_enabledSet()
        {
            // Only in forced mode is OK tied to the row count: it is disabled with no rows and
            // enabled otherwise. Outside forced mode this method leaves the button as it is.
            if (this.ForceCertificateSelection)
            {
                if (this.gridCertifikaty.Rows.Count == 0)
                {
                    btnOK.Enabled = false;
                }
                else
                {
                    btnOK.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The context-menu items switch the mode. Later refreshes from setters or the checkbox
        /// keep it through lastSelection.
        /// </summary>
        private void zobrazitVsechnyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ReadCertificates(CertificateSelection.None);
            this.lastSelection = CertificateSelection.None;
        }
        private void zobraiztPouzePlatneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ReadCertificates(CertificateSelection.Valid);
            this.lastSelection = CertificateSelection.Valid;
        }

        /// <summary>
        /// Střídavě podbarvuje 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridCertifikaty_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Rows at even indices (0, 2, 4…) get light gray cells, and odd rows keep the default
            // style. Only the row at e.RowIndex is painted; every Rows.Add in this form adds a
            // single row, so each row is handled in turn.
            if (!(OddOrEven(e.RowIndex)))
            {
                foreach (DataGridViewCell dataGridViewCell in this.gridCertifikaty.Rows[e.RowIndex].Cells)
                {
                    dataGridViewCell.Style.BackColor = Color.LightGray;
                }
            }
        }

        private void btnStorno_Click(object sender, EventArgs e)
        {
            // For a modal dialog, closing without setting DialogResult leaves the result as
            // Cancel.
            this.Close();
        }

        private X509Certificate2[] getSelectedCertificates()
        {
            List<X509Certificate2> returnValue = new List<X509Certificate2>();
            // With full-row selection, each selected row contributes all of its cells. Only column
            // 0 carries the certificate Tag, so each row yields one certificate. An empty
            // selection returns an empty array, not null.
            foreach (DataGridViewCell certCell in this.gridCertifikaty.SelectedCells)
            {
                if (certCell.ColumnIndex == 0)
                {
                    if(certCell.Tag != null )
                        returnValue.Add((X509Certificate2)certCell.Tag);
                }
            }

            return returnValue.ToArray();
        }

        /// <summary>
        /// Vrací true, ale pokud je zaškrtnuta volba vynucení volby 
        /// certifikátu (ForceCertificateSelection), pak je vraceno true pouze pokud je certifikát vybraný.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // In forced mode, OK with no selection shows an error and keeps the dialog open.
            // Otherwise the dialog closes with OK even if nothing is selected.
            if (forceCertificateSelection && this.SelectedCertificates.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Nebyl vybrán žádný certifikát!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

			this.DialogResult = DialogResult.OK;
			Close();
        }

        private void chbKvalifikovaneCertifikaty_CheckedChanged(object sender, EventArgs e)
        {
            // Any toggle, whether by the user or by the QualifiedCertsOnly setter, reads the store
            // again in the current mode.
            this.ReadCertificates(this.lastSelection);
        }

        private void btnSoubor_Click(object sender, EventArgs e)
        {
			// The working directory is saved because the file dialog can change it. The paths
			// below put it back: the finally block, the success path and the cancel branch.
			string curDir = Environment.CurrentDirectory;
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Multiselect = false;
			dlg.ValidateNames = true;
			dlg.CheckFileExists = true;
			dlg.Filter = "Soubory certifikátů (*.pfx;*.p12)|*.pfx;*.p12";
			if (this.baseDirectory != null)
			{
                dlg.InitialDirectory = this.baseDirectory;
			}
			if(dlg.ShowDialog(this) == DialogResult.OK) 
			{
                X509Certificate2 certifikat = null;
                PinPasswordForm pinForm = new PinPasswordForm();

				if(!String.IsNullOrWhiteSpace(dlg.FileName)) 
				{
					try 
					{
                        // Cancelling the PIN dialog returns without a message, and the finally
                        // block still restores the directory.
                        if (pinForm.ShowDialog() != DialogResult.OK)
                            return;
						try 
						{
                            // A PFX/P12 file is opened with the entered password. Any failure is
                            // shown to the user with the original message added.
                            certifikat = new X509Certificate2(dlg.FileName, pinForm.Password);
						}
						catch(Exception exc) 
						{
							System.Windows.Forms.MessageBox.Show("Při otevírání certifikátu došlo k chybě :" + exc.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
					finally 
					{
						Environment.CurrentDirectory = curDir;		
					}
				}
				// A certificate from a file replaces the whole list with one row, tagged in column
				// 0 like the store rows, and the dialog then closes with OK. mDictionary is not
				// updated.
				this.gridCertifikaty.Rows.Clear();
				DateTime zobrazeneDatum = new DateTime();
				switch (this.typDatumu)
				{
					case TypDatumu.NotBefore:
						zobrazeneDatum = certifikat.NotBefore.ToLocalTime();
						break;
					case TypDatumu.NotAfter:
						zobrazeneDatum = certifikat.NotAfter.ToLocalTime();
						break;
				}
                string Vystavitel = certifikat.GetNameInfo(X509NameType.DnsName, true);
                string Vystaveno = certifikat.GetNameInfo(X509NameType.DnsName, false);              
	
			
				string algorithmName = "Nepodporovaný";
				if(certifikat.SignatureAlgorithm.FriendlyName != string.Empty) algorithmName = certifikat.SignatureAlgorithm.FriendlyName;
				// Always shown with the tick image. No Verify, key-usage or digest check is run
				// for a certificate loaded from a file.
				this.gridCertifikaty.Rows.Add(Vystaveno, Vystavitel, zobrazeneDatum.ToLongDateString(),  algorithmName, imageValidni);
				this.gridCertifikaty[0,this.gridCertifikaty.Rows.Count -1].Tag = certifikat;
			    Environment.CurrentDirectory = curDir;
			
			
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
            else
            {
				Environment.CurrentDirectory = curDir;
            }
        }
	}
}

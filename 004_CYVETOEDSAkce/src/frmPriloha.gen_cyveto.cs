/*
 * Edits one attachment record (cPriloha), copying its fields to the controls and back. A local
 * file picked by path is checked against two EDS parameters, a size limit in kB and a list of
 * forbidden extensions. Its bytes then go into a new cPrilohaDokument on the business object. The
 * save and show buttons write the stored bytes to a chosen path or a temp file. Both go through
 * nactiSouborZDB, which either reuses the in-memory document or loads it by id and caches it.
 * AfterDataDoFormu sets the flag that allows picking a file, and the text-change handler clears
 * the cache after a new pick.
 */
#region Using Directives

using System;
using System.Windows.Controls;


#endregion


namespace CYVETO.EDS.Akce
{
    public partial class frmPriloha : CYVETO.XAMLControls.BasicForms.CYVETOFormUlozAPridej<cPriloha>, CYVETO.WinControls.Interfaces.IDetailForm
    {
        #region Inicializators for Controls

        /// <summary>
        /// In detail mode the row of control txt is suppressed. The export date is always
        /// read-only.
        /// </summary>
        protected override void AdjustControls()
        {
            if (this.JsemVDetailu)
            {
                mainGrid.CYVETOSuppressRow(this.txt);
            }
            txtExportovano.Enabled = false;

        }

        /// <summary>
        /// Runs after the fields are filled. A non-null project id from an AgendaPriloha wins over
        /// one set earlier by Nastav. A new object gets that project id and the server's current
        /// time as its publication date.
        /// </summary>
        protected override void AfterDataDoFormu(CYVETO.XAMLControls.BasicForms.DataDoFormuPoAkciEnum jak)
        {
            base.AfterDataDoFormu(jak);
            if (this.Agenda is AgendaPriloha)
            {
                if (!((AgendaPriloha)this.Agenda).EProjekt_id.IsNull)
                {
                    EProjekt_id = ((AgendaPriloha)this.Agenda).EProjekt_id;
                }
            }
            if (this.BusObject.JeToNovyObjekt)
            {
                this.BusObject.EProjekt_id = EProjekt_id;
                this.txtDatumZverejneniPrilohy.Datum = (CYVETOFramework.DBDateTime)CYVETO.CYVETOFramework.Enviroment.ServerInfo.Now;
            }
            // Picking a file is allowed only while both name and link are empty. Once either is
            // filled, both fields are locked, so an existing attachment cannot be re-pointed.
            if (string.IsNullOrEmpty(txtNazevSouboru.Text) && string.IsNullOrEmpty(txtOdkaz.Text))
            {
                jeMoznoPriraditSouborNeboOdkaz = true;
            }
            else
            {
                txtNazevSouboru.Enabled = false;
                txtOdkaz.Enabled = false;
            }

            // With no file name there is nothing to save or show, so both buttons start disabled.
            // The text-change handler enables them after a valid pick.
            if (string.IsNullOrEmpty(txtNazevSouboru.Text))
            {
                btnUlozit.Enabled = false;
                btnZobrazit.Enabled = false;
            }
        }

        protected override void initializeAll()
        {
            base.initializeAll();
        }

        protected override void AddEventsToControls()
        {
            base.AddEventsToControls();
            txtNazevSouboru.CYVETOTextChanged += new CYVETOFramework.CYVETOTextChangedEventHandler(txtNazevSouboru_CYVETOTextChanged);

            this.btnUlozit.Click += new System.EventHandler(btnUlozit_Click);
            this.btnZobrazit.Click += new System.EventHandler(btnZobrazit_Click);
        }
        /// <summary>
        /// Gets the bytes through nactiSouborZDB, which throws "Soubor není přiložen" when nothing
        /// is attached. It then asks for a target path, offering the stored name. Cancelling gives
        /// false or null, so nothing is written. Any exception, including that message, goes to
        /// UserErrors.
        /// </summary>
        void btnUlozit_Click(object sender, System.EventArgs e)
        {
            try
            {
                nactiSouborZDB();

                Microsoft.Win32.SaveFileDialog sfd = new Microsoft.Win32.SaveFileDialog();
                sfd.Title = "Uložení přílohy";
                sfd.FileName = txtNazevSouboru.Text;
                sfd.RestoreDirectory = true;
                bool? result = sfd.ShowDialog();
                if (result.HasValue && result.Value)
                {
                    string filename = sfd.FileName;
                    if (System.IO.File.Exists(filename))
                    {
                        // An existing file at the chosen path is deleted before the bytes are
                        // written.
                        System.IO.File.Delete(filename);
                    }

                    System.IO.File.WriteAllBytes(filename, dokumentProUlozeniNeboZobrazeni.Dokument);
                }


            }
            catch (Exception ex)
            {
                global::CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex, CYVETOFramework.Session.Current.ID, CYVETOFramework.Session.Current.LoginName);
            }
        }

        
        /// <summary>
        /// Writes the bytes to a CYVETOTemp folder under LocalApplicationData, creating the folder
        /// when it is missing and replacing a file of the same name. It then opens the file with
        /// Process.Start. For "smlouva.pdf" the path is %LocalAppData%\CYVETOTemp\smlouva.pdf.
        /// </summary>
        void btnZobrazit_Click(object sender, System.EventArgs e)
        {
            try
            {
                nactiSouborZDB();

                string tempDir = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CYVETOTemp");
                if (!System.IO.Directory.Exists(tempDir))
                {
                    System.IO.Directory.CreateDirectory(tempDir);
                }
                string tempFile = System.IO.Path.Combine(tempDir, txtNazevSouboru.Text);
                if (System.IO.File.Exists(tempFile))
                {
                    System.IO.File.Delete(tempFile);
                }

                System.IO.File.WriteAllBytes(tempFile, dokumentProUlozeniNeboZobrazeni.Dokument);
                System.Diagnostics.Process.Start(tempFile);

            }
            catch (Exception ex)
            {
                global::CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex, CYVETOFramework.Session.Current.ID, CYVETOFramework.Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Fills dokumentProUlozeniNeboZobrazeni. With no in-memory document and no
        /// EPrilohaDokument_id it throws. With no in-memory document, an id and an empty cache, it
        /// loads the document by id through ClientLoad. With a document already in memory, as after
        /// a fresh pick, that document is used. A filled cache is reused as it is.
        /// </summary>
        private void nactiSouborZDB()
        {
            if (this.BusObject.Dokument == null)
            {
                CYVETOFramework.DBGuid EPrilohaDokument_id = this.BusObject.EPrilohaDokument_id;
                if (EPrilohaDokument_id.IsNull)
                {
                    throw new CYVETOFramework.Exceptions.OnlyMessageBoxException("Soubor není přiložen");
                }
            }
            if (dokumentProUlozeniNeboZobrazeni == null && this.BusObject.Dokument == null)
            {
                dokumentProUlozeniNeboZobrazeni = new cPrilohaDokument(CYVETOFramework.Session.Current.ID);
                dokumentProUlozeniNeboZobrazeni = (cPrilohaDokument)dokumentProUlozeniNeboZobrazeni.ClientLoad(BusObject.EPrilohaDokument_id.ToString());
            }
            if (dokumentProUlozeniNeboZobrazeni == null)
            {
                dokumentProUlozeniNeboZobrazeni = this.BusObject.Dokument;
            }
        }
        
        protected override void AfterDataZFormu()
        {
            base.AfterDataZFormu();
        }
        /// <summary>
        /// Only ever set to true, in AfterDataDoFormu when both file name and link are empty. It
        /// gates the text-change handler.
        /// </summary>
        private bool jeMoznoPriraditSouborNeboOdkaz;
        /// <summary>
        /// Cache of the bytes for save/show. It is set to null after a new file is picked, so the
        /// next button press uses the new document.
        /// </summary>
        private cPrilohaDokument dokumentProUlozeniNeboZobrazeni;
        protected void txtNazevSouboru_CYVETOTextChanged(object sender, CYVETOFramework.CYVETOTextChangedEventArgs e)
        {
            // Acts only when picking is allowed, the form is not in detail mode, and the text is
            // the path of an existing file. Clearing the text before a throw leaves an empty
            // string. File.Exists on an empty string is false, so a repeated call does nothing.
            int maxVelikostPrilohy = 0;
            if (jeMoznoPriraditSouborNeboOdkaz && (!this.JsemVDetailu) && System.IO.File.Exists(txtNazevSouboru.Text))
            {

                maxVelikostPrilohy = Convert.ToInt32(global::CYVETO.CYVETOFramework.cParametry.DejHodnotu("MaxVelikostPrilohy", CYVETOFramework.Session.Current.ID, "EDS"));
                string zakazanePrilohy = global::CYVETO.CYVETOFramework.cParametry.DejHodnotu("ZakazanePrilohy", CYVETOFramework.Session.Current.ID, "EDS");

                System.IO.FileInfo fi = new System.IO.FileInfo(txtNazevSouboru.Text);
                // The limit is in kB and -1 turns it off. A limit of 2048 allows 2,097,152 bytes.
                // A 3,000,000-byte file is rejected, and the message shows 2,929kB after integer
                // division by 1024.
                if (maxVelikostPrilohy != -1 && fi.Length > maxVelikostPrilohy * 1024)
                {
                    txtNazevSouboru.Text = string.Empty;
                    throw new CYVETOFramework.Exceptions.OnlyMessageBoxException(string.Format("Velikost přílohy {0}kB překročila maximální povolený limit {1}kB.",
                        ((fi.Length / 1024).ToString("N0")),
                        maxVelikostPrilohy.ToString("N0")));
                }

                // The extension without its dot is upper-cased and searched as a substring of the
                // upper-cased parameter. With "EXE;BAT", the file "run.bat" gives "BAT" and is
                // rejected. Length > 1 skips names with no extension or only a dot.
                if (fi.Extension.Length > 1 && zakazanePrilohy.ToUpper().Contains(fi.Extension.ToUpper().Substring(1)))
                {
                    txtNazevSouboru.Text = string.Empty;
                    throw new CYVETOFramework.Exceptions.OnlyMessageBoxException("Soubory těchto typů nelze uložit: " + zakazanePrilohy);
                }

                this.BusObject.Dokument = new cPrilohaDokument(this.BusObject.SessionId);
                this.BusObject.Dokument.Dokument = System.IO.File.ReadAllBytes(txtNazevSouboru.Text);
                // After the bytes are read, only the bare file name is kept in the field and later
                // stored as NazevSouboru.
                txtNazevSouboru.Text = fi.Name;

                btnUlozit.Enabled = true;
                btnZobrazit.Enabled = true;
                dokumentProUlozeniNeboZobrazeni = null;

            }

        }
        /// <summary>
        /// Sets the project id, then repeats the full fill sequence so a new object picks it up.
        /// AfterDataDoFormu still replaces it when the agenda is an AgendaPriloha with a non-null
        /// id.
        /// </summary>
        public void Nastav(CYVETOFramework.DBGuid cDODotace_id)
        {
            this.EProjekt_id = cDODotace_id;
            this.BeforeDataDoFormu(this.DataDoFormuPoAkci_);
            this.DataDoFormu();
            this.AfterDataDoFormu(this.DataDoFormuPoAkci_);
        }
        #endregion
        #region Constructor

        public frmPriloha(CYVETO.CYVETOFramework.PraAgenda agenda) : base(agenda)
        {
            // The controls must exist before ReadLookups fills their lookup data.
            InitializeComponent();
            this.ReadLookups();
        }

        #endregion
        #region Inicializator for Buttons

        protected override void setVisibleButtons()
        {
        }



        #endregion
        #region Data methods

        private CYVETOFramework.DBGuid EProjekt_id;
        /// <summary>
        /// Text fields receive the ToString form of the stored values. The export time goes through
        /// its string form into a DBDateTime.
        /// </summary>
        protected override void DataDoFormu()
        {
            this.txtCisloPriloha.Hodnota = this.BusObject.CisloPriloha;
            this.txtNazevSouboru.Text = this.BusObject.NazevSouboru.ToString();
            this.txtPopisDokumentu.Text = this.BusObject.PopisDokumentu.ToString();
            this.txtAnotaceDokumentu.Text = this.BusObject.AnotaceDokumentu.ToString();
            this.txtDatumZverejneniPrilohy.Datum = this.BusObject.DatumZverejneniPrilohy;
            this.txtDatumPodpisu.Datum = this.BusObject.DatumPodpisu;
            this.txtDatumUcinnosti.Datum = this.BusObject.DatumUcinnosti;
            this.txtDatumUkonceniPlatnosti.Datum = this.BusObject.DatumUkonceniPlatnosti;
            this.txtOdkaz.Text = this.BusObject.Odkaz.ToString();
            this.txtExportovano.DatumCas = (CYVETOFramework.DBDateTime)this.BusObject.Exportovano.ToString();
        }

        protected override void DataZFormu()
        {
            this.BusObject.CisloPriloha = this.txtCisloPriloha.Hodnota;
            this.BusObject.NazevSouboru = this.txtNazevSouboru.Text;
            this.BusObject.PopisDokumentu = this.txtPopisDokumentu.Text;
            this.BusObject.AnotaceDokumentu = this.txtAnotaceDokumentu.Text;
            this.BusObject.DatumZverejneniPrilohy = this.txtDatumZverejneniPrilohy.Datum;
            this.BusObject.DatumPodpisu = this.txtDatumPodpisu.Datum;
            this.BusObject.DatumUcinnosti = this.txtDatumUcinnosti.Datum;
            this.BusObject.DatumUkonceniPlatnosti = this.txtDatumUkonceniPlatnosti.Datum;
            this.BusObject.Odkaz = this.txtOdkaz.Text;
            this.BusObject.Exportovano = this.txtExportovano.DatumCas;
        }

        /************************
         * Rights 
         * ***********************/

        protected override void initRights()
        {
            // Each control gets the rights key "isp_ePriloha_" plus its field name. The framework
            // uses this key to decide access to that field.
            this.txtCisloPriloha.GuidProPravo = "isp_ePriloha_cisloPriloha";
            this.txtNazevSouboru.GuidProPravo = "isp_ePriloha_nazevSouboru";
            this.txtPopisDokumentu.GuidProPravo = "isp_ePriloha_popisDokumentu";
            this.txtAnotaceDokumentu.GuidProPravo = "isp_ePriloha_anotaceDokumentu";
            this.txtDatumZverejneniPrilohy.GuidProPravo = "isp_ePriloha_datumZverejneniPrilohy";
            this.txtDatumPodpisu.GuidProPravo = "isp_ePriloha_datumPodpisu";
            this.txtDatumUcinnosti.GuidProPravo = "isp_ePriloha_datumUcinnosti";
            this.txtDatumUkonceniPlatnosti.GuidProPravo = "isp_ePriloha_datumUkonceniPlatnosti";
            this.txtOdkaz.GuidProPravo = "isp_ePriloha_odkaz";
            this.txtExportovano.GuidProPravo = "isp_ePriloha_exportovano";
        }
        #endregion
        protected override void adjustControlsMDA()
        {
        }
        
    }

}

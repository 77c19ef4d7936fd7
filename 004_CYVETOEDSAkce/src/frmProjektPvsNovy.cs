/*
 * Provides the entry form for a new PVS project. The form sets up its controls and fills the two
 * following-year fields from the entered year. On save it checks the controls first. It then
 * builds a cProjektPvs and an optional IK_Bilance from the controls and passes both to
 * cProjektPvsSingl_Proxy.SaveAll. After that it refreshes the list it was given as RefreshObject
 * and closes. If the check fails, or if saving throws, the form stays open.
 */
using System;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.SpolCiselniky.EDS;
using System.Data;
using System.Windows;
using CYVETO.CYVETOFramework;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETOErrors = CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors;
using System.ServiceModel;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Okno pro založení nového projektu PVS.
    /// </summary>
    public partial class frmProjektPvsNovy : CYVETOBaseEditForm
    {
        /// <summary>
        /// The year-plus fields are disabled because they are only written by
        /// txtRok_CYVETOTextChanged. The balance-group lookup loads from the codebook with row code
        /// "A", and its row is suppressed in the grid layout.
        /// </summary>
        protected override void AdjustControls()
        {
            base.AdjustControls();
            this.txtEProjekt_id.PridejAdditionalParms("nenastavovatViditelnost", false);
            this.txtBilanceGroupIK.ZpusobNacteni = CYVETO.XAMLControls.Custom.CYVETOCiselnik.ZpusobNacteniEnum.ZCiselniku;
            this.txtBilanceGroupIK.KodRadkuSr = "A";
            this.txtRokPlus1.Enabled = false;
            this.txtRokPlus2.Enabled = false;
            this.mainGrid.CYVETOSuppressRow(lblBilanceGroupIK);
        }

        protected override void AddEventsToControls()
        {
            base.AddEventsToControls();
            this.txtEProjekt_id.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(txtEProjekt_id_AfterKeyChangeEvent);
            this.btnUloz.ItemUloz.Click += new System.EventHandler(itemUloz_Click);
            this.txtRok.CYVETOTextChanged += new CYVETOFramework.CYVETOTextChangedEventHandler(txtRok_CYVETOTextChanged);
        }

        void txtRok_CYVETOTextChanged(object sender, CYVETOFramework.CYVETOTextChangedEventArgs e)
        {
            // An empty or whitespace year clears both derived fields and returns before Hodnota is
            // read. Otherwise a year value of N gives N+1 and N+2.
            if (string.IsNullOrWhiteSpace(txtRok.Text))
            {
                txtRokPlus1.Text = "";
                txtRokPlus2.Text = "";
                return;
            }
            this.txtRokPlus1.Hodnota = this.txtRok.Hodnota + 1;
            this.txtRokPlus2.Hodnota = this.txtRok.Hodnota + 2;
        }

        void itemUloz_Click(object sender, EventArgs e)
        {
            try
            {
                // When CheckControl returns false nothing is saved and the form stays open.
                if (this.CheckControl())
                {
                    // The balance argument is null when no balance-group row is selected.
                    cProjektPvsSingl_Proxy.SaveAll(this.nactiProjektPvsZFormu(), this.nactiIKBilanceZFormu());

                    // aktualizujeme dataset agendy                    
                    if (RefreshObject != null)
                    {
                        ((CYVETO.WinControls.Interfaces.ISeznamProMenu)RefreshObject).RefreshDataset();
                    }
                    // The form closes only after SaveAll returns. An exception skips this line, so
                    // the form stays open with the error reported.
                    this.Thisform.Close();
                }
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        private cProjektPvs nactiProjektPvsZFormu()
        {
            cProjektPvs pv = new cProjektPvs(Session.Current.ID);
            pv.EProjekt_id = (DBGuid)this.txtEProjekt_id.Key;
            pv.Rok = this.txtRok.Hodnota;
            pv.EKodyCinnost_id = (DBGuid)this.txtEKodyCinnost_id.Key;
            return pv;
        }

        /// <summary>
        /// Returns null when no balance-group row is selected. Otherwise it copies five string
        /// columns from the selected row.
        /// </summary>
        private IK_Bilance nactiIKBilanceZFormu()
        {
            IK_Bilance ikBilance = null;
            if (this.txtBilanceGroupIK.CurrentDataRow != null)
            {
                ikBilance = new IK_Bilance();
                ikBilance.Paragraf = this.txtBilanceGroupIK.CurrentDataRow.Field<string>("paragraf");
                ikBilance.Polozka = this.txtBilanceGroupIK.CurrentDataRow.Field<string>("polozka");
                ikBilance.Zdroj = this.txtBilanceGroupIK.CurrentDataRow.Field<string>("kodZdroj");
                ikBilance.Ucel = this.txtBilanceGroupIK.CurrentDataRow.Field<string>("kodUcel");
                ikBilance.UcelovyZnak = this.txtBilanceGroupIK.CurrentDataRow.Field<string>("kodUcelovyZnak");
            }
            return ikBilance;
        }

        void txtEProjekt_id_AfterKeyChangeEvent(object sender, string newKey)
        {
        }

        public frmProjektPvsNovy(PraAgenda agenda) : base(agenda)
        {
            InitializeComponent();
            ReadLookups();
        }

        /// <summary>
        /// Hides the save-and-add item, which leaves the plain save item whose handler closes the
        /// form. RefreshMenu is then called to apply the change.
        /// </summary>
        protected override void setVisibleButtons()
        {
            this.btnUloz.ItemUlozAPridej.Visible = false;
            this.btnUloz.RefreshMenu();
        }

        protected override void adjustControlsMDA()
        { }
    }
}

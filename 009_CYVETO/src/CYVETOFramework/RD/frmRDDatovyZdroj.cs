using System;
using System.Windows;
using CYVETO.Prizpusobeni;
using CYVETO.SpolCiselniky;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces.Reports;
using CYVETO.CYVETOFramework.RDReports;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.CYVETOFramework.RD
{
    public partial class frmRDDatovyZdroj : CYVETOFormUlozAPridej<cRDDatovyZdroj>, IDetailForm
    {
        public frmRDDatovyZdroj(PraAgenda agenda) : base(agenda)
        {
            InitializeComponent();
            this.ReadLookups();
        }

        /// <summary>
        /// metoda pro ovladani viditelnosti tlacitek CYVETOFormu - musi se predefinovat ve forme!
        /// </summary>
        protected override void setVisibleButtons()
        {
        }

        /// <summary>
        /// Cleared when the user cancels the template dialog for a new source; the next ShowAsForm
        /// call then skips showing and sets it back.
        /// </summary>
        bool showEnabled = true;

        protected override void AdjustControls()
        {
            txtCUzivatel_id.Enabled = false;

            // As a detail only the plain field grid is shown; as a standalone form the diagram
            // editor replaces it.
            if (this.JsemVDetailu)
            { //pokud je to CYVETOForm as detail
                txtPlaceholder.Visibility = Visibility.Collapsed;
                txtDetailGrid.Visibility = Visibility.Visible;
            }
            else
            {
                txtDetailGrid.Visibility = Visibility.Collapsed;
                txtPlaceholder.Visibility = Visibility.Visible;
                // The diagram editor handles its own layout, so the form is not wrapped in a
                // scroll view.
                base.DoCYVETOFormuVlozitDoScrollView = false;
                DZDiagramEditorVisual editor = new DZDiagramEditorVisual();
                editor.UserExperienceLevel = 
                    cRDDatovyZdroj.IsDeveloper(Session.Current.ID) ?
                        AccessLevelPropertyListBoxAttribute.LevelEnum.Developer : AccessLevelPropertyListBoxAttribute.LevelEnum.User;
                // dZDiagramEditor is created only here, in the standalone branch; the members that
                // use it check JsemVDetailu first.
                dZDiagramEditor = editor.EditorObject;
                txtPlaceholder.Content = editor;
            }

            base.AdjustControls();
        }

        public override void ShowAsForm(PraAgenda agenda)
        {
            if (showEnabled)
            {
                base.ShowAsForm(agenda);
                // Manual sizing must be set before maximizing, otherwise SizeToContent would keep
                // resizing the window to its content.
                this.Thisform.SizeToContent = SizeToContent.Manual;
                this.Thisform.WindowState = WindowState.Maximized;
            }
            else
                showEnabled = true;
        }

        #region CYVETOFunkce

        /// <summary>
        /// metoda pro kontrolu dat ve formulari pred jejich ulozenim
        /// data je povoleno opravit i pri neuspesne kontrole (podminka akceOdmitnuta==false)
        /// </summary>
        /// <returns>bool</returns>
        public override bool CheckControl()
        {
            bool result = true;

            // diagram ani nezmenil jmeno datoveho zdroje
            if (!JsemVDetailu && !dZDiagramEditor.IsNameChanged)
            {
                // An unchanged name asks for confirmation; answering No stops the save, and base
                // checks run only after Yes.
                var userConfirm = CYVETOMessageBox.Show(
                    $"Nebylo upraveno jméno datového zdroje. Uložit datový zdroj se jménem \"{dZDiagramEditor.RDDatovyZdroj.Caption}\"?",
                    "Varování", MessageBoxButton.YesNo, MessageBoxImage.Warning);
                result = userConfirm == MessageBoxResult.Yes;
            }

            // Short-circuit: base.CheckControl is not run once the user has declined.
            return result && base.CheckControl();
        }

        /// <summary>
        /// zabezpeceni ulozeni objektu do BusDB, ktere se pouziva z metody clckOK
        /// ukoly metody: 
        /// ulozit data objektu do BD
        /// ziskat (propocitat) ID pro nove ulozeny objekt
        ///  kvuli zobrazeni v seznamu agendy, kterou je spravovan,
        ///  a ktery si s nim pak dal muze dal pracovat
        /// </summary>
        /// <param name="poAkci">hodnota udavajici, co se ma stat s formularem
        /// (udaj je dobre si ulozit do variable Poakci, 
        ///  kterou pak muzu pouzit v metode DataDoFormu ci clckOK
        ///  k vetvenimi prikazu dle hodnoty udane v poAkci)</param>
        /// <returns>cBus_errors s ref navratem jestli se objekt ulozil OK (period)</returns>
        protected override NH_ulozObjektBezRefreshATryCatch ulozObjektBezRefreshATryCatch(DataDoFormuPoAkciEnum poAkci)
        {
            if (JsemVDetailu) return base.ulozObjektBezRefreshATryCatch(poAkci);
            NH_ulozObjektBezRefreshATryCatch result = new NH_ulozObjektBezRefreshATryCatch(false, null);
            string key = CYVETOAplication.CekaciOkno.NahodOkno("Ukládání...");
            try
            {
                // nakopiruj data z diagramu do ds
                PropertiesCopier.Copy(dZDiagramEditor.RDDatovyZdroj, BusObject);
                // Columns are rebuilt from the diagram, so columns removed in the diagram do not
                // survive the save.
                BusObject.Columns.Clear();
                foreach (var col in dZDiagramEditor.RDDatovyZdroj.Columns)
                    BusObject.Columns.Add(PropertiesCopier.Copy(col, new cRDDatovyZdrojSloupec(Session.Current.ID)));
                result.SavedObject_ID = cRDDatovyZdrojSingl_Proxy.SaveDatovyZdrojSDiagramem(BusObject,
                                                                                            dZDiagramEditor.
                                                                                                GetDiagramXml(),
                                                                                            dZDiagramEditor
                                                                                                .GetProcObjectBusiness());
                result.Success = true;
            }
            catch (Exception exc)
            {
                // Errors are reported here and turned into Success = false instead of being
                // rethrown.
                CYVETOErrors.UserErrors(exc);
                result.Success = false;
            }
            finally
            {
                CYVETOAplication.CekaciOkno.ShodOkno(key);
            }
            return result;
        }

        protected override void AfterDataDoFormu(DataDoFormuPoAkciEnum poAkci)
        {
            if(!JsemVDetailu && !BusObject.JeToNovyObjekt)
            {
                // Existing sources are loaded into the editor after the form data is filled; new
                // ones were loaded in BeforeDataDoFormu.
                dZDiagramEditor.Load(BusObject);
            }
        }

        protected override void BeforeDataDoFormu(DataDoFormuPoAkciEnum poAkci)
        {
            if (!JsemVDetailu && BusObject.JeToNovyObjekt)
            {
                frmRDVychoziDatovyZdroj vychoziDatovyZdroj = new frmRDVychoziDatovyZdroj(this.Agenda);
                vychoziDatovyZdroj.UserExperienceLevel = dZDiagramEditor.UserExperienceLevel;
                // A new source must start from a chosen template; cancelling marks the form not to
                // be shown.
                if (vychoziDatovyZdroj.ShowAsDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // A new Guid is assigned before loading, so the editor works with an
                    // identified source.
                    BusObject.ID = Guid.NewGuid().ToString();
                    dZDiagramEditor.Load(BusObject);
                    // The template's structure is copied into the new source; the false argument
                    // is passed as given.
                    dZDiagramEditor.BaseOnRDDataSource(vychoziDatovyZdroj.RDDatovyZdroj, false);
                }
                else showEnabled = false;
            }
            base.BeforeDataDoFormu(poAkci);
        }

        #endregion

        #region DataDoFormu, DataZFormu

        /// <summary>
        /// metoda pro nastaveni dat z objektu do formulare
        /// </summary>
        protected override void DataDoFormu()
        {
            // Values are converted with ToString, so null properties here would throw.
            txtCProjekt_id.Key = this.BusObject.CProjekt_id.ToString();
            txtCModul_id.Key = this.BusObject.CModul_id.ToString();
            txtNazev.Text = this.BusObject.Nazev.ToString();
            txtPopis.Text = this.BusObject.Popis.ToString();
            txtInterniNazev.Text = this.BusObject.InterniNazev.ToString();
            txtZakladni.Checked = BusObject.Zakladni.ToBoolean();
            txtDispozice.Kod = BusObject.Dispozice.ToString();
            txtCUzivatel_id.Key = this.BusObject.CUzivatel_id.ToString();
        }

        /// <summary>
        /// metoda pro nastaveni dat z formulare do objektu
        /// </summary>
        protected override void DataZFormu()
        {
            this.BusObject.CProjekt_id = txtCProjekt_id.Key;
            this.BusObject.CModul_id = txtCModul_id.Key;
            this.BusObject.Nazev = txtNazev.Text;
            this.BusObject.Popis = txtPopis.Text;
            this.BusObject.InterniNazev = txtInterniNazev.Text;
            this.BusObject.Zakladni = txtZakladni.Checked;
            this.BusObject.Dispozice = txtDispozice.Kod;
            this.BusObject.CUzivatel_id = txtCUzivatel_id.Key;
        }

        protected override void initRights()
        {
            // Each control is bound to a rights key built from the object name and the column
            // name.
            txtCProjekt_id.GuidProPravo = "cRDDatovyZdroj_cProjekt_id";
            txtCModul_id.GuidProPravo = "cRDDatovyZdroj_cModul_id";
            txtNazev.GuidProPravo = "cRDDatovyZdroj_nazev";
            txtPopis.GuidProPravo = "cRDDatovyZdroj_popis";
            txtInterniNazev.GuidProPravo = "cRDDatovyZdroj_interniNazev";
            txtZakladni.GuidProPravo = "cRDDatovyZdroj_zakladni";
            txtDispozice.GuidProPravo = "cRDDatovyZdroj_dispozice";
            txtCUzivatel_id.GuidProPravo = "cRDDatovyZdroj_cUzivatel_id";
        }

        protected override void adjustControlsMDA()
        {
            txtDispozice.DDItems = new DropDownSeznam("cRDDatovyZdroj", "dispozice");
        }

        private DZDiagramEditor dZDiagramEditor;
        #endregion
    }
}

/*
 * A WPF user control that shows one project's identifying numbers, name and classification codes
 * in eight labels. ZobrazProjekt first resets every label to a placeholder. For a non-blank id, it
 * then loads the project record using the current session's ID. For each code reference the
 * project has set, it loads that code record and shows its code value. The labels are the only
 * state the control keeps between calls.
 */
using System.Windows;
using System.Windows.Controls;
using CYVETO.EDS.Akce;
using CYVETO.EDS.Ciselniky;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Basic;

namespace SharedClasses
{
    /// <summary>
    /// Interaction logic for usrEDSZobrazeniEProjektXaml.xaml
    /// </summary>
    public partial class usrEDSZobrazeniEProjektXaml : CYVETOUserControl
    {
        public usrEDSZobrazeniEProjektXaml()
        {
            InitializeComponent();
        }

        public void ZobrazProjekt(string _eProjekt_id)
        {
            // Clearing first means a blank id, or a code reference that is not set, shows "---"
            // rather than a value left from the previously displayed project.
            vycistiData();

            if (!string.IsNullOrWhiteSpace(_eProjekt_id))
            {
                cProjekt projekt = new cProjekt(Session.Current.ID);
                // ClientLoad returns a base-typed object that is cast back. Each code lookup below
                // repeats this load-then-cast pattern with the same session ID.
                projekt = (cProjekt)projekt.ClientLoad(_eProjekt_id);

                // An unset reference skips its lookup, so that label keeps the placeholder.
                if (!projekt.EKodyFunkceStatu_id.IsNull)
                {
                    cKodyFunkceStatu kodFunkceStatu = new cKodyFunkceStatu(Session.Current.ID);
                    kodFunkceStatu = (cKodyFunkceStatu)kodFunkceStatu.ClientLoad(projekt.EKodyFunkceStatu_id.ToString());

                    lblFunkceStatu.Text = kodFunkceStatu.Kod.ToString();
                }

                if (!projekt.EKodyCinnost_id.IsNull)
                {
                    cKodyCinnost codCinnost = new cKodyCinnost(Session.Current.ID);
                    codCinnost = (cKodyCinnost)codCinnost.ClientLoad(projekt.EKodyCinnost_id.ToString());

                    lblCinnost.Text = codCinnost.Kod.ToString();
                }

                if (!projekt.EKodyKapitola_id.IsNull)
                {
                    cKodyKapitola kapitola = new cKodyKapitola(Session.Current.ID);
                    kapitola = (cKodyKapitola)kapitola.ClientLoad(projekt.EKodyKapitola_id.ToString());

                    lblKapitola.Text = kapitola.KodKapitola.ToString();
                }

                if (!projekt.EKodyPrioritaProjektu_id.IsNull)
                {
                    cKodyPrioritaProjektu prioritaProjektu = new cKodyPrioritaProjektu(Session.Current.ID);
                    prioritaProjektu = (cKodyPrioritaProjektu)prioritaProjektu.ClientLoad(projekt.EKodyPrioritaProjektu_id.ToString());

                    lblPriorita.Text = prioritaProjektu.KodPrioritaProjektu.ToString();
                }

                if (!projekt.EKodyUzemi_id.IsNull)
                {
                    cKodyUzemi uzemi = new cKodyUzemi(Session.Current.ID);
                    uzemi = (cKodyUzemi)uzemi.ClientLoad(projekt.EKodyUzemi_id.ToString());

                    lblUzemi.Text = uzemi.KodUzemi.ToString();
                }

                // These three fields are written for every loaded project, with no check for an
                // unset value.
                lblCisloZadosti.Text = projekt.CisloZadosti.ToString();
                lblCisloEDS.Text = projekt.CisloEDS.ToString();
                lblNazev.Text = projekt.Nazev.ToString();
            }
        }

        /// <summary>
        /// Sets all eight labels to the same placeholder text.
        /// </summary>
        private void vycistiData()
        {
            string textStandardni = "---";
            lblFunkceStatu.Text = textStandardni;
            lblCinnost.Text = textStandardni;
            lblKapitola.Text = textStandardni;
            lblPriorita.Text = textStandardni;
            lblUzemi.Text = textStandardni;
            lblCisloZadosti.Text = textStandardni;
            lblCisloEDS.Text = textStandardni;
            lblNazev.Text = textStandardni;
        }
    }
}

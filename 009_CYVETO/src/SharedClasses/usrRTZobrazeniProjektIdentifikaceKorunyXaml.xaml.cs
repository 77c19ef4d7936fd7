/*
 * Shows one record in read-only labels. ZobrazProjekt first resets every label to a "---"
 * placeholder, then, given a non-blank id, loads the record with the current session's ID, loads
 * the cProjekt it points to, and writes the values of both into the labels. Calling it again with
 * a blank id leaves the labels showing placeholders.
 */
using System;
using CYVETO.CYVETOFramework;
using System.Windows;
using CYVETO.LanbeVan.RTRozpocet;
using CYVETO.EDS.Akce;

namespace SharedClasses
{
    public partial class usrRTZobrazeniProjektIdentifikaceKorunyXaml : CYVETO.XAMLControls.Basic.CYVETOUserControl
    {
        public usrRTZobrazeniProjektIdentifikaceKorunyXaml()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Zobrazi projekt
        /// </summary>
        public void ZobrazProjekt(string cRTProjektIdentifikaceKorunyXML_id)
        {
            // Reset first so that a blank id, or a second call, never leaves values from the
            // previous record on screen.
            vycistiData();
            if (!String.IsNullOrWhiteSpace(cRTProjektIdentifikaceKorunyXML_id))
            {
                //Nacte projekt
                cRTProjektIdentifikaceKorunyXML projektIdentifikaceKorunyXML = new cRTProjektIdentifikaceKorunyXML(Session.Current.ID);
                // ClientLoad's result is cast; a result of another type throws
                // InvalidCastException here.
                projektIdentifikaceKorunyXML = (cRTProjektIdentifikaceKorunyXML)projektIdentifikaceKorunyXML.ClientLoad(cRTProjektIdentifikaceKorunyXML_id);

                //Nacte akci
                cProjekt projektAkce = new cProjekt(Session.Current.ID);
                // Must follow the first load, because the linked project's id is read from the
                // record just loaded.
                projektAkce = (cProjekt)projektAkce.ClientLoad(projektIdentifikaceKorunyXML.Isp_eProjekt_id.ToString());

                //Zobrazi info
                lblCastka.Text = projektIdentifikaceKorunyXML.Castka.ToString();
                // This label is the only one filled from the linked project rather than from the
                // record.
                lblAkce.Text = projektAkce.CisloEDS.ToString();
                lblKodRozpadu.Text = projektIdentifikaceKorunyXML.PolozkaRozpoctova.ToString();
                lblOdvetvoveTrideni.Text = projektIdentifikaceKorunyXML.Paragraf.ToString();
                lblZdrojIISSP.Text = projektIdentifikaceKorunyXML.Zdroj.ToString();
                lblUcelovost.Text = projektIdentifikaceKorunyXML.Ucel.ToString();
                lblPVS.Text = projektIdentifikaceKorunyXML.Pvs.ToString();
                lblUcelovyZnak.Text = projektIdentifikaceKorunyXML.ZnakUcelovy.ToString();
                lblUzemniJednotka.Text = projektIdentifikaceKorunyXML.JednotkaUzemni.ToString();
                lblZaznamovaJednotka.Text = projektIdentifikaceKorunyXML.JednotkaZaznamova.ToString();
            }
        }

        private void vycistiData()
        {
            // All ten labels share this placeholder, and ZobrazProjekt overwrites each of them
            // when an id is given.
            String cisloVypln = "---";
            lblCastka.Text = cisloVypln;
            lblAkce.Text = cisloVypln;
            lblKodRozpadu.Text = cisloVypln;
            lblOdvetvoveTrideni.Text = cisloVypln;
            lblZdrojIISSP.Text = cisloVypln;
            lblUcelovost.Text = cisloVypln;
            lblPVS.Text = cisloVypln;
            lblUcelovyZnak.Text = cisloVypln;
            lblUzemniJednotka.Text = cisloVypln;
            lblZaznamovaJednotka.Text = cisloVypln;
        }

    }
}

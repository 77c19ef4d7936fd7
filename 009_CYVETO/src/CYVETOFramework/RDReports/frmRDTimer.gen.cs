/*
 * Edits one scheduled report-sending record (cRDTimer): when it runs, how often, until when, in
 * which output format, to whom, and with what report filter. The DataDoFormu and DataZFormu pairs
 * copy plain fields between the record and the controls, while AfterDataDoFormu and
 * AfterDataZFormu translate the radio-button groups, the swappable weekly or monthly sub-control
 * and the filter XML. Radio-button handlers enable and disable groups and mark fields as required.
 * The filter is built in a separate report window whose added Save button writes filtrXml and
 * filtrXmlCesky back into this form for the next save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media;

using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.XAMLControls.Agendy;
using CYVETO.Prizpusobeni;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETOAplication = CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.CYVETOFramework;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Report;

namespace CYVETO.CYVETOFramework.RDReports {
    /// <summary>
    /// Interaction logic for frmRDTimer.gen_cyveto.xaml
    /// </summary>

    /// <summary>
    /// frmRDTimer
    /// </summary>
    public partial class frmRDTimer : CYVETOFormUlozAPridej<cRDTimer>, IDetailForm {
        /// <summary>
        /// Last selected output format, empty until the combo first reports a selection;
        /// cmbFormatDat_SelectedValueChanged uses the empty value to tell the first selection from
        /// a user change.
        /// </summary>
        private string formatDat = "";
        /// <summary>
        /// Created lazily by rbMesicne_Checked and then reused, so switching between weekly and
        /// monthly keeps what was entered in each.
        /// </summary>
        private userControlTimerMesice usrControlTimerMesice;
        private userControlTimerTydny usrControlTimerTydny;
        /// <summary>
        /// Report window opened by initFiltrFromReportDefinition; btnUlozitFiltrSestavy_Click reads
        /// its filter from here and then closes it.
        /// </summary>
        private frmReports report;
        /// <summary>
        /// Serialized filter parameters saved into BusObject.Filtr; set from the loaded record or
        /// by the filter Save button, and empty string when the filter has no parameters.
        /// </summary>
        private string filtrXml;
        /// <summary>
        /// Readable text of the filter criteria, set only by the filter Save button and saved into
        /// BusObject.FiltrCesky.
        /// </summary>
        private string filtrXmlCesky;

        /// <summary>
        /// Konstruktor okna frmRDTimer
        /// </summary>        
        public frmRDTimer(PraAgenda agenda)
            : base(agenda) {
            InitializeComponent();
            this.ReadLookups();
        }

        /// <summary>
        /// Inicializace handleru 
        /// </summary>
        protected override void AdjustControls() {
            // The format list depends on whether the timer has a data source id, which
            // getIDDatovyZdroj takes from the agenda when adding and from the record otherwise.
            setCmbFormatDat();

            // nastavení gridu pro filtr
            gridFiltr.GroupingEnabled = false;
            gridFiltr.FilterEnabled = false;


            // nastavíme default hodnoty 
            cisCUzivatel_id_vlastnik.Key = Session.Current.CUzivatel_id.ToString();
            // Signing is allowed only for PDF; cmbFormatDat_SelectedValueChanged enables it once a
            // PDF format is selected.
            chbPodepsatSestavu.Enabled = false;

            setVisibilityCasoveRazitko(false);
        }

        /// <summary>
        /// Inicializace událostí
        /// </summary>
        protected override void AddEventsToControls() {
            rbKonkretniDatum.Checked += rbKonkretniDatum_Checked;
            rbOpakovaneSpousteni.Checked += rbOpakovaneSpousteni_Checked;

            rbTydne.Checked += rbTydne_Checked;
            rbMesicne.Checked += rbMesicne_Checked;

            rbNeomezene.Checked += rbNeomezene_Checked;
            rbKonecPo.Checked += rbKonecPo_Checked;
            rbKonecDne.Checked += rbKonecDne_Checked;

            cmbFormatDat.SelectedValueChanged += cmbFormatDat_SelectedValueChanged;
            chbPodepsatSestavu.CheckedChanged += chbPodepsatSestavu_CheckedChanged;

            btnZadat.Click += btnZadat_Click;
        }

        /// <summary>
        /// Nastavení hodnot okna na základě dat z businessu
        /// Uprava hodnot controlů podle toho zda je editace, prohlížení...
        /// </summary>
        protected override void AfterDataDoFormu(DataDoFormuPoAkciEnum poAkci) {
            // A new record opened outside the detail view starts as a one-off run for the current
            // user with zipping on, and skips the loading of timing and filter below.
            if (ItemType == MenuItemType.Add && !JsemVDetailu) { // PRIDAVANI                
                rbKonkretniDatum.IsChecked = true;
                cisCUzivatel_id.Key = Session.Current.CUzivatel_id.ToString();
                chbZipovat.Checked = true;
                return;
            }

            if (ItemType == MenuItemType.Edit || JsemVDetailu) {
                // The radio buttons below fire their Checked handlers, which create and swap the
                // weekly or monthly sub-control, so each radio must be checked before that
                // sub-control is used.
                cRDTimer.TypCasovaniEnum typCasovani = BusObject.GetTypCasovani();
                if (typCasovani == cRDTimer.TypCasovaniEnum.KonkretniDatum) {
                    rbKonkretniDatum.IsChecked = true;
                } else { // opakovane spousteni (tydne, mesice)
                    // rbOpakovaneSpousteni_Checked also checks rbTydne, so for a monthly record
                    // the weekly control is shown first and then replaced when rbMesicne is
                    // checked just below.
                    rbOpakovaneSpousteni.IsChecked = true;

                    int selectedData = 0;
                    if (typCasovani == cRDTimer.TypCasovaniEnum.OpakovaneSpousteni_Mesice) {
                        rbMesicne.IsChecked = true;
                        // usrControlTimerMesice exists here only because checking rbMesicne on the
                        // line above ran rbMesicne_Checked.
                        usrControlTimerMesice.SetDenVMesici(BusObject.DenVMesici);
                        // The stored weekly or monthly value is handed to the sub-control as an
                        // int through SetSelectedDate after the end-of-repetition radios are set.
                        selectedData = (int)BusObject.Mesicne;
                    }
                    else {
                        rbTydne.IsChecked = true;
                        selectedData = (int)BusObject.Tydne;
                    }

                    cRDTimer.RozsahOpakovaniEnum rozsahOpakovani = BusObject.GetRozsahOpakovani();
                    switch (rozsahOpakovani) {
                        case cRDTimer.RozsahOpakovaniEnum.Neomezene:
                            rbNeomezene.IsChecked = true;
                            break;
                        case cRDTimer.RozsahOpakovaniEnum.KonecPo:
                            rbKonecPo.IsChecked = true;
                            break;
                        case cRDTimer.RozsahOpakovaniEnum.KonecDne:
                            rbKonecDne.IsChecked = true;
                            break;
                    }

                    // zde se též nastavují dny v týdnu/mesici pro timer
                    (customContentControl.Content as IUserControlTimer).SetSelectedDate(selectedData);
                }

                txtAdresati.Text = BusObject.RecipientsString;
                // The stored start time is shown as hours and minutes only, so 14:05:30 appears as
                // "14:05".
                txtCasSpusteni.TextSMaskou = BusObject.CasSpusteni.ToDateTime().ToString("HH:mm");

                cmbFormatDat.SelectedItem = BusObject.FormatSestavy.ToString();
                // Filtr is kept in filtrXml as well as parsed for the grid, so saving without
                // opening the filter dialog writes the same XML back; an empty filter shows an
                // empty table.
                if (!String.IsNullOrEmpty(BusObject.Filtr.ToString())) {
                    filtrXml = BusObject.Filtr.ToString();
                    gridFiltr.SetDataTable(ReportsUtils.GetDataTableFromXmlParams(filtrXml), true);
                }
                else
                    gridFiltr.SetDataTable(new System.Data.DataTable(), true);
            }
        }

        /// <summary>
        /// Nastavení dat businesu na základě zadaných hodnot uživatelem okna
        /// </summary>
        protected override void AfterDataZFormu() {
            // The timing type is derived from the radio buttons, not read from the record, and is
            // also stored as its enum name further down.
            cRDTimer.TypCasovaniEnum typCasovani = zjistiTypCasovani();
            if (typCasovani == cRDTimer.TypCasovaniEnum.OpakovaneSpousteni_Tydny)
                BusObject.Tydne = (DBInt)(customContentControl.Content as IUserControlTimer).GetSelectedDate();
            if (typCasovani == cRDTimer.TypCasovaniEnum.OpakovaneSpousteni_Mesice) {
                BusObject.Mesicne = (DBInt)(customContentControl.Content as IUserControlTimer).GetSelectedDate();
                // A monthly type means rbMesicne is checked, so the monthly control exists here.
                // The day in month comes straight from its text box; a day that is not a whole
                // number stops the save with the program's message (CheckControl shows it).
                int denVMesici;
                if (!int.TryParse(usrControlTimerMesice.txtDenVMesici.Text, out denVMesici))
                    throw new CYVETOFramework.Exceptions.OnlyMessageBoxException("Den v měsíci musí být celé číslo.");
                BusObject.DenVMesici = denVMesici;
            }

            string aktualniUzivatelId = Session.Current.CUzivatel_id.ToString();
            // Keys are compared as strings; choosing someone other than the logged-in user asks
            // for confirmation, and answering No resets the choice to the current user before it
            // is saved.
            if (cisCUzivatel_id.Key != aktualniUzivatelId) {
                if (CYVETOAplication.MessageBox.Show("Na tohoto uživatele se mohou vztahovat jiná oprávnění. Chcete ponechat?", "Upozornění", CYVETOMessageBoxButtons.YesNo) == CYVETODialogResult.No)
                    cisCUzivatel_id.Key = aktualniUzivatelId;
            }
            BusObject.CRDDatovyZdroj_id = getIDDatovyZdroj();
            BusObject.CRDReportDefinition_id = getIDReportDefinition();
            BusObject.FormatSestavy = cmbFormatDat.SelectedValue.ToString();
            BusObject.RecipientsString = txtAdresati.Text;
            // Repetition range and timing type are stored as enum names, which AfterDataDoFormu
            // reads back through GetRozsahOpakovani and GetTypCasovani.
            BusObject.RozsahOpakovani = zjistiRozsahOpakovani().ToString();
            BusObject.TypCasovani = typCasovani.ToString();
            // Filtr is taken from filtrXml rather than from the grid's text.
            BusObject.Filtr = filtrXml;
            BusObject.FiltrCesky = filtrXmlCesky;

            BusObject.PredUlozenimGenerovatNasledujiciOdeslani = true; // aby se vygeneroval datum dalsiho spousteni
        }

        /// <summary>
        /// A data source id takes precedence: when both ids are present the report-definition
        /// filter is never opened.
        /// </summary>
        private void btnZadat_Click(object sender, EventArgs e) {
            string cRDDatovyZdroj_id = getIDDatovyZdroj();
            string cRDReportDefinition_id = getIDReportDefinition();
            if (!string.IsNullOrEmpty(cRDDatovyZdroj_id))
                initFiltrFromDatovyZdroj(cRDDatovyZdroj_id);
            else if (!String.IsNullOrEmpty(cRDReportDefinition_id))
                initFiltrFromReportDefinition(cRDReportDefinition_id);
        }

        /// <summary>
        /// Loads the report definition by id with its filter shown, opens it in a report window,
        /// and adds a Save button to that window's bottom panel so the chosen filter comes back to
        /// btnUlozitFiltrSestavy_Click.
        /// </summary>
        private void initFiltrFromReportDefinition(string cRDReportDefinition_id) {
            CYVETO.Sestavy.DefiniceSestavy usrDefSestavy = new Sestavy.DefiniceSestavy(Session.Current.ID);
            usrDefSestavy.ReportFormat = ReportUtility.ReportFormats.WPF;
            usrDefSestavy.GeneralReportRdlc.CRDReportDefinition_id = cRDReportDefinition_id;
            usrDefSestavy.ShowFilter = true;
            usrDefSestavy.HaveReport = true;
            usrDefSestavy.UserRdlc = true;

            usrDefSestavy = CYVETO.Sestavy.cDefiniceSestavySingl_Proxy.LoadDefiniciSestavyZID(usrDefSestavy, "");

            report = new frmReports(Agenda);
            report.DefiniceSestavy = usrDefSestavy;
            report.PrepareTabsAndForms(ref usrDefSestavy, null, null, null, null);
            report.ShowAsForm(Agenda);
            // The window must already be prepared and shown before the bottom panel receives the
            // extra Save button.
            setBtnUlozit(report.DolniPanel, new ClickSaveFormValuesDelegate(btnUlozitFiltrSestavy_Click));
            report.UkazSpodniCudly(true);
        }

        private void initFiltrFromDatovyZdroj(string cRDDatovyZdroj_id) {
            CYVETOAplication.MessageBox.Show("Pro datový zdroj ještě nejsou filtry implementovány.", "Info", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Information);
        }

        /// <summary>
        /// The panel is resized to the button's height plus 5 so the added button fits.
        /// </summary>
        private void setBtnUlozit(AvPanelButtonPodForm dolniPanel, ClickSaveFormValuesDelegate clickDelegate) {
            AvButtonPodForm btnUlozit = new AvButtonPodForm();
            btnUlozit.Text = "Uložit";
            btnUlozit.BackColor = System.Drawing.SystemColors.Control;
            btnUlozit.Click += new EventHandler(clickDelegate);
            dolniPanel.Height = btnUlozit.Height + 5;
            dolniPanel.Controls.Add(btnUlozit);
        }

        /// <summary>
        /// Událost při ukládání filtru sestavy
        /// </summary>
        private void btnUlozitFiltrSestavy_Click(object sender, EventArgs e) {
            try {
                if (report != null) {
                    CYVETODataCommunication.CYVETODataProviderParameters CYVETODataProviderParameters = new CYVETODataCommunication.CYVETODataProviderParameters();

                    // SetProcedureParams is called first so that AdditionalParms,
                    // FiltrKriteriaCzech and Where reflect the criteria currently in the filter
                    // window.
                    report.frmFilter.SetProcedureParams();
                    if (report.frmFilter.AdditionalParms != null && report.frmFilter.AdditionalParms.Count > 0)
                        CYVETODataProviderParameters = CYVETODataCommunication.GetCYVETODataProviderParametersFromHashTable(report.frmFilter.AdditionalParms);
                    filtrXmlCesky = report.frmFilter.FiltrKriteriaCzech;

                    // The WHERE text is added as one more parameter named "where" next to the
                    // procedure parameters.
                    if (!String.IsNullOrEmpty(report.frmFilter.Where)) // body SQL - WHERE ----  Prijde-li jako parametr obsahuje pouze podminky
                        CYVETODataProviderParameters.Add("where", report.frmFilter.Where);

                    // With no parameters and no WHERE, filtrXml becomes an empty string and the
                    // grid gets an empty table; otherwise the XML is parsed back into rows for
                    // display.
                    if (CYVETODataProviderParameters.Count > 0)
                        filtrXml = CYVETODataProviderParameters.SerializeToXml();
                    else
                        filtrXml = "";

                    if (!String.IsNullOrEmpty(filtrXml))
                        gridFiltr.SetDataTable(ReportsUtils.GetDataTableFromXmlParams(filtrXml), true);
                    else
                        gridFiltr.SetDataTable(new System.Data.DataTable(), true);
                }
           } catch (Exception ex) {
               // Errors are reported to the user with the session id and login name instead of
               // being rethrown; the finally block still closes the report window.
               CYVETOAplication.CYVETOErrors.UserErrors(ex, CYVETOFramework.Session.Current.ID, CYVETOFramework.Session.Current.LoginName);
           } finally {
                report.CloseWithDialogResult();
            }
        }

        /// <summary>
        /// The three end-of-repetition radios each enable and require only the field belonging to
        /// their choice.
        /// </summary>
        private void rbNeomezene_Checked(object sender, RoutedEventArgs e) {
            setEnableRozsahOpakovani(cRDTimer.RozsahOpakovaniEnum.Neomezene);
        }

        private void rbKonecPo_Checked(object sender, RoutedEventArgs e) {
            setEnableRozsahOpakovani(cRDTimer.RozsahOpakovaniEnum.KonecPo);
        }

        private void rbKonecDne_Checked(object sender, RoutedEventArgs e) {
            setEnableRozsahOpakovani(cRDTimer.RozsahOpakovaniEnum.KonecDne);
        }

        private void rbKonkretniDatum_Checked(object sender, RoutedEventArgs e) {
            setEnableCasovani(true);
        }

        private void rbOpakovaneSpousteni_Checked(object sender, RoutedEventArgs e) {
            setEnableCasovani(false);
            // Weekly is the default sub-control whenever repeated running is switched on.
            rbTydne.IsChecked = true; // default hodnota pokud neni selectnutý mesic nebo týden
        }

        private void rbTydne_Checked(object sender, RoutedEventArgs e) {
            // The weekly control is created once and then reused, so its selection survives
            // switching to monthly and back.
            if (usrControlTimerTydny == null)
                usrControlTimerTydny = new userControlTimerTydny();
            customContentControl.Content = usrControlTimerTydny;
        }

        private void rbMesicne_Checked(object sender, RoutedEventArgs e) {
            if (usrControlTimerMesice == null)
                usrControlTimerMesice = new userControlTimerMesice();
            customContentControl.Content = usrControlTimerMesice;
        }

        private void cmbFormatDat_SelectedValueChanged(object sender, EventArgs e) {
            if (!JsemVDetailu) {
                // Signing is allowed only for PDF, checked by comparing the selected value with
                // the PDF enum name.
                bool selectedValueEqualPDF = cmbFormatDat.SelectedValue.ToString() == cRDTimer.FormatSestavyEnum.PDF.ToString();
                chbPodepsatSestavu.Enabled = selectedValueEqualPDF;
                // The first selection, when formatDat is still empty, keeps the loaded signing
                // value; every later change of format clears it.
                if (!string.IsNullOrEmpty(formatDat))
                    chbPodepsatSestavu.Checked = false;

                formatDat = cmbFormatDat.SelectedValue.ToString();
                // Example: switching from PDF to a non-PDF format disables signing and hides the
                // timestamp option, while selecting a PDF record with signing checked shows it.
                if (!chbPodepsatSestavu.Enabled)
                    setVisibilityCasoveRazitko(false);

                if (chbPodepsatSestavu.Enabled && chbPodepsatSestavu.Checked)
                    setVisibilityCasoveRazitko(true);
            }
        }

        private void chbPodepsatSestavu_CheckedChanged(object sender, EventArgs e) {
            setVisibilityCasoveRazitko(chbPodepsatSestavu.Checked);
        }

        /// <summary>
        /// Hidden rather than Collapsed keeps the layout space; hiding also clears the timestamp
        /// box so a hidden option is not saved as checked.
        /// </summary>
        private void setVisibilityCasoveRazitko(bool visible) {
            Visibility visibility = visible ? Visibility.Visible : Visibility.Hidden;
            chbCasoveRazitko.Visibility = visibility;
            lblchbCasoveRazitko.Visibility = visibility;
            if (visibility == Visibility.Hidden)
                chbCasoveRazitko.Checked = false;
        }

        /// <summary>
        /// One-off is the default; under repeated running anything other than weekly counts as
        /// monthly.
        /// </summary>
        private cRDTimer.TypCasovaniEnum zjistiTypCasovani() {
            cRDTimer.TypCasovaniEnum typCasovani = cRDTimer.TypCasovaniEnum.KonkretniDatum;
            if (rbOpakovaneSpousteni.CYVETOChecked) {
                if (rbTydne.CYVETOChecked)
                    typCasovani = cRDTimer.TypCasovaniEnum.OpakovaneSpousteni_Tydny;
                else
                    typCasovani = cRDTimer.TypCasovaniEnum.OpakovaneSpousteni_Mesice;

            }
            return typCasovani;
        }

        /// <summary>
        /// The casts assume IsChecked is true or false, never null; if both end radios were
        /// checked, KonecDne would win because it is tested last.
        /// </summary>
        private cRDTimer.RozsahOpakovaniEnum zjistiRozsahOpakovani() {
            cRDTimer.RozsahOpakovaniEnum rozsahOpakovani = cRDTimer.RozsahOpakovaniEnum.Neomezene;
            if ((bool)rbKonecPo.IsChecked)
                rozsahOpakovani = cRDTimer.RozsahOpakovaniEnum.KonecPo;
            if ((bool)rbKonecDne.IsChecked)
                rozsahOpakovani = cRDTimer.RozsahOpakovaniEnum.KonecDne;
            return rozsahOpakovani;
        }

        /// <summary>
        /// Only the active mode's group boxes are enabled, and only its date is required: the fixed
        /// date for a one-off run, the start date for repeated running.
        /// </summary>
        private void setEnableCasovani(bool konkretniDatum) {
            gbKonkretniDatum.IsEnabled = konkretniDatum;
            gbOpakovaneSpousteni.IsEnabled = !konkretniDatum;
            gbRozsahOpakovani.IsEnabled = !konkretniDatum;

            txtPevneDatum.Povinne = konkretniDatum;
            txtZacatek.Povinne = !konkretniDatum;
        }

        /// <summary>
        /// Fields of the unchosen end options are disabled, no longer required and emptied, so
        /// stale counts or dates are not saved; Neomezene clears both.
        /// </summary>
        private void setEnableRozsahOpakovani(cRDTimer.RozsahOpakovaniEnum typOpakovani) {
            switch (typOpakovani) {
                case cRDTimer.RozsahOpakovaniEnum.Neomezene:
                    gridHelpRozsahOpakovani.IsEnabled = false;
                    txtKonecPocet.Povinne = false;
                    // The end-date box is disabled and not required unless KonecDne is chosen.
                    txtKonecDatum.IsEnabled = false; txtKonecDatum.Povinne = false;
                    txtKonecDatum.Text = null; txtKonecPocet.Text = null;
                    break;
                case cRDTimer.RozsahOpakovaniEnum.KonecPo:
                    gridHelpRozsahOpakovani.IsEnabled = true;
                    txtKonecPocet.Povinne = true;
                    txtKonecDatum.IsEnabled = false; txtKonecDatum.Povinne = false;
                    txtKonecDatum.Text = null;
                    break;
                case cRDTimer.RozsahOpakovaniEnum.KonecDne:
                    gridHelpRozsahOpakovani.IsEnabled = false;
                    txtKonecPocet.Povinne = false;
                    txtKonecDatum.IsEnabled = true; txtKonecDatum.Povinne = true;
                    txtKonecPocet.Text = null;
                    break;
            }
        }

        /// <summary>
        /// All format enum names are added, then trimmed: a timer with a data source id loses
        /// FORMA, and one without loses CSV and XLSX.
        /// </summary>
        private void setCmbFormatDat() {
            string[] enumNames = Enum.GetNames(typeof(cRDTimer.FormatSestavyEnum));
            string enumName;
            for (int i = 0; i < enumNames.Length; i++) {
                enumName = enumNames[i];
                cmbFormatDat.Items.Add(enumName);
            }

            // Example: a new timer whose agenda carries a data source id offers every format
            // except FORMA.
            if (!String.IsNullOrEmpty(getIDDatovyZdroj()))
                cmbFormatDat.Items.Remove(cRDTimer.FormatSestavyEnum.FORMA.ToString());
            else {
                cmbFormatDat.Items.Remove(cRDTimer.FormatSestavyEnum.CSV.ToString());
                cmbFormatDat.Items.Remove(cRDTimer.FormatSestavyEnum.XLSX.ToString());
            }
        }

        private string getIDDatovyZdroj() {
            string retVal = "";
            // When adding, the id comes from the agenda, which must be an AgendaRDTimer; otherwise
            // it comes from the saved record.
            if (ItemType == MenuItemType.Add)
                retVal = ((Agenda as AgendaRDTimer).CRDDatovyZdroj_id);
            else
                retVal = BusObject.CRDDatovyZdroj_id.ToString();
            return retVal;
        }

        private string getIDReportDefinition() {
            string retVal = "";
            // Same source rule as getIDDatovyZdroj: agenda when adding, record otherwise.
            if (ItemType == MenuItemType.Add)
                retVal = (Agenda as AgendaRDTimer).CRDReportDefinition_id;
            else
                retVal = BusObject.CRDReportDefinition_id.ToString();
            return retVal;
        }

        protected override void setVisibleButtons() {
            // Overridden with an empty body, so this form sets no button visibility here.
            return;
        }


        /// <summary>
        /// Nastaveni hodnot v okne na zaklade hodnot businesu
        /// </summary>
        protected override void DataDoFormu() {
            // Dates and numbers go through their string form and are then cast to the DB types
            // that the controls expect.
            this.txtPevneDatum.Datum = (DBDateTime)BusObject.PevneDatum.ToString();
            this.txtKonecPocet.Hodnota = (DBInt)BusObject.KonecPocet.ToString();
            this.txtCasSpusteni.TextSMaskou = BusObject.CasSpusteni.ToString();
            // The grid's text is also set from Filtr here; AfterDataDoFormu fills the grid's table
            // from the same value when it is not empty.
            this.gridFiltr.Text = BusObject.Filtr.ToString();
            this.txtZacatek.Datum = (DBDateTime)BusObject.Zacatek.ToString();
            this.txtNazev.Text = BusObject.Nazev.ToString();
            this.cisCUzivatel_id.Key = BusObject.CUzivatel_id.ToString();
            this.chbZipovat.Checked = BusObject.Zipovat.ToBoolean();
            this.chbPodepsatSestavu.Checked = BusObject.PodepsatSestavu.ToBoolean();
            this.chbCasoveRazitko.Checked = BusObject.CasoveRazitko.ToBoolean();
            this.txtMailSubject.Text = BusObject.MailSubject.ToString();
            this.cisCUzivatel_id_vlastnik.Key = BusObject.CUzivatel_id_vlastnik.ToString();
            this.txtPopis.Text = BusObject.Popis.ToString();
            this.txtMailBody.Text = BusObject.MailBody.ToString();
            this.txtKonecDatum.Datum = (DBDateTime)BusObject.KonecDatum.ToString();
        }

        /// <summary>
        /// Nastaveni businesu na zaklade hodnot v okne
        /// </summary>
        protected override void DataZFormu() {
            // Plain field-by-field copy back to the record; timing types, formats, recipients and
            // filter XML are written in AfterDataZFormu.
            BusObject.PevneDatum = txtPevneDatum.Datum;
            BusObject.KonecPocet = txtKonecPocet.Hodnota;
            BusObject.CasSpusteni = txtCasSpusteni.TextSMaskou;
            BusObject.Filtr = gridFiltr.Text;
            BusObject.Zacatek = txtZacatek.Datum;
            BusObject.Nazev = txtNazev.Text;
            BusObject.CUzivatel_id = cisCUzivatel_id.Key;
            BusObject.Zipovat = chbZipovat.Checked;
            BusObject.PodepsatSestavu = chbPodepsatSestavu.Checked;
            BusObject.CasoveRazitko = chbCasoveRazitko.Checked;
            BusObject.MailSubject = txtMailSubject.Text;
            BusObject.CUzivatel_id_vlastnik = cisCUzivatel_id_vlastnik.Key;
            BusObject.Popis = txtPopis.Text;
            BusObject.MailBody = txtMailBody.Text;
            BusObject.KonecDatum = txtKonecDatum.Datum;
        }

        /// <summary>
        /// Nastaveni prav pro jednotlive ovladaci prvky ve formulari
        /// </summary>
        protected override void initRights() {
            // Each control is given the key under which its access rights are looked up, named
            // after the record field it edits.
            txtPevneDatum.GuidProPravo = "cRDTimer_pevneDatum";
            txtKonecPocet.GuidProPravo = "cRDTimer_konecPocet";
            txtCasSpusteni.GuidProPravo = "cRDTimer_casSpusteni";
            gridFiltr.GuidProPravo = "cRDTimer_filtr";
            txtZacatek.GuidProPravo = "cRDTimer_zacatek";
            txtNazev.GuidProPravo = "cRDTimer_nazev";
            cisCUzivatel_id.GuidProPravo = "cRDTimer_cUzivatel_id";
            chbZipovat.GuidProPravo = "cRDTimer_zipovat";
            chbPodepsatSestavu.GuidProPravo = "cRDTimer_podepsatSestavu";
            chbCasoveRazitko.GuidProPravo = "cRDTimer_casoveRazitko";
            txtMailSubject.GuidProPravo = "cRDTimer_mailSubject";
            cisCUzivatel_id_vlastnik.GuidProPravo = "cRDTimer_cUzivatel_id_vlastnik";
            txtPopis.GuidProPravo = "cRDTimer_popis";
            txtMailBody.GuidProPravo = "cRDTimer_mailBody";
            txtKonecDatum.GuidProPravo = "cRDTimer_konecDatum";
        }

        /// <summary>
        /// Nastaveni pro integraci s Mojí daňovou agendou 
        /// </summary>
        protected override void adjustControlsMDA() {
            // Overridden with an empty body, so no controls are adjusted for this integration.
            return;
        }
    } // end frmRDTimer

}

/*
 * Edit dialog for a report timer source in which the data source and the report definition exclude
 * each other. Choosing a value in one lookup disables the other and makes it optional, and
 * clearing the value enables the other again as required. OK closes the dialog only when
 * CheckControl passes, and the save buttons are hidden.
 */
using System;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.WinControls.Custom;
using CYVETO.Prizpusobeni;

namespace CYVETO.CYVETOFramework.RDReports
{
    public partial class frmRDTimerSource : CYVETOBaseEditForm
    {
        public frmRDTimerSource(PraAgenda agenda)
            : base(agenda)
        {
            InitializeComponent();
            ReadLookups();
        }

        protected override void AddEventsToControls()
        {
            btnUloz.ItemOK.Click += new EventHandler(itemOK_Click);
            cisDatovyZdroj.AfterKeyChangeEvent += new KeyChangeEventHandler(cisDatovyZdroj_AfterKeyChangeEvent);
            cisReportDefinition.AfterKeyChangeEvent += new KeyChangeEventHandler(cisReportDefinition_AfterKeyChangeEvent);
        }

        /// <summary>
        /// Example: picking a report definition gives a non-empty key, so the data source lookup is
        /// disabled and not required. An empty key restores both settings.
        /// </summary>
        private void cisReportDefinition_AfterKeyChangeEvent(object sender, string newKey)
        {
            cisDatovyZdroj.Enabled = string.IsNullOrEmpty(newKey);
            cisDatovyZdroj.Povinne = string.IsNullOrEmpty(newKey);
        }

        private void cisDatovyZdroj_AfterKeyChangeEvent(object sender, string newKey)
        {
            cisReportDefinition.Enabled = string.IsNullOrEmpty(newKey);
            cisReportDefinition.Povinne = string.IsNullOrEmpty(newKey);
        }

        private void itemOK_Click(object sender, EventArgs e)
        {
            if (CheckControl())
                CloseWithDialogResult(CYVETODialogResult.OK);
        }

        /// <summary>
        /// Only OK stays visible. RefreshMenu applies the changed visibility to the button menu.
        /// </summary>
        protected override void setVisibleButtons()
        {
            btnUloz.ItemOK.Visible = true;
            btnUloz.ItemUloz.Visible = false;
            btnUloz.ItemUlozAPridej.Visible = false;
            btnUloz.RefreshMenu();
        }

        protected override void adjustControlsMDA()
        {
            NadpisNadForm = "Časovač sestav";
        }
    }
}

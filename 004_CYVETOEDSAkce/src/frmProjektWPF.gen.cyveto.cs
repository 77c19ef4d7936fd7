/*
 * WPF detail form for a project record. The constructor builds the controls and reads lookups.
 * AdjustControls gathers eleven tab panels into a list and gives each the same data binding
 * object, so the project id set in Nacti reaches all of them. Nacti loads only the basic-info
 * panel directly. The second and third panels load when a tab is selected. The data-transfer and
 * rights overrides are empty.
 */
using System.Collections.Generic;
using System.Windows;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Custom;
using System.Windows.Controls;
using System.Data;

namespace CYVETO.EDS.Akce {
    /// <summary>
    /// Interaction logic for frmProjektWPF.xaml
    /// </summary>
    public partial class frmProjektWPF : CYVETOFormUlozAPridej<SmallBaseObject>, CYVETO.WinControls.Interfaces.IDetailForm {
        private DataRow drow;
        /// <summary>
        /// Order matters: the selection handler reaches PanelProjekt and PanelUcastnik by their
        /// positions 1 and 2 in this list.
        /// </summary>
        private List<iFormDoZalozkyProvazany> listPanelu = new List<iFormDoZalozkyProvazany>();
        /// <summary>
        /// A single instance shared by every panel in listPanelu; Nacti writes the project id into
        /// it.
        /// </summary>
        private CYVETODataVazba dataVazba = new CYVETODataVazba();
        Dictionary<string, iFormDoZalozkyProvazany> slovnikPanelu = new Dictionary<string, iFormDoZalozkyProvazany>();

        public frmProjektWPF(CYVETO.CYVETOFramework.PraAgenda agenda)
            : base(agenda) {
            InitializeComponent();
            ReadLookups();
        }

        protected override void AdjustControls() {
            base.AdjustControls();

            listPanelu.Add(PanelZakladniInfo);
            listPanelu.Add(PanelProjekt);
            listPanelu.Add(PanelUcastnik);
            listPanelu.Add(PanelTerminy);
            listPanelu.Add(PanelCil);
            listPanelu.Add(PanelIdentifikatory);
            listPanelu.Add(PanelParametry);
            listPanelu.Add(PanelInvestBilance);
            listPanelu.Add(PanelNeinvestBilance);
            listPanelu.Add(PanelSouctovaBilance);
            listPanelu.Add(PanelPoznamky);

            foreach (iFormDoZalozkyProvazany panel in listPanelu) {
                panel.DataVazba = dataVazba;
            }


        }

        protected override void AddEventsToControls() {
            base.AddEventsToControls();
            this.tabControlProjektu.SelectionChanged += new SelectionChangedEventHandler(tabControlProjektu_SelectionChanged);
        }

        public override void Nacti(string uid, DataRow dr) {
            drow = dr;
            dataVazba.eProjekt_id = uid;
            PanelZakladniInfo.Nacti(uid, dr);
        }

        private void tabControlProjektu_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // SelectionChanged bubbles up from nested selectors such as combo boxes inside a tab,
            // and without this check those events would trigger reloads too.
            if (e.OriginalSource != tabControlProjektu) {
                return;
            }
            var indexZalozky = tabControlProjektu.SelectedIndex;
            // Choosing tab 1 or tab 2 reloads both panels each time, so switching from tab 1 to
            // tab 2 loads them again.
            if (indexZalozky == 1 || indexZalozky == 2) {
                listPanelu[1].Nacti();
                listPanelu[2].Nacti();
            }
        }

        protected override void setVisibleButtons() {
            this.btnUloz.ItemUlozAPridejKopii.Visible = true;
            this.btnUloz.RefreshMenu();
        }

        protected override void DataDoFormu() {
        }

        protected override void DataZFormu() {
        }

        protected override void initRights() {
        }

        protected override void adjustControlsMDA() {
            NadpisNadForm = "Projekt";
        }
    }
}

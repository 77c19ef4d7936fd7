#pragma warning disable 1591
namespace CYVETO.CYVETOFramework.RDReports {
    
    
    /// <summary>
    /// frmRDReportDefinitionEditor
    /// </summary>
    public partial class frmRDReportDefinitionEditor : CYVETO.XAMLControls.BasicForms.CYVETOFormUlozAPridej<CYVETO.CYVETOFramework.RDReports.cRDReportDefinition>, CYVETO.WinControls.Interfaces.IDetailForm, System.Windows.Markup.IComponentConnector {
        
        
        #line 62 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOGrid mainGrid;
        
        #line default
        #line hidden
        
        #line 64 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal System.Windows.Controls.ColumnDefinition colAuto0;
        
        #line default
        #line hidden
        
        #line 65 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal System.Windows.Controls.ColumnDefinition colAuto1;
        
        #line default
        #line hidden
        
        #line 67 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCRDDatovyZdroj_id;
        
        #line default
        #line hidden
        
        #line 72 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.SpolCiselniky.RD.CiselnikRDDatovyZdroj txtCRDDatovyZdroj_id;
        
        #line default
        #line hidden
        
        #line 74 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblJmeno;
        
        #line default
        #line hidden
        
        #line 76 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtJmeno;
        
        #line default
        #line hidden
        
        #line 79 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblNadpis;
        
        #line default
        #line hidden
        
        #line 81 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtNadpis;
        
        #line default
        #line hidden
        
        #line 84 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblNaVysku;
        
        #line default
        #line hidden
        
        #line 86 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOCheckBox txtNaVysku;
        
        #line default
        #line hidden
        
        #line 89 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblZobrazitOrganizaci;
        
        #line default
        #line hidden
        
        #line 91 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOCheckBox txtZobrazitOrganizaci;
        
        #line default
        #line hidden
        
        #line 94 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblZobrazitIC;
        
        #line default
        #line hidden
        
        #line 96 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOCheckBox txtZobrazitIC;
        
        #line default
        #line hidden
        
        #line 99 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblZobrazitDatumTisku;
        
        #line default
        #line hidden
        
        #line 101 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOCheckBox txtZobrazitDatumTisku;
        
        #line default
        #line hidden
        
        #line 104 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblZobrazitTridiciKriteria;
        
        #line default
        #line hidden
        
        #line 106 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOCheckBox txtZobrazitTridiciKriteria;
        
        #line default
        #line hidden
        
        #line 109 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblZobrazitVyberovaKriteria;
        
        #line default
        #line hidden
        
        #line 111 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOCheckBox txtZobrazitVyberovaKriteria;
        
        #line default
        #line hidden
        
        #line 114 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblDispozice;
        
        #line default
        #line hidden
        
        #line 116 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Custom.DDItemsComboBox txtDispozice;
        
        #line default
        #line hidden
        
        #line 119 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCUzivatel_id_vlastnik;
        
        #line default
        #line hidden
        
        #line 121 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.SpolCiselniky.CiselnikUzivatelWpf txtCUzivatel_id_vlastnik;
        
        #line default
        #line hidden
        
        #line 123 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblZobrazitUcelVznikuOrganizace;
        
        #line default
        #line hidden
        
        #line 125 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOCheckBox txtZobrazitUcelVznikuOrganizace;
        
        #line default
        #line hidden
        
        #line 128 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblVelikostStranky;
        
        #line default
        #line hidden
        
        #line 130 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Custom.DDItemsComboBox txtVelikostStranky;
        
        #line default
        #line hidden
        
        #line 133 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblPotlacitDuplicity;
        
        #line default
        #line hidden
        
        #line 135 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOCheckBox txtPotlacitDuplicity;
        
        #line default
        #line hidden
        
        #line 138 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCRDReportDefinitionStyle_id;
        
        #line default
        #line hidden
        
        #line 143 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
        internal CYVETO.SpolCiselniky.RD.CiselnikRDReportDefinitionStyle txtCRDReportDefinitionStyle_id;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/SharedClasses;component/rdreports/frmrdreportdefinitioneditor.gen_cyveto.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\..\SharedClasses\RDReports\frmRDReportDefinitionEditor.gen_cyveto.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.mainGrid = ((CYVETO.XAMLControls.Basic.CYVETOGrid)(target));
            return;
            case 2:
            this.colAuto0 = ((System.Windows.Controls.ColumnDefinition)(target));
            return;
            case 3:
            this.colAuto1 = ((System.Windows.Controls.ColumnDefinition)(target));
            return;
            case 4:
            this.lblCRDDatovyZdroj_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 5:
            this.txtCRDDatovyZdroj_id = ((CYVETO.SpolCiselniky.RD.CiselnikRDDatovyZdroj)(target));
            return;
            case 6:
            this.lblJmeno = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 7:
            this.txtJmeno = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 8:
            this.lblNadpis = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 9:
            this.txtNadpis = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 10:
            this.lblNaVysku = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 11:
            this.txtNaVysku = ((CYVETO.XAMLControls.Basic.CYVETOCheckBox)(target));
            return;
            case 12:
            this.lblZobrazitOrganizaci = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 13:
            this.txtZobrazitOrganizaci = ((CYVETO.XAMLControls.Basic.CYVETOCheckBox)(target));
            return;
            case 14:
            this.lblZobrazitIC = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 15:
            this.txtZobrazitIC = ((CYVETO.XAMLControls.Basic.CYVETOCheckBox)(target));
            return;
            case 16:
            this.lblZobrazitDatumTisku = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 17:
            this.txtZobrazitDatumTisku = ((CYVETO.XAMLControls.Basic.CYVETOCheckBox)(target));
            return;
            case 18:
            this.lblZobrazitTridiciKriteria = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 19:
            this.txtZobrazitTridiciKriteria = ((CYVETO.XAMLControls.Basic.CYVETOCheckBox)(target));
            return;
            case 20:
            this.lblZobrazitVyberovaKriteria = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 21:
            this.txtZobrazitVyberovaKriteria = ((CYVETO.XAMLControls.Basic.CYVETOCheckBox)(target));
            return;
            case 22:
            this.lblDispozice = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 23:
            this.txtDispozice = ((CYVETO.XAMLControls.Custom.DDItemsComboBox)(target));
            return;
            case 24:
            this.lblCUzivatel_id_vlastnik = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 25:
            this.txtCUzivatel_id_vlastnik = ((CYVETO.SpolCiselniky.CiselnikUzivatelWpf)(target));
            return;
            case 26:
            this.lblZobrazitUcelVznikuOrganizace = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 27:
            this.txtZobrazitUcelVznikuOrganizace = ((CYVETO.XAMLControls.Basic.CYVETOCheckBox)(target));
            return;
            case 28:
            this.lblVelikostStranky = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 29:
            this.txtVelikostStranky = ((CYVETO.XAMLControls.Custom.DDItemsComboBox)(target));
            return;
            case 30:
            this.lblPotlacitDuplicity = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 31:
            this.txtPotlacitDuplicity = ((CYVETO.XAMLControls.Basic.CYVETOCheckBox)(target));
            return;
            case 32:
            this.lblCRDReportDefinitionStyle_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 33:
            this.txtCRDReportDefinitionStyle_id = ((CYVETO.SpolCiselniky.RD.CiselnikRDReportDefinitionStyle)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591

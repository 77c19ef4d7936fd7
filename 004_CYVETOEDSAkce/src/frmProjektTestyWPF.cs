/*
 * Edit form for the test panel. The constructor builds the XAML-defined controls, then reads
 * lookups. Both the button-visibility hook and the MDA adjustment hook are overridden to do
 * nothing.
 */
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.CYVETOFramework;
using System.Data.SqlClient;
using CYVETO.XAMLControls.Basic;
using CYVETO.EDS;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Form panelu na testování číselníku kódů činností
    /// </summary>
    public partial class frmProjektTesty : CYVETOBaseEditForm
    {
        public frmProjektTesty(PraAgenda agenda) : base(agenda)
        {
            InitializeComponent();
            ReadLookups();
        }

        protected override void setVisibleButtons()
        {
            
        }
        protected override void adjustControlsMDA()
        {
            
        }
    }
}

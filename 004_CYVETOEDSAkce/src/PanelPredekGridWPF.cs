/*
 * Base form for grid panels. Subclasses set SqlObjekt in AdjustControls and override
 * CreateMapping. On the first Nacti it wires change events, builds a layout key from the
 * application identifier and SqlObjekt, maps the columns, loads the table and restores saved grid
 * options. The other hooks are empty overrides.
 */
using System.Windows;

using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.EDS.Akce
{
    public partial class PanelPredekGridWPF : CYVETOFormDoZalozkyProvazany<SmallBaseObject>,IDetailForm
    {
        /// <summary>
        /// Becomes true after the first load; it is never reset in this class.
        /// </summary>
        private bool nacteno = false;
        #region Interface metody
        /// <summary>
        /// Při prvním volání nastaví mapování sloupců a načte data do gridu.
        /// </summary>
        public override void Nacti()
        {
            // Later calls return without reloading, so a new SqlObjekt set afterwards has no
            // effect here.
            if (!nacteno)
            {
                NastavOnChangeUdalosti(this);
                // The key joins the application identifier and SqlObjekt, so each application and
                // data object gets its own saved grid options.
                rwDataGrid.GuidForXML = CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier.ToString() + SqlObjekt;
                // Columns are mapped before the table is bound, and saved options are read only
                // after binding.
                CreateMapping();
                rwDataGrid.SetDataTable(DataVazba.VratDataTable(SqlObjekt));
                rwDataGrid.ReadOptionFromXML();
                nacteno = true;
            }
        }
        #endregion

        #region Konstruktory
        /// <summary>
        /// Loads the component, then reads lookups; the parameterless constructor chains here with
        /// a null agenda.
        /// </summary>
        public PanelPredekGridWPF(PraAgenda agenda)
            : base(agenda)
        {
            InitializeComponent();
            ReadLookups();
        }

        public PanelPredekGridWPF()
            : this(null)
        { }
        #endregion

        #region Metody
        #region Protected metody
        protected override void setVisibleButtons()
        {
            //Použije výchozí nastavení, nic nemění
        }

        protected override void DataDoFormu()
        {
            //Individuální kód
        }

        protected override void DataZFormu()
        {
            //Individuální kód
        }

        protected override void initRights()
        {
            //Individuální kód
        }

        protected override void adjustControlsMDA()
        {
            //Individuální kód
        }
        #endregion
        #endregion
    }
}

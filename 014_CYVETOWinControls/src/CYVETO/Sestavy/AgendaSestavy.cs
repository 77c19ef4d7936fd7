using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Report;

namespace CYVETO.Sestavy
{
    /// <summary>
    /// Agenda katalogu sestav: strom zaznamu cSestavySeznam (seskupeni a sestavy, vazba idParent)
    /// s nabidkou SestavyMenu, jejiz polozky se povoluji podle vybraneho radku. Detailem je okno sestav
    /// frmReports: vybrana sestava v nem ukaze filtr (sve parametry) a po prepnuti na zalozku sestavy
    /// nahled. Jen z teto agendy lze sestavu otevrit v samostatnem okne.
    /// </summary>
    public class AgendaSestavy : PraAgenda
    {
        public const string SqlObjectName = "cSestavySeznam";

        private frmReports sestava;

        public AgendaSestavy(IDefiniceAgendy agenda)
            : base(agenda)
        {
            AvTreeViewSCudly tree = new AvTreeViewSCudly();
            tree.IDParentIdentifier = "idParent";
            tree.IDText = "text";
            tree.ObjektProLoad = new DataProSeznam(SqlObjectName, Session.Current.ID);
            Seznam = tree;
            // Strom se nacte, az ho hlavni okno umisti: pod Mono se strom bez rodice pri cekani na
            // prekresleni (DoEvents po nacteni) prekresluje porad dokola.
            tree.ParentChanged += new System.EventHandler(tree_ParentChanged);

            SestavyMenu menu = new SestavyMenu(this);
            AvMenu = menu;
            tree.SynchronizeEvent += new SynchronizeDelegate(menu.Synchronize);
            tree.SynchronizeEvent += new SynchronizeDelegate(tree_Synchronize);
        }

        public override System.Windows.Forms.Control SestavDetail()
        {
            sestava = new frmReports(this);
            return sestava;
        }

        /// <summary>
        /// Vybrana sestava (radek s procedurou dat) se pripravi v okne sestav podle sve procedury.
        /// </summary>
        private void tree_Synchronize(string uid, System.Data.DataRow dr)
        {
            if (sestava != null && dr != null && !string.IsNullOrEmpty(dr["idProc"].ToString()))
                sestava.PrepareTabsAndForms(dr["idProc"].ToString());
        }

        private void tree_ParentChanged(object sender, System.EventArgs e)
        {
            AvTreeViewSCudly tree = (AvTreeViewSCudly)sender;
            if (tree.Parent != null && tree.TreeView.GetDataTable() == null)
                tree.Requery();
        }
    }
}

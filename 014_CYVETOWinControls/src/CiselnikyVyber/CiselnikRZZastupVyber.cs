using System;
using System.Data;
using CYVETO.WinControls.Agendy;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.CiselnikyVyber
{
    /// <summary>
    /// Vyber zastupovani pri prihlaseni: seznam "cRZZastupVyber" uzivatelu a funkcnich mist, za ktere
    /// smi prihlaseny uzivatel (relace) vystupovat, vcetne jeho samotneho; vybira se jeden radek.
    /// </summary>
    public class CiselnikRZZastupVyber : AvFormBasedOnUserControl
    {
        /// <summary>
        /// Vybrany uzivatel a funkcni misto (null, kdyz neni vybrano nic).
        /// </summary>
        public class NH_GetSelectedId
        {
            public NH_GetSelectedId(DBGuid cUzivatel_id, DBGuid cFunkcniMisto_id)
            {
                CUzivatel_id = cUzivatel_id;
                CFunkcniMisto_id = cFunkcniMisto_id;
            }

            public DBGuid CUzivatel_id { get; set; }

            public DBGuid CFunkcniMisto_id { get; set; }
        }

        private DataProSeznam sezZastup;
        public AvSeznamSCudly grid;

        /// <summary>
        /// Zmena vybraneho radku.
        /// </summary>
        public event EventHandler SelectionChange;

        public CiselnikRZZastupVyber()
        {
            grid = new AvSeznamSCudly();
            grid.Dock = System.Windows.Forms.DockStyle.Fill;
            grid.IsMultiSelect = false;
            HorniPanel.Controls.Add(grid);
            grid.ColumnMapping(new string[] { "login", "zamestnanec", "kodMista", "nazevMista" },
                               new string[] { "Uživatel", "Zaměstnanec", "Funkční místo", "Název" });
            grid.GroupingEnabled = false;
            grid.FilterTabPageVisible = false;
            grid.FilterEnabled = false;
            grid.SelectionChange += new EventHandlerAA(grid_SelectionChange);
        }

        /// <summary>
        /// Seznam se nacte pri prvnim zobrazeni (ne v designeru).
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (sezZastup == null && !DesignMode)
            {
                sezZastup = new DataProSeznam("cRZZastupVyber", Session.Current.ID);
                grid.ObjektProLoad = sezZastup;
                grid.Requery();
            }
        }

        private void grid_SelectionChange(int pocet)
        {
            if (SelectionChange != null)
                SelectionChange(this, EventArgs.Empty);
        }

        /// <summary>
        /// Uzivatel (cUzivatel_id) a funkcni misto (cFunkcniMisto_id) vybraneho radku.
        /// </summary>
        public NH_GetSelectedId GetSelectedId()
        {
            DataTable vybrane = grid.GetSelectedRows();
            if (vybrane == null || vybrane.Rows.Count == 0)
                return new NH_GetSelectedId(DBGuid.Null, DBGuid.Null);
            DataRow radek = vybrane.Rows[0];
            return new NH_GetSelectedId(radek["cUzivatel_id"].ToString(), radek["cFunkcniMisto_id"].ToString());
        }
    }
}

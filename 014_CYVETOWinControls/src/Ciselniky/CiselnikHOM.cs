/*
 * Lookup control over cHOMAgenda, keyed by id and showing hom with H$nazev as the detail, whose
 * rows are also restricted to one idStredisko. ReadData sets that ID to the empty-GUID string, and
 * the Load handler replaces the marker with a new random GUID. Until a real ID is assigned, the
 * filter therefore points at an ID that is unlikely to exist. Setting IDStredisko clears Key,
 * enables the control unless SemReadOnly is set and reapplies VratRowFilter. ZpracujZmenuPriZadani
 * can find the ID from an entered s.cislo value. The Multi subclass turns on multiple selection
 * and the temp table.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.WinControls.Basic;
using System.Diagnostics.CodeAnalysis;
using System.Data.Common;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikHOM : Custom.AvCiselnik, Interfaces.AvICiselnik
    {        
        private bool semReadOnly = false;
        private System.ComponentModel.Container components = null;
        private string idStredisko = "";
        /// <summary>
        /// Holds the last s.cislo condition sent to the query, so entering the same value again
        /// does not trigger another lookup.
        /// </summary>
        private string posledniHledaneStredisko = null;

        public CiselnikHOM()
        {
            try
            {
                InitializeComponent();
                this.KeyField = "id";
                this.DisplayField = "hom";
                this.DetailField = "H$nazev";
                IDProCache = "cHOM";
                AddPopupColumn("hom", "Kód", 30);
                AddPopupColumn("H$nazev", "Popis", 150);
                this.Init("cHOMAgenda");

                // Subscribed after Init; if setup throws before this line, the handler is never
                // attached.
                this.Load += new EventHandler(CiselnikHOM_Load);
            }
            catch (Exception er)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + er.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        public override string GetIdProAgenduNaCudliku()
        {
            // Returns a fixed identifier that does not depend on instance state.
            return "EM_CISELNIK_HOM";
        }
        public bool SemReadOnly
        {
            get { return semReadOnly; }
            set { semReadOnly = value; }
        }
        public override void ReadData()
        {
            base.ReadData();
            // Runs after the base read, leaving the empty-GUID marker that CiselnikHOM_Load checks
            // for.
            idStredisko = Guid.Empty.ToString();
        }
 
        /// <summary>ID акт. организации
        /// </summary>
        [DefaultValue("")]
        public string IDStredisko
        {
            get { return idStredisko; }
            set
            {
                // Assigning the same value does nothing; the side effects below run only on an
                // actual change.
                if (value != idStredisko)
                {
                    idStredisko = value;
                    Key = "";
                    // Null clears Key but leaves Enabled and the current row filter as they are.
                    if (idStredisko != null)
                    {
                        if (!semReadOnly) this.Enabled = true;
                        if (CurrentDataView != null) CurrentDataView.RowFilter = VratRowFilter();
                    }
                }
            }
        }
        public override string VratRowFilter()
        {
            string filtr = base.VratRowFilter();
            if (idStredisko != null)
            {
                // Example: base filter "a=1" and ID X give "a=1 and  idStredisko='X' "; with an
                // empty base filter only the idStredisko part is returned.
                if (filtr != null && filtr.Length > 0) filtr += " and ";
                filtr += " idStredisko='" + IDStredisko.ToString() + "' ";
            }
            return filtr;

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        void CiselnikHOM_Load(object sender, EventArgs e)
        {
            // Only the empty-GUID marker set by ReadData triggers this branch; an ID the caller
            // has already set is left alone.
            if (idStredisko == Guid.Empty.ToString())
            {
                // Zvyraznit is saved here and restored after the assignment, so the IDStredisko
                // setter's side effects leave it as it was.
                bool puvodniZvyrazneni = this.Zvyraznit;
                IDStredisko = Guid.NewGuid().ToString();
                Zvyraznit = puvodniZvyrazneni;
            }
        }

        public override void ZpracujZmenuPriZadani()
        {
            CYVETOFramework.Interfaces.VyplneneHodnoty jsouTamHodnotyProPopup = this.ObjektVyplneneHodnoty;
            String nazevPole = "s.cislo";
            if (jsouTamHodnotyProPopup[nazevPole] != null)
                {
                    // The entered value is a condition on s.cislo; renaming the column to cislo
                    // lets it serve as the where clause of the cStredisko query.
                    string dalsiKodStr = jsouTamHodnotyProPopup[nazevPole].ToString().Replace(nazevPole, "cislo").Trim();
                    // Values of nine characters or fewer, and a repeat of the previous value, skip
                    // the query.
                    if (dalsiKodStr.Length > 9 && posledniHledaneStredisko != dalsiKodStr)                   
                    {
                        string where = string.Format(" {0} ", dalsiKodStr) + " and cOrganizacniStruktura_id = '" + Session.Current.COrganizacniStruktura_id.ToString() + "' ";
                        DataTable dalsi = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cStredisko", Session.Current.ID, null, where);
                        // Only a single matching row sets IDStredisko; zero or several rows leave
                        // it unchanged, but the value is still remembered below.
                        if (dalsi.Rows.Count == 1) IDStredisko = dalsi.Rows[0]["id"].ToString();
                        posledniHledaneStredisko = dalsiKodStr;
                    }
                }
        }
    }
    public class CiselnikHOMMulti : CiselnikHOM
    {
        public CiselnikHOMMulti()
            :base()
        { }
        /// <summary>
        /// Always true; together with UseTempTable, also always true, these two overrides are the
        /// only difference from CiselnikHOM.
        /// </summary>
        public override bool Multiselect
        {
            get
            {
                return true;
            }
        }        
        public override bool UseTempTable
        {
            get
            {
                return true;
            }
        }
    }
}

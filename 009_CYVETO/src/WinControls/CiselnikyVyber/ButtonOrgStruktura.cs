/*
 * A "..." button that opens frmOrgStrukturaBrowse to pick an item of the organization structure,
 * and stores the chosen ID. The tree table is fetched once per button into Data. It can also be
 * taken from a table shared through AgendaProCache when that table's TableName equals the key
 * built from PodUtvar and COrganizacniStruktura_id. Before display, cFunkcniMisto rows without an
 * employee may be filtered out into a copy, which leaves Data intact. OdstranSiObjekty, which
 * Dispose also runs, drops both references so the next click fetches or looks up the table again.
 */
using System;
using System.Data;
using CYVETO.WinControls.Agendy;
using CYVETO.CYVETOAppCore.SharedClasses.Utils.MemoryPersist;

namespace CYVETO.WinControls.CiselnikyVyber
{
    /// <summary>
    /// Ovládací prvek pro zvolení položky v organizační struktuře
    /// </summary>
    public class ButtonOrgStruktura : CYVETO.WinControls.Basic.AvButton
    {
        /// <summary>
        /// The chosen item; it changes only when the dialog closes with OK.
        /// </summary>
        private CYVETO.CYVETOFramework.DBGuid id;
        private bool utvarOnly = false;
        /// <summary>
        /// When true, the tree is shown unfiltered whatever the server parameter says; only
        /// IgnorujNeobsazenaMista can switch it on.
        /// </summary>
        private bool IgnorovatNeobsazenaMista = false;
        private string idUtvarRozbal = null;
        private string podUtvar = null;
        private bool checkPlatnost = false;
        private System.ComponentModel.Container components = null;

        public void IgnorujNeobsazenaMista()
        {
            IgnorovatNeobsazenaMista = true;
        }


        /// <summary>
        /// Vrací identifikaèní èíslo vybraného útvaru(oddìlení).
        /// Pokud není oddìlení vybráno, vrací null.
        /// </summary>
        public CYVETO.CYVETOFramework.DBGuid ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Nastavuje pouze zpracování poøízení útvarù
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool UtvarOnly
        {
            get { return utvarOnly; }
            set { utvarOnly = value; }
        }

        /// <summary>
        /// id útvaru do kterého se bude vevnì "vnoøovat"
        /// </summary>
        public string IdUtvarRozbal
        {
            get { return this.idUtvarRozbal; }
            set { this.idUtvarRozbal = value; }
        }

        public string PodUtvar
        {
            get { return podUtvar; }
            set  {podUtvar = value;}
        }
        /// <summary>
        /// Zda se má testovat platnost od a do
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool CheckPlatnost
        {
            get { return checkPlatnost; }
            set { checkPlatnost= value; }
        }

        public ButtonOrgStruktura() :this(null,null)
        {
        }

        public ButtonOrgStruktura(string idUtv,string podUtv)
        {
            Text="...";
            this.idUtvarRozbal = idUtv;
            this.podUtvar = podUtv;
            this.Click += new EventHandler(ButtonOrgStruktura_ButtonClick);
        }

        /// <summary>
        /// Forgets the shared cache and the fetched table; the table already stored in the agenda
        /// stays there.
        /// </summary>
        public void OdstranSiObjekty()
        {
            AgendaProCache = null;
            Data = null;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.OdstranSiObjekty();

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        /// <summary>
        /// Lets a host agenda keep one tree table for several buttons; the table's TableName holds
        /// the cache key.
        /// </summary>
        public interface IAgenda_ButtonOrgStruktura_cahce
        {
            DataTable ButtonOrgStruktura_Cache
            {
                get;
                set;
            }
        }

        public CYVETO.CYVETOFramework.DBGuid COrganizacniStruktura_id { get; set; }
        public IAgenda_ButtonOrgStruktura_cahce AgendaProCache { get; set; }

        /// <summary>
        /// Filled on the first click and reused by later clicks without comparing the cache key
        /// again.
        /// </summary>
        public DataTable Data { get; private set; }

        private void ButtonOrgStruktura_ButtonClick(object sender, EventArgs e)
        {
            frmOrgStrukturaBrowse f=new frmOrgStrukturaBrowse();
            DataProSeznamFromDataTable st;
            try
            {
                f.UtvarOnly = utvarOnly;
                f.PodUtvar = podUtvar;
                f.CheckPlatnost = checkPlatnost;

                    System.Collections.Hashtable hashTable;

                    if (Data == null)
                    {
                        // The shared table is used only when its TableName equals this button's
                        // current key, for example "abc_null".
                        if (AgendaProCache != null && AgendaProCache.ButtonOrgStruktura_Cache != null && getCacheKey() == AgendaProCache.ButtonOrgStruktura_Cache.TableName)
                            Data = AgendaProCache.ButtonOrgStruktura_Cache;

                        if (Data == null)
                        {
                            hashTable = new System.Collections.Hashtable();
                            hashTable.Add("utvaryVsFM", 0);
                            hashTable.Add("podUtvar", podUtvar); // pokud je podUtvar nastaven, zobrazí se jen tato vìtev stromu (optimalizace)
                            if (!this.COrganizacniStruktura_id.IsNull)
                                hashTable.Add("cOrganizacniStruktura_id", this.COrganizacniStruktura_id); // pokud je cOrganizacniStruktura_id nastaven, zobrazí se jen tato vìtev stromu (optimalizace)


                            // The result is renamed to the key and stored in the agenda, replacing
                            // any table cached there under another key.
                            Data = CYVETO.CYVETOFramework.cBaseDataCommunication.VratTabulkuZSQL("cOrganizacniStrukturaBrowse", CYVETO.CYVETOFramework.Session.Current.ID, null, hashTable);
                            Data.TableName = getCacheKey();
                            if (AgendaProCache != null) AgendaProCache.ButtonOrgStruktura_Cache = Data;
                        }

                    }      
                System.Data.DataTable data=null;
                            

                if (IgnorovatNeobsazenaMista)
                {
                    data = Data;
                }
                else
                {
                    // The server parameter decides whether cFunkcniMisto rows without an employee
                    // are hidden.
                    if (CYVETO.WinControls.Ciselniky.DDCiselnikFMDleParamSS.GetSSParamServerZnevidNeobsazFM())
                    {
                        // Keeps every row that is not a cFunkcniMisto, plus the cFunkcniMisto rows
                        // that have an employee, sorted by tableName and then kod. Clone copies
                        // only the schema, so the cached Data keeps all its rows.
                        System.Data.DataRow[] rows = Data.Select(" tableName <> 'cFunkcniMisto' or cZamestnanec_id is not null ", "tableName ASC,kod ASC");
                        data = Data.Clone();
                        
                        foreach (System.Data.DataRow row in rows) data.ImportRow(row);
                    }
                    else
                        data = Data;
                    
                }
                st = new DataProSeznamFromDataTable();
                st.SetDataTable(data);



                f.NactiUtvar(st);

                // Expands the tree down to IdUtvarRozbal when one is set.
                if (this.idUtvarRozbal != null)
                    f.RozbalUtvar(this.idUtvarRozbal);

                if (f.ShowAsDialog() == System.Windows.Forms.DialogResult.OK)
                    this.id = f.ID;
            }
            finally
            {
                // Runs even if loading or showing throws, so the form is always cleaned up and
                // disposed.
                f.OdstranSiObjekty();
                f.Dispose();
            }
        }

        private string getCacheKey()
        {
            // Builds "<podUtvar>_<structure id>" in lower case, using "null" for a blank podUtvar
            // or a null id; for example, podUtvar " " with no id gives "null_null".
            return (String.IsNullOrWhiteSpace(podUtvar) ? "null" : podUtvar.ToLower()) + "_" + (this.COrganizacniStruktura_id.IsNull ? "null" : this.COrganizacniStruktura_id.ToString().ToLower());
        }
    }
}

using System;
using CYVETO.WinControls.Agendy;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOAppCore.SharedClasses.Utils.MemoryPersist;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Button that picks a document type from a tree filtered by the document kind and the current
    /// user.
    /// </summary>
    public class ButtonStromTypyPis : CYVETO.WinControls.Basic.AvButton
    {
        private CYVETO.CYVETOFramework.DBString id;
        private bool utvarOnly = false;
        private bool checkPlatnost = false;
        private string druhPis = null;
        private DataProSeznam seznam = null;

        /// <summary>
        /// Vrací identifikaèní èíslo vybraného útvaru(oddìlení).
        /// Pokud není oddìlení vybráno, vrací null.
        /// </summary>
        public CYVETO.CYVETOFramework.DBString ID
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
        /// Zda se má testovat platnost od a do
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool CheckPlatnost
        {
            get { return checkPlatnost; }
            set { checkPlatnost = value; }
        }

        public string DruhPis
        {
            get { return druhPis; }
            set { druhPis = value; }
        }

        public DataProSeznam Seznam
        {
            get { return seznam; }
            set { seznam = value; }
        }

        public ButtonStromTypyPis() :this(null)
        {
        }
        public ButtonStromTypyPis(string druh)
        {
            this.druhPis = druh;
            Text = "...";
            this.Size = new System.Drawing.Size(32, 16);
            this.Click += new EventHandler(ButtonStromTypyPis_ButtonClick);
        }

        #region Handling událost
        /// <summary>
        /// occurs before the button is clicked
        /// </summary>
        public event System.EventHandler PreClick;
        #endregion

        private System.Data.DataTable cache = null;
        private string cacheDruhPis = null;
        private DataProSeznam cacheSeznam = null;

        private void ButtonStromTypyPis_ButtonClick(object sender, EventArgs e)
        {
            // PreClick runs before the parameters are built, so a handler can still change DruhPis
            // or Seznam.
            if (PreClick != null) PreClick(this, new System.EventArgs());
            // The parameters are set again on every click, but they are used only when the cache
            // is reloaded.
            if (seznam == null) seznam = new DataProSeznam();
            seznam.SQLObjectName = "cTypyPisemnostiBrowse";
            seznam.SessionId = CYVETO.CYVETOFramework.Session.Current.ID;
            seznam.PridejAdditionalParms("druh", druhPis);
            seznam.PridejAdditionalParms("cUzivatel_id", CYVETO.CYVETOFramework.Session.Current.CUzivatel_id.ToString());

            frmStromTypyPisemnosti f = new frmStromTypyPisemnosti();
            // The tree is read from the database on the first click. After that, the cached
            // table is shown until DruhPis or Seznam changes.
            if (cache == null || cacheDruhPis != druhPis || cacheSeznam != seznam)
            {
                f.NactiStrom(seznam);
                cache = f.Data;
                cacheDruhPis = druhPis;
                cacheSeznam = seznam;
            }
            else
            {
                DataProSeznamFromDataTable dt = new DataProSeznamFromDataTable();
                dt.SetDataTable(cache);
                f.NactiStrom(dt);
            }
            f.RozbalStrom();


            // Opens the tree with the current choice preset, and ID is replaced only on OK.
            if (!id.IsNull) f.ID = id;

            if (f.ShowAsDialog() == System.Windows.Forms.DialogResult.OK) id = f.ID;
            f.Dispose();

        }



    }
}

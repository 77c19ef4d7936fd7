/*
 * A lookup over orders, keyed by id and showing the order number, loaded from
 * cCiselnikObjednavkyProPlatby. Its public properties only store filter values. Nothing reaches
 * the data source until RefreshDataSet, which first rebuilds the AdditionalParms table from those
 * values and then reloads through the base class. Predkontace and ZpusobPlatby are sent only once
 * their setters have run, cMena_id and stav only when not null, mena_in only for a non-empty list,
 * and strediskovaViditelnost on every refresh.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace CYVETO.WinControls.Ciselniky
{
	/// <summary>
	/// Zobrazuje seznam částek objednávek. 
	/// </summary>
	public class CiselnikObjednavkyProPlatby : CYVETO.WinControls.Custom.AvCiselnik
	{
        #region Konstruktor
		public CiselnikObjednavkyProPlatby()
		{
			try
			{
                InitializeComponent();

                KeyField = "id";
				DisplayField = "cislo";
				DetailField = "datumVystaveni";

                // DetailField receives several values in turn; castkaCelkem is assigned last.
                DetailField = "hlava_predmet";
                DetailField = "cisloRadku";
                DetailField = "pocet";
                DetailField = "castkaCelkem";


                IDProCache = "cObjednavka";

                Init("cCiselnikObjednavkyProPlatby");

                // The popup columns are added after Init; radek_predmet appears only as a popup
                // column and is never a display or detail field.
                AddPopupColumn("cislo", "Číslo", 100);
                AddPopupColumn("datumVystaveni", "Datum vystavení", 100);
                AddPopupColumn("hlava_predmet", "Předmět", 100);
                AddPopupColumn("cisloRadku", "Č. ř.", 50);
                AddPopupColumn("pocet", "Počet", 50);
                AddPopupColumn("castkaCelkem", "Částka", 100);
                AddPopupColumn("radek_predmet", "Popis", 100);
            }
            catch(Exception ex)
            {
                // Any exception during setup is shown in a message box with its text, and the
                // control keeps whatever setup had completed.
                Basic.AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}
		#endregion

        #region Vlastnosti
        /// <summary>
        /// Currency filter, sent as cMena_id only when not null.
        /// </summary>
        private string cMena_id = null;
        [DefaultValue(null)]
        public string CMena_id
        {
            get
            {
                return cMena_id;
            }
            set
            {
                cMena_id = value;
            }
        }

        /// <summary>
        /// Currency codes, sent as mena_in only when the list has at least one entry.
        /// </summary>
        private System.Collections.Generic.List<string> cMenaInList;
        public System.Collections.Generic.List<string> CMenaInList
        {
            get { return cMenaInList; }
            set { cMenaInList = value; }
        }

        private string zpusobPlatby = "";
        /// <summary>
        /// Records that ZpusobPlatby was assigned at all, so an assigned empty string is still sent
        /// as a filter, while the default sends nothing.
        /// </summary>
        private bool nekdoPriradilZpusobPlatby = false;
        [DefaultValue("")]
        public string ZpusobPlatby
        {
            get
            {
                return zpusobPlatby;
            }
            set
            {
                nekdoPriradilZpusobPlatby = true;
                zpusobPlatby = value;
            }
        }

        /// <summary>
        /// Separates an explicit false from never assigned; predkontace is sent only after the
        /// setter has run.
        /// </summary>
        private bool nekdoPriradilPredkontaci = false;
        private bool predkontace = false;
        public bool Predkontace
        {
            get
            {
                return predkontace;
            }
            set
            {
                predkontace = value;
                nekdoPriradilPredkontaci = true;
            }
        }

        /// <summary>
        /// Sent on every refresh, false by default.
        /// </summary>
        private bool strediskovaViditelnost = false;
        /// <summary>
        /// Pokud true, tak je viditelnost objednavek resena dle stredisek.
        /// </summary>
        public bool StrediskovaViditelnost
        {
            get
            {
                return strediskovaViditelnost;
            }
            set
            {
                strediskovaViditelnost = value;
            }
        }

        /// <summary>
        /// Sent as stav only when not null.
        /// </summary>
        private string stav;
        /// <summary>
        /// Omezi vyber pouze na stav v parametru metody (rozpracovana, odeslana, uzavrena, vydana, uhrazena).
        /// </summary>
        public string Stav
        {
            get
            {
                return stav;
            }
            set
            {
                stav = value;
            }
        }
        #endregion

        #region Refresh DataSet
        public override void RefreshDataSet()
        {
            // Parameters are rebuilt before the base reload so that the query sees the current
            // property values.
            nastavParametry();
            base.RefreshDataSet();
        }

        /// <summary>
        /// Nastavi additional parametry - zda se ma zobrazit predkontace, zda se ma zarazkovat dle zpusobu platby aj.
        /// </summary>
        private void nastavParametry()
        {
            // Each key this class manages is removed and then added back only if it applies, so a
            // filter cleared since the last refresh does not stay behind.
            if (AdditionalParms != null)
            {
                if (AdditionalParms["predkontace"] != null)
                    AdditionalParms.Remove("predkontace");
                
                // Contains is used here because zpusobPlatby can hold null after ZpusobPlatby =
                // null; the indexer test would miss that key, and the Add below would then fail on
                // a duplicate key.
                if (AdditionalParms.Contains("zpusobPlatby"))
                    AdditionalParms.Remove("zpusobPlatby");

                if (AdditionalParms["cMena_id"] != null)
                    AdditionalParms.Remove("cMena_id");
               
                if (AdditionalParms["stav"] != null)
                    AdditionalParms.Remove("stav");

                if (AdditionalParms["strediskovaViditelnost"] != null)
                    AdditionalParms.Remove("strediskovaViditelnost");

                if (AdditionalParms["mena_in"] != null)
                    AdditionalParms.Remove("mena_in");
            }
            else
            {
                // Created when none exists, so the adds below always have a table.
                AdditionalParms = new System.Collections.Hashtable();
            }

            if (nekdoPriradilPredkontaci)
                AdditionalParms.Add("predkontace", predkontace);

            if (cMena_id != null)
                AdditionalParms.Add ("cMena_id", cMena_id);

            if (nekdoPriradilZpusobPlatby)
                AdditionalParms.Add("zpusobPlatby", zpusobPlatby);

            if (stav != null)
                AdditionalParms.Add("stav", stav);

            // The codes are sent as one quoted, comma-separated string built by
            // getMenaInListString.
            if (CMenaInList != null
                && System.Linq.Enumerable.Count(CMenaInList) > 0)
                AdditionalParms.Add("mena_in", getMenaInListString(CMenaInList));

            // Added without a condition, so the parameter is always present.
            AdditionalParms.Add("strediskovaViditelnost", strediskovaViditelnost);
        }

        private string getMenaInListString(System.Collections.Generic.List<string> menaList)
        {
            // Each code is wrapped in single quotes with inner quotes doubled, and null becomes
            // ''; ["CZK", "EUR", null] gives 'CZK','EUR',''.
            System.Collections.Generic.List<string> menaInList = new System.Collections.Generic.List<string>();
            foreach (string kod in menaList)
                menaInList.Add("'" + (kod ?? "").Replace("'", "''") + "'");
            return String.Join(",", menaInList);
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }
        #endregion
    }
}

/*
 * Provides a lookup over payment documents, showing doklad with partner as detail, whose query is
 * driven by filter properties. Each property setter only stores its value, and four of them also
 * record that they were assigned. Nothing is sent until RefreshDataSet. That method first runs
 * nastavParametry, which rebuilds the matching AdditionalParms entries, and then reloads through
 * the base class. The constructor loads the list definition under a 1=2 filter and clears the
 * filter afterwards, so the setup itself returns no rows.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;

using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikPlatba2010 : AvCiselnik
    {
        #region Fieldy

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Each flag is set by the first assignment and never cleared. It decides whether the
        /// matching parameter is sent at all, so an unassigned property is not sent rather than
        /// being sent as false or an empty string.
        /// </summary>
        private bool nekdoPriradilPohledavka = false;
        private bool nekdoPriradilPrirazenePokladne = false;
        private bool nekdoPriradilZpusobPlatby = false;
        private bool nekdoPriradilTypyDokladu = false;

        private bool pohledavka = false;
        private bool prirazenePokladne = false;
        private string zpusobPlatby = "";
        /// <summary>
        /// cMena_id has no flag: it is sent whenever it is non-null, so assigning null drops the
        /// parameter.
        /// </summary>
        private string cMena_id= null;
        private string typyPrvotnichDokladu = "";
        /// <summary>
        /// These currency codes are sent as a quoted, comma-separated list. A null or empty list
        /// sends nothing.
        /// </summary>
        private List<String> cMenaInList;
        /// <summary>
        /// jenHotove is sent only when true.
        /// </summary>
        private Boolean jenHotove;

        #endregion

        #region Konstruktory

        /// <summary>
        /// Defaultní konstruktor
        /// </summary>
        public CiselnikPlatba2010()
        {
            try
            {
                InitializeComponent();

                this.KeyField = "id";
                this.DisplayField = "doklad";
                this.DetailField = "partner";

                //Pre inicializaciu necechci zobrazit nic pre istotu si tam dam Where, ktore tu dole pot. nastavim na null
                this.WHEre = " 1=2 ";

                //nacitam klasicky data pomocou servisnej vrstvy
                this.LoadSeznam("cCiselnikPlatba2010");

                ////dalsi krok je definovat sloupce a jejich sirky v popup formular
                ////kalkulace zobrazeise na zaklade definovanych sloupcu a sirek viz dole
                this.AddPopupColumn("doklad", "Doklad", 30);
                this.AddPopupColumn("datumSplatnosti", "Datum splatnosti", 150);
                this.AddPopupColumn("partner", "Partner", 150);
                this.AddPopupColumn("castka", "Částka", 150);
                this.AddPopupColumn("variabSymbol", "Variabilní symbol", 150);
                this.AddPopupColumn("typ", "Typ", 10);

                //Tak ted musim resetnout Where nechci aby sifra fungovala jak mela tj. 1=2 nevraci nic
                //Tohle je proto, aby nedoslo k chybe pri vyberu ze sifry pri otevreni okna, resp. v okamziku prvniho nacteni dat :-) 
                //...proste Where musim buť dát na necem navazujici nebo smazat.
                this.DisplayWidth = 100;
                // IDProCache is set here, after LoadSeznam has already run.
                this.IDProCache = "cPlatba";
                this.WHEre = null;
            }
            catch (System.Exception ex)
            {
                // A setup failure is shown to the user and not rethrown, so the control may remain
                // without columns.
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Atributy

        [DefaultValue(false)]
        public bool Pohledavka
        {
            get
            {
                return pohledavka;
            }
            set
            {
                // Assigning even the default false marks the property as chosen, so false is then
                // sent explicitly.
                nekdoPriradilPohledavka = true;
                pohledavka = value;
            }
        }

        [DefaultValue(false)]
        public bool PrirazenePokladne
        {
            get
            {
                return prirazenePokladne;
            }
            set
            {
                // This behaves the same as Pohledavka: once assigned, the value is always sent.
                nekdoPriradilPrirazenePokladne = true;
                prirazenePokladne = value;
            }
        }

        [DefaultValue("")]
        public string ZpusobPlatby
        {
            get
            {
                return zpusobPlatby;
            }
            set
            {
                // Once this has been assigned, an empty string is still sent as zpusobPlatby.
                nekdoPriradilZpusobPlatby = true;
                zpusobPlatby = value;
            }
        }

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

        
        public List<string> CMenaInList
        {
          get { return  this.cMenaInList; } 
          // The list reference is stored as given and read again on each refresh.
          set { this.cMenaInList = value; }
        }

        public Boolean JenHotove
        {
            get { return this.jenHotove; } 
            // Setting false removes the jenHotove parameter at the next refresh instead of sending
            // false.
            set { this.jenHotove = value; }
        }

        [DefaultValue("")]
        public string TypyPrvotnichDokladu
        {
            get
            {
                return typyPrvotnichDokladu;
            }
            set
            {
                // Once this has been assigned, an empty string is still sent as
                // typyPrvotnichDokladu.
                nekdoPriradilTypyDokladu = true;
                typyPrvotnichDokladu = value;
            }
        }
        #endregion

        #region Metody
        private void nastavParametry()
        {
            // Every key this method owns is removed first, because Hashtable.Add throws on a
            // duplicate key. Entries added by other code are kept.
            if (this.AdditionalParms != null)
            {
                if (this.AdditionalParms["pohledavka"] != null) this.AdditionalParms.Remove("pohledavka");
                if (this.AdditionalParms["prirazenePokladne"] != null) this.AdditionalParms.Remove("prirazenePokladne");
                if (this.AdditionalParms.Contains("zpusobPlatby")) this.AdditionalParms.Remove("zpusobPlatby");
                if (this.AdditionalParms.Contains("typyPrvotnichDokladu")) this.AdditionalParms.Remove("typyPrvotnichDokladu");
                if (this.AdditionalParms["cMena_id"] != null) this.AdditionalParms.Remove("cMena_id");
                if (this.AdditionalParms["mena_in"] != null) this.AdditionalParms.Remove("mena_in");
                if (this.AdditionalParms["jenHotove"] != null) this.AdditionalParms.Remove("jenHotove");
            }
            else
                AdditionalParms = new Hashtable();

            // pohledavka and prirazenePokladne are sent as the strings "true" and "false", whereas
            // jenHotove is added as a bool.
            if (nekdoPriradilPohledavka) this.AdditionalParms.Add("pohledavka", (pohledavka) ? "true" : "false");
            if (nekdoPriradilPrirazenePokladne) this.AdditionalParms.Add("prirazenePokladne", (prirazenePokladne) ? "true" : "false");
            if (nekdoPriradilZpusobPlatby) this.AdditionalParms.Add("zpusobPlatby", zpusobPlatby);
            if (nekdoPriradilTypyDokladu) this.AdditionalParms.Add("typyPrvotnichDokladu", typyPrvotnichDokladu);
            if (this.cMena_id != null) this.AdditionalParms.Add("cMena_id", cMena_id);
            // For example, ["CZK", "EUR"] is sent as 'CZK','EUR'.
            if (this.CMenaInList != null && this.CMenaInList.Any()) this.AdditionalParms.Add("mena_in", this.getMenaInListString(this.CMenaInList));
            if (this.JenHotove) this.AdditionalParms.Add("jenHotove", true);
        }

        public override void RefreshDataSet()
        {
            // The parameters must be rebuilt before the base reload. Otherwise property changes
            // made since the last refresh would not reach the query.
            this.nastavParametry();
            
            base.RefreshDataSet();
        }

        /// <summary>
        /// Each code is wrapped in single quotes with any inner quote doubled, and a null code
        /// becomes ''. For ["A", "B'C"] the result is 'A','B''C'. An empty list would give an empty
        /// string, but nastavParametry checks Any before calling this.
        /// </summary>
        private string getMenaInListString(List<string> menaList)
        {
            List<string> mena = new List<string>();
            foreach (string kod in menaList)
                mena.Add("'" + (kod ?? "").Replace("'", "''") + "'");
            
            return String.Join(",", mena);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The constructor calls InitializeComponent, so components normally exists and is
            // released here on explicit disposal.
            if (disposing)
            {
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
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion
    }
}

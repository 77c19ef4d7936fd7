/*
 * A lookup of payments keyed by id, showing doklad with partner as detail, loaded through
 * LoadSeznam from cCiselnikPlatba. The constructor sets WHEre to the always-false condition 1=2
 * only around that load and then resets it to null. The filter properties only store values, and
 * most also record that they were assigned. RefreshDataSet turns them into additional parameters
 * through nastavParametry before reloading through the base.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky

{
	/// <summary>
	/// Cisellik plateb 
	/// </summary>
	public class CiselnikPlatba : CYVETO.WinControls.Custom.AvCiselnik
	{
        #region Konstruktor
		public CiselnikPlatba( )
		{
			try
			{
				InitializeComponent();
                KeyField = "id";
				DisplayField = "doklad";
                DetailField = "partner";
				// The condition is set before LoadSeznam and cleared at the end of the
				// constructor, so it applies only to the load made here.
				WHEre = " 1=2 ";
				LoadSeznam("cCiselnikPlatba");

                AddPopupColumn("doklad", "Doklad", 30);
				AddPopupColumn("datumSplatnosti", "Datum splatnosti", 150);
				AddPopupColumn("partner", "Partner", 150 );
                AddPopupColumn("castka", "Částka", 150);
                AddPopupColumn("variabSymbol", "Variabilní symbol", 150);
				DisplayWidth = 100;
				IDProCache = "cPlatba";
				WHEre = null;
			}
			catch (Exception ex)
			{
				// Any exception during setup is shown in a message box with its text.
				Basic.AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion

        #region Vlasntosti
        /// <summary>
        /// These flags tell an explicit assignment apart from the default, so a filter is sent only
        /// after its setter has run, even when the value is false or an empty string.
        /// </summary>
        private bool nekdoPriradilPohledavka = false;
        private bool nekdoPriradilPrirazenePokladne = false;
        private bool nekdoPriradilZpusobPlatby = false;
        private bool nekdoPriradilTypyDokladu = false;

        private bool pohledavka = false;
        private bool prirazenePokladne = false;
        private string zpusobPlatby = "";
        /// <summary>
        /// Has no assignment flag; it is sent whenever it is not null.
        /// </summary>
        private string cMena_id = null;
        private string typyPrvotnichDokladu = "";


        [DefaultValue(false)]
        public bool Pohledavka
        {
            get
            {
                return pohledavka;
            }
            set
            {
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

        [DefaultValue("")]
        public string TypyPrvotnichDokladu
        {
            get
            {
                return typyPrvotnichDokladu;
            }
            set
            {
                nekdoPriradilTypyDokladu = true;
                typyPrvotnichDokladu = value;
            }
        }
        #endregion

        #region pomocne metody
        /// <summary>
        /// Pro nastaveni parameru, ktereho ma webova služba. Rakdy radek odpovida tzv. jednomu filtru
        /// </summary>
        private void nastavParametry()
        {
            // Managed keys are removed first so that each refresh starts from the current property
            // values.
            if (AdditionalParms != null)
            {
                if (AdditionalParms["pohledavka"] != null)
                    AdditionalParms.Remove("pohledavka");

                if (AdditionalParms["prirazenePokladne"] != null)
                    AdditionalParms.Remove("prirazenePokladne");

                // Contains is used for zpusobPlatby and typyPrvotnichDokladu because their stored
                // values can be null after a null assignment; the indexer cannot tell that from a
                // missing key, and the later Add would fail on the duplicate.
                if (AdditionalParms.Contains("zpusobPlatby"))
                    AdditionalParms.Remove("zpusobPlatby");

                if (AdditionalParms.Contains("typyPrvotnichDokladu"))
                    AdditionalParms.Remove("typyPrvotnichDokladu");

                if (AdditionalParms["cMena_id"] != null)
                    AdditionalParms.Remove("cMena_id");
            }
            else
            {
                // Created when none exists, so the adds below always have a table.
                AdditionalParms = new Hashtable();
            }

            if (nekdoPriradilPohledavka)
                AdditionalParms.Add("pohledavka", (pohledavka ? "true" : "false"));

            if (nekdoPriradilPrirazenePokladne)
                AdditionalParms.Add("prirazenePokladne", (prirazenePokladne ? "true" : "false"));

            if (nekdoPriradilZpusobPlatby)
                AdditionalParms.Add("zpusobPlatby", zpusobPlatby);
            
            // Sent as assigned, including an empty string.
            if (nekdoPriradilTypyDokladu)
                AdditionalParms.Add("typyPrvotnichDokladu", typyPrvotnichDokladu);
            
            if (cMena_id != null)
                AdditionalParms.Add("cMena_id", cMena_id);
        }

        public override void RefreshDataSet()
        {
            // Parameters must be rebuilt before the base reload, or the query would use the values
            // from the previous refresh.
            nastavParametry();
            base.RefreshDataSet();
        }
        #endregion

        #region dispose code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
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
	}
}

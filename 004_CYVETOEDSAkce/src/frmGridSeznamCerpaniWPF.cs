/*
 * List form for drawdown records in the _eCerpaniGrid grid with ten paired columns. The
 * constructor initialises the list and always adds the application identifier to AdditionalParams
 * under projektEDS. AdjustControls removes zebra striping and puts an aggregate on the castka
 * column.
 */
using System.ComponentModel;

using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.Agendy;
using frmGridSeznam = CYVETO.XAMLControls.Agendy.frmGridSeznam;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Base;
using CYVETO.WinControls.Custom;
using System.Collections;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.EDS.Akce
{
    public class frmGridSeznamCerpaniWPF : frmGridSeznam
    {
        private System.ComponentModel.IContainer components;

        public frmGridSeznamCerpaniWPF(PraAgenda agenda)
        {
            string gridName = "_eCerpaniGrid";
            string[] sql = { "kodRadku", "spolufinancovani", "kodUcelovyZnak", "kodDruhoveTrideni",
                               "kodOdvetvoveTrideni", "rok", "datumZapisu", "castka", "bankovniVypis",
                               "vypracoval" };
            // Must match sql one to one; both arrays hold ten entries.
            string[] naslovy = { "Kód řádku", "Typ výdaje SR", "Kód účelového znaku", "Kód druhového třídění",
                                   "Kód odvětvového třídění", "Rok", "Datum zápisu", "Částka v Kč",
                                   "Bankovní výpis", "Vypracoval" };
            // Same call as the balance list except that the fourth argument is true here.
            Init(gridName, null, columnMapingFromArrays(sql, naslovy), true, "id", "eProjekt_ID", null);
            if (AdditionalParams == null)
                AdditionalParams = new Hashtable();
            // Added without any condition, unlike the balance list; Hashtable.Add throws if the
            // key already exists.
            AdditionalParams.Add("projektEDS", CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier.ToString());
        }

        protected override void AdjustControls()
        {
            base.AdjustControls();

            this.Grid.ZrusZebru();

            // One aggregate column gets a one-element SummaryType array left at its default enum
            // value.
            this.Grid.SetAggregateColumns(new string[] { "castka" },
                                          new SummaryType[1]);
        }
    }
}

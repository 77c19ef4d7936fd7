/*
 * Activity-code picker. The constructor sets the key, display and detail columns, the popup grid
 * columns and the data source name, then adds a tree-view button whose nodes link through the
 * eKodyCinnost_ID parent column. PouzeProKapitolu narrows the list to one chapter and reloads it
 * by hand.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Summary description for CiselnikKodyCinnost.
    /// </summary>
    [MDAName("EDSBase:CiselnikKodyCinnost")]
    public class CiselnikKodyCinnost : ciselnikPredek
    {
        public CiselnikKodyCinnost()
        {
            InitializeComponent();
            this.AutoWidth = false;
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.DetailField = "popis";
            // IDProCache is the cache id, and with is_SQLPostfix appended it is also the name
            // passed to Init, so the two stay in step.
            IDProCache = is_SQLSpPrefix + "eKodyCinnost";
            this.AddPopupColumn("kod", "Kód", 80);
            this.AddPopupColumn("popis", "Popis", 300);
            this.AddPopupColumn("charakter", "Charakter", 30);
            this.AddPopupColumn("druh", "Druh", 80);
            //nastaveni pro datovani
            this.Init(IDProCache + is_SQLPostfix);
            //nastaveni buttonu stromu		
            CYVETO.WinControls.Custom.AvCiselnik.AddTreeViewButtonParams btnParam = new CYVETO.WinControls.Custom.AvCiselnik.AddTreeViewButtonParams("Struktura", this.KeyField, "eKodyCinnost_ID", "doStromu", "ikona", "ikona", "\\Images\\EDS\\EDS_Vydaje.ico", "\\Images\\EDS\\EDS_Vydaje_Bloky.ico", "\\Images\\EDS\\EDS_Vydaje_Okruhy.ico", "\\Images\\EDS\\EDS_Vydaje_Mnozina.ico", "\\Images\\EDS\\EDS_Vydaje_Podmonozina.ico", "\\Images\\EDS\\EDS_Vydaje_Prvek.ico", "\\Images\\EDS\\EDS_Vydaje_Prvek.ico", "\\Images\\EDS\\EDS_Prijmy.ico", "\\Images\\EDS\\EDS_Prijmy_Bloky.ico", "\\Images\\EDS\\EDS_Prijmy_Okruhy.ico", "\\Images\\EDS\\EDS_Prijmy_Mnozina.ico", "\\Images\\EDS\\EDS_Prijmy_Prvek.ico", "\\Images\\EDS\\EDS_Prijmy_Prvek.ico", "\\Images\\EDS\\EDS_Prijmy_Prvek.ico", "\\Images\\EDS\\EDS_Vydaje_d.ico", "\\Images\\EDS\\EDS_Vydaje_Bloky_d.ico", "\\Images\\EDS\\EDS_Vydaje_Okruhy_d.ico", "\\Images\\EDS\\EDS_Vydaje_Mnozina_d.ico", "\\Images\\EDS\\EDS_Vydaje_Podmonozina_d.ico", "\\Images\\EDS\\EDS_Vydaje_Prvek_d.ico", "\\Images\\EDS\\EDS_Vydaje_Prvek_d.ico", "\\Images\\EDS\\EDS_Prijmy_d.ico", "\\Images\\EDS\\EDS_Prijmy_Bloky_d.ico", "\\Images\\EDS\\EDS_Prijmy_Okruhy_d.ico", "\\Images\\EDS\\EDS_Prijmy_Mnozina_d.ico", "\\Images\\EDS\\EDS_Prijmy_Prvek_d.ico", "\\Images\\EDS\\EDS_Prijmy_Prvek_d.ico", "\\Images\\EDS\\EDS_Prijmy_Prvek_d.ico");
            // These settings are applied to the object built by the positional constructor, before
            // AddTreeViewButton receives the finished parameters.
            btnParam.UseRowFilter = true;
            btnParam.Column_isSelectAllowed = "vybratelny";
            btnParam.Width = 600;

            this.AddTreeViewButton(btnParam);
        }


        public void PouzeProKapitolu(string eKodyKapitola_id)
        {
            // Single quotes in the id are doubled so the value stays inside the quoted literal,
            // and null becomes an empty string. For example, O'1 yields [eKodyKapitola_id] =
            // 'O''1'.
            this.Where = string.Format("[eKodyKapitola_id] = '{0}'", (eKodyKapitola_id ?? "").Replace("'", "''"));
            // Reloads the data by hand once the new Where is in place.
            NactiRucneData();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CiselnikKodyCinnost
            // 
            this.DisplayWidth = 110;
            this.Name = "CiselnikKodyCinnost";
            this.ResumeLayout(false);
        }
    }
}

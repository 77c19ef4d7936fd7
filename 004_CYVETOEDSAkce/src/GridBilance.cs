using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Base;
using CYVETO.EDS.Base.DDDW;
using CYVETO.EDS.Ciselniky;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Editovatelný grid investiční nebo neinvestiční finanční bilance projektu. Řádek má kód řádku a po jednom
    /// sloupci částky na každý rok (R{rok}, s ID roku IDR{rok} a verzí lastVersion{rok}) v rozsahu MinRok až MaxRok;
    /// sloupec cel je součet let. Tabulka je ta, kterou vrací cBilanceGridSingle.NactiData.
    /// </summary>
    public class GridBilance : GridPredek
    {
        private cSynchroDataFormu objDataZalozek;
        private int aktualniRok;
        private int minRok;
        private int maxRok;
        private bool isInvest = true;

        public GridBilance()
        {
            this.PracovatSKopiiTabulky = false;
            this.ColumnValueChanged += new ColumnChangedEventHandler(GridBilance_ColumnValueChanged);
        }

        public int AktualniRok
        {
            get { return aktualniRok; }
            set { aktualniRok = value; }
        }

        public int MinRok
        {
            get { return minRok; }
            set { minRok = value; }
        }

        public int MaxRok
        {
            get { return maxRok; }
            set { maxRok = value; }
        }

        /// <summary>
        /// true = investiční bilance, false = neinvestiční.
        /// </summary>
        public bool IsInvest
        {
            get { return isInvest; }
            set { isInvest = value; }
        }

        public bool ReadOnly
        {
            get { return GridView.ReadOnly; }
            set { GridView.ReadOnly = value; }
        }

        /// <summary>
        /// Nastavení gridu před načtením dat.
        /// </summary>
        public void Init()
        {
            this.IdForXML = CYVETOAplication.Instance.ApplicationIdentifier.ToString() + "GridBilance";
            this.AllowUserToDeleteRows = false;
        }

        public void Init(cSynchroDataFormu objDataZalozek)
        {
            this.objDataZalozek = objDataZalozek;
            base.Init(objDataZalozek.DataFormu);
        }

        /// <summary>
        /// Prázdné ID načte bilanci z dat formuláře (bez nich prázdnou bilanci aktuálního roku), jinak bilanci
        /// zadaného projektu z databáze.
        /// </summary>
        public override void NactiData(DBGuid businessId)
        {
            if (!businessId.IsNull)
            {
                DataTable dt = cBilanceGridSingle_Proxy.NactiData(Session.Current.ID, businessId.ToString(), isInvest);
                aktualniRok = Convert.ToInt32(dt.ExtendedProperties["AktualniRok"]);
                Nacti(dt, Convert.ToInt32(dt.ExtendedProperties["MinRok"]), Convert.ToInt32(dt.ExtendedProperties["MaxRok"]));
            }
            else if (dataFormu != null)
            {
                NH_DT_DT_Int_Int_Int_Int rets = dataFormu.VratTabulkyBilance(dataFormu.KapitolaRok);
                if (isInvest)
                    Nacti(rets.RetDataTableI, rets.MinRokInvest, rets.MaxRokInvest);
                else
                    Nacti(rets.RetDataTableN, rets.MinRokNeInvest, rets.MaxRokNeInvest);
            }
            else
            {
                if (aktualniRok == 0)
                    aktualniRok = caMain.Rok;
                // prázdná tabulka má roky o jeden zpět a tři dopředu
                Nacti(cBilanceGridSingle_Proxy.VytvorPrazdnouTabulku(aktualniRok), aktualniRok - 1, aktualniRok + 3);
            }
        }

        public void Nacti(DataTable dt, int aminRok, int amaxRok)
        {
            minRok = aminRok;
            maxRok = amaxRok;
            createMapping();
            this.SetDataTable(dt);
            this.ReadOptionFromXML(IdForXML);
            zmeneno = false;
        }

        /// <summary>
        /// Překreslí pomocné sloupce (kód a popis řádku) po načtení dat.
        /// </summary>
        public void Prenacti()
        {
            this.RepaintAllHelpers();
            this.Refresh();
        }

        public int VratPocetRadku()
        {
            return this.GetDataTable().Rows.Count;
        }

        /// <summary>
        /// Po uložení už kód uložených řádků nelze měnit.
        /// </summary>
        public void ResetEditaceKoduRadku()
        {
            DataTable dt = this.GetDataTable();
            if (dt == null || !dt.Columns.Contains("editkodRadku"))
                return;
            foreach (DataRow dr in dt.Rows)
                dr["editkodRadku"] = "N";
        }

        /// <summary>
        /// Vynuluje všechny částky (kopie projektu).
        /// </summary>
        public void vynulujCastky()
        {
            DataTable dt = this.GetDataTable();
            foreach (DataRow dr in dt.Rows)
            {
                foreach (DataColumn col in dt.Columns)
                {
                    if (col.DataType == typeof(decimal) && col.ColumnName != "minHodnota" && col.ColumnName != "maxHodnota")
                        dr[col] = 0m;
                }
            }
            zmeneno = true;
        }

        /// <summary>
        /// Kopie bilance do jiného projektu: řádky i roky dostanou nová ID (tabulka bilance nemá sloupec projektu).
        /// </summary>
        public override void zmenitID(DBGuid EProjekt_id)
        {
            DataTable dt = this.GetDataTable();
            foreach (DataRow dr in dt.Rows)
            {
                dr["id"] = Guid.NewGuid().ToString();
                foreach (DataColumn col in dt.Columns)
                {
                    if (col.ColumnName.StartsWith("IDR") && dr[col].ToString().Length > 0)
                        dr[col] = Guid.NewGuid().ToString();
                }
            }
        }

        public override void PridatRadek()
        {
            DataTable dt = this.GetDataTable();
            DataRow r = dt.NewRow();
            r["id"] = Guid.NewGuid().ToString();
            r["editkodRadku"] = "A";
            r["enableRoky"] = "A";
            r["SR"] = "A";
            r["lastVersion"] = 1;
            foreach (DataColumn col in dt.Columns)
            {
                if (col.DataType == typeof(decimal) && col.ColumnName != "minHodnota" && col.ColumnName != "maxHodnota")
                    r[col] = 0m;
            }
            dt.Rows.Add(r);
            zmeneno = true;
            this.CurrentRowNumber = dt.Rows.Count - 1;
            this.Focus();
        }

        /// <summary>
        /// Ukáže další rok za posledním rokem bilance; rok, který tabulka ještě nemá, do ní přidá s částkou 0
        /// ve všech řádcích.
        /// </summary>
        public override void PridatRok()
        {
            DataTable dt = this.GetDataTable();
            int rok = maxRok + 1;
            if (!dt.Columns.Contains("R" + rok))
            {
                dt.Columns.Add("IDR" + rok);
                dt.Columns.Add("R" + rok, typeof(decimal));
                dt.Columns.Add("lastVersion" + rok, typeof(int));
                foreach (DataRow dr in dt.Rows)
                    dr["R" + rok] = 0m;
            }
            maxRok = rok;
            zmeneno = true;
            createMapping();
            this.SetDataTable(dt);
        }

        public override void SmazatRadek()
        {
            if (AvMessageBox.Show("Opravdu chcete vybraný záznam zrušit ?", "Bilance", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                smazatRadek();
                this.CurrentRowNumber = 0;
            }
        }

        public override bool ValidateAll(ref StringBuilder protokol)
        {
            int cislo = 0;
            foreach (DataRow dr in this.GetDataTable().Rows)
            {
                cislo++;
                if (dr["eKodyRadku_ID"].ToString().Length == 0)
                    protokol.Append("Na řádku ").Append(cislo).AppendLine(" není zadán Kód řádku.");
                if (dr["zavaznost"].ToString() == "int")
                {
                    if (dr["minHodnota"] == DBNull.Value || dr["maxHodnota"] == DBNull.Value)
                        protokol.Append("Na řádku ").Append(cislo).AppendLine(" není zadaná Min nebo Max.");
                    else if (Convert.ToDecimal(dr["minHodnota"]) > Convert.ToDecimal(dr["maxHodnota"]))
                        protokol.Append("Na řádku ").Append(cislo).AppendLine(" je zadaná Min větší než Max.");
                }
            }
            return protokol.Length == 0;
        }

        /// <summary>
        /// Rozsah let ukládané bilance: roky, které tabulka má. Bez sloupců let (bilance nebyla načtena) jsou to
        /// dva roky před a po roku projektu (bez roku projektu po aktuálním roce).
        /// </summary>
        public void NastavMinMaxRok(cProjekt projekt, bool prvni)
        {
            int min = int.MaxValue;
            int max = int.MinValue;
            int rok;
            DataTable dt = this.GetDataTable();
            if (dt != null)
            {
                foreach (DataColumn col in dt.Columns)
                {
                    if (col.ColumnName.StartsWith("R") && int.TryParse(col.ColumnName.Substring(1), out rok))
                    {
                        if (rok < min) min = rok;
                        if (rok > max) max = rok;
                    }
                }
            }
            if (min == int.MaxValue)
            {
                rok = (projekt != null && !projekt.Rok.IsNull) ? (int)projekt.Rok : aktualniRok;
                min = rok - 2;
                max = rok + 2;
            }
            minRok = min;
            maxRok = max;
        }

        /// <summary>
        /// Řádky sestavy: za každý rok s nenulovou částkou jeden řádek.
        /// </summary>
        public void NaplnReportTable(DataTable dtReport)
        {
            foreach (DataRow radek in this.GetDataTable().Rows)
            {
                string[] kod = radek.Table.Columns.Contains("_helper_eKodyRadku_ID")
                    ? radek["_helper_eKodyRadku_ID"].ToString().Split(new char[] { ',' }, 2)
                    : new string[] { "" };
                for (int rok = minRok; rok <= maxRok; rok++)
                {
                    if (!radek.Table.Columns.Contains("R" + rok) || radek["R" + rok] == DBNull.Value || Convert.ToDecimal(radek["R" + rok]) == 0m)
                        continue;
                    DataRow dr = dtReport.NewRow();
                    dr["typBilance"] = isInvest ? "Investiční bilance" : "Neinvestiční bilance";
                    dr["kodRadku"] = kod[0];
                    if (kod.Length > 1)
                        dr["popisRadku"] = kod[1];
                    dr["ucelovyZnak"] = radek["ekodyUcelovyZnak_ID"].ToString();
                    dr["rok"] = rok.ToString();
                    dr["castka"] = Convert.ToDecimal(radek["R" + rok]).ToString("N3");
                    dtReport.Rows.Add(dr);
                }
            }
        }

        /// <summary>
        /// Server čte řádky podle pořadí (index, pro hlášení chyb) a částky let bez ID roku musí být čísla.
        /// </summary>
        protected override void predVradTabulku(DataTable dt)
        {
            if (!dt.Columns.Contains("index"))
                dt.Columns.Add("index", typeof(int));
            int index = 0;
            foreach (DataRow dr in dt.Rows)
            {
                dr["index"] = ++index;
                for (int rok = minRok; rok <= maxRok; rok++)
                {
                    if (dt.Columns.Contains("R" + rok) && dr["R" + rok] == DBNull.Value)
                        dr["R" + rok] = 0m;
                }
            }
        }

        private void createMapping()
        {
            this.AddMetaDataInfo("eKodyRadku_ID", "Kód řádku", false, typeof(CiselnikKodyRadku), null);
            // investiční bilance nabízí kódy řádků 6..., neinvestiční 5... (jako cBilanceGridSingle)
            this.SetRowFilterForColumn("eKodyRadku_ID", isInvest ? "kodRadku like '6%'" : "kodRadku like '5%'");
            this.AddMetaDataInfo("spolufinancovani", "Spolufinancování", false, typeof(DDSpolufinancovaniGrid), 80, 80);
            this.AddMetaDataInfo("zavaznost", "Závaznost", false, typeof(DDZavaznostBilanceGrid), 80, 80);
            this.AddMetaDataInfo("minHodnota", "Min", false, null, 50, 200);
            this.AddMetaDataInfo("maxHodnota", "Max", false, null, 50, 200);
            // Celkem znovu až za roky: rok, který ještě nemá sloupec (Přidat rok), dostane jeho místo, ne místo za ním
            GridView.HideAndPeek("cel");
            for (int rok = minRok; rok <= maxRok; rok++)
            {
                if (rok == aktualniRok)
                {
                    this.AddMetaDataInfo("schvaleny", "Počáteční stav " + rok, true, null, 50, 200);
                    this.AddMetaDataInfo("upraveny", "Stav po změnách " + rok, true, null, 50, 200);
                    this.AddMetaDataInfo("dokumentace", "Řídící dokumentace " + rok, true, null, 50, 200);
                    this.AddMetaDataInfo("skutecnost", "Skutečnost " + rok, true, null, 50, 200);
                }
                this.AddMetaDataInfo("R" + rok, "Rok " + rok, false, null, 50, 200);
            }
            this.AddMetaDataInfo("cel", "Celkem", true, null, 50, 200);

            GridView.AssignHelperColumnTo("eKodyRadku_ID");
            // kód uloženého řádku a částky řádku se zakázanými roky nelze měnit
            this.ColumnsConditions = new ReadOnlyConditions[]
            {
                new ReadOnlyConditions(ColumnsConditionsEnum.SetDbReadOnly, "N", null, "editkodRadku", "eKodyRadku_ID")
            };
        }

        /// <summary>
        /// Změna částky roku přepočítá celkem řádku (součet všech let).
        /// </summary>
        private void GridBilance_ColumnValueChanged(object sender, AvCellValueChangedEventArgs2 e)
        {
            if (!e.FieldName.StartsWith("R"))
                return;
            prepocitejCelkem(e.RowInTable);
            zmeneno = true;
        }

        private void prepocitejCelkem(DataRow radek)
        {
            decimal celkem = 0m;
            for (int rok = minRok; rok <= maxRok; rok++)
            {
                if (radek.Table.Columns.Contains("R" + rok) && radek["R" + rok] != DBNull.Value)
                    celkem += Convert.ToDecimal(radek["R" + rok]);
            }
            radek["cel"] = celkem;
        }

        /// <summary>
        /// Rozdělení výdaje uznatelného EU (řádek se spolufinancováním UZ): v dialogu se zadá zpětně neuznaná část
        /// částky aktuálního roku. Ta přejde na nový řádek se stejným členěním a spolufinancováním VZNU, řádku zůstane
        /// zbytek, takže součet obou řádků je původní částka.
        /// </summary>
        public override void RozdelitEU()
        {
            DataRow radek = this.CurrentDataRow;
            if (radek == null || radek["spolufinancovani"].ToString() != "UZ")
                throw new CYVETO.CYVETOFramework.Exceptions.OnlyMessageBoxException("Rozdělit lze jen řádek s výdajem uznatelným EU.");
            string sloupec = "R" + aktualniRok;
            if (!radek.Table.Columns.Contains(sloupec))
                throw new CYVETO.CYVETOFramework.Exceptions.OnlyMessageBoxException("Bilance nemá sloupec aktuálního roku " + aktualniRok + ".");

            frmBilanceRozdelitEU frm = new frmBilanceRozdelitEU(null);
            frm.txtCisloRadkuBilance.Text = radek.Table.Columns.Contains("_helper_eKodyRadku_ID")
                ? radek["_helper_eKodyRadku_ID"].ToString().Split(',')[0] : "";
            frm.Uznatelny = radek[sloupec] == DBNull.Value ? 0m : Convert.ToDecimal(radek[sloupec]);
            frm.Neuznany = 0m;
            if (frm.ShowAsDialog() != DialogResult.OK)
                return;

            DataTable dt = radek.Table;
            DataRow novy = dt.NewRow();
            novy.ItemArray = radek.ItemArray;
            novy["id"] = Guid.NewGuid().ToString();
            novy["spolufinancovani"] = "VZNU";
            novy["editkodRadku"] = "A";
            foreach (DataColumn col in dt.Columns)
            {
                if (col.ColumnName.StartsWith("IDR") || (col.ColumnName.StartsWith("lastVersion") && col.ColumnName != "lastVersion"))
                    novy[col] = DBNull.Value;
                else if (col.ColumnName.StartsWith("R") && col.DataType == typeof(decimal))
                    novy[col] = 0m;
            }
            novy[sloupec] = frm.Neuznany.IsNull ? 0m : (decimal)frm.Neuznany;
            radek[sloupec] = frm.Uznatelny.IsNull ? 0m : (decimal)frm.Uznatelny;
            dt.Rows.Add(novy);
            prepocitejCelkem(radek);
            prepocitejCelkem(novy);
            zmeneno = true;
        }
    }
}

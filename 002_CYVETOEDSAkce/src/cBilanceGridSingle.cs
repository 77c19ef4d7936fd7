/*
 * Builds the DataTables behind a project's balance grid and turns edited grid tables back into
 * cBilance objects with their year records. NactiData reads a data set whose first table holds
 * balance rows and whose second holds their per-year rows, and settles a year range in
 * ii_minRok..ii_maxRok. createTable then makes columns for that range, and dataDoTabulky fills one
 * grid row per balance row, split into an investment and a non-investment table by the invest
 * flag. The fields carry state between these steps, so the range must be set before createTable
 * and the views before dataDoTabulky. On the save side, PripravBilance runs pripravBilanci on each
 * table, reading the same per-year columns, and collects the results in listBilance.
 * ZapojeniProstredku separately runs a transfer procedure inside a transaction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using CYVETO.EDS.Base;
using CYVETO.EDS.Ciselniky;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using CYVETO.CYVETOFramework.Exceptions;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Tato třída zajišťuje komunikaci s databází pro potřeby formuláře
    /// ParametryBilance.cs.
    /// Dědí od třídy cIsprofinCommunicationSingle.
    /// </summary>
    [ServerSide(ServerMode.SERVER_SIDE)]
    internal class cBilanceGridSingle : cIsprofinCommunicationSingle
    {
        #region proměnné
        /// <summary>
        /// Investment grid table; each createTable call rebuilds it, and the non-investment table
        /// is cloned from it, so both share its column set.
        /// </summary>
        private DataTable tabulkaProGridInvest;
        /// <summary>
        /// Non-investment grid table, a schema copy of the investment table renamed BilanceN.
        /// </summary>
        private DataTable tabulkaProGridNeInvest;

        /// <summary>
        /// Collects every cBilance built by pripravBilanci; PripravBilance returns its contents as
        /// an array.
        /// </summary>
        List<cBilance> listBilance = new List<cBilance>();
        /// <summary>
        /// First and last year of the grid, both inclusive; they decide which R, IDR and
        /// lastVersion year columns exist. Zero in ii_minRok means no range has been read yet.
        /// </summary>
        private int ii_minRok;
        private int ii_maxRok;
        /// <summary>
        /// View over the per-year rows (second table of the data set), sorted first by year to find
        /// the range and then by eBilance_ID for FindRows.
        /// </summary>
        private DataView dvRoky;
        /// <summary>
        /// View over the balance rows (first table of the data set).
        /// </summary>
        private DataView dvBilance;

        /// <summary>
        /// Year that splits past from present: earlier years show the actual amount (skutecnost),
        /// this year and later years show the planned amount (castka).
        /// </summary>
        private int ii_AktualniRok;
        #endregion

        #region privátní proměnné

        /// <summary>
        /// Sort key set on dvRoky in dataDoTabulky, so that FindRows looks up year rows by the id
        /// of the balance row they belong to.
        /// </summary>
        protected string sort = "eBilance_ID";
        #endregion

        /// <summary>
        /// Konstruktor třídy
        /// </summary>
        public cBilanceGridSingle()
        {
        }

        /// <summary>
        /// Spustí v databázi v transakci proceduru převodu nároků
        /// pro zadané kódy funkce státu nebo pro zadané projekty.
        /// </summary>
        /// <param name="SessionId"></param>
        /// <param name="ideckaKodyFunkceStatu"></param>
        /// <param name="ideckaProjektu"></param>
        [MethodSingl]
        public void ZapojeniProstredku(DBGuid SessionId, List<string> ideckaKodyFunkceStatu, List<string> ideckaProjektu)
        {
            // This cBilanceRoky is used only to open, commit and roll back the transaction around
            // the procedure call.
            cBilanceRoky Hl = new cBilanceRoky(SessionId);
            Hl.BeginTransaction();

            try
            {
                // Parameters for the procedure; the only key ever set is projektyIN, a WHERE-IN
                // expression built from the chosen ids.
                Hashtable para = new Hashtable();
                if (ideckaKodyFunkceStatu != null)
                {
                    // Ids in ideckaKodyFunkceStatu are matched against column
                    // P.eKodyFunkceStatu_id.
                    string projektyIN = UserFunction.VratVyrazWhereIn(ideckaKodyFunkceStatu, "P.eKodyFunkceStatu_id");
                    para.Add("projektyIN", projektyIN);
                }
                if (ideckaProjektu != null)
                {
                    // More than 200 project ids are refused with a message to the user; exactly
                    // 200 passes.
                    if (ideckaProjektu.Count > 200)    throw new OnlyMessageBoxException("Je třeba vyberat méně než 200 projektů.");
                    string projektyIN = UserFunction.VratVyrazWhereIn(ideckaProjektu, "P.id");
                    para.Add("projektyIN", projektyIN);
                }

                // With both lists null, the procedure gets a parameter table with no projektyIN
                // entry.
                cBaseDataCommunication.SpustSQLProceduru("dsp__ePrevodNaroky", SessionId, null, para);
                Hl.CommitTransaction();
            }

            catch (Exception)
            {
                // Any failure, including the 200-project message thrown inside the try, rolls back
                // and rethrows the original exception.
                Hl.RollbackTransaction();
                throw;
            }

        }

        /// <summary>
        /// Načte aktuální rok (nebo použije zadaný rok) a bilanci projektu,
        /// případně bilanci podle jejího ID.
        /// Určí rozsah roků a naplní tabulky pro investiční a neinvestiční část.
        /// </summary>
        /// <param name="SessionId"></param>
        /// <param name="eProjekt_ID"></param>
        /// <param name="eBilance_ID"></param>
        /// <param name="rokProPrazdnouBilanci">je - li nula načte se z acProjekty, je-li větší depodle ní.</param>
        [MethodSingl]
        public NH_DT_DT_Int_Int_Int_Int NactiData(DBGuid SessionId,
            string eProjekt_ID,
            string eBilance_ID,
            int rokProPrazdnouBilanci)
        {
            // Stays null when neither id is given, which leaves both tables empty and the range at
            // its defaults.
            DataSet ds = null;

            // Zero means the current year comes from cIsprofinMain.VratRok; any other value is
            // used as the current year as it is.
            if (rokProPrazdnouBilanci == 0)
                ii_AktualniRok = cIsprofinMain.VratRok(SessionId);
            else
                ii_AktualniRok = rokProPrazdnouBilanci;

            // A project id equal to Guid.Empty counts as no project, so the balance id is used. When
            // both ids are given, the project id wins.
            if ((eProjekt_ID != null && eProjekt_ID != Guid.Empty.ToString()) || eBilance_ID != null)
            {
                if (eProjekt_ID != null && eProjekt_ID != Guid.Empty.ToString())
                    ds = IsDataComunication.GetDataSet("_eBilanceGridRW", SessionId, new string[,]{{"eProjekt_ID", eProjekt_ID}});
                else if (eBilance_ID != null)
                    ds = IsDataComunication.GetDataSet("_eBilanceGridRW", SessionId, new string[,] { { "eBilance_ID", eBilance_ID } });
                // Table 1 holds the year rows; it is read only when table 0 has balance rows.
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    dvRoky = new DataView(ds.Tables[1]);
                    dvBilance = new DataView(ds.Tables[0]);

                    // Sorting by year puts the earliest year first and the latest last, which
                    // gives the range. Example: stored years 2021, 2023 and 2025 give 2021 to
                    // 2025.
                    dvRoky.Sort = "rok";
                    if (dvRoky.Count > 0)
                    {
                        ii_minRok = Convert.ToInt32((dvRoky[0]["rok"]));
                        ii_maxRok = Convert.ToInt32(dvRoky[dvRoky.Count - 1]["rok"]);
                    }
                }
            }

            //pokud není načtený min resp. max rok bilance, nastaví 2 roky dozadu, resp. 3 roky dopředu
            if (ii_minRok == 0)
            {
                // Example: current year 2024 with no stored years gives 2022 to 2027.
                ii_minRok = ii_AktualniRok - 2;
                ii_maxRok = ii_AktualniRok + 3;
            }
            //rozsah musí obsahovat alespoň 2 roky zpět a 2 roky dopředu
            if (ii_minRok>ii_AktualniRok-2) ii_minRok = ii_AktualniRok - 2;
            // Example: current year 2024 with stored years 2023 to 2025 moves min to 2022 and max
            // to 2026; stored years 2019 to 2030 stay as they are.
            if (ii_maxRok < ii_AktualniRok + 2) ii_maxRok = ii_AktualniRok + 2;

            // createTable has to follow the range settling, as it makes one column triple per
            // year; dataDoTabulky then needs those columns for every year it writes.
            createTable();
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) dataDoTabulky();
            // řádky načtené z databáze jsou uložené: uložení pošle jen ty, které uživatel změní nebo přidá
            tabulkaProGridInvest.AcceptChanges();
            tabulkaProGridNeInvest.AcceptChanges();

            // Both tables are built from one shared range, so the investment and non-investment
            // bounds in the result are always equal.
            return new NH_DT_DT_Int_Int_Int_Int
                       {
                           RetDataTableI = tabulkaProGridInvest,
                           RetDataTableN = tabulkaProGridNeInvest,
                           MinRokInvest = ii_minRok,
                           MaxRokInvest = ii_maxRok,
                           MinRokNeInvest = ii_minRok,
                           MaxRokNeInvest = ii_maxRok,
                       };
        }

        /// <summary>
        /// Fills the grid tables from dvBilance and dvRoky, which NactiData must have set; every
        /// stored year has to lie in ii_minRok..ii_maxRok, or its column lookup by name throws.
        /// </summary>
        protected void dataDoTabulky()
        {
            decimal MT = 0;
            dvBilance.Sort = "id";
            // Re-sorting by eBilance_ID is what FindRows below searches on; the earlier sort by
            // year is no longer needed once the range is known.
            dvRoky.Sort = sort;

            
            DataRow ar;
            foreach (DataRow R1 in  dvBilance.Table.Rows)
            {
                MT = 0;
                // An invest value of "I" sends the row to the investment table; any other value,
                // empty included, sends it to the non-investment table.
                if (String.Compare(R1["invest"].ToString(), "I") == 0)
                    ar = tabulkaProGridInvest.NewRow();
                else
                    ar = tabulkaProGridNeInvest.NewRow();

                ar["eKodyRadku_ID"] = R1["eKodyRadku_ID"];
                ar["eKodyDruhoveTrideni_ID"] = R1["eKodyDruhoveTrideni_ID"];
                ar["eKodyUcelovyZnak_ID"] = R1["eKodyUcelovyZnak_ID"];
                ar["cRSPKodyUcel_id"] =R1["cRSPKodyUcel_id"];
                ar["cRSPKodyZdroj_id"] = R1["cRSPKodyZdroj_id"];
                ar["eKodyOdvetvoveTrideni_id"] = R1["eKodyOdvetvoveTrideni_id"];
                ar["spolufinancovani"] = R1["spolufinancovani"];
                ar["SR"] = R1["SR"];
                ar["charakter"] = R1["charakter"];
                ar["kodRadkuKonciB"] = R1["kodRadkuKonciB"];
                ar["skutecnostProjektu"] =Convert.ToDecimal(R1["skutecnostProjektu"]);
                ar["prevodDoAgregace"] = R1["prevodDoAgregace"];
                ar["odvodDoSR"] = R1["odvodDoSR"];
                ar["nnpv"] = R1["nnpv"];
                // Rows read from the database get editkodRadku "N" and enableRoky "A"; the other
                // edit columns stay DBNull.
                ar["editkodRadku"] = "N";
                ar["enableRoky"] = "A";
                ar["zavaznost"] = R1["zavaznost"];
                ar["minHodnota"] = R1["minHodnota"];
                ar["maxHodnota"] = R1["maxHodnota"];
                ar["lastVersion"] = R1["lastVersion"];
                ar["id"] = R1["id"];

                // This returns every year row of this balance row. Years outside min–max would
                // have no matching R column.
                // rok bez uloženého řádku má částku 0 (uložení ji čte jako decimal)
                for (int i = ii_minRok; i < ii_maxRok + 1; i++)
                    ar["R" + i.ToString()] = 0m;
                // Every year row whose eBilance_ID equals this balance row's id.
                DataRowView[] aRow = dvRoky.FindRows(R1["id"]);
                foreach (DataRowView r2 in aRow)
                {
                    // Past years show the actual amount, the current and later years the planned
                    // amount; pripravBilanci writes values back by the same split.
                    if (Convert.ToInt16(r2["rok"]) < ii_AktualniRok)
                    {
                        ar["R"+r2["rok"].ToString()] = Convert.ToDecimal(r2["skutecnost"]);
                        MT += Convert.ToDecimal(r2["skutecnost"]);
                    }
                    else
                    {
                        ar["R" +r2["rok"].ToString()] = r2["castka"];
                        // cel sums the shown value of each year. Example with current year 2024:
                        // 2023 actual 100 and 2024 amount 200 give R2023 100, R2024 200 and cel
                        // 300.
                        MT += Convert.ToDecimal(r2["castka"]);
                    }
                    // The stored year id and version go to that year's IDR and lastVersion
                    // columns; pripravBilanci treats a non-DBNull IDR as a record to load and
                    // update rather than create.
                    ar["IDR"+r2["rok"].ToString()] = r2["id"];
                    ar["lastVersion" + r2["rok"].ToString()] = r2["lastVersion"];
                    // Only the current year's row fills the summary columns schvaleny, upraveny,
                    // dokumentace and skutecnost.
                    if (Convert.ToInt16(r2["rok"]) == ii_AktualniRok)
                    {
                        ar["schvaleny"] = r2["schvaleny"];
                        ar["upraveny"] = r2["upraveny"];
                        ar["dokumentace"] = r2["dokumentace"];
                        ar["skutecnost"] = Convert.ToDecimal(r2["skutecnost"]);
                    }
                }
                ar["cel"] = MT;
                if (String.Compare(R1["invest"].ToString(), "I") == 0)
                    tabulkaProGridInvest.Rows.Add(ar);
                else
                    tabulkaProGridNeInvest.Rows.Add(ar);
                // Without a stored current-year row these four summary cells would stay DBNull;
                // each is set to zero instead.
                if (ar["schvaleny"] == Convert.DBNull)
                    ar["schvaleny"] = 0;
                if (ar["upraveny"] == Convert.DBNull)
                    ar["upraveny"] = 0;
                if (ar["dokumentace"] == Convert.DBNull)
                    ar["dokumentace"] = 0;
                if (ar["skutecnost"] == Convert.DBNull)
                    ar["skutecnost"] = 0;
            }

        }


        

        /// <summary>
        /// Načte data z databáze podle zadaného projektu.
        /// Načte rok limitky, určí rozsah roků a naplní tabulky bilance.
        /// Do vrácené tabulky uloží aktuální, minimální a maximální rok.
        /// </summary>
        /// <param name="SessionId"></param>
        /// <param name="eProjekt_ID"></param>
        /// <param name="invest">Pokud je nastaveno na true vrací datový zdroj pro investiční část jinak
        /// datový zdroj pro ne investiční část</param>
        [MethodSingl]
        public DataTable NactiData(DBGuid SessionId, string eProjekt_ID, bool invest)
        {
            // Stays null when eProjekt_ID is null, which leaves the table empty and the range at
            // its defaults.
            DataSet ds = null;
            
            // Here the current year comes from VratRokLimitky, not from VratRok as in the other
            // overload.
            ii_AktualniRok = cIsprofinMain.VratRokLimitky(SessionId);
            if (eProjekt_ID != null)
            {
                // The invest flag is passed to the query, so the data set holds only one part, and
                // the range is taken from that part's years alone.
                ds = IsDataComunication.GetDataSet("_eBilanceGridRW", SessionId, new string[,]{{"eProjekt_ID", eProjekt_ID},{"invest",invest.ToString()}});
            }
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                dvRoky = new DataView(ds.Tables[1]);
                dvBilance = new DataView(ds.Tables[0]);

                dvRoky.Sort = "rok";
                if (dvRoky.Count > 0)
                {
                    ii_minRok = Convert.ToInt32((dvRoky[0]["rok"]));
                    ii_maxRok = Convert.ToInt32(dvRoky[dvRoky.Count - 1]["rok"]);
                }
            }
           

            //pokud není načtený min resp. max rok bilance, nastaví 2 roky dozadu, resp. 3 roky dopředu
            if (ii_minRok == 0)
            {
                ii_minRok = ii_AktualniRok-2;
                ii_maxRok = ii_AktualniRok + 3;
            }
            //rozsah musí obsahovat alespoň 2 roky zpět a 2 roky dopředu
            if (ii_minRok > ii_AktualniRok - 2) ii_minRok = ii_AktualniRok - 2;
            if (ii_maxRok < ii_AktualniRok + 2) ii_maxRok = ii_AktualniRok + 2;
            
            // Unlike the other overload, no AcceptChanges follows, so the filled rows keep the
            // Added state, and pripravBilanci treats every one of them as changed.
            createTable();
            if (ds!=null&&ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0) dataDoTabulky();
            // Only one table is returned; the current year and the range travel with it in
            // ExtendedProperties.
            if (invest)
            {
                nastavExtendetProperties(tabulkaProGridInvest);
                return tabulkaProGridInvest;
            }
            else
            {
                nastavExtendetProperties(tabulkaProGridNeInvest);
                return tabulkaProGridNeInvest;
            }
        }

        /// <summary>
        /// Stores the current year and range under AktualniRok, MinRok and MaxRok. Both callers
        /// pass a table that createTable has just built, so none of the keys exists yet when Add
        /// runs.
        /// </summary>
        private void nastavExtendetProperties(DataTable dt)
        {
            if (!dt.ExtendedProperties.ContainsKey("AktualniRok")) dt.ExtendedProperties.Remove("AktualniRok");
            dt.ExtendedProperties.Add("AktualniRok", ii_AktualniRok);
            if (!dt.ExtendedProperties.ContainsKey("MinRok")) dt.ExtendedProperties.Remove("MinRok");
            dt.ExtendedProperties.Add("MinRok", ii_minRok);
            if (!dt.ExtendedProperties.ContainsKey("MaxRok")) dt.ExtendedProperties.Remove("MaxRok");
            dt.ExtendedProperties.Add("MaxRok", ii_maxRok);
            
        }
       
        /// <summary>
        /// Builds the investment table's fixed columns, then three columns per year of
        /// ii_minRok..ii_maxRok, so the range fields must be set before the call.
        /// </summary>
        protected void createTable()
        {
            tabulkaProGridInvest = null;
            tabulkaProGridInvest = new DataTable("BilanceI");
            tabulkaProGridInvest.Columns.Add("eKodyRadku_ID",typeof(Guid));
            tabulkaProGridInvest.Columns.Add("eKodyDruhoveTrideni_ID", typeof(Guid)); 
            tabulkaProGridInvest.Columns.Add("ekodyUcelovyZnak_ID", typeof(Guid));
            tabulkaProGridInvest.Columns.Add("eKodyOdvetvoveTrideni_id", typeof(Guid));
            tabulkaProGridInvest.Columns.Add("cRSPKodyZdroj_id", typeof(Guid));
            tabulkaProGridInvest.Columns.Add("cRSPKodyUcel_id", typeof(Guid));
            tabulkaProGridInvest.Columns.Add("SR");
            tabulkaProGridInvest.Columns.Add("charakter");
            tabulkaProGridInvest.Columns.Add("editkodRadku");
            tabulkaProGridInvest.Columns.Add("editDruhCleneni");
            tabulkaProGridInvest.Columns.Add("editUcelovyZnak");
            tabulkaProGridInvest.Columns.Add("editUcel");
            tabulkaProGridInvest.Columns.Add("editZdroj");
            tabulkaProGridInvest.Columns.Add("spolufinancovani", typeof (string));
            tabulkaProGridInvest.Columns.Add("enableRoky");
           tabulkaProGridInvest.Columns.Add("kodRadkuKonciB");
           tabulkaProGridInvest.Columns.Add("cel",typeof(decimal));
            tabulkaProGridInvest.Columns.Add("schvaleny",typeof(decimal));
            tabulkaProGridInvest.Columns.Add("upraveny",typeof(decimal));
            tabulkaProGridInvest.Columns.Add("dokumentace",typeof(decimal));
            tabulkaProGridInvest.Columns.Add("skutecnost",typeof(decimal));
            tabulkaProGridInvest.Columns.Add("skutecnostProjektu",typeof(decimal));
            tabulkaProGridInvest.Columns.Add("prevodDoAgregace",typeof(decimal));
            tabulkaProGridInvest.Columns.Add("odvodDoSR",typeof(decimal));
            tabulkaProGridInvest.Columns.Add("nnpv");
            tabulkaProGridInvest.Columns.Add("zavaznost",typeof(string));
            tabulkaProGridInvest.Columns.Add("minHodnota",typeof(decimal));
            tabulkaProGridInvest.Columns.Add("maxHodnota",typeof(decimal));
            tabulkaProGridInvest.Columns.Add("lastVersion",typeof(int));
            tabulkaProGridInvest.Columns.Add("id");

            
            

            // Example: the range 2022 to 2026 gives five years and fifteen columns: IDR2022
            // (string), R2022 (decimal), lastVersion2022 (int), and so on for each year.
            for (int i = ii_minRok; i < ii_maxRok+1;i++ )
            {
                tabulkaProGridInvest.Columns.Add("IDR"+i.ToString());
                tabulkaProGridInvest.Columns.Add("R"+i.ToString(),typeof(decimal));
                tabulkaProGridInvest.Columns.Add("lastVersion" + i.ToString(), typeof(int));
            }

            // Clone copies the columns but no rows, so both tables share one schema and one year
            // range.
            tabulkaProGridNeInvest = tabulkaProGridInvest.Clone();
            tabulkaProGridNeInvest.TableName="BilanceN";
        }

        /// <summary>
        /// Builds an empty schema without reading data; the range is the given year minus one to
        /// plus three, with no widening. Example: 2024 gives 2023 to 2027. Only the investment
        /// table is returned.
        /// </summary>
        [MethodSingl]
        public DataTable VytvorPrazdnouTabulku(int aktualniRok)
        {
           ii_minRok = aktualniRok-1; 
           ii_maxRok = aktualniRok + 3;
            createTable();
            return tabulkaProGridInvest;
        }

        /// <summary>
        /// The body is empty; it is virtual, so a derived class can supply the save.
        /// </summary>
        [MethodSingl]
        virtual public void UlozData(
            DBGuid SessionId, 
            DBGuid ceProjekt_ID,
            System.Data.DataTable zdroj,
            int ai_minRok,
            int ai_maxRok)
        {
        }

        /// <summary>
        /// Turns both grid tables into cBilance objects, each table with its own year range. For
        /// imports it also checks that the database holds no balance rows of the project that are
        /// missing from the tables. A thrown message stops the return, although listBilance is
        /// already filled by then.
        /// </summary>
        internal cBilance[] PripravBilance(DBGuid SessionId, DBGuid ceProjekt_ID, DataTable invest, 
                                            DataTable neinvest, int ai_minRokI, int ai_maxRokI, int ai_minRokN, 
                                            int ai_maxRokN, int aktualniRok, bool ulozVsechno, bool ImportovanoZeSouboru)
        {
            string where=string.Empty;
            pripravBilanci(SessionId, ceProjekt_ID, invest, ai_minRokI,ai_maxRokI,aktualniRok, ulozVsechno);
            pripravBilanci(SessionId, ceProjekt_ID, neinvest, ai_minRokN, ai_maxRokN, aktualniRok, ulozVsechno);

            if (ImportovanoZeSouboru)
            {
                // With a null or empty investment table the condition is only the project and
                // row-code filter, so any stored row with code 6 refuses the import.
                if (invest != null && invest.Rows.Count > 0)
                        where = UserFunction.VratVyrazWhereIn(invest, "ID", "HL.ID not", false);
                if (where.Length>0) 
                        where+=" AND ";
                where= where+string.Format(" eProjekt_ID='{0}'",ceProjekt_ID.ToString()) +" and left(kodRadku,1)='6'";
                List<cBilance> b = cBilance.LoadToList(SessionId,where,new CYVETODataProviderParameters("join"," inner join isp_eKodyRadku as KR on KR.id=HL.eKodyRadku_id "));
                // Any such row would be left in the database beside the imported data, so the
                // import is refused.
                if (b.Count>0)
                    throw new OnlyMessageBoxException("Nelze nahrát, investiční bilance není v  aktuální verzi. V databázi existují řádky bilance k tomuto projektu, které  nejsou uvedené v importovaném formuláři. ");

                where = string.Empty;
                if (neinvest != null && neinvest.Rows.Count > 0)
                    where =UserFunction.VratVyrazWhereIn(neinvest, "ID", "HL.ID not", false);
                if (where.Length > 0) 
                    where += " AND ";
                where = where + string.Format(" eProjekt_ID='{0}'", ceProjekt_ID.ToString()) + "  and left(kodRadku,1)='5'"  ;
                b = cBilance.LoadToList(SessionId, where, new CYVETODataProviderParameters("join", " inner join isp_eKodyRadku as KR on KR.id=HL.eKodyRadku_id "));
                if (b.Count > 0)
                    throw new OnlyMessageBoxException("Nelze nahrát, neinvestiční bilance není v  aktuální verzi. V databázi existují řádky bilance k tomuto projektu, které  nejsou uvedené v importovaném formuláři. ");
             }
            return listBilance.ToArray();
        }

        /// <summary>
        /// Builds one cBilance per changed row of zdroj, or per row when ulozVsechno is set, adds a
        /// cBilanceRoky for each year cell that needs saving, and appends the results to
        /// listBilance. Throws a message when a loaded row's codes differ from the form.
        /// </summary>
        private void pripravBilanci(DBGuid SessionId, DBGuid ceProjekt_ID, DataTable zdroj,
                                    int ai_minRok,int ai_maxRok, int aktualniRok, bool ulozVsechno)
        {
            DBDecimal MT = (DBDecimal)0;
            cBilance Hl=null;;

            if (zdroj != null && zdroj.Rows.Count > 0)
            {
                var cisprofinCommunication = new cBilance(SessionId);
                // A fresh random Guid replaces null on both sides of the checks below, so a null
                // never matches a stored value by chance.
                DBGuid? bg = Guid.NewGuid();
                foreach (DataRow R1 in zdroj.Rows)
                {
                    // A new cBilance is created only for rows that changed, or for every row when
                    // ulozVsechno is set. Unchanged rows are skipped: nothing of them is saved.
                    if (R1.RowState != DataRowState.Unchanged || ulozVsechno)
                    {
                        Hl = new cBilance(SessionId);
                    }
                    else
                    {
                        continue;
                    }
                    if (R1.RowState == DataRowState.Modified || ulozVsechno)
                    {
                        string s = R1["id"].ToString();
                        // Only an id in the 36-character GUID form is loaded from the database;
                        // any other id, such as an empty one, leaves Hl as created. Added rows are
                        // loaded only when ulozVsechno is set.
                        if (s.Length == 36)
                            Hl.ServerLoad(R1["id"].ToString());
                    }
                    Hl.AktualniRok = aktualniRok;

                    //kontrola, zda se údaje na formuláři shodují s údaji uloženými v databázi
                    StringBuilder sb = new StringBuilder();
                    // Rule for each code: a stored null accepts any form value, because the left
                    // side then takes the form's own value, while a stored value must equal the
                    // form value, and a form null (bg) never does. Example: stored X with form X
                    // passes, stored X with form null fails, stored null with form Y passes.
                    if (Hl.ID != null)
                    {
                        if (!(Hl.EKodyDruhoveTrideni_id.IsNull ? (DBGuid?)R1.Field<Guid?>("eKodyDruhoveTrideni_ID") ?? bg : Hl.EKodyDruhoveTrideni_id).Equals(R1.Field<Guid?>("eKodyDruhoveTrideni_ID") ?? bg))
                            sb.AppendLine("se neshoduje druhové třídění na formuláři s uloženým v databázi. ");
                        if (!(Hl.EKodyUcelovyZnak_id.IsNull ? (DBGuid?)R1.Field<Guid?>("ekodyUcelovyZnak_ID") ?? bg : Hl.EKodyUcelovyZnak_id).Equals(R1.Field<Guid?>("ekodyUcelovyZnak_ID") ?? bg))
                            sb.AppendLine("se neshoduje účelový znak  na formuláři s uloženým v databázi.");
                        if (!(Hl.CRSPKodyUcel_id.IsNull ? (DBGuid?)R1.Field<Guid?>("cRSPKodyUcel_id") ?? bg : Hl.CRSPKodyUcel_id).Equals(R1.Field<Guid?>("cRSPKodyUcel_id") ?? bg))
                            sb.AppendLine("se neshoduje účel na formuláři s uloženým v databázi.");
                        if (!(Hl.CRSPKodyZdroj_id.IsNull ? (DBGuid?)R1.Field<Guid?>("cRSPKodyZdroj_id") ?? bg : Hl.CRSPKodyZdroj_id).Equals(R1.Field<Guid?>("cRSPKodyZdroj_id") ?? bg))
                            sb.AppendLine("se neshoduje  zdroj IISSP na formuláři s uloženým v databázi.");
                        if (!(Hl.EKodyOdvetvoveTrideni_id.IsNull ? (DBGuid?)R1.Field<Guid?>("eKodyOdvetvoveTrideni_id") ?? bg : Hl.EKodyOdvetvoveTrideni_id).Equals(R1.Field<Guid?>("eKodyOdvetvoveTrideni_id") ?? bg))
                            sb.AppendLine("se neshoduje odvětvové třídění na formuláři s uloženým v databázi.");
                        // Same rule for the co-financing text, with "---" taking the place of
                        // null.
                        if (!(Hl.Spolufinancovani.IsNull ? R1.Field<string>("spolufinancovani") ?? "---" : Hl.Spolufinancovani.ToString()).Equals(R1.Field<string>("spolufinancovani") ?? "---"))
                            sb.AppendLine("se neshoduje spolufinnancování na formuláři s uloženým v databázi.");
                        if (sb.Length > 0)
                            throw new OnlyMessageBoxException(string.Format("Data nelze uložit.Na řádce {0} ",R1["index"].ToString())+ sb.ToString());
                    }
                    if (R1.RowState != DataRowState.Unchanged || ulozVsechno)
                    {
                        Hl.EKodyRadku_id = R1["eKodyRadku_ID"].ToString();
                        Hl.ID = R1["id"].ToString();

                        // An SR value of "A" keeps the row's codes; any other value clears all six
                        // to null.
                        if (R1["SR"].ToString().Equals("A"))
                        {
                            Hl.EKodyDruhoveTrideni_id = R1["eKodyDruhoveTrideni_ID"].ToString();
                            Hl.EKodyUcelovyZnak_id = R1["ekodyUcelovyZnak_ID"].ToString();
                            Hl.CRSPKodyUcel_id = R1["cRSPKodyUcel_id"].ToString();
                            Hl.CRSPKodyZdroj_id = R1["cRSPKodyZdroj_id"].ToString();
                            Hl.EKodyOdvetvoveTrideni_id = R1["eKodyOdvetvoveTrideni_id"].ToString();
                        Hl.Spolufinancovani = R1["spolufinancovani"].ToString();
                        }
                        else
                        {
                            Hl.EKodyDruhoveTrideni_id = (string)null;
                            Hl.EKodyUcelovyZnak_id = (string)null;
                            Hl.CRSPKodyUcel_id = (string)null;
                            Hl.CRSPKodyZdroj_id = (string)null;
                            Hl.EKodyOdvetvoveTrideni_id = (string)null; 
                            Hl.Spolufinancovani = (string)null;
                        }
                        Hl.SkutecnostProjektu = Convert.ToDecimal(R1["skutecnostProjektu"]);
                        Hl.PrevodDoAgregace = Convert.ToDecimal(R1["prevodDoAgregace"]);
                        Hl.OdvodDoSR = Convert.ToDecimal(R1["odvodDoSR"]);
                        Hl.Nnpv = R1["nnpv"].ToString();
                        Hl.Zavaznost = R1["zavaznost"].ToString();
                        Hl.MinHodnota = R1["minHodnota"].ToString();
                        Hl.MaxHodnota = R1["maxHodnota"].ToString();

                        Hl.EProjekt_id = ceProjekt_ID.ToString();

                        // This range must stay within the table's year columns, since each year's
                        // R and IDR cell is read by name.
                        for (int i = ai_minRok; i < ai_maxRok + 1; i++)
                        {
                            
                            cBilanceRoky R2 =null;
                            // A year cell with no stored year id gets a new year record only when
                            // its amount is neither empty nor zero. A cell with an existing id is
                            // always loaded and updated, even to zero.
                            if (R1["IDR"+i.ToString()] == Convert.DBNull)
                            {
                                // An empty amount (DBNull) is nothing to save, like a zero.
                                if (R1["R" + i.ToString()] != Convert.DBNull && (decimal) R1["R" + i.ToString()] != 0)
                                    R2 = new cBilanceRoky(SessionId);
                            }
                            else
                            {
                                R2 = new cBilanceRoky(SessionId);
                                R2.ServerLoad(R1["IDR" + i.ToString()].ToString());
                            }
                            if (R2 != null)
                            {
                                // Past years write the actual amount and later years the planned
                                // amount, matching how dataDoTabulky filled R. Example with
                                // current year 2024: R2023 of 100 sets Skutecnost 100, and R2024
                                // of 200 sets Castka 200.
                                if (i < aktualniRok)
                                    R2.Skutecnost = Convert.ToDecimal(R1["R" + i.ToString()]);
                                else
                                    R2.Castka = Convert.ToDecimal(R1["R" + i.ToString()]);
                                R2.Rok = i.ToString();
                                // A new year record (id DBNull) gets a new id; the save inserts it with it.
                                R2.ID = R1["IDR"+i.ToString()] == Convert.DBNull ? Guid.NewGuid().ToString() : R1["IDR"+i.ToString()].ToString();    
                                // Each year record is attached to its balance row; Hl goes to
                                // listBilance with all its years after VynulujNepouzite.
                                Hl.AddRok(R2);
                            }
                        }
                        Hl.VynulujNepouzite();
                        listBilance.Add(Hl);
                    }
                }
            }
        }
    }
}

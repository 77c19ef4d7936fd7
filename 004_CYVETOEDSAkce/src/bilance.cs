/*
 * Builds a combined summary of investment and non-investment balance rows and loads it into a
 * summary grid. Nacti fetches both tables from cDataFormu, gives both panels one current year,
 * loads them and refreshes them. PrepocitejSouctovouBilanci reloads, then copies both panel tables
 * and widens them to a shared year range. It merges them, derives six grouping codes per row and,
 * for each grouping, sums every year column and five fixed columns per code into souctoveRadky.
 * The three public panel fields start as null and must be assigned before the methods that use
 * them are called.
 */
using System;
using System.Data;
using System.Linq;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.EDS.Base;
using CYVETO.Prizpusobeni;

namespace CYVETO.EDS.Akce
{
    public class bilance
    {
        /// <summary>
        /// Grid investicni bilance
        /// </summary>
        public GridBilancePanel InvestPanel = null;
        /// <summary>
        /// Grid neinvesticni bilance
        /// </summary>
        public GridBilancePanel NeinvestPanel = null;
        /// <summary>
        /// Grid souctovych investicni bilance
        /// </summary>
        public GridBilanceSoucetDisp gridBilanceSoucet = null;

        /// <summary>
        /// Summary table filled by spocitejGrupu and handed to gridBilanceSoucet; reset to null at
        /// the start of each recalculation.
        /// </summary>
        private DataTable souctoveRadky = null;
        ~bilance()
        {
        }
        /// <summary>
        /// vynulovani volitelnych parametru u gridu
        /// </summary>
        public void ResetNacteno()
        {
            InvestPanel.ResetNacteno();
            NeinvestPanel.ResetNacteno();
        }

        public void NastavZmeneno(bool zmeneno)
        {
            InvestPanel.NastavZmeneno(zmeneno);
            NeinvestPanel.NastavZmeneno(zmeneno);

        }
        /// <summary>
        /// Nacteni tabulek bilanci do gridu
        /// </summary>
        public void Nacti(cDataFormu dataFormu)
        {

            // Returns both tables together with their min and max year bounds, which are passed to
            // the panels below.
            NH_DT_DT_Int_Int_Int_Int rets = 
                dataFormu.VratTabulkyBilance(dataFormu.KapitolaRok);

            // In form mode the current year comes from caMain.Rok, otherwise from
            // dataFormu.KapitolaRok. The non-investment panel then copies it, so both panels
            // always agree.
            if (CYVETOAplication.Instance.BezimJakoFormular() == true)
                InvestPanel.AktualniRok = caMain.Rok;
            else
                InvestPanel.AktualniRok = dataFormu.KapitolaRok;
            
            NeinvestPanel.AktualniRok = InvestPanel.AktualniRok;
            InvestPanel.Nacti(rets.RetDataTableI, rets.MinRokInvest, rets.MaxRokInvest);
            NeinvestPanel.Nacti(rets.RetDataTableN, rets.MinRokNeInvest, rets.MaxRokNeInvest);
            InvestPanel.Prenacti();
            NeinvestPanel.Prenacti();
        }

        public void vynulujCastky() {
            InvestPanel.vynulujCastky();
            NeinvestPanel.vynulujCastky();
        }

        /// <summary>
        /// Metoda k vypocitani souctove bilance
        /// </summary>
        public void PrepocitejSouctovouBilanci(cDataFormu dataFormu) 
        {
            int minMinRok = 0;
            int maxMaxRok = 0;

            // Without this reset, the columns would already exist but the first column pass would
            // add a second row for every code, FindRows would then match two rows and throw.
            souctoveRadky = null;
            this.Nacti(dataFormu);

            // Widest span over both panels; e.g. invest 2018–2022 and non-invest 2020–2024 give
            // 2018 and 2024.
            minMinRok = InvestPanel.MinRok > NeinvestPanel.MinRok ? NeinvestPanel.MinRok : InvestPanel.MinRok;
            maxMaxRok = InvestPanel.MaxRok > NeinvestPanel.MaxRok ? InvestPanel.MaxRok : NeinvestPanel.MaxRok;

            // Copies receive the added year and grouping columns, so the panels' own tables stay
            // as loaded.
            DataTable dtInvest = InvestPanel.VratBusinessVzdy<DataTable>().Copy();
            DataTable dtNeinvest = NeinvestPanel.VratBusinessVzdy<DataTable>().Copy();

            // Both copies get a decimal column for every year of the shared span (R2018 … R2024 in
            // the example) before merging.
            doplnRokyTabulky(dtInvest, minMinRok, maxMaxRok);
            doplnRokyTabulky(dtNeinvest, minMinRok, maxMaxRok);

            // After the merge dtInvest holds the rows of both balances and is the only input to
            // the grouping passes.
            dtInvest.Merge(dtNeinvest);

            doplnSloupceProGrupovani(dtInvest);

            // Six passes, one per grouping column; each adds its own summary rows. The codes must
            // therefore be distinct across all six, or FindRows matches more than one row and an
            // exception ends the recalculation.
            spocitejGrupu(dtInvest, "kodRadku", minMinRok, maxMaxRok, InvestPanel.AktualniRok);
            spocitejGrupu(dtInvest, "kodRadkuS", minMinRok, maxMaxRok, InvestPanel.AktualniRok);
            spocitejGrupu(dtInvest, "kodRadkuSS", minMinRok, maxMaxRok, InvestPanel.AktualniRok);

            spocitejGrupu(dtInvest, "7kodRadku", minMinRok, maxMaxRok, InvestPanel.AktualniRok);
            spocitejGrupu(dtInvest, "7kodRadkuS", minMinRok, maxMaxRok, InvestPanel.AktualniRok);
            spocitejGrupu(dtInvest, "7kodRadkuSS", minMinRok, maxMaxRok, InvestPanel.AktualniRok);

            gridBilanceSoucet.Nacti(souctoveRadky, minMinRok, maxMaxRok, InvestPanel.AktualniRok);

        }

        private void upravPrazdneKodyRadku(DataTable dt) { }


        /// <summary>
        /// Creates the summary table on first use. Then, only if dt has rows, it sums R{year} for
        /// every year from minRok to maxRok inclusive, followed by the five fixed columns.
        /// radkyNePridany is passed by reference, so only the first column pass of this grouping
        /// adds summary rows and later passes only fill values. An empty dt adds nothing.
        /// </summary>
        private void spocitejGrupu(DataTable dt, string grupa, int minRok, int maxRok, int aktualniRok)
        {

            bool radkyNePridany = true;
            //souctová tabulka
            if (souctoveRadky == null)
                souctoveRadky = new DataTable("soucty");

            //pokud mam data tak se pracuje
            if (dt != null && dt.Rows.Count > 0)
            {
                //grupevani pro roky
                for (int i = minRok; i < maxRok + 1; i++)
                {
                    spocitejGrupuSloupec(dt, grupa, ("R" + i.ToString()), ref radkyNePridany);
                }

                spocitejGrupuSloupec(dt, grupa, "schvaleny", ref radkyNePridany);
                spocitejGrupuSloupec(dt, grupa, "upraveny", ref radkyNePridany);
                spocitejGrupuSloupec(dt, grupa, "dokumentace", ref radkyNePridany);
                spocitejGrupuSloupec(dt, grupa, "skutecnost", ref radkyNePridany);
                spocitejGrupuSloupec(dt, grupa, "cel", ref radkyNePridany);
            } //dt
        }

        private void spocitejGrupuSloupec(DataTable dt, string grupa, string sloupec, ref bool radkyNePridany)
        {
            // Groups by the value in the grupa column and sums sloupec with null counted as 0,
            // then multiplies by 1,000,000. E.g. two 612s rows holding 0.5 and null give 500000.
            var query =
                from radek in dt.AsEnumerable()
                group radek by radek.Field<string>(grupa) into g
                select new { kod = g.Key, soucetZaGrupu = g.Sum(radek => radek.Field<decimal?>(sloupec) ?? 0) * 1000000 };
            // Runs once per grouping: it creates the fixed columns the first time the table is
            // used and adds one row per group key.
            if (radkyNePridany && query != null)
            {
                if (souctoveRadky.Columns.Contains("kodRadku") == false)
                {
                    souctoveRadky.Columns.Add("kodRadku");
                    souctoveRadky.Columns.Add("skupina");
                    souctoveRadky.Columns.Add("typRadku");

                    souctoveRadky.Columns.Add("schvaleny", Type.GetType("System.Decimal"));
                    souctoveRadky.Columns.Add("upraveny", Type.GetType("System.Decimal"));
                    souctoveRadky.Columns.Add("dokumentace", Type.GetType("System.Decimal"));
                    souctoveRadky.Columns.Add("skutecnost", Type.GetType("System.Decimal"));
                }

                foreach (var radek in query)
                {
                    DataRow nr = souctoveRadky.NewRow();
                    nr["kodRadku"] = radek.kod;
                    // Label from the first character: 5 gives Neinvestiční bilance, 6 Investiční
                    // bilance, and anything else, such as the 7-prefixed codes, Celková bilance.
                    nr["skupina"] = radek.kod.Substring(0, 1).Contains("5") ? "Neinvestiční bilance" : radek.kod.Substring(0, 1).Contains("6") ? "Investiční bilance" : "Celková bilance";
                    // Keys containing s get s and the rest -, and keys containing zs or ps are
                    // then set to k; e.g. 6123 → -, 612s → s, 64ps → k.
                    nr["typRadku"] = radek.kod.Contains("s") ? "s" : "-";
                    if (radek.kod.Contains("zs") || radek.kod.Contains("ps"))
                        nr["typRadku"] = "k";

                    souctoveRadky.Rows.Add(nr);
                }
                // Cleared so the remaining columns of this grouping only write values and add no
                // more rows.
                radkyNePridany = false;
            }
            if (query != null)
            {
                // Each summed column is added as decimal the first time it is written.
                if (souctoveRadky.Columns.Contains(sloupec) == false)
                {
                    souctoveRadky.Columns.Add(sloupec, Type.GetType("System.Decimal"));
                }

                // Sorting by kodRadku lets FindRows look up a group's row by its key.
                DataView dv = new DataView(souctoveRadky);
                dv.Sort = "kodRadku";

                foreach (var radek in query)
                {
                    DataRowView[] rows = dv.FindRows(radek.kod);
                    // Exactly one summary row must carry the key; zero or several matches throw
                    // and abort the recalculation.
                    if (rows.Length == 1)
                    {
                        rows[0][sloupec] = radek.soucetZaGrupu;
                    }
                    else
                        throw new Exception("Volačo sa rozbilo");

                }
            }
            if (dt.Columns.Contains(sloupec) == false)
            {
                dt.Columns.Add(sloupec);
            }
        }

        /// <summary>
        /// Derives six grouping codes from the first comma-separated value of
        /// _helper_eKodyRadku_ID. An empty code throws OnlyMessageBoxException, which stops the
        /// whole recalculation. The code needs at least three characters for the Substring calls.
        /// </summary>
        private void doplnSloupceProGrupovani(DataTable dt)
        {
            dt.Columns.Add("kodRadku");
            dt.Columns.Add("kodRadkuS");
            dt.Columns.Add("kodRadkuSS");
            dt.Columns.Add("7kodRadku");
            dt.Columns.Add("7kodRadkuS");
            dt.Columns.Add("7kodRadkuSS");

            string kod;
            foreach (DataRow dr in dt.Rows)
            {
                kod = dr["_helper_eKodyRadku_ID"].ToString().Split(new Char[] { ',' })[0];


                if (String.IsNullOrEmpty(kod))
                {
                    throw new OnlyMessageBoxException("Není zadán kód řádku");
                }
                // Worked example: 6123 gives 6123, 612s, 64ps, 7123, 712s, 74ps; 5600 gives 5600,
                // 560s, 59zs, 7600, 760s, 79zs.
                dr["kodRadku"] = kod;
                dr["kodRadkuS"] = kod.Substring(0, 3) + "s";
                // The SS codes depend only on whether the second character sorts after 4: after
                // gives 9zs, otherwise 4ps.
                dr["kodRadkuSS"] = kod.Substring(1, 1).CompareTo("4") > 0 ? kod.Substring(0, 1) + "9zs" : kod.Substring(0, 1) + "4ps";
                dr["7kodRadku"] = "7" + kod.Substring(1);
                dr["7kodRadkuS"] = "7" + kod.Substring(1, 2) + "s";
                dr["7kodRadkuSS"] = kod.Substring(1, 1).CompareTo("4") > 0 ? "79zs" : "74ps";
            }
        }

        /// <summary>
        /// Adds a decimal column R{year} for each year from minRok to maxRok inclusive that is
        /// missing; a null or empty table is left untouched.
        /// </summary>
        private void doplnRokyTabulky(DataTable dt, int minRok, int maxRok)
        {

            //pokud mam data tak se pracuje
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = minRok; i < maxRok + 1; i++)
                {
                    if (dt.Columns.Contains("R" + i.ToString()) == false)
                    {
                        dt.Columns.Add("R" + i.ToString(), Type.GetType("System.Decimal"));
                    }
                }
            }
        }
    }
}

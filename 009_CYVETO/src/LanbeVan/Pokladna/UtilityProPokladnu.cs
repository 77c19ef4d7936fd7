/*
 * Builds the data table that a report prints for a cash document. The method loads the related
 * records through ClientLoad with the current session: document kind, cash desk, issuing user and
 * their linked employee, period, the cash desk's cost centre with its address, and currency. It
 * fills one row with formatted texts, amounts and a recipient block. The recipient is the employee
 * printed on the document if one is set, otherwise an address plus a printed person or company
 * name. For double-sided printing the row is copied into a second row.
 */
using System;
using System.Data;
using CYVETO.LanbeVan.Pokladna;
using CYVETO.LanbeVan.RegistrZamestnancu;
using CYVETO.LanbeVan.GlobalniCiselniky;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.Pokladna
{
    public class UtilityProPokladnu
    {
        /// <summary>
        /// Vyrobi tabulku pro predani do Reportu na tisk PO pokladniho dokladu.
        /// </summary>
        /// <param name="doklad">Objekt pokladniho dokladu.</param>
        /// <param name="dva">Udava, zda to bude jednostranny nebo oboustranny tisk.</param>
        /// <param name="kopie">Text udavajici, zda se jedna o Kopii. Null - neni se o kopii, jinak je to text rikajici jak se jedna o kopii - napr. Kopie - Vydaj. </param>
        /// <param name="adresa">cAdresa pokud je null, tak se adresa vydavatele vytahne ze strediska</param>
        /// <returns>Vraci tabulku s vyplnenymi informacemi o dokladu.</returns>
        public static DataTable VyrobTabulkuProTiskDokladu(cPoDoklad doklad, bool dva, string kopie, cAdresa adresa, bool isCI)
        {
            //aby se dala adresa classe nastavit, potrebujeme ji vytvorit
            cAdresa adr = new cAdresa(Session.Current.ID);
            // The simple-form flag is true only when the parameter text equals "true" exactly, so
            // "True", "1" or an empty value all give false.
            bool jedn = cParametr.DejHodnotu("OO", "PO", "JednoduchyFormular", Session.Current.ID) == "true";
            cDruhPoDokladu druh = new cDruhPoDokladu(Session.Current.ID);
            cPokladna pokladna = new cPokladna(Session.Current.ID);
            cUzivatel uzivatel = new cUzivatel(Session.Current.ID);
            // Stays null when the user has no linked employee, and the check before the "vystavil"
            // suffix relies on that.
            cZamestnanec zaves = null;
            cPoObdobi obdobi = new cPoObdobi(Session.Current.ID);
            cStredisko stred = new cStredisko(Session.Current.ID);
            cMena mena = new cMena(Session.Current.ID);


            // nacteni dat
            druh = (cDruhPoDokladu)druh.ClientLoad(doklad.CDruhPoDokladu_id.ToString());
            pokladna = (cPokladna)pokladna.ClientLoad(doklad.CPokladna_id.ToString());
            uzivatel = (cUzivatel)uzivatel.ClientLoad(doklad.CUzivatel_id.ToString());
            if (!uzivatel.CZamestnanec_id.IsNull)
            {
                zaves = new cZamestnanec(Session.Current.ID);
                zaves = (cZamestnanec)zaves.ClientLoad(uzivatel.CZamestnanec_id.ToString());
            }
            obdobi = (cPoObdobi)obdobi.ClientLoad(doklad.CPoObdobi_id.ToString());
            // The cost centre comes from the cash desk, not from the document, so the cash desk
            // must be loaded first.
            stred = (cStredisko)stred.ClientLoad(pokladna.CStredisko_id.ToString());

            // With no address on the cost centre, adr stays the empty object created above, so
            // DejAdresuNaJedenRadek still gets a non-null argument.
            if (!stred.CAdresa_id.IsNull)
            {
                adr = (cAdresa)adr.ClientLoad(stred.CAdresa_id.ToString());
            }

            mena = (cMena)mena.ClientLoad(pokladna.CMena_id.ToString());

            #region vyrabeni tabulky
            DataTable table = new DataTable();


            // Definice tabulky
            table.Columns.Add("storno");
            table.Columns.Add("nazevOrganizace");
            table.Columns.Add("cisloDokladu");
            table.Columns.Add("cisloPoDokladu");
            table.Columns.Add("kodPokladny");
            table.Columns.Add("datumVystaveni", typeof(DateTime));
            table.Columns.Add("datumKnihovani", typeof(DateTime));
            table.Columns.Add("ucelPlatby");
            table.Columns.Add("ucetniObdobi");
            table.Columns.Add("druhDokladu");
            table.Columns.Add("prilohy");
            table.Columns.Add("celkemPenez", typeof(decimal));
            table.Columns.Add("celkemPenezCM", typeof(decimal));
            table.Columns.Add("celkemPenezSlovy");
            table.Columns.Add("mena");
            table.Columns.Add("vystavil");
            table.Columns.Add("vystavilCislo");
            table.Columns.Add("prijem", typeof(bool));
            table.Columns.Add("kopie");
            table.Columns.Add("nazevFirmy");
            table.Columns.Add("osobniCislo");
            table.Columns.Add("ICO");
            table.Columns.Add("DIC");
            table.Columns.Add("ulice");
            table.Columns.Add("mesto");
            table.Columns.Add("PSC");
            table.Columns.Add("strediskoMestoUlice");
            table.Columns.Add("jednoduchyFormular", typeof(bool));

            //Prvni radek je zaroven prvni strana dokladu
            DataRow radekTab = table.NewRow();
            radekTab["jednoduchyFormular"] = jedn;
            radekTab["storno"] = "";
            // The "STORNO - " prefix is added only when the document's storno reference holds the
            // document's own ID.
            if (!doklad.CPoDoklad_storno_id.IsNull && doklad.ID == doklad.CPoDoklad_storno_id.ToString())
                radekTab["storno"] = "STORNO - ";
            radekTab["nazevOrganizace"] = pokladna.NazevOrganizace.ToString();
            radekTab["strediskoMestoUlice"] = DejAdresuNaJedenRadek(adr);
            radekTab["cisloDokladu"] = doklad.CisloDokladu.Value; ;
            radekTab["cisloPoDokladu"] = doklad.CisloPoDokladu.Value;
            // Pokud neni nazev vytvorit
            if (pokladna.PopisPokladny.IsNull)
            {
                pokladna.PopisPokladny = "";
            }

            radekTab["kodPokladny"] = pokladna.KodPokladny.Value + " (" + pokladna.PopisPokladny.ToString() + ")";
            // The issue date is the document's own date only when isCI is set; otherwise it is the
            // server's current time at printing.
            radekTab["datumVystaveni"] = isCI ? doklad.DatumVystaveni.Value : Enviroment.ServerInfo.Now;
            radekTab["datumKnihovani"] = doklad.DatumKnihovani.Value;
            radekTab["ucelPlatby"] = doklad.UcelPlatby.Value;
            radekTab["ucetniObdobi"] = obdobi.Obdobi.ToString();
            // For example, code "V" with description "Výdej" gives "V, Výdej", and a null
            // description gives just "V".
            radekTab["druhDokladu"] = druh.KodDruhu.ToString() + (druh.PopisDruhu.IsNull ? "" : (", " + druh.PopisDruhu.ToString()));

            // Both totals default to 0 and keep that value if the conversion below fails.
            decimal celk = new decimal();
            decimal celkCM = new decimal();

            // An InvalidOperationException is swallowed. If the first conversion throws, celkCM
            // also stays 0 even when it has a value.
            try
            {
                celk = doklad.CastkaCelkem.ToDecimal(); ;
                celkCM = doklad.CastkaCelkemCM.ToDecimal();
            }
            catch (InvalidOperationException)
            {
            }

            radekTab["celkemPenez"] = celk;
            radekTab["celkemPenezCM"] = celkCM;
            radekTab["mena"] = mena.Kod;
            // CZK is printed as "Kč"; any other currency keeps its code.
            if (mena.Kod == "CZK")
                radekTab["mena"] = "Kč";

            // The amount in words is built from the currency amount celkCM, not from celk.
            radekTab["celkemPenezSlovy"] = UserFunction.PrevedCisloNaString(celkCM);
            radekTab["vystavil"] = uzivatel.Login.ToString();
            if (zaves != null)
            {
                // Produces, for example, "login (titles surname name titles) ", with a trailing
                // space.
                radekTab["vystavil"] = radekTab["vystavil"].ToString() + " (" + zaves.TitulPrijmeniJmenoTitul + ") ";
            }
            radekTab["vystavilCislo"] = uzivatel.OsobniCislo.ToString();

            // prijem is true only for document kind type "P"; any other type counts as an expense.
            radekTab["prijem"] = druh.TypDruhu.ToString() == "P" ? true : false;
            radekTab["prilohy"] = doklad.Tisk_prilohy.ToString();
            radekTab["kopie"] = kopie;

            // An employee printed on the document takes precedence. In that branch the address,
            // ICO and DIC columns are never set and stay DBNull.
            if (!doklad.Tisk_cZamestnanec_id.IsNull)
            {
                cZamestnanec zamest = new cZamestnanec(Session.Current.ID);
                zamest = (cZamestnanec)zamest.ClientLoad(doklad.Tisk_cZamestnanec_id.ToString());
                radekTab["nazevFirmy"] = zamest.TitulPrijmeniJmenoTitul;
                radekTab["osobniCislo"] = zamest.OsobniCislo.ToString();

            }
            else
            {
                // Without a caller-supplied address, one is looked up by document ID and object
                // name "cPokladna", and the first row is used. If there are no rows, an empty new
                // address object is used.
                if (adresa == null)
                {
                    adresa = new cAdresa(Session.Current.ID);

                    System.Collections.Hashtable ht = new System.Collections.Hashtable();
                    ht.Add("cObject_id", doklad.ID);
                    ht.Add("cObject_name", "cPokladna");
                    DataTable dt = cBaseDataCommunication.VratTabulkuZSQL("cAdresa", Session.Current.ID, null, ht);
                    if (dt.Rows.Count > 0)
                    {
                        adresa = (cAdresa)adresa.ClientLoad(dt.Rows[0]["id"].ToString());
                    }
                    ht.Clear();
                    ht = null;
                }



                // Street "Hlavní" with numbers 12 and 3 gives "Hlavní 12/3". The slash appears
                // only when both numbers are present.
                radekTab["ulice"] = adresa.Ulice.ToString() + " " + adresa.CisloDomovni.ToString() + ((adresa.CisloDomovni.IsNull || adresa.CisloOrientacni.IsNull) ? "" : "/") + adresa.CisloOrientacni.ToString();
                radekTab["mesto"] = adresa.Obec.ToString();
                radekTab["PSC"] = adresa.Psc.ToString();

                if (!doklad.Tisk_jmenoPrijmeni.IsNull)
                {
                    radekTab["nazevFirmy"] = doklad.Tisk_jmenoPrijmeni.ToString();
                }

                // A company name, when set, overwrites the person name assigned just above and
                // also fills ICO and DIC.
                if (!doklad.Tisk_nazevFirmy.IsNull)
                {
                    radekTab["nazevFirmy"] = doklad.Tisk_nazevFirmy.ToString();
                    radekTab["ICO"] = doklad.Tisk_ICO.ToString();
                    radekTab["DIC"] = doklad.Tisk_DIC.ToString();
                }
            }

            table.Rows.Add(radekTab);

            // Pokud je tisk na obe strany, vytvoreni i radku rubu
            if (dva)
            {
                DataRow radekTab2 = table.NewRow();
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    radekTab2[i] = radekTab[i];
                }
                table.Rows.Add(radekTab2);
            }

            return table;
            #endregion
        }

        #region Privatni metody
        /// <summary>
        /// Vrátí adresu strediska v řetězci.
        /// </summary>
        /// <param name="_cAdresa">Objekt s adresou přísušného střediska.</param>
        /// <returns>Vráti string s adresou střediska.</returns>
        private static string DejAdresuNaJedenRadek(cAdresa _cAdresa)
        {
            // Formats "PSC, town, street" followed by the house numbers. For example, "11000",
            // "Praha", "Hlavní", 12 and 3 give "11000, Praha, Hlavní 12/3", and with neither
            // number the result ends in a space.
            string reValue = "";
            reValue = _cAdresa.Psc.ToString() + ", " + _cAdresa.Obec.ToString() + ", " + _cAdresa.Ulice.ToString() + " ";
            if (!_cAdresa.CisloDomovni.IsNull) reValue += _cAdresa.CisloDomovni.ToString();
            if (!_cAdresa.CisloDomovni.IsNull && !_cAdresa.CisloOrientacni.IsNull) reValue += "/";
            if (!_cAdresa.CisloOrientacni.IsNull) reValue += _cAdresa.CisloOrientacni.ToString();

            return reValue;
        }
        #endregion
    }
}

/*
 * Builds four index-aligned column arrays for AgendaObjednavky: data keys, SQL select expressions,
 * Czech captions and GuidsProPravo identifiers. Each method starts from the same 34-entry base and
 * then branches on ApplicationIdentifiers.IsPeltaVan(): when true, it removes the
 * "kodZakazky"/"zakazka" columns at 13–14 and appends eight columns that include their CI
 * variants; otherwise it appends the ZarazeniDoSpisovehoPlanu columns. DataSetNames, PublicNames
 * and GuidsProPravo append six MTZ columns when forMTZOOM is true, while SqlNames has no such
 * flag. Positions line up across the arrays only when each is called with the same flag.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.SpolCiselniky;
using CYVETO.WinControls.Basic;
using CYVETO.LanbeVan.SharedClasses;
using CYVETO.LanbeVan.ERMSSpravaElektronickychDokumentu;

namespace CYVETO.LanbeVan.SharedClasses
{
    public class AgendaObjednavky
    {

        #region DataSetNames

        /// <summary>
        /// Base keys 0–33 match SqlNames, PublicNames and GuidsProPravo by position, e.g. 17
        /// "kodStavu" and 18 "stav". With IsPeltaVan() the result has 40 keys before any forMTZOOM
        /// additions; otherwise its length depends on ZarazeniDoSpisovehoPlanu.DataSetNames().
        /// </summary>
        public static string[] DataSetNames(bool forMTZOOM = false)
        {
            List<string> dataSetNames = new List<string>(new[]{ "cislo",
                                    "datumVystaveni",
                                    "kodVyrizuje",
                                    "vyrizuje",
                                    "predmet",
                                    "terminDodani",
                                    "duvodStornovani",
                                    "poznamka",
                                    "mistoDodani",
                                    "kodStrediska",
                                    "stredisko",
                                    "kodPobocky",
                                    "pobocka",
                                    "kodZakazky",
                                    "zakazka",
                                    "kodDruhObjednavek",
                                    "druhObjednavek",
                                    "kodStavu",
                                    "stav",
                                    "castka",
                                    "castkaBezDPH",
                                    "castkaCM",
                                    "kurz",
                                    "kodMena",
                                    "datumKurzu",
                                    "souvisejiciDokument",
                                    "terminDodaniPopis",
                                    "bankovniUcet",
                                    "bankovniUcetPart",
                                    "popisZpusobUhrady",
                                    "doklady",
                                    "maRozpisCerpani",
                                    "zverejnitRS",
                                    "vykrytaRS"
                                    });

            //Specialni sloupec pro zakazku
            if (ApplicationIdentifiers.IsPeltaVan())
            {
                // List.Remove drops the first equal item, here indexes 13 and 14, and everything
                // after moves down two places, so "kodDruhObjednavek" becomes 13. The other three
                // methods remove the same two positions.
                dataSetNames.Remove("kodZakazky");
                dataSetNames.Remove("zakazka");
                // The eight added keys sit at 32–39; "kodZakazkyCI" and "nazevZakazkyCI" at 36 and
                // 37 take the captions "Kód zakázky" and "Zakázka" that PublicNames re-adds at the
                // same positions.
                dataSetNames.AddRange(new[]{"vyberoveRizeni",
                                    "vyberoveRizeniPopis",
                                    "technickaPomoc",
                                    "informacniZdroj",
                                    "kodZakazkyCI",
                                    "nazevZakazkyCI",
                                    "kCerpani",
                                    "castecneCerpano"});
            }

            else
            {
                // Without IsPeltaVan(), "kodZakazky" and "zakazka" stay at 13–14 and the keys from
                // ZarazeniDoSpisovehoPlanu.DataSetNames() follow from index 34; GuidsProPravo
                // appends the result of the same call.
                dataSetNames.AddRange(ZarazeniDoSpisovehoPlanu.DataSetNames());
            }

            // The six MTZ keys always come last, after either branch; SqlNames has no entries for
            // them.
            if (forMTZOOM)
            {
                dataSetNames.Add("MTZOM_kodOdbMista");
                dataSetNames.Add("MTZOM_nazevOdbMista");
                dataSetNames.Add("MTZOE_obdobi");
                dataSetNames.Add("MTZOE_platnostOd");
                dataSetNames.Add("MTZOE_platnostDo");
                dataSetNames.Add("MTZL_limitAktualizovany");
            }

            return dataSetNames.ToArray();
        }

        #endregion

        #region SqlNames

        /// <summary>
        /// Returns SQL expressions aligned by index with DataSetNames' keys. The items marked 17.1
        /// and 26.1 are full list entries, so positions run ahead of the trailing numbers:
        /// "o.kurz", marked 21, is index 22 and "PZU.popis", marked 27, is index 29, giving 34 base
        /// entries like the other methods. Indexes 17 and 18 both compute the state code, for
        /// "kodStavu" and "stav". Without IsPeltaVan(), eleven fixed expressions follow, and these
        /// line up with the ZarazeniDoSpisovehoPlanu keys only while that list holds matching keys
        /// in the same order.
        /// </summary>
        public static string[] SqlNames()
        {
            //v seznamu musí zůstat na i. místě v obou polích druhý datum (pro PravoNad a tím pádem pro ojm), protože seznam filtruje na začátku objnávky je pod i. pozicí toho kurzoru
            List<string> sqlNames = new List<string>(new[]{"dbo.fnc_SO_fmtCisloDokladu(o.cislo,'OBJEDNAVKA')", //0
                                    "o.datumVystaveni", //1
                                    "zam.osobniCislo", //2
                                    "vyrizuje", //3
                                    "o.predmet", //4
                                    "o.terminDodani", //5
                                    "o.duvodStornovani", //6
                                    "o.poznamka", //7
                                    "o.mistoDodani", //8
                                    "st.cislo", //9
                                    "st.cislo", //10
                                    "p.kodPobocky", //11
                                    "pa.nazev", //12
                                    "zk.kodZakazky", //13
                                    "zk.kodZakazky", //14
                                    "do.kod", //15
                                    "do.kod", //16
                                    "dbo.fnc_SO_StavObjednavky(o.id,'kod')", //17 - pro email  "[ELEKTRONICKOUKAZATEL]"
                                    "dbo.fnc_SO_StavObjednavky(o.[id],'kod')", //17.1 - pro ojm
                                    "dbo.fnc_SumOrderTotal(o.id,0)", //18
                                    "dbo.fnc_SumOrderTotal(o.id,2)", //19
                                    "dbo.fnc_SumOrderTotal(o.id,1)", //20
                                    "o.kurz", //21
                                    "m.kod", //22
                                    "o.datumKurzu", //23
                                    "souvisejiciDokument", //24
                                    "o.terminDodaniPopis", //25
                                    "BU.[ucet]+ IsNull('/' + BA.[kodBanky],'')",//26 - "[BANKOVNIUCETORGANIZACE]"
                                    "case BAP.[zahranicniBanka] when 0 then rtrim(BUP.[ucet]) else " +//26.1 - "[BANKOVNIUCETPARTNERA]"
                                    " case IsNull(BUP.[ucetIBAN],'') when '' then rtrim(BUP.[ucet]) else rtrim(BUP.[ucetIBAN]) end end " +
                                    "+IsNull('/'+BAP.[kodBanky],'')",
                                    "PZU.popis", //27 - "[ZPUSOBUHRADY]"
                                    "CASE Len(V_DOKL.[doklad]) when 0 then '''' else Substring(V_DOKL.[doklad],1,Len(V_DOKL.[doklad])-1) end",//28 - Doklady
                                    AgendaRTRozpisCerpaniRadek.VratVyrazDoWheruProSloupecMaRozpisCerpani(),//29 - maRozpisCerpani
                                    "o.zverejnitRS", //30
                                    "o.vykrytaRS"//31
				    });

            //Specialni sloupec pro zakazku + specialni slozene sloupecky
            if (ApplicationIdentifiers.IsPeltaVan())
            {

                // Each Remove takes the first remaining "zk.kodZakazky", so the two calls clear
                // indexes 13 and 14, matching the removal of "kodZakazky" and "zakazka" in
                // DataSetNames.
                sqlNames.Remove("zk.kodZakazky");
                sqlNames.Remove("zk.kodZakazky");
                // Adds eight expressions, and each concatenated string counts as one item.
                // "kCerpani" is 0 for state code 'S' or 'F', else castkaOBJ minus
                // castkaVyparovana: 1000 and 300 give 700. "castecneCerpano" is 1 only when that
                // remainder is positive and differs from castkaOBJ: 1000/300 gives 1, 1000/0 gives
                // 0 because the remainder equals the total, and 1000/1000 gives 0 because the
                // remainder is zero.
                sqlNames.AddRange(new[]{"o.vyberoveRizeni",
                                    "o.vyberoveRizeniPopis",
                                    "o.technickaPomoc",
                                    "o.informacniZdroj",
                                    "zk_ci.kodZakazkyCI",
                                    "zk.kodZakazkyCI",
                                    "cast(case dbo.fnc_SO_StavObjednavky(o.[id],'kod') when 'S' then 0 when 'F' then 0 else " +
                                    "VYP.[castkaOBJ]- VYP.[castkaVyparovana] end as numeric(20,2))",
                                    "cast( case dbo.fnc_SO_StavObjednavky(o.[id],'kod') when 'S' then 0  when 'F' then 0 else " +
                                    "case when (VYP.[castkaOBJ] <> (VYP.[castkaOBJ] - VYP.[castkaVyparovana])) and (VYP.[castkaOBJ] - VYP.[castkaVyparovana]) > 0 " +
                                    "   then 1 else 0 end end as bit)"});


            }

            else
            {
                //Spisový plán
                sqlNames.AddRange(new[]{ "o.[datumPrenosu]",
                                        "o.[datumZniceni]",
                                        "o.[dokumentZnicen]",
                                        "o.[jeAnalogovy]",
                                        "o.[pocetListu]",
                                        "o.[prideleneExterniID]",
                                        "pt_sp.[nazev]",
                                        "AVS.kod",
                                        "AVS.nazev",
                                        "VS.plneUrcenySpisovyZnak + ' ' + VS.nazev",
                                        "SR.nazev"});

            }
            // The result has 40 entries with IsPeltaVan() (34 − 2 + 8) or 45 without (34 + 11),
            // with no forMTZOOM part.
            return sqlNames.ToArray();

        }

        #endregion

        #region PublicNames

        /// <summary>
        /// Captions pair with DataSetNames by index; "kodPobocky" (11) reads "Kód partnera",
        /// "kodVyrizuje" (2) reads "Vyřizuje" and "vyrizuje" (3) reads "Vyřizuje popis".
        /// </summary>
        public static string[] PublicNames(bool forMTZOOM = false)
        {
            List<string> publicNames = new List<string>(new[]{ "Objednávka",
                                    "Datum vystavení",
                                    "Vyřizuje",
                                    "Vyřizuje popis",
                                    "Předmět objednávky",
                                    "Termín dodání",
                                    "Důvod stornování",
                                    "Poznámka",
                                    "Místo dodání",
                                    "Kód střediska",
                                    "Středisko",
                                    "Kód partnera",
                                    "Název partnera",
                                    "Kód zakázky",
                                    "Zakázka",
                                    "Kód druhu objednávky",
                                    "Druh objednávky",
                                    "Kód stavu",
                                    "Stav",
                                    "Částka s DPH",
                                    "Částka bez DPH",
                                    "Částka v měně",
                                    "Kurz",
                                    "Měna",
                                    "Datum kurzu",
                                    "Související dokument",
                                    "Termín dodání popis",
                                    "Účet organizace",
                                    "Účet partnera",
                                    "Způsob úhrady", 
                                    "Doklady",
                                    "Rozpis čerpání",
                                    "Povinnost zveřejnění v RS",
                                    "Vykrytá objednávka"
                                    });

            //Specialni sloupec pro zakazku
            if (ApplicationIdentifiers.IsPeltaVan())
            {
                // Removing "Kód zakázky" and "Zakázka" from 13–14 and re-adding them at 36–37
                // moves these captions along with their keys, which there are "kodZakazkyCI" and
                // "nazevZakazkyCI".
                publicNames.Remove("Kód zakázky");
                publicNames.Remove("Zakázka");
                publicNames.AddRange(new[]{"Výběrové řízení",
                                    "Výběrové řízení popis",
                                    "Technická pomoc",
                                    "Informační zdroj",
                                    "Kód zakázky",
                                    "Zakázka",
                                    "K čerpání",
                                    "Částečně čerpáno"});
            }

            else
            {
                // For captions from index 34 on to fit their keys, this list must stay in step
                // with the keys DataSetNames takes from ZarazeniDoSpisovehoPlanu.DataSetNames().
                publicNames.AddRange(ZarazeniDoSpisovehoPlanu.PublicNames());
            }

            // Same six positions as DataSetNames' MTZ keys, e.g. "MTZL_limitAktualizovany" reads
            // "Finanční limit odběrného místa".
            if (forMTZOOM)
            {
                publicNames.Add("Odběrné místo - kód");
                publicNames.Add("Odběrné místo - název");
                publicNames.Add("Objednávková etapa");
                publicNames.Add("Platnost etapy od");
                publicNames.Add("Platnost etapy do");
                publicNames.Add("Finanční limit odběrného místa");
            }

            return publicNames.ToArray();
        }

        #endregion

        #region GuidsProPravo

        /// <summary>
        /// Gives each column an identifier by index. Code and name columns share one, e.g. 2 and 3
        /// both give "cZamestnanec_id" and 17 and 18 "cObjednavkaStav_id", while plain columns
        /// repeat their DataSetNames key, such as "castka" at 19.
        /// </summary>
        public static string[] GuidsProPravo(bool forMTZOOM = false)
        {
            List<string> guidsProPravo = new List<string>(new[]{ "cislo",
                                    "datumVystaveni",
                                    "cZamestnanec_id",
                                    "cZamestnanec_id",
                                    "predmet",
                                    "terminDodani",
                                    "duvodStornovani",
                                    "poznamka",
                                    "mistoDodani",
                                    "cStredisko_id",
                                    "cStredisko_id",
                                    "cPobocka_id",
                                    "cPobocka_id",
                                    "cZakazka_id",
                                    "cZakazka_id",//Tohle cislo 33 se meni v zavislosti na tom zda je CI a nebo nikoli
                                    "cDruhyObjednavek_id",
                                    "cDruhyObjednavek_id",
                                    "cObjednavkaStav_id",
                                    "cObjednavkaStav_id",
                                    "castka",
                                    "castkaBezDPH",
                                    "castkaCM",
                                    "kurz",
                                    "kodMena",
                                    "datumKurzu",
                                    "souvisejiciDokument",
                                    "terminDodaniPopis",
                                    "cBankovniUcet_org_id",
                                    "cBankovniUcet_part_id",
                                    "cPlatbaZpusobUhrady_id",
                                    "doklady",
                                    "maRozpisCerpani",
                                    "zverejnitRS",
                                    "vykrytaRS"
                                    });

            //Specialni sloupec pro zakazku
            if (ApplicationIdentifiers.IsPeltaVan())
            {
                // The two removals clear indexes 13 and 14, and "cZakazkaCI_id" is added at 36 and
                // 37 to serve both CI columns, so the list again has 40 entries.
                guidsProPravo.Remove("cZakazka_id");
                guidsProPravo.Remove("cZakazka_id");
                guidsProPravo.AddRange(new[]{"vyberoveRizeni",
                                             "vyberoveRizeniPopis",
                                             "technickaPomoc",
                                             "informacniZdroj",
                                             "cZakazkaCI_id",
                                             "cZakazkaCI_id",//Tohle cislo 34,35 se meni v zavislosti na tom zda je CI a nebo nikoli
                                             "kCerpani",
                                             "castecneCerpano"});


            }
            else
            {
                // Appends the same keys DataSetNames appends here, so each of those columns is
                // identified by its own key.
                guidsProPravo.AddRange(ZarazeniDoSpisovehoPlanu.DataSetNames());

            }



            // Mirrors DataSetNames: each of the six MTZ keys serves as its own identifier.
            if(forMTZOOM)
            {
                guidsProPravo.Add("MTZOM_kodOdbMista");
                guidsProPravo.Add("MTZOM_nazevOdbMista");
                guidsProPravo.Add("MTZOE_obdobi");
                guidsProPravo.Add("MTZOE_platnostOd");
                guidsProPravo.Add("MTZOE_platnostDo");
                guidsProPravo.Add("MTZL_limitAktualizovany");
            }

            return guidsProPravo.ToArray();
        }
        #endregion
    }
}

using System;
using System.Data;
using System.Globalization;
using CYVETO.CYVETOFramework.Exceptions;

namespace CYVETO.LanbeVan.Pokladna
{
    /// <summary>
    /// Spolecne vypocty pokladny a registracni pokladny: soucty dokladu a obdobi po uzaverce.
    /// </summary>
    public static class PokladniDoklady
    {
        /// <summary>
        /// Jeden radek se soucty dokladu (doklady druhu s typDruhu "V" se odecitaji): sumaCelkem vsech dokladu,
        /// sumaZaknihovano tech s datumKnihovani, totez z castek v mene pokladny (sumaCelkemCM, sumaZaknihovanoCM).
        /// </summary>
        public static DataTable Soucty(DataTable doklady, DataTable druhy, string sloupecDruhu, string sloupecCastky, string sloupecCastkyCM)
        {
            DataTable info = new DataTable("cPokladnaInfo");
            foreach (string sloupec in new string[] { "sumaCelkem", "sumaZaknihovano", "sumaCelkemCM", "sumaZaknihovanoCM" })
                info.Columns.Add(sloupec, typeof(decimal));
            decimal celkem = 0, zaknihovano = 0, celkemCM = 0, zaknihovanoCM = 0;
            foreach (DataRow d in doklady.Rows)
            {
                DataRow[] druh = druhy.Select("id = '" + d[sloupecDruhu] + "'");
                decimal znamenko = (druh.Length > 0 && Convert.ToString(druh[0]["typDruhu"]) == "V") ? -1 : 1;
                decimal castka = d[sloupecCastky] == DBNull.Value ? 0 : znamenko * Convert.ToDecimal(d[sloupecCastky]);
                decimal castkaCM = d[sloupecCastkyCM] == DBNull.Value ? 0 : znamenko * Convert.ToDecimal(d[sloupecCastkyCM]);
                celkem += castka;
                celkemCM += castkaCM;
                if (d["datumKnihovani"] != DBNull.Value)
                {
                    zaknihovano += castka;
                    zaknihovanoCM += castkaCM;
                }
            }
            info.Rows.Add(celkem, zaknihovano, celkemCM, zaknihovanoCM);
            return info;
        }

        /// <summary>
        /// Obdobi (RRMM) nasledujici po uzaverce obdobi; obdobi, ktere jeste trva (neskoncilo pred dnesnim
        /// mesicem), uzavrit nelze (OnlyMessageBoxException), bez obdobi take ne.
        /// </summary>
        public static string ObdobiPoUzaverce(string obdobi)
        {
            if (obdobi == null)
                throw new OnlyMessageBoxException("Pro pokladnu není založeno pokladní období.");
            DateTime zacatek = DateTime.ParseExact(obdobi, "yyMM", CultureInfo.InvariantCulture);
            if (zacatek.AddMonths(1) > DateTime.Today)
                throw new OnlyMessageBoxException("Pokladní období " + obdobi + " ještě neskončilo, nelze ho uzavřít.");
            return zacatek.AddMonths(1).ToString("yyMM", CultureInfo.InvariantCulture);
        }
    }
}

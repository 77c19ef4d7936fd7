using System;
using System.Data;
using System.Globalization;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using CYVETO.CYVETOFramework.Exceptions;

namespace CYVETO.LanbeVan.PKPokladna
{
    /// <summary>
    /// Serverove operace registracni pokladny: stav pokladny (soucty dokladu cPKDoklad) a uzaverka obdobi.
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cPKPokladnaSingl : cBaseForSingl
    {
        public cPKPokladnaSingl()
        {
        }

        /// <summary>
        /// Jeden radek se soucty dokladu pokladny (vydajove doklady se odecitaji): sumaCelkem vsech dokladu,
        /// sumaZaknihovano zaknihovanych, totez v mene pokladny (sumaCelkemCM, sumaZaknihovanoCM).
        /// </summary>
        [MethodSingl]
        public DataTable GetPoklInfo(string cPKPokladna_id, DBGuid sId)
        {
            DataTable doklady = CYVETODataCommunication.GetDataTableFromDataStore("cPKDoklad", sId,
                new CYVETODataCommunication.CYVETODataProviderParameters("cPKPokladna_id", cPKPokladna_id));
            DataTable druhy = CYVETODataCommunication.GetDataTableFromDataStore("cPKDokladDruh", sId,
                new CYVETODataCommunication.CYVETODataProviderParameters());

            DataTable info = new DataTable("cPKPokladnaInfo");
            foreach (string sloupec in new string[] { "sumaCelkem", "sumaZaknihovano", "sumaCelkemCM", "sumaZaknihovanoCM" })
                info.Columns.Add(sloupec, typeof(decimal));
            decimal celkem = 0, zaknihovano = 0, celkemCM = 0, zaknihovanoCM = 0;
            foreach (DataRow d in doklady.Rows)
            {
                DataRow[] druh = druhy.Select("id = '" + d["cPKDokladDruh_id"] + "'");
                decimal znamenko = (druh.Length > 0 && Convert.ToString(druh[0]["typDruhu"]) == "V") ? -1 : 1;
                decimal castka = d["castka"] == DBNull.Value ? 0 : znamenko * Convert.ToDecimal(d["castka"]);
                decimal castkaCM = d["castkaCM"] == DBNull.Value ? 0 : znamenko * Convert.ToDecimal(d["castkaCM"]);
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
        /// Uzaverka soucasneho obdobi pokladny, ktere uz skoncilo (RRMM pred dnesnim mesicem): uzavre ho
        /// a zalozi nasledujici. Obdobi, ktere jeste trva, uzavrit nelze (OnlyMessageBoxException).
        /// </summary>
        [MethodSingl]
        public void UdelejUzaverku(cPKPokladna pokladna)
        {
            cPKObdobi soucasne = new cPKObdobiSingl().SoucasneObdobi(pokladna.SessionId, pokladna.ID);
            if (soucasne == null)
                throw new OnlyMessageBoxException("Pro pokladnu není založeno pokladní období.");
            string obdobi = soucasne.Obdobi.ToString();
            DateTime zacatek = DateTime.ParseExact(obdobi, "yyMM", CultureInfo.InvariantCulture);
            if (zacatek.AddMonths(1) > DateTime.Today)
                throw new OnlyMessageBoxException("Pokladní období " + obdobi + " ještě neskončilo, nelze ho uzavřít.");

            soucasne.BeginTransaction();
            try
            {
                soucasne.Uzavreno = true;
                soucasne.ServerSave();
                cPKObdobi dalsi = new cPKObdobi(pokladna.SessionId);
                dalsi.CPKPokladna_id = pokladna.ID;
                dalsi.Obdobi = zacatek.AddMonths(1).ToString("yyMM", CultureInfo.InvariantCulture);
                dalsi.Uzavreno = false;
                dalsi.ServerSave();
                soucasne.CommitTransaction();
            }
            catch
            {
                soucasne.RollbackTransaction();
                throw;
            }
        }
    }
}

using System;
using System.Data;
using System.Globalization;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using CYVETO.LanbeVan.PodvojneUcetnictvi;

namespace CYVETO.LanbeVan.Pokladna
{
    /// <summary>
    /// Serverove operace pokladny: stav pokladny (soucty dokladu), uzaverka obdobi a prenos zauctovanych
    /// dokladu do podvojneho ucetnictvi (tabulky cPoDoklad, cPoObdobi, cPokladnaPrenosDoPU).
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cPokladnaSingl : cBaseForSingl
    {
        public cPokladnaSingl()
        {
        }

        /// <summary>
        /// Jeden radek se soucty dokladu pokladny (vydajove doklady se odecitaji): sumaCelkem vsech dokladu,
        /// sumaZaknihovano zaknihovanych, totez v mene pokladny (sumaCelkemCM, sumaZaknihovanoCM).
        /// </summary>
        [MethodSingl]
        public DataTable GetPoklInfo(cPokladna pokladna)
        {
            DataTable doklady = CYVETODataCommunication.GetDataTableFromDataStore("cPoDoklad", pokladna.SessionId,
                new CYVETODataCommunication.CYVETODataProviderParameters("cPokladna_id", pokladna.ID));
            DataTable druhy = CYVETODataCommunication.GetDataTableFromDataStore("cDruhPoDokladu", pokladna.SessionId,
                new CYVETODataCommunication.CYVETODataProviderParameters());

            return PokladniDoklady.Soucty(doklady, druhy, "cDruhPoDokladu_id", "castkaCelkem", "castkaCelkemCM");
        }

        /// <summary>
        /// Zda od posledniho prenosu pokladny do ucetnictvi uplynul interval z parametru OOPO_IntervalPrenosuDoPU
        /// (dny); pokladna bez prenosu ho ma vyprsely.
        /// </summary>
        [MethodSingl]
        public bool VyprselIntervalProPrenosDoPU(cPokladna pokladna)
        {
            string interval = cParametr.DejHodnotu("OO", "PO", "IntervalPrenosuDoPU", pokladna.SessionId);
            DataTable prenosy = CYVETODataCommunication.GetDataTableFromDataStore("cPokladnaPrenosDoPU", pokladna.SessionId,
                new CYVETODataCommunication.CYVETODataProviderParameters("cPokladna_id", pokladna.ID));
            DateTime posledni = DateTime.MinValue;
            foreach (DataRow r in prenosy.Rows)
                posledni = new DateTime(Math.Max(posledni.Ticks, Convert.ToDateTime(r["cas"]).Ticks));
            if (posledni == DateTime.MinValue)
                return true;
            return posledni.AddDays(Convert.ToDouble(interval, CultureInfo.InvariantCulture)) <= DateTime.Now;
        }

        /// <summary>
        /// Prenese zaknihovane a dosud neprenesene doklady pokladny do ucetnictvi: kazdy dostane ucetni doklad
        /// se svym cislem; stornovane doklady jen s vcetneStornovanych. Vraci vypis dokladu, ktere prenest
        /// nelze (prazdny, kdyz prosly vsechny). jenKontrola jen vypise, nic nezapise. Prenos se zapise
        /// se strediskem cStredisko_id, se strediskaZMoznychZdrojuUcetnictvi se strediskem pokladny.
        /// </summary>
        [MethodSingl]
        public string UdelejPrenosDoUcta(cPokladna pokladna, bool jenKontrola, DBGuid cStredisko_id, bool vcetneStornovanych, bool strediskaZMoznychZdrojuUcetnictvi)
        {
            DBGuid sId = pokladna.SessionId;
            DataTable doklady = CYVETODataCommunication.GetDataTableFromDataStore("cPoDoklad", sId,
                " HL.datumKnihovani is not null and HL.cUcDoklad_id is null ",
                new CYVETODataCommunication.CYVETODataProviderParameters("cPokladna_id", pokladna.ID));
            string vypisChyb = "";
            cPoObdobi transakce = new cPoObdobi(sId);
            if (!jenKontrola)
                transakce.BeginTransaction();
            try
            {
                foreach (DataRow d in doklady.Rows)
                {
                    if (!vcetneStornovanych && d["cPoDoklad_storno_id"] != DBNull.Value)
                        continue;
                    if (d["cisloDokladu"] == DBNull.Value || Convert.ToString(d["cisloDokladu"]).Trim() == "")
                    {
                        vypisChyb += "Doklad z " + Convert.ToDateTime(d["datumVystaveni"]).ToString("d.M.yyyy") + " (" + d["ucelPlatby"] + ") nemá číslo dokladu.\r\n";
                        continue;
                    }
                    if (jenKontrola)
                        continue;
                    cUcDoklad ucDoklad = new cUcDoklad(sId);
                    ucDoklad.CisloDokladu = Convert.ToString(d["cisloDokladu"]);
                    ucDoklad.ServerSave();
                    CYVETODataCommunication.ExecuteRequestInDataStore("dsp_cPoDoklad_update", sId, d["id"].ToString(), null,
                        new CYVETODataCommunication.CYVETODataProviderParameters("cUcDoklad_id", ucDoklad.ID));
                }
                if (!jenKontrola)
                {
                    CYVETODataCommunication.CYVETODataProviderParameters prenos = new CYVETODataCommunication.CYVETODataProviderParameters("cPokladna_id", pokladna.ID);
                    prenos.Add("cStredisko_id", strediskaZMoznychZdrojuUcetnictvi && !pokladna.CStredisko_id.IsNull ? pokladna.CStredisko_id : cStredisko_id);
                    prenos.Add("vypisChyb", vypisChyb);
                    CYVETODataCommunication.ExecuteRequestInDataStore("dsp_cPokladnaPrenosDoPU_insert", sId, null, null, prenos);
                    transakce.CommitTransaction();
                }
            }
            catch
            {
                if (!jenKontrola)
                    transakce.RollbackTransaction();
                throw;
            }
            return vypisChyb;
        }

        /// <summary>
        /// Uzaverka soucasneho obdobi pokladny, ktere uz skoncilo (RRMM pred dnesnim mesicem): uzavre ho
        /// a zalozi nasledujici. Obdobi, ktere jeste trva, uzavrit nelze (OnlyMessageBoxException).
        /// </summary>
        [MethodSingl]
        public void UdelejUzaverku(cPokladna pokladna)
        {
            cPoObdobi soucasne = new cPoObdobiSingl().SoucasneObdobi(pokladna.SessionId, pokladna.ID);
            string dalsiObdobi = PokladniDoklady.ObdobiPoUzaverce(soucasne == null ? null : soucasne.Obdobi.ToString());

            soucasne.BeginTransaction();
            try
            {
                soucasne.Uzavreno = true;
                soucasne.ServerSave();
                cPoObdobi dalsi = new cPoObdobi(pokladna.SessionId);
                dalsi.CPokladna_id = pokladna.ID;
                dalsi.Obdobi = dalsiObdobi;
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

using System;
using System.Data;
using System.Diagnostics;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.Servis
{
    /// <summary>
    /// Zaznam o cinnosti uzivatele (tabulka cUserActivity): co otevrel nebo nacetl, kdy, jak dlouho to
    /// trvalo, kolik radku a s jakou chybou. ZahajitLogovani zapise zacatek, DokonciLogovani konec; bez
    /// prihlaseni (relace) se nezapisuje nic.
    /// </summary>
    [Serializable]
    public class cUserActivity : SmallBaseObject
    {
        private DBString objekt = DBString.Null;
        private DBString akce = DBString.Null;
        private DBString typAkce = DBString.Null;
        private DBString detail = DBString.Null;
        private DBDateTime casOd = DBDateTime.Null;
        private DBInt rozsah = DBInt.Null;
        private DBString chyba = DBString.Null;
        [NonSerialized]
        private Stopwatch mereni = new Stopwatch();

        public cUserActivity(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cUserActivity"; }
        }

        public DBString Objekt
        {
            get { return objekt; }
            set { objekt = value; }
        }

        public DBString Akce
        {
            get { return akce; }
            set { akce = value; }
        }

        public DBString TypAkce
        {
            get { return typAkce; }
            set { typAkce = value; }
        }

        public DBString Detail
        {
            get { return detail; }
            set { detail = value; }
        }

        public DBDateTime CasOd
        {
            get { return casOd; }
        }

        /// <summary>
        /// Milisekundy od zahajeni logovani.
        /// </summary>
        public double ElapsedMillisecondsFromStart
        {
            get { return mereni.Elapsed.TotalMilliseconds; }
        }

        /// <summary>
        /// Zahaji zaznam cinnosti (a hned jej zapise, je-li uzivatel prihlasen).
        /// </summary>
        public static cUserActivity ZahajitLogovani(DBGuid sId, string objekt, string akce, string typAkce, string detail)
        {
            cUserActivity zaznam = new cUserActivity(sId);
            zaznam.objekt = objekt;
            zaznam.akce = akce;
            zaznam.typAkce = typAkce;
            zaznam.detail = detail;
            zaznam.casOd = Enviroment.ServerInfo.Now;
            zaznam.mereni.Start();
            if (!sId.IsNull && !Enviroment.BezimBezDatabaze)
                zaznam.ClientSave();
            return zaznam;
        }

        /// <summary>
        /// Popis dat pohledu do detailu zaznamu: filtr, razeni a pocet radku.
        /// </summary>
        public static string GetDetailOfValue(DataView dView)
        {
            if (dView == null)
                return "";
            return "filtr: " + (string.IsNullOrEmpty(dView.RowFilter) ? "-" : dView.RowFilter)
                + ", řazení: " + (string.IsNullOrEmpty(dView.Sort) ? "-" : dView.Sort) + ", řádků: " + dView.Count;
        }

        public void ZalogujRozsah(DataView dView)
        {
            rozsah = dView == null ? DBInt.Null : (DBInt)dView.Count;
        }

        public void ZalogujRozsah(DataTable tabulka)
        {
            rozsah = tabulka == null ? DBInt.Null : (DBInt)tabulka.Rows.Count;
        }

        public void ZalogujError(Exception ex)
        {
            chyba = ex == null ? DBString.Null : (DBString)ex.Message;
        }

        public void DokonciLogovani()
        {
            DokonciLogovani(null);
        }

        /// <summary>
        /// Dokonci zaznam (doba trvani, rozsah, chyba), doplnekDetailu se pripoji k detailu.
        /// </summary>
        public void DokonciLogovani(string doplnekDetailu)
        {
            mereni.Stop();
            if (!string.IsNullOrEmpty(doplnekDetailu))
                detail = detail.ToString() + doplnekDetailu;
            if (!JeToNovyObjekt)
                ClientSave();
        }

        /// <summary>
        /// Zapis zaznamu (zalozeni, pri dokonceni zmena) mimo transakci uzivatele: zaznam cinnosti ma
        /// zustat i po odvolani jeho zmen.
        /// </summary>
        public override string ClientSave()
        {
            ServerSave();
            return ID;
        }

        public override void ServerSave()
        {
            bool novy = JeToNovyObjekt;
            if (novy)
                ID = Guid.NewGuid().ToString();
            CYVETODataCommunication.CYVETODataProviderParameters parms = new CYVETODataCommunication.CYVETODataProviderParameters();
            parms["objekt"] = objekt;
            parms["akce"] = akce;
            parms["typAkce"] = typAkce;
            parms["detail"] = detail;
            parms["casOd"] = casOd;
            parms["trvaniMs"] = (long)mereni.Elapsed.TotalMilliseconds;
            parms["rozsah"] = rozsah;
            parms["chyba"] = chyba;
            CYVETODataCommunication.ExecuteRequestInDataStore("dsp_" + SQLObjectName + (novy ? "_insert" : "_update"), SessionId, ID, null, parms);
            JeToNovyObjekt = false;
        }
    }
}

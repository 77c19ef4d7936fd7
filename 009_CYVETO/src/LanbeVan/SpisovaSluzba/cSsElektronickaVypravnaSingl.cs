using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.LanbeVan.SpisovaSluzba
{
    /// <summary>
    /// Serverove operace elektronicke vypravny: zarazeni dokumentu DMS do vypravny (radek
    /// cSsElektronickaVypravnaDokumentDMS, na ktery ukazuje sloupec cSsElektronickaVypravnaDokumentDMS_id
    /// seznamu dokumentu) a jeho vyrazeni.
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cSsElektronickaVypravnaSingl : cBaseForSingl
    {
        private const string tabulka = "cSsElektronickaVypravnaDokumentDMS";

        public cSsElektronickaVypravnaSingl()
        {
        }

        /// <summary>
        /// Zarazeny dokument vyradi, nezarazeny zaradi (k pisemnosti cPisemnost_id, je-li zadana).
        /// Vraci true, kdyz je dokument nyni zarazen.
        /// </summary>
        [MethodSingl]
        public bool NastavitVypravitNevypravitDokument(string cDokumentDMS_id, string cPisemnost_id, DBGuid sId)
        {
            bool vypravit = zarazeni(cDokumentDMS_id, sId).Rows.Count == 0;
            NastavitVypravitNevypravitDokument(vypravit, cDokumentDMS_id, cPisemnost_id, sId);
            return vypravit;
        }

        /// <summary>
        /// Dokument do vypravny zaradi (vypravit), nebo z ni vyradi.
        /// </summary>
        [MethodSingl]
        public void NastavitVypravitNevypravitDokument(bool vypravit, string cDokumentDMS_id, string cPisemnost_id, DBGuid sId)
        {
            DataTable radky = zarazeni(cDokumentDMS_id, sId);
            if (vypravit && radky.Rows.Count == 0)
            {
                CYVETODataCommunication.CYVETODataProviderParameters p = new CYVETODataCommunication.CYVETODataProviderParameters("cDokumentDMS_id", cDokumentDMS_id);
                if (!string.IsNullOrEmpty(cPisemnost_id))
                    p.Add("cPisemnost_id", cPisemnost_id);
                CYVETODataCommunication.ExecuteRequestInDataStore("dsp_" + tabulka + "_insert", sId, null, null, p);
            }
            else if (!vypravit)
            {
                foreach (DataRow r in radky.Rows)
                    CYVETODataCommunication.ExecuteRequestInDataStore("dsp_" + tabulka + "_delete", sId, r["id"].ToString(), null, null);
            }
        }

        private static DataTable zarazeni(string cDokumentDMS_id, DBGuid sId)
        {
            return CYVETODataCommunication.GetDataTableFromDataStore(tabulka, sId,
                new CYVETODataCommunication.CYVETODataProviderParameters("cDokumentDMS_id", cDokumentDMS_id));
        }
    }
}

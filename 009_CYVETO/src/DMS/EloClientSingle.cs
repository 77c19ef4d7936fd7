using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using EloClient;

namespace CYVETO.DMS
{
    /// <summary>
    /// Serverove operace s archivem ELO: pripojeni podle parametru modulu EL (ELOUrl,
    /// ELOAdminUsername, ELOAdminPassword), nacteni a ulozeni kontejneru dokumentu, fulltextove hledani.
    /// Posledni parametr metod (pripojeni) volajici vzdy predavaji null; k cemu slouzi, z nich nelze poznat.
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class EloClientSingle : cBaseForSingl
    {
        public EloClientSingle()
        {
        }

        private static EloArchiv pripojSe(DBGuid sId)
        {
            return new EloArchiv(cParametry.DejHodnotu("ELOUrl", sId, "EL"), cParametry.DejHodnotu("ELOAdminUsername", sId, "EL"),
                DMSUtils.Decrypt(cParametry.DejHodnotu("ELOAdminPassword", sId, "EL")));
        }

        [MethodSingl]
        public bool IsConnected(DBGuid sId, object pripojeni)
        {
            return pripojSe(sId).JePripojeno;
        }

        /// <summary>
        /// Kontejner dokumentu dmsID z archivu, nebo null, kdyz v archivu neni.
        /// </summary>
        [MethodSingl]
        public EloDocumentContainer GetDocumentById(DBGuid sId, DBGuid dmsID, object pripojeni)
        {
            if (dmsID.IsNull || dmsID.Value == null)
                return null;
            byte[] data = pripojSe(sId).Nacti(new Guid(dmsID.ToString()));
            if (data == null)
                return null;
            using (MemoryStream ms = new MemoryStream(data))
                return (EloDocumentContainer)new BinaryFormatter().Deserialize(ms);
        }

        /// <summary>
        /// Ulozi kontejner do archivu (novemu prideli ID) a vrati ulozeny kontejner.
        /// </summary>
        [MethodSingl]
        public EloDocumentContainer CheckInDocument(DBGuid sId, EloDocumentContainer cont, object pripojeni)
        {
            if (cont.ID.IsNull || cont.ID.Value == null)
                cont.ID = Guid.NewGuid();
            byte[] data;
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, cont);
                data = ms.ToArray();
            }
            string text = string.Join(" ", new[] { cont.Name, cont.Filename, cont.EntityName, cont.DocumentType.ToString() });
            pripojSe(sId).Uloz(new Guid(cont.ID.ToString()), data, text);
            return cont;
        }

        /// <summary>
        /// Najde dokumenty archivu obsahujici text a zapise jejich dmsID do cTemp (IDselectedString)
        /// se znackou "fulltext-" + documentType, na kterou se odkazuje filtr TextBoxFulltextWhere.
        /// </summary>
        [MethodSingl]
        public void GetDocumentsByFulltext(DBGuid sId, string text, string documentType, object pripojeni)
        {
            string znacka = "fulltext-" + documentType;
            CYVETODataCommunication.ExecuteRequestInDataStore("dsp_cTempZnacka_delete", sId, null, null,
                new CYVETODataCommunication.CYVETODataProviderParameters("znacka", znacka));
            List<Guid> nalezene = pripojSe(sId).Hledej(text);
            new cTempTabulka(sId).NaplnTempTabulku(nalezene.Select(g => g.ToString()).ToArray(), "IDselectedString", false, znacka);
        }
    }
}

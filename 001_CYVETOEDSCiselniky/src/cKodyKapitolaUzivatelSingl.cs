/*
 * Assigns kapitoly to a user or removes them in bulk. Each method walks a Hashtable whose keys are
 * record ids and whose values are used only as labels in error reports. One cKodyKapitolaUzivatel
 * object is reused and Reset before each entry. If exCollection is given, each failure is wrapped
 * in a HromadnaZmenaException and the loop goes on. If it is null, the first failure is rethrown
 * and the entries already processed stay saved.
 */
using System;
using System.Collections;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using CYVETO.CYVETOFramework.Exceptions;

namespace CYVETO.EDS.Ciselniky
{
    [ServerSide(ServerMode.Full)]
    class cKodyKapitolaUzivatelSingl : cBaseForSingl
    {
        public cKodyKapitolaUzivatelSingl()
        {            
        }
        /// <summary>
        /// Provede hromadnou zmenu na vsechnu tabulku _eKodyKapitolaUzivatel
        /// </summary>
        /// <param name="kids">obsahuje kódy kapitol, které se mají přiřadit uživateli</param>
        /// <param name="sId">session id</param>
        /// <param name="exCollection">kdyz je null tak vyhazuje exceptiony ven, nebo je vrata v kolekci - pak chybi sessionna aplikaci</param>
        [MethodSinglAttribute]
        public ExceptionCollection PriradKapitolyUzivateli(Hashtable kids, DBGuid cUzivatel_id, DBGuid sId, ExceptionCollection exCollection)
        {
            if (kids != null && kids.Count > 0)
            {
                cKodyKapitolaUzivatel ku = new cKodyKapitolaUzivatel(sId);
                foreach (DictionaryEntry item in kids)
                {
                    try
                    {
                        // The same object serves every entry, so it is reset to drop the state
                        // left by the previous entry.
                        ku.Reset();
                        // The key, as text, is cast to DBGuid and stored as the kapitola id.
                        ku.Isp_kodyka_id = (DBGuid)item.Key.ToString();
                        ku.CUzivatel_id = cUzivatel_id;
                        ku.ServerSave();
                    }
                    catch (Exception ex)
                    {
                        if (exCollection != null)
                        {
                            // The entry's value is passed as the label that identifies the failed
                            // item.
                            exCollection.Add(new HromadnaZmenaException(item.Value.ToString(),ex, sId));
                        }
                        else
                            throw;
                    }
                }
            }
            // The caller's collection is returned as passed; for null or empty input that is the
            // unchanged argument, which may be null.
            return exCollection;
        }

        /// <summary>
        /// Odstrani kapitoly pro jednoho uzivatele pro eds a smvs.
        /// </summary>
        [MethodSinglAttribute]
        public ExceptionCollection OdeberKapitolyUzivateli(Hashtable kuids, DBGuid sId, ExceptionCollection exCollection)
        {
            if (kuids != null && kuids.Count > 0)
            {
                cKodyKapitolaUzivatel ku = new cKodyKapitolaUzivatel(sId);
                foreach (DictionaryEntry item in kuids)
                {
                    try
                    {
                        ku.Reset();
                        // In this method the key is the id of the existing link record, which is
                        // loaded and then deleted by its own ID.
                        ku.ServerLoad(item.Key.ToString());
                        ku.ServerDelete(ku.ID);
                    }
                    catch (Exception ex)
                    {
                        if (exCollection != null)
                        {
                            exCollection.Add(new HromadnaZmenaException(item.Value.ToString(), ex, sId));
                        }
                        else
                            throw;
                    }
                }
            }
            return exCollection;
        }


    }
}

/*
 * Saves or hard-deletes an address together with an optional bank-code link to it, each inside one
 * transaction opened on the address object. Saving writes the address first so that its ID can be
 * copied into the link. Deleting loads both records and then removes the link before the address.
 */
using System;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.EDS.Ciselniky
{
    [ServerSide(ServerMode.Server)]
    public class cAdresaSingl : cBaseForSingl
    {
        public cAdresaSingl()
            : base()
        {

        }

        [MethodSingl]
        public string UlozAdresu(cAdresa _cAdresa, cKodyBankyEAdresa _cKodyBankyEAdresa)
        {
            // Returns the link's ID when a link is given, otherwise the address's ID.
            string vraceno =  "";
            _cAdresa.BeginTransaction();
            try
            {
                _cAdresa.ServerSave();
                vraceno = _cAdresa.ID;
                if (_cKodyBankyEAdresa != null)
                {
                    // The link needs the address ID, which is known only after the address has
                    // been saved above.
                    _cKodyBankyEAdresa.EAdresa_id = _cAdresa.ID;
                    _cKodyBankyEAdresa.ServerSave();
                    vraceno = _cKodyBankyEAdresa.ID;
                }
                _cAdresa.CommitTransaction();
            }
            catch (Exception)
            {
                // On any failure the transaction is rolled back and the exception rethrown.
                _cAdresa.RollbackTransaction();
                throw;
            }

            return vraceno;
        }

        [MethodSingl]
        public void SmazAdresu(string cAdresa_id, string cKodyBankyEAdresa_id, DBGuid sId)
        {
            cAdresa cAdr = new cAdresa(sId);
            // Both records are loaded before the transaction begins, so a failed load throws
            // before anything is deleted.
            cAdr.ServerLoad(cAdresa_id);

            //pokud je kategorie KodyBankyEAdresa naplněna, dojde k jejímu smazání
            cKodyBankyEAdresa cKodyBanEAdr = null;
            // A null or empty link ID leaves cKodyBanEAdr null, and only the address is deleted.
            if (!string.IsNullOrEmpty(cKodyBankyEAdresa_id))
            {
                cKodyBanEAdr = new cKodyBankyEAdresa(sId);
                cKodyBanEAdr.ServerLoad(cKodyBankyEAdresa_id);
            }


            cAdr.BeginTransaction();

            try
            {
                // dojde k jeho smazání
                if (cKodyBanEAdr != null)
                {
                    // The link carries EAdresa_id pointing at the address, so it is deleted first.
                    cKodyBanEAdr.ServerHardDelete();
                }

                cAdr.ServerHardDelete();

                
                
                cAdr.CommitTransaction();
            }
            catch (Exception)
            {
                cAdr.RollbackTransaction();
                throw;
            }
        }
    }
}

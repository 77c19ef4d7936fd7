/*
 * Server-side actions on a cKodyCinnost record that reach its subordinate records, which are
 * linked through "eKodyCinnost_id". One saves the record, then saves each subordinate that
 * NastavPlatnostPodrizenym returns. The other deletes every subordinate and then the record
 * itself. Both run the subordinate work inside the record's transaction, and on any exception they
 * roll it back and rethrow.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using CYVETO.CYVETOFramework;

#endregion

namespace CYVETO.EDS.Ciselniky.ZakladniDimenze
{
    #region Server-side

    /// <summary>
    /// S-Třída pro lokální práci s objekty
    /// </summary>
    [CYVETOFramework.Attribute.ServerSide(CYVETOFramework.Attribute.ServerMode.eServerNet45)]
    class cKodyCinnostSingle : cBaseForSingl
    {
        public cKodyCinnostSingle() { }

        [MethodSingl]
        public void AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamy(cKodyCinnost kodyCinnost)
        {
            try
            {
                kodyCinnost.ServerSave();
                kodyCinnost.BeginTransaction();
                // Only the subordinates in this dictionary are saved. If it is empty, the
                // transaction simply commits.
                Dictionary<string, IPlatnostOdDo> zmeny = SmallBaseObjectUtils.NastavPlatnostPodrizenym(kodyCinnost, "eKodyCinnost_id");
                foreach (SmallBaseObject o in zmeny.Values)
                    o.ServerSave();
                kodyCinnost.CommitTransaction();
            }
            catch
            {
                kodyCinnost.RollbackTransaction();
                throw;
            }
        }

        [MethodSingl]
        public void AkceSmazaniStromu(cKodyCinnost kodyCinnost)
        {
            SortedDictionary<int, SmallBaseObject> deti = SmallBaseObjectUtils.VratPodrizeneKeSmazani(kodyCinnost, "eKodyCinnost_id");

            kodyCinnost.BeginTransaction();
            try
            {
                // Subordinates are deleted in ascending key order of the sorted dictionary, all
                // before the parent record.
                foreach (SmallBaseObject o in deti.Values)
                    o.ServerHardDelete(o.ID);

                kodyCinnost.ServerHardDelete();
                kodyCinnost.CommitTransaction();
            }
            catch
            {
                kodyCinnost.RollbackTransaction();
                throw;
            }

        }
    }

    #endregion
}

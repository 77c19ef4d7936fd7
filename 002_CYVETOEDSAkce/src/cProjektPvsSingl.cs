/*
 * Saves a PVS project on the server inside one transaction. When a budget-structure row is
 * supplied, the project is first linked to a balance of its project that has exactly that
 * structure. The five codes of the row (paragraph, item, source, purpose, purpose mark) are each
 * turned into a code-list id. Existing balances of the project are searched with those ids, and a
 * new balance is created only when none matches. An unknown code stops the save with a message,
 * and everything is rolled back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Ulozeni projektu PVS (formular frmProjektPvsNovy) na serveru.
    /// </summary>
    [ServerSide(ServerMode.ServerSingle)]
    internal class cProjektPvsSingl : cIsprofinCommunicationSingle
    {
        public cProjektPvsSingl()
        {
        }

        /// <summary>
        /// Ulozi projekt PVS v jedne transakci. S vybranou radkou rozpoctove skladby (ikBilance) jej
        /// napoji na bilanci projektu s touto skladbou; kdyz ji projekt jeste nema, bilanci zalozi.
        /// </summary>
        [MethodSingl]
        public void SaveAll(cProjektPvs busObject, IK_Bilance ikBilance)
        {
            // The balance lookup or creation runs after BeginTransaction, so any failure in it or
            // in ServerSave reaches the catch, which rolls back and rethrows the original
            // exception.
            busObject.BeginTransaction();
            try
            {
                // Without a structure row, EBilance_id keeps whatever the project already carries.
                if (ikBilance != null)
                    busObject.EBilance_id = this.najdiNeboZalozBilanci(busObject, ikBilance);
                busObject.ServerSave();
                busObject.CommitTransaction();
            }
            catch (Exception)
            {
                busObject.RollbackTransaction();
                throw;
            }
        }

        private DBGuid najdiNeboZalozBilanci(cProjektPvs pv, IK_Bilance ik)
        {
            DBGuid sId = pv.SessionId;
            // The keys are the column names of the _eBilance result and match the cBilance
            // properties set below; DBGuid.Null marks a code that was left empty.
            Dictionary<string, DBGuid> skladba = new Dictionary<string, DBGuid>();
            skladba.Add("eKodyOdvetvoveTrideni_id", idPodleKodu("_eKodyOdvetvoveTrideni", "kodOdvetvi", ik.Paragraf, "paragraf", sId));
            skladba.Add("eKodyDruhoveTrideni_id", idPodleKodu("_eKodyDruhoveTrideni", "kodPolozky", ik.Polozka, "položka", sId));
            skladba.Add("cRSPKodyZdroj_id", idPodleKodu("cRSPKodyZdroj", "kod", ik.Zdroj, "zdroj", sId));
            skladba.Add("cRSPKodyUcel_id", idPodleKodu("cRSPKodyUcel", "kod", ik.Ucel, "účel", sId));
            skladba.Add("eKodyUcelovyZnak_id", idPodleKodu("_eKodyUcelovyZnak", "kodUcelovyZnak", ik.UcelovyZnak, "účelový znak", sId));

            Hashtable parametry = new Hashtable();
            parametry.Add("eProjekt_id", pv.EProjekt_id.ToString());
            // Only filled codes become query parameters; an empty code cannot be filtered as "no
            // value" here, so it is checked on the returned rows instead.
            foreach (KeyValuePair<string, DBGuid> polozka in skladba)
                if (!polozka.Value.IsNull)
                    parametry.Add(polozka.Key, polozka.Value.ToString());
            foreach (DataRow radek in cBaseDataCommunication.VratTabulkuZSQL("_eBilance", sId, null, parametry).Rows)
            {
                bool shoda = true;
                // A row matches only if every empty code is also empty in the row. Example: with
                // purpose empty, the query filters on four columns, and a returned row whose
                // cRSPKodyUcel_id is set is rejected.
                foreach (KeyValuePair<string, DBGuid> polozka in skladba)
                    if (polozka.Value.IsNull && radek[polozka.Key] != DBNull.Value)
                        shoda = false;
                // The first matching row wins; its id is converted through its string form.
                if (shoda)
                    return (DBGuid)radek["id"].ToString();
            }

            // No balance with this structure exists, so a new one is created with the same five
            // ids, which the next search for this structure will find.
            cBilance bilance = new cBilance(sId);
            bilance.EProjekt_id = pv.EProjekt_id;
            bilance.EKodyOdvetvoveTrideni_id = skladba["eKodyOdvetvoveTrideni_id"];
            bilance.EKodyDruhoveTrideni_id = skladba["eKodyDruhoveTrideni_id"];
            bilance.CRSPKodyZdroj_id = skladba["cRSPKodyZdroj_id"];
            bilance.CRSPKodyUcel_id = skladba["cRSPKodyUcel_id"];
            bilance.EKodyUcelovyZnak_id = skladba["eKodyUcelovyZnak_id"];
            bilance.ServerSave();
            return (DBGuid)bilance.ID;
        }

        private static DBGuid idPodleKodu(string sqlObjectName, string sloupec, string kod, string popis, DBGuid sId)
        {
            // An empty code means that part of the structure is not used; no lookup is made.
            if (string.IsNullOrEmpty(kod))
                return DBGuid.Null;
            Hashtable parametry = new Hashtable();
            parametry.Add(sloupec, kod);
            DataTable tabulka = cBaseDataCommunication.VratTabulkuZSQL(sqlObjectName, sId, null, parametry);
            // The code is not in the code list; the exception makes SaveAll roll back.
            if (tabulka.Rows.Count == 0)
                throw new OnlyMessageBoxException("Rozpočtová skladba: neznámý kód " + popis + " '" + kod + "'.");
            // If several rows carry the code, the first one's id is used.
            return (DBGuid)tabulka.Rows[0]["id"].ToString();
        }
    }
}

/*
 * Saves a cBankovniUcet inside a transaction. When it is marked HlavniUcet, the same transaction
 * also clears that flag on every other account with the same eKodyBanky_ID. ExistHlavniUcet
 * separately counts flagged accounts for a bank code.
 */
using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using System.Data.SqlClient;
using System.Data;
using System.Linq.Expressions;
using CYVETO.CYVETOFramework.Exceptions;
using System.Net.Mail;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.EDS.Ciselniky
{
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cBankovniUcetSingl : cBaseForSingl
    {
        public cBankovniUcetSingl()
        {
        }

        /// <summary>
        /// Returns the ID assigned by ServerSave. The search for other flagged accounts runs only
        /// when both the hlavniUcet argument and the account's own HlavniUcet are true.
        /// </summary>
        [MethodSingl]
        public string UlozBankovniUcet(cBankovniUcet cBankovniUcet, DBBool hlavniUcet)
        {
            string toReturn = "";

            List<cBankovniUcet> list = new List<cBankovniUcet>();
            cBankovniUcet ucet = null;

            if (hlavniUcet)
            {
                if (cBankovniUcet.HlavniUcet.IsTrue)
                {
                    string where = string.Format(" HL.[hlavniUcet] = 1 and HL.[eKodyBanky_ID] = '{0}' ", cBankovniUcet.EKodyBanky_id.ToString().Replace("'", "''"));
                    // A new account has no ID yet, so the exclusion is added only for an existing
                    // one, which keeps it from clearing its own flag.
                    if (cBankovniUcet.ID != null)
                        where += string.Format(" and HL.[id] <> '{0}' ", cBankovniUcet.ID.Replace("'", "''"));
                    DataTable dt = cBaseDataCommunication.VratTabulkuZSQL(cBankovniUcet.SQLObjectName, cBankovniUcet.SessionId, where);
                    foreach (DataRow dr in dt.Rows)
                    {
                        ucet = new cBankovniUcet(cBankovniUcet.SessionId);
                        // Each other flagged account is loaded in full and only its flag is
                        // changed here; its save waits for the transaction below.
                        ucet.ServerLoad(dr["id"].ToString());
                        ucet.HlavniUcet = DBBool.False;
                        list.Add(ucet);
                    }
                }
            }
            cBankovniUcet.BeginTransaction();
            try
            {
                cBankovniUcet.ServerSave();
                toReturn = cBankovniUcet.ID;
                foreach (cBankovniUcet ucetTmp in list)
                {
                    ucetTmp.ServerSave();
                }
                cBankovniUcet.CommitTransaction();
            }
            catch (Exception ex)
            {
                // A failure while saving this account or any of the cleared ones rolls back all of
                // them before rethrowing.
                cBankovniUcet.RollbackTransaction();
                throw;
            }

            return toReturn;
        }

        static public bool ExistHlavniUcet(string eKodyBanky_ID, DBGuid session)
        {
            bool toReturn = false;
            // A null bank code skips the query and returns false. Otherwise any row in
            // "_eBankovniUcet" with the flag set and that code gives true; single quotes in the
            // code are doubled to stay inside the literal.
            if (eKodyBanky_ID != null)
                toReturn = CYVETODataCommunication.GetResultRowCountFromDataStore("_eBankovniUcet", session, string.Format(" HL.[hlavniUcet] = 1 and HL.[eKodyBanky_ID] = '{0}' ", eKodyBanky_ID.Replace("'", "''"))) > 0;

            return toReturn;
        }
    }
}

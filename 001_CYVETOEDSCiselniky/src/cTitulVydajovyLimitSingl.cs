/*
 * Saves an expenditure limit. For a new record, it refuses to insert when the lookup finds a row
 * with the same eKodyFunkceStatu_id. The lookup and the save share one transaction, while an
 * existing record is saved directly.
 */
using System;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using System.Data;
using System.Collections;
using CYVETO.CYVETOFramework.Exceptions;

namespace CYVETO.EDS.Ciselniky
{
    [ServerSide(ServerMode.Server)]
    class cTitulVydajovyLimitSingl : EDS.Base.cIsprofinCommunicationSingle
    {
        public cTitulVydajovyLimitSingl()
            : base()
        {
        }


        [MethodSingl]
        public void SaveLimit(DBGuid sId, cTitulVydajovyLimit cTitulVydajovyLimit)
        {
            try
            {
                // Single quotes in the ID are doubled so that the value stays inside the SQL
                // literal; for example a'b becomes a''b.
                string uniqueKeysCondition = "eKodyFunkceStatu_id = '" + cTitulVydajovyLimit.EKodyFunkceStatu_id.ToString().Replace("'", "''") + "'";
                Hashtable parameters = new Hashtable();
                parameters.Add("AktualniSysRok", true);

                if (cTitulVydajovyLimit.JeToNovyObjekt)
                {
                    try
                    {
                        cTitulVydajovyLimit.BeginTransaction();
                        DataTable dt = cBaseDataCommunication.VratTabulkuZSQL("_eTitulVydajovyLimit", sId, uniqueKeysCondition, parameters);
                        // Any matching row stops the insert with an OnlyMessageBoxException saying
                        // the record was changed by another user and the operation was cancelled;
                        // the catch below rolls it back.
                        if (dt.Rows.Count > 0)
                            throw new OnlyMessageBoxException("Záznam byl změněn jiným uživatelem.\r\nOperace byla zrušena");
                        cTitulVydajovyLimit.ServerSave();
                        cTitulVydajovyLimit.CommitTransaction();
                    }
                    catch (Exception)
                    {
                        cTitulVydajovyLimit.RollbackTransaction();
                        throw;
                    }
                }
                else
                    cTitulVydajovyLimit.ServerSave();
                
            }
            catch (Exception)
            {
                
                // Exceptions from either branch reach the caller unchanged.
                throw;
            }
            
        }
    }
}

/*
 * Server-side service for limit orders with three methods. The first saves an order header with
 * its lines and an optional return record, deleting the lines the caller removed. The second bumps
 * the cache version of the _eKodyRaLimityDD code list. The third blocks an order and takes back
 * the released amounts on its lines. In both writing methods, lines are loaded before
 * BeginTransaction, the saves and deletions run before CommitTransaction, and any exception
 * triggers a rollback and a rethrow.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using CYVETO.CYVETOFramework.Exceptions;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using CYVETO.EDS.Base;
namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Třída řešící práci s LimitPrikaz
    /// </summary>
    [ServerSideAttribute(ServerMode.AvailableAtServerSide)]
    class cLimitPrikazSingl : cIsprofinCommunicationSingle
    {
        /// <summary>
        /// Prázdný konstruktor
        /// </summary>
        public cLimitPrikazSingl() { }

        /// <summary>
        /// Uloží limitní příkaz včetně řádků a vratky, smaže odebrané řádky
        /// </summary>
        /// <returns>ID uloženého limitního příkazu</returns>
        [MethodSinglAttribute]
        public string UlozLimitPrikaz(cLimitPrikaz _cLimitPrikaz, cLimitPrikazRadek[] pole_Bilance, System.Collections.ArrayList array_smazaneRadky,cLimitPrikazVratkaRada _cLimitPrikazVratkaRada)
        {
            string id = "";
            // Each id in array_smazaneRadky is loaded into a line object before the transaction
            // starts. For example, two ids give two loaded lines, which are hard-deleted after all
            // the saves.
            cLimitPrikazRadek[] k_Smazani = new cLimitPrikazRadek[array_smazaneRadky.Count];
            for (int k = 0; k < array_smazaneRadky.Count; k++)
            {
                k_Smazani[k] = new cLimitPrikazRadek(_cLimitPrikaz.SessionId);
                k_Smazani[k].ServerLoad(array_smazaneRadky[k].ToString());
            }
            // The code-list cache version is bumped before the transaction begins, so it changes
            // even if the save then fails.
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
            _cLimitPrikaz.BeginTransaction();
            try
            {
                try
                {
                    _cLimitPrikaz.ServerSave();
                    if (_cLimitPrikazVratkaRada != null)
                    {
                        _cLimitPrikazVratkaRada.ServerSave();
                    }
                }
                catch (SqlException ex)
                {
                    // A unique-index violation on cisloEDS and cisloJednaci becomes a message-box
                    // exception for the user. Any other SqlException is rethrown unchanged, and
                    // both reach the outer catch, which rolls back.
                    if (ex.Message.Contains("IX_UNQ_isp_eLimitPrikaz$cisloEDS$cisloJednaci") || ex.Message.Contains("IX_UNQ_isp_eLimitPrikaz$cisloEDS$cisloJednaci"))
                        throw new OnlyMessageBoxException("Zadaný kód čísla jednacího již existuje.");
                    throw;
                }
                // The id is read after the header save, so it is the header's ID as it stands
                // after saving; the lines get this value and the method returns it.
                id = _cLimitPrikaz.ID;
                foreach (cLimitPrikazRadek CLPR in pole_Bilance)
                {
                    // Null slots in pole_Bilance are skipped, and every other line is linked to
                    // the header's ID before it is saved.
                    if (CLPR != null)
                    {
                        CLPR.ELimitPrikaz_id = (DBGuid)_cLimitPrikaz.ID;
                        CLPR.ServerSave();
                    }
                }
                // Removals run only after the header, the return record and all lines have been
                // saved, still before the commit.
                foreach (cLimitPrikazRadek k_Del in k_Smazani)
                    k_Del.ServerHardDelete(k_Del.ID);
 
                _cLimitPrikaz.CommitTransaction();
            }
            catch (Exception)
            {
                _cLimitPrikaz.RollbackTransaction();
                throw;
            }
            return id;
        }

        /// <summary>
        /// Metoda obnoví číselník eKodyRaLimitDD v cached datech.
        /// </summary>
        [MethodSinglAttribute]
        public void ZmenCacheCiselniku_eKodyRaLimityDD()
        {
            // This is the same version bump that UlozLimitPrikaz performs, callable on its own.
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
        }

        /// <summary>
        /// ZruzitPrikaz marks the order as blocked and, unless its Limit is X, subtracts each row's
        /// amount from the line's released totals. For example, castka 500 turns
        /// UvolnenoLimitPrikaz 1200 into 700, and Uvolneno also drops by 500 only when that row's
        /// limit is N.
        /// </summary>
        [MethodSinglAttribute]
        public void ZruzitPrikaz(string _cLimitPrikaz_id,DBGuid _sId)
        {
            cLimitPrikazRadek radek = null;
            List<cLimitPrikazRadek> radkyKoverzi = new List<cLimitPrikazRadek>();
            decimal uvolnCastka = 0;
            
            cLimitPrikaz tempPrikaz = new cLimitPrikaz(_sId);
            tempPrikaz.ServerLoad(_cLimitPrikaz_id);
            tempPrikaz.StavZablokovani = true;
            // When Limit is X, no lines are adjusted and only the blocked flag is saved.
            if (tempPrikaz.Limit.ToString() != "X")
            {
                CYVETODataProviderParameters parametry = new CYVETODataProviderParameters();
                parametry.Add("cLimitPrikaz_id", _cLimitPrikaz_id);
                DataTable dTab = CYVETODataCommunication.GetDataTableFromDataStore("_eLimitPrikazOpravitRadek", _sId, parametry);
                foreach (DataRow DtRadek in dTab.Rows)
                {
                    // Rows with a null castka are skipped. For the rest, the (decimal) unboxing
                    // cast requires the column to hold a decimal value.
                    if (DtRadek["castka"] != System.DBNull.Value)
                    {
                        uvolnCastka = (decimal)DtRadek["castka"];
                        radek = new cLimitPrikazRadek(_sId);
                        radek.ServerLoad(DtRadek["id"].ToString());
                        radek.UvolnenoLimitPrikaz -= uvolnCastka;
                        if (DtRadek["limit"].ToString() == "N")
                        {
                            radek.Uvolneno -= uvolnCastka;
                        }
                        radkyKoverzi.Add(radek);
                    }
                }                
            }
            try
            {
                // The header and every adjusted line are saved between BeginTransaction and
                // CommitTransaction. Any exception rolls back and is rethrown.
                tempPrikaz.BeginTransaction();
                tempPrikaz.ServerSave();
                foreach (cLimitPrikazRadek rowCLPR in radkyKoverzi)
                {
                    rowCLPR.ServerSave();
                }
                tempPrikaz.CommitTransaction();
            }
            catch (Exception)
            {
                tempPrikaz.RollbackTransaction();
                throw;
            }            
        }
    }
}

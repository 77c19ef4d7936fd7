/*
 * Receives a project form, sent by a client call or by the web service, and stores it in the
 * database together with its participant and its child rows: schedule, parameters, goals,
 * indicators, notes and balance tables. The web entry points log in a service user through
 * zjistiSession, set the application mode and hand over to UlozDataZWebu. UlozDataZWebu fills in a
 * default activity code and cost centre and checks the project year against the stored year. It
 * then deletes the old project and calls UlozData, both inside one transaction. UlozData uses the
 * priprav helpers to turn each DataTable into an array of entity objects, with removed rows marked
 * Deleted, and passes every array to ServerSave in one call. Other methods report a project's
 * state or list the records that stand in the way of invalidating a request that has already been
 * filed.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using CYVETO.EDS.Base;
using CYVETO.EDS.Akce;
using System.Windows.Forms;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using System.Collections;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.EDS.Ciselniky;
using CYVETO.CYVETOFramework.Attribute;
#endregion

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// The class is published under the service name FormularEDSSMVS and runs in ServerSingle mode.
    /// Methods marked MethodSingl are server calls made with an explicit session. Methods marked
    /// MethodWebService are the web operations, and they obtain their own session.
    /// </summary>
    [CYVETO.CYVETOFramework.ContractWebService(ServiceName = "FormularEDSSMVS"), ServerSide (ServerMode.ServerSingle)]
    internal class cProjektSingle : cIsprofinCommunicationSingle
    {
        /// <summary>
        /// Servisní konstruktor
        /// </summary>
        public cProjektSingle()
        {
        }

        #region metody

        /// <summary>
        /// Picks the handler from the runtime type of vzor and asks that object for its
        /// save-to-file data, passing null. The two type checks run one after the other, so an
        /// object that matches both ends with the cProjekt result.
        /// </summary>
        [MethodSingl]
        public NH_DataTable GetDataProUlozeniDoSouboru(cIsprofinCommunication vzor)
        {
            NH_DataTable ret = new NH_DataTable();
            // The table starts as null, so a vzor of neither supported type returns a wrapper
            // whose table is still null.
            ret.RetDataTable = null;

            if (vzor is cProjektUcastnik)
                ret.RetDataTable = ((cProjektUcastnik)vzor).GetDataProUlozeniDoSouboru(null);

            if (vzor is cProjekt)
                ret.RetDataTable = ((cProjekt)vzor).GetDataProUlozeniDoSouboru(null);

            return ret;
        }

        /// <summary>
        /// Metoda pro test spojení
        /// </summary>
        [MethodSingl]
        public string TestSpojeni()
        {
            // A fixed reply that only shows the server answered. EDSTestSpojeni forwards to this
            // method.
            return "Server odpověděl";
        }

        /// <summary>
        /// Returns the project's type code. When vratitPlnyText is true it returns a sentence
        /// holding both the code and its description. If no row is found, the result is the "not
        /// stored" text in full-text mode and null otherwise.
        /// </summary>
        [MethodSingl]
        public string DejStav(DBGuid SessionId, string ID, bool vratitPlnyText)
        {
            string stav = null;
            if (vratitPlnyText) stav = "Projekt není v centrální databázi uložen";

            // This instance is only needed for its SQLObjectName, which forms the procedure name
            // dsp_<name>_select. It is replaced by the loaded project below.
            cProjekt projekt = new cProjekt(SessionId);// Prínos projektu
            DataSet ds = cBaseDataCommunication.SpustSQLProceduru(ID,
                "dsp_"+projekt.SQLObjectName + "_select", SessionId);

            // Any returned row is taken to mean the project exists. Only then is the project
            // loaded and its EKodyTypuProjektu_id resolved to a project type code record.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                projekt = (cProjekt)projekt.ClientLoad(ID);
                cKodyTypuProjektu kody = new cKodyTypuProjektu(SessionId);
                // ClientLoad returns the loaded object, so the result is cast back to the code
                // type. The text is built from KodTypProjektu and Popis.
                kody = (cKodyTypuProjektu)kody.ClientLoad(projekt.EKodyTypuProjektu_id.ToString());
                if (vratitPlnyText)
                    stav = "Projekt je ve stavu:\n\r" + kody.KodTypProjektu.ToString() + " " + kody.Popis.ToString() + ".";
                else
                    stav = kody.KodTypProjektu.ToString();
            }
            return stav;
        }

        /// <summary>
        /// metoda, která uloží data z internetu do databáze
        /// </summary>
        [MethodSingl]
        public NH_Projekt UlozDataZWebu(DBGuid SessionId, DBGuid eProjekt_ID,
            cProjekt projekt, cProjektUcastnik ucastnik, DataTable investTable, 
            DataTable neinvestTable, int ai_minRokI, int ai_maxRokI, int ai_minRokN, int ai_maxRokN,
            DataTable harmonogramTable, DataTable parametryTable, DataTable cileTable, 
            DataTable indikatoryTable, DataTable poznamkyTable)
        {
            // The result has two shapes. After a year mismatch it holds the project and a message
            // in Hlaska. After a successful save, Hlaska holds the value UlozData returned, and
            // that value then serves as the id for reloading the project.
            NH_Projekt ret = new NH_Projekt();
            
            // Both objects arrive without a server session. The caller's session is attached here,
            // before any load or save runs on them.
            if (projekt != null)
                projekt.SessionId = SessionId;

            if (ucastnik != null)
                ucastnik.SessionId = SessionId;

            // A CisloEDS shorter than 10 characters is cleared to null. For example, a 7-character
            // value is dropped and a 10-character value is kept.
            if (!projekt.CisloEDS.IsNull && projekt.CisloEDS.Length < 10)
                projekt.CisloEDS = null;

            // If no activity code is set, the ID from the first row of the activity-code select
            // filtered by kod='V' is used. If that query returns no rows, the field stays empty.
            if (string.IsNullOrEmpty(projekt.EKodyCinnost_id.Value.ToString()))
            {
                cKodyCinnost kodyCinnost = new cKodyCinnost(SessionId);
                DataSet ds = cBaseDataCommunication.SpustSQLProceduru("dsp_" + kodyCinnost.SQLObjectName + "_select",
                    SessionId, "kod='V'"); 
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    projekt.EKodyCinnost_id = ds.Tables[0].Rows[0]["ID"].ToString();
                }
            }

            // If no cost centre is set, the first cost centre linked to the project's chapter is
            // taken, ordered by number through the link-table join. When no cost centre is linked,
            // the import stops with a message-box exception.
            if (string.IsNullOrEmpty(projekt.CStredisko_id.Value.ToString()))
            {
                Hashtable orderby = new Hashtable();// Načtení vazeb pro DataSource
                orderby.Add("orderby", " ORDER BY HL.cislo ");
                orderby.Add("join", @"
				inner join dbo.isp_eKodyKapitolaVazbaStredisko V with (nolock) on (V.[cStredisko_id] = HL.id) 

				");
                // Single quotes in the chapter id are doubled before the id is placed inside the
                // quoted filter literal.
                DataTable tab = cBaseDataCommunication.VratTabulkuZSQL("cStredisko", SessionId,
                        "isp_kodyKa_id = '" + projekt.EKodyKapitola_id.ToString().Replace("'", "''") + "'", orderby);

                if (tab.Rows.Count > 0)
                    projekt.CStredisko_id = tab.Rows[0]["id"].ToString();
                else
                    throw new CYVETO.CYVETOFramework.Exceptions.OnlyMessageBoxException("Není přiřazeno žádné středisko ke kapitole importované akce.");
            }

            // The year the database holds for the chapter must equal the form's year. If they
            // differ by even one year, the project is returned with a message showing both years,
            // and nothing is deleted or saved.
            int minulyRok = cIsprofinMain.VratRok(SessionId, projekt.EKodyKapitola_id);
            if (minulyRok != projekt.Rok.ToInt32()) 
            {
                ret.Projekt = projekt;
                ret.Hlaska = string.Format("Neshoduje se rok akce v databázi ({0}) a ve formuláři ({1})", 
                    minulyRok.ToString(), projekt.Rok.ToString());
            }
            else
            {
                
                
                // The transaction is opened on this separate instance, using the incoming
                // project's session. The hard delete of the previous record runs through the same
                // instance.
                cProjekt stareProjekt = new cProjekt(projekt.SessionId);
                // smazání starého projektu a uložení nového v jedné transakci: nepovedené uložení projekt nesmaže
                stareProjekt.BeginTransaction();
                try
                {
                    // The stored project with the incoming ID is removed first, so UlozData writes
                    // it again from scratch. ImportovanoZeSouboru is passed as false, so the
                    // participant is used exactly as received.
                    stareProjekt.ServerHardDelete(projekt.ID);

                    ret.Hlaska = UlozData(SessionId, eProjekt_ID, projekt, ucastnik, investTable, neinvestTable, ai_minRokI, ai_maxRokI, ai_minRokN, ai_maxRokN,
                        harmonogramTable, parametryTable, cileTable, indikatoryTable, poznamkyTable,false,true);
                    stareProjekt.CommitTransaction();
                }
                catch
                {
                    // A failure in either the delete or the save rolls both back and is rethrown.
                    // EDSUlozDataZWebu then reports it as error text.
                    stareProjekt.RollbackTransaction();
                    throw;
                }

                // Načti nově vytvořený projekt z databáze
                projekt.ServerLoad(ret.Hlaska);
                // The request number is read after the reload, so it is the value the save
                // actually stored.
                ret.CisloZadosti = projekt.CisloZadosti.ToString();
            }
            return ret;
        }

        /// <summary>
        /// A public availability check. It needs no session and makes no database call.
        /// </summary>
        [MethodWebService(Description="Ověří, že server existuje ")]
        public string EDSTestSpojeni()
        {
            // Metoda slouží pro kontrolu, že server je dostupný
            return TestSpojeni();            
        }

        [MethodWebService(Description = "Vrátí stav projektu")]
        public string EDSDejStav(string ID, bool vratitPlnyText)
        {
            // Every web call logs in the service user again through zjistiSession before the query
            // runs.
            return DejStav(zjistiSession(), ID, vratitPlnyText);      
        }

        [MethodWebService(XmlSerializer = false, Description="uloží data formuláře do tatabáze")]
        public NH_Projekt EDSUlozDataZWebu(bool projektEDS, DBGuid eProjekt_ID, 
            cProjekt projekt, cProjektUcastnik ucastnik, DataTable investTable, 
            DataTable neinvestTable, int ai_minRokI, int ai_maxRokI, int ai_minRokN, int ai_maxRokN,
            DataTable harmonogramTable, DataTable parametryTable, DataTable cileTable, 
            DataTable indikatoryTable, DataTable poznamkyTable)
        {            
            // projektEDS chooses the application mode on the shared CYVETOAplication instance. It
            // is set before any saving happens and is not reset afterwards.
            try
            {
                // Nejdříve nastav prostředí podle toho, zda je EDS nebo Eurofondy
                if (projektEDS)
                    CYVETOAplication.Instance.ApplicationIdentifier = CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.EDSFormulare;
                else
                    CYVETOAplication.Instance.ApplicationIdentifier = CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.EurofondyFormulare;
                
                // The fifteen parameters are passed on in the same order. Only projektEDS is
                // replaced, by a fresh service session.
                return UlozDataZWebu(zjistiSession(), eProjekt_ID, projekt, ucastnik, 
                    investTable, neinvestTable, 
                    ai_minRokI, ai_maxRokI, ai_minRokN, ai_maxRokN,
                    harmonogramTable, parametryTable, cileTable, indikatoryTable, poznamkyTable);
            }
            catch (Exception ex)
            {
                // Every exception is returned to the caller instead of being thrown, including the
                // message-box exceptions for a missing cost centre or a failed login. Chyba holds
                // the message and the stack trace, and Projekt is null.
                NH_Projekt ret = new NH_Projekt();
                ret.Chyba =  string.Format("{0} \n\r {1}",ex.Message , ex.StackTrace);
                ret.Projekt = null;
                return ret;
            }
        }

        /// <summary>
        /// Logs in the service account through AutoLogin under the name EDSForm and returns its
        /// session id. A null id means the login failed, and that raises a message-box exception.
        /// </summary>
        private DBGuid zjistiSession()
        {
            // The initial null value is always replaced by the result of the login.
            DBGuid SessionId = null;
            // přihlášení servisního uživatele pomocí autologin
            SessionId = AutoLogin.Login("EDSForm");
            if (SessionId.IsNull)
                throw new OnlyMessageBoxException("Nepodařilo se přihlásit servisního uživatele do systému.");

            return SessionId;
        }

        /// <summary>
        /// A shorter overload. It treats the data as not imported from a file and takes the last
        /// argument from projekt.UlozVsechno, so projekt must not be null when this overload is
        /// called.
        /// </summary>
        [MethodSingl]
        public string UlozData(DBGuid SessionId, DBGuid eProjekt_ID,
            cProjekt projekt, cProjektUcastnik ucastnik, DataTable investTable, 
            DataTable neinvestTable, int ai_minRokI, int ai_maxRokI, int ai_minRokN, int ai_maxRokN,
            DataTable harmonogramTable, DataTable parametryTable, DataTable cileTable, 
            DataTable indikatoryTable, DataTable poznamkyTable)
        {
            return UlozData(SessionId, eProjekt_ID, projekt, ucastnik, investTable, neinvestTable,
                ai_minRokI, ai_maxRokI, ai_minRokN, ai_maxRokN, harmonogramTable, parametryTable, 
                cileTable, indikatoryTable, poznamkyTable,false, projekt.UlozVsechno);
        }
       

        /// <summary>
        /// Builds every child array and saves the project together with them in one ServerSave
        /// call. The string that ServerSave returns is passed back unchanged, and UlozDataZWebu
        /// uses it as the id of the saved project.
        /// </summary>
        [MethodSingl]
        public string UlozData(DBGuid SessionId, DBGuid eProjekt_ID,
            cProjekt projekt, cProjektUcastnik ucastnik, DataTable investTable,
            DataTable neinvestTable, int ai_minRokI, int ai_maxRokI, int ai_minRokN, int ai_maxRokN,
            DataTable harmonogramTable, DataTable parametryTable, DataTable cileTable,
            DataTable indikatoryTable, DataTable poznamkyTable, bool ImportovanoZeSouboru, bool ulozVsechno)
        {
           
            // nejdřívě se musí projekt načíst
            if (projekt == null)
            {
                // Without a project object an id is required. The project is then loaded from the
                // server under that id.
                if (eProjekt_ID.IsNull) throw new Exception("Projekt k uložení nebyl rozpoznán.");
                projekt = new cProjekt(SessionId);
                projekt.ServerLoad(eProjekt_ID.ToString());                
            }
            else
            {
                // When a project object arrives without an id, its own ID becomes the parent id
                // written into every child row.
                if (eProjekt_ID.IsNull) eProjekt_ID = projekt.ID;
            }
            // žadatel se nesmí se načítat z databáze, protože tam nemusí být tento žadatel a loadování žadatele, by bylo chybou
          
            cProjektUcastnik ucast;
            // For a file import, the participant is loaded by its ID and then overwritten with the
            // imported values through CopyProperties. Otherwise the received object is attached as
            // it is.
            if (ImportovanoZeSouboru)
            {
                ucast = new cProjektUcastnik(SessionId);
                ucast.ServerLoad(ucastnik.ID);
                ucast.CopyProperties(ucastnik);
            }
            else ucast = ucastnik;


                // The participant is attached to the project before saving, so ServerSave receives
                // it through projekt.Ucastnik and not as a separate argument.
                projekt.Ucastnik = ucast;
            
            // Phčtou se jednotlivé tabulky do objektů pro uložení.
            // Pokud je data null, nemají se mazat
            // Příznak UlozVsechno určuje, zda se mají prohlížet jen radky s příznakem modified nebo všecky
            cHarmonogram[] harmonogram = harmonogramTable != null ? pripravHarmonogramy(SessionId, eProjekt_ID, 
                harmonogramTable, projekt.UlozVsechno) : null;
            // Parameters, goals and indicators follow the same rule. A null table gives null for
            // that collection. An empty table still loads every stored row of the project and
            // marks it Deleted.
            cParametr[] parametry = parametryTable != null ? pripravParametry(SessionId, eProjekt_ID, 
                parametryTable, projekt.UlozVsechno) : null;
            cCil[] cile = cileTable != null ? pripravCile(SessionId, eProjekt_ID, 
                cileTable, projekt.UlozVsechno) : null;
            cIndikator[] indikatory = indikatoryTable != null ? pripravIndikatory(SessionId, eProjekt_ID, 
                indikatoryTable, projekt.UlozVsechno) : null;

            // Balances are built when either the investment table or the non-investment table is
            // present. The builder also gets the project year, the four year bounds and the import
            // flag.
            cBilance[] bilance = (investTable != null || neinvestTable != null) ? pripravBilance(SessionId, eProjekt_ID, investTable, neinvestTable,
                      ai_minRokI, ai_maxRokI, ai_minRokN, ai_maxRokN, projekt.Rok.ToInt32(), projekt.UlozVsechno, ImportovanoZeSouboru) : null;

            // Notes are the exception: their helper never queries stored notes, so a note missing
            // from the table is not deleted.
            cPoznamka[] poznamky = poznamkyTable != null ? pripravPoznamky(SessionId, eProjekt_ID, poznamkyTable, projekt.UlozVsechno) : null;
            

            // All collections are handed to ServerSave in a fixed order: schedule, parameters,
            // goals, balances, indicators, notes.
            return projekt.ServerSave(harmonogram, parametry, cile, bilance, indikatory, poznamky);

        }
	
        /// <summary>
        /// Passes everything straight to cBilanceGridSingle.PripravBilance, which holds all of the
        /// balance logic.
        /// </summary>
        private cBilance[] pripravBilance(DBGuid SessionId, DBGuid  eProjekt_ID, 
            DataTable investTable, 
            DataTable neinvestTable, int ai_minRokI, int ai_maxRokI, int ai_minRokN, int ai_maxRokN, int aktualniRok, 
            bool ulozVsechno,bool ImportovanoZeSouboru)
        {
         
            return new cBilanceGridSingle().PripravBilance(SessionId, eProjekt_ID, investTable, neinvestTable,
                ai_minRokI, ai_maxRokI, ai_minRokN, ai_maxRokN, aktualniRok, ulozVsechno, ImportovanoZeSouboru);
        }

        /// <summary>
        /// Turns the changed schedule rows into cHarmonogram objects. It then adds the project's
        /// stored rows that are absent from the table, marked Deleted. A missing row that uses a
        /// system code stops the whole save.
        /// </summary>
        private cHarmonogram[] pripravHarmonogramy(DBGuid SessionId, DBGuid eProjekt_ID,DataTable harmonogram,
            bool ulozVsechno)
        {
            /* Harmonogramy je třeba vyřeš stejně jako InvestNeinvest  - tzn. nenačítat zde, protože to potom vytvoříme staré záznamy */
            string filtrHarmonogram = string.Empty;
            List<cHarmonogram> harmonogramy = new List<cHarmonogram>();
            cHarmonogram harm;
            // A null or empty table skips the loop. The filter then holds only the project
            // condition, so every stored schedule row counts as missing.
            if (harmonogram != null && harmonogram.Rows.Count > 0)
            {
                foreach (DataRow row in harmonogram.Rows)
                {
                    // Unchanged rows produce no object, so nothing is written for them here.
                    if (row.RowState == DataRowState.Unchanged) continue;
                    harm = new cHarmonogram(SessionId);
                    // Modified rows start from the stored record with that ID. With ulozVsechno
                    // set, every remaining row does too. Added rows start from a blank object when
                    // ulozVsechno is false.
                    if (row.RowState == DataRowState.Modified || ulozVsechno)
                    {                        
                        harm.ServerLoad(row["ID"].ToString());
                    }

                    // A row flagged deleteRow only marks its object Deleted, and none of the row's
                    // values are copied into it.
                    if (Convert.ToBoolean(row["deleteRow"]))
                    {
                        harm.Deleted = true;
                    }
                    else 
                    {
                        // Every value is copied as text. The project id is forced to eProjekt_ID,
                        // so each row belongs to the project being saved, whatever its own project
                        // column says.
                        harm.EProjekt_id = eProjekt_ID.ToString();
                        harm.EKodyHarmonogram_id = row["eKodyHarmonogram_id"].ToString();
                        harm.PoradoveCislo = row["poradoveCislo"].ToString();
                        harm.DatumZahajeni = row["datumZahajeni"].ToString();
                        harm.DatumUkonceni = row["datumUkonceni"].ToString();
                        harm.ZavaznostDatumZahajeni = row["zavaznostDatumZahajeni"].ToString();
                        harm.ZavaznostDatumUkonceni = row["zavaznostDatumUkonceni"].ToString();
                        // The ID is taken from the row, so even a blank object for an added row
                        // carries the id the row supplies.
                        harm.ID = row["ID"].ToString();
                    }
                    harmonogramy.Add(harm);
                }
                // The expression built over the table's ID column is joined with the project
                // condition below. It loads the stored rows the submission does not mention.
                filtrHarmonogram = harmonogram.VratVyrazWhereIn("ID", "ID not", false);
            }

            // The AND is added only when an ID expression exists. For example, an empty table
            // gives just " eProjekt_ID='…'".
            if (filtrHarmonogram.Length > 0)
                filtrHarmonogram += " AND ";
            
            filtrHarmonogram += string.Format(" eProjekt_ID='{0}'", eProjekt_ID.ToString());

           
            // Every record loaded here belongs to this project but is absent from the submitted
            // table.
            List<cHarmonogram> stareHarmonogramy = cHarmonogram.LoadToList(SessionId,  filtrHarmonogram);
            
            if (stareHarmonogramy.Count > 0)
            {

                // Loads the schedule codes marked systemovy = 1. If any leftover stored row uses
                // one of them, the save is refused with a message naming that code's kodRadku.
                DataTable kody = cBaseDataCommunication.VratTabulkuZSQL("_eKodyHarmonogramDD", SessionId, " systemovy =1", null);
                foreach (var harmOld in stareHarmonogramy)
                {
                    DataRow[] dr = kody.Select(string.Format("id = '{0}'",harmOld.EKodyHarmonogram_id));
                    if(dr.Length>0)
                        throw new OnlyMessageBoxException(string.Format(
                        "Nelze nahrát, bilance není v  aktuální verzi. V databázi existují SYSTÉMOVÉ řádky harmonogramu (např. kód řádku {0}) k tomuto projektu, které  nejsou uvedené v importovaném formuláři. ",dr[0]["kodRadku"]));
                    // Leftover rows without a system code are added to the same array as
                    // deletions, so ServerSave removes them along with the other changes.
                    harmOld.Deleted = true;
                    // musíme přidat starý stav
                    harmonogramy.Add(harmOld);
                }               
            }
            
            return harmonogramy.ToArray();
        }
       
        
        /// <summary>
        /// Works like the schedule helper, but for parameters and without the system-code check.
        /// Every stored parameter missing from the table is marked Deleted.
        /// </summary>
        private cParametr[] pripravParametry(DBGuid SessionId, DBGuid eProjekt_ID, DataTable parametry,
            bool ulozVsechno)
        {
            string filtrParametry = string.Empty;
            List<cParametr> parametrySez = new List<cParametr>();
            cParametr par;
            if (parametry != null && parametry.Rows.Count > 0)
            {
                foreach (DataRow row in parametry.Rows)
                {
                    if (row.RowState == DataRowState.Unchanged) continue;
                    par = new cParametr(SessionId);
                    // A Modified row, or any non-unchanged row when ulozVsechno is set, is first
                    // loaded by its ID so that existing fields are kept.
                    if (row.RowState == DataRowState.Modified || ulozVsechno)
                    {                        
                        par.ServerLoad(row["ID"].ToString());
                    }

                    // deleteRow only sets Deleted, and the row's values are not copied.
                    if (Convert.ToBoolean(row["deleteRow"]))
                    {
                        par.Deleted = true;
                    }
                    else 
                    {
                        // The parent id is overwritten with eProjekt_ID, and the values, including
                        // the min and max bounds, are copied as text.
                        par.EProjekt_id = eProjekt_ID.ToString();
                        par.PoradoveCislo = row["poradoveCislo"].ToString();
                        par.Parametr = row["parametr"].ToString();
                        par.Jednotka = row["jednotka"].ToString();
                        par.Hodnota = row["hodnota"].ToString();
                        par.Zavaznost = row["zavaznost"].ToString();
                        par.MinHodnota = row["minHodnota"].ToString();
                        par.MaxHodnota = row["maxHodnota"].ToString();
                        par.ID = row["ID"].ToString();
                    }
                    parametrySez.Add(par);
                }
                // Builds the ID exclusion expression that finds stored parameters missing from the
                // table.
                filtrParametry = parametry.VratVyrazWhereIn("ID", "ID not", false);
            }

            // With an empty table only the project condition remains, so all stored parameters are
            // removed.
            if (filtrParametry.Length > 0)
                filtrParametry += " AND ";
            
            filtrParametry += string.Format(" eProjekt_ID='{0}'", eProjekt_ID.ToString());

           /* Parametry je třeba vyřeš stejně jako InvestNeinvest  - tzn. nenačítat zde, protože to potom vytvoříme staré záznamy */
            List<cParametr> stareParametry = cParametr.LoadToList(SessionId, filtrParametry);
            if (stareParametry.Count > 0)
            {
                foreach (var parOld in stareParametry)
                {
                    // Missing parameters go into the same array, marked for deletion.
                    parOld.Deleted = true;
                    // musíme přidat starý stav
                    parametrySez.Add(parOld);
                }               
            }
            
            return parametrySez.ToArray();
        }

        /// <summary>
        /// Works like the parameter helper, but for goals, with one extra rule for blank goal text.
        /// </summary>
        private cCil[] pripravCile(DBGuid SessionId, DBGuid eProjekt_ID, DataTable cile,
           bool ulozVsechno)
        {
            string filtrCile = string.Empty;
            List<cCil> cileSez = new List<cCil>();
            cCil cil;
            if (cile != null && cile.Rows.Count > 0)
            {
                foreach (DataRow row in cile.Rows)
                {
                    // Unchanged goal rows are skipped and produce no object.
                    if (row.RowState == DataRowState.Unchanged) continue;
                    cil = new cCil(SessionId);
                    if (row.RowState == DataRowState.Modified || ulozVsechno)
                    {                        
                        cil.ServerLoad(row["ID"].ToString());
                    }

                    // deleteRow marks the goal Deleted without copying its text.
                    if (Convert.ToBoolean(row["deleteRow"]))
                    {
                        cil.Deleted = true;
                    }
                    else 
                    {
                        cil.EProjekt_id = eProjekt_ID.ToString();
                        cil.PoradoveCislo = row["poradoveCislo"].ToString();
                        // Goal text that is blank or only whitespace marks the goal Deleted, even
                        // when deleteRow is false. For example, "   " leads to deletion.
                        if (row["cil"].ToString().Trim().Length == 0) cil.Deleted = true;
                        // Null or empty text becomes a single space, so Cil is never set to an
                        // empty string. Whitespace-only text is kept as it is.
                        cil.Cil = string.IsNullOrEmpty(row["cil"].ToString()) ? " " : row["cil"].ToString();
                        cil.ID = row["ID"].ToString();
                    }
                    cileSez.Add(cil);
                }
                // Builds the ID exclusion used below to load stored goals that are absent from the
                // table.
                filtrCile = cile.VratVyrazWhereIn("ID", "ID not", false);
            }

            // The AND joins the two conditions only when an ID expression exists.
            if (filtrCile.Length > 0)
                filtrCile += " AND ";

            filtrCile += string.Format(" eProjekt_ID='{0}'", eProjekt_ID.ToString());

            /* Cil je třeba vyřeš stejně jako InvestNeinvest  - tzn. nenačítat zde, protože to potom vytvoříme staré záznamy */
            List<cCil> stareCile = cCil.LoadToList(SessionId, filtrCile);
            if (stareCile.Count > 0)
            {
                foreach (var cilOld in stareCile)
                {
                    // Each leftover stored goal is marked Deleted and added to the same array.
                    cilOld.Deleted = true;
                    // musíme přidat starý stav
                    cileSez.Add(cilOld);
                }
            }

            return cileSez.ToArray();
        }

        /// <summary>
        /// Works like the parameter helper, but for indicators. Kept rows always have their unit
        /// price reset.
        /// </summary>
        private cIndikator[] pripravIndikatory(DBGuid SessionId, DBGuid eProjekt_ID, DataTable indikatory,
           bool ulozVsechno)
        {
            string filtrIndikator = string.Empty;
            List<cIndikator> indikatorySez = new List<cIndikator>();
            cIndikator indik;
            if (indikatory != null && indikatory.Rows.Count > 0)
            {
                foreach (DataRow row in indikatory.Rows)
                {
                    if (row.RowState == DataRowState.Unchanged) continue;
                    indik = new cIndikator(SessionId);
                    // Existing indicators are loaded first, so fields not copied below keep their
                    // stored values.
                    if (row.RowState == DataRowState.Modified || ulozVsechno)
                    {                        
                        indik.ServerLoad(row["ID"].ToString());
                    }

                    // deleteRow marks the indicator Deleted and skips copying.
                    if (Convert.ToBoolean(row["deleteRow"]))
                    {
                        indik.Deleted = true;
                    }
                    else 
                    {
                        // The parent id is forced to eProjekt_ID, and every value, including the
                        // goal date and both bounds, is copied as text.
                        indik.EProjekt_id = eProjekt_ID.ToString();
                        indik.PoradoveCislo = row["poradoveCislo"].ToString();
                        indik.Indikator = row["indikator"].ToString();
                        indik.TypIndikatoru = row["typIndikatoru"].ToString();
                        indik.Jednotka = row["jednotka"].ToString();
                        indik.Zdroj = row["zdroj"].ToString();                        
                        indik.VychoziHodnota = row["vychoziHodnota"].ToString();
                        indik.CilovaHodnota = row["cilovaHodnota"].ToString();
                        indik.DatumCile = row["datumCile"].ToString();
                        indik.Zavaznost = row["zavaznost"].ToString();
                        indik.MinHodnota = row["minHodnota"].ToString();
                        indik.MaxHodnota = row["maxHodnota"].ToString();
                        // JednotkovaCena is set to zero on every kept indicator, whatever the
                        // stored record held, because the table has no column for it.
                        indik.JednotkovaCena = (DBDecimal)0;
                        indik.ID = row["ID"].ToString();
                    }
                    indikatorySez.Add(indik);
                }
                // Builds the ID exclusion that finds stored indicators not present in the
                // submitted table.
                filtrIndikator = indikatory.VratVyrazWhereIn("ID", "ID not", false);
            }

            // With an empty table the filter is only the project condition, so all stored
            // indicators are marked Deleted.
            if (filtrIndikator.Length > 0)
                filtrIndikator += " AND ";

            filtrIndikator += string.Format(" eProjekt_ID='{0}'", eProjekt_ID.ToString());

            List<cIndikator> stareIndikatory = cIndikator.LoadToList(SessionId, filtrIndikator);
            if (stareIndikatory.Count > 0)
            {
                foreach (var indikatorOld in stareIndikatory)
                {
                    // Leftover stored indicators are queued as deletions beside the submitted
                    // ones.
                    indikatorOld.Deleted = true;
                    // musíme přidat starý stav
                    indikatorySez.Add(indikatorOld);
                }
            }

            return indikatorySez.ToArray();
        }

        /// <summary>
        /// Handles changed note rows the same way as the other helpers, but it never looks up
        /// stored notes. A null or empty table gives an empty array.
        /// </summary>
        private cPoznamka[] pripravPoznamky(DBGuid SessionId, DBGuid eProjekt_ID, DataTable poznamky,
           bool ulozVsechno)
        {
            List<cPoznamka> poznamkySez = new List<cPoznamka>();
            if (poznamky != null && poznamky.Rows.Count > 0)
            {
                cPoznamka poz;
                foreach (DataRow row in poznamky.Rows)
                {
                    if (row.RowState == DataRowState.Unchanged) continue;
                    poz = new cPoznamka(SessionId);
                    // A Modified note, or any non-unchanged note when ulozVsechno is set, starts
                    // from its stored record.
                    if (row.RowState == DataRowState.Modified || ulozVsechno)
                    {                        
                        poz.ServerLoad(row["ID"].ToString());
                    }

                    // deleteRow marks the note Deleted, and its text is not copied.
                    if (Convert.ToBoolean(row["deleteRow"]))
                    {
                        poz.Deleted = true;
                    }
                    else 
                    {
                        // The note is tied to eProjekt_ID, and its order number, text and ID come
                        // from the row.
                        poz.EProjekt_id = eProjekt_ID.ToString();
                        poz.PoradoveCislo = row["poradoveCislo"].ToString();
                        poz.Poznamka = row["poznamka"].ToString();
                        poz.ID = row["ID"].ToString();
                    }
                    poznamkySez.Add(poz);
                }                
            }

            return poznamkySez.ToArray();
        }
        #endregion

        #region Metody pro zneplatnění podané žádosti
        /// <summary>
        /// metoda vráti text, který bude zobrazen u exportu projektu v případě, že žadatel chce
        /// přenést data do Jednotného elektronického systemu a projektu byla již podána žádost v minulém roce
        /// </summary>
        [MethodSingl]
        public string MohuZneplatnit(DBGuid SessionId, DBGuid eProjektID)
        {
            // Collects the obstacles as plain text. An empty string means the query found neither
            // recorded actuals nor valid orders or limits.
            StringBuilder sb = new StringBuilder();
            Hashtable param = new Hashtable();
            param.Add("eProjekt_id", eProjektID);
            // The project id goes in as the named parameter eProjekt_id. The first result table
            // lists rows with filled actuals, and the second lists orders or limits.
            DataSet ds = cBaseDataCommunication.VratDataSetZSQL("_eProjektKontrolaPredN", 
                SessionId, null, param);
            // Each actuals row is printed as row code, year and actual value, separated by spaces.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) 
            {
                sb.AppendLine("Akce má vyplněnou skutečnost (Kód řádku, Rok, Skutečnost)");
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    sb.AppendFormat("{0}     {1}     {2}", row["kodRadku"].ToString(),
                        row["rok"].ToString(), row["skutecnost"].ToString()).AppendLine();
                }
                // A blank line separates this block from the next one.
                sb.AppendLine();
            }

            // The second table's rows are printed as document, year and amount, under their own
            // heading.
            if (ds.Tables.Count > 0 && ds.Tables[1].Rows.Count > 0)
            {
                sb.AppendLine("Akce má platné příkazy nebo vydané nesnulované limitky (Doklad, Rok, Částka)");
                foreach (DataRow row in ds.Tables[1].Rows)
                {
                    sb.AppendFormat("{0}    {1}     {2}", row["limitLong"].ToString(),
                        row["rok"].ToString(),row["castka"].ToString()).AppendLine();
                }
                sb.AppendLine();
            }
            // Both blocks can appear together, with the actuals block first.
            return sb.ToString();

        }
        #endregion
    }    
}

/*
 * Moves user assignments between databases as an encrypted XML batch: roles, user groups, KodyKa
 * codes and RTRozpoctoveOpatreniTyp types. UzivatelExport reads nine tables from the
 * "cUzivatelExport" data store and writes a Users section first, giving each user a sequential
 * file id. It then writes one section per code table, in which each code lists the file ids of its
 * assigned users; the XML is encrypted when Result is read. UzivatelImport decrypts the batch and
 * checks that all five sections exist. loadUsers then maps file ids to database user ids by login,
 * creating users that are missing, before BeginTransaction is called. Inside the transaction,
 * updateTable is run once per relation to add missing links and remove links the file no longer
 * lists. UzivatelImportResult collects timestamped log lines, error and warning counts, and any
 * exception caught during that transactional phase.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Data;
using System.Xml;
using System.IO;
using System.Diagnostics;
using CYVETO.CYVETOFramework;
using static CYVETO.CYVETOFramework.Enviroment;
using CYVETO.CYVETOFramework.Attribute;
using CYVETO.CYVETOFramework.Security;
using CYVETO.LanbeVan.RegistrZamestnancu;
using CYVETO.EDS.Ciselniky.Stare;

namespace CYVETO.EDS.Ciselniky.Stare
{
	/// <summary>
	/// Server-side entry class whose two methods each build a single-use worker object; the
	/// worker's constructor does all the work, and the method returns one of its properties.
	/// </summary>
	[CYVETO.CYVETOFramework.Attribute.ServerSide(ServerMode.AllowNoServerModeOverride)]
    public class cUzivatelPrenosSingl : cBaseForSingl
    {

        /// <summary>
        /// The where text is passed unchanged as the filter for the export data store, and the
        /// return value is the encrypted XML batch.
        /// </summary>
        [MethodSingl]
        public string Export(string where, DBGuid sessionId)
        {
            return (new UzivatelExport(where, sessionId)).Result;
        }

       
        /// <summary>
        /// Exceptions from the role, group, code and type steps are caught and returned in the
        /// result's Error. Decryption, XML parsing, the format check and loadUsers run before that
        /// try block and throw straight to the caller.
        /// </summary>
        [MethodSingl]
        public UzivatelImportResult Import(string xml,DBGuid sessionId)
        {
            return (new UzivatelImport(xml, sessionId)).Protocol;
        }

    }


    /// <summary>
    /// Builds the export XML once in its constructor; the XmlWriter and the user id map are only
    /// meaningful while createXml runs.
    /// </summary>
    class UzivatelExport
    {
        #region promenne

        /// <summary>
        /// Code tables are sorted by id, so users and codes are written in Guid order of their ids,
        /// and the file ids from writeUsers follow that order.
        /// </summary>
        DataView dvUzivatel;
        DataView dvRole;
        DataView dvSkupinaUziv;
        DataView dvKodyka;
        DataView dvRTRozpoctoveOpatreniTyp;

        /// <summary>
        /// Each relation view is sorted by its foreign key to the code table, which lets writeTable
        /// call FindRows with a code row's id to get its users.
        /// </summary>
        DataView dvUzivatelRole;
        DataView dvUzivatelSkupinaUziv;
        DataView dvUzivatelKodyka;
        DataView dvUzivatelRTRozpoctoveOpatreniTyp;

        /// <summary>
        /// createXml replaces this builder, so the initial instance is never written to.
        /// </summary>
        System.Text.StringBuilder resultXml=new StringBuilder();
        /// <summary>
        /// Shared by writeUsers and writeTable; it is closed in createXml's finally block and
        /// cannot be reused afterwards.
        /// </summary>
        XmlWriter xmlWriter;
   

        /// <summary>
        /// klíč - Id uživatele, value - Id uživatele v exportním souboru
        /// </summary>
        Dictionary<Guid, int> usersXmlId;

        #endregion


        /// <summary>
        /// Assumes the data store returns the nine tables in this exact index order: five code
        /// tables, then four relation tables. The sorts must be set before createXml, because
        /// writeTable relies on them for FindRows.
        /// </summary>
        public UzivatelExport(string where, DBGuid sessionId)
        {
            // The where argument filters the dataset; an empty parameter object is passed.
            DataSet ds = CYVETODataCommunication.GetDataSetFromDataStore("cUzivatelExport" , sessionId, null, where,new CYVETODataCommunication.CYVETODataProviderParameters());

            dvUzivatel = new DataView(ds.Tables[0]);
            dvUzivatel.Sort = "id";
            dvRole = new DataView(ds.Tables[1]);
            dvRole.Sort = "id";
            dvSkupinaUziv = new DataView(ds.Tables[2]);
            dvSkupinaUziv.Sort = "id";
            dvKodyka = new DataView(ds.Tables[3]);
            dvKodyka.Sort = "id";
            dvRTRozpoctoveOpatreniTyp = new DataView(ds.Tables[4]);
            dvRTRozpoctoveOpatreniTyp.Sort = "id";

            dvUzivatelRole = new DataView(ds.Tables[5]);
            dvUzivatelRole.Sort ="cRole_id";
            dvUzivatelSkupinaUziv = new DataView(ds.Tables[6]);
            dvUzivatelSkupinaUziv.Sort = "cSkupinaUziv_id";
            dvUzivatelKodyka = new DataView(ds.Tables[7]);
            dvUzivatelKodyka.Sort = "kodyka_id";
            dvUzivatelRTRozpoctoveOpatreniTyp = new DataView(ds.Tables[8]);
            dvUzivatelRTRozpoctoveOpatreniTyp.Sort = "cRTRozpoctoveOpatreniTyp";

            this.createXml();
        }

        /// <summary>
        /// Encrypts the whole XML text with Rijndael each time it is read, using a new Cryptography
        /// instance per read.
        /// </summary>
        public string Result
        {
            get 
            {
                Cryptography crypto = new Cryptography();
                return crypto.EncryptRijndael(this.resultXml.ToString(), "YOUR_TRANSFER_ENCRYPTION_KEY");
            }
        }


        /// <summary>
        /// Users must be written before the code tables, because writeTable translates database
        /// user ids through the usersXmlId map that writeUsers fills. Closing the writer in finally
        /// flushes the remaining output into resultXml even if a write throws.
        /// </summary>
        private void createXml()
        {
            resultXml = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = System.Text.Encoding.UTF8;
            xmlWriter = XmlWriter.Create(resultXml , settings);
            try
            {
                xmlWriter.WriteStartDocument();
                xmlWriter.WriteStartElement("EDSUser");

                writeUsers();

                this.writeTable("Role", dvRole, dvUzivatelRole);
                this.writeTable("SkupinaUziv", dvSkupinaUziv, dvUzivatelSkupinaUziv);
                this.writeTable("KodyKa", dvKodyka, dvUzivatelKodyka);
                this.writeTable("RTRozpoctoveOpatreniTyp", dvRTRozpoctoveOpatreniTyp, dvUzivatelRTRozpoctoveOpatreniTyp);

                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndDocument();
            }
            finally
            {
                xmlWriter.Close();
            }
        }

        /// <summary>
        /// Assigns file ids 0, 1, 2 and so on in view order. For example, three users become ids
        /// "0", "1" and "2", and the code sections refer to them only by these numbers. A repeated
        /// user id would make Dictionary.Add throw.
        /// </summary>
        private void writeUsers()
        {
            xmlWriter.WriteStartElement("Users");


            //výčet uživatelů
            this.usersXmlId = new Dictionary<Guid, int>();

            int userCnt = 0;
            foreach (DataRowView uzivatel in dvUzivatel)
            {
                xmlWriter.WriteStartElement("U");
                
                // The counter is stored in the map before it is incremented by the id attribute on
                // the next line, so the map and the attribute always hold the same number.
                usersXmlId.Add((Guid)uzivatel["id"],userCnt);
                xmlWriter.WriteAttributeString("id", userCnt++.ToString());

                xmlWriter.WriteAttributeString("login", uzivatel["login"].ToString());
                // The heslo column is written as it is stored; import copies this value directly
                // into the password hash record.
                xmlWriter.WriteAttributeString("pswd", uzivatel["heslo"].ToString());
                // Nullable columns are written only when they hold a value, so import treats a
                // missing attribute as "leave the default". Dates are written as yyyy-MM-dd and
                // the flag as "1" or "0".
                if (!(uzivatel["platnostOd"] is DBNull))
                    xmlWriter.WriteAttributeString("od", ((DateTime)uzivatel["platnostOd"]).ToString("yyyy-MM-dd"));
                if (!(uzivatel["platnostDo"] is DBNull))
                    xmlWriter.WriteAttributeString("do", ((DateTime)uzivatel["platnostDo"]).ToString("yyyy-MM-dd"));
                if (!(uzivatel["generalMail"] is DBNull))
                    xmlWriter.WriteAttributeString("gm", (bool)uzivatel["generalMail"] ? "1" : "0");
                if (!(uzivatel["cStredisko_id"] is DBNull))
                    xmlWriter.WriteAttributeString("strdskId", uzivatel["cStredisko_id"].ToString());

                xmlWriter.WriteEndElement(); //U
            }

            xmlWriter.WriteEndElement();//Users
        }

        /// <summary>
        /// The container element is elementName plus "s", for example "Role" gives "Roles". Import
        /// uses the same naming when it selects nodes. Each code element carries a Kod attribute, a
        /// Rok attribute when the table has a rok column, and one U child per linked user.
        /// </summary>
        private void writeTable(string elementName , DataView dvIdKod , DataView dvRelace)
        {
            xmlWriter.WriteStartElement(elementName + "s");

            //prochazime všechny vybrané záznamy
            foreach (DataRowView dr in dvIdKod)
            {
                // Rows with a null id are skipped, so they cannot be passed to FindRows or cast to
                // Guid.
                if (dr["id"] is DBNull) continue; // ošetření pro _KodyKa
                xmlWriter.WriteStartElement(elementName);
                xmlWriter.WriteAttributeString("Kod", dr["kod"].ToString());
                // The column check is made on the table, not the row, so either every element of a
                // section gets Rok or none does. Import uses Rok to choose a two-part lookup.
                if (dvIdKod.Table.Columns.Contains("rok"))
                    xmlWriter.WriteAttributeString("Rok", dr["rok"].ToString());

                //najdeme uzivatele zaznamu
                DataRowView[] uzivateleRole = dvRelace.FindRows((Guid)dr["id"]);
                foreach (DataRowView uzivatel in uzivateleRole)
                {
                    xmlWriter.WriteStartElement("U");
                    // A link to a user who is not in the exported user table is not in usersXmlId,
                    // and the indexer throws KeyNotFoundException.
                    xmlWriter.WriteAttributeString("id", usersXmlId[(Guid)uzivatel["cUzivatel_id"]].ToString());
                    xmlWriter.WriteEndElement();
                }
                


                xmlWriter.WriteEndElement();

            }

            xmlWriter.WriteEndElement();
        }

    }


    /// <summary>
    /// Applies an export batch to the current database, all in its constructor. The protocol is the
    /// only output, and the two user maps link loadUsers to updateTable.
    /// </summary>
    class UzivatelImport
    {
        #region promenne

        /// <summary>
        /// The constructor creates a new document before loading, so this initial instance is not
        /// used.
        /// </summary>
        XmlDocument document=new XmlDocument();

        UzivatelImportResult protocol=new UzivatelImportResult();

        DBGuid sessionId;

         ///<summary>
        ///klíč=ID uživatele v souboru, 
        ///value= pravé Id uživatele v systemu 
        ///</summary>
        Dictionary<int, Guid> usersXmlId;
        /// <summary>
        /// Reverse of usersXmlId, so updateTable can get the file id of a database user in one
        /// lookup when it decides what to delete.
        /// </summary>
        Dictionary<Guid, int> usersIdXml;



        #endregion promenne

        /// <summary>
        /// Runs in order: decrypt, write the protocol header, parse and check the format, map
        /// users, then the four relation updates in one transaction.
        /// </summary>
        public UzivatelImport(string xml,DBGuid sessionId)
        {
            Cryptography crypto = new Cryptography();
            // The decrypted text replaces the argument, and everything after this line works on
            // plain XML.
            xml = crypto.DecryptRijndael(xml, "");

            // The protocol starts with the server time in sortable "s" format, followed by a
            // server.database line that identifies the target of the import.
            protocol.Protocol = ServerInfo.Now.ToString("s") + System.Environment.NewLine;
            DBString databaze = null;
            DBString server=null;
            ServerInfo.GetUserDbInfo(sessionId, ref server, ref databaze);
            protocol.Protocol += server.ToString() + "." + databaze.ToString() + System.Environment.NewLine;

            this.sessionId = sessionId;

            document = new XmlDocument();
            // A null XmlResolver stops the document from resolving external DTDs or entities
            // referenced in the batch.
            document.XmlResolver = null;
            // LoadXml throws on malformed text. The check that follows only requires each of the
            // five section elements to exist and does not validate their contents.
            document.LoadXml(xml);

            //kontrola obecného formátu
            if (document.SelectNodes("/EDSUser/Users").Count == 0
                || document.SelectNodes("/EDSUser/Roles").Count == 0
                || document.SelectNodes("/EDSUser/SkupinaUzivs").Count == 0
                || document.SelectNodes("/EDSUser/KodyKas").Count == 0
                || document.SelectNodes("/EDSUser/RTRozpoctoveOpatreniTyps").Count == 0
                )
                throw new Exception("Neplatná nebo poškozená importní dávka vazebních tabulek uživatelů.");


            
            // Runs before BeginTransaction, and its exceptions are not caught here. Every later
            // step needs the two user maps it fills.
            this.loadUsers();
            protocol.AddSeparator();

            // This cUzivatel instance is used only to begin, commit or roll back the transaction
            // around the four relation updates.
            cUzivatel uzivatel = new cUzivatel(sessionId);
            uzivatel.BeginTransaction();
            try
            {
                
                // Each step adds to the protocol and may queue inserts and deletes. The first
                // exception skips the remaining steps and CommitTransaction.
                protocol.AddToProtocol("Přiřazování rolí.");
                this.updateRole();
                protocol.AddSeparator();



                protocol.AddToProtocol("Zařazování do skupin.");
                
                this.updateUzivatelSkupina();
                protocol.AddSeparator();

                protocol.AddToProtocol("Přiřazování kapitol.");
                this.updateKapitolyUzivatel();
                protocol.AddSeparator();

                protocol.AddToProtocol("Přiřazování typů rozpočtových přiřazení.");
                this.updateKodyTypRozOpatreniUzivatel();

                protocol.AddSeparator();
                protocol.AddToProtocol("Import dokončen.");
                uzivatel.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Logs the message and stack trace, stores the exception and rolls back. The
                // constructor still returns normally, so callers must check Error or ErrorCnt to
                // detect failure.
                protocol.AddErrorToProtocol("Error:");
                protocol.Protocol += ex.Message + System.Environment.NewLine;
                protocol.Protocol += ex.StackTrace;
                protocol.Error = ex;
                uzivatel.RollbackTransaction();
            }

            

        }

      
        /// <summary>
        /// The same instance is filled during construction and returned as is.
        /// </summary>
        public UzivatelImportResult Protocol
        {
            get { return protocol; }
        }


        /// <summary>
        /// pro každé id uživatele z importního souboru , určí jeho id v databázi , vytvoří záznam v poli id uživatele v importním souboru je místo indexu záznamu - všechny tabulky v impornt jsou vyhledávány na pozici tohoto pole
        /// </summary>
        private void loadUsers()
        {
            // Each child of Users is one user. The login attribute is required, and a missing one
            // causes a NullReferenceException.
            protocol.AddToProtocol("Načítání uživatele z importního souboru.");
            XmlNodeList nodes = this.document.SelectNodes("/EDSUser/Users/*");
            // includeDeleted makes logins of deleted users count as found, so such users are
            // mapped to their existing record instead of being created again.
            DataView dvDatabazeUziv = new DataView(CYVETODataCommunication.GetDataTableFromDataStore("cUzivatel" ,sessionId,new CYVETODataCommunication.CYVETODataProviderParameters("includeDeleted",true)));
            // Sorted by login so FindRows can match each file user by login.
            dvDatabazeUziv.Sort = "login";
            this.usersXmlId = new Dictionary<int, Guid>();
            this.usersIdXml = new Dictionary<Guid, int>();

            int usersFromFile = 0;
            foreach (XmlNode userNode in nodes)
            {
                string login = userNode.Attributes["login"].Value;

                // The root login is skipped case-insensitively, so its file id never enters the
                // maps. Any U entries with that id are later ignored by updateTable.
                if (login.ToLower() == "root")
                {
                    //superuživatel se nemění - záměna hesla superuživatele nesmí být možná
                    //nebude se uskutečňovat ani delete nad superuživatelem
                    continue;
                }
                // If several database rows share a login, only the first row's id is used.
                DataRowView[] drvUsers = dvDatabazeUziv.FindRows(login);
                // A missing user is created with only the attributes present in the file. The
                // record is saved first, so that user.ID exists before the password hash is stored
                // under it.
                if (drvUsers.Length < 1)
                {
                    //uživatel nebyl nalezen v databázi a bude vytvořen
                    cUzivatel user = new cUzivatel(this.sessionId);
                    user.Login = userNode.Attributes["login"].Value;
                    if (userNode.Attributes["od"] != null)
                        user.PlatnostOd = DateTime.Parse(userNode.Attributes["od"].Value);
                    if (userNode.Attributes["do"] != null)
                        user.PlatnostDo = DateTime.Parse(userNode.Attributes["do"].Value);
                    if (userNode.Attributes["gm"] != null)
                        user.GeneralMail = userNode.Attributes["gm"].Value == "1";
                    if (userNode.Attributes["strdskId"] != null)
                        user.CStredisko_id = userNode.Attributes["strdskId"].Value;
                        
                    user.ServerSave();

                    // The hash record is loaded by the new user's ID and overwritten with the
                    // exported pswd value, so the user keeps the same password hash as in the
                    // source database.
                    cPasswordHash passwordHash = new cPasswordHash(sessionId);
                    passwordHash.ServerLoad(user.ID);
                    passwordHash.Login = user.Login;
                    passwordHash.HesloHash = userNode.Attributes["pswd"].Value.ToString();
                    passwordHash.ServerSave();
                


                    // Both maps are filled with the same pair; a file id or database id that
                    // appears twice throws ArgumentException.
                    this.usersXmlId.Add(int.Parse(userNode.Attributes["id"].Value) , new Guid(user.ID));
                    this.usersIdXml.Add(new Guid(user.ID) , int.Parse(userNode.Attributes["id"].Value));

                    protocol.AddToProtocol("Uživatel " + login + " nebyl nalezen v databázi a bude vytvořen.");

                }
                else
                {
                    this.usersXmlId.Add(int.Parse(userNode.Attributes["id"].Value), (Guid)drvUsers[0]["id"]);
                    this.usersIdXml.Add((Guid)drvUsers[0]["id"], int.Parse(userNode.Attributes["id"].Value));
                }

                usersFromFile++;
            }

            // Both counts exclude skipped root users.
            protocol.AddToProtocol("Bylo načteno " + usersXmlId.Count + " uživatelů z " + usersFromFile.ToString() + ".");
        }


        /// <summary>
        /// Roles are matched by their Nazev column against the file's Kod value. Two views share
        /// one relation table: the compound sort answers whether a link exists, and the single sort
        /// lists all users of a role.
        /// </summary>
        private void updateRole()
        {
            DataView dvRole = new DataView(CYVETODataCommunication.GetDataTableFromDataStore("cRole" , this.sessionId , new CYVETODataCommunication.CYVETODataProviderParameters()));
            dvRole.Sort = "Nazev";

            DataTable dtDatabazeRoleUzivatel = CYVETODataCommunication.GetDataTableFromDataStore("cRoleUzivatel", sessionId, new CYVETODataCommunication.CYVETODataProviderParameters());
            DataView dvDatabazeRoleUzivatel = new DataView(dtDatabazeRoleUzivatel);
            dvDatabazeRoleUzivatel.Sort = "cRole_id,cUzivatel_id";

            DataView dvDatabazeRole = new DataView(dtDatabazeRoleUzivatel);
            dvDatabazeRole.Sort = "cRole_id";

            // The new cRoleUzivatel passed here is used only to call ServerDelete; the delegate
            // creates a new link object for each insert.
            updateTable("Role" , dvRole , dvDatabazeRoleUzivatel , dvDatabazeRole , "Role {0} nebyla nalezena v databázi a nebude k ní přiřazováno." , new cRoleUzivatel(sessionId) ,delegate(Guid uzivatel_id , Guid object_id)
            {
                return new cRoleUzivatel(sessionId) { CUzivatel_id = uzivatel_id, CRole_id = object_id };
            });
        }

        /// <summary>
        /// Factory that updateTable calls with a database user id and a matched object id to build
        /// an unsaved link object for insertion.
        /// </summary>
        private delegate SmallBaseObject CreateBussinesObjectDelegate(Guid cUzivatel_id , Guid object_id);
        
        /// <summary>
        /// User groups are matched by their Kod column. The relation views follow the same two-sort
        /// pattern as updateRole.
        /// </summary>
        private void updateUzivatelSkupina()
        {
            DataView dvSkupiny = new DataView(CYVETODataCommunication.GetDataTableFromDataStore("cSkupinaUziv" , this.sessionId, new CYVETODataCommunication.CYVETODataProviderParameters()));
            dvSkupiny.Sort = "Kod";

            DataTable dtDatabazeUzivatelSkupina = CYVETODataCommunication.GetDataTableFromDataStore("cUzivatelSkupinaStandard", sessionId, new CYVETODataCommunication.CYVETODataProviderParameters());
            DataView dvDatabazeUzivatelSkupina = new DataView(dtDatabazeUzivatelSkupina);
            dvDatabazeUzivatelSkupina.Sort = "cSkupinaUziv_id,cUzivatel_id";

            DataView dvDatabazeSkupina = new DataView(dtDatabazeUzivatelSkupina);
            dvDatabazeSkupina.Sort = "cSkupinaUziv_id";

            updateTable("SkupinaUziv" , dvSkupiny , dvDatabazeUzivatelSkupina , dvDatabazeSkupina , "Skupina uživatelů {0} nebyla nalezena v databázi a nebude do ní zařazováno.", new cUzivatelSkupina(sessionId) , delegate(Guid uzivatel_id , Guid object_id)
            {
                return new cUzivatelSkupina(sessionId) { CUzivatel_id=uzivatel_id,CSkupinaUziv_id=object_id};
            });
        }

        /// <summary>
        /// Chapters from _KodyKa are matched by their kod_ka column against the file's Kod value.
        /// </summary>
        private void updateKapitolyUzivatel()
        {
            DataView dvKapitoly = new DataView(CYVETODataCommunication.GetDataTableFromDataStore("_KodyKa", this.sessionId, new CYVETODataCommunication.CYVETODataProviderParameters()));
            dvKapitoly.Sort = "kod_ka";

            DataTable dtDatabazeKapitolyUzivatele = CYVETODataCommunication.GetDataTableFromDataStore("_eKodyKapitolaUzivatel", sessionId, new CYVETODataCommunication.CYVETODataProviderParameters());
            DataView dvDatabazeKapitolaUzivatel = new DataView(dtDatabazeKapitolyUzivatele);
            dvDatabazeKapitolaUzivatel.Sort = "isp_kodyka_id,cUzivatel_id";

            DataView dvDatabazeKapitola = new DataView(dtDatabazeKapitolyUzivatele);
            dvDatabazeKapitola.Sort = "isp_kodyka_id";

            updateTable("KodyKa", dvKapitoly, dvDatabazeKapitolaUzivatel, dvDatabazeKapitola, "Kapitola {0} nebyla nalezena v databázi a nebude k ní přiřazováno.", new cKodyKapitolaUzivatel(sessionId), delegate(Guid uzivatel_id, Guid object_id)
            {
                return new cKodyKapitolaUzivatel(sessionId) { CUzivatel_id = uzivatel_id, Isp_kodyka_id = object_id };
            });
        }



        /// <summary>
        /// Types are looked up by both kod and rok, matching the two-part FindRows key that
        /// updateTable builds when a node carries a Rok attribute.
        /// </summary>
        private void updateKodyTypRozOpatreniUzivatel()
        {
            DataView dvTypyRozOpatreniUziv = new DataView(CYVETODataCommunication.GetDataTableFromDataStore("cRTRozpoctoveOpatreniTypAgenda", this.sessionId
                , new CYVETODataCommunication.CYVETODataProviderParameters("cUcetniRok_id" , Guid.Empty.ToString()))); 
            dvTypyRozOpatreniUziv.Sort = "kod,rok";

            DataTable dtDatabazeTypyRozOpatreniUziv = CYVETODataCommunication.GetDataTableFromDataStore("_eKodyTypRozOpatreniUzivatel", sessionId, new CYVETODataCommunication.CYVETODataProviderParameters());
            DataView dvDatabazeTypyRozOpatreniUziv = new DataView(dtDatabazeTypyRozOpatreniUziv);
            dvDatabazeTypyRozOpatreniUziv.Sort = "cRTRozpoctoveOpatreniTyp_id,cUzivatel_id";

            DataView dvDatabazeTypRozOpatreni = new DataView(dtDatabazeTypyRozOpatreniUziv);
            dvDatabazeTypRozOpatreni.Sort = "cRTRozpoctoveOpatreniTyp_id";

            updateTable("RTRozpoctoveOpatreniTyp", dvTypyRozOpatreniUziv, dvDatabazeTypyRozOpatreniUziv, dvDatabazeTypRozOpatreni, "Typ rozpočtového opatření {0} nebyl nalezen v databázi a nebude k němu přiřazováno.", new cKodyTypRozOpatreniUzivatel(sessionId), delegate(Guid uzivatel_id, Guid object_id)
            {
                return new cKodyTypRozOpatreniUzivatel(sessionId) { CUzivatel_id = uzivatel_id, CRTRozpoctoveOpatreniTyp_id = object_id };
            });
        }

        //--------------------------------------
        // pomocná fce
        /// <summary>
        /// Fce pro update dat pro exportní dataset , pro kategorie , kapitoly, typy r opatření, skupina
        /// </summary>
        /// <param name="elementName">"přislušný element</param>
        /// <param name="dvObjekt">Dataview pro cílový element</param>
        /// <param name="dvObjektUzivatel">Pomocná tab. pro vztah mezi kategorií a uživatelem</param>
        /// <param name="dvObjektUzivatelKeyObjekt">Pomocná tab. pro expor a zjištění hodnot do importního souboru</param>
        /// <param name="notFoundMessage">Textová proměnná pro zprávu - nalezeno nebo ne</param>
        /// <param name="deleteObject">Vázaný objektpro mazání</param>
        private void updateTable(string elementName, DataView dvObjekt, DataView dvObjektUzivatel, DataView dvObjektUzivatelKeyObjekt, string notFoundMessage , SmallBaseObject deleteObject , CreateBussinesObjectDelegate createBussinesObject )
        {
            // export dataset - daný element
            XmlNodeList nodes = this.document.SelectNodes("/EDSUser/" + elementName + "s/*");
            // kod - uživatel
            List<SmallBaseObject> list2insert = new List<SmallBaseObject>();
            // daný element - uživatel
            List<Guid> list2delete = new List<Guid>();

            // Each child of the section is one code element with its U children.
            foreach (XmlNode node in nodes)
            {
                // The Kod attribute is required; a missing one causes a NullReferenceException.
                string kod= node.Attributes["Kod"].Value;
                // Zero means the node had no Rok attribute; it selects both the single-part lookup
                // and the shorter not-found message.
                int rok = 0;
                DataRowView[] drvObjekty;
                if (node.Attributes["Rok"] != null)
                {
                    //ROK
                    rok = int.Parse(node.Attributes["Rok"].Value);
                    // The key order must match the view's sort columns, code first and year
                    // second.
                    drvObjekty = dvObjekt.FindRows(new object[]{kod , rok });
                }
                else
                    drvObjekty = dvObjekt.FindRows(kod);

                // An unmatched code is logged as an error and counted. None of its links, in the
                // file or in the database, are changed.
                if (drvObjekty.Length < 1)
                {
                    // The {0} placeholder gets the quoted code. When a year was given, it is
                    // followed by " (rok N)", where N is the Rok value.
                    if (rok == 0)
                        this.protocol.AddErrorToProtocol(string.Format(notFoundMessage, "\"" + kod + "\""));
                    else
                        this.protocol.AddErrorToProtocol(string.Format(notFoundMessage, "\"" + kod + "\" (rok " + rok.ToString() + ")"));

                }
                else
                {
                    // When several rows match, the first row's id is used.
                    Guid objektId = (Guid)drvObjekty[0]["id"];



                    // jsou v importním souboru uživatele pro daný element
                    foreach (XmlNode userNode in node.ChildNodes)
                    {
                        // najdu si skutečné id uživatele
                        int fileId = int.Parse(userNode.Attributes["id"].Value);
                        // File ids missing from the map, such as those of skipped root users, are
                        // ignored.
                        if (usersXmlId.ContainsKey(fileId))
                        {
                            // importní soubor obsahuje skutecne Id uzivatele
                            Guid uzivatelId = this.usersXmlId[fileId];

                            // projdu si vazbu daného elementu na uživatele v systému
                            if (dvObjektUzivatel.FindRows(new object[] { objektId, uzivatelId }).Length < 1)
                            {
                                //ale v systému takové vazba mezi uživatelem a elementem neexistuje , bude proto vytvořena
                                SmallBaseObject bo = createBussinesObject.Invoke(uzivatelId, objektId);
                                // Inserts are collected and saved only after all nodes are
                                // processed.
                                list2insert.Add(bo);
                            }


                        }


                    }


                    // projdu vazby elementu na uživatele v systému a kontroluji zda tam uživatel není zanesen (v souboru)
                    DataRowView[] drvObjektUzivatelPrirazeni = dvObjektUzivatelKeyObjekt.FindRows(objektId);
                    // Only links of users who appear in the file are candidates for deletion, so
                    // links of database users absent from the file stay. For example, if the file
                    // lists users 0 and 2 for a code and the database links it to the users of 0
                    // and 1 plus a user not in the file, the link for 2 is inserted, the link for
                    // 1 is deleted, and the other two stay.
                    foreach (DataRowView drvVazbaObjektUzivatel in drvObjektUzivatelPrirazeni)
                    {
                        // jde o uživatele ,ktetý je v tabulce v imp. souboru zanesen
                        if (this.usersXmlId.ContainsValue((Guid)drvVazbaObjektUzivatel["cUzivatel_id"]))
                        {
                            // tento uživatel je pomocí Id zaznamenán v importním souboru
                            int userFileId = this.usersIdXml[(Guid)drvVazbaObjektUzivatel["cUzivatel_id"]];
                            // pokud v importním souboru není záznam o tom že daný uživatel je obsahován v tabulce pro daný element
                            if (node.SelectNodes("U[@id=" + userFileId + "]").Count < 1)
                                // určité user nesmí v aktuální agendě/roce pro rozpocotoveho opatření ( a potažmo na kapitole, která taky mazací parmaetr má pracovat) pracovat
                                // uzivatele je nutné odebrat
                                // do seznamu pro smazání uživatele přidáme objekt vztahu uzivatel-element
                                list2delete.Add((Guid)drvVazbaObjektUzivatel["id"]);



                        }

                    }
                }



            }

            //uložení
            foreach (SmallBaseObject bo in list2insert)
                try
                {
                    // All inserts run before any delete. A failed save logs the object's property
                    // values and rethrows, which reaches the constructor's catch and rolls back
                    // the transaction.
                    bo.ServerSave();
                }
                catch 
                {
                    this.protocol.AddToProtocol("Chyba při pokusu o uložení " + elementName + " detail: " + smallBaseObjectToString(bo));
                    throw;
                }
            

            //výmaz
            foreach (Guid gSmallBaseObjectId in list2delete)
                deleteObject.ServerDelete(gSmallBaseObjectId.ToString());
            


        }


        



        /// <summary>
        /// Builds "Name:value;" for each public property using reflection. It is used only for the
        /// save-failure log, and a property getter that throws would throw from here.
        /// </summary>
        private string smallBaseObjectToString(SmallBaseObject baseObject)
        {
            string result = "";
            PropertyInfo[] pi = baseObject.GetType().GetProperties();
            foreach (PropertyInfo prop in pi)
                result += prop.Name + ":" + prop.GetValue(baseObject, null) + ";";

            return result;
        }


    }





    /// <summary>
    /// Marked Serializable so it can be returned from the server method with the protocol text and
    /// the captured exception.
    /// </summary>
    [Serializable]
    public class UzivatelImportResult
    {


        string protocol;
        Exception error;

        public string Protocol
        {
            get { return protocol; }
            set { protocol = value; }
        }

        public Exception Error
        {
            get { return error; }
            set { error = value; }
        }

        /// <summary>
        /// Adds a timestamped line with no prefix.
        /// </summary>
        public void AddToProtocol(string text)
        {

            this.addTextToProtocol("" , text);
        }

        /// <summary>
        /// Each line starts with the server time as HH:mm:ss.ff. A non-empty prefix is followed by
        /// " : ", so prefix "CHYBA" and text "x" give "&lt;time&gt; CHYBA : x".
        /// </summary>
        public void addTextToProtocol(string prefix, string text)
        {
            this.Protocol += ServerInfo.Now.ToString("HH:mm:ss.ff") + " " + (!String.IsNullOrEmpty(prefix) ? prefix + " : " : "") + text + Environment.NewLine;
        }

        /// <summary>
        /// Incremented by AddErrorToProtocol, which is called for each unmatched code and once by
        /// the import's catch block.
        /// </summary>
        int errorCnt = 0;
        public int ErrorCnt { get { return this.errorCnt; } }
        

        int warningsCnt = 0;
        public int WarningsCnt { get { return this.warningsCnt; } }

        /// <summary>
        /// Increments the warning count before the line is written with the VAROVÁNÍ prefix.
        /// </summary>
        public void AddWarningToProtocol(string text)
        {
            warningsCnt++;
            this.addTextToProtocol("VAROVÁNÍ" , text);
        }

        /// <summary>
        /// Increments the error count before the line is written with the CHYBA prefix.
        /// </summary>
        public void AddErrorToProtocol(string text)
        {
            errorCnt++;
            this.addTextToProtocol("CHYBA", text);
        }



        /// <summary>
        /// Adds a line of equals signs with no timestamp, to separate the import phases in the
        /// protocol.
        /// </summary>
        public void AddSeparator()
        {
            Protocol += "==============================" + System.Environment.NewLine;
        }
        
    }

}

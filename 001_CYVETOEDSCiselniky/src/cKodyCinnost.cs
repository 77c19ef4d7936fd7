/*
 * Maps one row of the _eKodyCinnost table to an object whose columns are DB-typed fields, each
 * behind a property that checks read and write rights by column name. Rows come in through
 * FillPropertiesFromDataRowAfterLoadMDA and go out through FillDataRowFromPropertiesBeforeSaveMDA;
 * both touch the fields directly, not the checked properties. Save and hard delete each run in one
 * transaction: the local operation, then propagation to the other EDS databases, then commit, then
 * raising two cache version keys. The static query helpers turn a lambda into SQL WHERE text and
 * pass it to base-class loaders on a short-lived instance built from the session id. ParentID
 * exposes eKodyCinnost_id so records can be arranged as a tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using CYVETO.Sys;
using CYVETO.CYVETOFramework;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.EDS;
using CYVETO.EDS.Base;
using CYVETO.Sys.SQLUtils;

/* 
*
* @fullname = Systémové požadavky na kódy činností v ISPROFIN (isp_eKodyCinnost)
* @summary = Systémové požadavky na kódy činností v ISPROFIN (isp_eKodyCinnost)
*/
namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Systémové požadavky na kódy činností v ISPROFIN (isp_eKodyCinnost)
    /// </summary>
    [Serializable]
    
    public class cKodyCinnost : cIsprofinCommunication, IPlatnostOdDo, ITreeParent
    {
        #region SERVER

        /// <summary>
        /// Server - hard delete v transakci, smazání se propíše do dalších EDS databází.
        /// </summary>
        public override void ServerHardDelete(string guid)
        {
            // Hard delete follows the same order as save: local delete, then the same delete in
            // the other EDS databases, then commit. Any exception rolls back both and is rethrown
            // unchanged. Like save, delete raises both cache versions after the commit.
            this.BeginTransaction();
            try
            {
                // The same guid, not this.ID, is passed on to the propagation call, so the row is
                // deleted by that key in every database.
                base.ServerHardDelete(guid);
                EDSCiselnikyUtils.PropsatDoDalsichEDSDb(guid, this.SQLObjectName, this.SessionId);
                this.CommitTransaction();
                CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("eKodyCinnostClasik");
                CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyCinnost");
            }
            catch 
            {    
                this.RollbackTransaction();
                throw;
            }    
        }

        /// <summary>
        /// Save path: fill defaults for three flag columns, save locally, propagate by this.ID,
        /// commit, then raise the cache versions "eKodyCinnostClasik" and "_eKodyCinnost". Any
        /// exception rolls back and is rethrown unchanged, as in ServerHardDelete.
        /// </summary>
        public override void ServerSave()
        {
            this.BeginTransaction();
            try
            {
                // Defaults are written to the backing fields, so no write-right check applies.
                // Example: a new record with profilujici and prurezovy unset is saved with "N",
                // and with identifikacniUdaje unset it is saved with "A". These values stay on the
                // object even if the transaction later rolls back.
                if (profilujici.IsNull)
                    profilujici = "N";

                if (prurezovy.IsNull)
                    prurezovy = "N";

                if (identifikacniUdaje.IsNull)
                    identifikacniUdaje = "A";

                // The defaults are set before this call so the saved values include them.
                base.ServerSave();
                // this.ID is read only after base.ServerSave returns, so propagation gets whatever
                // ID the object holds once the local save has finished.
                EDSCiselnikyUtils.PropsatDoDalsichEDSDb(this.ID, this.SQLObjectName, this.SessionId);
                // The commit comes only after both the local save and the propagation succeed. A
                // failure in either goes to the catch block and undoes both.
                this.CommitTransaction();

                CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("eKodyCinnostClasik");
                CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyCinnost");
            }
            catch 
            {    
                this.RollbackTransaction();
                throw;
            }            
        }
                
        #endregion

        #region KONSTRUKTORY

        /// <summary>
        /// Only reachable inside the class, so outside code must always supply a session id.
        /// </summary>
        private cKodyCinnost() : base() { }
        
        /// <summary>
        /// sId goes to the base class. Every static helper below builds a throwaway instance this
        /// way just to reach the instance loaders and SQLObjectName.
        /// </summary>
        public cKodyCinnost(DBGuid sId)
            :
            base(sId) { }

        #endregion

        #region IceObject - MDA
        /// <summary>
        /// GetRecordsCount uses this name as the object to count from, and save and delete hand it
        /// to the propagation call. It is also one of the two cache version keys raised after
        /// commit.
        /// </summary>
        public override string SQLObjectName
        {
            //Název objektu musí sedět s názvem v IS DB (pozor na mezery mezi slovy)! V názvech objektů nesmí být mezery.
            get { return "_eKodyCinnost"; }
        }

        /// <summary>
        /// Forwards to the generic base method with this class's Properties enum, so callers name
        /// only the columns they want copied from the row.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            SetPropertiesFromDataRow<Properties>(dr, propertiesToSet); //nastavit vlastnosti potomků
        }

        /// <summary>
        /// Nacita pouze properties, ktere jsou nacteny z MDA (načten z databáze. Příkaz select * from ))
        /// </summary>
        /// <param name="dr"></param>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            //Tady se uvádějí vlastnosti, ze kterých se skládá tabulka v IS DB - název musí odpovídat
            kod = dr["kod"].ToString();
            // Fields are assigned directly, so loading is not blocked by missing read or write
            // rights. Every column goes through ToString: a DBNull cell becomes an empty string,
            // and the Guid, int and date fields are built from that text.
            charakter = dr["charakter"].ToString();
            popis = dr["popis"].ToString();
            cilVlady = dr["cilVlady"].ToString();
            zavaznost = dr["zavaznost"].ToString();
            prurezovy = dr["prurezovy"].ToString();
            profilujici = dr["profilujici"].ToString();
            identifikacniUdaje = dr["identifikacniUdaje"].ToString();
            bilance = dr["bilance"].ToString();
            indikatory = dr["indikatory"].ToString();
            parametry = dr["parametry"].ToString();
            harmonogram = dr["harmonogram"].ToString();
            // The chapter reference is a DBGuid built from the cell's text form.
            eKodyKapitola_id = dr["eKodyKapitola_id"].ToString();
            druh = dr["druh"].ToString();
            
            // The parent record's id; ParentID returns its text, which is how records link into a
            // tree.
            eKodyCinnost_id = dr["eKodyCinnost_id"].ToString();	
            // The hierarchy level is a DBInt built from the cell's text.
            urovenHierarchie = dr["urovenHierarchie"].ToString();
            // Both validity dates are rebuilt from the text form of their cells.
            platnostOd = dr["platnostOd"].ToString();
            platnostDo = dr["platnostDo"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            //Tady se uvádějí vlastnosti, ze kterých se skládá tabulka v IS DB - název musí odpovídat
            dr["kod"] = kod.Value;
            // Each cell gets the raw .Value of the field, not the access-checked property. A value
            // the caller could not read is therefore still written back as stored.
            dr["charakter"] = charakter.Value;
            dr["popis"] = popis.Value;
            dr["cilVlady"] = cilVlady.Value;
            dr["zavaznost"] = zavaznost.Value;
            dr["prurezovy"] = prurezovy.Value;
            dr["profilujici"] = profilujici.Value;
            dr["identifikacniUdaje"] = identifikacniUdaje.Value;
            dr["bilance"] = bilance.Value;
            dr["indikatory"] = indikatory.Value;
            dr["parametry"] = parametry.Value;
            dr["harmonogram"] = harmonogram.Value;
            dr["eKodyKapitola_id"] = eKodyKapitola_id.Value;
            dr["druh"] = druh.Value;

            // The parent link is saved the same way as the other columns, with no check that the
            // referenced row exists.
            dr["eKodyCinnost_id"] = eKodyCinnost_id.Value;	
            dr["urovenHierarchie"] = urovenHierarchie.Value;
            dr["platnostOd"] = platnostOd.Value;
            dr["platnostDo"] = platnostDo.Value;
        }
        #endregion

        #region IceObject - swch definice

        /// <summary>
        /// A constant true for every instance of this type.
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        #endregion

        #region LOAD a další API
        public static List<cKodyCinnost> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            // The instance exists only to carry sId into the generic loader. _where and _addp are
            // passed on unchanged.
            return new cKodyCinnost(sId).LoadToList<cKodyCinnost>(_where, _addp);
        }

        /// <summary>
        /// Tuto metodu je dobré používat. Výhoda skrze Expressions je, že zaručují silnější bezpečnost, kontrolu parametrů a lepší dostupnost pomocí intellisense.
        /// Není nutné pozouvat, ve WHERE parametru je AND na začátku a ne při spojení se slovem WHERE
        /// </summary>
        public static List<cKodyCinnost> LoadToList(DBGuid sId, Expression<Func<cKodyCinnost, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            // The visitor gets sId as well as the expression and returns the WHERE fragment that
            // the other overload takes as plain text.
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            return new cKodyCinnost(sId).LoadToList<cKodyCinnost>(_where, _addp);
        }

        public static int GetRecordsCount(DBGuid sId, Expression<Func<cKodyCinnost, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            // The count is a SELECT COUNT on SQLObjectName with the same WHERE, so no rows are
            // loaded into objects.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cKodyCinnost(sId).SQLObjectName, sId, _where, parameters);
        }

        public static bool ExistsRecords(DBGuid sId, Expression<Func<cKodyCinnost, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // Runs the full count and compares it with zero: a count of 3 gives true, 0 gives
            // false.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        public static cKodyCinnost GetSingleOrNull(DBGuid sId, Expression<Func<cKodyCinnost, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            // The optional message text goes to the base GetSingleOrNull unchanged, together with
            // the translated WHERE.
            return new cKodyCinnost(sId).GetSingleOrNull<cKodyCinnost>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        public static cKodyCinnost GetSingle(DBGuid sId, Expression<Func<cKodyCinnost, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            // Same translation as GetSingleOrNull, and both optional message texts go to the base
            // GetSingle unchanged.
            return new cKodyCinnost(sId).GetSingle<cKodyCinnost>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        #endregion

        #region CYVETOExpressions
        
        /// <summary>
        /// Při použití v CYVETOExpressionVisitorForLouadToList se zvolí tento sloupec z tabulky
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            // Returns the constant true when called directly.
            return true;
        }
        #endregion

        #region ITreeParent Members

        public virtual string ParentID
        {
            // Reads the field, not the EKodyCinnost_id property, so the parent id is returned even
            // when the caller has no read right on that column. It is virtual, so derived types
            // can supply another parent key.
            get { return this.eKodyCinnost_id.ToString(); }
        }
        #endregion
        #region PROPERTIES

        /// <summary>
        /// Property - jen výčet vlastností.
        /// </summary>
        public enum Properties
        {
            /// <summary>
            /// The members follow the properties in declaration order, with ID first;
            /// SetPropertiesFromDataRow uses them to choose which columns to copy.
            /// </summary>
            ID,
            Kod,
            Charakter,
            Popis,
            CilVlady,
            Zavaznost,
            Prurezovy,
            Profilujici,
            IdentifikacniUdaje,
            Bilance,
            Indikatory,
            Parametry,
            Harmonogram,
            EKodyKapitola_id,
            Druh,
            EKodyCinnost_id,
            UrovenHierarchie,
            PlatnostOd,
            PlatnostDo
        }

        /// <summary>
        /// Setter pattern shared by every property below: it throws only when the write right is
        /// missing, the value is not the AccessDeny sentinel, and the value differs from the
        /// current one. The &amp; operators are not short-circuit, so all three operands are always
        /// evaluated. Example: with no read or write right, Kod = Kod reads AccessDeny, passes it
        /// back, does not throw and assigns nothing.
        /// </summary>
        [MDAAttribute(Name = "kod")]
        public DBString Kod
        {
            set
            {
                if (!IsAccessWrite("kod") & value != DBString.AccessDeny & !kod.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyCinnost/kod)");

                // The right is checked again, so a value that was let through (equal to the
                // current one, or AccessDeny) is dropped silently when writing is not allowed.
                if (IsAccessWrite("kod"))
                    this.kod = value;
            }
            get
            {
                // Without a read right the caller gets the AccessDeny sentinel, not null and not
                // an exception.
                if (IsAccessRead("kod"))
                    return this.kod;
                else
                    return DBString.AccessDeny;
            }
        }
        /// <summary>
        /// The raw value; load, save and the ServerSave defaults use it directly, bypassing the
        /// checks above.
        /// </summary>
        private DBString kod;

        [MDAAttribute(Name = "charakter")]
        public DBString Charakter
        {
            set
            {
                // Same rule as Kod: setting the current value or AccessDeny without a write right
                // is ignored, not rejected.
                if (!IsAccessWrite("charakter") & value != DBString.AccessDeny & !charakter.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyCinnost/charakter)");

                if (IsAccessWrite("charakter"))
                    this.charakter = value;
            }
            get
            {
                if (IsAccessRead("charakter"))
                    return this.charakter;
                else
                    return DBString.AccessDeny;
            }
        }
        private DBString charakter;

        [MDAAttribute(Name = "popis")]
        public DBString Popis
        {
            set
            {
                // The right name and the message both use the column name "popis", so the
                // properties stay tied to the table columns.
                if (!IsAccessWrite("popis") & value != DBString.AccessDeny & !popis.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyCinnost/popis)");

                if (IsAccessWrite("popis"))
                    this.popis = value;
            }
            get
            {
                if (IsAccessRead("popis"))
                    return this.popis;
                else
                    return DBString.AccessDeny;
            }
        }
        private DBString popis;

        [MDAAttribute(Name = "cilVlady")]
        public DBString CilVlady
        {
            set
            {
                // Write right is checked for the "cilVlady" column; any other differing value
                // without that right throws OnlyInformationException.
                if (!IsAccessWrite("cilVlady") & value != DBString.AccessDeny & !cilVlady.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyCinnost/cilVlady)");

                if (IsAccessWrite("cilVlady"))
                    this.cilVlady = value;
            }
            get
            {
                if (IsAccessRead("cilVlady"))
                    return this.cilVlady;
                else
                    return DBString.AccessDeny;
            }
        }
        private DBString cilVlady;
        [MDAAttribute(Name = "zavaznost")]
        public DBString Zavaznost
        {
            set
            {
                // The Equals comparison uses the private field, so it compares against the stored
                // value even when the caller cannot read it.
                if (!IsAccessWrite("zavaznost") & value != DBString.AccessDeny & !zavaznost.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyCinnost/zavaznost)");

                if (IsAccessWrite("zavaznost"))
                    this.zavaznost = value;
            }
            get
            {
                if (IsAccessRead("zavaznost"))
                    return this.zavaznost;
                else
                    return DBString.AccessDeny;
            }
        }
        private DBString zavaznost;

        /// <summary>
        /// ServerSave sets this field to "N" when it is null, even if the caller has no write right
        /// here.
        /// </summary>
        [MDAAttribute(Name = "prurezovy")]
        public DBString Prurezovy
        {
            set
            {
                if (!IsAccessWrite("prurezovy") & value != DBString.AccessDeny & !prurezovy.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyCinnost/prurezovy)");

                if (IsAccessWrite("prurezovy"))
                    this.prurezovy = value;
            }
            get
            {
                if (IsAccessRead("prurezovy"))
                    return this.prurezovy;
                else
                    return DBString.AccessDeny;
            }
        }
        private DBString prurezovy;

        [MDAAttribute(Name = "profilujici")]
        public DBString Profilujici
        {
            set
            {
                // Same pattern; ServerSave sets the field to "N" when it is null before saving.
                if (!IsAccessWrite("profilujici") & value != DBString.AccessDeny & !profilujici.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyCinnost/profilujici)");

                if (IsAccessWrite("profilujici"))
                    this.profilujici = value;
            }
            get
            {
                if (IsAccessRead("profilujici"))
                    return this.profilujici;
                else
                    return DBString.AccessDeny;
            }
        }
        private DBString profilujici;

        /// <summary>
        /// Unlike the other two flags, ServerSave's default for this column is "A".
        /// </summary>
        [MDAAttribute(Name = "identifikacniUdaje")]
        public DBString IdentifikacniUdaje
        {
            set
            {
                if (!IsAccessWrite("identifikacniUdaje") & value != DBString.AccessDeny & !identifikacniUdaje.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyCinnost/identifikacniUdaje)");

                if (IsAccessWrite("identifikacniUdaje"))
                    this.identifikacniUdaje = value;
            }
            get
            {
                if (IsAccessRead("identifikacniUdaje"))
                    return this.identifikacniUdaje;
                else
                    return DBString.AccessDeny;
            }
        }
        private DBString identifikacniUdaje;

        [MDAAttribute(Name = "bilance")]
        public DBString Bilance
        {
            set
            {
                // Same access pattern for the "bilance" column.
                if (!IsAccessWrite("bilance") & value != DBString.AccessDeny & !bilance.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyCinnost/bilance)");

                if (IsAccessWrite("bilance"))
                    this.bilance = value;
            }
            get
            {
                if (IsAccessRead("bilance"))
                    return this.bilance;
                else
                    return DBString.AccessDeny;
            }
        }
        private DBString bilance;

        [MDAAttribute(Name = "indikatory")]
        public DBString Indikatory
        {
            set
            {
                // Same access pattern for the "indikatory" column.
                if (!IsAccessWrite("indikatory") & value != DBString.AccessDeny & !indikatory.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyCinnost/indikatory)");

                if (IsAccessWrite("indikatory"))
                    this.indikatory = value;
            }
            get
            {
                if (IsAccessRead("indikatory"))
                    return this.indikatory;
                else
                    return DBString.AccessDeny;
            }
        }
        private DBString indikatory;

        [MDAAttribute(Name = "parametry")]
        public DBString Parametry
        {
            set
            {
                // Same access pattern for the "parametry" column.
                if (!IsAccessWrite("parametry") & value != DBString.AccessDeny & !parametry.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyCinnost/parametry)");

                if (IsAccessWrite("parametry"))
                    this.parametry = value;
            }
            get
            {
                if (IsAccessRead("parametry"))
                    return this.parametry;
                else
                    return DBString.AccessDeny;
            }
        }
        private DBString parametry;

        [MDAAttribute(Name = "harmonogram")]
        public DBString Harmonogram
        {
            set
            {
                // Same access pattern for the "harmonogram" column.
                if (!IsAccessWrite("harmonogram") & value != DBString.AccessDeny & !harmonogram.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyCinnost/harmonogram)");

                if (IsAccessWrite("harmonogram"))
                    this.harmonogram = value;
            }
            get
            {
                if (IsAccessRead("harmonogram"))
                    return this.harmonogram;
                else
                    return DBString.AccessDeny;
            }
        }
        private DBString harmonogram;

        /// <summary>
        /// The DBGuid version of the pattern, using DBGuid.AccessDeny as the sentinel in both
        /// setter and getter.
        /// </summary>
        [MDAAttribute(Name = "eKodyKapitola_id")]
        public DBGuid EKodyKapitola_id
        {
            set
            {
                if (!IsAccessWrite("eKodyKapitola_id") & value != DBGuid.AccessDeny & !eKodyKapitola_id.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyCinnost/eKodyKapitola_id)");

                if (IsAccessWrite("eKodyKapitola_id"))
                    this.eKodyKapitola_id = value;
            }
            get
            {
                if (IsAccessRead("eKodyKapitola_id"))
                    return this.eKodyKapitola_id;
                else
                    return DBGuid.AccessDeny;
            }
        }
        private DBGuid eKodyKapitola_id;

        [MDAAttribute(Name = "druh")]
        public DBString Druh
        {
            set
            {
                // Same access pattern for the "druh" column.
                if (!IsAccessWrite("druh") & value != DBString.AccessDeny & !druh.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyCinnost/druh)");

                if (IsAccessWrite("druh"))
                    this.druh = value;
            }
            get
            {
                if (IsAccessRead("druh"))
                    return this.druh;
                else
                    return DBString.AccessDeny;
            }
        }
        private DBString druh;



        /// <summary>
        /// Setting this moves the record under another parent; ParentID reflects the change at once
        /// because it reads the field.
        /// </summary>
        [MDAAttribute(Name = "eKodyCinnost_id")]
        public DBGuid EKodyCinnost_id
        {
            set
            {
                if (!IsAccessWrite("eKodyCinnost_id") & value != DBGuid.AccessDeny & !eKodyCinnost_id.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyCinnost/eKodyCinnost_id)");

                if (IsAccessWrite("eKodyCinnost_id"))
                    this.eKodyCinnost_id = value;
            }
            get
            {
                if (IsAccessRead("eKodyCinnost_id"))
                    return this.eKodyCinnost_id;
                else
                    return DBGuid.AccessDeny;
            }
        }
        private DBGuid eKodyCinnost_id;

        /// <summary>
        /// The DBInt version of the pattern, using DBInt.AccessDeny as the sentinel.
        /// </summary>
        [MDAAttribute(Name = "urovenHierarchie")]
        public DBInt UrovenHierarchie
        {
            set
            {
                if (!IsAccessWrite("urovenHierarchie") & value != DBInt.AccessDeny & !urovenHierarchie.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyCinnost/urovenHierarchie)");

                if (IsAccessWrite("urovenHierarchie"))
                    this.urovenHierarchie = value;
            }
            get
            {
                if (IsAccessRead("urovenHierarchie"))
                    return this.urovenHierarchie;
                else
                    return DBInt.AccessDeny;
            }
        }
        private DBInt urovenHierarchie;

        /// <summary>
        /// The DBDateTime version of the pattern; together with PlatnostDo it holds the date range
        /// the record is marked valid for, with no check here that Od comes before Do.
        /// </summary>
        [MDAAttribute(Name = "platnostOd")]
        public DBDateTime PlatnostOd
        {
            set
            {
                if (!IsAccessWrite("platnostOd") & value != DBDateTime.AccessDeny & !platnostOd.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyCinnost/platnostOd)");

                if (IsAccessWrite("platnostOd"))
                    this.platnostOd = value;
            }
            get
            {
                if (IsAccessRead("platnostOd"))
                    return this.platnostOd;
                else
                    return DBDateTime.AccessDeny;
            }
        }
        private DBDateTime platnostOd;

        [MDAAttribute(Name = "platnostDo")]
        public DBDateTime PlatnostDo
        {
            set
            {
                // Same rule as PlatnostOd: a date different from the current one, set without a
                // write right, throws.
                if (!IsAccessWrite("platnostDo") & value != DBDateTime.AccessDeny & !platnostDo.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyCinnost/platnostDo)");

                if (IsAccessWrite("platnostDo"))
                    this.platnostDo = value;
            }
            get
            {
                if (IsAccessRead("platnostDo"))
                    return this.platnostDo;
                else
                    return DBDateTime.AccessDeny;
            }
        }
        /// <summary>
        /// Stored like the other fields; a date loaded from an empty cell is built from an empty
        /// string.
        /// </summary>
        private DBDateTime platnostDo;

        #endregion
    }
}

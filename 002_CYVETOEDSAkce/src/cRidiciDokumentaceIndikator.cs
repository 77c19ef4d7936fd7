#region Using

using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.Sys.SQLUtils;
using System.Collections.Generic;
using CYVETO.EDS.Base;
using System.Linq.Expressions;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
#endregion

namespace CYVETO.EDS.Akce
{
    #region Enumeration

    /// <summary>
    /// This is a serializable record of one indicator row. Every public property is filtered by
    /// per-column read and write rights for the session given at construction.
    /// </summary>
    [Serializable]
    public class cRidiciDokumentaceIndikator : cIsprofinCommunication
    {
        #region enum - Properties
    
        /// <summary>
        /// Member names mirror the fields and columns one to one. SetPropertiesFromDataRow uses
        /// them to choose which values to fill, so renaming a member breaks that mapping.
        /// </summary>
        public enum Properties
        {
            ID,
            KodRadku,
            IndikatorNazev,
            IndikatorTyp,
            MernaJednotka,
            Zdroj,
            VychoziHodnota,
            CilovaHodnota,
            DatumCiloveHodnoty,
            ERidiciDokumentace_id,
            HashbyteCol,
            MernaJednotkaSkutecne,
            MernaJednotkaVyhovuje,
            VychoziHodnotaSkutecne,
            VychoziHodnotaVyhovuje,
            CilovaHodnotaSkutecne,
            CilovaHodnotaVyhovuje,
            DatumCiloveHodnotySkutecne,
            DatumCiloveHodnotyVyhovuje,
        }
        #endregion

        #region VarObject

        private DBString kodRadku;
        private DBString indikatorNazev;
        private DBString indikatorTyp;
        private DBString mernaJednotka;
        private DBString zdroj;
        private DBDecimal vychoziHodnota;
        private DBDecimal cilovaHodnota;
        private DBDateTime datumCiloveHodnoty;
        private DBGuid eRidiciDokumentace_id;
        private DBString hashbyteCol;
        private DBString mernaJednotkaSkutecne;
        private DBString mernaJednotkaVyhovuje;
        private DBDecimal vychoziHodnotaSkutecne;
        private DBString vychoziHodnotaVyhovuje;
        private DBDecimal cilovaHodnotaSkutecne;
        private DBString cilovaHodnotaVyhovuje;
        private DBDateTime datumCiloveHodnotySkutecne;
        private DBString datumCiloveHodnotyVyhovuje;
        #endregion

        #region Constructor

        /// <summary>
        /// Keeping the parameterless constructor private means outside code must supply a session
        /// id, which the read and write right checks depend on.
        /// </summary>
        private cRidiciDokumentaceIndikator() : base() { }

        /// <summary>
        /// sId is the session whose rights IsAccessRead and IsAccessWrite are evaluated against for
        /// every property.
        /// </summary>
        public cRidiciDokumentaceIndikator(DBGuid sId) : base(sId) { }

        #endregion

        #region Reflection metody
        /// <summary>
        /// Získání jména SQL
        /// </summary>
        public override string SQLObjectName
        {
            // Both loading and GetRecordsCount use this object name, so changing it redirects
            // every query of this class.
            get { return "_eRidiciDokumentaceIndikator"; }
        }

        /// <summary>
        /// Nastavit vlastnosti popřípadně konkrétní vlastnosti z DataRow
        /// </summary>
        /// <param name="dr">DataRow od kterého se nastaví vlastnosti</param>
        /// <param name="propertiesToSet">Vlastnosti, které se mají do objektu načíst</param>
        public void SetPropertiesFromDataRow(DataRow dr, params cRidiciDokumentaceIndikator.Properties[] propertiesToSet)
        {
            // Only the listed properties are filled from dr. The rest keep their current values.
            SetPropertiesFromDataRow<cRidiciDokumentaceIndikator.Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// Naplnění vlastností z DataRow
        /// </summary> 
        /// <param name="dr">DataRow ze kterého se načítají data pro naplnění vlastností</param>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Every column is read through ToString and converted by the DB types, so a DBNull
            // column arrives as an empty string. How that empty string maps to a DBDecimal,
            // DBDateTime or DBGuid is decided by those types. The column names here must match the
            // ones used in FillDataRowFromPropertiesBeforeSaveMDA and the right checks.
            this.kodRadku = dr["kodRadku"].ToString();
            this.indikatorNazev = dr["indikatorNazev"].ToString();
            this.indikatorTyp = dr["indikatorTyp"].ToString();
            this.mernaJednotka = dr["mernaJednotka"].ToString();
            this.zdroj = dr["zdroj"].ToString();
            this.vychoziHodnota = dr["vychoziHodnota"].ToString();
            this.cilovaHodnota = dr["cilovaHodnota"].ToString();
            this.datumCiloveHodnoty = dr["datumCiloveHodnoty"].ToString();
            this.eRidiciDokumentace_id = dr["eRidiciDokumentace_id"].ToString();
            // This is the only way hashbyteCol gets a value, because the property exposes no
            // setter.
            this.hashbyteCol = dr["hashbyteCol"].ToString();
            this.mernaJednotkaSkutecne = dr["mernaJednotkaSkutecne"].ToString();
            this.mernaJednotkaVyhovuje = dr["mernaJednotkaVyhovuje"].ToString();
            this.vychoziHodnotaSkutecne = dr["vychoziHodnotaSkutecne"].ToString();
            this.vychoziHodnotaVyhovuje = dr["vychoziHodnotaVyhovuje"].ToString();
            this.cilovaHodnotaSkutecne = dr["cilovaHodnotaSkutecne"].ToString();
            this.cilovaHodnotaVyhovuje = dr["cilovaHodnotaVyhovuje"].ToString();
            this.datumCiloveHodnotySkutecne = dr["datumCiloveHodnotySkutecne"].ToString();
            this.datumCiloveHodnotyVyhovuje = dr["datumCiloveHodnotyVyhovuje"].ToString();
        }

        /// <summary>
        /// Naplnění dat do updatovaného datasetu přímo před uložením z vlastností objektu
        /// </summary> 
        /// <param name="dr">Datarow pro aktualizaci</param>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // The fields are read through .Value directly, bypassing the property getters. A field
            // the session cannot read is therefore still written with its stored value, not with
            // the AccessDeny marker.
            dr["kodRadku"] = this.kodRadku.Value;
            dr["indikatorNazev"] = this.indikatorNazev.Value;
            dr["indikatorTyp"] = this.indikatorTyp.Value;
            dr["mernaJednotka"] = this.mernaJednotka.Value;
            dr["zdroj"] = this.zdroj.Value;
            dr["vychoziHodnota"] = this.vychoziHodnota.Value;
            dr["cilovaHodnota"] = this.cilovaHodnota.Value;
            dr["datumCiloveHodnoty"] = this.datumCiloveHodnoty.Value;
            dr["eRidiciDokumentace_id"] = this.eRidiciDokumentace_id.Value;
            // hashbyteCol is loaded but never copied back here, and HashbyteCol has no setter, so
            // the stored value is only ever read by this class.
            dr["mernaJednotkaSkutecne"] = this.mernaJednotkaSkutecne.Value;
            dr["mernaJednotkaVyhovuje"] = this.mernaJednotkaVyhovuje.Value;
            dr["vychoziHodnotaSkutecne"] = this.vychoziHodnotaSkutecne.Value;
            dr["vychoziHodnotaVyhovuje"] = this.vychoziHodnotaVyhovuje.Value;
            dr["cilovaHodnotaSkutecne"] = this.cilovaHodnotaSkutecne.Value;
            dr["cilovaHodnotaVyhovuje"] = this.cilovaHodnotaVyhovuje.Value;
            dr["datumCiloveHodnotySkutecne"] = this.datumCiloveHodnotySkutecne.Value;
            dr["datumCiloveHodnotyVyhovuje"] = this.datumCiloveHodnotyVyhovuje.Value;
        }
        #endregion

        #region Vlastnosti

        /// <summary>
        /// Indikace, zda objekt patří do modelu a je tedy aktualizovatelný. Má se zda se z datasetu sebral i ten update. 
        /// Dvojice update ne/ano výchozi je true.
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
            // Always true, so the object is treated as part of the model and as updatable on save.
            get { return true; }
        }

        #region Inicializace

        #region LoadToList

        /// <summary>
        /// Metoda pro načtení dat
        /// </summary>
        /// <param name="sId">Identifikátor session, kdy na základě ní se určuje, zda ma uživatel právo číst data z daného účetního období</param>
        /// <param name="_where">WHERE jako text, které se má použít pro načtení dat, bez slova WHERE</param>
        /// <param name="_addp">Parametry pro načítání</param>
        public static List<cRidiciDokumentaceIndikator> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            // A throwaway instance carries sId into the generic loader. A null _where passes no
            // WHERE text to that loader.
            return new cRidiciDokumentaceIndikator(sId).LoadToList<cRidiciDokumentaceIndikator>(_where, _addp);
        }

        /// <summary>
        /// Metoda pro načtení dat
        /// </summary>
        /// <param name="sId">Identifikátor session, kdy na základě ní se určuje, zda ma uživatel právo číst data z daného účetního období</param>
        /// <param name="dataTable">Datová tabulka, které je ji načtena data</param>
        public static List<cRidiciDokumentaceIndikator> LoadToList(DBGuid sId, DataTable dataTable)
        {
            // Rows come from the given table, not from the database. The sId instance still
            // supplies the session for right checks.
            return new cRidiciDokumentaceIndikator(sId).LoadToList<cRidiciDokumentaceIndikator>(dataTable);
        }

        /// <summary>
        /// Metoda pro načtení dat
        /// </summary>
        /// <param name="sId">Identifikátor session, kdy na základě ní se určuje, zda ma uživatel právo číst data z daného účetního období</param>
        /// <param name="expression">Expression pro načtení dat</param>
        /// <param name="_addp">Parametry pro načítání</param>
        public static List<cRidiciDokumentaceIndikator> LoadToList(DBGuid sId, Expression<Func<cRidiciDokumentaceIndikator, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            // The expression is turned into SQL WHERE text together with sId before loading, so
            // only members the translator understands can appear in it.
            return new cRidiciDokumentaceIndikator(sId).LoadToList<cRidiciDokumentaceIndikator>(CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId), _addp);
        }
        #endregion

        #region GetRecordsCount

        /// <summary>
        /// Metoda pro získání počtu záznamů
        /// </summary>
        /// <param name="sId">ID session. Kvůli případné akreditaci a jejímu zjištěni zda ano/ne</param>
        /// <param name="expression">Expression pro načítání dat</param>
        /// <param name="parameters">Parametry pro načítání dat</param>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cRidiciDokumentaceIndikator, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // The same translation is used as in LoadToList, so a count matches the rows that
            // LoadToList would return for the same expression and parameters.
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Only the count is fetched from the object named by SQLObjectName. No rows are
            // materialised.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cRidiciDokumentaceIndikator(sId).SQLObjectName, sId, where, parameters);
        }

        /// <summary>
        /// Metoda pro zjištění zda existuje alespoň jeden záznam
        /// </summary>
        /// <param name="sId">ID session. Kvůli případné akreditaci a jejímu zjištěni zda ano/ne</param>
        /// <param name="expression">Expression pro načítání dat</param>
        /// <param name="parameters">Parametry pro načítání dat</param>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cRidiciDokumentaceIndikator, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // This runs a full count rather than stopping at the first match. A count of zero
            // means false.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        #endregion

        #region GetSingle

        /// <summary>
        /// Načte číselník v tenkém adařeném provedení pouze podle předaného výrazu a pokud více záznamů ukončí chybou
        /// </summary>
        /// <param name="sId">Identifikátor session</param>
        /// <param name="expression">Výraz na WHERE část</param>
        /// <param name="parameters">Parametry pro načítání dat</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Nepovinný text za jakýchkoliv okolností pokud načte více jak jeden záznam (neřeší se zda es jedná o vazbu v host)</param>
        /// <returns>Vrací načtený objekt z číselníku nebo vyhodí chybu za jakýchkoliv okolností pokud více záznamů (neřeší se zda es jedná o vazbu v host)</returns>
        public static cRidiciDokumentaceIndikator GetSingleOrNull(DBGuid sId, Expression<Func<cRidiciDokumentaceIndikator, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // When there are no matches this returns null. When there is more than one match it
            // fails, optionally with the given message text.
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cRidiciDokumentaceIndikator(sId).GetSingleOrNull<cRidiciDokumentaceIndikator>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Načte číselník v tenkém adařeném provedení pouze podle předaného výrazu a pokud více záznamů ukončí chybou
        /// </summary>
        /// <param name="sId">Identifikátor session</param>
        /// <param name="expression">Výraz na WHERE část</param>
        /// <param name="parameters">Parametry pro načítání dat</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Nepovinný text za jakýchkoliv okolností pokud načte více jak jeden záznam (neřeší se zda es jedná o vazbu v host)</param>
        /// <param name="textProNullOnlyMessageBoxException">Nepovinný text při nenalezení</param>
        /// <returns>Vrací načtený objekt z číselníku nebo vyhodí chybu za jakýchkoliv okolností pokud více záznamů (neřeší se zda es jedná o vazbu v host)</returns>
        public static cRidiciDokumentaceIndikator GetSingle(DBGuid sId, Expression<Func<cRidiciDokumentaceIndikator, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Unlike GetSingleOrNull, finding no record is also an error here, reported with
            // textProNullOnlyMessageBoxException when that text is given.
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cRidiciDokumentaceIndikator(sId).GetSingle<cRidiciDokumentaceIndikator>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        #endregion
        /// <summary>
        /// Pokud chceme načíst pouze sloupce, které jsou uvedeny v této vlastnosti, jinak je vrací null, protože je těch sloupců z a načítají se všechny z tabulky, optimalizace
        /// </summary>
        public override List<string> OnlySelectColumns
        {
            get
            {
                // A new list is built on each call, so callers can change it without affecting
                // other reads. It names only HashbyteCol, which is the only column this class
                // selects explicitly.
                return new List<string>() { "HashbyteCol" };
            }
        }

        #endregion

        /// <summary>
        /// Vlastnost kodRadku
        /// </summary>
        public DBString KodRadku
        {
            // The right check is keyed by the lower-case column name string, which must stay in
            // step with the field and the row column.
            set
            {
                // Test zda se má provádět kontrola na setnutí hodnoty práv
                if ((!IsAccessWrite("kodRadku")) && (value != DBString.AccessDeny) && (!kodRadku.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIndikator/kodRadku)");
                }
                // Kontrola práv na zápis
                if (IsAccessWrite("kodRadku")) this.kodRadku = value;
            }
            get
            {
                // Test zda se má provádět kontrola na přistup na čtení hodnoty
                if (IsAccessRead("kodRadku"))
                    return kodRadku;
                else return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Vlastnost indikatorNazev
        /// </summary>
        public DBString IndikatorNazev
        {
            // The same rule as KodRadku applies: an unchanged value or the AccessDeny marker is
            // tolerated without write rights, and any other value throws.
            set
            {
                // Test zda se má provádět kontrola na setnutí hodnoty práv
                if ((!IsAccessWrite("indikatorNazev")) && (value != DBString.AccessDeny) && (!indikatorNazev.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIndikator/indikatorNazev)");
                }
                // Kontrola práv na zápis
                if (IsAccessWrite("indikatorNazev")) this.indikatorNazev = value;
            }
            get
            {
                // Test zda se má provádět kontrola na přistup na čtení hodnoty
                if (IsAccessRead("indikatorNazev"))
                    return indikatorNazev;
                else return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Vlastnost indikatorTyp
        /// </summary>
        public DBString IndikatorTyp
        {
            // The same rule as KodRadku applies, keyed by indikatorTyp.
            set
            {
                // Test zda se má provádět kontrola na setnutí hodnoty práv
                if ((!IsAccessWrite("indikatorTyp")) && (value != DBString.AccessDeny) && (!indikatorTyp.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIndikator/indikatorTyp)");
                }
                // Kontrola práv na zápis
                if (IsAccessWrite("indikatorTyp")) this.indikatorTyp = value;
            }
            get
            {
                // Test zda se má provádět kontrola na přistup na čtení hodnoty
                if (IsAccessRead("indikatorTyp"))
                    return indikatorTyp;
                else return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Vlastnost mernaJednotka
        /// </summary>
        public DBString MernaJednotka
        {
            // The same rule as KodRadku applies. This is the planned unit, while
            // MernaJednotkaSkutecne holds the actual one.
            set
            {
                // Test zda se má provádět kontrola na setnutí hodnoty práv
                if ((!IsAccessWrite("mernaJednotka")) && (value != DBString.AccessDeny) && (!mernaJednotka.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIndikator/mernaJednotka)");
                }
                // Kontrola práv na zápis
                if (IsAccessWrite("mernaJednotka")) this.mernaJednotka = value;
            }
            get
            {
                // Test zda se má provádět kontrola na přistup na čtení hodnoty
                if (IsAccessRead("mernaJednotka"))
                    return mernaJednotka;
                else return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Vlastnost zdroj
        /// </summary>
        public DBString Zdroj
        {
            // The same rule as KodRadku applies, keyed by zdroj.
            set
            {
                // Test zda se má provádět kontrola na setnutí hodnoty práv
                if ((!IsAccessWrite("zdroj")) && (value != DBString.AccessDeny) && (!zdroj.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIndikator/zdroj)");
                }
                // Kontrola práv na zápis
                if (IsAccessWrite("zdroj")) this.zdroj = value;
            }
            get
            {
                // Test zda se má provádět kontrola na přistup na čtení hodnoty
                if (IsAccessRead("zdroj"))
                    return zdroj;
                else return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Vlastnost vychoziHodnota
        /// </summary>
        public DBDecimal VychoziHodnota
        {
            // DBDecimal.AccessDeny is the tolerated marker here, in place of the string marker.
            set
            {
                // Test zda se má provádět kontrola na setnutí hodnoty práv
                if ((!IsAccessWrite("vychoziHodnota")) && (value != DBDecimal.AccessDeny) && (!vychoziHodnota.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIndikator/vychoziHodnota)");
                }
                // Kontrola práv na zápis
                if (IsAccessWrite("vychoziHodnota")) this.vychoziHodnota = value;
            }
            get
            {
                // Test zda se má provádět kontrola na přistup na čtení hodnoty
                if (IsAccessRead("vychoziHodnota"))
                    return vychoziHodnota;
                else return DBDecimal.AccessDeny;
            }
        }

        /// <summary>
        /// Vlastnost cilovaHodnota
        /// </summary>
        public DBDecimal CilovaHodnota
        {
            // The same DBDecimal rule as VychoziHodnota applies, keyed by cilovaHodnota.
            set
            {
                // Test zda se má provádět kontrola na setnutí hodnoty práv
                if ((!IsAccessWrite("cilovaHodnota")) && (value != DBDecimal.AccessDeny) && (!cilovaHodnota.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIndikator/cilovaHodnota)");
                }
                // Kontrola práv na zápis
                if (IsAccessWrite("cilovaHodnota")) this.cilovaHodnota = value;
            }
            get
            {
                // Test zda se má provádět kontrola na přistup na čtení hodnoty
                if (IsAccessRead("cilovaHodnota"))
                    return cilovaHodnota;
                else return DBDecimal.AccessDeny;
            }
        }

        /// <summary>
        /// Vlastnost datumCiloveHodnoty
        /// </summary>
        public DBDateTime DatumCiloveHodnoty
        {
            // DBDateTime.AccessDeny is the tolerated marker for date properties.
            set
            {
                // Test zda se má provádět kontrola na setnutí hodnoty práv
                if ((!IsAccessWrite("datumCiloveHodnoty")) && (value != DBDateTime.AccessDeny) && (!datumCiloveHodnoty.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIndikator/datumCiloveHodnoty)");
                }
                // Kontrola práv na zápis
                if (IsAccessWrite("datumCiloveHodnoty")) this.datumCiloveHodnoty = value;
            }
            get
            {
                // Test zda se má provádět kontrola na přistup na čtení hodnoty
                if (IsAccessRead("datumCiloveHodnoty"))
                    return datumCiloveHodnoty;
                else return DBDateTime.AccessDeny;
            }
        }

        /// <summary>
        /// Vlastnost eRidiciDokumentace_id
        /// </summary>
        public DBGuid ERidiciDokumentace_id
        {
            // This links the indicator to its parent document. Without write rights the link can
            // be set only to the same value or the marker.
            set
            {
                // Test zda se má provádět kontrola na setnutí hodnoty práv
                if ((!IsAccessWrite("eRidiciDokumentace_id")) && (value != DBGuid.AccessDeny) && (!eRidiciDokumentace_id.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIndikator/eRidiciDokumentace_id)");
                }
                // Kontrola práv na zápis
                if (IsAccessWrite("eRidiciDokumentace_id")) this.eRidiciDokumentace_id = value;
            }
            get
            {
                // Test zda se má provádět kontrola na přistup na čtení hodnoty
                if (IsAccessRead("eRidiciDokumentace_id"))
                    return eRidiciDokumentace_id;
                else return DBGuid.AccessDeny;
            }
        }

        /// <summary>
        /// Vlastnost hashbyteCol
        /// </summary>
        public DBString HashbyteCol
        {
            // This property is read-only. The value comes only from the loaded row and is not
            // written on save.
            get
            {
                // Test zda se má provádět kontrola na přistup na čtení hodnoty
                if (IsAccessRead("hashbyteCol"))
                    return hashbyteCol;
                else return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Vlastnost mernaJednotkaSkutecne
        /// </summary>
        public DBString MernaJednotkaSkutecne
        {
            // These actual-value and flag properties pair with the planned ones above. Each is
            // checked under its own column name, so rights can differ between a planned value and
            // its actual value.
            set
            {
                // Test zda se má provádět kontrola na setnutí hodnoty práv
                if ((!IsAccessWrite("mernaJednotkaSkutecne")) && (value != DBString.AccessDeny) && (!mernaJednotkaSkutecne.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIndikator/mernaJednotkaSkutecne)");
                }
                // Kontrola práv na zápis
                if (IsAccessWrite("mernaJednotkaSkutecne")) this.mernaJednotkaSkutecne = value;
            }
            get
            {
                // Test zda se má provádět kontrola na přistup na čtení hodnoty
                if (IsAccessRead("mernaJednotkaSkutecne"))
                    return mernaJednotkaSkutecne;
                else return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Vlastnost mernaJednotkaVyhovuje
        /// </summary>
        public DBString MernaJednotkaVyhovuje
        {
            // The compliance flag is a DBString, not a boolean, so any text the column holds
            // passes through unchanged.
            set
            {
                // Test zda se má provádět kontrola na setnutí hodnoty práv
                if ((!IsAccessWrite("mernaJednotkaVyhovuje")) && (value != DBString.AccessDeny) && (!mernaJednotkaVyhovuje.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIndikator/mernaJednotkaVyhovuje)");
                }
                // Kontrola práv na zápis
                if (IsAccessWrite("mernaJednotkaVyhovuje")) this.mernaJednotkaVyhovuje = value;
            }
            get
            {
                // Test zda se má provádět kontrola na přistup na čtení hodnoty
                if (IsAccessRead("mernaJednotkaVyhovuje"))
                    return mernaJednotkaVyhovuje;
                else return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Vlastnost vychoziHodnotaSkutecne
        /// </summary>
        public DBDecimal VychoziHodnotaSkutecne
        {
            // The same DBDecimal rule applies, keyed by vychoziHodnotaSkutecne.
            set
            {
                // Test zda se má provádět kontrola na setnutí hodnoty práv
                if ((!IsAccessWrite("vychoziHodnotaSkutecne")) && (value != DBDecimal.AccessDeny) && (!vychoziHodnotaSkutecne.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIndikator/vychoziHodnotaSkutecne)");
                }
                // Kontrola práv na zápis
                if (IsAccessWrite("vychoziHodnotaSkutecne")) this.vychoziHodnotaSkutecne = value;
            }
            get
            {
                // Test zda se má provádět kontrola na přistup na čtení hodnoty
                if (IsAccessRead("vychoziHodnotaSkutecne"))
                    return vychoziHodnotaSkutecne;
                else return DBDecimal.AccessDeny;
            }
        }

        /// <summary>
        /// Vlastnost vychoziHodnotaVyhovuje
        /// </summary>
        public DBString VychoziHodnotaVyhovuje
        {
            // The flag is a string, checked separately from the value it describes.
            set
            {
                // Test zda se má provádět kontrola na setnutí hodnoty práv
                if ((!IsAccessWrite("vychoziHodnotaVyhovuje")) && (value != DBString.AccessDeny) && (!vychoziHodnotaVyhovuje.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIndikator/vychoziHodnotaVyhovuje)");
                }
                // Kontrola práv na zápis
                if (IsAccessWrite("vychoziHodnotaVyhovuje")) this.vychoziHodnotaVyhovuje = value;
            }
            get
            {
                // Test zda se má provádět kontrola na přistup na čtení hodnoty
                if (IsAccessRead("vychoziHodnotaVyhovuje"))
                    return vychoziHodnotaVyhovuje;
                else return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Vlastnost cilovaHodnotaSkutecne
        /// </summary>
        public DBDecimal CilovaHodnotaSkutecne
        {
            // The same DBDecimal rule applies, keyed by cilovaHodnotaSkutecne.
            set
            {
                // Test zda se má provádět kontrola na setnutí hodnoty práv
                if ((!IsAccessWrite("cilovaHodnotaSkutecne")) && (value != DBDecimal.AccessDeny) && (!cilovaHodnotaSkutecne.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIndikator/cilovaHodnotaSkutecne)");
                }
                // Kontrola práv na zápis
                if (IsAccessWrite("cilovaHodnotaSkutecne")) this.cilovaHodnotaSkutecne = value;
            }
            get
            {
                // Test zda se má provádět kontrola na přistup na čtení hodnoty
                if (IsAccessRead("cilovaHodnotaSkutecne"))
                    return cilovaHodnotaSkutecne;
                else return DBDecimal.AccessDeny;
            }
        }

        /// <summary>
        /// Vlastnost cilovaHodnotaVyhovuje
        /// </summary>
        public DBString CilovaHodnotaVyhovuje
        {
            // The flag is a string with its own right key, cilovaHodnotaVyhovuje.
            set
            {
                // Test zda se má provádět kontrola na setnutí hodnoty práv
                if ((!IsAccessWrite("cilovaHodnotaVyhovuje")) && (value != DBString.AccessDeny) && (!cilovaHodnotaVyhovuje.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIndikator/cilovaHodnotaVyhovuje)");
                }
                // Kontrola práv na zápis
                if (IsAccessWrite("cilovaHodnotaVyhovuje")) this.cilovaHodnotaVyhovuje = value;
            }
            get
            {
                // Test zda se má provádět kontrola na přistup na čtení hodnoty
                if (IsAccessRead("cilovaHodnotaVyhovuje"))
                    return cilovaHodnotaVyhovuje;
                else return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Vlastnost datumCiloveHodnotySkutecne
        /// </summary>
        public DBDateTime DatumCiloveHodnotySkutecne
        {
            // The same DBDateTime rule applies, keyed by datumCiloveHodnotySkutecne.
            set
            {
                // Test zda se má provádět kontrola na setnutí hodnoty práv
                if ((!IsAccessWrite("datumCiloveHodnotySkutecne")) && (value != DBDateTime.AccessDeny) && (!datumCiloveHodnotySkutecne.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIndikator/datumCiloveHodnotySkutecne)");
                }
                // Kontrola práv na zápis
                if (IsAccessWrite("datumCiloveHodnotySkutecne")) this.datumCiloveHodnotySkutecne = value;
            }
            get
            {
                // Test zda se má provádět kontrola na přistup na čtení hodnoty
                if (IsAccessRead("datumCiloveHodnotySkutecne"))
                    return datumCiloveHodnotySkutecne;
                else return DBDateTime.AccessDeny;
            }
        }

        /// <summary>
        /// Vlastnost datumCiloveHodnotyVyhovuje
        /// </summary>
        public DBString DatumCiloveHodnotyVyhovuje
        {
            // The flag is a string with its own right key, datumCiloveHodnotyVyhovuje.
            set
            {
                // Test zda se má provádět kontrola na setnutí hodnoty práv
                if ((!IsAccessWrite("datumCiloveHodnotyVyhovuje")) && (value != DBString.AccessDeny) && (!datumCiloveHodnotyVyhovuje.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIndikator/datumCiloveHodnotyVyhovuje)");
                }
                // Kontrola práv na zápis
                if (IsAccessWrite("datumCiloveHodnotyVyhovuje")) this.datumCiloveHodnotyVyhovuje = value;
            }
            get
            {
                // Test zda se má provádět kontrola na přistup na čtení hodnoty
                if (IsAccessRead("datumCiloveHodnotyVyhovuje"))
                    return datumCiloveHodnotyVyhovuje;
                else return DBString.AccessDeny;
            }
        }
        #endregion

    }
    #endregion
}

using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.Sys;
using System.Data;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using CYVETO.EDS.Base;
using CYVETO.Sys.SQLUtils;
using System.Linq.Expressions;

namespace CYVETO.EDS.Akce
{
#region TOHLE SI VYTVORÍ GENERÁTOR S_BDO A MÙŽEŠ NÀSLEDNÌ UPRAVIT:
	[Serializable]
	public class cLimitPrikazVratkaRada : cIsprofinCommunication
	{
		private DBInt	rok;
		private DBInt	ciselnaRada;

		/// <summary>
		/// Parameterless constructor is private, so outside code must create instances with a
		/// caller identifier.
		/// </summary>
		private cLimitPrikazVratkaRada() :base() { }

		public cLimitPrikazVratkaRada(DBGuid sId): base(sId) { }
		public override string SQLObjectName
		{
			// název logického objektu v BW
			get { return "_eLimitPrikazVratkaRada"; }
		}

		/// <summary>
		/// Names used to pick which fields SetPropertiesFromDataRow copies from a row.
		/// </summary>
		public enum Properties
		{
			ID,
			Rok,
			CiselnaRada,
		}

		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
          {
            // Both columns are read through their string form and converted by the DBInt cast, so
            // the row must contain "rok" and "ciselnaRada" or the indexer throws.
            rok = (DBInt)dr["rok"].ToString(); ciselnaRada = (DBInt)dr["ciselnaRada"].ToString(); 
          }
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
          // Stores the raw Value of each field, so the columns receive whatever the fields hold at
          // save time, bypassing the access checks of the public properties.
          dr["rok"] = rok.Value; dr["ciselnaRada"] = ciselnaRada.Value; 
        }
        
public override bool JeToModelovanyObjekt { get {return true;} }


#region statické metody pro snazší (bezpečnìjší) loadování a pøíp. objekty existují v modelu ed! (metody s parametrem expression)
/// <summary>
/// Vraci list objektù, které odpovídají zadaným kritériùm. Rwhen_klic se odvozuje ze zadaného expression. Pøíp. úpravy lze udìlat v metodì  'RawSQLWhereForBDO'.
/// </summary>
/// <param name="sId">vnitøní identifikátor volající procedury</param>
/// <param name="_where">nepovinný phrámek where pro filteringu</param>
/// <param name="_addp">nepovinné parametry: CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = new CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters(); _addp.SelectedFieldsXmlResultKeys = new string[]{"ID","id2","id3"};</param>
/// <returns>object</returns>
public static List<cLimitPrikazVratkaRada> LoadToList(DBGuid sId
    , string _where = null, CYVETODataProviderParameters _addp = null)
{
    // A throwaway instance carries the identifier and object name into the generic loader.
    return new cLimitPrikazVratkaRada(sId).LoadToList<cLimitPrikazVratkaRada>(_where, _addp);
}
/// <summary>
/// Vraci list objektù, které odpovídají zadaným kritériùm. RawSQLWhereFromExpression se odvozuje ze Expression (kolekce tøíd pøedáváných pøes Lambda do metod dìdìných z +BasicDDOManager obsahujících whereExpression). Na klíèe muzou odkazovat jen urèitý Where. Pøíp. úpravy lze udìlat v metodì  'RawSQLWhereForBDO'.
/// </summary>
/// <param name="sId">vnitøní identifikátor volající procedury</param>
/// <param name="expression">Expression</param>
/// <param name="_addp">nepovinné parametry: CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = new CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters(); _addp.SelectedFieldsXmlResultKeys = new string[]{"ID","id2","id3"};</param>
/// <returns>object</returns>
public static List<cLimitPrikazVratkaRada> LoadToList(DBGuid sId, Expression<Func<cLimitPrikazVratkaRada, bool>> expression, CYVETODataProviderParameters _addp = null)
{
    // The expression is turned into a SQL where clause here, so it may use only what the
    // expression visitor can translate.
    string whr = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
    return new cLimitPrikazVratkaRada(sId).LoadToList<cLimitPrikazVratkaRada>(whr, _addp);
}
public static int GetRecordsCount(DBGuid sId, Expression<Func<cLimitPrikazVratkaRada, bool>> expression, CYVETODataProviderParameters parameters = null)
{
	string whr = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
	// Counts rows on the data object named by SQLObjectName without loading any records.
	return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cLimitPrikazVratkaRada(sId).SQLObjectName,sId,whr, parameters);
}
public static bool ExistsRecords(DBGuid sId, Expression<Func<cLimitPrikazVratkaRada, bool>> expression, CYVETODataProviderParameters parameters = null)
{
	// True when at least one row matches; zero rows gives false.
	return GetRecordsCount(sId, expression, parameters) > 0;
}
/// <summary>
/// Vraci objekt, který odpovídá zadanému expression, pokud nic nevyhovuje, není nic zadáno, pokud je z dat výsledek, ale má víc záznamù, vhodit "vhodnou" exceptionu.
/// </summary>
/// <param name="sId">vnitøní identifikátor volající procedury</param>
/// <param name="expression">Expression</param>
/// <param name="_addp">nepovinné parametry: CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = new CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters(); _addp.SelectedFieldsXmlResultKeys = new string[]{"ID","id2","id3"};</param>
/// <param name="textProViceZaznamuOnlyMessageBoxException">nepovinný parametr text s již hotovou informací, která pøijde pøi vìtším poètu zaznamù</param>
/// <returns>object</returns>
public static cLimitPrikazVratkaRada GetSingleOrNull(DBGuid sId, Expression<Func<cLimitPrikazVratkaRada, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
{
	string whr = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
	// Returns null when nothing matches; more than one match raises an exception, using the
	// optional text when given.
	return new cLimitPrikazVratkaRada(sId).GetSingleOrNull<cLimitPrikazVratkaRada>(whr, parameters, textProViceZaznamuOnlyMessageBoxException);
}
/// <summary>
/// Vraci objekt, který odpovídá zadaným kritériùm, pokud nic nevyhovuje, není nic zadáno, pokud je z dat výsledek, ale má víc záznamù, vhodit "vhodnou" exceptionu. RawSQLWhereFromExpression se odvozuje ze Expression (kolekce tøíd pøedáváných pøes Lambda do metod dìdìných z +BasicDDOManager obsahujících whereExpression). Na klíèe muzou odkazovat jen urèitý Where. Pøíp. úpravy lze udìlat v metodì  'RawSQLWhereForBDO'.
/// </summary>
/// <param name="sId">vnitøní identifikátor volající procedury</param>
/// <param name="expression">Expression</param>
/// <param name="_addp">nepovinné parametry: CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = new CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters(); _addp.SelectedFieldsXmlResultKeys = new string[]{"ID","id2","id3"};</param>
/// <param name="textProViceZaznamuOnlyMessageBoxException">nepovinný parametr text s již hotovou informací, která pøijde pøi vìtším poètu zaznamù</param>
/// <param name="textProNullOnlyMessageBoxException">nepovinný parametr text s již hotovou informací, která pøijde pøi vìtším poètu zaznamù</param>
/// <returns>object</returns>
public static cLimitPrikazVratkaRada GetSingle(DBGuid sId, Expression<Func<cLimitPrikazVratkaRada, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
{
	string whr = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
	// Unlike GetSingleOrNull this does not return null: both no match and several matches raise
	// exceptions with the optional texts.
	return new cLimitPrikazVratkaRada(sId).GetSingle<cLimitPrikazVratkaRada>(whr, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
}
#endregion
#endregion

		#region properties interface
		public DBInt Rok
		{
			set
			{
				// Only a real change is rejected without write rights: assigning DBInt.AccessDeny
				// or the value the field already holds passes silently, so a value read back under
				// denied read access can be assigned again without an exception.
				if (!this.IsAccessWrite("rok") && value != DBInt.AccessDeny && !rok.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazVratkaRada/rok)"); }
				// Without write rights the assignment is dropped, so an allowed no-op leaves the
				// field unchanged rather than storing AccessDeny.
				if (this.IsAccessWrite("rok")) { rok = value; }
			}
			get
			{
				// Without read rights callers get DBInt.AccessDeny instead of the stored year, so
				// that sentinel must never be taken for real data; the setter above accepts it
				// back for this reason.
				if (this.IsAccessRead("rok")) return rok; else return DBInt.AccessDeny;
			}
		}
		public DBInt CiselnaRada
		{
			set
			{
				// Same rule as for Rok: throws only when write access is missing and the value is
				// neither AccessDeny nor equal to the current one.
				if (!this.IsAccessWrite("ciselnaRada") && value != DBInt.AccessDeny && !ciselnaRada.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikazVratkaRada/ciselnaRada)"); }
				// Write is applied only with write rights; otherwise the field keeps its loaded
				// value.
				if (this.IsAccessWrite("ciselnaRada")) { ciselnaRada = value; }
			}
			get
			{
				// Returns the AccessDeny sentinel when read access is missing, never the stored
				// series number.
				if (this.IsAccessRead("ciselnaRada")) return ciselnaRada; else return DBInt.AccessDeny;
			}
		}
		#endregion
	}
}

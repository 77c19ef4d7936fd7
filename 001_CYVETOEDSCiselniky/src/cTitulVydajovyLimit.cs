using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlTypes;
using CYVETO.Sys.SQLUtils;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.EDS.Base;
namespace CYVETO.EDS.Ciselniky
{
/// <summary>
/// Record holding a title's spending limit for one system year, keyed by the function link and the
/// year link.
/// </summary>
[Serializable()]
public class cTitulVydajovyLimit:cIsprofinCommunication 
{
#region Private mda
private DBDecimal castka;
private DBGuid eKodyFunkceStatu_id;
private DBGuid eKodySystemovyRok_id;

#endregion
#region Constructors
/// <summary>
/// Private so instances always carry a session id.
/// </summary>
private cTitulVydajovyLimit()
{

}

public cTitulVydajovyLimit(DBGuid sId):base(sId)
{

}
#endregion
#region CommonBaseObject
public override string SQLObjectName
{
	get{return "_eTitulVydajovyLimit";}
}
/// <summary>
/// Provede naplnení plně kvalifikovaných vlastností - takových vlastností, které začínají velkými písmeny definovanými v enumerátoru. 
/// Nepoužije se přitom čtení SQLDataRow ze SmallBaseObject - ta je u plně kvalifikovaných vlastností samostatně. 
/// Vlastnosti které jsou v enumerátoru "propertiesToSet" se naplňují podle SQLDataRow, ostatní zůstávají beze změn. 
/// Díky tomu lze naplnit / pre-loadnout jen takové plně kvalifikované vlastnosti které jsou opravdu potřeba. 
/// </summary>
public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
{
	SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
}
/// <summary>
/// ! Tato metoda je volána z metody SetPropertiesFromDataRow a je plně soukromá a neměla by se volat odjinud. Jsou v ní specifikovány jaké 
/// vlastnosti (v podobě plně kvalifikovaných proměnných, které začínají velkými písmeny) se z poskytnutých dat po provedení LoadSQLDataRow 
/// mají do plně kvalifikovaných proměnných naplnit. Nepoužije se přitom čtení SQLDataRow ze SmallBaseObject - ta je samostatně. 
/// </summary>
protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
{
	// The amount is read through its string form, so the text form must be one DBDecimal can
	// parse; a missing column throws.
	castka = dr["castka"].ToString();
	eKodyFunkceStatu_id = dr["eKodyFunkceStatu_id"].ToString();
	eKodySystemovyRok_id = dr["eKodySystemovyRok_id"].ToString();
}
/// <summary>
/// ! Tato metoda je volána z metody SetPropertiesFromDataRow a je plně soukromá a neness by se volat odjinud. Jsou v ní specifikovány jaké vlastnosti
/// (v podobě plně kvalifikovaných proměnných, které začínají velkými písmeny) se z poskytnutých dat do SQLDataRow pro uložení přeberou do 
/// Nepoužije se přitom nastavení SQLDataRow z plně kvalifikovaných vlastností - ta je samostatně.
/// </summary>
protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
{
	// Must cover the same three columns as the load method, or saved rows lose values.
	dr["castka"]=castka.Value;
	dr["eKodyFunkceStatu_id"]=eKodyFunkceStatu_id.Value;
	dr["eKodySystemovyRok_id"]=eKodySystemovyRok_id.Value;
}

public override bool JeToModelovanyObjekt
{
	get {return true;}
}
/// <summary>
/// Načte data pomocí proběhne výběru ze zdroje dan9ch, který je specifikován v popisu (Description) MsSQLObjectName v lokalizačním
/// souboru a následně je převezme.
/// </summary>
/// <param name="_where">
/// Výraz WHERE pro konkrétní prvek např. FirstName = 'Pepa' OR LastName like 'Nov1%' OR Salary >= 25000
/// </param>
/// <param name="_addp">
/// Parametry dodané datovému providerovi, možná není vhodná podmínka.
/// </param>
public static List<cTitulVydajovyLimit> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
{
	return new cTitulVydajovyLimit(sId).LoadToList<cTitulVydajovyLimit>(_where,_addp);
}
/// <summary>
/// The filter expression is translated to SQL for this session; members the visitor cannot
/// translate cannot be used.
/// </summary>
public static List<cTitulVydajovyLimit> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cTitulVydajovyLimit, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
{
	string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
	return new cTitulVydajovyLimit(sId).LoadToList<cTitulVydajovyLimit>(_where,_addp);
}
public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cTitulVydajovyLimit, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
{
	string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
	// Returns only the number of matching rows from the data source named by SQLObjectName.
	return CYVETO.CYVETOFramework.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cTitulVydajovyLimit(sId).SQLObjectName, sId, _where, parameters);
}
public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cTitulVydajovyLimit, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
{
	// Zero matches give false.
	return GetRecordsCount(sId, expression, parameters)>0;
}
public static cTitulVydajovyLimit GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cTitulVydajovyLimit, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException=null)
{
	string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
	// The text is used for the exception raised when more than one row matches.
	return new cTitulVydajovyLimit(sId).GetSingleOrNull<cTitulVydajovyLimit>(_where,parameters,textProViceZaznamuOnlyMessageBoxException);
}
public static cTitulVydajovyLimit GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cTitulVydajovyLimit, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException=null, string textProNullOnlyMessageBoxException=null)
{
	string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
	return new cTitulVydajovyLimit(sId).GetSingle<cTitulVydajovyLimit>(_where,parameters,textProViceZaznamuOnlyMessageBoxException,textProNullOnlyMessageBoxException);
}


#endregion
#region Property
///<summary>
/// Description:Částka výdajového limitu 

/// </summary>
public DBDecimal Castka
{
	// Without read rights the caller sees DBDecimal.AccessDeny, not the amount.
	get{return IsAccessRead("castka") ? this.castka : DBDecimal.AccessDeny;}
	set 
	{
		// Only a real change without write rights throws; assigning AccessDeny or an equal value
		// is ignored, and without rights the field stays unchanged.
		if (!IsAccessWrite("castka") && (value!=DBDecimal.AccessDeny) && !castka.Equals(value))
		throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eTitulVydajovyLimit/castka)");
		if (IsAccessWrite("castka")) this.castka = value;
	}
} 
///<summary>
/// Description:Zde se eviduje vazba na konktétní stat, konkrétní funkce a konkrétní stav funkce 

/// </summary>
public DBGuid EKodyFunkceStatu_id
{
	get{return IsAccessRead("eKodyFunkceStatu_id") ? this.eKodyFunkceStatu_id : DBGuid.AccessDeny;}
	set 
	{
		if (!IsAccessWrite("eKodyFunkceStatu_id") && (value!=DBGuid.AccessDeny) && !eKodyFunkceStatu_id.Equals(value))
		throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eTitulVydajovyLimit/eKodyFunkceStatu_id)");
		if (IsAccessWrite("eKodyFunkceStatu_id")) this.eKodyFunkceStatu_id = value;
	}
} 
///<summary>
/// Description:Zde se eviduje vazba na konkrétní rok 

/// </summary>
public DBGuid EKodySystemovyRok_id
{
	get{return IsAccessRead("eKodySystemovyRok_id") ? this.eKodySystemovyRok_id : DBGuid.AccessDeny;}
	set 
	{
		if (!IsAccessWrite("eKodySystemovyRok_id") && (value!=DBGuid.AccessDeny) && !eKodySystemovyRok_id.Equals(value))
		throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eTitulVydajovyLimit/eKodySystemovyRok_id)");
		if (IsAccessWrite("eKodySystemovyRok_id")) this.eKodySystemovyRok_id = value;
	}
} 

/// <summary>
/// Names mirror the public properties and are used to choose which ones SetPropertiesFromDataRow
/// fills.
/// </summary>
public enum Properties
{ID,
Castka,
EKodyFunkceStatu_id,
EKodySystemovyRok_id}
#endregion
}
}

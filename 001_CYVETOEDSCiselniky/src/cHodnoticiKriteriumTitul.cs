using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.ComponentModel;
using CYVETO.Sys.SQLUtils;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.EDS.Base;
namespace CYVETO.EDS.Ciselniky
{
/// <summary>
/// Record binding an evaluation criterion's weight to a programme title for a validity period;
/// implements IPlatnostOdDo so the period can be handled through that interface.
/// </summary>
[Serializable()]
public class cHodnoticiKriteriumTitul:cIsprofinCommunication,IPlatnostOdDo 
{
#region Private mda
private DBInt vaha;
private DBDateTime platnostOd;
private DBDateTime platnostDo;
private DBGuid eKodyHodnoticiKriterium_id;
private DBGuid eKodyFunkceStatu_id;

#endregion
#region Constructors
/// <summary>
/// Parameterless constructor is private so every instance is created with a session id through the
/// base constructor.
/// </summary>
private cHodnoticiKriteriumTitul()
{

}

public cHodnoticiKriteriumTitul(DBGuid sId):base(sId)
{

}
#endregion
#region CommonBaseObject
public override string SQLObjectName
{
	get{return "_eHodnoticiKriteriumTitul";}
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
	// Each column is read through ToString and then assigned, which relies on the DB types
	// accepting a string; a missing column throws, so the column names must match the data source
	// exactly.
	vaha = dr["vaha"].ToString();
	platnostOd = dr["platnostOd"].ToString();
	platnostDo = dr["platnostDo"].ToString();
	eKodyHodnoticiKriterium_id = dr["eKodyHodnoticiKriterium_id"].ToString();
	eKodyFunkceStatu_id = dr["eKodyFunkceStatu_id"].ToString();
}
/// <summary>
/// ! Tato metoda je volána z metody SetPropertiesFromDataRow a je plně soukromá a neness by se volat odjinud. Jsou v ní specifikovány jaké vlastnosti
/// (v podobě plně kvalifikovaných proměnných, které začínají velkými písmeny) se z poskytnutých dat do SQLDataRow pro uložení přeberou do 
/// Nepoužije se přitom nastavení SQLDataRow z plně kvalifikovaných vlastností - ta je samostatně.
/// </summary>
protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
{
	// Writes the raw Value of each field, so the column set here must stay in step with the one
	// read on load.
	dr["vaha"]=vaha.Value;
	dr["platnostOd"]=platnostOd.Value;
	dr["platnostDo"]=platnostDo.Value;
	dr["eKodyHodnoticiKriterium_id"]=eKodyHodnoticiKriterium_id.Value;
	dr["eKodyFunkceStatu_id"]=eKodyFunkceStatu_id.Value;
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
public static List<cHodnoticiKriteriumTitul> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
{
	return new cHodnoticiKriteriumTitul(sId).LoadToList<cHodnoticiKriteriumTitul>(_where,_addp);
}
/// <summary>
/// The expression is turned into an SQL WHERE text for this session before loading, so only members
/// the visitor can translate may appear in it.
/// </summary>
public static List<cHodnoticiKriteriumTitul> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cHodnoticiKriteriumTitul, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
{
	string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
	return new cHodnoticiKriteriumTitul(sId).LoadToList<cHodnoticiKriteriumTitul>(_where,_addp);
}
/// <summary>
/// Counts rows in the data source named by SQLObjectName without loading them.
/// </summary>
public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cHodnoticiKriteriumTitul, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
{
	string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
	return CYVETO.CYVETOFramework.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cHodnoticiKriteriumTitul(sId).SQLObjectName, sId, _where, parameters);
}
public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cHodnoticiKriteriumTitul, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
{
	// True when at least one row matches; a count of zero gives false.
	return GetRecordsCount(sId, expression, parameters)>0;
}
/// <summary>
/// The extra text is used for the exception raised when the filter matches more than one row.
/// </summary>
public static cHodnoticiKriteriumTitul GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cHodnoticiKriteriumTitul, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException=null)
{
	string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
	return new cHodnoticiKriteriumTitul(sId).GetSingleOrNull<cHodnoticiKriteriumTitul>(_where,parameters,textProViceZaznamuOnlyMessageBoxException);
}
/// <summary>
/// Unlike GetSingleOrNull, this also takes a text for the case where nothing matches.
/// </summary>
public static cHodnoticiKriteriumTitul GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cHodnoticiKriteriumTitul, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException=null, string textProNullOnlyMessageBoxException=null)
{
	string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
	return new cHodnoticiKriteriumTitul(sId).GetSingle<cHodnoticiKriteriumTitul>(_where,parameters,textProViceZaznamuOnlyMessageBoxException,textProNullOnlyMessageBoxException);
}

/// <summary>
/// Always true, so the record is treated as current regardless of its validity dates.
/// </summary>
public bool CYVETOExpressionIsAktual()
{
	return true;
}

#endregion
#region Property
///<summary>
/// Description:Váha v celkovém hodnocení 

/// </summary>
public DBInt Vaha
{
	// Without read rights the getter returns the AccessDeny marker instead of the stored value.
	get{return IsAccessRead("vaha") ? this.vaha : DBInt.AccessDeny;}
	set 
	{
		// A setter without write rights throws only for a real change: assigning AccessDeny or the
		// current value passes silently. Either way the field changes only when write rights
		// exist.
		if (!IsAccessWrite("vaha") && (value!=DBInt.AccessDeny) && !vaha.Equals(value))
		throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eHodnoticiKriteriumTitul/vaha)");
		if (IsAccessWrite("vaha")) this.vaha = value;
	}
} 
///<summary>
/// Description:Datum začátku platnosti 

/// </summary>
public DBDateTime PlatnostOd
{
	get{return IsAccessRead("platnostOd") ? this.platnostOd : DBDateTime.AccessDeny;}
	set 
	{
		if (!IsAccessWrite("platnostOd") && (value!=DBDateTime.AccessDeny) && !platnostOd.Equals(value))
		throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eHodnoticiKriteriumTitul/platnostOd)");
		if (IsAccessWrite("platnostOd")) this.platnostOd = value;
	}
} 
///<summary>
/// Description:Datum konce platnosti 

/// </summary>
public DBDateTime PlatnostDo
{
	get{return IsAccessRead("platnostDo") ? this.platnostDo : DBDateTime.AccessDeny;}
	set 
	{
		if (!IsAccessWrite("platnostDo") && (value!=DBDateTime.AccessDeny) && !platnostDo.Equals(value))
		throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eHodnoticiKriteriumTitul/platnostDo)");
		if (IsAccessWrite("platnostDo")) this.platnostDo = value;
	}
} 
///<summary>
/// Description:Zde se eviduje vazba na konktétní Hodnotící kritérium 

/// </summary>
public DBGuid EKodyHodnoticiKriterium_id
{
	get{return IsAccessRead("eKodyHodnoticiKriterium_id") ? this.eKodyHodnoticiKriterium_id : DBGuid.AccessDeny;}
	set 
	{
		if (!IsAccessWrite("eKodyHodnoticiKriterium_id") && (value!=DBGuid.AccessDeny) && !eKodyHodnoticiKriterium_id.Equals(value))
		throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eHodnoticiKriteriumTitul/eKodyHodnoticiKriterium_id)");
		if (IsAccessWrite("eKodyHodnoticiKriterium_id")) this.eKodyHodnoticiKriterium_id = value;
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
		throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eHodnoticiKriteriumTitul/eKodyFunkceStatu_id)");
		if (IsAccessWrite("eKodyFunkceStatu_id")) this.eKodyFunkceStatu_id = value;
	}
} 

/// <summary>
/// Member names must match the property names, since SetPropertiesFromDataRow selects which
/// properties to fill by these values.
/// </summary>
public enum Properties
{ID,
Vaha,
PlatnostOd,
PlatnostDo,
EKodyHodnoticiKriterium_id,
EKodyFunkceStatu_id}
#endregion
}
}

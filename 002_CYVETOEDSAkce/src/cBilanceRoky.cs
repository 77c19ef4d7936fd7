using System;
using System.Data;
using CYVETO.CYVETOFramework;
using System.Linq.Expressions;
using CYVETO.CYVETOFramework.Exceptions;
using System.Collections.Generic;
using CYVETO.EDS.Base;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.EDS.Akce
{
  /*
  Business logic class for _eBilanceRoky
  */
  [Serializable]
  public class cBilanceRoky : cIsprofinCommunication
  {
    #region "Declarations"
    
    private DBInt rok;
    private DBDecimal schvaleny;
    private DBDecimal upraveny;
    private DBDecimal dokumentace;
    private DBDecimal castka;
    private DBDecimal skutecnost;
    private DBDecimal rezerva1;
    private DBDecimal rezerva2;
    private DBGuid eBilance_id;
    private DBString hashbyteCol;

    public override string SQLObjectNameOfHistory
    {
      // When an owner is set, history goes to the prefixed project history object, matching the
      // project attribution made in UpravHistoryPredSave.
      get { if (BusinessObject != null) return is_SQLTablePrefix + "_eProjektHistoryMDA"; else return base.SQLObjectNameOfHistory; }
    }

    public override void UpravHistoryPredSave(ref SmallHistoricItemCollection history)
    {
      base.UpravHistoryPredSave(ref history);
      // Without an owning BusinessObject the items stay exactly as the base class prepared them.
      if (BusinessObject != null && history.Items != null)
      {
        foreach (SmallHistoricItem item in history.Items)
        {
          // Each history item is credited to the owning project (its change number, its ID and the
          // isp_eProjekt table), so year-row changes show up in the project history rather than
          // under this table.
          item.PoradoveCisloZmeny = ((cProjekt)BusinessObject).PoradoveCisloZmeny;
          item.IDObjektu = BusinessObject.ID;
          item.TableName = "isp_eProjekt";
          // The label joins the parent's history text, the changed property name and this row's
          // year, so entries from different years of one project stay apart.
          item.Property =((cIsprofinCommunication)BusinessObject).TextDoHistorie + " " + item.Property + " " + rok.ToString();
          // When the change carries no new value, the history row records Castka, or Skutecnost if
          // Castka is zero. For example, Castka 0 and Skutecnost 1500 gives 1500, while Castka 200
          // gives 200 whatever Skutecnost is. Both are read through the property getters, so the
          // field read rights apply here.
          item.NovaHodnota = (item.NovaHodnota == null ? (Castka.ToDecimal() != 0 ?  Castka.ToDecimal() : Skutecnost.ToDecimal()) : item.NovaHodnota);
        }
      }
      
    }

    public override void ServerHardDelete(string guid)
    {
      base.ServerHardDelete(guid);
      // The cached code list version is bumped only after the base delete returns. If the delete
      // throws, the cache is left as it was.
      CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
    }

    public override void ServerSave()
    {
      base.ServerSave();
      // Same rule as for delete: the cache version changes only after a save that did not throw,
      // so clients reload the list only after a real change.
      CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
    }

    protected override void ServerLoadMDA(string Guid)
    {
      DataSet ds = LoadDataset(Guid);
      // The row is loaded only when exactly one row comes back. With zero or several rows, ID and
      // the fields are left untouched and no error is raised.
      if (ds.Tables[0].Rows.Count == 1)
      {
        this.ID = ds.Tables[0].Rows[0]["id"].ToString();
        FillPropertiesFromDataRowAfterLoadMDA(ds.Tables[0].Rows[0]);
      }
    }

    /// <summary>
    /// New objects start with all amounts at zero. Rok and eBilance_id get no default here and must
    /// be set before saving.
    /// </summary>
    protected override void of_DataVychozi()
    {
      base.of_DataVychozi();
      
      castka=(DBDecimal)0;
      schvaleny=(DBDecimal)0;
      // Like the other lines, this writes the field directly, so it is not subject to the
      // write-right check.
      skutecnost=(DBDecimal)0;
      dokumentace=(DBDecimal)0;
      upraveny=(DBDecimal)0;
      rezerva1=(DBDecimal)0;
      rezerva2=(DBDecimal)0;
     
    }

    /// <summary>
    /// A year equal to or later than aktualniRok clears castka, and an earlier year clears
    /// skutecnost. The two reserves are always cleared. It writes the fields directly, so write
    /// rights are not checked.
    /// </summary>
    public void Vynuluj(int aktualniRok)
    {
      if (rok >= aktualniRok)  castka = (DBDecimal)0;
      else skutecnost = (DBDecimal)0;
      
      rezerva1 = (DBDecimal)0;
      rezerva2 = (DBDecimal)0;
    }
    #endregion

    #region "Constructors, destructors,  GetSingle"

    /// <summary>
    /// Only for Serializator!
    /// </summary>
    private cBilanceRoky()
      : base()
    {
      /* Just for serializator; nepouzivat !!! */
    }

    /// <summary>
    /// Creating as NEW
    /// </summary>
    public cBilanceRoky(DBGuid sId) : base(sId) 
    {
      
    }

    #endregion
    
    #region "Overriden property SQLObjectName"

    public override string SQLObjectName
    {
      get
      {
        return "_eBilanceRoky";
      }
    }

    #endregion

    #region "Property sets/gets"

    /// <summary> USAGE : xxx.SetPropertiesFromDataRow(row); Sets properties from the row depending on returned columns on last SELECT via GetList or LoadData<br></br>
    /// <br> You can view variables : </br> 
    /// isp_eBilanceRoky.ID (hodnota=)</br>
    /// isp_eBilanceRoky.Rok (hodnota=)</br>
    /// isp_eBilanceRoky.Schvaleny (hodnota=)</br>
    /// isp_eBilanceRoky.Upraveny (hodnota=)</br>
    /// isp_eBilanceRoky.Dokumentace (hodnota=)</br>
    /// isp_eBilanceRoky.Castka (hodnota=)</br>
    /// isp_eBilanceRoky.Skutecnost (hodnota=)</br>
    /// isp_eBilanceRoky.Rezerva1 (hodnota=)</br>
    /// isp_eBilanceRoky.Rezerva2 (hodnota=)</br>
    /// isp_eBilanceRoky.EBilance_id (hodnota=)</br>
    /// isp_*.+Všechny+ dostupné vlastnosti jsou v doc!</br>
    /// </summary>
    public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
    {
      // Only the listed properties are taken from the row. Columns missing from the last SELECT
      // must not be requested.
      SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
    }

    protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
    {
      // Every column is read through ToString and cast back. A DBNull value therefore arrives as
      // an empty string, and the DB types' conversion decides what that becomes.
      rok=(DBInt)dr["rok"].ToString();
      schvaleny=(DBDecimal)dr["schvaleny"].ToString();
      upraveny=(DBDecimal)dr["upraveny"].ToString();
      dokumentace=(DBDecimal)dr["dokumentace"].ToString();
      castka=(DBDecimal)dr["castka"].ToString();
      skutecnost=(DBDecimal)dr["skutecnost"].ToString();
      rezerva1=(DBDecimal)dr["rezerva1"].ToString();
      rezerva2=(DBDecimal)dr["rezerva2"].ToString();
      eBilance_id=(DBGuid)dr["eBilance_id"].ToString();
      hashbyteCol=(DBString)dr["hashbyteCol"].ToString();
      
    }

    /// <summary>
    /// hashbyteCol is never written back. It is a select-only column (see OnlySelectColumns) and
    /// has no setter.
    /// </summary>
    protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
    {
        dr["rok"] = rok.Value;
        dr["schvaleny"] = schvaleny.Value;
        dr["upraveny"] = upraveny.Value;
        dr["dokumentace"] = dokumentace.Value;
        dr["castka"] = castka.Value;
        dr["skutecnost"] = skutecnost.Value;
        dr["rezerva1"] = rezerva1.Value;
        dr["rezerva2"] = rezerva2.Value;
        dr["eBilance_id"] = eBilance_id.Value;
      
    }

    public override bool JeToModelovanyObjekt
    {
      get
      {
        return true;
      }
    }

    #endregion "Property sets/gets" 
    #region "Static Methods"

    /// <summary>
    /// Vraci linq list z tabulky dane tridy s vystupem jako BusinessObject
    /// </summary>
    public static List<cBilanceRoky> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
    {
      // Each static loader builds a throwaway instance only to carry the session and table name.
      return new cBilanceRoky(sId).LoadToList<cBilanceRoky>(_where, _addp);
    } 
    public static List<cBilanceRoky> LoadToList(DBGuid sId, DataTable dataTable)
    {
      return new cBilanceRoky(sId).LoadToList<cBilanceRoky>(dataTable);
    }
    /// <summary>
    /// Vraci linq list z tabulky dane tridy s vystupem jako BusinessObject<br />
    /// Je to stejne, jako zavolat LoadToList(sId, _where <expressionSQLWhere>)
    /// </summary>
    public static List<cBilanceRoky> LoadToList(DBGuid sId, Expression<Func<cBilanceRoky, bool>> expression, CYVETODataProviderParameters _addp = null)
    {
       // The lambda is turned into a SQL WHERE text for this table, so it may use only what the
       // expression visitor can translate.
       var sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
       return new cBilanceRoky(sId).LoadToList<cBilanceRoky>(sqlWhere, _addp);
    }
    
    /// <summary>
    /// Slozitejsi linq dotazy, ktere na serveru poskladaji spravny sql dotaz napr. na vnitrni objekty, apod.. prilis slozite na prepocitani pomoci expression<br />
    /// Vrati pocet zaznamu, ktere se zobrazi v danem dotazu (SQL parameter implicitne vraci i hodnotu pro celkovy dotaz i pokud je limitovan expression)
    /// </summary>
    /// <param name="sId">session</param>
    /// <param name="expression">expression with the filter criteria such as where</param>
    /// <param name="parameters">All SQL parameters</param>
    /// <returns>metoda vrati pocet zaznamu pro count a vraci <int> </returns>
    public static int GetRecordsCount(DBGuid sId, Expression<Func<cBilanceRoky, bool>> expression, CYVETODataProviderParameters parameters = null)
    {
      var sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
      // The count runs on the server against SQLObjectName with the same translated filter. No
      // rows are loaded.
      return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cBilanceRoky(sId).SQLObjectName, sId, sqlWhere, parameters);
    }

    /// <summary>
    /// Slozitejsi linq dotazy, ktere na serveru poskladaji spravny sql dotaz napr. na vnitrni objekty, apod.. prilis slozite na prepocitani pomoci expression
    /// Jesltize dojde pri expression ke vzniku dotazu pro select tak vraci bool i pokud je zadany dotaz na set (VIEW, PROCEDURE,...)
    /// </summary>
    /// <param name="sId">session</param>
    /// <param name="expression">expression with the filter criteria such as where</param>
    /// <param name="parameters">All SQL parameters</param>
    /// <returns>true/false</returns>
    public static bool ExistsRecords(DBGuid sId, Expression<Func<cBilanceRoky, bool>> expression, CYVETODataProviderParameters parameters = null)
    {
        int result = GetRecordsCount(sId, expression, parameters);
        // Exists is true when the count is at least one, so a full count is still executed.
        return result > 0;
    }

    /// <summary>
    /// Vrati jeden BusinessObject typu cBilanceRoky nebo <b>null</b>. V pripade, ze vrati vice nez 1 radek vyhodi <b>CYVETOSystemMessageBoxException</b><br></br>
    /// Vraci linq list z tabulky dane tridy s vystupem jako BusinessObject<br />
    /// </summary>
    /// <param name="sId">session</param>
    /// <param name="expression">expression with the filter criteria such as where</param>
    /// <param name="parameters">All SQL parameters</param>
    /// <param name="textProViceZaznamuOnlyMessageBoxException">Pokud chceme explicitne osetrit text ve vyhozene OnlyMessageBoxExceptrion (Kazdy dotaz s expression na vice nez jeden radek vraci <b>CYVETOSystemMessageBoxException</b>), pak v textProViceZaznamuOnlyMessageBoxException muzeme explicitne posle text do Exception. <b>Defaultne expception vraci text:</b> Pro dané neunikátní zadání existuje více než jeden záznam v tabulce _eBilanceRoky</param>
    /// <returns>of <cBilanceRoky> or <b>null</b></returns>
    public static cBilanceRoky GetSingleOrNull(DBGuid sId, Expression<Func<cBilanceRoky, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
    {
      var sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
      // Zero rows give null. More than one row throws CYVETOSystemMessageBoxException with the
      // given or default text.
      return new cBilanceRoky(sId).GetSingleOrNull<cBilanceRoky>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
    }

    /// <summary>
    /// Vrati jeden BusinessObject typu cBilanceRoky. V pripade, ze vrati vice nez 1 radek <b>nebo</b> 0 radku, vyhodi <b>CYVETOSystemMessageBoxException</b><br></br>
    /// Vraci linq list z tabulky dane tridy s vystupem jako BusinessObject<br />
    /// </summary>
    /// <param name="sId">session</param>
    /// <param name="expression">expression with the filter criteria such as where</param>
    /// <param name="parameters">All SQL parameters</param>
    /// <param name="textProViceZaznamuOnlyMessageBoxException">Pokud chceme explicitne osetrit text ve vyhozene OnlyMessageBoxException (>=1 zaznam), pak v textProViceZaznamuOnlyMessageBoxException muzeme explicitne posle text do Exception. <b>Defaultne expception vraci text:</b> Pro dané neunikátní zadání existuje více než jeden záznam v tabulce _eBilanceRoky</param>
    /// <param name="textProNullOnlyMessageBoxException">Pokud chceme explicitne osetrit text ve vyhozene OnlyMessageBoxExceptrion (0 zaznamu), pak v textProNullOnlyMessageBoxException muzeme explicitne posle text do Exception. <b>Defaultne expception vraci text:</b> Pro dané zadání neexistuje záznam v tabulce _eBilanceRoky</param>
    /// <returns>of <cBilanceRoky> or exception</returns>
    public static cBilanceRoky GetSingle(DBGuid sId, Expression<Func<cBilanceRoky, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
      var sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
      // Unlike GetSingleOrNull, zero rows also throw, using textProNullOnlyMessageBoxException
      // when it is supplied.
      return new cBilanceRoky(sId).GetSingle<cBilanceRoky>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
    }

    #endregion "Static methods"

    #region "Only Select Columns"
    
    public override List<string> OnlySelectColumns
    {
      get
      {
        // Columns listed here are read but not saved. Add a column here if it is computed by the
        // database.
        return new List<string>() { "HashbyteCol" };
      }
    }
    
    #endregion "Only Select Columns"

    #region "VIRTUAL Properties directly from columnname"

    /// <summary>
    /// Every property follows one rule. Without read rights the getter returns the AccessDeny
    /// sentinel instead of the value. Without write rights the setter throws only if the value is
    /// neither AccessDeny nor equal to the current value, so writing back an unchanged or denied
    /// value is silently ignored.
    /// </summary>
    public DBInt Rok
    {
	    get { if (IsAccessRead("rok"))  return rok;  else  return (DBInt)DBInt.AccessDeny; }
	    set {
				// The equality test is against the field, not the getter, so an unchanged value
				// passes even when read is denied.
				if (!IsAccessWrite("rok") && value != DBInt.AccessDeny && !rok.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eBilanceRoky/rok)");
				if (IsAccessWrite("rok")) rok = value;
			}
    }

    public DBDecimal Schvaleny
    {
	    get { if (IsAccessRead("schvaleny"))  return schvaleny;  else  return (DBDecimal)DBDecimal.AccessDeny; }
	    set {
				if (!IsAccessWrite("schvaleny") && value != DBDecimal.AccessDeny && !schvaleny.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eBilanceRoky/schvaleny)");
				if (IsAccessWrite("schvaleny")) schvaleny = value;
			}
    }

    public DBDecimal Upraveny
    {
	    get { if (IsAccessRead("upraveny"))  return upraveny;  else  return (DBDecimal)DBDecimal.AccessDeny; }
	    set {
				if (!IsAccessWrite("upraveny") && value != DBDecimal.AccessDeny && !upraveny.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eBilanceRoky/upraveny)");
				if (IsAccessWrite("upraveny")) upraveny = value;
			}
    }

    public DBDecimal Dokumentace
    {
	    get { if (IsAccessRead("dokumentace"))  return dokumentace;  else  return (DBDecimal)DBDecimal.AccessDeny; }
	    set {
				if (!IsAccessWrite("dokumentace") && value != DBDecimal.AccessDeny && !dokumentace.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eBilanceRoky/dokumentace)");
				if (IsAccessWrite("dokumentace")) dokumentace = value;
			}
    }

    public DBDecimal Castka
    {
	    get { if (IsAccessRead("castka"))  return castka;  else  return (DBDecimal)DBDecimal.AccessDeny; }
	    set {
				if (!IsAccessWrite("castka") && value != DBDecimal.AccessDeny && !castka.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eBilanceRoky/castka)");
				if (IsAccessWrite("castka")) castka = value;
			}
    }

    public DBDecimal Skutecnost
    {
	    get { if (IsAccessRead("skutecnost"))  return skutecnost;  else  return (DBDecimal)DBDecimal.AccessDeny; }
	    set {
				if (!IsAccessWrite("skutecnost") && value != DBDecimal.AccessDeny && !skutecnost.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eBilanceRoky/skutecnost)");
				if (IsAccessWrite("skutecnost")) skutecnost = value;
			}
    }

    public DBDecimal Rezerva1
    {
	    get { if (IsAccessRead("rezerva1"))  return rezerva1;  else  return (DBDecimal)DBDecimal.AccessDeny; }
	    set {
				if (!IsAccessWrite("rezerva1") && value != DBDecimal.AccessDeny && !rezerva1.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eBilanceRoky/rezerva1)");
				if (IsAccessWrite("rezerva1")) rezerva1 = value;
			}
    }

    public DBDecimal Rezerva2
    {
	    get { if (IsAccessRead("rezerva2"))  return rezerva2;  else  return (DBDecimal)DBDecimal.AccessDeny; }
	    set {
				if (!IsAccessWrite("rezerva2") && value != DBDecimal.AccessDeny && !rezerva2.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eBilanceRoky/rezerva2)");
				if (IsAccessWrite("rezerva2")) rezerva2 = value;
			}
    }

    public DBGuid EBilance_id
    {
	    get { if (IsAccessRead("eBilance_id"))  return eBilance_id;  else  return (DBGuid)DBGuid.AccessDeny; }
	    set {
				if (!IsAccessWrite("eBilance_id") && value != DBGuid.AccessDeny && !eBilance_id.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eBilanceRoky/eBilance_id)");
				if (IsAccessWrite("eBilance_id")) eBilance_id = value;
			}
    }

    /// <summary>
    /// This property is read-only. The value comes only from loading and is never saved.
    /// </summary>
    public DBString HashbyteCol
    {
	    get { if (IsAccessRead("hashbyteCol"))  return hashbyteCol;  else  return (DBString)DBString.AccessDeny; }
    }

    #endregion

    #region "Properties enum"

    /// <summary>
    /// These numbers pick which columns SetPropertiesFromDataRow fills. They follow the column
    /// order of the table, with ID at 0.
    /// </summary>
    public enum Properties : int
    {
      ID = 0,
      Rok = 1,
      Schvaleny = 2,
      Upraveny = 3,
      Dokumentace = 4,
      Castka = 5,
      Skutecnost = 6,
      Rezerva1 = 7,
      Rezerva2 = 8,
      EBilance_id = 9,
      HashbyteCol = 10,
    }

    #endregion
  }
}

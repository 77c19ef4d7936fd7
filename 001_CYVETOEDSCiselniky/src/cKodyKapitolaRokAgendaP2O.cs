using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;

namespace CYVETO.EDS.Ciselniky
{
  /// <summary>
  /// Třída pro mapování dat procedury cKodyKapitolaRokAgenda v db.
  /// </summary>
  /// <remarks>Tato část je automaticky generována CSharpGenerátorem SmallBaseObject.
  /// Prosíme, neměňte tento kód, protože jeho podstatnou část přepíšou při dalším přegenerování.</remarks>
  public class cKodyKapitolaRokAgendaP2O : CYVETO.CYVETOFramework.Base4P2O<cKodyKapitolaRokAgendaP2O, SmallBaseObject>
  {
   /// <summary>
   /// Any member added here is passed to the procedure under its enum name by SetAdditionalParam,
   /// so it has to match a parameter name in the procedure.
   /// </summary>
   public enum AdditionalParamsEnum
   {
    None,
   }

    private DBGuid fId;
    private DBInt fLastVersion;
    private DBInt fRok;
    private DBGuid fIsp_KodyKa_id;
    private DBBool fNaroky;
    private DBBool fNaklady;
    private DBString fKod_ka;
    private DBString fPlny_popis;

  /// <summary>
  /// Vrací název procedury v databázi, který je použit k naplnění P2O
  /// </summary>
    protected override string ProcedureName
    {
        // The P2O list is filled from the result of this stored procedure, not from the
        // _eKodyKapitolaRok table.
        get { return "cKodyKapitolaRokAgenda"; }
    }
    
    /// <summary>
    /// Provede načtení dat z datastore a naplnění do seznamu objektů.
    /// </summary>
    /// <param name="sId">db guid</param>
    /// <param name="_addParams">Přídavné parametry stránky</param>
    /// <param name="_where">Případný where termín pro načítání dat</param>
    /// <returns></returns>
    public static List<cKodyKapitolaRokAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
    {
       // Each call builds its own instance, so parameters and the where clause never leak between
       // calls.
       cKodyKapitolaRokAgendaP2O instance = new cKodyKapitolaRokAgendaP2O();
       if (_addParams != null)
       {
           foreach (AdditionalParamsEnum param in _addParams.Keys)
           {
               // The parameters have to be set before the load, because LoadDataFromDataStore
               // reads them when it calls the procedure. A null dictionary simply sends none.
               instance.SetAdditionalParam(param, _addParams[param]);
           }
       }
       // A null where clause is passed through as it stands.
       instance.Where = _where;
       instance.LoadDataFromDataStore(sId);
       return instance.GetList();
    }

    /// <summary>
    /// Nastaví další hodnotu z výčtu AdditionalParamsEnum
    /// </summary>
    /// <param name="_param"></param>
    /// <param name="_value"></param>
    public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
    {
        // The enum member's name is used as the parameter key, so renaming a member changes the
        // key that is sent.
        base.SetAdditionalParam(_param.ToString(), _value);
    }

    /// <summary>
    /// Zobrazí hodnotu AdditionalParamsEnum 
    /// </summary>
    /// <param name="_param"></param>
    /// <returns></returns>
    public object GetAdditionalParam(AdditionalParamsEnum _param)
    {
        return base.GetAdditionalParam(_param.ToString());
    }

    /// <summary>
    /// Vrací update string ze stránky, pokud byla nastavena
    /// </summary>
    protected override string GetCompleteSelectString
    {
       // An empty string is returned here, so no ready-made select is supplied from this class.
       get { return string.Empty; }
    }

    /// <summary>
    /// Id
    /// </summary>
    public DBGuid Id
    {
       get { return fId; }
       set { fId = value; }
    }

    /// <summary>
    /// LastVersion
    /// </summary>
    public DBInt LastVersion
    {
       get { return fLastVersion; }
       set { fLastVersion = value; }
    }

    /// <summary>
    /// Rok
    /// </summary>
    public DBInt Rok
    {
       get { return fRok; }
       set { fRok = value; }
    }

    /// <summary>
    /// Isp_KodyKa_id
    /// </summary>
    public DBGuid Isp_KodyKa_id
    {
       get { return fIsp_KodyKa_id; }
       set { fIsp_KodyKa_id = value; }
    }

    /// <summary>
    /// Naroky
    /// </summary>
    public DBBool Naroky
    {
       get { return fNaroky; }
       set { fNaroky = value; }
    }

    /// <summary>
    /// Naklady
    /// </summary>
    public DBBool Naklady
    {
       get { return fNaklady; }
       set { fNaklady = value; }
    }

    /// <summary>
    /// Kod_ka
    /// </summary>
    public DBString Kod_ka
    {
       get { return fKod_ka; }
       set { fKod_ka = value; }
    }

    /// <summary>
    /// Plny_popis
    /// </summary>
    public DBString Plny_popis
    {
       get { return fPlny_popis; }
       set { fPlny_popis = value; }
    }
  }
}

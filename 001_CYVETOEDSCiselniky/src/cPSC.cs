using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using CYVETO.EDS.Base;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using System.Data.SqlClient;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.EDS.Ciselniky
{
  /// <summary>
  /// Postal code record mapped to the _ePSC data object. Every property checks read and write
  /// access.
  /// </summary>
  [Serializable]
  public class cPSC : cIsprofinCommunication, IPlatnostOdDo
  {
    private DBString psc;
    private DBString obec;
    private DBString posta;
    private DBDateTime platnostOd;
    private DBDateTime platnostDo;

    #region Konstruktory, destruktory
    /// <summary>
    /// Private parameterless constructor, presumably for serialization or generic loading; callers
    /// should use the session constructor.
    /// </summary>
    private cPSC()
    {
    }
    public cPSC(DBGuid sId)
      : base(sId)
    {
    }
    #endregion Konstruktory, destruktory

    public override string SQLObjectName
    {
      get
      {
        return "_ePSC";
      }
    }

		public enum Properties
		{
			ID,
			Psc,
			Obec,
			Posta,
			PlatnostOd,
			PlatnostDo,
		}

		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			this.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}

		/// <summary>
		/// Each value is read through ToString, so it is converted from text by the implicit DB
		/// type conversions.
		/// </summary>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr)
		{
      psc = dr["psc"].ToString();
      obec = dr["obec"].ToString();
      posta = dr["posta"].ToString();
      platnostOd = dr["platnostOd"].ToString();
      platnostDo = dr["platnostDo"].ToString();
    }

		/// <summary>
		/// The column names here must match the ones in FillPropertiesFromDataRowAfterLoadMDA.
		/// </summary>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
      dr["psc"] = psc.Value;
      dr["obec"] = obec.Value;
      dr["posta"] = posta.Value;
      dr["platnostOd"] = platnostOd.Value;
      dr["platnostDo"] = platnostDo.Value;
    }

		public override bool JeToModelovanyObjekt
		{
			get { return true; }
		}

		#region FrequentOperationExtensions
		/// <summary>
			/// Metoda načte data do listu typu <see cref="cPSC"/> sId, _where, _addp;
				/// </summary>
				/// <param name="sId">Identifikátor uživatele.</param>
				/// <param name="_where">Volitelný parametr, SQL klauzule WHERE.</param>
				/// <param name="_addp">Volitelný parametr, dodatečné informace pro poskytovatele.</param>
		public static System.Collections.Generic.List<cPSC> LoadToList(CYVETO.CYVETOFramework.DBGuid sId, string _where = null, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			return new cPSC(sId).LoadToList<cPSC>(_where, _addp);
		}

		/// <summary>
		/// Metoda načte data do listu typu <see cref="cPSC"/> sId, _where, _addp;
		/// </summary>
		/// <param name="sId">Identifikátor uživatele.</param>
		/// <param name="expression">Volitelný parametr, SQL klauzule WHERE ve formě výrazu.</param>
		/// <param name="_addp">Volitelný parametr, dodatečné informace pro poskytovatele.</param>
		public static System.Collections.Generic.List<cPSC> LoadToList(CYVETO.CYVETOFramework.DBGuid sId, Expression<System.Func<cPSC, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			// The expression is translated to SQL text with the session, then passed on as a where
			// string.
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cPSC(sId).LoadToList<cPSC>(where, _addp);
		}

		/// <summary>
			/// Metoda vrací počet <see cref="cPSC"/> pro klauzuli where, thru sId;
		/// <remarks><see cref="GetRecordsCount"/> může být použito jako rychlá obdoba <see cref="LoadToList"/>. Kde chceme všechny záznamy pro where thru sId, ale už nepotřebujeme je naplnit do následného listu. Metoda vyvolá select count(*) přímo na datastore</remarks>
		/// </summary>
		/// <param name="sId"></param>
		/// <param name="expression">Klauzule WHERE ve tvaru výrazu.</param>
		/// <param name="parameters">Dodatečné parametry.</param>
		public static int GetRecordsCount(CYVETO.CYVETOFramework.DBGuid sId, Expression<System.Func<cPSC, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
		  // Counts on the data store without loading any rows.
		  return CYVETO.CYVETOFramework.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cPSC(sId).SQLObjectName, sId, where, parameters);
		}

		/// <summary>
			/// Metoda vrací true =  <see cref="cPSC"/> existuje pro klauzuli where, thru sId;
		/// <remarks><see cref="ExistsRecords"/> může být použito jako rychlá obdoba <see cref="GetRecordsCount"/>, jen je to na to na co se ptáme. Nebo tak jako <see cref="LoadToList"/>, kde chceme všechny záznamy pro where thru sId, ale už nepotřebujeme je naplnit do následného listu. Metoda vyvolá select count(*) přímo na datastore</remarks>
		/// </summary>
		/// <param name="sId"></param>
		/// <param name="expression">Klauzule WHERE ve tvaru výrazu.</param>
		/// <param name="parameters">Dodatečné parametry.</param>
		public static bool ExistsRecords(CYVETO.CYVETOFramework.DBGuid sId, Expression<System.Func<cPSC, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			return GetRecordsCount(sId, expression, parameters) > 0;
		}

		/// <summary>
			/// Metoda vrací 1) <see langword="null"/>, když klauzule where (dle parametru <paramref name="expression"/>) thru sId nenajde žádný záznam. 2) první z takového nalezených záznamů.
		/// </summary>
		/// <param name="sId">Identifikátor uživatele.</param>
		/// <param name="expression">Klauzule WHERE ve tvaru výrazu.</param>
		/// <param name="parameters">Dodatečné parametry.</param>
		/// <param name="textProViceZaznamuOnlyMessageBoxException"> Pokud chceme zajistit,abychom vynutili unikátní záznam,tak nám nastavit textem tuto výjimku.</param>
		public static cPSC GetSingleOrNull(CYVETO.CYVETOFramework.DBGuid sId, Expression<System.Func<cPSC, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cPSC(sId).GetSingleOrNull<cPSC>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

		/// <summary>
			/// Metoda vrací 1) v případě <c>null</c> výjimku <see cref="DBNullOnlyMessageBoxException"/>, nebo <see langword="null"/>, když se nezadá platný parametr <paramref name="textProNullOnlyMessageBoxException"/> na základě toho, že klauzule where (dle parametru <paramref name="expression"/>) thru sId nenašla žádný záznam. 2)v případě více záznamů výjimku <see cref="DBMoreThanOneRecordsOnlyMessageBoxException"/>, nebo <see langword="null"/>, když se nezadá platný parametr <paramref name="textProViceZaznamuOnlyMessageBoxException"/> na základě toho, že klauzule where nenašla žádný záznam, nebo více než jeden 3) jen a pouze těmi případy  4) první z takového nalezených záznamů.
		/// </summary>
		/// <param name="sId">Identifikátor uživatele.</param>
		/// <param name="expression">Klauzule WHERE ve tvaru výrazu.</param>
		/// <param name="parameters">Dodatečné parametry.</param>
		/// <param name="textProViceZaznamuOnlyMessageBoxException"> Pokud chceme zajistit,abychom vynutili unikátní záznam,tak nám nastavit textem tuto výjimku</param>
		/// <param name="textProNullOnlyMessageBoxException">Pokud chceme zajistit,abychom vynutili že tam nějaký záznam bude,tak nám tuto nastavit textem výjimku.</param>
		public static cPSC GetSingle(CYVETO.CYVETOFramework.DBGuid sId, Expression<System.Func<cPSC, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cPSC(sId).GetSingle<cPSC>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}

		/// <summary>
			/// Metoda vrací vždy true.
		/// </summary>
		public bool CYVETOExpressionIsAktual()
		{
			return true;
		}
		#endregion FrequentOperationExtensions

    public DBString Psc
    {
      set
      {
        // The setter throws only when write access is denied and the value actually changes and is
        // not the AccessDeny marker. Without write access, writing back the AccessDeny value or
        // the current value is ignored silently.
        if ((DBBool)!this.IsAccessWrite("psc") && value != (DBString)DBString.AccessDeny && (DBBool)!psc.Equals(value))
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePSC/psc)");
        if (this.IsAccessWrite("psc"))
          psc = value;
      }
      get
      {
        // Without read access the getter returns the AccessDeny marker instead of the stored
        // value.
        if (this.IsAccessRead("psc")) return psc; else return (DBString)DBString.AccessDeny;
      }
    }

    public DBString Obec
    {
      set
      {
        if ((DBBool)!this.IsAccessWrite("obec") && value != (DBString)DBString.AccessDeny && (DBBool)!obec.Equals(value))
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePSC/obec)");
        if (this.IsAccessWrite("obec"))
          obec = value;
      }
      get
      {
        if (this.IsAccessRead("obec")) return obec; else return (DBString)DBString.AccessDeny;
      }
    }

    public DBString Posta
    {
      set
      {
        if ((DBBool)!this.IsAccessWrite("posta") && value != (DBString)DBString.AccessDeny && (DBBool)!posta.Equals(value))
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePSC/posta)");
        if (this.IsAccessWrite("posta"))
          posta = value;
      }
      get
      {
        if (this.IsAccessRead("posta")) return posta; else return (DBString)DBString.AccessDeny;
      }
    }

    /// <summary>
    /// The date setter follows the same access rule as the string properties.
    /// </summary>
    public DBDateTime PlatnostOd
    {
      set
      {
        if ((DBBool)!this.IsAccessWrite("platnostOd") && value != (DBDateTime)DBDateTime.AccessDeny && (DBBool)!platnostOd.Equals(value))
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePSC/platnostOd)");
        if (this.IsAccessWrite("platnostOd"))
          platnostOd = value;
      }
      get
      {
        if (this.IsAccessRead("platnostOd")) return platnostOd; else return (DBDateTime)DBDateTime.AccessDeny;
      }
    }

    public DBDateTime PlatnostDo
    {
      set
      {
        if ((DBBool)!this.IsAccessWrite("platnostDo") && value != (DBDateTime)DBDateTime.AccessDeny && (DBBool)!platnostDo.Equals(value))
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePSC/platnostDo)");
        if (this.IsAccessWrite("platnostDo"))
          platnostDo = value;
      }
      get
      {
        if (this.IsAccessRead("platnostDo")) return platnostDo; else return (DBDateTime)DBDateTime.AccessDeny;
      }
    }
	}
}

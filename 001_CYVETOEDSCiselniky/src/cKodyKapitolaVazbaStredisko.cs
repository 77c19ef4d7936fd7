/*
 * Represents one link record in _eKodyKapitolaVazbaStredisko, which joins an eKodyKapitola record
 * with a cStredisko record and is stored through a base class without history. The two ids move
 * between the fields and a DataRow in the MDA fill methods. The public accessors check read and
 * write rights per column. Static helpers turn a lambda into a SQL where clause and use it to load
 * lists, count rows, test whether rows exist or fetch a single record.
 */
namespace CYVETO.EDS.Ciselniky
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq.Expressions;

	using CYVETO.EDS.Base;
	using CYVETO.CYVETOFramework;
	using CYVETO.CYVETOFramework.Attribute;
	using CYVETO.CYVETOFramework.Exceptions;
	using static CYVETO.CYVETOFramework.CYVETODataCommunication;
	using CYVETO.Sys;
	using CYVETO.Sys.SQLUtils;

	[Serializable]
	public class cKodyKapitolaVazbaStredisko : cIsprofinCommunicationBezHistorie
	{
		private DBGuid eKodyKapitola_id;
		private DBGuid cStredisko_id;

		private cKodyKapitolaVazbaStredisko()
		{
		}

		public cKodyKapitolaVazbaStredisko(DBGuid sId)
			: base(sId)
		{ }

		public override string SQLObjectName
		{
			get
			{
				return "_eKodyKapitolaVazbaStredisko";
			}
		}

		#region Property_Priority
		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			base.SetPropertiesFromDataRow(dr, propertiesToSet);
		}

		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			// Both columns go through ToString before the cast to DBGuid.
			eKodyKapitola_id = (DBGuid) dr["eKodyKapitola_id"].ToString();
			cStredisko_id = (DBGuid) dr["cStredisko_id"].ToString();
		}

		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			// The fields are written directly, which bypasses the rights checks in the accessors.
			dr["eKodyKapitola_id"] = eKodyKapitola_id.Value;
			dr["cStredisko_id"] = cStredisko_id.Value;
		}
		public override bool JeToModelovanyObjekt
		{
			get { return true; }
		}
		#endregion

		/// <summary>
		/// These names select which properties SetPropertiesFromDataRow takes from a row.
		/// </summary>
		public enum Properties { ID, EKodyKapitola_id, CStredisko_id }
		/// <summary>
		/// When no where text is given, null is passed on to the base LoadToList.
		/// </summary>
		public static System.Collections.Generic.List<cKodyKapitolaVazbaStredisko> LoadToList(CYVETO.CYVETOFramework.DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
		{
			return new cKodyKapitolaVazbaStredisko(sId).LoadToList<cKodyKapitolaVazbaStredisko>(_where, _addp);
		}
		
		public static System.Collections.Generic.List<cKodyKapitolaVazbaStredisko> LoadToList(CYVETO.CYVETOFramework.DBGuid sId, Expression<Func<cKodyKapitolaVazbaStredisko, bool>> expression, CYVETODataProviderParameters _addp = null)
		{
			string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
			return new cKodyKapitolaVazbaStredisko(sId).LoadToList<cKodyKapitolaVazbaStredisko>(sqlWhere, _addp);
		}
		
		public static int GetRecordsCount(CYVETO.CYVETOFramework.DBGuid sId, Expression<Func<cKodyKapitolaVazbaStredisko, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
			// A throwaway instance supplies only the SQL object name, and the rows are counted by
			// a select-count query in CYVETODataCommunication.
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cKodyKapitolaVazbaStredisko(sId).SQLObjectName, sId, sqlWhere, parameters);
		}
		
		public static bool ExistsRecords(CYVETO.CYVETOFramework.DBGuid sId, Expression<Func<cKodyKapitolaVazbaStredisko, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			// Returns true when the count is one or more, which means a full count query runs even
			// to answer an existence question.
			return cKodyKapitolaVazbaStredisko.GetRecordsCount(sId, expression, parameters) > 0;
		}
		
		public static cKodyKapitolaVazbaStredisko GetSingleOrNull(CYVETO.CYVETOFramework.DBGuid sId, Expression<Func<cKodyKapitolaVazbaStredisko, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
			// The where clause is built as in LoadToList, and the base GetSingleOrNull receives
			// the message text unchanged.
			return new cKodyKapitolaVazbaStredisko(sId).GetSingleOrNull<cKodyKapitolaVazbaStredisko>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
		}
		
		public static cKodyKapitolaVazbaStredisko GetSingle(CYVETO.CYVETOFramework.DBGuid sId, Expression<Func<cKodyKapitolaVazbaStredisko, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
			// Works like GetSingleOrNull but goes through the base GetSingle, which receives both
			// message texts unchanged.
			return new cKodyKapitolaVazbaStredisko(sId).GetSingle<cKodyKapitolaVazbaStredisko>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}

		#region Accessors




		public DBGuid EKodyKapitola_id
		{
			set
			{
				// Without write right, storing a different value throws OnlyInformationException,
				// while the AccessDeny marker or the unchanged value passes silently and nothing
				// is stored. For example, a caller with read but no write right can assign back
				// the id it read without an exception.
				if (!this.IsAccessWrite("eKodyKapitola_id") && value != DBGuid.AccessDeny && !eKodyKapitola_id.Equals(value))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitolaVazbaStredisko/eKodyKapitola_id)");
				}
				if (IsAccessWrite("eKodyKapitola_id"))
				{
					eKodyKapitola_id = value;
				}
			}
			get
			{
				// Without read right, callers get the AccessDeny marker instead of the id.
				return IsAccessRead("eKodyKapitola_id")
					? eKodyKapitola_id
					: (DBGuid)DBGuid.AccessDeny;
			}
		}



		public DBGuid CStredisko_id
		{
			set
			{
				// The same rule applies as in EKodyKapitola_id: a real change without write right
				// throws, and a value is stored only when write right is present.
				if (!this.IsAccessWrite("cStredisko_id") && value != DBGuid.AccessDeny && !cStredisko_id.Equals(value))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitolaVazbaStredisko/cStredisko_id)");
				}
				if (IsAccessWrite("cStredisko_id"))
				{
					cStredisko_id = value;
				}
			}
			get
			{
				return IsAccessRead("cStredisko_id")
					? cStredisko_id
					: (DBGuid)DBGuid.AccessDeny;
			}
		}


		#endregion
	}
}

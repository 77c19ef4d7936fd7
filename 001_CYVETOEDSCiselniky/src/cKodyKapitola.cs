/*
 * Represents one _eKodyKapitola record, which holds a code, two descriptions and a validity range,
 * and loads, saves and deletes it. Saving and hard deletion each run the base operation and a
 * propagation step through EDSCiselnikyUtils inside one transaction, so a failure in either step
 * undoes both. Column values move between the fields and a DataRow in the two MDA fill methods,
 * and the public accessors apply read and write rights per column. The static LoadToList methods
 * query lists with either a SQL where text or a lambda.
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
	public class cKodyKapitola : cIsprofinCommunication, IPlatnostOdDo
	{
		private DBString kodKapitola;
		private DBString popis;
		private DBString plnyPopis;
		private DBDateTime platnostOd;
		private DBDateTime platnostDo;

		public override void ServerSave()
		{
			// JeToNovyObjekt is read before base.ServerSave, so the decision to call
			// PropsatDoKodyKapitolaRok reflects the state before this save.
			bool jeNovyObjekt = JeToNovyObjekt;

			BeginTransaction();
			try
			{
				base.ServerSave();

				// Propagation to the other EDS databases runs on every save, whether the record is
				// new or existing.
				EDSCiselnikyUtils.PropsatDoDalsichEDSDb(ID, SQLObjectName, SessionId);

				if (jeNovyObjekt)
				{
					// Only a newly created record gets this extra step, and it runs inside the
					// same transaction.
					EDSCiselnikyUtils.PropsatDoKodyKapitolaRok(ID, SessionId);
				}

				CommitTransaction();
			}
			catch
			{
				RollbackTransaction();
				throw;
			}
		}

		public override void ServerHardDelete(string guid)
		{
			BeginTransaction();
			try
			{
				base.ServerHardDelete(guid);

				// The deleted guid is propagated in the same way as on save and within the same
				// transaction, so a failed propagation restores the row.
				EDSCiselnikyUtils.PropsatDoDalsichEDSDb(guid, SQLObjectName, SessionId);

				CommitTransaction();
			}
			catch
			{
				RollbackTransaction();
				throw;
			}
		}

		public cKodyKapitola(DBGuid sId)
			: base(sId)
		{ }

		public override string SQLObjectName
		{
			get
			{
				return "_eKodyKapitola";
			}
		}

		#region Property_Priority
		/// <summary>
		/// Lets the caller pick which properties to take from the row through the Properties enum;
		/// the base implementation does the work.
		/// </summary>
		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			base.SetPropertiesFromDataRow(dr, propertiesToSet);
		}

		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			// Each column is turned into text and then cast to its typed field.
			kodKapitola = (DBString) dr["kodKapitola"].ToString();
			popis = (DBString) dr["popis"].ToString();
			plnyPopis = (DBString) dr["plnyPopis"].ToString();
			platnostOd = (DBDateTime) dr["platnostOd"].ToString();
			platnostDo = (DBDateTime) dr["platnostDo"].ToString();
		}

		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			// The fields are written directly, which bypasses the rights checks in the accessors.
			dr["kodKapitola"] = kodKapitola.Value;
			dr["popis"] = popis.Value;
			dr["plnyPopis"] = plnyPopis.Value;
			dr["platnostOd"] = platnostOd.Value;
			dr["platnostDo"] = platnostDo.Value;
		}
		public override bool JeToModelovanyObjekt
		{
			get { return true; }
		}

		#endregion

		/// <summary>
		/// The members mirror the ID and the five columns, and they select properties for
		/// SetPropertiesFromDataRow.
		/// </summary>
		public enum Properties { ID, KodKapitola, Popis, PlnyPopis, PlatnostOd, PlatnostDo }
		public static System.Collections.Generic.List<cKodyKapitola> LoadToList(CYVETO.CYVETOFramework.DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
		{
			return new cKodyKapitola(sId).LoadToList<cKodyKapitola>(_where, _addp);
		}
		
		public static System.Collections.Generic.List<cKodyKapitola> LoadToList(CYVETO.CYVETOFramework.DBGuid sId, Expression<Func<cKodyKapitola, bool>> expression, CYVETODataProviderParameters _addp = null)
		{
			// The lambda is translated into a SQL where clause for this session and then loaded in
			// the same way as the string overload.
			string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
			return new cKodyKapitola(sId).LoadToList<cKodyKapitola>(sqlWhere, _addp);
		}
		
		#region Accessors




		public DBString KodKapitola
		{
			set
			{
				// Without write right the setter throws only when the value is a real change,
				// while assigning the AccessDeny marker or the current value passes silently. For
				// example, a caller without read right reads AccessDeny, and writing that value
				// back raises nothing.
				if (!this.IsAccessWrite("kodKapitola") && value != DBString.AccessDeny && !kodKapitola.Equals(value))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitola/kodKapitola)");
				}
				if (IsAccessWrite("kodKapitola"))
				{
					kodKapitola = value;
				}
			}
			get
			{
				// Without read right the getter returns the AccessDeny marker instead of the
				// stored code.
				return IsAccessRead("kodKapitola")
					? kodKapitola
					: (DBString)DBString.AccessDeny;
			}
		}



		/// <summary>
		/// Popis, PlnyPopis, PlatnostOd and PlatnostDo follow the same read and write rules as
		/// KodKapitola, each one keyed by its own column name.
		/// </summary>
		public DBString Popis
		{
			set
			{
				if (!this.IsAccessWrite("popis") && value != DBString.AccessDeny && !popis.Equals(value))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitola/popis)");
				}
				if (IsAccessWrite("popis"))
				{
					popis = value;
				}
			}
			get
			{
				return IsAccessRead("popis")
					? popis
					: (DBString)DBString.AccessDeny;
			}
		}



		public DBString PlnyPopis
		{
			set
			{
				if (!this.IsAccessWrite("plnyPopis") && value != DBString.AccessDeny && !plnyPopis.Equals(value))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitola/plnyPopis)");
				}
				if (IsAccessWrite("plnyPopis"))
				{
					plnyPopis = value;
				}
			}
			get
			{
				return IsAccessRead("plnyPopis")
					? plnyPopis
					: (DBString)DBString.AccessDeny;
			}
		}



		public DBDateTime PlatnostOd
		{
			set
			{
				if (!this.IsAccessWrite("platnostOd") && value != DBDateTime.AccessDeny && !platnostOd.Equals(value))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitola/platnostOd)");
				}
				if (IsAccessWrite("platnostOd"))
				{
					platnostOd = value;
				}
			}
			get
			{
				return IsAccessRead("platnostOd")
					? platnostOd
					: (DBDateTime)DBDateTime.AccessDeny;
			}
		}



		public DBDateTime PlatnostDo
		{
			set
			{
				if (!this.IsAccessWrite("platnostDo") && value != DBDateTime.AccessDeny && !platnostDo.Equals(value))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitola/platnostDo)");
				}
				if (IsAccessWrite("platnostDo"))
				{
					platnostDo = value;
				}
			}
			get
			{
				return IsAccessRead("platnostDo")
					? platnostDo
					: (DBDateTime)DBDateTime.AccessDeny;
			}
		}


		#endregion
	}
}

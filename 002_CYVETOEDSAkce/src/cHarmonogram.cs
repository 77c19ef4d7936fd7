/*
 * Represents one schedule row of a project as a database-backed object. Columns are copied into
 * typed fields when a row is loaded and copied back out before it is saved. Each public property
 * checks read and write rights before touching its field. The static helpers turn a lambda into a
 * SQL where clause and pass it to the base-class loaders on a temporary instance bound to the
 * session id. Before history is saved, UpravHistoryPredSave reassigns each change record to the
 * owning project and makes it readable.
 */
using System;
using System.Data;
using System.Linq.Expressions;
using CYVETO.CYVETOFramework;
using System.Collections.Generic;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.Sys.SQLUtils;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using CYVETO.EDS.Base;
using CYVETO.Sys;
using CYVETO.EDS.Ciselniky;
using System.ServiceModel;

namespace CYVETO.EDS.Akce
{
#region Class cHarmonogram

	[Serializable]
	public class cHarmonogram : cIsprofinCommunication
	{

#region own Enum Properties

		/// <summary>
		/// Names accepted by SetPropertiesFromDataRow to pick which properties are copied from a
		/// row; they mirror the public properties one to one.
		/// </summary>
		public enum Properties
		{
			ID ,
			EProjekt_id ,
			EKodyHarmonogram_id ,
			PoradoveCislo ,
			DatumZahajeni ,
			DatumUkonceni ,
			ZavaznostDatumZahajeni , 
			ZavaznostDatumUkonceni , 
			Poznamka , 
			HashbyteCol
		}
#endregion

#region own Variables

		/// <summary>
		/// Backing fields, which the load and save methods use directly without any rights check.
		/// hashbyteCol is filled on load, is never written back on save and has no setter.
		/// </summary>
		private DBGuid eProjekt_id ;
		private DBGuid eKodyHarmonogram_id ;
		private DBInt poradoveCislo ;
		private DBDateTime datumZahajeni ;
		private DBDateTime datumUkonceni ;
		private DBString zavaznostDatumZahajeni ; 
		private DBString zavaznostDatumUkonceni ; 
		private DBString poznamka ; 
		private DBString hashbyteCol ;
#endregion 

#region own Property

		/// <summary>
		/// Schedule changes are written to the project's history object rather than to one of their
		/// own, which matches the TableName "isp_eProjekt" set in UpravHistoryPredSave.
		/// </summary>
		public override string SQLObjectNameOfHistory
		{
			get
			{
				return is_SQLTablePrefix + "_eProjektHistoryMDA";
			}
		}

#endregion

#region own UpravHistoryPredSave

		/// <summary>
		/// The base adjustment runs first, so every item it produces is rewritten afterwards.
		/// Nothing changes when BusinessObject or history.Items is null. The cast to cProjekt
		/// throws if BusinessObject is some other type.
		/// </summary>
		public override void UpravHistoryPredSave(ref SmallHistoricItemCollection history)
		{
			base.UpravHistoryPredSave(ref history);
			if (BusinessObject != null && history.Items != null)
			{
				// One code-list instance is reused for every lookup, and each ServerLoad replaces
				// its state. KodRadku must therefore be read straight after each load.
				CYVETO.EDS.Ciselniky.cKodyHarmonogram kodyHarmonogram = new CYVETO.EDS.Ciselniky.cKodyHarmonogram(SessionId);
				foreach (SmallHistoricItem item in history.Items)
				{
					item.PoradoveCisloZmeny = ((cProjekt)BusinessObject).PoradoveCisloZmeny;
					item.IDObjektu = BusinessObject.ID;
					item.TableName = "isp_eProjekt";
					switch (item.Property)
					{
						// The foreign key to the code list is stored as the code row's KodRadku
						// instead of its id, and a null old or new value is left as it is.
						// Example: a change from id A to id B is recorded as the code of A
						// followed by the code of B.
						case "EKodyHarmonogram_id":
                            if (item.StaraHodnota != null)
                            {
                                kodyHarmonogram.ServerLoad(item.StaraHodnota.ToString());
                                item.StaraHodnota = kodyHarmonogram.KodRadku;
                            }
                            if (item.NovaHodnota != null)
                            {
                                kodyHarmonogram.ServerLoad(item.NovaHodnota.ToString());
                                item.NovaHodnota = kodyHarmonogram.KodRadku;
                            }
							break;
					}
					// The prefix is added after the switch because the case labels match the
					// unprefixed property name; for example "Poznamka" becomes "Harmonogram -
					// Poznamka".
					item.Property = "Harmonogram - " + item.Property;
				}
			}
		}

#endregion

#region own Constructor

		private cHarmonogram()
		{
			// Konstruktor je v private nutno pouzit konstruktor s parametrem
		}

		/// <summary>
		/// The session id given here reaches the base class. Every static helper below builds its
		/// instance through this constructor.
		/// </summary>
		public cHarmonogram(DBGuid sId)
			: base(sId)
		{

		}
#endregion

#region own Methods

		/// <summary>
		/// Unlike SQLObjectNameOfHistory, no is_SQLTablePrefix is added here. GetRecordsCount also
		/// uses this name as the object it counts from.
		/// </summary>
		public override string SQLObjectName
		{
			get { return "_eHarmonogram"; }
		}

		/// <summary>
		/// Typed wrapper that limits the generic base method to this class's Properties values.
		/// </summary>
		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}

		/// <summary>
		/// Each cell is turned into a string and then assigned to the DB* field type, so a DBNull
		/// cell arrives as an empty string. A column missing from the row makes the DataRow indexer
		/// throw.
		/// </summary>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			eProjekt_id = dr["eProjekt_id"].ToString();
			eKodyHarmonogram_id = dr["eKodyHarmonogram_id"].ToString();
			poradoveCislo = dr["poradoveCislo"].ToString();
			datumZahajeni = dr["datumZahajeni"].ToString();
			datumUkonceni = dr["datumUkonceni"].ToString();
			zavaznostDatumZahajeni = dr["zavaznostDatumZahajeni"].ToString();
			zavaznostDatumUkonceni = dr["zavaznostDatumUkonceni"].ToString();
			poznamka = dr["poznamka"].ToString();
			hashbyteCol = dr["hashbyteCol"].ToString();
		}

		/// <summary>
		/// hashbyteCol is left out, so that column is never set from this object. Values come from
		/// the fields, so a property hidden by read rights is still written with its loaded value.
		/// </summary>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			dr["eProjekt_id"] = this.eProjekt_id.Value;
			dr["eKodyHarmonogram_id"] = this.eKodyHarmonogram_id.Value;
			dr["poradoveCislo"] = this.poradoveCislo.Value;
			dr["datumZahajeni"] = this.datumZahajeni.Value;
			dr["datumUkonceni"] = this.datumUkonceni.Value;
			dr["zavaznostDatumZahajeni"] = this.zavaznostDatumZahajeni.Value;
			dr["zavaznostDatumUkonceni"] = this.zavaznostDatumUkonceni.Value;
			dr["poznamka"] = this.poznamka.Value;
		}

		public override bool JeToModelovanyObjekt
		{
			get { return true; }
		}

#endregion

#region own Static and Extension Methods

		/// <summary>
		/// The where string is passed on unchanged, and null goes through as null.
		/// </summary>
		public static List<cHarmonogram> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
		{
			return new cHarmonogram(sId).LoadToList<cHarmonogram>(_where, _addp);
		}

		/// <summary>
		/// The lambda is translated to SQL with the session id, and the load then runs as in the
		/// string overload.
		/// </summary>
		public static List<cHarmonogram> LoadToList(DBGuid sId, Expression<Func<cHarmonogram, bool>> expression, CYVETODataProviderParameters _addp = null)
		{
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cHarmonogram(sId).LoadToList<cHarmonogram>(where, _addp);
		}

		/// <summary>
		/// The new instance only supplies SQLObjectName; the count comes from a select-count query
		/// filtered by the translated where clause.
		/// </summary>
		public static int GetRecordsCount(DBGuid sId, Expression<Func<cHarmonogram, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cHarmonogram(sId).SQLObjectName, sId, where, parameters);
		}

		/// <summary>
		/// Built on the full count, so every match is counted even though any count above zero
		/// returns true.
		/// </summary>
		public static bool ExistsRecords(DBGuid sId, Expression<Func<cHarmonogram, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			return GetRecordsCount(sId, expression, parameters) > 0;
		}

		/// <summary>
		/// The two message texts are passed through to the base GetSingleOrNull and GetSingle
		/// untouched.
		/// </summary>
		public static cHarmonogram GetSingleOrNull(DBGuid sId, Expression<Func<cHarmonogram, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cHarmonogram(sId).GetSingleOrNull<cHarmonogram>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

		public static cHarmonogram GetSingle(DBGuid sId, Expression<Func<cHarmonogram, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cHarmonogram(sId).GetSingle<cHarmonogram>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}
#endregion

#region SSWexOnlySelectColumns

		/// <summary>
		/// Returns a new list on each get; HashbyteCol is the only entry.
		/// </summary>
		public override List<string> OnlySelectColumns
		{
			get
			{
				return new List<string>()
				{
					"HashbyteCol"
				};
			}
		}

#endregion

#region Properties 

			/// <summary>
			/// The setter throws only when the caller lacks write rights, the value is not
			/// DBGuid.AccessDeny and it differs from the current field. Otherwise, without rights
			/// the assignment is silently dropped. Example: a caller without read rights gets
			/// AccessDeny from the getter, and writing that back changes nothing and raises
			/// nothing. The remaining properties follow the same pattern with their own column
			/// names and AccessDeny values.
			/// </summary>
			public DBGuid EProjekt_id
		{
			set
			{
				if(!IsAccessWrite("eProjekt_id") && value != DBGuid.AccessDeny && !eProjekt_id.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eHarmonogram/eProjekt_id)");
				if (IsAccessWrite("eProjekt_id")) eProjekt_id = value;
			}
			get
			{
				if (IsAccessRead("eProjekt_id")) { return eProjekt_id; } else { return DBGuid.AccessDeny; }
			}
		}
	
			public DBGuid EKodyHarmonogram_id
		{
			set
			{
				if(!IsAccessWrite("eKodyHarmonogram_id") && value != DBGuid.AccessDeny && !eKodyHarmonogram_id.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eHarmonogram/eKodyHarmonogram_id)");
				if (IsAccessWrite("eKodyHarmonogram_id")) eKodyHarmonogram_id = value;
			}
			get
			{
				if (IsAccessRead("eKodyHarmonogram_id")) { return eKodyHarmonogram_id; } else { return DBGuid.AccessDeny; }
			}
		}
	
			public DBInt PoradoveCislo
		{
			set
			{
				if(!IsAccessWrite("poradoveCislo") && value != DBInt.AccessDeny && !poradoveCislo.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eHarmonogram/poradoveCislo)");
				if (IsAccessWrite("poradoveCislo")) poradoveCislo = value;
			}
			get
			{
				if (IsAccessRead("poradoveCislo")) { return poradoveCislo; } else { return DBInt.AccessDeny; }
			}
		}
	
			public DBDateTime DatumZahajeni
		{
			set
			{
				if(!IsAccessWrite("datumZahajeni") && value != DBDateTime.AccessDeny && !datumZahajeni.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eHarmonogram/datumZahajeni)");
				if (IsAccessWrite("datumZahajeni")) datumZahajeni = value;
			}
			get
			{
				if (IsAccessRead("datumZahajeni")) { return datumZahajeni; } else { return DBDateTime.AccessDeny; }
			}
		}
	
			public DBDateTime DatumUkonceni
		{
			set
			{
				if(!IsAccessWrite("datumUkonceni") && value != DBDateTime.AccessDeny && !datumUkonceni.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eHarmonogram/datumUkonceni)");
				if (IsAccessWrite("datumUkonceni")) datumUkonceni = value;
			}
			get
			{
				if (IsAccessRead("datumUkonceni")) { return datumUkonceni; } else { return DBDateTime.AccessDeny; }
			}
		}
	
			public DBString ZavaznostDatumZahajeni
		{
			set
			{
				if(!IsAccessWrite("zavaznostDatumZahajeni") && value != DBString.AccessDeny && !zavaznostDatumZahajeni.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eHarmonogram/zavaznostDatumZahajeni)");
				if (IsAccessWrite("zavaznostDatumZahajeni")) zavaznostDatumZahajeni = value;
			}
			get
			{
				if (IsAccessRead("zavaznostDatumZahajeni")) { return zavaznostDatumZahajeni; } else { return DBString.AccessDeny; }
			}
		}
	
			public DBString ZavaznostDatumUkonceni
		{
			set
			{
				if(!IsAccessWrite("zavaznostDatumUkonceni") && value != DBString.AccessDeny && !zavaznostDatumUkonceni.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eHarmonogram/zavaznostDatumUkonceni)");
				if (IsAccessWrite("zavaznostDatumUkonceni")) zavaznostDatumUkonceni = value;
			}
			get
			{
				if (IsAccessRead("zavaznostDatumUkonceni")) { return zavaznostDatumUkonceni; } else { return DBString.AccessDeny; }
			}
		}
	
			public DBString Poznamka
		{
			set
			{
				if(!IsAccessWrite("poznamka") && value != DBString.AccessDeny && !poznamka.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eHarmonogram/poznamka)");
				if (IsAccessWrite("poznamka")) poznamka = value;
			}
			get
			{
				if (IsAccessRead("poznamka")) { return poznamka; } else { return DBString.AccessDeny; }
			}
		}
	
			/// <summary>
			/// Read-only, because the value is only ever filled on load and is never set from code.
			/// </summary>
			public DBString HashbyteCol
		{
			get
			{
				if (IsAccessRead("hashbyteCol")) { return hashbyteCol; } else { return DBString.AccessDeny; }
			}
		}
	
#endregion Properties

	}

#endregion

}

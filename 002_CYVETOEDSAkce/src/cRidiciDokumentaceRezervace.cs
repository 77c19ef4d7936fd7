/*
 * A serializable entity that maps rows of the SQL object "_eRidiciDokumentaceRezervace" onto seven
 * typed fields and guards each field with read and write rights. Loading and saving are run by the
 * base class. It calls the two override hooks to copy values between a DataRow and the fields. The
 * static helpers build a short-lived instance from sId and turn a LINQ expression into a SQL where
 * string with that same sId. They then pass the work to the base query methods. The properties
 * either hide values behind an AccessDeny marker or refuse writes that the current rights do not
 * allow.
 */
using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using System.Linq.Expressions;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using CYVETO.Sys.SQLUtils;
using CYVETO.EDS.Akce;
using System.Data;

namespace CYVETO.EDS.Akce
{
	[Serializable]
	public class cRidiciDokumentaceRezervace: CYVETO.EDS.Base.cIsprofinCommunication
	{
		/// <summary>
		/// Lets callers of SetPropertiesFromDataRow pick which values to copy. It lists ID as well
		/// as the seven fields this class stores itself.
		/// </summary>
		public enum Properties {ID,Stav,RezervaceCisloEkis,RezervaceCisloIissp,Chyba,ERidiciDokumentace_id,DatumUkonceni,DatumOdpoved,}

		private DBString stav;
		private DBString rezervaceCisloEkis;
		private DBString rezervaceCisloIissp;
		private DBString chyba;
		private DBGuid eRidiciDokumentace_id;
		private DBDateTime datumUkonceni;
		private DBDateTime datumOdpoved;


		/// <summary>
		/// Being private, it forces outside code to go through the sId constructor, which every
		/// static helper below also uses.
		/// </summary>
		private cRidiciDokumentaceRezervace()
		{
		}
		
		public cRidiciDokumentaceRezervace(DBGuid sId):base(sId)
		{
		}
		
		/// <summary>
		/// GetRecordsCount counts rows from this object name, so it must match the table or view
		/// the base class loads from.
		/// </summary>
		public override string SQLObjectName
		{
			get 
			{
				return "_eRidiciDokumentaceRezervace";
			}
		}
		
		/// <summary>
		///Naplní hodnoty objektu z datarow. 
		/// </summary>
		public void SetPropertiesFromDataRow(DataRow dr,params Properties[] propertiesToSet)
		{
			// Passes this class's enum as the type argument, so only the named properties are
			// filled from the row rather than all of them.
			SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}
		
		/// <summary>
		/// Each column is read with ToString and assigned through the DB types' conversion from
		/// string. The column names here must stay in step with
		/// FillDataRowFromPropertiesBeforeSaveMDA and the Properties enum, or a value will load but
		/// not save, or the reverse.
		/// </summary>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			stav = dr["stav"].ToString();
			rezervaceCisloEkis = dr["rezervaceCisloEkis"].ToString();
			rezervaceCisloIissp = dr["rezervaceCisloIissp"].ToString();
			chyba = dr["chyba"].ToString();
			eRidiciDokumentace_id = dr["eRidiciDokumentace_id"].ToString();
			datumUkonceni = dr["datumUkonceni"].ToString();
			datumOdpoved = dr["datumOdpoved"].ToString();
		}
		
		/// <summary>
		/// Writes each field's Value back under the same column names used when loading.
		/// </summary>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			dr["stav"]=stav.Value;
			dr["rezervaceCisloEkis"]=rezervaceCisloEkis.Value;
			dr["rezervaceCisloIissp"]=rezervaceCisloIissp.Value;
			dr["chyba"]=chyba.Value;
			dr["eRidiciDokumentace_id"]=eRidiciDokumentace_id.Value;
			dr["datumUkonceni"]=datumUkonceni.Value;
			dr["datumOdpoved"]=datumOdpoved.Value;		}
		
		public override bool JeToModelovanyObjekt
		{
			get 
			{
				return true;
			}
		}
		
		/// <summary>
		/// The where text is handed on unchanged, so it must already be valid SQL for this object.
		/// </summary>
		public static List<cRidiciDokumentaceRezervace> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
		{
			return new cRidiciDokumentaceRezervace(sId).LoadToList<cRidiciDokumentaceRezervace>(_where, _addp);
		}

		public static List<cRidiciDokumentaceRezervace> LoadToList(DBGuid sId, Expression<Func<cRidiciDokumentaceRezervace, bool>> expression, CYVETODataProviderParameters _addp = null)
		{
			// The expression is translated against sId before loading, so the filter and the load
			// share one sId.
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cRidiciDokumentaceRezervace(sId).LoadToList<cRidiciDokumentaceRezervace>(where, _addp);
		}
				
		public static int GetRecordsCount(DBGuid sId, Expression<Func<cRidiciDokumentaceRezervace, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// Runs a SELECT COUNT on the server instead of loading rows, so no objects are built.
			// The instance exists only to supply SQLObjectName.
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cRidiciDokumentaceRezervace(sId).SQLObjectName, sId, where, parameters);
		}
		
		public static bool ExistsRecords(DBGuid sId, Expression<Func<cRidiciDokumentaceRezervace, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			// Any count above zero gives true. For example, 0 rows gives false and 3 rows gives
			// true.
			return (GetRecordsCount(sId, expression, parameters) > 0);
		}
		
		public static cRidiciDokumentaceRezervace GetSingleOrNull(DBGuid sId, Expression<Func<cRidiciDokumentaceRezervace, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// The optional message text is passed through for the case where the filter matches
			// more than one record.
			return new cRidiciDokumentaceRezervace(sId).GetSingleOrNull<cRidiciDokumentaceRezervace>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

		public static cRidiciDokumentaceRezervace GetSingle(DBGuid sId, Expression<Func<cRidiciDokumentaceRezervace, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// Also passes the text for the case where no record matches.
			return new cRidiciDokumentaceRezervace(sId).GetSingle<cRidiciDokumentaceRezervace>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}

		public DBString Stav
		{
			set 
			{
				// A write without write rights throws only when the value is neither AccessDeny
				// nor equal to the current value. So writing back a value that the getter returned
				// as AccessDeny, or the unchanged value, is silently ignored. Storing then happens
				// only when write rights are held.
				if (!this.IsAccessWrite("stav") && value != (DBString)DBString.AccessDeny && !stav.Equals(value))
				{
					throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (" + "isp_eRidiciDokumentaceRezervace" + "/" + "stav" + ")");
				}
				if (this.IsAccessWrite("stav"))
				{
					stav = value;
				}
			}
			get
			{
                // Without read rights the stored value is hidden and the AccessDeny marker is
                // returned instead.
                if (this.IsAccessRead("stav") == false) return DBString.AccessDeny;
			    return stav;
			}
		}
		
		
		/// <summary>
		/// Uses the same rights check and silent-ignore rule as Stav, keyed on
		/// "rezervaceCisloEkis".
		/// </summary>
		public DBString RezervaceCisloEkis
		{
			set 
			{
				if (!this.IsAccessWrite("rezervaceCisloEkis") && value != (DBString)DBString.AccessDeny && !rezervaceCisloEkis.Equals(value))
				{
					throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (" + "isp_eRidiciDokumentaceRezervace" + "/" + "rezervaceCisloEkis" + ")");
				}
				if (this.IsAccessWrite("rezervaceCisloEkis"))
				{
					rezervaceCisloEkis = value;
				}
			}
			get
			{
                if (this.IsAccessRead("rezervaceCisloEkis") == false) return DBString.AccessDeny;
			    return rezervaceCisloEkis;
			}
		}
		
		
		public DBString RezervaceCisloIissp
		{
			set 
			{
				if (!this.IsAccessWrite("rezervaceCisloIissp") && value != (DBString)DBString.AccessDeny && !rezervaceCisloIissp.Equals(value))
				{
					throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (" + "isp_eRidiciDokumentaceRezervace" + "/" + "rezervaceCisloIissp" + ")");
				}
				if (this.IsAccessWrite("rezervaceCisloIissp"))
				{
					rezervaceCisloIissp = value;
				}
			}
			get
			{
                if (this.IsAccessRead("rezervaceCisloIissp") == false) return DBString.AccessDeny;
			    return rezervaceCisloIissp;
			}
		}
		
		
		/// <summary>
		/// The same rule applies here. The rights key and the name in the exception text are both
		/// "chyba".
		/// </summary>
		public DBString Chyba
		{
			set 
			{
				if (!this.IsAccessWrite("chyba") && value != (DBString)DBString.AccessDeny && !chyba.Equals(value))
				{
					throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (" + "isp_eRidiciDokumentaceRezervace" + "/" + "chyba" + ")");
				}
				if (this.IsAccessWrite("chyba"))
				{
					chyba = value;
				}
			}
			get
			{
                if (this.IsAccessRead("chyba") == false) return DBString.AccessDeny;
			    return chyba;
			}
		}
		
		
		public DBGuid ERidiciDokumentace_id
		{
			set 
			{
				// For the GUID field, the comparison is against DBGuid.AccessDeny, so a
				// read-denied GUID fed back into the setter does not throw.
				if (!this.IsAccessWrite("eRidiciDokumentace_id") && value != (DBGuid)DBGuid.AccessDeny && !eRidiciDokumentace_id.Equals(value))
				{
					throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (" + "isp_eRidiciDokumentaceRezervace" + "/" + "eRidiciDokumentace_id" + ")");
				}
				if (this.IsAccessWrite("eRidiciDokumentace_id"))
				{
					eRidiciDokumentace_id = value;
				}
			}
			get
			{
                if (this.IsAccessRead("eRidiciDokumentace_id") == false) return DBGuid.AccessDeny;
			    return eRidiciDokumentace_id;
			}
		}
		
		
		public DBDateTime DatumUkonceni
		{
			set 
			{
				// The DBDateTime fields compare against DBDateTime.AccessDeny in the same way.
				if (!this.IsAccessWrite("datumUkonceni") && value != (DBDateTime)DBDateTime.AccessDeny && !datumUkonceni.Equals(value))
				{
					throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (" + "isp_eRidiciDokumentaceRezervace" + "/" + "datumUkonceni" + ")");
				}
				if (this.IsAccessWrite("datumUkonceni"))
				{
					datumUkonceni = value;
				}
			}
			get
			{
                if (this.IsAccessRead("datumUkonceni") == false) return DBDateTime.AccessDeny;
			    return datumUkonceni;
			}
		}
		
		
		public DBDateTime DatumOdpoved
		{
			set 
			{
				if (!this.IsAccessWrite("datumOdpoved") && value != (DBDateTime)DBDateTime.AccessDeny && !datumOdpoved.Equals(value))
				{
					throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (" + "isp_eRidiciDokumentaceRezervace" + "/" + "datumOdpoved" + ")");
				}
				if (this.IsAccessWrite("datumOdpoved"))
				{
					datumOdpoved = value;
				}
			}
			// Without read rights on "datumOdpoved", DBDateTime.AccessDeny is returned in place of
			// the stored date.
			get
			{
                if (this.IsAccessRead("datumOdpoved") == false) return DBDateTime.AccessDeny;
			    return datumOdpoved;
			}
		}
		
	}
}

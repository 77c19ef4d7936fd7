/*
 * Maps one row of the "_eKodyFunkceStatu" table to an object whose fields are held in DB wrapper
 * types. A load copies the row's columns into private fields through
 * FillPropertiesFromDataRowAfterLoadMDA, and the public properties read and write those fields
 * only when the base class grants read or write right for the column. Saving and hard deletion
 * each run in a transaction: the base operation runs first, then the change is copied to other EDS
 * databases, then the transaction commits. Only after a commit is the cache version for the same
 * object name changed. ServerSave also fills empty flag columns with their defaults, and the
 * record's parent link is exposed through ITreeParent.
 */
using System;
using System.Collections.Generic;
using System.Data;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// Entity for one code row, with validity dates through IPlatnostOdDo and a parent reference
	/// through ITreeParent; load, save and access-right logic comes from cIsprofinCommunication.
	/// </summary>
	[Serializable]
	public class cKodyFunkceStatu : cIsprofinCommunication, IPlatnostOdDo, ITreeParent
	{
		#region Properties
		/// <summary>
		/// Backing fields, one per table column with the same name; the row-mapping methods and
		/// ServerSave read and write them directly, bypassing the access checks that the public
		/// properties apply.
		/// </summary>
		private DBString kod;
		private DBString charakter;
		private DBString popis;
		private DBString cilVlady;
		private DBString zavaznost;
		private DBString prurezovy;
		private DBString profilujici;
		private DBString pouzitiUkazatele;
		private DBString identifikacniUdaje;
		private DBString bilance;
		private DBString indikatory;
		private DBString parametry;
		private DBString harmonogram;
		/// <summary>
		/// Guid-typed references, filled on load by converting the column's text form into DBGuid.
		/// </summary>
		private DBGuid eKodyKapitola_id;
		private DBString druh;
		private DBGuid eKodyCinnost_id;
		private DBString typ;
		private DBGuid eKodyPoskytovatel_id;
		private DBString limit;
		/// <summary>
		/// Reference to another row of this same table; ParentID returns it as the tree parent.
		/// </summary>
		private DBGuid eKodyFunkceStatu_id;
		/// <summary>
		/// Set to 1 by DataVychozi; ServerSave gives it no fallback.
		/// </summary>
		private DBInt urovenHierarchie;
		private DBString doplnkoveInformace;
		private DBString schvalenoVladou;
		private DBDateTime platnostOd;
		private DBDateTime platnostDo;
		/// <summary>
		/// Loaded from the row but absent from FillDataRowFromPropertiesBeforeSaveMDA and without a
		/// setter, so it is only ever read from the database.
		/// </summary>
		private DBString hashIISSP;
		#endregion //Properties
		/// <summary>
		/// Names the members SetPropertiesFromDataRow may fill; it holds ID plus one entry per
		/// backing field, spelled as the public property names.
		/// </summary>
		public enum Properties
		{
			ID,
			Kod,
			Charakter,
			Popis,
			CilVlady,
			Zavaznost,
			Prurezovy,
			Profilujici,
			PouzitiUkazatele,
			IdentifikacniUdaje,
			Bilance,
			Indikatory,
			Parametry,
			Harmonogram,
			EKodyKapitola_id,
			Druh,
			EKodyCinnost_id,
			Typ,
			EKodyPoskytovatel_id,
			Limit,
			EKodyFunkceStatu_id,
			UrovenHierarchie,
			DoplnkoveInformace,
			SchvalenoVladou,
			PlatnostOd,
			PlatnostDo,
			HashIISSP
		}

		#region Constructor
		/// <summary>
		/// Order matters: the base delete and the copy to other EDS databases share one
		/// transaction, so a failure in either rolls both back and rethrows. The cache version is
		/// changed only after the commit, so a failed delete leaves cached data marked current.
		/// </summary>
		public override void ServerHardDelete(string guid)
		{
			BeginTransaction();
			try
			{
				base.ServerHardDelete(guid);
				EDSCiselnikyUtils.PropsatDoDalsichEDSDb(guid, SQLObjectName, SessionId);
				CommitTransaction();
				// The cache key is the same string SQLObjectName returns.
				CYVETOFramework.CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyFunkceStatu");
			}
			catch
			{
				RollbackTransaction();
				throw;            
			}
		}
		/// <summary>
		/// Defaults for a new record, assigned through the public setters, so each assignment
		/// passes the write-right check. Without write right, a setter throws when the default
		/// differs from the current value. Charakter gets no default here, only in ServerSave.
		/// </summary>
		public override void DataVychozi()
		{
			base.DataVychozi();
			this.CilVlady = "N";
			this.Zavaznost = "N";
			this.Prurezovy = "N";
			this.Profilujici = "N";
			this.PouzitiUkazatele = "P";
			this.IdentifikacniUdaje = "A";
			this.Bilance = "A";
			this.Indikatory = "N";
			this.Parametry = "N";
			this.Harmonogram = "N";
			this.SchvalenoVladou = "N";
			// Typ and UrovenHierarchie are defaulted only here; a record saved without going
			// through DataVychozi keeps them empty.
			this.Typ = "E";
			this.UrovenHierarchie = 1;
		}
		/// <summary>
		/// Before the base save, each null flag field is replaced with its default, writing the
		/// fields directly so no access check can block it. For example, a row loaded with
		/// charakter null and bilance null is saved with "N" and "A". Save, copy to other EDS
		/// databases and commit follow the same transactional order as ServerHardDelete, and the
		/// cache version changes only after the commit.
		/// </summary>
		public override void ServerSave()
		{
			BeginTransaction();
			try
			{
				// The only place Charakter receives a default.
				if (this.charakter.IsNull)
				{
					this.charakter = "N";
				}
				if (this.cilVlady.IsNull)
				{
					this.cilVlady = "N";
				}
				if (this.zavaznost.IsNull)
				{
					this.zavaznost = "N";
				}
				if (this.prurezovy.IsNull)
				{
					this.prurezovy = "N";
				}
				if (this.profilujici.IsNull)
				{
					this.profilujici = "N";
				}
				if (this.pouzitiUkazatele.IsNull)
				{
					this.pouzitiUkazatele = "P";
				}
				if (this.identifikacniUdaje.IsNull)
				{
					this.identifikacniUdaje = "A";
				}
				if (this.bilance.IsNull)
				{
					this.bilance = "A";
				}
				if (this.indikatory.IsNull)
				{
					this.indikatory = "N";
				}
				if (this.parametry.IsNull)
				{
					this.parametry = "N";
				}
				if (this.harmonogram.IsNull)
				{
					this.harmonogram = "N";
				}
				// The fallbacks above must come before this call so the stored row contains them.
				base.ServerSave();
				// Uses ID after the base save, so the id passed on is the one the record was saved
				// with.
				EDSCiselnikyUtils.PropsatDoDalsichEDSDb(ID, SQLObjectName, SessionId);
				CommitTransaction();
				// Runs after the commit, so a rollback never changes the cache version.
				CYVETOFramework.CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyFunkceStatu");
			}
			catch
			{
				RollbackTransaction();
				throw;
			}
		}
		/// <summary>
		/// Every instance, including the temporary ones made by LoadToList, carries the session id
		/// given here.
		/// </summary>
		public cKodyFunkceStatu(DBGuid sId)
			: base(sId)
		{
		}
		#endregion
		#region Overrides
		/// <summary>
		/// Table or view name used by the base class; it matches the cache key used in ServerSave
		/// and ServerHardDelete.
		/// </summary>
		public override string SQLObjectName
		{
			get { return "_eKodyFunkceStatu"; }
		}
		/// <summary>
		/// Narrows the generic base method to this class's Properties enum, so callers can pick
		/// only listed members to copy from the row.
		/// </summary>
		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}
		/// <summary>
		/// Each column is converted with ToString and assigned through the wrapper's conversion
		/// from string. A DBNull column therefore arrives as an empty string, and how it maps back
		/// to null depends on that conversion. Guid, int and date columns are parsed from their
		/// text form the same way.
		/// </summary>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			this.kod = dr["kod"].ToString();
			this.charakter = dr["charakter"].ToString();
			this.popis = dr["popis"].ToString();
			this.cilVlady = dr["cilVlady"].ToString();
			this.zavaznost = dr["zavaznost"].ToString();
			this.prurezovy = dr["prurezovy"].ToString();
			this.profilujici = dr["profilujici"].ToString();
			this.pouzitiUkazatele = dr["pouzitiUkazatele"].ToString();
			this.identifikacniUdaje = dr["identifikacniUdaje"].ToString();
			this.bilance = dr["bilance"].ToString();
			this.indikatory = dr["indikatory"].ToString();
			this.parametry = dr["parametry"].ToString();
			this.harmonogram = dr["harmonogram"].ToString();
			this.eKodyKapitola_id = dr["eKodyKapitola_id"].ToString();
			this.druh = dr["druh"].ToString();
			this.eKodyCinnost_id = dr["eKodyCinnost_id"].ToString();
			this.typ = dr["typ"].ToString();
			this.eKodyPoskytovatel_id = dr["eKodyPoskytovatel_id"].ToString();
			this.limit = dr["limit"].ToString();
			this.eKodyFunkceStatu_id = dr["eKodyFunkceStatu_id"].ToString();
			this.urovenHierarchie = dr["urovenHierarchie"].ToString();
			this.doplnkoveInformace = dr["doplnkoveInformace"].ToString();
			this.schvalenoVladou = dr["schvalenoVladou"].ToString();
			this.platnostOd = dr["platnostOd"].ToString();
			this.platnostDo = dr["platnostDo"].ToString();
			this.hashIISSP = dr["hashIISSP"].ToString();
		}

		/// <summary>
		/// Writes the Value of every backing field except hashIISSP into the row; fields are
		/// written directly, so read and write rights are not consulted here.
		/// </summary>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			dr["kod"] = this.kod.Value;
			dr["charakter"] = this.charakter.Value;
			dr["popis"] = this.popis.Value;
			dr["cilVlady"] = this.cilVlady.Value;
			dr["zavaznost"] = this.zavaznost.Value;
			dr["prurezovy"] = this.prurezovy.Value;
			dr["profilujici"] = this.profilujici.Value;
			dr["pouzitiUkazatele"] = this.pouzitiUkazatele.Value;
			dr["identifikacniUdaje"] = this.identifikacniUdaje.Value;
			dr["bilance"] = this.bilance.Value;
			dr["indikatory"] = this.indikatory.Value;
			dr["parametry"] = this.parametry.Value;
			dr["harmonogram"] = this.harmonogram.Value;
			dr["eKodyKapitola_id"] = this.eKodyKapitola_id.Value;
			dr["druh"] = this.druh.Value;
			dr["eKodyCinnost_id"] = this.eKodyCinnost_id.Value;
			dr["typ"] = this.typ.Value;
			dr["eKodyPoskytovatel_id"] = this.eKodyPoskytovatel_id.Value;
			dr["limit"] = this.limit.Value;
			dr["eKodyFunkceStatu_id"] = this.eKodyFunkceStatu_id.Value;
			dr["urovenHierarchie"] = this.urovenHierarchie.Value;
			dr["doplnkoveInformace"] = this.doplnkoveInformace.Value;
			dr["schvalenoVladou"] = this.schvalenoVladou.Value;
			dr["platnostOd"] = this.platnostOd.Value;
			dr["platnostDo"] = this.platnostDo.Value;
		}
		/// <summary>
		/// Returns true for every instance of this type.
		/// </summary>
		public override bool JeToModelovanyObjekt
		{
			get { return true; }
		}
		/// <summary>
		/// Nahraje do listu všechny záznamy podle where klauzule.
		/// </summary>
		/// <param name="sId">Instance CYVETO frameworku</param>
		/// <param name="_where">Podmínka na nahrání z databaze</param>
		/// <returns>List nahraných objektů</returns>
		public static List<cKodyFunkceStatu> LoadToList(DBGuid sId, string _where = null, CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			// A temporary instance exists only to supply the session id to the generic instance
			// loader; the result is a list of new objects, not this instance.
			return new cKodyFunkceStatu(sId).LoadToList<cKodyFunkceStatu>(_where, _addp);
		}
		/// <summary>
		/// Nahraje do listu všechny záznamy podle daného výrazu.
		/// </summary>
		/// <param name="sId">Instance CYVETO frameworku</param>
		/// <param name="expression">Odkaz na výraz v třídě</param>
		/// <returns>List nahraných objektů</returns>
		public static List<cKodyFunkceStatu> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyFunkceStatu, bool>> expression, CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			// The lambda is translated into an SQL where clause under the given session, then
			// loading follows the same path as the string overload.
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
			return new cKodyFunkceStatu(sId).LoadToList<cKodyFunkceStatu>(where, _addp);
		}
		/// <summary>
		/// A new list on each call; HashIISSP is the one column named here.
		/// </summary>
		public override List<string> OnlySelectColumns
		{
			get
			{
				return new List<string> { "HashIISSP" };
			}
		}
		#endregion
		#region ITreeParent
		/// <summary>
		/// Reads the backing field directly, so unlike the EKodyFunkceStatu_id getter it returns
		/// the parent id even without read right.
		/// </summary>
		public virtual string ParentID
		{
			get
			{
				return this.eKodyFunkceStatu_id.ToString();
			}
		}
		#endregion //ITreeParent
		#region public Properties
		/// <summary>
		/// Every property follows this pattern. The setter throws only if there is no write right,
		/// the value is not the AccessDeny sentinel, and it differs from the current value. Without
		/// write right, assigning AccessDeny or the unchanged value is silently ignored. This lets
		/// a reader without rights write back what the getter returned, the sentinel, without
		/// error. The getter returns AccessDeny instead of the field when read right is missing.
		/// </summary>
		public DBString Kod
		{
			set
			{
				if (!IsAccessWrite("kod") && value != DBString.AccessDeny && !kod.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/kod)");
				if (IsAccessWrite("kod"))
					this.kod = value;
			}
			get
			{
				if (IsAccessRead("kod"))
					return this.kod;
				else
					return DBString.AccessDeny;
			}
		}
		/// <summary>
		/// Given "N" by ServerSave when null; DataVychozi leaves it unset.
		/// </summary>
		public DBString Charakter
		{
			set
			{
				if (!IsAccessWrite("charakter") && value != DBString.AccessDeny && !charakter.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/charakter)");
				if (IsAccessWrite("charakter"))
					this.charakter = value;
			}
			get
			{
				if (IsAccessRead("charakter"))
					return this.charakter;
				else
					return DBString.AccessDeny;
			}
		}
		/// <summary>
		/// Has no default in DataVychozi or ServerSave.
		/// </summary>
		public DBString Popis
		{
			set
			{
				if (!IsAccessWrite("popis") && value != DBString.AccessDeny && !popis.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/popis)");
				if (IsAccessWrite("popis"))
					this.popis = value;
			}
			get
			{
				if (IsAccessRead("popis"))
					return this.popis;
				else
					return DBString.AccessDeny;
			}
		}
		/// <summary>
		/// Defaults to "N" both in DataVychozi and, when still null, in ServerSave.
		/// </summary>
		public DBString CilVlady
		{
			set
			{
				if (!IsAccessWrite("cilVlady") && value != DBString.AccessDeny && !cilVlady.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/cilVlady)");
				if (IsAccessWrite("cilVlady"))
					this.cilVlady = value;
			}
			get
			{
				if (IsAccessRead("cilVlady"))
					return this.cilVlady;
				else
					return DBString.AccessDeny;
			}
		}
		/// <summary>
		/// Defaults to "N" in DataVychozi and ServerSave.
		/// </summary>
		public DBString Zavaznost
		{
			set
			{
				if (!IsAccessWrite("zavaznost") && value != DBString.AccessDeny && !zavaznost.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/zavaznost)");
				if (IsAccessWrite("zavaznost"))
					this.zavaznost = value;
			}
			get
			{
				if (IsAccessRead("zavaznost"))
					return this.zavaznost;
				else
					return DBString.AccessDeny;
			}
		}
		/// <summary>
		/// Defaults to "N" in DataVychozi and ServerSave.
		/// </summary>
		public DBString Prurezovy
		{
			set
			{
				if (!IsAccessWrite("prurezovy") && value != DBString.AccessDeny && !prurezovy.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/prurezovy)");
				if (IsAccessWrite("prurezovy"))
					this.prurezovy = value;
			}
			get
			{
				if (IsAccessRead("prurezovy"))
					return this.prurezovy;
				else
					return DBString.AccessDeny;
			}
		}
		/// <summary>
		/// Defaults to "N" in DataVychozi and ServerSave.
		/// </summary>
		public DBString Profilujici
		{
			set
			{
				if (!IsAccessWrite("profilujici") && value != DBString.AccessDeny && !profilujici.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/profilujici)");
				if (IsAccessWrite("profilujici"))
					this.profilujici = value;
			}
			get
			{
				if (IsAccessRead("profilujici"))
					return this.profilujici;
				else
					return DBString.AccessDeny;
			}
		}
		/// <summary>
		/// Defaults to "P" in DataVychozi and ServerSave, unlike the "N" flags around it.
		/// </summary>
		public DBString PouzitiUkazatele
		{
			set
			{
				if (!IsAccessWrite("pouzitiUkazatele") && value != DBString.AccessDeny && !pouzitiUkazatele.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/pouzitiUkazatele)");
				if (IsAccessWrite("pouzitiUkazatele"))
					this.pouzitiUkazatele = value;
			}
			get
			{
				if (IsAccessRead("pouzitiUkazatele"))
					return this.pouzitiUkazatele;
				else
					return DBString.AccessDeny;
			}
		}
		/// <summary>
		/// Defaults to "A" in DataVychozi and ServerSave.
		/// </summary>
		public DBString IdentifikacniUdaje
		{
			set
			{
				if (!IsAccessWrite("identifikacniUdaje") && value != DBString.AccessDeny && !identifikacniUdaje.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/identifikacniUdaje)");
				if (IsAccessWrite("identifikacniUdaje"))
					this.identifikacniUdaje = value;
			}
			get
			{
				if (IsAccessRead("identifikacniUdaje"))
					return this.identifikacniUdaje;
				else
					return DBString.AccessDeny;
			}
		}
		/// <summary>
		/// Defaults to "A" in DataVychozi and ServerSave.
		/// </summary>
		public DBString Bilance
		{
			set
			{
				if (!IsAccessWrite("bilance") && value != DBString.AccessDeny && !bilance.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/bilance)");
				if (IsAccessWrite("bilance"))
					this.bilance = value;
			}
			get
			{
				if (IsAccessRead("bilance"))
					return this.bilance;
				else
					return DBString.AccessDeny;
			}
		}
		/// <summary>
		/// Defaults to "N" in DataVychozi and ServerSave.
		/// </summary>
		public DBString Indikatory
		{
			set
			{
				if (!IsAccessWrite("indikatory") && value != DBString.AccessDeny && !indikatory.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/indikatory)");
				if (IsAccessWrite("indikatory"))
					this.indikatory = value;
			}
			get
			{
				if (IsAccessRead("indikatory"))
					return this.indikatory;
				else
					return DBString.AccessDeny;
			}
		}
		/// <summary>
		/// Defaults to "N" in DataVychozi and ServerSave.
		/// </summary>
		public DBString Parametry
		{
			set
			{
				if (!IsAccessWrite("parametry") && value != DBString.AccessDeny && !parametry.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/parametry)");
				if (IsAccessWrite("parametry"))
					this.parametry = value;
			}
			get
			{
				if (IsAccessRead("parametry"))
					return this.parametry;
				else
					return DBString.AccessDeny;
			}
		}
		/// <summary>
		/// Defaults to "N" in DataVychozi and ServerSave.
		/// </summary>
		public DBString Harmonogram
		{
			set
			{
				if (!IsAccessWrite("harmonogram") && value != DBString.AccessDeny && !harmonogram.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/harmonogram)");
				if (IsAccessWrite("harmonogram"))
					this.harmonogram = value;
			}
			get
			{
				if (IsAccessRead("harmonogram"))
					return this.harmonogram;
				else
					return DBString.AccessDeny;
			}
		}
		/// <summary>
		/// Same access pattern, using DBGuid.AccessDeny as the sentinel compared in the setter and
		/// returned by the getter.
		/// </summary>
		public DBGuid EKodyKapitola_id
		{
			set
			{
				if (!IsAccessWrite("eKodyKapitola_id") && value != DBGuid.AccessDeny && !eKodyKapitola_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/eKodyKapitola_id)");
				if (IsAccessWrite("eKodyKapitola_id"))
					this.eKodyKapitola_id = value;
			}
			get
			{
				if (IsAccessRead("eKodyKapitola_id"))
					return this.eKodyKapitola_id;
				else
					return DBGuid.AccessDeny;
			}
		}
		/// <summary>
		/// Has no default in DataVychozi or ServerSave.
		/// </summary>
		public DBString Druh
		{
			set
			{
				if (!IsAccessWrite("druh") && value != DBString.AccessDeny && !druh.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/druh)");
				if (IsAccessWrite("druh"))
					this.druh = value;
			}
			get
			{
				if (IsAccessRead("druh"))
					return this.druh;
				else
					return DBString.AccessDeny;
			}
		}
		/// <summary>
		/// Guid reference with the DBGuid sentinel.
		/// </summary>
		public DBGuid EKodyCinnost_id
		{
			set
			{
				if (!IsAccessWrite("eKodyCinnost_id") && value != DBGuid.AccessDeny && !eKodyCinnost_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/eKodyCinnost_id)");
				if (IsAccessWrite("eKodyCinnost_id"))
					this.eKodyCinnost_id = value;
			}
			get
			{
				if (IsAccessRead("eKodyCinnost_id"))
					return this.eKodyCinnost_id;
				else
					return DBGuid.AccessDeny;
			}
		}
		/// <summary>
		/// Defaults to "E" only in DataVychozi; ServerSave does not fill it.
		/// </summary>
		public DBString Typ
		{
			set
			{
				if (!IsAccessWrite("typ") && value != DBString.AccessDeny && !typ.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/typ)");
				if (IsAccessWrite("typ"))
					this.typ = value;
			}
			get
			{
				if (IsAccessRead("typ"))
					return this.typ;
				else
					return DBString.AccessDeny;
			}
		}
		/// <summary>
		/// Guid reference with the DBGuid sentinel.
		/// </summary>
		public DBGuid EKodyPoskytovatel_id
		{
			set
			{
				if (!IsAccessWrite("eKodyPoskytovatel_id") && value != DBGuid.AccessDeny && !eKodyPoskytovatel_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/eKodyPoskytovatel_id)");
				if (IsAccessWrite("eKodyPoskytovatel_id"))
					this.eKodyPoskytovatel_id = value;
			}
			get
			{
				if (IsAccessRead("eKodyPoskytovatel_id"))
					return this.eKodyPoskytovatel_id;
				else
					return DBGuid.AccessDeny;
			}
		}
		/// <summary>
		/// Kept as a string, like the other text columns; it has no default.
		/// </summary>
		public DBString Limit
		{
			set
			{
				if (!IsAccessWrite("limit") && value != DBString.AccessDeny && !limit.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/limit)");
				if (IsAccessWrite("limit"))
					this.limit = value;
			}
			get
			{
				if (IsAccessRead("limit"))
					return this.limit;
				else
					return DBString.AccessDeny;
			}
		}
		/// <summary>
		/// The same field backs ParentID, but only this getter applies the read-right check.
		/// </summary>
		public DBGuid EKodyFunkceStatu_id
		{
			set
			{
				if (!IsAccessWrite("eKodyFunkceStatu_id") && value != DBGuid.AccessDeny && !eKodyFunkceStatu_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/eKodyFunkceStatu_id)");
				if (IsAccessWrite("eKodyFunkceStatu_id"))
					this.eKodyFunkceStatu_id = value;
			}
			get
			{
				if (IsAccessRead("eKodyFunkceStatu_id"))
					return this.eKodyFunkceStatu_id;
				else
					return DBGuid.AccessDeny;
			}
		}
		/// <summary>
		/// Uses DBInt.AccessDeny as its sentinel; defaults to 1 only in DataVychozi.
		/// </summary>
		public DBInt UrovenHierarchie
		{
			set
			{
				if (!IsAccessWrite("urovenHierarchie") && value != DBInt.AccessDeny && !urovenHierarchie.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/urovenHierarchie)");
				if (IsAccessWrite("urovenHierarchie"))
					this.urovenHierarchie = value;
			}
			get
			{
				if (IsAccessRead("urovenHierarchie"))
					return this.urovenHierarchie;
				else
					return DBInt.AccessDeny;
			}
		}
		/// <summary>
		/// Has no default in DataVychozi or ServerSave.
		/// </summary>
		public DBString DoplnkoveInformace
		{
			set
			{
				if (!IsAccessWrite("doplnkoveInformace") && value != DBString.AccessDeny && !doplnkoveInformace.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/doplnkoveInformace)");
				if (IsAccessWrite("doplnkoveInformace"))
					this.doplnkoveInformace = value;
			}
			get
			{
				if (IsAccessRead("doplnkoveInformace"))
					return this.doplnkoveInformace;
				else
					return DBString.AccessDeny;
			}
		}
		/// <summary>
		/// Defaults to "N" only in DataVychozi, so a record saved without it stays null.
		/// </summary>
		public DBString SchvalenoVladou
		{
			set
			{
				if (!IsAccessWrite("schvalenoVladou") && value != DBString.AccessDeny && !schvalenoVladou.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/schvalenoVladou)");
				if (IsAccessWrite("schvalenoVladou"))
					this.schvalenoVladou = value;
			}
			get
			{
				if (IsAccessRead("schvalenoVladou"))
					return this.schvalenoVladou;
				else
					return DBString.AccessDeny;
			}
		}
		/// <summary>
		/// Start of validity, part of IPlatnostOdDo; uses the DBDateTime sentinel.
		/// </summary>
		public DBDateTime PlatnostOd
		{
			set
			{
				if (!IsAccessWrite("platnostOd") && value != DBDateTime.AccessDeny && !platnostOd.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/platnostOd)");
				if (IsAccessWrite("platnostOd"))
					this.platnostOd = value;
			}
			get
			{
				if (IsAccessRead("platnostOd"))
					return this.platnostOd;
				else
					return DBDateTime.AccessDeny;
			}
		}
		/// <summary>
		/// End of validity, part of IPlatnostOdDo; uses the DBDateTime sentinel.
		/// </summary>
		public DBDateTime PlatnostDo
		{
			set
			{
				if (!IsAccessWrite("platnostDo") && value != DBDateTime.AccessDeny && !platnostDo.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatu/platnostDo)");
				if (IsAccessWrite("platnostDo"))
					this.platnostDo = value;
			}
			get
			{
				if (IsAccessRead("platnostDo"))
					return this.platnostDo;
				else
					return DBDateTime.AccessDeny;
			}
		}
		/// <summary>
		/// Read-only: it has no setter and is never written to the row, so its value comes only
		/// from loading.
		/// </summary>
		public DBString HashIISSP
		{
			get
			{
				if (IsAccessRead("hashIISSP"))
					return this.hashIISSP;
				else
					return DBString.AccessDeny;
			}
		}
		#endregion //public Properties
	}
}

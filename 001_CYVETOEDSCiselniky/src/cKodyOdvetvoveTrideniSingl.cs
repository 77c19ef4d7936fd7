using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.CYVETOFramework.Attribute;


namespace CYVETO.EDS.Ciselniky {
#pragma warning disable 1591
	/// <summary>
	/// Trida cKodyOdvetvoveTrideniSingl - obsluhuje prislusny typ objektu na serveru
	/// </summary>
	[ServerSide(ServerMode.ClassQuery)]
	internal class cKodyOdvetvoveTrideniSingl : cBaseForSingl {

		public cKodyOdvetvoveTrideniSingl() {
		}

		#region MethodsSingl

		/// <summary>
		/// Uloží číselník odvětvového (VT) nebo druhového třídění (DT).
		/// Pokud došlo ke změně KodOdvetvi nebo PlatnostOd nebo PlatnostDo, je to cascade propsané do všech podřízených prvků.
		/// </summary>
		/// <param name="cKodyOdvetvoveTrideni">Objekt ke změně</param>
		/// <param name="kod">nový kód</param>
		/// <param name="platnostOd">nová platnostOd</param>
		/// <param name="platnostDo">nová platnostDo</param>
		/// <returns>
		/// ID uloženého záznamu, jehož úroveň odpovídá původní úrovni ukládaného prvku.
		/// </returns>
		[MethodSingl]
		public string UlozOdvetvoveTrideni(cKodyOdvetvoveTrideni cKodyOdvetvoveTrideni, DBString kod, DBDateTime platnostOd, DBDateTime platnostDo)
		{
			// Stays empty when no saved item has the original Uroven.
			string result = "";

			// první uložení
			if (cKodyOdvetvoveTrideni.ID == null) {
				// uložení nového záznamu
				cKodyOdvetvoveTrideni.ServerSave();
				// A new record has no children, so nothing is carried down and only the cache
				// version changes.
				result = cKodyOdvetvoveTrideni.ID;

				// zmena verze cisleniku
				CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyOdvetvoveTrideni");
			}
			else {
				// uložení existujícího záznamu
				ArrayList list = new ArrayList();
				// The edited item goes first in the list, so it is saved before its descendants.
				list.Add(cKodyOdvetvoveTrideni);

				DBString uroven = cKodyOdvetvoveTrideni.Uroven;
				// The Uroven is kept before any change, so the returned ID can be matched to the
				// original level.
				string puvodniUroven = uroven.ToString();

				string where = "";
				bool zmenaKod = false;
				bool zmenaPlatnosti = false;
				// Values are compared as strings, so a null and a set date count as different.
				if (platnostOd.Value.ToString() != cKodyOdvetvoveTrideni.PlatnostOd.Value.ToString()) {
					if (cKodyOdvetvoveTrideni.PlatnostOd.IsNull) {
						DateTime d = platnostOd.ToDateTime();
						// The date is written month first for the SQL cast. For example, 3
						// February 2021 becomes "2.3.2021".
						string datum = d.Month + "." + d.Day + "." + d.Year;
						where = string.Format("datediff(day, platnostOd, cast('{0}' as datetime)) = 0", datum);
					}
					else if (!platnostOd.IsNull && platnostOd.ToDateTime() < cKodyOdvetvoveTrideni.PlatnostOd.ToDateTime()) {
						DateTime d = cKodyOdvetvoveTrideni.PlatnostOd.ToDateTime();
						// Here the stored start is used, not the new one. Children whose start is
						// before that day are selected.
						string datum = d.Month + "." + d.Day + "." + d.Year;
						where = string.Format("datediff(day, isnull(platnostOd, cast('01.01.1900' as datetime)), cast('{0}' as datetime)) > 0", datum);
					}
				}

				if (platnostDo.Value.ToString() != cKodyOdvetvoveTrideni.PlatnostDo.Value.ToString()) {
					if (cKodyOdvetvoveTrideni.PlatnostDo.IsNull) {
						DateTime d = platnostDo.ToDateTime();
						// The previous end was null, so children whose end falls on the new day
						// are selected.
						string datum = d.Month + "." + d.Day + "." + d.Year;
						if (where != "")
							where += " or ";
						where += string.Format("datediff(day, platnostDo, cast('{0}' as datetime)) = 0", datum);
					}
					else if (!platnostDo.IsNull && platnostDo.ToDateTime() > cKodyOdvetvoveTrideni.PlatnostDo.ToDateTime()) {
						DateTime d = cKodyOdvetvoveTrideni.PlatnostDo.ToDateTime();
						// Children whose end is after the stored end are selected. A null end is
						// read as 12.31.2999, so children with no end are also selected.
						string datum = d.Month + "." + d.Day + "." + d.Year;
						if (where != "")
							where += " or ";
						where += string.Format("datediff(day, isnull(platnostDo, cast('12.31.2999' as datetime)), cast('{0}' as datetime)) < 0", datum);
					}
				}
				// The conditions are combined with OR and wrapped in brackets, so the parent-id
				// filter added later applies to all of them.
				if (where != "") {
					where = "(" + where + ")";
					zmenaPlatnosti = true;
				}

				// A code change replaces the date filter with 1 = 1, so every descendant is
				// visited. zmenaPlatnosti keeps its value.
				if (kod != cKodyOdvetvoveTrideni.KodOdvetvi) {
					zmenaKod = true;
					where = " 1 = 1 ";
				}

				if (where != "") {
					// Descendants are only loaded and changed in memory here, outside the
					// transaction. All saving happens in the loop below.
					ProjdiKodyOdvetvoveTrideni(cKodyOdvetvoveTrideni.SessionId, cKodyOdvetvoveTrideni.ID, zmenaKod, zmenaPlatnosti, cKodyOdvetvoveTrideni.KodOdvetvi.ToString(), cKodyOdvetvoveTrideni.PlatnostOd, cKodyOdvetvoveTrideni.PlatnostDo,
						where, ref list);
				}

				// smyčka plně end-to-end v transakci
				cKodyOdvetvoveTrideni.BeginTransaction();
				try {
					foreach (cKodyOdvetvoveTrideni item in list) {
						item.ServerSave();
						// When several items share the original Uroven, the last one saved wins.
						if (item.Uroven.ToString() == puvodniUroven) {
							result = item.ID;
						}
					}
					cKodyOdvetvoveTrideni.CommitTransaction();
				}
				catch (Exception) {
					cKodyOdvetvoveTrideni.RollbackTransaction();
					throw;
				}

				// The cache version changes only after a successful commit, and only for a code
				// change, not for a validity change.
				if (zmenaKod)
				{
					CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyOdvetvoveTrideni");
				}
			}

			return result;
		}

		/// <summary>
		/// Recursively iteruje skrz podřízené prvky stromu odvětvového nebo druhového třídění
		/// a propisuje změny kódu nebo platnosti do celého stromu.
		/// </summary>
		private void ProjdiKodyOdvetvoveTrideni(CYVETOFramework.DBGuid sId, string ideckoNadrizeneho, bool zmenaKod, bool zmenaPlatnosti, string kod, DBDateTime platnostOd, DBDateTime platnostDo, string where, ref ArrayList list)
		{
			// tabulka _eKodyOdvetvoveTrideni
			// podřízené záznamy podle eKodyOdvetvoveTrideni_id
			string sql = string.Format("{0} and eKodyOdvetvoveTrideni_id = '{1}' ", where, (ideckoNadrizeneho ?? "").Replace("'", "''"));
			// The where text always ends with the parent filter, so only direct children come
			// back. Deeper levels come from the recursion.
			DataTable dataTable = cBaseDataCommunication.VratTabulkuZSQL("_eKodyOdvetvoveTrideni", sId, sql);

			// a teďka rekurze
			foreach (DataRow dr in dataTable.Rows) {
				cKodyOdvetvoveTrideni iv = new cKodyOdvetvoveTrideni(sId);
				iv.ServerLoad(dr["id"].ToString());

				// Every visited child gets the parent's full interval, not a trimmed one.
				if (zmenaPlatnosti) {
					// nastavi platnost
					iv.PlatnostOd = platnostOd;
					iv.PlatnostDo = platnostDo;
				}

				// The first kod.Length characters of the child's code are replaced with kod. For
				// example, kod "15" turns child "1203" into "1503". A child code shorter than kod
				// makes Remove throw.
				if (zmenaKod)
					iv.KodOdvetvi = kod + iv.KodOdvetvi.ToString().Remove(0, kod.Length);

				list.Add(iv);
				// The child's new code is passed down, so grandchildren get the same prefix. The
				// list is filled depth-first, with each parent before its children.
				ProjdiKodyOdvetvoveTrideni(sId, iv.ID, zmenaKod, zmenaPlatnosti, iv.KodOdvetvi.ToString(), platnostOd, platnostDo, where, ref list);
			}
		}

		
		
		/// <summary>
		/// Copy dat z roku do roku
		/// </summary>
		/// <param name="sId"></param>
		/// <param name="typObjektu"></param>
		/// <param name="rokOld">id zdrojoveho SR</param>
		/// <param name="rokNew">id cileveho SR</param>
		[MethodSingl]
		public void Copy(DBGuid sId, string typObjektu, string rokOld, string rokNew) {
			string tabulkaZdroje = "_eKodyOdvetvoveTrideni";
			// Any value other than "DT" uses the sector table.
			if (typObjektu == "DT") // druhu triedenia
				tabulkaZdroje = "_eKodyDruhoveTrideni";

			int existujeTrideni = CYVETODataCommunication.GetResultRowCountFromDataStore(tabulkaZdroje, sId, string.Format(" [eKodySystemovyRok_id] = '{0}' ", (rokOld ?? "").Replace("'", "''")), null);
			// Stops before the transaction starts when the source year has no rows.
			if (existujeTrideni == 0) {
				throw new OnlyMessageBoxException("Zdrojový rok neobsahuje data, kopírování dat nelze provést!");
			}

			cKodyOdvetvoveTrideni trideni = new cKodyOdvetvoveTrideni(sId);
			trideni.BeginTransaction();
			try {
				// Kopiu dat odvetvoveho a druhoveho triedenia teraz riesi procedury dsp_eKodyOdvetvoveTrideni_copy a dsp_eKodyDruhoveTrideni_copy
				Hashtable sp_params = new Hashtable();
				sp_params.Add("UcRokOld", rokOld);
				sp_params.Add("UcRokNew", rokNew);
				// The copy runs in a stored procedure named from the table: dsp_ + table + _copy.
				cBaseDataCommunication.SpustSQLProceduru("dsp_" + tabulkaZdroje + "_copy", sId, null, sp_params);

				trideni.CommitTransaction();
			}
			catch (System.Data.SqlClient.SqlException ex) {
				trideni.RollbackTransaction();
				// Only a foreign-key error (547) raised by a delete is turned into the message
				// that target-year rows are already in use. Any other SQL error is rethrown as it
				// is.
				if (ex.Number == 547 && ex.Message.ToLower().IndexOf("delete statement conflicted") > -1)
					throw new OnlyMessageBoxException("Záznamy cílového roku byly již použity, kopírování dat nelze provést!");
				else
					throw;
			}
			catch (Exception) {
				trideni.RollbackTransaction();
				throw;
			}
		}

		#endregion //MethodsSingl

	}
	#pragma warning restore 1591

} //end of namespace

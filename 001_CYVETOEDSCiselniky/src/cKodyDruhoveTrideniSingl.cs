/*
 * Saves a cKodyDruhoveTrideni record and, for an existing one, carries a changed code or narrowed
 * validity down to its descendants. UlozDruhoveTrideni compares the previous code and dates,
 * passed as arguments, with the new values already on the record, and turns the difference into a
 * filter. ProjdiKodyDruhoveTrideni then walks the matching children recursively into one list. The
 * list holds the edited record first and each parent before its children, and all of it is saved
 * in a single transaction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using System.Data.SqlClient;
using System.Data;
using System.Linq.Expressions;
using CYVETO.CYVETOFramework.Exceptions;
using System.Net.Mail;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.EDS.Ciselniky
{
  [ServerSide(ServerMode.PartialServerSideWithLocal)]
    internal class cKodyDruhoveTrideniSingl : cBaseForSingl
    {
        public cKodyDruhoveTrideniSingl()
        { 
        }

        [MethodSingl]
        public string UlozDruhoveTrideni(cKodyDruhoveTrideni cKodyDruhoveTrideni, DBString kod, DBDateTime platnostOd, DBDateTime platnostDo)
        {
            string toReturn = "";
            // A new record has no children to update, so it is saved alone, outside a transaction,
            // and the cache version is bumped at once.
            if (cKodyDruhoveTrideni.ID == null)
            {
                cKodyDruhoveTrideni.ServerSave();
                toReturn = cKodyDruhoveTrideni.ID;
                CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyDruhoveTrideni");
            }
            else
            {
                ArrayList list = new ArrayList();
                list.Add(cKodyDruhoveTrideni);
                string uroven = cKodyDruhoveTrideni.Uroven.ToString();

                string where = "";
                bool zmenaKod = false;
                bool zmenaPlatnosti = false;

                // The argument holds the previous start and the record holds the new one. An
                // emptied start selects children that started on the old day. A later start
                // selects children starting before it, with an empty child start counting as the
                // earliest fixed date. An earlier start, or a start where there was none, selects
                // nothing.
                if (platnostOd.Value.ToString() != cKodyDruhoveTrideni.PlatnostOd.Value.ToString())
                {
                    if (cKodyDruhoveTrideni.PlatnostOd.IsNull)
                    {
                        DateTime value = platnostOd.ToDateTime();
                        // The day is written month.day.year for the SQL cast, the same order as
                        // the fixed literals in the filters.
                        string s = value.Month.ToString() + "." + value.Day.ToString() + "." + value.Year.ToString();
                        where = string.Format("datediff(day, platnostOd, cast('{0}' as datetime)) = 0", s);
                    }
                    else if (!platnostOd.IsNull && platnostOd.ToDateTime() < cKodyDruhoveTrideni.PlatnostOd.ToDateTime())
                    {
                        DateTime value = cKodyDruhoveTrideni.PlatnostOd.ToDateTime();
                        string s = value.Month.ToString() + "." + value.Day.ToString() + "." + value.Year.ToString();
                        where = string.Format("datediff(day, isnull(platnostOd, cast('01.01.1900' as datetime)), cast('{0}' as datetime)) > 0", s);
                    }
                }

                // The end follows the same rule. An emptied end selects children that ended on the
                // old day. An earlier end selects children ending after it, with an empty child
                // end counting as the latest fixed date. A later end selects nothing.
                if (platnostDo.Value.ToString() != cKodyDruhoveTrideni.PlatnostDo.Value.ToString())
                {
                    if (cKodyDruhoveTrideni.PlatnostDo.IsNull)
                    {
                        DateTime value = platnostDo.ToDateTime();
                        string s = value.Month.ToString() + "." + value.Day.ToString() + "." + value.Year.ToString();
                        where += ((where != "") ? " or " : "") + string.Format("datediff(day, platnostDo, cast('{0}' as datetime)) = 0", s);
                    }
                    else if (!platnostDo.IsNull && platnostDo.ToDateTime() > cKodyDruhoveTrideni.PlatnostDo.ToDateTime())
                    {
                        DateTime value = cKodyDruhoveTrideni.PlatnostDo.ToDateTime();
                        string s = value.Month.ToString() + "." + value.Day.ToString() + "." + value.Year.ToString();
                        where += ((where != "") ? " or " : "") + string.Format("datediff(day, isnull(platnostDo, cast('12.31.2999' as datetime)), cast('{0}' as datetime)) < 0", s);
                    }
                }

                // The parentheses keep the "or" between the two date conditions apart from the
                // parent-ID condition appended in ProjdiKodyDruhoveTrideni.
                if (where != "")
                {
                    where = "(" + where + ")";
                    zmenaPlatnosti = true;
                }

                // A code change replaces the date filter with one that matches every child, since
                // descendant codes carry the parent's prefix. If the dates also changed, every
                // descendant then receives the record's dates as well.
                if (kod != cKodyDruhoveTrideni.KodPolozky)
                {
                    zmenaKod = true;
                    where = " 1 = 1 ";
                }

                if (where != "")
                {
                    ProjdiKodyDruhoveTrideni(cKodyDruhoveTrideni.SessionId, cKodyDruhoveTrideni.ID, zmenaKod, zmenaPlatnosti, cKodyDruhoveTrideni.KodPolozky.ToString(), cKodyDruhoveTrideni.PlatnostOd, cKodyDruhoveTrideni.PlatnostDo, where, ref list);                   
                }

                cKodyDruhoveTrideni.BeginTransaction();
                try
                {
                    foreach (cKodyDruhoveTrideni ref_kodDruhoveTrideni in list)
                    {
                        ref_kodDruhoveTrideni.ServerSave();
                        // The result is the ID of the last saved item at the edited record's
                        // Uroven.
                        if (ref_kodDruhoveTrideni.Uroven.ToString() == uroven)
                        {
                            toReturn = ref_kodDruhoveTrideni.ID;
                        }
                    }

                    cKodyDruhoveTrideni.CommitTransaction();
                }
                catch (Exception)
                {
                    cKodyDruhoveTrideni.RollbackTransaction();
                    throw;
                }

                // The version is bumped only after the commit, and only when the code changed.
                if (zmenaKod)
                    CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyDruhoveTrideni");
            }

            return toReturn;
        }

        /// <summary>
        /// Appends each child of ideckoNadrizeneho that matches where to list, depth first. It
        /// copies the new dates and rewrites the code prefix, then recurses using the child's new
        /// code.
        /// </summary>
        private void ProjdiKodyDruhoveTrideni(DBGuid sId, string ideckoNadrizeneho, bool zmenaKod, bool zmenaPlatnosti, string kod, DBDateTime platnostOd, DBDateTime platnostDo, string where, ref ArrayList list)
        {
            DataTable dt = cBaseDataCommunication.VratTabulkuZSQL("_eKodyDruhoveTrideni", sId, string.Format("{0} and eKodyDruhoveTrideni_id = '{1}' ", where, ideckoNadrizeneho == null ? null : ideckoNadrizeneho.Replace("'", "''")));
            // The parent is not saved yet, so the stored record still holds its previous code.
            int delkaPuvodnihoKodu = kod.Length;
            if (zmenaKod && dt.Rows.Count > 0)
            {
                cKodyDruhoveTrideni nadrizeny = new cKodyDruhoveTrideni(sId);
                nadrizeny.ServerLoad(ideckoNadrizeneho);
                // Example: a parent stored as "12" and renamed "345" gives child "1201" the code
                // "345" + "01" = "34501". One level down, the child's stored "1201" has length 4,
                // so grandchild "120105" becomes "34501" + "05" = "3450105".
                delkaPuvodnihoKodu = nadrizeny.KodPolozky.ToString().Length;
            }
            foreach (DataRow row in dt.Rows)
            {
                cKodyDruhoveTrideni kodDruhoveTrideni = new cKodyDruhoveTrideni(sId);
                kodDruhoveTrideni.ServerLoad(row["id"].ToString());
                if (zmenaPlatnosti)
                {
                    kodDruhoveTrideni.PlatnostOd = platnostOd;
                    kodDruhoveTrideni.PlatnostDo = platnostDo;
                }
                if (zmenaKod)
                    kodDruhoveTrideni.KodPolozky = kod + kodDruhoveTrideni.KodPolozky.ToString().Remove(0, delkaPuvodnihoKodu);
                list.Add(kodDruhoveTrideni);
                ProjdiKodyDruhoveTrideni(sId, kodDruhoveTrideni.ID, zmenaKod, zmenaPlatnosti,kodDruhoveTrideni.KodPolozky.ToString(), platnostOd, platnostDo, where, ref list);
            }
        }
    }
}

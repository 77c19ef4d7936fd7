/*
 * Moves the working year for one kapitola and for the whole database, after a check query has
 * passed. PosunRokKapitoly runs kontrolaPredPosunem first and starts the move only when the check
 * returns no text. It returns that text, so an empty string means the move was carried out.
 * PosunRokDatabaze refuses while the control view lists unconverted kapitoly; otherwise it runs
 * the year-change procedure. It reports success or the error as text and does not throw.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using CYVETO.CYVETOFramework.Exceptions;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Operace se zobrazenim roku programu 
    /// uloha eKodyKapitolaRok
    /// </summary>
    [ServerSide(ServerMode.Full)]
    class cKodyKapitolaRokSingle : cBaseForSingl
    {
        public cKodyKapitolaRokSingle()
        {            
        }

        [MethodSinglAttribute]
        public string PosunRokKapitoly(cKodyKapitolaRok kr)
        {
            // Any row from the check makes this text non-empty, and the move is then skipped.
            string vysledekKontroly = kontrolaPredPosunem(kr);
            if (string.IsNullOrEmpty(vysledekKontroly))
                posunRokKapitoly(kr);
            // The caller gets the check message, not the result of posunRokKapitoly, so success
            // shows up as an empty string.
            return vysledekKontroly;
            
        }

        private string kontrolaPredPosunem(cKodyKapitolaRok kr)
        {
            StringBuilder sb = new StringBuilder();
            Hashtable pars = new Hashtable();
            pars.Add("eKodyKapitola_id", kr.EKodyKapitola_id);
            // The check query gets no filter, only the kapitola id as a parameter.
            var pt = cBaseDataCommunication.VratTabulkuZSQL("_ePrevodRokuKontrola", kr.SessionId, null, pars);
            if (pt.Rows.Count > 0)
            {
                sb.AppendLine("Následující akce maji větší čerpání, než návrh");
                foreach (DataRow r in pt.Rows)
                {
                    // Each flagged action adds its cisloEDS followed by three spaces and a line
                    // break.
                    sb.AppendFormat("{0}   ", r["cisloEDS"].ToString()).AppendLine();
                }
            }
            return sb.ToString();
        }

        private string posunRokKapitoly(cKodyKapitolaRok kr)
        {
            StringBuilder sb = new StringBuilder("OK");
            kr.BeginTransaction();
            try
            {
                Hashtable pars = new Hashtable();
                pars.Add("eKodyKapitola_id", kr.EKodyKapitola_id);
                // The bool flags go to the procedure as the strings "A" or "N".
                pars.Add("naroky", kr.Naroky ? "A" : "N");
                pars.Add("naklady", kr.Naklady ? "A" : "N");
                // The procedure call and the save of kr both run between BeginTransaction and
                // CommitTransaction on kr; an exception from either one is rolled back and
                // rethrown.
                cBaseDataCommunication.SpustSQLProceduru("dsp__ePrevodRoku2012", kr.SessionId, null, pars);
                kr.ServerSave();
                kr.CommitTransaction();
            }
            catch (Exception)
            {
                kr.RollbackTransaction();
                throw;
            }
            return sb.ToString();
        }


        /// <summary>
        /// Posunuti roku databaze. 
        /// Pokud je nejaky rust v tabulce eKodyKapitolaRok, tak se nepovoluje
        /// </summary>
        /// <returns>chybové hlášku nebo hlášku o posunutí roku</returns>
        [MethodSinglAttribute]
        public string PosunRokDatabaze(DBGuid SessionId)
        {
            StringBuilder sb = new StringBuilder();
            // No filter is passed, so any row at all means that at least one kapitola still needs
            // converting, and the year change is refused.
            DataTable pt = cBaseDataCommunication.VratTabulkuZSQL("_eKodyKapitolaRokKontrola", SessionId);
            if (pt.Rows.Count > 0)
            {
                sb.AppendLine("Následující kapitoly ještě nejsou převedeny");
                foreach (DataRow r in pt.Rows)
                {
                    sb.AppendFormat("{0}   {1}", r["kodKapitola"].ToString(), r["popis"].ToString()).AppendLine();
                }
                sb.AppendLine().AppendLine("Změna atuálního roku databáze je možná až po převedení všech kapitol");
            }
            else
            {
                try
                {
                    // Exceptions from the procedure are caught and their message is returned as
                    // the result text, so callers can tell success from failure only by that text.
                    cBaseDataCommunication.SpustSQLProceduru("dsp__eZmenaRokuDatabaze", SessionId);
                    sb.Append("Aktuální rok databáze je posunut.\n\r\n\rUkončete a znovu spusťte EDS/SMVS.");
                }
                catch (Exception ex)
                {
                    sb.AppendLine(ex.Message);
                }
            }
            return sb.ToString();
        }


    }
}

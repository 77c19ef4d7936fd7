using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework.Security;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Prava uzivatele relace nactena z cache prav (datovy zdroj cRightsCacheU: sloupce pravo, pristup).
    /// Pristup: 0 zakazano, 1 cteni, 2 zapis, 3 spusteni (vyssi zahrnuje nizsi). Pravo "*" plati pro
    /// vsechna neuvedena prava; pravo, ktere neni uvedeno ani jako "*", je zakazano.
    /// </summary>
    public class SessionRights
    {
        public const string RightsCacheObjectName = "cRightsCacheU";
        public const string VsechnaPrava = "*";

        public const int Zakazano = 0;
        public const int Cteni = 1;
        public const int Zapis = 2;
        public const int Spusteni = 3;

        private readonly Dictionary<string, int> prava = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private bool loaded = false;

        /// <summary>
        /// Prava byla nactena.
        /// </summary>
        public bool Loaded
        {
            get { return loaded; }
        }

        /// <summary>
        /// Nacte prava relace z cache prav. Bez databaze (formularova aplikace) neni uzivatel ani cache prav:
        /// plati vse, co program nabizi.
        /// </summary>
        public static SessionRights Nacti(DBGuid sessionId)
        {
            SessionRights rights = new SessionRights();
            rights.loaded = true;
            if (CYVETO.Sys.AvTrace.BezimBezDatabaze)
            {
                rights.NastavPravo(VsechnaPrava, Spusteni);
                return rights;
            }
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010(RightsCacheObjectName, sessionId);
            foreach (DataRow row in dt.Rows)
                rights.NastavPravo(row["pravo"].ToString(), Convert.ToInt32(row["pristup"]));
            return rights;
        }

        public void NastavPravo(string pravo, int pristup)
        {
            prava[(pravo ?? "").Trim()] = pristup;
        }

        /// <summary>
        /// Uroven pristupu k pravu (uvedene pravo, jinak "*", jinak zakazano).
        /// </summary>
        public int Pristup(string pravo)
        {
            int pristup;
            if (pravo != null && prava.TryGetValue(pravo.Trim(), out pristup))
                return pristup;
            if (prava.TryGetValue(VsechnaPrava, out pristup))
                return pristup;
            return Zakazano;
        }

        public bool IsAccessExecute(string pravo)
        {
            return Pristup(pravo) >= Spusteni;
        }

        /// <summary>
        /// Jako IsAccessExecute; bez prava spusteni ukaze uzivateli hlaseni o odmitnutem pristupu.
        /// </summary>
        public bool IsAccessExecuteWithMessage(string pravo)
        {
            if (IsAccessExecute(pravo))
                return true;
            CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Přístup k funkci odmítnut.", "Upozornění",
                CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK, CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Exclamation);
            return false;
        }

        public bool IsAccessWrite(string pravo)
        {
            return Pristup(pravo) >= Zapis;
        }

        public bool IsAccessRead(string pravo)
        {
            return Pristup(pravo) >= Cteni;
        }

        public bool IsAccessDeny(string pravo)
        {
            return Pristup(pravo) <= Zakazano;
        }

        // Podminky (ConditionList) omezuji data, ne uroven pristupu k pravu: uroven je tataz.
        public bool IsAccessWrite(string pravo, ConditionList condList)
        {
            return IsAccessWrite(pravo);
        }

        public bool IsAccessRead(string pravo, ConditionList condList)
        {
            return IsAccessRead(pravo);
        }

        public bool IsAccessDeny(string pravo, ConditionList condList)
        {
            return IsAccessDeny(pravo);
        }
    }
}

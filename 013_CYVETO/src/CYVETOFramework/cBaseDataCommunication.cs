using System;
using System.Collections;
using System.Data;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using CYVETO.Prizpusobeni;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Starsi rozhrani datove vrstvy (parametry v Hashtable): vysledky dsp_[objekt]_select a spousteni
    /// procedur zadanych plnym nazvem. Vse jde pres CYVETODataCommunication.
    /// </summary>
    public class cBaseDataCommunication
    {
        /// <summary>
        /// SessionId objektu vytvoreneho jako klon: takovy objekt si nenastavuje vychozi hodnoty.
        /// </summary>
        public static readonly DBGuid CloneGuid = new Guid("c1011e00-0000-0000-0000-000000000000");

        /// <summary>
        /// Pocet tiku (DateTime.Ticks) za sekundu.
        /// </summary>
        public const long ZTickNaSec = TimeSpan.TicksPerSecond;

        /// <summary>
        /// Nazev datoveho zdroje s ukazkami formatu data a cisla na serveru (dsp_ZjistiNastaveniDatumuACisla_select).
        /// </summary>
        public const string NastaveniDatumuACislaObjectName = "ZjistiNastaveniDatumuACisla";

        public static DataTable VratTabulkuZSQL(string sqlObjectName, DBGuid sessionId)
        {
            return VratTabulkuZSQL(null, sqlObjectName, sessionId, null, null, false);
        }

        public static DataTable VratTabulkuZSQL(string sqlObjectName, DBGuid sessionId, string where)
        {
            return VratTabulkuZSQL(null, sqlObjectName, sessionId, where, null, false);
        }

        public static DataTable VratTabulkuZSQL(string sqlObjectName, DBGuid sessionId, string where, Hashtable parametry)
        {
            return VratTabulkuZSQL(null, sqlObjectName, sessionId, where, parametry, false);
        }

        public static DataTable VratTabulkuZSQL(string id, string sqlObjectName, DBGuid sessionId)
        {
            return VratTabulkuZSQL(id, sqlObjectName, sessionId, null, null, false);
        }

        public static DataTable VratTabulkuZSQL(string id, string sqlObjectName, DBGuid sessionId, string where)
        {
            return VratTabulkuZSQL(id, sqlObjectName, sessionId, where, null, false);
        }

        /// <summary>
        /// Prvni tabulka vysledku dsp_[sqlObjectName]_select (id: jeden zaznam; cekaciOkno: po dobu nacitani zobrazit cekaci okno).
        /// </summary>
        public static DataTable VratTabulkuZSQL(string id, string sqlObjectName, DBGuid sessionId, string where, Hashtable parametry, bool cekaciOkno = false)
        {
            string okno = cekaciOkno ? CYVETOAplication.CekaciOkno.NahodOkno("Probíhá načítání dat...") : null;
            try
            {
                return CYVETODataCommunication.GetDataTableFromDataStoreVS2010(sqlObjectName, sessionId, id, where,
                    CYVETODataCommunication.GetCYVETODataProviderParametersFromHashTable(parametry));
            }
            finally
            {
                if (okno != null)
                    CYVETOAplication.CekaciOkno.ShodOkno(okno);
            }
        }

        /// <summary>
        /// Vsechny tabulky vysledku dsp_[sqlObjectName]_select.
        /// </summary>
        public static DataSet VratDataSetZSQL(string sqlObjectName, DBGuid sessionId, string where, Hashtable parametry)
        {
            return CYVETODataCommunication.GetDataSetFromDataStore(sqlObjectName, sessionId, null, where,
                CYVETODataCommunication.GetCYVETODataProviderParametersFromHashTable(parametry));
        }

        public static DataSet SpustSQLProceduru(string procedura, DBGuid sessionId)
        {
            return SpustSQLProceduru(null, procedura, sessionId, null, null);
        }

        public static DataSet SpustSQLProceduru(string procedura, DBGuid sessionId, string where)
        {
            return SpustSQLProceduru(null, procedura, sessionId, where, null);
        }

        public static DataSet SpustSQLProceduru(string procedura, DBGuid sessionId, string where, Hashtable parametry)
        {
            return SpustSQLProceduru(null, procedura, sessionId, where, parametry);
        }

        public static DataSet SpustSQLProceduru(string id, string procedura, DBGuid sessionId)
        {
            // vyber zaznamu podle id; id null (DBGuid bez hodnoty) se vybira jako prazdne id, ktere nenajde zadny zaznam
            return SpustSQLProceduru(id ?? string.Empty, procedura, sessionId, null, null);
        }

        /// <summary>
        /// Spusti proceduru zadanou plnym nazvem (napr. dsp__ePrevodNaroky) a vrati vsechny jeji vysledky.
        /// </summary>
        public static DataSet SpustSQLProceduru(string id, string procedura, DBGuid sessionId, string where, Hashtable parametry)
        {
            CYVETODataProviderRequestParams request = CYVETODataCommunication.vytvorRequest(procedura, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Custom,
                sessionId, id, where, CYVETODataCommunication.GetCYVETODataProviderParametersFromHashTable(parametry));
            CYVETODataProviderReturnValue ret = CYVETODataCommunication.proved(sessionId, request, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.GetData);
            return (ret == null || ret.ResultDataset == null) ? new DataSet() : ret.ResultDataset;
        }

        /// <summary>
        /// Ukazky, jak server pise datum a cislo: [0] 31.12.2003, [1] 7.1.2003, [2] cislo 1292,5 (texty dle nastaveni serveru).
        /// </summary>
        public static string[] VratDatumNaSQLServeruVeStringu(DBGuid sessionId)
        {
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010(NastaveniDatumuACislaObjectName, sessionId);
            if (dt.Rows.Count == 0 || dt.Columns.Count < 3)
                throw new Exception("dsp_" + NastaveniDatumuACislaObjectName + "_select nevrátila datum a číslo.");
            DataRow row = dt.Rows[0];
            return new string[] { row[0].ToString(), row[1].ToString(), row[2].ToString() };
        }
    }
}

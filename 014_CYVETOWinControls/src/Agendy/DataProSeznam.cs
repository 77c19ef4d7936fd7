using System;
using System.Collections;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// Zdroj dat seznamu: radky datoveho zdroje sqlObjectName (dsp_[sqlObjectName]_select) pro relaci,
    /// s podminkou Where a dodatecnymi parametry procedury (AdditionalParms).
    /// </summary>
    [Serializable]
    public class DataProSeznam : IDataSource
    {
        protected string sqlObjectName;
        protected DBGuid sessionId;
        private string where;
        private Hashtable additionalParms = new Hashtable();
        private bool permanentConnection;
        private string id;

        public DataProSeznam()
        {
        }

        public DataProSeznam(string sqlObjectName, DBGuid sId)
        {
            this.sqlObjectName = sqlObjectName;
            this.sessionId = sId;
        }

        public string SQLObjectName
        {
            get { return this.sqlObjectName; }
            set { this.sqlObjectName = value; }
        }

        /// <summary>
        /// Parametr id procedury zdroje (napr. zaznam, k nemuz se seznam vede); null = bez omezeni.
        /// </summary>
        public string ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public DBGuid SessionId
        {
            get { return this.sessionId; }
            set { this.sessionId = value; }
        }

        public string Where
        {
            get { return this.where; }
            set { this.where = value; }
        }

        public Hashtable AdditionalParms
        {
            get { return this.additionalParms; }
            set { this.additionalParms = value; }
        }

        public bool PermanentConnection
        {
            get { return this.permanentConnection; }
            set { this.permanentConnection = value; }
        }

        /// <summary>
        /// Prida (nebo prepise) dodatecny parametr procedury.
        /// </summary>
        public void PridejAdditionalParms(string nazev, object hodnota)
        {
            if (this.additionalParms == null)
                this.additionalParms = new Hashtable();
            this.additionalParms[nazev] = hodnota;
        }

        public void RemoveKeyFromHashTable(string nazev)
        {
            if (this.additionalParms != null)
                this.additionalParms.Remove(nazev);
        }

        /// <summary>
        /// Kopie zdroje (tehoz typu) s vlastni kopii dodatecnych parametru, aby zmeny parametru kopie
        /// nezasahly puvodni zdroj.
        /// </summary>
        public DataProSeznam Clone()
        {
            DataProSeznam kopie = (DataProSeznam)this.MemberwiseClone();
            if (this.additionalParms != null)
                kopie.additionalParms = (Hashtable)this.additionalParms.Clone();
            return kopie;
        }

        /// <summary>
        /// Vsechny radky zdroje podle Where a parametru.
        /// </summary>
        public virtual DataTable LoadTable()
        {
            return this.LoadTable(this.id);
        }

        /// <summary>
        /// Radky zdroje pro id (parametr id procedury; null = bez omezeni na id).
        /// </summary>
        public virtual DataTable LoadTable(string id)
        {
            return CYVETODataCommunication.GetDataTableFromDataStoreVS2010(this.sqlObjectName, this.sessionId, id, this.where,
                CYVETODataCommunication.GetCYVETODataProviderParametersFromHashTable(this.additionalParms));
        }
    }
}

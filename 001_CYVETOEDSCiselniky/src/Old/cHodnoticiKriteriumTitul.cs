/*
 * Holds one row of the "_eHodnoticiKriteriumTitul" SQL object: a vaha, a validity range
 * (platnostOd, platnostDo) and two linked ids, with loading and saving inherited from
 * cIsprofinCommunication. ServerLoad reads the first row that LoadDataset returns and assigns each
 * column's text to a typed field. ServerSave copies the fields into the single row given by
 * FillEmpty and passes the dataset to SaveDataSet. Each public property checks column-level access
 * on every get and set.
 */
using System;
using CYVETO.CYVETOFramework;
using System.Data;

namespace CYVETO.EDS.Ciselniky.Old
{
	[Serializable]
	public class cHodnoticiKriteriumTitul : CYVETO.EDS.Base.cIsprofinCommunication
	{
	    #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sID">Reference to session <see cref="DBGuid"/></param>
		public cHodnoticiKriteriumTitul(DBGuid sId) : base(sId)
		{

		}
		#endregion //Constructors
        #region Public methods
        //Public methods

        /// <summary>
        /// Return SQL procedure name
        /// </summary>
        /// <value><see cref="string"/></value>
        public override string SQLObjectName
        {
            // The column names read in ServerLoad and written in ServerSave have to exist in the
            // object named here.
            get { return "_eHodnoticiKriteriumTitul"; }
        }
        
        /// <summary>
		/// Load data from server by GUID
		/// </summary>
		/// <param name="Guid">GUID in formed 'x-x-x-x-x'</param> 
		public override void ServerLoad(string Guid)
		{ 
			// Only row 0 of table 0 is used; if the GUID matches no row, the Rows[0] indexer
			// throws before any field is changed.
			DataSet ds = LoadDataset(Guid);			
			// Every column is taken as text; a database NULL gives an empty string, because
			// DBNull.ToString returns one.
			this.ID = ds.Tables[0].Rows[0]["id"].ToString();
			this.vaha = ds.Tables[0].Rows[0]["vaha"].ToString();
			this.platnostOd = ds.Tables[0].Rows[0]["platnostOd"].ToString();
			this.platnostDo = ds.Tables[0].Rows[0]["platnostDo"].ToString();
			this.eKodyHodnoticiKriterium_id = ds.Tables[0].Rows[0]["eKodyHodnoticiKriterium_id"].ToString();
			this.eKodyFunkceStatu_id = ds.Tables[0].Rows[0]["eKodyFunkceStatu_id"].ToString();
		}

		/// <summary>
		/// Save data to server
		/// </summary>
		public override void ServerSave()
		{
			// The id is not put into the row here; only the five data columns are filled.
			DataSet ds = this.FillEmpty();
			DataRow row = ds.Tables[0].Rows[0];
			// The private fields are read directly, so the save writes the stored values even
			// where the public getter would return AccessDeny.
			row["vaha"] = this.vaha.Value;
			row["platnostOd"] = this.platnostOd.Value;
			row["platnostDo"] = this.platnostDo.Value;
			row["eKodyHodnoticiKriterium_id"] = this.eKodyHodnoticiKriterium_id.Value;
			row["eKodyFunkceStatu_id"] = this.eKodyFunkceStatu_id.Value;
            // nazev is not one of this class's fields, so its column is marked read-only before
            // the dataset goes to SaveDataSet.
            ds.Tables[0].Columns["nazev"].ReadOnly = true;
            this.SaveDataSet(ds);
		}
        #endregion //Public methods

        #region Properties

        private DBInt vaha;
        public DBInt Vaha
        {
            // When IsAccessRead rejects the "vaha" column, callers get the DBInt.AccessDeny value
            // instead of the stored one.
            get
            {
                if (this.IsAccessRead("vaha"))
                    return vaha;
                else
                    return DBInt.AccessDeny;
            }
            // When IsAccessWrite rejects the column, the assignment is dropped without an error
            // and the old value stays.
            set
            {
                if (this.IsAccessWrite("vaha"))
                    vaha = value;
            }
        }

        private DBDateTime platnostOd;
        public DBDateTime PlatnostOd
        {
            get
            {
                if (this.IsAccessRead("platnostOd"))
                    return platnostOd;
                else
                    return DBDateTime.AccessDeny;
            }
            set
            {
                if (this.IsAccessWrite("platnostOd"))
                    platnostOd = value;
            }
        }

        private DBDateTime platnostDo;
        public DBDateTime PlatnostDo
        {
            get
            {
                if (this.IsAccessRead("platnostDo"))
                    return platnostDo;
                else
                    return DBDateTime.AccessDeny;
            }
            set
            {
                if (this.IsAccessWrite("platnostDo"))
                    platnostDo = value;
            }
        }

        /// <summary>
        /// The getters and setters below follow the same rule, each keyed by its own column name.
        /// </summary>
        private DBGuid eKodyHodnoticiKriterium_id;
        public DBGuid EKodyHodnoticiKriterium_id
        {
            get
            {
                if (this.IsAccessRead("eKodyHodnoticiKriterium_id"))
                    return eKodyHodnoticiKriterium_id;
                else
                    return DBGuid.AccessDeny;
            }
            set
            {
                if (this.IsAccessWrite("eKodyHodnoticiKriterium_id"))
                    eKodyHodnoticiKriterium_id = value;
            }
        }

        private DBGuid eKodyFunkceStatu_id;
        public DBGuid EKodyFunkceStatu_id
        {
            get
            {
                if (this.IsAccessRead("eKodyFunkceStatu_id"))
                    return eKodyFunkceStatu_id;
                else
                    return DBGuid.AccessDeny;
            }
            set
            {
                if (this.IsAccessWrite("eKodyFunkceStatu_id"))
                    eKodyFunkceStatu_id = value;
            }
        }   
        #endregion //Properties
    }
}

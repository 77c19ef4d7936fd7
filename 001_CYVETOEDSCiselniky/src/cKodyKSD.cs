/*
 * Holds one record of the _eKodySKP table and moves it between the data store and typed fields.
 * ServerLoad reads the record with the given identifier into the seven fields, and ServerSave
 * copies those fields into a fresh row and stores it. Each public property checks per-column
 * rights through IsAccessRead or IsAccessWrite before it touches its field, so a caller sees
 * values only through those checks. Call ServerLoad before reading the properties, or they return
 * whatever the fields held before.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using CYVETO.EDS.Base;

using CYVETO;
using CYVETO.CYVETOFramework;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Definice třídy cKodyKSD sloužící pro práci nad tabulkou _eKodySKP tzn. tabulkou všech Kodů CZ-CPA 
    /// s využitím vrstvy aplikační logiky (business layer)
    /// </summary>
	/// <remarks>Tato třída je druhu cIsprofinCommunication, tzn. dokáže komunikovat jak s WebServices 
    /// tak s MS SQL databází</remarks>
    [Serializable]
	public class cKodyKSD : cIsprofinCommunication
	{

		#region Constructors +++++++++++++++++++++++++++++++++++++++++++++++++

        #region DECLARES
		/// <summary>
		/// One field per column, named after the column that ServerLoad reads and ServerSave
		/// writes; only those two methods and the property setters assign them.
		/// </summary>
		DBString klasifikace;
		DBString kod;
		DBString nazev;
		DBString uroven;
		DBGuid eKodySKP_id;
		DBDateTime platnostOd;
		DBDateTime platnostDo;
        #endregion DECLARES

		/// <summary>
		/// Takes only the identifier passed to the base class; the fields stay unset until
		/// ServerLoad runs or a setter is called.
		/// </summary>
		public cKodyKSD( DBGuid sId ) : base( sId ) 
		{
		}

		#endregion Constructors ----------------------------------------------

		#region Enumerators ++++++++++++++++++++++++++++++++++++++++++++++++++
		#endregion Enumerators -----------------------------------------------

        #region Overrides ++++++++++++++++++++++++++++++++++++++++++++++++++
        /// <summary>
        /// The SQL object name for this class, matching the table named in the class summary.
        /// </summary>
        public override string SQLObjectName { get { return "_eKodySKP"; } }

        /// <summary>
        /// Ziska data ze socketu
        /// </summary>
        /// <param name="Guid">Identifikator</param>
        public override void ServerLoad(string Guid)
        {
            // Only row 0 of table 0 is used, so an empty result makes the Rows[0] lookup throw,
            // and any extra rows are ignored.
            DataSet ds = this.LoadDataset(Guid);
            this.ID = ds.Tables[0].Rows[0]["id"].ToString();
            // Each column goes through ToString before the cast, so a DBNull column arrives as an
            // empty string.
            klasifikace = (DBString)ds.Tables[0].Rows[0]["klasifikace"].ToString();
            kod = (DBString)ds.Tables[0].Rows[0]["kod"].ToString();
            nazev = (DBString)ds.Tables[0].Rows[0]["nazev"].ToString();
            uroven = (DBString)ds.Tables[0].Rows[0]["uroven"].ToString();
            eKodySKP_id = (DBGuid)ds.Tables[0].Rows[0]["eKodySKP_id"].ToString();
            platnostOd = (DBDateTime)ds.Tables[0].Rows[0]["platnostOd"].ToString();
            platnostDo = (DBDateTime)ds.Tables[0].Rows[0]["platnostDo"].ToString();
        }

        /// <summary>
        /// Ulozi data na socket
        /// </summary>
        public override void ServerSave()
        {
            DataSet ds;

            // The row is taken at index 0, so FillEmpty must return a dataset with at least one
            // row in its first table.
            ds = FillEmpty();
            DataRow dr = ds.Tables[0].Rows[0];


            // Every column is written on each save, including fields that were never loaded or
            // set.
            dr["klasifikace"] = this.klasifikace.Value;
            dr["kod"] = this.kod.Value;
            dr["nazev"] = this.nazev.Value;
            dr["uroven"] = this.uroven.Value;
            dr["eKodySKP_id"] = this.eKodySKP_id.Value;
            dr["platnostOd"] = this.platnostOd.Value;
            dr["platnostDo"] = this.platnostDo.Value;


            SaveDataSet(ds);
        }
        #endregion Overrides -------------------------------------------------

        #region Virtuals
        #endregion Virtuals --------------------------------------------------
       
        #region Public Properties ++++++++++++++++++++++++++++++++++++++++++

        public DBString Klasifikace
        {
            // A denied read returns the AccessDeny value instead of throwing, so callers must
            // check for that value rather than catch an exception.
            get{ return IsAccessRead( "klasifikace" ) ? this.klasifikace : DBString.AccessDeny; }
            // A denied write is dropped without an exception, so the field keeps its old value.
            set{ if( IsAccessWrite( "klasifikace" ) )  this.klasifikace= value; }
        }
				
        public DBString Kod
        {
            get{ return IsAccessRead( "kod" ) ? this.kod : DBString.AccessDeny; }
            set{ if( IsAccessWrite( "kod" ) )  this.kod= value; }
        }
				
        public DBString Nazev
        {
            get{ return IsAccessRead( "nazev" ) ? this.nazev : DBString.AccessDeny; }
            set{ if( IsAccessWrite( "nazev" ) )  this.nazev= value; }
        }
				
        public DBString Uroven
        {
            get{ return IsAccessRead( "uroven" ) ? this.uroven : DBString.AccessDeny; }
            set{ if( IsAccessWrite( "uroven" ) )  this.uroven= value; }
        }
				
        public DBGuid EKodySKP_id
        {
            get{ return IsAccessRead( "eKodySKP_id" ) ? this.eKodySKP_id : DBGuid.AccessDeny; }
            set{ if( IsAccessWrite( "eKodySKP_id" ) )  this.eKodySKP_id= value; }
        }
				
        public DBDateTime PlatnostOd
        {
            get{ return IsAccessRead( "platnostOd" ) ? this.platnostOd : DBDateTime.AccessDeny; }
            set{ if( IsAccessWrite( "platnostOd" ) )  this.platnostOd= value; }
        }
				
        public DBDateTime PlatnostDo
        {
            get{ return IsAccessRead( "platnostDo" ) ? this.platnostDo : DBDateTime.AccessDeny; }
            set{ if( IsAccessWrite( "platnostDo" ) )  this.platnostDo= value; }
        }

		#endregion Public Properties -----------------------------------------

	}

}

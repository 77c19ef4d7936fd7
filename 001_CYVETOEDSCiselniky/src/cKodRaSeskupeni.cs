/*
 * Presents a cKodRaCleneni and a cKodRaCleneniRok as one object, built with the same sId and
 * exposed through pass-through properties. Loading starts from the year row and follows its
 * KodyRaCleneni_ID to the parent row. Saving runs in the reverse order so that the parent's ID can
 * be copied into the year row's link. Deleting removes the year row and then the parent row inside
 * one transaction.
 */
using System;
using CYVETO.EDS.Base;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.EDS.Ciselniky
{
	[Serializable]
	public class cKodRaSeskupeni : cIsprofinCommunication 
	{
		private cKodRaCleneni kodRaCleneni;
		private cKodRaCleneniRok kodRaCleneniRok;

        public cKodRaSeskupeni(DBGuid sId)
            : base(sId)
        {
            kodRaCleneni = new cKodRaCleneni(sId);
            kodRaCleneniRok = new cKodRaCleneniRok(sId);
        }

        public override string SQLObjectName
        {
            get
            {
                // Matches cKodRaCleneni, so cKodRaSeskupeniSingl.MaPodVetve counts rows in
                // "_KodyRaCleneni" when it is given this object.
                return "_KodyRaCleneni";
            }
        }


        public override void ServerLoad(string Guid)
        {
            // The Guid identifies a year row, not a parent row. The year row must load first
            // because its KodyRaCleneni_ID supplies the key for the second load.
            this.kodRaCleneniRok.ServerLoad(Guid);
            this.kodRaCleneni.ServerLoad(kodRaCleneniRok.KodyRaCleneni_ID.ToString());

        }


        public override void ServerSave()
        {
            // The parent is saved first so that its ID exists before it is copied into the year
            // row on the next line.
            this.kodRaCleneni.ServerSave();
            this.kodRaCleneniRok.KodyRaCleneni_ID = this.kodRaCleneni.ID;
            this.kodRaCleneniRok.ServerSave();
            // The combined object takes the year row's ID, which matches ServerLoad expecting a
            // year-row GUID.
            this.ID = this.kodRaCleneniRok.ID;
        }


        public override void ServerHardDelete(string Guid)
        {

            // This load runs before the try block, so if it fails, no transaction is opened and
            // nothing is rolled back.
            kodRaCleneniRok.ServerLoad(Guid);
            try
            {
                this.BeginTransaction();
                // The parent GUID is captured before the year row is deleted; otherwise it could
                // not be read afterwards.
                String cleneni_Guid = this.kodRaCleneniRok.KodyRaCleneni_ID.ToString();
                kodRaCleneniRok.ServerHardDelete(Guid);
                kodRaCleneni.ServerHardDelete(cleneni_Guid);
                this.CommitTransaction();
            }
            catch (Exception)
            {
                // The transaction is rolled back and the exception is rethrown with throw; so the
                // caller still sees the original exception and stack trace.
                this.RollbackTransaction();
                throw;
            }

        }

        #region Properties

        /// <summary>
        /// This property reads and writes the parent's own field. The year row's link field of the
        /// same name is set only from kodRaCleneni.ID during ServerSave.
        /// </summary>
        public DBGuid KodyRaCleneni_ID
        {
            get { return this.kodRaCleneni.KodyRaCleneni_ID; }
            set { this.kodRaCleneni.KodyRaCleneni_ID = value; }
        }

        public DBGuid CRozSeskupeni_id
        {
            get { return this.kodRaCleneniRok.CRozSeskupeni_id; }
            set { this.kodRaCleneniRok.CRozSeskupeni_id = value; }
        }

        public DBGuid CUcetniRok_id
        {
            get { return this.kodRaCleneniRok.CUcetniRok_id; }
            set { this.kodRaCleneniRok.CUcetniRok_id = value; }
        }

        /// <summary>
        /// The validity dates are read from the parent object; the year object's PlatnostOd and
        /// PlatnostDo are not exposed through this class.
        /// </summary>
        public DBDateTime PlatnostOd
        {
            get { return this.kodRaCleneni.PlatnostOd; }
            set { this.kodRaCleneni.PlatnostOd = value; }
        }

        public DBDateTime PlatnostDo
        {
            get { return this.kodRaCleneni.PlatnostDo; }
            set { this.kodRaCleneni.PlatnostDo = value; }
        }

        public DBString Kod_raCleneni
        {
            get { return this.kodRaCleneni.Kod_raCleneni; }
            set { this.kodRaCleneni.Kod_raCleneni = value; }
        }
        public DBString Popis
        {
            get { return this.kodRaCleneni.Popis; }
            set { this.kodRaCleneni.Popis = value; }
        }


        public DBString Charakter
        {
            get { return this.kodRaCleneni.Charakter; }
            set { this.kodRaCleneni.Charakter = value; }
        }


        public DBGuid KodyRa_ID
        {
            get { return this.kodRaCleneni.KodyRa_ID; }
            set { this.kodRaCleneni.KodyRa_ID = value; }
        }

        #endregion



	}
}

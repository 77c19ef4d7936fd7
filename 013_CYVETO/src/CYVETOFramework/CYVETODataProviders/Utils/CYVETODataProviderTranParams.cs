/*
 * Options for opening a transaction: isolation level, name and an optional connection timeout,
 * defaulting to ReadCommitted and "CYVETOTransaction".
 */
using System;

namespace CYVETO.CYVETOFramework.CYVETODataProviders.Utils
{
    [Serializable]
    public class CYVETODataProviderTranParams
    {
        public enum CYVETOIsolationLevelEnum
        {
            ReadUncommitted = 0x00000001,
            ReadCommitted = 0x00000002,
            /// <summary>
            /// An alias of ReadUncommitted with the same value 1.
            /// </summary>
            ReadUncommited = ReadUncommitted,
        }


        private CYVETOIsolationLevelEnum isolationLevel;

        public CYVETOIsolationLevelEnum IsolationLevel
        {
            get { return isolationLevel; }
            set { isolationLevel = value; }
        }

        private string transactionName;

        public string TransactionName
        {
            get { return transactionName; }
            set { transactionName = value; }
        }

        private int? connectionTimeoutInSec = null;

        public int? ConnectionTimeoutInSec
        {
            get { return connectionTimeoutInSec; }
            // Any value below 1 is stored as null, so 0 or -5 reads back as null while 30 stays
            // 30.
            set 
            {
                if (value.HasValue && value.Value < 1)
                    value = null;

                connectionTimeoutInSec = value; 
            }
        }

        public CYVETODataProviderTranParams()
        {
            IsolationLevel = CYVETOIsolationLevelEnum.ReadCommitted;
            TransactionName = "CYVETOTransaction";
        }
    }
}

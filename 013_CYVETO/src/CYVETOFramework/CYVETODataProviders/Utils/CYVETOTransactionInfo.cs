/*
 * Tracks the state and timing of the transaction in the current provider session and lets callers
 * snapshot it. TransactionCout holds the current count, its setter also raises TransactionCoutMax,
 * and IsInTransaction is derived from the count rather than from TransactionState.
 * AddClassAndMethodName appends a record of each class, method and database procedure involved.
 * Clone copies those records one by one, shares TranParameters and leaves out HistoryCommandsLate.
 * CYVETOTransactionInfo_LastLongestPair pairs two such snapshots for one session.
 */
using System;
using System.Collections.Generic;
using CYVETO.Ows.V2.Kernel.HistoryComponents;

namespace CYVETO.CYVETOFramework.CYVETODataProviders.Utils
{
    /// <summary>
    /// Basic information related to transaction of CURRENT CYVETODataProvider session
    /// </summary>
    [Serializable]
    public class CYVETOTransactionInfo
    {
        /// <summary>
        /// _ (0) is the unset state and the declared DefaultValue. The four real states are
        /// distinct bits, and the Requested and Executed names are aliases with the same values.
        /// </summary>
        public enum TransactionStateEnum
        {
            _ = 0,
            WaitForBeginn = 0x00000001,
            Beginned = 0x00000002,
            Commited = 0x00000004,
            Rollbacked = 0x0000008,
            BeginRequested = WaitForBeginn,
            BeginExecuted = Beginned,
            CommitExecuted = Commited,
            RollbackExecuted = Rollbacked
        }

        private CYVETODataProviderTranParams tranParameters;
        public CYVETODataProviderTranParams TranParameters
        {
            get { return tranParameters; }
            set { tranParameters = value; }
        }

        /// <summary>
        /// Null until assigned. Clone does not copy it, so a clone always starts with null here.
        /// </summary>
        private List<LateHistoryRecord> historyCommandsLate;
        public List<LateHistoryRecord> HistoryCommandsLate
        {
            get { return historyCommandsLate; }
            set { historyCommandsLate = value; }
        }

        /// <summary>
        /// TranParameters is assigned by reference, so the clone and the original share one
        /// parameters object. TransactionCout is set before TransactionCoutMax, which then
        /// overwrites whatever the count setter computed, so the clone keeps the source's exact
        /// maximum.
        /// </summary>
        public CYVETOTransactionInfo Clone()
        {
            CYVETOTransactionInfo returnValue = new CYVETOTransactionInfo();
            returnValue.TranParameters = this.TranParameters;
            returnValue.TransactionId = this.TransactionId;
            returnValue.SessionId = this.SessionId;
            returnValue.DBServerName = this.DBServerName;
            returnValue.DBName = this.DBName;
            returnValue.TransactionCout = this.TransactionCout;
            returnValue.TransactionCoutMax = this.TransactionCoutMax;
            returnValue.TransactionInit = this.TransactionInit;
            returnValue.TransactionStart = this.TransactionStart;
            returnValue.TransactionEnd = this.TransactionEnd;
            returnValue.TransactionState = this.TransactionState;

            // A null or empty source list leaves the clone's list null. Otherwise each entry is
            // cloned, so editing the clone's records does not touch the original's.
            if (this.ListOfClassesAndMethods != null 
                && this.ListOfClassesAndMethods.Count > 0)
            {
                returnValue.ListOfClassesAndMethods = new List<CYVETOTransactionInfo_ClassMethod>();

                foreach (var kClassMethod in this.ListOfClassesAndMethods)
                    returnValue.ListOfClassesAndMethods.Add(kClassMethod.Clone());
            }

            return returnValue;
        }


        /// <summary>
        /// Pairs a business-object id with a history item. Copies of this struct share only the
        /// HistoricItem reference.
        /// </summary>
        public struct LateHistoryRecord
        {
            public Guid BusinessObject_id;
            public ISmallHistoricItem HistoricItem;
        } 

        /// <summary>
        /// new Guid() equals Guid.Empty, which the field already holds by default.
        /// </summary>
        public CYVETOTransactionInfo()
        {
            // empty guid
            this.transactionId = new Guid();
        }
		
        private int transactionCout = 0;

        public virtual int TransactionCout
        {
            get { return transactionCout; }
            // The maximum only rises through this setter: setting 1, 2, 1, 0 leaves
            // TransactionCout at 0 and TransactionCoutMax at 2. Lowering it needs a direct set of
            // TransactionCoutMax.
            set 
            {
                transactionCout = value;
                TransactionCoutMax = Math.Max(TransactionCoutMax, value); //ustawienie max
            }
        }

        private int transactionCoutMax;

        /// <summary>
        /// DefaultValue(0) tells serializers and designers that honor it that 0 is the default.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        public virtual int TransactionCoutMax
        {
            get { return transactionCoutMax; }
            set { transactionCoutMax = value; }
        }

        /// <summary>
        /// Is true when TransactionCount > 0 - has to be next in property definition!!!
        /// </summary>
        public virtual bool IsInTransaction
        {
            // True for any count above 0, whatever TransactionState holds.
            get 
            {
                return this.TransactionCout > 0;
            }
        }

        private Guid transactionId;

        public Guid TransactionId
        {
            get { return transactionId; }
            set { transactionId = value; }
        }

        private DBGuid sessionId;

        public DBGuid SessionId
        {
            get { return sessionId; }
            set { sessionId = value; }
        }

        private string dbServerName;

        public string DBServerName
        {
            get { return dbServerName; }
            set { dbServerName = value; }
        }

        private string dbName;

        public string DBName
        {
            get { return dbName; }
            set { dbName = value; }
        }

        /// <summary>
        /// This and the two timestamps below are null until set. Only Clone and outside callers
        /// assign them.
        /// </summary>
        private DateTime? transactionInit;

        /// <summary>
        /// Created on server
        /// </summary>
        public DateTime? TransactionInit
        {
            get { return transactionInit; }
            set { transactionInit = value; }
        }

        private DateTime? transactionStart;

        /// <summary>
        /// When CYVETODataProvider starts TRANSACTION (plus TransactionCount > 0) on MsSw server
        /// </summary>
        public DateTime? TransactionStart
        {
            get { return transactionStart; }
            set { transactionStart = value; }
        }

        private DateTime? transactionEnd;

        public DateTime? TransactionEnd
        {
            get { return transactionEnd; }
            set { transactionEnd = value; }
        }

        private TransactionStateEnum transactionState;

        [System.ComponentModel.DefaultValue(TransactionStateEnum._)]
        public TransactionStateEnum TransactionState
        {
            get { return transactionState; }
            set { transactionState = value; }
        }

        private List<CYVETOTransactionInfo_ClassMethod> listOfClassesAndMethods;

        public List<CYVETOTransactionInfo_ClassMethod> ListOfClassesAndMethods
        {
            get { return listOfClassesAndMethods; }
            set { listOfClassesAndMethods = value; }
        }

        /// <summary>
        /// Creates the list on the first call and then appends, so records keep call order and
        /// duplicates stay. endTime may be null.
        /// </summary>
        public void AddClassAndMethodName(string className, string methodName, string callFromMethodName, string dbProcedureName, DateTime startTime, DateTime? endTime)
        {
            if (ListOfClassesAndMethods == null)
                ListOfClassesAndMethods = new List<CYVETOTransactionInfo_ClassMethod>();

            ListOfClassesAndMethods.Add(new CYVETOTransactionInfo_ClassMethod(
                 className
                ,methodName
                ,callFromMethodName
                ,dbProcedureName
                ,startTime
                ,endTime
                ));
        }
    }

    /// <summary>
    /// One record of a class and method involved in a transaction, with the caller, the database
    /// procedure, and the start and end times.
    /// </summary>
    [Serializable]
    public class CYVETOTransactionInfo_ClassMethod
    {
        /// <summary>
        /// Leaves every field at its default: null strings, a DateTime.MinValue start and a null
        /// end.
        /// </summary>
        public CYVETOTransactionInfo_ClassMethod()
        {            
        }

        public CYVETOTransactionInfo_ClassMethod(string className, string methodName, string callFromMethodName, string dbProcedureName, DateTime startTime, DateTime? endTime)
        {
            this.ClassName = className;
            this.MethodName = methodName;
            this.CallFromMethodName = callFromMethodName;
            this.DBProcedureName = dbProcedureName;
            this.StartTime = startTime;
            this.EndTime = endTime;
        }

        /// <summary>
        /// Builds a new record from the same six values. Strings are immutable and the times are
        /// values, so the copy is independent.
        /// </summary>
        public CYVETOTransactionInfo_ClassMethod Clone()
        {
            return new CYVETOTransactionInfo_ClassMethod(this.ClassName, this.MethodName, this.CallFromMethodName, this.DBProcedureName, this.StartTime, this.EndTime);
        }

        private string className;

        public string ClassName
        {
            get { return className; }
            set { className = value; }
        }

        private string methodName;

        public string MethodName
        {
            get { return methodName; }
            set { methodName = value; }
        }

        private string callFromMethodName;

        public string CallFromMethodName
        {
            get { return callFromMethodName; }
            set { callFromMethodName = value; }
        }

        private string dbProcedureName;

        public string DBProcedureName
        {
            get { return dbProcedureName; }
            set { dbProcedureName = value; }
        }

        private DateTime startTime;

        public DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        private DateTime? endTime;

        public DateTime? EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }
    }


    /// <summary>
    /// Imformation about last and the longes CYVETOTransaction in pairs for given SessionId
    /// </summary>
    [Serializable]
    public class CYVETOTransactionInfo_LastLongestPair
    {
        public CYVETOTransactionInfo_LastLongestPair()
        {
        }

        public CYVETOTransactionInfo_LastLongestPair(DBGuid sessionId, CYVETOTransactionInfo lastTransaction, CYVETOTransactionInfo longestTransaction)
        {
            SessionId = sessionId;
            LastTransaction = lastTransaction;
            LongestTransaction = longestTransaction;
        }

        /// <summary>
        /// Calls Clone on both transactions, so both must be non-null or a NullReferenceException
        /// is thrown. SessionId is passed as is.
        /// </summary>
        public CYVETOTransactionInfo_LastLongestPair Clone()
        {
            return new CYVETOTransactionInfo_LastLongestPair(SessionId, LastTransaction.Clone(), LongestTransaction.Clone());
        }

        private DBGuid sessionId;

        public DBGuid SessionId
        {
            get { return sessionId; }
            set { sessionId = value; }
        }

        private CYVETOTransactionInfo lastTransaction;

        public CYVETOTransactionInfo LastTransaction
        {
            get { return lastTransaction; }
            set { lastTransaction = value; }
        }

        private CYVETOTransactionInfo longestTransaction;

        public CYVETOTransactionInfo LongestTransaction
        {
            get { return longestTransaction; }
            set { longestTransaction = value; }
        }
    }
}

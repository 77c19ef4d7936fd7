/*
 * Describes one request to the data provider: the target object name and command type, optional
 * named parameters, the calling class and methods, and a timeout. FullObjectName turns the object
 * name and command type into the database object name to run. SetParam creates the parameter bag
 * lazily, so Parameters stays null until its first call.
 */
using System;

namespace CYVETO.CYVETOFramework.CYVETODataProviders.Utils
{
    [Serializable]
    public class CYVETODataProviderRequestParams
    {
        /// <summary>
        /// Distinct bits 1, 2 and 4. No property of this class holds a value of this type.
        /// </summary>
        [Serializable] 
        public enum CYVETODataProviderRequestActionEnum
        {
            GetData = 1,
            GetRowsCount = 2,
            ExecuteNonQuery = 4,
        }

        /// <summary>
        /// FullObjectName lowercases these names, so an underscore-prefixed one gives a double
        /// underscore, as in "dsp_Order__begintransaction".
        /// </summary>
        public enum CYVETOCommandTypeEnum
        {
            Select = 1,
            Insert = 2,
            Update = 4,
            Delete = 8,
            Custom = 16,
            _BeginTransaction = 32,
            _CommitTransaction = 64,
            _RollbackTransaction = 128,
            StoredProcedure = 256,
            SystemProcedure = 512,
            NonQueryWithoutChangeCommand = 1024,
        }

        private string objectName = null;

        public string ObjectName
        {
            get { return objectName; }
            set { objectName = value; }
        }

        private string _className = null;

        public string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }

        private string _baseMethodName = null;

        public string BaseMethodName
        {
            get { return _baseMethodName; }
            set { _baseMethodName = value; }
        }

        private string _callFromMethodName = null;

        public string CallFromMethodName
        {
            get { return _callFromMethodName; }
            set { _callFromMethodName = value; }
        }


        private CYVETODataProviderRequestAdditionalParams parameters = null;

        public CYVETODataProviderRequestAdditionalParams Parameters
        {
            get { return parameters; }
            set { parameters = value; }
        }

        /// <summary>
        /// Creates the bag on first use, then stores value under paramName through the bag's
        /// indexer. What a repeated name does is up to that indexer.
        /// </summary>
        public void SetParam(string paramName, object value)
        {
            if (parameters == null)
                parameters = new CYVETODataProviderRequestAdditionalParams();

            parameters[paramName] = value;
        }


        private CYVETOCommandTypeEnum commandType = CYVETOCommandTypeEnum.Select;

        public CYVETOCommandTypeEnum CommandType
        {
            get { return commandType; }
            set { commandType = value; }
        }

        /// <summary>
        /// Custom, StoredProcedure and SystemProcedure return ObjectName unchanged. Every other
        /// type builds "dsp_" + name + "_" + the lowercased type name, so "Customer" with Update
        /// gives "dsp_Customer_update". string.Concat treats a null ObjectName as empty, giving
        /// "dsp__select".
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string FullObjectName
        {
            get
            {
                if (commandType == CYVETOCommandTypeEnum.Custom || commandType == CYVETOCommandTypeEnum.StoredProcedure || commandType == CYVETOCommandTypeEnum.SystemProcedure)
                {
                    return objectName;
                }
                else
                {
                    return string.Concat("dsp_", objectName, "_", commandType.ToString().ToLower());
                }
            }
        }

        /// <summary>
        /// 0 by default. Nothing here checks or interprets the value.
        /// </summary>
        private int timeoutInSec = 0;

        public int TimeoutInSec
        {
            get { return timeoutInSec; }
            set { timeoutInSec = value; }
        }
    }
}

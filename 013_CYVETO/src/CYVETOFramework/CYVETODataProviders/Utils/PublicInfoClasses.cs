/*
 * Result, parameter and collection types passed between callers and data providers.
 * CYVETODataProviderReturnValue carries either a DataSet or a row count, with shortcuts to the
 * first table and first row. SSWDPRequestAddParamsDefinition validates one typed parameter.
 * CYVETODataProviderRequestAdditionalParams is a string-keyed dictionary of loose parameters; it
 * round-trips through data-contract XML and also carries an IDirectSQL object that is not part of
 * that XML.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Runtime.Serialization;
using CYVETO.Sys;
using System.IO;
using System.Xml;
using System.Data.SqlClient;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using System.Security;


namespace CYVETO.CYVETOFramework.CYVETODataProviders.Utils
{        
    [Serializable]
    public class CYVETODataProviderReturnValue
    {
        /// <summary>
        /// Each constructor fills only one side: a dataset result leaves RowCount null, and a
        /// row-count result leaves ResultDataset null, so ResultTable and ResultFirstRow then
        /// return null.
        /// </summary>
        public CYVETODataProviderReturnValue(DataSet resultDataset)
        {
            this.ResultDataset = resultDataset;
        }

        public CYVETODataProviderReturnValue(int? rowCount)
        {
            this.RowCount = rowCount;
        }

        public virtual DataSet ResultDataset { get; private set; }

        public virtual int? RowCount { get; private set; }        

        public virtual DataTable ResultTable
        {
            get 
            {
                // Null when there is no dataset or the dataset has no tables; otherwise always the
                // first table, and any further tables are reached through ResultDataset.
                if (this.ResultDataset == null || this.ResultDataset.Tables.Count == 0) return null;
                return this.ResultDataset.Tables[0];                
            }
        }

        public virtual DataRow ResultFirstRow
        {
            get
            {
                // Goes through ResultTable, so a missing dataset, an empty Tables collection or a
                // table with zero rows all yield null instead of throwing.
                if (this.ResultTable == null || this.ResultTable.Rows.Count == 0) return null;
                return this.ResultTable.Rows[0];                
            }
        }

    }   

    [Serializable]
    public class CYVETODataProviderResultValue
    {
        public bool Success { get; set; }
            public string ErrorMessage { get; set; }                
    }

    [Serializable]
    public class SessionConnectInfoCollection : Dictionary<string, SessionConnectPublicInfo>
    {
        public SessionConnectInfoCollection()
            : base()
        { }

        /// <summary>
        /// Dictionary implements ISerializable, so a derived serializable dictionary needs this
        /// constructor for runtime deserialization to rebuild its entries.
        /// </summary>
        public SessionConnectInfoCollection(SerializationInfo info, StreamingContext context)
                : base(info, context)
        { }

    }

    [Serializable]
    public class SSWDPRequestAddParamsDefinition
    {
        /// <summary>
        /// Name must be non-blank. The type is taken from value when dataType is null, so a null or
        /// DBNull value needs an explicit dataType. When both are given they must match exactly:
        /// value 5 (Int32) with typeof(long) throws, because derived or convertible types are not
        /// accepted.
        /// </summary>
        public SSWDPRequestAddParamsDefinition(String name, Object value, Type dataType = null)
        {
            if (String.IsNullOrWhiteSpace(name)) throw (new Exception("Není předán název parametru."));
            if (dataType == null && (value == null || value == DBNull.Value)) throw (new Exception("Nelze rozpoznat datový typ parametru - zadejte datový typ nebo nenullovou hodnotu value."));

            if (dataType == null) dataType = value.GetType();
            else if (value != null && value != DBNull.Value && dataType != value.GetType())
                throw (new Exception("Předaný datový typ parametru (" + dataType.ToString() + ") se liší od datového typu předané hodnoty value (" + value.GetType().ToString() + ")."));

            this.Name = name;
            this.Value = value;
            this.DataType = dataType;
        }       

        public Type DataType { get; private set; }

        public String Name { get; private set; }

        public Object Value { get; private set; }       
    }

    /// <summary>
    /// Data-contract XML uses a root element named root and one item element per entry, each with
    /// key and value children.
    /// </summary>
    [Serializable]
    [CollectionDataContract(Name = "root", ItemName = "item", KeyName = "key", ValueName = "value")]
    public class CYVETODataProviderRequestAdditionalParams : Dictionary<string, object>
    {
        public CYVETODataProviderRequestAdditionalParams()
            : base()
        {
            
        }

        public CYVETODataProviderRequestAdditionalParams(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            
        }

        public CYVETODataProviderRequestAdditionalParams(string oneParameterName, object oneParameterValue)
            : this()
        {
            this.Add(oneParameterName, oneParameterValue);
        }


        /// <summary>
        /// Parametry jako Hashtable (nova kopie dvojic nazev - hodnota).
        /// </summary>
        public System.Collections.Hashtable ToHashtable()
        {
            // Shallow copy: values are the same object references, so adding or removing Hashtable
            // entries later leaves this dictionary alone, but mutating a value object affects
            // both.
            System.Collections.Hashtable ret = new System.Collections.Hashtable();
            foreach (KeyValuePair<string, object> p in this)
                ret[p.Key] = p.Value;
            return ret;
        }

        /// <summary>
        /// Serializes to XML.
        /// </summary>
        /// <returns></returns>
        public string SerializeToXml()
        {
            string ret;
            try
            {
                DataContractSerializer serializer = new DataContractSerializer(this.GetType());
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                // The XML is written as code page 1250 bytes and decoded back with the same
                // encoding, so the declaration in the returned string names that code page.
                settings.Encoding = System.Text.Encoding.GetEncoding(1250);

                using (MemoryStream stream = new MemoryStream())
                {
                    using (XmlWriter writer = XmlWriter.Create(stream, settings))
                    {
                        serializer.WriteObject(writer, this);
                        writer.Flush();
                    }
                    // ToArray runs after the writer's using block has disposed it, so every
                    // buffered byte is already in the stream.
                    ret = settings.Encoding.GetString(stream.ToArray());
                }
            }
            catch (Exception ex)
            {
                throw;
            }

            return ret;
        }

        /// <summary>
        /// Returns a new instance built from the XML and leaves this object unchanged; ObjektProSQL
        /// of the result is null because it is not written to the XML.
        /// </summary>
        public CYVETODataProviderRequestAdditionalParams DeserializeToAdditionalParams(string xmlParams)
        {
            CYVETODataProviderRequestAdditionalParams ret = null;

            try
            {            
                DataContractSerializer serializer = new DataContractSerializer(this.GetType());
                using (XmlReader reader = XmlReader.Create(new StringReader(xmlParams)))
                {
                    ret = serializer.ReadObject(reader) as CYVETODataProviderRequestAdditionalParams;
                }
            }
            catch (Exception ex)
            {
                throw;
            }

            return ret;
        }


        private IDirectSQL objektProSQL = null;

        public IDirectSQL ObjektProSQL
        {
            get { return this.objektProSQL; }
            set { this.objektProSQL = value; }
        }

        /// <summary>
        /// Hides Dictionary.Clear with new, so ObjektProSQL is reset only when Clear is called
        /// through this type; a call through a Dictionary or IDictionary reference clears just the
        /// entries.
        /// </summary>
        public new void Clear()
        {
            base.Clear();
            this.ObjektProSQL = null;
        }


    }

}

using System;
using System.Collections.Generic;
using System.Text;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// FROM generovaneho selectu P2O: hlavni tabulka s aliasem a spojene tabulky (klic = alias).
    /// </summary>
    [Serializable]
    public class SSWSQLFromAndJoinsDetails
    {
        [Serializable]
        public class SSWSQLFromDetails
        {
            public string TableName { get; set; }
            public string Alias { get; set; }
        }

        [Serializable]
        public class SSWSQLJoinDetails
        {
            public bool IsLeftJoin { get; set; }
            public string TableName { get; set; }
            public string Alias { get; set; }
            public string Conditions { get; set; }
        }

        private readonly SSWSQLFromDetails fromDetails = new SSWSQLFromDetails();
        private readonly Dictionary<string, SSWSQLJoinDetails> joinsDetails = new Dictionary<string, SSWSQLJoinDetails>();

        public SSWSQLFromDetails FromDetails
        {
            get { return this.fromDetails; }
        }

        public Dictionary<string, SSWSQLJoinDetails> JoinsDetails
        {
            get { return this.joinsDetails; }
        }

        /// <summary>
        /// Text "tabulka alias [left] join tabulka alias on podminka ...".
        /// </summary>
        public string GetFromString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.fromDetails.TableName);
            if (!string.IsNullOrEmpty(this.fromDetails.Alias))
                sb.Append(" ").Append(this.fromDetails.Alias);
            foreach (SSWSQLJoinDetails join in this.joinsDetails.Values)
            {
                sb.Append(join.IsLeftJoin ? " left join " : " inner join ").Append(join.TableName);
                if (!string.IsNullOrEmpty(join.Alias))
                    sb.Append(" ").Append(join.Alias);
                sb.Append(" on ").Append(join.Conditions);
            }
            return sb.ToString();
        }
    }
}

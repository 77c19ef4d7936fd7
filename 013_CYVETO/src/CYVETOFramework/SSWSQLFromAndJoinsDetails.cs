using System;
using System.Collections.Generic;
using System.Linq;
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
        private readonly List<SSWSQLJoinDetails> joinDetailsList = new List<SSWSQLJoinDetails>();

        public SSWSQLFromDetails FromDetails
        {
            get { return this.fromDetails; }
        }

        public Dictionary<string, SSWSQLJoinDetails> JoinsDetails
        {
            get { return this.joinsDetails; }
        }

        /// <summary>
        /// Spojene tabulky bez klice (pripojuji se za JoinsDetails v poradi seznamu).
        /// </summary>
        public List<SSWSQLJoinDetails> JoinDetailsList
        {
            get { return this.joinDetailsList; }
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
            sb.Append(this.GetJoinsString());
            return sb.ToString();
        }

        /// <summary>
        /// Jen spojene tabulky: " [left|inner] join tabulka alias on podminka ...".
        /// </summary>
        public string GetJoinsString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (SSWSQLJoinDetails join in this.joinsDetails.Values.Concat(this.joinDetailsList))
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

using System;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Zaklad business objektu EDS (ISPROFIN) s historii zmen: jeden zaznam SQL objektu SQLObjectName,
    /// kazde ulozeni a smazani zapise zmeny do SQLObjectNameOfHistory (SmallHistoricObject).
    /// </summary>
    [Serializable]
    public abstract class cIsprofinCommunication : SmallHistoricObject
    {
        private DBGuid kamarad_id;
        private string textDoHistorie;

        protected cIsprofinCommunication()
        {
        }

        public cIsprofinCommunication(DBGuid sId)
            : base(sId)
        {
        }

        /// <summary>
        /// Odkaz na sparovany zaznam (sloupec kamarad_id tabulek EDS).
        /// </summary>
        public DBGuid Kamarad_id
        {
            get
            {
                if (this.IsAccessRead("kamarad_id"))
                    return this.kamarad_id;
                else
                    return DBGuid.AccessDeny;
            }
            set
            {
                if (this.IsAccessWrite("kamarad_id"))
                    this.kamarad_id = value;
            }
        }

        /// <summary>
        /// Popis prave ukladaneho podrizeneho zaznamu (napr. dimenze bilance), ktery podrizene zaznamy
        /// predsazuji nazvu vlastnosti ve svych polozkach historie.
        /// </summary>
        public string TextDoHistorie
        {
            get { return this.textDoHistorie; }
            set { this.textDoHistorie = value; }
        }
    }
}

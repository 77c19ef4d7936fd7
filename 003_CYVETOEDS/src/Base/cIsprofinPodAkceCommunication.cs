using System;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Zaklad business objektu EDS podrizenych akci (projektu): zaznam vazany na projekt sloupcem
    /// eProjekt_ID, jehoz zmeny se zapisuji do historie projektu.
    /// </summary>
    [Serializable]
    public abstract class cIsprofinPodAkceCommunication : cIsprofinCommunication
    {
        private DBString eProjekt_ID;

        protected cIsprofinPodAkceCommunication()
        {
        }

        public cIsprofinPodAkceCommunication(DBGuid sId)
            : base(sId)
        {
        }

        /// <summary>
        /// Projekt, kteremu zaznam patri.
        /// </summary>
        public DBString EProjekt_ID
        {
            get
            {
                if (this.IsAccessRead("eProjekt_ID"))
                    return this.eProjekt_ID;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (this.IsAccessWrite("eProjekt_ID"))
                    this.eProjekt_ID = value;
            }
        }

        /// <summary>
        /// Zmeny zaznamu projektu se zapisuji do historie projektu.
        /// </summary>
        public override string SQLObjectNameOfHistory
        {
            get { return this.is_SQLTablePrefix + "_eProjektHistoryMDA"; }
        }

        /// <summary>
        /// Polozky historie patri projektu (IDObjektu = eProjekt_ID, tabulka isp_eProjekt).
        /// </summary>
        public override void UpravHistoryPredSave(ref SmallHistoricItemCollection history)
        {
            base.UpravHistoryPredSave(ref history);
            if (this.eProjekt_ID.IsNull || history.Items == null)
                return;
            foreach (SmallHistoricItem polozka in history.Items)
            {
                polozka.IDObjektu = this.eProjekt_ID.ToString();
                polozka.TableName = "isp_eProjekt";
            }
        }
    }
}

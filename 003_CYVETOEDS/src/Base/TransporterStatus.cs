using System;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Stav posledniho prenosu dat (prevodu): zda je hotov, pripadna chyba, prevod a prubeh (akce, pozice z poctu).
    /// </summary>
    public class TransporterStatus
    {
        public bool Done { get; set; }

        /// <summary>
        /// Chyba, kterou prenos skoncil (null: bez chyby).
        /// </summary>
        public Exception Error { get; set; }

        public DBGuid CPrevod_id { get; set; }

        public string CurrentActionText { get; set; }

        public int CurrentPosition { get; set; }

        public int MaxCountItems { get; set; }
    }
}

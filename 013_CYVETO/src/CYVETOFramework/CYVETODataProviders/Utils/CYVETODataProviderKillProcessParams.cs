/*
 * Carries the options for a request to end server-side processes: a session id, an optional object
 * name, who asks, and two scope flags. Both flags start false, and nothing here checks how they
 * combine with the session id or object name, so the consuming code decides.
 */
using System;

namespace CYVETO.CYVETOFramework.CYVETODataProviders.Utils
{
    [Serializable]
    public class CYVETODataProviderKillProcessParams
    {
        private DBGuid sessionId;

        public DBGuid SessionId
        {
            get { return sessionId; }
            set { sessionId = value; }
        }

        private string killOnlyObjecName;

        public string KillOnlyObjecName
        {
            get { return killOnlyObjecName; }
            set { killOnlyObjecName = value; }
        }

        private string executor;

        public string Executor
        {
            get { return executor; }
            set { executor = value; }
        }

        private bool allForSessionId;

        public bool AllForSessionId
        {
            get { return allForSessionId; }
            set { allForSessionId = value; }
        }

        private bool allForAllSessionIds;

        public bool AllForAllSessionIds
        {
            get { return allForAllSessionIds; }
            set { allForAllSessionIds = value; }
        }
    }
}

/*
 * Static entry points that create, fetch and discard server-side progress records keyed by a Guid.
 * Each method checks AvTrace.OnlyOneProxy. When it is set, the call goes through
 * CallProcedure.Invoke by type and method name; otherwise a new ServerProgressSingl instance is
 * called directly, so this proxy keeps no state between calls.
 */
using System;
using CYVETO.CYVETOFramework.Interfaces;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Klientsky pristup k prubehum akci na serveru (ServerProgressSingl).
    /// </summary>
    public class ServerProgressSingl_Proxy
    {
        public static void ZalozServerProgress(Guid progress_id)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // The Type array names the parameter types, which picks the one-argument overload
                // here. The next method passes Guid and IProgress to pick the other overload.
                CallProcedure.Invoke(typeof(ServerProgressSingl), "ZalozServerProgress", new object[] { progress_id }, new Type[] { typeof(Guid) });
                return;
            }
            new ServerProgressSingl().ZalozServerProgress(progress_id);
        }

        public static void ZalozServerProgress(Guid progress_id, IProgress progress)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                CallProcedure.Invoke(typeof(ServerProgressSingl), "ZalozServerProgress", new object[] { progress_id, progress }, new Type[] { typeof(Guid), typeof(IProgress) });
                return;
            }
            new ServerProgressSingl().ZalozServerProgress(progress_id, progress);
        }

        public static IProgress VratServerProgress(Guid progress_id)
        {
            // The object returned by Invoke is cast to IProgress, so a result of any other type
            // throws InvalidCastException.
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
                return (IProgress)CallProcedure.Invoke(typeof(ServerProgressSingl), "VratServerProgress", new object[] { progress_id });
            return new ServerProgressSingl().VratServerProgress(progress_id);
        }

        public static void VyhodServerProgress(Guid progress_id)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                CallProcedure.Invoke(typeof(ServerProgressSingl), "VyhodServerProgress", new object[] { progress_id });
                return;
            }
            new ServerProgressSingl().VyhodServerProgress(progress_id);
        }
    }
}

using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework.Interfaces;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Prubehy akci na serveru podle identifikatoru: klient prubeh zalozi pred spustenim akce, akce
    /// na serveru ho pod stejnym id nacte (VratServerProgress) a meni, klient ho cte, dokud akce bezi,
    /// a pri preruseni ho vyhodi.
    /// </summary>
    public class ServerProgressSingl
    {
        private static readonly Dictionary<Guid, IProgress> prubehy = new Dictionary<Guid, IProgress>();

        /// <summary>
        /// Zalozi (nebo znovu zalozi) prazdny prubeh pod id.
        /// </summary>
        public void ZalozServerProgress(Guid progress_id)
        {
            ServerProgress prubeh = new ServerProgress();
            prubeh.Progress_id = progress_id;
            ZalozServerProgress(progress_id, prubeh);
        }

        /// <summary>
        /// Zalozi pod id prubeh predany klientem (s jeho pocty kroku a polozek).
        /// </summary>
        public void ZalozServerProgress(Guid progress_id, IProgress progress)
        {
            if (progress == null)
                throw new ArgumentNullException("progress");
            progress.Progress_id = progress_id;
            lock (prubehy)
                prubehy[progress_id] = progress;
        }

        /// <summary>
        /// Prubeh pod id; null, kdyz neni zalozen nebo byl vyhozen.
        /// </summary>
        public IProgress VratServerProgress(Guid progress_id)
        {
            IProgress prubeh;
            lock (prubehy)
                prubehy.TryGetValue(progress_id, out prubeh);
            return prubeh;
        }

        public void VyhodServerProgress(Guid progress_id)
        {
            lock (prubehy)
                prubehy.Remove(progress_id);
        }
    }
}

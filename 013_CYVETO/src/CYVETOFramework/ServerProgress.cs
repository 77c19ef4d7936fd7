using System;
using CYVETO.CYVETOFramework.Interfaces;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Prubeh akce zpracovavane na serveru (kroky a polozky v kroku); klient ho cte pres
    /// ServerProgressSingl_Proxy.VratServerProgress a zobrazuje v okne prubehu.
    /// </summary>
    [Serializable]
    public class ServerProgress : IProgress
    {
        public Guid Progress_id { get; set; }
        public int MaxCountSteps { get; set; }
        public int CurrentStep { get; set; }
        public int MaxCountItems { get; set; }
        public int CurrentPosition { get; set; }
        public string CurrentActionText { get; set; }
        public string CurrentProgressItemText { get; set; }

        /// <summary>
        /// Procento hotovych kroku vcetne podilu rozpracovaneho kroku (0 bez kroku).
        /// </summary>
        public int PercentDoneSteps
        {
            get
            {
                if (MaxCountSteps == 0)
                    return 0;
                return 100 * CurrentStep / MaxCountSteps + PercentDoneItems / MaxCountSteps;
            }
        }

        /// <summary>
        /// Procento hotovych polozek aktualniho kroku (0 bez polozek).
        /// </summary>
        public int PercentDoneItems
        {
            get
            {
                if (MaxCountItems == 0)
                    return 0;
                return 100 * CurrentPosition / MaxCountItems;
            }
        }
    }
}

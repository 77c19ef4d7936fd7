/*
 * Creates and keeps the application server's performance counters, one per CounterType, in one
 * multi-instance category. Initialization first calls the removal method, then builds four counter
 * definitions named after the enum members, registers the category if it is missing, and wraps
 * each definition in an AvPerformanceCounter stored in the static dictionary that both getters
 * read.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Collections.Generic;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// V nastavení a odstranění čítačů není službou AvApplicationServer object zamykán.
    /// </summary>
    public sealed class AvPerformanceCounterCategory
    {
        #region Internal constants
        internal const string PerformanceCounterCategoryName = "CYVETO_AplikacniServer";
        internal const int NonActivityResetTime = 1800000; // doba neaktivity (30 minut) po které se hodnota čítače aplikačně resetuje na nulu
        #endregion

        /// <summary>
        /// Private constructor: every member is static, so the type is never instantiated.
        /// </summary>
        private AvPerformanceCounterCategory() { }

        #region implementace Avdatacollection

        public static AvPerformanceCounter GetAvPerformanceCounter(CounterType type)
        {
            // Returns null for any type that initialization has not yet added to the dictionary.
            if (s_avPerformanceCounters.ContainsKey(type))
                return s_avPerformanceCounters[type];
            else
                return null;
        }

        public static IEnumerable GetAvPerformanceCounters()
        {
            return s_avPerformanceCounters.Values;
        }
        #endregion

        public static void InicializujKategoriiServerovychCitacu(string nazevInstance)
        {
            try
            {
                CounterCreationDataCollection counterDatas = new CounterCreationDataCollection();
                // Runs before the definitions are built, so a category with fewer counters than
                // the dictionary holds is deleted and then recreated below.
                OdstranKategoriiServerovychCitacu();


                CreateCounter(counterDatas, nazevInstance, CounterType.PrihlaseniUzivatele, "Počet přihlášených uživatelů");
                CreateCounter(counterDatas, nazevInstance, CounterType.PocetUlozenychRadku, "Celkový počet uložených řádků na SQLServeru");
                CreateCounter(counterDatas, nazevInstance, CounterType.PocetSestav, "Celkový počet sestav");
                CreateCounter(counterDatas, nazevInstance, CounterType.PocetInvoke, "Celkový počet vzdálených volání");

                // Definitions only reach the system when the category is missing; an existing
                // category keeps its old counter set.
                if (PerformanceCounterCategory.Exists(PerformanceCounterCategoryName) == false)
                    PerformanceCounterCategory.Create(PerformanceCounterCategoryName, "Čítače CYVETO Aplikačního serveru",
                        PerformanceCounterCategoryType.MultiInstance, counterDatas);

                foreach (CounterCreationData newPerfCounter in counterDatas)
                {
                    // Names were made from counterType.ToString() in CreateCounter, so Enum.Parse
                    // maps each one back to its enum member.
                    CounterType counterType = (CounterType)Enum.Parse(typeof(CounterType), newPerfCounter.CounterName);
                    AvPerformanceCounter avPerformanceCounter = new AvPerformanceCounter(newPerfCounter.CounterName, nazevInstance);
                    avPerformanceCounter.CounterType = counterType;
                    avPerformanceCounter.Popis = newPerfCounter.CounterHelp;

                    // Dictionary.Add throws when the type is already present, as on a second call;
                    // the empty catch below swallows that and every other failure, leaving the
                    // dictionary as far as it got.
                    s_avPerformanceCounters.Add(counterType, avPerformanceCounter);
                }
            }
            catch
            {
            }
        }

        private static void CreateCounter(CounterCreationDataCollection counterDatas, string nazevInstance, CounterType counterType, string popis)
        {
            CounterCreationData newPerfCounter = new CounterCreationData(counterType.ToString(), popis, PerformanceCounterType.NumberOfItems64);
            counterDatas.Add(newPerfCounter);
        }

        public static void OdstranKategoriiServerovychCitacu()
        {
            try
            {
                // protože již vícekrát bylo zmaženo existující pole v přidání pole
                if (PerformanceCounterCategory.Exists(PerformanceCounterCategoryName))
                {
                    PerformanceCounterCategory pcc = new PerformanceCounterCategory(PerformanceCounterCategoryName);
                    // Deletes only when the existing category has fewer counters than the
                    // dictionary holds; while the dictionary is empty this test cannot be true.
                    if (pcc.GetCounters().Length < s_avPerformanceCounters.Count)
                    {
                        PerformanceCounterCategory.Delete(PerformanceCounterCategoryName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here are written to the event log as a warning instead of being thrown
                // to the caller.
                EventLog.WriteEntry(ex.Message, "Application", EventLogEntryType.Warning); ;
            }
        }

        private static Dictionary<CounterType, AvPerformanceCounter> s_avPerformanceCounters = new Dictionary<CounterType, AvPerformanceCounter>();
    }
}

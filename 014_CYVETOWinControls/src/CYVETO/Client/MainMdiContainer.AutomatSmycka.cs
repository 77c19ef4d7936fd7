/*
 * Drives a low-level automaton over an agenda. Each row of tableOfSeznam goes to the agenda's
 * IAutomatAgendaLowLevel.SpustLowLevelAutomat together with its iDIdentifier column value as text;
 * when the table is null or empty, a call with nulls is made instead. spustMetoduVeSmycce handles
 * the rows in one run, limited by a processing count and a time limit. spust1xMetodu handles one
 * row per call and keeps its position in the shared indexOfRow field. Every failure is reported
 * through CYVETOErrors.UserErrors with the current session, and the run goes on;
 * dokonciHromadneSpousteni finishes the batch.
 */
namespace CYVETO.Client
{
    /// <summary>
    /// Hlavní okno aplikace
    /// </summary>
    public partial class MainMdiContainer : CYVETO.WinControls.Basic.AvForm, CYVETO.WinControls.Interfaces.IMainMdiContainer, CYVETO.Prizpusobeni.IMainAppForm, CYVETO.CYVETOFramework.IMemoryTestFormProAgendu, CYVETO.WinControls.Interfaces.IFormProAgendu
    {
        internal partial class complexLowLevelAutomat
        {
            /// <summary>Předpis pro metodu, která se ve smyčce opakovaně zavolá, v závislosti na dobaBehuAutomatu a avTraceValue. V parametru metody se předá aktuální ID.</summary>
            void spustMetoduVeSmycce(System.DateTime startTime, int dobaBehuAutomatu)
            {
                // Counts down the rows left before the next pause.
                int nutnaOpozdeni;
                System.TimeSpan celkovyCas;
                try
                {
                    if (tableOfSeznam != null && tableOfSeznam.Rows.Count > 0)
                    {
                        // Starting at zero makes the very first row pause and pump messages. After
                        // that the counter is reset to 1000 and counted down, so a pause comes
                        // every 1001 rows.
                        nutnaOpozdeni = 0; //TM001-SZZ
                        // There is no increment here: i counts processed rows down from
                        // PocetOpravVAgende, and the body walks the whole table again and again
                        // until i reaches zero. A starting value of zero or less processes no row
                        // at all.
                        for (int i = CYVETO.Sys.AvTrace.Automat.PocetOpravVAgende; i > 0; )
                        {
                            foreach (System.Data.DataRow row in tableOfSeznam.Rows)
                            {
                                //TM001-SZZ (vynikli problemy, velkeho automatu, nebylo mozne se na agende vubec orientovat) AvApplicationDoEvents a Thread.Sleep, ikdyz cas nevyprsel
                                //na 1000 zpracovanych ID udelana umele pauza abyt uzivatele na agende moc nezdrzovalo
                                if (nutnaOpozdeni < 1)
                                {
                                    nutnaOpozdeni = 1000;
                                    CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();//vyprazdneni all message
                                    System.Threading.Thread.Sleep(prodleva); //ten delay je tu na proto aby jsme dali prostor jinym threadum a zaroven aby byl uzivatel schopen pracovat na aplikaci bez nejakych vyraznejsich overheadu na serveru 
                                    CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();//ta ma tu byt dvakrat aby se dostala rada na formulare co uzivatel otevral do fronty zprav
                                }
                                else
                                    nutnaOpozdeni--;

                                // The per-row try keeps one failing row from stopping the rest,
                                // and that row still counts against i.
                                try
                                {
                                    ((CYVETO.WinControls.Interfaces.IAutomatAgendaLowLevel)agenda).SpustLowLevelAutomat(row[iDIdentifier].ToString(), row);
                                }
                                catch (System.Exception ex)
                                {
                                    CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName, agenda);
                                }
                                i--;
                                if (i < 1) /// vychod z cyklu na pocet zpracovani
                                {
                                    // Leaving with i at zero also ends the outer for loop.
                                    break;
                                }
                                celkovyCas = System.DateTime.Now - startTime;
                                // Elapsed time is turned into whole seconds and compared with
                                // dobaBehuAutomatu. For example, 1:02:05 gives 5 + 120 + 3600 =
                                // 3725 seconds.
                                if (celkovyCas.Seconds + celkovyCas.Minutes * 60 + celkovyCas.Hours * 60 * 60 > dobaBehuAutomatu) ///vychod z cyklu na celkovou dobu zpracovani
                                {
                                    // The break only leaves the foreach, so i is zeroed to stop
                                    // the outer for loop as well.
                                    i = 0;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With a null or empty table, the agenda is called once with a null ID and
                        // a null row.
                        try
                        {
                            ((CYVETO.WinControls.Interfaces.IAutomatAgendaLowLevel)agenda).SpustLowLevelAutomat(null, null);
                        }
                        catch (System.Exception ex)
                        {
                            CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName, agenda);
                        }

                    }
                }
                catch (System.Exception ex)
                {
                    // This catch covers failures outside the per-row calls, such as the cast of
                    // agenda to IAutomatAgendaLowLevel.
                    CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName, agenda);
                }
                finally
                {
                    // Runs on every exit path, including after an error.
                    dokonciHromadneSpousteni();
                }
            }

            /// <summary>Předpis pro metodu, která se zavolá jednou, protože funkčnost spouštění probíhá celá v metodě. 
            /// Nepoužívá se smyčka ani jakýkoli while cyklus.</summary>
            /// <param name="posledni">False pokud byla metoda zavolána z hlavního automatu (obalujiciho metody, pocetPrubehu). Jinak true.</param>
            void spust1xMetodu(bool posledni)
            {
                try
                {
                    if (tableOfSeznam != null && tableOfSeznam.Rows.Count > 0)
                    {
                        try
                        {
                            // If indexOfRow points past the rows, the indexer throws. The catch
                            // below reports it, and the index still advances and wraps.
                            System.Data.DataRow row = tableOfSeznam.Rows[indexOfRow];
                            ((CYVETO.WinControls.Interfaces.IAutomatAgendaLowLevel)agenda).SpustLowLevelAutomat(row[iDIdentifier].ToString(), row);
                        }
                        catch (System.Exception ex)
                        {
                            CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName, agenda);
                        }
                        // The index wraps so that calls cycle through the table. For example, with
                        // 3 rows an index of 2 becomes 3 and then 0.
                        indexOfRow++;
                        if (indexOfRow >= tableOfSeznam.Rows.Count)
                            indexOfRow = 0;
                    }
                    else
                    {
                        // The null call is made only while indexOfRow is 0. It then becomes 1, so
                        // repeated calls with an empty table skip the call while the index stays
                        // non-zero.
                        if (indexOfRow == 0)
                        {
                            try
                            {
                                ((CYVETO.WinControls.Interfaces.IAutomatAgendaLowLevel)agenda).SpustLowLevelAutomat(null, null);
                            }
                            catch (System.Exception ex)
                            {
                                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName, agenda);
                            }
                            indexOfRow++;
                        }

                    }
                }
                catch (System.Exception ex)
                {
                    CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName, agenda);
                }
                finally
                {
                    // The batch is finished only when the caller marks this call as the last one.
                    if (posledni)
                        dokonciHromadneSpousteni();
                }
            }
        }
    }
}

/*
 * Runs a scripted pass over the agenda ids in AutomatInfo.Agendy, but only when AvTrace.UserType
 * is Automat. For each of AutomatInfo.PocetCyklu cycles, each id is looked up, any running copy is
 * handed to ZavriAgenduSeVsimVsudy, and SpustAgendu starts it again. On a SSWROGridAgenda list
 * with a menu, the ADD, EDIT and DELETE menu items are clicked with pauses in between. Each step
 * is recorded through AutomatInfo.ZapisZpravu, and MaxPocetAgend caps how many agendas stay in
 * SpusteneAgendy. After the last cycle every remaining agenda is passed to ZavriAgenduSeVsimVsudy,
 * the messages are saved to a file, and UserType goes back to Standard.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using CYVETO.Client;
using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using DevExpress.Xpf.Grid;

namespace CYVETO.XAMLControls.Agendy
{
    static class Automat
    {
        internal static void SpustAutomat(MainFrame _mainFrame)
        {
            // AutomatInfo is reset on every call, even when the user type check below fails and
            // nothing runs.
            AutomatInfo.Reset();
            if (AvTrace.UserType == AvTrace.UserTypeEnum.Automat)
            {
                spustVse(_mainFrame);
            }
        }

        private static void spustVse(MainFrame _mainFrame)
        {
            // GC.GetTotalMemory(true) forces a collection before reading, so the start and end
            // messages compare memory after collection; "N0" prints the byte count with group
            // separators and no decimals.
            AutomatInfo.ZapisZpravu("SpusteniAutomat", "Spuštění automatu | paměť: " + GC.GetTotalMemory(true).ToString("N0"), true, null);
            int i = 0;
            for (; i < AutomatInfo.PocetCyklu; i++)
            {
                foreach (string id in AutomatInfo.Agendy)
                {
                    // A null definition is not fatal: the else branch logs it and the loop moves
                    // on to the next id.
                    IDefiniceAgendy def = CYVETOSeznamDefinovanychAgend.VratDefiniciAgendy(Session.Current.ID, id);
                    if (def != null)
                    {
                        // An agenda already in SpusteneAgendy is handed to ZavriAgenduSeVsimVsudy
                        // before it is started again; the break stops after the first matching
                        // entry.
                        for (int j = 0; j < CYVETO.Client.Agendy.SpusteneAgendy.Count; j++)
                        {
                            if (CYVETO.Client.Agendy.SpusteneAgendy[j].ID == def.ID)
                            {
                                try
                                {
                                    _mainFrame.ZavriAgenduSeVsimVsudy(def.ID);
                                    // DoEvents lets the UI process queued work, then Thread.Sleep
                                    // blocks this thread for Prodleva milliseconds before the next
                                    // step.
                                    _mainFrame.DoEvents();
                                    Thread.Sleep(AutomatInfo.Prodleva);
                                    AutomatInfo.ZapisZpravu(def.ID, "Ukončení", true, null);
                                }
                                catch (Exception ex)
                                {
                                    AutomatInfo.ZapisZpravu(id, "Ukončení", true, ex);
                                }
                                break;
                            }
                        }
                        try
                        {
                            // This try covers the start and every menu click below, so one
                            // exception logs a single "Spuštění" error and skips the rest of this
                            // agenda's clicks; the limit check after it still runs.
                            CYVETO.Client.Agendy.SpustAgendu(def, _mainFrame);
                            AutomatInfo.ZapisZpravu(id, "Spuštění", true, null);

                            _mainFrame.DoEvents();

                            // The agenda is read back by its string id from SpusteneAgendy; a null
                            // result means SpustAgendu did not add it, which is logged in the else
                            // branch.
                            PraAgenda agenda = CYVETO.Client.Agendy.SpusteneAgendy[id];
                            if (agenda != null)
                            {
                                if (agenda.AvMenu != null)
                                {
                                    if (agenda.Seznam is SSWROGridAgenda)
                                    {
                                        AvSeznamMenu.Item cmdAdd = agenda.AvMenu.UIDToItem("ADD", false);
                                        AvSeznamMenu.Item cmdEdit = agenda.AvMenu.UIDToItem("EDIT", false);
                                        AvSeznamMenu.Item cmdDelete = agenda.AvMenu.UIDToItem("DELETE", false);
                                        // ADD and DELETE must both exist and be enabled for the
                                        // add, edit, delete sequence; EDIT is optional inside it
                                        // and only logged when absent.
                                        if (cmdAdd != null && cmdAdd.Enabled && cmdDelete != null && cmdDelete.Enabled)
                                        {
                                            cmdAdd.ItemClick(cmdAdd.ID);
                                            _mainFrame.DoEvents();
                                            Thread.Sleep(AutomatInfo.Prodleva);

                                            if (cmdEdit != null && cmdEdit.Enabled)
                                            {
                                                cmdEdit.ItemClick(cmdEdit.ID);
                                                _mainFrame.DoEvents();
                                                Thread.Sleep(AutomatInfo.Prodleva);
                                            }
                                            else
                                            {
                                                AutomatInfo.ZapisZpravu(id, "Agenda neobsahuje položku menu EDIT", true, null);
                                            }

                                            // DELETE is clicked whether or not EDIT ran.
                                            cmdDelete.ItemClick(cmdDelete.ID);
                                            _mainFrame.DoEvents();
                                            Thread.Sleep(AutomatInfo.Prodleva);
                                        }
                                        else
                                        {
                                            AutomatInfo.ZapisZpravu(id, "Agenda neobsahuje položku menu ADD nebo DELETE", true, null);
                                            // Fallback when ADD or DELETE is unavailable: EDIT is
                                            // still tried on existing data.
                                            if (cmdEdit != null && cmdEdit.Enabled)
                                            {
                                                if (agenda.Seznam is SSWROGridAgenda)
                                                {
                                                    SSWROGridAgenda roagenda = (SSWROGridAgenda)agenda.Seznam;
                                                    DataTable dt = roagenda.GetDataTable();
                                                    if (dt != null && dt.Rows.Count > 0)
                                                    {
                                                        // Row 0 is selected first so EDIT has a current row
                                                        // to work on; an empty or null table is only logged.
                                                        roagenda.SelectRows(new int[] { 0 });
                                                        _mainFrame.DoEvents();
                                                        cmdEdit.ItemClick(cmdEdit.ID);
                                                        _mainFrame.DoEvents();
                                                        Thread.Sleep(AutomatInfo.Prodleva);
                                                    }
                                                    else
                                                    {
                                                        AutomatInfo.ZapisZpravu(id, "Agenda neobsahuje žádná data, proto není možné použít EDIT", true, null);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                AutomatInfo.ZapisZpravu(id, "Agenda neobsahuje položku menu EDIT", true, null);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                AutomatInfo.ZapisZpravu(id, "Agenda se nepodařila vytvořit", true, null);
                            }
                        }
                        catch (Exception ex)
                        {
                            AutomatInfo.ZapisZpravu(id, "Spuštění", true, ex);
                        }
                        // Only one agenda is removed per processed id: with MaxPocetAgend 5 and 6
                        // running agendas, the entry at index 0 is passed to
                        // ZavriAgenduSeVsimVsudy after a Prodleva pause, leaving 5.
                        if (CYVETO.Client.Agendy.SpusteneAgendy.Count > AutomatInfo.MaxPocetAgend)
                        {
                            string idAgendy = CYVETO.Client.Agendy.SpusteneAgendy[0].ID;
                            Thread.Sleep(AutomatInfo.Prodleva);
                            try
                            {
                                _mainFrame.ZavriAgenduSeVsimVsudy(idAgendy);
                                AutomatInfo.ZapisZpravu(idAgendy, "Ukončení", true, null);
                            }
                            catch (Exception ex)
                            {
                                AutomatInfo.ZapisZpravu(id, "Ukončení", true, ex);
                            }
                        }
                    }
                    else
                    {
                        AutomatInfo.ZapisZpravu(id, "Nebyla nalezena definice agendy", true, null);
                    }
                }
            }

            // Waits 10000 ms (10 s) on this thread before the final cleanup.
            Thread.Sleep(10000);
            // The ids are copied first so the cleanup loop works from a fixed list rather than
            // from the live count and indexes of SpusteneAgendy.
            List<string> zavrit = new List<string>();
            i = 0;
            for (; i < CYVETO.Client.Agendy.SpusteneAgendy.Count; i++)
            {
                zavrit.Add(CYVETO.Client.Agendy.SpusteneAgendy[i].ID);
            }
            foreach (string idAgendy2 in zavrit)
            {
                try
                {
                    _mainFrame.ZavriAgenduSeVsimVsudy(idAgendy2);
                    AutomatInfo.ZapisZpravu(idAgendy2, "Ukončení", true, null);
                }
                catch (Exception ex)
                {
                    AutomatInfo.ZapisZpravu(idAgendy2, "Ukončení", true, ex);
                }
            }

            AutomatInfo.ZapisZpravu("EndAutomat", "Ukončení automatu | paměť: " + GC.GetTotalMemory(true).ToString("N0"), true, null);
            // The collected messages are written once, after all cycles and the final cleanup.
            AutomatInfo.UlozZpravyDoSouboru(null, SharedFramework.GetAndCreatePermanentDirectory);
            // Returning UserType to Standard means a later SpustAutomat call will not start
            // another run unless the type is set to Automat again.
            AvTrace.UserType = AvTrace.UserTypeEnum.Standard;
            CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Ukončen běh automatu", "AUTOMAT", CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK);
        }
    }
}

/*
 * Runs a stored workflow definition and keeps a record of each run. StartActivity loads the
 * definition's XAML and passes launch parameters only to the input arguments the workflow
 * declares. It then inserts a run record in state B and starts the workflow. The completion and
 * abort callbacks call zapisKonec, which updates that same record, found by idSpusteni, with the
 * final state, the end time and any error message.
 */
using System;
using System.Activities;
using System.Activities.XamlIntegration;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using CYVETO.CYVETOFramework;

namespace CYVETO.WF4
{
    /// <summary>
    /// Spousteni workflow WF4 z definic cWF4DefiniceWF. Kazde spusteni se zapise do cWF4SpusteneWF
    /// (seznam spustenych workflow agendy WF4_SPUSTENEWF): stav B bezi, D dokonceno, C chyba, Z zruseno.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Nacte navrh workflow definice cWF4DefiniceWF_id, zapise spusteni a workflow spusti; parametry
        /// spusteni dostane jako vstupni argumenty, ktere workflow deklaruje (HlavniObjektID, CAgenda_id).
        /// Workflow bezi v synchronizacnim kontextu volajiciho; jeho konec (nebo chyba) se zapise ke spusteni.
        /// </summary>
        public static void StartActivity(DBGuid sessionId, DBGuid cUzivatel_id, string cWF4DefiniceWF_id, cWF4ParametrSpusteni parametrySpusteni)
        {
            cWF4DefiniceWF definice = (cWF4DefiniceWF)new cWF4DefiniceWF(sessionId).ClientLoad(cWF4DefiniceWF_id);
            // A definition without stored XAML is rejected before any run record is written, so no
            // record is left in state B.
            if (definice.DefiniceXaml.IsNull)
                throw new Exception("Definice workflow " + definice + " nemá návrh workflow.");
            Activity aktivita;
            using (StringReader ctecka = new StringReader(definice.DefiniceXaml.ToString()))
            {
                aktivita = ActivityXamlServices.Load(ctecka);
            }

            Dictionary<string, object> parametry = new Dictionary<string, object>();
            parametry.Add("HlavniObjektID", parametrySpusteni.HlavniObjektID);
            parametry.Add("CAgenda_id", parametrySpusteni.CAgenda_id);
            Dictionary<string, object> vstupy = new Dictionary<string, object>();
            // Only a DynamicActivity exposes declared arguments; any other root activity is
            // started with an empty input dictionary.
            DynamicActivity dynamicka = aktivita as DynamicActivity;
            if (dynamicka != null)
            {
                foreach (DynamicActivityProperty argument in dynamicka.Properties)
                {
                    object hodnota;
                    // Only InArgument<T> and InOutArgument<T> properties whose name matches a key
                    // in parametry receive a value. OutArgument properties and parameters the
                    // workflow does not declare are skipped.
                    if (argument.Type != null && (argument.Type.IsGenericType && (argument.Type.GetGenericTypeDefinition() == typeof(InArgument<>) || argument.Type.GetGenericTypeDefinition() == typeof(InOutArgument<>)))
                        && parametry.TryGetValue(argument.Name, out hodnota))
                    {
                        // argument typu string dostane i Guid jako text
                        vstupy.Add(argument.Name, argument.Type.GetGenericArguments()[0] == typeof(string) && hodnota != null ? hodnota.ToString() : hodnota);
                    }
                }
            }

            // This generated key identifies the run record in both the insert and the later
            // update.
            string idSpusteni = Guid.NewGuid().ToString();
            CYVETODataCommunication.CYVETODataProviderParameters zaznam = new CYVETODataCommunication.CYVETODataProviderParameters();
            zaznam["cWF4DefiniceWF_id"] = new Guid(cWF4DefiniceWF_id);
            zaznam["cAgenda_id"] = parametrySpusteni.CAgenda_id;
            zaznam["hlavniObjektID"] = parametrySpusteni.HlavniObjektID;
            zaznam["cUzivatel_id"] = cUzivatel_id;
            zaznam["stav"] = "B";
            zaznam["spusteno"] = DateTime.Now;
            CYVETODataCommunication.ExecuteRequestInDataStore("dsp_cWF4SpusteneWF_insert", sessionId, idSpusteni, null, zaznam);

            WorkflowApplication aplikace = new WorkflowApplication(aktivita, vstupy);
            // The callbacks below run through the caller's synchronization context, so a UI caller
            // receives them on its own thread.
            aplikace.SynchronizationContext = SynchronizationContext.Current;
            // Terminate ends the workflow on an unhandled error, and Completed then reports it as
            // faulted with its TerminationException.
            aplikace.OnUnhandledException = e => UnhandledExceptionAction.Terminate;
            // The state is mapped as Closed to D, Canceled to Z, and anything else, for example
            // Faulted, to C.
            aplikace.Completed = e => zapisKonec(sessionId, idSpusteni,
                e.CompletionState == ActivityInstanceState.Closed ? "D" : e.CompletionState == ActivityInstanceState.Canceled ? "Z" : "C", e.TerminationException);
            aplikace.Aborted = e => zapisKonec(sessionId, idSpusteni, "C", e.Reason);
            // Run returns without waiting for the workflow, so its outcome reaches only the run
            // record.
            aplikace.Run();
        }

        private static void zapisKonec(DBGuid sessionId, string idSpusteni, string stav, Exception chyba)
        {
            CYVETODataCommunication.CYVETODataProviderParameters zaznam = new CYVETODataCommunication.CYVETODataProviderParameters();
            zaznam["stav"] = stav;
            zaznam["ukonceno"] = DateTime.Now;
            // A run with no exception stores null as its error text.
            zaznam["chyba"] = chyba == null ? null : chyba.Message;
            CYVETODataCommunication.ExecuteRequestInDataStore("dsp_cWF4SpusteneWF_update", sessionId, idSpusteni, null, zaznam);
        }
    }
}

/*
 * Runs the application's start-up actions once per process and subscribes to the main form's
 * UserLogin event so the after-login actions run on each login.
 */
using System;
using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;

namespace CYVETO.LanbeVan.SharedClasses
{
    public class StartUpUtils
    {
        /// <summary>
        /// Static, so only the first instance does the work. It is set after the subscription and
        /// the start-up actions, so if either throws, the next instance tries again.
        /// </summary>
        private static bool startUpActionsWasStarted = false;

        public StartUpUtils()
        {
            doStartUpActions();
        }

        private void doStartUpActions()
        {
            try
            {
                if (!startUpActionsWasStarted)
                {
                    CYVETOAplication.Instance.GetMainAppFormObject().UserLogin += new EventHandler(mainAppFormObject_userLogin);

                    spustAutomatickeAkcePoSpusteniAplikace();
                    startUpActionsWasStarted = true;
                }
            }
            catch (Exception e)
            {
                CYVETOErrors.UserErrors(e);
            }
        }

        private void mainAppFormObject_userLogin(object sender, EventArgs e)
        {
            try
            {
                spustAutomatickeAkcePoPrihlaseni();
            }
            catch (Exception ex)
            {
                // Errors from the after-login actions are reported and not rethrown into the
                // event.
                CYVETOErrors.UserErrors(ex);
            }
        }

        private static void spustAutomatickeAkcePoSpusteniAplikace()
        {
        }

        private static void spustAutomatickeAkcePoPrihlaseni()
        {
        }
    }
}

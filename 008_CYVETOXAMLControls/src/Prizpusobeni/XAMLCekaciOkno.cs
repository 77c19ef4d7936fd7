using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;

namespace CYVETO.XAMLControls.Prizpusobeni
{
    /// <summary>
    /// Adapter for the shared waiting window; every caller's message is kept so the window stays up
    /// until the last NahodOkno has been matched by ShodOkno.
    /// </summary>
    public class XAMLCekaciOkno : ICekaciOkno, IDisposable
    {
        private CekaciOknoProxy cekaciOkno;
        /// <summary>
        /// Static, so all instances share one stack of messages keyed by the returned guid; the
        /// window closes only when this becomes empty.
        /// </summary>
        private static Dictionary<string, string> ulozistePopisku = new Dictionary<string, string>();

        #region ICekaciOkno Members

        public XAMLCekaciOkno()
        {
            cekaciOkno = new CekaciOknoProxy();
        }

        /// <summary>
        /// Jednoduche opachani try catch finally skrz cekaci okno.
        /// </summary>
        /// <typeparam name="T">Vracena hodnota</typeparam>
        /// <param name="funkce">Funkce, kterou chceme v cekacim okne provest</param>
        /// <param name="message">Zprava, ktera ma byt zobrazena</param>
        /// <returns>Navratova hodnota</returns>
        public T CekaciOknoTryCatchFinally<T>(Func<T> funkce, string message)
        {
            string cekaciOkno = NahodOkno(message);
            object retValue = null;
            try
            {
                retValue = funkce();
                // On failure the error is reported and default(T) is returned for value types or
                // null for reference types, so callers cannot tell failure from a real default
                // result.
                return (T)retValue;
            }
            catch (Exception ex)
            {
                CYVETOFramework.CYVETOErrors.UserErrors(ex);
                return default(T);
            }
            finally
            {
                // Runs on both success and failure, so every NahodOkno in the wrappers is matched
                // by exactly one ShodOkno.
                ShodOkno(cekaciOkno);
            }
        }

        /// <summary>
        /// Jednoduche opachani try catch finally skrz cekaci okno.
        /// </summary>
        /// <param name="akce">Akce, kterou chceme v cekacim okne provest</param>
        /// <param name="message">Zprava, ktera ma byt zobrazena</param>
        public void CekaciOknoTryCatchFinally(Action akce, string message)
        {
            string cekaciOkno = NahodOkno(message);
            try
            {
                akce();
            }
            catch (Exception ex)
            {
                CYVETOFramework.CYVETOErrors.UserErrors(ex);
            }
            finally
            {
                ShodOkno(cekaciOkno);
            }
        }

        /// <summary>
        /// Nahoď cekaci okno (ShowControl) s danym popiskem.
        /// </summary>
        /// <param name="text">Text, ktery se ma do cekaciho okna dat</param>
        /// <param name="zobrazOkno">Jestli mam okno zobrazit</param>
        public string NahodOkno(string text, bool zobrazOkno)
        {
            // The guid is the handle the caller must pass to ShodOkno; it is stored even when
            // the text was empty.
            string guid = System.Guid.NewGuid().ToString();

            try
            {
                // An empty or null text is stored as an empty entry but does not change the
                // displayed text.
                ulozistePopisku.Add(guid, text ?? String.Empty);
                if (!String.IsNullOrEmpty(text))
                {
                    cekaciOkno.CYVETOInfoText = text;
                }

                if (zobrazOkno)
                {
                    if (cekaciOkno.CYVETOIsHidden)
                        cekaciOkno.CYVETOShowWindow();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user only when JsemNaProseku is true; otherwise they are
                // swallowed.
                if (CYVETOFramework.Enviroment.JsemNaProseku())
                    CYVETOError.UserErrors(ex);
            }

            return guid;
        }

        /// <summary>
        /// Nahoď cekaci okno (ShowControl) s danym popiskem.
        /// </summary>
        /// <param name="text">Text, ktery se ma do cekaciho okna dat</param>
        public string NahodOkno(string text)
        {
            return NahodOkno(text, true);
        }

        /// <summary>
        /// Změna textu, který je aktivně zobrazen v cekacím okně
        /// </summary>
        /// <param name="text"></param>
        public void ZmenText(string text)
        {
            // Only changes the displayed text; the stored messages are untouched, so the next
            // ShodOkno shows a stored text again.
            cekaciOkno.CYVETOInfoText = text;
        }

        /// <summary>
        /// Schova cekaci okno.
        /// </summary>
        public void ShodOkno(string guid)
        {
            try
            {
                // Unknown, null or already removed guids are ignored, so calling ShodOkno twice is
                // harmless.
                if (guid != null && ulozistePopisku.ContainsKey(guid))
                {
                    AvTrace.WriteToTrace("CYVETOWaitingWindow:Pozadavek na shozeni " + guid + ",Pocet v poli pred remove=" + ulozistePopisku.Count, null, CYVETOFramework.Session.Current.ID.ToString());

                    ulozistePopisku.Remove(guid);
                    if (ulozistePopisku.Count == 0)
                        cekaciOkno.CYVETOClose();
                    else
                    {
                        // Dictionary order is not guaranteed after removals, so Last is not always
                        // the most recently added message. An empty entry leaves the text as it is.
                        if (!String.IsNullOrEmpty(ulozistePopisku.Last().Value))
                            cekaciOkno.CYVETOInfoText = ulozistePopisku.Last().Value;
                    }
                }

            }
            catch (Exception ex)
            {
                if (CYVETOFramework.Enviroment.JsemNaProseku())
                    CYVETOError.UserErrors(ex);
            }
        }

        /// <summary>
        /// Ukaze okna pracuso/cekaco okno myszko navivko,
        /// ktere byly skryty pomoci <see cref="HideAllWorkingWindow"/>
        /// </summary>
        /// <param name="states">Hash s hodnotami z metody <see cref="HideAllWorkingWindow"/></param>
        public void ShowAllWorkingWindow(Hashtable states)
        {
            showHideAllWorkingWindow(true, states);
        }

        /// <summary>
        /// Schova cekaci okno.
        /// </summary>
        public Hashtable HideAllWorkingWindow()
        {
            // Closes the window without clearing the stored messages, so ShowAllWorkingWindow can
            // reopen it with the remaining text.
            return showHideAllWorkingWindow(false, null);
        }

        /// <summary>
        /// Ukaze nebo schova okno myszko navivko
        /// </summary>
        private Hashtable showHideAllWorkingWindow(bool show, Hashtable states)
        {
            if (!show)
            {
                cekaciOkno.CYVETOClose();
            }
            else
            {
                if (ulozistePopisku.Count > 0)
                {
                    cekaciOkno.CYVETOInfoText = ulozistePopisku.Last().Value;
                    if (cekaciOkno.CYVETOIsHidden)
                        cekaciOkno.CYVETOShowWindow();
                }
            }
            // Always returns null; the states argument is never read.
            return null;
        }

        public void Dispose()
        {
            if (cekaciOkno != null)
            {   
                cekaciOkno.CYVETOClose();
                // Close comes first so the window is closed before its thread is aborted.
                cekaciOkno.ThreadAbort();
                if (cekaciOkno is IDisposable)
                    KontrolaPameti.DisposeNotNull(cekaciOkno as IDisposable);
                cekaciOkno = null;
            }
        }

        #endregion
    }
}

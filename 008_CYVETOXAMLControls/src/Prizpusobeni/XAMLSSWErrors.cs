/*
 * Turns an exception into logging, a trace line, a message box or an error window, depending on
 * its type and message text. The two Exception overloads of UserErrors pass their data to the
 * nine-argument one, which wraps it in a CYVETOErrorInfo and hands it, with a new CYVETOErrorForm,
 * to processError. processError fills the shared fields (port, message, call stack) and then walks
 * a fixed chain of checks; each branch sets Osetreno so that later gated branches skip, and an
 * error no branch accepted is logged and shown. SQL errors also get the server name, SPID and
 * per-number texts, and wrapper exceptions are unwrapped and the cause is reported again through
 * CYVETOError.UserErrors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.XAMLControls.Basic;
using System.Windows;
using CYVETO.Sys.Error;
using System.Collections;
using System.Data.SqlClient;
using System.IO;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using System.Reflection;
using CYVETO.Sys;
using CYVETO.Prizpusobeni;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using System.Threading;
using System.Net;
using System.Web;
using System.Windows.Controls;
using CYVETO.XAMLControls.BasicForms;

namespace CYVETO.XAMLControls.Prizpusobeni
{
    public class XAMLSSWErrors : ISSWErrors
    {
        #region ISSWErrors Members

        public void UserErrors(Exception ex)
        {
            // Outside a client session both the session ID and the login name go on as null-valued
            // DBGuid and DBString, built by casting a null string.
            UserErrors(ex, Session.IsClient ? Session.Current.ID : (DBGuid)(string)null, (DBString)(Session.IsClient ? Session.Current.LoginName.ToString() : null));
        }

        public void UserErrors(Exception ex, DBGuid session, DBString loginName)
        {
            // Fixed defaults for the rest: no agenda, modal window, lifetime 0, logging on, single
            // error, and ZmenPopisek false, so SQL message 105 keeps its own header text.
            UserErrors(ex, session, loginName, null, true, 0, true, false, false);
        }

        public void UserErrors(IEnumerable col, DBGuid session, DBString loginName)
        {
            // Collections of errors are not handled; every call throws.
            throw new Exception("Not implemented - UserErrors with IEnumerable.");
        }

        public void UserErrors(Exception ex, DBGuid session, DBString loginName, object agenda, bool modalni, int lifeTime, bool logovat, bool isMultiError, bool zmenPopisek)
        {
            try
            {
                // A fresh form per error; processError decides through ZobrazException whether it
                // is ever shown.
                CYVETOErrorForm errF = new CYVETOErrorForm();
                CYVETOErrorInfo errInfo = new CYVETOErrorInfo(ex, session, loginName, agenda, modalni, lifeTime, logovat, isMultiError, zmenPopisek);
                processError(errInfo, errF);
            }
            catch (Exception e)
            {
                // If handling fails, the user sees the original exception ex as plain text, not
                // the handler's own failure e.
                MessageBox.Show(ex.ToString());
                // vznikla chyba v samotné CYVETOErrors
            }
        }

        private void processError(CYVETOErrorInfo errorInfo, CYVETOErrorForm errF)
        {
            // Returning here skips everything below, including the automat trace, logging and the
            // reset of the proxy stack cache at the end.
            if (Enviroment.ZaviraniAplikaceZahajenoB)
            {
                // Chyba po ukocnovani aplikace - nema smysl ji zobrazovat.
                return;
            }

            // Only writes a trace line; it neither returns a result nor sets Osetreno, so the
            // error is still processed below.
            processAutomat(errorInfo);

            // Must run before the branches, because they read ErrorMessage and
            // MessageProOnlyInformationException and may see Exception already replaced by
            // HlavniChyba.
            setGeneralErrorInfo(ref errorInfo);

            // Whether this matches only the exact Exception type or subclasses too is decided by
            // IsTypeOf; on a match the error is logged, shown, and every later gated branch is
            // skipped.
            if (!errorInfo.Osetreno && errorInfo.IsTypeOf(typeof(Exception)))
            {
                errorInfo.ErrorType = ErrorInfoType.Exception;
                errorInfo.ErrorLog();
                errF.ZobrazException(errorInfo);
                errorInfo.Osetreno = true;
            }

            // Unlike the other checks, this one ignores Osetreno: any message containing this text
            // gets the PgAdmin type and a ZobrazException call, whatever ran before.
            if (errorInfo.Exception.Message.Contains("General network error."))
            {
                errorInfo.ErrorType = ErrorInfoType.PgAdmin;
                errF.ZobrazException(errorInfo);
                errorInfo.Osetreno = true;
            }

            // SQL details are filled first because processSQLError switches on SQLMsgNumber;
            // processSQLError may clear Zobrazit, which hides the window, yet the error still
            // counts as handled.
            if (!errorInfo.Osetreno && errorInfo.IsTypeOf(typeof(SqlException)))
            {
                errorInfo.ErrorType = ErrorInfoType.SQL;
                setSQLErrorInfo(ref errorInfo);
                processSQLError(ref errorInfo);

                if (errorInfo.Zobrazit)
                    errF.ZobrazException(errorInfo);
                errorInfo.Osetreno = true;
            }

            // Covers TargetInvocationException, an HttpException mentioning CDO.Message, and an
            // InvalidOperationException raised inside XmlSerializer.Deserialize;
            // processTargetError reports the innermost cause separately.
            if (!errorInfo.Osetreno && ((errorInfo.IsTypeOf(typeof (TargetInvocationException)) || (errorInfo.IsTypeOf(typeof (HttpException)) && errorInfo.Exception.Message.Contains("CDO.Message"))) || 
              (errorInfo.IsTypeOf(typeof(InvalidOperationException)) && errorInfo.Exception.StackTrace.Length > 0 && errorInfo.Exception.StackTrace.Contains("System.Xml.Serialization.XmlSerializer.Deserialize"))))
            {
                errorInfo.ErrorType = ErrorInfoType.Target;
                processTargetError(ref errorInfo);
                if (errorInfo.Zobrazit)
                    errF.ZobrazException(errorInfo);
                errorInfo.Osetreno = true;
            }

            if (!errorInfo.Osetreno && errorInfo.IsTypeOf(typeof (OnlyErrorLogException)))
            {
                errorInfo.ErrorLog();
                errorInfo.Osetreno = true;
            }

            if (!errorInfo.Osetreno && (errorInfo.IsTypeOf(typeof (InvisibleException)) ||
                errorInfo.IsTypeOf(typeof (ThreadAbortException))))
            {
                // Neblokuje se operační systém. Aplikace akorát končí.
                SharedFramework.ResetAbort();
                errorInfo.Osetreno = true;
            }

            if (!errorInfo.Osetreno && errorInfo.IsTypeOf(typeof (CrystalReportException)))
            {
                errorInfo.ErrorLog();
                errF.ZobrazException(errorInfo);
                errorInfo.Osetreno = true;
            }

            if (!errorInfo.Osetreno && errorInfo.IsTypeOf(typeof (NeukoncenaTransakceException)))
            {
                processTransakceNotEnded(ref errorInfo);
                errF.ZobrazException(errorInfo);
                errorInfo.Osetreno = true;
            }

            if (!errorInfo.Osetreno && errorInfo.IsTypeOf(typeof (AccessDeniedException)))
            {
                errorInfo.TextProHlavicku = errorInfo.ErrorMessage + "\nOperace byla zrušena";
                errF.ZobrazException(errorInfo);
                errorInfo.Osetreno = true;
            }

            if (!errorInfo.Osetreno && errorInfo.IsTypeOf(typeof (COMException)))
            {
                errorInfo.TextProHlavicku = errorInfo.ErrorMessage;
                errF.ZobrazException(errorInfo);
                errorInfo.Osetreno = true;
            }

            if (!errorInfo.Osetreno && errorInfo.IsTypeOf(typeof (OnlyMessageBoxException)))
            {
                // Automated vTon runs get no message box, yet the error is still marked handled.
                if (AvTrace.UserType != AvTrace.UserTypeEnum.vTon)
                {
                    CYVETOMessageBox.Show(errorInfo.Exception.Message,
                        "Upozornění");
                }
                errorInfo.Osetreno = true;
            }

            if (!errorInfo.Osetreno && errorInfo.IsTypeOf(typeof (OnlyInformationException)))
            {
                // The header keeps the text saved before setGeneralErrorInfo may have swapped
                // Exception for HlavniChyba; the body uses the current exception's inner message
                // when it has one.
                errorInfo.TextProHlavicku = errorInfo.MessageProOnlyInformationException;
                errorInfo.ErrorMessage = errorInfo.Exception.InnerException == null
                    ? errorInfo.MessageProOnlyInformationException
                    : errorInfo.Exception.InnerException.Message;


                errF.ZobrazException(errorInfo);
                errorInfo.Osetreno = true;
            }

            if (!errorInfo.Osetreno &&
                (errorInfo.IsTypeOf(typeof (POUzivateleNelzeOdlogovatException)) ||
                 errorInfo.IsTypeOf(typeof (POUzivatelNeprihlasenException))))
            {
                CYVETOMessageBox.Show(errorInfo.Exception.Message, "Upozornění");
                errorInfo.Osetreno = true;
            }

            if (!errorInfo.Osetreno && errorInfo.IsTypeOf(typeof (CYVETOFramework.Exceptions.FileNotFoundException)))
            {
                errorInfo.ErrorLog();
                errF.ZobrazException(errorInfo);
                errorInfo.Osetreno = true;
            }

            if (!errorInfo.Osetreno && errorInfo.IsTypeOf(typeof (NeexistujiciParametrException)))
            {
                // The parameter line is added only when the exception names a parameter; otherwise
                // the header holds just the general advice.
                var detailText = "";
                if (((NeexistujiciParametrException) errorInfo.Exception).NazevParametru != null)
                {
                    detailText = "\nParametr [" +
                                 ((NeexistujiciParametrException) errorInfo.Exception).NazevParametru +
                                 "] není inicializován v tabulce.";
                }
                errorInfo.TextProHlavicku =
                    "Během načítání parametrů došlo k chybě.\r\nUjistěte se, že výchozí hodnoty v databázi jsou správně vyplněny." +
                    detailText;

                errF.ZobrazException(errorInfo);
                errorInfo.Osetreno = true;
            }

            if (!errorInfo.Osetreno && errorInfo.IsTypeOf(typeof (StornoPohybException)))
            {
                errorInfo.TextProHlavicku = errorInfo.ErrorMessage + "\nOperace byla zrušena";
                errF.ZobrazException(errorInfo);
                errorInfo.Osetreno = true;
            }

            if (!errorInfo.Osetreno && errorInfo.IsTypeOf(typeof (DuplicitaHlavickyException)))
            {
                // As with OnlyMessageBoxException, vTon runs see nothing, but the branch still
                // sets Osetreno.
                if (AvTrace.UserType != AvTrace.UserTypeEnum.vTon)
                {
                    errorInfo.TextProHlavicku = errorInfo.ErrorMessage + "\nOperace byla zrušena";
                    errF.ZobrazException(errorInfo);
                }
                errorInfo.Osetreno = true;
            }

            if (!errorInfo.Osetreno && errorInfo.IsTypeOf(typeof (ArgumentException)))
            {
                // A cross-thread control error gets a fixed Czech explanation in place of the
                // framework text; any other ArgumentException shows its own message.
                if (errorInfo.ErrorMessage.Contains(
                    "Controls created on one thread cannot be parented to a control on a different thread"))
                    errorInfo.TextProHlavicku = "Události v aplikaci doběhly v jiném pořadí než obvykle.\n" +
                                                "Kontrolka z hlavního vlákna  se snaží upravit kontrolku z vlákna jiného.\n" +
                    "Zopakujte akci, prosím.";
                else
                    errorInfo.TextProHlavicku = errorInfo.ErrorMessage;
                errorInfo.ErrorLog();
                errF.ZobrazException(errorInfo);
                errorInfo.Osetreno = true;
            }

            if (!errorInfo.Osetreno && errorInfo.IsTypeOf(typeof(WebException)))
            {
                // Header and body both receive the enhanced message before logging and display.
                errorInfo.TextProHlavicku = errorInfo.VratExceptionEnhancedErrMsg();
                errorInfo.ErrorMessage = errorInfo.TextProHlavicku;
                errorInfo.ErrorLog();
                errF.ZobrazException(errorInfo);
                errorInfo.Osetreno = true;
            }

            // Same treatment as WebException for any exception that
            // JeToExceptionProblemProtistrany accepts.
            if (!errorInfo.Osetreno && CYVETOErrorInfo.JeToExceptionProblemProtistrany(errorInfo.Exception))
            {
                errorInfo.TextProHlavicku = errorInfo.VratExceptionEnhancedErrMsg();
                errorInfo.ErrorMessage = errorInfo.TextProHlavicku;
                errorInfo.ErrorLog();
                errF.ZobrazException(errorInfo);
                errorInfo.Osetreno = true;
            }

            if (!errorInfo.Osetreno)
            {
                // Both inner checks need the expected phrase in the message; without it the error
                // stays unhandled and falls through to the generic branch below.
                if (errorInfo.IsTypeOf(typeof(DirectoryNotFoundException)))
                {
                    if (errorInfo.ErrorMessage.Contains("Could not find a part of the path"))
                    {
                        processDirectoryNotFoundException(ref errorInfo);
                        errF.ZobrazException(errorInfo);
                        errorInfo.Osetreno = true;
                    }
                }

                if (errorInfo.IsTypeOf(typeof(IOException)))
                {
                    if (errorInfo.ErrorMessage.Contains("Zařízení není připraveno"))
                    {
                        errorInfo.TextProHlavicku = errorInfo.ErrorMessage;
                        errF.ZobrazException(errorInfo);
                        errorInfo.Osetreno = true;
                    }
                }

            }

            // Fallback for an error no branch accepted: log it and show it with the text prepared
            // in setGeneralErrorInfo.
            if (!errorInfo.Osetreno)
            {
                errorInfo.ErrorLog();
                errF.ZobrazException(errorInfo);
            }

            // Smazne se cache s nactenym error. stackem z proxy serveru.
            PomocnaXBAP.StackTraceFromProxy = null;
        }

        /// <summary>
        /// Interpolating the Match puts its whole value, quotes included, into the text. Example:
        /// "Could not find a part of the path 'C:\Data\x.txt'." gives "Definovaná cesta nebyla
        /// nalezena: 'C:\Data\x.txt'". Without a quoted part, ErrorMessage becomes empty and the
        /// header holds only the advice sentence.
        /// </summary>
        private void processDirectoryNotFoundException(ref CYVETOErrorInfo errorInfo)
        {
            var path = "";
            var p = new System.Text.RegularExpressions.Regex("'([^']+)'");
            if (p.IsMatch(errorInfo.Exception.Message))
            {
                // IsMatch tests Exception.Message but Match reads ErrorMessage;
                // setGeneralErrorInfo copied one into the other for all exceptions other than
                // CrystalReportException.
                var m = p.Match(errorInfo.ErrorMessage);
                path = $"Definovaná cesta nebyla nalezena: {m}";
            }
            
            errorInfo.ErrorMessage = path;
            errorInfo.TextProHlavicku = path + " \nUjistěte se, že daný adresář na dané cestě existuje.";
        }

        /// <summary>
        /// Null or empty transaction data attaches nothing. Otherwise the bytes are saved as
        /// Transaction.&lt;SessionId&gt;.bin in the temp path and attached to the window, flagged
        /// for deletion after it closes.
        /// </summary>
        private void processTransakceNotEnded(ref CYVETOErrorInfo errorInfo)
        {
            byte[] data = ((NeukoncenaTransakceException) errorInfo.Exception).InnerXmlOfTransaction;
            if (data != null && data.Length > 0)
            {
                try
                {
                    string tempFileName = Enviroment.GetTempPath() + "Transaction." + errorInfo.SessionId + ".bin";
                    // The false argument overwrites any earlier file of the same name.
                    StreamWriter writer = new StreamWriter(tempFileName, false);
                    // Bytes go straight to BaseStream, so the writer's text encoding never touches
                    // them.
                    writer.BaseStream.Write(data, 0, data.Length);
                    writer.Flush();
                    writer.Close();
                    errorInfo.CestakSouboruPrilohy = tempFileName;
                    errorInfo.PoZavreniOknaVymazatSoubPrilohy = true;
                }
                catch
                {
                    // On a write failure the attachment path is cleared, so the window is not
                    // given the partly written file.
                    errorInfo.CestakSouboruPrilohy = null;
                }
            }
        }

        private void processAutomat(CYVETOErrorInfo errorInfo)
        {
            // Acts only for vTon users with PotlacitVeskereChyby set: the agenda label (if any), a
            // suppression marker and the message go to the trace under the session ID.
            if (AvTrace.UserType == AvTrace.UserTypeEnum.vTon && AvTrace.Automat.PotlacitVeskereChyby)
            {
                string chyba = "";
                if (errorInfo.Agenda != null) chyba = errorInfo.Agenda.Label + " ";
                chyba = chyba + "(chyba potlacena automatem) " + errorInfo.Exception.Message;
                AvTrace.WriteToTrace(chyba, null, AvTrace.TraceType.Error, errorInfo.SessionId.ToString());
            }
        }

        private void processTargetError(ref CYVETOErrorInfo errorInfo)
        {
            // Follows InnerException to the last link; for TargetInvocationException →
            // SqlException, the SqlException is reported. The wrapper's own window is hidden
            // through Zobrazit, and the cause is passed again with the same options but
            // ZmenPopisek false.
            if (errorInfo.Exception.InnerException != null)
            {
                Exception ex = errorInfo.Exception.InnerException;
                while (ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }
                errorInfo.Zobrazit = false;
                CYVETOError.UserErrors(ex, errorInfo.SessionId, errorInfo.LoginName, errorInfo.Agenda, errorInfo.Modalni,
                    errorInfo.LifeTime, errorInfo.Logovat, errorInfo.IsMultiError, false);
            }
            else
            {
                // With no inner exception the wrapper is only logged here; processError still
                // shows it if Zobrazit is already set.
                errorInfo.ErrorLog();
            }
        }

        /// <summary>
        /// Nastaví hodnoty pro SQL exception.
        /// </summary>
        /// <param name="errorInfo">Reference na CYVETOErrorInfo</param>
        private void setSQLErrorInfo(ref CYVETOErrorInfo errorInfo)
        {
            // Exact type comparison: procedure, message number and line are copied only from a
            // SqlException itself. The number is stored as text because processSQLError switches
            // on strings.
            if (errorInfo.TypeOfException == typeof (SqlException))
            {
                errorInfo.SQLProcName = ((SqlException) errorInfo.Exception).Procedure;
                errorInfo.SQLMsgNumber = ((SqlException) errorInfo.Exception).Number.ToString();
                errorInfo.SQLLineNumber = ((SqlException) errorInfo.Exception).LineNumber;
            }
            
            // The server label is the key of the first connection entry whose DBName equals the
            // session's database name, ignoring case.
            if (errorInfo.TypeOfException != typeof (TargetInvocationException))
            {
                DBString dbServerName = (DBString)(string)null;
                DBString dbName = (DBString)(string)null;
                Enviroment.ServerInfo.GetUserDbInfo(errorInfo.SessionId, ref dbServerName, ref dbName);

                SessionConnectInfoCollection sqlConnectCollection = Enviroment.ServerInfo.GetDbCollection();

                foreach (var item in sqlConnectCollection)
                {
                    if (dbName.ToString().ToLower().Equals((item.Value.DBName.ToLower())))
                    {
                        errorInfo.SQLServer = item.Key;
                        break;
                    }
                }

                // Without a match, the server is shown as "dbServerName/dbName".
                if (string.IsNullOrEmpty(errorInfo.SQLServer))
                    errorInfo.SQLServer = dbServerName + "/" + dbName;
            }

            // -1 remains when the cSPID query fails or returns no rows, because every exception in
            // the try is swallowed.
            errorInfo.SPID = -1;
            try
            {
                var spid = cBaseDataCommunication.VratTabulkuZSQL("cSPID", errorInfo.SessionId);
                errorInfo.SPID = Convert.ToInt32(spid.Rows[0]["spid"]);
            }
            catch
            {
            }
        }

        private void processSQLError(ref CYVETOErrorInfo errorInfo)
        {
            // A null or unlisted number falls to the default case.
            switch (errorInfo.SQLMsgNumber)
            {
                case "50000":
                    // A row changed between read and update: users get a "changed by another user"
                    // header, while vTon runs get no window at all.
                    if (errorInfo.Exception.Message.ToLower().IndexOf("row changed between retrieve and update.") > -1)
                    {
                        if (AvTrace.UserType != AvTrace.UserTypeEnum.vTon)
                            errorInfo.TextProHlavicku = "Záznam byl změněn jiným uživatelem.\nOperace byla zrušena.";
                        else
                            errorInfo.Zobrazit = false;
                    }
                    else
                    {
                        // Any other message under this number becomes the header, with the
                        // standard trigger-abort sentence removed and a cancellation note added.
                        errorInfo.TextProHlavicku = errorInfo.Exception.Message.ToString().Replace("The transaction ended in the trigger. The batch has been aborted.", "") + "\nOperace byla zrušena.";

                    }
                    break;
                case "105":
                    if (errorInfo.ZmenPopisek)
                        errorInfo.TextProHlavicku = "Pravděpodobně jste vybrali příliš mnoho výběrových kritérií ve výčtu.";
                    break;
                case "515":
                    // Logs and returns without a custom header; processError still shows the
                    // window if Zobrazit is set.
                    errorInfo.ErrorLog();
                    return;
                case "547":
                    // Delete conflicts become a modal, unlogged notice. Other messages under this
                    // number get a duplicate bank account text when they name
                    // CK_cBankovniUcet_insert, or else a general text followed by the raw message.
                    if ((errorInfo.Exception.Message.ToLower().IndexOf("delete statement conflicted") > -1))
                    {
                        errorInfo.Modalni = true;
                        errorInfo.TextProHlavicku = "Záznam nebo některý ze závislých záznamů nelze smazat, neboť je již použit.\nOperace byla zrušena";
                        errorInfo.Logovat = false;
                    }
                    else
                    {
                        if (errorInfo.Exception.Message.IndexOf("CK_cBankovniUcet_insert") > -1)
                            errorInfo.TextProHlavicku = "Nelze vložit duplicitní záznam bankovního účtu.";
                        else
                            errorInfo.TextProHlavicku = "Operaci se nepodařilo dokončit.\n" +
                                                        errorInfo.Exception.Message;
                    }
                    break;
                case "2601":
                // Both numbers get the same "code already exists" header.
                case "2627":
                    errorInfo.TextProHlavicku = "Zadaný kód již existuje.\nOperace byla zrušena";
                    break;
                default:
                    // For unlisted numbers only: errors mentioning dsp_cErrorLogChyba_select are
                    // logged, and transport-level errors are kept out of the window.
                    if (errorInfo.Exception.Message.Contains("dsp_cErrorLogChyba_select"))
                        errorInfo.ErrorLog();
                    if (errorInfo.Exception.Message.Contains("A transport-level error has occurred when sending the request to the server"))
                        errorInfo.Zobrazit = false;
                    break;
            }
        }

        /// <summary>
        /// ErrorMessage is copied to MessageProOnlyInformationException before Exception may be
        /// replaced by HlavniChyba, so the wrapper's own text survives the swap;
        /// ZpracovaniCallStack then gets errorInfo after any swap.
        /// </summary>
        private void setGeneralErrorInfo(ref CYVETOErrorInfo errorInfo)
        {
            errorInfo.Port = UserFunction.GetApplicationPort();
            if (errorInfo.IsTypeOf(typeof(CrystalReportException)))
                errorInfo.ErrorMessage = ((CrystalReportException)errorInfo.Exception).NewMessage.ToString();
            else
                errorInfo.ErrorMessage = errorInfo.Exception.Message;

            errorInfo.MessageProOnlyInformationException = errorInfo.ErrorMessage;

            if (errorInfo.IsTypeOf(typeof (OnlyInformationException)))
            {
                if(((OnlyInformationException)errorInfo.Exception).HlavniChyba != null)
                    errorInfo.Exception = ((OnlyInformationException)errorInfo.Exception).HlavniChyba;
            }

            CYVETOErrorInfo.ZpracovaniCallStack(errorInfo);
        }

        #endregion
    }
}

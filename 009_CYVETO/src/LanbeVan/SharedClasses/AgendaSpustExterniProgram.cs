/*
 * Launches an external program named by the agenda ID instead of building an agenda. The "SV_EXE_"
 * prefix is dropped, underscores become spaces, and the first space splits the executable from its
 * arguments. The process starts hidden with output read asynchronously, and the constructor ends
 * by throwing.
 */
using System;
using CYVETO.CYVETOFramework;
using System.Diagnostics;
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.WinControls.Basic;

namespace CYVETO.LanbeVan.SharedClasses
{
    /// <summary>
    /// Agenda spusteni externiho programu
    /// </summary>
    public class AgendaSpustExterniProgram : PraAgenda
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="agenda">Definice Agendy</param>
        public AgendaSpustExterniProgram(IDefiniceAgendy agenda)
            : base(agenda)
        {
            Process process = new Process();
            
            // Nazev exe
            string nazevExe = agenda.ID.Replace("SV_EXE_", "").Replace("_", " ");
            // Argumenty 
            string argumenty = null;
            if (nazevExe.IndexOf(" ") != -1) 
            {
                // For ID "SV_EXE_notepad_a.txt" this gives arguments " a.txt", with the leading
                // space kept. It must run before the next line shortens nazevExe to "notepad".
                argumenty = nazevExe.Substring(nazevExe.IndexOf(" "));
                nazevExe = nazevExe.Substring(0,nazevExe.IndexOf(" "));
            }
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.FileName = nazevExe;
            process.StartInfo.Arguments = argumenty;
            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            try
            {
                process.Start();
                // Reading both redirected streams keeps the pipes drained, so the child does not
                // stall on a full buffer.
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
            }
            catch
            {
                AvMessageBox.Show("Nepodařilo se spustit " + nazevExe, "Chyba", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            // Thrown after success as well as failure, so construction never completes normally.
            throw new InvisibleException();

        }


    }
}

using System;
using CYVETO.CYVETOFramework;

namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Hlavni okno aplikace (WinForms MainMdiContainer i WPF MainFrame), jak ho vidi framework pres CYVETOAplication.
    /// </summary>
    public interface IMainAppForm
    {
        event EventHandler UserLogin;

        event EventHandler UserLogout;

        /// <summary>
        /// Zpracuje cekajici zpravy okna.
        /// </summary>
        void DoEvents();

        /// <summary>
        /// Klavesova zkratka stisknuta v agende (WPF nebo WinForms udalost) se preda menu agendy.
        /// WPF udalost (System.Windows.Input.KeyEventArgs) se predava jako object, aby WinForms okno
        /// nepotrebovalo WPF uz pri nacteni typu (pod Mono WPF neni).
        /// </summary>
        void OsetriShortCutKlavesyZMenuNaAgendu(object eInput = null, System.Windows.Forms.KeyEventArgs eForm = null);

        void SetStatusBarText(string _key, string _text);

        /// <summary>
        /// Spusti agendu podle definice jako podagendu v tomto okne.
        /// </summary>
        void SpustPodAgendu(IDefiniceAgendy ag);

        void UpdateStatusBar();
    }
}

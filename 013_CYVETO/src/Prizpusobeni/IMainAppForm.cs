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

        /// <summary>
        /// Zapoji menu agendy do hlavniho menu okna a zobrazi ho (uz zapojene menu jen zobrazi).
        /// </summary>
        void ZapojAgendaMenu(IAvSeznamMenu menu, bool ctrlKeyPressed);

        /// <summary>
        /// Prepne hlavni menu na zapojene menu agendy; bez Ctrl skryje menu ostatnich agend.
        /// </summary>
        void PrepniAgendaMenu(string agenda_id, bool ctrlKeyPressed);

        /// <summary>
        /// Odebere menu agendy z hlavniho menu okna (agenda se zavira).
        /// </summary>
        void UvolniAgendaMenu(string agenda_id);
    }
}

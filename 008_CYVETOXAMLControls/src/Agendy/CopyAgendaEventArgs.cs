/*
 * Event arguments that pair an AgendaIkonaPopis with a Zalozka value; the constructor stores both
 * in public fields as passed.
 */
using System;

namespace CYVETO.XAMLControls.Agendy {
	public class CopyAgendaEventArgs : EventArgs {
        public AgendaIkonaPopis	AgendaIkonaPopis;
        public Zalozka ZalozkaAgendy;

        /// <summary>
        /// Neither argument is checked, so AgendaIkonaPopis can be null.
        /// </summary>
        public CopyAgendaEventArgs(AgendaIkonaPopis agendaIkonaPopis, Zalozka zalozka) {
            AgendaIkonaPopis = agendaIkonaPopis;
            ZalozkaAgendy = zalozka;
        }

        public enum Zalozka
        {
            PoSpusteni, UzivatelskaZalozka
        }
    }
}

/*
 * Contract for a menu host. It adds top-level items with key tips and adds arrays of items paired
 * with handler arrays under a uid. It also attaches, releases, hides and switches agenda menus,
 * which it keeps in a dictionary keyed by string, and it can enable or disable single agenda menu
 * items.
 */
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Agendy;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.XAMLControls.Custom {
	public interface ISSWHorniMenu {
		
		Dictionary<string,AvSeznamMenu> AgendaMenu { get; }
		void PridejHlavniMenu(CYVETOMenuItem menuItem, string keyTip);
		void PridejPolozku(CYVETOMenuItem[] menuItem, System.EventHandler[] arrayEventHandler, System.Windows.RoutedEventHandler[] arrayEventRouted, string uid);
		void ZapojAgendaMenu(AvSeznamMenu menu, bool ctrlKeyPressed);
		void UvolniAgendaMenu(string _id);
		void SkryjAgendaMenu();
		void PrepniNaAgendu(string _id, bool _vypniPredchozi);
		void SetEnableOnMenuItem(PraAgenda _agenda, AvItem _menItem, bool _enable);		
	}
}

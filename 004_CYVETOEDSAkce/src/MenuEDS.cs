/*
 * Builds the EDS agenda's menu from fixed items, each pairing an identifier string with a caption,
 * hint text and icon path. All items go into the NoTop group, and the ones passed to SetItems are
 * registered. Every click arrives at OnSelect with the item's identifier, which is forwarded to
 * the agenda's list form cast to frmEDS. Those identifier strings are therefore the contract that
 * UdalostMenu must recognise, and renaming one here changes what that form receives.
 */
using CYVETO.EDS.Base;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Akce
{
    internal class MenuEDS : MenuIsprofinBase
    {
        /// <summary>
        /// The agenda is cast to AgendaIsprofinBase for the base constructor; an agenda of another
        /// type makes this cast throw InvalidCastException before any item is built.
        /// </summary>
        public MenuEDS(PraAgenda ag)
            : base((CYVETO.EDS.Base.AgendaIsprofinBase)ag, "&EDS")
        {
            PopiskyToolbarVzdy = true;

            // The first argument is the identifier that OnSelect later receives; changing it
            // changes what UdalostMenu gets for this entry.
            AvSeznamMenu.Item sNew = new AvSeznamMenu.Item("OPEN", "&Otevřít/Nový", "Otevření nebo vytvoření nového projektu  .", "\\Images\\EDS\\EDS_Otevrit.ico");
            AvSeznamMenu.Item sSave = new AvSeznamMenu.Item("SAVE", "&Uložit", "Uložení souboru", "\\Images\\EDS\\EDS_Ulozit.ico");
            AvSeznamMenu.Item sSaveAs = new AvSeznamMenu.Item("SAVEAS", "Uložit &jako", "Uložení souboru por jiným jménem", "\\Images\\EDS\\EDS_Ulozit_jako.ico");
            AvSeznamMenu.Item sCheck = new AvSeznamMenu.Item("CHECK", "&Kontrolovat", "Kontrola formuláře", "\\Images\\EDS\\EDS_Kontrolovat.ico");
            AvSeznamMenu.Item sPrint = new AvSeznamMenu.Item("PRINTLOCAL", "&Vytisknout", "Tisk formuláře", "\\Images\\EDS\\EDS_Vytisknout.ico");
            AvSeznamMenu.Item sGetEC = new AvSeznamMenu.Item("GET_EC", "&Odeslat MF", "Odeslání formuláře MF", "\\Images\\EDS\\EDS_Odeslat_MF.ico");
            AvSeznamMenu.Item sHelp = new AvSeznamMenu.Item("HELPIK", "&Nápověda", "Nápověda", "\\Images\\EDS\\EDS_Napoveda.ico");
            AvSeznamMenu.Item sOapp = new AvSeznamMenu.Item("OAPP", "O aplikaci", "O aplikaci", "\\Images\\EDS\\EDS_O_aplikaci.ico");
            AvSeznamMenu.Item sGetStav = new AvSeznamMenu.Item("GET_STAV", "&Zjistit stav žádosti", "Zjištění stavu žádosti", "\\Images\\EDS\\EDS_Ziskat_EC.ico");
            AvSeznamMenu.Item sTestSpojeni = new AvSeznamMenu.Item("TESTSPOJENI", "&Test spojení", "Zjištění stavu žádosti", "\\Images\\EDS\\EDS_Test_spojeni.ico");
            AvSeznamMenu.Item sCopy= new AvSeznamMenu.Item("COPY","&Kopírovat","Kopírovat data do nového projektu", "\\Images\\EDS\\EDS_Kopirovat.ico");

            sNew.Group = AvSeznamMenu.Item.ItemLocation.NoTop;
            sSave.Group = AvSeznamMenu.Item.ItemLocation.NoTop;
            sSaveAs.Group = AvSeznamMenu.Item.ItemLocation.NoTop;
            sCheck.Group = AvSeznamMenu.Item.ItemLocation.NoTop;
            sPrint.Group = AvSeznamMenu.Item.ItemLocation.NoTop;
            sGetEC.Group = AvSeznamMenu.Item.ItemLocation.NoTop;
            sHelp.Group = AvSeznamMenu.Item.ItemLocation.NoTop;
            sOapp.Group = AvSeznamMenu.Item.ItemLocation.NoTop;
            sGetStav.Group = AvSeznamMenu.Item.ItemLocation.NoTop;
            sTestSpojeni.Group = AvSeznamMenu.Item.ItemLocation.NoTop;
            sCopy.Group = AvSeznamMenu.Item.ItemLocation.NoTop;

            // Only the items listed here are handed to the menu, in this sequence.
            SetItems(
                sNew,
                sCopy,
                sSave,
                sCheck,
                sPrint,
                sGetEC,
                sHelp,
                sOapp,
                sGetStav,
                sTestSpojeni
                );

            // Every menu click comes through this single handler and is distinguished only by the
            // item's identifier string.
            base.OnClick += new AvSeznamMenu.ClickDelegate(OnSelect);
        }

        /// <summary>
        /// Throws InvalidCastException if the agenda's Seznam is not a frmEDS.
        /// </summary>
        public void OnSelect(string uid)
        {
            ((frmEDS)this.Agenda.Seznam).UdalostMenu(uid);
        }

    }
}

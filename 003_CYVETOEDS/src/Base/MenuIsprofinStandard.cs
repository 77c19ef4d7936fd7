/*
 * Gives an agenda list the standard menu items (add, edit, delete, print, refresh and select) with
 * shortcuts and icon paths, and keeps their enabled state in line with the current row. The items
 * are created in Init, which the base constructor calls, and each takes its menu icon from
 * ikonaIsprofin, which is derived from the agenda picture path. Synchronize disables row-dependent
 * items when there is no row and turns everything back on once a row appears again.
 */
using System;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Basic;
using System.Windows.Forms;
using System.Data;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Nahrazuje tridu, ktera by jinak musela byt definovana v kazde BusinessGlobale.cs, pokud je potreba dodefinovat nejake polozky do menu
    /// </summary>
    public class MenuIsprofinStandard : MenuIsprofinBase
    {
        /// <summary>
        /// Last icon path found by ikonaIsprofin, or one set directly.
        /// </summary>
        private string ikonaisprofin;
        protected CYVETO.CYVETOFramework.AvSeznamMenu.Item itemPridat;
        protected CYVETO.CYVETOFramework.AvSeznamMenu.Item itemOpravit;
        protected CYVETO.CYVETOFramework.AvSeznamMenu.Item itemSmazat;
        protected CYVETO.CYVETOFramework.AvSeznamMenu.Item itemTisk;
        protected CYVETO.CYVETOFramework.AvSeznamMenu.Item itemTiskHistorie;
        protected CYVETO.CYVETOFramework.AvSeznamMenu.Item itemObnovit;
        protected CYVETO.CYVETOFramework.AvSeznamMenu.Item itemVybrat;

        protected string ikonaIsprofin
        {
            get
            {
                // Keeps the picture path from the images\eds folder onward, case-insensitively:
                // "X:\app\Images\EDS\a.ico" gives "\Images\EDS\a.ico".
                int i = iAgenda.Picture.ToLower().IndexOf(@"images\eds");//obecny algoritmus, stejne je cesta na vyvojovem PC vzdy obsazena v Picture
                if (i > -1)
                    ikonaisprofin = "\\" + iAgenda.Picture.Substring(i);
                else
                {
                    // Fallback: the path from any "images" folder onward.
                    i = iAgenda.Picture.ToLower().IndexOf("images");
                    if (i > -1)//nekompletni, pripadne nespustitelne ?
                    {
                        ikonaisprofin = "\\" + iAgenda.Picture.Substring(i);
                    }
                    else
                        AvMessageBox.Show("Nelze nastavit ikonu pro menu");
                }
                // When neither folder is found, a message is shown and the previously stored
                // value, possibly null, is returned. The search reruns on every read, once per
                // item in createStandardniPolozky.
                return ikonaisprofin;
            }
            set { ikonaisprofin = value; }
        }

        /// <summary>
        /// IDs such as "PRIDEJ" or "SMAZ" are the UIDs that Synchronize and SetEnableOnMenuItemMy
        /// use to address the items.
        /// </summary>
        protected void createStandardniPolozky()
        {
            itemPridat = new CYVETOFramework.AvSeznamMenu.Item("PRIDEJ", "Přidat", "Přidá položku ", ikonaIsprofin);
            itemPridat.Shortcut = System.Windows.Forms.Shortcut.CtrlIns;
            itemPridat.IcoFileNad = @"\Images\univerzalni\pridat.ico";
            itemOpravit = new CYVETOFramework.AvSeznamMenu.Item("OPRAV", "Opravit", "Opraví položku", ikonaIsprofin);
            itemOpravit.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            itemOpravit.IcoFileNad = @"\Images\univerzalni\opravit.ico";
            itemSmazat = new CYVETOFramework.AvSeznamMenu.Item("SMAZ", "Smazat", "Smaže položku", ikonaIsprofin);
            itemSmazat.Shortcut = System.Windows.Forms.Shortcut.CtrlDel;
            itemSmazat.IcoFileNad = @"\Images\univerzalni\smazat.ico";
            // Adds the Context location flag while keeping the flags the item already had.
            itemSmazat.Group |= CYVETOFramework.AvSeznamMenu.Item.ItemLocation.Context;
            itemTisk = new CYVETOFramework.AvSeznamMenu.Item("TISK", "Tisk", "Vytiskne seznam", ikonaIsprofin);
            itemTisk.IcoFileNad = @"\Images\EDS\Tisk.ico";
            itemTisk.Group |= CYVETOFramework.AvSeznamMenu.Item.ItemLocation.Context;
            itemTiskHistorie = new CYVETOFramework.AvSeznamMenu.Item("TISKHISTORIE", "Tisk historie", "Vytiskne seznam změn ", ikonaIsprofin);
            itemTiskHistorie.IcoFileNad = @"\Images\univerzalni\tisk_historie.ico";
            itemTiskHistorie.Group |= CYVETOFramework.AvSeznamMenu.Item.ItemLocation.Context;
            itemObnovit = new CYVETOFramework.AvSeznamMenu.Item("REFRESH", "Obnovit", "Znovu načte seznam", ikonaIsprofin);
            itemObnovit.IcoFileNad = @"\Images\univerzalni\obnovit.ico";
            itemVybrat = new CYVETOFramework.AvSeznamMenu.Item("VYBER", "Vybrat", "Vyběr dat podle zadaných kritérií", ikonaIsprofin);
            itemVybrat.Shortcut = System.Windows.Forms.Shortcut.CtrlF;

        }

        public MenuIsprofinStandard(AgendaIsprofinBase ag, string aCaption)
            : base(ag, aCaption)
        {
        }

        /// <summary>
        /// Called from the base constructor after iAgenda is set, so ikonaIsprofin can read the
        /// agenda picture; SetItems replaces the item set the base chose.
        /// </summary>
        protected override void Init()
        {
            createStandardniPolozky();
            SetItems(
                itemPridat,
                itemOpravit,
                itemSmazat,
                itemTisk,
                itemObnovit,
                itemVybrat
                );
        }
        #region MyFunction

        public override void Synchronize(string UID, DataRow dr)
        {
            // The first light-mode synchronisation without a row is handled by the base, which
            // disables everything.
            if (!firstSynchronize(UID, dr))
            {
                if (dr != null)
                {
                    // Also records that a row is present. Items are re-enabled only on the switch
                    // from no row to a row, so moving between rows does not repeat the calls.
                    if (naposledyBylaDataRowNull(false))
                    {
                        // SetEnableOnMenuItemMy still keeps any UID listed in isDisables off.
                        SetEnableOnMenuItemMy("PRIDEJ", true);
                        SetEnableOnMenuItemMy("OPRAV", true);
                        SetEnableOnMenuItemMy("SMAZ", true);
                        SetEnableOnMenuItemMy("TISK", true);
                        SetEnableOnMenuItemMy("TISK_HISTORIE", true);
                        SetEnableOnMenuItemMy("REFRESH", true);
                        SetEnableOnMenuItemMy("VYBER", true);
                    }
                }
                else
                {
                    // No row: only add, refresh and select stay available, and the row-bound edit,
                    // delete and print items are turned off.
                    naposledyBylaDataRowNull(true);
                    SetEnableOnMenuItemMy("PRIDEJ", true);
                    SetEnableOnMenuItemMy("OPRAV", false);
                    SetEnableOnMenuItemMy("SMAZ", false);
                    SetEnableOnMenuItemMy("TISK", false);
                    SetEnableOnMenuItemMy("TISK_HISTORIE", false);
                    SetEnableOnMenuItemMy("REFRESH", true);
                    SetEnableOnMenuItemMy("VYBER", true);
                }
            }
        }

        #endregion
    }

}

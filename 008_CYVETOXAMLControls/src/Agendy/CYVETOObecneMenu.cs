/*
 * Menu for a list agenda that creates the standard items and ties each one to a handler working on
 * the agenda's current list. The expected order is construction, then AutomatickyVyplnPolozky to
 * create the items, then SetItems to register them. SetItems strips every display location from
 * items carrying the NevidetelnaPolozka flag. Handlers that open a form or delete a record resolve
 * the edit form type and the business object lazily. They use the constructor values when given
 * and otherwise ask the agenda according to its type. Handlers that need a selected row set
 * e.Cancel when none is selected or the action is declined, so the menu can tell that nothing
 * happened.
 */
using System;
using System.ComponentModel;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;

namespace CYVETO.XAMLControls.Agendy
{
    /// <summary>
    /// Obecne menu XAML agendy se standardnimi polozkami Přidat, Opravit, Smazat, Tisk, Tisk historie,
    /// Obnovit a Vybrat (AutomatickyVyplnPolozky), ktere pracuji se seznamem agendy. Editacni formular
    /// a obchodni objekt jsou dane v konstruktoru, jinak je da agenda (AgendaGridBase).
    /// </summary>
    public class CYVETOObecneMenu : AvSeznamMenu
    {
        /// <summary>
        /// Priznak polozky, ktera zustava v menu (lze ji spustit podle ID), ale nikde se nezobrazuje.
        /// </summary>
        public const AvSeznamMenu.Item.ItemLocation NevidetelnaPolozka = (AvSeznamMenu.Item.ItemLocation)4096;

        /// <summary>
        /// Only these location bits are cleared from hidden items; other bits such as Standard,
        /// Bottom and the flag itself stay set.
        /// </summary>
        private const AvSeznamMenu.Item.ItemLocation zobrazovanaMista = AvSeznamMenu.Item.ItemLocation.PopUp
            | AvSeznamMenu.Item.ItemLocation.ToolBar | AvSeznamMenu.Item.ItemLocation.Buttons | AvSeznamMenu.Item.ItemLocation.InMenu;

        /// <summary>
        /// Both fields may be null; dejTypFormulare and dejObchodniObjekt then fall back to the
        /// agenda each time an action runs.
        /// </summary>
        private readonly Type typFormulare;
        private readonly SmallBaseObject obchodniObjekt;

        /// <summary>
        /// Passing nulls leaves the form type and the business object to be resolved from the
        /// agenda when an action runs.
        /// </summary>
        public CYVETOObecneMenu(PraAgenda agenda) : this(agenda, null, null) { }

        public CYVETOObecneMenu(PraAgenda agenda, Type typFormulare) : this(agenda, typFormulare, null) { }

        public CYVETOObecneMenu(PraAgenda agenda, Type typFormulare, SmallBaseObject obchodniObjekt)
            : base(agenda)
        {
            this.typFormulare = typFormulare;
            this.obchodniObjekt = obchodniObjekt;
        }

        public AvItem ItemAdd { get; private set; }
        public AvItem ItemEdit { get; private set; }
        public AvItem ItemDelete { get; private set; }
        public AvItem ItemPrint { get; private set; }
        public AvItem ItemPrintHistory { get; private set; }
        public AvItem ItemRefresh { get; private set; }
        public AvItem ItemRefreshCriteria { get; private set; }

        /// <summary>
        /// Seznam agendy, se kterym polozky pracuji.
        /// </summary>
        public ISeznamSCudlySeVsemaVlastnostma SeznamProMenu
        {
            // Null when there is no agenda or when its Seznam does not implement the interface, so
            // every handler checks for null before using the list.
            get { return Agenda == null ? null : Agenda.Seznam as ISeznamSCudlySeVsemaVlastnostma; }
        }

        /// <summary>
        /// Vytvori standardni polozky menu a priradi jim akce.
        /// </summary>
        public void AutomatickyVyplnPolozky()
        {
            // Each call builds new item objects and replaces these properties, so a second call
            // does not reuse the earlier items.
            ItemAdd = vytvorPolozku(MenuItemType.Add, "ADD", "&Přidat", "Přidá záznam do agendy.", "pridat.ico", pridej);
            ItemEdit = vytvorPolozku(MenuItemType.Edit, "EDIT", "&Opravit", "Opraví záznam z agendy.", "opravit.ico", oprav);
            ItemDelete = vytvorPolozku(MenuItemType.Delete, "DELETE", "&Smazat", "Smaže záznam z agendy.", "smazat.ico", smaz);
            // Delete and Print history also get the Bottom location, on top of the Standard
            // location that vytvorPolozku gives every item.
            ItemDelete.Group |= AvSeznamMenu.Item.ItemLocation.Bottom;
            ItemPrint = vytvorPolozku(MenuItemType.Print, "PRINT", "&Tisk", "Vytiskne seznam.", "tisk.ico", tiskni);
            ItemPrintHistory = vytvorPolozku(MenuItemType.PrintHistory, "PRINTHISTORY", "Tisk &historie", "Vytiskne seznam změn.", "tisk_historie.ico", tiskniHistorii);
            ItemPrintHistory.Group |= AvSeznamMenu.Item.ItemLocation.Bottom;
            ItemRefresh = vytvorPolozku(MenuItemType.Refresh, "REFRESH", "Ob&novit", "Znovu načte seznam.", "obnovit.ico", obnov);
            ItemRefreshCriteria = vytvorPolozku(MenuItemType.RefreshCriteria, "REFRESHCRITERIA", "&Vybrat", "Výběr dat podle zadaných kritérií z SQL Serveru.", "vybrat.ico", vyber);
        }

        private AvItem vytvorPolozku(MenuItemType typ, string id, string label, string popis, string ikona, CancelEventHandler akce)
        {
            AvItem polozka = new AvItem(typ, this);
            polozka.ID = id;
            polozka.Label = label;
            polozka.Description = popis;
            polozka.IcoFile = @"\Images\univerzalni\" + ikona;
            // The bitwise OR keeps whatever Group the AvItem constructor set and adds Standard.
            polozka.Group |= AvSeznamMenu.Item.ItemLocation.Standard;
            // Each handler receives CancelEventArgs and sets Cancel when its action did not run.
            polozka.Action += akce;
            return polozka;
        }

        /// <summary>
        /// Polozky s priznakem NevidetelnaPolozka zustanou v menu, ale ztrati mista zobrazeni.
        /// </summary>
        public override void SetItems(AvSeznamMenu.Item[] items)
        {
            // Null entries are skipped, and an item counts as hidden only when it has the whole
            // flag; for example, PopUp | ToolBar | NevidetelnaPolozka becomes NevidetelnaPolozka
            // alone. The items are changed in place before the base class registers them.
            foreach (AvSeznamMenu.Item polozka in items)
                if (polozka != null && (polozka.Group & NevidetelnaPolozka) == NevidetelnaPolozka)
                    polozka.Group &= ~zobrazovanaMista;
            base.SetItems(items);
        }

        /// <summary>
        /// SetItems s polozkami vyjmenovanymi jako parametry.
        /// </summary>
        public void SetItems(params AvItem[] items)
        {
            // The cast turns the AvItem array into an Item array, which makes the call go to the
            // override above instead of back into this overload.
            SetItems((AvSeznamMenu.Item[])items);
        }

        #region Akce polozek

        private Type dejTypFormulare()
        {
            // The form type is resolved in this order: the constructor value, then a tree agenda
            // asked for its Edit form, then a grid agenda, and otherwise null.
            if (typFormulare != null)
                return typFormulare;
            if (Agenda is AgendaTreeBase)
                return ((AgendaTreeBase)Agenda).GetTypeOfEditForm(new GetTypeOfEditFormOrBusinessObjectParams(GetTypeOfEditFormOrBusinessObjectParams.PurposeEnum.SetTypeOfForm, MenuItemType.Edit));
            return Agenda is AgendaGridBase ? ((AgendaGridBase)Agenda).GetTypeOfEditForm() : null;
        }

        private SmallBaseObject dejObchodniObjekt()
        {
            if (obchodniObjekt != null)
                return obchodniObjekt;
            return Agenda is AgendaGridBase ? ((AgendaGridBase)Agenda).GetBusinessObject() : null;
        }

        private IDetailForm vytvorFormular()
        {
            Type typ = dejTypFormulare();
            // A missing form type throws an exception that pridej and oprav do not catch, so it
            // reaches whoever raised the menu action.
            if (typ == null)
                throw new Exception("Agenda " + Agenda.Label + " nemá editační formulář.");
            return AvItem.VytvorFormZTypu(Agenda, typ);
        }

        /// <summary>
        /// Je vybran radek seznamu? Kdyz ne, uzivatel dostane zpravu.
        /// </summary>
        private bool jeVybranRadek(ISeznamSCudlySeVsemaVlastnostma seznam)
        {
            // A missing list, a negative row number and a null current row each show the same
            // warning, with the agenda label as the caption.
            if (seznam == null || seznam.CurrentRowNumber < 0 || seznam.CurrentDataRow == null)
            {
                CYVETOAplication.MessageBox.Show("Nebyl vybrán žádný záznam!", Agenda.Label, CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void pridej(object sender, CancelEventArgs e)
        {
            IDetailForm formular = vytvorFormular();
            formular.ItemType = MenuItemType.Add;
            formular.NadpisNadForm = Agenda.Label + " - zadání nového";
            // SeznamProMenu can be null here, because pridej does not check for a selected row or
            // a list.
            formular.RefreshObject = SeznamProMenu;
            // A null id and a null row make the form start an empty record.
            formular.Nacti(null, null);
            formular.ShowAsForm(Agenda);
        }

        private void oprav(object sender, CancelEventArgs e)
        {
            ISeznamSCudlySeVsemaVlastnostma seznam = SeznamProMenu;
            if (!jeVybranRadek(seznam))
            {
                e.Cancel = true;
                return;
            }
            IDetailForm formular = vytvorFormular();
            formular.ItemType = MenuItemType.Edit;
            formular.NadpisNadForm = Agenda.Label + " - oprava ";
            formular.RefreshObject = seznam;
            // The current row must have an id column; a row without one makes the DataRow indexer
            // throw before the form opens.
            formular.Nacti(seznam.CurrentDataRow["id"].ToString(), seznam.CurrentDataRow);
            formular.ShowAsForm(Agenda);
        }

        private void smaz(object sender, CancelEventArgs e)
        {
            ISeznamSCudlySeVsemaVlastnostma seznam = SeznamProMenu;
            // A row whose id is DBNull is cancelled without any message.
            if (!jeVybranRadek(seznam) || seznam.CurrentDataRow["id"] == DBNull.Value)
            {
                e.Cancel = true;
                return;
            }
            // Any answer other than OK cancels the delete.
            if (CYVETOAplication.MessageBox.Show("Opravdu si přejete smazat tento záznam?", Agenda.Label, CYVETOMessageBoxButtons.OKCancel, CYVETOMessageBoxIcon.Question) != CYVETODialogResult.OK)
            {
                e.Cancel = true;
                return;
            }
            // The business object is resolved only after the user confirms, and a missing object
            // throws before the waiting window opens.
            SmallBaseObject objekt = dejObchodniObjekt();
            if (objekt == null)
                throw new Exception("Agenda " + Agenda.Label + " nemá obchodní objekt pro mazání.");
            // The window handle returned here is closed in finally, so the window goes away
            // whether the delete succeeds or fails.
            string okno = CYVETOAplication.CekaciOkno.NahodOkno("Probíhá mazání záznamu...");
            try
            {
                // The list is refreshed only after the delete succeeds; any exception cancels the
                // action and is passed to the user error handler with the session ID and the login
                // name.
                objekt.ClientDelete(seznam.CurrentDataRow["id"].ToString());
                seznam.RefreshDataset();
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                CYVETOAplication.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
            finally
            {
                CYVETOAplication.CekaciOkno.ShodOkno(okno);
            }
        }

        private void tiskni(object sender, CancelEventArgs e)
        {
            ISeznamSCudlySeVsemaVlastnostma seznam = SeznamProMenu;
            // A missing list ends the print silently without setting Cancel.
            if (seznam == null)
                return;
            string okno = CYVETOAplication.CekaciOkno.NahodOkno("Probíhá tisk...");
            try
            {
                // DataTable.Copy hands the report a separate copy of the list's rows and
                // structure.
                CYVETOAplication.ShowReport.ReportGrid(seznam, Agenda, "General.rpt", true, false, true, true, seznam.GetDataTable().Copy(),
                    true, null, Agenda.Label, Agenda.Label, null, null, null);
            }
            finally
            {
                CYVETOAplication.CekaciOkno.ShodOkno(okno);
            }
        }

        private void tiskniHistorii(object sender, CancelEventArgs e)
        {
            ISeznamSCudlySeVsemaVlastnostma seznam = SeznamProMenu;
            if (!jeVybranRadek(seznam))
            {
                e.Cancel = true;
                return;
            }
            // Unique columns come only from agendas that implement IUniqueColumns; other agendas
            // pass null.
            string sloupce = Agenda is IUniqueColumns ? ((IUniqueColumns)Agenda).GetUniqueColumns() : null;
            // The table name for the history comes from the agenda's history object name when it
            // is set, and otherwise from the list's load object.
            string tabulka = Agenda.SQLObjectNameProHistorii ?? seznam.ObjektProLoad.SQLObjectName;
            string okno = CYVETOAplication.CekaciOkno.NahodOkno("Probíhá tisk...");
            try
            {
                CYVETOAplication.ShowReport.TiskHistorie(Agenda, "cHistoryShow", tabulka, sloupce, seznam.CurrentDataRow["id"].ToString(), null);
            }
            finally
            {
                CYVETOAplication.CekaciOkno.ShodOkno(okno);
            }
        }

        private void obnov(object sender, CancelEventArgs e)
        {
            // Refresh and select do nothing when there is no list and never set Cancel.
            if (SeznamProMenu != null)
                SeznamProMenu.RefreshDataset();
        }

        private void vyber(object sender, CancelEventArgs e)
        {
            if (SeznamProMenu != null)
                SeznamProMenu.FilterData();
        }

        #endregion
    }
}

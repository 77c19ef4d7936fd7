/*
 * Hosts the sub-modules that are opened from a tree screen side by side in one dock panel.
 * Synchronize takes the chosen tree row, builds a key from its code with an optional parent
 * prefix, and either switches to a sub-module already opened or starts one through
 * CYVETO.Client.Agendy.SpustAgendu with this panel as its form. ZapojAgenduDoObehu wraps a started
 * sub-module in a PanelSeznamDetail, hooks its menu and busy state, and records it under its ID.
 * seznamOtevrenychAgend holds every opened sub-module, while Children holds only those shown now;
 * without Ctrl a switch replaces what is shown, with Ctrl it adds. CloseAll, after every
 * sub-module agrees, leaves the panel with no owner and no list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Documents;
using CYVETO.Prizpusobeni;
using System.Data;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Agendy;
using CYVETO.WinControls.Agendy;

namespace CYVETO.CYVETOFramework
{
    public class CYVETOAgendyPanel : CYVETODockPanel, AvISynchronize, IFormProAgendu
	{
        #region Objects
        /// <summary>
        /// Owner heading taken at construction; each heading change appends to this value, so
        /// suffixes never pile up.
        /// </summary>
        private string originalNadpisNadAgendou = null;
        private AgendaOutlookTreeAgendy ownerAgenda = null;
        /// <summary>
        /// Every opened sub-module keyed by its ID, shown or not; Children is the shown subset.
        /// </summary>
        private Dictionary<string, PanelSeznamDetail> seznamOtevrenychAgend = new Dictionary<string, PanelSeznamDetail>();
        /// <summary>
        /// Side for the detail part, applied to a panel each time it is switched to.
        /// </summary>
        private PanelSeznamDetail.DetailLocation detailPosition = PanelSeznamDetail.DetailLocation.Right;
        /// <summary>
        /// Set while one Synchronize runs; the lock alone would let a nested call on the same
        /// thread through, and this flag makes such a call return at once.
        /// </summary>
        private volatile bool synchronize_isLocked = false;
        private object synchronize_locker = new object();
        #endregion

        #region Konstruktor

        public CYVETOAgendyPanel(AgendaOutlookTreeAgendy ownerAgenda)
		{
            // The owner is required because headings, column names and the busy indicator all go
            // through it.
            if (ownerAgenda == null)
                throw new ArgumentNullException();
            this.ownerAgenda = ownerAgenda;
            this.originalNadpisNadAgendou = ownerAgenda.NadpisNadAgendou;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Alokalizace detail ctrl
        /// </summary>
        public PanelSeznamDetail.DetailLocation DetailPosition
        {
            get
            { return this.detailPosition; }
            set
            {
                this.detailPosition = value;
                // Only the sub-modules shown now whose menu is a CYVETOObecneMenu get the new side
                // at once.
                this.getActiveAgenda().ForEach(psd => psd.SetDetailPosition(value));
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Provede refresh aktualne otevrene agendy
        /// </summary>
        public void RefreshActiveAgenda()
        {
            // Refresh runs in turn across the shown sub-modules, so RefreshDataset is called
            // on the calling thread.
            this.getActiveAgenda().ForEach(psd => ((CYVETOObecneMenu)psd.Agenda.AvMenu).SeznamProMenu.RefreshDataset());
        }

        /// <summary>
        /// Only the sub-modules shown now, and only those whose menu is a CYVETOObecneMenu; others
        /// are skipped by layout changes and refresh.
        /// </summary>
        private List<PanelSeznamDetail> getActiveAgenda()
        {
            return this.Children.OfType<PanelSeznamDetail>()
                                .Where(psd => psd.Agenda.AvMenu is CYVETOObecneMenu)
                                .ToList();
        }

        /// <summary>
        /// Zkontroluje, zda-li lze agendy zavrit
        /// </summary>
        public bool CheckBeforeClose()
        {
            // Each opened sub-module is asked whether it could close, without being closed.
            return this.checkBeforeCloseOrCloseAll(true);
        }

        /// <summary>
        /// Provede zavreni controlu
        /// </summary>
        public bool CloseAll()
        {
            // Each opened sub-module is closed for real; only if none refused are the shown
            // panels, the owner link and the list cleared.
            var retVal = this.checkBeforeCloseOrCloseAll(false);
            if (retVal)
            {
                this.Children.Clear();
                this.ownerAgenda = null;
                if (this.seznamOtevrenychAgend != null)
                {
                    this.seznamOtevrenychAgend.Clear();
                    this.seznamOtevrenychAgend = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// A sub-module that reports NelzeZavrit adds its Dependency text as a blocking message.
        /// The result is true only when no text was gathered, so an empty panel always passes.
        /// </summary>
        private bool checkBeforeCloseOrCloseAll(bool checkIfCanCloseOnly)
        {
            bool retVal = false;
            string hlaska = null;
            // ToList copies the values first, so entries removed from the dictionary during a
            // close do not break the loop.
            this.seznamOtevrenychAgend.Values.ToList().ForEach(psd =>
                {
                    var retVal2 = CYVETO.Client.Agendy.ZavriAgendu(psd.Agenda, this, checkIfCanCloseOnly);
                    // hlaska starts null and null plus a string gives the string, so refusals 'A'
                    // and 'B' give "A\r\nB\r\n".
                    if (retVal2.NelzeZavrit)
                        hlaska += retVal2.Dependency + "\r\n";
                });
            // Whitespace-only text counts as no refusal; any other text is shown once and makes
            // the result false.
            if (string.IsNullOrWhiteSpace(hlaska))
                retVal = true;
            else
                CYVETOAplication.MessageBox.Show(hlaska, "Upozornění", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Hand);

            return retVal;
        }
        #endregion

        #region AvISynchronize

        private SynchronizeDelegate synchronize_delegate;
        public event SynchronizeDelegate SynchronizeEvent
        {
            add { this.synchronize_delegate += value; }
            remove { this.synchronize_delegate -= value; }
        }

        /// <summary>
        /// Synchronizuj
        /// </summary>
        public void Synchronize(string UID, DataRow dr)
        {
            // Set before the lock, so it turns true even when this call is skipped because a sync
            // is already running.
            this.PrvniSynchronizaceProbehla = true;
            //zamykani synchronizace, aby nebylo mozne ji spustit kdyz se jeste nenacetla
            lock (this.synchronize_locker)
            {
                //synchronizace
                if (!this.synchronize_isLocked)
                {
                    this.synchronize_isLocked = true;
                    try
                    {
                        //Synchronize
                        string nazevAgendy = dr[this.ownerAgenda.NazevAgendyColumnName].ToString();
                        // The heading becomes the original plus the row's name, e.g. 'Tree' and
                        // 'Orders' give 'Tree - Orders'.
                        this.ownerAgenda.NadpisNadAgendou = this.originalNadpisNadAgendou
                                                                + " - " + nazevAgendy;
                        string kodAgendy = dr[this.ownerAgenda.KodAgendyColumnName].ToString();

                        //Spust detail k agende
                        string agenda_id = kodAgendy;
                        string userDefineParentAgenda_id = null;

                        //zjistime si ID rodicovske agendy, se kterou muze mit agenda spolecne nastaveni
                        if (!string.IsNullOrWhiteSpace(this.ownerAgenda.UserDefinedAgendParentAgendIDColumnName))
                        {
                            // A configured parent column must exist in the row's table; an empty
                            // value in it counts as no parent.
                            if (!dr.Table.Columns.Contains(this.ownerAgenda.UserDefinedAgendParentAgendIDColumnName))
                                throw new Exception("Datovy zdroj neobsahuje '" + this.ownerAgenda.UserDefinedAgendParentAgendIDColumnName + "'.");
                            userDefineParentAgenda_id = dr[this.ownerAgenda.UserDefinedAgendParentAgendIDColumnName].ToString();
                            if (string.IsNullOrWhiteSpace(userDefineParentAgenda_id))
                                userDefineParentAgenda_id = null;
                        }

                        // The prefix is added at most once: code 'P_K' with parent 'P' stays
                        // 'P_K', and code 'K' becomes 'P_K'.
                        if (!string.IsNullOrWhiteSpace(userDefineParentAgenda_id))
                            if (!agenda_id.StartsWith(userDefineParentAgenda_id + "_"))
                                agenda_id = userDefineParentAgenda_id + "_" + agenda_id;

                        // An ID already opened is only switched to and never started twice.
                        if (this.seznamOtevrenychAgend.ContainsKey(agenda_id))
                        {
                            this.SwitchTo(agenda_id);
                        }
                        else
                        {
                            try
                            {
                                // The busy indicator is raised before starting; every path below
                                // lowers it, either now, after the sub-module's AfterLoadEvent, or
                                // in the catch before the rethrow.
                                this.evaluateProbihaNacitaniDat(true, true);

                                string agendaFixeddataConditions = null;
                                string agendaFixeddataConditionsColumnName = this.ownerAgenda.FixedDataConditionsColumnName;
                                // Fixed conditions are read only when the owner names a column;
                                // that column must exist in the row, and an empty value passes
                                // null.
                                if (!string.IsNullOrWhiteSpace(agendaFixeddataConditionsColumnName))
                                {
                                    if (string.IsNullOrWhiteSpace(agendaFixeddataConditionsColumnName))
                                        throw new ArgumentNullException("Pokud je vyplnen FixedDataConditionsNameColumnName, pak musi byt vyplnen i FixedDataConditionsColumnName a opacne.");
                                    if (!dr.Table.Columns.Contains(agendaFixeddataConditionsColumnName))
                                        throw new Exception("Datovy zdroj neobsahuje '" + agendaFixeddataConditionsColumnName + "'.");
                                    agendaFixeddataConditions = dr[agendaFixeddataConditionsColumnName].ToString();
                                    if (string.IsNullOrWhiteSpace(agendaFixeddataConditions))
                                        agendaFixeddataConditions = null;
                                }

                                // IDForUserSettings is the key itself, or the parent ID plus
                                // '_userDefined', so every sub-module under one parent uses the
                                // same settings key.
                                PraAgenda agenda = CYVETO.Client.Agendy.SpustAgendu(new AgendaItem()
                                {
                                    ID = agenda_id,
                                    IDForUserSettings = string.IsNullOrWhiteSpace(userDefineParentAgenda_id) ? agenda_id : userDefineParentAgenda_id + "_userDefined",
                                    AssemblyName = dr[this.ownerAgenda.AssemblyNameColumnName].ToString(),
                                    ClassName = dr[this.ownerAgenda.ClassNameColumnName].ToString(),
                                    Label = nazevAgendy,
                                    UzivatelMuzeZavritAgendu = false,
                                    IsOtlookTreeAgenda = true,
                                    OtlookTreeAgendaFixedDataConditions = agendaFixeddataConditions
                                }, this);
                                // A sub-module still being built lowers the indicator when it has
                                // loaded; if it is ready, or none came back, the indicator is
                                // lowered at once.
                                if (agenda != null && !agenda.AgendaJeHotovaSestavena)
                                    agenda.AfterLoadEvent += (o, e) => this.evaluateProbihaNacitaniDat(false, true);

                                if (agenda == null || agenda.AgendaJeHotovaSestavena)
                                    this.evaluateProbihaNacitaniDat(false, true);
                            }
                            catch
                            {
                                this.evaluateProbihaNacitaniDat(false, true);
                                throw;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors are shown to the user and not passed on; the finally then frees
                        // the flag for the next row.
                        CYVETOErrors.UserErrors(ex);
                    }
                    finally
                    {
                        this.synchronize_isLocked = false;
                    }
                }
            }
        }
        #endregion

        #region IForm pro agendu

        // ReSharper disable InconsistentNaming
        private bool isHidden = false;
        private bool prvniSynchronizaceProbehla = false;
        // ReSharper restore InconsistentNaming

        /// <summary>
        /// Indikuje jestli je aplikace skryta
        /// </summary>
        public bool IsHidden
        {
            get { return this.isHidden; }
            set { this.isHidden = value; }
        }

        /// <summary>
        /// Indikuje, zda-li proběhla první synchronizace
        /// </summary>
        public bool PrvniSynchronizaceProbehla
        {
            get { return this.prvniSynchronizaceProbehla; }
            set { this.prvniSynchronizaceProbehla = value; }
        }

        public void OdeberItemZMenu(object mi)
        {
            throw new NotImplementedException("OdeberItemZMenu: " + (mi == null ? @"null" : mi.ToString()));
        }

        public void PrihodItemDoMenu(object mi)
        {
            throw new NotImplementedException("PrihodItemDoMenu: " + (mi == null ? @"null" : mi.ToString()));
        }

        public void RefreshniZahlaviAplikacePriZavPoslAg()
        {
            throw new NotImplementedException("RefreshniZahlaviAplikacePriZavPoslAg");
        }

        /// <summary>
        /// Nacita options pro agendu
        /// </summary>
        public void ReadOptionFromXML(string uid)
        {
            // Prozatim nedelame nic
        }

        /// <summary>
        /// Uklada options pro agendu
        /// </summary>
        public void SaveOptionToXML(string uid)
        {
            // Prozatim nedelame nic
        }
        #endregion

        #region Metody panelu

        public void ZapojAgenduDoObehu(PraAgenda agenda)
        {
            // Ctrl is read once here and passed to the main form with the menu.
            bool ctrlHit = Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);

            ((ISeznamSCudly)agenda.Seznam).ProbihaNacitaniDatEvent += (uid, probihaNacitaniDat, text) =>
                {
                    // The sub-module's own loading state drives the owner's shared busy indicator.
                    this.evaluateProbihaNacitaniDat(probihaNacitaniDat, true);
                };

            var psd = new PanelSeznamDetail(agenda);
            // Either a separate label with the sub-module's name is shown, or its heading area is
            // hidden.
            if (this.ownerAgenda.ShowSubAgendaLabelSeparately)
                psd.SetAgendaNadpis(agenda.Label);
            else
                psd.SetNadpisNadAgendouVisible(false);
            psd.AddCtrlToSeznam((Control)agenda.Seznam);

            // A detail that takes options loads them under the sub-module ID before it is placed;
            // a null detail marks the panel as having none.
            var detailObj = agenda.SestavDetailX();
            if (detailObj is IOptionToXMLParam)
                ((IOptionToXMLParam)detailObj).ReadOptionFromXML(agenda.ID);
            psd.AddCtrlToDetail(detailObj);
            if (detailObj == null)
                psd.SetNoDetail();
            psd.MenuAgendy = agenda.AvMenu;
            CYVETOAplication.Instance.GetMainAppFormObject().ZapojAgendaMenu(psd.MenuAgendy, ctrlHit);

            psd.ReadOptionFromXML();

            // Dictionary.Add throws on a duplicate ID; Synchronize switches to IDs already opened
            // instead of starting them again.
            this.seznamOtevrenychAgend.Add(agenda.ID, psd);
        }

        private void evaluateProbihaNacitaniDat(bool probihaNacitaniDat, bool zvyraznitTextAOstatni)
        {
            // True shows the loading text on the owner; false hides it.
            if (probihaNacitaniDat)
                this.ownerAgenda.NahodProbihaZpracovaniDat("probíhá načítání dat agendy...", true, zvyraznitTextAOstatni);
            else
                this.ownerAgenda.ShodProbihaZpracovaniDat();
        }

        public void SwitchTo(string agenda_id)
        {
            // An ID that was never opened throws KeyNotFoundException at the lookup below; with
            // Ctrl held the shown sub-modules stay and this one is added beside them.
            bool ctrlHit = Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);

            //prepnuti agendy
            PanelSeznamDetail panelSD = this.seznamOtevrenychAgend[agenda_id];
            this.prepniAgendu(panelSD);

            //prepnuti menu
            CYVETOAplication.Instance.GetMainAppFormObject().PrepniAgendaMenu(agenda_id, ctrlHit);
            //pripojeni agendyTree menu
            CYVETOAplication.Instance.GetMainAppFormObject().ZapojAgendaMenu(this.ownerAgenda.AvMenu, true);

            //udalost spousteni metody PrepnutiDoAgendyProbehlo_internal
            panelSD.Agenda.PrepnutiDoAgendyProbehlo_internal();
        }

        /// <summary>
        /// Ctrl is read again here; the heading is rebuilt from all shown sub-modules, so original
        /// 'Tree' with 'A' and 'B' shown gives 'Tree - A | B'.
        /// </summary>
        private void prepniAgendu(PanelSeznamDetail panelSD)
        {
            //pokud neni ctrl stisknute, tak odstranime vsechny prave otevrene agendy
            bool ctrlHit = Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);
            if (!ctrlHit)
                this.Children.Clear();


            //detail pridame na seznam
            if (!this.Children.Contains(panelSD))
                this.Children.Add(panelSD);

            //pokud je v seznamu model moz agend nez jedna, tak vse nastavime sirku
            if (this.Children.Count > 1)
            {
                //celkova sirka pro 1 agendu
                var sirka = this.ActualWidth / this.Children.Count;
                // Each shown panel gets an equal share of the width but at least 100: 900 wide
                // with 3 shown gives 300 each, 250 wide with 3 gives 100 each.
                sirka = Math.Max(sirka, 100);
                //nastaveni sirky pro vsechny agendy v kolekci
                foreach (var item in this.Children)
                    ((PanelSeznamDetail)item).Width = sirka;
            }
            else
            {
                //autosizovani pokud je pouze jedna agenda
                panelSD.Width = Double.NaN;
            }

            //nastaveni pozici
            panelSD.SetDetailPosition(this.detailPosition);

            //nastaveni nadpisu nad agendou
            ownerAgenda.NadpisNadAgendou = this.originalNadpisNadAgendou + " - " + string.Join(" | ", this.getActiveAgenda().Select(s => s.Agenda.NadpisNadAgendou));
        }

        public void ZavriAgendu(string agenda_id)
        {
            // An unknown ID throws here before anything is saved; otherwise options are saved
            // under the settings ID, the panel is disposed, its menu released, and the entry
            // removed.
            var psd = this.seznamOtevrenychAgend[agenda_id];
            psd.SaveOptionToXML(psd.Agenda.IDForUserSettings);
            psd.Dispose();
            CYVETOAplication.Instance.GetMainAppFormObject().UvolniAgendaMenu(agenda_id);
            this.seznamOtevrenychAgend.Remove(agenda_id);
        }

        #endregion

    }
}

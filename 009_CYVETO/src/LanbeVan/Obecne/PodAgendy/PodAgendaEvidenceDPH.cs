/*
 * Manages the VAT evidence records (cFaDPHZdroj) of one document, held in a DataForm, as a grid
 * list with add, edit, delete and close actions. The constructor binds the list to the
 * cFaDPHZdrojAgenda query, filtered by the document's cObject_id and cObject_name, picks a
 * document-number SQL expression by TypDokladu, builds the menu and loads the rows. Synchronize
 * runs as the grid synchronizes and enables or disables menu items from the current row and the
 * parent agenda's current row. Before each refresh, ItemRefreshCriteria_BeforeAction rewrites the
 * shared DataForm's amounts, Duzp and Typ from the source document. When the loaded list is empty
 * and ReadOnly is false, ZavolejAfterLoadEvent opens the add dialog on its own.
 */
using System;
using System.Collections;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Interfaces;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.SpolClass;
using static CYVETO.LanbeVan.SharedClasses.AgEvidenceDPH;
using CYVETO.LanbeVan.PodvojneUcetnictvi;
using System.Linq;
using System.Data;

namespace CYVETO.LanbeVan.Obecne.PodAgendy
{
    public class PodAgendaEvidenceDPH : PraAgenda, IUniqueColumns
    {
        /// <summary>
        /// The grid list is also assigned to Seznam, and every menu item enable or disable call in
        /// Synchronize goes through it.
        /// </summary>
        private ISeznamSCudlySeVsemaVlastnostma m_SeznamSCudly;
        /// <summary>
        /// Parent agenda from the constructor; its NadpisNadAgendou goes into dialog titles for
        /// every document type except cPlatebniKalendar.
        /// </summary>
        private PraAgenda m_MainAgenda;
        /// <summary>
        /// Set to true only around the automatic add in ZavolejAfterLoadEvent. While it is set,
        /// itemPridej_OnItemClick skips its warning boxes, so a failed check ends the automatic add
        /// without any message.
        /// </summary>
        private bool prednastrelenyFormular = false;
        /// <summary>
        /// The same object is given to every dialog, and its amounts are passed to Delete. Values
        /// written to it in ItemRefreshCriteria_BeforeAction therefore reach both.
        /// </summary>
        private DataForm _dataForm = null;
        public DataForm DataForm
        {
            get { return _dataForm; }
            set { _dataForm = value; }
        }

        /// <summary>
        /// When true, Synchronize finally switches off ADD, EDIT, DELETE and UZAVRIT_DPH, and
        /// ZavolejAfterLoadEvent skips the automatic add.
        /// </summary>
        public bool ReadOnly { get; set; }
        /// <summary>
        /// When true, add, edit and close each require a non-cancelled self-assessment record for
        /// this document, checked by samovymereniExist.
        /// </summary>
        public bool Zahranicni { get; set; }

        /// <summary>
        /// dataForm is dereferenced in the base call, so it must not be null. The agenda name
        /// embeds CObject_id, giving each document its own name, such as EvidenceDPH_ followed by
        /// the id.
        /// </summary>
        public PodAgendaEvidenceDPH(PraAgenda agenda, DataForm dataForm)
            : base(agenda, "EvidenceDPH_" + dataForm.CObject_id.ToString(), "PodAgenda_EvidenceDPH")
        {
            Sys.AvTrace.WriteToTrace("Begin PodAgendaEvidenceDPH", this, Session.Current.ID.ToString());

            m_MainAgenda = agenda;
            _dataForm = dataForm;
            #region DataProSeznam
            // The list query receives the document's id and type name as extra parameters, which
            // limits the rows to records of this document.
            DataProSeznam dataSeznam = new DataProSeznam("cFaDPHZdrojAgenda", Session.Current.ID);

            Hashtable hT = new Hashtable();
            hT.Add("cObject_id", _dataForm.CObject_id.ToString());
            hT.Add("cObject_name", _dataForm.TypDokladu.ToString());
            dataSeznam.AdditionalParms = hT;
            #endregion

            m_SeznamSCudly = HlavniTrida.Instance.VratSeznamSCudly(this);
            (m_SeznamSCudly as ISeznamProMenu).ObjektProLoad = dataSeznam;
            // The default "cisloDokladu" stays for any TypDokladu outside the switch. The chosen
            // expression becomes the SQL for the document-number column through
            // AgEvidenceDPH.SqlNames. For cPlatebniKalendar it is the formatted contract number,
            // then " - ", then the row number as text.
            string columnNumber = "cisloDokladu";
            switch (_dataForm.TypDokladu)
            {
                case TypDokladu.cFaPrijatyDoklad:
                case TypDokladu.cFaVydanyDoklad:
                    columnNumber = "dbo.fnc_cisloFakturyZobraz(DOKL.[cislo])";
                    break;
                case TypDokladu.cPlatebniKalendar:
                    columnNumber = "dbo.fnc_SO_fmtCisloDokladu(SML.[cislo], 'SMLOUVA')+ ' - '+Cast(DOKL.[cisloRadku] as varchar(10))";
                    break;
                case TypDokladu.cPKDoklad:
                    columnNumber = "DOKL.[cisloDokladu]";
                    break;
                case TypDokladu.cUTInterniDoklad:
                    columnNumber = "DOKL.[cisloDokladu]";
                    break;
            }
            // Both mappings use AgEvidenceDPH.DataSetNames() as keys. The first pairs them with
            // display names and rights, the second with SQL expressions.
            m_SeznamSCudly.ColumnMapping(AgEvidenceDPH.DataSetNames(),AgEvidenceDPH.PublicNames(), AgEvidenceDPH.GuidsProPravo());
            m_SeznamSCudly.SetSQLColumnMapping(AgEvidenceDPH.DataSetNames(), AgEvidenceDPH.SqlNames(columnNumber, _dataForm.TypDokladu));

            // The footer sums the base and VAT amount columns.
            m_SeznamSCudly.SetAggregateColumns(new string[] { "castkaZaklad", "castkaDPH" }, new CYVETO.WinControls.Custom.SummaryType[] { CYVETO.WinControls.Custom.SummaryType.Sum, CYVETO.WinControls.Custom.SummaryType.Sum });
            // Row colouring is driven by the rozdilZaklad, rozdilDPH and storno columns.
            m_SeznamSCudly.ColorStyles = new AvisGridStyle[] 
            { 
                new AvisGridStyle(ColorConditionsEnum.IfElse | ColorConditionsEnum.IfNotNull, 0, 0, "rozdilZaklad", AvisGridStyle.GridColors.GreenDark),
                new AvisGridStyle(ColorConditionsEnum.IfElse | ColorConditionsEnum.IfNotNull, 0, 0, "rozdilDPH", AvisGridStyle.GridColors.GreenDark),
                new AvisGridStyle(ColorConditionsEnum.IfElse | ColorConditionsEnum.IfNotNull, 0, 0, "storno", AvisGridStyle.GridColors.LightBlack)
            };

            InitializeInfoBar(new string[] { "Období DPH - " + _dataForm.Obdobi.ToString() });

            // Seznam is assigned and all mappings are set before Requery, so the first load uses
            // the complete column setup.
            Seznam = m_SeznamSCudly;

            m_SeznamSCudly.Requery();
            // The handler is attached after the first Requery. From then on each grid
            // synchronization runs Synchronize, which sets the menu item states.
            m_SeznamSCudly.SynchronizeEvent += new SynchronizeDelegate(Synchronize);

            // Item IDs ADD, EDIT, DELETE and UZAVRIT_DPH must match the strings used in
            // Synchronize, or its enable and disable calls will not reach these items.
            AvMenu smMenu = new AvMenu(this, typeof(frmPodAgendaEvidenceDPH), new cFaDPHZdroj(Session.Current.ID));
            smMenu.Caption = "&Evidence DPH";
            AvItem itemPridej = new AvItem(MenuItemType.Procedure, this);
            itemPridej.ID = "ADD";
            itemPridej.Label = "&Přidat";
            itemPridej.Description = "Přidá záznam.";
            itemPridej.IcoFile = @"\Images\univerzalni\kniha.ICO";
            itemPridej.IcoFileNad = @"\Images\univerzalni\pridat.ico";
            itemPridej.Action += new System.ComponentModel.CancelEventHandler(itemPridej_OnItemClick);
            AvItem itemOprav = new AvItem(MenuItemType.Procedure, this);
            itemOprav.ID = "EDIT";
            itemOprav.Label = "&Opravit";
            itemOprav.Description = "Opraví záznam.";
            itemOprav.IcoFile = @"\Images\univerzalni\kniha.ICO";
            itemOprav.IcoFileNad = @"\Images\univerzalni\opravit.ico";
            itemOprav.Action += new System.ComponentModel.CancelEventHandler(itemOprav_OnItemClick);
            AvItem itemSmazat = new AvItem(MenuItemType.Procedure, this);
            itemSmazat.ID = "DELETE";
            itemSmazat.Label = "&Smazat";
            itemSmazat.Description = "Smaže záznam.";
            itemSmazat.IcoFile = @"\Images\univerzalni\kniha.ICO";
            itemSmazat.IcoFileNad = @"\Images\univerzalni\smazat.ico";
            itemSmazat.Action += new System.ComponentModel.CancelEventHandler(itemSmazat_OnItemClick);
            // Delete, close and print history also get the Lokace_Radek group flag, in addition to
            // their existing groups.
            itemSmazat.Group |= AvItem.ItemLocation.Lokace_Radek;
            AvItem itemUzavritEvidenciDPH = new AvItem(MenuItemType.Procedure, this);
            itemUzavritEvidenciDPH.ID = "UZAVRIT_DPH";
            itemUzavritEvidenciDPH.Label = "Uzavřít evidenci DP&H";
            itemUzavritEvidenciDPH.Description = "Uzavře evidenci DPH.";
            itemUzavritEvidenciDPH.IcoFile = @"\Images\univerzalni\kniha.ICO";
            itemUzavritEvidenciDPH.Action += new System.ComponentModel.CancelEventHandler(itemUzavritEvidenciDPH_OnItemClick);
            itemUzavritEvidenciDPH.Group |= AvItem.ItemLocation.Lokace_Radek;
            smMenu.ItemPrintHistory.Group |= AvItem.ItemLocation.Lokace_Radek;
            smMenu.SetItems(new AvItem[] { itemPridej, itemOprav, itemSmazat, itemUzavritEvidenciDPH, smMenu.ItemPrint, smMenu.ItemPrintHistory, smMenu.ItemRefresh});
            AvMenu = smMenu;

            //Nastavéní filtrů pro znovunačtení
            smMenu.ItemRefresh.BeforeAction += new System.ComponentModel.CancelEventHandler(ItemRefreshCriteria_BeforeAction);

            // The title is built from the document number and also serves as the caption of every
            // message box in this class.
            NadpisNadAgendou = "Evidence DPH - " + _dataForm.CisloDokladu.ToString();
            Label = NadpisNadAgendou;

            Sys.AvTrace.WriteToTrace("End PodAgendaEvidenceDPH", this, Session.Current.ID.ToString());
        }

        /// <summary>
        /// Adds a record. If Obdobi is null, the add is refused for an issued document, or for a
        /// received document that is a cUTInterniDoklad. For example, a cFaPrijatyDoklad with
        /// TypDane PrijatyDoklad and no period passes this check. Next, for Zahranicni documents, a
        /// self-assessment record must exist. Only then does the dialog open.
        /// </summary>
        public void itemPridej_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //kontrola zda neni doklad v dochu nezdanene
            if (_dataForm.Obdobi.IsNull)
            {
                 if (_dataForm.TypDane.Equals(TypDane.VydanyDoklad) || (_dataForm.TypDane.Equals(TypDane.PrijatyDoklad) && _dataForm.TypDokladu.Equals(TypDokladu.cUTInterniDoklad)))
                {
                    // During the automatic add the refusal is silent, so an empty list does not
                    // pop a warning on load.
                    if(!prednastrelenyFormular)
                        CYVETOAplication.MessageBox.Show(@"Není možné vkládat záznamy do Evidence DPH pro neexistující období DPH.", NadpisNadAgendou, CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Warning);
                    return;
                }
            }
            if (this.Zahranicni)
            {
                if (!this.samovymereniExist())
                {
                    if (!prednastrelenyFormular)
                        CYVETOAplication.MessageBox.Show(@"Není možné vkládat záznamy do Evidence DPH dokud nejní zadáno samovyměření.", NadpisNadAgendou, CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Warning);
                    return;
                }
            }
            // ObjektProRefresh hands the dialog this grid.
            frmPodAgendaEvidenceDPH frm = new frmPodAgendaEvidenceDPH(this);
            frm.ObjektProRefresh = m_SeznamSCudly;
            if (_dataForm.TypDokladu.Equals(TypDokladu.cPlatebniKalendar))
                frm.NadpisNadForm = frm.NadpisNadForm + " - Řádky PK " + _dataForm.CisloDokladu.ToString() + " - nový záznam";
            else
                frm.NadpisNadForm = frm.NadpisNadForm + " - " +  m_MainAgenda.NadpisNadAgendou + " " + _dataForm.CisloDokladu.ToString() + " - nový záznam";
            frm.DataForm = _dataForm;
            // Passing null for both id and row loads an empty form for a new record. Edit passes
            // the current row's id and row instead.
            frm.Nacti(null, null);
            frm.ShowAsDialog();
        }

        /// <summary>
        /// Does nothing without a selected row (CurrentRowNumber is -1). After confirmation it
        /// loads the record by the grid row's id, closes it on the server through
        /// UzavritEvidenciDPH, and refreshes that row. Any exception is reported through UserErrors
        /// instead of propagating.
        /// </summary>
        public void itemUzavritEvidenciDPH_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_SeznamSCudly.CurrentRowNumber > -1)
            {
                if (this.Zahranicni)
                {
                    if (!this.samovymereniExist())
                    {
                        CYVETOAplication.MessageBox.Show(@"Není možné vkládat záznamy do Evidence DPH dokud nejní zadáno samovyměření.", NadpisNadAgendou, CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Warning);
                        return;
                    }
                }
                // The empty instance is only used to call ClientLoad, whose result replaces it.
                cFaDPHZdroj ro = new cFaDPHZdroj(Session.Current.ID);
                if (CYVETOAplication.MessageBox.Show("Opravdu chcete uzavřít evidenci DPH ?", NadpisNadAgendou, CYVETOMessageBoxButtons.YesNo, CYVETOMessageBoxIcon.Question) == CYVETODialogResult.Yes)
                {
                    try
                    {
                        ro = (cFaDPHZdroj)ro.ClientLoad(m_SeznamSCudly.CurrentDataRow["id"].ToString());
                        cFaDPHZdrojSingl_Proxy.UzavritEvidenciDPH(ro, true);

                        CYVETOAplication.MessageBox.Show("Evidenci DPH byla uzavřena.", NadpisNadAgendou, CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Information);
                        m_SeznamSCudly.RefreshRow(ro.ID);
                    }
                    catch (Exception ex)
                    { CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName,this); }
                }

                //obnova seznamu zakladdoc
                    ((ISeznamSCudlySeVsemaVlastnostma)NadAgenda.Seznam).RefreshRow(((ISeznamSCudlySeVsemaVlastnostma)NadAgenda.Seznam).CurrentDataRow["id"].ToString());
            }

        }

        /// <summary>
        /// Deletes the selected record after confirmation. Delete receives the record together with
        /// the DataForm's base, VAT and total amounts, document id, type, Duzp and TypDane. Those
        /// values are the ones last written by ItemRefreshCriteria_BeforeAction or set elsewhere on
        /// the shared DataForm.
        /// </summary>
        public void itemSmazat_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_SeznamSCudly.CurrentRowNumber > -1)
            {
                cFaDPHZdroj ro = new cFaDPHZdroj(Session.Current.ID);
                if (CYVETOAplication.MessageBox.Show("Opravdu chcete vybraný záznam smazat?", NadpisNadAgendou, CYVETOMessageBoxButtons.YesNo, CYVETOMessageBoxIcon.Question) == CYVETODialogResult.Yes)
                {
                    try
                    {
                        ro = (cFaDPHZdroj)ro.ClientLoad(m_SeznamSCudly.CurrentDataRow["id"].ToString());
                        cFaDPHZdrojSingl_Proxy.Delete(ro, _dataForm.CastkaZaklad.ToDecimal(), _dataForm.CastkaDPH.ToDecimal(), _dataForm.CObject_id.ToString(), _dataForm.TypDokladu.ToString(), _dataForm.Duzp.ToDateTime(), _dataForm.TypDane.ToString(), DataForm.CastkaCelkem.ToDecimal());
                        m_SeznamSCudly.RefreshRow(ro.ID);
                    }
                    catch (Exception ex)
                    {CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName,this);}
                }
                //obnova seznamu zakladdoc
                ((ISeznamSCudlySeVsemaVlastnostma)NadAgenda.Seznam).RefreshRow(((ISeznamSCudlySeVsemaVlastnostma)NadAgenda.Seznam).CurrentDataRow["id"].ToString());
            }
        }

        /// <summary>
        /// Edits the selected record. It applies the same period check as add, but always shows the
        /// warning. It then reloads the record from storage rather than trusting the grid row. A
        /// cancelled record, or one that already has CFaDPHVypocetPol_id set, is refused, and its
        /// row is refreshed so the grid shows the stored state.
        /// </summary>
        public void itemOprav_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_SeznamSCudly.CurrentRowNumber > -1)
            {
                //kontrola zda neni doklad v dochu nezdanene
                if (_dataForm.Obdobi.IsNull)
                {
                        if (_dataForm.TypDane.Equals(TypDane.VydanyDoklad) || (_dataForm.TypDane.Equals(TypDane.PrijatyDoklad) && _dataForm.TypDokladu.Equals(TypDokladu.cUTInterniDoklad)))
                    {
                        CYVETOAplication.MessageBox.Show(@"Není možné upravovat záznamy v Evidence DPH pro neexistující období DPH.", NadpisNadAgendou, CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Warning);
                        return;
                    }                    
                }

                cFaDPHZdroj ro = new cFaDPHZdroj(Session.Current.ID);
                ro = (cFaDPHZdroj)ro.ClientLoad(m_SeznamSCudly.CurrentDataRow["id"].ToString());
                if (ro.Storno.IsTrue)
                {
                    CYVETOAplication.MessageBox.Show("Záznam v evidenci DPH je stornovaný.\nZáznam nelze opravit.", NadpisNadAgendou, CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Warning);
                    m_SeznamSCudly.RefreshRow(ro.ID);
                    return;
                }
                if (!ro.CFaDPHVypocetPol_id.IsNull)
                {
                    CYVETOAplication.MessageBox.Show("Záznam v evidenci DPH je zahrnut do výpočtu přiznání DPH.\nZáznam nelze opravit.", NadpisNadAgendou, CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Warning);
                    m_SeznamSCudly.RefreshRow(ro.ID);
                    return;
                }
                // The self-assessment check comes after the cancelled and calculation checks, so
                // those two messages take precedence for foreign documents.
                if (this.Zahranicni)
                {
                    if (!this.samovymereniExist())
                    {
                        CYVETOAplication.MessageBox.Show(@"Není možné vkládat záznamy do Evidence DPH dokud nejní zadáno samovyměření.", NadpisNadAgendou, CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Warning);
                        return;
                    }
                }
                 frmPodAgendaEvidenceDPH frm = new frmPodAgendaEvidenceDPH(this);
                frm.ObjektProRefresh = m_SeznamSCudly;
                if (_dataForm.TypDokladu.Equals( TypDokladu.cPlatebniKalendar))
                    frm.NadpisNadForm = frm.NadpisNadForm + " - Řádky PK " + _dataForm.CisloDokladu.ToString() + " - oprava záznamu";
                else
                    frm.NadpisNadForm = frm.NadpisNadForm + " - " + m_MainAgenda.NadpisNadAgendou + " " + _dataForm.CisloDokladu.ToString() + " - oprava záznamu";
                frm.DataForm = _dataForm;
                // Passing the id and the current DataRow opens the dialog on the existing record.
                frm.Nacti(m_SeznamSCudly.CurrentDataRow["id"].ToString(), m_SeznamSCudly.CurrentDataRow);
                frm.ShowAsDialog();
            }
        }


        #region IUniqueColumns Members

        /// <summary>
        /// Reports cObject_id as the unique column for the IUniqueColumns consumer.
        /// </summary>
        public string GetUniqueColumns()
        {
            return "cObject_id";
        }

        #endregion

        /// <summary>
        /// After the base load handling, an empty grid triggers the add handler directly, unless
        /// ReadOnly is set.
        /// </summary>
        public override void ZavolejAfterLoadEvent()
        {
            base.ZavolejAfterLoadEvent();
            //pokud neni nic v GRIDu tak nabidni automaticky pridani
            if (m_SeznamSCudly.GetDataTable().Rows.Count == 0)
            {
                //jen pro readonly
                if(ReadOnly== false)
                {
                    prednastrelenyFormular = true;
                    // Operace is set to ADD before the call, so the agenda is in add mode while
                    // the dialog runs. The handler ignores its sender and event arguments, so
                    // passing nulls is enough.
                    this.Operace = "ADD";
                    itemPridej_OnItemClick(null, null);
                    // The flag is cleared after the handler returns, by which time ShowAsDialog
                    // has finished.
                    prednastrelenyFormular = false;
                }
            }
        }

        /// <summary>
        /// Builds the detail tab around a separate dialog instance that shares _dataForm, using the
        /// cHistoryShow source for cFaDPHZdroj. The tab is registered as the grid's synchronization
        /// target.
        /// </summary>
        public override System.Windows.Forms.Control SestavDetail()
        {
            AvDetailTabProAgendu tab = new AvDetailTabProAgendu(new frmPodAgendaEvidenceDPH(this){DataForm = _dataForm}, "cHistoryShow", nameof(cFaDPHZdroj));
            ((IDataGridProAgendu)this.Seznam).ObjektProSynchronizaci = tab;
            return tab;
        }

        /// <summary>
        /// With no current grid row, dr is forced to null and everything but ADD is disabled. With
        /// a row, all items are enabled first and then switched off rule by rule, so later calls
        /// override earlier ones. For example, a cancelled row enables EDIT, then turns it off at
        /// the storno test. ReadOnly is applied last and overrides everything.
        /// </summary>
        public void Synchronize(string UID, DataRow dr)
        {
            if(m_SeznamSCudly.CurrentDataRow == null)
                dr = null;
            if (dr != null)
            {
                this.m_SeznamSCudly.SetEnableOnMenuItem("ADD", true);
                this.m_SeznamSCudly.SetEnableOnMenuItem("EDIT", true);
                this.m_SeznamSCudly.SetEnableOnMenuItem("DELETE", true);
                this.m_SeznamSCudly.SetEnableOnMenuItem("PRINT", true);
                this.m_SeznamSCudly.SetEnableOnMenuItem("PRINTHISTORY", true);

                //nelze editovat streno zaznam
                if (Convert.ToBoolean(m_SeznamSCudly.CurrentDataRow["storno"].ToString()) == true)
                    this.m_SeznamSCudly.SetEnableOnMenuItem("EDIT", false);

                //nelze oprav zaznam v DPH zarazeny do vypoctu DPH
                if (m_SeznamSCudly.CurrentDataRow["cFaDPHVypocetPol_id"] != DBNull.Value)
                    this.m_SeznamSCudly.SetEnableOnMenuItem("EDIT", false);

                //zda neni na zaznamu EDuzp (SCP) nebo ZFPlneni (DZK)

                if (!m_SeznamSCudly.CurrentDataRow["cObject_Name_Zdroj"].ToString().Equals("cFaPrijatyDokladSamovymereniDPH", StringComparison.OrdinalIgnoreCase))
                {
                    //zda je preneseno cislo faktury
                    if (m_SeznamSCudly.CurrentDataRow["cObject_id_Zdroj"] != DBNull.Value)
                    {
                        //zanec jiz ZF DPH zaundan neni mozno zaznam opravit v rozdil muze naprace
                        if (Decimal.Parse(m_SeznamSCudly.CurrentDataRow["rozdilZaloh"].ToString()) == 0)
                            this.m_SeznamSCudly.SetEnableOnMenuItem("EDIT", false);
                    }
                }
                else
                {
                    // A row sourced from the self-assessment object disables ADD instead.
                    this.m_SeznamSCudly.SetEnableOnMenuItem("ADD", false);
                }
                // The close item follows the parent agenda's current row: enabled while its
                // evidenceDPH is false, disabled once it is true. The direct cast requires that
                // column to hold a boolean, not DBNull.
                if (!(bool)((ISeznamSCudlySeVsemaVlastnostma)NadAgenda.Seznam).CurrentDataRow["evidenceDPH"])
                    this.m_SeznamSCudly.SetEnableOnMenuItem("UZAVRIT_DPH", true);
                else
                    this.m_SeznamSCudly.SetEnableOnMenuItem("UZAVRIT_DPH", false);
            }
            else
            {
                this.m_SeznamSCudly.SetEnableOnMenuItem("ADD", true);
                this.m_SeznamSCudly.SetEnableOnMenuItem("EDIT", false);
                this.m_SeznamSCudly.SetEnableOnMenuItem("DELETE", false);
                this.m_SeznamSCudly.SetEnableOnMenuItem("UZAVRIT_DPH", false);
                this.m_SeznamSCudly.SetEnableOnMenuItem("PRINT", false);
                this.m_SeznamSCudly.SetEnableOnMenuItem("PRINTHISTORY", false);
            }

            //jen pro readonly
            if (ReadOnly)
            {
                this.m_SeznamSCudly.SetEnableOnMenuItem("ADD", false);
                this.m_SeznamSCudly.SetEnableOnMenuItem("EDIT", false);
                this.m_SeznamSCudly.SetEnableOnMenuItem("DELETE", false);
                this.m_SeznamSCudly.SetEnableOnMenuItem("UZAVRIT_DPH", false);
                
            }
        }

        /// <summary>
        /// Before a refresh, recomputes the DataForm from the source document. The query name is
        /// chosen by TypDokladu and stays "" for other types. Nothing is changed unless the query
        /// returns exactly one row.
        /// </summary>
        public void ItemRefreshCriteria_BeforeAction(object sender, System.ComponentModel.CancelEventArgs e)
        {

            string queryName = "";
            switch (_dataForm.TypDokladu)
            {
                case TypDokladu.cFaPrijatyDoklad:
                case TypDokladu.cFaVydanyDoklad:
                    queryName = _dataForm.TypDokladu + "Seznam";
                    break;
                case TypDokladu.cPlatebniKalendar:
                    queryName = "cPlatebniKalendarRadek";
                    break;
                case TypDokladu.cPKDoklad:
                    queryName = "cUtDokladAgenda";
                    break;
                case TypDokladu.cUTInterniDoklad:
                    queryName = "cUTInterniDokladAgenda";
                    break;
            }
            //nacteni nezuctovaneho dokladu
            DataTable d = cBaseDataCommunication.VratTabulkuZSQL(_dataForm.CObject_id.ToString(), queryName, Session.Current.ID);
            if (d.Rows.Count == 1)
            {
                decimal castka = 0;
                decimal dph = 0;
                // For cUTInterniDoklad the base comes from castka and the VAT is forced to 0.
                // Every other type reads castkaBezDph and DPH.
                if (_dataForm.TypDokladu.Equals(TypDokladu.cUTInterniDoklad))
                {
                    castka = Decimal.Parse(d.Rows[0]["castka"].ToString());
                    dph = 0;
                }
                else
                {
                    castka = Decimal.Parse(d.Rows[0]["castkaBezDph"].ToString());
                    dph = Decimal.Parse(d.Rows[0]["DPH"].ToString());
                }
                    //nastaveni id a Doc_name doklade u vazby v evidenci
                if ((!_dataForm.TypDokladu.Equals(TypDokladu.cPlatebniKalendar)) && (!_dataForm.TypDokladu.Equals(TypDokladu.cPKDoklad)) && (!_dataForm.TypDokladu.Equals(TypDokladu.cUTInterniDoklad)))
                {
                    Hashtable ht = new Hashtable();
                    ht.Add("cObject_id", d.Rows[0]["id"].ToString());
                    switch (_dataForm.TypDokladu)
                    {
                        //preneseni ZF
                        case TypDokladu.cFaPrijatyDoklad:
                        case TypDokladu.cFaVydanyDoklad:
                            // Only invoice types add a duzp parameter, taken from datumPlneni and
                            // formatted with the "RRRR.MM.DD" mask.
                            ht.Add("duzp", UserFunction.DateTimeFormat( Convert.ToDateTime(Convert.ToDateTime(d.Rows[0]["datumPlneni"].ToString())), "RRRR.MM.DD")); 
                            break;
                    }
                    ht.Add("cObject_name", _dataForm.TypDokladu.ToString());

                    // Parameters are the source row's id, the optional duzp and the type name. An
                    // empty result leaves the amounts unreduced.
                    DataTable rozdil = cBaseDataCommunication.VratTabulkuZSQL("cEvidenceDPHSpoctiEvidovanouCastkuZaloh", Session.Current.ID, null, ht);
                    //odectu evidovany castky kdyby uz bylo neco v evidenci evidovano
                    if (rozdil.Rows.Count > 0)
                    {
                        castka = castka - Decimal.Parse(rozdil.Rows[0]["castka"].ToString());
                        dph = dph - Decimal.Parse(rozdil.Rows[0]["DPH"].ToString());
                    }

                }
                _dataForm.CastkaZaklad = castka;
                _dataForm.CastkaDPH = dph;


                // Duzp comes from a different date column for each type. Invoices take Typ from
                // the source row, while the other three types get fixed letters. Any type outside
                // the switch keeps its previous Duzp and Typ.
                switch (_dataForm.TypDokladu)
                {
                    case TypDokladu.cFaPrijatyDoklad:
                    case TypDokladu.cFaVydanyDoklad:
                        _dataForm.Duzp = Convert.ToDateTime(d.Rows[0]["datumPlneni"].ToString()); 
                            _dataForm.Typ = d.Rows[0]["typ"].ToString(); 
                        break;
                    case TypDokladu.cPlatebniKalendar:
                        _dataForm.Duzp = Convert.ToDateTime(d.Rows[0]["datumSplatnosti"].ToString());
                        _dataForm.Typ = "K"; 
                        break;
                     case TypDokladu.cPKDoklad:
                        _dataForm.Duzp = Convert.ToDateTime(d.Rows[0]["datumKnihovani"].ToString());
                        _dataForm.Typ="P"; 
                        break;
                    case TypDokladu.cUTInterniDoklad:
                        _dataForm.Duzp = Convert.ToDateTime(d.Rows[0]["datumPorizeni"].ToString());
                        _dataForm.Typ="I"; 
                        break;
                }
            }
        }

        /// <summary>
        /// Returns true when at least one cFaDPHZdroj row exists for this cObject_id with storno 0
        /// and source name cFaPrijatyDokladSamovymereniDPH.
        /// </summary>
        private bool samovymereniExist()
        {
            bool ret = false;
            // The id is embedded in a SQL string literal, so any single quotes in it are doubled
            // first.
            int pocet = CYVETODataCommunication.GetResultRowCountFromDataStore("cFaDPHZdroj", Session.Current.ID, string.Format(" [cObject_id]='{0}' and [storno]=0 and [cObject_Name_Zdroj]='cFaPrijatyDokladSamovymereniDPH' ", DataForm.CObject_id.ToString().Replace("'", "''")), null);
            if (pocet > 0)
                ret = true;
            return ret;
        }
    }
}

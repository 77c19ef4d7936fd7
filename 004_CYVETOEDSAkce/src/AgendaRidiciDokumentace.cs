/*
 * A list screen of control documents for projects, extending AgendaRidiciDokumentaceGen, in which
 * menu items are switched on and off from the fields of the selected row and open forms, print
 * reports or queue an ME30 message. GetMenu sets podAgenda from idObjektu and fills two lists of
 * project-type keys from a SQL table. SynchronizeNonCommonItems reads those lists, so the menu
 * must be built before rows are synchronised. The click handlers share idObjektu as the current
 * project id. They call private checks that query data stores and show a message when a step is
 * refused.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

using CYVETO.CYVETOFramework;

using CYVETO.Sestavy;

using CYVETO.XAMLControls;
using CYVETO.XAMLControls.Agendy;
using System.Linq;
using CYVETO.XAMLControls.Basic;

using CYVETO.WinControls.Report;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework.IAEDataZpravy;


namespace CYVETO.EDS.Akce
{
    public class AgendaRidiciDokumentace : AgendaRidiciDokumentaceGen
    {
        public string VR;
        public string CR;

        private string eProjektUcastnik_id;
        public string EProjektUcastnik_id
        {
            get { return eProjektUcastnik_id; }
            set { eProjektUcastnik_id = value; }
        }

        /// <summary>
        /// Starts as true; the IDefiniceAgendy constructor sets it to false, but GetMenu recomputes
        /// it from idObjektu, so the constructor value only lasts until the menu is built. When
        /// false, GetMenu places the fixed item set and the approval-date handler overwrites
        /// idObjektu from the selected row.
        /// </summary>
        public bool podAgenda = true;

        /// <summary>
        /// Project id read by the ex-ante, ex-post and final evaluation handlers and by the balance
        /// checks. It is empty unless a caller sets IdObjektu or the top-level approval-date
        /// handler fills it.
        /// </summary>
        private string idObjektu = "";
        public string IdObjektu
        {
            get { return idObjektu; }
            set { idObjektu = value; }
        }

        /// <summary>
        /// Type codes compared by projektVyhodnoceni and placed in the IN list of the final
        /// evaluation query; both uses must stay in step.
        /// </summary>
        private string _EA8 = "EA8";
        private string _EP8 = "EP8";

        /// <summary>
        /// Keys of eKodyTypuProjektu_ID_pred for rows whose dotace is "A" or "P". GetMenu only adds
        /// to these lists and never clears them; duplicates are skipped, so building the menu again
        /// cannot add the same key twice.
        /// </summary>
        private List<string> _list_dotaceA = new List<string>();
        private List<string> _list_dotaceP = new List<string>();

        /// <summary>
        /// Constructor used for the top-level agenda; it marks the instance as not a sub-agenda.
        /// </summary>
        public AgendaRidiciDokumentace(IDefiniceAgendy agenda)
            : base(agenda)
        {
            this.podAgenda = false;
        }

        /// <summary>
        /// Constructor used when the agenda is nested under another agenda; podAgenda keeps its
        /// default of true.
        /// </summary>
        public AgendaRidiciDokumentace(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou) :
            base(nadAgenda, addp, IDAgendy,
              idForXML, nadpisNadAgendou)
        {

        }

        /// <summary>
        /// Zobrazit stav text místo čísla
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<string, string> GetColumnMapping()
        {
            // Dictionary.Add throws if the base mapping already holds this key, so the base class
            // must not map stavRidiciDokumentaceLong itself.
            var dict = base.GetColumnMapping();
            dict.Add("stavRidiciDokumentaceLong", "Stav");
            return dict;
        }

        protected override void SetSQLColumnMapping()
        {
            // Links the displayed text column to the stored status code column
            // stavRidiciDokumentace.
            base.SetSQLColumnMappingGrid("stavRidiciDokumentaceLong", "stavRidiciDokumentace");
        }

        protected override void SetFilterTypeMapping()
        {
            // Filtering the text column offers a drop-down built from isp_eRidiciDokumentace and
            // stavRidiciDokumentace, and the next line points the filter at the code column, so a
            // chosen value is matched against stored codes rather than display text.
            base.SetFilterTypeMappingGrid("stavRidiciDokumentaceLong",
                  new DropDownSeznam("isp_eRidiciDokumentace", "stavRidiciDokumentace"));
            base.GridProZobrazeniDat.SetFilterColumnMapping("stavRidiciDokumentaceLong", "stavRidiciDokumentace");
        }

        /// <summary>
        /// Přenese dodatečné parametry do seznamu
        /// </summary>
        /// <returns></returns>
        protected override System.Collections.Hashtable GetAdditionalParams()
        {
            System.Collections.Hashtable ht = new System.Collections.Hashtable();

            // Defaults to "E" and becomes "S" when the application identifier is SFZ; the
            // hashtable returned below holds only this one key.
            string _projektEDS = "E";
            if (CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.SFZ)
            {
                _projektEDS = "S";
            }
            ht.Add("projektEDS", _projektEDS);

            if (CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.SFZ)
            {
                _projektEDS = "S";
            }
            return ht;
        }

        /// <summary>
        /// Seznamu se přiřadí grid Požavek na rezervaci
        /// </summary>
        /// <returns></returns>
        protected override frmGridSeznam getisp_eRidiciDokumentaceRezervaceDetailTab()
        {
            frmGridSeznam seznamRezervace = base.getisp_eRidiciDokumentaceRezervaceDetailTab();
            // Only these two date columns of the reservation detail grid are given the long
            // date-time format.
            seznamRezervace.LongDateTimeColumns = new string[] { "datumOdpoved", "datumUkonceni" };
            return seznamRezervace;
        }

        protected override CYVETOObecneMenu GetMenu()
        {
            // A non-empty idObjektu makes this a sub-agenda; with idObjektu "" podAgenda becomes
            // false and the fixed item set is used below.
            podAgenda = !string.IsNullOrEmpty(idObjektu);

            CYVETOObecneMenu cyveto;
            string key;
            // Rows with dotace 'K' are excluded by the SQL condition. Each remaining row with a
            // non-empty predecessor key is sorted by its upper-cased dotace: "a" or "A" goes to
            // the A list, "p" or "P" to the P list, and any other value is ignored.
            DataTable dt = cBaseDataCommunication.VratTabulkuZSQL("_eKodyTypuProjektuVazbaDD", Session.Current.ID, " T.dotace <> 'K' ");
            foreach (var row in dt.Rows.Cast<DataRow>())
            {
                key = row["eKodyTypuProjektu_ID_pred"].ToString();
                if (!string.IsNullOrEmpty(key))
                {
                    switch (row["dotace"].ToString().ToUpper())
                    {
                        case "A":
                            if (!_list_dotaceA.Contains(key))
                                _list_dotaceA.Add(key);
                            break;
                        case "P":
                            if (!_list_dotaceP.Contains(key))
                                _list_dotaceP.Add(key);
                            break;
                    }
                }
            }

            {
                cyveto = base.GetMenu();

                // Only the top-level agenda replaces the base items with this fixed set of eight;
                // a sub-agenda keeps whatever base.GetMenu returned.
                if (!this.podAgenda)
                {
                    cyveto.SetItems(new AvSeznamMenu.Item[] {
                    this.itemVyplnitCisloJednaci,
                    this.itemVyplnitCisloMF,
                    this.itemVyplnitDatumSchvaleni,
                    this.itemVyplnitDatumMF,
                    this.itemTiskDokumentu,
                    cyveto.ItemPrint,
                    cyveto.ItemRefresh,
                    cyveto.ItemRefreshCriteria,
                    });
                }

                return cyveto;
            }
        }
        /// <summary>
        /// Runs for the selected row; when dr is null no menu item is changed at all.
        /// </summary>
        protected override void SynchronizeNonCommonItems(string UID, DataRow dr)
        {
            if (dr != null)
            {
                Boolean jePELVITEC = CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.SFZ;

                if (dr != null)
                {
                    // Both columns must hold non-null booleans, because Field<bool> cannot convert
                    // DBNull and would throw.
                    bool posledniRD = dr.Field<bool>("posledniRD");
                    bool integraceEkis = dr.Field<bool>("integraceEkis");

                    bool moznoSmazat = true;
                    bool moznoEditovat = true;
                    // Status restrictions apply only to the last document of a project with EKIS
                    // integration; in every other case deleting and editing stay allowed. For
                    // example, status "Z" forbids editing but keeps delete allowed, "I" forbids
                    // only delete, and an unlisted code forbids nothing.
                    if (posledniRD)
                    {
                        if (integraceEkis)
                        {
                            switch (dr["stavRidiciDokumentace"].ToString())
                            {
                                case "N":
                                    {
                                        moznoSmazat = true;
                                        moznoEditovat = false;
                                        break;
                                    }
                                case "O":
                                    {
                                        moznoSmazat = false;
                                        moznoEditovat = false;
                                        break;
                                    }
                                case "Z":
                                    {
                                        moznoEditovat = false;
                                        break;
                                    }
                                case "I":
                                    {
                                        moznoSmazat = false;
                                        break;
                                    }
                            }
                        }
                    }

                    // A DBNull field gives an empty string through ToString, so a missing date or
                    // number counts as not filled in.
                    bool vybranProjektBezSchvaleni = string.IsNullOrEmpty(dr["datumSchvaleni"].ToString());
                    bool bezCJ = string.IsNullOrEmpty(dr["cisloJednaci"].ToString());

                    bool projekVyhodnoceni = false;

                    // True for project type codes EA8 or EP8; used at the end to switch off the
                    // three document-creating items.
                    projekVyhodnoceni = this.projektVyhodnoceni(dr["kodTypProjektu_Projekt"].ToString());

                    string _eKodyTypuProjektu_id_projekt = dr["eKodyTypuProjektu_id_projekt"].ToString();


                    bool _individualni = dr["individualni"].ToString().Equals("A", StringComparison.OrdinalIgnoreCase);
                    bool vybranProjektBezSchvaleniMF = string.IsNullOrEmpty(dr["datumSchvaleniMF"].ToString());
                    bool bezCJMF = string.IsNullOrEmpty(dr["cisloMF"].ToString());


                    SetEnableOnMenuItem(CYVETOMenu.ItemPrint, true);
                    SetEnableOnMenuItem(itemTiskDokumentu, true);

                    // Delete needs both an unapproved document and a status that allows deleting.
                    SetEnableOnMenuItem(CYVETOMenu.ItemDelete, vybranProjektBezSchvaleni && moznoSmazat);

                    // Ex-ante is enabled on list A and ex-post on list P, both filled in GetMenu.
                    SetEnableOnMenuItem(itemRD_EX_ANTE, _list_dotaceA.Contains(_eKodyTypuProjektu_id_projekt));
                    SetEnableOnMenuItem(itemRD_EX_POST, _list_dotaceP.Contains(_eKodyTypuProjektu_id_projekt));

                    // A reservation request can be made only with EKIS integration and status "N".
                    SetEnableOnMenuItem(menuItemPozadavekNaRezervaci, integraceEkis && dr["stavRidiciDokumentace"].ToString() == "N");

                    // For individual projects the approval date also needs the MF number and MF
                    // date. Example: cisloJednaci, cisloMF and datumSchvaleniMF filled,
                    // datumSchvaleni empty and editing allowed gives an enabled approval date;
                    // with datumSchvaleniMF empty it stays disabled. Non-individual projects need
                    // only cisloJednaci and never get the MF items.
                    if (_individualni)
                    {
                        SetEnableOnMenuItem(itemVyplnitCisloJednaci, vybranProjektBezSchvaleni);
                        SetEnableOnMenuItem(itemVyplnitDatumSchvaleni, !bezCJ && !bezCJMF && !vybranProjektBezSchvaleniMF && vybranProjektBezSchvaleni && moznoEditovat);

                        SetEnableOnMenuItem(itemVyplnitCisloMF, vybranProjektBezSchvaleniMF);
                        SetEnableOnMenuItem(itemVyplnitDatumMF, !bezCJMF && vybranProjektBezSchvaleniMF);
                    }
                    else
                    {
                        SetEnableOnMenuItem(itemVyplnitCisloJednaci, vybranProjektBezSchvaleni);
                        SetEnableOnMenuItem(itemVyplnitDatumSchvaleni, !bezCJ && vybranProjektBezSchvaleni && moznoEditovat);

                        SetEnableOnMenuItem(itemVyplnitCisloMF, false);
                        SetEnableOnMenuItem(itemVyplnitDatumMF, false);
                    }

                    // Runs after the list-based enabling, so for EA8 or EP8 rows it overrides it
                    // and no new document can be started.
                    if (projekVyhodnoceni == true)
                    {
                        SetEnableOnMenuItem(itemRD_EX_ANTE, false);
                        SetEnableOnMenuItem(itemRD_EX_POST, false);
                        SetEnableOnMenuItem(itemRD_Zaverecne_vyhodnoceni, false);
                    }
                }
                else
                {
                    SetEnableOnMenuItem(itemVyplnitCisloJednaci, false);
                    SetEnableOnMenuItem(itemVyplnitDatumSchvaleni, false);

                    SetEnableOnMenuItem(CYVETOMenu.ItemPrint, false);
                    SetEnableOnMenuItem(itemTiskDokumentu, false);

                    SetEnableOnMenuItem(CYVETOMenu.ItemDelete, false);
                }

                // Placed last so that under SFZ ex-post stays disabled whatever the earlier steps
                // decided.
                if (jePELVITEC)
                {
                    SetEnableOnMenuItem(itemRD_EX_POST, false);
                }
            }
        }
        /// <summary>
        /// Vtvoří ex = ante řídící dokumentaci
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void itemRD_EX_ANTE_OnItemClick(object sender, CancelEventArgs e)
        {
            // The base handler runs first, then addRidiciDokumentaci checks for idObjektu whether
            // another document may be issued.
            base.itemRD_EX_ANTE_OnItemClick(sender, e);
            addRidiciDokumentaci("A");
        }

        /// <summary>
        /// Vytvoří ex - post řídící dokumentaci
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void itemRD_EX_POST_OnItemClick(object sender, CancelEventArgs e)
        {
            base.itemRD_EX_POST_OnItemClick(sender, e);
            addRidiciDokumentaci("P");
        }

        /// <summary>
        /// Vyhodnotí schválená rídící dokumentace
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void itemRD_Zaverecne_vyhodnoceni_OnItemClick(object sender, CancelEventArgs e)
        {
            base.itemRD_Zaverecne_vyhodnoceni_OnItemClick(sender, e);
       
            string moznoZadat = "";
            // Final evaluation is checked only when the last document of the project allows
            // another one; the type and balance checks in moznoSpustitZaverecneVyhodnoceni show
            // their own messages.
            if (moznoZadatDalsiRidiciDokumentaci(idObjektu, ref moznoZadat))
            {
                string _EKodyTypuProjektu_ID_ZV = "";
                moznoSpustitZaverecneVyhodnoceni(idObjektu, ref _EKodyTypuProjektu_ID_ZV);
            }
        }

        protected override void itemTiskDokumentu_OnItemClick(object sender, CancelEventArgs e)
        {
            base.itemTiskDokumentu_OnItemClick(sender, e);
            // CurrentRowNumber is -1 when no row is selected, and nothing is printed then.
            if (this.gridProZobrazeniDat.CurrentRowNumber > -1)
            {
                DataSet ds = null;
                bool vyhodnoceni = true;

                string kodTypuProjektu = this.gridProZobrazeniDat.CurrentDataRow["kodTypProjektu"].ToString();
                string _eProjekt_id = this.gridProZobrazeniDat.CurrentDataRow["eProjekt_id"].ToString();

                Hashtable parametry = new Hashtable();
                parametry.Add("idObjektu", this.gridProZobrazeniDat.CurrentDataRow["id"].ToString());

                // The row's type code picks both the data source and the report: EA8 or EP8 uses
                // the evaluation query and RD_Hodnoceni.rpt, any other code uses the query and
                // report without evaluation. The report is always requested with nahled false.
                if (projektVyhodnoceni(kodTypuProjektu))
                {
                    ds = cBaseDataCommunication.VratDataSetZSQL("_eRidiciDokumentaceTiskHodnoceniRPT", Session.Current.ID, null, parametry);
                    vyhodnoceni = true;
                }
                else
                {
                    ds = cBaseDataCommunication.VratDataSetZSQL("_eRidiciDokumentaceTiskBezHodnoceniRPT", Session.Current.ID, null, parametry);
                    vyhodnoceni = false;
                }

                tiskDokumentu(ds, false, vyhodnoceni);
            }
        }

        /// <summary>
        /// Vyplní čislo jednací na zevloucnich projektech
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void itemVyplnitCisloJednaci_OnItemClick(object sender, CancelEventArgs e)
        {
            base.itemVyplnitCisloJednaci_OnItemClick(sender, e);
            if (this.gridProZobrazeniDat.CurrentRowNumber > -1)
            {
                // The form receives this agenda and the grid as its refresh object, and is loaded
                // with the selected row's id and data.
                frmRidiciDokumentaceCisloJednaci frm = new frmRidiciDokumentaceCisloJednaci(this);

                frm.ItemType = MenuItemType.Edit;
                frm.RefreshObject = gridProZobrazeniDat;
                frm.Nacti(gridProZobrazeniDat.CurrentDataRow["id"].ToString(),
                    gridProZobrazeniDat.CurrentDataRow);

                frm.ShowAsForm(this);
            }
        }
        /// <summary>
        /// vyplní číslo jednací MF (pouze pro individualni)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void itemVyplnitCisloMF_OnItemClick(object sender, CancelEventArgs e)
        {
            base.itemVyplnitCisloMF_OnItemClick(sender, e);
            if (this.gridProZobrazeniDat.CurrentRowNumber > -1)
            {
                // Checks run in order: individual flag first, then an MF consent id. The enabling
                // in SynchronizeNonCommonItems does not look at the consent id, so an enabled item
                // can still end in the consent message.
                if (this.gridProZobrazeniDat.CurrentDataRow["individualni"].ToString().Equals("A", StringComparison.OrdinalIgnoreCase))
                {
                    if (!string.IsNullOrEmpty(gridProZobrazeniDat.CurrentDataRow["eRidiciDokumentaceSouhlasMF_id"].ToString()))
                    {
                        frmRidiciDokumentaceCisloMF frm = new frmRidiciDokumentaceCisloMF(this);
                        frm.ItemType = MenuItemType.Edit;
                        frm.RefreshObject = gridProZobrazeniDat;
                        frm.Nacti(gridProZobrazeniDat.CurrentDataRow["id"].ToString(),
                            gridProZobrazeniDat.CurrentDataRow);

                        frm.ShowAsForm(this);
                    }
                    else
                    {
                        AvMessageBox.Show("Tato řídící dokumentace nemá vyplněný souhlas MF.");
                    }
                }
                else
                {
                    AvMessageBox.Show("Tento projekt není individuální.");
                }
            }
        }
        /// <summary>
        /// vyplní datum MF  (pouze pro individualni)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void itemVyplnitDatumMF_OnItemClick(object sender, CancelEventArgs e)
        {
            base.itemVyplnitDatumMF_OnItemClick(sender, e);
            if (this.gridProZobrazeniDat.CurrentRowNumber > -1)
            {
                if (this.gridProZobrazeniDat.CurrentDataRow["individualni"].ToString().Equals("A", StringComparison.OrdinalIgnoreCase))
                {
                    if (!string.IsNullOrEmpty(gridProZobrazeniDat.CurrentDataRow["eRidiciDokumentaceSouhlasMF_id"].ToString()))
                    {
                        frmRidiciDokumentaceDatumMF frm = new frmRidiciDokumentaceDatumMF(this);
                        // Unlike the MF number form, this one is loaded from the row alone,
                        // without ItemType or a refresh object.
                        frm.Nacti(gridProZobrazeniDat.CurrentDataRow);
                        frm.ShowAsForm(this);
                    }
                    else
                    {
                        AvMessageBox.Show("Tato řídící dokumentace nemá vyplněný souhlas MF.");
                    }
                }
                else
                {
                    AvMessageBox.Show("Tento projekt není individuální.");
                }
            }
        }
        /// <summary>
        /// Vyplní datum schválení
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void itemVyplnitDatumSchvaleni_OnItemClick(object sender, CancelEventArgs e)
        {
            base.itemVyplnitDatumSchvaleni_OnItemClick(sender, e);
            if (this.gridProZobrazeniDat.CurrentRowNumber > -1)
            {
                // In the top-level agenda idObjektu is overwritten with the selected row's
                // project, and it keeps that value for later handlers that read idObjektu.
                if (!podAgenda)
                {
                    idObjektu = this.gridProZobrazeniDat.CurrentDataRow["eProjekt_id"].ToString();
                }

                // Approval is allowed when a type link exists from the project type to the
                // document type, or when both types are the same.
                if (moznoVyplnitDatumSchvaleni(this.gridProZobrazeniDat.CurrentDataRow["eProjekt_id"].ToString(),
                    this.gridProZobrazeniDat.CurrentDataRow["eKodyTypuProjektu_id"].ToString()))
                {
                    // The form receives only this agenda, so it relies on the agenda's state,
                    // including idObjektu set above.
                    frmRidiciDokumentaceDatumHodnoceni frm =
                        new frmRidiciDokumentaceDatumHodnoceni(this);
                    frm.ShowAsForm(this);
                }
                else
                {
                    AvMessageBox.Show(
                        string.Format("Pro tento projekt nelze schválit řídící dokumentaci typu {0}."
                        , this.gridProZobrazeniDat.CurrentDataRow["kodTypProjektu"].ToString()));
                }
            }
        }
        /// <summary>
        /// Vyvoleá okno s požadavkem rezepvace
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void menuItemPozadavekNaRezervaci_OnItemClick(object sender, CancelEventArgs e)
        {
            // Nothing happens when no row is selected.
            if (base.GridProZobrazeniDat.CurrentDataRow != null)
            {
                // For status "E" the existing ME30 message of this document is deleted before a
                // new one is created.
                if (base.GridProZobrazeniDat.CurrentDataRow["stavRidiciDokumentace"].ToString() == "E")
                {
                    CYVETO.LanbeVan.IAEIntegraceAvisEDS.cIAEDataHashSingle_Proxy.DeleteZpravaME30(Session.Current.ID,
                                base.GridProZobrazeniDat.CurrentDataRow["id"].ToString());
                }

                // The wait window is closed in finally, so it also disappears when creating the
                // message throws.
                var cekaciOkno = CYVETOAplication.CekaciOkno.NahodOkno("Probíhá vytvoření požadavku na rezervaci prostředků SR.");
                try
                {
                    var parametry = new Dictionary<Params, object>();
                    parametry.Add(Params.eRidiciDokumentace_id, base.GridProZobrazeniDat.CurrentDataRow["id"].ToString());
                    CYVETO.CYVETOFramework.SpolecneZmeny.GetIAEUtils(Session.Current.ID).VytvoritZpravyKod(Session.Current.ID,
                        "ME30",
                        parametry);
                }
                finally
                {
                    CYVETOAplication.CekaciOkno.ShodOkno(cekaciOkno);
                }
            }
        }
        #region funkce
        private bool moznoVyplnitDatumSchvaleni(string _eProjekt_id, string _kodyTypuProjektu_id_RD)
        {
            bool vyhodnoceniRD = false;

            // Single quotes are doubled so that the ids stay inside the SQL string literals, e.g.
            // O'B becomes O''B; a null document type becomes an empty string. The project is
            // loaded twice in this method, once here and once for the equality test below.
            string podminka = string.Format(
                " HL.[eKodyTypuProjektu_ID_pred] = '{0}' and HL.[eKodyTypuProjektu_ID_post] = '{1}'"
                , VratEKodyTypuProjektu_id(_eProjekt_id).Replace("'", "''")
                , (_kodyTypuProjektu_id_RD ?? "").Replace("'", "''"));

            // Any matching link row from the project's type to the document's type allows
            // approval.
            if (CYVETODataCommunication.GetResultRowCountFromDataStore("_eKodyTypuProjektuVazba",
                Session.Current.ID, podminka, null) > 0)
            {
                vyhodnoceniRD = true;
            }

            // A document of the project's own type may also be approved.
            if (VratEKodyTypuProjektu_id(_eProjekt_id) == _kodyTypuProjektu_id_RD) vyhodnoceniRD = true;

            return vyhodnoceniRD;
        }

        /// <summary>
        /// Exact, case-sensitive comparison with the two codes; null or any other value gives
        /// false.
        /// </summary>
        public bool projektVyhodnoceni(string typProjektu)
        {
            bool vyhodnoceni = false;
            if (typProjektu == _EA8
                || typProjektu == _EP8)
            {
                vyhodnoceni = true;
            }
            return vyhodnoceni;
        }

        private bool moznoSpustitZaverecneVyhodnoceni(string _eProjekt_id, ref string _eKodyTypuProjektu_id_ZV)
        {
            bool vyhodnoceniRD = false;

            // Looks for a link from the project's type to a successor type whose code is EA8 or
            // EP8; the first match's successor id is returned through the ref parameter.
            string podminka = string.Format(@" HL.[eKodyTypuProjektu_ID_pred] = '{0}' and KTPPOST.[kodTypProjektu] in ('{1}', '{2}')"
                , VratEKodyTypuProjektu_id(_eProjekt_id).Replace("'", "''"), this._EA8, this._EP8);

            DataTable dt = cBaseDataCommunication.VratTabulkuZSQL("_eKodyTypuProjektuVazbaAgenda", Session.Current.ID, podminka, null);

            if (dt.Rows.Count > 0)
            {
                vyhodnoceniRD = true;
                _eKodyTypuProjektu_id_ZV = dt.Rows[0]["eKodyTypuProjektu_ID_post"].ToString();
            }
            else
            {
                AvMessageBox.Show("Pro vydání závěrečného vyhodnocení není projekt v požadovaném typu.");
            }

            // Both balance checks take their project id from idObjektu, not from the _eProjekt_id
            // argument.
            Hashtable ht = new Hashtable();
            ht.Add("eProjekt_id", idObjektu);

            if (vyhodnoceniRD == true)
            {
                // Any row returned blocks the final evaluation, and the message shows the year
                // from the first row.
                DataTable dt2 = cBaseDataCommunication.VratTabulkuZSQL("_eBilanceRokyRD_ZaverecneVyhodnoceni", Session.Current.ID, null, ht);
                if (dt2.Rows.Count > 0)
                {
                    vyhodnoceniRD = false;
                    AvMessageBox.Show(string.Format("V bilanci máte vyplněné částky pro rok {0} a výše.", dt2.Rows[0]["rokPorovnani"].ToString()));
                }
            }

            if (vyhodnoceniRD == true)
            {
                // Any row returned asks the user to confirm with No as the default button; only
                // Yes keeps the result true.
                DataTable dt3 = cBaseDataCommunication.VratTabulkuZSQL("_eBilanceSkutecnostProjektu_ZaverecneVyhodnoceni", Session.Current.ID, null, ht);
                if (dt3.Rows.Count > 0)
                {
                    vyhodnoceniRD = AvMessageBox.Show(
                            "Ve finanční bilanci je celková skutečnost projektu s nulovými hodnotami." +
                            "\r\n\r\nI přesto si přejete pokračovat?", "Varování",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button2) == DialogResult.Yes;
                }
            }

            return vyhodnoceniRD;
        }

        /// <summary>
        /// Builds a portrait report definition without filter or sort for the current session, user
        /// and machine; the vyhodnoceni flag picks the report file and nahled is passed to the
        /// report as formula field "A" or "N".
        /// </summary>
        public void tiskDokumentu(DataSet ds, bool nahled, bool vyhodnoceni)
        {
            DefiniceSestavy definice = new DefiniceSestavy(Session.Current.ID,
               Session.Current.CUzivatel_id,
               System.Environment.MachineName);

            definice.HaveFilter = false;
            definice.HaveSort = false;
            definice.HaveReport = true;
            definice.GeneralTemplate = false;
            definice.ReportPaperOrientation = ReportUtility.ReportPaperOrientations.Portrait;
            definice.PathRpt = vyhodnoceni ? @"EDS\Formulare\RD_Hodnoceni.rpt" : @"EDS\Formulare\RD_BezHodnoceni.rpt";

            Hashtable ht = new Hashtable();
            ht.Add("nahled", nahled ? "A" : "N");

            definice.FormulaFields = ht;

            ShowReport.ReportGrid(this, definice, ds, null);
        }

        public string VratEKodyTypuProjektu_id(string _eProjekt_id)
        {
            // Loads the project through ClientLoad and returns its type id as text; the result is
            // cast to cProjekt, so the call must return that type.
            cProjekt cp = new cProjekt(Session.Current.ID);
            cp = (cProjekt)cp.ClientLoad(_eProjekt_id);

            return cp.EKodyTypuProjektu_id.ToString();
        }

        /// <summary>
        /// Any exception raised by the check is reported through CYVETOErrors.UserErrors instead of
        /// reaching the menu click.
        /// </summary>
        private void addRidiciDokumentaci(string _dotace)
        {
            try
            {
                string moznoZadat = "";

                moznoZadatDalsiRidiciDokumentaci(idObjektu, ref moznoZadat);
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        /// <summary>
        /// With no previous document the result is true and the ref id is left unchanged. When the
        /// last document has platnyProVyhodnoceni true, the result is true and its id is returned.
        /// Otherwise the result is false and the user is told the previous document is not
        /// approved.
        /// </summary>
        private bool moznoZadatDalsiRidiciDokumentaci(string _eProjekt_id, ref string _eRidiciDokumentace_id)
        {
            bool szr = false;

            Hashtable ht = new Hashtable();
            ht.Add("eProjekt_ID", _eProjekt_id);

            DataTable dt = cBaseDataCommunication.VratTabulkuZSQL("_eRidiciDokumentacePosledni", Session.Current.ID, null, ht);

            if (dt.Rows.Count > 0)
            {
                if (Convert.ToBoolean(dt.Rows[0]["platnyProVyhodnoceni"]))
                {
                    szr = true;
                    _eRidiciDokumentace_id = dt.Rows[0]["id"].ToString();
                }
            }
            else
            {
                szr = true;
            }

            if (szr == false)
            {
                AvMessageBox.Show("Nelze vydat další řídící dokument, pokud není předešlý schválen.");
            }

            return szr;
        }
        #endregion funkce
        /// <summary>
        /// Passes the flag on to the base class; podAgenda keeps its default of true.
        /// </summary>
        public AgendaRidiciDokumentace(NoInitializeEnum ee)
            : base(ee)
        {

        }
    }
}

/*
 * Defines the list agenda for PVS projects. Its main list is queried with a flag limiting it to
 * valid records. Adding a record opens frmProjektPvsNovy, which is given the list so it can
 * refresh it after saving. The detail area gets a tab with a second grid that shows only the
 * invalid records, using the same column mapping as the main list. Any error from adding a record
 * goes to CYVETOErrors.UserErrors rather than propagating.
 */
using System;
using System.Collections;
using System.Linq;
using System.ServiceModel;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETOErrors = CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors;
using CYVETO.SpolCiselniky.EDS;
using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.Agendy;
using System.ComponentModel;
namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Definuje editační agendu projekt PVS
    /// </summary>
    public class AgendaProjektPvs : AgendaProjektPvsGen
    {
        #region Creators
        public AgendaProjektPvs(IDefiniceAgendy agenda) : base(agenda)
        {
        }

        #endregion

        #region Protected Overridden Methods

        /// <summary>
        /// Returns a new table on each call, holding the single flag pouzePlatne set to true; it is
        /// sent as extra parameters for the main list's data.
        /// </summary>
        protected override Hashtable GetAdditionalParams()
        {
            Hashtable ht = new Hashtable();
            ht.Add("pouzePlatne", true);
            return ht;
        }

        /// <summary>
        /// Runs the base handler before opening the form; an exception from either step is reported
        /// with the current session ID and login name.
        /// </summary>
        protected override void menuPridat_OnItemClick(object sender, CancelEventArgs e)
        {
            try
            {
                base.menuPridat_OnItemClick(sender, e);
                frmProjektPvsNovy form = new frmProjektPvsNovy(this);
                form.NadpisNadForm = this.Label + " - zadání nového";
                // Gives the form this agenda's list so it can call RefreshDataset after a
                // successful save.
                form.RefreshObject = Seznam;
                form.ShowAsForm(this);
            }
            catch (Exception exception)
            {
                CYVETOErrors.UserErrors(exception, Session.Current.ID, Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Určuje metody pro vytvoření detailních form
        /// </summary>
        /// <returns>Vrací objekt tabulkové podskupiny pro detailní formu agendy</returns>
        public override object SestavDetailX()
        {
            CYVETO.XAMLControls.Agendy.CYVETODetailTabProAgendu agendaDetail = new CYVETO.XAMLControls.Agendy.CYVETODetailTabProAgendu(null);
            // Links the main grid to the detail container before any tab is added to it.
            this.gridProZobrazeniDat.ObjektProSynchronizaci = agendaDetail;
            // agendaDetail was just constructed, so this branch always runs.
            if (agendaDetail != null)
            {
                //Přidá podskupinu s odděleným seznamem neplatných dokladů
                var attributeHT = new Hashtable();
                // This is the opposite of the flag set in GetAdditionalParams, so this tab's grid
                // carries a request for invalid records only.
                attributeHT.Add("pouzeNeplatne", true);
                // Uses the keys and values of the same column mapping as the main list, so both
                // grids show the same columns.
                frmGridSeznam sepifSeznam = new frmGridSeznam("_eProjektPvsAgenda", this.GetColumnMapping().Keys.ToArray<string>(),
                                                              this.GetColumnMapping().Values.ToArray<string>(), false,
                                                              "ikKlic", "ikKlic");
                sepifSeznam.AdditionalParams = attributeHT;
                agendaDetail.AddFormAsTabPage(sepifSeznam, "Neplatné doklady");
            }
            return agendaDetail;
        }

        #endregion

        /// <summary>
        /// Pro dědění
        /// </summary>
        /// <param name="ee">Parametr pro přeskočení inicializace</param>
        public AgendaProjektPvs(NoInitializeEnum ee) : base(ee)
        { }
    }
}

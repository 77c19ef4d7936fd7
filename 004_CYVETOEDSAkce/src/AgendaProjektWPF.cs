/*
 * Builds the project agenda's detail view as a tab container and adds the current year to one grid
 * column caption. SestavDetailX gets its starting detail from SestavDetailXPrapredek, which wraps
 * a PanelZakladniInfoWPF form. It then appends tabs made by the factory methods inherited from
 * AgendaProjektWPFGen. The internal portal field decides which tabs appear: only the value "A"
 * adds the limit, governing-documentation and Přehled čerpání tabs, and the bank tab also depends
 * on the login name. Unlike the parent's SestavDetailX, this override never calls
 * base.SestavDetailX.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls;
using CYVETO.EDS.Base;
using CYVETO.XAMLControls.Agendy;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using System.Windows.Controls;
using System.Xml.XPath;
using CYVETO.Sys;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Agenda pro projekty pro Portál s nahrazením Detailu
    /// </summary>
    public class AgendaProjektWPF : AgendaProjektWPFGen
    {
        /// <summary>
        /// Rozlišení portál/Administrátor
        /// </summary>
        internal string portal = "N";
        
        #region ======= Konstruktory =======

        /// <summary>
        /// KOnstruktor
        /// </summary>
        /// <param name="agenda"></param>



        public AgendaProjektWPF(IDefiniceAgendy agenda)
            : base(agenda)
        {

        }

        /// <summary>
        /// KOnstruktor
        /// </summary>
        /// <param name="ee"></param>
        public AgendaProjektWPF(PraAgenda.NoInitializeEnum ee)
            : base(ee)
        {

        }

        #endregion ======= Konstruktory =======

        #region ========= FieldMapping a volání metody okna editace ========

        /// <summary>
        /// Sestavení mapa sloupců
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<string, string> GetColumnMapping()
        {
            // Starts from the parent's full caption dictionary, so every other caption stays as
            // defined there and only one entry changes below.
            var baseRet = base.GetColumnMapping();

            // Appends the year from caMain.Rok after a space, so "Financováno" becomes
            // "Financováno" followed by the year; the indexer throws KeyNotFoundException if the
            // parent mapping lacks the "financovanoLetos" key.
            baseRet["financovanoLetos"] = String.Format("{0} {1}", baseRet["financovanoLetos"], caMain.Rok.ToString());

            return baseRet;
        }



        #endregion ========= FieldMapping a volání metody okna editace ========

        #region ========= Získání atributů na detail ==========


        #endregion ========= Získání atributů na detail ==========

  
        #region ============= DETAIL AGENDY =============
        /// <summary>
        /// Detail agendy + taby
        /// </summary>
        /// <returns-></returns->
        public override object SestavDetailX()
        {
            // Uses this class's own starting detail instead of base.SestavDetailX; the cast holds
            // because SestavDetailXPrapredek returns either a CYVETODetailTabProAgendu or null.
            CYVETODetailTabProAgendu wpfAgendaDetail = (CYVETODetailTabProAgendu)SestavDetailXPrapredek();

            // Fallback when no detail was produced: only in this branch is the new container
            // assigned to Seznam.ObjektProSynchronizaci, and a detail from SestavDetailXPrapredek
            // is left as it was created.
            if (wpfAgendaDetail == null)
            {
                wpfAgendaDetail = new CYVETODetailTabProAgendu(getProjektDetailTabIdentifikatory());
                this.Seznam.ObjektProSynchronizaci = wpfAgendaDetail;
            }

            // Tabs appear in the order they are added; this indicator grid is a new instance from
            // a second factory call, separate from the one passed to the constructor above.
            wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabIdentifikatory(), "Indikátory");  //Indikátory projektu
            wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabTerminy(), "Termíny");  //Termíny projektu
            wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabParametry(), "Parametry");  //Parametry projektu
            wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabCil(), "Cíl");  //Cíl
            wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabInvesticniBilance(), "Investiční bilance");  //Investiční bilance
            wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabNeinvesticniBilance(), "Neinvestiční bilance");  //Neinvestiční bilance
            wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabSouhrnnaBilance(), "Souhrnná bilance");  //Souhrnná bilance
            // The comparison is exact and case-sensitive, so only "A" counts; the default "N", or
            // any other value, hides the next two tabs.
            if (String.Equals(portal, "A"))
            {
                wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabLimity(), "Limity");  //Limity
                wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabRidiciDokumentace(), "Řídící dokumentace");  //Řídící dokumentace
            }
            wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabUcastnikIdentifikaceOsob(), "Účastník identifikace osob");  //Účastník
            wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabPriloha(), "Příloha");  //Příloha

            // Repeats the same portal check, so Přehled čerpání comes after the attachment tab
            // rather than next to the limits.
            if (String.Equals(portal, "A"))
            {
                wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabPrehledCerpani(), "Přehled čerpání"); //Přehled čerpání
                // The bank tab also requires that the lower-cased login name contains "cyveto"
                // anywhere in it. The check uses the current culture's ToLower.
                if (Session.Current.LoginName.ToString().ToLower().IndexOf("cyveto") != -1)
                 wpfAgendaDetail.AddFormAsTabPage(getProjektDetailTabBankaImportExport(), "Banka Export-import, jen CYVETO účty");  //Banka Export-import, jen CYVETO účty
            }

            return wpfAgendaDetail;
        }


        /// <summary>
        /// Creates the starting detail: a PanelZakladniInfoWPF form is created for this agenda and
        /// wrapped by ExtendPraAgenda.CreateDetail, with the work recorded in
        /// CYVETOOptimalizationLog.
        /// </summary>
        public object SestavDetailXPrapredek()
        {
            Guid guidAction = CYVETOOptimalizationLog.BeginAction(this, "SestavDetailX", string.Format("Sestavování detailu agendy grid"), CYVETOOptimalizationLog.ActionTypeEnum.Init);

            CYVETODetailTabProAgendu agendaDetail = null;
            // SestavujiDetail is true only across the form and detail creation calls and is reset
            // right after them.
            SestavujiDetail = true;
            // Zde vložím svojí podagendu
            IDetailForm detailForm = CYVETO.XAMLControls.Agendy.AvItem.VytvorFormZTypu(this, typeof(PanelZakladniInfoWPF));
            agendaDetail = ExtendPraAgenda.CreateDetail(this, detailForm);
            SestavujiDetail = false;

            // Ends the log action started above, identified by the same Guid.
            CYVETO.Sys.CYVETOOptimalizationLog.EndAction(guidAction, -1, false);

            return agendaDetail;
        }


        #endregion ============= DETAIL AGENDY =============


    }
}

using System.Collections;
using System;
using System.Data;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Agendy;
using CYVETO.Sys;
using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.CYVETOFramework {
		/// <summary>
		/// Výchozí agenda pro výpis dat ve stromu s potřebnou editací. Funkce jsou převzaty z modulové agendy a přizpůsobeny.
		/// </summary>
		public class AgendaTree : AgendaTreeBase {

        #region KONSTRUKTORY

        public AgendaTree(PraAgenda.NoInitializeEnum ee)
          : base(ee) {
        }

        public AgendaTree(IDefiniceAgendy agenda)
          : base(agenda) {
        }

        public AgendaTree(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
          : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou) {
        }

       #endregion KONSTRUKTORY

        #region METODY

        /// <summary>
        /// Metoda, která vytvoří tabpage a v ní formulář starších agend se seznamem. Vše se přidá do detailX.
        /// </summary>
        /// <returns></returns>
        public override object SestavDetailX() {

          Guid gLog = CYVETOOptimalizationLog.BeginAction(this, "SestavDetailX", String.Format("Sestavování detailuX agendy tree"), CYVETOOptimalizationLog.ActionTypeEnum.Activity);
          
          // The flag marks the detail as under construction until the tab is created.
          this.SestavujiDetail = true;

            // Unlike the grid agenda, there is no check for a null form type here; the result goes
            // straight into VytvorFormZTypu.
            IDetailForm frmDetail = AvItem.VytvorFormZTypu(this, this.GetTypeOfEditForm(new GetTypeOfEditFormOrBusinessObjectParams(GetTypeOfEditFormOrBusinessObjectParams.PurposeEnum.SetTypeOfForm, MenuItemType.viewDetails)));

            // nyni vytvoreni TabPage s detailem
            CYVETODetailTabProAgendu detail = ExtendPraAgenda.CreateDetail(this, frmDetail);

            this.SestavujiDetail = false;

            CYVETOOptimalizationLog.EndAction(gLog, -1, false);

            return detail;
        }


        /// <summary>
        /// With no main frame, the menu item is switched through this agenda's own AvMenu using the
        /// agenda ID.
        /// </summary>
        public void SetEnableOnMenuItem(AvItem _menItem, bool _enable)
        {
          if (MainFrame.RefToME != null)
            MainFrame.RefToME.SetEnableOnMenuItem(this, _menItem, _enable);
          else
            this.AvMenu.SetEnableOnMenuItem(ID, _menItem.ID, _enable);
        }

        /// <summary>
        /// virtual, kvuli kompatibilite s predchozi verzi
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="itemType"></param>
        /// <returns></returns>
        public virtual Type GetFormTypeByDataRow(DataRow dr, MenuItemType itemType){
          // Subclasses that open forms for a tree row must override this. The base version always
          // throws.
          throw new Exception("Override metohod AgendaTree.GetFormByDataRow.");
        }

        #region TreeProAgendu

        /// <summary>
        /// Each call returns a new tree control instance.
        /// </summary>
        protected override ITreeViewProAgendu GetTreeProAgendu() {
          return new CYVETO.XAMLControls.Custom.CYVETOTreeViewProAgendu();
        }

        #endregion

        #region GridProAgendu

        #endregion



    #endregion METODY
  }
}

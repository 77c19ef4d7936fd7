/*
 * Edit form that shows one child edit form at a time inside a placeholder grid, and takes the
 * child's type from the agenda tree based on the loaded data row. Detail forms are created by
 * reflection and cached for reuse, while add forms are built anew for each new record. Saving,
 * validation and read-only state are passed on to the current child, so Nacti must have set a
 * child before those calls. AdjustControls attaches the placeholder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Agendy;
using CYVETO.XAMLControls.Basic;
using System.Reflection;

namespace CYVETO.XAMLControls.BasicForms
{
    /// <summary>
    /// Lze použít pro úpravy objektů z blízké hierarchie, jako jsou např. reference.
    /// </summary>
    public class CYVETOFormUlozAPridejMultiType : CYVETOFormUlozAPridej<SmallBaseObject>, IDetailForm
    {
        public CYVETOFormUlozAPridejMultiType(PraAgenda agenda) : base(agenda) { }

        /// <summary>
        /// This form shows no data of its own, so the hooks for buttons, rights, data transfer and
        /// control adjustment do nothing.
        /// </summary>
        protected override void setVisibleButtons()
        {
        }

        protected override void initRights()
        {
        }

        protected override void DataDoFormu()
        {
        }

        protected override void DataZFormu()
        {
        }

        protected override void adjustControlsMDA()
        {
        }


        private CYVETOGrid txtPlaceholder = new CYVETOGrid();
        protected override void AdjustControls()
        {
            base.AdjustControls();
            this.AddChild(txtPlaceholder);
        }

        /// <summary>
        /// Detail forms already created, at most one per exact type; add forms never enter this
        /// list.
        /// </summary>
        List<CYVETOBaseEditForm> formCache = new List<CYVETOBaseEditForm>();

       

        CYVETOBaseEditForm frmCurrentStore;
        CYVETOBaseEditForm frmCurrent
        {
            get
            {
                return frmCurrentStore;
            }
            set
            {
                // Reapplying this form's read-only flag passes it to the newly chosen child
                // through the SetReadOnly override.
                frmCurrentStore = value;
                     SetReadOnly(this.ReadOnly);
            }
        }
    
        public override void Nacti(string uid, DataRow dr)
        {
            foreach (CYVETOBaseEditForm frm in formCache) frm.Visible = false;

            if(!string.IsNullOrEmpty(uid))
            {
                var type = agendaTree.GetFormTypeByDataRow(dr, MenuItemType.DetailForm);
                // A current form that is not cached is an add form from an earlier empty-uid load,
                // so it is taken out of the placeholder before being replaced.
                if (frmCurrent != null && !formCache.Contains(frmCurrent)) txtPlaceholder.Controls.Remove(frmCurrent);
                frmCurrent = null;
                foreach (CYVETOBaseEditForm frm in formCache)
                    if (frm.GetType() == type)
                    {
                        frmCurrent = frm;
                        break;
                    }

                if (frmCurrent == null)
                {
                    frmCurrent = createFormFromType(agendaTree.GetFormTypeByDataRow(dr, MenuItemType.DetailForm));
                    txtPlaceholder.Controls.Add(frmCurrent);                    
                    formCache.Add(frmCurrent);
                }
                
            }
            else
            {
                // A new record gets an add form only when the refresh source is such a tree view;
                // its current row, read through ISeznamProMenu, decides the form type.
                if (RefreshObject is ITreeViewSeVsemaVlastnostma)
                {
                    var dataRow = (RefreshObject as ISeznamProMenu).CurrentDataRow;
                    if (frmCurrent != null && !formCache.Contains(frmCurrent)) txtPlaceholder.Controls.Remove(frmCurrent);
                    frmCurrent = createFormFromType(agendaTree.GetFormTypeByDataRow(dataRow, MenuItemType.AddForm));
                    txtPlaceholder.Controls.Add(frmCurrent);
                }
            }
            frmCurrent.RefreshObject = RefreshObject;
            frmCurrent.Visible = true;
            (frmCurrent as IDetailForm).Nacti(uid, dr);

        }

        /// <summary>
        /// The type needs a public constructor taking a single PraAgenda; the new form gets this
        /// form's agenda.
        /// </summary>
        private CYVETOBaseEditForm createFormFromType(Type type)
        {
            var ctor = type.GetConstructor(new Type[] { typeof(PraAgenda) });
            return ctor.Invoke(new object[] { Agenda }) as CYVETOBaseEditForm;
        }

        private AgendaTree agendaTree
        {
            get
            {
                return Agenda as AgendaTree;
            }
        }

        protected override bool ulozObjektARefreshGridVTryCatch(DataDoFormuPoAkciEnum poAkci)
        {
            return frmCurrent.UlozObjektARefreshGridVTryCatch(poAkci);
        }

        public override bool CheckControl()
        {
            return frmCurrent.CheckControl();
        }

        public override void SetReadOnly(bool readOnly)
        {
            // The child is null before the first Nacti, hence the check.
            if (frmCurrent != null) frmCurrent.SetReadOnly(readOnly);
            base.SetReadOnly(readOnly);
        }
    }
}

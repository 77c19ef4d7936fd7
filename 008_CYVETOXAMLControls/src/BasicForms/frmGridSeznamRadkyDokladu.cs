/*
 * Shows the rows of a document in a grid as a detail form. The constructor takes the row list and
 * the owning document form and places the list in the form's content. A Windows Forms control is
 * wrapped in a host, and a WPF control is added directly. Nacti then asks the document form for
 * the rows of the given record and loads them into the list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Interfaces;

namespace CYVETO.XAMLControls.BasicForms
{
    public class frmGridSeznamRadkyDokladu : CYVETOBaseEditForm, IDetailForm
    {
        protected ISeznamSCudlySeVsemaVlastnostma dataGridSRadky;

        protected IfrmDoklad frmDoklad;

        protected bool sloupceUzBylyVytvoreny = false;

        private Grid visualGrid;

        public frmGridSeznamRadkyDokladu(ISeznamSCudlySeVsemaVlastnostma _grid, IfrmDoklad _frmDoklad)
        {
            dataGridSRadky = _grid;
            frmDoklad = _frmDoklad;
            initFormular();
        }

        private void initFormular()
        {
            if (dataGridSRadky != null)
            {
                visualGrid = new Grid();

                // A Windows Forms list needs a host wrapper to sit in the WPF grid; a list of any
                // other type adds nothing and leaves the grid empty.
                if (dataGridSRadky is System.Windows.Forms.Control)
                {
                    AbsWindowsFormsHost wfh1 = new AbsWindowsFormsHost();
                    wfh1.Child = (System.Windows.Forms.Control)dataGridSRadky;
                    visualGrid.Children.Add(wfh1);
                }
                else if (dataGridSRadky is System.Windows.Controls.Control)
                {
                    visualGrid.Children.Add((System.Windows.Controls.Control)dataGridSRadky);
                }

                this.Content = visualGrid;
            }
        }

        #region IDetailForm

        public void Nacti(string uid, System.Data.DataRow dr)
        {
            try
            {
                // The table is set before the columns are adjusted and the saved options are read,
                // so both act on the new columns. Any error is reported with the current session's
                // ID and login name instead of being thrown.
                dataGridSRadky.SetDataTable(frmDoklad.NactiRadkyProDetail(uid, dr), true);
                dataGridSRadky.UpravSloupce();
                dataGridSRadky.ReadOptionFromXML();
            }
            catch (Exception ex)
            {
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex, CYVETOFramework.Session.Current.ID, CYVETOFramework.Session.Current.LoginName);
            }


        }

        public void NactiDoTextBoxuNewBusiness(object sender, CancelEventArgs e)
        {
        }

        #endregion
    }
}

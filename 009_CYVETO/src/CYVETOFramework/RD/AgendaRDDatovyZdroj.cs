/*
 * Adds the data-source agenda's menu actions: starting a timer for the focused row, exporting the
 * selected rows to a .dz file, and importing such a file. Export and import each open a Win32 file
 * dialog, then a wait window that is closed in a finally block. The server proxy does the actual
 * conversion, keyed by the current session ID.
 */
using System;
using System.Collections;
using System.Linq;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework.RDReports;

namespace CYVETO.CYVETOFramework.RD
{
	public class AgendaRDDatovyZdroj : AgendaRDDatovyZdrojGen
	{
	    public AgendaRDDatovyZdroj(CYVETO.CYVETOFramework.IDefiniceAgendy agenda) : base(agenda)
		{
		}

        /// <summary>
        /// Supplies one extra parameter to the base class: "agenda" set to true.
        /// </summary>
        protected override Hashtable GetAdditionalParams()
        {
            return new Hashtable() { { "agenda", true } };
        }

        protected override void menuItemTimer_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Uses the focused row, not the multi-selection; its "nazev" and "id" columns are
            // passed as text, with an empty string as the last argument.
            ReportsUtils.SpustPodAgenduRDTimer(this, this.GridProZobrazeniDat.CurrentDataRow["nazev"].ToString(), this.GridProZobrazeniDat.CurrentDataRow["id"].ToString(), "");
        }

	    /// <summary>
	    /// Export and import both call this, so both dialogs offer the same *.dz filter and default
	    /// extension.
	    /// </summary>
	    private void initFileDialog(Microsoft.Win32.FileDialog fd)
	    {
	        fd.Filter = "Definice datového zdroje|*.dz";
            fd.DefaultExt = "dz";
	    }

        protected override void menuItemExport_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog fd = new Microsoft.Win32.SaveFileDialog();
            initFileDialog(fd);

            if (fd.ShowDialog() == true)
            {
                string key = CYVETOAplication.Instance.cekaciOkno.NahodOkno(
                    "Export datových zdrojů...");
                try
                {
                    // Only selected rows are exported. Each "id" must parse as a Guid; otherwise
                    // Guid.Parse throws before anything is written, and the finally block still
                    // closes the wait window.
                    DataTable table = this.GridProZobrazeniDat.GetSelectedRows();
                    Guid[] ids = table.Rows.Cast<DataRow>().Select(row => Guid.Parse(row["id"].ToString())).ToArray();

                    string value = cRDDatovyZdrojSingl_Proxy.ExportRDDatovyZdrojs(Session.Current.ID,
                                                                                  ids);

                    // File.WriteAllText replaces any existing file at the chosen path.
                    System.IO.File.WriteAllText(fd.FileName, value);
                }
                finally
                {
                    CYVETOAplication.Instance.cekaciOkno.ShodOkno(key);
                }
            }
        }

        protected override void menuItemImport_OnItemClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            RDProtocol protocol = null;
            Microsoft.Win32.OpenFileDialog fd = new Microsoft.Win32.OpenFileDialog();
            initFileDialog(fd);

            // The wait window opens only once the file dialog is confirmed, as in export.
            if (fd.ShowDialog() == true)
            {
                string key = CYVETOAplication.Instance.cekaciOkno.NahodOkno(
                    "Import datových zdrojů...");
                try
                {
                    string data = System.IO.File.ReadAllText(fd.FileName);
                    protocol = cRDDatovyZdrojSingl_Proxy
                        .ImportRDDatovyZdrojs(Session.Current.ID, data);
                }
                finally
                {
                    // The grid is refreshed even when reading the file or importing throws, so the
                    // list shows what the server holds after the attempt.
                    this.GridProZobrazeniDat.RefreshDataset();
                    CYVETOAplication.Instance.cekaciOkno.ShodOkno(key);
                }
            }
                                                    
            // protocol stays null when the dialog is cancelled or the import throws; otherwise its
            // text is shown in a modal error window.
            if(protocol!= null)
            {
                CYVETOFramework.frmShowError frmShowErr = new 
                    CYVETOFramework.frmShowError(protocol.ToString(), "", CYVETOFramework.Session.Current.ID);
                frmShowErr.ShowDialog();
            }
        }

        public AgendaRDDatovyZdroj(CYVETO.CYVETOFramework.PraAgenda.NoInitializeEnum ee) : base(ee)
        {
        }
    }
}

/*
 * Adds export-only and import-only filters on top of the base row filter. Each setter stores its
 * flag and clears the selected key. If a data view exists, it also reapplies the combined filter
 * at once; otherwise only the flag is stored. VratRowFilter joins the base filter and each active
 * flag with 'and'.
 */
using System.ComponentModel;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.IS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPMigraceDat")]
    public partial class CiselnikRSPMigraceDat : CiselnikRSPMigraceDatGen
    {
        [DefaultValue(false)]
        public bool FiltrJenExport
        {
            set
            {
                if (value != jenExport)
                {
                    jenExport = value;
                    // Clearing Key drops the current selection before the visible rows change.
                    base.Key = "";
                    if (this.CurrentDataView != null)
                        this.CurrentDataView.RowFilter = this.VratRowFilter();
                }
            }
        }
        [DefaultValue(false)]
        public bool FiltrJenImport
        {
            set
            {
                if (value != jenImport)
                {
                    jenImport = value;
                    base.Key = "";
                    if (this.CurrentDataView != null)
                        this.CurrentDataView.RowFilter = this.VratRowFilter();
                }
            }
        }

        public override string VratRowFilter()
        {
            string rowFilter = base.VratRowFilter();

            if (jenExport)
            {
                if (rowFilter != null && rowFilter.Length > 0)
                    rowFilter += " and ";
                // Export rows with kodMigrace 'PD' pass only when prenosWebSluzbou is true; export
                // rows with any other code always pass.
                rowFilter += " druhMigrace='export' and (kodMigrace<>'PD' or (kodMigrace='PD' and prenosWebSluzbou)) ";
            }

            // With both flags set, the filter requires druhMigrace to be both 'export' and
            // 'import', so no row matches.
            if (jenImport)
            {
                if (rowFilter != null && rowFilter.Length > 0)
                    rowFilter += " and ";
                rowFilter += " druhMigrace='import' ";
            }

            return rowFilter;
        }

        private bool jenExport = false;
        private bool jenImport = false;
    }
}

/*
 * Provides a project-code picker for contracts that AdjustControls limits to rows with typSmlouvy
 * 'R'. Two write-only filters, FiltrDodavatel and FiltrCisloSmlouvy, narrow the loaded view
 * further. Each setter acts only on a changed value: it stores the value, clears the selected Key
 * and rebuilds the view's RowFilter through VratRowFilter, which joins the active clauses onto the
 * base filter with " and ".
 */
using System;
using System.ComponentModel;
using CYVETO.XAMLControls;
using CYVETO.SpolCiselniky.GC;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EF
{
    /// <summary>
    /// XAML verze: Číselník pro výběr EF Smlouvy Kódu Projektu.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikEFSmlouvaKodProjektu")]
    public class CiselnikEFSmlouvaKodProjektu : CiselnikEFSmlouvaKodProjektuGen
    {
        private string dodavatel = "";
        private string cisloSmlouvy = "";

        protected override void AdjustControls()
        {
            // Assigns the Where condition rather than adding to it.
            this.Where = " typSmlouvy = 'R' ";
        }

        [DefaultValue("")]
        public string FiltrDodavatel
        {
            set
            {
                if (value != this.dodavatel)
                {
                    this.dodavatel = value;
                    this.Key = "";
                    // The filter is rebuilt only when the new value is non-null and a data view
                    // already exists.
                    if (this.dodavatel != null && this.CurrentDataView != null) 
                        this.CurrentDataView.RowFilter = this.VratRowFilter();
                }
            }
        }

        [DefaultValue("")]
        public string FiltrCisloSmlouvy
        {
            set
            {
                if (value != this.cisloSmlouvy)
                {
                    this.cisloSmlouvy = value;
                    this.Key = "";
                    if (this.cisloSmlouvy != null && this.CurrentDataView != null) 
                        this.CurrentDataView.RowFilter = this.VratRowFilter();
                }
            }
        }

        public override string VratRowFilter()
        {
            // Example: with an empty base, cisloSmlouvy "A'1" and dodavatel "X", the result is "
            // cisloSmlouvy='A''1'  and  dodavatel='X' ". Quotes are doubled so each value stays a
            // single literal, and the concatenation treats a null base as empty.
            string radkovyFiltr = base.VratRowFilter();
            if (!string.IsNullOrEmpty(this.cisloSmlouvy))
            {
                if (radkovyFiltr != null && radkovyFiltr.Length > 0) 
                    radkovyFiltr = radkovyFiltr + " and ";
                radkovyFiltr += " cisloSmlouvy='" + this.cisloSmlouvy.Replace("'", "''") + "' ";
            }
            if (!string.IsNullOrEmpty(this.dodavatel))
            {
                if (radkovyFiltr != null && radkovyFiltr.Length > 0) 
                    radkovyFiltr = radkovyFiltr + " and ";
                radkovyFiltr += " dodavatel='" + this.dodavatel.Replace("'", "''") + "' ";
            }
            return radkovyFiltr;
        }

        /// <summary>
        /// Returns true for every row count, so this override never refuses to load.
        /// </summary>
        public override bool LzeNacistData(int rowCount)
        {
            return true;
        }
    }
}

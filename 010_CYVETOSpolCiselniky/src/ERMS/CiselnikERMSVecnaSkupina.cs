/*
 * Extends the tree-arranged vecna skupina picker with write-only filters that narrow the loaded
 * view. The filters cover the skartacni rezim id, two urcenoPro flags that each also admit V, and
 * a switch that empties the list. Each setter acts only on a changed value, clears Key and, once
 * CurrentDataView exists, reassigns its RowFilter from VratRowFilter. UrovneArchivnichObjektu
 * separately sends a flag to the data source and, when true, drops the cParent_id tree link set in
 * the base class.
 */
using System;
using CYVETO.WinControls;
using CYVETO.XAMLControls;
using CYVETO.Sys.XamlPrizpusobeni;
using System.ComponentModel;

namespace CYVETO.SpolCiselniky.ERMS
{
    /// <summary>
    /// XAML verze: Číselník věcných skupin.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikERMSVecnaSkupina")]
    public class CiselnikERMSVecnaSkupina : CiselnikERMSVecnaSkupinaGen
    {
        /// <summary>
        /// These fields hold the filter state read by VratRowFilter. All start inactive: an empty
        /// id and false flags.
        /// </summary>
        private string skartacniRezimId = "";
        private bool vecnaSkupinaSpisu = false;
        private bool vecnaSkupinaProNezarazeneDokumenty = false;
        private bool vynulovat = false;

        /// <summary>
        /// Zobrazit všechny úrovně archivních objektů (patch 95224)
        /// </summary>
        /// <param name="zahrnout"></param>
        public void UrovneArchivnichObjektu(bool zahrnout)
        {
            // Setting IDParentTreeView to null turns off the cParent_id hierarchy. Passing false
            // leaves it unchanged, so an earlier null is not restored.
            if (zahrnout)
            {
                this.IDParentTreeView = null;
            }
            // The flag is sent whether it is true or false.
            this.PridejAdditionalParms("urovneArchivnichObjektu", zahrnout);
        }

        [DefaultValue("")]
        public string FiltrSkartacniRezim
        {
            set
            {
                if (value != this.skartacniRezimId)
                {
                    this.skartacniRezimId = value;
                    this.Key = "";
                    // A null id is stored without rebuilding the filter. The bool setters below
                    // have no such check.
                    if (this.skartacniRezimId != null && this.CurrentDataView != null) 
                        this.CurrentDataView.RowFilter = this.VratRowFilter();
                }
            }
        }

        /// <summary>
        /// Any change clears Key and reapplies the row filter once data is loaded.
        /// </summary>
        [DefaultValue(false)]
        public bool FiltrVecnaSkupinaSpisu
        {
            set
            {
                if (value != this.vecnaSkupinaSpisu)
                {
                    this.vecnaSkupinaSpisu = value;
                    this.Key = "";
                    if (this.CurrentDataView != null) 
                        this.CurrentDataView.RowFilter = this.VratRowFilter();
                }
            }
        }

        /// <summary>
        /// Any change clears Key and reapplies the row filter once data is loaded.
        /// </summary>
        [DefaultValue(false)]
        public bool FiltrVecnaSkupinaProNezarazeneDokumenty
        {
            set
            {
                if (value != this.vecnaSkupinaProNezarazeneDokumenty)
                {
                    this.vecnaSkupinaProNezarazeneDokumenty = value;
                    this.Key = "";
                    if (this.CurrentDataView != null) 
                        this.CurrentDataView.RowFilter = this.VratRowFilter();
                }
            }
        }

        /// <summary>
        /// When true, VratRowFilter appends the clause 1 = 2, which no row satisfies, so the view
        /// is empty even though the other clauses are kept.
        /// </summary>
        [DefaultValue(false)]
        public bool FiltrVynulovat
        {
            set
            {
                if (value != this.vynulovat)
                {
                    this.vynulovat = value;
                    this.Key = "";
                    if (this.CurrentDataView != null) 
                        this.CurrentDataView.RowFilter = this.VratRowFilter();
                }
            }
        }

        public override string VratRowFilter()
        {
            // " and " is prefixed only when text already precedes the clause. Example: with an
            // empty base, id 5 and the spisu flag on, the result is " cERMSSkartacniRezim_id = '5'
            // and  (urcenoPro = 'S' OR urcenoPro = 'V')".
            string radkovyFiltr = base.VratRowFilter();
            if (!string.IsNullOrEmpty(this.skartacniRezimId))
            {
                if (radkovyFiltr != null && radkovyFiltr.Length > 0)
                {
                    radkovyFiltr = radkovyFiltr + " and ";
                }
                // Quotes inside the id are doubled so it stays one literal.
                radkovyFiltr += " cERMSSkartacniRezim_id = '" + this.skartacniRezimId.Replace("'", "''") + "' ";
            }
            if (this.vecnaSkupinaSpisu)
            {
                if (radkovyFiltr != null && radkovyFiltr.Length > 0)
                {
                    radkovyFiltr = radkovyFiltr + " and ";
                }
                radkovyFiltr += " (urcenoPro = 'S' OR urcenoPro = 'V')";
            }
            if (this.vecnaSkupinaProNezarazeneDokumenty)
            {
                if (radkovyFiltr != null && radkovyFiltr.Length > 0)
                {
                    radkovyFiltr = radkovyFiltr + " and ";
                }
                // With both urcenoPro flags on, (S or V) and (D or V) leaves only the rows whose
                // urcenoPro is V.
                radkovyFiltr += " (urcenoPro = 'D' OR urcenoPro = 'V')";
            }
            if (this.vynulovat)
            {
                if (radkovyFiltr != null && radkovyFiltr.Length > 0)
                {
                    radkovyFiltr = radkovyFiltr + " and ";
                }
                radkovyFiltr += " 1 = 2";
            }
            return radkovyFiltr;
        }
    }
}

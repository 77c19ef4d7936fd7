/*
 * Defines three lookups: CiselnikGCTypKurzu over cGCTypKurzu,
 * CiselnikGCPrirazovaniKurzuAgendaSeznam over cGCPrirazovaniKurzuAgendaSeznamAgenda, and
 * CiselnikGCPrirazovaniKurzuModulSeznam over cGCPrirazovaniKurzuModulSeznam. The first two add a
 * write-only filter property. Its setter stores the value, clears Key and, if a CurrentDataView
 * exists, reassigns its RowFilter from VratRowFilter. VratRowFilter appends the stored condition
 * to the base filter with and. The third lookup has no extra behaviour.
 */
using System;
using System.Windows;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.GC
{
     public class CiselnikGCTypKurzuGen : CYVETOCiselnik
    {
        public CiselnikGCTypKurzuGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : 
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikGCTypKurzuGen() : 
            base()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.AddPopupColumn("kod", "Kód", 80);
            this.DetailField = "popis";
            this.AddPopupColumn("popis", "Popis", 80);
            // No IDProCache is set before Init here, unlike the agenda list below.
            this.Init("cGCTypKurzu");
        }
    }

    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikGCTypKurzu")]
    public class CiselnikGCTypKurzu : CiselnikGCTypKurzuGen
    {
        /// <summary>
        /// Starts as false, matching the DefaultValue on FiltrPouzeSystemove.
        /// </summary>
        private bool pouzeSystemove = false;

        [System.ComponentModel.DefaultValue(false)]
        public bool FiltrPouzeSystemove
        {
            set
            {
                // Only a real change acts, so setting the same value again leaves Key and the
                // filter unchanged.
                if (value != pouzeSystemove)
                {
                    pouzeSystemove = value;
                    // Key is cleared before refiltering, so a previously chosen row is dropped
                    // even if it would still pass the new filter.
                    this.Key = "";
                    // Without a current view only the flag changes; VratRowFilter picks it up the
                    // next time it is called.
                    if (this.CurrentDataView != null)
                        this.CurrentDataView.RowFilter = this.VratRowFilter();
                }
            }
        }



        public override string VratRowFilter()
        {       
            string rowFilter = base.VratRowFilter();

            if (pouzeSystemove)
            {
                // If the base returns null and the flag is on, null plus the string gives only
                // systemovy=true. A base of x=1 gives x=1 and systemovy=true, with the spaces the
                // code adds.
                if (rowFilter != null && (rowFilter).Length > 0)
                    rowFilter += " and ";
                rowFilter += " systemovy=true ";
            }
            return rowFilter;
        }

        public CiselnikGCTypKurzu()
        {
        }
    }

    public class CiselnikGCPrirazovaniKurzuAgendaSeznamGen : CYVETOCiselnik
    {
        public CiselnikGCPrirazovaniKurzuAgendaSeznamGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : 
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikGCPrirazovaniKurzuAgendaSeznamGen() : 
            base()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kodAgendy";
            this.AddPopupColumn("kodAgendy", "Kód agendy", 80);
            this.DetailField = "nazevAgendy";
            this.AddPopupColumn("nazevAgendy", "Název agendy", 80);
            this.IDProCache = "cGCPrirazovaniKurzuAgendaSeznam";
            this.Init("cGCPrirazovaniKurzuAgendaSeznamAgenda");
        }
    }

    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikGCPrirazovaniKurzuAgendaSeznam")]
    public class CiselnikGCPrirazovaniKurzuAgendaSeznam : CiselnikGCPrirazovaniKurzuAgendaSeznamGen
    {
        /// <summary>
        /// Prom., která nám uchovává hodnotu pro filtraci ciselníku podle kodModulu
        /// </summary>
        private string kodModulu = "";

        [System.ComponentModel.DefaultValue("")]
        public string FiltrKodModulu
        {
            set
            {
                // Because the comparison uses !=, a switch from null to an empty string also
                // counts as a change.
                if (value != kodModulu)
                {
                    kodModulu = value;
                    this.Key = "";
                    // A null value still clears Key but skips refiltering. VratRowFilter then
                    // treats null like an empty string and adds no kodModulu condition.
                    if (kodModulu != null && this.CurrentDataView != null)
                        this.CurrentDataView.RowFilter = this.VratRowFilter();
                }
            }
        }

        /// <summary>
        /// Vrací řetězec, který slouží k filtraci DataSetu pro daný ciselník
        /// </summary>
        /// <returns></returns>
        public override string VratRowFilter()
        {
            string rowFilter = base.VratRowFilter();

            if (!string.IsNullOrEmpty(kodModulu))
            {
                if (rowFilter != null && (rowFilter).Length > 0)
                    rowFilter += " and ";
                // Quotes are doubled, so A'B becomes kodModulu='A''B'.
                rowFilter += string.Format(" kodModulu='{0}' ", kodModulu.Replace("'", "''"));
            }

            return rowFilter;
        }
        
        public CiselnikGCPrirazovaniKurzuAgendaSeznam()
        {
        }
    }

    public class CiselnikGCPrirazovaniKurzuModulSeznamGen : CYVETOCiselnik
    {
        public CiselnikGCPrirazovaniKurzuModulSeznamGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : 
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikGCPrirazovaniKurzuModulSeznamGen() : 
            base()
        {
        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.DisplayField = "kodModulu";
            this.AddPopupColumn("kodModulu", "Kód modulu", 80);
            this.DetailField = "nazevModulu";
            this.AddPopupColumn("nazevModulu", "Název modulu", 80);
            // Like CiselnikGCTypKurzuGen, this sets no cache id.
            this.Init("cGCPrirazovaniKurzuModulSeznam");
        }
    }

    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikGCPrirazovaniKurzuModulSeznam")]
    public class CiselnikGCPrirazovaniKurzuModulSeznam : CiselnikGCPrirazovaniKurzuModulSeznamGen
    {
        public CiselnikGCPrirazovaniKurzuModulSeznam()
        {
        }
    }
}

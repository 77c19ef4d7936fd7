/*
 * Two drop-downs for the subsidy form. DDFormaDotace offers the three plain codes.
 * DDFormaDotaceRPT is a report filter control that adds the code "V", starts on it, and turns the
 * selected code into a WHERE fragment. Most of its filter-interface members are simple storage or
 * fixed stubs. Its own ValueChanged event is re-raised as AfterValueChange for the filter host.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CYVETO.WinControls;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using CYVETO.WinControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.EDS.Ciselniky
{
    [MDANameAttribute("EDSBase:DDFormaDotace")]
    public class DDFormaDotace : CYVETO.WinControls.Custom.DropDownComboBox
    {
        /// <summary>
        /// Uses the list without the all-forms option "V".
        /// </summary>
        public DDFormaDotace()
        {
            base.DDItems = new cFormaDotace();
        }

    }



    public class DDFormaDotaceRPT : CYVETO.WinControls.Custom.DropDownComboBox, CYVETOFramework.Interfaces.ISourceProFiltry, IWhereAbleControl, ICloneable
    {
        #region nemenit - potreba pro sprav. formu vazeb

        /// <summary>
        /// Plain storage for the filter host. No code in this class reads these values.
        /// </summary>
        string[] povoleneOperatory;
        string prednastavitOperator;
        string hodnotaKPredvyplneni;
        CYVETO.Sestavy.DefiniceSestavy definiceSestavy;
        CYVETOFramework.Interfaces.VyplneneHodnoty objektVyplneneHodnoty;

        public string[] PovoleneOperatory
        {
            get
            {
                return povoleneOperatory;
            }
            set
            {
                povoleneOperatory = value;
            }
        }

        public string PrednastavitOperator
        {
            get
            {
                return prednastavitOperator;
            }
            set
            {
                prednastavitOperator = value;
            }
        }

        public string HodnotaKPredvyplneni
        {
            get
            {
                return hodnotaKPredvyplneni;
            }
            set
            {
                hodnotaKPredvyplneni = value;
            }
        }
        /// <summary>
        /// No layout key, so this always returns null.
        /// </summary>
        public string GuidProXML
        {
            get { return null; }
        }

        public CYVETO.Sestavy.DefiniceSestavy DefiniceSestavy
        {
            get
            {
                return definiceSestavy;
            }
            set
            {
                definiceSestavy = value;
            }
        }

        /// <summary>
        /// Virtual; the base returns null, meaning no lookup table backs this control.
        /// </summary>
        public virtual System.Data.DataView DataProCiselnik
        {
            get
            {
                return null;
            }

        }


        /// <summary>
        /// Fixed answers: single selection, no temporary table and no separate window.
        /// </summary>
        public bool Multiselect
        {
            get { return false; }
        }
        public bool UseTempTable
        {
            get
            {
                return false;
            }
        }
        public bool NewWindow
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Both name arrays are null because the control is driven by a fixed list rather than a
        /// dataset.
        /// </summary>
        public string[] DataSetNames
        {
            get
            {
                return null;
            }
        }

        public string[] PublicNames
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// The three field properties return fixed strings equal to their own property names.
        /// </summary>
        public string DetailField
        {
            get
            {
                return "DetailField";
            }
        }

        public string DisplayField
        {
            get
            {
                return "DisplayField";
            }
        }

        public string KeyField
        {
            get
            {
                return "KeyField";
            }
        }


        /// <summary>
        /// Virtual hook with an empty body.
        /// </summary>
        public virtual void ZpracujZmenuPriZadani()
        {
        }

        public CYVETOFramework.Interfaces.VyplneneHodnoty ObjektVyplneneHodnoty
        {
            get
            {
                return this.objektVyplneneHodnoty;
            }
            set
            {
                this.objektVyplneneHodnoty = value;
            }
        }

        #endregion

        #region nemenit - pouze definice a vystup

        public event EventHandler AfterValueChange;

        [System.ComponentModel.DefaultValue(CYVETO.WinControls.CiselnikyWhere.FilterRezim.listRezim)]
        CYVETO.WinControls.CiselnikyWhere.FilterRezim rezim = CYVETO.WinControls.CiselnikyWhere.FilterRezim.listRezim;

        /// <summary>
        /// Defaults to listRezim.
        /// </summary>
        public CYVETO.WinControls.CiselnikyWhere.FilterRezim Rezim
        {
            get
            {
                return this.rezim;
            }
            set
            {
                rezim = value;
            }
        }

        /// <summary>
        /// Starts at -1. The other three position fields start at 0.
        /// </summary>
        int topProSimple = -1;
        public int TopProSimple
        {
            get
            {
                return topProSimple;
            }
            set
            {
                topProSimple = value;
            }
        }

        int tabIndexProSimple;
        public int TabIndexProSimple
        {
            get
            {
                return tabIndexProSimple;
            }
            set
            {
                tabIndexProSimple = value;
            }
        }

        int topProDetail;
        public int TopProDetail
        {
            get
            {
                return topProDetail;
            }
            set
            {
                topProDetail = value;
            }
        }

        int tabIndexProDetail;
        public int TabIndexProDetail
        {
            get
            {
                return tabIndexProDetail;
            }
            set
            {
                tabIndexProDetail = value;
            }
        }

        /// <summary>
        /// Both of these methods have empty bodies, so clearing the control and parsing an
        /// expression leave the selection unchanged.
        /// </summary>
        public void Smaz()
        {
        }

        public void RozeberVyraz(string vyraz)
        {
        }

        /// <summary>
        /// Builds the column condition. In parameter mode, or when the code is "V" (compared
        /// case-sensitively), it returns null, meaning no condition. Otherwise it quotes the code;
        /// for example, UID "forma" with Kod "A" gives "forma = 'A'".
        /// </summary>
        public virtual string VratVyrazWhere(bool cesky)
        {
            if (ModAddParams)
            {
                return null;
            }
            else if (String.Compare(this.Kod, "V") == 0)
            {
                return null;
            }
            else
            {
                string vyraz = String.Format("{0} = '{1}'",
                    this.UID,
                    this.Kod);
                return vyraz;
            }
        }

        /// <summary>
        /// Returns null on every path and never touches addp, whether or not parameter mode is on.
        /// </summary>
        public virtual string PridejAddParams(ref System.Collections.Hashtable addp, bool cesky)
        {
            string vypis = null;
            if (!ModAddParams)
            {
                return vypis;
            }
            if (!cesky)
            {
                vypis = null;
            }
            return vypis;
        }

        /// <summary>
        /// When true, VratVyrazWhere returns null, so the selection produces no WHERE fragment.
        /// </summary>
        bool modAddParams = false;
        public virtual bool ModAddParams
        {
            get
            {
                return this.modAddParams;
            }
            set
            {
                this.modAddParams = value;
            }
        }

        string dalsiWhere = null;
        public virtual string DalsiWhere
        {
            get
            {
                return this.dalsiWhere;
            }
            set
            {
                this.dalsiWhere = value;
            }
        }
        #endregion


        /// <summary>
        /// Returns null, not a copy.
        /// </summary>
        public object Clone()
        {
            return null;
        }
        public DDFormaDotaceRPT()
        {
            InitializeComponent();
            // Passing true loads the list that includes "V". Setting Kod to "V" afterwards makes
            // the initial state produce no condition.
            base.DDItems = new cFormaDotace(true);
            this.Kod = "V";
        }
        #region Kod vygenerovany Windows Designerem

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DDFormaDotaceRPT
            // 
            this.Name = "DDFormaDotace";
            this.ValueChanged += new System.EventHandler(this.DDFormaDotace_ValueChanged_1);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The null check avoids a NullReferenceException when nobody has subscribed. Subscribers
        /// receive this control as the sender.
        /// </summary>
        private void DDFormaDotace_ValueChanged_1(object sender, EventArgs e)
        {
            if (AfterValueChange != null) AfterValueChange(this, new EventArgs());
        }

    }


}

/*
 * Extends the tab page with a UID, developer tooltip text, a LogicOperator string and a Visible
 * setter that also updates the parent. AddControl chooses how to host content: a WPF control is
 * wrapped in CYVETOElementHost, a compatibility object is replaced by its GetOldControl result,
 * and a WinForms control is added as it is. The owner calls SestavMenuPopisek after the child
 * controls exist; it builds the label menu and assigns the test GUID texts only once.
 */
using System.Windows.Forms;
using CYVETO.WinControls.Interfaces;
using System.ComponentModel;
using CYVETO.WinControls.BasicForms;

namespace CYVETO.WinControls.Basic
{
    public class AvTabPage : TabPage, IDeveloperToolTip
    {
        #region Constructors

        /// <summary>
        /// Passes a null text to the base TabPage constructor.
        /// </summary>
        public AvTabPage() : this(null)  {}

        /// <summary>
        /// Set after the first run of setGuidProText, so later calls to SestavMenuPopisek do not
        /// assign the GUID texts again.
        /// </summary>
        private bool uzProbehlSetGuidProText;

        public AvTabPage(string text)
            : base(text)
        {
            
        }
        #endregion

        #region Methods

        /// <summary>
        /// Musi byt volano zvenku. AvTabPage si to volat nemuze pri udalosti .TextChanged spustene z konstruktoru, kdyz jeste
        /// neexistuji jednotlive controly -> null reference
        /// </summary>
        public void SestavMenuPopisek()
        {
            // The label menu is built first, and then the GUID texts are assigned on the first
            // call only.
            frmUlozAPridej.SestavMenuPopisek(this);
            setGuidProText();
        }

        /// <summary>
        /// Vlozi control dovnitr podle toho, jakeho je typu (WPF control, kompatibilni control nebo WinForms control).
        /// </summary>
        public void AddControl(object control)
        {
            // The checks run in order, so an object that is both a compatibility wrapper and a
            // Control adds GetOldControl's result instead of itself. An object matching none of
            // the three types is ignored.
            if (control is System.Windows.Controls.Control)
            {
                Sys.XamlPrizpusobeni.CYVETOElementHost eh = new Sys.XamlPrizpusobeni.CYVETOElementHost();
                // The host fills the page, so the WPF content takes the page's whole area.
                eh.Dock = DockStyle.Fill;
                eh.Child = (System.Windows.Controls.Control)control;
                this.Controls.Add(eh);
            }
            else if (control is Agendy.IUlozAPridejKompatibility)
            {
                this.Controls.Add(((Agendy.IUlozAPridejKompatibility)control).GetOldControl());
            }
            else if (control is Control)
            {
                this.Controls.Add((Control)control);
            }
        }

        /// <summary>
        /// Nastavi guid pro text jednotlivych controlu (pro testovaci ucely), jen jednou.
        /// </summary>
        private void setGuidProText()
        {
            if (!uzProbehlSetGuidProText)
            {
                Custom.AvFormBasedOnUserControl.SetGuidProText(this, this.Name, this);
                uzProbehlSetGuidProText = true;
            }
        }
        #endregion

        #region Properties

        #region IDeveloperToolTip Members

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string TextProDeveloperToolTip
        {
            get { return textProDeveloperToolTip; }
            set { textProDeveloperToolTip = value; }
        }       

        #endregion
        #endregion

        #region Variables

        private string textProDeveloperToolTip;
        private string uid;
        #endregion

        [DefaultValue(null)]
        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }

        #region ISkryvacWindows Members
        /// <summary>
        /// The default value includes surrounding spaces.
        /// </summary>
        private string logicOperator = " and ";
        [DefaultValue(null)]
        public string LogicOperator
        {
            get { return logicOperator;}
            set { logicOperator = value; }
        }
        /// <summary>
        /// Because this property hides the base with new, the parent update runs only when Visible
        /// is set through an AvTabPage-typed reference.
        /// </summary>
        public new bool Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;

                CYVETO.WinControls.Utils.Utils.NastavVisibilityParenta(value, this.Parent, this.Name);
            }
        }

        #endregion

    }
}

/*
 * Dialog that lets the user choose a default data source, either an existing record picked by key
 * in txtRDDatovyZdrojId or, if no key is given, a view name typed into txtViewName. CheckControl
 * requires one of the two. AfterDataZFormu then builds the cRDDatovyZdroj that callers read
 * through RDDatovyZdroj. The save override returns a fixed result and does not use that object.
 * Only the OK button is shown, and the view-name field is visible only at the Highest experience
 * level.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Basic;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.XAMLControls.Reports.Controls;
using CYVETO.SpolCiselniky.RD;

namespace CYVETO.CYVETOFramework.RD
{
    public partial class frmRDVychoziDatovyZdroj : CYVETOFormUlozAPridej<cRDDatovyZdroj>, CYVETO.WinControls.Interfaces.IDetailForm
    {
        /// <summary>
        /// Stays null until AfterDataZFormu runs, and is replaced with a new object on every run.
        /// </summary>
        cRDDatovyZdroj rDDatovyZdroj;

        protected override void AdjustControls()
        {
            base.AdjustControls();
            this.txtRDDatovyZdrojId.JenNeagendove = true;
        }

        AccessLevelPropertyListBoxAttribute.LevelEnum userExperienceLevel;

        #region Overrides
        protected override void AfterDataZFormu()
        {
            base.AfterDataZFormu();
            this.rDDatovyZdroj = new cRDDatovyZdroj(CYVETO.CYVETOFramework.Session.Current.ID);
            // The key takes precedence, so if both a key and a view name are filled, the typed
            // name is ignored.
            if (!string.IsNullOrWhiteSpace(this.txtRDDatovyZdrojId.Key))
            {
                // The `as` cast yields null if ClientLoad returns something other than a
                // cRDDatovyZdroj, so RDDatovyZdroj can be null here.
                this.rDDatovyZdroj = this.rDDatovyZdroj.ClientLoad(this.txtRDDatovyZdrojId.Key) as cRDDatovyZdroj;
            }
            else if (!string.IsNullOrWhiteSpace(this.txtViewName.Text))
            {
                // Without a key, the result is a fresh object whose only field set here is
                // InterniNazev.
                this.rDDatovyZdroj.InterniNazev = this.txtViewName.Text;
            }
        }

        public override bool CheckControl()
        {
            bool ok = true;
            // Passes if either field is filled. Only when both are blank does the user get the
            // message and the check fail.
            if (string.IsNullOrWhiteSpace(this.txtRDDatovyZdrojId.Key) && string.IsNullOrWhiteSpace(this.txtViewName.Text))
            {
                CYVETOMessageBox.Show("Vyberte prosím výchozí datový zdroj.");
                ok = false;
            }

            // Because of short-circuit evaluation, the base check runs only when the local check
            // passed.
            return ok && base.CheckControl();
        }

        public cRDDatovyZdroj RDDatovyZdroj
        {
            get { return this.rDDatovyZdroj; }
        }

        protected override CYVETO.CYVETOFramework.NH_ulozObjektBezRefreshATryCatch ulozObjektBezRefreshATryCatch(XAMLControls.BasicForms.DataDoFormuPoAkciEnum poAkci)
        {
            // Returns a fixed result built from true and null, regardless of poAkci.
            return new CYVETO.CYVETOFramework.NH_ulozObjektBezRefreshATryCatch(true, null);
        }

        public AccessLevelPropertyListBoxAttribute.LevelEnum UserExperienceLevel
        {
            get
            {
                return userExperienceLevel;
            }
            set
            {
                userExperienceLevel = value;
                // Any level other than Highest hides the pair. Hidden, unlike Collapsed, keeps
                // their layout space.
                System.Windows.Visibility visible = UserExperienceLevel == AccessLevelPropertyListBoxAttribute.LevelEnum.Highest ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
                this.lblViewName.Visibility = visible;
                this.txtViewName.Visibility = visible;
            }
        }
        #endregion

        public frmRDVychoziDatovyZdroj(CYVETO.CYVETOFramework.PraAgenda agenda)
            : base(agenda)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it needs the controls to exist.
            this.ReadLookups();
        }

        #region Overrides

        protected override void setVisibleButtons()
        {
            // Only the OK item stays visible. RefreshMenu applies the changed flags.
            this.btnUloz.ItemOK.Visible = true;
            this.btnUloz.ItemUloz.Visible = false;
            this.btnUloz.ItemUlozAPridej.Visible = false;
            this.btnUloz.RefreshMenu();
        }

        protected override void DataDoFormu()
        {
        }

        protected override void DataZFormu()
        {
        }

        protected override void initRights()
        {
        }

        protected override void adjustControlsMDA()
        {
            this.NadpisNadForm = "Výchozí datový zdroj";
        }
        #endregion
    }
}

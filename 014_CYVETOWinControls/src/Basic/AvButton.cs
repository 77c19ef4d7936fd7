/*
 * Extends the standard button with UID and ParentUID identifiers, developer tooltip text and
 * TriTecky, a second name for AutoEllipsis. FlatStyle depends on the framework's visual-style
 * setting. When the client uses visual styles, the constructor sets FlatStyle.System and the
 * FlatStyle setter ignores new values, unless a subclass overrides NeovlivnovatFlatStyle to return
 * true. Setting Visible also updates the parent through Utils.NastavVisibilityParenta.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Prepsane tlacitko, ktere umi zobrazovat trojtecky (...), kdyz je text prilis dlouhy.
    /// </summary>
    public class AvButton : Button, IUID, IDeveloperToolTip
    {
        
        #region Constructors
        public AvButton()
        {
            Text = "Čudlík";
            // NeovlivnovatFlatStyle is virtual and read here in the constructor, so an override
            // must return its answer without depending on state that a subclass constructor
            // assigns.
            if (!NeovlivnovatFlatStyle
                && CYVETOFramework.Enviroment.VisualStyleClient == CYVETOFramework.Enviroment.VisualStyleEnum.ClientUsesVisualStylesUseIt) base.FlatStyle = FlatStyle.System;
        }
        #endregion

        #region Variables

        private string textProDeveloperToolTip;
        private string uid;
        private string parentUID;

        #endregion

        #region Properties
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string TextProDeveloperToolTip
        {
            get { return textProDeveloperToolTip; }
            set { textProDeveloperToolTip = value; }
        }

        #endregion

        #region Events
        #endregion

        #region Methods
        #endregion

        #region Properties - Original
        /// <summary>
        /// Hidden from the designer, so no stored value is serialized that the setter could then
        /// ignore under visual styles.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(null)]
        [Browsable(false)]
        public new FlatStyle FlatStyle
        {
            get
            {
                return base.FlatStyle;
            }
            set
            {
                // A value is accepted only when the subclass opts out or the client does not use
                // visual styles; otherwise the System style set by the constructor remains.
                if (NeovlivnovatFlatStyle || CYVETOFramework.Enviroment.VisualStyleClient != CYVETOFramework.Enviroment.VisualStyleEnum.ClientUsesVisualStylesUseIt) base.FlatStyle = value;
            }
        }

        [DefaultValue(null)]
        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }

        [DefaultValue(null)]
        public string ParentUID
        {
            get { return parentUID; }
            set { parentUID = value; }
        }

        public bool TriTecky
        {
            get { return this.AutoEllipsis; }
            set { this.AutoEllipsis = value; }
        }

           
        #endregion

        #region Methods - Original
        #endregion

        #region ISkryvacWindows Members

        /// <summary>
        /// Because this property hides the base with new, the parent is updated only when Visible
        /// is set through an AvButton-typed reference; setting it through a Control reference
        /// changes only base.Visible.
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

        /// <summary>
        /// Subclasses return true to keep their own FlatStyle regardless of the visual-style
        /// setting.
        /// </summary>
        protected virtual bool NeovlivnovatFlatStyle
        {
            get { return false; }
        }

        #endregion
    }
}

/*
 * Abstract drop-down combo base for grid cell editors. It fulfils the grid interface with members
 * that mostly return null. The real ones are DDDItems, which copies the inherited item list into a
 * code-to-text dictionary, and DDKey, which reads and writes the selected code. Subclasses only
 * have to fill the inherited DDItems.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;


namespace CYVETO.EDS.Base.DDDW
{
    public abstract class DDGridPredek : CYVETO.WinControls.Custom.DropDownComboBox, ISupportDDAvGridView
    {
        private System.ComponentModel.IContainer components = null;

        public DDGridPredek()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Placeholder for the interface. It returns null for every index.
        /// </summary>
        public object DDBoxValueKod(int indexOfItem)
        {
            return null;
        }

        public object DDBoxValuePopis
        {
            get { return null; }
        }

        public Dictionary<string, string> DDDItems
        {
            get
            {
                // The dictionary is sized to the item count. Add throws if two items share a code
                // or a code is null, so item codes must be unique and non-null.
                Dictionary<string, string> _itm = new Dictionary<string, string>(base.DDItems.Items.Length);
                for (int i = 0; i < base.DDItems.Items.Length; i++)
                {
                    _itm.Add(base.DDItems.Items[i].Kod, base.DDItems.Items[i].Popis);
                }
                return _itm;
            }
        }

        public object DDKey
        {
            get
            {
                return this.Kod;
            }
            set
            {
                // Any value is stored as its string form. For example, 5 becomes "5", and null
                // becomes an empty string through Convert.ToString.
                this.Kod = Convert.ToString(value);
            }
        }
        public string GetForValue(string kod, string popis)
        {
            return null;
        }

        public object IntBoxValue
        { get { return null; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}

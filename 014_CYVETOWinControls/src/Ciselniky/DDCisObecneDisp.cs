using System;
using System.ComponentModel;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;


namespace CYVETO.WinControls.Ciselniky
{
    public class DDCisObecneDisp : AvCiselnik, AvICiselnik
    {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public DDCisObecneDisp()
		{
			InitializeComponent();
			Aktual = true;
			// Keyed by "cislo" and not by "id". It has no detail field.
			KeyField = "cislo";
			DisplayField = "nazev";
			DetailField = "";
            AddPopupColumn("nazev", "Název", 70);
			Init("cObDispCiselnik");
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			//
			// DDCisObecneDisp
			//
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        private string rowFilter = null;
        /// <summary>
        /// Applied at once when data is loaded. Otherwise it takes effect the next time
        /// VratRowFilter is read.
        /// </summary>
        public void NastaRowFilter(string rowFilter)
        {
            this.rowFilter = rowFilter;
            if (CurrentDataView != null) CurrentDataView.RowFilter = VratRowFilter();
        }
        public override string VratRowFilter()
        {
            string str = base.VratRowFilter();
            // The extra filter is added only when the base filter is non-empty. With an empty
            // base, the result is empty.
            if (!String.IsNullOrEmpty(str) && !String.IsNullOrEmpty(rowFilter))
                str+=" and (" +rowFilter +")";
            return str;
        }

    }

}

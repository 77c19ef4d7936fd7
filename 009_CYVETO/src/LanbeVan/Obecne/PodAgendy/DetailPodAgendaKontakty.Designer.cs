namespace CYVETO.LanbeVan.Obecne.PodAgendy {
	partial class DetailPodAgendaKontakty {
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.AvTabControl1.SuspendLayout();
			this.AvTabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.SuspendLayout();
			// 
			// AvTabControl1 *MOD
			// 
			this.AvTabControl1.Size = new System.Drawing.Size(497, 208);
			this.AvTabControl1.SelectedIndexChanged += new System.EventHandler(this.AvTabControl1_SelectedIndexChanged);
			// 
			// tabPage1  *MOD
			// 
			this.tabPage1.Size = new System.Drawing.Size(497, 208);
			// 
			// detailPodAgendaKontakty:  *MOD
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.AvTabControl1});
			this.Name = "DetailPodAgendaKontakty.";
			this.Size = new System.Drawing.Size(497, 234);
			this.SynchronizeEvent += new CYVETO.WinControls.Interfaces.SynchronizeDelegate(this.detailPodAgendaBankovniUcty_SynchronizeEvent);
			this.AvTabControl1.ResumeLayout(false);
			this.AvTabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}

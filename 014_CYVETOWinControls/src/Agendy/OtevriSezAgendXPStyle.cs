/*
 * Sets up a list-of-agendas tab for the XP style with a fixed caption, no context menu and
 * progress indication switched off. Both constructors run the base parameterless constructor first
 * and then NastavControl. The progress setters do nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;

namespace CYVETO.WinControls.Agendy {
	public class OtevriSezAgendXPStyle : SpustenaAgendaXPStyle {
		
		public OtevriSezAgendXPStyle(IContainer container): base() {
			container.Add(this);
			NastavControl();
		}
		public OtevriSezAgendXPStyle()
		{
			NastavControl();
		}

		public void NastavControl() {
			this.Popisek = "Seznam agend";
			// All three conditions must hold to pick the first icon: the current time is past a
			// fixed point, Enviroment.JsemNaProseku() returns true, and the identifier matches.
			// Otherwise the other icon is used.
			if (DateTime.Now >= new DateTime(2009, 7, 31) && Enviroment.JsemNaProseku() && CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.CYVETOHnus)
				this.Picture = Enviroment.GetAppPath() + @"\Images\main.ico";
			else
				this.Picture = Enviroment.GetAppPath() + @"\Images\openHnus.ico";
			this.ContextMenu = null;
			this.jenNaLeve = true;
			this.probihaSestaveniAgendy = false;
			this.probihaNacitaniDat = false;

		}
		#region Metody z BaseAgenda

		/// <summary>
		/// The base constructor calls this override virtually before NastavControl runs, and it
		/// always passes false for createMenu, whatever the caller asked for.
		/// </summary>
		protected override void myInitializeComponent(bool createMenu) {
			base.myInitializeComponent(false);
		}

		public override void NastavProbihaNacitaniDat(bool probihaNacitaniDat) {
			//Nedel nic
		}
		public override void NastavProbihaSestaveniAgendy(bool probiha) {
			//Nedel nic
		}		
		#endregion
	}
}

/*
 * Base form for panels with three text boxes. The constructors load the component and read
 * lookups. The overridden hooks for buttons, data transfer, rights and MDA adjustment are all
 * empty, so the base form's behaviour applies unless a subclass overrides them.
 */
using System.Windows.Controls;

using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.BasicForms;

namespace CYVETO.EDS.Akce
{
	/// <summary>
	/// Předěk po návrh skupiny
	/// </summary>
	public partial class PanelPredek3TxtBoxyWPF : CYVETOFormDoZalozkyProvazany<SmallBaseObject>, IDetailForm
	{
		#region Konstruktory
		/// <summary>
		/// InitializeComponent runs before ReadLookups, so the controls exist when lookups are
		/// read; the parameterless constructor passes a null agenda here.
		/// </summary>
		public PanelPredek3TxtBoxyWPF(PraAgenda agenda)
			: base(agenda)
		{
			InitializeComponent();
			ReadLookups();
		}

		public PanelPredek3TxtBoxyWPF()
			: this(null)
		{ }
		#endregion

		#region Metody
		#region Protected metody
		protected override void setVisibleButtons()
		{
			//Použije výchozí nastavení, nic nemění
		}

		protected override void DataDoFormu()
		{
			//Individuální kód
		}

		protected override void DataZFormu()
		{
			//Individuální kód
		}

		protected override void initRights()
		{
			//Individuální kód
		}

		protected override void adjustControlsMDA()
		{
			//Individuální kód
		}
		#endregion
		#endregion
	}
}

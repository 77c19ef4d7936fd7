/*
 * Base form for panels with one text box. Nacti and the hooks for buttons, data transfer, rights
 * and MDA adjustment are empty overrides that subclasses such as PanelCilWPF replace. The
 * constructors load the component and then read lookups.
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
	public partial class PanelPredekTxtBoxWPF : CYVETOFormDoZalozkyProvazany<SmallBaseObject>, IDetailForm
	{
		#region Interface metody
		/// <summary>
		/// Empty, so a panel that does not override it shows no data.
		/// </summary>
		public override void Nacti()
		{
			//Individuální kód
		}
		#endregion

		#region Konstruktory
		/// <summary>
		/// InitializeComponent precedes ReadLookups; the parameterless constructor chains here with
		/// a null agenda.
		/// </summary>
		public PanelPredekTxtBoxWPF(PraAgenda agenda)
			: base(agenda)
		{
			InitializeComponent();
			ReadLookups();
		}

		public PanelPredekTxtBoxWPF()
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

/*
 * Holds a PraAgenda supplied at construction and exposes it read-only, next to a dialog result
 * that callers read and write through a property backed by a public field.
 */
using CYVETO;
using CYVETO.CYVETOFramework;


namespace CYVETO.Client
{
	/// <summary>
	/// Summary description for DefiniceParametruProAgendu.
	/// </summary>
	public partial class DefiniceParametruProAgendu
	{
		private CYVETO.CYVETOFramework.PraAgenda agenda;
		public System.Windows.Forms.DialogResult dialogResult;

		public DefiniceParametruProAgendu(CYVETO.CYVETOFramework.PraAgenda _agenda)
		{
			agenda = _agenda;
		}

		public CYVETO.CYVETOFramework.PraAgenda  Agenda
		{
			get
			{
				return agenda;
			}
		}

		/// <summary>
		/// The attribute only informs designers and serializers; the field still starts as None
		/// because None is the enum's default value.
		/// </summary>
		[System.ComponentModel.DefaultValue(System.Windows.Forms.DialogResult.None)]
		public System.Windows.Forms.DialogResult DialogResult
		{
			get
			{
				return dialogResult;
			}
			set
			{
				dialogResult = value;
			}
		}
	}
}

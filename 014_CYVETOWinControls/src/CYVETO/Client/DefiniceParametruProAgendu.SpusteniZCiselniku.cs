namespace CYVETO.Client
{
	public partial class DefiniceParametruProAgendu
	{
		/// <summary>
		/// Parametry bez agendy (Agenda je null).
		/// </summary>
		public DefiniceParametruProAgendu()
		{
		}

		/// <summary>
		/// Kdy agenda nacte data seznamu.
		/// </summary>
		public enum ZobrazitFilterEnum
		{
			NacitejData = 0,
			NeNacitejDataDokudNebudeNastavenFiltr = 1
		}

		/// <summary>
		/// S NeNacitejDataDokudNebudeNastavenFiltr a zadanym IdZaznamuVCiselniku agenda pri spusteni data nenacita.
		/// </summary>
		public ZobrazitFilterEnum ZobrazitFilter { get; set; }

		/// <summary>
		/// Klic zaznamu v ciselniku, ze ktereho byla agenda spustena.
		/// </summary>
		public string IdZaznamuVCiselniku { get; set; }

		/// <summary>
		/// Po otevreni agendy z ciselniku se v seznamu oznaci zaznam ciselniku.
		/// </summary>
		public bool NastavitPoOtevreniZaznamZCiselniku { get; set; }

		/// <summary>
		/// Po potvrzeni (OK) v okne s agendou se okno zavre.
		/// </summary>
		public bool ZavritOknoSAgendou { get; set; }
	}
}

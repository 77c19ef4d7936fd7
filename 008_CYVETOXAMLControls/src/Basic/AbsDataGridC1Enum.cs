namespace CYVETO.XAMLControls.Basic {
	/// <summary>
	/// Values are numbered 0 to 5 in this order, so reordering changes their numbers.
	/// </summary>
	public enum AbsDataGridC1Enum {

		SSWC1ROGrid,

		SSWC1RWGrid,

		SSWC1CiselnikROGrid,

		SSWC1ROGridLight,

		SSWC1ROGridAgenda,

		SSWC1GridUprava

	}
}

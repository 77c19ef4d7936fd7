/*
 * Holds the settable string fields of an agenda: IDs, label, description, picture, AssemblyName,
 * ClassName, IDNadrizenaAgenda, GuidProFrmWorking and OtlookTreeAgendaFixedDataConditions. It adds
 * a ParametryProAgendu object and two boolean flags.
 */
namespace CYVETO.CYVETOFramework
{
	public interface IDefiniceAgendy
	{
		string ID { get; set; }
		string IDForUserSettings { get; set; }
		string Label { get; set; }
		string Description { get; set; }
		string Picture { get; set; }
		string AssemblyName { get; set; }
		string ClassName { get; set; }
		string IDNadrizenaAgenda { get; set; }
		string GuidProFrmWorking { get; set; }
		ParametryProAgendu Parms { get; set; }
		bool UzivatelMuzeZavritAgendu { get; set; }
		bool IsOtlookTreeAgenda { get; set; }
		string OtlookTreeAgendaFixedDataConditions { get; set; }
	}
}

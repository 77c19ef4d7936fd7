using CYVETO.CYVETOFramework;

namespace CYVETO.XAMLControls.Agendy
{
    /// <summary>
    /// Definice agendy sestavena v kodu (napr. podagenda vybrana v panelu stromove agendy), podle
    /// ktere CYVETO.Client.Agendy.SpustAgendu agendu vytvori.
    /// </summary>
    public class AgendaItem : IDefiniceAgendy
    {
        public string ID { get; set; }
        public string IDForUserSettings { get; set; }
        public string Label { get; set; }
        public string Description { get; set; }
        public string Picture { get; set; }
        public string AssemblyName { get; set; }
        public string ClassName { get; set; }
        public string IDNadrizenaAgenda { get; set; }
        public string GuidProFrmWorking { get; set; }
        public ParametryProAgendu Parms { get; set; }
        public bool UzivatelMuzeZavritAgendu { get; set; }
        public bool IsOtlookTreeAgenda { get; set; }
        public string OtlookTreeAgendaFixedDataConditions { get; set; }
    }
}

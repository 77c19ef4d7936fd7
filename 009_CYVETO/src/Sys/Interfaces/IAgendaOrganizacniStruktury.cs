using CYVETO.CYVETOFramework;

namespace CYVETO.Sys.Interfaces {

  /// <summary>
  /// Rozhraní agendy obsahující organizační strukturu
  /// </summary>
  public interface IAgendaOrganizacniStruktury {

    /// <summary>
    /// Vrací guid organizační struktury
    /// </summary>
    DBGuid COrganizacniStruktura_id { get; }
  }
}

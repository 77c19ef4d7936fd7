/*
 * Declares a WCF service contract with three operations: a connection check, a status query for a
 * project by ID (optionally as full text), and saving web form data, which returns an NH_Projekt.
 * The save takes the project, a participant, year ranges and several DataTables. Each operation
 * declares WebServiceFault as its fault contract.
 */
using System.Data;
using System.ServiceModel;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Akce
{
  /// <summary>
  /// Besides the WCF contract, the framework attribute registers the interface under the service
  /// name "FormularEDSSMVS".
  /// </summary>
  [ServiceContract()]
  [CYVETO.CYVETOFramework.ContractWebServiceAttribute(ServiceName = "FormularEDSSMVS")]
  public interface IcProjektSingle_Wcf
  {
    /// Ověří, že server existuje 
    [OperationContract()]
    [MethodWebServiceDescription(Description = "Ověří, že server existuje ")]
    [FaultContract(typeof(WebServiceFault))]
    string EDSTestSpojeni();

    /// Vrátí stav projektu
    [OperationContract()]
    [MethodWebServiceDescription(Description = "Vrátí stav projektu")]
    [FaultContract(typeof(WebServiceFault))]
    string EDSDejStav(string ID, bool vratitPlnyText);

    /// uloží data formuláře do tatabáze
    [OperationContract()]
    [MethodWebServiceDescription(Description = "uloží data formuláře do tatabáze")]
    [FaultContract(typeof(WebServiceFault))]
    NH_Projekt EDSUlozDataZWebu(bool projektEDS, DBGuid eProjekt_ID, 
      cProjekt projekt, cProjektUcastnik ucastnik,
      DataTable investTable, DataTable neinvestTable,
      int ai_minRokI, int ai_maxRokI, int ai_minRokN, int ai_maxRokN,
      DataTable harmonogramTable, DataTable parametryTable, DataTable cileTable, DataTable indikatoryTable,
      DataTable poznamkyTable);
  }
}

/*
 * Declares a contract that starts a data transfer for a given protocol id.
 */
namespace CYVETO.Sys.Interfaces {
  public interface IJimPrevodDat {

    bool SpustitPrevodDatJim(string protokolId);
  }
}

/*
 * Defines a contract with one Invoke method that takes the ePrenos_id string.
 */
namespace CYVETO.EDS.Base.Interfaces
{
  public interface IProjektNepreneseneShowInvoker
  {
    void Invoke(string ePrenos_id);
  }
}

/*
 * Declares a contract for controls that expose a selected date as an integer.
 */
namespace CYVETO.CYVETOFramework.RDReports {  
  #region Non partial classes

  #region Podpůrné oblasti

  public interface IUserControlTimer
  {
    int GetSelectedDate();
    void SetSelectedDate(int values);
  }

  #endregion
  #endregion
}

/*
 * Defines a contract whose implementers expose one read-only string property.
 */
namespace CYVETO.EDS.Base.Interfaces
{
  public interface IErrorMessage
  {
    string ErrorMessageToolTipNadVykricnikemProNevyplneny { get; }
  }
}

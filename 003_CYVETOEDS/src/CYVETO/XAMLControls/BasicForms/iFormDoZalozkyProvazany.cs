/*
 * Defines a contract for Nacti, toggling read-only mode, and a settable CYVETODataVazba.
 */
namespace CYVETO.XAMLControls.BasicForms
{
  public interface iFormDoZalozkyProvazany
  {
    void Nacti();
    void SetReadOnly(bool readOnly);
    CYVETODataVazba DataVazba { get; set; }
  }
}

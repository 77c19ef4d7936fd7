namespace CYVETO.XAMLControls.Reports.Designer.Interfaces
{
    /// <summary>
    /// Objekt, jehoz vlastnosti s atributem ValidateProperty kontroluje PropertiesValidator.
    /// </summary>
    public interface IValidatedObject
    {
    }
}

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Objekt, ktery pri zavreni agendy uvolni sve vazby (obsluhy udalosti, podrizene objekty).
    /// </summary>
    public interface IOdstranSiObjekty
    {
        bool OdstranSiObjektyVolano { get; }
        void OdstranSiObjekty();
    }
}

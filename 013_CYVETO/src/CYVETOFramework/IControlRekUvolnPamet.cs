namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Prvek, ktery si pamatuje, ze uz jim proslo rekurzivni uvolnovani pameti (aby se pri pruchodu
    /// stromem prvku neuvolnoval vicekrat).
    /// </summary>
    public interface IControlRekUvolnPamet
    {
        bool CtrlUzProselRekurzivnimUvolnovanimPameti { get; }

        void NastavCtrlUzProselRekurzivnimUvolnovanimPameti();
    }
}

using System.Collections;

namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Cekaci okno ("probiha ..."); NahodOkno vraci klic okna, kterym se okno zase shodi.
    /// </summary>
    public interface ICekaciOkno
    {
        string NahodOkno(string text);
        string NahodOkno(string text, bool zobrazOkno);
        void ShodOkno(string guid);
        void ZmenText(string text);
        Hashtable HideAllWorkingWindow();
        void ShowAllWorkingWindow(Hashtable states);
    }
}

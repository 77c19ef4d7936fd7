namespace CYVETO.Sys.Pdf
{
    /// <summary>
    /// Stav PDF souboru zjisteny PdfWorker.Diagnostic: zda je v archivacnim formatu PDF/A a kolik nese elektronickych podpisu.
    /// </summary>
    public class PdfData
    {
        public bool isPdfa;
        public bool signed;
        public int signCounts;
    }
}

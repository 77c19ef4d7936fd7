namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Formular metadat DMS dokumentu (caDMS.dll) pro ulozeni souboru do DMS.
    /// </summary>
    public interface ICDMSFormFile
    {
        void PrepareForm(string pathToFile);
        void ShowAsDialogForPrint();
    }
}

using System;
using CYVETO.LanbeVan.DMS.Interfaces;

namespace CYVETO.DMS
{
    /// <summary>
    /// Dokument (souborovy objekt) kontejneru ELO.
    /// </summary>
    [Serializable]
    public class EloDocument : IDMSDocument
    {
        /// <summary>
        /// Kterou verzi dokumentu ulozit na disk.
        /// </summary>
        public enum UlozitDokumentEnum
        {
            Editovatelny
        }

        /// <summary>
        /// Soubory zapsane ulozenim dokumentu: originalni (editovatelny) a podepsany.
        /// </summary>
        [Serializable]
        public class SaveDocFileAsBack
        {
            public string OriginalFileName;
            public string SignedFileName;
        }
    }
}

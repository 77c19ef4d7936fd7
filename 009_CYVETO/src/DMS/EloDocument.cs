using System;
using System.IO;
using CYVETO.CYVETOFramework;
using CYVETO.LanbeVan.DMS.Interfaces;

namespace CYVETO.DMS
{
    /// <summary>
    /// Dokument (souborovy objekt) kontejneru ELO: jedna verze souboru dokumentu, originalni
    /// (editovatelny) soubor a pripadne jeho podepsana podoba.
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

        private EloDocumentContainer container;
        private byte[] data;
        private byte[] signedData;
        private string signedExtension;

        public EloDocument(EloDocumentContainer container)
        {
            this.container = container;
        }

        public EloDocumentContainer Container { get { return this.container; } }
        /// <summary>
        /// Obsah originalniho (editovatelneho) souboru; null, kdyz dokument ma jen podepsanou podobu.
        /// </summary>
        public byte[] Data { get { return this.data; } set { this.data = value; } }

        /// <summary>
        /// Nastavi podepsanou podobu dokumentu ze souboru signedFile (pripona se zachova).
        /// </summary>
        public void SetSignedFile(string signedFile)
        {
            this.signedData = File.ReadAllBytes(signedFile);
            this.signedExtension = Path.GetExtension(signedFile);
        }

        /// <summary>
        /// Zapise originalni soubor do destFileName a podepsanou podobu vedle nej (stejne jmeno,
        /// pripona podepsaneho souboru). Vraci jmena zapsanych souboru.
        /// </summary>
        public SaveDocFileAsBack SaveDocFileAs(string destFileName, UlozitDokumentEnum coUlozit, DBGuid sId)
        {
            SaveDocFileAsBack back = new SaveDocFileAsBack();
            if (this.data != null)
            {
                File.WriteAllBytes(destFileName, this.data);
                back.OriginalFileName = destFileName;
            }
            if (this.signedData != null)
            {
                back.SignedFileName = Path.ChangeExtension(destFileName, this.signedExtension);
                if (back.SignedFileName == back.OriginalFileName)
                    back.SignedFileName = Path.Combine(Path.GetDirectoryName(destFileName), Path.GetFileNameWithoutExtension(destFileName) + "_podepsany" + this.signedExtension);
                File.WriteAllBytes(back.SignedFileName, this.signedData);
            }
            return back;
        }

        /// <summary>
        /// Zapise do fileName originalni soubor dokumentu (jeho pripona odpovida Filename kontejneru),
        /// kdyz dokument ma jen podepsanou podobu, tu.
        /// </summary>
        public void SaveDocFileAs(string fileName, DBGuid sId)
        {
            File.WriteAllBytes(fileName, this.data ?? this.signedData ?? new byte[0]);
        }
    }
}

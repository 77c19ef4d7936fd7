using System;
using System.Linq;
using CYVETO.CYVETOFramework;

namespace CYVETO.DMS
{
    /// <summary>
    /// Kontejner dokumentu v archivu ELO: nazev zaznamu archivu, puvod obsahu a verze souboru dokumentu.
    /// </summary>
    [Serializable]
    public class EloDocumentContainer : BaseDocContainer
    {
        private string name;
        private EloDocSource docSource = EloDocSource.File;
        private DBGuid nadrazenyID = DBGuid.Null;

        /// <summary>
        /// Nazev zaznamu v archivu (jmeno dokumentu DMS).
        /// </summary>
        public string Name { get { return this.name; } set { this.name = value; } }
        public EloDocSource DocSource { get { return this.docSource; } set { this.docSource = value; } }
        /// <summary>
        /// Kontejner hlavniho dokumentu, pod ktery je doplnujici dokument v archivu zarazen.
        /// </summary>
        public DBGuid NadrazenyID { get { return this.nadrazenyID; } set { this.nadrazenyID = value; } }

        /// <summary>
        /// Cislo kontejneru na carovy kod stitku (ID kontejneru bez pomlcek).
        /// </summary>
        public string IdForBarCode
        {
            get { return this.ID.IsNull ? null : new Guid(this.ID.ToString()).ToString("N").ToUpper(); }
        }

        /// <summary>
        /// Aktivni (posledni vlozena) verze souboru dokumentu, nebo null, kdyz kontejner zadny soubor nema.
        /// </summary>
        public EloDocument GetActiveDocument()
        {
            return this.Documents.LastOrDefault();
        }

        /// <summary>
        /// Prida do kontejneru novou verzi souboru dokumentu.
        /// </summary>
        public EloDocument AddDocument()
        {
            EloDocument doc = new EloDocument(this);
            this.Documents.Add(doc);
            return doc;
        }

        public void RemoveDocument(EloDocument doc)
        {
            this.Documents.Remove(doc);
        }
    }
}

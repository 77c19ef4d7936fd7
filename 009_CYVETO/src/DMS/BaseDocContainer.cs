using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;

namespace CYVETO.DMS
{
    /// <summary>
    /// Kontejner dokumentu DMS: zaznam archivu (ID = cDokumentDMS.dmsID) s verzemi souboru dokumentu
    /// (Documents, plati posledni), typem dokumentu a nazvem zaznamu, ke kteremu se vede.
    /// </summary>
    [Serializable]
    public class BaseDocContainer
    {
        private DBGuid id = DBGuid.Null;
        private EloDocumentType documentType;
        private string entityName;
        private string filename;
        private List<EloDocument> documents = new List<EloDocument>();
        private bool jeSmazanHlavniDokument;

        public DBGuid ID { get { return this.id; } set { this.id = value; } }
        public EloDocumentType DocumentType { get { return this.documentType; } set { this.documentType = value; } }
        /// <summary>
        /// Nazev zaznamu, ke kteremu se dokument vede (napr. cislo smlouvy).
        /// </summary>
        public string EntityName { get { return this.entityName; } set { this.entityName = value; } }
        /// <summary>
        /// Jmeno souboru dokumentu (s priponou), pod kterym se dokument uklada na disk.
        /// </summary>
        public string Filename { get { return this.filename; } set { this.filename = value; } }
        public List<EloDocument> Documents { get { return this.documents; } }
        /// <summary>
        /// Hlavni dokument zaznamu byl v archivu smazan; kontejner se pak zaklada jako novy.
        /// </summary>
        public bool JeSmazanHlavniDokument { get { return this.jeSmazanHlavniDokument; } set { this.jeSmazanHlavniDokument = value; } }

        /// <summary>
        /// Novy (dosud neulozeny) kontejner stejneho typu a zaznamu bez souboru dokumentu.
        /// </summary>
        public BaseDocContainer KopieBezDokumentu()
        {
            BaseDocContainer kopie = (BaseDocContainer)this.MemberwiseClone();
            kopie.id = DBGuid.Null;
            kopie.documents = new List<EloDocument>();
            kopie.jeSmazanHlavniDokument = false;
            return kopie;
        }

        /// <summary>
        /// Typ dokumentu ze sloupce cDokumentDMS.typ (nazev typu).
        /// </summary>
        public static EloDocumentType AbbrevAsDocumentType(string typ)
        {
            return (EloDocumentType)Enum.Parse(typeof(EloDocumentType), typ.Trim(), true);
        }

        /// <summary>
        /// Typ dokumentu jako text do popisu, napr. "Smlouva".
        /// </summary>
        public static string DocumentTypeAsString(EloDocumentType typ)
        {
            string text = DocumentTypeAsStrings(typ)[0];
            return char.ToUpper(text[0]) + text.Substring(1);
        }

        /// <summary>
        /// Typ dokumentu ve 2. padu do nadpisu, napr. "Dokument smlouvy".
        /// </summary>
        public static string DocumentTypeAsStringGenitive(EloDocumentType typ)
        {
            return DocumentTypeAsStrings(typ)[1];
        }

        private static string[] DocumentTypeAsStrings(EloDocumentType typ)
        {
            switch (typ)
            {
                case EloDocumentType.Smlouva: return new[] { "smlouva", "smlouvy" };
                case EloDocumentType.Objednavka: return new[] { "objednávka", "objednávky" };
                case EloDocumentType.Zadanka: return new[] { "žádanka", "žádanky" };
                case EloDocumentType.RTNNVUvolneni: return new[] { "uvolnění NNV", "uvolnění NNV" };
                case EloDocumentType.RTRozpoctoveOpatreni: return new[] { "rozpočtové opatření", "rozpočtového opatření" };
                case EloDocumentType.RTZaznam: return new[] { "záznam", "záznamu" };
                case EloDocumentType.Pisemnost: return new[] { "písemnost", "písemnosti" };
                case EloDocumentType.UTDoklad:
                case EloDocumentType.UcDoklad: return new[] { "účetní doklad", "účetního dokladu" };
                case EloDocumentType.FaDoklad: return new[] { "faktura", "faktury" };
                default: return new[] { "inventarizační protokol", "inventarizačního protokolu" };
            }
        }
    }
}

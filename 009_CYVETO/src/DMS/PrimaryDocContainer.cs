using System;

namespace CYVETO.DMS
{
    /// <summary>
    /// Kontejner hlavniho dokumentu zaznamu IObjectDMS. Potomci pro jednotlive typy zaznamu (smlouva,
    /// objednavka ...) urcuji typ dokumentu a nazev zaznamu; zaroven slouzi jako sablona novych dokumentu.
    /// </summary>
    [Serializable]
    public class PrimaryDocContainer : EloDocumentContainer
    {
        public PrimaryDocContainer(EloDocumentType documentType, string entityName)
        {
            this.DocumentType = documentType;
            this.EntityName = entityName;
        }
    }
}

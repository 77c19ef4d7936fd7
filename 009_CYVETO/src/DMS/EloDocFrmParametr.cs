using System;
using CYVETO.CYVETOFramework;
using Stav = CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.Deleted;

namespace CYVETO.DMS
{
    /// <summary>
    /// Parametry okna pro pridani a upravu dokumentu DMS (sestavuje DMSUtilsServer): hlavni dokument
    /// zaznamu (primaryRecord, PrimaryContainer), upravovany doplnujici dokument (activeRecord,
    /// activeContainer), zaznam IObjectDMS a sablona kontejneru (typ dokumentu, nazev zaznamu).
    /// </summary>
    public class EloDocFrmParametr
    {
        public cDokumentDMS primaryRecord;
        public cDokumentDMS activeRecord;
        public BaseDocContainer activeContainer;
        /// <summary>
        /// Hlavni dokument uz existuje; okno pak pridava nebo upravuje doplnujici dokument.
        /// </summary>
        public bool primaryContainerDone;

        private readonly DBGuid sId;
        private PrimaryDocContainer primaryContainer;
        private PrimaryDocContainer docContainerTemplate;
        private IObjectDMS agendaPrimaryEntity;
        private bool isEdit;
        private bool ukladatDoklad = true;
        private bool zalozenHlavniDokument;

        public EloDocFrmParametr(DBGuid sId)
        {
            this.sId = sId;
        }

        public PrimaryDocContainer PrimaryContainer { get { return this.primaryContainer; } set { this.primaryContainer = value; } }
        public PrimaryDocContainer DocContainerTemplate { get { return this.docContainerTemplate; } set { this.docContainerTemplate = value; } }
        public IObjectDMS AgendaPrimaryEntity { get { return this.agendaPrimaryEntity; } set { this.agendaPrimaryEntity = value; } }
        public bool IsEdit { get { return this.isEdit; } set { this.isEdit = value; } }
        /// <summary>
        /// Po zalozeni hlavniho dokumentu ulozit jeho vazbu do zaznamu (SaveAgendaPrimaryEntity);
        /// false, kdyz vazbu nastavi a zaznam ulozi volajici sam.
        /// </summary>
        public bool UkladatDoklad { get { return this.ukladatDoklad; } set { this.ukladatDoklad = value; } }

        /// <summary>
        /// Pripravi dokument a kontejner, do kterych se ulozi soubor: hlavni dokument (vraci 1), nebo
        /// doplnujici dokument (vraci 2); upravuje se existujici, jinak se zalozi novy.
        /// </summary>
        public int InitOperationCreateEditDocument(ref cDokumentDMS cdoc, ref BaseDocContainer cont)
        {
            this.zalozenHlavniDokument = false;
            if (!this.primaryContainerDone)
            {
                if (this.primaryRecord != null && Stav.Pripojeny.Equals(this.primaryRecord.Deleted.ToString()))
                {
                    cdoc = this.primaryRecord;
                    cont = this.primaryContainer ?? this.docContainerTemplate.KopieBezDokumentu();
                }
                else
                {
                    cdoc = this.novyDokument();
                    cont = this.docContainerTemplate.KopieBezDokumentu();
                    this.primaryRecord = cdoc;
                    this.zalozenHlavniDokument = true;
                }
                return 1;
            }
            if (this.isEdit && this.activeRecord != null)
            {
                cdoc = this.activeRecord;
                cont = this.activeContainer ?? this.docContainerTemplate.KopieBezDokumentu();
            }
            else
            {
                this.InitNewAttachment(ref cdoc, ref cont);
                this.SetEnlistmentToContainer(ref cont);
                cdoc.CDokumentDMS_id = this.primaryRecord.ID;
            }
            return 2;
        }

        /// <summary>
        /// Novy doplnujici dokument a jeho kontejner podle sablony.
        /// </summary>
        public void InitNewAttachment(ref cDokumentDMS cdoc, ref BaseDocContainer cont)
        {
            cdoc = this.novyDokument();
            cont = this.docContainerTemplate.KopieBezDokumentu();
        }

        /// <summary>
        /// Zaradi kontejner doplnujiciho dokumentu pod kontejner hlavniho dokumentu.
        /// </summary>
        public void SetEnlistmentToContainer(ref BaseDocContainer cont)
        {
            ((EloDocumentContainer)cont).NadrazenyID = this.primaryRecord.DmsID;
        }

        /// <summary>
        /// Po ulozeni nove zalozeneho hlavniho dokumentu ho navaze na zaznam (je-li UkladatDoklad,
        /// zaznam ulozi). Vraci true, kdyz byl hlavni dokument prave zalozen.
        /// </summary>
        public bool SaveAgendaPrimaryEntity()
        {
            if (!this.zalozenHlavniDokument)
                return false;
            this.zalozenHlavniDokument = false;
            this.primaryContainerDone = true;
            if (this.ukladatDoklad && this.agendaPrimaryEntity != null && !string.IsNullOrEmpty(this.agendaPrimaryEntity.ID))
            {
                this.agendaPrimaryEntity = (IObjectDMS)this.agendaPrimaryEntity.ClientLoad(this.agendaPrimaryEntity.ID);
                this.agendaPrimaryEntity.CDokumentDMS_ID = this.primaryRecord.ID;
                this.agendaPrimaryEntity.ClientSave();
            }
            return true;
        }

        private cDokumentDMS novyDokument()
        {
            cDokumentDMS cdoc = new cDokumentDMS(this.sId);
            cdoc.Typ = this.docContainerTemplate.DocumentType.ToString();
            return cdoc;
        }
    }
}

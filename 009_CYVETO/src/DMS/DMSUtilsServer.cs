using System;
using System.IO;
using CYVETO.CYVETOFramework;
using Stav = CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.Deleted;

namespace CYVETO.DMS
{
    /// <summary>
    /// Sestaveni parametru oken dokumentu DMS a ulozeni souboru dokumentu do archivu ELO, nebo
    /// (bez serveru ELO) do SQL (DMSDocumentInDB).
    /// </summary>
    public static class DMSUtilsServer
    {
        /// <summary>
        /// Parametry pro pridani dokumentu k zaznamu entity: chybi-li pripojeny hlavni dokument,
        /// pridava se hlavni dokument, jinak doplnujici.
        /// </summary>
        public static EloDocFrmParametr ParamProPridani(ref cDokumentDMS primaryRecord, ref PrimaryDocContainer primaryContainer, ref IObjectDMS entity, DBGuid sId, PrimaryDocContainer docContainerTemplate)
        {
            if (primaryRecord != null && !Stav.Pripojeny.Equals(primaryRecord.Deleted.ToString()))
                primaryRecord = null;
            if (primaryRecord != null && primaryContainer == null)
                primaryContainer = nactiKontejner(primaryRecord, sId) as PrimaryDocContainer;

            EloDocFrmParametr p = new EloDocFrmParametr(sId);
            p.AgendaPrimaryEntity = entity;
            p.primaryRecord = primaryRecord;
            p.PrimaryContainer = primaryContainer;
            p.primaryContainerDone = primaryRecord != null;
            p.DocContainerTemplate = sablona(docContainerTemplate, primaryContainer, primaryRecord);
            if (primaryContainer == null)
            {
                // novy kontejner; ma-li zaznam hlavni dokument, v archivu ELO uz neni
                primaryContainer = (PrimaryDocContainer)p.DocContainerTemplate.KopieBezDokumentu();
                primaryContainer.JeSmazanHlavniDokument = primaryRecord != null && !DMSUtils.SaveDocumentsToSQLInsteadOfELO(sId);
                p.PrimaryContainer = primaryContainer;
            }
            return p;
        }

        /// <summary>
        /// Parametry pro pridani doplnujiciho dokumentu k hlavnimu dokumentu vybraneho radku
        /// (vybrany dokument sam, nebo jeho hlavni dokument).
        /// </summary>
        public static EloDocFrmParametr ParamProPridaniPrilohy(string cDokumentDMS_id, DBGuid sId, ref PrimaryDocContainer primaryContainer, PrimaryDocContainer docContainerTemplate, IObjectDMS entity)
        {
            cDokumentDMS vybrany = nactiDokument(cDokumentDMS_id, sId);
            cDokumentDMS hlavni = vybrany.CDokumentDMS_id.IsNull ? vybrany : nactiDokument(vybrany.CDokumentDMS_id.ToString(), sId);
            if (primaryContainer == null)
                primaryContainer = nactiKontejner(hlavni, sId) as PrimaryDocContainer;

            EloDocFrmParametr p = new EloDocFrmParametr(sId);
            p.AgendaPrimaryEntity = entity;
            p.primaryRecord = hlavni;
            p.PrimaryContainer = primaryContainer;
            p.primaryContainerDone = true;
            p.DocContainerTemplate = sablona(docContainerTemplate, primaryContainer, hlavni);
            return p;
        }

        /// <summary>
        /// Parametry pro upravu (nahrazeni souboru) dokumentu vybraneho radku: hlavniho, nebo doplnujiciho.
        /// </summary>
        public static EloDocFrmParametr ParamProEdit(string cDokumentDMS_id, ref cDokumentDMS primaryRecord, ref PrimaryDocContainer primaryContainer, DBGuid sId, PrimaryDocContainer docContainerTemplate, IObjectDMS entity)
        {
            cDokumentDMS vybrany = nactiDokument(cDokumentDMS_id, sId);
            EloDocFrmParametr p = new EloDocFrmParametr(sId);
            p.AgendaPrimaryEntity = entity;
            p.IsEdit = true;
            if (vybrany.CDokumentDMS_id.IsNull)
            {
                p.primaryRecord = vybrany;
                p.PrimaryContainer = (nactiKontejner(vybrany, sId) as PrimaryDocContainer) ?? primaryContainer;
                p.primaryContainerDone = false;
            }
            else
            {
                p.activeRecord = vybrany;
                p.activeContainer = nactiKontejner(vybrany, sId);
                p.primaryRecord = nactiDokument(vybrany.CDokumentDMS_id.ToString(), sId);
                p.PrimaryContainer = primaryContainer;
                p.primaryContainerDone = true;
            }
            p.DocContainerTemplate = sablona(docContainerTemplate, p.PrimaryContainer, vybrany);
            return p;
        }

        /// <summary>
        /// Dokument a kontejner, se kterymi okno pracuje: upravovany doplnujici, jinak hlavni.
        /// </summary>
        public static void CDocContZEdfp(EloDocFrmParametr edfp, out cDokumentDMS cdoc, out BaseDocContainer cont)
        {
            cdoc = edfp.activeRecord ?? edfp.primaryRecord;
            cont = edfp.activeRecord != null ? edfp.activeContainer : edfp.PrimaryContainer;
            if (cont == null)
                cont = nactiKontejner(cdoc, cdoc.SessionId);
        }

        /// <summary>
        /// Ulozi soubor file (a jeho podepsanou podobu signedFile) jako novou verzi souboru dokumentu
        /// cdoc v kontejneru cont a ulozi dokument. zeSkeneru oznaci kontejner jako naskenovany.
        /// Posledni parametr volajici skeneru predavaji false; co ridi, z volajicich nelze poznat.
        /// </summary>
        public static void CheckinFile(cDokumentDMS cdoc, ref BaseDocContainer cont, string file, string signedFile, bool zeSkeneru, DBGuid sId, bool priznak = false)
        {
            EloDocumentContainer econt = (EloDocumentContainer)cont;
            string pripona = Path.GetExtension(file);
            if (string.IsNullOrEmpty(econt.Filename))
                econt.Filename = Path.GetFileName(file);
            else if (!econt.Filename.EndsWith(pripona, StringComparison.OrdinalIgnoreCase))
                econt.Filename += pripona;
            if (zeSkeneru)
                econt.DocSource = EloDocSource.Scanner;
            EloDocument doc = econt.AddDocument();
            doc.Data = File.ReadAllBytes(file);
            if (!string.IsNullOrEmpty(signedFile))
                doc.SetSignedFile(signedFile);
            ulozDokument(cdoc, ref cont, doc, sId);
        }

        /// <summary>
        /// Prida do kontejneru novou verzi souboru dokumentu, kterou naplni okno (populate), a
        /// ulozi dokument cdoc.
        /// </summary>
        public static void CheckinFile(cDokumentDMS cdoc, ref BaseDocContainer cont, PopulateDocument populate)
        {
            // ID kontejneru je znamo uz pri plneni (cislo na stitek s carovym kodem)
            if (cont.ID.IsNull || cont.ID.Value == null)
                cont.ID = Guid.NewGuid();
            EloDocument doc = ((EloDocumentContainer)cont).AddDocument();
            cont = populate(doc, cdoc);
            ulozDokument(cdoc, ref cont, cont.Documents.Contains(doc) ? doc : null, cdoc.SessionId);
        }

        private static void ulozDokument(cDokumentDMS cdoc, ref BaseDocContainer cont, EloDocument doc, DBGuid sId)
        {
            EloDocumentContainer econt = (EloDocumentContainer)cont;
            if (cdoc.Typ.IsNull)
                cdoc.Typ = econt.DocumentType.ToString();
            if (!string.IsNullOrEmpty(econt.Name))
                cdoc.Jmeno = econt.Name;
            if (DMSUtils.SaveDocumentsToSQLInsteadOfELO(sId))
            {
                if (!econt.ID.IsNull)
                    cdoc.DmsID = econt.ID;
                if (doc != null)
                {
                    string slozka = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                    Directory.CreateDirectory(slozka);
                    try
                    {
                        EloDocument.SaveDocFileAsBack soubory = doc.SaveDocFileAs(Path.Combine(slozka, econt.Filename), EloDocument.UlozitDokumentEnum.Editovatelny, sId);
                        if (soubory.OriginalFileName != null)
                            cdoc.AddAttachment(soubory.OriginalFileName, econt.Filename, null);
                        if (soubory.SignedFileName != null)
                            cdoc.AddAttachment(soubory.SignedFileName, Path.GetFileNameWithoutExtension(econt.Filename) + Path.GetExtension(soubory.SignedFileName), null);
                        cdoc.SaveToSQL();
                    }
                    finally
                    {
                        Directory.Delete(slozka, true);
                    }
                }
                else
                    cdoc.ClientSave();
            }
            else
            {
                cont = EloClientSingle_Proxy.CheckInDocument(sId, econt, null);
                cdoc.DmsID = cont.ID;
                cdoc.ClientSave();
            }
        }

        private static cDokumentDMS nactiDokument(string id, DBGuid sId)
        {
            return (cDokumentDMS)new cDokumentDMS(sId).ClientLoad(id);
        }

        /// <summary>
        /// Kontejner dokumentu z archivu ELO; bez serveru ELO (dokumenty v SQL) null.
        /// </summary>
        private static BaseDocContainer nactiKontejner(cDokumentDMS cdoc, DBGuid sId)
        {
            if (cdoc == null || cdoc.DmsID.IsNull || DMSUtils.SaveDocumentsToSQLInsteadOfELO(sId))
                return null;
            return EloClientSingle_Proxy.GetDocumentById(sId, cdoc.DmsID, null);
        }

        /// <summary>
        /// Sablona novych kontejneru: zadana, jinak kontejner hlavniho dokumentu, jinak podle typu dokumentu;
        /// novy hlavni dokument bez zaznamu (agenda dokumentu otevrena ze seznamu agend) je pisemnost.
        /// </summary>
        private static PrimaryDocContainer sablona(PrimaryDocContainer docContainerTemplate, PrimaryDocContainer primaryContainer, cDokumentDMS cdoc)
        {
            if (docContainerTemplate != null)
                return docContainerTemplate;
            if (primaryContainer != null)
                return primaryContainer;
            return new PrimaryDocContainer(cdoc == null ? EloDocumentType.Pisemnost : BaseDocContainer.AbbrevAsDocumentType(cdoc.Typ.ToString()), null);
        }
    }
}

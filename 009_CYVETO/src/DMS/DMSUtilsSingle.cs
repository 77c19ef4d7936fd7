using System;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using Stav = CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.Deleted;

namespace CYVETO.DMS
{
    /// <summary>
    /// Serverove operace s dokumenty DMS.
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class DMSUtilsSingle : cBaseForSingl
    {
        public DMSUtilsSingle()
        {
        }

        /// <summary>
        /// Odpojeny dokument znovu pripoji, jinak ho odpoji; vraci novy stav vazby.
        /// </summary>
        [MethodSingl]
        public string AttachDetachDMSDocument(cDokumentDMS dokument)
        {
            dokument.Deleted = Stav.Odpojeny.Equals(dokument.Deleted.Value) ? Stav.Pripojeny : Stav.Odpojeny;
            dokument.ServerSave();
            return dokument.Deleted.ToString();
        }
    }
}

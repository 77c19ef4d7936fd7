/*
 * Changes the validity window of a stored attachment on the server: SetValidity loads the
 * cFMSSouborVDB record by id under session sId, overwrites PlatnostOd and PlatnostDo, then saves
 * it with ServerSave.
 */
using System;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.Sys.FileManagementSystem
{
    /// <summary>
    /// Serverove operace s prilohami v databazi.
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class CYVETOFileManagementSystemSingle : cBaseForSingl
    {
        public CYVETOFileManagementSystemSingle()
        {
        }

        /// <summary>
        /// Nastavi platnost od-do prilohy id.
        /// </summary>
        [MethodSingl]
        public void SetValidity(Guid id, DBDateTime platnostOd, DBDateTime platnostDo, DBGuid sId)
        {
            cFMSSouborVDB soubor = new cFMSSouborVDB(sId);
            // Loading first fills the record from its stored row, so only the two dates set below
            // differ from what is stored.
            soubor.ServerLoad(id.ToString());
            soubor.PlatnostOd = platnostOd;
            soubor.PlatnostDo = platnostDo;
            soubor.ServerSave();
        }
    }
}

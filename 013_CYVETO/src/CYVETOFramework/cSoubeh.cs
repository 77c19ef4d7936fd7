using System;
using System.Data;
using System.Text;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Utils;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Kontrola soubehu pred otevrenim formulare: upozorni, kdo dalsi ma tentyz zaznam otevreny.
    /// </summary>
    public static class cSoubeh
    {
        /// <summary>
        /// Ma-li zaznam formulare (IDZaznamuProSoubeh) otevreny jina prihlasena relace, zepta se uzivatele,
        /// zda ho presto otevrit; kdyz ne, vyhodi InvisibleException (formular se nezobrazi).
        /// </summary>
        public static void KontrolujSoubeh(IKontrolaSoubehu formular)
        {
            DataTable zaznamy = cServerSoubehSingl_Proxy.DejZaznamyOstatnichRelaci(formular.IDZaznamuProSoubeh);
            if (zaznamy.Rows.Count == 0)
                return;

            StringBuilder kdo = new StringBuilder();
            foreach (DataRow radek in zaznamy.Rows)
                kdo.AppendLine(radek["login"] + " (od " + Convert.ToDateTime(radek["cas"]).ToString("d.M.yyyy H:mm") + ")");

            CYVETODialogResult odpoved = CYVETOAplication.MessageBox.Show(
                "Záznam má otevřený také:\r\n" + kdo + "\r\nZměny se mohou navzájem přepsat. Chcete záznam přesto otevřít?",
                "Souběh", CYVETOMessageBoxButtons.YesNo, CYVETOMessageBoxIcon.Warning);
            if (odpoved != CYVETODialogResult.Yes)
                throw new InvisibleException();
        }
    }
}

using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// Formular radku dokladu (frmDoklad2): zobrazi radek tabulky radku dokladu a pri ulozeni ho do
    /// ni zapise (novy radek prida, opraveny prepise). Odvozeny formular plni prvky v NactiRadek
    /// a zapisuje je do radku v UlozRadek(DataRow).
    /// </summary>
    public class usrDetailRadku2 : frmUlozAPridej, IDetailForm
    {
        /// <summary>
        /// Pracovni kopie radku, kterou formular meni; null u noveho radku.
        /// </summary>
        protected DataRow currentDataRow = null;

        /// <summary>
        /// Radek tabulky radku dokladu, ze ktereho kopie vznikla; null u noveho radku.
        /// </summary>
        protected DataRow currentDataRow_boundedOriginal = null;

        public usrDetailRadku2()
        {
        }

        /// <summary>
        /// Doklad, v jehoz tabulce radku se radek edituje.
        /// </summary>
        public frmDoklad2 DokladForm { get; set; }

        public void Nacti(string uid, DataRow dr)
        {
            NactiRadek(uid, dr);
        }

        /// <summary>
        /// Nacte radek dr (s identifikatorem id) do formulare; dr = null znamena novy radek.
        /// Formular dostava kopii radku, radek dokladu se zmeni az ulozenim.
        /// </summary>
        public virtual void NactiRadek(string id, DataRow dr)
        {
            currentDataRow_boundedOriginal = dr;
            currentDataRow = null;
            if (dr != null)
            {
                currentDataRow = dr.Table.NewRow();
                zkopirujRadek(dr, currentDataRow);
            }
        }

        /// <summary>
        /// Zapise formular do radku a radek do tabulky radku dokladu. Vrati false, kdyz formular
        /// radek neprijal (UlozRadek(DataRow)) nebo ulozeni selhalo (chyba se ukaze uzivateli).
        /// </summary>
        public bool UlozRadek()
        {
            bool ulozil = false;
            try
            {
                if (currentDataRow == null)
                {
                    currentDataRow = DokladForm.RadkyTable.NewRow();
                    if (DokladForm.RadkyTable.Columns.Contains("id"))
                        currentDataRow["id"] = Guid.NewGuid();
                }
                ulozil = UlozRadek(currentDataRow);
                if (ulozil)
                {
                    if (currentDataRow_boundedOriginal == null)
                        DokladForm.RadkyTable.Rows.Add(currentDataRow);
                    else
                        zkopirujRadek(currentDataRow, currentDataRow_boundedOriginal);
                    // Dalsi ulozeni tehoz formulare zaklada novy radek.
                    currentDataRow_boundedOriginal = null;
                    currentDataRow = null;
                }
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
            return ulozil;
        }

        /// <summary>
        /// Zapise hodnoty prvku formulare do radku dr; false radek neprijme.
        /// </summary>
        protected virtual bool UlozRadek(DataRow dr)
        {
            return true;
        }

        private static void zkopirujRadek(DataRow zdroj, DataRow cil)
        {
            foreach (DataColumn sloupec in zdroj.Table.Columns)
                cil[sloupec.ColumnName] = zdroj[sloupec];
        }
    }
}

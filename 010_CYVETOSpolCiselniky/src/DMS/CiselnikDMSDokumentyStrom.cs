/*
 * Configures a name-only document-structure picker, and the registered subclass shows it purely as
 * a tree for the current user, with folder icons chosen per row and sorting by name. The two
 * public switches both write ColumnIsSelectedAllowed, so whichever is called last decides which
 * column gates selection, and passing false to either clears that gate.
 */
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;
using System.Windows.Controls;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;

namespace CYVETO.SpolCiselniky.DMS
{
    /// <summary>
    /// Číselník pro struktury dokumentů. Je dostupný zejména v agendách DMS.
    /// </summary>
    public class CiselnikDMSDokumentyStromGen : CYVETOCiselnik
    {
        /// <summary>
        /// T
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory.</param>
        /// <param name="_prednastavitOperator">filtr.</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota k předvyplnění</param>
        public CiselnikDMSDokumentyStromGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikDMSDokumentyStromGen()
        {
        }

        /// <summary>
        /// Voláno Frameworkem v okamžiku inicializace controlu. Uživatel tak může říct

        /// </summary>
        protected override void InitializeFromMDA()
        {
            // Ciselnik
            this.KeyField = "id";
            // Hodnotove pole
            this.DisplayField = "nazev";
            // pridat sloupec
            this.AddPopupColumn("nazev", "Název", 80);
            // vypnuti popisku
            this.PopisekVisible = false;

            // The tree view builds its hierarchy from this column, which ties each row to another
            // row of the same list.
            this.IDParentTreeView = "cDMSDokumentyStrom_id";

            this.IDProCache = "cDMSDokumentyStrom";

            // inicializace
            this.Init("cDMSDokumentyStromCiselnik");


        }


       
    }

    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikDMSDokumentyStrom")]
    public class CiselnikDMSDokumentyStrom : CiselnikDMSDokumentyStromGen
    {
        protected override void AdjustControls()
        {
            // Base adjustments run first, so the settings below override anything they set.
            base.AdjustControls();

            // Sends the signed-in user's id with the data request as an extra parameter named
            // cUzivatel_id.
            PridejAdditionalParms("cUzivatel_id", Session.Current.CUzivatel_id);

            base.ZpusobZobrazeni = CYVETOCiselnik.ZpusobZobrazeniEnum.PouzeStromovyView;

            this.IgnorujChybejiciNodyTreeView = true;

            // Each row's icon is picked by its PRISTUP value: 0 gets folder3.ico and 1 gets
            // folder2.ico.
            base.ImageIndexField = "PRISTUP";
            base.AddImage("0", "\\Images\\folder3.ico");
            base.AddImage("1", "\\Images\\folder2.ico");

            PridejAdditionalParms("orderby", "order by HL.nazev");
        }

        public void NastavOmezeniPristupu(bool omezit)
        {
            if (omezit)
            {
                ColumnIsSelectedAllowed = "PRISTUP";
            }
            else
            {
                ColumnIsSelectedAllowed = string.Empty;
            }
        }
        public void PovolitJenListoveVetve(bool omezit)
        {
            if (omezit)
            {
                ColumnIsSelectedAllowed = "LIST";
            }
            else
            {
                ColumnIsSelectedAllowed = string.Empty;
            }
            // Unlike the access switch, this also moves the icon source from PRISTUP to LIST, even
            // when false is passed, so icons then follow the LIST value with the same 0 and 1
            // keys.
            ImageIndexField = "LIST";
        }
    }
}

/*
 * Two ready-made arrow buttons with fixed menu item sets: one for a save-and-add form and one for
 * printing. Each constructor creates its items, gives each a UID string and collects them in a
 * private array exposed through MenuItems; each item is also exposed through its own read-only
 * property so a form can adjust it. The UIDs are what the base AvArrowButton matches when a button
 * click fires an item, and what SaveOptionToXML and ReadOptionFromXML store, so they identify an
 * item across sessions.
 */
using System.Windows.Forms;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;
using System.ComponentModel;

namespace CYVETO.WinControls.Custom
{
    #region BtnSpecialForFrmUlozAPridej
    /// <summary>
    /// Speciální button používaný pouze uvnitř formu FrmUlozAPridej
    /// </summary>
    public class BtnSpecialForFrmUlozAPridej : AvArrowButton
    {
        /// <summary>
        /// Instanèní promìnné s menu položkami
        /// </summary>
        private AvMenuItem[] menuItems = null;
        /// <summary>
        /// Item fields are internal, so code in the same assembly can reach or replace them
        /// directly; outside it, only the getters below and the MenuItems array give access.
        /// </summary>
        internal AvMenuItem itemVyparuj;
        internal AvMenuItem itemOK;
        internal AvMenuItem itemTisk;
        internal AvMenuItem itemUlozitATisk;
        internal AvMenuItem itemOpravitIntervaly;
        internal AvMenuItem itemImportovat;
        internal AvMenuItem itemUlozitADalsi;
        internal AvMenuItem itemUloziAPridatRadek;
        internal AvMenuItem itemUloziAPridatDoklad;
        internal AvMenuItem itemUloziAPridatPredDoklad;
        internal AvMenuItem itemZmenitPrioritu;
        internal AvMenuItem itemObnovit;
        internal AvMenuItem itemOpravitPodpis;
        internal AvMenuItem itemUlozitASchvalit;
        internal AvMenuItem itemVychoziNastaveni;
        internal AvMenuItem itemNactiData;
        internal AvMenuItem itemExportDat;
        internal AvMenuItem itemZobrazitData;
        internal AvMenuItem itemUlozAPridejKopii;
        internal AvMenuItem itemUloz;
        internal AvMenuItem itemUlozAPridej;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public BtnSpecialForFrmUlozAPridej()
        {
            // Save and save-and-add are the only two items created visible; the other nineteen
            // start with Visible false, and a form must switch on the ones it needs. A hidden item
            // is skipped by napchejItemDoCudlu, so a stored default that points at it is not put
            // on the button.
            this.itemUloz = new AvMenuItem("&Uložit");
            // Each UID must stay unique and unchanged: the base class fires the menu item whose
            // UID matches the button, and user config stores the UID, so renaming one leaves saved
            // choices with nothing to match.
            this.itemUloz.UID = "ULOZ";
            this.itemUloz.Visible = true;

            this.itemUlozAPridej = new AvMenuItem("U&ložit a přidat");
            this.itemUlozAPridej.UID = "ULOZ_A_PRIDEJ";
            this.itemUlozAPridej.Visible = true;

            // From here on, each item follows the same pattern of text, UID and hidden start.
            this.itemVyparuj = new AvMenuItem("Vypáruj");
            this.itemVyparuj.UID = "VYPARUJ";
            this.itemVyparuj.Visible = false;

            this.itemOK = new AvMenuItem("OK");
            this.itemOK.UID = "OK_MENU";
            this.itemOK.Visible = false;

            this.itemTisk = new AvMenuItem("Tisknout");
            this.itemTisk.UID = "TISK";
            this.itemTisk.Visible = false;

            this.itemOpravitIntervaly = new AvMenuItem("Opravit intervaly");
            this.itemOpravitIntervaly.UID = "OPRAVIT_INTERVALY";
            this.itemOpravitIntervaly.Visible = false;

            this.itemImportovat = new AvMenuItem("Importovat");
            this.itemImportovat.UID = "IMPORTOVAT";
            this.itemImportovat.Visible = false;

            this.itemUlozitADalsi = new AvMenuItem("Uložit a další");
            this.itemUlozitADalsi.UID = "ULOZIT_A_DALSI";
            this.itemUlozitADalsi.Visible = false;

            this.itemUloziAPridatRadek = new AvMenuItem("Uložit a přidat řádek");
            this.itemUloziAPridatRadek.UID = "ULOZIT_A_PRIDAT_RADEK";
            this.itemUloziAPridatRadek.Visible = false;

            this.itemUloziAPridatDoklad = new AvMenuItem("U&ložit a přidat doklad");
            this.itemUloziAPridatDoklad.UID = "ULOZIT_A_PRIDAT_DOKLAD";
            this.itemUloziAPridatDoklad.Visible = false;

            this.itemUloziAPridatPredDoklad = new AvMenuItem("U&ložit a přidat předdoklad");
            // These two lines go through the read-only ItemUloziAPridatPredDoklad property, which
            // returns the field assigned just above, so they configure the same object as the
            // other items' direct field use.
            this.ItemUloziAPridatPredDoklad.UID = "ULOZIT_A_PRIDAT_PREDDOKLAD";
            this.ItemUloziAPridatPredDoklad.Visible = false;

            this.itemZmenitPrioritu = new AvMenuItem("Změň prioritu");
            this.itemZmenitPrioritu.UID = "ZMEN_PRIORITU";
            this.itemZmenitPrioritu.Visible = false;

            // Created here but placed last in the array, so its position in MenuItems differs from
            // its place in this list.
            this.itemObnovit = new AvMenuItem("Obnovit");
            this.itemObnovit.UID = "OBNOVIT";
            this.itemObnovit.Visible = false;

            this.itemOpravitPodpis = new AvMenuItem("Opravit podpis");
            this.itemOpravitPodpis.UID = "OPRAVIT_PODPIS";
            this.itemOpravitPodpis.Visible = false;

            this.itemUlozitATisk = new AvMenuItem("Uložit a tisk");
            this.itemUlozitATisk.UID = "ULOZIT_A_TISK";
            this.itemUlozitATisk.Visible = false;

            this.itemUlozitASchvalit = new AvMenuItem("Uložit a schválit");
            this.itemUlozitASchvalit.UID = "ULOZIT_A_SCHVALIT";
            this.itemUlozitASchvalit.Visible = false;

            this.itemVychoziNastaveni = new AvMenuItem("Výchozí nastavení");
            this.itemVychoziNastaveni.UID = "VYCHOZI_NASTAVENI";
            this.itemVychoziNastaveni.Visible = false;

            this.itemNactiData = new AvMenuItem("Načti data");
            this.itemNactiData.UID = "NACTI_DATA";
            this.itemNactiData.Visible = false;

            this.itemExportDat = new AvMenuItem("Export dat");
            this.itemExportDat.UID = "EXPORT_DAT";
            this.itemExportDat.Visible = false;

            this.itemZobrazitData = new AvMenuItem("Zobrazit data");
            this.itemZobrazitData.UID = "ZOBRAZIT_DATA";
            this.itemZobrazitData.Visible = false;

            this.itemUlozAPridejKopii = new AvMenuItem("Uložit a přidat kopírováním");
            this.itemUlozAPridejKopii.UID = "ULOZ_A_PRIDEJ_KOPII";
            this.itemUlozAPridejKopii.Visible = false;



            // This is the order MenuItems returns; it holds all 21 items exactly once, with
            // itemOpravitPodpis ahead of itemUlozitATisk and itemObnovit at the end.
            this.menuItems = new AvMenuItem[] {
                                                this.itemUloz,
                                                this.itemUlozAPridej,
                                                this.itemVyparuj,
                                                this.itemOK,
                                                this.itemTisk,
                                                this.itemOpravitIntervaly,
                                                this.itemImportovat,
                                                this.itemUlozitADalsi,
                                                this.itemUloziAPridatRadek,
                                                this.itemUloziAPridatDoklad,
                                                this.itemUloziAPridatPredDoklad,
                                                this.itemZmenitPrioritu,
                                                this.itemOpravitPodpis,
                                                this.itemUlozitATisk,
                                                this.itemUlozitASchvalit,
                                                this.itemVychoziNastaveni,
                                                this.itemNactiData,
                                                this.itemExportDat,
                                                this.itemZobrazitData,
                                                this.itemUlozAPridejKopii,
                                                this.itemObnovit
                                               };
        }


        #region Vlastnosti

        /// <summary>
        /// Nestandardní vlastnost - přejmenování Enabled na CYVETOEnable,
        /// které není všude vyžadováno, nesmí se smazat
        /// </summary>
        public bool CYVETOEnable
        {
            // Plain alias for Enabled in both directions, so the two values can never disagree.
            get
            {
                return this.Enabled;
            }
            set
            {
                this.Enabled = value;
            }
        }



        /// <summary>
        /// Hidden from the property grid and from designer serialization, so the designer writes no
        /// item settings into generated code; the item instances come only from the constructor.
        /// </summary>
        [Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem[] MenuItems
        {
            // Returns the array itself, not a copy, so replacing an element changes what every
            // caller of MenuItems sees, while the matching item field keeps the old instance.
            get { return menuItems; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemVyparuj
        {
            // Each item getter returns the instance built in the constructor; there are no
            // setters, so a form changes an item's text, visibility or handlers rather than
            // swapping the item.
            get { return itemVyparuj; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemOK
        {
            get { return itemOK; }
        }


        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemTisk
        {
            get { return itemTisk; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemUlozitATisk
        {
            get { return itemUlozitATisk; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemOpravitIntervaly
        {
            get { return itemOpravitIntervaly; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemImportovat
        {
            get { return itemImportovat; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemUlozitADalsi
        {
            // Like the other getters, returns the same object held at the matching slot of
            // MenuItems unless that slot has been replaced.
            get { return itemUlozitADalsi; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemUloziAPridatRadek
        {
            get { return itemUloziAPridatRadek; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemUloziAPridatDoklad
        {
            get { return itemUloziAPridatDoklad; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemUloziAPridatPredDoklad
        {
            // Also used inside the constructor to set the UID and visibility, so it must keep
            // returning the field as it is.
            get { return itemUloziAPridatPredDoklad; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemZmenitPrioritu
        {
            get { return itemZmenitPrioritu; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemObnovit
        {
            // Returns the item stored last in MenuItems.
            get { return itemObnovit; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemOpravitPodpis
        {
            get { return itemOpravitPodpis; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemUlozitASchvalit
        {
            get { return itemUlozitASchvalit; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemVychoziNastaveni
        {
            get { return itemVychoziNastaveni; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemNactiData
        {
            get { return itemNactiData; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemExportDat
        {
            get { return itemExportDat; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemZobrazitData
        {
            get { return itemZobrazitData; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemUlozAPridejKopii
        {
            get { return itemUlozAPridejKopii; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemUloz
        {
            // ULOZ, one of the two items visible from the start.
            get { return itemUloz; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemUlozAPridej
        {
            // ULOZ_A_PRIDEJ, the other item visible from the start.
            get { return itemUlozAPridej; }
        }

        #endregion
    }
    #endregion

    #region BtnSpecialForPrint
    /// <summary>
    /// Speciální button pro tisk
    /// </summary>
    public class BtnSpecialForPrint : AvArrowButton
    {
        /// <summary>
        /// Instanèní promìnné s menu itemy
        /// </summary>
        private AvMenuItem[] menuItems = null;
        /// <summary>
        /// Three print items: all pages, odd pages and even pages.
        /// </summary>
        internal AvMenuItem itemPrint;
        internal AvMenuItem itemPrintOdd;
        internal AvMenuItem itemPrintEven;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public BtnSpecialForPrint()
        {
            // Visible is not set on these three items, so their starting visibility is whatever
            // AvMenuItem gives by default; their UIDs follow the same uniqueness rule as the save
            // items.
            this.itemPrint = new AvMenuItem("&Tisk");
            this.itemPrint.UID = "PRINT";

            this.itemPrintOdd = new AvMenuItem("Tisk &lichých stran");
            this.itemPrintOdd.UID = "PRINT_ODD";

            this.itemPrintEven = new AvMenuItem("Tisk &sudých stran");
            this.itemPrintEven.UID = "PRINT_EVEN";


            // Order here is print all, odd pages, then even pages.
            this.menuItems = new AvMenuItem[] {
                                                this.itemPrint,
                                                this.itemPrintOdd,
                                                this.itemPrintEven
                                              };
        }

        #region Vlastnosti
        /// <summary>
        /// Same designer attributes as the save-and-add button, and the array is likewise returned
        /// without copying.
        /// </summary>
        [Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem[] MenuItems
        {
            get { return menuItems; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemPrint
        {
            // Returns the PRINT item built in the constructor.
            get { return itemPrint; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemPrintOdd
        {
            // Returns the PRINT_ODD item built in the constructor.
            get { return itemPrintOdd; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvMenuItem ItemPrintEven
        {
            // Returns the PRINT_EVEN item built in the constructor.
            get { return itemPrintEven; }
        }
        #endregion
    }
    #endregion


}

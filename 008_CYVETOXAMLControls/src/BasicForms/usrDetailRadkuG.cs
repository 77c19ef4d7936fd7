using System;
using System.Data;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.Prizpusobeni;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Agendy;
using CYVETO.XAMLControls.Utils;
using CYVETO.WinControls.Prizpusobeni;
using CYVETOErrors = CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors;

namespace CYVETO.XAMLControls.BasicForms
{
    /// <summary>
    /// Trida pro edit form na radek (IUserControl je v form kontejneru)
    /// 
    /// Class for edit form on one row(IUsedControl is in form container)
    /// </summary>
    public class usrDetailRadkuG<T> : CYVETOFormUlozAPridej<T>, IusrDetailRadku, IDetailForm where T : SmallBaseObject
    {
        private IfrmDoklad dokladForm = null;
        /// <summary>
        /// Backing field of Nacteno.
        /// </summary>
        private bool nacteno = false;

        /// <summary>
        /// The working copy the editor changes. It is null when a new row is being added.
        /// </summary>
        protected DataRow currentDataRow = null;
        /// <summary>
        /// The row passed in from the line table. It is only overwritten when a save succeeds, and
        /// it stays null for a new row.
        /// </summary>
        protected DataRow currentDataRow_boundedOriginal = null;

        public usrDetailRadkuG()
        {
        }

        public usrDetailRadkuG(PraAgenda agenda)
            : base(agenda)
        {
        }

        public override void Nacti(string uid, DataRow dr)
        {
            // The original is stored even when it is null; that null later makes a save add a new
            // row instead of overwriting one.
            currentDataRow_boundedOriginal = dr;

            if (dr == null)
                currentDataRow = null;
            else
                currentDataRow = copyDataRow(dr);

            // The title says "new row" when there is no row or when the menu item is Vloz, even if
            // a row was passed in.
            if (currentDataRow == null || ItemType == MenuItemType.Vloz)
                NadpisNadForm = "Přidání nového řádku";
            else
                NadpisNadForm = "Oprava řádku";

            NactiRadek(uid, currentDataRow);
        }

        /// <summary>
        /// Aby se neprovadela zmena ve form a nasledna nepredelavaly predava se kopie
        /// </summary>
        /// <param name="dr"></param>
        private DataRow copyDataRow(DataRow dr)
        {
            // NewRow takes the table's schema but does not attach the row, so the copy stays out
            // of the table until it is saved.
            DataRow newrow = dr.Table.NewRow();
            copyDataRowsData(dr, newrow);
            return newrow;
        }

		private void copyDataRowsData(DataRow drSource, DataRow drDest)
		{
            // Every column is copied by position in the source table's schema, so source and
            // destination must come from tables with the same columns.
            foreach (DataColumn column in drSource.Table.Columns)
                drDest[column] = drSource[column];
    		}

        protected override void createNewBusObject(DataDoFormuPoAkciEnum poAkci)
        {
            base.createNewBusObject(poAkci);
            // Clearing the working row makes the next save build a fresh row with
            // createNewCurrentDataRow.
            currentDataRow = null;
        }

        /// <summary>
        /// Provizorni objekt - GetSmallBase se zatim musi pouzivat pro prevod na SmallBaseObject,
        /// ale muze se predelat, objekt by se mel prenaset uz rovnou jako SBO a pravidla SBO musi
        /// byt v jednom miste
        /// </summary>
        public SmallBaseObject GetSmallBase()
        {
            return BusObject;
        }

        /// <summary>
        /// Metoda pro nacteni dat ze jednoho jeho radku. Nacteni se provadi buzto do busObjectu (IPublicFormFieldsHandler)
        /// (<see cref="IPublicFormFieldsHandler"/>) nebo primo do formulare
        /// </summary>
        /// <param name="id">guid radku, pokud dr = null pak prazdny</param>
        /// <param name="dr">pokud dr = null pak se predpoklada Pridej</param>
        public virtual void NactiRadek(string id, DataRow dr)
        {
        }

        /// <summary>
        /// Metoda pro ulozeni zaskrtlych property z busObjectu
        /// (<see cref="IPublicFormFieldsHandler"/>) nebo primo z formu v metode
        /// </summary>
        public virtual bool UlozRadek(DataRow dr)
        {
            return true;
        }

        private bool bylaZmena = false;

        /// <summary>
        /// Strul pro pouziti v grafu pokud se nekde provadi update a chci pred ulozenim
        /// porovnat tyto hodnoty, kor at se uklada pouze v pripade skutecne zmeny
        /// </summary>
        public virtual bool BylaZmena
        {
            get
            {
                return this.bylaZmena;
            }
            set
            {
                this.bylaZmena = value;
            }
        }

        /// <summary>
        /// Reference na form, kde se edituje/vytvari master a je na nem podrizena agenda DetailRadku
        /// (odkaz na <see cref="XAMLControls.frmDoklad"/>) 
        /// </summary>
        public IfrmDoklad DokladForm
        {
            get
            {
                return this.dokladForm;
            }
            set
            {
                this.dokladForm = value;
            }
        }

        protected virtual void createNewCurrentDataRow()
        {
            // DokladForm must be set before a new row is saved. A new id Guid is only given when
            // the line table has an "id" column.
            currentDataRow = DokladForm.RadkyTable.NewRow();
            if (DokladForm.RadkyTable.Columns.Contains("id"))
                currentDataRow["id"] = Guid.NewGuid();
        }

        protected void addOrReplaceCurrentDataRowIntoTable()
        {
            // A new row is added to the table. An edited row has its values copied back into the
            // original, so the row object in the table is kept.
            if (currentDataRow_boundedOriginal == null)
                DokladForm.RadkyTable.Rows.Add(currentDataRow);
            else
                copyDataRowsData(currentDataRow, currentDataRow_boundedOriginal);
        }


        protected override bool ulozObjektARefreshGridVTryCatch(DataDoFormuPoAkciEnum poAkci)
        {
            bool ulozyl = false;
            try
            {
                if (currentDataRow == null)
                    createNewCurrentDataRow();

                // Nothing touches the line table unless UlozRadek returns true. The base version
                // always accepts.
                ulozyl = UlozRadek(currentDataRow);

                if (ulozyl)
                {
                    //vlozime data do tabulky u masteru
                    //insert data into the table for master
                    addOrReplaceCurrentDataRowIntoTable();

                    ///uklizeni dat v priade editace
                    if (poAkci == DataDoFormuPoAkciEnum.Edit)
                    {
                        // After an edit, the original is cleared, so the next save on the same
                        // editor adds a new row.
                        currentDataRow_boundedOriginal = null;
                    }

                    //provedeme uklizeni
                    //cleaning
                    AfterUlozRadek();

                    //refreshni seznam a zaskrtni udelanou volbu
                    //refresh the list and check
                    if (RefreshObject != null && RefreshObject is ISeznamSCudlySeVsemaVlastnostma
                        && DokladForm.RadkyTable.Columns.Contains("id"))
                        ((IDataGridProAgendu)RefreshObject).RefreshRow(currentDataRow["id"].ToString(), false);
                }
            }
            catch (Exception ex)
            {
                // Errors are reported and not rethrown, so the save returns false.
                CYVETOErrors.UserErrors(ex);
            }

            return ulozyl;
        }

        public virtual void AfterUlozRadek()
        {
        }

        public override void NactiDoTextBoxuNewBusiness(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A new record is loaded as if no row were given, which puts the editor into adding
            // mode.
            this.Nacti(null, null);
        }

        /// <summary>
        /// Udava zda se jiz v busObjectu ocekavana data nacetla
        /// </summary>
        public bool Nacteno
        {
            get { return this.nacteno; }
            set { this.nacteno = value; }
        }
    }
}

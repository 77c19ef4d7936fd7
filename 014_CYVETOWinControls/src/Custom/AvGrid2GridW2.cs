using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;
using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Delegat pro událost swaping
    /// </summary>
    public delegate void SwapingHandler(object sender, SwapingArgs e);

    /// <summary>
    /// Argumenty události swaping
    /// </summary>
    public class SwapingArgs : System.EventArgs
    {
        /// <summary>
        /// Seznam swapovaných radků
        /// </summary>
        private List<DataRow> _list = null;
        
        /// <summary>
        /// Směr
        /// </summary>
        private AvGrid2GridW2.Direction _direct =AvGrid2GridW2.Direction.LeftToRight;

        /// <summary>
        /// Konstuktor
        /// </summary>
        /// <param name="SwapingRows">Datarows swapovaných radků</param>
        /// <param name="Direction">Směr swapu</param>
        public SwapingArgs(List<DataRow> SwapingRows , AvGrid2GridW2.Direction Direction)
        {
            _list = SwapingRows;
            _direct = Direction;
        }

        /// <summary>
        /// Seznam swapovaných radků (pouze pro čtení)
        /// </summary>
        public List<DataRow> SwapingRows
        {
            get{return _list;}
        }

        /// <summary>
        /// Směr swapu (pouze pro čtení)
        /// </summary>
        public AvGrid2GridW2.Direction Direction
        {
            get { return _direct; }
        }
    }

    /// <summary>
    /// xaml okno pro správu k:n vazby n:m
    /// </summary>
    [MDANameAttribute("CYVETOCustom:CYVETOGrid2GridWin")]
    public class AvGrid2GridW2 : UserControl ,  IDisposable
    {
        public enum Direction {LeftToRight = 0 ,RightToLeft = 1};
        /// <summary>
        /// Odchytávání uživatelské pravě na uložit zmeny
        /// </summary>
        public System.ComponentModel.CancelEventHandler SaveDataEvent;


        /// <summary>
        /// Uvolnění prostředků
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Cleanup runs only when components is not null, and the designer code never assigns
            // it. Callers that need the handlers released should call OdstranSiObjekty themselves.
            if (disposing && (components != null))
            {
                OdstranSiObjekty();
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        //priznak, aby metoda na odstraneni cyklickych odkazu nebyla volana znova
        bool odstranSiObjektyVolano = false;
        public bool OdstranSiObjektyVolano { get => odstranSiObjektyVolano;private set=>odstranSiObjektyVolano=value; }
        
            
            /// <summary>
        /// abu se odclenily cíklicke odkazy a unikl stav ze mi je drzi formular
        /// 
        /// </summary>
        public void OdstranSiObjekty()
        {
            // The flag makes this cleanup run only once, whether it is called directly or from
            // Dispose.
            if (!OdstranSiObjektyVolano)
            {
                OdstranSiObjektyVolano = true;
                if (avRWGridLeft != null)
                {
                    // Removing with a new delegate instance still works, because delegate removal
                    // compares the target object and the method, not the instance.
                    avRWGridLeft.GridView.CellDoubleClick -= new DataGridViewCellEventHandler(GridView_CellClickLeft);
                    avRWGridLeft.OdstranSiObjekty();
                }
                if (avRWGridRight != null)
                {
                    avRWGridRight.GridView.CellDoubleClick -= new DataGridViewCellEventHandler(GridView_CellClickRight);
                    avRWGridRight.OdstranSiObjekty();
                }
                Delegate odk;
                if (SaveDataEvent != null)
                    foreach (Delegate tOdk in SaveDataEvent.GetInvocationList())
                    {
                        odk = tOdk;
                        SaveDataEvent -= (System.ComponentModel.CancelEventHandler)(odk);
                    }

                if (Swaping != null)
                    foreach (Delegate tOdk in Swaping.GetInvocationList())
                    {
                        odk = tOdk;
                        Swaping -= (SwapingHandler)(odk);
                    }
                if (AfterSwap != null)
                    foreach (Delegate tOdk in AfterSwap.GetInvocationList())
                    {
                        odk = tOdk;
                        AfterSwap -= (SwapingHandler)(odk);
                    }
                if (BeforeSwap != null)
                    foreach (Delegate tOdk in BeforeSwap.GetInvocationList())
                    {
                        odk = tOdk;
                        BeforeSwap -= (SwapingHandler)(odk);
                    }
            }
        }

        private string nactiData_uid=null;
        /// <summary>
        /// vyse pouzita uk 2008/6 pro ukládání postavení splitteru
        /// </summary>
        public string idForXml=null;
        private string primaryKeyName = "id";
        private System.ComponentModel.IContainer components = null;
       
        /// <summary>
        /// Seznam una seznam vlevo vpravo, typové aobchodní pravidla
        /// </summary>
        protected DataProSeznam sezLeft = null;
        protected DataProSeznam sezRight = null;
        private string leftSQLName = null;
        private string rightSQLName = null;
        /// <summary>
        /// Enumeration pro kterou stranu naplnime objekty (pro dodefinování typu).
        /// 10.5.2004 spchal jsem.  tady se nejedna o pozici ale o smer
        /// </summary>
        public enum GridPosition
        {
            /// <summary>
            /// pro naplneni ...
            /// </summary>
            Left,

            /// <summary>
            /// pro naplneni ...
            /// </summary>
            Right
        }

        /// <summary>
        /// Enumerace co se bude překlápět
        /// </summary>
        private enum Items
        {
            All,
            Selection
        }

        /// <summary>
        /// Enumerace na čem bude ustaven focus po přepnoutí
        /// </summary>
        private enum FocusAt
        {
            LeftGrid,
            RightGrid
        }
        
        /// <summary>
        /// Konstuktor
        /// </summary>
        public AvGrid2GridW2()
        {            
            InitializeComponent();
            if (this.avRWGridLeft != null)
            {
                this.avRWGridLeft.GridView.CellDoubleClick += new DataGridViewCellEventHandler(GridView_CellClickLeft);
            }
            if (this.avRWGridRight != null)
            {
                this.avRWGridRight.GridView.CellDoubleClick += new DataGridViewCellEventHandler(GridView_CellClickRight);
            }
        }

        void GridView_CellClickRight(object sender, DataGridViewCellEventArgs e)
        {
            // An index of -1 marks a header cell, so this check keeps header double-clicks from
            // moving anything.
            if (e.ColumnIndex != -1 && e.RowIndex != -1)
            {
                // Only double-clicks on read-only cells move a row. On an editable cell, the
                // double-click is left to editing.
                if (this.avRWGridRight.GridView[e.ColumnIndex, e.RowIndex].ReadOnly)
                {
                    this.SwapItems(CYVETO.WinControls.Custom.AvGrid2GridW2.Direction.RightToLeft);
                }
            }
        }       

        void GridView_CellClickLeft(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != -1 && e.RowIndex != -1)
            {
                if (this.avRWGridLeft.GridView[e.ColumnIndex, e.RowIndex].ReadOnly)
                {
                    this.SwapItems(CYVETO.WinControls.Custom.AvGrid2GridW2.Direction.LeftToRight);
                }
            }
        }


        #region Events
        /// <summary>
        /// Event se stane při přepnoutlí položek
        /// </summary>
        protected virtual void OnSwaping(SwapingArgs e)
        {
            if( Swaping != null)
               Swaping(this , e);
        }
        /// <summary>
        /// After Swap
        /// </summary>
        /// <param name="e"></param>
        protected virtual void ASwaping(SwapingArgs e)
        {
            if (AfterSwap != null)
                AfterSwap(this, e);
        }
        /// <summary>
        /// BeforeSwaping
        /// </summary>
        /// <param name="e"></param>
        protected virtual void BeforeSwaping(SwapingArgs e)
        {
            if (BeforeSwap != null)
                BeforeSwap(this, e);
        }
        #endregion //Events

        /// <summary>
        /// Naplní gridy daty z poslaných datových tabulek
        /// </summary>
        /// <param name="dtLeft">tabulka naplňující levý grid</param>
        /// <param name="dtRight">tabulka naplňující pravý grid</param>
        public virtual void NactiData(System.Data.DataTable dtLeft, System.Data.DataTable dtRight)
        {
            // Loading from tables passed in directly clears the stored uid, so NactiData_uid stays
            // null for data that did not come from a uid.
            this.nactiData_uid = null;
            this.avRWGridLeft.SetDataTable( dtLeft);
            this.avRWGridRight.SetDataTable(dtRight);
        }

        /// <summary>
        /// Metoda musí být zavolána pokud třeba pro (staré) .net a seznamem.query v seznamu.
        /// Obecně pokud objekt není jednoznačně srovnatelný pomocí nvarchar(255) na plné ...
        /// 11.3.2005 !!!
        /// </summary>
        /// <param name="leftSeznam">jméno INSERT SQL Objektu, pro levý seznam</param>
        /// <param name="rightSeznam">jméno INSERT SQL Objektu, pro pravý seznam</param>
        public virtual void SetSQLObjectNames(string leftSeznam, string rightSeznam)
        {
            sezLeft = new DataProSeznam( leftSeznam, Session.Current.ID);
            this.leftSQLName = leftSeznam;
            sezRight = new DataProSeznam( rightSeznam, Session.Current.ID);
            this.rightSQLName = rightSeznam;
        }

        /// <summary>
        /// UID záznamu
        /// </summary>
        public string NactiData_uid { get => nactiData_uid; }

        /// <summary>
        /// returns data from select stored in MDAItem->Module->data_insert_into_sql
        /// for left and right side
        /// </summary>
        /// <param name="uid">unique 1, for Issue Recipient's control it is Issue's ID</param>
        public virtual void NactiData(string uid)
        {
            this.nactiData_uid = uid;

            // SetSQLObjectNames must be called before this, because sezLeft and sezRight stay null
            // until then.
            System.Data.DataTable leftTable = sezLeft.LoadTable(uid);
            System.Data.DataTable rightTable = sezRight.LoadTable(uid);

            this.avRWGridLeft.SetDataTable(leftTable);
            this.avRWGridRight.SetDataTable(rightTable);
        }

        /// <summary>
        /// Metoda která je zavolána poslední se všemi daty v obou gridech po načtení dat přes metodu setdata
        /// </summary>
        public virtual void AfterLoad()
        {
        }

        /// <summary>
        /// Odchycení uživatelůvy Události při stisknutí přeškrtávacích tlačítěk
        /// </summary>
        public event SwapingHandler Swaping;
        /// <summary>
        /// odchycení eventu po swapnuté událostí
        /// </summary>
        public event SwapingHandler AfterSwap;
        /// <summary>
        /// odchycení eventu před swapnutím
        /// </summary>
        public event SwapingHandler BeforeSwap;

        /// <summary>
        /// Projde všechny řádky zvoleného gridu a ty řádky jejichž obsah 
        /// ve sloupci nese hledaný text označí
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="direction"></param>
        public void SelectRowsByKeyInColumn(string columnName, Direction direction)
        {
            string comparation = null;
            bool rl = false;
            // projdi columnName a vezmi obsah
            if (direction == Direction.LeftToRight)
            {
                if (this.LeftGrid.SelectedRows != null &&
                    this.LeftGrid.SelectedRows.Count > 0)
                {
                    // Only the first selected row supplies the value to search for. When nothing
                    // is selected, comparation stays null and no row matches it.
                    comparation = ((DataRowView)this.LeftGrid.SelectedRows[0].DataBoundItem).Row[columnName].ToString();
                }
            }
            else
            {
                if (this.RightGrid.SelectedRows != null &&
                    this.RightGrid.SelectedRows.Count > 0)
                {
                    comparation = ((DataRowView)this.RightGrid.SelectedRows[0].DataBoundItem).Row[columnName].ToString();
                    rl = true;
                }
            }
            // Rows that match are added to the current selection, and rows that are already
            // selected are never deselected.
            this.SelectRowsByKeyPrivate(comparation, rl, columnName);
        }

        /// <summary>
        /// casto pouzivany interni kod pro vyber ve spravovanem seeznamu
        /// </summary>
        /// <param name="comparation">porovnavany text</param>
        /// <param name="rl">true pokud se vybírá v pravém gridu</param>
        /// <param name="columnName">název sloupce
        /// 12.5.2006
        /// </param>
        private void SelectRowsByKeyPrivate(string comparation, bool rl, string columnName)
        {
            DataGridViewRow dgRow;
            string bunka;
            if (rl)
            {
                foreach (object objektKRadku in this.RightGrid.AllRows)
                {
                    dgRow = (DataGridViewRow) objektKRadku;
                    // Values are compared as strings from ToString, so a DBNull cell yields an
                    // empty string and matches only an empty value.
                    bunka = ((DataRowView)dgRow.DataBoundItem).Row[columnName].ToString();
                    if (bunka == comparation) dgRow.Selected = true;
                }
            }
            else
            {
                foreach (object objektKRadku in this.LeftGrid.AllRows)
                {
                    dgRow = (DataGridViewRow)objektKRadku;
                    bunka = ((DataRowView)dgRow.DataBoundItem).Row[columnName].ToString();
                    if (bunka == comparation) dgRow.Selected = true;
                }
            }
        }
        /// <summary>
        /// Property posílající nebo získávající HashTable jako AdditionalParms pro proceduru 
        /// metoda musí být zavolán PŘED metodou setdata
        /// </summary>
        public Hashtable AdditionalParamsLeft
        {
            // Reading or setting this before SetSQLObjectNames throws, because sezLeft is null
            // until then.
            get
            {
                return this.sezLeft.AdditionalParms;
            }
            set
            {
                sezLeft.AdditionalParms = value;
            }
        }
        /// <summary>
        /// Property posílající nebo získávající HashTable jako AdditionalParms pro proceduru 
        /// metoda musí být zavolán PŘED metodou setdata
        /// </summary>
        public Hashtable AdditionalParamsRight
        {
            // Reading or setting this before SetSQLObjectNames throws, because sezRight is null
            // until then.
            get
            {
                return this.sezRight.AdditionalParms;
            }
            set
            {
                sezRight.AdditionalParms = value;
            }
        }
        /// <summary>
        /// Uložení změn.
        /// </summary>
        public virtual void Save()
        {
        }

        /// <summary>
        /// Zrušení změn - kvuli splnění behaviour interfacu pro zavřání okna.
        /// </summary>
        public virtual void Cancel()
        {
        }

        /// <summary>
        /// Property vracející datovou tabulku v levém gridu
        /// </summary>
        public System.Data.DataTable LeftDataSource
        {
            get
            {
                return this.avRWGridLeft.GetDataTable();
            }
        }

        /// <summary>
        /// Property vracející datovou tabulku v pravém gridu
        /// </summary>
        public DataTable RightDataSource
        {
            get
            {             
                return this.avRWGridRight.GetDataTable();
                
            }
        }
       

        /// <summary>
        /// Metoda provede překlopení položek buď z pravého gridu do levého nebo z levého do pravého
        /// v závislost na parametru
        /// </summary>
        /// <param name="direction">Parametr určující jakým směrem se má překlápět</param>
        public void SwapItems(Direction direction)
        {
            DataTable dtFrom = null;
            DataTable  dtTo = null;

            List<DataRow> listRows = new List<DataRow>();
            // BeforeSwap gets an argument object whose list is filled only afterwards, so its
            // handlers cannot see which rows will move.
            SwapingArgs SwapingArgsObject = new SwapingArgs(listRows, direction);
            BeforeSwaping(SwapingArgsObject);

            DataTable prazdnaTabulka = new DataTable();
            // This is the number of moved rows above which the source grid is unbound for the
            // duration of the move.
            int maxRowsCount = 100;
            // Loading mode stays on for both tables through the whole move and ends only after the
            // grids are bound back.
            LeftDataSource.BeginLoadData();
            RightDataSource.BeginLoadData();
            if (direction == Direction.LeftToRight)
            {
                dtFrom = this.LeftDataSource;
                dtTo = this.RightDataSource;

                //vybrane radky levého gridu se přesouvají do pravého

                foreach (object o in this.LeftGrid.SelectedRows)
                { 
                    DataGridViewRow dg = (DataGridViewRow)o;
                    if (dg.DataBoundItem != null)//nemělo by nastat
                        listRows.Add(((DataRowView)dg.DataBoundItem).Row);
                }

                // Above 100 rows, the source grid is pointed at an empty table while the rows
                // move, so it does not refresh on every deleted row. The same source table is
                // bound again once the move is finished.
                if (listRows.Count > maxRowsCount) this.LeftGrid.SetDataTable(prazdnaTabulka);
       
                
            }
            else if (direction == Direction.RightToLeft)
            {
                dtFrom = this.RightDataSource;
                dtTo = this.LeftDataSource;

                //vybrane radky pravého gridu se přesouvají do levého

                foreach (object o in this.RightGrid.SelectedRows)
                {
                    DataGridViewRow dg = (DataGridViewRow)o;
                    if (dg.DataBoundItem != null) //nemělo by nastat
                        listRows.Add(((DataRowView)dg.DataBoundItem).Row);
                }

                if (listRows.Count > maxRowsCount) this.RightGrid.SetDataTable(prazdnaTabulka);
               
            }

             // Swaping and AfterSwap share this second argument object. Swaping handlers may
             // change the list before the rows are moved, because the loop below reads the same
             // list.
             SwapingArgsObject = new SwapingArgs(listRows, direction);

            OnSwaping(SwapingArgsObject);
           

            if (listRows != null && dtFrom != null)
            {

                //smazané řádky cílové tabulky

                var notNewDeleted = new List<DataRow>(dtTo.AsEnumerable().Where(row => row.RowState == DataRowState.Deleted));

                foreach (DataRow dataRow in listRows)
                {
                    DataRow newRow = dtTo.NewRow();
                    // Values are copied by the source column names, so every source column must
                    // also exist in the target table, or the indexer throws.
                    foreach (DataColumn dataColumn in dtFrom.Columns)
                    {
                        newRow[dataColumn.ColumnName] = dataRow[dataColumn.ColumnName];
                    }

                    // smazaný řádek se stejným primárním klíčem se nahradí upraveným řádkem
                    var deletedNew = new List<DataRow>();
                    bool guidIdentified = false;
                    foreach (DataRow row in notNewDeleted)
                    {
                        // A deleted row can no longer be read in its current version, so it is
                        // copied into an empty clone of the target and rejected there, which
                        // brings back its original values for the key comparison. The deleted row
                        // in the target table is left as it is.
                        DataTable t1 = dtTo.Clone();
                        t1.ImportRow(row);
                        t1.RejectChanges();
                        // The match is by the column named in PrimaryKeyName, "id" unless a
                        // subclass changes it. Both the target and the source table must contain
                        // that column, or the indexer throws.
                        if (Equals(t1.Rows[0][PrimaryKeyName], newRow[PrimaryKeyName]))
                        {
                            deletedNew.Add(row);
                            guidIdentified = true;
                        }
                    }
                    // Matches are removed in a second pass because notNewDeleted is being
                    // enumerated above and cannot be changed inside that loop. Rows.Remove drops
                    // the deleted row from the table entirely, so it never reaches RowsDeleted or
                    // GetChanges(Deleted).
                    foreach (DataRow row in deletedNew)
                    {
                        notNewDeleted.Remove(row);
                        dtTo.Rows.Remove(row);
                    }



                    AddRowToTable(dtTo, newRow, direction);
                    // When a deleted row with the same key was replaced, AcceptChanges followed by
                    // SetModified turns the new row from Added into Modified. RowsAdded then skips
                    // it, and RowsChanged reports it as an existing link whose values may have
                    // changed.
                    if (guidIdentified)
                    {
                        newRow.AcceptChanges();
                        newRow.SetModified();
                    }
                    // The source row is deleted only after its copy is in the target. A row that
                    // was Added in the source is removed outright by Delete, so moving a new link
                    // back leaves no trace on either side.
                    DeleteRow(dataRow, direction);
                }
            }

             // This binds the original source table back to the grid that was unbound above when
             // more than 100 rows were moved.
             if (listRows.Count > maxRowsCount){
                if (direction == Direction.LeftToRight)
                    this.LeftGrid.SetDataTable(dtFrom);
                else
                    this.RightGrid.SetDataTable(dtFrom);
            }

            LeftDataSource.EndLoadData();
            RightDataSource.EndLoadData();
            // AfterSwap runs only after both tables have left loading mode and the grids are bound
            // again.
            ASwaping(SwapingArgsObject);
        }
        /// <summary>
        /// Pokud zdědění vyplnění tabulky pokud nestačí  defautní new row implementace
      /// </summary>
        /// <param name="_to"></param>
        /// <param name="newRow"></param>
        /// <param name="direction"></param>
        protected virtual void AddRowToTable(DataTable _to, DataRow newRow, Direction direction)
        {
            // Subclasses can override this to fill columns that the default copy does not provide
            // before the row is added.
            _to.Rows.Add(newRow);
        }
        /// <summary>
        /// Pokud zdědění oddělání od tabulky s původními feed daty.
        /// </summary>
        /// <param name="r"></param>
        /// <param name="direction"></param>
        protected virtual void DeleteRow(DataRow r, Direction direction)
        {
            // Subclasses can override this to keep the source row, or to mark it in another way
            // than by deleting it.
            r.Delete();
        }

        /// <summary>
        /// Property vracející levý grid
        /// </summary>
        public SSWRWGridWin LeftGrid
        {
            get
            {
                return this.avRWGridLeft;
            }
        }

        /// <summary>
        /// Property vracející Pravý grid
        /// </summary>
        public SSWRWGridWin RightGrid
        {
            get
            {
                return this.avRWGridRight;
            }
        }

        /// <summary>
        /// Metoda která vrátí seznam změněných řádku (nic -> null)
        /// </summary>
        /// <param name="position">Pozice gridu (levá nebo pravá)</param>
        /// <returns>Změněné řádky v datové tabulce (nic -> null)</returns>
        public DataTable RowsChanged(GridPosition position)
        {
            // GetChanges returns null when there are no rows in the requested state, and callers
            // must check for it.
            if (position == GridPosition.Left)
                return this.avRWGridLeft.GetDataTable().GetChanges(DataRowState.Modified);
            else
                return this.avRWGridRight.GetDataTable().GetChanges(DataRowState.Modified);
        }

        /// <summary>
        /// Metoda pro uložení stavu komponenty do settingu uživatele 
        /// </summary>
        public void SaveToXML()
        {
            try
            {
                // The suffixes "R" and "L" keep the saved layouts of the two grids under separate
                // keys. With idForXml null, the keys become just "R" and "L".
                this.RightGrid.SaveOptionToXML(idForXml + "R");
                this.LeftGrid.SaveOptionToXML(idForXml + "L");                
            }
            catch (Exception e)
            {

                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(e, Session.Current.ID, Session.Current.LoginName);
            }

        }

        /// <summary>
        /// Uloží stav gridů, volá SaveToXML()
        /// </summary>
        public void SaveOptionToXML()
        {
            this.SaveToXML();
        }
       
       
        /// <summary>
        /// UID
        /// </summary>
        public string IdForXml
        {
            get => idForXml;
            set => idForXml = value;
        }
        /// <summary>
        /// Metoda pro načtení uloženého stavu gridů ze settingu uživatele
        /// </summary>
        public void ReadFromXML()
        {
            try
            {
                this.RightGrid.ReadOptionFromXML(idForXml + "R");
                this.LeftGrid.ReadOptionFromXML(idForXml + "L");
            }
            catch (Exception e)
            {

                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(e, Session.Current.ID, Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Načte uložený stav gridů, volá ReadFromXML()
        /// </summary>
        public void ReadOptionFromXML()
        {
            ReadFromXML();
        }

        /// <summary>
        /// Metoda která vrátí seznam přidaných řádku  (nic -> null)
        /// </summary>
        /// <param name="position">Pozice gridu (levá nebo pravá)</param>
        /// <returns>Přidané řádky v datové tabulce (nic -> null)</returns>
        public DataTable RowsAdded(GridPosition position)
        {
            if (position == GridPosition.Left)
                return this.avRWGridLeft.GetDataTable().GetChanges(DataRowState.Added);
            else
                return this.avRWGridRight.GetDataTable().GetChanges(DataRowState.Added);
        }

        /// <summary>
        /// Metoda která vrátí seznam smazaných řádku  (nic -> null)
        /// </summary>
        /// <param name="position">Pozice gridu (levá nebo pravá)</param>
        /// <returns>Smazané řádky v datové tabulce (nic -> null)</returns>
        public DataTable RowsDeleted(GridPosition position)
        {
            if (position == GridPosition.Left)
                return this.avRWGridLeft.GetDataTable().GetChanges(DataRowState.Deleted);
            else
                return this.avRWGridRight.GetDataTable().GetChanges(DataRowState.Deleted);
        }

        /// <summary>
        /// pomocná metoda pro nastavení focusu při přhození řádků
        /// </summary>
        /// <param name="focusAt"></param>
        private void FocusHelper(FocusAt focusAt)
        {
            switch (focusAt)
            {
                case FocusAt.LeftGrid:

                    break;

                case FocusAt.RightGrid:

                    break;
            }
        }

        /// <summary>
        /// Virtuální metoda, která musí být přeložená v potomcích pokud je metoda SAve implementována zde a posílá
        /// 2 parametry pro uložení
        /// </summary>
        /// <param name="inserted">insrted Version datasource pravého gridu</param>
        /// <param name="deleted">deleted version datasource pravého gridu</param>
        public virtual void PreSave(ref DataTable inserted, ref DataTable deleted)
        {           
                // This overload passes a discarded local as the "modified" argument, so callers of
                // this overload never get modified rows back.
                DataTable unchanged = null;
                PreSave(ref inserted, ref deleted, ref unchanged);           
        }

        /// <summary>
        /// Virtuální metoda, která >může< být použita jako uložení dat z right gridu pokud nestačí Save implementace
        /// v této klase posílající 3 parametry pro uložení
        /// </summary>
        /// <param name="inserted">insrted Version datasource pravého gridu</param>
        /// <param name="deleted">deleted version datasource pravého gridu</param>
        /// <param name="modified">modified version datasource pravého gridu</param>
        public virtual void PreSave(ref DataTable inserted, ref DataTable deleted, ref DataTable modified)
        {           
                // This overload passes a discarded local as the "unchanged" argument.
                DataTable unchanged = null;
                PreSave(ref inserted, ref deleted, ref modified, ref unchanged);           
        }
        /// <summary>
        /// Virtuální metoda, která >může< být přeložená v potomcích pokud je metoda SAve implementována zde a posílá
        /// 4 parametry k uložení
        /// </summary>
        /// <param name="inserted">insrted Version datasource pravého gridu</param>
        /// <param name="deleted">deleted version datasource pravého gridu</param>
        /// <param name="modified">modified version datasource pravého gridu</param>
        /// <param name="unchanged">unchanged version datasource pravého gridu</param>
        public virtual void PreSave(ref DataTable inserted, ref DataTable deleted, ref DataTable modified, ref DataTable unchanged)
        {

            DataTable pravaTabulka = avRWGridRight.GetDataTable();

            // Only the right grid is read here. Changes in the left table are never reported by
            // PreSave.
            inserted = pravaTabulka.GetChanges(DataRowState.Added);
            deleted = pravaTabulka.GetChanges(DataRowState.Deleted);
            modified = pravaTabulka.GetChanges(DataRowState.Modified);
            // All four results come from GetChanges, so each one is null when the right table has
            // no rows in that state, not an empty table.
            unchanged = pravaTabulka.GetChanges(DataRowState.Unchanged);
            // RejectChanges on the copy gives back the original values of the deleted rows, so
            // callers can read their keys. The rows in the grid's own table stay deleted.
            if (deleted != null) deleted.RejectChanges();
        }
        /// <summary>
        /// PrimaryKeyName
        /// </summary>
        protected string PrimaryKeyName
        {
            get { return primaryKeyName; }
            set { primaryKeyName = value; }
        }

        /// <summary>
        /// Metoda pro pridání informace o columně z datasource namísto xsd. Metoda MUSÍ být volaná PŘED spuštěním [nacti/setdata]
        /// </summary>
        /// <param name="DataPropertyName"></param>
        /// <param name="ColumnName"></param>
        public void AddMetaInfoRight(string DataPropertyName, string ColumnName)
        {
            avRWGridRight.AddMetaDataInfo(DataPropertyName, ColumnName);
        }

        /// <summary>
        /// Metoda pro pridání informace o columně  z datasource namísto xsd pro celý grid. Metoda MUSÍ být volaná PŘED spuštěním [nacti/setdata]
        /// </summary>
        /// <param name="DataPropertyName"></param>
        /// <param name="ColumnName"></param>
        public void AddMetaInfoRight(string DataPropertyName, string ColumnName, bool ReadOnly, Type ColumnTypeForCell)
        {
            avRWGridRight.AddMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell);
        }

        /// <summary>
        /// Metoda pro pridání informace o columně  z datasource namísto xsd pro celý grid. Metoda MUSÍ být volaná PŘED spuštěním [nacti/setdata]
        /// </summary>
        /// <param name="DataPropertyName"></param>
        /// <param name="ColumnName"></param>
        public void AddMetaInfoLeft(string DataPropertyName, string ColumnName, bool ReadOnly, Type ColumnTypeForCell)
        {
            avRWGridLeft.AddMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell);
        }

        /// <summary>
        /// Metoda pro pridání informace o (ReadOnly) columně. Metoda MUSÍ být volaná PŘED spuštěním [nacti/setdata]
        /// </summary>
        /// <param name="DataPropertyName"></param>
        /// <param name="ColumnName"></param>
        public void AddMetaInfoLeft(string DataPropertyName, string ColumnName)
        {
            avRWGridLeft.AddMetaDataInfo(DataPropertyName, ColumnName);
        }

        /// <summary>
        /// Informace o columne bez urceni typu bunky (typ podle datasource). Metoda MUSÍ být volaná PŘED spuštěním [nacti/setdata]
        /// </summary>
        public void AddMetaInfoLeft(string DataPropertyName, string ColumnName, bool ReadOnly)
        {
            avRWGridLeft.AddMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, null);
        }

        /// <summary>
        /// Informace o columne bez urceni typu bunky (typ podle datasource). Metoda MUSÍ být volaná PŘED spuštěním [nacti/setdata]
        /// </summary>
        public void AddMetaInfoRight(string DataPropertyName, string ColumnName, bool ReadOnly)
        {
            avRWGridRight.AddMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, null);
        }

        /// <summary>
        /// The button above the right grid moves the selected right rows to the left.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.SwapItems(Direction.RightToLeft);
        }

        /// <summary>
        /// The button above the left grid moves the selected left rows to the right.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.SwapItems(Direction.LeftToRight);
        }

        /// <summary>
        /// Metoda která z určeného gridu vrací datarow list z oznacenych řádku
        /// Datarow obsahují data z datatable
        /// </summary>
        /// <param name="pravyGrid"></param>
        /// <returns></returns>
        public DataRow[] VratOznaceneRadkyGridu(bool pravyGrid)
        {
            // When nothing is selected, this returns an empty array, not null.
            DataRow[] dr  = new DataRow[0];
            SSWRWGridWin grid = (pravyGrid ? this.RightGrid : this.LeftGrid);
            List<DataRowView> l = grid.SelectedRowsDataView;
            if (l != null && l.Count > 0)
            {
                dr = new DataRow[l.Count];
                for (int i = 0; i < l.Count; i++)
                {
                    dr[i] = l[i].Row;
                }
            }
            return dr;
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.avRWGridLeft = new CYVETO.XAMLControls.Custom.SSWRWGridWin();
            this.button2 = new System.Windows.Forms.Button();
            this.avRWGridRight = new CYVETO.XAMLControls.Custom.SSWRWGridWin();
            this.button1 = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.avRWGridLeft);
            this.splitContainer1.Panel1.Controls.Add(this.button2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.avRWGridRight);
            this.splitContainer1.Panel2.Controls.Add(this.button1);
            this.splitContainer1.Size = new System.Drawing.Size(688, 424);
            this.splitContainer1.SplitterDistance = 331;
            this.splitContainer1.TabIndex = 1;
            // 
            // avRWGridLeft
            // 
            this.avRWGridLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.avRWGridLeft.Location = new System.Drawing.Point(0, 25);
            this.avRWGridLeft.ModAddParams = false;
            this.avRWGridLeft.Name = "avRWGridLeft";
            this.avRWGridLeft.PictureBoxProNevyplneny = null;
            this.avRWGridLeft.Size = new System.Drawing.Size(331, 399);
            this.avRWGridLeft.TabIndex = 1;
            this.avRWGridLeft.VsechnyVyrazy = false;
            this.avRWGridLeft.GotFocus += new System.EventHandler(this.avRWGridLeft_GotFocus);
            // 
            // button2
            // 
            this.button2.Dock = System.Windows.Forms.DockStyle.Top;
            this.button2.Location = new System.Drawing.Point(0, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(331, 25);
            this.button2.TabIndex = 0;
            this.button2.Text = "Přidej ->";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // avRWGridRight
            // 
            this.avRWGridRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.avRWGridRight.Location = new System.Drawing.Point(0, 25);
            this.avRWGridRight.ModAddParams = false;
            this.avRWGridRight.Name = "avRWGridRight";
            this.avRWGridRight.PictureBoxProNevyplneny = null;
            this.avRWGridRight.Size = new System.Drawing.Size(353, 399);
            this.avRWGridRight.TabIndex = 1;
            this.avRWGridRight.VsechnyVyrazy = false;
            this.avRWGridRight.GotFocus += new System.EventHandler(this.avRWGridRight_GotFocus);
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Top;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(353, 25);
            this.button1.TabIndex = 0;
            this.button1.Text = "<- Odeber";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // AvGrid2GridW2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.splitContainer1);
            this.Name = "AvGrid2GridW2";
            this.Size = new System.Drawing.Size(688, 424);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private SplitContainer splitContainer1;
        private Button button2;
        private Button button1;
        private SSWRWGridWin avRWGridLeft;
        private SSWRWGridWin avRWGridRight;

        #endregion

        private void avRWGridRight_GotFocus(object sender, EventArgs e)
        {
            this.FocusHelper(FocusAt.RightGrid);
        }

        private void avRWGridLeft_GotFocus(object sender, EventArgs e)
        {
            this.FocusHelper(FocusAt.LeftGrid);
        }
    }
}

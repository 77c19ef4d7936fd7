using System;
using System.Data;
using CYVETO.XAMLControls.Basic;
using DevExpress.Xpf.Grid;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Datagrid postavený na komponentě devexpress
    /// </summary>
    [MDAName("CYVETOCustom:SSWRWGridLight")]
    public class CYVETODevExpressRWGridLight : AbsDataGridDevExpress
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CYVETODevExpressRWGridLight()
            : base()
        {
            // Editing is switched on here so the editor events wired below can fire at all.
            this.AllowEditing = true;
            this.GroupPanelShow = false;
            // These handlers are added in the constructor and removed in Dispose with new
            // delegates for the same methods. That works because delegates with the same target
            // and method compare equal.
            tableView.ShownEditor+=new EditorEventHandler(tableView_ShownEditor);
            tableView.HiddenEditor += new EditorEventHandler(tableView_HiddenEditor);
            tableView.CellValueChanging += new CellValueChangedEventHandler(tableView_CellValueChanging);
        }

        public override void Dispose()
        {
            // The invocation list is walked because removing handlers one by one is the only way
            // to empty an event from inside its class. A null event has no subscribers, so it is
            // skipped.
            if (CYVETOBeforeEditing != null)
                foreach (Delegate d in CYVETOBeforeEditing.GetInvocationList())
                    CYVETOBeforeEditing -= (EventHandler<EditEventArgs>)d;
            if (CYVETOAfterEditing != null)
                foreach (Delegate d in CYVETOAfterEditing.GetInvocationList())
                    CYVETOAfterEditing -= (EventHandler<EditEventArgs>)d;
            if (CYVETOCellValueChanged != null)
                foreach (Delegate d in CYVETOCellValueChanged.GetInvocationList())
                    CYVETOCellValueChanged -= (EventHandler<CellValueChangedEventArgs>)d;

            // The grid's own handlers are detached after the outside subscribers are released and
            // before the base class disposes of the view.
            if (tableView != null)
            {
                tableView.ShownEditor -= new EditorEventHandler(tableView_ShownEditor);
                tableView.HiddenEditor -= new EditorEventHandler(tableView_HiddenEditor);
                tableView.CellValueChanging -= new CellValueChangedEventHandler(tableView_CellValueChanging);
            }

            base.Dispose();
        }

        /// <summary>
        /// Událost, ke které je možno se zaregistrovat a reagovat tak na událost, která nastala před tím, 
        /// než se spustí editační mód. Lze například zjistit jaký sloupec a v jakém řádku se bude editovat. Např. pro zjištění jestli se 
        /// v tomto místě buňka provede, lze pak v metodě nastavit e.Cancel=true, a tak zrušit editbuňky. Pokud bude e.Cancel = false 
        /// edit buňky se provede.
        /// </summary>
        public event EventHandler<EditEventArgs> CYVETOBeforeEditing;

        /// <summary>
        /// Událost, ke které je možno se zaregistrovat a reagovat tak na událost, která nastala poté, 
        /// co již proběhlo editační mód. Lze například zjistit jaký sloupec a v jakém řádku jste editovali a na základě toho provést nějakou akci.
        /// </summary>
        public event EventHandler<EditEventArgs> CYVETOAfterEditing;

        /// <summary>
        /// Události je možno se registrovat a reagovat tak na nastalu událost, kdy došlo ke změně hodnoty buňky.
        /// </summary>
        public event EventHandler<CellValueChangedEventArgs> CYVETOCellValueChanged;

        void tableView_ShownEditor(object sender, EditorEventArgs e)
        {
            // The event is raised whenever the editor is shown. Grid rows must be DataRowView
            // items, because a null from the "as" cast would throw when reading Row.
            if (CYVETOBeforeEditing != null)
                CYVETOBeforeEditing(this, new EditEventArgs() { Column = e.Column.FieldName, Row = (e.Row as DataRowView).Row });
        }

        void tableView_HiddenEditor(object sender, EditorEventArgs e)
        {
            // The event is raised when the editor closes, after any change to the cell. The same
            // DataRowView rule applies.
            if (CYVETOAfterEditing != null)
                CYVETOAfterEditing(this, new EditEventArgs() { Column = e.Column.FieldName, Row = (e.Row as DataRowView).Row });
        }

        void tableView_CellValueChanging(object sender, DevExpress.Xpf.Grid.CellValueChangedEventArgs e)
        {
            // The grid's own CellValueChanging event is passed on to subscribers as
            // CYVETOCellValueChanged. OldValue and Value are copied from the grid's arguments
            // without change.
            if (CYVETOCellValueChanged != null)
                CYVETOCellValueChanged(this, new CellValueChangedEventArgs() { Column = e.Column.FieldName, Row = (e.Row as DataRowView).Row, OldValue = e.OldValue, Value = e.Value });
        }
    
    }

    /// <summary>
    /// Argument, který se při události předá. Obsahuje záznam DataRow, sloupec Column, který se edituje
    /// </summary>
    public class EditEventArgs : EventArgs
    {
        private String column;
        private DataRow row;
        /// <summary>
        /// Jméno editovaného sloupce
        /// </summary>
        public String Column
        {
            get { return column; }
            set { column = value; }
        }
        /// <summary>
        /// Editovaný řádek
        /// </summary>
        public DataRow Row
        {
            get { return row; }
            set { row = value; }
        }
    }



    /// <summary>
    /// Argument, který se při události předá. Obsahuje záznam DataRow, sloupec Column, který se edituje
    /// </summary>
    public class CellValueChangedEventArgs : EventArgs
    {
        private String column;
        private DataRow row;
        private Object oldvalue;
        private Object value;

        /// <summary>
        /// Jméno editovaného sloupce
        /// </summary>
        public String Column
        {
            get { return column; }
            set { column = value; }
        }

        /// <summary>
        /// Editovaný řádek
        /// </summary>
        public DataRow Row
        {
            get { return row; }
            set { row = value; }
        }

        /// <summary>
        /// Původní hodnota buňky
        /// </summary>
        public Object OldValue
        {
            get { return oldvalue; }
            set { oldvalue = value; }
        }

        /// <summary>
        /// Nová hodnota buňky
        /// </summary>
        public Object Value
        {
            get { return value; }
            set { this.value = value; }
        }
    }

}

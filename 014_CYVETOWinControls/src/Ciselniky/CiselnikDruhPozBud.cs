/*
 * Lookup control over cDruhPozBudCiselnik, keyed by id and showing popisCiselnik with popis as the
 * detail. Its rows can be limited by druhDruhu. All constructors go through init, which loads the
 * list, adds popup columns and, unless both kinds are requested, applies a row filter on
 * druhDruhu. DruhDruhu starts at P; changing it clears Key and refilters the current data view.
 * The BothPB subclass sets it to an empty string, which removes the filter.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikDruhPozBud : Custom.AvCiselnik
    {
        private System.ComponentModel.Container components = null;
        public CiselnikDruhPozBud()
        {
            // Without an argument only one kind is shown, filtered by the default druhDruhu of P.
            init(false);
        }
        public CiselnikDruhPozBud(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni)
        {
            init(false);
        }
        public CiselnikDruhPozBud(bool bothPB)
        {
            init(bothPB);
        }
        /// <summary>Заполняет значения по умолчанию в конструкторах
        /// </summary>
        /// <param name="bothPB">показать ли оба типа или только какой-то один</param>
        private void init(bool bothPB)
        {
            try
            {
                InitializeComponent();
                this.KeyField = "id";
                this.DisplayWidth = 100;
                this.DisplayField = "popisCiselnik";
                this.DetailField = "popis";                
                // The filter at the end of init runs after LoadSeznam and uses druhDruhu, which
                // its field initialiser sets to P before any constructor body runs.
                LoadSeznam("cDruhPozBudCiselnik");
                AddPopupColumn("cisloDruhu", "Kód", 30);
                AddPopupColumn("popis", "Popis", 150);
                AddPopupColumn("statistika", "Statistika", 50);
                if (!bothPB) odfiltrujData();
               
            }
            catch (Exception)
            {
                // Outside design mode the exception is rethrown to the caller; in the designer it
                // is swallowed, so the control can still be placed.
                if (NotDesignMode) throw;
            }
            
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        private string druhDruhu="P";
        /// <summary>Типа Дохода/Расхода будет грузиться в записи
        /// </summary>
        public string DruhDruhu
        {
            get { return druhDruhu; }
            set
            {
                // Assigning the current value does nothing; a new value first clears Key, so a
                // selection made under the old filter is not kept, and then refilters.
                if (value != druhDruhu)
                {
                    druhDruhu = value;
                    Key = "";
                    odfiltrujData();
                }
            }
        }


        private void odfiltrujData()
        {
            DataView dw = CurrentDataView;

            // When there is no current data view yet, the call changes nothing.
            if (dw != null)
            {
                // Example: "P" gives the filter " druhDruhu='P'"; an empty string removes the
                // filter, so both kinds are listed.
                if (druhDruhu.Length > 0) dw.RowFilter = " druhDruhu='" + druhDruhu + "'";
                else dw.RowFilter = "";
            }
        }
    }
    /// <summary>
    /// Its base constructor first filters to P. Setting DruhDruhu to an empty string then differs
    /// from P, so Key is cleared and the filter is removed.
    /// </summary>
    public class CiselnikDruhPozBudBothPB : CiselnikDruhPozBud
    {
        public CiselnikDruhPozBudBothPB()
        {
            DruhDruhu = "";
        }
        public CiselnikDruhPozBudBothPB(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni)
        {
            DruhDruhu = "";
        }
    }
}

/*
 * Lookup control over cDruhPoDokladu, keyed by id and showing kodDruhu with popisDruhu as the
 * detail. sestavWhere builds its WHEre clause. In the constructor that clause is a pass-all
 * condition. Once PouzePovoleneDoklady supplies a list of allowed IDs, the clause also keeps only
 * those rows and the data set is refreshed.
 */
using System;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;
using CYVETO.CYVETOFramework.Exceptions;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikDruhPoDokladu : Custom.AvCiselnik, Interfaces.AvICiselnik
    {
        public CiselnikDruhPoDokladu()
        {
            try
            {
                InitializeComponent();
                this.KeyField = "id";
                this.DisplayField = "kodDruhu";
                this.DetailField = "popisDruhu";     
                // At this point pouzePovoleneDoklady is still false, so the clause is just " 1=1
                // ".
                sestavWhere();
                AddPopupColumn("kodDruhu", "Kód", 30);
                AddPopupColumn("popisDruhu", "Název druhu", 150);
                AddPopupColumn("typDruhu", "P/V", 10);
                this.DisplayWidth = 70;                
                Init("cDruhPoDokladu");
            }
            catch (Exception er)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + er.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private System.ComponentModel.Container components = null;
        private bool pouzePovoleneDoklady = false;
        string seznam;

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
      
        public void PouzePovoleneDoklady(string[] seznamID)
        {
            // Only the first call has any effect; later calls return without touching the list, so
            // the allowed set cannot be replaced.
            if (!pouzePovoleneDoklady)
            {
                pouzePovoleneDoklady = true;
                seznam = "";
                if (seznamID != null)
                {

                    // IDs are joined with a trailing "|"; for example {"A","B"} gives "A|B|".
                    for (int i = 0; i < seznamID.Length; i++) seznam += seznamID[i] + "|";
                }

                // A null or zero-length array leaves seznam empty and throws
                // OnlyMessageBoxException before the where clause or the data are changed.
                if (seznam.Length == 0) throw new OnlyMessageBoxException("Uživatel nemá žádné povolené druhy pokladních dokladů. Zkuste se znovu přihlásit na pokladnu.");
                sestavWhere();
                this.RefreshDataSet();
               
            }
        }

        private void sestavWhere()
        {
            WHEre = " 1=1 ";
            // Single quotes are doubled so the list stays a valid SQL string literal; a row passes
            // when its DR.id, cast to text, occurs anywhere in the list, e.g. 'A|B|' like '%A%'.
            if (pouzePovoleneDoklady) WHEre += " and '" + seznam.Replace("'", "''") + "' like '%'+cast(DR.id as varchar(36))+'%'";
        }

    }
}

/*
 * Two lookup controls over project records. Both are keyed by id, use nazev as the detail and
 * share the cache ID cInProjekt. CiselnikInProjektEvidencni shows evid_cis from
 * cCiselnikInProjektEvidencni, and CiselnikInProjektInterni shows interniCislo from
 * cCiselnikInProjektInterni. Each constructor sets the fields, popup columns and a display width
 * of 100 before Init and shows any exception in a message box. Both override DataProCiselnik to
 * set Aktual to true on every read before returning the base view.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>Выбор проекта по учётному номеру
    /// </summary>
   public class CiselnikInProjektEvidencni : Custom.AvCiselnik, Interfaces.AvICiselnik
    {
        private System.ComponentModel.Container components = null;
        public CiselnikInProjektEvidencni()
        {
            try
            {
                InitializeComponent();
                this.KeyField = "id";
                this.DisplayField = "evid_cis";
                this.DetailField = "nazev";
                AddPopupColumn("evid_cis", "Evidenční číslo", 30);
                AddPopupColumn("nazev", "Název", 30);
                this.DisplayWidth = 100;
                IDProCache = "cInProjekt";
                this.Init("cCiselnikInProjektEvidencni");
            }
            catch (Exception er)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + er.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
       public override System.Data.DataView DataProCiselnik
       {
           get
           {
               // Assigned on each read, so even if Aktual has been changed elsewhere, it is true
               // again whenever the data are requested.
               Aktual = true;
               return base.DataProCiselnik;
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

    }
   /// <summary>
   /// Same shape as CiselnikInProjektEvidencni; only the display field and the data source name
   /// differ.
   /// </summary>
   public class CiselnikInProjektInterni : Custom.AvCiselnik, Interfaces.AvICiselnik 
   {
       private System.ComponentModel.Container components = null;
       public CiselnikInProjektInterni()
       {
           try
           {
               InitializeComponent();
               this.KeyField = "id";
               this.DisplayField = "interniCislo";
               this.DetailField = "nazev";
               AddPopupColumn("interniCislo", "Interní číslo", 30);
               AddPopupColumn("nazev", "Název", 30);
               this.DisplayWidth = 100;
               // Same cache ID as the evidence-number lookup, so both controls use one cache key.
               IDProCache = "cInProjekt";
               this.Init("cCiselnikInProjektInterni");
           }
           catch (Exception er)
           {
               AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + er.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
           }
       }
       public override System.Data.DataView DataProCiselnik
       {
           get
           {
               // As in the other project lookup, Aktual is forced to true before the base view is
               // returned.
               Aktual = true;
               return base.DataProCiselnik;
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

   }
}

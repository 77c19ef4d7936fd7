/*
 * Lookup control over the cCiselnikSouborBanka source, keyed by id and showing jmeno with datum as
 * detail. Both constructors run the private Init, and setup errors are shown in a message box
 * instead of being thrown.
 */
using System;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky
{
   public class CiselnikSouborBanka : AvCiselnik, AvICiselnik
   {
      private System.ComponentModel.Container components = null;
      #region Construktors
      public CiselnikSouborBanka()
      {
         Init();
      }
      public CiselnikSouborBanka(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni):
         base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni)
      {
         Init();
      }
      private void Init()
      {
         try
         {
            InitializeComponent();
            KeyField = "id";
            DisplayField = "jmeno";
            DetailField = "datum";
            Init("cCiselnikSouborBanka");
            AddPopupColumn("jmeno", "Jméno", 100);
            AddPopupColumn("datum", "Datum", 80);
            this.IDProCache = "cSouborBanka";
            // The rows sort by datum in descending order, so the newest come first. Both this and
            // IDProCache are set after the base Init(string) call has already run.
            this.SortStr = "datum DESC";
         }
         catch (Exception ex)
         { AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand); }
      }
      #endregion Construktors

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

      #region Component Designer generated code
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
      }
      #endregion
   }
}
